/*
 * Provides popup counterparts of NavigateViewModelBase: a plain one, one with a parameter, one
 * with a result and one with both. The result variant holds the completion source required by
 * IMvxViewModelResult. Its Close(result) marks the view finishing and hands the result to the
 * navigation service. ViewDestroy cancels a still-pending source so no caller is left awaiting it.
 */
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

namespace Wellavio.Shared.Core
{
    public class PopupNavigateViewModelBase : NavigateViewModelBase
    {
        public PopupNavigateViewModelBase(IMvxNavigationService navigationService) : base(navigationService)
        {
        }
    }

    public abstract class PopupNavigateViewModelBase<TParameter> : PopupNavigateViewModelBase,IMvxViewModel<TParameter>
    {
        protected PopupNavigateViewModelBase(IMvxNavigationService navigationService) : base(navigationService)
        {
        }
        public abstract void Prepare(TParameter parameter);
    }
    
    public abstract class PopupNavigateViewModelResultBase<TResult> : PopupNavigateViewModelBase,IMvxViewModelResult<TResult>
    {
        protected PopupNavigateViewModelResultBase(IMvxNavigationService navigationService) : base(navigationService)
        {
        }
        private System.Threading.Tasks.TaskCompletionSource<object> _closeCompletionSource;
        /// <summary>
        /// Assigned from outside through IMvxViewModelResult; the setter skips an equal value and
        /// raises PropertyChanged otherwise.
        /// </summary>
        public System.Threading.Tasks.TaskCompletionSource<object> CloseCompletionSource
        {
            get => _closeCompletionSource;
            set
            {
                if (Equals(CloseCompletionSource, value))
                {
                    return;
                }
                _closeCompletionSource = value;
                RaisePropertyChanged(() => CloseCompletionSource);
            }
        }

        public override void ViewDestroy(bool viewFinishing = true)
        {
            // Cancels a still-pending result when the view goes away after Close marked it
            // finishing, so the awaiting navigation call doesn't hang. A view dismissed without
            // Close but reported as finishing also cancels the source.
            if ((IsViewFinishing || viewFinishing) && CloseCompletionSource != null && !CloseCompletionSource.Task.IsCompleted && !CloseCompletionSource.Task.IsFaulted)
            {
                // TrySetCanceled does not throw if the source completed after the check above.
                CloseCompletionSource?.TrySetCanceled();
            }
            base.ViewDestroy(viewFinishing);
        }
        protected virtual System.Threading.Tasks.Task<bool> Close(TResult result)
        {
            // Marked before the close call, so ViewDestroy sees IsViewFinishing as true even if
            // the platform reports viewFinishing as false.
            IsViewFinishing = true;
            return NavigationService.Close(this, result);
        }
    }
    
    /// <inheritdoc cref="MvxViewModel"/>
    public abstract class PopupNavigateViewModelBase<TParameter, TResult> : PopupNavigateViewModelResultBase<TResult>, IMvxViewModel<TParameter, TResult>
    {
        public PopupNavigateViewModelBase(IMvxNavigationService navigationService) : base(navigationService)
        {
        }
        /// <summary>
        /// Receives the navigation parameter, as IMvxViewModel&lt;TParameter, TResult&gt; requires.
        /// </summary>
        public abstract void Prepare(TParameter parameter);
    }
}
