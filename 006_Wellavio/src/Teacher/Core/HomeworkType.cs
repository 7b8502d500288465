/*
 * Carries the exercise page's arguments: type, course, unit, start index and an optional item
 * list; the PropertyChanged weaver adds change notification.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using PropertyChanged;

namespace Wellavio.Teacher.Core
{
	[AddINotifyPropertyChangedInterface]
	public class HomeworkType : INotifyPropertyChanged
	{
		public int Type { get; set; }

		public int CourseID { get; set; }

		public int UnitID { get; set; }

		public int StartIndex { get; set; }

		public List<ExerciseItem> Items { get; set; }

		public event PropertyChangedEventHandler PropertyChanged;
	}
}
