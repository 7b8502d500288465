/*
 * Gives managed code access to the Java class ConnectTrial, which is built from a DownloadTask and
 * a BreakpointInfo. It exposes ExecuteTrial plus properties for a long length, three flags, an int
 * response code and two strings. Every public member forwards through the static _members table to
 * the Java method whose JNI name and signature appear in its __id. The n_ methods, supplied by
 * lazily built handler delegates, carry calls from Java back into managed overrides. String
 * results are converted between Java strings and .NET strings in both directions, while the int,
 * long and bool results cross JNI as plain values.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fennenor.Okdownload.Core.Download
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='ConnectTrial']"
	[global::Android.Runtime.Register("com/fennenor/okdownload/core/download/ConnectTrial", DoNotGenerateAcw=true)]
	public class ConnectTrial : global::Java.Lang.Object
	{

		/// <summary>
		/// JNI handle of the ConnectTrial Java class, looked up through _members.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points the runtime at ConnectTrial's own member table for method resolution.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// With ThresholdType, identifies this class to the runtime when it chooses how to dispatch
		/// calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference. The ownership of that reference follows transfer.
		/// </summary>
		protected ConnectTrial (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='ConnectTrial']/constructor[@name='ConnectTrial' and count(parameter)=2 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='com.fennenor.okdownload.core.breakpoint.BreakpointInfo']]"
		[Register (".ctor", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)V", "")]
		public unsafe ConnectTrial (global::Com.Fennenor.Okdownload.DownloadTask p0, global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p1) : base (
			IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips construction when a Java object is already bound, so a single Java instance
			// backs the peer.
			if (Handle != IntPtr.Zero) {
				return;
			}

			// Constructor signature: DownloadTask, BreakpointInfo, returning void.
			const string __id = "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)V";
			var __args = stackalloc JniArgumentValue [2];
			// Null arguments reach Java as null references. Non-null ones pass their current JNI
			// handle.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// Allocates the Java object for the runtime type of this instance, which may be a
			// subclass.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			// Attaches the new reference before FinishCreateInstance, which needs a bound instance
			// to run the Java constructor on.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			// Keeps both arguments alive until Java has used the handles taken from them.
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
		}

		static Delegate cb_getInstanceLength;
#pragma warning disable 0169
		/// <summary>
		/// Builds the getInstanceLength callback on first use and reuses it afterwards.
		/// </summary>
		static Delegate GetGetInstanceLengthHandler ()
		{
			if (cb_getInstanceLength == null)
				cb_getInstanceLength = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetInstanceLength);
			return cb_getInstanceLength;
		}

		static long n_GetInstanceLength (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Fennenor.Okdownload.Core.Download.ConnectTrial __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.ConnectTrial> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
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
				// Returns Java's long result directly, fetched again on every read.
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
			global::Com.Fennenor.Okdownload.Core.Download.ConnectTrial __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.ConnectTrial> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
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
				// Forwards to Java isAcceptRange().
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		static Delegate cb_isChunked;
#pragma warning disable 0169
		/// <summary>
		/// Callback factory for isChunked.
		/// </summary>
		static Delegate GetIsChunkedHandler ()
		{
			if (cb_isChunked == null)
				cb_isChunked = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsChunked);
			return cb_isChunked;
		}

		static bool n_IsChunked (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Fennenor.Okdownload.Core.Download.ConnectTrial __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.ConnectTrial> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsChunked;
		}
#pragma warning restore 0169

		/// <java-name>
		/// isChunked
		/// </java-name>
		public virtual unsafe bool IsChunked {
			[global::Android.Runtime.Register ("isChunked", "()Z", "GetIsChunkedHandler")]
			get {
				const string __id = "isChunked.()Z";
				// Forwards to Java isChunked() and returns its boolean result.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		static Delegate cb_isEtagOverdue;
#pragma warning disable 0169
		/// <summary>
		/// Callback factory for isEtagOverdue.
		/// </summary>
		static Delegate GetIsEtagOverdueHandler ()
		{
			if (cb_isEtagOverdue == null)
				cb_isEtagOverdue = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsEtagOverdue);
			return cb_isEtagOverdue;
		}

		static bool n_IsEtagOverdue (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Fennenor.Okdownload.Core.Download.ConnectTrial __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.ConnectTrial> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsEtagOverdue;
		}
#pragma warning restore 0169

		/// <java-name>
		/// isEtagOverdue
		/// </java-name>
		public virtual unsafe bool IsEtagOverdue {
			[global::Android.Runtime.Register ("isEtagOverdue", "()Z", "GetIsEtagOverdueHandler")]
			get {
				const string __id = "isEtagOverdue.()Z";
				// Forwards to Java isEtagOverdue().
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		static Delegate cb_getResponseCode;
#pragma warning disable 0169
		/// <summary>
		/// Callback factory for getResponseCode, an int-returning method.
		/// </summary>
		static Delegate GetGetResponseCodeHandler ()
		{
			if (cb_getResponseCode == null)
				cb_getResponseCode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetResponseCode);
			return cb_getResponseCode;
		}

		static int n_GetResponseCode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Fennenor.Okdownload.Core.Download.ConnectTrial __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.ConnectTrial> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ResponseCode;
		}
#pragma warning restore 0169

		/// <java-name>
		/// getResponseCode
		/// </java-name>
		public virtual unsafe int ResponseCode {
			[global::Android.Runtime.Register ("getResponseCode", "()I", "GetGetResponseCodeHandler")]
			get {
				const string __id = "getResponseCode.()I";
				// Returns the 32-bit int Java reports for getResponseCode().
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		static Delegate cb_getResponseEtag;
#pragma warning disable 0169
		/// <summary>
		/// Callback factory for getResponseEtag, which returns a Java string.
		/// </summary>
		static Delegate GetGetResponseEtagHandler ()
		{
			if (cb_getResponseEtag == null)
				cb_getResponseEtag = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetResponseEtag);
			return cb_getResponseEtag;
		}

		/// <summary>
		/// When Java calls into a managed override, the .NET string is copied into a new Java
		/// string and returned as a local reference.
		/// </summary>
		static IntPtr n_GetResponseEtag (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Fennenor.Okdownload.Core.Download.ConnectTrial __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.ConnectTrial> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ResponseEtag);
		}
#pragma warning restore 0169

		/// <java-name>
		/// getResponseEtag
		/// </java-name>
		public virtual unsafe string ResponseEtag {
			[global::Android.Runtime.Register ("getResponseEtag", "()Ljava/lang/String;", "GetGetResponseEtagHandler")]
			get {
				const string __id = "getResponseEtag.()Ljava/lang/String;";
				// GetString with TransferLocalRef copies the Java string into a .NET string and
				// releases the local reference, so the caller gets an independent value.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getResponseFilename;
#pragma warning disable 0169
		/// <summary>
		/// Callback factory for getResponseFilename.
		/// </summary>
		static Delegate GetGetResponseFilenameHandler ()
		{
			if (cb_getResponseFilename == null)
				cb_getResponseFilename = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetResponseFilename);
			return cb_getResponseFilename;
		}

		static IntPtr n_GetResponseFilename (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Fennenor.Okdownload.Core.Download.ConnectTrial __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.ConnectTrial> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the managed ResponseFilename into a new Java string for the calling Java
			// code.
			return JNIEnv.NewString (__this.ResponseFilename);
		}
#pragma warning restore 0169

		/// <java-name>
		/// getResponseFilename
		/// </java-name>
		public virtual unsafe string ResponseFilename {
			[global::Android.Runtime.Register ("getResponseFilename", "()Ljava/lang/String;", "GetGetResponseFilenameHandler")]
			get {
				const string __id = "getResponseFilename.()Ljava/lang/String;";
				// Converts Java's returned string and frees its local reference in the same step.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_executeTrial;
#pragma warning disable 0169
		/// <summary>
		/// Callback factory for executeTrial, a void method.
		/// </summary>
		static Delegate GetExecuteTrialHandler ()
		{
			if (cb_executeTrial == null)
				cb_executeTrial = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ExecuteTrial);
			return cb_executeTrial;
		}

		static void n_ExecuteTrial (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Fennenor.Okdownload.Core.Download.ConnectTrial __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.ConnectTrial> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ExecuteTrial ();
		}
#pragma warning restore 0169

		/// <java-name>
		/// executeTrial
		/// </java-name>
		[global::Android.Runtime.Register ("executeTrial", "()V", "GetExecuteTrialHandler")]
		public virtual unsafe void ExecuteTrial ()
		{
			const string __id = "executeTrial.()V";
			// Invokes Java executeTrial() with no arguments. It returns nothing, so its effects
			// are seen only through Java state such as this object's properties.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Static member table for com/fennenor/okdownload/core/download/ConnectTrial, used by
		/// every member above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/download/ConnectTrial", typeof (ConnectTrial));
	}
}
