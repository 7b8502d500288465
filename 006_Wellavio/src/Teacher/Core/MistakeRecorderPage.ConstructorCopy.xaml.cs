/*
 * Constructs the mistake recorder page, which MvvmCross shows wrapped in a navigation page, and
 * loads its XAML-declared layout.
 */
using Wellavio.Shared.Control;
using Wellavio.Shared.Core;
using Wellavio.Teacher.Core.Controls;
using MvvmCross;
using MvvmCross.Forms.Presenters.Attributes;
using Syncfusion.SfListView.XForms;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    [MvxContentPagePresentation(WrapInNavigationPage = true)]
    public partial class MistakeRecorderPage : ContentPageBase<MistakeRecorderViewModel>
    {
        public MistakeRecorderPage()
        {
            // Builds the paired XAML's controls; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
