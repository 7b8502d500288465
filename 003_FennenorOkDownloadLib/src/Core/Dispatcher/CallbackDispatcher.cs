/*
 * Exposes a Java download-callback dispatcher and its nested listener class to C# through JNI,
 * with calls crossing the boundary in both directions. Going out, a managed method packs its
 * arguments into a stack array, turns dictionaries and collections into local JNI references that
 * it deletes afterwards, and calls the Java method by name plus descriptor through a shared static
 * peer-member table. Coming in, a method's cached delegate and static n_ entry point let Java
 * reach a C# override: the entry point wraps the raw handles without taking ownership and calls
 * the virtual managed method. Dispatch hands back the dispatcher's listener as an
 * IDownloadListener, whose callbacks report connection, fetch and task events for a DownloadTask.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Fennenor.OkDownloadLib.Core.Dispatcher {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.dispatcher']/class[@name='CallbackDispatcher']"
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/dispatcher/CallbackDispatcher", DoNotGenerateAcw=true)]
	public class CallbackDispatcher : global::Java.Lang.Object {
		// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.dispatcher']/class[@name='CallbackDispatcher.DefaultTransmitListener']"
		[global::Android.Runtime.Register ("com/fennenor/okdownload/core/dispatcher/CallbackDispatcher$DefaultTransmitListener", DoNotGenerateAcw=true)]
		public class DefaultTransmitListener : global::Java.Lang.Object, global::Fennenor.OkDownloadLib.IDownloadListener {
			/// <summary>
			/// Peer-member table for the nested listener class, keyed by its JNI class name. It
			/// caches the class reference and the method IDs looked up from the __id strings below,
			/// so every wrapper method in this class depends on this one static instance.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/dispatcher/CallbackDispatcher$DefaultTransmitListener", typeof (DefaultTransmitListener));

			/// <summary>
			/// Returns the JNI class handle held by _members; `new` hides the inherited class_ref
			/// so code using this type gets the nested class, not the outer one.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Tells the Java.Interop layer which peer-member table to use when it invokes methods
			/// on this instance.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Reports this binding's Java class handle to the Java.Lang.Object base, which uses it
			/// together with ThresholdType to tell a plain wrapper apart from an instance of a C#
			/// subclass.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// The managed type recorded in _members; an instance whose GetType() differs from this
			/// value is a subclass.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java object; transfer says whether this wrapper takes over the
			/// given reference or leaves it with the caller. This is the only constructor, so
			/// managed code cannot create a new Java listener from this type directly.
			/// </summary>
			protected DefaultTransmitListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.dispatcher']/class[@name='CallbackDispatcher.DefaultTransmitListener']/method[@name='connectEnd' and count(parameter)=4 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='java.util.Map']]"
			[global::Android.Runtime.Register ("connectEnd", "(Lcom/fennenor/okdownload/DownloadTask;IILjava/util/Map;)V", "GetConnectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_Handler")]
			public virtual unsafe void ConnectEnd (global::Fennenor.OkDownloadLib.DownloadTask task, int blockIndex, int responseCode, global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> requestHeaderFields)
			{
				// Method key in the form name.descriptor: (DownloadTask, int, int, Map) returning
				// void, which must match the Java method exactly or the method-ID lookup fails.
				const string __id = "connectEnd.(Lcom/fennenor/okdownload/DownloadTask;IILjava/util/Map;)V";
				// Produces a local JNI reference to a java.util.Map for the header dictionary; it
				// must be freed in the finally block below.
				IntPtr native_requestHeaderFields = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.ToLocalJniHandle (requestHeaderFields);
				try {
					// Four slots, one per descriptor parameter and in the same order; the array
					// lives on the stack only for the duration of this call.
					JniArgumentValue* __args = stackalloc JniArgumentValue [4];
					// A null managed task is passed to Java as a null reference (IntPtr.Zero)
					// rather than raising here.
					__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
					__args [1] = new JniArgumentValue (blockIndex);
					__args [2] = new JniArgumentValue (responseCode);
					__args [3] = new JniArgumentValue (native_requestHeaderFields);
					// Invoked as a virtual Java call, so the call reaches whichever Java
					// implementation the object's runtime class supplies.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Runs even if the Java call throws, so the map's local reference does not
					// stay in the JNI local-reference table until the frame ends.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_requestHeaderFields);
				}
			}

			/// <summary>
			/// Holds the delegate Java calls into; keeping it in a static field keeps it from being
			/// garbage-collected while native code still holds its function pointer.
			/// </summary>
			static Delegate cb_connectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_;
#pragma warning disable 0169
			/// <summary>
			/// Named in the Register attribute's third argument; the runtime calls it when
			/// registering native methods for a managed subclass that overrides ConnectEnd.
			/// </summary>
			static Delegate GetConnectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_Handler ()
			{
				// Created on first request and reused afterwards. JNINativeWrapper.CreateDelegate
				// wraps the entry point so a managed exception raised inside it goes through the
				// runtime's unhandled-exception handling instead of unwinding through the JNI
				// frame.
				if (cb_connectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_ == null)
					cb_connectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, IntPtr>) n_ConnectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_);
				return cb_connectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_;
			}

			/// <summary>
			/// Native entry point: JNIEnv pointer, the Java this, then the descriptor's parameters
			/// in order. The delegate type above has the same six slots; any mismatch would feed
			/// the wrong values to each parameter.
			/// </summary>
			static void n_ConnectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, int blockIndex, int responseCode, IntPtr native_requestHeaderFields)
			{
				// Finds the managed peer for the Java this; DoNotTransfer because the reference
				// belongs to the calling Java frame and must not be deleted here.
				global::Fennenor.OkDownloadLib.Core.Dispatcher.CallbackDispatcher.DefaultTransmitListener __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Dispatcher.CallbackDispatcher.DefaultTransmitListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
				// Wraps the incoming Java map as a dictionary without owning the reference; a null
				// handle yields no dictionary.
				global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> requestHeaderFields = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.FromJniHandle (native_requestHeaderFields, JniHandleOwnership.DoNotTransfer);
				// Virtual call, so a C# override receives the callback with fully managed
				// arguments.
				__this.ConnectEnd (task, blockIndex, responseCode, requestHeaderFields);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.dispatcher']/class[@name='CallbackDispatcher.DefaultTransmitListener']/method[@name='connectStart' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='int'] and parameter[3][@type='java.util.Map']]"
			[global::Android.Runtime.Register ("connectStart", "(Lcom/fennenor/okdownload/DownloadTask;ILjava/util/Map;)V", "GetConnectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_Handler")]
			public virtual unsafe void ConnectStart (global::Fennenor.OkDownloadLib.DownloadTask task, int blockIndex, global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> requestHeaderFields)
			{
				const string __id = "connectStart.(Lcom/fennenor/okdownload/DownloadTask;ILjava/util/Map;)V";
				// Same ownership rule as ConnectEnd: a local map reference created here and
				// deleted in finally.
				IntPtr native_requestHeaderFields = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.ToLocalJniHandle (requestHeaderFields);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
					__args [1] = new JniArgumentValue (blockIndex);
					__args [2] = new JniArgumentValue (native_requestHeaderFields);
					// Same virtual JNI call path as ConnectEnd, with three arguments instead of
					// four.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_requestHeaderFields);
				}
			}

			/// <summary>
			/// Cached delegate for the connectStart override, kept alive by this static field.
			/// </summary>
			static Delegate cb_connectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_;
#pragma warning disable 0169
			/// <summary>
			/// Lazily supplies the delegate whose five-slot signature matches n_ConnectStart.
			/// </summary>
			static Delegate GetConnectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_Handler ()
			{
				if (cb_connectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_ == null)
					cb_connectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_ConnectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_);
				return cb_connectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_;
			}

			/// <summary>
			/// Receives JNIEnv, this, task handle, block index and header-map handle from Java.
			/// </summary>
			static void n_ConnectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, int blockIndex, IntPtr native_requestHeaderFields)
			{
				global::Fennenor.OkDownloadLib.Core.Dispatcher.CallbackDispatcher.DefaultTransmitListener __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Dispatcher.CallbackDispatcher.DefaultTransmitListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
				// Header map wrapped without ownership; the Java caller keeps the reference.
				global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> requestHeaderFields = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.FromJniHandle (native_requestHeaderFields, JniHandleOwnership.DoNotTransfer);
				// Hands the callback to the managed, possibly overridden, ConnectStart.
				__this.ConnectStart (task, blockIndex, requestHeaderFields);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.dispatcher']/class[@name='CallbackDispatcher.DefaultTransmitListener']/method[@name='connectTrialEnd' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='int'] and parameter[3][@type='java.util.Map']]"
			[global::Android.Runtime.Register ("connectTrialEnd", "(Lcom/fennenor/okdownload/DownloadTask;ILjava/util/Map;)V", "GetConnectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_Handler")]
			public virtual unsafe void ConnectTrialEnd (global::Fennenor.OkDownloadLib.DownloadTask task, int responseCode, global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> headerFields)
			{
				// Here the int in the descriptor is a response code, not a block index, and the
				// map is the response header fields.
				const string __id = "connectTrialEnd.(Lcom/fennenor/okdownload/DownloadTask;ILjava/util/Map;)V";
				// Local map reference for the header fields, released in the finally below.
				IntPtr native_headerFields = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.ToLocalJniHandle (headerFields);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
					__args [1] = new JniArgumentValue (responseCode);
					// Slot order follows the descriptor: task, responseCode, headers.
					__args [2] = new JniArgumentValue (native_headerFields);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Frees the map reference whether or not the Java call succeeded.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_headerFields);
				}
			}

			/// <summary>
			/// Delegate cache for the connectTrialEnd override.
			/// </summary>
			static Delegate cb_connectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_;
#pragma warning disable 0169
			/// <summary>
			/// Builds the wrapper once; later registrations get the same instance.
			/// </summary>
			static Delegate GetConnectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_Handler ()
			{
				if (cb_connectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_ == null)
					cb_connectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_ConnectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_);
				return cb_connectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_;
			}

			/// <summary>
			/// Parameter order mirrors the descriptor (task, int, Map) after the JNIEnv and this
			/// pointers.
			/// </summary>
			static void n_ConnectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, int responseCode, IntPtr native_headerFields)
			{
				global::Fennenor.OkDownloadLib.Core.Dispatcher.CallbackDispatcher.DefaultTransmitListener __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Dispatcher.CallbackDispatcher.DefaultTransmitListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
				// Wraps the headers as a dictionary view over the Java map without deleting its
				// reference.
				global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> headerFields = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.FromJniHandle (native_headerFields, JniHandleOwnership.DoNotTransfer);
				__this.ConnectTrialEnd (task, responseCode, headerFields);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.dispatcher']/class[@name='CallbackDispatcher.DefaultTransmitListener']/method[@name='connectTrialStart' and count(parameter)=2 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='java.util.Map']]"
			[global::Android.Runtime.Register ("connectTrialStart", "(Lcom/fennenor/okdownload/DownloadTask;Ljava/util/Map;)V", "GetConnectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_Handler")]
			public virtual unsafe void ConnectTrialStart (global::Fennenor.OkDownloadLib.DownloadTask task, global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> headerFields)
			{
				// Two parameters only, task and header map, so the descriptor has no int.
				const string __id = "connectTrialStart.(Lcom/fennenor/okdownload/DownloadTask;Ljava/util/Map;)V";
				IntPtr native_headerFields = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.ToLocalJniHandle (headerFields);
				try {
					// Two slots for the two descriptor parameters.
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
					__args [1] = new JniArgumentValue (native_headerFields);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Only the map needed a created reference; the task handle is borrowed from
					// the managed wrapper and is not deleted.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_headerFields);
				}
			}

			/// <summary>
			/// Delegate cache for the connectTrialStart override.
			/// </summary>
			static Delegate cb_connectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_;
#pragma warning disable 0169
			/// <summary>
			/// Four-slot delegate: JNIEnv, this, task, headers.
			/// </summary>
			static Delegate GetConnectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_Handler ()
			{
				if (cb_connectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_ == null)
					cb_connectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_ConnectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_);
				return cb_connectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_;
			}

			/// <summary>
			/// Called from Java when a C# subclass overrides ConnectTrialStart.
			/// </summary>
			static void n_ConnectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, IntPtr native_headerFields)
			{
				global::Fennenor.OkDownloadLib.Core.Dispatcher.CallbackDispatcher.DefaultTransmitListener __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Dispatcher.CallbackDispatcher.DefaultTransmitListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
				// Null header handle from Java becomes a null dictionary here.
				global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> headerFields = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.FromJniHandle (native_headerFields, JniHandleOwnership.DoNotTransfer);
				__this.ConnectTrialStart (task, headerFields);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.dispatcher']/class[@name='CallbackDispatcher.DefaultTransmitListener']/method[@name='downloadFromBeginning' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='com.fennenor.okdownload.core.breakpoint.BreakpointInfo'] and parameter[3][@type='com.fennenor.okdownload.core.cause.ResumeFailedCause']]"
			[global::Android.Runtime.Register ("downloadFromBeginning", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;)V", "GetDownloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_Handler")]
			public virtual unsafe void DownloadFromBeginning (global::Fennenor.OkDownloadLib.DownloadTask task, global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo info, global::Fennenor.OkDownloadLib.Core.Cause.ResumeFailedCause cause)
			{
				// No try/finally in this method: every argument is a handle already owned by a
				// managed wrapper, so nothing is created that would need deleting.
				const string __id = "downloadFromBeginning.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
				// A null BreakpointInfo is sent to Java as a null reference.
				__args [1] = new JniArgumentValue ((info == null) ? IntPtr.Zero : ((global::Java.Lang.Object) info).Handle);
				// The resume-failure cause is passed by handle, or as null when absent.
				__args [2] = new JniArgumentValue ((cause == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cause).Handle);
				// Virtual void call with the three object handles in descriptor order.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			/// <summary>
			/// Delegate cache for the downloadFromBeginning override.
			/// </summary>
			static Delegate cb_downloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_;
#pragma warning disable 0169
			/// <summary>
			/// Creates the five-slot delegate on first use.
			/// </summary>
			static Delegate GetDownloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_Handler ()
			{
				if (cb_downloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_ == null)
					cb_downloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_DownloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_);
				return cb_downloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_;
			}

			/// <summary>
			/// Three object handles arrive after JNIEnv and this; each is wrapped separately below.
			/// </summary>
			static void n_DownloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, IntPtr native_info, IntPtr native_cause)
			{
				global::Fennenor.OkDownloadLib.Core.Dispatcher.CallbackDispatcher.DefaultTransmitListener __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Dispatcher.CallbackDispatcher.DefaultTransmitListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
				// Wraps the breakpoint handle without ownership; a zero handle yields null.
				global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo info = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo> (native_info, JniHandleOwnership.DoNotTransfer);
				// Same borrowed wrapping for the cause object.
				global::Fennenor.OkDownloadLib.Core.Cause.ResumeFailedCause cause = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Cause.ResumeFailedCause> (native_cause, JniHandleOwnership.DoNotTransfer);
				__this.DownloadFromBeginning (task, info, cause);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.dispatcher']/class[@name='CallbackDispatcher.DefaultTransmitListener']/method[@name='downloadFromBreakpoint' and count(parameter)=2 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='com.fennenor.okdownload.core.breakpoint.BreakpointInfo']]"
			[global::Android.Runtime.Register ("downloadFromBreakpoint", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)V", "GetDownloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Handler")]
			public virtual unsafe void DownloadFromBreakpoint (global::Fennenor.OkDownloadLib.DownloadTask task, global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo info)
			{
				// Two object parameters, task and breakpoint info, and a void result.
				const string __id = "downloadFromBreakpoint.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)V";
				// Two slots matching the descriptor's parameter count.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
				// Null info becomes a Java null, as for the task.
				__args [1] = new JniArgumentValue ((info == null) ? IntPtr.Zero : ((global::Java.Lang.Object) info).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			/// <summary>
			/// Delegate cache for the downloadFromBreakpoint override.
			/// </summary>
			static Delegate cb_downloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
#pragma warning disable 0169
			static Delegate GetDownloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Handler ()
			{
				// Lazily created delegate typed as (JNIEnv, this, task, info).
				if (cb_downloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ == null)
					cb_downloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_DownloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_);
				return cb_downloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
			}

			/// <summary>
			/// Java-to-managed entry for the downloadFromBreakpoint callback.
			/// </summary>
			static void n_DownloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, IntPtr native_info)
			{
				global::Fennenor.OkDownloadLib.Core.Dispatcher.CallbackDispatcher.DefaultTransmitListener __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Dispatcher.CallbackDispatcher.DefaultTransmitListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
				// Info wrapped as a borrowed reference before the managed call.
				global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo info = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo> (native_info, JniHandleOwnership.DoNotTransfer);
				__this.DownloadFromBreakpoint (task, info);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.dispatcher']/class[@name='CallbackDispatcher.DefaultTransmitListener']/method[@name='fetchEnd' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='int'] and parameter[3][@type='long']]"
			[global::Android.Runtime.Register ("fetchEnd", "(Lcom/fennenor/okdownload/DownloadTask;IJ)V", "GetFetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJHandler")]
			public virtual unsafe void FetchEnd (global::Fennenor.OkDownloadLib.DownloadTask task, int blockIndex, long contentLength)
			{
				// Descriptor parameters decode as DownloadTask, I = int blockIndex, J = long
				// contentLength, V = void result.
				const string __id = "fetchEnd.(Lcom/fennenor/okdownload/DownloadTask;IJ)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
				__args [1] = new JniArgumentValue (blockIndex);
				// Stored as a 64-bit JNI long, so content lengths above 2,147,483,647 bytes are
				// passed without truncation.
				__args [2] = new JniArgumentValue (contentLength);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			/// <summary>
			/// Delegate cache for the fetchEnd override.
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
			/// Primitive arguments arrive by value and need no wrapping; only the task handle is
			/// converted.
			/// </summary>
			static void n_FetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, int blockIndex, long contentLength)
			{
				global::Fennenor.OkDownloadLib.Core.Dispatcher.CallbackDispatcher.DefaultTransmitListener __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Dispatcher.CallbackDispatcher.DefaultTransmitListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
				__this.FetchEnd (task, blockIndex, contentLength);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.dispatcher']/class[@name='CallbackDispatcher.DefaultTransmitListener']/method[@name='fetchProgress' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='int'] and parameter[3][@type='long']]"
			[global::Android.Runtime.Register ("fetchProgress", "(Lcom/fennenor/okdownload/DownloadTask;IJ)V", "GetFetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJHandler")]
			public virtual unsafe void FetchProgress (global::Fennenor.OkDownloadLib.DownloadTask task, int blockIndex, long increaseBytes)
			{
				// Same IJ descriptor shape as fetchEnd; here the long is a byte increment rather
				// than a length.
				const string __id = "fetchProgress.(Lcom/fennenor/okdownload/DownloadTask;IJ)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
				__args [1] = new JniArgumentValue (blockIndex);
				// The increment travels as a 64-bit value in the third slot.
				__args [2] = new JniArgumentValue (increaseBytes);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			/// <summary>
			/// Delegate cache for the fetchProgress override.
			/// </summary>
			static Delegate cb_fetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJ;
#pragma warning disable 0169
			static Delegate GetFetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJHandler ()
			{
				// Built once, then returned to every later registration.
				if (cb_fetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJ == null)
					cb_fetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, long>) n_FetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJ);
				return cb_fetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJ;
			}

			/// <summary>
			/// Entry point that passes the block index and byte increment through unchanged to the
			/// managed method.
			/// </summary>
			static void n_FetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, int blockIndex, long increaseBytes)
			{
				global::Fennenor.OkDownloadLib.Core.Dispatcher.CallbackDispatcher.DefaultTransmitListener __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Dispatcher.CallbackDispatcher.DefaultTransmitListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
				__this.FetchProgress (task, blockIndex, increaseBytes);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.dispatcher']/class[@name='CallbackDispatcher.DefaultTransmitListener']/method[@name='fetchStart' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='int'] and parameter[3][@type='long']]"
			[global::Android.Runtime.Register ("fetchStart", "(Lcom/fennenor/okdownload/DownloadTask;IJ)V", "GetFetchStart_Lcom_fennenor_okdownload_DownloadTask_IJHandler")]
			public virtual unsafe void FetchStart (global::Fennenor.OkDownloadLib.DownloadTask task, int blockIndex, long contentLength)
			{
				// Same (task, int, long) shape as fetchEnd and fetchProgress; only the method name
				// differs in the key.
				const string __id = "fetchStart.(Lcom/fennenor/okdownload/DownloadTask;IJ)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
				__args [1] = new JniArgumentValue (blockIndex);
				__args [2] = new JniArgumentValue (contentLength);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			/// <summary>
			/// Delegate cache for the fetchStart override.
			/// </summary>
			static Delegate cb_fetchStart_Lcom_fennenor_okdownload_DownloadTask_IJ;
#pragma warning disable 0169
			static Delegate GetFetchStart_Lcom_fennenor_okdownload_DownloadTask_IJHandler ()
			{
				// Lazily created delegate matching n_FetchStart's five parameters.
				if (cb_fetchStart_Lcom_fennenor_okdownload_DownloadTask_IJ == null)
					cb_fetchStart_Lcom_fennenor_okdownload_DownloadTask_IJ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, long>) n_FetchStart_Lcom_fennenor_okdownload_DownloadTask_IJ);
				return cb_fetchStart_Lcom_fennenor_okdownload_DownloadTask_IJ;
			}

			/// <summary>
			/// Java-to-managed entry for fetchStart.
			/// </summary>
			static void n_FetchStart_Lcom_fennenor_okdownload_DownloadTask_IJ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, int blockIndex, long contentLength)
			{
				global::Fennenor.OkDownloadLib.Core.Dispatcher.CallbackDispatcher.DefaultTransmitListener __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Dispatcher.CallbackDispatcher.DefaultTransmitListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
				__this.FetchStart (task, blockIndex, contentLength);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.dispatcher']/class[@name='CallbackDispatcher.DefaultTransmitListener']/method[@name='taskEnd' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='com.fennenor.okdownload.core.cause.EndCause'] and parameter[3][@type='java.lang.Exception']]"
			[global::Android.Runtime.Register ("taskEnd", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;)V", "GetTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Handler")]
			public virtual unsafe void TaskEnd (global::Fennenor.OkDownloadLib.DownloadTask task, global::Fennenor.OkDownloadLib.Core.Cause.EndCause cause, global::Java.Lang.Exception realCause)
			{
				// Descriptor takes the task, an EndCause object and a java.lang.Exception.
				const string __id = "taskEnd.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
				__args [1] = new JniArgumentValue ((cause == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cause).Handle);
				// The exception's handle comes through its Throwable base; a null exception
				// reaches Java as null.
				__args [2] = new JniArgumentValue ((realCause == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) realCause).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			/// <summary>
			/// Delegate cache for the taskEnd override.
			/// </summary>
			static Delegate cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_;
#pragma warning disable 0169
			static Delegate GetTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Handler ()
			{
				// Five-slot delegate: JNIEnv, this, task, cause, exception.
				if (cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_ == null)
					cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_TaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_);
				return cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_;
			}

			/// <summary>
			/// Java-to-managed entry for taskEnd.
			/// </summary>
			static void n_TaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, IntPtr native_cause, IntPtr native_realCause)
			{
				global::Fennenor.OkDownloadLib.Core.Dispatcher.CallbackDispatcher.DefaultTransmitListener __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Dispatcher.CallbackDispatcher.DefaultTransmitListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
				global::Fennenor.OkDownloadLib.Core.Cause.EndCause cause = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Cause.EndCause> (native_cause, JniHandleOwnership.DoNotTransfer);
				// Wraps the Java exception as a managed Java.Lang.Exception without owning the
				// reference; a zero handle gives null.
				global::Java.Lang.Exception realCause = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_realCause, JniHandleOwnership.DoNotTransfer);
				__this.TaskEnd (task, cause, realCause);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.dispatcher']/class[@name='CallbackDispatcher.DefaultTransmitListener']/method[@name='taskStart' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.DownloadTask']]"
			[global::Android.Runtime.Register ("taskStart", "(Lcom/fennenor/okdownload/DownloadTask;)V", "GetTaskStart_Lcom_fennenor_okdownload_DownloadTask_Handler")]
			public virtual unsafe void TaskStart (global::Fennenor.OkDownloadLib.DownloadTask task)
			{
				// Single-parameter callback taking only the task.
				const string __id = "taskStart.(Lcom/fennenor/okdownload/DownloadTask;)V";
				// One slot, for the task handle or a Java null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			/// <summary>
			/// Delegate cache for the taskStart override.
			/// </summary>
			static Delegate cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_;
#pragma warning disable 0169
			static Delegate GetTaskStart_Lcom_fennenor_okdownload_DownloadTask_Handler ()
			{
				// Smallest delegate shape here: JNIEnv, this and one object handle.
				if (cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_ == null)
					cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_TaskStart_Lcom_fennenor_okdownload_DownloadTask_);
				return cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_;
			}

			/// <summary>
			/// Java-to-managed entry for taskStart.
			/// </summary>
			static void n_TaskStart_Lcom_fennenor_okdownload_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task)
			{
				global::Fennenor.OkDownloadLib.Core.Dispatcher.CallbackDispatcher.DefaultTransmitListener __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Dispatcher.CallbackDispatcher.DefaultTransmitListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
				__this.TaskStart (task);
			}
#pragma warning restore 0169
		}

		/// <summary>
		/// Peer-member table for the outer dispatcher class, separate from the nested listener's
		/// table and keyed by the outer JNI class name.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/dispatcher/CallbackDispatcher", typeof (CallbackDispatcher));

		/// <summary>
		/// JNI class handle for the dispatcher, hiding the inherited class_ref.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Routes this instance's JNI calls through the dispatcher's member table.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Dispatcher class handle given to the base type for its subclass check.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed binding type that GetType() is compared against.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java dispatcher; transfer decides who owns the reference.
		/// </summary>
		protected CallbackDispatcher (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fennenor.okdownload.core.dispatcher']/class[@name='CallbackDispatcher']/constructor[@name='CallbackDispatcher' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe CallbackDispatcher () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle is already set when the runtime builds this managed object for a Java
			// object that already exists; returning here keeps a second Java object from being
			// created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Key for the Java no-argument constructor.
			const string __id = "()V";
				// Passes the runtime type so that a C# subclass gets an instance of its own Java
				// class rather than of the bound class.
				JniObjectReference __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// Takes over the local reference from StartCreateInstance; the object keeps its own
			// reference and the local one is released.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor once the handle is attached, so any Java-to-managed calls
			// made during construction find this peer.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.dispatcher']/class[@name='CallbackDispatcher']/method[@name='dispatch' and count(parameter)=0]"
		[global::Android.Runtime.Register ("dispatch", "()Lcom/fennenor/okdownload/DownloadListener;", "GetDispatchHandler")]
		public virtual unsafe global::Fennenor.OkDownloadLib.IDownloadListener Dispatch ()
		{
			// Descriptor has no parameters and returns a Java listener object.
			const string __id = "dispatch.()Lcom/fennenor/okdownload/DownloadListener;";
			try {
				// The returned local reference is handed to GetObject with TransferLocalRef, so
				// the wrapper owns and releases it; a null result gives null.
				return global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.IDownloadListener> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for a managed override of Dispatch.
		/// </summary>
		static Delegate cb_dispatch;
#pragma warning disable 0169
		static Delegate GetDispatchHandler ()
		{
			// Func rather than Action because this entry point returns a handle to Java.
			if (cb_dispatch == null)
				cb_dispatch = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Dispatch);
			return cb_dispatch;
		}

		/// <summary>
		/// Java-to-managed entry for dispatch; its return value is the JNI handle of the listener.
		/// </summary>
		static IntPtr n_Dispatch (IntPtr jnienv, IntPtr native__this)
		{
			global::Fennenor.OkDownloadLib.Core.Dispatcher.CallbackDispatcher __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Dispatcher.CallbackDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Produces a new local reference for the managed result that Java receives, or a zero
			// handle for null.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Dispatch ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.dispatcher']/class[@name='CallbackDispatcher']/method[@name='endTasks' and count(parameter)=3 and parameter[1][@type='java.util.Collection&lt;com.fennenor.okdownload.DownloadTask&gt;'] and parameter[2][@type='java.util.Collection&lt;com.fennenor.okdownload.DownloadTask&gt;'] and parameter[3][@type='java.util.Collection&lt;com.fennenor.okdownload.DownloadTask&gt;']]"
		[global::Android.Runtime.Register ("endTasks", "(Ljava/util/Collection;Ljava/util/Collection;Ljava/util/Collection;)V", "GetEndTasks_Ljava_util_Collection_Ljava_util_Collection_Ljava_util_Collection_Handler")]
		public virtual unsafe void EndTasks (global::System.Collections.Generic.ICollection<global::Fennenor.OkDownloadLib.DownloadTask> completedTaskCollection, global::System.Collections.Generic.ICollection<global::Fennenor.OkDownloadLib.DownloadTask> sameTaskConflictCollection, global::System.Collections.Generic.ICollection<global::Fennenor.OkDownloadLib.DownloadTask> fileBusyCollection)
		{
			// Three collection parameters: completed tasks, same-task conflicts and file-busy
			// tasks.
			const string __id = "endTasks.(Ljava/util/Collection;Ljava/util/Collection;Ljava/util/Collection;)V";
			// Each collection is turned into its own local java.util.Collection reference before
			// the call.
			IntPtr native_completedTaskCollection = global::Android.Runtime.JavaCollection<global::Fennenor.OkDownloadLib.DownloadTask>.ToLocalJniHandle (completedTaskCollection);
			IntPtr native_sameTaskConflictCollection = global::Android.Runtime.JavaCollection<global::Fennenor.OkDownloadLib.DownloadTask>.ToLocalJniHandle (sameTaskConflictCollection);
			IntPtr native_fileBusyCollection = global::Android.Runtime.JavaCollection<global::Fennenor.OkDownloadLib.DownloadTask>.ToLocalJniHandle (fileBusyCollection);
			try {
				// Slots follow the parameter order; swapping two collections would report tasks
				// under the wrong outcome.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_completedTaskCollection);
				__args [1] = new JniArgumentValue (native_sameTaskConflictCollection);
				__args [2] = new JniArgumentValue (native_fileBusyCollection);
				// Virtual void call carrying the three collection references.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// All three local references are freed in finally, whether or not the call
				// succeeded.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_completedTaskCollection);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_sameTaskConflictCollection);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_fileBusyCollection);
			}
		}

		/// <summary>
		/// Delegate cache for an EndTasks override.
		/// </summary>
		static Delegate cb_endTasks_Ljava_util_Collection_Ljava_util_Collection_Ljava_util_Collection_;
#pragma warning disable 0169
		static Delegate GetEndTasks_Ljava_util_Collection_Ljava_util_Collection_Ljava_util_Collection_Handler ()
		{
			// Five-slot delegate: JNIEnv, this and three collection handles.
			if (cb_endTasks_Ljava_util_Collection_Ljava_util_Collection_Ljava_util_Collection_ == null)
				cb_endTasks_Ljava_util_Collection_Ljava_util_Collection_Ljava_util_Collection_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_EndTasks_Ljava_util_Collection_Ljava_util_Collection_Ljava_util_Collection_);
			return cb_endTasks_Ljava_util_Collection_Ljava_util_Collection_Ljava_util_Collection_;
		}

		/// <summary>
		/// Java-to-managed entry for endTasks.
		/// </summary>
		static void n_EndTasks_Ljava_util_Collection_Ljava_util_Collection_Ljava_util_Collection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_completedTaskCollection, IntPtr native_sameTaskConflictCollection, IntPtr native_fileBusyCollection)
		{
			global::Fennenor.OkDownloadLib.Core.Dispatcher.CallbackDispatcher __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Dispatcher.CallbackDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Each incoming Java collection is wrapped as an ICollection without taking over its
			// reference.
			global::System.Collections.Generic.ICollection<global::Fennenor.OkDownloadLib.DownloadTask> completedTaskCollection = global::Android.Runtime.JavaCollection<global::Fennenor.OkDownloadLib.DownloadTask>.FromJniHandle (native_completedTaskCollection, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.ICollection<global::Fennenor.OkDownloadLib.DownloadTask> sameTaskConflictCollection = global::Android.Runtime.JavaCollection<global::Fennenor.OkDownloadLib.DownloadTask>.FromJniHandle (native_sameTaskConflictCollection, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.ICollection<global::Fennenor.OkDownloadLib.DownloadTask> fileBusyCollection = global::Android.Runtime.JavaCollection<global::Fennenor.OkDownloadLib.DownloadTask>.FromJniHandle (native_fileBusyCollection, JniHandleOwnership.DoNotTransfer);
			// Passes the three wrapped collections to the possibly overridden EndTasks.
			__this.EndTasks (completedTaskCollection, sameTaskConflictCollection, fileBusyCollection);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.dispatcher']/class[@name='CallbackDispatcher']/method[@name='endTasksWithCanceled' and count(parameter)=1 and parameter[1][@type='java.util.Collection&lt;com.fennenor.okdownload.DownloadTask&gt;']]"
		[global::Android.Runtime.Register ("endTasksWithCanceled", "(Ljava/util/Collection;)V", "GetEndTasksWithCanceled_Ljava_util_Collection_Handler")]
		public virtual unsafe void EndTasksWithCanceled (global::System.Collections.Generic.ICollection<global::Fennenor.OkDownloadLib.DownloadTask> canceledCollection)
		{
			// Single collection parameter for the canceled tasks.
			const string __id = "endTasksWithCanceled.(Ljava/util/Collection;)V";
			// Local collection reference created for the call and freed below.
			IntPtr native_canceledCollection = global::Android.Runtime.JavaCollection<global::Fennenor.OkDownloadLib.DownloadTask>.ToLocalJniHandle (canceledCollection);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_canceledCollection);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Releases the collection reference even if the Java call throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_canceledCollection);
			}
		}

		/// <summary>
		/// Delegate cache for an EndTasksWithCanceled override.
		/// </summary>
		static Delegate cb_endTasksWithCanceled_Ljava_util_Collection_;
#pragma warning disable 0169
		static Delegate GetEndTasksWithCanceled_Ljava_util_Collection_Handler ()
		{
			// Built once, with JNIEnv, this and one collection handle.
			if (cb_endTasksWithCanceled_Ljava_util_Collection_ == null)
				cb_endTasksWithCanceled_Ljava_util_Collection_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_EndTasksWithCanceled_Ljava_util_Collection_);
			return cb_endTasksWithCanceled_Ljava_util_Collection_;
		}

		/// <summary>
		/// Java-to-managed entry for endTasksWithCanceled.
		/// </summary>
		static void n_EndTasksWithCanceled_Ljava_util_Collection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_canceledCollection)
		{
			global::Fennenor.OkDownloadLib.Core.Dispatcher.CallbackDispatcher __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Dispatcher.CallbackDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Collection wrapped without ownership, then passed to the managed method.
			global::System.Collections.Generic.ICollection<global::Fennenor.OkDownloadLib.DownloadTask> canceledCollection = global::Android.Runtime.JavaCollection<global::Fennenor.OkDownloadLib.DownloadTask>.FromJniHandle (native_canceledCollection, JniHandleOwnership.DoNotTransfer);
			__this.EndTasksWithCanceled (canceledCollection);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.dispatcher']/class[@name='CallbackDispatcher']/method[@name='endTasksWithError' and count(parameter)=2 and parameter[1][@type='java.util.Collection&lt;com.fennenor.okdownload.DownloadTask&gt;'] and parameter[2][@type='java.lang.Exception']]"
		[global::Android.Runtime.Register ("endTasksWithError", "(Ljava/util/Collection;Ljava/lang/Exception;)V", "GetEndTasksWithError_Ljava_util_Collection_Ljava_lang_Exception_Handler")]
		public virtual unsafe void EndTasksWithError (global::System.Collections.Generic.ICollection<global::Fennenor.OkDownloadLib.DownloadTask> errorCollection, global::Java.Lang.Exception realCause)
		{
			// Takes the failed tasks and the exception that caused the failure.
			const string __id = "endTasksWithError.(Ljava/util/Collection;Ljava/lang/Exception;)V";
			// Only the collection needs a created local reference; the exception handle is
			// borrowed.
			IntPtr native_errorCollection = global::Android.Runtime.JavaCollection<global::Fennenor.OkDownloadLib.DownloadTask>.ToLocalJniHandle (errorCollection);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_errorCollection);
				// Exception passed through its Throwable handle, or as a Java null when none is
				// given.
				__args [1] = new JniArgumentValue ((realCause == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) realCause).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees just the collection reference; the exception's handle stays owned by its
				// wrapper.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_errorCollection);
			}
		}

		/// <summary>
		/// Delegate cache for an EndTasksWithError override.
		/// </summary>
		static Delegate cb_endTasksWithError_Ljava_util_Collection_Ljava_lang_Exception_;
#pragma warning disable 0169
		static Delegate GetEndTasksWithError_Ljava_util_Collection_Ljava_lang_Exception_Handler ()
		{
			// Four-slot delegate: JNIEnv, this, collection and exception.
			if (cb_endTasksWithError_Ljava_util_Collection_Ljava_lang_Exception_ == null)
				cb_endTasksWithError_Ljava_util_Collection_Ljava_lang_Exception_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_EndTasksWithError_Ljava_util_Collection_Ljava_lang_Exception_);
			return cb_endTasksWithError_Ljava_util_Collection_Ljava_lang_Exception_;
		}

		/// <summary>
		/// Java-to-managed entry for endTasksWithError.
		/// </summary>
		static void n_EndTasksWithError_Ljava_util_Collection_Ljava_lang_Exception_ (IntPtr jnienv, IntPtr native__this, IntPtr native_errorCollection, IntPtr native_realCause)
		{
			global::Fennenor.OkDownloadLib.Core.Dispatcher.CallbackDispatcher __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Dispatcher.CallbackDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.ICollection<global::Fennenor.OkDownloadLib.DownloadTask> errorCollection = global::Android.Runtime.JavaCollection<global::Fennenor.OkDownloadLib.DownloadTask>.FromJniHandle (native_errorCollection, JniHandleOwnership.DoNotTransfer);
			// Exception wrapped without ownership; a zero handle yields null.
			global::Java.Lang.Exception realCause = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_realCause, JniHandleOwnership.DoNotTransfer);
			__this.EndTasksWithError (errorCollection, realCause);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.dispatcher']/class[@name='CallbackDispatcher']/method[@name='isFetchProcessMoment' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.DownloadTask']]"
		[global::Android.Runtime.Register ("isFetchProcessMoment", "(Lcom/fennenor/okdownload/DownloadTask;)Z", "GetIsFetchProcessMoment_Lcom_fennenor_okdownload_DownloadTask_Handler")]
		public virtual unsafe bool IsFetchProcessMoment (global::Fennenor.OkDownloadLib.DownloadTask task)
		{
			// Descriptor ends in Z, a Java boolean result.
			const string __id = "isFetchProcessMoment.(Lcom/fennenor/okdownload/DownloadTask;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
			// The Java boolean comes back as a C# bool directly; there is no reference to release.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for an IsFetchProcessMoment override.
		/// </summary>
		static Delegate cb_isFetchProcessMoment_Lcom_fennenor_okdownload_DownloadTask_;
#pragma warning disable 0169
		static Delegate GetIsFetchProcessMoment_Lcom_fennenor_okdownload_DownloadTask_Handler ()
		{
			// Func ending in bool so the override's answer is returned to Java.
			if (cb_isFetchProcessMoment_Lcom_fennenor_okdownload_DownloadTask_ == null)
				cb_isFetchProcessMoment_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsFetchProcessMoment_Lcom_fennenor_okdownload_DownloadTask_);
			return cb_isFetchProcessMoment_Lcom_fennenor_okdownload_DownloadTask_;
		}

		/// <summary>
		/// Java-to-managed entry whose bool result becomes the return value of the Java call.
		/// </summary>
		static bool n_IsFetchProcessMoment_Lcom_fennenor_okdownload_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task)
		{
			global::Fennenor.OkDownloadLib.Core.Dispatcher.CallbackDispatcher __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Dispatcher.CallbackDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			// Result of the managed, possibly overridden, check, returned unchanged to the Java
			// caller.
			bool __ret = __this.IsFetchProcessMoment (task);
			return __ret;
		}
#pragma warning restore 0169
	}
}
