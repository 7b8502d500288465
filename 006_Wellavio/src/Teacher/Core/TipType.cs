namespace Wellavio.Teacher.Core
{
	/// <summary>
	/// 消息类型
	/// </summary>
	public enum TipType
	{
		/// <summary>
		/// 删除
		/// </summary>
		Delete = 0,
		/// <summary>
		/// 更新资源
		/// </summary>
		UpdateResource = 1,
		/// <summary>
		/// 做作业
		/// </summary>
		DoHomework = 2,
		/// <summary>
		/// 试听课升级
		/// </summary>
		Upgrade = 3
	}
}
