/*
 * Launches another app by URI with a parameter string and returns a Task<bool>.
 */
using System;
using System.Threading.Tasks;

namespace Wellavio.Teacher.Core.Interfaces
{
	public interface IOpenApp
	{
		Task<bool> LaunchApp(String uri, String param);
	}
}
