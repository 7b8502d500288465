/*
 * Loading screen page for LoadingViewModel, shown without a navigation wrapper and left out of
 * back history.
 */
using MvvmCross.Forms.Presenters.Attributes;
using Wellavio.Shared.Core;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    [MvxContentPagePresentation(WrapInNavigationPage = false, NoHistory = true)]
    public partial class LoadingPage : ContentPageBase<LoadingViewModel>
    {
        public LoadingPage()
        {
            InitializeComponent();
        }
    }
}
