/*
 * Two orientations, Portrait as 0, which is also the default, and Landscape as 1.
 */
namespace Wellavio.Shared.Core
{
    public enum ScreenOrientation
    {
        Portrait,
        Landscape
    }
}
