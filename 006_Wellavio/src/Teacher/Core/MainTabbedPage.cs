/*
 * Hosts the root tabbed page, labelling its child pages from a fixed table of icons and titles and
 * routing tab switches the view model asks for. GetTabPage, subscribed to SkipTabHomework, sets
 * CurrentPage directly on iOS but raises SkipTabPage on Android. Each tab change passes the page
 * title up and notifies a NavigateTabbedChildViewModelBase view model.
 */
namespace Wellavio.Teacher.Core
{
    using System;
    using System.Collections.Specialized;
    using MvvmCross.Forms.Presenters.Attributes;
    using MvvmCross.Forms.Views;
    using Wellavio.Shared.Interface;
    using Xamarin.Forms;
    using Wellavio.Shared.Core;

    [MvxTabbedPagePresentation(TabbedPosition.Tab, WrapInNavigationPage = true,
        Position = TabbedPosition.Root, NoHistory = true)]
    public class MainTabbedPage : MvxTabbedPage<MainTabbedViewModel>
    {

        /// <summary>
        /// Raised only on Android, with the requested tab index; this class never changes the page
        /// on that path.
        /// </summary>
        public event Action<int> SkipTabPage;

        /// <summary>
        /// Matched to Children by position: entry i labels child i, so the order must follow the
        /// order the tabs are added in.
        /// </summary>
        public static readonly ItemData[] ItemsData = new ItemData[]
        {
            new ItemData("tab_zuoye.png", "练习"),
            new ItemData("tab_banji.png", "班级"),
            new ItemData("tab_message.png", "信息", true),
        };

        public MainTabbedPage()
        {
            NavigationPage.SetHasNavigationBar(this, false);
            BarTextColor = Color.White;
            UnselectedTabColor = Color.White;
            SelectedTabColor = Color.FromHex("#FF9D25");
        }



        protected override void OnPagesChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnPagesChanged(e);
            // The tab bar shows ItemsData's titles and icons.
            for (int i = 0; i < Children.Count && i < ItemsData.Length; i++)
            {
                Children[i].Title = ItemsData[i].Title;
                Children[i].IconImageSource = ItemsData[i].Icon;
            }
        }

        protected override void OnCurrentPageChanged()
        {
            base.OnCurrentPageChanged();
            if (CurrentPage != null)
            {
                Title = CurrentPage.Title;
                if (CurrentPage is MvxContentPage page)
                {
                    if (page.ViewModel is NavigateTabbedChildViewModelBase viewmodel)
                    {
                        viewmodel.ChangedToCurrentPage();
                    }
                }
            }
        }


        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();
            // Subscribed only after the view model exists, and never unsubscribed here.
            ViewModel.SkipTabHomework += GetTabPage;
        }

        protected override bool OnBackButtonPressed()
        {
            DependencyService.Get<IMessagingManager>().BackApplication();
            // Returning true marks the press handled, so nothing is popped.
            return true;
        }

        public void GetTabPage(int PageNum)
        {
            // On any other platform the call does nothing.
            if (Device.RuntimePlatform == "iOS")
            {
                // PageNum is not range-checked; an index at or past Children.Count throws.
                CurrentPage = Children[PageNum];
            }
            else if (Device.RuntimePlatform == "Android")
            {
                SkipTabPage?.Invoke(PageNum);
            }
        }
    }

    public struct ItemData
    {
        public ItemData(string icon, string title, bool showBadge = false)
        {
            Icon = icon;
            Title = title;
            ShowBadge = showBadge;
        }

        public string Icon { get; set; }

        public string Title { get; set; }

        public bool ShowBadge { get; set; }
    }
}
