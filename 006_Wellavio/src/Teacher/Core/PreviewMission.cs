/*
 * Holds one mission as read from server JSON (snake_case keys) and stored as a SQLite row;
 * Ignore-marked members stay out of the table and live only in memory.
 */
using System.CodeDom.Compiler;
using System.ComponentModel;
using Newtonsoft.Json;
using PropertyChanged;
using Wellavio.Shared.Service;
using SQLite;

namespace Wellavio.Teacher.Core 
{
	[AddINotifyPropertyChangedInterface]
	public class PreviewMission : INotifyPropertyChanged
	{
		/// <summary>
		/// Id is the table key, so it must be unique across stored missions.
		/// </summary>
		[PrimaryKey]
		public int Id { get; set; }

		public string Name { get; set; }

		public string Title { get; set; }

		[JsonProperty(PropertyName = "course_id")]
		public int CourseId { get; set; } 

		[JsonProperty(PropertyName = "unit_id")]
		public int UnitId { get; set; }

		[JsonProperty(PropertyName = "order_num")]
		public int OrderNum { get; set; }

		[JsonProperty(PropertyName = "type")]
		public MissionType MissionType { get; set; }		

		[JsonProperty(PropertyName = "is_test")]
		[JsonConverter(typeof(ServerBoolConvert))]
		public bool IsTest { get; set; }

		public string Template { get; set; }

		[Ignore]
		public int TotalScore { get; set; }

		/// <summary>
		/// For result only, 試題本身的分數，取平均得出練習/測驗的分數
		/// </summary>
		[Ignore]
		public int Score { get; set; }

		[Ignore]
		public string RewardContent { get; set; }

		[Ignore]
		public bool IsComplete { get; set; }

		/// <summary>
		/// Computed and never stored: a non-test mission with Score 80 gives true, while any test,
		/// or a Score of 0 or below, gives false.
		/// </summary>
		[Ignore]
		public bool IsDisplay => !IsTest && Score > 0;

		public PreviewMission() {}

		/// <summary>
		/// The PropertyChanged weaver raises this event from the property setters.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
	}
}
