/*
 * Internal set of manipulation modes, implicitly numbered 0 to 5, from None through panning and
 * scaling to scaling with single or dual rotation.
 */
namespace Wellavio.Shared.Control.SkiaSharp
{
    enum TouchManipulationMode
    {
        None,
        PanOnly,
        IsotropicScale,
        AnisotropicScale,
        ScaleRotate,
        ScaleDualRotate
    }
}
