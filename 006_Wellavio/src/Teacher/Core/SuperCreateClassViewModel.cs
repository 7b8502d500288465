/*
 * Drives a create-class screen where a user picks a course type and a book within it, names the
 * class and submits it. The constructor fills the type list and a static cache of book codes per
 * type from the local course tables. Initialize then replaces both with the server's course list
 * and loads libraries. Changing TypeSelected refreshes BookList and resets BookSelected, which
 * recomputes CourseID, CourseName, SelectLibraryItem and the image name. Submitting checks the
 * name, asks for confirmation, posts the class, may start downloading the chosen item, and closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using MvvmCross.ViewModels;
using Wellavio.Shared;
using Wellavio.Shared.Model.DB;
using MvvmCross.Navigation;
using Wellavio.Shared.Core;
using Newtonsoft.Json.Linq;
using System.Threading.Tasks;
using Wellavio.Shared.Model;
using System.Windows.Input;
using Wellavio.Shared.Service;

namespace Wellavio.Teacher.Core
{
    public class SuperCreateClassViewModel : SuperBookDownloadViewModel
    {

        private List<HomeworkCourseType> _bookTypeList;
        public List<HomeworkCourseType> BookTypeList
        {
            get => _bookTypeList;
            private set
            {
                // Lists compare by reference here, so a new list with the same contents still
                // replaces the old one and raises the change.
                if (Equals(BookTypeList, value)) return;
                _bookTypeList = value;
                RaisePropertyChanged(() => BookTypeList);
            }
        }

        private int _typeSelected;
        public int TypeSelected
        {
            get => _typeSelected;
            set
            {
                if (_typeSelected == value) return;
                _typeSelected = value;
                // Dependent properties are recomputed before TypeSelected's own change is raised;
                // the value must be a valid index into BookTypeList, because nothing here checks
                // its range.
                OnTypeSelectedChanged();
                RaisePropertyChanged(() => TypeSelected);
            }
        }


        private List<string> _bookList;
        public List<string> BookList
        {
            get => _bookList;
            private set
            {
                if (Equals(BookList, value)) return;
                _bookList = value;
                RaisePropertyChanged(() => BookList);
            }
        }

        private int _bookSelected;
        public int BookSelected
        {
            get => _bookSelected;
            set
            {
                if (_bookSelected == value) return;
                _bookSelected = value;
                OnBookSelectedChanged();
                RaisePropertyChanged(() => BookSelected);
            }
        }

        private string _className;
        public string ClassName
        {
            get => _className;
            set
            {
                if (string.Equals(_className, value)) return;
                _className = value;
                RaisePropertyChanged(() => ClassName);
            }
        }

        private int _courseID;
        public int CourseID
        {
            get => _courseID;
            set
            {
                if (_courseID == value) return;
                _courseID = value;
                RaisePropertyChanged(() => CourseID);
            }
        }

        private string _courseName;
        public string CourseName
        {
            get => _courseName;
            set
            {
                if (string.Equals(_courseName, value)) return;
                _courseName = value;
                RaisePropertyChanged(() => CourseName);
            }
        }

        private string _bookImageSource;
        public string BookImageSource
        {
            get => _bookImageSource;
            set
            {
                if (string.Equals(_bookImageSource, value)) return;
                _bookImageSource = value;
                RaisePropertyChanged(() => BookImageSource);
            }
        }

        private bool _downLoadAsSoon = true;

        public bool DownLoadAsSoon
        {
            get { return _downLoadAsSoon; }
            set
            {
                if (_downLoadAsSoon == value) return;
                _downLoadAsSoon = value;
                RaisePropertyChanged(() => DownLoadAsSoon);
            }
        }

        /// <summary>
        /// Static, so all instances share it: book codes per type Id. LoadData fills it only when
        /// it is null, and LoadEnableData rebuilds it from the server list.
        /// </summary>
        private static Dictionary<int, List<string>> _bookTypeCollection;

        public SuperCreateClassViewModel(IMvxNavigationService service) : base(service)
        {
            LoadData();
        }

        private void LoadData()
        {
            // Keeps types flagged IsOnly and not IsStop, and leaves out Ids 6, 2 and 8.
            BookTypeList = HomeworkCourseType.CourseTypeList.Where(x => x.IsOnly && !x.IsStop && x.Id != 6
                                    && x.Id != 2 && x.Id != 8 ).ToList();
            if (_bookTypeCollection == null)
            {
                _bookTypeCollection = new Dictionary<int, List<string>>();
                foreach (var bookType in BookTypeList)
                {
                    var courseList = HomeworkCourse.CourseList.Where(x => x.TypeId == bookType.Id);
                    // Codes are sorted by Order and duplicates are dropped; for example, codes A
                    // (Order 2), B (Order 1) and A (Order 3) yield [B, A].
                    _bookTypeCollection[bookType.Id] = courseList.OrderBy(x => x.Order).Select(x => x.Code).Distinct().ToList();
                }
            }
        }

        private Dictionary<int, List<LibraryItem>>  _libraries;
        public Dictionary<int, List<LibraryItem>> Libraries
        {
            get => _libraries;
            set
            {
                if (Equals(_libraries, value)) return;
                _libraries = value;
                RaisePropertyChanged(() => Libraries);
            }
        }

        private LibraryItem _selectLibraryItem;

        public LibraryItem SelectLibraryItem
        {
            get { return _selectLibraryItem; }
            set
            {
                if (Equals(_selectLibraryItem, value)) return;
                _selectLibraryItem = value;
                RaisePropertyChanged(() => SelectLibraryItem);
            }
        }

        private void OnTypeSelectedChanged()
        {
            var selectedType = BookTypeList[TypeSelected];
            BookList = _bookTypeCollection[selectedType.Id];
            // The setter ignores an unchanged value, so when BookSelected is already 0 the
            // recompute is called directly; otherwise the setter triggers it.
            if (BookSelected == 0)
            {
                OnBookSelectedChanged();
            }
            else
            {
                BookSelected = 0;
            }
        }

        private void OnBookSelectedChanged()
        {
            // Codes can repeat within a type, so CourseID comes from the first matching course in
            // Order.
            var list = HomeworkCourse.CourseList.Where(x => x.TypeId == BookTypeList[TypeSelected].Id).OrderBy(x => x.Order).ToList();

            CourseID = list.First(x => x.Code == BookList[BookSelected]).Id;
            CourseName = BookTypeList[TypeSelected]?.ToString() + BookList[BookSelected];
            // SelectLibraryItem stays null while Libraries is not loaded yet. FirstOrDefault leaves
            // SelectLibraryItem null when no library item has this CourseID.
            SelectLibraryItem = Libraries?[BookTypeList[TypeSelected].Id].FirstOrDefault(x => x.ItemId == CourseID);

            // Built from the course id; for example, CourseID 12 gives studentbook_12.png.
            BookImageSource = "studentbook_" + CourseID + ".png";
        }

        /// <summary>
        /// LoadEnableData is async void and is not awaited, so IsLoading turns false before the
        /// server reply arrives; the lists update later through change notifications.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            LoadEnableData();
            IsLoading = false;
        }

        private async void LoadEnableData()
        {
            var result = await RestService.SendRequest(null, "common", "get_course_list_by_teacher");
            if (result.Code == RequestResultCode.Success)
            {
                var l = JsonConvert.DeserializeObject<List<HomeworkCourse>>(result.Data.ToString());
                // Pairs every allowed type with each distinct TypeId from the reply and keeps the
                // matching pairs, ordered by Id. For example, allowed Ids 1, 3, 5 and reply
                // TypeIds 3, 1, 7 give types 1 and 3. Only Ids 6 and 2 are excluded here.
                var q = HomeworkCourseType.CourseTypeList.Where(x => x.IsOnly && !x.IsStop && x.Id != 6 && x.Id != 2)
                    .ToList().SelectMany(c => l.Select(x => x.TypeId).Distinct(), (c, t) => new { c, t }).Where(a => a.c.Id == a.t).OrderBy(a => a.c.Id).Select(a => a.c).ToList();
                var list = new List<HomeworkCourseType>(q);

                BookTypeList = list;
                    // Clearing the shared cache makes the rebuild below use only the teacher's
                    // courses.
                    _bookTypeCollection?.Clear();
                    if (_bookTypeCollection.Count == 0)
                    {
                        _bookTypeCollection = new Dictionary<int, List<string>>();
                        foreach (var bookType in BookTypeList)
                        {
                            var courseList = l.Where(x => x.TypeId == bookType.Id);
                            _bookTypeCollection[bookType.Id] = courseList.OrderBy(x => x.Order).Select(x => x.Code).Distinct().ToList();
                        }
                    }
            }
            // This runs even when the request failed, and then uses the type list from LoadData.
            Libraries = GetAllLibraries(BookTypeList);
            // With no types there is nothing to select, and the current selection is left as it
            // is.
            if (BookTypeList.Count == 0) return;
            // An index outside the new list is reset through the setter; an index still in range
            // is recomputed directly, because the setter would ignore the same value.
            if (TypeSelected >= BookTypeList.Count) TypeSelected = 0;
            else OnTypeSelectedChanged();
        }

        /// <summary>
        /// An inactive account gets an alert and the download is refused; any other account may
        /// download.
        /// </summary>
        protected override async Task<bool> CheckDownloadAuth(LibraryItem library)
        {
            if (!LoginInfo.Current.Actived)
            {
                await DisplayAlert("提示", "需要先由学校负责人激活您的账号才能正常下载哦~", "确定");
                return false;
            }
            return true;
        }

        protected override void UpdateGrantedCourse(LibraryItem library)
        {
            // Waits synchronously on the query for the user's granted courses and checks whether
            // this item is among them.
            var userCourses = DbHelper.DB.GetUserGrantedCourse(LoginInfo.Current.Id).Result.Any(x => x.CourseId == library.ItemId);

            // The current user's grants are refreshed only when the item is not granted yet.
            if (userCourses != true)
            {
                (DbHelper.DB as TeacherDbHelper).UpdateGrantedCourseForCurrentUser(LoginInfo.Current.Id);
            }
        }

        /// <summary>
        /// The expression body builds a new command on each read. Every normal exit path completes
        /// tcs with true.
        /// </summary>
        public ICommand SubmitButtonClickedCommand => new FreshAwaitCommand(async (item, tcs) =>
        {
            // The Trim check also rejects a name made only of whitespace.
            if (string.IsNullOrEmpty(ClassName) || ClassName.Trim() == "")
            {
                ToastManager.ShowError("班级名不能为空");
                tcs.SetResult(true);
                return;
            }
            // The trimmed name is stored before the length check, so "  ab  " is checked and sent
            // as "ab".
            ClassName = ClassName.Trim();
            if (!CommonConstant.CheckName(ClassName))
            {
                ToastManager.ShowError("班级名长度不符合要求(2-15个字符)");
                tcs.SetResult(true);
                return;
            }
            // Goes on only when the confirmation page returns a true Result.
            var result = await NavigationService.Navigate<SuperPromptConfirmViewModel, SuperPromptPageData, SuperPromptPageData>(new SuperPromptPageData(SuperTipType.Info, "确定创建班级吗？"));
            if (result.Result)
            {
                // The request carries the trimmed name and the selected CourseID.
                var par = new Dictionary<string, string> { { "ope", "0" }, { "name", ClassName }, { "cid", CourseID.ToString() } };
                var res = await RestService.SendRequest(par, "class", "edit");
                if (res.Code == RequestResultCode.Success)
                {
                    // 默认将课程一起下载
                    if (DownLoadAsSoon && SelectLibraryItem?.DownloadInfo.Progress == 0)
                    {
                        // The download runs only if the option is on and the matched item has
                        // progress 0. A null SelectLibraryItem makes the comparison false, so
                        // nothing starts. The await waits only for Execute to return.
                        await Task.Run(() =>
                        {
                            DownloadCommand.Execute(SelectLibraryItem);
                        });
                    }
                    GlobalData.Current.RaiseClassListChanged(Convert.ToInt32(res.Data), false);
                    await Close();
                }
                else
                {
                    // On failure the server's Data text is shown in a prompt and the page stays
                    // open.
                    await NavigationService.Navigate<SuperPromptConfirmViewModel, SuperPromptPageData>(new SuperPromptPageData(SuperTipType.InfoResult, res.Data.ToString()));
                }
                res = null;
            }
            tcs.SetResult(true);
        });

        /// <summary>
        /// Closes this view model; as async void, callers cannot await it.
        /// </summary>
        protected override async void ClosePage()
        {
            await Close();
        }
    }
}
