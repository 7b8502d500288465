// Stand-in for Rg.Plugins.Popup (not served here): the popup stack that the screen shows above the page.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Contracts;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Services
{
    public static class PopupNavigation
    {
        public static IPopupNavigation Instance { get; } = new PopupNavigationImpl();
    }

    internal class PopupNavigationImpl : IPopupNavigation
    {
        private readonly List<PopupPage> _stack = new List<PopupPage>();

        public IReadOnlyList<PopupPage> PopupStack
        {
            get { lock (_stack) return _stack.ToArray(); }
        }

        /// <summary>
        /// In this stub every method ignores animate and plays no animation, unlike
        /// Rg.Plugins.Popup, which animates the page in and out when animate is true.
        /// </summary>
        public async Task PushAsync(PopupPage page, bool animate = true)
        {
            lock (_stack)
            {
                if (_stack.Contains(page))
                {
                    throw new InvalidOperationException("The page has already been pushed.");
                }
                _stack.Add(page);
            }
            // Parented to the application so resources and bindings resolve, and shown as the
            // platform would show it (queued alerts of the page go out now).
            page.Parent = Application.Current;
            page.IsPlatformEnabled = true;
            ((IPageController)page).SendAppearing();
        }

        public async Task PopAsync(bool animate = true)
        {
            var page = PopupStack.LastOrDefault();
            if (page == null)
            {
                throw new InvalidOperationException("No page in the popup stack.");
            }
            await RemovePageAsync(page, animate);
        }

        public async Task PopAllAsync(bool animate = true)
        {
            foreach (var page in PopupStack.Reverse())
            {
                await RemovePageAsync(page, animate);
            }
        }

        public async Task RemovePageAsync(PopupPage page, bool animate = true)
        {
            lock (_stack)
            {
                if (!_stack.Remove(page))
                {
                    throw new InvalidOperationException("The page is not in the popup stack.");
                }
            }
            ((IPageController)page).SendDisappearing();
            page.IsPlatformEnabled = false;
            page.Parent = null;
        }
    }
}
