/*
 * Declares a popup page for SelectGoodViewModel, shown wrapped in a navigation page, whose
 * compiled XAML layout loads on construction.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Wellavio.Shared.Core;
using FFImageLoading.Forms;
using Wellavio.Shared.Control;

namespace Wellavio.Teacher.Core
{
    [MvxPopupPagePresentation(WrapInNavigationPage = true)]
    [XamlCompilation(XamlCompilationOptions.Compile)]

    public partial class SelectGoodPage : Wellavio.Shared.Core.PopupPageBase<Wellavio.Teacher.Core.SelectGoodViewModel>
    {
        public SelectGoodPage()
        {
            // Builds the XAML-defined controls; named elements stay null until this call runs.
            InitializeComponent();
        }
    }
}
