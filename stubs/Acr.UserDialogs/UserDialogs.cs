// Stand-in for Acr.UserDialogs (not served here): alerts, confirms and action sheets shown on the current page; toasts sent to the screen.
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace Acr.UserDialogs
{
    public static partial class UserDialogs
    {
        public static IUserDialogs Instance { get; set; } = new FormsUserDialogs();
    }

    internal class FormsUserDialogs : IUserDialogs
    {
        /// <summary>
        /// The page the dialog is shown on: the top popup, else the application's main page.
        /// </summary>
        private static Page CurrentPage
        {
            get
            {
                Page page = PopupNavigation.Instance.PopupStack.LastOrDefault() ?? Application.Current?.MainPage;
                if (page == null)
                {
                    throw new InvalidOperationException("No page is shown to open the dialog on.");
                }
                return page;
            }
        }

        /// <summary>
        /// Cancel tokens are ignored by every dialog here, unlike the library, where cancelling
        /// closes it.
        /// </summary>
        public Task AlertAsync(string message, string title = null, string okText = null, CancellationToken? cancelToken = null)
        {
            return CurrentPage.DisplayAlert(title, message, okText ?? "OK");
        }

        public Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null, CancellationToken? cancelToken = null)
        {
            return CurrentPage.DisplayAlert(title, message, okText ?? "OK", cancelText ?? "Cancel");
        }

        public Task<string> ActionSheetAsync(string title, string cancel, string destructive, CancellationToken? cancelToken = null, params string[] buttons)
        {
            return CurrentPage.DisplayActionSheet(title, cancel, destructive, buttons);
        }

        public IDisposable Toast(string title, TimeSpan? dismissTimer = null)
        {
            return Toast(new ToastConfig(title));
        }

        /// <summary>
        /// Only the message goes out, as a "Toast" message; other settings are ignored and
        /// disposing does nothing, unlike the library.
        /// </summary>
        public IDisposable Toast(ToastConfig cfg)
        {
            MessagingCenter.Send<object, string>(this, "Toast", cfg.Message);
            return new NoDismiss();
        }

        private class NoDismiss : IDisposable
        {
            public void Dispose()
            {
            }
        }
    }
}
