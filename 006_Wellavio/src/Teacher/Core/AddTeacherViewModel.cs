/*
 * Drives a popup that finds a teacher by mobile number and adds them. The number is typed or taken
 * from a QR scan; SearchCommand fills TeacherName, HeadImage and TeacherID, and
 * SaveButtonClickedCommand sends TeacherID to the add endpoint. isChanged records a successful
 * add, and ClosedCommand returns it as the popup result.
 */
using System;
using System.Windows.Input;
using MvvmCross.Navigation;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using Wellavio.Shared.Service;
using Newtonsoft.Json;
using Xamarin.Forms;
using System.Collections.Generic;
using Wellavio.Shared.Model;

namespace Wellavio.Teacher.Core
{
	public class AddTeacherViewModel : PopupNavigateViewModelResultBase<bool>
	{
		public AddTeacherViewModel(IMvxNavigationService service) : base(service)
		{

		}

        public ICommand ScanCommand => new FreshAwaitCommand(async (args, tcs) =>
        {
			var code = await NavigationService.Navigate<CodeScanPopupViewModel, QRCodeType, CodeScanResult>(QRCodeType.UserAccount);
			// Unlike the student popup, any non-empty scan content is used as the telephone,
			// without checking its code type.
			if (code != null && !string.IsNullOrEmpty(code.CodeContent))
			{
				TeacherTelephone = code.CodeContent;
				SearchCommand.Execute(null);
			}
			tcs.SetResult(true);
		});

		public ICommand ClosedCommand => new FreshAwaitCommand(async (a, b) =>
		{
			// Returns isChanged so the caller knows whether a teacher was added.
			await Close(isChanged);
			GC.Collect();
			b.SetResult(true);
		});

		#region fields

		private string teacherTelephone = string.Empty;

		/// <summary>
		/// Set only after a successful add and not reset while the popup is open.
		/// </summary>
		private bool isChanged = false;
		#endregion

		#region public property
		private string teacherID;
		public string TeacherID
		{
			get
			{
				return teacherID;
			}
			set
			{
				if (string.Equals(teacherID, value, StringComparison.Ordinal))
				{
					return;
				}

				teacherID = value;
				RaisePropertyChanged(nameof(TeacherID));
			}
		}

		private string headImage;
		public string HeadImage
		{
			get
			{
				return headImage;
			}
			set
			{
				if (string.Equals(headImage, value, StringComparison.Ordinal))
				{
					return;
				}

				headImage = value;
				RaisePropertyChanged(nameof(HeadImage));
			}
		}

		private bool canSave = false;
		public bool CanSave
		{
			get
			{
				return canSave;
			}
			set
			{
				if (canSave == value)
				{
					return;
				}

				canSave = value;
				RaisePropertyChanged(nameof(CanSave));
			}
		}

		public string TeacherTelephone
		{
			get
			{
				return teacherTelephone;
			}
			set
			{
				if (string.Equals(teacherTelephone, value, StringComparison.Ordinal))
				{
					return;
				}

				teacherTelephone = value;
				RaisePropertyChanged(nameof(TeacherTelephone));
			}
		}

		private string teacherName;
		public string TeacherName
		{
			get
			{
				return teacherName;
			}
			set
			{
				if (string.Equals(teacherName, value, StringComparison.Ordinal))
				{
					return;
				}

				teacherName = value;
				RaisePropertyChanged(nameof(TeacherName));
			}
		}

		#endregion
		#region commands

		/// <summary>
		/// The async lambda given to Command runs fire-and-forget, so Execute returns before the
		/// search finishes.
		/// </summary>
		public Command SearchCommand => new Command(async () =>
		{
			// Clearing TeacherID first leaves the save command with nothing to send until this
			// search succeeds.
			TeacherID = string.Empty;
			if (string.IsNullOrEmpty(TeacherTelephone.Trim()))
			{
				return;
			}

			if (!CommonConstant.CheckMobilephone(TeacherTelephone.Trim()))
			{
				await DisplayAlert("", "请输入正确的手机号！", "确定");
				return;
			}

			var Param = new Dictionary<string, string>
			{
				{"account",TeacherTelephone },
			};

			var result = await RestService.SendRequest(Param, "teacher", "search", false, null);

			if (result.Code == RequestResultCode.Success)
			{
				//取得json数据
				var Json = new { statu = "", head_url = "", name = "", id = "" };
				Json = JsonConvert.DeserializeAnonymousType(result.Data.ToString(), Json);

				// Only a parsed reply fills the teacher fields; an empty head_url falls back to
				// the bundled default image.
				if (Json != null)
				{
					HeadImage = string.IsNullOrEmpty(Json.head_url) ? "default_avatar.png" : Json.head_url;
					TeacherName = Json.name;
					TeacherID = Json.id;
					CanSave = true;
				}
			}
			else
			{
				await DisplayAlert("", result.Data.ToString(), "确定");
				ClearData();
			}
		});
		/// <summary>
		/// Leaves TeacherTelephone untouched; callers that also want the number cleared set it
		/// themselves.
		/// </summary>
		private void ClearData()
		{
			TeacherName = string.Empty;
			TeacherID = string.Empty;
			HeadImage = string.Empty;
			CanSave = false;
		}

		public Command SaveButtonClickedCommand => new Command(async () =>
		{
			// Without an id from a successful search, nothing is sent.
			if (string.IsNullOrEmpty(TeacherID))
			{
				return;
			}
			var Param = new Dictionary<string, string>
			{
				{"tid",TeacherID },
			};

			var result = await RestService.SendRequest(Param, "teacher", "add", false, null);
			if (result.Code == RequestResultCode.Success)
			{
				ToastManager.ShowNormal("老师添加成功！");
				// After a success the form is emptied for the next teacher, while isChanged stays
				// true for the close result.
				isChanged = true;
				TeacherTelephone = string.Empty;
				ClearData();
			}
			else
			{
				await DisplayAlert("", result.Data.ToString(), "确定");
			}
		});


		#endregion
	}
}
