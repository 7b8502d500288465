using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Chrisbanes.Photoview {
	/// <summary>
	/// A callback to be invoked when the user flings across the View.
	/// </summary>
	[global::Android.Runtime.Register ("com/github/chrisbanes/photoview/OnSingleFlingListener", "", "Com.Github.Chrisbanes.Photoview.IOnSingleFlingListenerInvoker")]
	public interface IOnSingleFlingListener : IJavaObject, IDisposable, IJavaPeerable {

		/// <summary>
		/// <para>Callback when the user swings the screen of a device</para>
		/// </summary>
		/// <param name="e1">        Start point of the event</param>
		/// <param name="e2">        End point of the event</param>
		/// <param name="velocityX"> Horizontal velocity</param>
		/// <param name="velocityY"> Vertical velocity</param>
		/// <returns>
		///   <para> boolean Returns true if the event is consumed, else false</para>
		/// </returns>
		///
		/// <java-name>
		/// onFling
		/// </java-name>
		[global::Android.Runtime.Register ("onFling", "(Landroid/view/MotionEvent;Landroid/view/MotionEvent;FF)Z", "GetOnFling_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FFHandler:Com.Github.Chrisbanes.Photoview.IOnSingleFlingListenerInvoker, Com.Github.Chrisbanes.Photoview")]
    		bool OnFling (global::Android.Views.MotionEvent e1, global::Android.Views.MotionEvent e2, float velocityX, float velocityY);
	}
}
