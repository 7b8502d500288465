/*
 * Two display modes, Easy as the default 0 and Hard as 1.
 */
namespace Wellavio.Shared
{
    public enum DisplayMode
    {
        Easy,
        Hard,
    }
}
