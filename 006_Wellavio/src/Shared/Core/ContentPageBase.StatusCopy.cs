/*
 * Defines a busy-flag contract for view models, a show/hide-loading contract for pages, and a
 * generic MvvmCross page requiring busy-capable view models.
 */
using MvvmCross.Forms.Views;
using MvvmCross.ViewModels;
namespace Wellavio.Shared.Core
{
    public interface IStatusViewModel {
        bool IsBusy { get; set; }
    }
    public interface IStatusPage {
        void ShowLoading();
        void HideLoading();
    }
    public class  ContentPageBase<T> : MvxContentPage where T: IMvxViewModel, IStatusViewModel
    {
        public ContentPageBase()
        {
        }
    }
}
