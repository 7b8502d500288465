using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Chrisbanes.Photoview {
	/// <summary>
	/// Interface definition for a callback to be invoked when a view is clicked and its coordinates
	/// (within the drawable area, i.e. the bitmap) are known.
	/// </summary>
	[global::Android.Runtime.Register ("com/github/chrisbanes/photoview/OnPhotoTapListener", "", "Com.Github.Chrisbanes.Photoview.IOnPhotoTapListenerInvoker")]
	public interface IOnPhotoTapListener : IJavaObject, IDisposable, IJavaPeerable {

		/// <summary>
		/// <para>A callback to receive where the user taps on a photo. You will only receive a callback if
		/// the user taps on the actual photo, tapping on 'whitespace' will be ignored.</para>
		/// </summary>
		/// <param name="view">    ImageView the user tapped.</param>
		/// <param name="x">       Position of the touch event on the x axis (already in % for easy use).</param>
		/// <param name="y">       Position of the touch event on the y axis (already in % for easy use).</param>
		///
		/// <java-name>
		/// onPhotoTap
		/// </java-name>
		[global::Android.Runtime.Register ("onPhotoTap", "(Landroid/widget/ImageView;FF)V", "GetOnPhotoTap_Landroid_widget_ImageView_FFHandler:Com.Github.Chrisbanes.Photoview.IOnPhotoTapListenerInvoker, Com.Github.Chrisbanes.Photoview")]
    		void OnPhotoTap (global::Android.Widget.ImageView view, float x, float y);
	}
}
