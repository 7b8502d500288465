namespace Wellavio.Teacher.Core
{
	/// <summary>
	/// Each action is paired with its Result value at the next number: Add 0 with AddResult 2,
	/// Delete 1 with DeleteResult 3, Info 4 with InfoResult 5.
	/// </summary>
	public enum SuperTipType
	{
		/// <summary>
		/// 添加Super
		/// </summary>
		Add = 0,
		/// <summary>
		/// 删除Super
		/// </summary>
		Delete = 1,
		/// <summary>
		/// 添加Super 结果
		/// </summary>
		AddResult = 2,
		/// <summary>
		/// 删除Super 结果
		/// </summary>
		DeleteResult = 3,
		/// <summary>
		/// 消息详情
		/// </summary>
		Info = 4,
		/// <summary>
		/// 消息详情 结果
		/// </summary>
		InfoResult = 5
	}
}
