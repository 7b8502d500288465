/*
 * Page for CodeProcessViewModel, wrapped in a navigation page, that moves its title below the safe
 * top area and passes back presses to the view model.
 */
using Wellavio.Shared;
using Wellavio.Shared.Core;

namespace Wellavio.Teacher.Core
{
    [MvvmCross.Forms.Presenters.Attributes.MvxContentPagePresentationAttribute(WrapInNavigationPage = true)]
    public partial class CodeProcessPage : ContentPageBase<CodeProcessViewModel>
    {
        public CodeProcessPage()
        {
            InitializeComponent();
            _title.Margin = new Xamarin.Forms.Thickness(0, CommonConstant.SafeTopMargin, 0, 15);
        }

        protected override bool OnBackButtonPressed()
        {
            if(ViewModel!=null)
            {
                ViewModel.CloseCommand.Execute(null);
                // Returning true marks the press as handled, so the platform does not also pop the
                // page.
                return true;
            }

            return base.OnBackButtonPressed();
        }
    }
}
