/*
 * Single hook that initializes third-party libraries and reports the outcome as a bool.
 */
namespace Wellavio.Shared.Interface
{
    public interface INativeFunction
    {
        bool InitThirdPartyLibs();
    }
}
