/*
 * Shows a detail page, wrapped in a navigation page, that reveals one of its sections once its
 * view model is set, choosing the section from the view model's ShowSatuts value.
 */
using MvvmCross.Forms.Presenters.Attributes;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.CommunityToolkit;
using Wellavio.Shared.Core;

namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// 详情
    /// </summary>
    [MvxContentPagePresentation(WrapInNavigationPage = true)]
    public partial class SuperHistoricalNewsShowPage : ContentPageBase<SuperHistoricalNewsShowViewModel>
    {
        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();

            // A null view model gives null here and matches no case, so it reaches default like
            // any unlisted status.
            switch (ViewModel?.ShowSatuts)
            {
                case ShowSatuts.ClassInfo:
                    _ClassInfoPage.IsVisible = true;
                    break;
                case ShowSatuts.SchoolInfo:
                    _OrderPage.IsVisible = true;
                    break;
                case ShowSatuts.PersonInfo:
                    _OrderPage.IsVisible = true;
                    break;
                case ShowSatuts.VIPCardInfo:
                    _VIPCardInfoPage.IsVisible = true;
                    break;
                default:
                    // No section has been made visible, so the back-button handler runs instead.
                    OnBackButtonPressed();
                    break;
            }
        }
    }
}
