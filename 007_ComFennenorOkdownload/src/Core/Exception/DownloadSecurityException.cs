/*
 * Wraps a Java exception class so that managed code can create it from a message string and catch
 * it as a Java.IO.IOException. The static peer-member table resolves the class and its
 * constructor. The message constructor runs three steps in a fixed order: it allocates the Java
 * object, attaches the object's handle to this wrapper, and then runs the Java constructor with
 * the message.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fennenor.Okdownload.Core.Exception {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.exception']/class[@name='DownloadSecurityException']"
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/exception/DownloadSecurityException", DoNotGenerateAcw = true)]
	public class DownloadSecurityException : global::Java.IO.IOException {

		/// <summary>
		/// Binds this managed type to its Java class name, and every class-handle and constructor
		/// lookup below resolves through this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/exception/DownloadSecurityException", typeof (DownloadSecurityException));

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

		protected DownloadSecurityException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fennenor.okdownload.core.exception']/class[@name='DownloadSecurityException']/constructor[@name='DownloadSecurityException' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe DownloadSecurityException (string p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object is already attached to this wrapper, so a
			// second one is not created.
			if (Handle != IntPtr.Zero)
				return;

			// The message becomes a JNI local string reference that only this call owns, which is
			// why the finally block deletes it whether or not construction throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				// The handle is attached before FinishCreateInstance runs the Java constructor, so
				// the wrapper is linked to its Java object for the whole of that call.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
