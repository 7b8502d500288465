/*
 * Drives a popup where a teacher looks up a student by mobile number and adds them to a class,
 * falling back to card activation when the server declines the add. Prepare receives the class and
 * course. SearchCommand, run directly or after a QR scan, fills the student fields and _studentId,
 * and SaveButtonClickedCommand then calls DoAddStudent. When the add reply is not "0", AddStudent
 * turns false and the card commands recharge the student for the course before retrying the add
 * with DoAddStudent(false). IsLoading keeps requests from overlapping, and ClosedCommand returns
 * whether any student was added.
 */
using System;
using System.Windows.Input;
using MvvmCross.Navigation;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using Wellavio.Shared.Model;
using Wellavio.Shared.Model.DB;
using Wellavio.Shared.Service;
using Newtonsoft.Json;
using Xamarin.Forms;
using System.Collections.Generic;

namespace Wellavio.Teacher.Core
{
	public class AddStudentViewModel : PopupNavigateViewModelBase<ClassDetail,bool>
	{
		public AddStudentViewModel(IMvxNavigationService service) : base(service)
		{
		}

		/// <summary>
		/// Becomes true after the first successful add and stays true, so closing reports whether
		/// anything changed during the popup.
		/// </summary>
		private bool _isAdd = false;
		/// <summary>
		/// Server id of the student found by the last search; the recharge and add requests use it,
		/// and ClearData empties it.
		/// </summary>
		private string _studentId = string.Empty;
		private int _classId;
		private int _courseId;
		/// <summary>
		/// A null parameter leaves the class and course ids at 0 and the names empty; otherwise the
		/// course name is looked up from the course id.
		/// </summary>
		public override void Prepare(ClassDetail parameter)
		{
			if (parameter != null)
			{
				_classId = parameter.Id;
				_courseId = parameter.CourseId;
				ClassName = parameter.ClassName;
				CourseName = HomeworkCourse.GetCourse(_courseId).CourseName;
			}
			
		}

		#region 属性
		private string className = string.Empty;
		public string ClassName
		{
			get
			{
				return className;
			}
			set
			{
				if (string.Equals(className, value, StringComparison.Ordinal))
				{
					return;
				}
				className = value;
				RaisePropertyChanged(nameof(ClassName));
			}
		}

		private string courseName = string.Empty;
		public string CourseName
		{
			get
			{
				return courseName;
			}
			set
			{
				if (string.Equals(courseName, value, StringComparison.Ordinal))
				{
					return;
				}
				courseName = value;
				RaisePropertyChanged(nameof(CourseName));
			}
		}

		private string studentTelephone = string.Empty;
		public string StudentTelephone
		{
			get
			{
				return studentTelephone;
			}
			set
			{
				if (string.Equals(studentTelephone, value, StringComparison.Ordinal))
				{
					return;
				}
				studentTelephone = value;
				// Also notifies for the command property, so bindings re-read
				// UserNameChangedCommnand, which is built anew on every get.
				RaisePropertyChanged(nameof(UserNameChangedCommnand));
				RaisePropertyChanged(nameof(StudentTelephone));

			}
		}

		private string studentName = string.Empty;
		public string StudentName
		{
			get
			{
				return studentName;
			}
			set
			{
				if (string.Equals(studentName, value, StringComparison.Ordinal))
				{
					return;
				}
				studentName = value;
				RaisePropertyChanged(nameof(StudentName));
			}
		}

		private string headImage = string.Empty;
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

		private string activeCard = string.Empty;
		public string ActiveCard
		{
			get
			{
				return activeCard;
			}
			set
			{
				if (string.Equals(activeCard, value, StringComparison.Ordinal))
				{
					return;
				}
				activeCard = value;
				RaisePropertyChanged(nameof(ActiveCard));
			}
		}


		private string activeCardPassword = string.Empty;
		public string ActiveCardPassword
		{
			get
			{
				return activeCardPassword;
			}
			set
			{
				if (string.Equals(activeCardPassword, value, StringComparison.Ordinal))
				{
					return;
				}
				activeCardPassword = value;
				RaisePropertyChanged(nameof(ActiveCardPassword));
			}
		}

		private string activeCardValidateInfo = string.Empty;
		public string ActiveCardValidateInfo
		{
			get
			{
				return activeCardValidateInfo;
			}
			set
			{
				if (string.Equals(activeCardValidateInfo, value, StringComparison.Ordinal))
				{
					return;
				}
				activeCardValidateInfo = value;
				RaisePropertyChanged(nameof(ActiveCardValidateInfo));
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

		/// <summary>
		/// True in the normal search-and-add state; DoAddStudent sets it false when the server
		/// replies with anything other than "0".
		/// </summary>
		private bool addStudent = true;
		public bool AddStudent
		{
			get
			{
				return addStudent;
			}
			set
			{
				if (addStudent == value)
				{
					return;
				}

				addStudent = value;
				RaisePropertyChanged(nameof(AddStudent));
			}
		}

		private bool isLoading = false;
		public bool IsLoading
		{
			get
			{
				return isLoading;
			}
			set
			{
				if (isLoading == value)
				{
					return;
				}

				isLoading = value;
				// Also notifies for SaveButtonClickedCommand, which is built anew on every get, so
				// bindings re-read it when loading starts or ends.
				RaisePropertyChanged(nameof(SaveButtonClickedCommand));
				RaisePropertyChanged(nameof(IsLoading));
			}
		}
		#endregion
		#region command

		public ICommand ScanStudentCommand => new FreshAwaitCommand(async (args, tcs) => 
		{
			// Only a scan of the user-account kind is accepted; its content becomes the telephone
			// and is searched at once.
			var code = await NavigationService.Navigate<CodeScanPopupViewModel, QRCodeType, CodeScanResult>(QRCodeType.UserAccount);
            if (code != null && code.CodeType == QRCodeType.UserAccount)
            {
                StudentTelephone = code.CodeContent;
                SearchCommand.Execute(null);
            }
            tcs.SetResult(true);
		});



        public ICommand ScanCardCommand => new FreshAwaitCommand(async (args, tcs) =>
		{
			var code = await NavigationService.Navigate<CodeScanPopupViewModel, QRCodeType, CodeScanResult>(QRCodeType.Card);
			if (code != null && code.CodeType == QRCodeType.Card)
			{
				// Nothing is sent unless the teacher confirms the dialog.
				bool result = await DisplayAlert("提示", "确定用该卡号为该同学开卡吗？", "开卡","取消");

				if (result)
				{
					IsLoading = true;
					var request = new Dictionary<string, string>()
					{
						{"sid",_studentId},
						{"code",code.CodeContent },
						{"course",_courseId.ToString()}
					};
					var backResult = await RestService.SendRequest(request, "student", "recharge", false, null);
					if (backResult.Code == RequestResultCode.Success)
					{
						// On success the add is retried without flipping AddStudent again;
						// DoAddStudent clears IsLoading itself, so only the failure branch resets
						// it here.
						DoAddStudent(false);
					}
					else
					{
						await DisplayAlert("错误", backResult.Data.ToString(), "确定");
						IsLoading = false;
					}
				}
				
			}
			tcs.SetResult(true);
		});
		public ICommand ActiveCardInputCommand => new FreshAwaitCommand(async (obj, tcs) =>
		{
			// Ignores input while a request is running, so repeated taps send no second recharge.
			if (IsLoading)
			{
				tcs.SetResult(true);
				return;
			}
			string cardid = ActiveCard.Trim();
			string cardpassword = ActiveCardPassword.Trim();
			// Both card number and password must be non-empty after trimming; otherwise only the
			// validation text is set.
			if (string.IsNullOrEmpty(cardid) || string.IsNullOrEmpty(cardpassword))
			{
				ActiveCardValidateInfo = "请输入正确的卡号和卡密";
				tcs.SetResult(true);
				return;
			}
			IsLoading = true;
			var request = new Dictionary<string, string>()
				{
					{"sid",_studentId},
					{"course",_courseId.ToString()},
					{"cid",cardid},
					{"cpw",cardpassword}
				};
			var result = await RestService.SendRequest(request, "student", "recharge", false, null);
			if (result.Code == RequestResultCode.Success)
			{
					// Same retry as the scanned-card path: DoAddStudent(false) finishes the add
					// and clears IsLoading.
					DoAddStudent(false);
			}
			else
			{
				await DisplayAlert("错误", result.Data.ToString(), "确定");
				IsLoading = false;
			}
			tcs.SetResult(true);
		});
		public ICommand ClosedCommand => new FreshAwaitCommand(async (a, b) =>
		{
			// Passes _isAdd as the popup result so the caller learns whether any student was
			// added; GC.Collect runs once the popup has closed.
			await Close(_isAdd);
			GC.Collect();
			b.SetResult(true);
		});

		public Command CancelActiveCardCommand => new Command((param) =>
		{
			// Whatever param holds, the method ends with AddStudent true, the student fields
			// cleared and the telephone emptied.
			AddStudent = Convert.ToBoolean(param);
			ClearData();
			StudentTelephone = string.Empty;
			AddStudent = true;
		});

		public ICommand SearchCommand => new FreshAwaitCommand(async (obj, tcs) =>
		{

			string telephone = StudentTelephone.Trim();
			// An empty number ends the search silently, while a malformed one shows an error
			// instead.
			if (string.IsNullOrEmpty(telephone))
			{

				tcs.SetResult(true);
				return;
			}
			else if (!CommonConstant.CheckMobilephone(telephone))
			{
				await DisplayAlert("错误", "请输入正确的手机号！", "确定");
				tcs.SetResult(true);
				return;
			}


			var Param = new Dictionary<string, string>
			{
				{"account",StudentTelephone },
			};

			var result = await RestService.SendRequest(Param, "student", "search", false, null);

			if (result.Code == RequestResultCode.Success)
			{
				// The anonymous object only supplies the shape for DeserializeAnonymousType; a
				// null result is treated as no such student.
				var Json = new { statu = "", head_url = "", name = "", id = "" };
				Json = JsonConvert.DeserializeAnonymousType(result.Data.ToString(), Json);
				if (Json == null)
				{
					ToastManager.ShowError("搜索的学生不存在");
					ClearData();
					tcs.SetResult(true);
					return;
				}
				// An empty head_url falls back to the bundled image name, and storing the id and
				// setting CanSave make the student ready to add.
				HeadImage = string.IsNullOrEmpty(Json.head_url) ? "grxx_tx.png" : Json.head_url;
				StudentName = Json.name;
				_studentId = Json.id;
				CanSave = true;
			}
			else
			{
				// A failed search clears the previous result, so a student from an earlier search
				// can't be saved.
				await DisplayAlert("", result.Data.ToString(), "确定");
				ClearData();
			}
			tcs.SetResult(true);
		});

		/// <summary>
		/// Clears the found student whenever the number becomes empty or invalid, so a student
		/// found for an earlier number isn't kept.
		/// </summary>
		public Command UserNameChangedCommnand => new Command(() =>
		{
			string telephone = StudentTelephone.Trim();
			if (string.IsNullOrEmpty(telephone) || !CommonConstant.CheckMobilephone(telephone))
			{
				ClearData();
			}
		});

		private void ClearData()
		{
			StudentName = string.Empty;
			_studentId = string.Empty;
			HeadImage = string.Empty;
			ActiveCard = string.Empty;
			ActiveCardPassword = string.Empty;
			ActiveCardValidateInfo = string.Empty;
			CanSave = false;
		}

		/// <summary>
		/// IsLoading stops a second add while one is running; the command completes at once because
		/// DoAddStudent is async void and isn't awaited.
		/// </summary>
		public ICommand SaveButtonClickedCommand => new FreshAwaitCommand(
			(p, t) =>
			{
				if (!IsLoading)
				{
					IsLoading = true;
					DoAddStudent();
				}
				t.SetResult(true);
			});

		/// <summary>
		/// Sends the add request for _studentId to _classId with operation "1". Only a success
		/// reply whose data is "0" counts as added: the form then resets and _isAdd is set. Any
		/// other success value switches AddStudent to false when showCardBoxWhenFailed is true, and
		/// the recharge paths pass false. A failed request shows the server message. IsLoading is
		/// cleared at the end of each path, so callers set it before calling.
		/// </summary>
		public async void DoAddStudent(bool showCardBoxWhenFailed = true)
		{
			var Param = new Dictionary<string, string>
			{
				{"uid",_studentId },
				{"ope","1"},
				{"cid",_classId.ToString() }
			};

			var result = await RestService.SendRequest(Param, "class", "man_student", false, null);

			if (result.Code == RequestResultCode.Success)
			{
				if (result.Data.ToString() == "0")
				{
					ToastManager.ShowNormal("学生添加成功！");
					ClearData();
					StudentTelephone = string.Empty;
					AddStudent = true;
					_isAdd = true;
				}
				else
				{
					if (showCardBoxWhenFailed)
					{
						AddStudent = false;
					}
				}
			}
			else
			{
				await DisplayAlert("", result.Data.ToString(), "确定");
			}
			IsLoading = false;
		}
		#endregion



	}
}
