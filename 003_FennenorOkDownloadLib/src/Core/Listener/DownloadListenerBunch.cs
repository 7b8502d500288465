/*
 * Bridges a Java download-listener class and its nested builder to managed code through JNI, with
 * callbacks able to cross in either direction. A managed call such as TaskStart or FetchProgress
 * packs its arguments into a stack array of JNI values. It then invokes the Java method with the
 * matching name and signature on the peer object, resolved through the shared _members table.
 * Calls from Java into managed overrides go the other way: a Get...Handler method lazily builds
 * and caches a delegate to a static n_ method, which turns raw handles back into managed wrappers
 * and calls the virtual method. Map arguments become temporary local references that a finally
 * block releases, and the Builder creates its Java peer in two steps around SetHandle.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using System;


namespace Fennenor.OkDownloadLib.Core.Listener
{
    /// <summary>
    /// DoNotGenerateAcw = true means the Java class already exists, so no Java callable wrapper is
    /// emitted for this type; the string must match the Java class's binary name exactly, or peer
    /// lookup in _members fails when the type is first used.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute("com/fennenor/okdownload/core/listener/DownloadListenerBunch", DoNotGenerateAcw = true)]
    public class DownloadListenerBunch : global::Java.Lang.Object, global::Fennenor.OkDownloadLib.IDownloadListener
    {

        /// <summary>
        /// Per-type table of the Java class and its method IDs; every Invoke... call below looks
        /// methods up here by their "name.signature" key. The `new` hides the base Java.Lang.Object
        /// table so lookups resolve against this Java class rather than java.lang.Object.
        /// </summary>
        internal new static readonly JniPeerMembers _members = new XAPeerMembers("com/fennenor/okdownload/core/listener/DownloadListenerBunch", typeof(global::Fennenor.OkDownloadLib.Core.Listener.DownloadListenerBunch));



        /// <summary>
        /// Raw JNI handle of the Java class, read from the same _members table; the handle belongs
        /// to the table, so callers must not delete it.
        /// </summary>
        internal static global::System.IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }



        /// <summary>
        /// Returning this type's table lets base-class code in Java.Lang.Object resolve members
        /// against this Java class; without the override, inherited helpers would search the
        /// java.lang.Object table and miss these methods.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }



        /// <summary>
        /// Reports the Java class handle to base-class code that compares the runtime type of the
        /// instance against this declaring class.
        /// </summary>
        protected override global::System.IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }



        /// <summary>
        /// Managed counterpart of ThresholdClass: the type that _members was built for, as passed
        /// to the XAPeerMembers constructor above.
        /// </summary>
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }



        /// <summary>
        /// Used by the runtime to wrap a Java instance that already exists, for example in
        /// GetObject calls; transfer states whether this wrapper takes over the reference or leaves
        /// it with the caller.
        /// </summary>
        protected DownloadListenerBunch(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Cached delegate for the connectEnd callback; it stays null until Java first asks for the
        /// handler, and is then reused for every later registration.
        /// </summary>
        static Delegate cb_connectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_;

        /// <summary>
        /// Named in the RegisterAttribute on ConnectEnd, so the runtime calls it when binding the
        /// Java native method. JNINativeWrapper.CreateDelegate wraps n_ConnectEnd so that managed
        /// exceptions are handled at the JNI boundary and do not unwind through Java frames.
        /// </summary>
        static Delegate GetConnectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_Handler()
        {
            if (cb_connectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_ is null)
                cb_connectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, int, int, IntPtr>)n_ConnectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_);
            return cb_connectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_;
        }



        /// <summary>
        /// Entry point for Java calling connectEnd on an instance whose managed type overrides
        /// ConnectEnd. Parameter order follows JNI: environment pointer, receiver, then the Java
        /// arguments (task, int, int, Map), matching the Action&lt;IntPtr, IntPtr, IntPtr, int,
        /// int, IntPtr&gt; cast in the handler.
        /// </summary>
        static void n_ConnectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_(IntPtr jnienv, IntPtr native__this, IntPtr native_task, int blockIndex, int responseCode, IntPtr native_responseHeaderFields)
        {
            // DoNotTransfer is used for every incoming handle because Java still owns these
            // references for the duration of the call; the wrappers must not free them.
            global::Fennenor.OkDownloadLib.Core.Listener.DownloadListenerBunch __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.DownloadListenerBunch>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask>(native_task, JniHandleOwnership.DoNotTransfer);
            // The Java Map arrives as a raw handle and is wrapped as a dictionary of header name
            // to list of values, so each header can carry several values.
            global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> responseHeaderFields = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.FromJniHandle(native_responseHeaderFields, JniHandleOwnership.DoNotTransfer);
            // Dispatches through the virtual method, so a managed subclass's override receives the
            // converted arguments.
            __this.ConnectEnd(task, blockIndex, responseCode, responseHeaderFields);
        }




        /// <summary>
        /// The signature "(Lcom/fennenor/okdownload/DownloadTask;IILjava/util/Map;)V" reads as
        /// DownloadTask, int, int, Map, returning void. The two I's carry blockIndex and
        /// responseCode in that order, and the handler name in the third argument must match the
        /// static method above exactly.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("connectEnd", "(Lcom/fennenor/okdownload/DownloadTask;IILjava/util/Map;)V", "GetConnectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_Handler")]
        public virtual unsafe void ConnectEnd(global::Fennenor.OkDownloadLib.DownloadTask task, int blockIndex, int responseCode, global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> responseHeaderFields)
        {
            // Converting the dictionary creates a new JNI local reference owned by this method.
            // The finally block below releases it even if the Java call throws, because local
            // references are a limited per-thread resource.
            IntPtr native_responseHeaderFields = JavaDictionary<string, global::System.Collections.Generic.IList<string>>.ToLocalJniHandle(responseHeaderFields);
            try
            {
                // One slot per Java parameter; the slot order must match the JNI signature, or
                // Java receives values in the wrong parameters.
                JniArgumentValue* __args = stackalloc JniArgumentValue[4];
                // A null task is passed as IntPtr.Zero, which Java sees as null. The task's own
                // handle is borrowed from its wrapper, so, unlike the map handle, it is not
                // released here.
                __args[0] = new JniArgumentValue((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object)task).Handle);
                __args[1] = new JniArgumentValue(blockIndex);
                __args[2] = new JniArgumentValue(responseCode);
                __args[3] = new JniArgumentValue(native_responseHeaderFields);
                // The string key selects the method in _members. When this runs on a managed
                // subclass, Java.Interop uses a non-virtual call, so the Java implementation runs
                // instead of looping back through n_ConnectEnd into the managed override.
                _members.InstanceMethods.InvokeVirtualVoidMethod("connectEnd.(Lcom/fennenor/okdownload/DownloadTask;IILjava/util/Map;)V", this, __args);
            }
            finally
            {
                // Releases only the map reference made by ToLocalJniHandle at the top of the
                // method; the task handle still belongs to its wrapper.
                JNIEnv.DeleteLocalRef(native_responseHeaderFields);
            }
        }

        /// <summary>
        /// Cached delegate for connectStart, built on first request by the handler below.
        /// </summary>
        static Delegate cb_connectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_;

        /// <summary>
        /// The cast fixes the native shape at environment, receiver, task, blockIndex and map
        /// handle; it must stay in step with the signature in the RegisterAttribute on
        /// ConnectStart.
        /// </summary>
        static Delegate GetConnectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_Handler()
        {
            if (cb_connectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_ is null)
                cb_connectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, int, IntPtr>)n_ConnectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_);
            return cb_connectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_;
        }



        /// <summary>
        /// Incoming connectStart call from Java. It carries request headers rather than response
        /// headers, plus the block index, and has no response code.
        /// </summary>
        static void n_ConnectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_(IntPtr jnienv, IntPtr native__this, IntPtr native_task, int blockIndex, IntPtr native_requestHeaderFields)
        {
            global::Fennenor.OkDownloadLib.Core.Listener.DownloadListenerBunch __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.DownloadListenerBunch>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask>(native_task, JniHandleOwnership.DoNotTransfer);
            // Wraps the Java request-header map with DoNotTransfer, so the dictionary does not
            // release the reference Java still holds.
            global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> requestHeaderFields = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.FromJniHandle(native_requestHeaderFields, JniHandleOwnership.DoNotTransfer);
            __this.ConnectStart(task, blockIndex, requestHeaderFields);
        }




        [global::Android.Runtime.RegisterAttribute("connectStart", "(Lcom/fennenor/okdownload/DownloadTask;ILjava/util/Map;)V", "GetConnectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_Handler")]
        public virtual unsafe void ConnectStart(global::Fennenor.OkDownloadLib.DownloadTask task, int blockIndex, global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> requestHeaderFields)
        {
            // Same ownership pattern as ConnectEnd: a fresh local reference for the map, deleted
            // in the finally block.
            IntPtr native_requestHeaderFields = JavaDictionary<string, global::System.Collections.Generic.IList<string>>.ToLocalJniHandle(requestHeaderFields);
            try
            {
                // Three slots: task, blockIndex, then the map handle, in signature order.
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object)task).Handle);
                __args[1] = new JniArgumentValue(blockIndex);
                __args[2] = new JniArgumentValue(native_requestHeaderFields);
                // Invokes connectStart on the Java peer; any Java exception surfaces only after
                // the finally block has released the map reference.
                _members.InstanceMethods.InvokeVirtualVoidMethod("connectStart.(Lcom/fennenor/okdownload/DownloadTask;ILjava/util/Map;)V", this, __args);
            }
            finally
            {
                // Without this release, each call would leave one local reference behind on the
                // calling thread until that thread returns to Java.
                JNIEnv.DeleteLocalRef(native_requestHeaderFields);
            }
        }

        /// <summary>
        /// Cached delegate for connectTrialEnd; it shares its JNI signature shape with connectStart
        /// but needs its own delegate, because each delegate targets a different n_ method.
        /// </summary>
        static Delegate cb_connectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_;

        /// <summary>
        /// Same parameter layout as the connectStart handler: environment, receiver, task, int, map
        /// handle.
        /// </summary>
        static Delegate GetConnectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_Handler()
        {
            if (cb_connectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_ is null)
                cb_connectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, int, IntPtr>)n_ConnectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_);
            return cb_connectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_;
        }



        /// <summary>
        /// Here the int is responseCode, not blockIndex; this callback has no block index, unlike
        /// ConnectEnd.
        /// </summary>
        static void n_ConnectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_(IntPtr jnienv, IntPtr native__this, IntPtr native_task, int responseCode, IntPtr native_responseHeaderFields)
        {
            global::Fennenor.OkDownloadLib.Core.Listener.DownloadListenerBunch __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.DownloadListenerBunch>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask>(native_task, JniHandleOwnership.DoNotTransfer);
            global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> responseHeaderFields = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.FromJniHandle(native_responseHeaderFields, JniHandleOwnership.DoNotTransfer);
            // The response code passes through unchanged as a Java int.
            __this.ConnectTrialEnd(task, responseCode, responseHeaderFields);
        }




        /// <summary>
        /// The signature text equals connectStart's apart from the method name, so the name in the
        /// key string is what separates the two calls.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("connectTrialEnd", "(Lcom/fennenor/okdownload/DownloadTask;ILjava/util/Map;)V", "GetConnectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_Handler")]
        public virtual unsafe void ConnectTrialEnd(global::Fennenor.OkDownloadLib.DownloadTask task, int responseCode, global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> responseHeaderFields)
        {
            // A local reference for the response-header map, released in the finally block below.
            IntPtr native_responseHeaderFields = JavaDictionary<string, global::System.Collections.Generic.IList<string>>.ToLocalJniHandle(responseHeaderFields);
            try
            {
                // Slot 1 holds responseCode here; a change that copied ConnectStart's layout would
                // still compile, because both are ints.
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object)task).Handle);
                __args[1] = new JniArgumentValue(responseCode);
                __args[2] = new JniArgumentValue(native_responseHeaderFields);
                _members.InstanceMethods.InvokeVirtualVoidMethod("connectTrialEnd.(Lcom/fennenor/okdownload/DownloadTask;ILjava/util/Map;)V", this, __args);
            }
            finally
            {
                // Released whether or not connectTrialEnd throws on the Java side.
                JNIEnv.DeleteLocalRef(native_responseHeaderFields);
            }
        }

        /// <summary>
        /// Cached delegate for connectTrialStart, the only connect callback without an int
        /// argument.
        /// </summary>
        static Delegate cb_connectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_;

        /// <summary>
        /// Native shape: environment, receiver, task, and request-header map handle.
        /// </summary>
        static Delegate GetConnectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_Handler()
        {
            if (cb_connectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_ is null)
                cb_connectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr>)n_ConnectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_);
            return cb_connectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_;
        }



        /// <summary>
        /// Receives the trial request headers from Java and forwards them with the task.
        /// </summary>
        static void n_ConnectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_(IntPtr jnienv, IntPtr native__this, IntPtr native_task, IntPtr native_requestHeaderFields)
        {
            global::Fennenor.OkDownloadLib.Core.Listener.DownloadListenerBunch __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.DownloadListenerBunch>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask>(native_task, JniHandleOwnership.DoNotTransfer);
            global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> requestHeaderFields = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.FromJniHandle(native_requestHeaderFields, JniHandleOwnership.DoNotTransfer);
            // No block index or response code accompanies this call.
            __this.ConnectTrialStart(task, requestHeaderFields);
        }




        /// <summary>
        /// "(Lcom/fennenor/okdownload/DownloadTask;Ljava/util/Map;)V": a task and a Map, returning
        /// void.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("connectTrialStart", "(Lcom/fennenor/okdownload/DownloadTask;Ljava/util/Map;)V", "GetConnectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_Handler")]
        public virtual unsafe void ConnectTrialStart(global::Fennenor.OkDownloadLib.DownloadTask task, global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> requestHeaderFields)
        {
            // A fresh local reference for the map, owned by this method until the finally block.
            IntPtr native_requestHeaderFields = JavaDictionary<string, global::System.Collections.Generic.IList<string>>.ToLocalJniHandle(requestHeaderFields);
            try
            {
                // Two slots: the task handle and the map handle.
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object)task).Handle);
                __args[1] = new JniArgumentValue(native_requestHeaderFields);
                _members.InstanceMethods.InvokeVirtualVoidMethod("connectTrialStart.(Lcom/fennenor/okdownload/DownloadTask;Ljava/util/Map;)V", this, __args);
            }
            finally
            {
                // Frees the map reference created at the top of the method.
                JNIEnv.DeleteLocalRef(native_requestHeaderFields);
            }
        }

        /// <summary>
        /// Cached delegate for contain, which returns a value to Java, so a Func is used instead of
        /// an Action.
        /// </summary>
        static Delegate cb_contain_Lcom_fennenor_okdownload_DownloadListener_;

        /// <summary>
        /// Func&lt;IntPtr, IntPtr, IntPtr, bool&gt;: environment, receiver and listener handle in,
        /// with a bool marshalled back as a JNI boolean.
        /// </summary>
        static Delegate GetContain_Lcom_fennenor_okdownload_DownloadListener_Handler()
        {
            if (cb_contain_Lcom_fennenor_okdownload_DownloadListener_ is null)
                cb_contain_Lcom_fennenor_okdownload_DownloadListener_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, bool>)n_Contain_Lcom_fennenor_okdownload_DownloadListener_);
            return cb_contain_Lcom_fennenor_okdownload_DownloadListener_;
        }



        /// <summary>
        /// Incoming contain call; the result of the managed Contain is returned directly to the
        /// Java caller.
        /// </summary>
        static bool n_Contain_Lcom_fennenor_okdownload_DownloadListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_targetListener)
        {
            global::Fennenor.OkDownloadLib.Core.Listener.DownloadListenerBunch __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.DownloadListenerBunch>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The listener arrives as an interface, and GetObject produces a managed object usable
            // through IDownloadListener for that Java reference.
            global::Fennenor.OkDownloadLib.IDownloadListener targetListener = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.IDownloadListener>(native_targetListener, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.Contain(targetListener);
            return __ret;
        }




        /// <summary>
        /// The trailing Z in "(Lcom/fennenor/okdownload/DownloadListener;)Z" is a JNI boolean
        /// return, which is why InvokeVirtualBooleanMethod is used below.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("contain", "(Lcom/fennenor/okdownload/DownloadListener;)Z", "GetContain_Lcom_fennenor_okdownload_DownloadListener_Handler")]
        public virtual unsafe bool Contain(global::Fennenor.OkDownloadLib.IDownloadListener targetListener)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            // The explicit cast requires the listener implementation to derive from
            // Java.Lang.Object; any other implementation throws InvalidCastException here, before
            // the Java call is made. A null listener becomes a Java null.
            __args[0] = new JniArgumentValue((targetListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object)targetListener).Handle);
            // No local reference is created in this method, so unlike the map-taking methods it
            // needs no try/finally.
            var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod("contain.(Lcom/fennenor/okdownload/DownloadListener;)Z", this, __args);
            return __rm;
        }

        /// <summary>
        /// Cached delegate for downloadFromBeginning, whose three arguments are all object handles.
        /// </summary>
        static Delegate cb_downloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_;

        /// <summary>
        /// Action over five IntPtr values: environment, receiver, task, info and cause.
        /// </summary>
        static Delegate GetDownloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_Handler()
        {
            if (cb_downloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_ is null)
                cb_downloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>)n_DownloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_);
            return cb_downloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_;
        }



        /// <summary>
        /// Incoming downloadFromBeginning; each of the three handles is wrapped with DoNotTransfer
        /// and forwarded unchanged.
        /// </summary>
        static void n_DownloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_(IntPtr jnienv, IntPtr native__this, IntPtr native_task, IntPtr native_info, IntPtr native_cause)
        {
            global::Fennenor.OkDownloadLib.Core.Listener.DownloadListenerBunch __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.DownloadListenerBunch>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask>(native_task, JniHandleOwnership.DoNotTransfer);
            global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo info = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo>(native_info, JniHandleOwnership.DoNotTransfer);
            // The cause is wrapped as the ResumeFailedCause type named in the JNI signature.
            global::Fennenor.OkDownloadLib.Core.Cause.ResumeFailedCause cause = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Cause.ResumeFailedCause>(native_cause, JniHandleOwnership.DoNotTransfer);
            __this.DownloadFromBeginning(task, info, cause);
        }




        /// <summary>
        /// The signature names three object types, each with the full package path in slash form.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("downloadFromBeginning", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;)V", "GetDownloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_Handler")]
        public virtual unsafe void DownloadFromBeginning(global::Fennenor.OkDownloadLib.DownloadTask task, global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo info, global::Fennenor.OkDownloadLib.Core.Cause.ResumeFailedCause cause)
        {
            // All three slots hold borrowed handles from existing wrappers, and a null argument
            // becomes IntPtr.Zero, so nothing needs releasing afterwards.
            JniArgumentValue* __args = stackalloc JniArgumentValue[3];
            __args[0] = new JniArgumentValue((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object)task).Handle);
            __args[1] = new JniArgumentValue((info == null) ? IntPtr.Zero : ((global::Java.Lang.Object)info).Handle);
            __args[2] = new JniArgumentValue((cause == null) ? IntPtr.Zero : ((global::Java.Lang.Object)cause).Handle);
            // Void Java call on the peer; the arguments stay owned by their managed wrappers.
            _members.InstanceMethods.InvokeVirtualVoidMethod("downloadFromBeginning.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;)V", this, __args);
        }

        /// <summary>
        /// Cached delegate for downloadFromBreakpoint, which takes a task and breakpoint info but
        /// no cause.
        /// </summary>
        static Delegate cb_downloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;

        /// <summary>
        /// Action over four IntPtr values: environment, receiver, task and info.
        /// </summary>
        static Delegate GetDownloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Handler()
        {
            if (cb_downloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ is null)
                cb_downloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr>)n_DownloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_);
            return cb_downloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
        }



        /// <summary>
        /// Wraps both incoming handles without taking ownership, then calls the virtual method.
        /// </summary>
        static void n_DownloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_(IntPtr jnienv, IntPtr native__this, IntPtr native_task, IntPtr native_info)
        {
            global::Fennenor.OkDownloadLib.Core.Listener.DownloadListenerBunch __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.DownloadListenerBunch>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask>(native_task, JniHandleOwnership.DoNotTransfer);
            global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo info = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo>(native_info, JniHandleOwnership.DoNotTransfer);
            __this.DownloadFromBreakpoint(task, info);
        }




        /// <summary>
        /// Same argument types as downloadFromBeginning minus the trailing ResumeFailedCause.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("downloadFromBreakpoint", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)V", "GetDownloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Handler")]
        public virtual unsafe void DownloadFromBreakpoint(global::Fennenor.OkDownloadLib.DownloadTask task, global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo info)
        {
            // Two borrowed handles; a null task or info reaches Java as null.
            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object)task).Handle);
            __args[1] = new JniArgumentValue((info == null) ? IntPtr.Zero : ((global::Java.Lang.Object)info).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod("downloadFromBreakpoint.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)V", this, __args);
        }

        /// <summary>
        /// Cached delegate for fetchEnd; the IJ in the field name mirrors the int and long
        /// parameters of the JNI signature.
        /// </summary>
        static Delegate cb_fetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJ;

        /// <summary>
        /// The long in the Action type is the 64-bit J parameter; using int there would mismatch
        /// the native call frame.
        /// </summary>
        static Delegate GetFetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJHandler()
        {
            if (cb_fetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJ is null)
                cb_fetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, int, long>)n_FetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJ);
            return cb_fetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJ;
        }



        /// <summary>
        /// Receives blockIndex as a JNI int and contentLength as a JNI long, both passed straight
        /// through.
        /// </summary>
        static void n_FetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJ(IntPtr jnienv, IntPtr native__this, IntPtr native_task, int blockIndex, long contentLength)
        {
            global::Fennenor.OkDownloadLib.Core.Listener.DownloadListenerBunch __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.DownloadListenerBunch>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask>(native_task, JniHandleOwnership.DoNotTransfer);
            __this.FetchEnd(task, blockIndex, contentLength);
        }




        /// <summary>
        /// "(Lcom/fennenor/okdownload/DownloadTask;IJ)V": task, int, long, returning void.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("fetchEnd", "(Lcom/fennenor/okdownload/DownloadTask;IJ)V", "GetFetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJHandler")]
        public virtual unsafe void FetchEnd(global::Fennenor.OkDownloadLib.DownloadTask task, int blockIndex, long contentLength)
        {
            // Primitive values are copied into the slots, so only the task handle refers to a Java
            // object.
            JniArgumentValue* __args = stackalloc JniArgumentValue[3];
            __args[0] = new JniArgumentValue((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object)task).Handle);
            __args[1] = new JniArgumentValue(blockIndex);
            // The long constructor of JniArgumentValue keeps the full 64-bit length, so values
            // above 2147483647 bytes are not truncated.
            __args[2] = new JniArgumentValue(contentLength);
            _members.InstanceMethods.InvokeVirtualVoidMethod("fetchEnd.(Lcom/fennenor/okdownload/DownloadTask;IJ)V", this, __args);
        }

        /// <summary>
        /// Cached delegate for fetchProgress; same int/long shape as fetchEnd, but a separate field
        /// because it targets a different n_ method.
        /// </summary>
        static Delegate cb_fetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJ;

        /// <summary>
        /// Shares the parameter layout of the fetchEnd handler: environment, receiver, task, int,
        /// long.
        /// </summary>
        static Delegate GetFetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJHandler()
        {
            if (cb_fetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJ is null)
                cb_fetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, int, long>)n_FetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJ);
            return cb_fetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJ;
        }



        /// <summary>
        /// The long here is named increaseBytes and is forwarded as received; this method does no
        /// summing or conversion.
        /// </summary>
        static void n_FetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJ(IntPtr jnienv, IntPtr native__this, IntPtr native_task, int blockIndex, long increaseBytes)
        {
            global::Fennenor.OkDownloadLib.Core.Listener.DownloadListenerBunch __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.DownloadListenerBunch>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask>(native_task, JniHandleOwnership.DoNotTransfer);
            __this.FetchProgress(task, blockIndex, increaseBytes);
        }




        /// <summary>
        /// The signature text equals fetchEnd's apart from the method name.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("fetchProgress", "(Lcom/fennenor/okdownload/DownloadTask;IJ)V", "GetFetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJHandler")]
        public virtual unsafe void FetchProgress(global::Fennenor.OkDownloadLib.DownloadTask task, int blockIndex, long increaseBytes)
        {
            // Three slots: task handle, block index, byte count, in signature order.
            JniArgumentValue* __args = stackalloc JniArgumentValue[3];
            __args[0] = new JniArgumentValue((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object)task).Handle);
            __args[1] = new JniArgumentValue(blockIndex);
            __args[2] = new JniArgumentValue(increaseBytes);
            _members.InstanceMethods.InvokeVirtualVoidMethod("fetchProgress.(Lcom/fennenor/okdownload/DownloadTask;IJ)V", this, __args);
        }

        /// <summary>
        /// Cached delegate for fetchStart, the third of the int/long fetch callbacks.
        /// </summary>
        static Delegate cb_fetchStart_Lcom_fennenor_okdownload_DownloadTask_IJ;

        /// <summary>
        /// Same Action shape as the other fetch handlers; only the target n_ method differs.
        /// </summary>
        static Delegate GetFetchStart_Lcom_fennenor_okdownload_DownloadTask_IJHandler()
        {
            if (cb_fetchStart_Lcom_fennenor_okdownload_DownloadTask_IJ is null)
                cb_fetchStart_Lcom_fennenor_okdownload_DownloadTask_IJ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, int, long>)n_FetchStart_Lcom_fennenor_okdownload_DownloadTask_IJ);
            return cb_fetchStart_Lcom_fennenor_okdownload_DownloadTask_IJ;
        }



        /// <summary>
        /// Forwards blockIndex and contentLength unchanged to the virtual FetchStart.
        /// </summary>
        static void n_FetchStart_Lcom_fennenor_okdownload_DownloadTask_IJ(IntPtr jnienv, IntPtr native__this, IntPtr native_task, int blockIndex, long contentLength)
        {
            global::Fennenor.OkDownloadLib.Core.Listener.DownloadListenerBunch __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.DownloadListenerBunch>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask>(native_task, JniHandleOwnership.DoNotTransfer);
            __this.FetchStart(task, blockIndex, contentLength);
        }




        /// <summary>
        /// "(Lcom/fennenor/okdownload/DownloadTask;IJ)V", shared with fetchEnd and fetchProgress,
        /// so the method name in the key string is what picks the Java method.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("fetchStart", "(Lcom/fennenor/okdownload/DownloadTask;IJ)V", "GetFetchStart_Lcom_fennenor_okdownload_DownloadTask_IJHandler")]
        public virtual unsafe void FetchStart(global::Fennenor.OkDownloadLib.DownloadTask task, int blockIndex, long contentLength)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[3];
            __args[0] = new JniArgumentValue((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object)task).Handle);
            __args[1] = new JniArgumentValue(blockIndex);
            __args[2] = new JniArgumentValue(contentLength);
            _members.InstanceMethods.InvokeVirtualVoidMethod("fetchStart.(Lcom/fennenor/okdownload/DownloadTask;IJ)V", this, __args);
        }

        /// <summary>
        /// Cached delegate for indexOf, a Func because an int is returned to Java.
        /// </summary>
        static Delegate cb_indexOf_Lcom_fennenor_okdownload_DownloadListener_;

        /// <summary>
        /// Func&lt;IntPtr, IntPtr, IntPtr, int&gt;: environment, receiver and listener handle in,
        /// with a JNI int returned.
        /// </summary>
        static Delegate GetIndexOf_Lcom_fennenor_okdownload_DownloadListener_Handler()
        {
            if (cb_indexOf_Lcom_fennenor_okdownload_DownloadListener_ is null)
                cb_indexOf_Lcom_fennenor_okdownload_DownloadListener_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, int>)n_IndexOf_Lcom_fennenor_okdownload_DownloadListener_);
            return cb_indexOf_Lcom_fennenor_okdownload_DownloadListener_;
        }



        /// <summary>
        /// Incoming indexOf; the managed IndexOf result is returned to Java as is.
        /// </summary>
        static int n_IndexOf_Lcom_fennenor_okdownload_DownloadListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_targetListener)
        {
            global::Fennenor.OkDownloadLib.Core.Listener.DownloadListenerBunch __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.DownloadListenerBunch>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Fennenor.OkDownloadLib.IDownloadListener targetListener = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.IDownloadListener>(native_targetListener, JniHandleOwnership.DoNotTransfer);
            int __ret = __this.IndexOf(targetListener);
            return __ret;
        }




        [global::Android.Runtime.RegisterAttribute("indexOf", "(Lcom/fennenor/okdownload/DownloadListener;)I", "GetIndexOf_Lcom_fennenor_okdownload_DownloadListener_Handler")]
        public virtual unsafe int IndexOf(global::Fennenor.OkDownloadLib.IDownloadListener targetListener)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            // As in Contain, the listener must be a Java.Lang.Object or the cast throws; null
            // becomes a Java null.
            __args[0] = new JniArgumentValue((targetListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object)targetListener).Handle);
            // Returns whatever int the Java method produces; this wrapper adds no meaning to
            // negative values.
            var __rm = _members.InstanceMethods.InvokeVirtualInt32Method("indexOf.(Lcom/fennenor/okdownload/DownloadListener;)I", this, __args);
            return __rm;
        }

        /// <summary>
        /// Cached delegate for taskEnd, which carries the task, an end cause and an exception.
        /// </summary>
        static Delegate cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_;

        /// <summary>
        /// Action over five IntPtr values; the exception travels as an ordinary object handle.
        /// </summary>
        static Delegate GetTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Handler()
        {
            if (cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_ is null)
                cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>)n_TaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_);
            return cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_;
        }



        /// <summary>
        /// Wraps the task, the EndCause and the Java exception, each with DoNotTransfer, before
        /// calling TaskEnd.
        /// </summary>
        static void n_TaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_(IntPtr jnienv, IntPtr native__this, IntPtr native_task, IntPtr native_cause, IntPtr native_realCause)
        {
            global::Fennenor.OkDownloadLib.Core.Listener.DownloadListenerBunch __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.DownloadListenerBunch>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask>(native_task, JniHandleOwnership.DoNotTransfer);
            global::Fennenor.OkDownloadLib.Core.Cause.EndCause cause = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Cause.EndCause>(native_cause, JniHandleOwnership.DoNotTransfer);
            // The exception is wrapped as Java.Lang.Exception, the type named in the JNI
            // signature.
            global::Java.Lang.Exception realCause = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception>(native_realCause, JniHandleOwnership.DoNotTransfer);
            __this.TaskEnd(task, cause, realCause);
        }




        /// <summary>
        /// "Ljava/lang/Exception;" in the signature means realCause must be a Java exception
        /// object, or null.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("taskEnd", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;)V", "GetTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Handler")]
        public virtual unsafe void TaskEnd(global::Fennenor.OkDownloadLib.DownloadTask task, global::Fennenor.OkDownloadLib.Core.Cause.EndCause cause, global::Java.Lang.Exception realCause)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[3];
            __args[0] = new JniArgumentValue((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object)task).Handle);
            __args[1] = new JniArgumentValue((cause == null) ? IntPtr.Zero : ((global::Java.Lang.Object)cause).Handle);
            // realCause is cast to Java.Lang.Throwable rather than Java.Lang.Object to read its
            // handle; Java.Lang.Exception derives from Throwable, so the cast cannot fail for a
            // non-null value.
            __args[2] = new JniArgumentValue((realCause == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable)realCause).Handle);
            // Three borrowed handles, so nothing is released after the call.
            _members.InstanceMethods.InvokeVirtualVoidMethod("taskEnd.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;)V", this, __args);
        }

        /// <summary>
        /// Cached delegate for taskStart, the callback with only a task argument.
        /// </summary>
        static Delegate cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_;

        /// <summary>
        /// Action&lt;IntPtr, IntPtr, IntPtr&gt;: environment, receiver and task handle.
        /// </summary>
        static Delegate GetTaskStart_Lcom_fennenor_okdownload_DownloadTask_Handler()
        {
            if (cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_ is null)
                cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_TaskStart_Lcom_fennenor_okdownload_DownloadTask_);
            return cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_;
        }



        /// <summary>
        /// Incoming taskStart from Java, forwarded to the virtual TaskStart.
        /// </summary>
        static void n_TaskStart_Lcom_fennenor_okdownload_DownloadTask_(IntPtr jnienv, IntPtr native__this, IntPtr native_task)
        {
            global::Fennenor.OkDownloadLib.Core.Listener.DownloadListenerBunch __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.DownloadListenerBunch>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask>(native_task, JniHandleOwnership.DoNotTransfer);
            __this.TaskStart(task);
        }




        /// <summary>
        /// "(Lcom/fennenor/okdownload/DownloadTask;)V": a single task, returning void.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("taskStart", "(Lcom/fennenor/okdownload/DownloadTask;)V", "GetTaskStart_Lcom_fennenor_okdownload_DownloadTask_Handler")]
        public virtual unsafe void TaskStart(global::Fennenor.OkDownloadLib.DownloadTask task)
        {
            // One slot, holding the task handle or IntPtr.Zero for null.
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object)task).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod("taskStart.(Lcom/fennenor/okdownload/DownloadTask;)V", this, __args);
        }


        /// <summary>
        /// The $ in the registered name is the JNI form of a nested Java class, so this Builder
        /// binds to the Java class nested inside DownloadListenerBunch.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("com/fennenor/okdownload/core/listener/DownloadListenerBunch$Builder", DoNotGenerateAcw = true)]
        public class Builder : global::Java.Lang.Object
        {

            /// <summary>
            /// The Builder has its own peer table, separate from the outer class's, and every
            /// Builder call below resolves through it.
            /// </summary>
            internal new static readonly JniPeerMembers _members = new XAPeerMembers("com/fennenor/okdownload/core/listener/DownloadListenerBunch$Builder", typeof(global::Fennenor.OkDownloadLib.Core.Listener.DownloadListenerBunch.Builder));



            /// <summary>
            /// `new` hides the outer class's class_ref, so inside Builder this name refers to the
            /// nested Java class's handle.
            /// </summary>
            internal static new IntPtr class_ref
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }



            /// <summary>
            /// Points the base-class machinery at the Builder's table, not the outer one.
            /// </summary>
            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get
                {
                    return _members;
                }
            }



            /// <summary>
            /// Builder counterpart of ThresholdClass: the nested Java class handle.
            /// </summary>
            protected override IntPtr ThresholdClass
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }



            /// <summary>
            /// Builder counterpart of ThresholdType: the managed Builder type from _members.
            /// </summary>
            protected override global::System.Type ThresholdType
            {
                get
                {
                    return _members.ManagedPeerType;
                }
            }



            /// <summary>
            /// Wraps an existing Java Builder, for example the one returned by Append; transfer
            /// decides ownership of the reference.
            /// </summary>
            protected Builder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// Registered as the no-argument Java constructor "()V", which allows Java to create a
            /// managed Builder subclass through it.
            /// </summary>
            [global::Android.Runtime.RegisterAttribute(".ctor", "()V", "")]
            public unsafe Builder() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // A handle may already be set when the runtime constructs this object on behalf of
                // an existing Java instance; creating a second Java object then would orphan the
                // first, so construction stops here.
                if (((global::Java.Lang.Object)this).Handle != global::System.IntPtr.Zero)
                    return;



                // StartCreateInstance allocates the Java object for the runtime type of this
                // instance, which may be a managed subclass rather than Builder itself.
                global::Java.Interop.JniObjectReference o = _members.InstanceMethods.StartCreateInstance("()V", ((global::Java.Lang.Object)this).GetType(), null);
                // The handle must be attached before FinishCreateInstance runs the Java
                // constructor, so that any virtual call made from that constructor can find this
                // managed peer; TransferLocalRef hands the local reference to the wrapper.
                SetHandle(o.Handle, JniHandleOwnership.TransferLocalRef);
                // Runs the "()V" constructor on the already allocated object, completing the
                // two-step creation.
                _members.InstanceMethods.FinishCreateInstance("()V", this, null);
            }

            /// <summary>
            /// Cached delegate for append, which returns an object and so is a Func yielding a
            /// handle.
            /// </summary>
            static Delegate cb_append_Lcom_fennenor_okdownload_DownloadListener_;

            /// <summary>
            /// Func&lt;IntPtr, IntPtr, IntPtr, IntPtr&gt;: environment, receiver and listener
            /// handle in, with a builder handle out.
            /// </summary>
            static Delegate GetAppend_Lcom_fennenor_okdownload_DownloadListener_Handler()
            {
                if (cb_append_Lcom_fennenor_okdownload_DownloadListener_ is null)
                    cb_append_Lcom_fennenor_okdownload_DownloadListener_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_Append_Lcom_fennenor_okdownload_DownloadListener_);
                return cb_append_Lcom_fennenor_okdownload_DownloadListener_;
            }



            /// <summary>
            /// Incoming append call on a managed Builder subclass; the builder returned by the
            /// managed Append is converted back to a handle for Java.
            /// </summary>
            static IntPtr n_Append_Lcom_fennenor_okdownload_DownloadListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
            {
                global::Fennenor.OkDownloadLib.Core.Listener.DownloadListenerBunch.Builder __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.DownloadListenerBunch.Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::Fennenor.OkDownloadLib.IDownloadListener listener = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.IDownloadListener>(native_listener, JniHandleOwnership.DoNotTransfer);
                global::Fennenor.OkDownloadLib.Core.Listener.DownloadListenerBunch.Builder __ret = __this.Append(listener);
                // ToLocalJniHandle makes a new local reference for the returned builder; Java
                // takes that reference as the method's return value.
                return JNIEnv.ToLocalJniHandle(__ret);
            }




            /// <summary>
            /// The return type in the signature is the nested Builder class, so Append returns a
            /// builder and calls can be chained before Build.
            /// </summary>
            [global::Android.Runtime.RegisterAttribute("append", "(Lcom/fennenor/okdownload/DownloadListener;)Lcom/fennenor/okdownload/core/listener/DownloadListenerBunch$Builder;", "GetAppend_Lcom_fennenor_okdownload_DownloadListener_Handler")]
            public virtual unsafe global::Fennenor.OkDownloadLib.Core.Listener.DownloadListenerBunch.Builder Append(global::Fennenor.OkDownloadLib.IDownloadListener listener)
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null listener is passed to Java as null; a non-null one must derive from
                // Java.Lang.Object for the cast to succeed.
                __args[0] = new JniArgumentValue((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object)listener).Handle);
                global::Fennenor.OkDownloadLib.Core.Listener.DownloadListenerBunch.Builder __rsp;
                {
                    // The returned reference is a new local reference owned by this method until
                    // it is handed to GetObject below.
                    IntPtr __result = _members.InstanceMethods.InvokeVirtualObjectMethod("append.(Lcom/fennenor/okdownload/DownloadListener;)Lcom/fennenor/okdownload/core/listener/DownloadListenerBunch$Builder;", this, __args).Handle;
                    // TransferLocalRef lets the wrapper take over and free that local reference;
                    // GetObject may hand back an existing wrapper when Java returns an object that
                    // already has one.
                    __rsp = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.DownloadListenerBunch.Builder>(__result, JniHandleOwnership.TransferLocalRef);
                }
                return __rsp;
            }

            /// <summary>
            /// Cached delegate for build, which takes no arguments beyond the receiver.
            /// </summary>
            static Delegate cb_build;

            /// <summary>
            /// Func&lt;IntPtr, IntPtr, IntPtr&gt;: environment and receiver in, with the built
            /// object's handle out.
            /// </summary>
            static Delegate GetBuildHandler()
            {
                if (cb_build is null)
                    cb_build = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_Build);
                return cb_build;
            }



            /// <summary>
            /// Incoming build call from Java; the managed result is turned into a new local
            /// reference for the Java caller.
            /// </summary>
            static IntPtr n_Build(IntPtr jnienv, IntPtr native__this)
            {
                global::Fennenor.OkDownloadLib.Core.Listener.DownloadListenerBunch.Builder __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.DownloadListenerBunch.Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle(__this.Build());
            }




            /// <summary>
            /// "()Lcom/fennenor/okdownload/core/listener/DownloadListenerBunch;": no arguments,
            /// returning the outer listener class.
            /// </summary>
            [global::Android.Runtime.RegisterAttribute("build", "()Lcom/fennenor/okdownload/core/listener/DownloadListenerBunch;", "GetBuildHandler")]
            public virtual unsafe global::Fennenor.OkDownloadLib.Core.Listener.DownloadListenerBunch Build()
            {
                global::Fennenor.OkDownloadLib.Core.Listener.DownloadListenerBunch __rsp;
                {
                    // Passes null for the argument array because the Java method takes no
                    // parameters.
                    IntPtr __result = _members.InstanceMethods.InvokeVirtualObjectMethod("build.()Lcom/fennenor/okdownload/core/listener/DownloadListenerBunch;", this, null).Handle;
                    // The result is wrapped as the outer DownloadListenerBunch type, which takes
                    // ownership of the returned local reference.
                    __rsp = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.DownloadListenerBunch>(__result, JniHandleOwnership.TransferLocalRef);
                }
                return __rsp;
            }

            /// <summary>
            /// Cached delegate for remove, a Func returning bool.
            /// </summary>
            static Delegate cb_remove_Lcom_fennenor_okdownload_DownloadListener_;

            /// <summary>
            /// Same shape as the contain handler: environment, receiver and listener handle in,
            /// bool out.
            /// </summary>
            static Delegate GetRemove_Lcom_fennenor_okdownload_DownloadListener_Handler()
            {
                if (cb_remove_Lcom_fennenor_okdownload_DownloadListener_ is null)
                    cb_remove_Lcom_fennenor_okdownload_DownloadListener_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, bool>)n_Remove_Lcom_fennenor_okdownload_DownloadListener_);
                return cb_remove_Lcom_fennenor_okdownload_DownloadListener_;
            }



            /// <summary>
            /// Incoming remove call; the bool from the managed Remove goes straight back to Java.
            /// </summary>
            static bool n_Remove_Lcom_fennenor_okdownload_DownloadListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
            {
                global::Fennenor.OkDownloadLib.Core.Listener.DownloadListenerBunch.Builder __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.DownloadListenerBunch.Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::Fennenor.OkDownloadLib.IDownloadListener listener = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.IDownloadListener>(native_listener, JniHandleOwnership.DoNotTransfer);
                bool __ret = __this.Remove(listener);
                return __ret;
            }




            /// <summary>
            /// The Z return means Java reports the outcome as a boolean; this wrapper passes it
            /// through without interpretation.
            /// </summary>
            [global::Android.Runtime.RegisterAttribute("remove", "(Lcom/fennenor/okdownload/DownloadListener;)Z", "GetRemove_Lcom_fennenor_okdownload_DownloadListener_Handler")]
            public virtual unsafe bool Remove(global::Fennenor.OkDownloadLib.IDownloadListener listener)
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // As in Append, the listener handle is borrowed and the cast requires a
                // Java.Lang.Object implementation.
                __args[0] = new JniArgumentValue((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object)listener).Handle);
                // No local reference is created here, so no cleanup follows the call.
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod("remove.(Lcom/fennenor/okdownload/DownloadListener;)Z", this, __args);
                return __rm;
            }
        }
    }
}
