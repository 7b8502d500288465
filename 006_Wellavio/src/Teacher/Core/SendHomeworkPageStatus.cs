/*
 * Page states 0 to 2: a send button, no send button, or a time display.
 */
namespace Wellavio.Teacher.Core
{
	public enum SendHomeworkPageStatus
	{
		ShowSendBtn = 0,
		ShowNoSendBtn = 1,
		ShowTime = 2,
	}
}
