/*
 * Bindable teacher profile with an id, avatar, name, user name and note. Each setter compares the
 * new string ordinally and returns early when it is equal. Otherwise it stores the value and calls
 * NotifyConventionalPropertyChanged with the matching PostInfo name, so bindings hear only about
 * real changes.
 */
#nullable enable
using Newtonsoft.Json;
using Wellavio.Shared.Model;
using Wellavio.Shared.Service;
using System;
using System.ComponentModel;

namespace Wellavio.Teacher.Core
{
    public class SimpleTeacherInfo : INotifyPropertyChanged
    {
		private string _id = string.Empty;
		/// <summary>
		/// Avatar file used until HeadImage is assigned, so bindings never start from an empty
		/// image source.
		/// </summary>
		private string _headImage = "default_avatar.png";
		private string _name = string.Empty;
		private string _username = string.Empty;
		private string _note = string.Empty;

		/// <summary>
		/// Declared for INotifyPropertyChanged; the setters notify through the
		/// NotifyConventionalPropertyChanged helper rather than invoking this event directly.
		/// </summary>
		public event PropertyChangedEventHandler? PropertyChanged;

		/// <summary>
		/// id
		/// </summary>
		public string Id
		{
			get { return _id; }
			set
			{
				// The ordinal compare is case-sensitive and culture-free, so changing "a" to "A"
				// counts as a change and notifies, while assigning an identical string does
				// nothing.
				if (string.Equals(_id, value, StringComparison.Ordinal))
				{
					return;
				}
				_id = value;
				this.NotifyConventionalPropertyChanged(PostInfo.Id);
			}
		}

		/// <summary>
		/// 头像地址
		/// </summary>
		public string HeadImage
		{
			get { return _headImage; }
			set
			{
				if (string.Equals(_headImage, value, StringComparison.Ordinal))
				{
					return;
				}
				_headImage = value;
				this.NotifyConventionalPropertyChanged(PostInfo.HeadImage);
			}
		}

		/// <summary>
		/// 姓名
		/// </summary>
		public string Name
		{
			get { return _name; }
			set
			{
				if (string.Equals(_name, value, StringComparison.Ordinal))
				{
					return;
				}
				_name = value;
				this.NotifyConventionalPropertyChanged(PostInfo.Name);
			}
		}

		/// <summary>
		/// 用户名
		/// </summary>
		public string UserName
		{
			get { return _username; }
			set
			{
				if (string.Equals(_username, value, StringComparison.Ordinal))
				{
					return;
				}
				_username = value;
				this.NotifyConventionalPropertyChanged(PostInfo.UserName);
			}
		}

		/// <summary>
		/// 备注
		/// </summary>
		public string Note
		{
			get { return _note; }
			set
			{
				if (string.Equals(_note, value, StringComparison.Ordinal))
				{
					return;
				}
				_note = value;
				this.NotifyConventionalPropertyChanged(PostInfo.Note);
			}
		}

	}
}
