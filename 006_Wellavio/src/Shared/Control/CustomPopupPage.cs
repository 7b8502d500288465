/*
 * Base popup page with a transparent backdrop that ignores taps outside its content. It closes on
 * the back button only while CloseWhenBackpressed is true, which is the default.
 */
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Wellavio.Shared.Control
{
    /// <summary>
    /// Custom popup page.
    /// </summary>
    public abstract class CustomPopupPage : PopupPage
    {
        public bool CloseWhenBackpressed
        {
            get { return closeWhenBackpressed; }
            set
            {
                if (closeWhenBackpressed == value)
                {
                    return;
                }

                closeWhenBackpressed = value;
                OnPropertyChanged();
            }
        }

        private bool closeWhenBackpressed = true;

        public CustomPopupPage()
        {
            this.BackgroundColor = Color.FromRgba(0, 0, 0, 0);
            base.CloseWhenBackgroundIsClicked = false;
        }

        protected override bool OnBackButtonPressed()
        {
            if (!CloseWhenBackpressed)
            {
                // Returning true marks the back press as handled, so the popup stays open and the
                // press goes no further.
                return true;
            }

            return base.OnBackButtonPressed();
        }
    }
}
