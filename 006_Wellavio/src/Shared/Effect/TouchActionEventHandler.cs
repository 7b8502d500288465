/*
 * Declares a handler that takes a single double, x; it shares its name with the SkiaSharp touch
 * delegate, so the imported namespace decides which one a file gets.
 */
using Xamarin.Forms;

namespace Wellavio.Shared.Effect
{
    public delegate void TouchActionEventHandler(double x);
}
