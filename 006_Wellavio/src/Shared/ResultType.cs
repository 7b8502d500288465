/*
 * Two-valued result with False as 0 and True as 1, the same order as bool.
 */
namespace Wellavio.Shared
{
    public enum ResultType
    {
        False,
        True
    }
}
