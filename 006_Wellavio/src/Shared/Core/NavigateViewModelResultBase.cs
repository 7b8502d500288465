using System.Threading.Tasks;

using Wellavio.Teacher.Core;

using MvvmCross.Navigation;
using MvvmCross.ViewModels;

namespace Wellavio.Shared.Core
{
    /// <summary>
    /// Navigate view model result base.
    /// </summary>
    public abstract class NavigateViewModelResultBase<TResult> : NavigateViewModelBase, IMvxViewModelResult<TResult>
    {
        private TaskCompletionSource<object> closeVariable;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="navigationService">Navigation service.</param>
        protected NavigateViewModelResultBase(IMvxNavigationService navigationService) : base(navigationService)
        {

        }

        /// <summary>
        /// Gets or sets the state of the close complement.
        /// </summary>
        /// <value>The state of the close complement.</value>
        public TaskCompletionSource<object> CloseCompletionSource
        {
            get => closeVariable;
            set
            {
                // Assigning the same source again raises no PropertyChanged.
                if (Equals(CloseCompletionSource, value)) return;

                closeVariable = value;
                RaisePropertyChanged(nameof(CloseCompletionSource));
            }
        }

        /// <summary>
        /// Ons the view model destroy.
        /// </summary>
        /// <param name="viewFinishing">If set to true view finishing.</param>
        public override void ViewDestroy(bool viewFinishing = true)
        {
            // Cancel only when the view is finishing and the close task is still pending, so a
            // caller awaiting it stops waiting instead of hanging once the view is gone.
            if ((viewFinishing || IsViewFinishing) && CloseCompletionSource != null && !CloseCompletionSource.Task.IsCompleted && !CloseCompletionSource.Task.IsFaulted)
            {
                CloseCompletionSource?.TrySetCanceled();
            }

            base.ViewDestroy(viewFinishing);
        }

        /// <summary>
        /// Close the specified result.
        /// </summary>
        /// <param name="result">Result.</param>
        protected virtual Task<bool> Close(TResult result)
        {
            // Set before closing so ViewDestroy treats this as a finishing close.
            IsViewFinishing = true;
            return NavigationService.Close(this, result);
        }
    }
}
