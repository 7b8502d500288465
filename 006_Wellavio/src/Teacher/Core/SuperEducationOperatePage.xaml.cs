/*
 * Xamarin.Forms page for SuperEducationOperateViewModel, which MvvmCross shows wrapped in a
 * navigation page.
 */
using MvvmCross.Forms.Presenters.Attributes;
using Wellavio.Shared.Core;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    [MvxContentPagePresentation(WrapInNavigationPage = true)]
    public partial class SuperEducationOperatePage : ContentPageBase<SuperEducationOperateViewModel>
    {
        public SuperEducationOperatePage()
        {
            // Builds the controls declared in this page's XAML; they are unset until this runs.
            InitializeComponent();
        }
    }
}
