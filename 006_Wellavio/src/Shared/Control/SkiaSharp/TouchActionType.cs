/*
 * Lists the stages of a touch in declared order, implicitly numbered 0 for Entered through 5 for
 * Cancelled.
 */
namespace Wellavio.Shared.Control.SkiaSharp
{
    public enum TouchActionType
    {
        Entered,
        Pressed,
        Moved,
        Released,
        Exited,
        Cancelled
    }
}
