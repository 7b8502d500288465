/*
 * Wraps a Java object known only as an Interceptor, after checking that it really implements that
 * interface, and holds a global reference to its actual Java class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fennenor.Okdownload.Core.Interceptor {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.fennenor.okdownload.core.interceptor']/interface[@name='Interceptor']"
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/interceptor/Interceptor", DoNotGenerateAcw=true)]
	internal class IInterceptorInvoker : global::Java.Lang.Object, global::Com.Fennenor.Okdownload.Core.Interceptor.IInterceptor {
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		IntPtr class_ref;

		public static new IInterceptor? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IInterceptor> (handle, transfer);
		}

		/// <summary>
		/// Throws InvalidCastException naming the object's real Java class if the handle is not an
		/// Interceptor; otherwise it returns the same handle.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				            JNIEnv.GetClassNameFromInstance (handle), "com.fennenor.okdownload.core.interceptor.Interceptor"));
			return handle;
		}

		/// <summary>
		/// Releases the global class reference once and zeroes it, so a second Dispose does not
		/// delete it again.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

	/// <summary>
	/// The class handle from GetObjectClass is only a local reference, so it is promoted to a
	/// global one, and the local one is freed.
	/// </summary>
	public IInterceptorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/interceptor/Interceptor", typeof (IInterceptorInvoker));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Uses the object's concrete class instead of the interface's class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

	}
}
