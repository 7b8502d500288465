/*
 * Binds a Java IOException subclass that managed code reaches through the static Signal field or
 * as a wrapped Java object. The protected handle constructor is how the runtime wraps an existing
 * instance, and _members carries out the field read.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Fennenor.OkDownloadLib.Core.Exception
{
	/// <summary>
	/// <para>Will be throw when download is canceled or resumed by user manually.</para>
	/// </summary>
	/// <remarks>
	///   <para>Will be throw when download is canceled or resumed by user manually.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/exception/InterruptException", DoNotGenerateAcw=true)]
	public class InterruptException : global::Java.IO.IOException {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/exception/InterruptException", typeof (InterruptException));
		[global::Android.Runtime.Register ("SIGNAL")]
		public static global::Fennenor.OkDownloadLib.Core.Exception.InterruptException Signal {
			get {
				const string __id = "SIGNAL.Lcom/fennenor/okdownload/core/exception/InterruptException;";
				// The field identifier joins the Java field name and its type descriptor, so a
				// Java field that is renamed or retyped fails its lookup at run time, not at build
				// time.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Exception.InterruptException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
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

		/// <summary>
		/// Called by the runtime with an existing Java reference; transfer decides whether this
		/// wrapper takes over that reference or leaves it with the caller.
		/// </summary>
		protected InterruptException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
