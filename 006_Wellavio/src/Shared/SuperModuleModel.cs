namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// Names of the homework modules a unit may have, used as keys of the send-homework page.
    /// </summary>
    public static class SuperModuleModel
    {
        public const string HasPreview = "HasPreview";
        public const string HasWorkbook = "HasWorkbook";
        public const string HasMistake = "HasMistake";
        public const string HasTalkie = "HasTalkie";
        public const string HasDict = "HasDict";
    }
}
