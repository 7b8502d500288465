/*
 * Forces the screen to landscape, portrait, a previous or unknown orientation, or an orientation
 * passed as an untyped object.
 */
namespace Wellavio.Shared.Interface
{
    public interface IScreenOrientationManager
    {
        void ForceLandscape();
        void ForcePortrait();
        void ForcePreScreenOrientation();
        void ForceUnknownOrientation();
        void ForceOrientation(object ori);  // ScreenOrientation
    }
}
