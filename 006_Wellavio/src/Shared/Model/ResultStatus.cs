/*
 * Answer states numbered 0 to 3, with None as the default.
 */
namespace Wellavio.Shared.Model
{
    public enum ResultStatus
    {
        None = 0,
        Done = 1,
        DoLater = 2,
        Pass = 3,
    }
}
