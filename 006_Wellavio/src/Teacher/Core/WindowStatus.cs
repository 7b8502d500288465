using System.Collections.Generic;

namespace Wellavio.Teacher.Core
{
	/// <summary>
	/// Detail and OrderFrom follow List implicitly as 1 and 2.
	/// </summary>
	public enum WindowStatus
	{
		//列表
		List = 0,
		//列表详情
		Detail,
		//订课
		OrderFrom
	}
}
