namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// A student's report as the class keeps it (a JSON text inside the student's info).
    /// </summary>
    public class StudentReportData
    {
    }
}
