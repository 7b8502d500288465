/*
 * Exposes the Java class BreakpointRemoteCheck to managed code. It offers a constructor taking a
 * DownloadTask and a BreakpointInfo, a Check method, and read-only properties for two causes, an
 * instance length and two flags. Managed calls go out through the static _members table, using the
 * JNI name and signature in each __id. Each n_ method, reached through its lazily built handler
 * delegate, lets Java call back into an overriding managed subclass. Cause and CauseOrThrow are
 * separate Java methods with the same return type and are forwarded independently of each other.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fennenor.Okdownload.Core.Download
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='BreakpointRemoteCheck']"
	[global::Android.Runtime.Register("com/fennenor/okdownload/core/download/BreakpointRemoteCheck", DoNotGenerateAcw=true)]
	public class BreakpointRemoteCheck : global::Java.Lang.Object
	{

		/// <summary>
		/// JNI handle of the BreakpointRemoteCheck Java class, taken from _members.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Supplies this type's member table, so invocations bind to BreakpointRemoteCheck's
		/// methods.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Class handle the runtime uses, with ThresholdType, as the reference point for
		/// dispatching calls on this type and its subclasses.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists. The transfer value
		/// controls who owns the reference.
		/// </summary>
		protected BreakpointRemoteCheck (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='BreakpointRemoteCheck']/constructor[@name='BreakpointRemoteCheck' and count(parameter)=2 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='com.fennenor.okdownload.core.breakpoint.BreakpointInfo']]"
		[Register (".ctor", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)V", "")]
		public unsafe BreakpointRemoteCheck (global::Com.Fennenor.Okdownload.DownloadTask p0, global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p1) : base (
			IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java object is already attached, so no second instance is
			// created.
			if (Handle != IntPtr.Zero) {
				return;
			}

			// Signature of the two-argument Java constructor: DownloadTask, then BreakpointInfo,
			// returning void.
			const string __id = "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)V";
			var __args = stackalloc JniArgumentValue [2];
			// Null task or info is forwarded to Java as a null reference.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// Allocation is based on GetType(), so subclasses are created as their own runtime
			// type.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			// Takes over the local reference returned by the allocation before the constructor
			// body runs in Java.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			// Prevents p0 and p1 from being collected while their raw handles are still being used
			// by the constructor call.
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
		}

		static Delegate cb_getCause;
#pragma warning disable 0169
		/// <summary>
		/// Builds, once, the callback Java uses for getCause.
		/// </summary>
		static Delegate GetGetCauseHandler ()
		{
			if (cb_getCause == null)
				cb_getCause = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCause);
			return cb_getCause;
		}

		/// <summary>
		/// Java-to-managed path for getCause. It finds the peer, reads Cause, and turns the result
		/// into a local reference for Java.
		/// </summary>
		static IntPtr n_GetCause (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Fennenor.Okdownload.Core.Download.BreakpointRemoteCheck __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.BreakpointRemoteCheck> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Cause);
		}
#pragma warning restore 0169

		/// <java-name>
		/// getCause
		/// </java-name>
		public virtual unsafe global::Com.Fennenor.Okdownload.Core.Cause.ResumeFailedCause Cause {
			[global::Android.Runtime.Register ("getCause", "()Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;", "GetGetCauseHandler")]
			get {
				const string __id = "getCause.()Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;";
				// Converts the returned ResumeFailedCause reference into a managed wrapper that
				// takes ownership of the local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Cause.ResumeFailedCause> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getCauseOrThrow;
#pragma warning disable 0169
		/// <summary>
		/// Builds, once, the callback Java uses for getCauseOrThrow.
		/// </summary>
		static Delegate GetGetCauseOrThrowHandler ()
		{
			if (cb_getCauseOrThrow == null)
				cb_getCauseOrThrow = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCauseOrThrow);
			return cb_getCauseOrThrow;
		}

		static IntPtr n_GetCauseOrThrow (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Fennenor.Okdownload.Core.Download.BreakpointRemoteCheck __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.BreakpointRemoteCheck> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CauseOrThrow);
		}
#pragma warning restore 0169

		/// <java-name>
		/// getCauseOrThrow
		/// </java-name>
		public virtual unsafe global::Com.Fennenor.Okdownload.Core.Cause.ResumeFailedCause CauseOrThrow {
			[global::Android.Runtime.Register ("getCauseOrThrow", "()Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;", "GetGetCauseOrThrowHandler")]
			get {
				const string __id = "getCauseOrThrow.()Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;";
				// Same conversion as Cause, but it calls the distinct Java method getCauseOrThrow.
				return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Cause.ResumeFailedCause> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getInstanceLength;
#pragma warning disable 0169
		/// <summary>
		/// Callback factory for getInstanceLength, whose long return needs no conversion.
		/// </summary>
		static Delegate GetGetInstanceLengthHandler ()
		{
			if (cb_getInstanceLength == null)
				cb_getInstanceLength = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetInstanceLength);
			return cb_getInstanceLength;
		}

		static long n_GetInstanceLength (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Fennenor.Okdownload.Core.Download.BreakpointRemoteCheck __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.BreakpointRemoteCheck> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.InstanceLength;
		}
#pragma warning restore 0169

		/// <java-name>
		/// getInstanceLength
		/// </java-name>
		public virtual unsafe long InstanceLength {
			[global::Android.Runtime.Register ("getInstanceLength", "()J", "GetGetInstanceLengthHandler")]
			get {
				const string __id = "getInstanceLength.()J";
				// Reads the 64-bit length from Java on every access.
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			}
		}

		static Delegate cb_isAcceptRange;
#pragma warning disable 0169
		/// <summary>
		/// Callback factory for isAcceptRange.
		/// </summary>
		static Delegate GetIsAcceptRangeHandler ()
		{
			if (cb_isAcceptRange == null)
				cb_isAcceptRange = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsAcceptRange);
			return cb_isAcceptRange;
		}

		static bool n_IsAcceptRange (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Fennenor.Okdownload.Core.Download.BreakpointRemoteCheck __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.BreakpointRemoteCheck> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsAcceptRange;
		}
#pragma warning restore 0169

		/// <java-name>
		/// isAcceptRange
		/// </java-name>
		public virtual unsafe bool IsAcceptRange {
			[global::Android.Runtime.Register ("isAcceptRange", "()Z", "GetIsAcceptRangeHandler")]
			get {
				const string __id = "isAcceptRange.()Z";
				// Forwards to Java isAcceptRange() and returns its boolean result.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		static Delegate cb_isResumable;
#pragma warning disable 0169
		/// <summary>
		/// Callback factory for isResumable.
		/// </summary>
		static Delegate GetIsResumableHandler ()
		{
			if (cb_isResumable == null)
				cb_isResumable = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsResumable);
			return cb_isResumable;
		}

		static bool n_IsResumable (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Fennenor.Okdownload.Core.Download.BreakpointRemoteCheck __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.BreakpointRemoteCheck> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsResumable;
		}
#pragma warning restore 0169

		/// <java-name>
		/// isResumable
		/// </java-name>
		public virtual unsafe bool IsResumable {
			[global::Android.Runtime.Register ("isResumable", "()Z", "GetIsResumableHandler")]
			get {
				const string __id = "isResumable.()Z";
				// Forwards to Java isResumable() and returns its boolean result.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		static Delegate cb_check;
#pragma warning disable 0169
		/// <summary>
		/// Callback factory for check, a void method, so an Action is used.
		/// </summary>
		static Delegate GetCheckHandler ()
		{
			if (cb_check == null)
				cb_check = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Check);
			return cb_check;
		}

		static void n_Check (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Fennenor.Okdownload.Core.Download.BreakpointRemoteCheck __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.BreakpointRemoteCheck> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Check ();
		}
#pragma warning restore 0169

		/// <java-name>
		/// check
		/// </java-name>
		[global::Android.Runtime.Register ("check", "()V", "GetCheckHandler")]
		public virtual unsafe void Check ()
		{
			const string __id = "check.()V";
			// Runs Java check() on this instance. No value comes back to managed code.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Static member table for com/fennenor/okdownload/core/download/BreakpointRemoteCheck,
		/// shared by all instances.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/download/BreakpointRemoteCheck", typeof (BreakpointRemoteCheck));
	}
}
