using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Chrisbanes.Photoview {
	/// <summary>
	/// Callback when the user's scale (zoom) is changed
	/// </summary>
	[global::Android.Runtime.Register ("com/github/chrisbanes/photoview/OnScaleChangedListener", "", "Com.Github.Chrisbanes.Photoview.IOnScaleChangedListenerInvoker")]
	public interface IOnScaleChangedListener : IJavaObject, IDisposable, IJavaPeerable {

		/// <summary>
		/// <para>Callback for when the scale changes</para>
		/// </summary>
		/// <param name="scaleFactor"> the scale factor (less than 1 for zoom out, greater than 1 for zoom in).</param>
		/// <param name="focusX">      focal point X position.</param>
		/// <param name="focusY">      focal point Y position.</param>
		///
		/// <java-name>
		/// onScaleChange
		/// </java-name>
		[global::Android.Runtime.Register ("onScaleChange", "(FFF)V", "GetOnScaleChange_FFFHandler:Com.Github.Chrisbanes.Photoview.IOnScaleChangedListenerInvoker, Com.Github.Chrisbanes.Photoview")]
    		void OnScaleChange (float scaleFactor, float focusX, float focusY);
	}
}
