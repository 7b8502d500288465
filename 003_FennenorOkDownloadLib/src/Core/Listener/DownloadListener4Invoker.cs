/*
 * Wraps a Java object of the abstract listener type DownloadListener4 behind its managed abstract
 * class, so managed callers can invoke its callbacks across JNI. Every override packs its
 * arguments into a stack-allocated JniArgumentValue array in the order of the Java signature. Each
 * managed peer becomes its JNI handle, or IntPtr.Zero for null. The override then asks the shared
 * _members table to invoke the Java method by its "name.descriptor" key. The two header-map
 * callbacks also build a temporary local Java reference for the dictionary and release it
 * afterward. Apart from the wrapped handle and the static member table, no state is kept.
 */
using System;
using System.Collections.Generic;

using Android.Runtime;
using Java.Interop;
namespace Com.Fennenor.Okdownload.Core.Listener
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener4']"
    [global::Android.Runtime.Register("com/fennenor/okdownload/core/listener/DownloadListener4", DoNotGenerateAcw = true)]
    internal class DownloadListener4Invoker : global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener4
    {

        /// <summary>
        /// Wraps an existing Java reference. The transfer value tells the base class how to treat
        /// ownership of that JNI reference, so callers must pass the value that matches how they
        /// obtained the handle.
        /// </summary>
        public DownloadListener4Invoker(IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        /// <summary>
        /// Shared by all instances and bound to the Java class by its JNI name. Each callback below
        /// looks up its Java method through this table using a "name.descriptor" key, so that key
        /// must match the Java declaration exactly.
        /// </summary>
        internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers("com/fennenor/okdownload/core/listener/DownloadListener4", typeof(DownloadListener4Invoker));

        /// <summary>
        /// Returns this class's own table, so the base-class JNI helpers resolve members against
        /// DownloadListener4 and not against a more general Java type.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Reports the managed type recorded in _members, which the Java.Lang.Object base uses as
        /// this binding's reference type.
        /// </summary>
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }
        // Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener4']/method[@name='connectEnd' and count(parameter)=4 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='java.util.Map&lt;java.lang.String, java.util.List&lt;java.lang.String&gt;&gt;']]"
        [global::Android.Runtime.Register("connectEnd", "(Lcom/fennenor/okdownload/DownloadTask;IILjava/util/Map;)V", "GetConnectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_Handler")]
        public unsafe override void ConnectEnd(global::Com.Fennenor.Okdownload.DownloadTask task, int blockIndex, int responseCode, global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> responseHeaderFields)
        {
            // JNI arguments can only carry primitives or handles, so the managed header dictionary
            // is first turned into a local JNI reference to a java.util.Map. That reference is
            // released in the finally block below.
            IntPtr native_responseHeaderFields = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.ToLocalJniHandle (responseHeaderFields);
            try {
                // Four slots match the descriptor (L…DownloadTask;IILjava/util/Map;)V: one object,
                // two ints (I, I) and one map, in that order. If the slot order differed from the
                // descriptor, Java would read blockIndex as responseCode or the other way round.
                JniArgumentValue* __args = stackalloc JniArgumentValue [4];
                // A null task is sent as IntPtr.Zero, which Java receives as null. The cast to
                // Java.Lang.Object gives access to the peer's Handle.
                __args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
                __args [1] = new JniArgumentValue (blockIndex);
                __args [2] = new JniArgumentValue (responseCode);
                __args [3] = new JniArgumentValue (native_responseHeaderFields);
                // InvokeAbstractVoidMethod dispatches through the Java object's own class, so
                // whichever concrete Java implementation of connectEnd the wrapped object has is
                // the one that runs.
                _members.InstanceMethods.InvokeAbstractVoidMethod ("connectEnd.(Lcom/fennenor/okdownload/DownloadTask;IILjava/util/Map;)V", this, __args);
            } finally {
                // Runs even when the Java call throws. This keeps the local reference made by
                // ToLocalJniHandle from staying in the JNI local reference table.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_responseHeaderFields);
            }
        }
        // Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener4']/method[@name='connectStart' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='int'] and parameter[3][@type='java.util.Map&lt;java.lang.String, java.util.List&lt;java.lang.String&gt;&gt;']]"
        [global::Android.Runtime.Register("connectStart", "(Lcom/fennenor/okdownload/DownloadTask;ILjava/util/Map;)V", "GetConnectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_Handler")]
        public unsafe override void ConnectStart(global::Com.Fennenor.Okdownload.DownloadTask task, int blockIndex, global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> requestHeaderFields)
        {
            // Same pattern as ConnectEnd, but for the request headers and with no response code.
            // The descriptor (L…DownloadTask;ILjava/util/Map;)V gives three slots: object, int,
            // map.
            IntPtr native_requestHeaderFields = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.ToLocalJniHandle (requestHeaderFields);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
                __args [1] = new JniArgumentValue (blockIndex);
                __args [2] = new JniArgumentValue (native_requestHeaderFields);
                _members.InstanceMethods.InvokeAbstractVoidMethod ("connectStart.(Lcom/fennenor/okdownload/DownloadTask;ILjava/util/Map;)V", this, __args);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_requestHeaderFields);
            }
        }
        // Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener4']/method[@name='taskStart' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.DownloadTask']]"
        [global::Android.Runtime.Register("taskStart", "(Lcom/fennenor/okdownload/DownloadTask;)V", "GetTaskStart_Lcom_fennenor_okdownload_DownloadTask_Handler")]
        public unsafe override void TaskStart(global::Com.Fennenor.Okdownload.DownloadTask task)
        {
            // One slot for the single object parameter. Unlike the header-map callbacks, nothing
            // is allocated on the Java side here, so there is no try/finally.
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
            _members.InstanceMethods.InvokeAbstractVoidMethod ("taskStart.(Lcom/fennenor/okdownload/DownloadTask;)V", this, __args);
        }
        // Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener4']/method[@name='blockEnd' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='int'] and parameter[3][@type='com.fennenor.okdownload.core.breakpoint.BlockInfo']]"
        [global::Android.Runtime.Register("blockEnd", "(Lcom/fennenor/okdownload/DownloadTask;ILcom/fennenor/okdownload/core/breakpoint/BlockInfo;)V", "GetBlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_Handler")]
        public unsafe override void BlockEnd(global::Com.Fennenor.Okdownload.DownloadTask task, int blockIndex, global::Com.Fennenor.Okdownload.Core.Breakpoint.BlockInfo info)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [3];
            __args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
            __args [1] = new JniArgumentValue (blockIndex);
            // The block info is marshalled like the task: IntPtr.Zero for null, otherwise the
            // peer's handle.
            __args [2] = new JniArgumentValue ((info == null) ? IntPtr.Zero : ((global::Java.Lang.Object) info).Handle);
            _members.InstanceMethods.InvokeAbstractVoidMethod ("blockEnd.(Lcom/fennenor/okdownload/DownloadTask;ILcom/fennenor/okdownload/core/breakpoint/BlockInfo;)V", this, __args);
        }
        // Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener4']/method[@name='infoReady' and count(parameter)=4 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='com.fennenor.okdownload.core.breakpoint.BreakpointInfo'] and parameter[3][@type='boolean'] and parameter[4][@type='com.fennenor.okdownload.core.listener.assist.Listener4Assist.Listener4Model']]"
        [global::Android.Runtime.Register("infoReady", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;ZLcom/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Model;)V", "GetInfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_Handler")]
        public unsafe override void InfoReady(global::Com.Fennenor.Okdownload.DownloadTask task, global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo info, bool fromBreakpoint, global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.Listener4Model model)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [4];
            __args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
            __args [1] = new JniArgumentValue ((info == null) ? IntPtr.Zero : ((global::Java.Lang.Object) info).Handle);
            // Z in the descriptor is a Java boolean, so fromBreakpoint goes by value and not as a
            // handle.
            __args [2] = new JniArgumentValue (fromBreakpoint);
            __args [3] = new JniArgumentValue ((model == null) ? IntPtr.Zero : ((global::Java.Lang.Object) model).Handle);
            // Listener4Assist$Listener4Model in the descriptor is the JNI spelling of a nested
            // Java class. It must keep the $ separator for the method lookup to match.
            _members.InstanceMethods.InvokeAbstractVoidMethod ("infoReady.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;ZLcom/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Model;)V", this, __args);
        }
        // Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener4']/method[@name='progress' and count(parameter)=2 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='long']]"
        [global::Android.Runtime.Register("progress", "(Lcom/fennenor/okdownload/DownloadTask;J)V", "GetProgress_Lcom_fennenor_okdownload_DownloadTask_JHandler")]
        public unsafe override void Progress(global::Com.Fennenor.Okdownload.DownloadTask task, long currentOffset)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
            // J in the descriptor is a Java long. C# long is also 64 bits, so currentOffset passes
            // unchanged, and a value such as 5,000,000,000 bytes is not truncated.
            __args [1] = new JniArgumentValue (currentOffset);
            _members.InstanceMethods.InvokeAbstractVoidMethod ("progress.(Lcom/fennenor/okdownload/DownloadTask;J)V", this, __args);
        }
        // Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener4']/method[@name='progressBlock' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='int'] and parameter[3][@type='long']]"
        [global::Android.Runtime.Register("progressBlock", "(Lcom/fennenor/okdownload/DownloadTask;IJ)V", "GetProgressBlock_Lcom_fennenor_okdownload_DownloadTask_IJHandler")]
        public unsafe override void ProgressBlock(global::Com.Fennenor.Okdownload.DownloadTask task, int blockIndex, long currentBlockOffset)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [3];
            __args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
            __args [1] = new JniArgumentValue (blockIndex);
            __args [2] = new JniArgumentValue (currentBlockOffset);
            _members.InstanceMethods.InvokeAbstractVoidMethod ("progressBlock.(Lcom/fennenor/okdownload/DownloadTask;IJ)V", this, __args);
        }
        // Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener4']/method[@name='taskEnd' and count(parameter)=4 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='com.fennenor.okdownload.core.cause.EndCause'] and parameter[3][@type='java.lang.Exception'] and parameter[4][@type='com.fennenor.okdownload.core.listener.assist.Listener4Assist.Listener4Model']]"
        [global::Android.Runtime.Register("taskEnd", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;Lcom/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Model;)V", "GetTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_Handler")]
        public unsafe override void TaskEnd(global::Com.Fennenor.Okdownload.DownloadTask task, global::Com.Fennenor.Okdownload.Core.Cause.EndCause cause, global::Java.Lang.Exception realCause, global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.Listener4Model model)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [4];
            __args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
            __args [1] = new JniArgumentValue ((cause == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cause).Handle);
            // realCause is cast to Java.Lang.Throwable to reach its handle, since
            // Java.Lang.Exception derives from Throwable in the binding.
            __args [2] = new JniArgumentValue ((realCause == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) realCause).Handle);
            __args [3] = new JniArgumentValue ((model == null) ? IntPtr.Zero : ((global::Java.Lang.Object) model).Handle);
            // All four parameters are objects, so any of them may be passed as IntPtr.Zero, and
            // Java then sees null for that argument.
            _members.InstanceMethods.InvokeAbstractVoidMethod ("taskEnd.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;Lcom/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Model;)V", this, __args);
        }
    }
}
