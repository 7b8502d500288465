using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Chrisbanes.Photoview {
	/// <summary>
	/// This interface definition allows the application to specify a method for matrix change listening on an PhotoView
	/// </summary>
	[global::Android.Runtime.Register ("com/github/chrisbanes/photoview/OnMatrixChangedListener", "", "Com.Github.Chrisbanes.Photoview.IOnMatrixChangedListenerInvoker")]
	public interface IOnMatrixChangedListener : IJavaObject, IDisposable, IJavaPeerable {

		/// <summary>
		/// <para>Callback that will be called when the Matrix display has been changed.</para>
		/// </summary>
		/// <param name="rect"> Rectangle displaying the Matrix after changes.</param>
		///
		/// <java-name>
		/// onMatrixChanged
		/// </java-name>
		[global::Android.Runtime.Register ("onMatrixChanged", "(Landroid/graphics/RectF;)V", "GetOnMatrixChanged_Landroid_graphics_RectF_Handler:Com.Github.Chrisbanes.Photoview.IOnMatrixChangedListenerInvoker, Com.Github.Chrisbanes.Photoview")]
    		void OnMatrixChanged (global::Android.Graphics.RectF rect);
	}
}
