/*
 * Exposes a Java serial download queue to C# by forwarding each property and method through JNI to
 * the Java member with the same name and signature, looked up through the shared _members table.
 * Each virtual member comes with two static helpers: a handler getter that builds and caches a
 * delegate on first use, and an n_ callback wrapped by that delegate, through which Java reaches
 * an override in a managed subclass. Calls from C# go out through InvokeVirtual* methods. Calls
 * from Java come in through the n_ callbacks, which find the managed peer for the incoming handle
 * and call the public member. Object arguments are passed as raw handles, with null sent as a zero
 * handle, and are kept alive until the Java call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fennenor.Okdownload
{
    /// <summary>
    /// Binds this type to the existing Java class named here; DoNotGenerateAcw tells the build not
    /// to emit a Java wrapper class for it.
    /// </summary>
    [Register ("com/fennenor/okdownload/DownloadSerialQueue", DoNotGenerateAcw = true)]
    public class DownloadSerialQueue : global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener2, global::Java.Lang.IRunnable
    {
        /// <summary>
        /// Shared by every instance: it holds the Java class reference and resolves method IDs from
        /// the "name.signature" keys used in the calls below.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/DownloadSerialQueue", typeof (DownloadSerialQueue));

        /// <summary>
        /// Each cb_ field starts null and is filled once by its handler getter, then reused. Being
        /// static, the delegate stays reachable for as long as native code may call it.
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
        /// Raw JNI handle of the bound Java class, read from the shared member table on each
        /// access.
        /// </summary>
        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Both threshold members report this binding's own Java class and managed type, not those
        /// of a subclass, to the base peer.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java object that already exists; transfer says whether this peer takes over the
        /// given JNI reference or leaves it with the caller.
        /// </summary>
        protected DownloadSerialQueue (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register (".ctor", "(Lcom/fennenor/okdownload/DownloadListener;)V", "")]
        public unsafe DownloadSerialQueue (IDownloadListener p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle means the Java object already exists, for example when Java creates
            // it and the runtime builds the managed peer, so no second Java object is created.
            if (Handle != IntPtr.Zero)
                return;

            // One argument slot on the stack, matching the single parameter in the constructor
            // signature.
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            // GetType() is passed so that a managed subclass gets its own Java class allocated,
            // not just the base class.
            var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/fennenor/okdownload/DownloadListener;)V", GetType (), __args);
            // The handle is attached before FinishCreateInstance runs the Java constructor, so
            // this object is already bound to its Java instance during construction;
            // TransferLocalRef hands the local reference over to this peer.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(Lcom/fennenor/okdownload/DownloadListener;)V", this, __args);
            // Keeps the listener wrapper alive until after the Java constructor has used its
            // handle.
            GC.KeepAlive (p0);
        }

        [Register (".ctor", "()V", "")]
        public unsafe DownloadSerialQueue () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            // No arguments, so a null argument pointer is passed both to allocate and to
            // construct.
            var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        /// <summary>
        /// Named as the third Register argument on WaitingTaskCount; the runtime calls it when a
        /// managed subclass overrides the getter, to bind the Java method to n_GetWaitingTaskCount.
        /// </summary>
        static Delegate GetGetWaitingTaskCountHandler ()
        {
            if (cb_getWaitingTaskCount == null)
                cb_getWaitingTaskCount = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetWaitingTaskCount));
            return cb_getWaitingTaskCount;
        }

        /// <summary>
        /// Entry point from Java. The env and this pointers belong to the current JNI call, so the
        /// peer lookup uses DoNotTransfer and takes no ownership.
        /// </summary>
        static int n_GetWaitingTaskCount (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<DownloadSerialQueue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Goes through the virtual property, so a subclass override supplies the value Java
            // receives.
            return __this.WaitingTaskCount;
        }

        public virtual unsafe int WaitingTaskCount {
            [Register ("getWaitingTaskCount", "()I", "GetGetWaitingTaskCountHandler")]
            get {
                // InvokeVirtualInt32Method chooses between virtual and direct dispatch from the
                // runtime type. For a managed subclass it calls this class's Java method directly,
                // so an override that calls base does not loop back into itself.
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getWaitingTaskCount.()I", this, null);
            }
        }

        static Delegate GetGetWorkingTaskIdHandler ()
        {
            if (cb_getWorkingTaskId == null)
                cb_getWorkingTaskId = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetWorkingTaskId));
            return cb_getWorkingTaskId;
        }

        static int n_GetWorkingTaskId (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<DownloadSerialQueue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.WorkingTaskId;
        }

        /// <summary>
        /// Returns whatever the Java getter reports, with no managed caching; each read is a fresh
        /// JNI call.
        /// </summary>
        public virtual unsafe int WorkingTaskId {
            [Register ("getWorkingTaskId", "()I", "GetGetWorkingTaskIdHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getWorkingTaskId.()I", this, null);
            }
        }

        static Delegate GetEnqueue_Lcom_fennenor_okdownload_DownloadTask_Handler ()
        {
            if (cb_enqueue_Lcom_fennenor_okdownload_DownloadTask_ == null)
                cb_enqueue_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_Enqueue_Lcom_fennenor_okdownload_DownloadTask_));
            return cb_enqueue_Lcom_fennenor_okdownload_DownloadTask_;
        }

        static void n_Enqueue_Lcom_fennenor_okdownload_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<DownloadSerialQueue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // A zero handle gives a null task, which is passed on to Enqueue unchanged.
            var p0 = global::Java.Lang.Object.GetObject<DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Enqueue (p0);
        }

        [Register ("enqueue", "(Lcom/fennenor/okdownload/DownloadTask;)V", "GetEnqueue_Lcom_fennenor_okdownload_DownloadTask_Handler")]
        public virtual unsafe void Enqueue (DownloadTask p0)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // A null task is sent as a zero handle, so Java receives null.
            __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("enqueue.(Lcom/fennenor/okdownload/DownloadTask;)V", this, __args);
            // Holds the task wrapper until the JNI call returns, so its handle cannot be released
            // while Java still uses it.
            GC.KeepAlive (p0);
        }

        static Delegate GetPauseHandler ()
        {
            if (cb_pause == null)
                cb_pause = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_Pause));
            return cb_pause;
        }

        static void n_Pause (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<DownloadSerialQueue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Pause ();
        }

        [Register ("pause", "()V", "GetPauseHandler")]
        public virtual unsafe void Pause ()
        {
            // Takes no arguments, so a null argument pointer is passed.
            _members.InstanceMethods.InvokeVirtualVoidMethod ("pause.()V", this, null);
        }

        static Delegate GetResumeHandler ()
        {
            if (cb_resume == null)
                cb_resume = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_Resume));
            return cb_resume;
        }

        static void n_Resume (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<DownloadSerialQueue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Resume ();
        }

        [Register ("resume", "()V", "GetResumeHandler")]
        public virtual unsafe void Resume ()
        {
            // Same forwarding as Pause, to the Java resume method.
            _members.InstanceMethods.InvokeVirtualVoidMethod ("resume.()V", this, null);
        }

        static Delegate GetRunHandler ()
        {
            if (cb_run == null)
                cb_run = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_Run));
            return cb_run;
        }

        static void n_Run (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<DownloadSerialQueue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Run ();
        }

        [Register ("run", "()V", "GetRunHandler")]
        public virtual unsafe void Run ()
        {
            // Implements IRunnable; the Java run method executes on whichever thread calls this,
            // because the JNI call is synchronous.
            _members.InstanceMethods.InvokeVirtualVoidMethod ("run.()V", this, null);
        }

        static Delegate GetSetListener_Lcom_fennenor_okdownload_DownloadListener_Handler ()
        {
            if (cb_setListener_Lcom_fennenor_okdownload_DownloadListener_ == null)
                cb_setListener_Lcom_fennenor_okdownload_DownloadListener_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetListener_Lcom_fennenor_okdownload_DownloadListener_));
            return cb_setListener_Lcom_fennenor_okdownload_DownloadListener_;
        }

        static void n_SetListener_Lcom_fennenor_okdownload_DownloadListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<DownloadSerialQueue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Looks up the interface peer for the listener handle, again without taking ownership
            // of the reference.
            var p0 = global::Java.Lang.Object.GetObject<IDownloadListener> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetListener (p0);
        }

        [Register ("setListener", "(Lcom/fennenor/okdownload/DownloadListener;)V", "GetSetListener_Lcom_fennenor_okdownload_DownloadListener_Handler")]
        public virtual unsafe void SetListener (IDownloadListener p0)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // The cast means any IDownloadListener passed here must derive from Java.Lang.Object;
            // any other implementation throws InvalidCastException before Java is called.
            __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("setListener.(Lcom/fennenor/okdownload/DownloadListener;)V", this, __args);
            GC.KeepAlive (p0);
        }

        static Delegate GetShutdownHandler ()
        {
            if (cb_shutdown == null)
                cb_shutdown = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_Shutdown));
            // Unlike the void members, this callback returns a JNI object reference to Java.
            return cb_shutdown;
        }

        static IntPtr n_Shutdown (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<DownloadSerialQueue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Turns the managed array from a possible override into a new Java array and returns
            // that reference to the Java caller.
            return JNIEnv.NewArray<DownloadTask> (__this.Shutdown ());
        }

        [Register ("shutdown", "()[Lcom/fennenor/okdownload/DownloadTask;", "GetShutdownHandler")]
        public virtual unsafe DownloadTask[] Shutdown ()
        {
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("shutdown.()[Lcom/fennenor/okdownload/DownloadTask;", this, null);
            // Copies the Java array into a managed DownloadTask array. TransferLocalRef lets the
            // conversion release the local reference to the Java array once it is done.
            return (DownloadTask[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (DownloadTask));
        }

        static Delegate GetTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Handler ()
        {
            if (cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_ == null)
                cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLLL_V (n_TaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_));
            return cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_;
        }

        static void n_TaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
        {
            var __this = global::Java.Lang.Object.GetObject<DownloadSerialQueue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = global::Java.Lang.Object.GetObject<DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
            // The end cause and the exception are looked up the same way as the task; a zero
            // handle gives null for either one.
            var p1 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Cause.EndCause> (native_p1, JniHandleOwnership.DoNotTransfer);
            var p2 = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_p2, JniHandleOwnership.DoNotTransfer);
            __this.TaskEnd (p0, p1, p2);
        }

        [Register ("taskEnd", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;)V", "GetTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Handler")]
        public override unsafe void TaskEnd (DownloadTask p0, global::Com.Fennenor.Okdownload.Core.Cause.EndCause p1, global::Java.Lang.Exception p2)
        {
            // Three slots, filled in the same order as the parameters in the Java signature;
            // swapping them would misassign the arguments in Java.
            JniArgumentValue* __args = stackalloc JniArgumentValue [3];
            __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
            __args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : p1.Handle);
            __args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : p2.Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("taskEnd.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;)V", this, __args);
            // Keeps all three argument wrappers alive until after the call, as with the
            // single-argument methods.
            GC.KeepAlive (p0);
            GC.KeepAlive (p1);
            GC.KeepAlive (p2);
        }

        static Delegate GetTaskStart_Lcom_fennenor_okdownload_DownloadTask_Handler ()
        {
            if (cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_ == null)
                cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_TaskStart_Lcom_fennenor_okdownload_DownloadTask_));
            return cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_;
        }

        static void n_TaskStart_Lcom_fennenor_okdownload_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<DownloadSerialQueue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = global::Java.Lang.Object.GetObject<DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.TaskStart (p0);
        }

        [Register ("taskStart", "(Lcom/fennenor/okdownload/DownloadTask;)V", "GetTaskStart_Lcom_fennenor_okdownload_DownloadTask_Handler")]
        public override unsafe void TaskStart (DownloadTask p0)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("taskStart.(Lcom/fennenor/okdownload/DownloadTask;)V", this, __args);
            GC.KeepAlive (p0);
        }

        IDownloadListenerImplementor __CreateIDownloadListenerImplementor ()
        {
            // Wraps this queue in a new IDownloadListenerImplementor bound to this instance.
            return new IDownloadListenerImplementor (this);
        }
    }
}
