/*
 * Lets managed code call a Java-side DownloadListener4WithSpeed object through its JNI handle.
 * Each override turns its arguments into JNI argument values, with a null object becoming a zero
 * handle. It then has the shared JniPeerMembers table run the Java method that matches a
 * "name.signature" key. The two connect callbacks first turn the header dictionary into a
 * temporary Java map and release that reference once the call returns.
 */
using Android.Runtime;
using Java.Interop;
using Com.Fennenor.Okdownload.Core.Breakpoint;
using Com.Fennenor.Okdownload.Core.Cause;
using System;
using System.Collections.Generic;

namespace Com.Fennenor.Okdownload.Core.Listener
{
    /// <summary>
    /// DoNotGenerateAcw = true means no Android callable wrapper is produced for this type, so the
    /// Java class named here must already exist. This type exists only to wrap Java instances of
    /// it.
    /// </summary>
    [global::Android.Runtime.Register("com/fennenor/okdownload/core/listener/DownloadListener4WithSpeed", DoNotGenerateAcw = true)]
    internal class DownloadListener4WithSpeedInvoker : global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener4WithSpeed
    {
        /// <summary>
        /// Every JNI call in this class goes through this shared table rather than through a table
        /// of its own.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// The base Java.Lang.Object compares the runtime type against this value to choose between
        /// virtual and non-virtual dispatch. Returning the peer type keeps calls on this wrapper on
        /// the virtual path, so the Java subclass's override runs.
        /// </summary>
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// The base class takes the handle and applies the given ownership rule, for example taking
        /// over or copying a local reference. The invoker adds no state of its own.
        /// </summary>
        public DownloadListener4WithSpeedInvoker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        /// <summary>
        /// The JNI class name must match the Java class exactly, or the class cannot be resolved
        /// when the first method is invoked. This table is static, so every invoker instance shares
        /// it and the method IDs it resolves.
        /// </summary>
        internal static readonly JniPeerMembers _members = new JniPeerMembers("com/fennenor/okdownload/core/listener/DownloadListener4WithSpeed", typeof(DownloadListener4WithSpeedInvoker));

        [global::Android.Runtime.Register("blockEnd", "(Lcom/fennenor/okdownload/DownloadTask;ILcom/fennenor/okdownload/core/breakpoint/BlockInfo;Lcom/fennenor/okdownload/SpeedCalculator;)V", "GetBlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_Lcom_fennenor_okdownload_SpeedCalculator_Handler")]
        public override unsafe void BlockEnd(global::Com.Fennenor.Okdownload.DownloadTask task, int blockIndex, global::Com.Fennenor.Okdownload.Core.Breakpoint.BlockInfo info, global::Com.Fennenor.Okdownload.SpeedCalculator blockSpeed)
        {
            const string __id = "blockEnd.(Lcom/fennenor/okdownload/DownloadTask;ILcom/fennenor/okdownload/core/breakpoint/BlockInfo;Lcom/fennenor/okdownload/SpeedCalculator;)V";
            // The argument block lives on the stack only for this call. Its length and order must
            // match the parameters in the signature.
            JniArgumentValue* __args = stackalloc JniArgumentValue[4];
            // A null managed wrapper is passed as a zero handle, which Java sees as a null
            // reference.
            __args[0] = new JniArgumentValue((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object)task).Handle);
            __args[1] = new JniArgumentValue(blockIndex);
            __args[2] = new JniArgumentValue((info == null) ? IntPtr.Zero : ((global::Java.Lang.Object)info).Handle);
            __args[3] = new JniArgumentValue((blockSpeed == null) ? IntPtr.Zero : ((global::Java.Lang.Object)blockSpeed).Handle);
            // This calls the Java method virtually on this object's handle, so the Java override
            // runs. An exception thrown on the Java side comes back as a managed exception.
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }

        [global::Android.Runtime.Register("infoReady", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;ZLcom/fennenor/okdownload/core/listener/assist/Listener4SpeedAssistExtend$Listener4SpeedModel;)V", "GetInfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4SpeedAssistExtend_Listener4SpeedModel_Handler")]
        public override unsafe void InfoReady(global::Com.Fennenor.Okdownload.DownloadTask task, global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo info, bool fromBreakpoint, global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4SpeedAssistExtend.Listener4SpeedModel model)
        {
            const string __id = "infoReady.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;ZLcom/fennenor/okdownload/core/listener/assist/Listener4SpeedAssistExtend$Listener4SpeedModel;)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue[4];
            __args[0] = new JniArgumentValue((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object)task).Handle);
            __args[1] = new JniArgumentValue((info == null) ? IntPtr.Zero : ((global::Java.Lang.Object)info).Handle);
            // The managed bool maps to the signature's Z slot. It is passed by value, not as a
            // boxed Java object.
            __args[2] = new JniArgumentValue(fromBreakpoint);
            __args[3] = new JniArgumentValue((model == null) ? IntPtr.Zero : ((global::Java.Lang.Object)model).Handle);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }

        [global::Android.Runtime.Register("progress", "(Lcom/fennenor/okdownload/DownloadTask;JLcom/fennenor/okdownload/SpeedCalculator;)V", "GetProgress_Lcom_fennenor_okdownload_DownloadTask_JLcom_fennenor_okdownload_SpeedCalculator_Handler")]
        public override unsafe void Progress(global::Com.Fennenor.Okdownload.DownloadTask task, long currentOffset, global::Com.Fennenor.Okdownload.SpeedCalculator taskSpeed)
        {
            const string __id = "progress.(Lcom/fennenor/okdownload/DownloadTask;JLcom/fennenor/okdownload/SpeedCalculator;)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue[3];
            __args[0] = new JniArgumentValue((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object)task).Handle);
            // currentOffset fills the J (long) slot. For example, an offset of 1048576 arrives in
            // Java as the same 64-bit value.
            __args[1] = new JniArgumentValue(currentOffset);
            __args[2] = new JniArgumentValue((taskSpeed == null) ? IntPtr.Zero : ((global::Java.Lang.Object)taskSpeed).Handle);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }

        [global::Android.Runtime.Register("progressBlock", "(Lcom/fennenor/okdownload/DownloadTask;IJLcom/fennenor/okdownload/SpeedCalculator;)V", "GetProgressBlock_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_SpeedCalculator_Handler")]
        public override unsafe void ProgressBlock(global::Com.Fennenor.Okdownload.DownloadTask task, int blockIndex, long currentBlockOffset, global::Com.Fennenor.Okdownload.SpeedCalculator blockSpeed)
        {
            const string __id = "progressBlock.(Lcom/fennenor/okdownload/DownloadTask;IJLcom/fennenor/okdownload/SpeedCalculator;)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue[4];
            __args[0] = new JniArgumentValue((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object)task).Handle);
            __args[1] = new JniArgumentValue(blockIndex);
            // For ProgressBlock(task, 2, 4096, speed) the slots are task handle, I = 2, J = 4096,
            // and speed handle, in the order of the signature "IJ".
            __args[2] = new JniArgumentValue(currentBlockOffset);
            __args[3] = new JniArgumentValue((blockSpeed == null) ? IntPtr.Zero : ((global::Java.Lang.Object)blockSpeed).Handle);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }

        [global::Android.Runtime.Register("taskEnd", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;Lcom/fennenor/okdownload/SpeedCalculator;)V", "GetTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_SpeedCalculator_Handler")]
        public override unsafe void TaskEnd(global::Com.Fennenor.Okdownload.DownloadTask task, global::Com.Fennenor.Okdownload.Core.Cause.EndCause cause, global::Java.Lang.Exception realCause, global::Com.Fennenor.Okdownload.SpeedCalculator taskSpeed)
        {
            const string __id = "taskEnd.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;Lcom/fennenor/okdownload/SpeedCalculator;)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue[4];
            __args[0] = new JniArgumentValue((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object)task).Handle);
            __args[1] = new JniArgumentValue((cause == null) ? IntPtr.Zero : ((global::Java.Lang.Object)cause).Handle);
            // Java.Lang.Exception derives from Throwable, so the cast only reaches the same Handle
            // property. The Java parameter type stays java.lang.Exception, as the signature gives.
            __args[2] = new JniArgumentValue((realCause == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable)realCause).Handle);
            __args[3] = new JniArgumentValue((taskSpeed == null) ? IntPtr.Zero : ((global::Java.Lang.Object)taskSpeed).Handle);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }

        [global::Android.Runtime.Register("connectEnd", "(Lcom/fennenor/okdownload/DownloadTask;IILjava/util/Map;)V", "GetConnectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_Handler")]
        public override unsafe void ConnectEnd(global::Com.Fennenor.Okdownload.DownloadTask task, int blockIndex, int responseCode, global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> responseHeaderFields)
        {
            const string __id = "connectEnd.(Lcom/fennenor/okdownload/DownloadTask;IILjava/util/Map;)V";
            // The dictionary is copied into a new Java map with a local reference. That reference
            // belongs to this method and has to be released here.
            IntPtr native_responseHeaderFields = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.ToLocalJniHandle(responseHeaderFields);
            try
            {
                // The argument block is built inside the try so the map reference is freed even if
                // setting up the call or the Java method throws.
                JniArgumentValue* __args = stackalloc JniArgumentValue[4];
                __args[0] = new JniArgumentValue((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object)task).Handle);
                __args[1] = new JniArgumentValue(blockIndex);
                __args[2] = new JniArgumentValue(responseCode);
                __args[3] = new JniArgumentValue(native_responseHeaderFields);
                _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            }
            finally
            {
                // Local JNI references are limited per frame. Without this release, repeated
                // callbacks on one thread could exhaust the table before control returns to Java.
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_responseHeaderFields);
            }
        }

        [global::Android.Runtime.Register("connectStart", "(Lcom/fennenor/okdownload/DownloadTask;ILjava/util/Map;)V", "GetConnectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_Handler")]
        public override unsafe void ConnectStart(global::Com.Fennenor.Okdownload.DownloadTask task, int blockIndex, global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> requestHeaderFields)
        {
            const string __id = "connectStart.(Lcom/fennenor/okdownload/DownloadTask;ILjava/util/Map;)V";
            // This follows the same local-reference pattern as ConnectEnd. The request headers
            // become a temporary Java map that is valid only until the finally block below.
            IntPtr native_requestHeaderFields = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.ToLocalJniHandle(requestHeaderFields);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object)task).Handle);
                __args[1] = new JniArgumentValue(blockIndex);
                __args[2] = new JniArgumentValue(native_requestHeaderFields);
                _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            }
            finally
            {
                // This frees the request-header map whether or not the Java call succeeded.
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_requestHeaderFields);
            }
        }

        [global::Android.Runtime.Register("taskStart", "(Lcom/fennenor/okdownload/DownloadTask;)V", "GetTaskStart_Lcom_fennenor_okdownload_DownloadTask_Handler")]
        public override unsafe void TaskStart(global::Com.Fennenor.Okdownload.DownloadTask task)
        {
            const string __id = "taskStart.(Lcom/fennenor/okdownload/DownloadTask;)V";
            // taskStart takes only the task, so a single argument slot is reserved to match its
            // signature.
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object)task).Handle);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }
    }
}
