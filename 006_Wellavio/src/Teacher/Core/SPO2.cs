namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// Adds nothing to SPW2.
    /// </summary>
    public class SPO2 : SPW2
    {
        public SPO2()
        {
        }
    }
}
