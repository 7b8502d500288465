/*
 * Binds a Java IOException subclass whose only shown entry point is a shared static instance read
 * through Signal. No public constructor is bound, so managed code gets this exception only from
 * that field or when the runtime wraps one.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Fennenor.OkDownloadLib.Core.Exception
{
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/exception/FileBusyAfterRunException", DoNotGenerateAcw=true)]
	public class FileBusyAfterRunException : global::Java.IO.IOException {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/exception/FileBusyAfterRunException", typeof (FileBusyAfterRunException));
		[global::Android.Runtime.Register ("SIGNAL")]
		public static global::Fennenor.OkDownloadLib.Core.Exception.FileBusyAfterRunException Signal {
			get {
				const string __id = "SIGNAL.Lcom/fennenor/okdownload/core/exception/FileBusyAfterRunException;";
				// The static Java field is read again on every access to the property. The local
				// reference it returns goes to GetObject with TransferLocalRef, so the wrapper
				// takes ownership and the caller releases nothing.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Exception.FileBusyAfterRunException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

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

		protected FileBusyAfterRunException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
