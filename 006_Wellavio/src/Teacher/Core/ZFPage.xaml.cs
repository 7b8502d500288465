/*
 * Page for ZFViewModel that shifts its main layout down by a shared top margin and routes the
 * hardware back button to the view model's close command.
 */
using CarouselView.FormsPlugin.Abstractions;
using MvvmCross.Forms.Presenters.Attributes;
using Wellavio.Shared;
using Wellavio.Shared.Core;
using Syncfusion.XForms.Buttons;
using Xamarin.Essentials;
using Xamarin.Forms;
namespace Wellavio.Teacher.Core
{
    [MvxContentPagePresentation(WrapInNavigationPage = true)]
    public partial class ZFPage : ContentPageBase<ZFViewModel>
    {
        public ZFPage()
        {
            InitializeComponent();
            _main.Margin = new Thickness(0, CommonConstant.SafeTopMargin, 0, 0);

        }

        protected override bool OnBackButtonPressed()
        {
            if (ViewModel != null)
            {
                ViewModel.CloseCommand.Execute(null);
                // True marks the press as handled, so the default pop does not also run.
                return true;
            }
            else
            {
                return base.OnBackButtonPressed();
            }
        }
    }
}
