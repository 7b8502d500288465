using MvvmCross.Navigation;
using System.Threading.Tasks;

namespace Wellavio.Shared.Core
{
    /// <summary>
    /// Navigate view model tabbed child base
    /// </summary>
    public abstract class NavigateTabbedChildViewModelBase : NavigateViewModelBase
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="navigationService">Navigation service.</param>
        protected NavigateTabbedChildViewModelBase(IMvxNavigationService navigationService) : base(navigationService)
        {
        }

        /// <summary>
        /// Changeds to current page.
        /// </summary>
        /// <returns>The to current page.</returns>
        public virtual Task ChangedToCurrentPage() 
        { return Task.CompletedTask; }
    }
}
