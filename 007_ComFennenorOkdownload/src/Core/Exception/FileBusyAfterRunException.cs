/*
 * Wraps a Java exception class that managed code cannot construct directly. A wrapper comes either
 * from an existing Java reference or from the class's static SIGNAL field, exposed as Signal. Both
 * paths resolve the class through the same static peer-member table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fennenor.Okdownload.Core.Exception {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.exception']/class[@name='FileBusyAfterRunException']"
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/exception/FileBusyAfterRunException", DoNotGenerateAcw = true)]
	public class FileBusyAfterRunException : global::Java.IO.IOException {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/exception/FileBusyAfterRunException", typeof (FileBusyAfterRunException));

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
		/// Used when a Java reference to this exception already exists; transfer tells the base
		/// class whether the wrapper takes ownership of that reference.
		/// </summary>
		protected FileBusyAfterRunException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		// Metadata.xml XPath field reference: path="/api/package[@name='com.fennenor.okdownload.core.exception']/class[@name='FileBusyAfterRunException']/field[@name='SIGNAL']"
		[Register ("SIGNAL")]
		public static global::Com.Fennenor.Okdownload.Core.Exception.FileBusyAfterRunException Signal {
			get {
				// Each read fetches the Java static field again and wraps the returned local
				// reference, taking ownership of that reference so it is released with the
				// wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Exception.FileBusyAfterRunException> (_members.StaticFields.GetObjectValue ("SIGNAL.Lcom/fennenor/okdownload/core/exception/FileBusyAfterRunException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
