/*
 * Defines the settings popup page for SettingViewModel, shown animated inside a navigation page,
 * with its layout loaded from XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Wellavio.Shared.Core;
using Wellavio.Shared.Control;

namespace Wellavio.Teacher.Core
{
    [MvxPopupPagePresentation(WrapInNavigationPage = true, Animated = true)]
    public partial class SettingPage : PopupPageBase<SettingViewModel>
    {
        public SettingPage()
        {
            // Builds the controls declared in the paired XAML; named elements stay null until this
            // runs.
            InitializeComponent();
        }
    }
}
