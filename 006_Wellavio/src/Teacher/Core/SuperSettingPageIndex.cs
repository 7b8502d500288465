/*
 * Indices 0 to 3; ClearTheCache is 2 here but 3 in SettingPageIndex, so the two enums cannot share
 * numbers.
 */
namespace Wellavio.Teacher.Core
{
	public enum SuperSettingPageIndex
	{
		SystemSetting = 0,
		HelpSetting = 1,
		ClearTheCache = 2,
		AccountAndSecurity = 3
	}
}
