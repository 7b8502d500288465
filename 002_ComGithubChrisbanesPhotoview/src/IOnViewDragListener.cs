using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Chrisbanes.Photoview {
	/// <summary>
	/// A callback to receive when a View is being dragged with one finger
	/// </summary>
	[global::Android.Runtime.Register ("com/github/chrisbanes/photoview/OnViewDragListener", "", "Com.Github.Chrisbanes.Photoview.IOnViewDragListenerInvoker")]
	public interface IOnViewDragListener : IJavaObject, IDisposable, IJavaPeerable {

		/// <summary>
		/// <para>Called when a View is being dragged with a single finger, giving the distance dragged.</para>
		/// </summary>
		/// <param name="dx"> Distance dragged horizontally (positive if dragged left)</param>
		/// <param name="dy"> Distance dragged vertical (positive if dragged up)</param>
		///
		/// <java-name>
		/// onDrag
		/// </java-name>
		[global::Android.Runtime.Register ("onDrag", "(FF)V", "GetOnDrag_FFHandler:Com.Github.Chrisbanes.Photoview.IOnViewDragListenerInvoker, Com.Github.Chrisbanes.Photoview")]
    		void OnDrag (float dx, float dy);
	}
}
