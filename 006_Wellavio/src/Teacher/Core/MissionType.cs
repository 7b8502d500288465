/*
 * Mission kinds numbered 1 to 3; zero names no member.
 */
namespace Wellavio.Teacher.Core
{
	public enum MissionType
	{
		Word = 1,
		Sentence = 2,
		Other = 3,
	}
}
