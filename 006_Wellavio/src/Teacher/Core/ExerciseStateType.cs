/*
 * Exercise states 0 to 2, with notanswered as the default zero value.
 */
namespace Wellavio.Teacher.Core
{
	public enum ExerciseStateType
	{
		notanswered = 0,
		assignable = 1,
		assigned = 2
	}
}
