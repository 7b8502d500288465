/*
 * Exposes an existing Java download queue class to C# through JNI. Each Java method has two pieces
 * here. A public virtual member forwards managed calls into Java through the shared _members
 * table. A static n_ callback takes Java calls that reach an overriding managed subclass and turns
 * the raw handles back into managed objects. Each Get…Handler method creates one of those
 * callbacks on first use and caches it in a static cb_ field. The queue is also a
 * DownloadListener2 and an IRunnable, so TaskStart, TaskEnd and Run are reachable both from
 * managed callers and from Java.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Fennenor.OkDownloadLib
{
    /// <summary>
    /// DoNotGenerateAcw ties this type to the Java class that already exists, so no separate Java
    /// wrapper class is produced for it.
    /// </summary>
    [global::Android.Runtime.Register("com/fennenor/okdownload/DownloadSerialQueue", DoNotGenerateAcw=true)]
    public class DownloadSerialQueue : global::Fennenor.OkDownloadLib.Core.Listener.DownloadListener2, global::Java.Lang.IRunnable
    {
        /// <summary>
        /// Each cb_ delegate is shared by all instances and stays null until its Get…Handler method
        /// is first called; after that the same delegate is reused.
        /// </summary>
        static Delegate cb_getWaitingTaskCount;
        static Delegate cb_getWorkingTaskId;
        static Delegate cb_enqueue_Lcom_fennenor_okdownload_DownloadTask_;
        static Delegate cb_pause;
        static Delegate cb_resume;
        static Delegate cb_run;
        static Delegate cb_setListener_Lcom_fennenor_okdownload_DownloadListener_;
        static Delegate cb_shutdown;
        static Delegate cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_;
        static Delegate cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_;

        /// <summary>
        /// The new modifier hides the base listener's table, so every InstanceMethods call below
        /// looks up method IDs on this Java class rather than on the parent.
        /// </summary>
        internal static new readonly JniPeerMembers _members = new XAPeerMembers("com/fennenor/okdownload/DownloadSerialQueue", typeof(DownloadSerialQueue));

        /// <summary>
        /// Gives the JNI handle of this Java class, read from the shared _members table.
        /// </summary>
        internal static new IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType give the base object machinery this class's Java type
        /// and managed type, so it can tell this type apart from managed subclasses.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java object that already exists; transfer decides whether this peer takes over
        /// the given reference or only borrows it.
        /// </summary>
        protected DownloadSerialQueue(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe DownloadSerialQueue() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "()V";

            // A nonzero handle means a Java instance already exists for this peer, as when Java
            // created the object first, so returning here keeps a second Java instance from being
            // made.
            if (Handle != IntPtr.Zero)
                return;

            JniObjectReference __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), null);
            // The handle must be set before FinishCreateInstance, because that step registers this
            // managed object against the new Java reference; TransferLocalRef lets the peer take
            // over and release the local reference.
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(__id, this, null);
        }

        [Register(".ctor", "(Lcom/fennenor/okdownload/DownloadListener;)V", "")]
        public unsafe DownloadSerialQueue(IDownloadListener listener) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "(Lcom/fennenor/okdownload/DownloadListener;)V";

            if (Handle != IntPtr.Zero)
                return;

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            // A null listener is sent as a Java null. Any non-null listener must derive from
            // Java.Lang.Object, or the cast throws InvalidCastException before Java is reached.
            __args[0] = new JniArgumentValue(listener == null ? IntPtr.Zero : ((global::Java.Lang.Object)listener).Handle);
            JniObjectReference __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), __args);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
        }

        /// <summary>
        /// Returns the cached delegate for the Java getWaitingTaskCount callback; the Register
        /// attribute on WaitingTaskCount names this method as its connector.
        /// </summary>
        static Delegate GetGetWaitingTaskCountHandler()
        {
            if (cb_getWaitingTaskCount == null)
                cb_getWaitingTaskCount = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, int>(n_GetWaitingTaskCount));
            return cb_getWaitingTaskCount;
        }

        static int n_GetWaitingTaskCount(IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer is used because the JNI caller still owns native__this; the peer only
            // borrows it for the length of this call.
            DownloadSerialQueue __this = global::Java.Lang.Object.GetObject<DownloadSerialQueue>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.WaitingTaskCount;
        }

        public virtual unsafe int WaitingTaskCount {
            [Register("getWaitingTaskCount", "()I", "GetGetWaitingTaskCountHandler")]
            get {
                const string __id = "getWaitingTaskCount.()I";
                // Nothing is cached: each read of WaitingTaskCount is a new JNI call, so two reads
                // can differ if the queue changes between them.
                return _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
            }
        }

        static Delegate GetGetWorkingTaskIdHandler()
        {
            if (cb_getWorkingTaskId == null)
                cb_getWorkingTaskId = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, int>(n_GetWorkingTaskId));
            return cb_getWorkingTaskId;
        }

        static int n_GetWorkingTaskId(IntPtr jnienv, IntPtr native__this)
        {
            DownloadSerialQueue __this = global::Java.Lang.Object.GetObject<DownloadSerialQueue>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.WorkingTaskId;
        }

        public virtual unsafe int WorkingTaskId {
            [Register("getWorkingTaskId", "()I", "GetGetWorkingTaskIdHandler")]
            get {
                const string __id = "getWorkingTaskId.()I";
                // The int is passed through as Java returns it; no value is mapped or checked
                // here.
                return _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
            }
        }

        static Delegate GetEnqueue_Lcom_fennenor_okdownload_DownloadTask_Handler()
        {
            if (cb_enqueue_Lcom_fennenor_okdownload_DownloadTask_ == null)
                cb_enqueue_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_Enqueue_Lcom_fennenor_okdownload_DownloadTask_));
            return cb_enqueue_Lcom_fennenor_okdownload_DownloadTask_;
        }

        static void n_Enqueue_Lcom_fennenor_okdownload_DownloadTask_(IntPtr jnienv, IntPtr native__this, IntPtr native_task)
        {
            DownloadSerialQueue __this = global::Java.Lang.Object.GetObject<DownloadSerialQueue>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The task handle is borrowed from the caller in the same way and mapped to its
            // managed DownloadTask peer before dispatch.
            DownloadTask task = global::Java.Lang.Object.GetObject<DownloadTask>(native_task, JniHandleOwnership.DoNotTransfer);
            __this.Enqueue(task);
        }

        [Register("enqueue", "(Lcom/fennenor/okdownload/DownloadTask;)V", "GetEnqueue_Lcom_fennenor_okdownload_DownloadTask_Handler")]
        public virtual unsafe void Enqueue(DownloadTask task)
        {
            const string __id = "enqueue.(Lcom/fennenor/okdownload/DownloadTask;)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            // A null task reaches Java as null; whatever Java then does with it decides the
            // outcome, and nothing here checks it first.
            __args[0] = new JniArgumentValue(task == null ? IntPtr.Zero : task.Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
        }

        static Delegate GetPauseHandler()
        {
            if (cb_pause == null)
                cb_pause = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_Pause));
            return cb_pause;
        }

        static void n_Pause(IntPtr jnienv, IntPtr native__this)
        {
            DownloadSerialQueue __this = global::Java.Lang.Object.GetObject<DownloadSerialQueue>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Java's pause call comes back into managed code here, so a subclass override of Pause
            // runs.
            __this.Pause();
        }

        [Register("pause", "()V", "GetPauseHandler")]
        public virtual unsafe void Pause()
        {
            const string __id = "pause.()V";
            // Pause takes no arguments, so null is passed for the argument block.
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
        }

        static Delegate GetResumeHandler()
        {
            if (cb_resume == null)
                cb_resume = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_Resume));
            return cb_resume;
        }

        static void n_Resume(IntPtr jnienv, IntPtr native__this)
        {
            DownloadSerialQueue __this = global::Java.Lang.Object.GetObject<DownloadSerialQueue>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Resume();
        }

        [Register("resume", "()V", "GetResumeHandler")]
        public virtual unsafe void Resume()
        {
            const string __id = "resume.()V";
            // Resume forwards in the same way with no arguments; its effect is decided entirely on
            // the Java side.
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
        }

        static Delegate GetRunHandler()
        {
            if (cb_run == null)
                cb_run = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_Run));
            return cb_run;
        }

        /// <summary>
        /// When Java runs this object as a Runnable on an overriding subclass, the call arrives
        /// here and is routed to the managed Run.
        /// </summary>
        static void n_Run(IntPtr jnienv, IntPtr native__this)
        {
            DownloadSerialQueue __this = global::Java.Lang.Object.GetObject<DownloadSerialQueue>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Run();
        }

        [Register("run", "()V", "GetRunHandler")]
        public virtual unsafe void Run()
        {
            const string __id = "run.()V";
            // Run fulfils IRunnable by calling the Java run method on this instance.
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
        }

        static Delegate GetSetListener_Lcom_fennenor_okdownload_DownloadListener_Handler()
        {
            if (cb_setListener_Lcom_fennenor_okdownload_DownloadListener_ == null)
                cb_setListener_Lcom_fennenor_okdownload_DownloadListener_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_SetListener_Lcom_fennenor_okdownload_DownloadListener_));
            return cb_setListener_Lcom_fennenor_okdownload_DownloadListener_;
        }

        static void n_SetListener_Lcom_fennenor_okdownload_DownloadListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
        {
            DownloadSerialQueue __this = global::Java.Lang.Object.GetObject<DownloadSerialQueue>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The listener handle is mapped to the managed IDownloadListener for this Java object
            // before SetListener is called.
            IDownloadListener listener = global::Java.Lang.Object.GetObject<IDownloadListener>(native_listener, JniHandleOwnership.DoNotTransfer);
            __this.SetListener(listener);
        }

        [Register("setListener", "(Lcom/fennenor/okdownload/DownloadListener;)V", "GetSetListener_Lcom_fennenor_okdownload_DownloadListener_Handler")]
        public virtual unsafe void SetListener(IDownloadListener listener)
        {
            const string __id = "setListener.(Lcom/fennenor/okdownload/DownloadListener;)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            // As in the listener constructor, null becomes a Java null, and a non-null listener
            // must be a Java.Lang.Object for the cast to succeed.
            __args[0] = new JniArgumentValue(listener == null ? IntPtr.Zero : ((global::Java.Lang.Object)listener).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
        }

        static Delegate GetShutdownHandler()
        {
            if (cb_shutdown == null)
                cb_shutdown = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_Shutdown));
            return cb_shutdown;
        }

        static IntPtr n_Shutdown(IntPtr jnienv, IntPtr native__this)
        {
            DownloadSerialQueue __this = global::Java.Lang.Object.GetObject<DownloadSerialQueue>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The managed array from Shutdown is copied into a new Java array, and that array's
            // handle is what Java gets back.
            return JNIEnv.NewArray<DownloadTask>(__this.Shutdown());
        }

        [Register("shutdown", "()[Lcom/fennenor/okdownload/DownloadTask;", "GetShutdownHandler")]
        public virtual unsafe DownloadTask[] Shutdown()
        {
            const string __id = "shutdown.()[Lcom/fennenor/okdownload/DownloadTask;";
            // Shutdown is the only method here that returns an object, so it uses
            // InvokeVirtualObjectMethod and receives a local array reference.
            JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
            // JNIEnv.GetArray builds a managed DownloadTask[] from the Java array;
            // TransferLocalRef hands the local reference over so it is released and not leaked.
            return (DownloadTask[])JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(DownloadTask));
        }

        static Delegate GetTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Handler()
        {
            if (cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_ == null)
                cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>(n_TaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_));
            return cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_;
        }

        static void n_TaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_(IntPtr jnienv, IntPtr native__this, IntPtr native_task, IntPtr native_cause, IntPtr native_realCause)
        {
            // All four handles are borrowed with DoNotTransfer; realCause can be a Java null, and
            // it is passed on to TaskEnd as null.
            DownloadSerialQueue __this = global::Java.Lang.Object.GetObject<DownloadSerialQueue>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            DownloadTask task = global::Java.Lang.Object.GetObject<DownloadTask>(native_task, JniHandleOwnership.DoNotTransfer);
            Fennenor.OkDownloadLib.Core.Cause.EndCause cause = global::Java.Lang.Object.GetObject<Fennenor.OkDownloadLib.Core.Cause.EndCause>(native_cause, JniHandleOwnership.DoNotTransfer);
            Java.Lang.Exception realCause = global::Java.Lang.Object.GetObject<Java.Lang.Exception>(native_realCause, JniHandleOwnership.DoNotTransfer);
            __this.TaskEnd(task, cause, realCause);
        }

        [Register("taskEnd", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;)V", "GetTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Handler")]
        public override unsafe void TaskEnd(DownloadTask task, Fennenor.OkDownloadLib.Core.Cause.EndCause cause, Java.Lang.Exception realCause)
        {
            const string __id = "taskEnd.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue[3];
            __args[0] = new JniArgumentValue(task == null ? IntPtr.Zero : task.Handle);
            __args[1] = new JniArgumentValue(cause == null ? IntPtr.Zero : ((global::Java.Lang.Object)cause).Handle);
            // The cast to Throwable reaches the JNI handle of the exception; null stays a Java
            // null, as for task and cause.
            __args[2] = new JniArgumentValue(realCause == null ? IntPtr.Zero : ((global::Java.Lang.Throwable)realCause).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
        }

        static Delegate GetTaskStart_Lcom_fennenor_okdownload_DownloadTask_Handler()
        {
            if (cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_ == null)
                cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_TaskStart_Lcom_fennenor_okdownload_DownloadTask_));
            return cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_;
        }

        static void n_TaskStart_Lcom_fennenor_okdownload_DownloadTask_(IntPtr jnienv, IntPtr native__this, IntPtr native_task)
        {
            DownloadSerialQueue __this = global::Java.Lang.Object.GetObject<DownloadSerialQueue>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The task handle is borrowed and mapped before the managed TaskStart runs.
            DownloadTask task = global::Java.Lang.Object.GetObject<DownloadTask>(native_task, JniHandleOwnership.DoNotTransfer);
            __this.TaskStart(task);
        }

        [Register("taskStart", "(Lcom/fennenor/okdownload/DownloadTask;)V", "GetTaskStart_Lcom_fennenor_okdownload_DownloadTask_Handler")]
        public override unsafe void TaskStart(DownloadTask task)
        {
            const string __id = "taskStart.(Lcom/fennenor/okdownload/DownloadTask;)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(task == null ? IntPtr.Zero : task.Handle);
            // TaskStart sends its one task argument to the Java taskStart method; a null task is
            // sent as Java null.
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
        }
    }
}
