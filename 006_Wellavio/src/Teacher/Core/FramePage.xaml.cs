/*
 * Indices 0 to 3 for four frame pages.
 */
namespace Wellavio.Teacher.Core
{
	public enum FramePageIndex
	{
		UserInformation = 0,
		ChangeName = 1,
		Medal = 2,
		ChangePassword = 3
	}
}
