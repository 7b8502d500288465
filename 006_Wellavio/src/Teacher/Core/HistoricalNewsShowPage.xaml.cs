/*
 * Shows a popup that, once its view model is attached, makes one section visible according to the
 * view model's ShowSatuts value and hands any unlisted value to the back-button handler.
 */
using Wellavio.Shared.Core;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Teacher.Core
{
    [MvxPopupPagePresentation(WrapInNavigationPage = true)]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HistoricalNewsShowPage : PopupPageBase<HistoricalNewsShowViewModel>
    {
        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();
            // With no view model, every section keeps the visibility set in its markup.
            if (ViewModel != null)
            {
                switch (ViewModel.ShowSatuts)
                {
                    // All makes no section visible from code.
                    case ShowSatuts.All:
                        break;
                    case ShowSatuts.ClassInfo:
                        this._ClassInfoPage.IsVisible = true;
                        break;
                    // School and person info share the order section.
                    case ShowSatuts.SchoolInfo:
                    case ShowSatuts.PersonInfo:
                        this._OrderPage.IsVisible = true;
                        break;
                    case ShowSatuts.VIPCardInfo:
                        this._VIPCardInfoPage.IsVisible = true;
                        break;
                    // Values outside the listed cases call the back-button handler instead of
                    // showing a section.
                    default:
                        OnBackButtonPressed();
                        break;
                }

            }
        }
    }
}
