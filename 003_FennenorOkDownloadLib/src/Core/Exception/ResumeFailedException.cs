/*
 * Binds a Java IOException that is built from a ResumeFailedCause object and exposes it again
 * through the ResumeFailedCause property. Construction and the getter call Java through _members.
 * The n_GetResumeFailedCause callback lets Java reach a managed override of the property; its
 * delegate is created lazily through GetGetResumeFailedCauseHandler and cached in
 * cb_getResumeFailedCause.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Fennenor.OkDownloadLib.Core.Exception
{
	/// <summary>
	/// <para>Exception class should be thrown when resume failed.</para>
	/// </summary>
	/// <remarks>
	///   <para>Exception class should be thrown when resume failed.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/exception/ResumeFailedException", DoNotGenerateAcw=true)]
	public class ResumeFailedException : global::Java.IO.IOException {
		static Delegate cb_getResumeFailedCause;
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/exception/ResumeFailedException", typeof (ResumeFailedException));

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

		protected ResumeFailedException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fennenor.okdownload.core.exception']/class[@name='ResumeFailedException']/constructor[@name='ResumeFailedException' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.core.cause.ResumeFailedCause']]"
		[Register (".ctor", "(Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;)V", "")]
		public unsafe ResumeFailedException (global::Fennenor.OkDownloadLib.Core.Cause.ResumeFailedCause cause) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null cause is passed as IntPtr.Zero, which Java receives as null. Otherwise the
			// wrapper's existing handle is passed, and ownership stays with the cause wrapper.
			__args [0] = new JniArgumentValue ((cause == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cause).Handle);
			// StartCreateInstance allocates the Java object with this constructor signature; the
			// handle is stored before FinishCreateInstance runs the constructor on it.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;)V", this, __args);
		}

		/// <summary>
		/// The delegate is created only on the first request and reused afterwards; the runtime
		/// finds this method by the name given in the Register attribute on the property.
		/// </summary>
		static Delegate GetGetResumeFailedCauseHandler ()
		{
			if (cb_getResumeFailedCause == null)
				cb_getResumeFailedCause = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetResumeFailedCause);
			return cb_getResumeFailedCause;
		}

		static IntPtr n_GetResumeFailedCause (IntPtr jnienv, IntPtr native__this)
		{
			global::Fennenor.OkDownloadLib.Core.Exception.ResumeFailedException __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Exception.ResumeFailedException> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives the Java caller a new local reference to the cause, or
			// IntPtr.Zero when the property yields null.
			return JNIEnv.ToLocalJniHandle (__this.ResumeFailedCause);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.exception']/class[@name='ResumeFailedException']/method[@name='getResumeFailedCause' and count(parameter)=0]"
		public virtual unsafe global::Fennenor.OkDownloadLib.Core.Cause.ResumeFailedCause ResumeFailedCause {
			[Register ("getResumeFailedCause", "()Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;", "GetGetResumeFailedCauseHandler")]
			get {
				// The Java return value is a local reference; TransferLocalRef lets the wrapped
				// ResumeFailedCause take ownership of it, so nothing is left to release here.
				return global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Cause.ResumeFailedCause> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getResumeFailedCause.()Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}
