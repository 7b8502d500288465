/*
 * A content page bound to its view model, which MvvmCross presents wrapped in a navigation page.
 */
using MvvmCross.Forms.Presenters.Attributes;
using Wellavio.Shared.Core;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    [MvxContentPagePresentation(WrapInNavigationPage = true)]
    public partial class SuperStudentListInformationPage : ContentPageBase<SuperStudentListInformationViewModel>
    {
        public SuperStudentListInformationPage()
        {
            // Builds the controls declared in the XAML markup.
            InitializeComponent();
        }
    }
}
