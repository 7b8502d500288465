using Plugin.Toast;
using Wellavio.Shared.Service;

namespace Wellavio.Teacher.Core
{
    /// <summary>
    /// Platform services for pages that reach them through TargetPlatformService; toasts go
    /// through ToastManager.
    /// </summary>
    public class UtilDependencyService
    {
        public UtilDependencyService TargetPlatformService => this;

        /// <summary>
        /// Shows a toast; the length is the platform's usual one whichever is asked.
        /// </summary>
        public void ShowToast(string message, ToastLength length)
        {
            ToastManager.ShowNormal(message);
        }
    }
}
