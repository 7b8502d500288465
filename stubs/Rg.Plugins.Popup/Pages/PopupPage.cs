// Stand-in for Rg.Plugins.Popup (not served here): a page shown above the current page until it is popped.
using Rg.Plugins.Popup.Interfaces.Animations;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Pages
{
    public class PopupPage : ContentPage
    {
        public static readonly BindableProperty CloseWhenBackgroundIsClickedProperty =
            BindableProperty.Create(nameof(CloseWhenBackgroundIsClicked), typeof(bool), typeof(PopupPage), true);

        public static readonly BindableProperty AnimationProperty =
            BindableProperty.Create(nameof(Animation), typeof(IPopupAnimation), typeof(PopupPage));

        public bool CloseWhenBackgroundIsClicked
        {
            get => (bool)GetValue(CloseWhenBackgroundIsClickedProperty);
            set => SetValue(CloseWhenBackgroundIsClickedProperty, value);
        }

        public IPopupAnimation Animation
        {
            get => (IPopupAnimation)GetValue(AnimationProperty);
            set => SetValue(AnimationProperty, value);
        }

        /// <summary>
        /// Back button: true keeps the popup open, false lets it close.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            return false;
        }

        /// <summary>
        /// Tap on the background around the content: true closes the popup.
        /// </summary>
        protected virtual bool OnBackgroundClicked()
        {
            return CloseWhenBackgroundIsClicked;
        }

        /// <summary>
        /// Called by the screen when the background is tapped.
        /// </summary>
        public void SendBackgroundClick()
        {
            if (OnBackgroundClicked())
            {
                PopupNavigation.Instance.RemovePageAsync(this);
            }
        }
    }
}
