/*
 * Lets managed code drive a Java download-listener object and lets Java reach a managed listener
 * through the same set of callbacks. Calls from C# go through the public methods: each looks up
 * its Java method id once for this instance, using the instance's concrete class held in
 * class_ref, then invokes it on the wrapped handle. Calls from Java arrive at the static n_
 * methods, which turn raw JNI handles into managed peers and forward to the managed
 * IDownloadListener. The constructor must validate the handle and create class_ref before any
 * call. Dispose releases class_ref.
 */
using System.Runtime.CompilerServices;

using Android.Runtime;

using Java.Interop;

using System;
using System.Collections.Generic;
using Fennenor.OkDownloadLib.Core.Breakpoint;
using Fennenor.OkDownloadLib.Core.Cause;
using Java.Lang;
namespace Fennenor.OkDownloadLib {

	/// <summary>
	/// Binds this managed type to the Java interface name; DoNotGenerateAcw=true stops a Java
	/// callable wrapper from being produced for this class, because it only wraps objects that
	/// already exist on the Java side.
	/// </summary>
	[Register ("com/fennenor/okdownload/DownloadListener", DoNotGenerateAcw=true)]
	internal class IDownloadListenerInvoker : global::Java.Lang.Object, IDownloadListener {

		/// <summary>
		/// Shared by every instance; it resolves the Java interface type once and supplies both the
		/// interface class handle used by Validate and the managed peer type reported by
		/// ThresholdType.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/fennenor/okdownload/DownloadListener", typeof (IDownloadListenerInvoker));

		/// <summary>
		/// The handle of the interface class itself, used only for the instance-of check; it
		/// differs from class_ref, which is the concrete class of one wrapped object.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the per-instance global class reference, so the value is zero both before the
		/// constructor body runs and after Dispose has cleared it.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// A JNI global reference to the runtime class of the wrapped Java object, owned by this
		/// instance. Every GetMethodID call below resolves against it, so ids come from the
		/// object's actual class rather than the interface.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed peer for a Java handle, typed as the interface; transfer decides
		/// whether the handle's ownership passes to the returned peer.
		/// </summary>
		public static IDownloadListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IDownloadListener> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base-constructor argument, so a handle whose object does not implement
		/// the interface throws InvalidCastException before any peer exists. The message names the
		/// object's real Java class and the expected interface.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.fennenor.okdownload.DownloadListener"));
			// The handle comes back unchanged, so a passing check adds no wrapping or conversion.
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Checking for zero and clearing the field afterwards means a second Dispose call does
			// not delete the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			// The base class releases the instance handle itself; only the class reference is this
			// class's own responsibility.
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate(handle) is evaluated before the base constructor stores the handle, so an
		/// invalid object never becomes a live peer.
		/// </summary>
		public IDownloadListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only during the current JNI
			// frame, so it cannot be kept in a field as it is.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			// Promoting it to a global reference lets class_ref outlive this constructor; it stays
			// valid until Dispose deletes it.
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			// The local reference is dropped right away because the global copy now holds the
			// class; leaving it would use a slot in the local reference table until the frame
			// returns.
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Static and shared by all instances, so the delegate for the Java-to-managed connectEnd
		/// path is created only once per process.
		/// </summary>
		private static Delegate cb_connectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on the first request and returns the cached one afterwards. The
		/// cast fixes its native signature: JNI environment, target object, task handle, two ints
		/// and the map handle, in the same order as the Java descriptor (DownloadTask, int, int,
		/// Map).
		/// </summary>
		private static Delegate GetConnectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_Handler ()
		{
			if (cb_connectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_ == null)
				cb_connectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, IntPtr>) n_ConnectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_);
			return cb_connectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_;
		}

		/// <summary>
		/// Java calls this with raw handles that belong to the calling JNI frame, so every lookup
		/// uses DoNotTransfer and does not take ownership. The two int arguments arrive as plain
		/// values and pass straight through.
		/// </summary>
		static void n_ConnectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, int blockIndex, int responseCode, IntPtr native_responseHeaderFields)
		{
			var __this = global::Java.Lang.Object.GetObject<Fennenor.OkDownloadLib.IDownloadListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			// FromJniHandle presents the Java Map as a managed dictionary of string to string
			// lists, so the managed listener reads the header map that Java passed in.
			var responseHeaderFields = global::Android.Runtime.JavaDictionary<string, System.Collections.Generic.IList<string>>.FromJniHandle (native_responseHeaderFields, JniHandleOwnership.DoNotTransfer);
			__this.ConnectEnd (task, blockIndex, responseCode, responseHeaderFields);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache of the Java method id; zero means it has not been looked up yet, so
		/// the first ConnectEnd call pays for the lookup.
		/// </summary>
		IntPtr id_connectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_;
		/// <summary>
		/// The descriptor string must match the Java method exactly, or GetMethodID finds nothing.
		/// For a call with blockIndex 2 and responseCode 206, the buffer holds task, 2, 206 and the
		/// map handle in that order, matching "IILjava/util/Map;".
		/// </summary>
		public unsafe void ConnectEnd (global::Fennenor.OkDownloadLib.DownloadTask task, int blockIndex, int responseCode, System.Collections.Generic.IDictionary<string, System.Collections.Generic.IList<string>> responseHeaderFields)
		{
			if (id_connectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_ == IntPtr.Zero)
				id_connectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_ = JNIEnv.GetMethodID (class_ref, "connectEnd", "(Lcom/fennenor/okdownload/DownloadTask;IILjava/util/Map;)V");
			// The managed dictionary becomes a Java Map through a new local reference, which this
			// method owns and must release.
			IntPtr native_responseHeaderFields = global::Android.Runtime.JavaDictionary<string, System.Collections.Generic.IList<string>>.ToLocalJniHandle (responseHeaderFields);
			// Stack storage is enough because CallVoidMethod runs synchronously and the buffer is
			// no longer needed once this method returns.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (task);
			__args [1] = new JValue (blockIndex);
			__args [2] = new JValue (responseCode);
			__args [3] = new JValue (native_responseHeaderFields);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_connectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_, __args);
			// Deleted only after the Java call returns, because the callee reads the map during
			// the call; skipping this would leak one local reference per call.
			JNIEnv.DeleteLocalRef (native_responseHeaderFields);
		}

		/// <summary>
		/// Static cache for the connectStart callback delegate, created on first request like the
		/// others.
		/// </summary>
		private static Delegate cb_connectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_;
#pragma warning disable 0169
		/// <summary>
		/// The delegate signature has one int and one map after the task, matching connectStart's
		/// Java descriptor.
		/// </summary>
		private static Delegate GetConnectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_Handler ()
		{
			if (cb_connectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_ == null)
				cb_connectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_ConnectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_);
			return cb_connectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_;
		}

		/// <summary>
		/// Entry from Java for connectStart: the handles are borrowed (DoNotTransfer) and the
		/// request header map is wrapped as a managed dictionary before forwarding.
		/// </summary>
		static void n_ConnectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, int blockIndex, IntPtr native_requestHeaderFields)
		{
			var __this = global::Java.Lang.Object.GetObject<Fennenor.OkDownloadLib.IDownloadListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			var requestHeaderFields = global::Android.Runtime.JavaDictionary<string, System.Collections.Generic.IList<string>>.FromJniHandle (native_requestHeaderFields, JniHandleOwnership.DoNotTransfer);
			__this.ConnectStart (task, blockIndex, requestHeaderFields);
		}
#pragma warning restore 0169

		/// <summary>
		/// Looked up lazily on the first ConnectStart call from this instance.
		/// </summary>
		IntPtr id_connectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_;
		/// <summary>
		/// Same pattern as ConnectEnd with three arguments: task, blockIndex and the request header
		/// map. The map is converted to a local JNI handle that is deleted after the call.
		/// </summary>
		public unsafe void ConnectStart (global::Fennenor.OkDownloadLib.DownloadTask task, int blockIndex, System.Collections.Generic.IDictionary<string, System.Collections.Generic.IList<string>> requestHeaderFields)
		{
			if (id_connectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_ == IntPtr.Zero)
				id_connectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_ = JNIEnv.GetMethodID (class_ref, "connectStart", "(Lcom/fennenor/okdownload/DownloadTask;ILjava/util/Map;)V");
			IntPtr native_requestHeaderFields = global::Android.Runtime.JavaDictionary<string, System.Collections.Generic.IList<string>>.ToLocalJniHandle (requestHeaderFields);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (task);
			__args [1] = new JValue (blockIndex);
			__args [2] = new JValue (native_requestHeaderFields);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_connectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_, __args);
			// The map reference is released after the synchronous call so that repeated calls do
			// not fill the local reference table.
			JNIEnv.DeleteLocalRef (native_requestHeaderFields);
		}

		/// <summary>
		/// Static delegate cache for the connectTrialEnd callback.
		/// </summary>
		private static Delegate cb_connectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_;
#pragma warning disable 0169
		/// <summary>
		/// The signature carries a single int, here the response code, rather than a block index.
		/// </summary>
		private static Delegate GetConnectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_Handler ()
		{
			if (cb_connectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_ == null)
				cb_connectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_ConnectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_);
			return cb_connectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_;
		}

		/// <summary>
		/// Entry from Java for connectTrialEnd: no block index is involved; the response code and
		/// the borrowed header map go to the managed listener.
		/// </summary>
		static void n_ConnectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, int responseCode, IntPtr native_responseHeaderFields)
		{
			var __this = global::Java.Lang.Object.GetObject<Fennenor.OkDownloadLib.IDownloadListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			var responseHeaderFields = global::Android.Runtime.JavaDictionary<string, System.Collections.Generic.IList<string>>.FromJniHandle (native_responseHeaderFields, JniHandleOwnership.DoNotTransfer);
			__this.ConnectTrialEnd (task, responseCode, responseHeaderFields);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance id for connectTrialEnd, looked up on first use.
		/// </summary>
		IntPtr id_connectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_;
		/// <summary>
		/// The argument order is task, responseCode, headers, matching
		/// "(...DownloadTask;ILjava/util/Map;)V". The header map becomes a local reference that is
		/// released after the call.
		/// </summary>
		public unsafe void ConnectTrialEnd (global::Fennenor.OkDownloadLib.DownloadTask task, int responseCode, System.Collections.Generic.IDictionary<string, System.Collections.Generic.IList<string>> responseHeaderFields)
		{
			if (id_connectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_ == IntPtr.Zero)
				id_connectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_ = JNIEnv.GetMethodID (class_ref, "connectTrialEnd", "(Lcom/fennenor/okdownload/DownloadTask;ILjava/util/Map;)V");
			IntPtr native_responseHeaderFields = global::Android.Runtime.JavaDictionary<string, System.Collections.Generic.IList<string>>.ToLocalJniHandle (responseHeaderFields);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (task);
			__args [1] = new JValue (responseCode);
			__args [2] = new JValue (native_responseHeaderFields);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_connectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_, __args);
			JNIEnv.DeleteLocalRef (native_responseHeaderFields);
		}

		/// <summary>
		/// Static delegate cache for the connectTrialStart callback, which has no int arguments.
		/// </summary>
		private static Delegate cb_connectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_;
#pragma warning disable 0169
		/// <summary>
		/// The delegate takes only handles: environment, target, task and map.
		/// </summary>
		private static Delegate GetConnectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_Handler ()
		{
			if (cb_connectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_ == null)
				cb_connectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_ConnectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_);
			return cb_connectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_;
		}

		/// <summary>
		/// Entry from Java for connectTrialStart: two borrowed handles are wrapped, and the request
		/// headers are presented as a managed dictionary.
		/// </summary>
		static void n_ConnectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, IntPtr native_requestHeaderFields)
		{
			var __this = global::Java.Lang.Object.GetObject<Fennenor.OkDownloadLib.IDownloadListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			var requestHeaderFields = global::Android.Runtime.JavaDictionary<string, System.Collections.Generic.IList<string>>.FromJniHandle (native_requestHeaderFields, JniHandleOwnership.DoNotTransfer);
			__this.ConnectTrialStart (task, requestHeaderFields);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method id for connectTrialStart.
		/// </summary>
		IntPtr id_connectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_;
		/// <summary>
		/// The smallest map-carrying call: a two-slot buffer holding the task and the converted
		/// header map, with the map's local reference deleted afterwards.
		/// </summary>
		public unsafe void ConnectTrialStart (global::Fennenor.OkDownloadLib.DownloadTask task, System.Collections.Generic.IDictionary<string, System.Collections.Generic.IList<string>> requestHeaderFields)
		{
			if (id_connectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_ == IntPtr.Zero)
				id_connectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "connectTrialStart", "(Lcom/fennenor/okdownload/DownloadTask;Ljava/util/Map;)V");
			IntPtr native_requestHeaderFields = global::Android.Runtime.JavaDictionary<string, System.Collections.Generic.IList<string>>.ToLocalJniHandle (requestHeaderFields);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (task);
			__args [1] = new JValue (native_requestHeaderFields);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_connectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_, __args);
			JNIEnv.DeleteLocalRef (native_requestHeaderFields);
		}

		/// <summary>
		/// Static delegate cache for downloadFromBeginning.
		/// </summary>
		private static Delegate cb_downloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_;
#pragma warning disable 0169
		/// <summary>
		/// Three handle arguments after the target: task, breakpoint info and resume-failure cause.
		/// </summary>
		private static Delegate GetDownloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_Handler ()
		{
			if (cb_downloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_ == null)
				cb_downloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_DownloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_);
			return cb_downloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_;
		}

		/// <summary>
		/// Entry from Java: each of the three object handles is wrapped as a borrowed managed peer
		/// of its bound type; none needs dictionary conversion.
		/// </summary>
		static void n_DownloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, IntPtr native_info, IntPtr native_cause)
		{
			var __this = global::Java.Lang.Object.GetObject<Fennenor.OkDownloadLib.IDownloadListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			var info = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo> (native_info, JniHandleOwnership.DoNotTransfer);
			var cause = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Cause.ResumeFailedCause> (native_cause, JniHandleOwnership.DoNotTransfer);
			__this.DownloadFromBeginning (task, info, cause);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method id for downloadFromBeginning.
		/// </summary>
		IntPtr id_downloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_;
		/// <summary>
		/// JValue takes the peers directly, so no temporary JNI references are created and nothing
		/// needs deleting after the call, unlike the map-carrying methods.
		/// </summary>
		public unsafe void DownloadFromBeginning (global::Fennenor.OkDownloadLib.DownloadTask task, global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo info, global::Fennenor.OkDownloadLib.Core.Cause.ResumeFailedCause cause)
		{
			if (id_downloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_ == IntPtr.Zero)
				id_downloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_ = JNIEnv.GetMethodID (class_ref, "downloadFromBeginning", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (task);
			__args [1] = new JValue (info);
			__args [2] = new JValue (cause);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_downloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_, __args);
		}

		/// <summary>
		/// Static delegate cache for downloadFromBreakpoint.
		/// </summary>
		private static Delegate cb_downloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
#pragma warning disable 0169
		/// <summary>
		/// The delegate takes two object handles, the task and the breakpoint info.
		/// </summary>
		private static Delegate GetDownloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Handler ()
		{
			if (cb_downloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ == null)
				cb_downloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_DownloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_);
			return cb_downloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
		}

		/// <summary>
		/// Entry from Java: wraps the task and breakpoint info as borrowed peers and forwards them.
		/// </summary>
		static void n_DownloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, IntPtr native_info)
		{
			var __this = global::Java.Lang.Object.GetObject<Fennenor.OkDownloadLib.IDownloadListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			var info = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo> (native_info, JniHandleOwnership.DoNotTransfer);
			__this.DownloadFromBreakpoint (task, info);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method id for downloadFromBreakpoint.
		/// </summary>
		IntPtr id_downloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
		/// <summary>
		/// A two-argument object call; as in DownloadFromBeginning, no local references are created
		/// here.
		/// </summary>
		public unsafe void DownloadFromBreakpoint (global::Fennenor.OkDownloadLib.DownloadTask task, global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo info)
		{
			if (id_downloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ == IntPtr.Zero)
				id_downloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ = JNIEnv.GetMethodID (class_ref, "downloadFromBreakpoint", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (task);
			__args [1] = new JValue (info);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_downloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_, __args);
		}

		/// <summary>
		/// Static delegate cache for fetchEnd; the descriptor suffix IJ means an int followed by a
		/// Java long.
		/// </summary>
		private static Delegate cb_fetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJ;
#pragma warning disable 0169
		/// <summary>
		/// The delegate maps Java int to C# int and Java long to C# long, so 64-bit byte counts
		/// pass through without narrowing.
		/// </summary>
		private static Delegate GetFetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJHandler ()
		{
			if (cb_fetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJ == null)
				cb_fetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, long>) n_FetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJ);
			return cb_fetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJ;
		}

		/// <summary>
		/// Entry from Java: only the task needs wrapping; blockIndex and contentLength are
		/// forwarded as they arrive.
		/// </summary>
		static void n_FetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, int blockIndex, long contentLength)
		{
			var __this = global::Java.Lang.Object.GetObject<Fennenor.OkDownloadLib.IDownloadListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			__this.FetchEnd (task, blockIndex, contentLength);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method id for fetchEnd.
		/// </summary>
		IntPtr id_fetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJ;
		/// <summary>
		/// The long contentLength fills a JValue slot as a 64-bit value, matching the J in "IJ)V";
		/// a value of 5000000000 therefore passes through intact.
		/// </summary>
		public unsafe void FetchEnd (global::Fennenor.OkDownloadLib.DownloadTask task, int blockIndex, long contentLength)
		{
			if (id_fetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJ == IntPtr.Zero)
				id_fetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJ = JNIEnv.GetMethodID (class_ref, "fetchEnd", "(Lcom/fennenor/okdownload/DownloadTask;IJ)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (task);
			__args [1] = new JValue (blockIndex);
			__args [2] = new JValue (contentLength);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_fetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJ, __args);
		}

		/// <summary>
		/// Static delegate cache for fetchProgress, which shares fetchEnd's int-plus-long shape.
		/// </summary>
		private static Delegate cb_fetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJ;
#pragma warning disable 0169
		/// <summary>
		/// The delegate type is identical to fetchEnd's; only the target method differs.
		/// </summary>
		private static Delegate GetFetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJHandler ()
		{
			if (cb_fetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJ == null)
				cb_fetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, long>) n_FetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJ);
			return cb_fetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJ;
		}

		/// <summary>
		/// Entry from Java: increaseBytes is forwarded unchanged, so any summing of progress is
		/// left to the managed listener.
		/// </summary>
		static void n_FetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, int blockIndex, long increaseBytes)
		{
			var __this = global::Java.Lang.Object.GetObject<Fennenor.OkDownloadLib.IDownloadListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			__this.FetchProgress (task, blockIndex, increaseBytes);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method id for fetchProgress.
		/// </summary>
		IntPtr id_fetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJ;
		/// <summary>
		/// Same argument layout as FetchEnd: task, block index, and a 64-bit byte increment.
		/// </summary>
		public unsafe void FetchProgress (global::Fennenor.OkDownloadLib.DownloadTask task, int blockIndex, long increaseBytes)
		{
			if (id_fetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJ == IntPtr.Zero)
				id_fetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJ = JNIEnv.GetMethodID (class_ref, "fetchProgress", "(Lcom/fennenor/okdownload/DownloadTask;IJ)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (task);
			__args [1] = new JValue (blockIndex);
			__args [2] = new JValue (increaseBytes);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_fetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJ, __args);
		}

		/// <summary>
		/// Static delegate cache for fetchStart.
		/// </summary>
		private static Delegate cb_fetchStart_Lcom_fennenor_okdownload_DownloadTask_IJ;
#pragma warning disable 0169
		/// <summary>
		/// Another int-plus-long delegate, matching fetchStart's Java descriptor.
		/// </summary>
		private static Delegate GetFetchStart_Lcom_fennenor_okdownload_DownloadTask_IJHandler ()
		{
			if (cb_fetchStart_Lcom_fennenor_okdownload_DownloadTask_IJ == null)
				cb_fetchStart_Lcom_fennenor_okdownload_DownloadTask_IJ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, long>) n_FetchStart_Lcom_fennenor_okdownload_DownloadTask_IJ);
			return cb_fetchStart_Lcom_fennenor_okdownload_DownloadTask_IJ;
		}

		/// <summary>
		/// Entry from Java for fetchStart: the task is wrapped and the numeric arguments pass
		/// through.
		/// </summary>
		static void n_FetchStart_Lcom_fennenor_okdownload_DownloadTask_IJ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, int blockIndex, long contentLength)
		{
			var __this = global::Java.Lang.Object.GetObject<Fennenor.OkDownloadLib.IDownloadListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			__this.FetchStart (task, blockIndex, contentLength);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method id for fetchStart.
		/// </summary>
		IntPtr id_fetchStart_Lcom_fennenor_okdownload_DownloadTask_IJ;
		/// <summary>
		/// Three slots in the order task, blockIndex, contentLength, as "IJ" requires.
		/// </summary>
		public unsafe void FetchStart (global::Fennenor.OkDownloadLib.DownloadTask task, int blockIndex, long contentLength)
		{
			if (id_fetchStart_Lcom_fennenor_okdownload_DownloadTask_IJ == IntPtr.Zero)
				id_fetchStart_Lcom_fennenor_okdownload_DownloadTask_IJ = JNIEnv.GetMethodID (class_ref, "fetchStart", "(Lcom/fennenor/okdownload/DownloadTask;IJ)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (task);
			__args [1] = new JValue (blockIndex);
			__args [2] = new JValue (contentLength);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_fetchStart_Lcom_fennenor_okdownload_DownloadTask_IJ, __args);
		}

		/// <summary>
		/// Static delegate cache for taskEnd.
		/// </summary>
		private static Delegate cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_;
#pragma warning disable 0169
		/// <summary>
		/// Three object handles after the target: task, end cause and the underlying Java
		/// exception.
		/// </summary>
		private static Delegate GetTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Handler ()
		{
			if (cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_ == null)
				cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_TaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_);
			return cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_;
		}

		/// <summary>
		/// Entry from Java: a null Java exception arrives as a zero handle, which GetObject turns
		/// into a null realCause, so the managed listener must allow for null.
		/// </summary>
		static void n_TaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, IntPtr native_cause, IntPtr native_realCause)
		{
			var __this = global::Java.Lang.Object.GetObject<Fennenor.OkDownloadLib.IDownloadListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			var cause = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Cause.EndCause> (native_cause, JniHandleOwnership.DoNotTransfer);
			var realCause = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_realCause, JniHandleOwnership.DoNotTransfer);
			__this.TaskEnd (task, cause, realCause);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method id for taskEnd.
		/// </summary>
		IntPtr id_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_;
		/// <summary>
		/// Passes the end cause and exception as object arguments; a null realCause becomes a null
		/// Java reference, and no local references need cleanup.
		/// </summary>
		public unsafe void TaskEnd (global::Fennenor.OkDownloadLib.DownloadTask task, global::Fennenor.OkDownloadLib.Core.Cause.EndCause cause, global::Java.Lang.Exception realCause)
		{
			if (id_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_ == IntPtr.Zero)
				id_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_ = JNIEnv.GetMethodID (class_ref, "taskEnd", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (task);
			__args [1] = new JValue (cause);
			__args [2] = new JValue (realCause);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_, __args);
		}

		/// <summary>
		/// Static delegate cache for taskStart, the only callback with a single argument.
		/// </summary>
		private static Delegate cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_;
#pragma warning disable 0169
		/// <summary>
		/// The delegate takes just the environment, the target and the task handle.
		/// </summary>
		private static Delegate GetTaskStart_Lcom_fennenor_okdownload_DownloadTask_Handler ()
		{
			if (cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_ == null)
				cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_TaskStart_Lcom_fennenor_okdownload_DownloadTask_);
			return cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_;
		}

		/// <summary>
		/// Entry from Java: wraps the borrowed task handle and forwards it.
		/// </summary>
		static void n_TaskStart_Lcom_fennenor_okdownload_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task)
		{
			var __this = global::Java.Lang.Object.GetObject<Fennenor.OkDownloadLib.IDownloadListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			__this.TaskStart (task);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method id for taskStart.
		/// </summary>
		IntPtr id_taskStart_Lcom_fennenor_okdownload_DownloadTask_;
		/// <summary>
		/// A one-slot buffer holds the task; the call looks up the id on first use and then invokes
		/// it on this instance's handle.
		/// </summary>
		public unsafe void TaskStart (global::Fennenor.OkDownloadLib.DownloadTask task)
		{
			if (id_taskStart_Lcom_fennenor_okdownload_DownloadTask_ == IntPtr.Zero)
				id_taskStart_Lcom_fennenor_okdownload_DownloadTask_ = JNIEnv.GetMethodID (class_ref, "taskStart", "(Lcom/fennenor/okdownload/DownloadTask;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (task);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_taskStart_Lcom_fennenor_okdownload_DownloadTask_, __args);
		}
	}
}
