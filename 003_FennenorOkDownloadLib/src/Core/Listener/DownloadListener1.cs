/*
 * Lets .NET code subclass and call an abstract Java download-listener class through JNI, in both
 * directions. Calls made from .NET look up the Java method in the shared static _members table by
 * a "name.signature" key, put the arguments in a stack array as JNI handles or primitives, and
 * invoke the Java method. Calls made from Java reach the static n_ methods, which wrap the raw
 * handles as managed objects and forward them to the instance member. A .NET subclass must
 * implement the five abstract callbacks and may override the virtual ones. The constructor creates
 * or adopts the Java instance that every call is made on.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Fennenor.OkDownloadLib.Core.Listener
{
	// Metadata.xml XPath class reference: path="/android-api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener1']"
	[global::Android.Runtime.Register("com/fennenor/okdownload/core/listener/DownloadListener1", DoNotGenerateAcw=true)]
	public abstract class DownloadListener1 : global::Java.Lang.Object, IDownloadListener, global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener1Assist.IListener1Callback, global::Fennenor.OkDownloadLib.Core.Listener.Assist.IListenerAssist
	{

		/// <summary>
		/// Calls the Java class's own three-argument taskEnd. The Register entry has no connector,
		/// so Java calls with this signature are never routed to managed code. The method is not
		/// virtual, so a subclass cannot replace it.
		/// </summary>
		[global::Android.Runtime.Register ("taskEnd", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;)V", "")]
		public unsafe void TaskEnd (DownloadTask task, global::Fennenor.OkDownloadLib.Core.Cause.EndCause cause, global::Java.Lang.Exception realCause)
		{
			const string __id = "taskEnd.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;)V";
			
			try {
				// The argument array lives on the stack, so nothing is allocated on the heap. It
				// is valid only until this method returns, which is long enough because the call
				// below finishes synchronously.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null managed argument becomes IntPtr.Zero, which Java receives as null.
				// Otherwise the wrapped object's existing JNI handle is passed, and ownership does
				// not change.
				__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
				__args [1] = new JniArgumentValue ((cause == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cause).Handle);
				__args [2] = new JniArgumentValue ((realCause == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) realCause).Handle);
				// The nonvirtual invoke runs the implementation declared on this Java class, even
				// when the Java object is a subclass that overrides taskEnd.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Forwards to the Java class's own one-argument taskStart, in the same way as the
		/// three-argument TaskEnd. It has no connector and is not virtual, so it cannot be
		/// overridden from .NET.
		/// </summary>
		[global::Android.Runtime.Register ("taskStart", "(Lcom/fennenor/okdownload/DownloadTask;)V", "")]
		public unsafe void TaskStart (DownloadTask task)
		{
			const string __id = "taskStart.(Lcom/fennenor/okdownload/DownloadTask;)V";
			
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Subclasses must implement this. Java reaches it through n_Connected_…, found by the
		/// connector name in the third Register argument. The descriptor (…;IJJ)V maps to a task,
		/// an int blockCount, two longs for currentOffset and totalLength, and a void return.
		/// </summary>
		[Register ("connected", "(Lcom/fennenor/okdownload/DownloadTask;IJJ)V", "GetConnected_Lcom_fennenor_okdownload_DownloadTask_IJJHandler")]
		public abstract void Connected (DownloadTask task, int blockCount, long currentOffset, long totalLength);

		/// <summary>
		/// Abstract callback reached from Java through n_Progress_…. The descriptor JJ carries the
		/// two 64-bit values currentOffset and totalLength unchanged, so sizes above 2 GB are not
		/// truncated.
		/// </summary>
		[Register ("progress", "(Lcom/fennenor/okdownload/DownloadTask;JJ)V", "GetProgress_Lcom_fennenor_okdownload_DownloadTask_JJHandler")]
		public abstract void Progress (DownloadTask task, long currentOffset, long totalLength);

		/// <summary>
		/// Abstract callback reached from Java through n_Retry_…. Java passes the task and a
		/// ResumeFailedCause object, and each handle is wrapped before this override runs.
		/// </summary>
		[Register ("retry", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;)V", "GetRetry_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_Handler")]
		public abstract void Retry (DownloadTask task, global::Fennenor.OkDownloadLib.Core.Cause.ResumeFailedCause cause);

		/// <summary>
		/// Four-argument overload that subclasses must implement. Java calls it through
		/// n_TaskEnd_…, which wraps the task, the end cause, the exception and the Listener1Model.
		/// Unlike the three-argument TaskEnd above, this overload does receive Java calls.
		/// </summary>
		[Register ("taskEnd", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;Lcom/fennenor/okdownload/core/listener/assist/Listener1Assist$Listener1Model;)V", "GetTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_Handler")]
		public abstract void TaskEnd (DownloadTask task, global::Fennenor.OkDownloadLib.Core.Cause.EndCause cause, Java.Lang.Exception realCause, global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener1Assist.Listener1Model model);

		/// <summary>
		/// Two-argument overload that subclasses must implement. Java reaches it through
		/// n_TaskStart_…, which wraps the task and its Listener1Model.
		/// </summary>
		[Register ("taskStart", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/listener/assist/Listener1Assist$Listener1Model;)V", "GetTaskStart_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_Handler")]
		public abstract void TaskStart (DownloadTask task, global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener1Assist.Listener1Model model);

		/// <summary>
		/// Caches the marshalling delegate so it is created at most once per process. Keeping it in
		/// a static field also stops the garbage collector from freeing a delegate that native code
		/// still points to.
		/// </summary>
		static Delegate? cb_isAlwaysRecoverAssistModel;
#pragma warning disable 0169
		/// <summary>
		/// Named in the getter's Register connector, the runtime calls this to get the delegate it
		/// registers as the Java native method. The ?? assignment fills the cache on first use and
		/// returns the cached delegate afterwards.
		/// </summary>
		static Delegate GetIsAlwaysRecoverAssistModelHandler() => cb_isAlwaysRecoverAssistModel ?? (cb_isAlwaysRecoverAssistModel = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, bool> (n_IsAlwaysRecoverAssistModel)));

		/// <summary>
		/// Entry point for Java's isAlwaysRecoverAssistModel(). It goes through the virtual managed
		/// property, so a .NET override of AlwaysRecoverAssistModel answers the Java call.
		/// </summary>
		static bool n_IsAlwaysRecoverAssistModel (IntPtr jnienv, IntPtr native__this)
		{
			// jnienv and native__this arrive from the Java caller, and DoNotTransfer leaves those
			// references owned by that caller. GetObject returns the managed peer already
			// registered for the handle.
			var __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.DownloadListener1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.AlwaysRecoverAssistModel;
		}

		static Delegate? cb_setAlwaysRecoverAssistModel_Z;
#pragma warning disable 0169
		static Delegate GetSetAlwaysRecoverAssistModel_ZHandler() => cb_setAlwaysRecoverAssistModel_Z ?? (cb_setAlwaysRecoverAssistModel_Z = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, bool> (n_SetAlwaysRecoverAssistModel_Z)));

		/// <summary>
		/// Entry point for Java's setAlwaysRecoverAssistModel(boolean). The value goes through the
		/// virtual managed setter, so an override sees writes made from Java as well.
		/// </summary>
		static void n_SetAlwaysRecoverAssistModel_Z (IntPtr jnienv, IntPtr native__this, bool isAlwaysRecoverAssistModel)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.DownloadListener1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.AlwaysRecoverAssistModel = isAlwaysRecoverAssistModel;
		}

		/// <summary>
		/// Virtual property backed by Java's isAlwaysRecoverAssistModel and
		/// setAlwaysRecoverAssistModel. If a subclass overrides it, Java calls arrive at the
		/// override through the two n_ methods above. The base implementation always reads and
		/// writes the Java-side state.
		/// </summary>
		public virtual unsafe bool AlwaysRecoverAssistModel {
			[Register ("isAlwaysRecoverAssistModel", "()Z", "GetIsAlwaysRecoverAssistModelHandler")]
			get {
				const string __id = "isAlwaysRecoverAssistModel.()Z";
				try {
					// null is passed as the argument pointer because the ()Z descriptor takes no
					// parameters. The Java boolean result comes back as a C# bool.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
			// The connector GetSetAlwaysRecoverAssistModel_ZHandler links the Java setter to
			// n_SetAlwaysRecoverAssistModel_Z. The Z in (Z)V is the single boolean parameter.
			[Register ("setAlwaysRecoverAssistModel", "(Z)V", "GetSetAlwaysRecoverAssistModel_ZHandler")]
			set {
				const string __id = "setAlwaysRecoverAssistModel.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The bool is stored in the argument slot as a JNI boolean, matching the Z in
					// the descriptor.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the connectEnd callback, used in the same way as
		/// cb_isAlwaysRecoverAssistModel.
		/// </summary>
		static Delegate? cb_connectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_;
#pragma warning disable 0169
		static Delegate GetConnectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_Handler() => cb_connectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_ ?? (cb_connectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, int, int, IntPtr> (n_ConnectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_)));

		/// <summary>
		/// Java-to-.NET path for connectEnd. It wraps the task, keeps blockIndex and responseCode
		/// as plain ints, converts the Java header map, and then calls the virtual ConnectEnd,
		/// which a subclass may override.
		/// </summary>
		static void n_ConnectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, int blockIndex, int responseCode, IntPtr native_responseHeaderFields)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.DownloadListener1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var task = global::Java.Lang.Object.GetObject<DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer)!;
			// The java.util.Map handle is turned into an IDictionary of header names to value
			// lists. DoNotTransfer leaves deleting the map's local reference to the Java caller.
			global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>>? responseHeaderFields = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.FromJniHandle (native_responseHeaderFields, JniHandleOwnership.DoNotTransfer)!;
			__this.ConnectEnd (task, blockIndex, responseCode, responseHeaderFields);
		}

		/// <summary>
		/// Virtual callback. A subclass can override it to receive connectEnd from Java; calling
		/// this base version runs the Java class's implementation. The descriptor IILjava/util/Map;
		/// is blockIndex, responseCode, then the header map.
		/// </summary>
		[Register ("connectEnd", "(Lcom/fennenor/okdownload/DownloadTask;IILjava/util/Map;)V", "GetConnectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_Handler")]
		public virtual unsafe void ConnectEnd (DownloadTask task, int blockIndex, int responseCode, global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> responseHeaderFields)
		{
			const string __id = "connectEnd.(Lcom/fennenor/okdownload/DownloadTask;IILjava/util/Map;)V";
			// The managed dictionary is converted to a new local JNI reference because Java
			// accepts only a java.util.Map handle. This method owns that reference and must
			// release it.
			IntPtr native_responseHeaderFields = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.ToLocalJniHandle (responseHeaderFields);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
				__args [1] = new JniArgumentValue (blockIndex);
				__args [2] = new JniArgumentValue (responseCode);
				__args [3] = new JniArgumentValue (native_responseHeaderFields);
				// The virtual invoke goes through _members with the task handle, two ints and the
				// map handle, in the same order as the descriptor.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Deletes the local map reference even when the Java call throws. Without this,
				// repeated calls on one thread could fill the JNI local reference table. The Zero
				// check skips the delete when no handle was made.
				if (native_responseHeaderFields != IntPtr.Zero)
					JNIEnv.DeleteLocalRef (native_responseHeaderFields);
			}
		}

		/// <summary>
		/// Delegate cache for connectStart, filled on first use by the handler getter below.
		/// </summary>
		static Delegate? cb_connectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_;
#pragma warning disable 0169
		static Delegate GetConnectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_Handler() => cb_connectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_ ?? (cb_connectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, int, IntPtr> (n_ConnectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_)));

		/// <summary>
		/// Java-to-.NET path for connectStart. Like connectEnd, but it carries only blockIndex and
		/// the request header map.
		/// </summary>
		static void n_ConnectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, int blockIndex, IntPtr native_requestHeaderFields)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.DownloadListener1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var task = global::Java.Lang.Object.GetObject<DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer)!;
			global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>>? requestHeaderFields = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.FromJniHandle (native_requestHeaderFields, JniHandleOwnership.DoNotTransfer)!;
			__this.ConnectStart (task, blockIndex, requestHeaderFields);
		}

		/// <summary>
		/// Virtual callback for connectStart. The descriptor ILjava/util/Map; is blockIndex
		/// followed by the request headers. Overriding it lets Java calls reach .NET.
		/// </summary>
		[Register ("connectStart", "(Lcom/fennenor/okdownload/DownloadTask;ILjava/util/Map;)V", "GetConnectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_Handler")]
		public virtual unsafe void ConnectStart (DownloadTask task, int blockIndex, global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> requestHeaderFields)
		{
			const string __id = "connectStart.(Lcom/fennenor/okdownload/DownloadTask;ILjava/util/Map;)V";
			// Creates a local map reference that belongs to this call. It is released in the
			// finally block below.
			IntPtr native_requestHeaderFields = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.ToLocalJniHandle (requestHeaderFields);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
				__args [1] = new JniArgumentValue (blockIndex);
				__args [2] = new JniArgumentValue (native_requestHeaderFields);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Releases the request-header map reference on every exit path, so each call
				// leaves no extra local reference behind.
				if (native_requestHeaderFields != IntPtr.Zero)
					JNIEnv.DeleteLocalRef (native_requestHeaderFields);
			}
		}

		/// <summary>
		/// Delegate cache for connectTrialEnd.
		/// </summary>
		static Delegate? cb_connectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_;
#pragma warning disable 0169
		static Delegate GetConnectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_Handler() => cb_connectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_ ?? (cb_connectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, int, IntPtr> (n_ConnectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_)));

		/// <summary>
		/// Java-to-.NET path for connectTrialEnd. Unlike connectEnd there is no blockIndex; only
		/// the response code and the response header map are wrapped and forwarded.
		/// </summary>
		static void n_ConnectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, int responseCode, IntPtr native_responseHeaderFields)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.DownloadListener1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var task = global::Java.Lang.Object.GetObject<DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer)!;
			global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>>? responseHeaderFields = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.FromJniHandle (native_responseHeaderFields, JniHandleOwnership.DoNotTransfer)!;
			__this.ConnectTrialEnd (task, responseCode, responseHeaderFields);
		}

		/// <summary>
		/// Virtual callback for connectTrialEnd, with the descriptor ILjava/util/Map;:
		/// responseCode, then headers. It uses the same pattern of creating a local map reference,
		/// calling, and deleting the reference.
		/// </summary>
		[Register ("connectTrialEnd", "(Lcom/fennenor/okdownload/DownloadTask;ILjava/util/Map;)V", "GetConnectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_Handler")]
		public virtual unsafe void ConnectTrialEnd (DownloadTask task, int responseCode, global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> responseHeaderFields)
		{
			const string __id = "connectTrialEnd.(Lcom/fennenor/okdownload/DownloadTask;ILjava/util/Map;)V";
			// The header map is converted to a local JNI reference here and deleted in the finally
			// block.
			IntPtr native_responseHeaderFields = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.ToLocalJniHandle (responseHeaderFields);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
				__args [1] = new JniArgumentValue (responseCode);
				__args [2] = new JniArgumentValue (native_responseHeaderFields);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (native_responseHeaderFields != IntPtr.Zero)
					JNIEnv.DeleteLocalRef (native_responseHeaderFields);
			}
		}

		/// <summary>
		/// Delegate cache for connectTrialStart.
		/// </summary>
		static Delegate? cb_connectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_;
#pragma warning disable 0169
		static Delegate GetConnectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_Handler() => cb_connectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_ ?? (cb_connectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, IntPtr> (n_ConnectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_)));

		/// <summary>
		/// Java-to-.NET path for connectTrialStart. It wraps the task and converts the request
		/// header map, with no numeric arguments.
		/// </summary>
		static void n_ConnectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, IntPtr native_requestHeaderFields)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.DownloadListener1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var task = global::Java.Lang.Object.GetObject<DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer)!;
			global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>>? requestHeaderFields = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.FromJniHandle (native_requestHeaderFields, JniHandleOwnership.DoNotTransfer)!;
			__this.ConnectTrialStart (task, requestHeaderFields);
		}

		/// <summary>
		/// Virtual callback for connectTrialStart. It takes two arguments, the task and the request
		/// header map, and releases the converted map in finally.
		/// </summary>
		[Register ("connectTrialStart", "(Lcom/fennenor/okdownload/DownloadTask;Ljava/util/Map;)V", "GetConnectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_Handler")]
		public virtual unsafe void ConnectTrialStart (DownloadTask task, global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> requestHeaderFields)
		{
			const string __id = "connectTrialStart.(Lcom/fennenor/okdownload/DownloadTask;Ljava/util/Map;)V";
			IntPtr native_requestHeaderFields = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.ToLocalJniHandle (requestHeaderFields);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
				__args [1] = new JniArgumentValue (native_requestHeaderFields);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (native_requestHeaderFields != IntPtr.Zero)
					JNIEnv.DeleteLocalRef (native_requestHeaderFields);
			}
		}

		/// <summary>
		/// Delegate cache for downloadFromBeginning.
		/// </summary>
		static Delegate? cb_downloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_;
#pragma warning disable 0169
		static Delegate GetDownloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_Handler() => cb_downloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_ ?? (cb_downloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr> (n_DownloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_)));

		/// <summary>
		/// Java-to-.NET path for downloadFromBeginning. Three object handles (task, BreakpointInfo
		/// and ResumeFailedCause) are each wrapped with DoNotTransfer before the virtual method is
		/// called.
		/// </summary>
		static void n_DownloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, IntPtr native_info, IntPtr native_cause)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.DownloadListener1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var task = global::Java.Lang.Object.GetObject<DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer)!;
			var info = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo> (native_info, JniHandleOwnership.DoNotTransfer)!;
			var cause = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Cause.ResumeFailedCause> (native_cause, JniHandleOwnership.DoNotTransfer)!;
			__this.DownloadFromBeginning (task, info, cause);
		}

		/// <summary>
		/// Virtual callback. Object arguments are passed as their existing handles, so no local
		/// references are created and no cleanup is needed in finally.
		/// </summary>
		[Register ("downloadFromBeginning", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;)V", "GetDownloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_Handler")]
		public virtual unsafe void DownloadFromBeginning (DownloadTask task, global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo info, global::Fennenor.OkDownloadLib.Core.Cause.ResumeFailedCause cause)
		{
			const string __id = "downloadFromBeginning.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
				__args [1] = new JniArgumentValue ((info == null) ? IntPtr.Zero : ((global::Java.Lang.Object) info).Handle);
				__args [2] = new JniArgumentValue ((cause == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cause).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for downloadFromBreakpoint.
		/// </summary>
		static Delegate? cb_downloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
#pragma warning disable 0169
		static Delegate GetDownloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Handler() => cb_downloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ ?? (cb_downloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, IntPtr> (n_DownloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_)));

		/// <summary>
		/// Java-to-.NET path for downloadFromBreakpoint. It wraps the task and its BreakpointInfo.
		/// </summary>
		static void n_DownloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, IntPtr native_info)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.DownloadListener1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var task = global::Java.Lang.Object.GetObject<DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer)!;
			var info = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo> (native_info, JniHandleOwnership.DoNotTransfer)!;
			__this.DownloadFromBreakpoint (task, info);
		}

		/// <summary>
		/// Virtual callback for downloadFromBreakpoint. It passes the task and info handles, or
		/// Zero for null, to the Java implementation.
		/// </summary>
		[Register ("downloadFromBreakpoint", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)V", "GetDownloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Handler")]
		public virtual unsafe void DownloadFromBreakpoint (DownloadTask task, global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo info)
		{
			const string __id = "downloadFromBreakpoint.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
				__args [1] = new JniArgumentValue ((info == null) ? IntPtr.Zero : ((global::Java.Lang.Object) info).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for fetchEnd.
		/// </summary>
		static Delegate? cb_fetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJ;
#pragma warning disable 0169
		static Delegate GetFetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJHandler() => cb_fetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJ ?? (cb_fetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, int, long> (n_FetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJ)));

		/// <summary>
		/// Java-to-.NET path for fetchEnd. blockIndex (I) and contentLength (J) are primitives, so
		/// only the task handle needs wrapping.
		/// </summary>
		static void n_FetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, int blockIndex, long contentLength)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.DownloadListener1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var task = global::Java.Lang.Object.GetObject<DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer)!;
			__this.FetchEnd (task, blockIndex, contentLength);
		}

		/// <summary>
		/// Virtual callback for fetchEnd. The descriptor IJ means an int block index followed by a
		/// long content length.
		/// </summary>
		[Register ("fetchEnd", "(Lcom/fennenor/okdownload/DownloadTask;IJ)V", "GetFetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJHandler")]
		public virtual unsafe void FetchEnd (DownloadTask task, int blockIndex, long contentLength)
		{
			const string __id = "fetchEnd.(Lcom/fennenor/okdownload/DownloadTask;IJ)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
				__args [1] = new JniArgumentValue (blockIndex);
				__args [2] = new JniArgumentValue (contentLength);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for fetchProgress.
		/// </summary>
		static Delegate? cb_fetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJ;
#pragma warning disable 0169
		static Delegate GetFetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJHandler() => cb_fetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJ ?? (cb_fetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, int, long> (n_FetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJ)));

		/// <summary>
		/// Java-to-.NET path for fetchProgress. increaseBytes is passed as a 64-bit long, as
		/// declared by the J in the descriptor.
		/// </summary>
		static void n_FetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, int blockIndex, long increaseBytes)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.DownloadListener1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var task = global::Java.Lang.Object.GetObject<DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer)!;
			__this.FetchProgress (task, blockIndex, increaseBytes);
		}

		/// <summary>
		/// Virtual callback for fetchProgress. It uses the same (task, int, long) layout as
		/// fetchEnd and fetchStart, and the three share one descriptor shape.
		/// </summary>
		[Register ("fetchProgress", "(Lcom/fennenor/okdownload/DownloadTask;IJ)V", "GetFetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJHandler")]
		public virtual unsafe void FetchProgress (DownloadTask task, int blockIndex, long increaseBytes)
		{
			const string __id = "fetchProgress.(Lcom/fennenor/okdownload/DownloadTask;IJ)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
				__args [1] = new JniArgumentValue (blockIndex);
				__args [2] = new JniArgumentValue (increaseBytes);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for fetchStart.
		/// </summary>
		static Delegate? cb_fetchStart_Lcom_fennenor_okdownload_DownloadTask_IJ;
#pragma warning disable 0169
		static Delegate GetFetchStart_Lcom_fennenor_okdownload_DownloadTask_IJHandler() => cb_fetchStart_Lcom_fennenor_okdownload_DownloadTask_IJ ?? (cb_fetchStart_Lcom_fennenor_okdownload_DownloadTask_IJ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, int, long> (n_FetchStart_Lcom_fennenor_okdownload_DownloadTask_IJ)));

		/// <summary>
		/// Java-to-.NET path for fetchStart. It wraps the task and forwards blockIndex and
		/// contentLength unchanged.
		/// </summary>
		static void n_FetchStart_Lcom_fennenor_okdownload_DownloadTask_IJ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, int blockIndex, long contentLength)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.DownloadListener1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var task = global::Java.Lang.Object.GetObject<DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer)!;
			__this.FetchStart (task, blockIndex, contentLength);
		}

		/// <summary>
		/// Virtual callback for fetchStart. The argument order in the stack array must follow the
		/// descriptor IJ: the int comes before the long.
		/// </summary>
		[Register ("fetchStart", "(Lcom/fennenor/okdownload/DownloadTask;IJ)V", "GetFetchStart_Lcom_fennenor_okdownload_DownloadTask_IJHandler")]
		public virtual unsafe void FetchStart (DownloadTask task, int blockIndex, long contentLength)
		{
			const string __id = "fetchStart.(Lcom/fennenor/okdownload/DownloadTask;IJ)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
				__args [1] = new JniArgumentValue (blockIndex);
				__args [2] = new JniArgumentValue (contentLength);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for setAlwaysRecoverAssistModelIfNotSet.
		/// </summary>
		static Delegate? cb_setAlwaysRecoverAssistModelIfNotSet_Z;
#pragma warning disable 0169
		static Delegate GetSetAlwaysRecoverAssistModelIfNotSet_ZHandler() => cb_setAlwaysRecoverAssistModelIfNotSet_Z ?? (cb_setAlwaysRecoverAssistModelIfNotSet_Z = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, bool> (n_SetAlwaysRecoverAssistModelIfNotSet_Z)));

		/// <summary>
		/// Java-to-.NET path for setAlwaysRecoverAssistModelIfNotSet. It calls the virtual method,
		/// so an override receives the Java call.
		/// </summary>
		static void n_SetAlwaysRecoverAssistModelIfNotSet_Z (IntPtr jnienv, IntPtr native__this, bool isAlwaysRecoverAssistModel)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.DownloadListener1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetAlwaysRecoverAssistModelIfNotSet (isAlwaysRecoverAssistModel);
		}

		/// <summary>
		/// Virtual method. The base version passes the boolean to the Java method of the same name;
		/// a conditional set, if any, is decided on the Java side.
		/// </summary>
		[Register ("setAlwaysRecoverAssistModelIfNotSet", "(Z)V", "GetSetAlwaysRecoverAssistModelIfNotSet_ZHandler")]
		public virtual unsafe void SetAlwaysRecoverAssistModelIfNotSet (bool isAlwaysRecoverAssistModel)
		{
			const string __id = "setAlwaysRecoverAssistModelIfNotSet.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (isAlwaysRecoverAssistModel);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the abstract Connected callback.
		/// </summary>
		static Delegate? cb_connected_Lcom_fennenor_okdownload_DownloadTask_IJJ;
#pragma warning disable 0169
		static Delegate GetConnected_Lcom_fennenor_okdownload_DownloadTask_IJJHandler() => cb_connected_Lcom_fennenor_okdownload_DownloadTask_IJJ ?? (cb_connected_Lcom_fennenor_okdownload_DownloadTask_IJJ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, int, long, long> (n_Connected_Lcom_fennenor_okdownload_DownloadTask_IJJ)));

		/// <summary>
		/// Only path by which Java reaches the abstract Connected. It forwards blockCount,
		/// currentOffset and totalLength unchanged to the subclass implementation.
		/// </summary>
		static void n_Connected_Lcom_fennenor_okdownload_DownloadTask_IJJ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, int blockCount, long currentOffset, long totalLength)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.DownloadListener1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var task = global::Java.Lang.Object.GetObject<DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer)!;
			__this.Connected (task, blockCount, currentOffset, totalLength);
		}

		/// <summary>
		/// Delegate cache for the abstract Progress callback.
		/// </summary>
		static Delegate? cb_progress_Lcom_fennenor_okdownload_DownloadTask_JJ;
#pragma warning disable 0169
		static Delegate GetProgress_Lcom_fennenor_okdownload_DownloadTask_JJHandler() => cb_progress_Lcom_fennenor_okdownload_DownloadTask_JJ ?? (cb_progress_Lcom_fennenor_okdownload_DownloadTask_JJ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, long, long> (n_Progress_Lcom_fennenor_okdownload_DownloadTask_JJ)));

		/// <summary>
		/// Java-to-.NET path for Progress. It wraps the task and passes the two longs through to
		/// the subclass.
		/// </summary>
		static void n_Progress_Lcom_fennenor_okdownload_DownloadTask_JJ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, long currentOffset, long totalLength)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.DownloadListener1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var task = global::Java.Lang.Object.GetObject<DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer)!;
			__this.Progress (task, currentOffset, totalLength);
		}

		/// <summary>
		/// Delegate cache for the abstract Retry callback.
		/// </summary>
		static Delegate? cb_retry_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_;
#pragma warning disable 0169
		static Delegate GetRetry_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_Handler() => cb_retry_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_ ?? (cb_retry_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, IntPtr> (n_Retry_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_)));

		/// <summary>
		/// Java-to-.NET path for Retry. The task and the ResumeFailedCause are wrapped as managed
		/// peers.
		/// </summary>
		static void n_Retry_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, IntPtr native_cause)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.DownloadListener1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var task = global::Java.Lang.Object.GetObject<DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer)!;
			var cause = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Cause.ResumeFailedCause> (native_cause, JniHandleOwnership.DoNotTransfer)!;
			__this.Retry (task, cause);
		}

		/// <summary>
		/// Delegate cache for the four-argument taskEnd callback.
		/// </summary>
		static Delegate? cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_;
#pragma warning disable 0169
		static Delegate GetTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_Handler() => cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_ ?? (cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr> (n_TaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_)));

		/// <summary>
		/// Java-to-.NET path for the four-argument taskEnd. Four handles are wrapped and passed to
		/// the subclass's abstract TaskEnd.
		/// </summary>
		static void n_TaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, IntPtr native_cause, IntPtr native_realCause, IntPtr native_model)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.DownloadListener1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var task = global::Java.Lang.Object.GetObject<DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer)!;
			var cause = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Cause.EndCause> (native_cause, JniHandleOwnership.DoNotTransfer)!;
			// The exception handle is wrapped as Java.Lang.Exception, matching the
			// Ljava/lang/Exception; slot in the descriptor.
			var realCause = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_realCause, JniHandleOwnership.DoNotTransfer)!;
			var model = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener1Assist.Listener1Model> (native_model, JniHandleOwnership.DoNotTransfer)!;
			__this.TaskEnd (task, cause, realCause, model);
		}

		/// <summary>
		/// Delegate cache for the two-argument taskStart callback.
		/// </summary>
		static Delegate? cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_;
#pragma warning disable 0169
		static Delegate GetTaskStart_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_Handler() => cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_ ?? (cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, IntPtr> (n_TaskStart_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_)));

		/// <summary>
		/// Java-to-.NET path for the two-argument taskStart. It wraps the task and its
		/// Listener1Model before calling the subclass.
		/// </summary>
		static void n_TaskStart_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, IntPtr native_model)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.DownloadListener1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var task = global::Java.Lang.Object.GetObject<DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer)!;
			var model = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener1Assist.Listener1Model> (native_model, JniHandleOwnership.DoNotTransfer)!;
			__this.TaskStart (task, model);
		}
#pragma warning restore 0169

		/// <summary>
		/// Global reference to the Java class, taken from _members. It hides the base class_ref so
		/// code in this class gets this class's handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Together with ThresholdType, this tells the runtime which Java class and managed type
		/// this binding declares. The runtime uses them to decide how calls on subclasses are
		/// dispatched.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Returns the managed type registered in _members, which is DownloadListener1 itself.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		/// <summary>
		/// Shared by every instance. It ties the JNI class name to this managed type and caches the
		/// class and method IDs that all the Invoke calls above look up by their "name.signature"
		/// keys.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/listener/DownloadListener1", typeof (DownloadListener1));

		/// <summary>
		/// Exposes the shared table so base-class code uses the same cached Java class and methods.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Used when a Java object already exists and needs a managed peer. transfer tells the base
		/// whether this object takes over javaReference or leaves it with the caller.
		/// </summary>
		protected DownloadListener1 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/android-api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener1']/constructor[@name='DownloadListener1' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe DownloadListener1 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle is already set when Java created the object first and this managed peer
			// is being attached to it. Returning here avoids creating a second Java instance.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// The descriptor ()V is the Java no-argument constructor.
			const string __id = "()V";
			try {
				// Passes the runtime type instead of typeof(DownloadListener1), so a subclass gets
				// an instance of its own registered Java type. That is what lets Java callbacks
				// reach the subclass's overrides.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				// TransferLocalRef hands the returned local reference to this object, which then
				// owns it. No other code may delete it.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction by running the Java ()V constructor on the instance whose
				// handle was just set.
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}
	}
}
