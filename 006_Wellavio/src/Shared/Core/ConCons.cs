namespace Wellavio.Shared.Core
{
    /// <summary>
    /// 图标字符 for icon buttons and labels, and the font family they are shown in.
    /// </summary>
    public static class ConCons
    {
        public const string icofontFamily = "icofont";
        public const string search = "\u2315";
        public const string plus = "+";
        public const string list = "\u2630";
        public const string grid = "\u25A6";
    }
}
