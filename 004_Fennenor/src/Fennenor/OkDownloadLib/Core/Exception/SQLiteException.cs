/*
 * Managed wrapper for a Java IOException subclass that is thrown for database errors and carries
 * only a message. The message is turned into a temporary Java string for the Java constructor, and
 * that local reference is always released afterwards.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Fennenor.OkDownloadLib.Core.Exception {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.exception']/class[@name='SQLiteException']"
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/exception/SQLiteException", DoNotGenerateAcw=true)]
	public partial class SQLiteException : global::Java.IO.IOException {

		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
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

		protected SQLiteException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Lookup table keyed by the JNI class name; the message constructor resolves its Java
		/// constructor here.
		/// </summary>
		internal static readonly JniPeerMembers _members =  new XAPeerMembers ("com/fennenor/okdownload/core/exception/SQLiteException", typeof (SQLiteException));
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fennenor.okdownload.core.exception']/class[@name='SQLiteException']/constructor[@name='SQLiteException' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe SQLiteException (string? message)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An attached handle means the Java exception already exists, so no new one is
			// created.
			if (Handle != IntPtr.Zero)
				return;
			// A Java string is needed because the Java constructor takes java.lang.String; a null
			// message is passed along as-is.
			IntPtr native_message = JNIEnv.NewString (message);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_message);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				// Runs even when construction throws, so the temporary Java string is never
				// leaked.
				JNIEnv.DeleteLocalRef (native_message);
			}
		}
	}
}
