/*
 * Loads and shows a class's workbook mistakes, optionally for one student only. Prepare reads the
 * navigation parameters into ClassInfo, and into StudentId plus IsStudentStatus when a second
 * entry is present. Initialize then starts LoadWorkbookMistakes without awaiting it. That method
 * posts the class id, and the student id if set, to get_mistake_by_class on a background thread.
 * It fills WorkbookItems from the JSON reply or with an empty list, and on failure shows an alert
 * and closes the page. IsLoading starts true and is cleared on the main thread once the request is
 * done. Tapping an item opens its detail page.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmCross.Navigation;
using Newtonsoft.Json;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using Wellavio.Teacher.Core.Models;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    public class SuperMistakeRecorderViewModel : NavigateViewModelBase<List<object>>
    {
        #region Variables

        private ObservableCollection<SuperWorkbookMistake> _workbookItem;

        private SuperClassDetail _classInfo;

        /// <summary>
        /// Starts true so the view shows loading before the first request begins.
        /// </summary>
        private bool _isLoading = true;

        /// <summary>
        /// While true, LoadWorkbookMistakes returns at once without sending a request.
        /// </summary>
        private bool _showMessage;

        private string _tipMessage = string.Empty;

        /// <summary>
        /// Set only by Prepare when a student id is passed; it decides whether the request carries
        /// student_ids.
        /// </summary>
        public bool IsStudentStatus;

        private string _studentId = string.Empty;
        #endregion

        #region Properties

        /// <summary>
        /// Replaced as a whole on each load rather than edited, so one change notification covers
        /// the new contents.
        /// </summary>
        public ObservableCollection<SuperWorkbookMistake> WorkbookItems
        {
            get => _workbookItem;
            set
            {
                if (Equals(WorkbookItems, value))
                    return;

                _workbookItem = value;

                RaisePropertyChanged(() => WorkbookItems);
            }
        }

        public SuperClassDetail ClassInfo
        {
            get => _classInfo;
            set
            {
                if (Equals(_classInfo, value))
                    return;

                _classInfo = value;

                RaisePropertyChanged(() => ClassInfo);
            }
        }

        public bool IsLoading
        {
            get => _isLoading;
            set
            {
                if (_isLoading == value)
                    return;

                _isLoading = value;
                RaisePropertyChanged(() => IsLoading);
            }
        }

        public bool ShowMessage
        {
            get => _showMessage;
            set
            {
                if (_showMessage == value)
                    return;

                _showMessage = value;

                RaisePropertyChanged(() => ShowMessage);
            }
        }

        public string TipMessage
        {
            get => _tipMessage;
            set
            {
                if (string.Equals(_tipMessage, value, StringComparison.Ordinal))
                    return;

                _tipMessage = value;

                RaisePropertyChanged(() => TipMessage);
            }
        }

        public string StudentId
        {
            get => _studentId;
            set
            {
                if (string.Equals(_studentId, value, StringComparison.Ordinal))
                    return;

                _studentId = value;

                RaisePropertyChanged(() => StudentId);
            }
        }

        #endregion

        #region Constructor

        public SuperMistakeRecorderViewModel(IMvxNavigationService service) : base(service) { }

        #endregion

        #region Methods

        /// <summary>
        /// Expects parameter[0] to be a SuperClassDetail; any other type leaves ClassInfo null
        /// through the as cast. A second entry is turned into text with ToString, so an int 42
        /// becomes "42", and it switches the view model to the one-student query.
        /// </summary>
        public override void Prepare(List<object> parameter)
        {
            ClassInfo = parameter[0] as SuperClassDetail;
            if (parameter.Count > 1)
            {
                StudentId = parameter[1].ToString();
                IsStudentStatus = true;
            }
        }

        /// <summary>
        /// Starts the load without awaiting it, so initialization completes before the data arrives
        /// and IsLoading covers the wait in the view.
        /// </summary>
        public override async Task Initialize()
        {
            LoadWorkbookMistakes();
        }


        /// <summary>
        /// The request is sent inside Task.Run and its Result is waited on there, which keeps that
        /// wait off the calling thread.
        /// </summary>
        private async void LoadWorkbookMistakes()
        {
            if (ShowMessage)
                return;

            IsLoading = true;

            await Task.Run(async () =>
            {
                Dictionary<string, string> param;
                // With a student, both student_ids and class_id are sent; otherwise only class_id,
                // for example {class_id: "7"} for class 7.
                if (IsStudentStatus) {
                      param = new Dictionary<string, string>
                    {
                        { "student_ids", StudentId },
                        { "class_id", ClassInfo.Id.ToString()}
                    };
                }
                else
                {
                      param = new Dictionary<string, string>
                    {
                        { "class_id", ClassInfo.Id.ToString()}
                    };
                }
              
                var result = RestService.SendRequest(param, "super_homework", "get_mistake_by_class").Result;
                if (result.Code == RequestResultCode.Success)
                {
                    // A success with null or empty data counts as no mistakes and gives an empty
                    // list instead of being deserialized.
                    if (result.Data == null || string.IsNullOrEmpty(result.Data.ToString()))
                    {
                        WorkbookItems = new ObservableCollection<SuperWorkbookMistake>();
                    }
                    else
                    {
                        WorkbookItems = JsonConvert
                                                    .DeserializeObject<ObservableCollection<SuperWorkbookMistake>>(result.Data.ToString());
                    }
                }
                else
                {
                    // On failure the list is still reset to empty so earlier items are cleared.
                    // The server's data text is then shown as the alert message and the page
                    // closes.
                    WorkbookItems = new ObservableCollection<SuperWorkbookMistake>();
                    await DisplayAlert("错误", result.Data?.ToString() ?? string.Empty, "确定");
                
                    ClosedCommand.Execute(null);
                }
            });

            // Posted to the main thread because the work above ran on a pool thread; it runs after
            // success and failure alike.
            Device.BeginInvokeOnMainThread(() =>
            {
                IsLoading = false;
            });
        }

        #endregion

        #region Commands

        /// <summary>
        /// Each read of the property builds a new command that closes the page and then completes
        /// the awaited task with true.
        /// </summary>
        public ICommand ClosedCommand => new FreshAwaitCommand(async (s, t) =>
        {
            await Close();

            t.SetResult(true);
        });

        public ICommand ItemTappedCommand => new FreshAwaitCommand(async (item, tcs) =>
        {

            // Items of other types are ignored, but the task is still completed so the command
            // finishes.
            if (item is SuperWorkbookMistake workMistake)
            {
                await NavigationService.Navigate<SuperMistakeDetailViewModel, SuperWorkbookMistake>(workMistake);
            }


            tcs.SetResult(true);
        });

        #endregion
    }
}
