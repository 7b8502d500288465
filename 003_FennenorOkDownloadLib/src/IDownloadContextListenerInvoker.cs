/*
 * Wraps a Java object that implements the context-listener interface so C# can call its queueEnd
 * and taskEnd methods. When the wrapper is built it checks that the handle is an instance of the
 * interface, then keeps a global reference to the object's own class. Method IDs are looked up on
 * that class the first time each method is called and are reused after that. The static n_
 * callbacks work in the other direction: they turn Java arguments into managed objects and call a
 * managed IDownloadContextListener. Dispose releases the class reference.
 */
using System;

using Android.Runtime;

namespace Fennenor.OkDownloadLib
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.fennenor.okdownload']/interface[@name='DownloadContextListener']"
    [global::Android.Runtime.Register("com/fennenor/okdownload/DownloadContextListener", DoNotGenerateAcw=true)]
    internal class IDownloadContextListenerInvoker : global::Java.Lang.Object, IDownloadContextListener {
        /// <summary>
        /// _members is keyed to the interface name, so ManagedPeerType and java_class_ref describe
        /// the interface, not the wrapped object's concrete class.
        /// </summary>
        internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("com/fennenor/okdownload/DownloadContextListener", typeof (IDownloadContextListenerInvoker));

        /// <summary>
        /// class_ref is a global reference owned by this instance, created in the constructor and
        /// deleted in Dispose; it stays zero until construction.
        /// </summary>
        IntPtr class_ref;
        static Delegate cb_queueEnd_Lcom_fennenor_okdownload_DownloadContext_;
        /// <summary>
        /// Method IDs are cached for each instance because they are resolved against this
        /// instance's own class_ref, while the cb_ delegates are static and shared.
        /// </summary>
        IntPtr id_queueEnd_Lcom_fennenor_okdownload_DownloadContext_;
        static Delegate cb_taskEnd_Lcom_fennenor_okdownload_DownloadContext_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_I;
        IntPtr id_taskEnd_Lcom_fennenor_okdownload_DownloadContext_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_I;

        /// <summary>
        /// java_class_ref is the interface's class; Validate tests handles against it.
        /// </summary>
        static IntPtr java_class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        protected override IntPtr ThresholdClass {
            // Gives the wrapped object's concrete class, not the interface class.
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Resolves a handle to its managed IDownloadContextListener peer; transfer controls
        /// whether the peer takes over the reference.
        /// </summary>
        public static IDownloadContextListener GetObject (IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<IDownloadContextListener> (handle, transfer);
        }

        static IntPtr Validate (IntPtr handle)
        {
            // Validate runs inside the base constructor call, so a handle of the wrong type throws
            // InvalidCastException before any reference is taken or stored. The message names the
            // actual Java class and the interface.
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                            JNIEnv.GetClassNameFromInstance (handle), "com.fennenor.okdownload.DownloadContextListener"));
            return handle;
        }

        protected override void Dispose (bool disposing)
        {
            // The global reference is deleted before base.Dispose; setting class_ref back to zero
            // makes a second Dispose skip the delete rather than free it twice.
            if (class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (class_ref);
            class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        public IDownloadContextListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // GetObjectClass returns a local reference, which is only valid inside the current JNI
            // frame. It is promoted to a global one for later GetMethodID calls, and then the
            // local one is deleted right away.
            IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
            class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        static Delegate GetQueueEnd_Lcom_fennenor_okdownload_DownloadContext_Handler ()
        {
            // Creates the delegate on first use and caches it for every later call.
            if (cb_queueEnd_Lcom_fennenor_okdownload_DownloadContext_ == null)
                cb_queueEnd_Lcom_fennenor_okdownload_DownloadContext_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_QueueEnd_Lcom_fennenor_okdownload_DownloadContext_));
            return cb_queueEnd_Lcom_fennenor_okdownload_DownloadContext_;
        }

        static void n_QueueEnd_Lcom_fennenor_okdownload_DownloadContext_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
        {
            // Both handles are borrowed from the JNI caller with DoNotTransfer and mapped to
            // managed peers before QueueEnd is called.
            IDownloadContextListener __this = global::Java.Lang.Object.GetObject<IDownloadContextListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            DownloadContext context = global::Java.Lang.Object.GetObject<DownloadContext> (native_context, JniHandleOwnership.DoNotTransfer);
            __this.QueueEnd (context);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/interface[@name='DownloadContextListener']/method[@name='queueEnd' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.DownloadContext']]"
        public unsafe void QueueEnd (global::Fennenor.OkDownloadLib.DownloadContext context)
        {
            // queueEnd is looked up once for each wrapper; a zero ID means this wrapper has not
            // called it yet.
            if (id_queueEnd_Lcom_fennenor_okdownload_DownloadContext_ == IntPtr.Zero)
                id_queueEnd_Lcom_fennenor_okdownload_DownloadContext_ = JNIEnv.GetMethodID (class_ref, "queueEnd", "(Lcom/fennenor/okdownload/DownloadContext;)V");
            global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
            // A null context is sent as a Java null.
            __args [0] = new global::Android.Runtime.JValue (context == null ? IntPtr.Zero : context.Handle);
            // The call goes through the cached ID on the wrapped Java object's Handle, so the Java
            // implementation runs.
            JNIEnv.CallVoidMethod (Handle, id_queueEnd_Lcom_fennenor_okdownload_DownloadContext_, __args);
        }

        static Delegate GetTaskEnd_Lcom_fennenor_okdownload_DownloadContext_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_IHandler ()
        {
            if (cb_taskEnd_Lcom_fennenor_okdownload_DownloadContext_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_I == null)
                cb_taskEnd_Lcom_fennenor_okdownload_DownloadContext_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_I = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, int> (n_TaskEnd_Lcom_fennenor_okdownload_DownloadContext_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_I));
            return cb_taskEnd_Lcom_fennenor_okdownload_DownloadContext_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_I;
        }

        /// <summary>
        /// remainCount arrives as a plain int with no conversion; the four object handles are
        /// borrowed and mapped, and a null handle becomes a null argument.
        /// </summary>
        static void n_TaskEnd_Lcom_fennenor_okdownload_DownloadContext_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_I (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_task, IntPtr native_cause, IntPtr native_realCause, int remainCount)
        {
            IDownloadContextListener __this = global::Java.Lang.Object.GetObject<IDownloadContextListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            DownloadContext context = global::Java.Lang.Object.GetObject<DownloadContext> (native_context, JniHandleOwnership.DoNotTransfer);
            DownloadTask task = global::Java.Lang.Object.GetObject<DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
            global::Fennenor.OkDownloadLib.Core.Cause.EndCause cause = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Cause.EndCause> (native_cause, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Exception realCause = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_realCause, JniHandleOwnership.DoNotTransfer);
            __this.TaskEnd (context, task, cause, realCause, remainCount);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/interface[@name='DownloadContextListener']/method[@name='taskEnd' and count(parameter)=5 and parameter[1][@type='com.fennenor.okdownload.DownloadContext'] and parameter[2][@type='com.fennenor.okdownload.DownloadTask'] and parameter[3][@type='com.fennenor.okdownload.core.cause.EndCause'] and parameter[4][@type='java.lang.Exception'] and parameter[5][@type='int']]"
        public unsafe void TaskEnd (global::Fennenor.OkDownloadLib.DownloadContext context, global::Fennenor.OkDownloadLib.DownloadTask task, global::Fennenor.OkDownloadLib.Core.Cause.EndCause cause, global::Java.Lang.Exception realCause, int remainCount)
        {
            if (id_taskEnd_Lcom_fennenor_okdownload_DownloadContext_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_I == IntPtr.Zero)
                id_taskEnd_Lcom_fennenor_okdownload_DownloadContext_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_I = JNIEnv.GetMethodID (class_ref, "taskEnd", "(Lcom/fennenor/okdownload/DownloadContext;Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;I)V");
            global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [5];
            __args [0] = new global::Android.Runtime.JValue (context == null ? IntPtr.Zero : context.Handle);
            __args [1] = new global::Android.Runtime.JValue (task == null ? IntPtr.Zero : task.Handle);
            __args [2] = new global::Android.Runtime.JValue (cause == null ? IntPtr.Zero : ((global::Java.Lang.Object) cause).Handle);
            // The exception goes through Throwable to reach its JNI handle; null stays Java null.
            __args [3] = new global::Android.Runtime.JValue (realCause == null ? IntPtr.Zero : ((global::Java.Lang.Throwable) realCause).Handle);
            // remainCount is passed as is, with no range check, so any int, including a negative
            // one, reaches Java.
            __args [4] = new global::Android.Runtime.JValue (remainCount);
            JNIEnv.CallVoidMethod (Handle, id_taskEnd_Lcom_fennenor_okdownload_DownloadContext_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_I, __args);
        }
    }
}
