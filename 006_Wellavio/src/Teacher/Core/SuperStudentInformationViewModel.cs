/*
 * Shows one student's weekly report to a teacher. Navigation supplies the class, the student, a
 * flag and a library item, and Initialize then starts LoadReport, which requests the last-week
 * comparison report and spreads it over bindable properties for the reading charts, the homework
 * charts and the summary rates. Reading and word averages are held as three-slot arrays (student,
 * class, country) for two weeks, and their maxima and week-over-week differences are derived from
 * them. Commands let the teacher send the report, open the student's mistake list with the same
 * context, rename the student's remark, or close the page. Every setter raises change notification
 * only when its Equals check finds a different value.
 */
using MvvmCross.Commands;
using MvvmCross.Forms.Views;
using MvvmCross.Navigation;
using Newtonsoft.Json;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using Wellavio.Shared.Interface;
using Wellavio.Shared.Model;
using Wellavio.Shared.Service;
using Wellavio.Teacher.Core.Models;
using Syncfusion.SfChart.XForms;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
	public class SuperStudentInformationViewModel : NavigateViewModelBase<List<object>>
	{
		/// <summary>
		/// _isSuper and _currentLibraryItem are set only in Prepare and are passed on unchanged to
		/// the mistake view by CheckMistakeCommand.
		/// </summary>
		private bool _isSuper;
		private LibraryItem _currentLibraryItem;
		private StudentInfo student;
		public StudentInfo Student
		{
			get { return student; }
			set
			{
				if (Equals(student, value)) return;
				student = value;
				RaisePropertyChanged(() => Student);
			}
		}

		/// <summary>
		/// Private; it keeps the class from Prepare so CheckMistakeCommand can forward it.
		/// </summary>
		private SuperClassDetail classDetail;
		private SuperClassDetail ClassDetail
		{
			get { return classDetail; }
			set
			{
				if (Equals(classDetail, value)) return;
				classDetail = value;
				RaisePropertyChanged(() => ClassDetail);
			}
		}

		/// <summary>
		/// The rate strings start at "0". LoadReport sets them from integer fields, or resets them
		/// to "0" when the request fails.
		/// </summary>
		private string completionRate = "0";
		public string CompletionRate
		{
			get { return completionRate; }
			set
			{
				if (string.Equals(completionRate, value, StringComparison.Ordinal)) return;
				completionRate = value;
				RaisePropertyChanged(() => CompletionRate);
			}
		}

		private string accuracy = "0";
		public string Accuracy
		{
			get { return accuracy; }
			set
			{
				if (string.Equals(accuracy, value, StringComparison.Ordinal)) return;
				accuracy = value;
				RaisePropertyChanged(() => Accuracy);
			}
		}

		private string remainingMistake = "0";
		public string RemainingMistake
		{
			get { return remainingMistake; }
			set
			{
				if (string.Equals(remainingMistake, value, StringComparison.Ordinal)) return;
				remainingMistake = value;
				RaisePropertyChanged(() => RemainingMistake);
			}
		}

		/// <summary>
		/// Slot 0 is the student, 1 the class and 2 the country average, as LoadReport fills them.
		/// Equals here compares array references, so writing into an element raises nothing. Only
		/// assigning a new array reaches the notifications, which also refresh MaxReadingNum.
		/// </summary>
		private int[] thisReadBookStatus = new int[3];
		public int[] ThisReadBookStatus
		{
			get { return thisReadBookStatus; }
			set
			{
				if (Equals(ThisReadBookStatus, value)) return;
				thisReadBookStatus = value;
				RaisePropertyChanged(() => MaxReadingNum);
				RaisePropertyChanged(() => ThisReadBookStatus);
			}
		}

		/// <summary>
		/// Same slot layout as ThisReadBookStatus, holding the week before last.
		/// </summary>
		private int[] lastReadBookStatus = new int[3];
		public int[] LastReadBookStatus
		{
			get { return lastReadBookStatus; }
			set
			{
				if (Equals(LastReadBookStatus, value)) return;
				lastReadBookStatus = value;
				RaisePropertyChanged(() => MaxReadingNum);
				RaisePropertyChanged(() => LastReadBookStatus);
			}
		}

		/// <summary>
		/// Word averages with the same slot layout; assigning a new array also refreshes
		/// MaxWordsNum.
		/// </summary>
		private int[] thisReadWordStatus = new int[3];
		public int[] ThisReadWordStatus
		{
			get { return thisReadWordStatus; }
			set
			{
				if (Equals(ThisReadWordStatus, value)) return;
				thisReadWordStatus = value;
				RaisePropertyChanged(() => MaxWordsNum);
				RaisePropertyChanged(() => ThisReadWordStatus);
			}
		}

		private int[] lastReadWordStatus = new int[3];
		public int[] LastReadWordStatus
		{
			get { return lastReadWordStatus; }
			set
			{
				if (Equals(LastReadWordStatus, value)) return;
				lastReadWordStatus = value;
				RaisePropertyChanged(() => MaxWordsNum);
				RaisePropertyChanged(() => LastReadWordStatus);
			}
		}

		/// <summary>
		/// Largest of all six averages, floored at 1. This {3,5,2} and last {4,1,0} give 5, and all
		/// zeros give 1.
		/// </summary>
		public int MaxReadingNum => Math.Max(Math.Max(ThisReadBookStatus.Max(), LastReadBookStatus.Max()), 1);
		public int MaxWordsNum => Math.Max(Math.Max(ThisReadWordStatus.Max(), LastReadWordStatus.Max()), 1);

		/// <summary>
		/// Set to the student's last-week book average minus the previous week's, e.g. 7 - 4 = 3.
		/// BookExcessVisible is true only for a positive difference, so a drop or no change hides
		/// it.
		/// </summary>
		private double bookExcess;
		public double BookExcess
		{
			get { return bookExcess; }
			set
			{
				if (bookExcess == value) return;
				bookExcess = value;
				RaisePropertyChanged(() => BookExcessVisible);
				RaisePropertyChanged(() => BookExcess);
			}
		}

		public bool BookExcessVisible { get { return BookExcess > 0; } }

		private double wordExcess;
		public double WordExcess
		{
			get { return wordExcess; }
			set
			{
				if (wordExcess == value) return;
				wordExcess = value;
				RaisePropertyChanged(() => WordExcessVisible);
				RaisePropertyChanged(() => WordExcess);
			}
		}

		public bool WordExcessVisible { get { return WordExcess > 0; } }

		private bool isError;
		public bool IsError
		{
			get { return isError; }
			set
			{
				if (Equals(isError, value)) return;
				isError = value;
				RaisePropertyChanged(() => IsError);
			}
		}

		private string message = "";
		public string Message
		{
			get { return message; }
			set
			{
				if (string.Equals(message, value, StringComparison.Ordinal)) return;
				message = value;
				RaisePropertyChanged(() => Message);
			}
		}

		private bool isLoaded;
		public bool IsLoaded
		{
			get { return isLoaded; }
			set
			{
				if (Equals(isLoaded, value)) return;
				isLoaded = value;
				RaisePropertyChanged(() => IsLoaded);
			}
		}

        /// <summary>
        /// A public field rather than a property, so replacing it raises no change notification.
        /// </summary>
        public double[] Line = new double[2] { 2.0D, 3.0D };

		private string studentTotalRate = "";
		public string StudentTotalRate
		{
			get { return studentTotalRate; }
			set
			{
				if (string.Equals(studentTotalRate, value, StringComparison.Ordinal)) return;
				studentTotalRate = value;
				RaisePropertyChanged(() => StudentTotalRate);
			}
		}

		private StudentReportData studentreport;
		public StudentReportData StudentReport
		{
			get { return studentreport; }
			set
			{
				if (Equals(studentreport, value)) return;
				studentreport = value;
				RaisePropertyChanged(() => StudentReport);
			}
		}

		/// <summary>
		/// LoadReport fills the homework collections in place, so their Add calls raise collection
		/// notifications and the property setter is not involved.
		/// </summary>
		private ObservableCollection<ChartDataPoint> myHomeworkData = new ObservableCollection<ChartDataPoint>();
		public ObservableCollection<ChartDataPoint> MyHomeworkData
		{
			get { return myHomeworkData; }
			set
			{
				if (Equals(MyHomeworkData, value)) return;
				myHomeworkData = value;
				RaisePropertyChanged(() => MyHomeworkData);
			}
		}

		private ObservableCollection<ChartDataPoint> classHomeworkData = new ObservableCollection<ChartDataPoint>();
		public ObservableCollection<ChartDataPoint> ClassHomeworkData
		{
			get { return classHomeworkData; }
			set
			{
				if (Equals(ClassHomeworkData, value)) return;
				classHomeworkData = value;
				RaisePropertyChanged(() => ClassHomeworkData);
			}
		}

		public SuperStudentInformationViewModel(IMvxNavigationService service) : base(service)
		{

		}

		/// <summary>
		/// Expects four items in this order: class, student, flag, library item. The as casts give
		/// null on a wrong type, but unboxing slot 2 throws if it is null or not a bool, and a
		/// shorter list throws on indexing.
		/// </summary>
		public override void Prepare(List<object> parameter)
		{
			ClassDetail = parameter[0] as SuperClassDetail;
			Student = parameter[1] as StudentInfo;
			_isSuper = (bool)parameter[2];
			_currentLibraryItem = parameter[3] as LibraryItem;
		}

		/// <summary>
		/// LoadReport is async void and not awaited, so Initialize completes before the report
		/// arrives; IsLoaded or IsError report the outcome later.
		/// </summary>
		public override async System.Threading.Tasks.Task Initialize()
		{
			await base.Initialize();
			LoadReport();
		}

		/// <summary>
		/// Sends the student id to the comparison report endpoint, so Student must already be set
		/// by Prepare.
		/// </summary>
		private async void LoadReport()
		{
			var dic = new Dictionary<string, string> {
				{"student_id", Student.Id},
			};
			var requestResult = await RestService.SendRequest(dic, "super_homework", "get_last_week_compare_report", false);
			if (requestResult.Code == RequestResultCode.Success)
			{
				// These anonymous objects only give DeserializeAnonymousType the expected shape.
				// Field names match the JSON keys, and any key absent from the response keeps the
				// template's 0 or empty string.
				var countInfo = new { book_ave = 0, word_ave = 0 };
				var weekInfo = new { student_info = countInfo, class_info = countInfo, country_info = countInfo };
				var reading = new { before_last_week = weekInfo, last_week = weekInfo };
				var studentDetail = new { total_correct_rate = "", wordgramma_correct_ave = 0, dictation_correct_ave = 0, reading_correct_ave = 0, total_correct_ave = 0, total_finish = 0 };
				var workbook = new { student_info = studentDetail, class_info = studentDetail };
				var detail = new { reading, workbook, mistake_num = 0 };
				detail = JsonConvert.DeserializeAnonymousType(requestResult.Data.ToString(), detail);
				// last_week feeds the This arrays and before_last_week the Last arrays, each in
				// student, class, country order.
				ThisReadBookStatus[0] = detail.reading.last_week.student_info.book_ave;
				ThisReadBookStatus[1] = detail.reading.last_week.class_info.book_ave;
				ThisReadBookStatus[2] = detail.reading.last_week.country_info.book_ave;
				LastReadBookStatus[0] = detail.reading.before_last_week.student_info.book_ave;
				LastReadBookStatus[1] = detail.reading.before_last_week.class_info.book_ave;
				LastReadBookStatus[2] = detail.reading.before_last_week.country_info.book_ave;
				ThisReadWordStatus[0] = detail.reading.last_week.student_info.word_ave;
				ThisReadWordStatus[1] = detail.reading.last_week.class_info.word_ave;
				ThisReadWordStatus[2] = detail.reading.last_week.country_info.word_ave;
				LastReadWordStatus[0] = detail.reading.before_last_week.student_info.word_ave;
				LastReadWordStatus[1] = detail.reading.before_last_week.class_info.word_ave;
				LastReadWordStatus[2] = detail.reading.before_last_week.country_info.word_ave;
				// Cloning assigns a new array reference, which passes the reference check in each
				// setter and raises notifications for the arrays and the maxima; the element
				// writes above raised none.
				ThisReadBookStatus = (int[])ThisReadBookStatus.Clone();
				LastReadBookStatus = (int[])LastReadBookStatus.Clone();
				ThisReadWordStatus = (int[])ThisReadWordStatus.Clone();
				LastReadWordStatus = (int[])LastReadWordStatus.Clone();
				// Three category points per series (vocabulary/grammar, listening and reading
				// accuracy), first for the student and then for the class. Each label embeds a
				// line break.
				MyHomeworkData.Add(new ChartDataPoint("词汇语法\r\n正确率", detail.workbook.student_info.wordgramma_correct_ave));
				MyHomeworkData.Add(new ChartDataPoint("听力\r\n正确率", detail.workbook.student_info.dictation_correct_ave));
				MyHomeworkData.Add(new ChartDataPoint("阅读\r\n正确率", detail.workbook.student_info.reading_correct_ave));
				ClassHomeworkData.Add(new ChartDataPoint("词汇语法\r\n正确率", detail.workbook.class_info.wordgramma_correct_ave));
				ClassHomeworkData.Add(new ChartDataPoint("听力\r\n正确率", detail.workbook.class_info.dictation_correct_ave));
				ClassHomeworkData.Add(new ChartDataPoint("阅读\r\n正确率", detail.workbook.class_info.reading_correct_ave));
				Accuracy = detail.workbook.student_info.total_correct_ave.ToString();
				CompletionRate = detail.workbook.student_info.total_finish.ToString();
				RemainingMistake = detail.mistake_num.ToString();
				StudentTotalRate = detail.workbook.student_info.total_correct_rate;
				// Computed only after the arrays hold their final values. The int differences
				// convert to double, and setting them also updates the visibility flags.
				BookExcess = ThisReadBookStatus[0] - LastReadBookStatus[0];
				WordExcess = ThisReadWordStatus[0] - LastReadWordStatus[0];
				// IsLoaded is set only on success; on failure it stays false and IsError is set
				// instead.
				IsLoaded = true;
			}
			else
			{
				// On failure each chart gets one zero point with an empty label, the rates go back
				// to "0", and the server message is shown as an error toast.
				MyHomeworkData.Add(new ChartDataPoint("", 0));
				ClassHomeworkData.Add(new ChartDataPoint("", 0));
				Accuracy = "0";
				CompletionRate = "0";
				RemainingMistake = "0";
				ToastManager.ShowError(requestResult.Data.ToString());
				IsError = true;
			}

		}

		/// <summary>
		/// Each read of the property builds a new command. It asks the server to send this
		/// student's report and plays a sound when the sound setting is on. It shows a toast on
		/// success or an alert with the server message otherwise, and then completes the command
		/// through tcs.
		/// </summary>
		public ICommand SharedCommnand
		{
			get
			{
				return new FreshAwaitCommand(async (item,tcs) =>
				{
					var dic = new Dictionary<string, string>
					{
						{"student_ids",Student.Id}
					};
					var requestResult = await RestService.SendRequest(dic, "super_homework", "teacher_send_report", false);
					if (requestResult.Code == RequestResultCode.Success)
					{
						if (Settings.SoundSwitch)
						{
							DependencyService.Get<ISoundManager>().PlaySound("send_report.mp3");
						}
						ToastManager.ShowNormal("报告发送成功");
					}
					else
					{
						await DisplayAlert("错误", requestResult.Data.ToString());
					}
					tcs.SetResult(true);
				});
			}
		}

		/// <summary>
		/// Builds a mistake item from the student's id and name and navigates with item, class,
		/// flag and library item in that order; b is completed only after navigation returns.
		/// </summary>
		public ICommand CheckMistakeCommand
		{
			get
			{
				return new FreshAwaitCommand(async (a,b) =>
				{
					StudentMistakeInfo item = new StudentMistakeInfo() { Id = this.Student.Id, Name = this.Student.Name };
					var param = new List<object>
					{
						item,
						ClassDetail,
						_isSuper,
						_currentLibraryItem
					};
					await NavigationService.Navigate<SuperStudentMistakeViewModel, List<object>>(param);
					b.SetResult(true);
				});
			}
		}

		public ICommand ClosedCommand
		{
            get
            {
                // CloseWin is async void and not awaited, so b completes as soon as CloseWin
                // reaches its first await, before the page has finished closing.
                return new FreshAwaitCommand((a,b)=> {
                    CloseWin();
                    b.SetResult(true);
                });
            }
		}

		/// <summary>
		/// Student is cleared only after Close completes, and then a full garbage collection is
		/// requested.
		/// </summary>
		private async void CloseWin()
		{
			await Close();
			Student  =  null;
			GC.Collect();
		}
		/// <summary>
		/// Opens the rename dialog with the name and current remark and awaits the string it
		/// returns. An unchanged result ends silently, and an empty result or one rejected by
		/// CommonConstant.CheckName shows an error. Any other result is sent to the server as the
		/// remark for this user id.
		/// </summary>
		public IMvxCommand ConfirmCommand
		{
			get
			{
				return new MvxCommand(async () =>
				{
					// A null Remark counts as empty. The trimmed value is what the returned name is
					// compared against to detect no change.
					var remark_name = Student.Remark?.Trim() ?? string.Empty;
					string result = await NavigationService.Navigate<SuperResetStudentNameViewModel, string[], string>(new string[] { Student.Name, remark_name });
					if (string.Equals(result, remark_name))
					{
						return;
					}
					if (string.IsNullOrEmpty(result) || !CommonConstant.CheckName(result))
					{
						await DisplayAlert("错误", "修改的学生名不正确！");
						return;
					}
					var dic = new Dictionary<string, string>
					{
						{"name",result},
						{"uid",Student.Id}
					};
					var requestResult = await RestService.SendRequest(dic, "class", "remark_user", false);
					if (requestResult.Code == RequestResultCode.Success)
					{
						ToastManager.ShowNormal("修改学生名成功！");
						// The local remark changes only after the server reports success, so a
						// failed request leaves the old remark in place.
						Student.Remark =  result;

					}
					else
					{
						await DisplayAlert("错误", requestResult.Data.ToString());
					}
				});
			}

		}
	}
}
