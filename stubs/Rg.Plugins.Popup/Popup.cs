// Stand-in for Rg.Plugins.Popup (not served here): the host's entry points; back closes the top popup first.
using System;
using Rg.Plugins.Popup.Services;

namespace Rg.Plugins.Popup
{
    public static partial class Popup
    {
        /// <summary>
        /// With a popup open, the top popup takes the back press: it closes unless its
        /// OnBackButtonPressed returns true. With none open, the given action runs.
        /// </summary>
        public static bool SendBackPressed(Action backPressedHandler = null)
        {
            var stack = PopupNavigation.Instance.PopupStack;
            if (stack.Count > 0)
            {
                var top = stack[stack.Count - 1];
                if (!top.SendBackButtonPressed())
                {
                    PopupNavigation.Instance.RemovePageAsync(top);
                }
                return true;
            }

            backPressedHandler?.Invoke();
            return false;
        }
    }
}
