/*
 * Mistake scopes numbered 0 to 3, with Unit as the default.
 */
using System;

namespace Wellavio.Teacher.Core
{
	public enum MistakeType
	{
		Unit = 0,
		All = 1,
		Type = 2,
		Listen = 3,
	}
}
