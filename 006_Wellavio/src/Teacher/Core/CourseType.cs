namespace Wellavio.Teacher.Core
{
	/// <summary>
	/// The values are 1, 8 and 2 and follow the server course kinds, not the member order.
	/// </summary>
	public enum CourseType
	{
		/// <summary>
		/// 新进阶
		/// </summary>
		新进阶 = 1,

		/// <summary>
		/// Super进阶
		/// </summary>
		Super进阶 = 8,

		/// <summary>
		/// 体验课和老进阶
		/// </summary>
		体验课和老进阶 = 2

	}
}
