/*
 * Wraps a Java exception class that managed code can create with no arguments and catch as a
 * Java.IO.IOException. The public constructor first allocates the Java object through the static
 * peer-member table. It then attaches the handle to this wrapper and runs the Java no-argument
 * constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fennenor.Okdownload.Core.Exception {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.exception']/class[@name='NetworkPolicyException']"
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/exception/NetworkPolicyException", DoNotGenerateAcw = true)]
	public class NetworkPolicyException : global::Java.IO.IOException {

		/// <summary>
		/// Maps this type to its Java class; the "()V" constructor lookup below uses this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/exception/NetworkPolicyException", typeof (NetworkPolicyException));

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
		/// Used when wrapping a Java reference that already exists rather than creating one.
		/// </summary>
		protected NetworkPolicyException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fennenor.okdownload.core.exception']/class[@name='NetworkPolicyException']/constructor[@name='NetworkPolicyException' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe NetworkPolicyException () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java object is already attached, construction stops here so that no second
			// object is allocated.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// GetType() is passed so that a managed subclass is allocated as its own Java
				// type, not as this base class; no argument array is needed for "()V".
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The handle is attached before the Java constructor runs in FinishCreateInstance,
				// and TransferLocalRef hands the wrapper ownership of the allocation's local
				// reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

	}
}
