/*
 * View model for the page where a supervising user looks at one teacher's classes. It receives a
 * SimpleTeacherInfo, loads that teacher's classes from the "super_homework" service when the
 * device has internet access, and sorts them by Ranking and then Id. NoClass and TextMessage then
 * report an empty or failed result. The GlobalData.ClassListChanged event triggers a reload while
 * the view is alive. SearchClass tests whether any loaded class matches a text, and tapping a
 * class opens its detail page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Wellavio.Shared.Core;
using MvvmCross.Navigation;
using System.Windows.Input;
using Wellavio.Shared;
using System.Threading.Tasks;
using Wellavio.Teacher.Core.Models;
using Xamarin.Essentials;
using Newtonsoft.Json;

namespace Wellavio.Teacher.Core
{
    public class SuperViewTeacherViewModel : NavigateViewModelBase<SimpleTeacherInfo>
    {
        bool noClass;
        public bool NoClass
        {
            get { return noClass; }
            set
            {
                if (noClass == value)
                    return;

                noClass = value;
                RaisePropertyChanged(() => NoClass);
            }
        }

        TeacherInfo teacher;
        public TeacherInfo Teacher
        {
            get { return teacher; }
            set
            {
                if (Equals(teacher, value))
                    return;

                teacher = value;
                RaisePropertyChanged(() => Teacher);
            }
        }


        List<SuperClassDetail> classList;

        public List<SuperClassDetail> ClassList
        {
            get { return classList; }
            set
            {
                if (Equals(ClassList, value))
                    return;

                classList = value;
                RaisePropertyChanged(() => ClassList);
            }
        }

        /// <summary>
        /// This placeholder stays on screen until the first load finishes. It then becomes empty, a
        /// no-class message or an error message.
        /// </summary>
        string textMessage = "加载中...";

        public string TextMessage
        {
            get { return textMessage; }
            set
            {
                if (string.Equals(textMessage, value, StringComparison.Ordinal))
                    return;
                textMessage = value;
                RaisePropertyChanged(() => TextMessage);
            }
        }

        /// <summary>
        /// This is static, so every instance of this view model shares one flag. LoadData sets it
        /// and the end of LoadClassList clears it.
        /// </summary>
        public static bool IsLoading { get; set; }

        SimpleTeacherInfo simpleTeacherInfo;
        public SimpleTeacherInfo SimpleTeacherInfo
        {
            get { return simpleTeacherInfo; }
            set
            {
                if (Equals(simpleTeacherInfo, value))
                    return;

                simpleTeacherInfo = value;
                RaisePropertyChanged(() => SimpleTeacherInfo);
            }
        }

        public SuperViewTeacherViewModel(IMvxNavigationService navigationService) : base(navigationService)
        {
            // The handler is attached in the constructor and detached in ViewDestroy once the
            // view is finishing.
            GlobalData.Current.ClassListChanged += LoadClassList;
        }

        public override void ViewDestroy(bool viewFinishing = true)
        {
            if (viewFinishing)
            {
                GlobalData.Current.ClassListChanged -= LoadClassList;
            }
            base.ViewDestroy(viewFinishing);
        }

        public override void Prepare(SimpleTeacherInfo parameter)
        {
            SimpleTeacherInfo = parameter;
        }
        public override Task Initialize()
        {
            // Without internet access nothing is loaded. The placeholder text stays and NoClass
            // remains false.
            if (Connectivity.NetworkAccess == NetworkAccess.Internet)
            {
                LoadData();
            }
            return base.Initialize();
        }

        /// <summary>
        /// Task.Run only starts the async void LoadClassList, so this await finishes once
        /// LoadClassList reaches its first await, not when loading completes.
        /// </summary>
        async void LoadData()
        {
            IsLoading = true;
            await Task.Run(() =>
            {
                LoadClassList();
            });
        }

        /// <summary>
        /// This is also the ClassListChanged handler. When checkMessage is true and classes exist,
        /// their ImIds are pushed to GlobalData after the reload.
        /// </summary>
        async void LoadClassList(int selId = 0, bool checkMessage = false)
        {
            string msg = "";
            ClassList = await Task.Run(() =>
            {
                // .Result blocks here, but only on the thread-pool thread started by Task.Run, not
                // on the calling thread.
                var jsonObj = RestService.SendRequest(new Dictionary<string, string>
            {
                {"teacher_id",SimpleTeacherInfo.Id }
            }, "super_homework", "get_class_day_complete2").Result;
                List<SuperClassDetail> list = null;
                if (jsonObj.Code == RequestResultCode.Success)
                {
                    // Empty Data, or JSON that deserializes to null, gives an empty list with the
                    // "no classes yet" message.
                    if (!string.IsNullOrEmpty(jsonObj.Data.ToString()))
                    {
                        list = JsonConvert.DeserializeObject<List<SuperClassDetail>>(jsonObj.Data.ToString());
                        // For example, classes (Ranking 2, Id 5), (1, 9) and (1, 3) end up ordered
                        // as (1, 3), (1, 9), (2, 5).
                        list = list?.OrderBy(x => x.Ranking).ThenBy(x => x.Id).ToList();
                    }
                    if (list == null)
                    {
                        list = new List<SuperClassDetail>();
                        msg = "目前还没有班级哦~";
                    }
                }
                else
                {
                    // On any non-success code the list is empty and the message is the server's
                    // Data with an error prefix, so NoClass becomes true.
                    list = new List<SuperClassDetail>();
                    msg = "错误：" + jsonObj.Data.ToString();
                }
                return list;
            });
            // Every branch of the lambda returns a non-null list, so Count is always safe to read
            // here.
            if (ClassList.Count == 0)
            {
                NoClass = true;
                TextMessage = msg;
            }
            else
            {
                TextMessage = string.Empty;
                NoClass = false;
            }
            if (checkMessage && ClassList.Count > 0)
            {
                GlobalData.Current.SetClassIds(ClassList.Select(x => x.ImId).ToList());
            }
            IsLoading = false;
        }

        public bool SearchClass(string searchText)
        {
            // The trimmed, upper-cased form is used for the emptiness check and the CurrentBook
            // match. ClassName is matched against the original searchText. For "  ab ", ClassName
            // must contain "  ab " while CurrentBook must contain "AB".
            string sString = searchText.Trim().ToUpper();
            // Returns false before any class is loaded, and for blank or whitespace-only text.
            if (ClassList == null || string.IsNullOrEmpty(sString))
            {
                return false;
            }

            if (ClassList.FindIndex(x => x.ClassName.Contains(searchText) || x.CurrentBook.Contains(sString)) >= 0)
            {
                return true;
            }

            return false;
        }

        public ICommand ClosedCommand
        {
            get
            {
                return new FreshAwaitCommand(async (a, b) =>
                {
                    await Close();
                    b.SetResult(true);
                });
            }
        }

        public ICommand TapClassCommand
        {
            get
            {
                return new FreshAwaitCommand(async (item, tcs) =>
                {
                    if (item is SuperClassDetail)
                    {
                        var detail = item as SuperClassDetail;
                        // The detail page receives a list holding the class Id followed by false,
                        // passed as a plain object.
                        List<object> p = new List<object>() { detail.Id, false };
                        await NavigationService.Navigate<SuperClassInfoViewModel, object>(p);
                    }
                    tcs.SetResult(true);
                });
            }
        }
    }
}
