using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Wellavio.Shared.Core;
using MvvmCross.Forms.Presenters.Attributes;
using Syncfusion.ListView.XForms;

namespace Wellavio.Teacher.Core
{
    [MvxContentPagePresentation(WrapInNavigationPage = true)]
    public partial class SuperClassInfoPage : ContentPageBase<SuperClassInfoViewModel>
    {

    }
}
