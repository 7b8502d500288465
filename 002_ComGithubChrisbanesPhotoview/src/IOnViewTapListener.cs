using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Chrisbanes.Photoview {
	/// <summary>
	/// Interface to detect when the View is clicked and its X and Y coordinates
	/// </summary>
	[global::Android.Runtime.Register ("com/github/chrisbanes/photoview/OnViewTapListener", "", "Com.Github.Chrisbanes.Photoview.IOnViewTapListenerInvoker")]
	public interface IOnViewTapListener : IJavaObject, IDisposable, IJavaPeerable {

		/// <summary>
		/// <para>Triggered when the View is clicked and it returns the X and Y position already relative to the View size</para>
		/// </summary>
		/// <param name="view"> PhotoView or subclass.</param>
		/// <param name="x">    Position X of the click relative to PhotoView or subclass size.</param>
		/// <param name="y">    Position Y of the click relative to PhotoView or subclass size.</param>
		///
		/// <java-name>
		/// onViewTap
		/// </java-name>
		[global::Android.Runtime.Register ("onViewTap", "(Landroid/view/View;FF)V", "GetOnViewTap_Landroid_view_View_FFHandler:Com.Github.Chrisbanes.Photoview.IOnViewTapListenerInvoker, Com.Github.Chrisbanes.Photoview")]
    		void OnViewTap (global::Android.Views.View view, float x, float y);
	}
}
