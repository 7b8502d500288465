/*
 * Holds three data types. VIPCardNews is a bindable VIP card order record with snake_case JSON
 * keys and a list of per-student detail rows. VIPStudentInfo is a plain row type with no change
 * notifications. MedalItem is a bindable medal whose earned flag also sets its opacity. The
 * bindable setters skip equal values and call NotifyConventionalPropertyChanged with a PostInfo
 * name. Counts and timestamps are kept as strings exactly as received.
 */
#nullable enable
using MvvmCross.Commands;
using Newtonsoft.Json;
using Wellavio.Shared.Model;
using Wellavio.Shared.Service;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Teacher.Core
{
    [JsonObject(MemberSerialization.OptOut)]
    public class VIPCardNews : INotifyPropertyChanged
    {
      public event PropertyChangedEventHandler? PropertyChanged;

      /// <summary>
      /// Returns ShowSatuts.VIPCardInfo for every instance; no data in the record changes it.
      /// </summary>
      public ShowSatuts PageSatuts => ShowSatuts.VIPCardInfo;

		private string? _orderId;
		/// <summary>
		/// A null order_id is left out when writing, and a JSON null is skipped when reading, so it
		/// doesn't overwrite the current value.
		/// </summary>
		[JsonProperty(PropertyName =  "order_id", NullValueHandling = NullValueHandling.Ignore)]
		public string? OrderId
		{
		    get { return _orderId; }
		    set
		    {
		        if (string.Equals(_orderId , value, StringComparison.Ordinal))
		        {
		            return;
		        }
		        _orderId = value;
                this.NotifyConventionalPropertyChanged(PostInfo.OrderId);
		    }
		}

		private string? _goodItemCode;
		[JsonProperty(PropertyName =  "goods_item_code")]
		public string? GoodItemCode
		{
		    get { return _goodItemCode; }
		    set
		    {
		        if (string.Equals(_goodItemCode , value, StringComparison.Ordinal))
		        {
		            return;
		        }
		        _goodItemCode = value;
                this.NotifyConventionalPropertyChanged(PostInfo.GoodItemCode);
		    }
		}

		private string? _createTimeStamp;
		/// <summary>
		/// The raw create_time value; create_time_string below is a separate, already-formatted
		/// text read from its own key.
		/// </summary>
		[JsonProperty(PropertyName =  "create_time")]
		public string? CreateTimeStamp
		{
		    get { return _createTimeStamp; }
		    set
		    {
		        if (string.Equals(_createTimeStamp , value, StringComparison.Ordinal))
		        {
		            return;
		        }
		        _createTimeStamp = value;
                this.NotifyConventionalPropertyChanged(PostInfo.CreateTimeStamp);
		    }
		}

		private string? _usedNum;
		/// <summary>
		/// used_num and total_num stay strings; no arithmetic or parsing happens in this class.
		/// </summary>
		[JsonProperty(PropertyName =  "used_num")]
		public string? UsedNum
		{
		    get { return _usedNum; }
		    set
		    {
		        if (string.Equals(_usedNum , value, StringComparison.Ordinal))
		        {
		            return;
		        }
		        _usedNum = value;
                this.NotifyConventionalPropertyChanged(PostInfo.UsedNum);
		    }
		}

		private string? _totalNum;
		[JsonProperty(PropertyName =  "total_num")]
		public string? TotalNum
		{
		    get { return _totalNum; }
		    set
		    {
		        if (string.Equals(_totalNum , value, StringComparison.Ordinal))
		        {
		            return;
		        }
		        _totalNum = value;
                this.NotifyConventionalPropertyChanged(PostInfo.TotalNum);
		    }
		}

		private string? _goodItemName;
		[JsonProperty(PropertyName =  "goods_item_name")]
		public string? GoodItemName
		{
		    get { return _goodItemName; }
		    set
		    {
		        if (string.Equals(_goodItemName , value, StringComparison.Ordinal))
		        {
		            return;
		        }
		        _goodItemName = value;
                this.NotifyConventionalPropertyChanged(PostInfo.GoodItemName);
		    }
		}

		private string? _createTimeString;
		[JsonProperty(PropertyName =  "create_time_string")]
		public string? CreateTimeString
		{
		    get { return _createTimeString; }
		    set
		    {
		        if (string.Equals(_createTimeString , value, StringComparison.Ordinal))
		        {
		            return;
		        }
		        _createTimeString = value;
                this.NotifyConventionalPropertyChanged(PostInfo.CreateTimeString);
		    }
		}

      private List<VIPStudentInfo>? _studentList;
	   [JsonProperty(PropertyName = "student_detail_list")]
	   public List<VIPStudentInfo>? StudentList
      {
         get { return _studentList; }
         set
         {
             // List<T> compares by reference here, so assigning a new list with the same items
             // still notifies, reassigning the same list does nothing, and changing the list's
             // contents in place raises nothing.
             if (object.Equals(this.StudentList,value))
             {
                 return;
             }
             _studentList = value;
             this.NotifyConventionalPropertyChanged(PostInfo.StudentList);
         }
      }
	}

	/// <summary>
	/// Row type for student_detail_list; a plain class whose values bindings read once, since it
	/// raises no change events.
	/// </summary>
	public class VIPStudentInfo
	{
		[JsonProperty(PropertyName = "student_phone", NullValueHandling = NullValueHandling.Ignore)]
		public string? StudentPhone { get; set; }

		[JsonProperty(PropertyName = "student_name")]
		public string? StudentName { get; set; }

		[JsonProperty(PropertyName = "class_name")]
		public string? Classname { get; set; }

		[JsonProperty(PropertyName = "teacher_phone")]
		public string? TeacherPhone { get; set; }

		[JsonProperty(PropertyName = "teacher_name")]
		public string? TeacherName { get; set; }

		[JsonProperty(PropertyName = "dean_name")]
		public string? DeanName { get; set; }

		[JsonProperty(PropertyName = "dean_phone")]
		public string? DeanPhone { get; set; }

		/// <summary>
		/// op_time_string is display text and op_time is the raw value; both are kept as strings.
		/// </summary>
		[JsonProperty(PropertyName = "op_time_string")]
		public string? OpTime { get; set; }

		[JsonProperty(PropertyName = "op_time")]
		public string? OpTimeStamp { get; set; }
	}

	public class MedalItem : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler? PropertyChanged;

		private int _id;
		public int Id
		{
			get { return  _id;}
			set
			{
				if (_id == value)
				{
					return;
				}
				_id = value;
				this.NotifyConventionalPropertyChanged(PostInfo.Id);
			}
		}

		private int _level;
		public int Level
		{
			get { return  _level;}
			set
			{
				if (_level == value)
				{
					return;
				}
				_level = value;
				this.NotifyConventionalPropertyChanged(PostInfo.Level);
			}
		}

		private string _medalImage;
		public string MedalImage
		{
			get { return  _medalImage;}
			set
			{
				// The static string.Equals is ordinal and treats two nulls as equal.
				if (string.Equals(_medalImage,value))
				{
					return;
				}
				_medalImage = value;
				this.NotifyConventionalPropertyChanged(PostInfo.MedalImage);
			}
		}

          /// <summary>
          /// 0.5 matches the unearned state, since _isGetted starts false.
          /// </summary>
          private double _medalOpacity = 0.5;

        public double MedalOpacity
        {
            get { return _medalOpacity; }
            set
            {
                if (_medalOpacity == value)
                {
                    return;
                }

                _medalOpacity = value;
                this.NotifyConventionalPropertyChanged(PostInfo.MedalOpacity);
            }
        }

		private bool _isGetted;

		public bool IsGetted
		{
			get { return _isGetted; }
			set
			{
				// Notifies IsGetted first, then sets MedalOpacity to 1.0 when earned or 0.5
				// otherwise, and that setter notifies only when the value changes; for example,
				// false to true moves 0.5 to 1.0 and raises both names. Setting MedalOpacity
				// directly can leave it out of step until IsGetted next changes.
				if (value != _isGetted)
				{
					_isGetted = value;
					this.NotifyConventionalPropertyChanged(PostInfo.IsGetted);
					MedalOpacity = value ? 1.0 : 0.5;
				}
			}
		}
	}
}
