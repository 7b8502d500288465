using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using MvvmCross.Navigation.EventArguments;

using Wellavio.Teacher.Core;

namespace Wellavio.Shared.Core
{
    /// <summary>
    /// Navigate view model base.
    /// </summary>
    public abstract class NavigateViewModelBase<TParameter, TResult> : NavigateViewModelResultBase<TResult>, IMvxViewModel<TParameter, TResult>
    {
        /// <summary>
        /// Prepare the specified parameter.
        /// </summary>
        /// <param name="parameter">Parameter.</param>
        public abstract void Prepare(TParameter parameter);

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="navigationService">Navigation service.</param>
        public NavigateViewModelBase(IMvxNavigationService navigationService) : base(navigationService)
        {
        }
    }
}
