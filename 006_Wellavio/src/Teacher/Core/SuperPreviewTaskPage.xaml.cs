/*
 * Page for the preview task view model, with a volume popup. A tap on the volume control toggles
 * the popup and, on opening, moves the slider to the shared player's volume. Moving the slider
 * sets that volume, and ending a drag fades the popup out.
 */
using MvvmCross.Forms.Presenters.Attributes;
using Wellavio.Shared.Core;
using Wellavio.Shared.Service;
using Xamarin.Forms;

namespace Wellavio.Teacher.Core
{
    [MvxContentPagePresentation(WrapInNavigationPage = true)]
    public partial class SuperPreviewTaskPage : ContentPageBase<SuperPreviewTaskViewModel>
    {
        /// <summary>
        /// True only while Volume_Tapped moves the slider, so Slider_ValueChanged skips writing the
        /// volume back.
        /// </summary>
        bool _internal = false;

        public SuperPreviewTaskPage()
        {
            InitializeComponent();
        }

        void Volume_Tapped(object sender, System.EventArgs e)
        {
            volumeController.IsVisible = !volumeController.IsVisible;
            if (volumeController.IsVisible)
            {
                // Syncing the slider to the player must not write the same value back.
                _internal = true;
                slider.Value = AudioPlayerManager.Current.Volume;
                _internal = false;
            }
        }

        async void Slider_DragCompleted(object sender, System.EventArgs e)
        {
            // A 400 ms fade to transparent. The popup is then hidden and its opacity reset to 1,
            // so the next tap shows it fully.
            await volumeController.FadeTo(0.0, 400);
            volumeController.IsVisible = false;
            volumeController.Opacity = 1.0;
        }

        void Slider_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            if (!_internal)
                AudioPlayerManager.Current.Volume = e.NewValue;
        }

        protected override bool OnBackButtonPressed()
        {
            // ClosedCommand unloads the task view first, so back is routed through it.
            if (ViewModel != null)
            {
                ViewModel.ClosedCommand.Execute(null);
                return true;
            }
            return base.OnBackButtonPressed();
        }
    }
}
