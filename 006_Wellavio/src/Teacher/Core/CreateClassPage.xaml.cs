/*
 * Popup page that resizes its layout and handles the back button based on its view model. Once the
 * view model is set, changes to IsSubVisible widen or collapse the fourth column of the _parent
 * grid, and a back press runs ClosedCommand.
 */
using System;
using Wellavio.Shared.Core;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Teacher.Core
{
    [MvxPopupPagePresentation(WrapInNavigationPage = true, Animated = true)]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CreateClassPage : PopupPageBase<CreateClassViewModel>
    {
        public CreateClassPage()
        {

            InitializeComponent();
        }


        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();

            // The view model exists only from this point on, so the subscription is made here
            // rather than in the constructor.
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;

        }
        private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if ("IsSubVisible".Equals(e.PropertyName))
            {
                // Shows column index 3 at star width or shrinks it to 0.1 units when IsSubVisible
                // is false.
                if (ViewModel != null)
                    _parent.ColumnDefinitions[3].Width = ViewModel.IsSubVisible ? GridLength.Star : new GridLength(0.1, GridUnitType.Absolute);
            }
        }

        protected override bool OnBackButtonPressed()
        {
            if (ViewModel != null)
            {
                ViewModel.ClosedCommand.Execute(null);
                // Returning true marks the back press as handled, leaving the closing to
                // ClosedCommand.
                return true;
            }

            // Without a view model, the default back handling applies.
            return base.OnBackButtonPressed();
        }



    }
}
