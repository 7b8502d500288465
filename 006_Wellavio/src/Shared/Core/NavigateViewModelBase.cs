/*
 * Gives view models a navigation service passed in through the constructor and alert and confirm
 * dialogs through Acr.UserDialogs. Its Close sets IsViewFinishing first and then asks the service
 * to close this view model. Subclasses can read IsViewFinishing to tell a close they requested
 * from other teardown. The generic variant adds an abstract Prepare that receives the navigation
 * parameter.
 */
using Acr.UserDialogs;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using System.Threading.Tasks;

namespace Wellavio.Shared.Core
{
    public class NavigateViewModelBase : ViewModelBase
    {
        public NavigateViewModelBase(IMvxNavigationService navigationService)
        {
            NavigationService = navigationService;
        }

        private bool _isViewFinishing;
        protected virtual bool IsViewFinishing
        {
            get => _isViewFinishing;
            set
            {
                // Returns early on an equal value, so PropertyChanged is raised only on an actual
                // change.
                if (_isViewFinishing == value)
                {
                    return;
                }
                _isViewFinishing = value;
                RaisePropertyChanged(() => IsViewFinishing);
            }
        }
        private IMvxNavigationService _navigationService;
        protected virtual IMvxNavigationService NavigationService
        {
            get => _navigationService;
            private set
            {
                if (Equals(_navigationService, value))
                {
                    return;
                }
                _navigationService = value;
                RaisePropertyChanged(() => NavigationService);
            }
        }

        public Task DisplayAlert(string title, string message, string okText = "确定")
        {
            // AlertAsync takes the message before the title, so the arguments are swapped relative
            // to this method's order.
            return UserDialogs.Instance.AlertAsync(message, title, okText);
        }
        
        /// <inheritdoc cref="DisplayAlert"/>
        public Task<bool> DisplayAlert(string title, string message, string okText, string cancelText)
        {
            // Resolves to true when the user picks okText and false for cancelText.
            return UserDialogs.Instance.ConfirmAsync(message, title, okText,cancelText);
        }
        
        protected virtual Task<bool> Close()
        {
            // Set before the close call, so the flag is already true while the service tears the
            // view down.
            IsViewFinishing = true;
            return NavigationService.Close(this);
        }
    }
    /// <inheritdoc cref="MvxViewModel"/>
    public abstract class NavigateViewModelBase<TParameter> : NavigateViewModelBase,IMvxViewModel<TParameter>
    {
        protected NavigateViewModelBase(IMvxNavigationService navigationService) : base(navigationService)
        {
        }

        public abstract void Prepare(TParameter parameter);
    }
}
