/*
 * Binds a Java dispatcher class to .NET so managed code can call its methods and managed
 * subclasses can override them. Managed calls go to Java through `_members.InstanceMethods` by JNI
 * signature string. Calls from Java come back through the static `n_` methods, whose delegates the
 * `Get…Handler` methods named in each `Register` attribute create lazily. Each call turns its
 * arguments into JNI handles and releases any local references it created in a `finally` block.
 * The shared state is the static `_members` table and the cached delegates.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fennenor.Okdownload.Core.Dispatcher
{
    /// <summary>
    /// `DoNotGenerateAcw = true` maps this type onto the existing Java class instead of producing a
    /// Java wrapper for it.
    /// </summary>
    [Register("com/fennenor/okdownload/core/dispatcher/CallbackDispatcher", DoNotGenerateAcw = true)]
    public class CallbackDispatcher : Java.Lang.Object
    {
        /// <summary>
        /// Holds the delegate for `n_Dispatch`; it is built on the first request and reused after
        /// that.
        /// </summary>
        static Delegate? cb_dispatch;

        /// <summary>
        /// The `Register` attribute on `Dispatch` names this handler, so the runtime uses it to
        /// route Java's `dispatch()` to a managed override.
        /// </summary>
        static Delegate GetDispatchHandler()
        {
            if (cb_dispatch is null)
                cb_dispatch = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_Dispatch);
            return cb_dispatch;
        }

        /// <summary>
        /// Finds the managed peer for the Java `this` without taking ownership of the handle, then
        /// calls the virtual `Dispatch` so that any override runs. The resulting listener goes back
        /// to Java as a new local reference.
        /// </summary>
        static IntPtr n_Dispatch(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.ToLocalJniHandle(Java.Lang.Object.GetObject<CallbackDispatcher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Dispatch());
        }

        static Delegate? cb_endTasks_Ljava_util_Collection_Ljava_util_Collection_Ljava_util_Collection_;

        static Delegate GetEndTasks_Ljava_util_Collection_Ljava_util_Collection_Ljava_util_Collection_Handler()
        {
            if (cb_endTasks_Ljava_util_Collection_Ljava_util_Collection_Ljava_util_Collection_ is null)
                cb_endTasks_Ljava_util_Collection_Ljava_util_Collection_Ljava_util_Collection_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLLL_V)n_EndTasks_Ljava_util_Collection_Ljava_util_Collection_Ljava_util_Collection_);
            return cb_endTasks_Ljava_util_Collection_Ljava_util_Collection_Ljava_util_Collection_;
        }

        /// <summary>
        /// Wraps the three incoming Java collection handles and forwards them to the virtual
        /// `EndTasks`.
        /// </summary>
        static void n_EndTasks_Ljava_util_Collection_Ljava_util_Collection_Ljava_util_Collection_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
        {
            var __this = Java.Lang.Object.GetObject<Com.Fennenor.Okdownload.Core.Dispatcher.CallbackDispatcher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // `DoNotTransfer` is used because these handles belong to the calling JNI frame, so
            // the wrappers must not release them.
            var p0 = Android.Runtime.JavaCollection<Com.Fennenor.Okdownload.DownloadTask>.FromJniHandle(native_p0, JniHandleOwnership.DoNotTransfer);
            var p1 = Android.Runtime.JavaCollection<Com.Fennenor.Okdownload.DownloadTask>.FromJniHandle(native_p1, JniHandleOwnership.DoNotTransfer);
            var p2 = Android.Runtime.JavaCollection<Com.Fennenor.Okdownload.DownloadTask>.FromJniHandle(native_p2, JniHandleOwnership.DoNotTransfer);
            __this.EndTasks(p0!, p1!, p2!);
        }

        static Delegate? cb_endTasksWithCanceled_Ljava_util_Collection_;

        static Delegate GetEndTasksWithCanceled_Ljava_util_Collection_Handler()
        {
            if (cb_endTasksWithCanceled_Ljava_util_Collection_ is null)
                cb_endTasksWithCanceled_Ljava_util_Collection_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_EndTasksWithCanceled_Ljava_util_Collection_);
            return cb_endTasksWithCanceled_Ljava_util_Collection_;
        }

        /// <summary>
        /// Same pattern as the three-collection handler, but with a single collection forwarded to
        /// `EndTasksWithCanceled`.
        /// </summary>
        static void n_EndTasksWithCanceled_Ljava_util_Collection_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = Java.Lang.Object.GetObject<Com.Fennenor.Okdownload.Core.Dispatcher.CallbackDispatcher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = Android.Runtime.JavaCollection<Com.Fennenor.Okdownload.DownloadTask>.FromJniHandle(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.EndTasksWithCanceled(p0!);
        }

        static Delegate? cb_endTasksWithError_Ljava_util_Collection_Ljava_lang_Exception_;

        static Delegate GetEndTasksWithError_Ljava_util_Collection_Ljava_lang_Exception_Handler()
        {
            if (cb_endTasksWithError_Ljava_util_Collection_Ljava_lang_Exception_ is null)
                cb_endTasksWithError_Ljava_util_Collection_Ljava_lang_Exception_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V)n_EndTasksWithError_Ljava_util_Collection_Ljava_lang_Exception_);
            return cb_endTasksWithError_Ljava_util_Collection_Ljava_lang_Exception_;
        }

        static void n_EndTasksWithError_Ljava_util_Collection_Ljava_lang_Exception_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            var __this = Java.Lang.Object.GetObject<Com.Fennenor.Okdownload.Core.Dispatcher.CallbackDispatcher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = Android.Runtime.JavaCollection<Com.Fennenor.Okdownload.DownloadTask>.FromJniHandle(native_p0, JniHandleOwnership.DoNotTransfer);
            // The exception handle is wrapped as a `Java.Lang.Exception` peer, again without
            // taking ownership.
            var p1 = Java.Lang.Object.GetObject<Java.Lang.Exception>(native_p1, JniHandleOwnership.DoNotTransfer)!;
            __this.EndTasksWithError(p0!, p1);
        }

        static Delegate? cb_isFetchProcessMoment_Lcom_fennenor_okdownload_DownloadTask_;

        static Delegate GetIsFetchProcessMoment_Lcom_fennenor_okdownload_DownloadTask_Handler()
        {
            if (cb_isFetchProcessMoment_Lcom_fennenor_okdownload_DownloadTask_ is null)
                cb_isFetchProcessMoment_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_Z)n_IsFetchProcessMoment_Lcom_fennenor_okdownload_DownloadTask_);
            return cb_isFetchProcessMoment_Lcom_fennenor_okdownload_DownloadTask_;
        }

        /// <summary>
        /// The override's `bool` is returned directly to Java as the method's boolean result.
        /// </summary>
        static bool n_IsFetchProcessMoment_Lcom_fennenor_okdownload_DownloadTask_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = Java.Lang.Object.GetObject<Com.Fennenor.Okdownload.Core.Dispatcher.CallbackDispatcher>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = Java.Lang.Object.GetObject<Com.Fennenor.Okdownload.DownloadTask>(native_p0, JniHandleOwnership.DoNotTransfer)!;
            bool __ret = __this.IsFetchProcessMoment(p0);
            return __ret;
        }

        /// <summary>
        /// JNI class handle for the bound Java class, resolved once through `_members`.
        /// </summary>
        internal static IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Gives the `Java.Lang.Object` base this type's member table, so method lookups use this
        /// class's JNI name.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        /// <summary>
        /// Together with `ThresholdType`, lets the runtime tell an instance of exactly this binding
        /// from one of a managed subclass.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Used by the runtime to wrap an existing Java object. `transfer` says whether this peer
        /// takes over the passed reference.
        /// </summary>
        protected CallbackDispatcher(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// Single member table keyed by the JNI class name. Every invoke in this class looks up its
        /// method ID here by the `__id` signature string.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/fennenor/okdownload/core/dispatcher/CallbackDispatcher", typeof(CallbackDispatcher));

        [Register(".ctor", "()V", "")]
        public unsafe CallbackDispatcher() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // `Handle` is already set when this peer is being attached to a Java object that
            // already exists; in that case no second Java object is created.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                // `GetType()` is passed so a managed subclass gets an instance of its own Java
                // counterpart. `SetHandle` with `TransferLocalRef` takes over the returned local
                // reference before `FinishCreateInstance` runs the Java `()V` constructor. The
                // handle must be set first so that callbacks made during construction can find
                // this peer.
                var __r = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("()V", this, null);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Calls Java's `dispatch()`. The returned local reference is handed to `GetObject` with
        /// `TransferLocalRef`, so that lookup owns and releases it.
        /// </summary>
        [Register("dispatch", "()Lcom/fennenor/okdownload/DownloadListener;", "GetDispatchHandler")]
        public virtual unsafe global::Com.Fennenor.Okdownload.IDownloadListener? Dispatch()
        {
            const string __id = "dispatch.()Lcom/fennenor/okdownload/DownloadListener;";
            try
            {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.IDownloadListener>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Each collection is turned into a new local reference before the call. Those references
        /// are deleted in `finally`, even if Java throws, and the managed collections are kept
        /// reachable until the call has finished.
        /// </summary>
        [Register("endTasks", "(Ljava/util/Collection;Ljava/util/Collection;Ljava/util/Collection;)V", "GetEndTasks_Ljava_util_Collection_Ljava_util_Collection_Ljava_util_Collection_Handler")]
        public unsafe virtual void EndTasks(global::System.Collections.Generic.ICollection<global::Com.Fennenor.Okdownload.DownloadTask>? p0, global::System.Collections.Generic.ICollection<global::Com.Fennenor.Okdownload.DownloadTask>? p1, global::System.Collections.Generic.ICollection<global::Com.Fennenor.Okdownload.DownloadTask>? p2)
        {
            const string __id = "endTasks.(Ljava/util/Collection;Ljava/util/Collection;Ljava/util/Collection;)V";
            var native_p0 = global::Android.Runtime.JavaCollection<global::Com.Fennenor.Okdownload.DownloadTask>.ToLocalJniHandle(p0);
            var native_p1 = global::Android.Runtime.JavaCollection<global::Com.Fennenor.Okdownload.DownloadTask>.ToLocalJniHandle(p1);
            var native_p2 = global::Android.Runtime.JavaCollection<global::Com.Fennenor.Okdownload.DownloadTask>.ToLocalJniHandle(p2);
            // The argument array lives on the stack and exists only for the duration of this call.
            JniArgumentValue* __args = stackalloc JniArgumentValue[3];
            __args[0] = new JniArgumentValue(native_p0);
            __args[1] = new JniArgumentValue(native_p1);
            __args[2] = new JniArgumentValue(native_p2);
            try
            {
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // Deleting these references keeps repeated calls from piling up local references
                // in the current JNI frame.
                JNIEnv.DeleteLocalRef(native_p0);
                JNIEnv.DeleteLocalRef(native_p1);
                JNIEnv.DeleteLocalRef(native_p2);
                GC.KeepAlive(p0);
                GC.KeepAlive(p1);
                GC.KeepAlive(p2);
            }
        }

        [Register("endTasksWithCanceled", "(Ljava/util/Collection;)V", "GetEndTasksWithCanceled_Ljava_util_Collection_Handler")]
        public unsafe virtual void EndTasksWithCanceled(global::System.Collections.Generic.ICollection<global::Com.Fennenor.Okdownload.DownloadTask>? p0)
        {
            const string __id = "endTasksWithCanceled.(Ljava/util/Collection;)V";
            var native_p0 = global::Android.Runtime.JavaCollection<global::Com.Fennenor.Okdownload.DownloadTask>.ToLocalJniHandle(p0);
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(native_p0);
            try
            {
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p0);
                GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// `p0` becomes a new local reference that is deleted afterwards. `p1` passes its existing
        /// handle, so there is nothing to delete for it.
        /// </summary>
        [Register("endTasksWithError", "(Ljava/util/Collection;Ljava/lang/Exception;)V", "GetEndTasksWithError_Ljava_util_Collection_Ljava_lang_Exception_Handler")]
        public unsafe virtual void EndTasksWithError(global::System.Collections.Generic.ICollection<global::Com.Fennenor.Okdownload.DownloadTask>? p0, global::Java.Lang.Exception? p1)
        {
            const string __id = "endTasksWithError.(Ljava/util/Collection;Ljava/lang/Exception;)V";
            var native_p0 = global::Android.Runtime.JavaCollection<global::Com.Fennenor.Okdownload.DownloadTask>.ToLocalJniHandle(p0);
            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue(native_p0);
            // A null exception is passed as a zero handle, which Java receives as null.
            __args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
            try
            {
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p0);
                GC.KeepAlive(p0);
                // Keeps `p1` reachable until Java returns, so its handle stays valid for the whole
                // call.
                GC.KeepAlive(p1);
            }
        }

        /// <summary>
        /// A null `p0` is sent to Java as a zero handle. No local reference is created here, so
        /// only `GC.KeepAlive` is needed afterwards.
        /// </summary>
        [Register("isFetchProcessMoment", "(Lcom/fennenor/okdownload/DownloadTask;)Z", "GetIsFetchProcessMoment_Lcom_fennenor_okdownload_DownloadTask_Handler")]
        public unsafe virtual bool IsFetchProcessMoment(global::Com.Fennenor.Okdownload.DownloadTask? p0)
        {
            const string __id = "isFetchProcessMoment.(Lcom/fennenor/okdownload/DownloadTask;)Z";
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
            try
            {
                // The boolean result comes back as a value and needs no reference cleanup.
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, __args);
                return __rm;
            }
            finally
            {
                GC.KeepAlive(p0);
            }
        }
    }
}
