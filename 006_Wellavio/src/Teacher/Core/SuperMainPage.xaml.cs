using MvvmCross.Forms.Presenters.Attributes;
using Wellavio.Shared.Core;
using Wellavio.Shared.Service;
using Xamarin.Forms;
using Wellavio.Shared.Control;
using Syncfusion.ListView.XForms;

namespace Wellavio.Teacher.Core
{
    [MvxContentPagePresentation(NoHistory = true, WrapInNavigationPage = true)]
    public partial class SuperMainPage : ContentPageBase<SuperMainViewModel>
    {
    }
}
