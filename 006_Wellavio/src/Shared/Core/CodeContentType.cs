/*
 * Content kinds implicitly numbered 0, 1 and 2, with None as the default value.
 */
namespace Wellavio.Shared.Core
{
    public enum CodeContentType
    {
        None,
        Video,
        Image
    }
}
