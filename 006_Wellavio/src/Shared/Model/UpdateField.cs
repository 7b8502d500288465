/*
 * Two fields to update, Avatar as 0 and Name as 1.
 */
namespace Wellavio.Shared.Model
{
    public enum UpdateField
    {
        Avatar,
        Name,
    }
}
