/*
 * Shows a list of news items and narrows it to the category in the view model's ShowSatuts. Once
 * the view model is set, the page subscribes to its FilterList event and fills the list right
 * away; each later raise of the event refills it. Tapped items go to the view model's
 * NewsTappedCommand.
 */
using System.Collections.Generic;
using Wellavio.Shared.Core;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Teacher.Core
{
    [MvvmCross.Forms.Presenters.Attributes.MvxContentPagePresentation(WrapInNavigationPage = true)]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HistoricalNewsPage : ContentPageBase<HistoricalNewsViewModel>
    {

        public HistoricalNewsPage()
        {
            InitializeComponent();
        }

        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();
            // With no view model there is no event to subscribe to, and the FilterList call below
            // then returns without touching the list.
            if (ViewModel != null)
                ViewModel.FilterList += FilterList;
            FilterList();
        }

        /// <summary>
        /// 刷新消息列表
        /// </summary>
        private void FilterList()
        {
            if (ViewModel == null)
                return;
            switch (ViewModel.ShowSatuts)
            {
                case ShowSatuts.ClassInfo:
                    _newsList.ItemsSource = new List<NewsItem>(ViewModel.ShowNewsList.FindAll(x => x.PageSatuts == ShowSatuts.ClassInfo));
                    break;
                case ShowSatuts.SchoolInfo:
                    // The school view also includes personal items, so it holds both categories.
                    _newsList.ItemsSource = new List<NewsItem>(ViewModel.ShowNewsList.FindAll(x => x.PageSatuts == ShowSatuts.SchoolInfo || x.PageSatuts == ShowSatuts.PersonInfo));
                    break;
                case ShowSatuts.PersonInfo:
                    _newsList.ItemsSource = new List<NewsItem>(ViewModel.ShowNewsList.FindAll(x => x.PageSatuts == ShowSatuts.PersonInfo));
                    break;
                case ShowSatuts.VIPCardInfo:
                    // The VIP card state leaves the ItemsSource that is already shown unchanged.
                    break;
                case ShowSatuts.All:
                default:
                    // Binds the view model's own list rather than a filtered copy like the other
                    // cases.
                    _newsList.ItemsSource = ViewModel.ShowNewsList;
                    break;
            }
        }

        private void _newsList_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            // Passes the tapped object, a NewsItem from the bound list, to the view model's
            // command.
            ViewModel.NewsTappedCommand.Execute(e.Item);
        }
    }
}
