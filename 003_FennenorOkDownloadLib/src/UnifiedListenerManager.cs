/*
 * Exposes a Java listener-manager class to .NET by wrapping a Java object handle and forwarding
 * each call across JNI. Calls from .NET go through the public virtual members, which pack their
 * arguments into a stack-allocated JniArgumentValue array and invoke the Java method named by a
 * name-plus-signature string through the shared _members table. Calls in the other direction enter
 * through the static n_ callbacks, which Java reaches when a managed subclass overrides a member;
 * each callback resolves the managed peer and arguments from raw handles and calls the virtual
 * member. Each callback delegate is built on first request by its Get...Handler method and then
 * cached in a static field.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Fennenor.OkDownloadLib
{
    /// <summary>
    /// The Register attribute maps this managed type to the existing Java class, and
    /// DoNotGenerateAcw=true tells the build not to emit a Java wrapper class for this type itself.
    /// </summary>
    [global::Android.Runtime.Register ("com/fennenor/okdownload/UnifiedListenerManager", DoNotGenerateAcw=true)]
    public class UnifiedListenerManager : global::Java.Lang.Object {
        /// <summary>
        /// Caches the Java class reference and the method IDs looked up by the name-plus-signature
        /// strings below; every member here resolves through it, so this class path must match the
        /// one in the Register attribute. The new modifier hides the base class's own table.
        /// </summary>
        internal new static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/UnifiedListenerManager", typeof (UnifiedListenerManager));

        /// <summary>
        /// Raw JNI class handle taken from the cached peer type, for code that needs the class
        /// reference directly.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Hands the base Java.Lang.Object this level's peer table, so member lookups and dispatch
        /// use this class's Java methods.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Reports this binding's Java class to the base class, which compares it with the
        /// instance's actual class when choosing how to dispatch.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Managed counterpart of ThresholdClass; a subclass's GetType() that differs from this
        /// tells the runtime the instance is a managed subclass.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime to wrap a Java object that already exists; transfer states whether
        /// this wrapper takes over the given reference or leaves it with the caller.
        /// </summary>
        protected UnifiedListenerManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Binds the Java no-argument constructor, JNI signature ()V.
        /// </summary>
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe UnifiedListenerManager ()
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle means the Java side created the object first and is activating this
            // managed peer, so making a second Java instance here would give one managed object
            // two Java objects.
            if (Handle != IntPtr.Zero)
                return;

            JniObjectReference reference;
            // Passing GetType() rather than this class lets a managed subclass get an instance of
            // its own Java class instead of this base Java class.
            reference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            // TransferLocalRef makes the wrapper take ownership of the local reference returned
            // above, so it does not leak and the handle stays valid after this call.
            SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
            // Completes the Java construction started above; it must follow SetHandle because it
            // works on this object's handle.
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        /// <summary>
        /// Cached callback for getHostListener; null until the Java side first asks for it.
        /// </summary>
        static Delegate cb_getHostListener;
        /// <summary>
        /// Named as the connector in HostListener's Register attribute; the runtime calls it when a
        /// managed subclass overrides HostListener, and JNINativeWrapper.CreateDelegate wraps
        /// n_GetHostListener so exceptions are handled at the JNI boundary.
        /// </summary>
        static Delegate GetGetHostListenerHandler ()
        {
            if (cb_getHostListener == null)
                cb_getHostListener = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHostListener);
            return cb_getHostListener;
        }

        /// <summary>
        /// Entry point for Java calls to getHostListener on a managed subclass instance; jnienv and
        /// native__this are raw JNI pointers.
        /// </summary>
        static IntPtr n_GetHostListener (IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer leaves the incoming reference with the Java caller; ToLocalJniHandle
            // hands back a new local reference so the managed listener keeps its own handle, and a
            // null listener returns IntPtr.Zero.
            return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Fennenor.OkDownloadLib.UnifiedListenerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).HostListener);
        }

        /// <summary>
        /// Reads the listener from the Java method getHostListener; the signature string must match
        /// the Java declaration exactly or the method lookup fails on first use.
        /// </summary>
        public virtual unsafe global::Fennenor.OkDownloadLib.IDownloadListener HostListener {
            [global::Android.Runtime.Register ("getHostListener", "()Lcom/fennenor/okdownload/DownloadListener;", "GetGetHostListenerHandler")]
            get {
                const string __id = "getHostListener.()Lcom/fennenor/okdownload/DownloadListener;";
                // InvokeVirtualObjectMethod uses a non-virtual call when this is a managed
                // subclass, so an override that calls base.HostListener reaches the Java code
                // instead of looping back into itself.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // TransferLocalRef lets the returned wrapper own the local reference from the
                // call; a Java null result becomes a managed null.
                return global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.IDownloadListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cached callback for addAutoRemoveListenersWhenTaskEnd(int), created on first request.
        /// </summary>
        static Delegate cb_addAutoRemoveListenersWhenTaskEnd_I;
        /// <summary>
        /// Connector named in the Register attribute below; builds the delegate once and returns
        /// the cached copy afterwards.
        /// </summary>
        static Delegate GetAddAutoRemoveListenersWhenTaskEnd_IHandler ()
        {
            if (cb_addAutoRemoveListenersWhenTaskEnd_I == null)
                cb_addAutoRemoveListenersWhenTaskEnd_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_AddAutoRemoveListenersWhenTaskEnd_I);
            return cb_addAutoRemoveListenersWhenTaskEnd_I;
        }

        /// <summary>
        /// Java's jint arrives as a plain int, so no conversion is needed before the managed
        /// override is called.
        /// </summary>
        static void n_AddAutoRemoveListenersWhenTaskEnd_I (IntPtr jnienv, IntPtr native__this, int id)
        {
            Java.Lang.Object.GetObject<Fennenor.OkDownloadLib.UnifiedListenerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).AddAutoRemoveListenersWhenTaskEnd (id);
        }

        /// <summary>
        /// Forwards to the Java method addAutoRemoveListenersWhenTaskEnd with signature (I)V; the
        /// id is passed straight through.
        /// </summary>
        [global::Android.Runtime.Register ("addAutoRemoveListenersWhenTaskEnd", "(I)V", "GetAddAutoRemoveListenersWhenTaskEnd_IHandler")]
        public virtual unsafe void AddAutoRemoveListenersWhenTaskEnd (int id)
        {
            const string __id = "addAutoRemoveListenersWhenTaskEnd.(I)V";
            // One stack slot holds the argument; it lives only for this call, so nothing is
            // allocated on the heap.
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // The int goes in as a JNI int, so an id of 5 arrives in Java as 5.
            __args [0] = new JniArgumentValue (id);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        /// <summary>
        /// Cached callback for attachAndEnqueueIfNotRun, keyed in its name by the JNI parameter
        /// types to keep overloads apart.
        /// </summary>
        static Delegate cb_attachAndEnqueueIfNotRun_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_;
        static Delegate GetAttachAndEnqueueIfNotRun_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_Handler ()
        {
            if (cb_attachAndEnqueueIfNotRun_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_ == null)
                cb_attachAndEnqueueIfNotRun_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_AttachAndEnqueueIfNotRun_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_);
            return cb_attachAndEnqueueIfNotRun_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_;
        }

        /// <summary>
        /// Resolves the peer, task and listener from their handles before calling the managed
        /// override; a zero handle yields null for that argument.
        /// </summary>
        static void n_AttachAndEnqueueIfNotRun_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, IntPtr native_listener)
        {
            var __this = global::Java.Lang.Object.GetObject<Fennenor.OkDownloadLib.UnifiedListenerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
            var listener = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.IDownloadListener> (native_listener, JniHandleOwnership.DoNotTransfer);
            __this.AttachAndEnqueueIfNotRun (task, listener);
        }

        /// <summary>
        /// Forwards to the Java method attachAndEnqueueIfNotRun with a task and a listener,
        /// returning nothing.
        /// </summary>
        [global::Android.Runtime.Register ("attachAndEnqueueIfNotRun", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/DownloadListener;)V", "GetAttachAndEnqueueIfNotRun_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_Handler")]
        public virtual unsafe void AttachAndEnqueueIfNotRun (global::Fennenor.OkDownloadLib.DownloadTask task, global::Fennenor.OkDownloadLib.IDownloadListener listener)
        {
            const string __id = "attachAndEnqueueIfNotRun.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/DownloadListener;)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            // A null task is sent as IntPtr.Zero, which Java sees as null.
            __args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
            // The listener is typed as an interface, so it is cast to Java.Lang.Object to reach
            // its handle; an implementation that is not a Java.Lang.Object makes this cast throw
            // InvalidCastException.
            __args [1] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        /// <summary>
        /// Cached callback for the Java method attachListener.
        /// </summary>
        static Delegate cb_attachListener_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_;
        static Delegate GetAttachListener_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_Handler ()
        {
            if (cb_attachListener_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_ == null)
                cb_attachListener_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_AttachListener_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_);
            return cb_attachListener_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_;
        }

        /// <summary>
        /// Same marshalling as the attach-and-enqueue callback: three handles are resolved without
        /// taking ownership, then the virtual AttachListener is called.
        /// </summary>
        static void n_AttachListener_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, IntPtr native_listener)
        {
            var __this = global::Java.Lang.Object.GetObject<Fennenor.OkDownloadLib.UnifiedListenerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
            var listener = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.IDownloadListener> (native_listener, JniHandleOwnership.DoNotTransfer);
            __this.AttachListener (task, listener);
        }

        /// <summary>
        /// Forwards a task and a listener to the Java method attachListener; null arguments are
        /// sent as Java null.
        /// </summary>
        [global::Android.Runtime.Register ("attachListener", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/DownloadListener;)V", "GetAttachListener_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_Handler")]
        public virtual unsafe void AttachListener (global::Fennenor.OkDownloadLib.DownloadTask task, global::Fennenor.OkDownloadLib.IDownloadListener listener)
        {
            const string __id = "attachListener.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/DownloadListener;)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
            __args [1] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        /// <summary>
        /// Cached callback for the single-argument detachListener overload.
        /// </summary>
        static Delegate cb_detachListener_Lcom_fennenor_okdownload_DownloadListener_;
        static Delegate GetDetachListener_Lcom_fennenor_okdownload_DownloadListener_Handler ()
        {
            if (cb_detachListener_Lcom_fennenor_okdownload_DownloadListener_ == null)
                cb_detachListener_Lcom_fennenor_okdownload_DownloadListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DetachListener_Lcom_fennenor_okdownload_DownloadListener_);
            return cb_detachListener_Lcom_fennenor_okdownload_DownloadListener_;
        }

        /// <summary>
        /// Handles Java calls to detachListener(DownloadListener); only the listener handle is
        /// resolved.
        /// </summary>
        static void n_DetachListener_Lcom_fennenor_okdownload_DownloadListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
        {
            var __this = global::Java.Lang.Object.GetObject<Fennenor.OkDownloadLib.UnifiedListenerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var listener = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.IDownloadListener> (native_listener, JniHandleOwnership.DoNotTransfer);
            __this.DetachListener (listener);
        }

        /// <summary>
        /// One of three detachListener overloads; they share a Java name and differ only by JNI
        /// signature, which is what picks the Java method.
        /// </summary>
        [global::Android.Runtime.Register ("detachListener", "(Lcom/fennenor/okdownload/DownloadListener;)V", "GetDetachListener_Lcom_fennenor_okdownload_DownloadListener_Handler")]
        public virtual unsafe void DetachListener (global::Fennenor.OkDownloadLib.IDownloadListener listener)
        {
            const string __id = "detachListener.(Lcom/fennenor/okdownload/DownloadListener;)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // Null listener becomes IntPtr.Zero, sent as Java null.
            __args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        /// <summary>
        /// Cached callback for the two-argument detachListener, whose delegate type returns bool
        /// because the Java method returns a boolean.
        /// </summary>
        static Delegate cb_detachListener_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_;
        static Delegate GetDetachListener_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_Handler ()
        {
            if (cb_detachListener_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_ == null)
                cb_detachListener_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_DetachListener_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_);
            return cb_detachListener_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_;
        }

        /// <summary>
        /// Returns the override's bool to Java as the JNI boolean result.
        /// </summary>
        static bool n_DetachListener_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, IntPtr native_listener)
        {
            var __this = global::Java.Lang.Object.GetObject<Fennenor.OkDownloadLib.UnifiedListenerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
            var listener = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.IDownloadListener> (native_listener, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.DetachListener (task, listener);
            return __ret;
        }

        /// <summary>
        /// The only detachListener overload with a result: the trailing Z in the signature marks a
        /// Java boolean return.
        /// </summary>
        [global::Android.Runtime.Register ("detachListener", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/DownloadListener;)Z", "GetDetachListener_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_Handler")]
        public virtual unsafe bool DetachListener (global::Fennenor.OkDownloadLib.DownloadTask task, global::Fennenor.OkDownloadLib.IDownloadListener listener)
        {
            const string __id = "detachListener.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/DownloadListener;)Z";
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
            __args [1] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
            // InvokeVirtualBooleanMethod turns the JNI boolean into a C# bool, which is returned
            // unchanged.
            var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
            return __rm;
        }

        /// <summary>
        /// Cached callback for detachListener(int).
        /// </summary>
        static Delegate cb_detachListener_I;
        static Delegate GetDetachListener_IHandler ()
        {
            if (cb_detachListener_I == null)
                cb_detachListener_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_DetachListener_I);
            return cb_detachListener_I;
        }

        /// <summary>
        /// Handles Java calls to detachListener(int); the id is passed to the override as received.
        /// </summary>
        static void n_DetachListener_I (IntPtr jnienv, IntPtr native__this, int id)
        {
            Java.Lang.Object.GetObject<Fennenor.OkDownloadLib.UnifiedListenerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).DetachListener (id);
        }

        /// <summary>
        /// The int overload of detachListener, signature (I)V; chosen over the others by argument
        /// type at compile time in C#.
        /// </summary>
        [global::Android.Runtime.Register ("detachListener", "(I)V", "GetDetachListener_IHandler")]
        public virtual unsafe void DetachListener (int id)
        {
            const string __id = "detachListener.(I)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (id);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        /// <summary>
        /// Cached callback for enqueueTaskWithUnifiedListener.
        /// </summary>
        static Delegate cb_enqueueTaskWithUnifiedListener_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_;
        static Delegate GetEnqueueTaskWithUnifiedListener_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_Handler ()
        {
            if (cb_enqueueTaskWithUnifiedListener_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_ == null)
                cb_enqueueTaskWithUnifiedListener_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_EnqueueTaskWithUnifiedListener_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_);
            return cb_enqueueTaskWithUnifiedListener_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_;
        }

        /// <summary>
        /// Resolves peer, task and listener from their handles, then calls the virtual method so a
        /// managed override runs.
        /// </summary>
        static void n_EnqueueTaskWithUnifiedListener_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, IntPtr native_listener)
        {
            var __this = global::Java.Lang.Object.GetObject<Fennenor.OkDownloadLib.UnifiedListenerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
            var listener = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.IDownloadListener> (native_listener, JniHandleOwnership.DoNotTransfer);
            __this.EnqueueTaskWithUnifiedListener (task, listener);
        }

        /// <summary>
        /// Forwards a task and a listener to the Java method enqueueTaskWithUnifiedListener; the
        /// shape matches the attach methods.
        /// </summary>
        [global::Android.Runtime.Register ("enqueueTaskWithUnifiedListener", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/DownloadListener;)V", "GetEnqueueTaskWithUnifiedListener_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_Handler")]
        public virtual unsafe void EnqueueTaskWithUnifiedListener (global::Fennenor.OkDownloadLib.DownloadTask task, global::Fennenor.OkDownloadLib.IDownloadListener listener)
        {
            const string __id = "enqueueTaskWithUnifiedListener.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/DownloadListener;)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
            __args [1] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        /// <summary>
        /// Cached callback for executeTaskWithUnifiedListener.
        /// </summary>
        static Delegate cb_executeTaskWithUnifiedListener_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_;
        static Delegate GetExecuteTaskWithUnifiedListener_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_Handler ()
        {
            if (cb_executeTaskWithUnifiedListener_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_ == null)
                cb_executeTaskWithUnifiedListener_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_ExecuteTaskWithUnifiedListener_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_);
            return cb_executeTaskWithUnifiedListener_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_;
        }

        /// <summary>
        /// Same handle resolution as the enqueue callback, ending in
        /// ExecuteTaskWithUnifiedListener.
        /// </summary>
        static void n_ExecuteTaskWithUnifiedListener_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, IntPtr native_listener)
        {
            var __this = global::Java.Lang.Object.GetObject<Fennenor.OkDownloadLib.UnifiedListenerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
            var listener = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.IDownloadListener> (native_listener, JniHandleOwnership.DoNotTransfer);
            __this.ExecuteTaskWithUnifiedListener (task, listener);
        }

        /// <summary>
        /// Forwards a task and a listener to the Java method executeTaskWithUnifiedListener; any
        /// Java exception it raises surfaces through the JNI invoke call.
        /// </summary>
        [global::Android.Runtime.Register ("executeTaskWithUnifiedListener", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/DownloadListener;)V", "GetExecuteTaskWithUnifiedListener_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_Handler")]
        public virtual unsafe void ExecuteTaskWithUnifiedListener (global::Fennenor.OkDownloadLib.DownloadTask task, global::Fennenor.OkDownloadLib.IDownloadListener listener)
        {
            const string __id = "executeTaskWithUnifiedListener.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/DownloadListener;)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
            __args [1] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        /// <summary>
        /// Cached callback for removeAutoRemoveListenersWhenTaskEnd(int).
        /// </summary>
        static Delegate cb_removeAutoRemoveListenersWhenTaskEnd_I;
        static Delegate GetRemoveAutoRemoveListenersWhenTaskEnd_IHandler ()
        {
            if (cb_removeAutoRemoveListenersWhenTaskEnd_I == null)
                cb_removeAutoRemoveListenersWhenTaskEnd_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_RemoveAutoRemoveListenersWhenTaskEnd_I);
            return cb_removeAutoRemoveListenersWhenTaskEnd_I;
        }

        /// <summary>
        /// Handles Java calls to removeAutoRemoveListenersWhenTaskEnd on a managed subclass,
        /// passing the int id through.
        /// </summary>
        static void n_RemoveAutoRemoveListenersWhenTaskEnd_I (IntPtr jnienv, IntPtr native__this, int id)
        {
            Java.Lang.Object.GetObject<Fennenor.OkDownloadLib.UnifiedListenerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).RemoveAutoRemoveListenersWhenTaskEnd (id);
        }

        /// <summary>
        /// Forwards the id to the Java method removeAutoRemoveListenersWhenTaskEnd, the counterpart
        /// of AddAutoRemoveListenersWhenTaskEnd with the same (I)V signature.
        /// </summary>
        [global::Android.Runtime.Register ("removeAutoRemoveListenersWhenTaskEnd", "(I)V", "GetRemoveAutoRemoveListenersWhenTaskEnd_IHandler")]
        public virtual unsafe void RemoveAutoRemoveListenersWhenTaskEnd (int id)
        {
            const string __id = "removeAutoRemoveListenersWhenTaskEnd.(I)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (id);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

    }
}
