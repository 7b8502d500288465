/*
 * Adds an Unloading event to the web view, raised only when a caller invokes RaiseUnloading.
 */
using System;
using Xamarin.Forms;

namespace Wellavio.Shared.Control
{
    /// <summary>
    /// Custom WebView control.
    /// </summary>
    public class CustomWebView : WebView
    {
        public event Action Unloading;

        public void RaiseUnloading()
        {
            this.Unloading?.Invoke();
        }
    }
}
