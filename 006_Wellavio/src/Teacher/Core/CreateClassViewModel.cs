/*
 * A popup that creates a class. The user picks a course type, a book code and, for some types, a
 * sub flag, then enters a name, and the popup returns the new class id. LoadData filters the
 * course types and, once per process, builds static maps from each type id to its book codes and
 * sub flags. Setting TypeSelected swaps BookList and SubBookList from those maps. Submit checks
 * the name, resolves the choices to a HomeworkCourse, asks for confirmation, sends the create
 * request, signals the class-list change and closes with the id. Closing without creating returns
 * -1.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmCross.Forms.Presenters.Attributes;
using MvvmCross.Navigation;
using Wellavio.Shared.Core;
using Wellavio.Shared.Model.DB;
using Xamarin.Forms.Xaml;
using Wellavio.Shared;
using Wellavio.Shared.Service;

namespace Wellavio.Teacher.Core
{
    public class CreateClassViewModel : PopupNavigateViewModelResultBase<int>
    {
        /// <summary>
        /// Static and filled only while null, so every later instance reuses the maps built from
        /// the BookTypeList of the first load.
        /// </summary>
        private static Dictionary<int, List<string>> _bookTypeCollection;
        private static Dictionary<int, List<string>> _subTypeCollection;
        private List<HomeworkCourseType> _bookTypeList;
        private List<string> _bookList;
        private int _bookSelected;
        private List<string> _subBookList;
        private int _subSelected;
        private bool _isSubVisible;
        private string _className;
        /// <summary>
        /// Starts at -1 so that setting 0 in LoadData counts as a change and runs
        /// OnTypeSelectedChanged.
        /// </summary>
        private int _typeSelected = -1;
        private int _courseId;

        public CreateClassViewModel(IMvxNavigationService service) : base(service)
        {
        }

        public List<HomeworkCourseType> BookTypeList
        {
            get => _bookTypeList;
            private set
            {
                if (!Equals(BookTypeList, value))
                {
                    _bookTypeList = value;
                    RaisePropertyChanged(() => BookTypeList);
                }
            }
        }
        public int TypeSelected
        {
            get => _typeSelected;
            set
            {
                if (_typeSelected != value)
                {
                    _typeSelected = value;
                    // Swaps the book and sub lists before the change is raised; BookSelected and
                    // SubSelected keep their previous indexes.
                    OnTypeSelectedChanged();
                    RaisePropertyChanged(() => TypeSelected);
                }
            }
        }

        public List<string> BookList
        {
            get => _bookList;
            private set
            {
                if (!Equals(BookList, value))
                {
                    _bookList = value;
                    RaisePropertyChanged(() => BookList);
                }
            }
        }
        public int BookSelected
        {
            get => _bookSelected;
            set
            {
                if (_bookSelected != value)
                {
                    _bookSelected = value;
                    RaisePropertyChanged(() => BookSelected);
                }
            }
        }

        public List<string> SubBookList
        {
            get => _subBookList;
            private set
            {
                if (!Equals(SubBookList, value))
                {
                    _subBookList = value;
                    RaisePropertyChanged(() => SubBookList);
                }
            }
        }
        public int SubSelected
        {
            get => _subSelected;
            set
            {
                if (_subSelected != value)
                {
                    _subSelected = value;
                    RaisePropertyChanged(() => SubSelected);
                }
            }
        }

        public bool IsSubVisible
        {
            get => _isSubVisible;
            set
            {
                if (_isSubVisible != value)
                {
                    _isSubVisible = value;
                    RaisePropertyChanged(() => IsSubVisible);
                }
            }
        }

        public string ClassName
        {
            get => _className;
            set
            {
                if (!string.Equals(_className, value))
                {
                    _className = value;
                    RaisePropertyChanged(() => ClassName);
                }
            }
        }

        public int CourseID
        {
            get => _courseId;
            set
            {
                if (_courseId != value)
                {
                    _courseId = value;
                    RaisePropertyChanged(() => CourseID);
                }
            }
        }

        public ICommand SubmitButtonClickedCommand => new FreshAwaitCommand(async (item, tcs) =>
        {
            // Also rejects names made only of whitespace.
            if (string.IsNullOrEmpty(ClassName) || ClassName.Trim() == "")
            {
                Wellavio.Shared.Service.ToastManager.ShowError("班级名不能为空");
                tcs.SetResult(true);
            }
            else
            {
                ClassName = ClassName.Trim();
                // Applies the CheckName rule to the trimmed name; the error text states it as 2 to
                // 15 characters.
                if(!CommonConstant.CheckName(ClassName))
                {
                    Wellavio.Shared.Service.ToastManager.ShowError("班级名长度不符合要求(2-15个字符)");
                    tcs.SetResult(true);
                    return;
                }
                // The course name is the type name, then the book code, then the sub flag when
                // that picker is shown; for example, type "T", code "A" and sub "1" give "TA1".
                string courseName = BookTypeList[TypeSelected].Name + BookList[BookSelected];
                if (IsSubVisible)
                    courseName += SubBookList[SubSelected];
                HomeworkCourse course = HomeworkCourse.CourseList.FirstOrDefault(x => x.CourseName == courseName);
                if (course == null)
                {
                    int selType = BookTypeList[TypeSelected].Id;
                    // When the joined name matches no course, the first course of that type with
                    // the chosen book code, ordered by Order, is used.
                    string selCode = BookList[BookSelected];
                    course = HomeworkCourse.CourseList.Where(x => x.TypeId == selType && x.Code == selCode).OrderBy(x => x.Order).First();
                    courseName = course.CourseName;
                }
                // Kept in CourseID so the request below sends it as cid.
                CourseID = course.Id;
                if (await DisplayAlert("", $"确定要创建课程为【{courseName}】的班级【{ClassName}】吗？", "确定", "取消"))
                {
                    // ope 0 with name and cid asks the class/edit endpoint to create; on success
                    // Data is taken as the new class id.
                    var result = await RestService.SendRequest(new Dictionary<string, string> { { "ope", "0" }, { "name", ClassName }, { "cid", CourseID.ToString() }}, "class", "edit");
                    if (result.Code == Shared.RequestResultCode.Success)
                    {
                        // Other listeners are told of the new id before the popup closes with it
                        // as its result.
                        GlobalData.Current.RaiseClassListChanged(System.Convert.ToInt32(result.Data), false);
                        await Close(System.Convert.ToInt32(result.Data));
                    }
                    else
                        await DisplayAlert("错误", result.Data.ToString(), "确定");
                }

                tcs.SetResult(true);
            }
        });
        /// <summary>
        /// -1 tells the caller that no class was created.
        /// </summary>
        public ICommand ClosedCommand => new FreshAwaitCommand(async (a, b) => { await this.Close(-1); b.SetResult(true); });

        public override Task Initialize()
        {
            LoadData();
            return base.Initialize();
        }
        private void LoadData()
        {
            // Keeps only types that have IsOnly set, are not stopped and have ids from 2 to 7.
            BookTypeList = HomeworkCourseType.CourseTypeList.Where(x => x.IsOnly && !x.IsStop && x.Id > 1 && x.Id < 8).ToList();
            if (_bookTypeCollection == null)
            {
                _bookTypeCollection = new Dictionary<int, List<string>>();
                _subTypeCollection = new Dictionary<int, List<string>>();

                foreach (var type in BookTypeList)
                {
                    var list = HomeworkCourse.CourseList.Where(x => x.TypeId == type.Id);
                    // Book codes follow each course's Order, and Distinct keeps the first
                    // occurrence of each code; sub flags are first made distinct and then sorted.
                    _bookTypeCollection[type.Id] = list.OrderBy(x => x.Order).Select(x => x.Code).Distinct().ToList();
                    _subTypeCollection[type.Id] = list.Select(x => x.SubFlag).Distinct().OrderBy(x => x).ToList();
                }
            }

            // Fires OnTypeSelectedChanged, which fills BookList and SubBookList for the first
            // type.
            TypeSelected = 0;
        }

        private void OnTypeSelectedChanged()
        {
            var type = BookTypeList[TypeSelected];
            BookList = _bookTypeCollection[type.Id];
            SubBookList = _subTypeCollection[type.Id];
            // Sorted ascending, null or empty flags come first, so if any course of the type has
            // no sub flag, the sub picker is hidden; for flags "", "1" and "2", index 0 is "" and
            // IsSubVisible is false.
            IsSubVisible = !string.IsNullOrEmpty(SubBookList[0]);

        }


    }
}
