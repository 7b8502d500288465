/*
 * Roles numbered 3 to 5; zero and lower numbers name no member.
 */
namespace Wellavio.Shared.Model
{
    public enum RoleType
    {
        Dean = 3,
        Teacher = 4,
        Student = 5
    }
}
