/*
 * A Xamarin.Forms page typed to StudentListInformationViewModel through ContentPageBase, shown by
 * MvvmCross inside a navigation page, with its XAML compiled at build time.
 */
using FFImageLoading.Forms;
using Wellavio.Shared.Core;
using Wellavio.Shared.Model;
using XFShapeView;
using Xamarin.CommunityToolkit.Core;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Teacher.Core
{
    [MvvmCross.Forms.Presenters.Attributes.MvxContentPagePresentation(WrapInNavigationPage = true)]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StudentListInformationPage : ContentPageBase<StudentListInformationViewModel>
    {
        public StudentListInformationPage()
        {
            // Builds the XAML-defined controls, so any code that uses them must run after this
            // call.
            InitializeComponent();
        }
    }
}
