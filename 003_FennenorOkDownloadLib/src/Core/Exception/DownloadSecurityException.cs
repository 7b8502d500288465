/*
 * Wraps a Java exception class so managed code can create, throw and catch it as a
 * Java.IO.IOException. The static _members binding ties the Java class name to this managed type
 * and carries every JNI call the class makes. The public constructor builds a new Java instance
 * from a message string. The protected handle constructor lets the runtime wrap a Java object that
 * already exists.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Fennenor.OkDownloadLib.Core.Exception
{
	/// <summary>
	/// <para>Security exception for preventing path traversal attack.</para>
	/// </summary>
	/// <remarks>
	///   <para>Security exception for preventing path traversal attack.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/exception/DownloadSecurityException", DoNotGenerateAcw=true)]
	public class DownloadSecurityException : global::Java.IO.IOException {
		/// <summary>
		/// Shared by all instances: it resolves the Java class once, and class_ref, JniPeerMembers
		/// and the constructor call all go through it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/exception/DownloadSecurityException", typeof (DownloadSecurityException));

		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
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
		public unsafe DownloadSecurityException (string message) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle is already set when the runtime activates this constructor for an object
			// Java has already built, so a second Java object must not be created.
			if (Handle != IntPtr.Zero)
				return;

			// Converts the message to a Java string held as a local reference; the finally block
			// releases it even if construction throws.
			IntPtr native_message = JNIEnv.NewString (message);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_message);
				// StartCreateInstance allocates the Java object and SetHandle takes ownership of
				// its local reference. FinishCreateInstance then runs the Java constructor
				// matching the (String) signature, and it needs the handle set by the step before.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_message);
			}
		}

	}
}
