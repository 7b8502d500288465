/*
 * Wraps a Java exception class that managed code only receives, either by wrapping an existing
 * Java reference or by reading the static SIGNAL field through Signal. No public constructor
 * exists, and class lookups go through the shared static peer-member table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fennenor.Okdownload.Core.Exception {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.exception']/class[@name='InterruptException']"
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/exception/InterruptException", DoNotGenerateAcw = true)]
	public class InterruptException : global::Java.IO.IOException {

		/// <summary>
		/// Ties this type to its Java class name; the class handle and the SIGNAL field lookup both
		/// resolve through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/exception/InterruptException", typeof (InterruptException));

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
		/// Wraps an existing Java reference, taking or not taking ownership as transfer says.
		/// </summary>
		protected InterruptException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.fennenor.okdownload.core.exception']/class[@name='InterruptException']/field[@name='SIGNAL']"
		[Register ("SIGNAL")]
		public static global::Com.Fennenor.Okdownload.Core.Exception.InterruptException Signal {
			get {
				// Every get fetches the field anew through JNI rather than caching it, and it
				// hands ownership of the returned local reference to the wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Exception.InterruptException> (_members.StaticFields.GetObjectValue ("SIGNAL.Lcom/fennenor/okdownload/core/exception/InterruptException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
