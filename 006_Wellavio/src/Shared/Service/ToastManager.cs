using System.Drawing;
using Acr.UserDialogs;

namespace Wellavio.Shared.Service
{
    /// <summary>
    /// 提示消息. Short messages shown without waiting for the user; safe from any thread.
    /// </summary>
    public static class ToastManager
    {
        public static void ShowNormal(string message)
        {
            UserDialogs.Instance.Toast(message);
        }

        public static void ShowError(string message)
        {
            UserDialogs.Instance.Toast(new ToastConfig(message) { BackgroundColor = Color.FromArgb(0xE5, 0x39, 0x35) });
        }

        /// <summary>
        /// A warning at the top of the screen, e.g. when the network is lost.
        /// </summary>
        public static void TopToastWarning(string message)
        {
            UserDialogs.Instance.Toast(new ToastConfig(message) { Position = ToastPosition.Top, BackgroundColor = Color.FromArgb(0xFB, 0x8C, 0x00) });
        }
    }
}
