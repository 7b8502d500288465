/*
 * Wraps a Java object whose class extends the abstract Java type DownloadListener1, so managed
 * code can call its download callbacks. Each override packs its managed arguments into a JNI
 * argument array, turning null references into null handles. It then invokes the Java method with
 * the matching name and signature on the wrapped object. All five callbacks share one static
 * member table, which resolves and caches the method IDs. There is no managed state beyond the JNI
 * handle held by the base class.
 */
namespace Com.Fennenor.Okdownload.Core.Listener {
    /// <java-name>com/fennenor/okdownload/core/listener/DownloadListener1</java-name>
    [global::Android.Runtime.Register("com/fennenor/okdownload/core/listener/DownloadListener1", DoNotGenerateAcw=true)]
    internal class DownloadListener1Invoker : global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener1 {

        /// <summary>
        /// Takes an existing JNI reference rather than creating a Java object. The transfer value
        /// tells the base class whether to adopt the reference passed in or make its own, so the
        /// handle's lifetime follows the usual Java.Interop ownership rules.
        /// </summary>
        public DownloadListener1Invoker (global::System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
        {
        }

        /// <summary>
        /// Tied to the Java class name so that method lookups made through InstanceMethods resolve
        /// against that class. The lookups are keyed by name plus signature strings like those
        /// below, and a resolved method ID is reused on later calls.
        /// </summary>
        internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("com/fennenor/okdownload/core/listener/DownloadListener1", typeof (DownloadListener1Invoker));

        /// <summary>
        /// Exposes the shared table so base-class JNI helpers use this Java class for lookups.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Reports the managed type _members was built with, which is this invoker class.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <java-name>connected</java-name>
        [global::Android.Runtime.Register ("connected", "(Lcom/fennenor/okdownload/DownloadTask;IJJ)V", "GetConnected_Lcom_fennenor_okdownload_DownloadTask_IJJHandler")]
        public unsafe override void Connected (global::Com.Fennenor.Okdownload.DownloadTask task, int blockCount, long currentOffset, long totalLength)
        {
            const string __id = "connected.(Lcom/fennenor/okdownload/DownloadTask;IJJ)V";
            // The stack buffer must hold exactly as many slots as the descriptor has parameters,
            // four here, and in the same order. It lives only for the duration of this call.
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
            // A null task is passed as IntPtr.Zero, which Java receives as null; otherwise the
            // peer's JNI handle is sent.
            __args [0] = new global::Java.Interop.JniArgumentValue ((task == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
            __args [1] = new global::Java.Interop.JniArgumentValue (blockCount);
            __args [2] = new global::Java.Interop.JniArgumentValue (currentOffset);
            __args [3] = new global::Java.Interop.JniArgumentValue (totalLength);
            // The Java method is abstract, so it is invoked by virtual dispatch on the wrapped
            // object. The concrete Java subclass's implementation runs.
            _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
        }

        /// <java-name>progress</java-name>
        [global::Android.Runtime.Register ("progress", "(Lcom/fennenor/okdownload/DownloadTask;JJ)V", "GetProgress_Lcom_fennenor_okdownload_DownloadTask_JJHandler")]
        public unsafe override void Progress (global::Com.Fennenor.Okdownload.DownloadTask task, long currentOffset, long totalLength)
        {
            // Three parameters: the task plus two longs, the current offset and the total length.
            const string __id = "progress.(Lcom/fennenor/okdownload/DownloadTask;JJ)V";
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
            __args [0] = new global::Java.Interop.JniArgumentValue ((task == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
            __args [1] = new global::Java.Interop.JniArgumentValue (currentOffset);
            __args [2] = new global::Java.Interop.JniArgumentValue (totalLength);
            _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
        }

        /// <java-name>retry</java-name>
        [global::Android.Runtime.Register ("retry", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;)V", "GetRetry_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_Handler")]
        public unsafe override void Retry (global::Com.Fennenor.Okdownload.DownloadTask task, global::Com.Fennenor.Okdownload.Core.Cause.ResumeFailedCause cause)
        {
            const string __id = "retry.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;)V";
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
            __args [0] = new global::Java.Interop.JniArgumentValue ((task == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
            // A cause is a Java object too, so it crosses as a handle, with null mapped to a null
            // reference.
            __args [1] = new global::Java.Interop.JniArgumentValue ((cause == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) cause).Handle);
            _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
        }

        /// <java-name>taskEnd</java-name>
        [global::Android.Runtime.Register ("taskEnd", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;Lcom/fennenor/okdownload/core/listener/assist/Listener1Assist$Listener1Model;)V", "GetTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_Handler")]
        public unsafe override void TaskEnd (global::Com.Fennenor.Okdownload.DownloadTask task, global::Com.Fennenor.Okdownload.Core.Cause.EndCause cause, global::Java.Lang.Exception realCause, global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist.Listener1Model model)
        {
            // The $ in the descriptor names the nested Java class Listener1Model inside
            // Listener1Assist.
            const string __id = "taskEnd.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;Lcom/fennenor/okdownload/core/listener/assist/Listener1Assist$Listener1Model;)V";
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
            __args [0] = new global::Java.Interop.JniArgumentValue ((task == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
            __args [1] = new global::Java.Interop.JniArgumentValue ((cause == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) cause).Handle);
            // realCause is sent through the Throwable handle, which matches the
            // java/lang/Exception parameter because Exception is a Throwable.
            __args [2] = new global::Java.Interop.JniArgumentValue ((realCause == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Throwable) realCause).Handle);
            __args [3] = new global::Java.Interop.JniArgumentValue ((model == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) model).Handle);
            // All four slots, any of which may be null, are forwarded in descriptor order.
            _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
        }

        /// <java-name>taskStart</java-name>
        [global::Android.Runtime.Register ("taskStart", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/listener/assist/Listener1Assist$Listener1Model;)V", "GetTaskStart_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_Handler")]
        public unsafe override void TaskStart (global::Com.Fennenor.Okdownload.DownloadTask task, global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist.Listener1Model model)
        {
            // Two object parameters, the task and its Listener1Model, and no return value.
            const string __id = "taskStart.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/listener/assist/Listener1Assist$Listener1Model;)V";
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
            __args [0] = new global::Java.Interop.JniArgumentValue ((task == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
            __args [1] = new global::Java.Interop.JniArgumentValue ((model == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) model).Handle);
            // As with the other callbacks, any exception thrown by the Java implementation
            // surfaces through this call.
            _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
        }

    }
}
