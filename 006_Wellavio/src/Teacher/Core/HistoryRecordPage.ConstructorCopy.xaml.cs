/*
 * Defines the page for HistoryRecordViewModel, which MvvmCross presents wrapped in a navigation
 * page.
 */
using MvvmCross.Forms.Presenters.Attributes;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wellavio.Teacher.Core
{
  [MvxContentPagePresentation(WrapInNavigationPage = true)]
  public partial class HistoryRecordPage : Shared.Core.ContentPageBase<HistoryRecordViewModel>
  {
    public HistoryRecordPage()
    {
      // Builds the XAML-defined layout, so it must run before named elements are used.
      InitializeComponent();

    }
  }
}
