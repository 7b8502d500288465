/*
 * Constant property names for the teacher page's view model, so bindings and change notifications
 * share one spelling; each value is the same text as its field name.
 */
namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// Property names of the teacher management page's view model.
    /// </summary>
    public static class UniqueName
    {
        public const string TeacherInfos = "TeacherInfos";
        public const string SchoolName = "SchoolName";
        public const string TeacherName = "TeacherName";
        public const string TeacherTelephone = "TeacherTelephone";
        public const string TeacherID = "TeacherID";
        public const string HeadImage = "HeadImage";
        public const string IsLoading = "IsLoading";
        public const string CanSave = "CanSave";
    }
}
