/*
 * Two levels, 1 and 2; zero names no member.
 */
namespace Wellavio.Shared.Model
{
    public enum SchoolLevel
    {
        Normal = 1, //UI字：普通
        Vip = 2,    //UI字：VIP
    }
}
