/*
 * Builds the main tabbed screen. On first appearing it opens the homework, class and message tabs
 * together, waits for all three, selects the class tab and subscribes AutoTabChange to
 * "msg_change_tab". On its first appearance on Android it also requests the scanning permission
 * and notification access. The same message also runs TabHomeworkChange, subscribed in
 * ViewAppeared, which switches the presentation to the homework tab.
 */
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.Presenters.Hints;
using MvvmCross.ViewModels;
using Wellavio.Shared.Core;
using Wellavio.Shared.Model.DB;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;
using VideoShell;

namespace Wellavio.Teacher.Core
{
    public class MainTabbedViewModel : NavigateViewModelBase
    {
        /// <summary>
        /// Limits tab creation to the first ViewAppearing call.
        /// </summary>
        bool _initialized = false;
        public MainTabbedViewModel(IMvxNavigationService service) : base(service)
        {

        }

        bool requestedPermissions = false;

        public override async void ViewAppearing()
        {
            if (!_initialized)
            {
                _initialized = true;

                var list = new List<Task>();
                list.Add(NavigationService.Navigate<HomeworkViewModel>());
                list.Add(NavigationService.Navigate<ToClassViewModel>());
                list.Add(NavigationService.Navigate<MessageListViewModel>());
                OutputDebugInfo("-----------Tabs added");
                
                // The class tab is selected only once all three tabs exist.
                await Task.WhenAll(list);

                var mchd = new MvxPagePresentationHint(typeof(ToClassViewModel));
                await NavigationService.ChangePresentation(mchd);
                MessagingCenter.Subscribe<NavigateTabbedChildViewModelBase>(this, "msg_change_tab", AutoTabChange);
            }

            // On the first call this runs only after the awaits finish, after the caller has
            // already returned, because the method is async void.
            base.ViewAppearing();
        }

        public override async void ViewAppeared()
        {
            base.ViewAppeared();
            
            if (!requestedPermissions)
            {
                requestedPermissions = true;
                if (Device.RuntimePlatform == Device.Android)
                {
                    await DependencyService.Get<Shared.Interface.IFileHelper>().RequestZxingPermission();
                    DependencyService.Get<Shared.Interface.IMessagingManager>().RequestEnableNotify();
                }
            }
            // Subscribed on every appearance, unlike the one-time subscription in ViewAppearing.
            MessagingCenter.Subscribe<NavigateTabbedChildViewModelBase>(this, "msg_change_tab", TabHomeworkChange);
        }

        async void TabHomeworkChange(NavigateTabbedChildViewModelBase sender)
        {
            // The presentation change is started on a thread-pool task and is not awaited there.
            await Task.Run(() =>
            {
                var mchd = new MvxPagePresentationHint(typeof(HomeworkViewModel));
                NavigationService.ChangePresentation(mchd);
            });
        }

        void AutoTabChange(NavigateTabbedChildViewModelBase sender)
        {
            // Tells listeners to go to tab index 0; nothing happens if no handler is attached.
            SkipTabHomework?.Invoke(0);
        }

        public event Action<int> SkipTabHomework;
    }
}
