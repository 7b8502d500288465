/*
 * Display choices with All as -1 and four info kinds numbered 0 to 3.
 */
namespace Wellavio.Teacher.Core
{
	public enum ShowSatuts
	{
		All = -1,
		ClassInfo = 0,
		SchoolInfo = 1,
		PersonInfo = 2,
		VIPCardInfo = 3
	}
}
