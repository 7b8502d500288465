namespace Wellavio.Shared.Model.Extension
{
    /// <summary>
    /// Home of task helpers. SuperSelectOtherBookContentViewModel names it through an alias and
    /// calls nothing on it.
    /// </summary>
    public static class TaskExtensions
    {
    }
}
