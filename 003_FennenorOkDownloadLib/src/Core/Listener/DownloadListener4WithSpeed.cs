/*
 * Provides an abstract managed base for download listeners that also receive speed data.
 * Subclasses implement five speed-aware callbacks, each taking a SpeedCalculator or a
 * Listener4SpeedModel where the plain DownloadListener4 callbacks take other arguments. When Java
 * calls one of these, the runtime asks the matching Get…Handler method for a delegate. That
 * delegate is created once, cached in a static field, and points at an n_… method that turns the
 * raw JNI handles into managed peers and calls the abstract override. The five plain
 * DownloadListener4 overloads are sealed here and forward nonvirtually to the Java class's own
 * implementations. The public constructor creates the backing Java object only when no handle
 * exists yet.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Fennenor.OkDownloadLib.Core.Breakpoint;
using Fennenor.OkDownloadLib.Core.Cause;
using Fennenor.OkDownloadLib.Core.Listener.Assist;

namespace Fennenor.OkDownloadLib.Core.Listener
{
    /// <summary>
    /// DoNotGenerateAcw means no Java callable wrapper is generated for this type itself. It binds
    /// to the existing Java class named here.
    /// </summary>
    [Register("com/fennenor/okdownload/core/listener/DownloadListener4WithSpeed", DoNotGenerateAcw = true)]
    public abstract class DownloadListener4WithSpeed : DownloadListener4, Listener4SpeedAssistExtend.IListener4SpeedCallback, IJavaObject, IDisposable
    {
        /// <summary>
        /// Delegate cache, one field per speed-aware callback. Each field starts null, is filled by
        /// its Get…Handler on first request and is returned unchanged afterward.
        /// </summary>
        static Delegate cb_blockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_Lcom_fennenor_okdownload_SpeedCalculator_;
        static Delegate cb_infoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4SpeedAssistExtend_Listener4SpeedModel_;
        static Delegate cb_progress_Lcom_fennenor_okdownload_DownloadTask_JLcom_fennenor_okdownload_SpeedCalculator_;
        static Delegate cb_progressBlock_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_SpeedCalculator_;
        static Delegate cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_SpeedCalculator_;

        /// <summary>
        /// Ties this abstract method to the Java blockEnd overload that has a SpeedCalculator
        /// parameter. The third argument names the handler getter that supplies the native
        /// callback.
        /// </summary>
        [Register("blockEnd", "(Lcom/fennenor/okdownload/DownloadTask;ILcom/fennenor/okdownload/core/breakpoint/BlockInfo;Lcom/fennenor/okdownload/SpeedCalculator;)V", "GetBlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_Lcom_fennenor_okdownload_SpeedCalculator_Handler")]
        public abstract void BlockEnd(DownloadTask task, int blockIndex, BlockInfo info, SpeedCalculator blockSpeed);

        /// <summary>
        /// Takes a Listener4SpeedModel, a different type from the Listener4Model of the sealed
        /// InfoReady below. The two methods are therefore separate overloads, and only this one is
        /// reached from Java through a handler.
        /// </summary>
        [Register("infoReady", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;ZLcom/fennenor/okdownload/core/listener/assist/Listener4SpeedAssistExtend$Listener4SpeedModel;)V", "GetInfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4SpeedAssistExtend_Listener4SpeedModel_Handler")]
        public abstract void InfoReady(DownloadTask task, BreakpointInfo info, bool fromBreakpoint, Listener4SpeedAssistExtend.Listener4SpeedModel model);

        /// <summary>
        /// The speed-aware progress callback. Its descriptor adds a SpeedCalculator after the long
        /// offset, so it has a different JNI identity from the sealed Progress below.
        /// </summary>
        [Register("progress", "(Lcom/fennenor/okdownload/DownloadTask;JLcom/fennenor/okdownload/SpeedCalculator;)V", "GetProgress_Lcom_fennenor_okdownload_DownloadTask_JLcom_fennenor_okdownload_SpeedCalculator_Handler")]
        public abstract void Progress(DownloadTask task, long currentOffset, SpeedCalculator taskSpeed);

        [Register("progressBlock", "(Lcom/fennenor/okdownload/DownloadTask;IJLcom/fennenor/okdownload/SpeedCalculator;)V", "GetProgressBlock_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_SpeedCalculator_Handler")]
        public abstract void ProgressBlock(DownloadTask task, int blockIndex, long currentBlockOffset, SpeedCalculator blockSpeed);

        /// <summary>
        /// TaskEnd with a SpeedCalculator in place of the Listener4Model taken by the sealed
        /// overload.
        /// </summary>
        [Register("taskEnd", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;Lcom/fennenor/okdownload/SpeedCalculator;)V", "GetTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_SpeedCalculator_Handler")]
        public abstract void TaskEnd(DownloadTask task, EndCause cause, Java.Lang.Exception realCause, SpeedCalculator taskSpeed);

        /// <summary>
        /// Exposes the Java class handle held by _members to code in the same assembly.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// The same class handle as class_ref, given to the binding base as this type's reference
        /// class alongside ThresholdType.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java object that already exists; the transfer value decides ownership of the
        /// given reference. No new Java object is created on this path.
        /// </summary>
        protected DownloadListener4WithSpeed(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe DownloadListener4WithSpeed() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If Handle is already set, a Java object is bound to this peer already. Creating
            // another would leave the peer with two Java objects, so construction stops here.
            if (Handle != IntPtr.Zero)
                return;

            // GetType() is passed so that, for a managed subclass, the Java object is created from
            // that subclass's Java class and not from this abstract one.
            JniObjectReference reference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            // SetHandle must come before FinishCreateInstance, which runs the Java ()V constructor
            // against this object's reference. TransferLocalRef hands the local reference over to
            // the peer.
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        [Register("blockEnd", "(Lcom/fennenor/okdownload/DownloadTask;ILcom/fennenor/okdownload/core/breakpoint/BlockInfo;)V", "")]
        public sealed override unsafe void BlockEnd(DownloadTask task, int blockIndex, BlockInfo info)
        {
            // Sealed, and registered with an empty connector, so Java calls to this overload are
            // not routed into managed code. It invokes the Java class's own blockEnd nonvirtually,
            // skipping any override further down the Java hierarchy.
            JniArgumentValue* args = stackalloc JniArgumentValue[3];
            args[0] = new JniArgumentValue(task == null ? IntPtr.Zero : task.Handle);
            args[1] = new JniArgumentValue(blockIndex);
            args[2] = new JniArgumentValue(info == null ? IntPtr.Zero : info.Handle);
            _members.InstanceMethods.InvokeNonvirtualVoidMethod("blockEnd.(Lcom/fennenor/okdownload/DownloadTask;ILcom/fennenor/okdownload/core/breakpoint/BlockInfo;)V", this, args);
        }

        [Register("infoReady", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;ZLcom/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Model;)V", "")]
        public sealed override unsafe void InfoReady(DownloadTask task, BreakpointInfo info, bool fromBreakpoint, Listener4Assist.Listener4Model model)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[4];
            // Handle is read straight from each bound parameter, and null becomes IntPtr.Zero as
            // in the other forwarders.
            args[0] = new JniArgumentValue(task == null ? IntPtr.Zero : task.Handle);
            args[1] = new JniArgumentValue(info == null ? IntPtr.Zero : info.Handle);
            args[2] = new JniArgumentValue(fromBreakpoint);
            args[3] = new JniArgumentValue(model == null ? IntPtr.Zero : model.Handle);
            _members.InstanceMethods.InvokeNonvirtualVoidMethod("infoReady.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;ZLcom/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Model;)V", this, args);
        }

        [Register("progress", "(Lcom/fennenor/okdownload/DownloadTask;J)V", "")]
        public sealed override unsafe void Progress(DownloadTask task, long currentOffset)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[2];
            args[0] = new JniArgumentValue(task == null ? IntPtr.Zero : task.Handle);
            args[1] = new JniArgumentValue(currentOffset);
            // Nonvirtual call to the Java progress(DownloadTask, long) as implemented by this Java
            // class itself.
            _members.InstanceMethods.InvokeNonvirtualVoidMethod("progress.(Lcom/fennenor/okdownload/DownloadTask;J)V", this, args);
        }

        [Register("progressBlock", "(Lcom/fennenor/okdownload/DownloadTask;IJ)V", "")]
        public sealed override unsafe void ProgressBlock(DownloadTask task, int blockIndex, long currentBlockOffset)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[3];
            args[0] = new JniArgumentValue(task == null ? IntPtr.Zero : task.Handle);
            args[1] = new JniArgumentValue(blockIndex);
            args[2] = new JniArgumentValue(currentBlockOffset);
            _members.InstanceMethods.InvokeNonvirtualVoidMethod("progressBlock.(Lcom/fennenor/okdownload/DownloadTask;IJ)V", this, args);
        }

        [Register("taskEnd", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;Lcom/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Model;)V", "")]
        public sealed override unsafe void TaskEnd(DownloadTask task, EndCause cause, Java.Lang.Exception realCause, Listener4Assist.Listener4Model model)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[4];
            args[0] = new JniArgumentValue(task == null ? IntPtr.Zero : task.Handle);
            args[1] = new JniArgumentValue(cause == null ? IntPtr.Zero : cause.Handle);
            args[2] = new JniArgumentValue(realCause == null ? IntPtr.Zero : realCause.Handle);
            args[3] = new JniArgumentValue(model == null ? IntPtr.Zero : model.Handle);
            // Every argument here is an object handle, so each of the four may be IntPtr.Zero.
            _members.InstanceMethods.InvokeNonvirtualVoidMethod("taskEnd.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;Lcom/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Model;)V", this, args);
        }

        static Delegate GetBlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_Lcom_fennenor_okdownload_SpeedCalculator_Handler()
        {
            // JNINativeWrapper.CreateDelegate wraps the n_ method for use as a JNI native
            // callback. The Action shape is the JNIEnv pointer, then this, then one entry per Java
            // parameter of (L…DownloadTask;IL…BlockInfo;L…SpeedCalculator;)V. That gives IntPtr,
            // IntPtr, IntPtr, int, IntPtr, IntPtr.
            if (cb_blockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_Lcom_fennenor_okdownload_SpeedCalculator_ == null)
                cb_blockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_Lcom_fennenor_okdownload_SpeedCalculator_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, int, IntPtr, IntPtr>(n_BlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_Lcom_fennenor_okdownload_SpeedCalculator_));
            return cb_blockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_Lcom_fennenor_okdownload_SpeedCalculator_;
        }

        static void n_BlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_Lcom_fennenor_okdownload_SpeedCalculator_(IntPtr jnienv, IntPtr native__this, IntPtr native_task, int blockIndex, IntPtr native_info, IntPtr native_blockSpeed)
        {
            // The overload taking jnienv resolves native__this to its managed peer. DoNotTransfer
            // is used for every handle because these references belong to the JNI call and must
            // not be released by the peers.
            DownloadListener4WithSpeed listener = Java.Lang.Object.GetObject<DownloadListener4WithSpeed>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            DownloadTask task = Java.Lang.Object.GetObject<DownloadTask>(native_task, JniHandleOwnership.DoNotTransfer);
            BlockInfo info = Java.Lang.Object.GetObject<BlockInfo>(native_info, JniHandleOwnership.DoNotTransfer);
            SpeedCalculator blockSpeed = Java.Lang.Object.GetObject<SpeedCalculator>(native_blockSpeed, JniHandleOwnership.DoNotTransfer);
            // Virtual call into the subclass's override of the abstract speed-aware BlockEnd.
            listener.BlockEnd(task, blockIndex, info, blockSpeed);
        }

        static Delegate GetInfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4SpeedAssistExtend_Listener4SpeedModel_Handler()
        {
            // bool in the Action corresponds to Z in the descriptor. The slot order is env, this,
            // task, info, fromBreakpoint, model.
            if (cb_infoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4SpeedAssistExtend_Listener4SpeedModel_ == null)
                cb_infoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4SpeedAssistExtend_Listener4SpeedModel_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, IntPtr, bool, IntPtr>(n_InfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4SpeedAssistExtend_Listener4SpeedModel_));
            return cb_infoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4SpeedAssistExtend_Listener4SpeedModel_;
        }

        static void n_InfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4SpeedAssistExtend_Listener4SpeedModel_(IntPtr jnienv, IntPtr native__this, IntPtr native_task, IntPtr native_info, bool fromBreakpoint, IntPtr native_model)
        {
            DownloadListener4WithSpeed listener = Java.Lang.Object.GetObject<DownloadListener4WithSpeed>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            DownloadTask task = Java.Lang.Object.GetObject<DownloadTask>(native_task, JniHandleOwnership.DoNotTransfer);
            BreakpointInfo info = Java.Lang.Object.GetObject<BreakpointInfo>(native_info, JniHandleOwnership.DoNotTransfer);
            // The model is read as Listener4SpeedModel to match the registered descriptor, so the
            // abstract speed-aware InfoReady is the one called and not the sealed overload.
            Listener4SpeedAssistExtend.Listener4SpeedModel model = Java.Lang.Object.GetObject<Listener4SpeedAssistExtend.Listener4SpeedModel>(native_model, JniHandleOwnership.DoNotTransfer);
            listener.InfoReady(task, info, fromBreakpoint, model);
        }

        static Delegate GetProgress_Lcom_fennenor_okdownload_DownloadTask_JLcom_fennenor_okdownload_SpeedCalculator_Handler()
        {
            // Five type arguments for (L…DownloadTask;JL…SpeedCalculator;)V: env, this, the task
            // handle, long for J, and the SpeedCalculator handle.
            if (cb_progress_Lcom_fennenor_okdownload_DownloadTask_JLcom_fennenor_okdownload_SpeedCalculator_ == null)
                cb_progress_Lcom_fennenor_okdownload_DownloadTask_JLcom_fennenor_okdownload_SpeedCalculator_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, long, IntPtr>(n_Progress_Lcom_fennenor_okdownload_DownloadTask_JLcom_fennenor_okdownload_SpeedCalculator_));
            return cb_progress_Lcom_fennenor_okdownload_DownloadTask_JLcom_fennenor_okdownload_SpeedCalculator_;
        }

        static void n_Progress_Lcom_fennenor_okdownload_DownloadTask_JLcom_fennenor_okdownload_SpeedCalculator_(IntPtr jnienv, IntPtr native__this, IntPtr native_task, long currentOffset, IntPtr native_taskSpeed)
        {
            DownloadListener4WithSpeed listener = Java.Lang.Object.GetObject<DownloadListener4WithSpeed>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            DownloadTask task = Java.Lang.Object.GetObject<DownloadTask>(native_task, JniHandleOwnership.DoNotTransfer);
            SpeedCalculator taskSpeed = Java.Lang.Object.GetObject<SpeedCalculator>(native_taskSpeed, JniHandleOwnership.DoNotTransfer);
            listener.Progress(task, currentOffset, taskSpeed);
        }

        static Delegate GetProgressBlock_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_SpeedCalculator_Handler()
        {
            // Six type arguments for (L…DownloadTask;IJL…SpeedCalculator;)V: env, this, task, int
            // for I, long for J, and the speed handle.
            if (cb_progressBlock_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_SpeedCalculator_ == null)
                cb_progressBlock_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_SpeedCalculator_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, int, long, IntPtr>(n_ProgressBlock_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_SpeedCalculator_));
            return cb_progressBlock_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_SpeedCalculator_;
        }

        static void n_ProgressBlock_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_SpeedCalculator_(IntPtr jnienv, IntPtr native__this, IntPtr native_task, int blockIndex, long currentBlockOffset, IntPtr native_blockSpeed)
        {
            DownloadListener4WithSpeed listener = Java.Lang.Object.GetObject<DownloadListener4WithSpeed>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            DownloadTask task = Java.Lang.Object.GetObject<DownloadTask>(native_task, JniHandleOwnership.DoNotTransfer);
            SpeedCalculator blockSpeed = Java.Lang.Object.GetObject<SpeedCalculator>(native_blockSpeed, JniHandleOwnership.DoNotTransfer);
            listener.ProgressBlock(task, blockIndex, currentBlockOffset, blockSpeed);
        }

        static Delegate GetTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_SpeedCalculator_Handler()
        {
            // All four Java parameters are objects, so every slot after env and this is an IntPtr.
            if (cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_SpeedCalculator_ == null)
                cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_SpeedCalculator_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>(n_TaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_SpeedCalculator_));
            return cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_SpeedCalculator_;
        }

        static void n_TaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_SpeedCalculator_(IntPtr jnienv, IntPtr native__this, IntPtr native_task, IntPtr native_cause, IntPtr native_realCause, IntPtr native_taskSpeed)
        {
            DownloadListener4WithSpeed listener = Java.Lang.Object.GetObject<DownloadListener4WithSpeed>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            DownloadTask task = Java.Lang.Object.GetObject<DownloadTask>(native_task, JniHandleOwnership.DoNotTransfer);
            EndCause cause = Java.Lang.Object.GetObject<EndCause>(native_cause, JniHandleOwnership.DoNotTransfer);
            // realCause is read as Java.Lang.Exception, matching the Ljava/lang/Exception; entry
            // in the descriptor.
            Java.Lang.Exception realCause = Java.Lang.Object.GetObject<Java.Lang.Exception>(native_realCause, JniHandleOwnership.DoNotTransfer);
            SpeedCalculator taskSpeed = Java.Lang.Object.GetObject<SpeedCalculator>(native_taskSpeed, JniHandleOwnership.DoNotTransfer);
            listener.TaskEnd(task, cause, realCause, taskSpeed);
        }

        /// <summary>
        /// Although declared last, as a static readonly field it is set during type initialization,
        /// before any instance member or handler reads it. XAPeerMembers is used here as a
        /// JniPeerMembers for the Java class named in the Register attribute.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers("com/fennenor/okdownload/core/listener/DownloadListener4WithSpeed", typeof(DownloadListener4WithSpeed));
    }
}
