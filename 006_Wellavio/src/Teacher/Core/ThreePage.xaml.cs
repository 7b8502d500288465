/*
 * Loading modes 0 to 2: None, an IM-only login, or a full login.
 */
namespace Wellavio.Teacher.Core
{
	public enum LoadingOperation
	{
		None = 0,
		OnlyLoginIm = 1,
		LoginAll = 2
	}
}
