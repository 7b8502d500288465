/*
 * Declares a touch handler whose TouchActionEventArgs parameter defaults to null, so a direct
 * invocation may omit it and the handler then receives null.
 */
namespace Wellavio.Shared.Control.SkiaSharp
{
    public delegate void TouchActionEventHandler(object sender, TouchActionEventArgs args = null);
}
