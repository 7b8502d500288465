/*
 * Exposes a Java abstract download-listener class to .NET so managed code can subclass it and
 * receive its callbacks, and can also call the Java implementations directly. Calls coming from
 * Java enter through the static n_ methods, which wrap the raw JNI handles in managed objects and
 * dispatch to the virtual C# methods, so a subclass override runs. Calls made from C# go the other
 * way: the virtual methods pack their arguments into a JNI argument array and invoke the matching
 * Java method through the shared static _members. The Get…Handler methods lazily build and cache
 * one delegate per callback, looked up by the name given in each Register attribute. Subclasses
 * must implement TaskStart and TaskEnd, which have no Java-side body to call.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Fennenor.Okdownload.Core.Listener {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener2']"
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/listener/DownloadListener2", DoNotGenerateAcw=true)]
	public abstract class DownloadListener2 : global::Java.Lang.Object, global::Com.Fennenor.Okdownload.IDownloadListener {
		/// <summary>
		/// Shared by every constructor and method here: it binds the Java class name to this
		/// managed type and resolves and caches the Java method and constructor IDs used in each
		/// InvokeVirtualVoidMethod and StartCreateInstance call, so the JNI signature strings below
		/// must match the Java class exactly.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/listener/DownloadListener2", typeof (DownloadListener2));

		/// <summary>
		/// JNI handle of the Java class, read from the cached peer type; declared with new so it
		/// hides the base class's class_ref and refers to this class rather than java.lang.Object.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object this class's member cache, so base-class machinery
		/// resolves members against this Java class rather than its own.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the base object which Java class and managed type
		/// this wrapper binds; the runtime compares them with the instance's real type to decide
		/// how an invocation on a subclass instance is dispatched.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Equals typeof(DownloadListener2) as passed to _members above; when a subclass instance
		/// calls a method here, its runtime type differs from this value.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime when an existing Java object must be wrapped; the transfer flag
		/// decides whether this wrapper takes over the given JNI reference or leaves it to the
		/// caller.
		/// </summary>
		protected DownloadListener2 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener2']/constructor[@name='DownloadListener2' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe DownloadListener2 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle is already set when this managed object is being created as the peer of a
			// Java object that already exists, so no second Java instance must be made; creating
			// one would leave the managed object bound to the wrong Java object.
			if (Handle != IntPtr.Zero)
				return;

			// JNI signature of the no-argument Java constructor; StartCreateInstance and
			// FinishCreateInstance must receive the same value.
			const string __id = "()V";
			try {
				// Passing the runtime type rather than typeof(DownloadListener2) lets a managed
				// subclass get an instance of its own Java counterpart class, which routes Java
				// callbacks back to its overrides.
				JniObjectReference __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				// TransferLocalRef gives the wrapper ownership of the local reference returned by
				// StartCreateInstance, so it must not be deleted separately afterwards.
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the object allocated above; the handle has to be
				// set first so the new Java object is already bound to this managed instance while
				// it runs.
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached connector delegate for connectEnd; stays null until the handler method is first
		/// asked for it, then is reused for every later request.
		/// </summary>
		static Delegate cb_connectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_;
#pragma warning disable 0169
		/// <summary>
		/// Found by name from the third argument of ConnectEnd's Register attribute; the runtime
		/// calls it when wiring Java's connectEnd to managed code for a subclass, so renaming it
		/// without updating that attribute breaks the callback.
		/// </summary>
		static Delegate GetConnectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_Handler ()
		{
			// Builds the delegate only on first use; JNINativeWrapper.CreateDelegate wraps the
			// connector so that a managed exception thrown during the callback is handled by the
			// runtime rather than unwinding straight into the Java frame.
			if (cb_connectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_ == null)
				cb_connectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, IntPtr>) n_ConnectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_);
			// The delegate type's six parameters mirror the Java signature (task, int, int, Map)
			// plus the JNI environment and the receiver handle in front.
			return cb_connectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_;
		}

		/// <summary>
		/// Entry point for Java calling connectEnd: every argument arrives as a raw JNI value, a
		/// handle for objects and a plain int for the two int parameters.
		/// </summary>
		static void n_ConnectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, int blockIndex, int responseCode, IntPtr native_responseHeaderFields)
		{
			// Finds the managed peer of the Java receiver; DoNotTransfer because the reference
			// belongs to the calling Java frame and must not be freed by the wrapper.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A zero task handle becomes a null task here, so overrides must be ready for null.
			global::Com.Fennenor.Okdownload.DownloadTask task = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java Map as an IDictionary of string to IList of string without taking
			// ownership of the handle; reads go through to the Java map via JNI.
			global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> responseHeaderFields = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.FromJniHandle (native_responseHeaderFields, JniHandleOwnership.DoNotTransfer);
			// Virtual dispatch means a subclass override receives the call; without an override
			// the base ConnectEnd below forwards it back to the Java implementation.
			__this.ConnectEnd (task, blockIndex, responseCode, responseHeaderFields);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener2']/method[@name='connectEnd' and count(parameter)=4 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='java.util.Map&lt;java.lang.String, java.util.List&lt;java.lang.String&gt;&gt;']]"
		[Register ("connectEnd", "(Lcom/fennenor/okdownload/DownloadTask;IILjava/util/Map;)V", "GetConnectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_Handler")]
		public virtual unsafe void ConnectEnd (global::Com.Fennenor.Okdownload.DownloadTask task, int blockIndex, int responseCode, global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> responseHeaderFields)
		{
			const string __id = "connectEnd.(Lcom/fennenor/okdownload/DownloadTask;IILjava/util/Map;)V";
			// Produces a local JNI reference for the dictionary, which may be a Java map built
			// from the managed contents; this reference is owned here and freed in the finally
			// block.
			IntPtr native_responseHeaderFields = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.ToLocalJniHandle (responseHeaderFields);
			try {
				// Four slots in the Java parameter order; for example ConnectEnd(task, 2, 206,
				// headers) fills them with the task handle, 2, 206 and the map handle.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// A null task is sent as a zero handle, which Java receives as null rather than
				// throwing in managed code.
				__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
				__args [1] = new JniArgumentValue (blockIndex);
				__args [2] = new JniArgumentValue (responseCode);
				__args [3] = new JniArgumentValue (native_responseHeaderFields);
				// Calls the Java connectEnd on this object; for a managed subclass instance the
				// call targets this class's Java implementation, so a subclass override calling
				// base does not loop back into itself.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Runs even if the Java call throws, so the local reference made for the map does
				// not stay in the thread's limited local reference table.
				JNIEnv.DeleteLocalRef (native_responseHeaderFields);
			}
		}

		/// <summary>
		/// Cached connector delegate for connectStart, filled on first request and reused after
		/// that.
		/// </summary>
		static Delegate cb_connectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_;
#pragma warning disable 0169
		/// <summary>
		/// Named in ConnectStart's Register attribute; the runtime looks it up by that exact name
		/// when it registers the connectStart callback.
		/// </summary>
		static Delegate GetConnectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_Handler ()
		{
			if (cb_connectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_ == null)
				cb_connectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_ConnectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_);
			return cb_connectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_;
		}

		/// <summary>
		/// Java-side entry for connectStart: the receiver, task and request header map arrive as
		/// handles, the block index as a plain int.
		/// </summary>
		static void n_ConnectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, int blockIndex, IntPtr native_requestHeaderFields)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.DownloadTask task = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			// The request header map is wrapped, not copied; DoNotTransfer leaves the reference
			// with the Java caller.
			global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> requestHeaderFields = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.FromJniHandle (native_requestHeaderFields, JniHandleOwnership.DoNotTransfer);
			// Hands control to the virtual ConnectStart so a subclass override sees the call.
			__this.ConnectStart (task, blockIndex, requestHeaderFields);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener2']/method[@name='connectStart' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='int'] and parameter[3][@type='java.util.Map&lt;java.lang.String, java.util.List&lt;java.lang.String&gt;&gt;']]"
		[Register ("connectStart", "(Lcom/fennenor/okdownload/DownloadTask;ILjava/util/Map;)V", "GetConnectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_Handler")]
		public virtual unsafe void ConnectStart (global::Com.Fennenor.Okdownload.DownloadTask task, int blockIndex, global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> requestHeaderFields)
		{
			// Three Java parameters (task, int, Map), so the argument array below has three slots
			// in that order.
			const string __id = "connectStart.(Lcom/fennenor/okdownload/DownloadTask;ILjava/util/Map;)V";
			// Local reference owned by this method and released in the finally block.
			IntPtr native_requestHeaderFields = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.ToLocalJniHandle (requestHeaderFields);
			try {
				// Slot order matches the signature: task handle, then block index, then map
				// handle.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
				__args [1] = new JniArgumentValue (blockIndex);
				__args [2] = new JniArgumentValue (native_requestHeaderFields);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees the map's local reference on both normal and exceptional exit from the
				// Java call.
				JNIEnv.DeleteLocalRef (native_requestHeaderFields);
			}
		}

		/// <summary>
		/// Cached connector delegate for connectTrialEnd, built lazily by the handler below.
		/// </summary>
		static Delegate cb_connectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_;
#pragma warning disable 0169
		static Delegate GetConnectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_Handler ()
		{
			if (cb_connectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_ == null)
				cb_connectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_ConnectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_);
			return cb_connectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_;
		}

		/// <summary>
		/// Java entry for connectTrialEnd; unlike connectEnd it carries no block index, only a
		/// response code and header map alongside the task.
		/// </summary>
		static void n_ConnectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, int responseCode, IntPtr native_responseHeaderFields)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.DownloadTask task = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			// Response headers wrapped as a live view of the Java map; the handle stays owned by
			// the caller.
			global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> responseHeaderFields = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.FromJniHandle (native_responseHeaderFields, JniHandleOwnership.DoNotTransfer);
			__this.ConnectTrialEnd (task, responseCode, responseHeaderFields);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener2']/method[@name='connectTrialEnd' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='int'] and parameter[3][@type='java.util.Map&lt;java.lang.String, java.util.List&lt;java.lang.String&gt;&gt;']]"
		[Register ("connectTrialEnd", "(Lcom/fennenor/okdownload/DownloadTask;ILjava/util/Map;)V", "GetConnectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_Handler")]
		public virtual unsafe void ConnectTrialEnd (global::Com.Fennenor.Okdownload.DownloadTask task, int responseCode, global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> responseHeaderFields)
		{
			// The single int in this signature is the response code, so __args[1] below carries
			// it, not a block index.
			const string __id = "connectTrialEnd.(Lcom/fennenor/okdownload/DownloadTask;ILjava/util/Map;)V";
			IntPtr native_responseHeaderFields = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.ToLocalJniHandle (responseHeaderFields);
			try {
				// Three slots: task handle, response code, header map handle.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
				__args [1] = new JniArgumentValue (responseCode);
				__args [2] = new JniArgumentValue (native_responseHeaderFields);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Releases the header map's local reference whether or not the Java call
				// succeeded.
				JNIEnv.DeleteLocalRef (native_responseHeaderFields);
			}
		}

		/// <summary>
		/// Cached connector delegate for connectTrialStart, created on first request.
		/// </summary>
		static Delegate cb_connectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_;
#pragma warning disable 0169
		static Delegate GetConnectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_Handler ()
		{
			if (cb_connectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_ == null)
				cb_connectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_ConnectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_);
			return cb_connectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_;
		}

		/// <summary>
		/// Java entry for connectTrialStart, which carries only the task and a request header map;
		/// both are handles.
		/// </summary>
		static void n_ConnectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, IntPtr native_requestHeaderFields)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.DownloadTask task = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			// Wraps the request headers without taking ownership of the Java reference.
			global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> requestHeaderFields = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.FromJniHandle (native_requestHeaderFields, JniHandleOwnership.DoNotTransfer);
			__this.ConnectTrialStart (task, requestHeaderFields);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener2']/method[@name='connectTrialStart' and count(parameter)=2 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='java.util.Map&lt;java.lang.String, java.util.List&lt;java.lang.String&gt;&gt;']]"
		[Register ("connectTrialStart", "(Lcom/fennenor/okdownload/DownloadTask;Ljava/util/Map;)V", "GetConnectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_Handler")]
		public virtual unsafe void ConnectTrialStart (global::Com.Fennenor.Okdownload.DownloadTask task, global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> requestHeaderFields)
		{
			// Signature has two object parameters and no primitives, so the argument array below
			// holds exactly two handles.
			const string __id = "connectTrialStart.(Lcom/fennenor/okdownload/DownloadTask;Ljava/util/Map;)V";
			IntPtr native_requestHeaderFields = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.ToLocalJniHandle (requestHeaderFields);
			try {
				// Slot 0 is the task handle, slot 1 the map handle made just above.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
				__args [1] = new JniArgumentValue (native_requestHeaderFields);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Drops the local reference for the request header map once the Java call returns
				// or throws.
				JNIEnv.DeleteLocalRef (native_requestHeaderFields);
			}
		}

		/// <summary>
		/// Cached connector delegate for downloadFromBeginning, created on first use.
		/// </summary>
		static Delegate cb_downloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_;
#pragma warning disable 0169
		static Delegate GetDownloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_Handler ()
		{
			if (cb_downloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_ == null)
				cb_downloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_DownloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_);
			return cb_downloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_;
		}

		/// <summary>
		/// Java entry for downloadFromBeginning: task, breakpoint info and resume-failure cause all
		/// arrive as object handles.
		/// </summary>
		static void n_DownloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, IntPtr native_info, IntPtr native_cause)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.DownloadTask task = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			// Any of these handles may be zero; GetObject then yields null, so overrides receive
			// null info or cause instead of an exception.
			global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo info = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo> (native_info, JniHandleOwnership.DoNotTransfer);
			// The cause is wrapped as its managed peer type without taking ownership of the
			// handle.
			global::Com.Fennenor.Okdownload.Core.Cause.ResumeFailedCause cause = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Cause.ResumeFailedCause> (native_cause, JniHandleOwnership.DoNotTransfer);
			__this.DownloadFromBeginning (task, info, cause);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener2']/method[@name='downloadFromBeginning' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='com.fennenor.okdownload.core.breakpoint.BreakpointInfo'] and parameter[3][@type='com.fennenor.okdownload.core.cause.ResumeFailedCause']]"
		[Register ("downloadFromBeginning", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;)V", "GetDownloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_Handler")]
		public virtual unsafe void DownloadFromBeginning (global::Com.Fennenor.Okdownload.DownloadTask task, global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo info, global::Com.Fennenor.Okdownload.Core.Cause.ResumeFailedCause cause)
		{
			// All three parameters are object types, so the argument array below carries only
			// handles.
			const string __id = "downloadFromBeginning.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;)V";
			// No try/finally is needed here: only handles already held by the managed wrappers are
			// passed, and no new local reference is created.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
			// A null info is passed as a zero handle, which Java sees as null.
			__args [1] = new JniArgumentValue ((info == null) ? IntPtr.Zero : ((global::Java.Lang.Object) info).Handle);
			// Same null rule for the cause; any non-null cause is passed by its existing handle.
			__args [2] = new JniArgumentValue ((cause == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cause).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached connector delegate for downloadFromBreakpoint, created on first request.
		/// </summary>
		static Delegate cb_downloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
#pragma warning disable 0169
		static Delegate GetDownloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Handler ()
		{
			if (cb_downloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ == null)
				cb_downloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_DownloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_);
			return cb_downloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
		}

		/// <summary>
		/// Java entry for downloadFromBreakpoint, carrying the task and its breakpoint info as
		/// handles.
		/// </summary>
		static void n_DownloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, IntPtr native_info)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.DownloadTask task = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo info = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo> (native_info, JniHandleOwnership.DoNotTransfer);
			__this.DownloadFromBreakpoint (task, info);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener2']/method[@name='downloadFromBreakpoint' and count(parameter)=2 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='com.fennenor.okdownload.core.breakpoint.BreakpointInfo']]"
		[Register ("downloadFromBreakpoint", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)V", "GetDownloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Handler")]
		public virtual unsafe void DownloadFromBreakpoint (global::Com.Fennenor.Okdownload.DownloadTask task, global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo info)
		{
			// Two object parameters: the task and the breakpoint info, in that order.
			const string __id = "downloadFromBreakpoint.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
			// Zero handle for a null info; no local references are created, so nothing needs
			// freeing afterwards.
			__args [1] = new JniArgumentValue ((info == null) ? IntPtr.Zero : ((global::Java.Lang.Object) info).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached connector delegate for fetchEnd; the IJ suffix reflects the int and long
		/// parameters in the Java signature.
		/// </summary>
		static Delegate cb_fetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJ;
#pragma warning disable 0169
		static Delegate GetFetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJHandler ()
		{
			if (cb_fetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJ == null)
				cb_fetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, long>) n_FetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJ);
			return cb_fetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJ;
		}

		/// <summary>
		/// Java entry for fetchEnd: the block index arrives as an int and the content length as a
		/// 64-bit long, both passed straight through without conversion.
		/// </summary>
		static void n_FetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, int blockIndex, long contentLength)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.DownloadTask task = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			__this.FetchEnd (task, blockIndex, contentLength);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener2']/method[@name='fetchEnd' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='int'] and parameter[3][@type='long']]"
		[Register ("fetchEnd", "(Lcom/fennenor/okdownload/DownloadTask;IJ)V", "GetFetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJHandler")]
		public virtual unsafe void FetchEnd (global::Com.Fennenor.Okdownload.DownloadTask task, int blockIndex, long contentLength)
		{
			// J in the signature is Java long; passing a C# int in slot 2 instead of long would
			// not match this signature.
			const string __id = "fetchEnd.(Lcom/fennenor/okdownload/DownloadTask;IJ)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
			__args [1] = new JniArgumentValue (blockIndex);
			// The long overload of JniArgumentValue keeps the full 64-bit length, so sizes above
			// the int range are not truncated.
			__args [2] = new JniArgumentValue (contentLength);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached connector delegate for fetchProgress, created on first request.
		/// </summary>
		static Delegate cb_fetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJ;
#pragma warning disable 0169
		static Delegate GetFetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJHandler ()
		{
			if (cb_fetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJ == null)
				cb_fetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, long>) n_FetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJ);
			return cb_fetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJ;
		}

		/// <summary>
		/// Java entry for fetchProgress; increaseBytes is a long passed through unchanged to the
		/// virtual FetchProgress.
		/// </summary>
		static void n_FetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, int blockIndex, long increaseBytes)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.DownloadTask task = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			__this.FetchProgress (task, blockIndex, increaseBytes);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener2']/method[@name='fetchProgress' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='int'] and parameter[3][@type='long']]"
		[Register ("fetchProgress", "(Lcom/fennenor/okdownload/DownloadTask;IJ)V", "GetFetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJHandler")]
		public virtual unsafe void FetchProgress (global::Com.Fennenor.Okdownload.DownloadTask task, int blockIndex, long increaseBytes)
		{
			// Same int-then-long signature as fetchEnd and fetchStart; only the method name
			// differs in the lookup.
			const string __id = "fetchProgress.(Lcom/fennenor/okdownload/DownloadTask;IJ)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
			__args [1] = new JniArgumentValue (blockIndex);
			// Slot 2 carries increaseBytes as a long, matching J in the signature.
			__args [2] = new JniArgumentValue (increaseBytes);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached connector delegate for fetchStart, filled on first request.
		/// </summary>
		static Delegate cb_fetchStart_Lcom_fennenor_okdownload_DownloadTask_IJ;
#pragma warning disable 0169
		static Delegate GetFetchStart_Lcom_fennenor_okdownload_DownloadTask_IJHandler ()
		{
			if (cb_fetchStart_Lcom_fennenor_okdownload_DownloadTask_IJ == null)
				cb_fetchStart_Lcom_fennenor_okdownload_DownloadTask_IJ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, long>) n_FetchStart_Lcom_fennenor_okdownload_DownloadTask_IJ);
			return cb_fetchStart_Lcom_fennenor_okdownload_DownloadTask_IJ;
		}

		/// <summary>
		/// Java entry for fetchStart, passing the block index and the content length to the virtual
		/// FetchStart.
		/// </summary>
		static void n_FetchStart_Lcom_fennenor_okdownload_DownloadTask_IJ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, int blockIndex, long contentLength)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.DownloadTask task = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			__this.FetchStart (task, blockIndex, contentLength);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener2']/method[@name='fetchStart' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='int'] and parameter[3][@type='long']]"
		[Register ("fetchStart", "(Lcom/fennenor/okdownload/DownloadTask;IJ)V", "GetFetchStart_Lcom_fennenor_okdownload_DownloadTask_IJHandler")]
		public virtual unsafe void FetchStart (global::Com.Fennenor.Okdownload.DownloadTask task, int blockIndex, long contentLength)
		{
			// Looked up with the same int-and-long signature as fetchEnd; a typo in the name would
			// make the method ID lookup fail at call time.
			const string __id = "fetchStart.(Lcom/fennenor/okdownload/DownloadTask;IJ)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
			__args [1] = new JniArgumentValue (blockIndex);
			// Content length goes in as a long in slot 2, after the block index in slot 1.
			__args [2] = new JniArgumentValue (contentLength);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached connector delegate for taskEnd, which has no managed-to-Java body in this class
		/// because TaskEnd is abstract.
		/// </summary>
		static Delegate cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_;
#pragma warning disable 0169
		static Delegate GetTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Handler ()
		{
			if (cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_ == null)
				cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_TaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_);
			return cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_;
		}

		/// <summary>
		/// Java entry for taskEnd; since TaskEnd is abstract, this connector is the only path by
		/// which the Java callback reaches managed code, always ending in a subclass
		/// implementation.
		/// </summary>
		static void n_TaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, IntPtr native_cause, IntPtr native_realCause)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.DownloadTask task = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			// The end cause is wrapped as its managed peer without taking ownership of the Java
			// reference.
			global::Com.Fennenor.Okdownload.Core.Cause.EndCause cause = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Cause.EndCause> (native_cause, JniHandleOwnership.DoNotTransfer);
			// realCause is wrapped as Java.Lang.Exception; a zero handle gives null, so
			// implementations must handle a missing exception.
			global::Java.Lang.Exception realCause = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_realCause, JniHandleOwnership.DoNotTransfer);
			__this.TaskEnd (task, cause, realCause);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached connector delegate for taskStart, created on first request like the others.
		/// </summary>
		static Delegate cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_;
#pragma warning disable 0169
		static Delegate GetTaskStart_Lcom_fennenor_okdownload_DownloadTask_Handler ()
		{
			if (cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_ == null)
				cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_TaskStart_Lcom_fennenor_okdownload_DownloadTask_);
			return cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_;
		}

		/// <summary>
		/// Java entry for taskStart, carrying only the receiver and the task handle.
		/// </summary>
		static void n_TaskStart_Lcom_fennenor_okdownload_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.DownloadTask task = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			// Dispatches to the abstract TaskStart, so every concrete subclass must provide it or
			// the class cannot be instantiated.
			__this.TaskStart (task);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener2']/method[@name='taskEnd' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='com.fennenor.okdownload.core.cause.EndCause'] and parameter[3][@type='java.lang.Exception']]"
		[Register ("taskEnd", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;)V", "GetTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Handler")]
		public abstract void TaskEnd (global::Com.Fennenor.Okdownload.DownloadTask task, global::Com.Fennenor.Okdownload.Core.Cause.EndCause cause, global::Java.Lang.Exception realCause);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener2']/method[@name='taskStart' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.DownloadTask']]"
		[Register ("taskStart", "(Lcom/fennenor/okdownload/DownloadTask;)V", "GetTaskStart_Lcom_fennenor_okdownload_DownloadTask_Handler")]
		public abstract void TaskStart (global::Com.Fennenor.Okdownload.DownloadTask task);
	}
}
