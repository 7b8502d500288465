/*
 * Teacher-side library screen logic: it sets the book-type filter, deletes a downloaded book's
 * local files and database rows, and reopens course content whenever a viewer page hands back
 * another selection. Deletion does its blocking file and database work on a worker thread, then
 * clears the shared cache of loaded resources and reloads the list through the base class.
 * OpenCourseContent picks a page by resource type, awaits that page's result and, when it names
 * more content, calls itself again on the main thread. The remaining overrides block downloads for
 * inactive accounts and refresh the user's granted courses when a book is missing from them.
 */
using Acr.UserDialogs;
using FFImageLoading;
using FFImageLoading.Transformations;
using MvvmCross.Navigation;
using Newtonsoft.Json;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using Wellavio.Shared.Interface;
using Wellavio.Shared.Model;
using Wellavio.Shared.Model.DB;
using Wellavio.Shared.Service;
using SkiaSharp;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Teacher.Core
{
    public class StacksManagerViewModel : LibraryPageViewModelBase {
		/// <summary>
		/// A new command is built on every get; the parameter is converted to an int filter, so "2"
		/// selects type 2.
		/// </summary>
		public ICommand BookTypeCommand
		{
			get
			{
				return new FreshAwaitCommand((obj, tcs) => {
					SelectBookType = Convert.ToInt32(obj);
					tcs.SetResult(true);
				});
			}
		}
		public ICommand DeleteBookCommand
		{
			get
			{
				return new FreshAwaitCommand(async (obj, tcs) => {
					var bookInfo = obj as LibraryItem;
					// A book that still needs downloading has nothing local to delete, so the
					// command completes without asking.
					if (bookInfo.State == BookState.NeedDownload)
					{
						tcs.SetResult(true);
						return;
					}
					// Only a confirmed dialog deletes anything; cancelling just completes the
					// command.
					if(await this.DisplayAlert("提示", "要删除当前图书吗？", "确定", "取消")) {
						IsLoading = true;
						var id = bookInfo.ItemId;
						// The deletes below block on `.Result`, so they run off the UI thread
						// while IsLoading is shown.
						await Task.Run(() => {
							var fileHelper = DependencyService.Get<IFileHelper>();
							// The course's units decide which per-unit folders exist; each Has
							// flag selects the resource path that is removed for that unit.
							var units = HomeworkCourse.UnitList.Where(x => x.CourseId == id).ToList();
							var db = DbHelper.DB as TeacherDbHelper;
							foreach (var unit in units.Where(x => x.HasEbook))
							{
								fileHelper.Delete(fileHelper.GetEBookResourcePath(unit.Id.ToString()));
							}
							db.DeleteData<HomeworkEBook>(x => x.CourseId == id);
							var image = db.GetCourseWorkbook(id).Result;
							foreach (var unit in units.Where(x => x.HasWorkbook || x.HasDict))
							{
								fileHelper.Delete(fileHelper.GetWorkbookResourcePath(unit.Id.ToString()));
							}
							db.DeleteData<HomeworkWorkbookResource>(x => x.CourseId == id);
							db.DeleteData<HomeworkWord>(x => x.CourseId == id);
							var titles = db.GetTableDataList<HomeworkWorkbookTitle>().Result.Where(x => x.CourseId == id).Select(x => x.Id);
							// Min and Max throw on an empty sequence, so the range delete runs
							// only when the course has titles.
							if (titles.Any())
							{
								var minTitle = titles.Min();
								var maxTitle = titles.Max();
								db.DeleteData<HomeworkWorkbookTitle>(x => x.CourseId == id);
								// Sub-titles are matched by TitleId only, so the range of this
								// course's title ids is used; titles 40 and 45 delete sub-titles
								// with TitleId 40 through 45.
								db.DeleteData<HomeworkWorkbookSubTitle>(x => x.TitleId >= minTitle && x.TitleId <= maxTitle);
							}
							var cd = db.GetCourseCd(id).Result;
							foreach (var unit in units.Where(x => x.HasCd))
							{
								fileHelper.Delete(fileHelper.GetCdResourcePath(unit.Id.ToString()));
							}
							db.DeleteData<HomeworkCD>(x => x.CourseId == id);
							db.DeleteData<DownloadBookResource>(x => x.CourseId == id);
						});
						// Cached resources for the course are cleared before LoadData(id) so the
						// reloaded list does not reuse deleted content.
						LibraryPageViewModelBase.ClearLoadedResource(x => x.CourseId == id);
						LoadData(id);
						IsLoading = false;
					}
					tcs.SetResult(true);
				});
			}
		}

		public StacksManagerViewModel(IMvxNavigationService service)
			: base(service){}

		protected override async Task OpenCourseContent(CourseContentSelection data)
		{
			switch (data.ResourceType)
			{
                case ResourceType.Workbook:
					var ret = await NavigationService.Navigate<ExerciseViewModel, HomeworkType, object>(new HomeworkType
					{
						Type = 0,
						CourseID = data.CourseId,
						UnitID = data.UnitId,
						StartIndex = 0,
						Items = null
					});
					if (ret is CourseContentSelection nextData)
					{
						// Posting the follow-up lets this call return before the next page is
						// opened.
						Device.BeginInvokeOnMainThread(async () =>
						{
							await OpenCourseContent(nextData);
						});
					}
					else if (ret == null)
					{
						await Task.Delay(500);
						DependencyService.Get<IScreenOrientationManager>().ForcePortrait();
					}
					break;
				case ResourceType.Ebook:
					{
						CourseContentSelection retData;
						// Phones and tablets use different e-book pages, and both return the next
						// selection to open.
						if (Device.Idiom == TargetIdiom.Phone)
						{
							retData = await NavigationService.Navigate<EBookPhoneViewModel, CourseContentSelection, CourseContentSelection>(data);
						}
						else
						{
							retData = await NavigationService.Navigate<EBookTabletViewModel, CourseContentSelection, CourseContentSelection>(data);
						}
						Device.BeginInvokeOnMainThread(async () =>
						{
							await OpenCourseContent(retData);
						});
					}
					break;
				case ResourceType.CD:
				case ResourceType.CDW:
					// When coming from a landscape page, portrait is forced before the CD player
					// opens.
					if (data.FromLandscape)
					{
						await Task.Delay(500);
						DependencyService.Get<IScreenOrientationManager>().ForcePortrait();
					}
					var newData = await NavigationService.Navigate<CdPlayViewModel, CourseContentSelection, CourseContentSelection?>(data);
					// No value means the player was closed with nothing to open next.
					if (newData.HasValue)
					{
						Device.BeginInvokeOnMainThread(async () =>
						{
							await OpenCourseContent(newData.Value);
						});
					}
					break;
				// State books only restore portrait orientation here.
				case ResourceType.StateBook:
					await Task.Delay(500);
					DependencyService.Get<IScreenOrientationManager>().ForcePortrait();
					break;
			}
		}

		protected override async Task<bool> CheckDownloadAuth(LibraryItem library)
		{
			// Downloads stay blocked until the account is activated, and the user is told why.
			if (!LoginInfo.Current.Actived)
			{
				await this.DisplayAlert("提示", "需要先由学校负责人激活您的账号才能正常下载哦~", "确定");
				return false;
			}
			return true;
		}

		protected override void UpdateGrantedCourse(LibraryItem library)
		{
			// The grant list is refreshed only when this book is not yet among the current user's
			// granted courses.
			if (!DbHelper.DB.GetUserGrantedCourse(LoginInfo.Current.Id).Result.Any(x => x.CourseId == library.ItemId))
			{
				(DbHelper.DB as TeacherDbHelper).UpdateGrantedCourseForCurrentUser(LoginInfo.Current.Id);
			}
		}

		protected override async void ClosePage()
		{
			await Close();
		}
    }
}
