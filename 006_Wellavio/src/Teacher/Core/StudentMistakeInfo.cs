namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// The student whose mistakes are shown.
    /// </summary>
    public class StudentMistakeInfo
    {
        public string Id { get; set; }

        public string Name { get; set; }
    }
}
