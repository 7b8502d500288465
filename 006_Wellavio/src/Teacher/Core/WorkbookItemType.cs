/*
 * Workbook item kinds numbered 0 to 3, with Lexical as the default.
 */
namespace Wellavio.Teacher.Core
{
	/// <summary>
	/// 工作簿
	/// </summary>
	public enum WorkbookItemType
	{
		Lexical = 0,
		Syntax = 1,
		Tense = 2,
		Verbal = 3
	}
}
