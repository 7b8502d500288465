namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// An entry of a subject group.
    /// </summary>
    public class ExerciseItemBase
    {
    }
}
