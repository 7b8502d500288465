/*
 * Raises Submit and exposes the collected TestResult list of PreviewTestItem.
 */
using System.Collections.Generic;

namespace Wellavio.Teacher.Core
{
	public interface IPreviewTestTaskTemplate
	{
		event System.Action Submit;
		List<PreviewTestItem> TestResult { get; }
	}
}
