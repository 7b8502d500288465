/*
 * Indices 0 to 3 for four settings pages; SuperSettingPageIndex puts ClearTheCache at 2 instead of
 * 3.
 */
namespace Wellavio.Teacher.Core
{
	public enum SettingPageIndex
	{
		SystemSetting = 0,
		HelpSetting = 1,
		RuleSetting = 2,
		ClearTheCache = 3
	}
}
