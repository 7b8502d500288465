/*
 * Binds a Java IOException subclass that has a parameterless constructor. New instances are
 * created on the Java side through the static _members binding. The protected handle constructor
 * wraps instances that Java code has already made.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Fennenor.OkDownloadLib.Core.Exception
{
	/// <summary>
	/// <para>The download action requires network, but currently there isn't any connection.</para>
	/// </summary>
	/// <remarks>
	///   <para>The download action requires network, but currently there isn't any connection.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/exception/NetworkPolicyException", DoNotGenerateAcw=true)]
	public class NetworkPolicyException : global::Java.IO.IOException {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/exception/NetworkPolicyException", typeof (NetworkPolicyException));

		/// <summary>
		/// The JNI class handle, shared by every instance through _members; new hides the base
		/// class member of the same name.
		/// </summary>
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

		protected NetworkPolicyException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fennenor.okdownload.core.exception']/class[@name='NetworkPolicyException']/constructor[@name='NetworkPolicyException' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe NetworkPolicyException () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When the runtime activates this constructor for an object Java has already built,
			// the handle is set and no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			// With no arguments, the null argument pointer matches the ()V signature. The local
			// reference returned here becomes owned by this wrapper through SetHandle.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	}
}
