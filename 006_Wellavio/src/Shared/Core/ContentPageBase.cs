/*
 * MvvmCross content page typed to its view model; every derived page starts with the navigation
 * bar hidden.
 */
using Xamarin.Forms;
using MvvmCross.Forms.Views;
using MvvmCross.ViewModels;
using MvvmCross.Navigation;
using Wellavio.Teacher.Core;

namespace Wellavio.Shared.Core
{
    /// <summary>
    /// Content page base.
    /// </summary>
    public class ContentPageBase<TViewModel> : MvxContentPage<TViewModel>
        where TViewModel : class, IMvxViewModel
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public ContentPageBase() {
            // Attached per page, so a hosting NavigationPage hides the bar only while this page
            // shows.
            NavigationPage.SetHasNavigationBar(this, false);
        }
    }
}
