/*
 * Wraps a Java exception class that managed code creates from a message and catches as a
 * Java.IO.IOException. The constructor turns the message into a JNI string and allocates the Java
 * object. It attaches the handle to this wrapper, runs the Java constructor, and finally frees the
 * string reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fennenor.Okdownload.Core.Exception {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.exception']/class[@name='RetryException']"
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/exception/RetryException", DoNotGenerateAcw = true)]
	public class RetryException : global::Java.IO.IOException {

		/// <summary>
		/// Links this type to its Java class; the "(Ljava/lang/String;)V" constructor is found
		/// through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/exception/RetryException", typeof (RetryException));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Creates a wrapper over a Java reference that already exists, with transfer deciding
		/// ownership.
		/// </summary>
		protected RetryException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fennenor.okdownload.core.exception']/class[@name='RetryException']/constructor[@name='RetryException' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe RetryException (string p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already attached, so only one is ever bound to
			// this wrapper.
			if (Handle != IntPtr.Zero)
				return;

			// This local string reference belongs only to this call and is deleted in the finally
			// block, including when construction throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				// The handle is set before the Java constructor runs, so the wrapper is already
				// tied to the object during that constructor.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
