/*
 * Android orientation control registered with the DependencyService. ForceLandscape records the
 * activity's current requested orientation before switching, and ForcePreScreenOrientation
 * restores that recorded value. ForcePortrait records nothing, and ForceUnknownOrientation and
 * ForceOrientation have no effect.
 */
using Xamarin.Essentials;
using Xamarin.Forms;
using Wellavio.Shared.Interface;
using Wellavio.Shared.Droid;
using Android.Content.PM;
using System.Runtime.Versioning;

[assembly:Dependency( typeof( ScreenOrientationManager ) )]

namespace Wellavio.Shared.Droid
{
    public class ScreenOrientationManager : IScreenOrientationManager
    {
        /// <summary>
        /// Starts as Unspecified, so restoring before any ForceLandscape call sets the activity to
        /// Unspecified.
        /// </summary>
        private ScreenOrientation _orientation = ScreenOrientation.Unspecified;

        public void ForceLandscape()
        {
            // Calling ForceLandscape twice in a row records Landscape the second time, so a later
            // restore stays in landscape.
            _orientation = Platform.CurrentActivity.RequestedOrientation;
            Platform.CurrentActivity.RequestedOrientation = ScreenOrientation.Landscape;
        }

        public void ForcePortrait()
        {
            Platform.CurrentActivity.RequestedOrientation = ScreenOrientation.Portrait;
        }

        public void ForcePreScreenOrientation()
        {
            if (Platform.CurrentActivity.RequestedOrientation != _orientation) {
                Platform.CurrentActivity.RequestedOrientation = _orientation;
            }
        }

        public void ForceUnknownOrientation()
        {
        }

        public void ForceOrientation(object ori)
        {
        }
    }
}
