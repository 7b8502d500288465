/*
 * Lets managed code use the Java interface com/fennenor/okdownload/DownloadMonitor as
 * IDownloadMonitor, with IDownloadMonitorInvoker carrying calls in both directions across JNI. A
 * managed call on an invoker looks up its Java method ID once per instance, packs the argument
 * handles into a stack-allocated JValue array and runs CallVoidMethod on the wrapped Java object.
 * A call from Java reaches the handler method named in the connector string of each Register
 * attribute. That handler builds and caches a static delegate around an n_ method, which turns raw
 * handles back into managed peers and forwards the call. class_ref is the state all method-ID
 * lookups share; the constructor takes it and Dispose releases it.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Fennenor.OkDownloadLib.Core.Breakpoint;
using Fennenor.OkDownloadLib.Core.Cause;

namespace Fennenor.OkDownloadLib
{
    /// <summary>
    /// Register maps this interface to the Java type name. DoNotGenerateAcw = true stops the
    /// Android build from emitting a Java callable wrapper, because the Java type is expected to
    /// exist already.
    /// </summary>
    [Register("com/fennenor/okdownload/DownloadMonitor", DoNotGenerateAcw = true)]
    public interface IDownloadMonitor : IJavaObject
    {
        /// <summary>
        /// Tasks the download from beginning.
        /// </summary>
        /// <param name="task">Task.</param>
        /// <param name="info">Info.</param>
        /// <param name="cause">Cause.</param>
        [Register(
            "taskDownloadFromBeginning",
            "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;)V",
            "GetTaskDownloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_Handler:Fennenor.OkDownloadLib.IDownloadMonitorInvoker, OkDownload")]
        void TaskDownloadFromBeginning(DownloadTask task, BreakpointInfo info, ResumeFailedCause cause);

        /// <summary>
        /// Tasks the download from breakpoint.
        /// </summary>
        /// <param name="task">Task.</param>
        /// <param name="info">Info.</param>
        [Register(
            "taskDownloadFromBreakpoint",
            "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)V",
            "GetTaskDownloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Handler:Fennenor.OkDownloadLib.IDownloadMonitorInvoker, OkDownload")]
        void TaskDownloadFromBreakpoint(DownloadTask task, BreakpointInfo info);

        /// <summary>
        /// Tasks the end.
        /// </summary>
        /// <param name="task">Task.</param>
        /// <param name="cause">Cause.</param>
        /// <param name="realCause">Real cause.</param>
        [Register(
            "taskEnd",
            "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;)V",
            "GetTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Handler:Fennenor.OkDownloadLib.IDownloadMonitorInvoker, OkDownload")]
        void TaskEnd(DownloadTask task, EndCause cause, Java.Lang.Exception realCause);

        /// <summary>
        /// Tasks the start.
        /// </summary>
        /// <param name="task">Task.</param>
        [Register(
            "taskStart",
            "(Lcom/fennenor/okdownload/DownloadTask;)V",
            "GetTaskStart_Lcom_fennenor_okdownload_DownloadTask_Handler:Fennenor.OkDownloadLib.IDownloadMonitorInvoker, OkDownload")]
        void TaskStart(DownloadTask task);
    }

    /// <summary>
    /// Wraps a Java object that is known only through its interface handle, so managed code can
    /// call it. The connector strings in the interface's Register attributes name this class, so
    /// calls from Java also go through its static handler methods.
    /// </summary>
    [Register("com/fennenor/okdownload/DownloadMonitor", DoNotGenerateAcw = true)]
    internal class IDownloadMonitorInvoker : Java.Lang.Object, IDownloadMonitor
    {
        /// <summary>
        /// Ties the Java type name to this managed type. java_class_ref, JniPeerMembers and
        /// ThresholdType all read from it, so this name must match the one in the Register
        /// attributes.
        /// </summary>
        internal static readonly JniPeerMembers _members =
            new JniPeerMembers("com/fennenor/okdownload/DownloadMonitor", typeof(IDownloadMonitorInvoker));

        /// <summary>
        /// Each Get...Handler method fills its delegate field on first use and returns the same
        /// instance after that. Nothing clears these fields, so each delegate stays reachable for
        /// the life of the process.
        /// </summary>
        private static System.Delegate cb_taskDownloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_;
        private static System.Delegate cb_taskDownloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
        private static System.Delegate cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_;
        private static System.Delegate cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_;

        /// <summary>
        /// A global reference to the wrapped object's runtime class, so method IDs resolve against
        /// the concrete Java class. Unlike a local reference, it stays valid across JNI calls until
        /// Dispose deletes it.
        /// </summary>
        private IntPtr class_ref;
        /// <summary>
        /// These method IDs start as IntPtr.Zero, which means "not looked up yet". Each is filled
        /// on the first call to its method, separately for each invoker instance.
        /// </summary>
        private IntPtr id_taskDownloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_;
        private IntPtr id_taskDownloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
        private IntPtr id_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_;
        private IntPtr id_taskStart_Lcom_fennenor_okdownload_DownloadTask_;

        /// <summary>
        /// Validate runs inside the base-constructor argument, so a handle to an object that does
        /// not implement DownloadMonitor throws InvalidCastException before the base class takes
        /// the handle.
        /// </summary>
        public IDownloadMonitorInvoker(IntPtr handle, JniHandleOwnership transfer)
            : base(Validate(handle), transfer)
        {
            // GetObjectClass returns a local reference, which is valid only in the current JNI
            // frame. It is promoted to a global reference, and the local one is deleted at once so
            // it does not build up in the local reference table.
            IntPtr localClass = JNIEnv.GetObjectClass(Handle);
            class_ref = JNIEnv.NewGlobalRef(localClass);
            JNIEnv.DeleteLocalRef(localClass);
        }

        /// <summary>
        /// The Java class handle for the interface, taken from _members. Validate uses it for the
        /// instance check.
        /// </summary>
        private static IntPtr java_class_ref { get => _members.JniPeerType.PeerReference.Handle; }

        public override JniPeerMembers JniPeerMembers { get => _members; }

        /// <summary>
        /// The base class reads these two overrides. ThresholdClass gives the concrete class from
        /// class_ref rather than the interface class; ThresholdType gives the managed peer type
        /// registered in _members.
        /// </summary>
        protected override IntPtr ThresholdClass { get => class_ref; }

        protected override System.Type ThresholdType { get => _members.ManagedPeerType; }

        /// <summary>
        /// Returns the managed peer for the handle, letting the runtime reuse or create the
        /// wrapper. transfer states whether the caller's JNI reference is handed over.
        /// </summary>
        public static IDownloadMonitor GetObject(IntPtr handle, JniHandleOwnership transfer)
        {
            return Java.Lang.Object.GetObject<IDownloadMonitor>(handle, transfer);
        }

        /// <summary>
        /// Returns the handle unchanged when the object is an instance of DownloadMonitor.
        /// Otherwise the error message names the object's real Java class; for example, a string
        /// handle reports 'java.lang.String'.
        /// </summary>
        private static IntPtr Validate(IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
            {
                throw new System.InvalidCastException(string.Format(
                    "Unable to convert instance of type '{0}' to type '{1}'.",
                    JNIEnv.GetClassNameFromInstance(handle),
                    "com.fennenor.okdownload.DownloadMonitor"));
            }

            return handle;
        }

        /// <summary>
        /// Zeroing class_ref after the delete means a repeated Dispose skips DeleteGlobalRef and
        /// does not free the reference twice. The base Dispose runs only after the class reference
        /// has been released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (class_ref != IntPtr.Zero)
            {
                JNIEnv.DeleteGlobalRef(class_ref);
            }

            class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        /// <summary>
        /// The runtime calls this when it registers the native method named in the connector. The
        /// Action has five IntPtr parameters: the JNI environment, the Java this, and the three
        /// object arguments of taskDownloadFromBeginning.
        /// </summary>
        private static System.Delegate GetTaskDownloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_Handler()
        {
            if (cb_taskDownloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_ == null)
            {
                cb_taskDownloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_ =
                    JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>(n_TaskDownloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_));
            }

            return cb_taskDownloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_;
        }

        /// <summary>
        /// The entry point for calls from Java. Each handle is turned into its managed peer with
        /// DoNotTransfer, because the references belong to the Java caller and must not be released
        /// here. The call then goes to the managed implementation, not back into Java.
        /// </summary>
        private static void n_TaskDownloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_(
            IntPtr jnienv, IntPtr native__this, IntPtr native_task, IntPtr native_info, IntPtr native_cause)
        {
            var monitor = Java.Lang.Object.GetObject<IDownloadMonitor>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var task = Java.Lang.Object.GetObject<DownloadTask>(native_task, JniHandleOwnership.DoNotTransfer);
            var info = Java.Lang.Object.GetObject<BreakpointInfo>(native_info, JniHandleOwnership.DoNotTransfer);
            var cause = Java.Lang.Object.GetObject<ResumeFailedCause>(native_cause, JniHandleOwnership.DoNotTransfer);
            monitor.TaskDownloadFromBeginning(task, info, cause);
        }

        /// <summary>
        /// Resolves the method ID against class_ref on the first call, then reuses the cached value
        /// for this instance.
        /// </summary>
        public unsafe void TaskDownloadFromBeginning(DownloadTask task, BreakpointInfo info, ResumeFailedCause cause)
        {
            if (id_taskDownloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_ == IntPtr.Zero)
            {
                id_taskDownloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_ =
                    JNIEnv.GetMethodID(
                        class_ref,
                        "taskDownloadFromBeginning",
                        "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;)V");
            }

            // The three slots follow the parameter order of the JNI signature. A null managed
            // argument is sent as IntPtr.Zero, which Java receives as null. cause reaches its
            // Handle through a cast to Java.Lang.Object.
            JValue* args = stackalloc JValue[3];
            args[0] = new JValue(task == null ? IntPtr.Zero : task.Handle);
            args[1] = new JValue(info == null ? IntPtr.Zero : info.Handle);
            args[2] = new JValue(cause == null ? IntPtr.Zero : ((Java.Lang.Object)cause).Handle);
            JNIEnv.CallVoidMethod(Handle, id_taskDownloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_, args);
        }

        /// <summary>
        /// The same caching pattern, with four IntPtr parameters: the environment, this, task and
        /// info.
        /// </summary>
        private static System.Delegate GetTaskDownloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Handler()
        {
            if (cb_taskDownloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ == null)
            {
                cb_taskDownloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ =
                    JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, IntPtr>(n_TaskDownloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_));
            }

            return cb_taskDownloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
        }

        /// <summary>
        /// Wraps task and info without taking ownership, then forwards them to the managed
        /// implementation.
        /// </summary>
        private static void n_TaskDownloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_(
            IntPtr jnienv, IntPtr native__this, IntPtr native_task, IntPtr native_info)
        {
            var monitor = Java.Lang.Object.GetObject<IDownloadMonitor>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var task = Java.Lang.Object.GetObject<DownloadTask>(native_task, JniHandleOwnership.DoNotTransfer);
            var info = Java.Lang.Object.GetObject<BreakpointInfo>(native_info, JniHandleOwnership.DoNotTransfer);
            monitor.TaskDownloadFromBreakpoint(task, info);
        }

        /// <summary>
        /// Looks up the two-argument method ID on first use; the signature string must match the
        /// one in the interface's Register attribute exactly, or GetMethodID finds no method.
        /// </summary>
        public unsafe void TaskDownloadFromBreakpoint(DownloadTask task, BreakpointInfo info)
        {
            if (id_taskDownloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ == IntPtr.Zero)
            {
                id_taskDownloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ =
                    JNIEnv.GetMethodID(
                        class_ref,
                        "taskDownloadFromBreakpoint",
                        "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)V");
            }

            // Two slots in signature order; a null task or info is passed as IntPtr.Zero.
            JValue* args = stackalloc JValue[2];
            args[0] = new JValue(task == null ? IntPtr.Zero : task.Handle);
            args[1] = new JValue(info == null ? IntPtr.Zero : info.Handle);
            JNIEnv.CallVoidMethod(Handle, id_taskDownloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_, args);
        }

        /// <summary>
        /// The taskEnd handler uses five IntPtr parameters: the environment, this, task, cause and
        /// realCause.
        /// </summary>
        private static System.Delegate GetTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Handler()
        {
            if (cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_ == null)
            {
                cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_ =
                    JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>(n_TaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_));
            }

            return cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_;
        }

        /// <summary>
        /// realCause is wrapped as Java.Lang.Exception and cause as EndCause, in the order given by
        /// the signature. Both are then passed to the managed TaskEnd.
        /// </summary>
        private static void n_TaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_(
            IntPtr jnienv, IntPtr native__this, IntPtr native_task, IntPtr native_cause, IntPtr native_realCause)
        {
            var monitor = Java.Lang.Object.GetObject<IDownloadMonitor>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var task = Java.Lang.Object.GetObject<DownloadTask>(native_task, JniHandleOwnership.DoNotTransfer);
            var cause = Java.Lang.Object.GetObject<EndCause>(native_cause, JniHandleOwnership.DoNotTransfer);
            var realCause = Java.Lang.Object.GetObject<Java.Lang.Exception>(native_realCause, JniHandleOwnership.DoNotTransfer);
            monitor.TaskEnd(task, cause, realCause);
        }

        /// <summary>
        /// The signature declares realCause as java.lang.Exception. That must agree with the
        /// Java.Lang.Exception parameter type here for the lookup and call to line up.
        /// </summary>
        public unsafe void TaskEnd(DownloadTask task, EndCause cause, Java.Lang.Exception realCause)
        {
            if (id_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_ == IntPtr.Zero)
            {
                id_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_ =
                    JNIEnv.GetMethodID(
                        class_ref,
                        "taskEnd",
                        "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;)V");
            }

            JValue* args = stackalloc JValue[3];
            args[0] = new JValue(task == null ? IntPtr.Zero : task.Handle);
            args[1] = new JValue(cause == null ? IntPtr.Zero : ((Java.Lang.Object)cause).Handle);
            // realCause reaches its Handle through Throwable, and cause through Java.Lang.Object.
            // A null in either one goes to Java as IntPtr.Zero.
            args[2] = new JValue(realCause == null ? IntPtr.Zero : ((Throwable)realCause).Handle);
            JNIEnv.CallVoidMethod(Handle, id_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_, args);
        }

        /// <summary>
        /// The smallest handler: three IntPtr parameters for the environment, this and task.
        /// </summary>
        private static System.Delegate GetTaskStart_Lcom_fennenor_okdownload_DownloadTask_Handler()
        {
            if (cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_ == null)
            {
                cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_ =
                    JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_TaskStart_Lcom_fennenor_okdownload_DownloadTask_));
            }

            return cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_;
        }

        /// <summary>
        /// Wraps only the receiver and the task before forwarding the start notification to the
        /// managed implementation.
        /// </summary>
        private static void n_TaskStart_Lcom_fennenor_okdownload_DownloadTask_(IntPtr jnienv, IntPtr native__this, IntPtr native_task)
        {
            var monitor = Java.Lang.Object.GetObject<IDownloadMonitor>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var task = Java.Lang.Object.GetObject<DownloadTask>(native_task, JniHandleOwnership.DoNotTransfer);
            monitor.TaskStart(task);
        }

        /// <summary>
        /// Looks up the single-argument method ID once per instance, against the concrete class in
        /// class_ref.
        /// </summary>
        public unsafe void TaskStart(DownloadTask task)
        {
            if (id_taskStart_Lcom_fennenor_okdownload_DownloadTask_ == IntPtr.Zero)
            {
                id_taskStart_Lcom_fennenor_okdownload_DownloadTask_ =
                    JNIEnv.GetMethodID(class_ref, "taskStart", "(Lcom/fennenor/okdownload/DownloadTask;)V");
            }

            // One slot holding the task handle, or IntPtr.Zero when task is null.
            JValue* args = stackalloc JValue[1];
            args[0] = new JValue(task == null ? IntPtr.Zero : task.Handle);
            JNIEnv.CallVoidMethod(Handle, id_taskStart_Lcom_fennenor_okdownload_DownloadTask_, args);
        }
    }
}
