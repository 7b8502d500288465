using System.Runtime.CompilerServices;
using Wellavio.Shared.Core;
using MvvmCross.Forms.Presenters.Attributes;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Teacher.Core
{
	[MvxContentPagePresentation(WrapInNavigationPage = true)]
	public partial class SuperClassInfoPage : Shared.Core.ContentPageBase<SuperClassInfoViewModel>
	{
	}
}
