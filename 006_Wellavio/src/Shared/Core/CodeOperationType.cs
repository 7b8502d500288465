/*
 * Operation kinds with explicit values 0, 10 and 20, so the numbers between them name no member.
 */
namespace Wellavio.Shared.Core
{
    public enum CodeOperationType
    {
        None = 0,

        DesktopLogin = 10, // 登录pc端
        CoursewareCodeContent = 20, // 远程控制
    }
}
