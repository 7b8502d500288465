using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Chrisbanes.Photoview {
	/// <summary>
	/// Interface definition for a callback to be invoked when the level depth area (screen area) is touched.
	/// </summary>
	[global::Android.Runtime.Register ("com/github/chrisbanes/photoview/OnOutsidePhotoTapListener", "", "Com.Github.Chrisbanes.Photoview.IOnOutsidePhotoTapListenerInvoker")]
	public interface IOnOutsidePhotoTapListener : IJavaObject, IDisposable, IJavaPeerable {

		/// <param name="imageView">The main ImageView where the photo is displayed.</param>
		///
		/// <java-name>
		/// onOutsidePhotoTap
		/// </java-name>
		[global::Android.Runtime.Register ("onOutsidePhotoTap", "(Landroid/widget/ImageView;)V", "GetOnOutsidePhotoTap_Landroid_widget_ImageView_Handler:Com.Github.Chrisbanes.Photoview.IOnOutsidePhotoTapListenerInvoker, Com.Github.Chrisbanes.Photoview")]
    		void OnOutsidePhotoTap (global::Android.Widget.ImageView imageView);
	}
}
