/*
 * The texts are const, so other assemblies compile them in as literals and need rebuilding when
 * one changes.
 */
namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// Texts of the class overview page.
    /// </summary>
    public static class StringProvider
    {
        public const string NO_CLASS = "暂无未布置作业的班级";
        public const string SCORE_READY = "作业成绩统计";
        public const string TEACH_STATIS_READY = "教学练习统计";
        public const string ALL_CLASS_READY = "全部班级";
        public const string NO_PERMISSION = "没有查看权限";
        public const string SERVICE_ERROR_INFO = "服务异常，请稍后重试";
    }
}
