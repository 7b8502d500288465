/*
 * Resource kinds numbered 0 to 2, with Text as the default zero value.
 */
namespace Wellavio.Shared.Model
{
    public enum TalkieResourceType//晨读中的资源类型
    {
        Text = 0,
        Image = 1,
        Audio = 2,
    }
}
