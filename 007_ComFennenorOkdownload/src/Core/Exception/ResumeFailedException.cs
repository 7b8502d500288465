/*
 * Wraps a Java exception that carries a ResumeFailedCause and exposes it through the
 * ResumeFailedCause property. The constructor passes the cause's handle to the Java constructor.
 * Reading the property calls the Java getter and wraps the returned reference. A lazily created
 * delegate and a static callback let Java reach a managed override of the getter. All of these
 * steps resolve the class and its members through the static peer-member table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fennenor.Okdownload.Core.Exception {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.exception']/class[@name='ResumeFailedException']"
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/exception/ResumeFailedException", DoNotGenerateAcw = true)]
	public class ResumeFailedException : global::Java.IO.IOException {

		/// <summary>
		/// Every constructor and getter lookup in this class resolves through this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/exception/ResumeFailedException", typeof (ResumeFailedException));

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
		/// Wraps an existing Java reference; transfer decides whether this wrapper becomes its
		/// owner.
		/// </summary>
		protected ResumeFailedException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fennenor.okdownload.core.exception']/class[@name='ResumeFailedException']/constructor[@name='ResumeFailedException' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.core.cause.ResumeFailedCause']]"
		[Register (".ctor", "(Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;)V", "")]
		public unsafe ResumeFailedException (global::Com.Fennenor.Okdownload.Core.Cause.ResumeFailedCause p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The Java object is created only when none is attached yet.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null cause is sent as a zero handle, which the Java constructor receives as
				// null; otherwise the cause's own Java handle is passed and no new reference is
				// made.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;)V", GetType (), __args);
				// The wrapper takes the new object's local reference before the Java constructor
				// runs in the next step.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Caches the delegate that Java uses to call the managed getter; it is built once and then
		/// reused.
		/// </summary>
		static Delegate cb_getResumeFailedCause;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on ResumeFailedCause as the supplier of the
		/// Java-to-managed callback.
		/// </summary>
		static Delegate GetGetResumeFailedCauseHandler ()
		{
			if (cb_getResumeFailedCause == null)
				cb_getResumeFailedCause = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetResumeFailedCause);
			return cb_getResumeFailedCause;
		}

		static IntPtr n_GetResumeFailedCause (IntPtr jnienv, IntPtr native__this)
		{
			// Converts the raw Java this into its managed wrapper without taking ownership of the
			// reference.
			global::Com.Fennenor.Okdownload.Core.Exception.ResumeFailedException __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Exception.ResumeFailedException> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed result is turned into a JNI local reference that is returned to the Java
			// caller.
			return JNIEnv.ToLocalJniHandle (__this.ResumeFailedCause);
		}
#pragma warning restore 0169

		public unsafe virtual global::Com.Fennenor.Okdownload.Core.Cause.ResumeFailedCause ResumeFailedCause {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.exception']/class[@name='ResumeFailedException']/method[@name='getResumeFailedCause' and count(parameter)=0]"
			[Register ("getResumeFailedCause", "()Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;", "GetGetResumeFailedCauseHandler")]
			get {
				const string __id = "getResumeFailedCause.()Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;";
				try {
					// Calls the Java getter virtually and receives a local object reference.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The returned local reference is wrapped with TransferLocalRef, so the
					// resulting ResumeFailedCause owns and later releases it.
					return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Cause.ResumeFailedCause> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

	}
}
