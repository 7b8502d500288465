using Wellavio.Shared.Core;

namespace Wellavio.Teacher.Core
{
    [Wellavio.Shared.Core.MvxPopupPagePresentation(WrapInNavigationPage = true)]
    public partial class HistoricalNewsShowPage : Wellavio.Shared.Core.PopupPageBase<HistoricalNewsShowViewModel>
    {
    }
}
