/*
 * Bindable, selectable student record read from and written to JSON. Each setter skips equal
 * values and calls RaisePropertyChanged with a PostInfo name. Several properties map to snake_case
 * JSON keys, and the rest use their C# names. PointsFormat and ScoreFormat are display strings
 * computed from Points and Score and are never serialized. DingCount is a local counter that stays
 * out of JSON.
 */
#nullable enable
using System;
using Newtonsoft.Json;
using Wellavio.Shared.Model;
using Wellavio.Shared.Service;
using Xamarin.Essentials;

// ReSharper disable once CheckNamespace
namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// Under OptOut, properties without JsonProperty (Id, Username, Post, Name, Points, Score)
    /// serialize under their C# names.
    /// </summary>
    [JsonObject(MemberSerialization.OptOut)]
    public class StudentInfo : SelectableObject
    {
          private string _id = string.Empty;
	     private string _username = string.Empty;

        public string Id
        {
            get { return _id; }
            set
            {
                if (string.Equals(_id , value , StringComparison.Ordinal))
                {
                    return;
                }
                _id = value;
                RaisePropertyChanged(PostInfo.Id);
            }
        }

        public string Username
        {
            get { return _username; }
            set
            {
                if (string.Equals(_username , value , StringComparison.Ordinal))
                {
                    return;
                }
                _username = value;
                RaisePropertyChanged(PostInfo.Username);
            }
        }

          /// <summary>
          /// Default avatar file, kept until the server sends head_url.
          /// </summary>
          private string _headImage = "grxx_tx.png";
        /// <summary>
        /// With NullValueHandling.Ignore, a JSON null for head_url is skipped on read, so the
        /// default file survives, and a null value is omitted on write.
        /// </summary>
        [JsonProperty(PropertyName = "head_url", NullValueHandling = NullValueHandling.Ignore)]
        public string HeadImage
        {
            get { return _headImage; }
            set
            {
                if (string.Equals(_headImage , value , StringComparison.Ordinal))
                {
                    return;
                }
                _headImage = value;
                RaisePropertyChanged(PostInfo.HeadImage);
            }
        }

	     private string _post = string.Empty;
        public string Post
        {
            get { return _post; }
            set
            {
                if (string.Equals(_post , value , StringComparison.Ordinal))
                {
                    return;
                }
                _post = value;
                RaisePropertyChanged(PostInfo.Post);
            }
        }

	     private string _name = string.Empty;
        public string Name
        {
            get { return _name; }
            set
            {
                if (string.Equals(_name , value , StringComparison.Ordinal))
                {
                    return;
                }
                _name = value;
                RaisePropertyChanged(PostInfo.Name);
            }
        }

	     /// <summary>
	     /// Read from and written to the student_remark key rather than Remark.
	     /// </summary>
	     private string _remark = string.Empty;
        /// <summary>
        /// 学生备注
        /// </summary>
        [JsonProperty(PropertyName = "student_remark")]
        public string Remark
        {
            get { return _remark; }
            set
            {
                if (string.Equals(_remark , value , StringComparison.Ordinal))
                {
                    return;
                }
                _remark = value;
                RaisePropertyChanged(PostInfo.Remark);
            }
        }
        
	     private int _points;
	     public int Points
	     {
		     get { return _points; }
		     set
		     {
			     if (_points == value)
			     {
				     return;
			     }

			     _points = value;
			     // PointsFormat has no setter, so this raise is the only way bindings to the
			     // formatted text learn that it changed; it is raised before Points itself.
			     RaisePropertyChanged(PostInfo.PointsFormat);
			     RaisePropertyChanged(PostInfo.Points);
		     }
	     }

	     private int _score;
		public int Score
		{
			get { return _score; }
			set
			{
				if (_score == value)
				{
					return;
				}

				_score = value;
				// Same reason as Points: ScoreFormat is derived, so it is notified from here.
				RaisePropertyChanged(PostInfo.ScoreFormat);
				RaisePropertyChanged(PostInfo.Score);
			}
		}
		

	    /// <summary>
	    /// JsonIgnore keeps this derived text out of JSON in both directions.
	    /// </summary>
	    [JsonIgnore] 
	    public string PointsFormat
		{
		    get
		    {
			    // In "###,###" every # is an optional digit, so formatting 0 would give an empty
			    // string; the explicit "0" avoids that.
			    if (Points == 0)
			    {
				    return "0";
			    }

			    // Uses the current culture's group separator; for example, 1234567 gives
			    // "1,234,567" and -1234 gives "-1,234".
			    return Points.ToString("###,###");
		    }
		}

	    [JsonIgnore] 
	    public string ScoreFormat
		{
		    get
		    {
			    if (Score == 0)
			    {
				    return "0";
			    }

			    return Score.ToString("###,###");
		    }
	    }

	     private int _schoolId;
        [JsonProperty(PropertyName = "school_id")]
        public int SchoolId
        {
            get { return _schoolId; }
            set
            {
                if (_schoolId == value)
                {
                    return;
                }
                _schoolId = value;
                RaisePropertyChanged(PostInfo.SchoolId);
            }
        }

          /// <summary>
          /// Nullable; string.Equals treats two nulls as equal, so setting null over null raises
          /// nothing.
          /// </summary>
          private string? _idNumber;
        [JsonProperty(PropertyName = "id_number")]
        public string? IdNumber
        {
            get { return _idNumber; }
            set
            {
                if (string.Equals(_idNumber , value , StringComparison.Ordinal))
                {
                    return;
                }
                _idNumber = value;
                RaisePropertyChanged(PostInfo.IdNumber);
            }
        }

	     private bool _hintable;
		/// <summary>
		/// Converted by ServerBoolConvert in both directions instead of Newtonsoft's default bool
		/// handling.
		/// </summary>
		[JsonProperty(PropertyName = "hintable")]
		[JsonConverter(typeof(ServerBoolConvert))]
		public bool Hintable
		{
			get { return _hintable; }
			set
			{
				if (_hintable == value)
				{
					return;
				}
				_hintable = value;
				RaisePropertyChanged(PostInfo.Hintable);
			}
		}

	     private int _dingCount;
		/// <summary>
		/// Local-only: never read from or written to JSON.
		/// </summary>
		[JsonIgnore]
		public int DingCount
		{
			get { return _dingCount; }
			set
			{
				if (_dingCount == value)
				{
					return;
				}
				_dingCount = value;
				RaisePropertyChanged(PostInfo.DingCount);
			}
		}

	     private int _pKState;
	     /// <summary>
	     /// A JSON null for pk_state is skipped rather than failing to fit an int, so PKState stays
	     /// 0 or its prior value.
	     /// </summary>
	     [JsonProperty(PropertyName = "pk_state", NullValueHandling = NullValueHandling.Ignore)]
	     public int PKState
		{
			get { return _pKState; }
			set
			{
				if (_pKState == value)
				{
					return;
				}
				_pKState = value;
				RaisePropertyChanged(PostInfo.PKState);
			}
		}
      }
}
