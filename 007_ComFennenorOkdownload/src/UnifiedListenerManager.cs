/*
 * Exposes a Java listener-manager class to C# as a managed peer, so managed code can call its Java
 * instance methods through JNI and Java can call back into managed overrides. Each Java method is
 * handled by up to three parts: a public virtual method that packs arguments and invokes the Java
 * method by a name-plus-signature id; a static `n_` callback that Java reaches when a managed
 * subclass overrides that method; and a cached delegate handed to the runtime for registering that
 * callback. All calls share the static `_members` table, which is bound to the Java class name and
 * resolves method ids on demand. Reference arguments are passed to Java as raw handles and kept
 * reachable until each call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fennenor.Okdownload {
	/// <summary>
	/// Binds this managed type to the Java class name; `DoNotGenerateAcw=true` tells the build not
	/// to emit a Java wrapper class for it, because the Java class is expected to exist already.
	/// </summary>
	[global::Android.Runtime.Register ("com/fennenor/okdownload/UnifiedListenerManager", DoNotGenerateAcw=true)]
	public class UnifiedListenerManager : global::Java.Lang.Object {
		/// <summary>
		/// JNI class handle for the Java type, read from `_members`; `new` hides the base class
		/// member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base `Java.Lang.Object` machinery this class's member table, so its
		/// instance-method calls resolve against this Java class rather than `java.lang.Object`.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with `ThresholdType`, tells the runtime which Java class and managed type this
		/// wrapper stands for. When the runtime type of an instance differs (a managed subclass),
		/// calls are made non-virtually so they do not loop back into the subclass override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; `transfer` says whether
		/// this peer takes over, copies or leaves the incoming reference.
		/// </summary>
		protected UnifiedListenerManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Default constructor that creates a new Java object through the constructor with JNI
		/// signature `()V` and attaches it to this managed instance.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe UnifiedListenerManager () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";
			// When a handle is already set, the Java object exists (for example, one built from
			// the Java side whose peer is being created now), so a second Java instance must not
			// be made.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;
			// Passing the actual runtime type lets a managed subclass get an instance of its own
			// Java counterpart class instead of the base Java class.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// `TransferLocalRef` makes this peer take over the local reference from the start call
			// and keep its own lasting reference. The handle has to be attached before the
			// finishing call so the new Java object is already tied to this instance.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes construction with the same signature id used to start it; both calls must
			// use matching ids or the wrong constructor would be resolved.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Cached delegate for the `getHostListener` callback; stays null until the runtime first
		/// asks for the handler.
		/// </summary>
		static Delegate cb_getHostListener;
		#pragma warning disable 0169
		/// <summary>
		/// Named in the `Register` attribute on `HostListener`, so the runtime finds it by that
		/// string when it binds overrides. Renaming it without updating the attribute breaks that
		/// lookup. It builds the delegate only on the first call and returns the same instance
		/// afterwards.
		/// </summary>
		static Delegate GetGetHostListenerHandler ()
		{
			if (cb_getHostListener == null)
				cb_getHostListener = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetHostListener);
			return cb_getHostListener;
		}

		/// <summary>
		/// Entry point for Java when a managed subclass overrides `HostListener`. It looks up the
		/// managed peer for the incoming handle without taking ownership of it, because the JNI
		/// caller owns that reference. It then reads the virtual property, so the override runs,
		/// and returns the result to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetHostListener (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Fennenor.Okdownload.UnifiedListenerManager __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.UnifiedListenerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.HostListener);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Reads the Java `getHostListener()` result as a managed `IDownloadListener`.
		/// </summary>
		public unsafe virtual global::Com.Fennenor.Okdownload.IDownloadListener HostListener
		{
			[global::Android.Runtime.Register ("getHostListener", "()Lcom/fennenor/okdownload/DownloadListener;", "GetGetHostListenerHandler")]
			get {
				const string __id = "getHostListener.()Lcom/fennenor/okdownload/DownloadListener;";
				// The id string is the Java method name and its JNI signature; `_members` resolves
				// and caches the method id on first use. The call is virtual only when this object
				// is exactly this type, which prevents re-entering a managed override.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// `TransferLocalRef` takes over and releases the returned local reference. It
				// returns the existing managed peer for that Java object if there is one,
				// otherwise a new wrapper; a Java null becomes a managed null.
				return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.IDownloadListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for the int-taking `addAutoRemoveListenersWhenTaskEnd` callback, filled
		/// on first request by the handler method below.
		/// </summary>
		static Delegate cb_addAutoRemoveListenersWhenTaskEnd_I;
		#pragma warning disable 0169
		static Delegate GetAddAutoRemoveListenersWhenTaskEnd_IHandler ()
		{
			if (cb_addAutoRemoveListenersWhenTaskEnd_I == null)
				cb_addAutoRemoveListenersWhenTaskEnd_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_AddAutoRemoveListenersWhenTaskEnd_I);
			return cb_addAutoRemoveListenersWhenTaskEnd_I;
		}

		/// <summary>
		/// Java callback for overrides; the `int` argument is passed straight through with no
		/// conversion, unlike the reference-taking callbacks.
		/// </summary>
		static void n_AddAutoRemoveListenersWhenTaskEnd_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Fennenor.Okdownload.UnifiedListenerManager __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.UnifiedListenerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.AddAutoRemoveListenersWhenTaskEnd (p0);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Forwards the int argument to the Java `addAutoRemoveListenersWhenTaskEnd(int)` method.
		/// </summary>
		[global::Android.Runtime.Register ("addAutoRemoveListenersWhenTaskEnd", "(I)V", "GetAddAutoRemoveListenersWhenTaskEnd_IHandler")]
		public unsafe virtual void AddAutoRemoveListenersWhenTaskEnd (int p0)
		{
			const string __id = "addAutoRemoveListenersWhenTaskEnd.(I)V";
			// One stack-allocated argument slot matching the single `I` in the signature. No
			// `GC.KeepAlive` follows, because an int holds no handle that could be freed during
			// the call.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached delegate for the `attachAndEnqueueIfNotRun` callback; its field name carries the
		/// full parameter signature to keep it apart from other overloads.
		/// </summary>
		static Delegate cb_attachAndEnqueueIfNotRun_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_;
		#pragma warning disable 0169
		static Delegate GetAttachAndEnqueueIfNotRun_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_Handler ()
		{
			if (cb_attachAndEnqueueIfNotRun_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_ == null)
				cb_attachAndEnqueueIfNotRun_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_AttachAndEnqueueIfNotRun_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_);
			return cb_attachAndEnqueueIfNotRun_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_;
		}

		/// <summary>
		/// Turns both incoming JNI handles into managed objects without taking ownership, then
		/// calls the virtual method. The `!` operators only silence nullability warnings, so a Java
		/// null argument reaches the override as a managed null.
		/// </summary>
		static void n_AttachAndEnqueueIfNotRun_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Fennenor.Okdownload.UnifiedListenerManager __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.UnifiedListenerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Fennenor.Okdownload.DownloadTask? p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Fennenor.Okdownload.IDownloadListener? p1 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.IDownloadListener> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.AttachAndEnqueueIfNotRun (p0!, p1!);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Forwards a task and a listener to the Java `attachAndEnqueueIfNotRun` method.
		/// </summary>
		[global::Android.Runtime.Register ("attachAndEnqueueIfNotRun", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/DownloadListener;)V", "GetAttachAndEnqueueIfNotRun_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_Handler")]
		public unsafe virtual void AttachAndEnqueueIfNotRun (global::Com.Fennenor.Okdownload.DownloadTask p0, global::Com.Fennenor.Okdownload.IDownloadListener p1)
		{
			const string __id = "attachAndEnqueueIfNotRun.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/DownloadListener;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null managed argument is sent as a zero handle, which Java receives as null;
			// otherwise the peer's raw handle is passed.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Keeps each argument reachable until the Java call has returned. Without this, the
			// collector could finalize a peer after its handle was read and release the handle
			// while Java is still using it.
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
		}

		/// <summary>
		/// Cached delegate for the `attachListener` callback, created at most once by the handler
		/// below.
		/// </summary>
		static Delegate cb_attachListener_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_;
		#pragma warning disable 0169
		static Delegate GetAttachListener_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_Handler ()
		{
			if (cb_attachListener_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_ == null)
				cb_attachListener_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_AttachListener_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_);
			return cb_attachListener_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_;
		}

		/// <summary>
		/// Java-to-managed path for `attachListener`, marshalling the task and the listener the
		/// same way as the other two-argument callbacks.
		/// </summary>
		static void n_AttachListener_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Fennenor.Okdownload.UnifiedListenerManager __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.UnifiedListenerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Fennenor.Okdownload.DownloadTask? p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Fennenor.Okdownload.IDownloadListener? p1 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.IDownloadListener> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.AttachListener (p0!, p1!);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Forwards a task and a listener to the Java `attachListener` method; arguments are
		/// handled as in `AttachAndEnqueueIfNotRun`.
		/// </summary>
		[global::Android.Runtime.Register ("attachListener", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/DownloadListener;)V", "GetAttachListener_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_Handler")]
		public unsafe virtual void AttachListener (global::Com.Fennenor.Okdownload.DownloadTask p0, global::Com.Fennenor.Okdownload.IDownloadListener p1)
		{
			const string __id = "attachListener.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/DownloadListener;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
		}

		/// <summary>
		/// Cache for the one-argument `detachListener` overload. Each of the three Java overloads
		/// has its own field, handler and callback, because the runtime tells them apart by JNI
		/// signature.
		/// </summary>
		static Delegate cb_detachListener_Lcom_fennenor_okdownload_DownloadListener_;
		#pragma warning disable 0169
		static Delegate GetDetachListener_Lcom_fennenor_okdownload_DownloadListener_Handler ()
		{
			if (cb_detachListener_Lcom_fennenor_okdownload_DownloadListener_ == null)
				cb_detachListener_Lcom_fennenor_okdownload_DownloadListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_DetachListener_Lcom_fennenor_okdownload_DownloadListener_);
			return cb_detachListener_Lcom_fennenor_okdownload_DownloadListener_;
		}

		/// <summary>
		/// Callback for the listener-only `detachListener` overload; the virtual call selects the
		/// managed overload by argument type.
		/// </summary>
		static void n_DetachListener_Lcom_fennenor_okdownload_DownloadListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Fennenor.Okdownload.UnifiedListenerManager __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.UnifiedListenerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Fennenor.Okdownload.IDownloadListener? p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.IDownloadListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.DetachListener (p0!);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Forwards a listener alone to the Java `detachListener(DownloadListener)` overload.
		/// </summary>
		[global::Android.Runtime.Register ("detachListener", "(Lcom/fennenor/okdownload/DownloadListener;)V", "GetDetachListener_Lcom_fennenor_okdownload_DownloadListener_Handler")]
		public unsafe virtual void DetachListener (global::Com.Fennenor.Okdownload.IDownloadListener p0)
		{
			const string __id = "detachListener.(Lcom/fennenor/okdownload/DownloadListener;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Keeps the listener's peer alive across the call, for the same reason as the
			// two-argument methods.
			GC.KeepAlive (p0);
		}

		/// <summary>
		/// Cache for the task-and-listener `detachListener` overload, whose Java signature returns
		/// a boolean.
		/// </summary>
		static Delegate cb_detachListener_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_;
		#pragma warning disable 0169
		static Delegate GetDetachListener_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_Handler ()
		{
			if (cb_detachListener_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_ == null)
				cb_detachListener_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_DetachListener_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_);
			return cb_detachListener_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_;
		}

		/// <summary>
		/// Returns the managed override's boolean to Java as the JNI boolean result of the
		/// callback.
		/// </summary>
		static bool n_DetachListener_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Fennenor.Okdownload.UnifiedListenerManager __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.UnifiedListenerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Fennenor.Okdownload.DownloadTask? p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Fennenor.Okdownload.IDownloadListener? p1 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.IDownloadListener> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			bool __result = __this.DetachListener (p0!, p1!);
			return __result;
		}
		#pragma warning restore 0169

		/// <summary>
		/// Unlike the other overloads, this one returns the Java method's boolean result. The
		/// result is read before the keep-alive calls and returned after them, so both arguments
		/// stay reachable for the whole call.
		/// </summary>
		[global::Android.Runtime.Register ("detachListener", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/DownloadListener;)Z", "GetDetachListener_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_Handler")]
		public unsafe virtual bool DetachListener (global::Com.Fennenor.Okdownload.DownloadTask p0, global::Com.Fennenor.Okdownload.IDownloadListener p1)
		{
			const string __id = "detachListener.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/DownloadListener;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
			return __rm;
		}

		/// <summary>
		/// Cache for the int-taking `detachListener` overload.
		/// </summary>
		static Delegate cb_detachListener_I;
		#pragma warning disable 0169
		static Delegate GetDetachListener_IHandler ()
		{
			if (cb_detachListener_I == null)
				cb_detachListener_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_DetachListener_I);
			return cb_detachListener_I;
		}

		/// <summary>
		/// Callback for the int overload; the `int` parameter alone distinguishes it from the
		/// listener-only overload with the same managed name.
		/// </summary>
		static void n_DetachListener_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Fennenor.Okdownload.UnifiedListenerManager __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.UnifiedListenerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.DetachListener (p0);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Forwards an int to the Java `detachListener(int)` overload; no reference arguments, so
		/// nothing needs to be kept alive.
		/// </summary>
		[global::Android.Runtime.Register ("detachListener", "(I)V", "GetDetachListener_IHandler")]
		public unsafe virtual void DetachListener (int p0)
		{
			const string __id = "detachListener.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached delegate for the `enqueueTaskWithUnifiedListener` callback.
		/// </summary>
		static Delegate cb_enqueueTaskWithUnifiedListener_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_;
		#pragma warning disable 0169
		static Delegate GetEnqueueTaskWithUnifiedListener_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_Handler ()
		{
			if (cb_enqueueTaskWithUnifiedListener_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_ == null)
				cb_enqueueTaskWithUnifiedListener_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_EnqueueTaskWithUnifiedListener_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_);
			return cb_enqueueTaskWithUnifiedListener_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_;
		}

		/// <summary>
		/// Java-to-managed path for `enqueueTaskWithUnifiedListener`, marshalling the same way as
		/// `attachListener`.
		/// </summary>
		static void n_EnqueueTaskWithUnifiedListener_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Fennenor.Okdownload.UnifiedListenerManager __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.UnifiedListenerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Fennenor.Okdownload.DownloadTask? p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Fennenor.Okdownload.IDownloadListener? p1 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.IDownloadListener> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.EnqueueTaskWithUnifiedListener (p0!, p1!);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Forwards a task and a listener to the Java `enqueueTaskWithUnifiedListener` method;
		/// nulls become Java nulls.
		/// </summary>
		[global::Android.Runtime.Register ("enqueueTaskWithUnifiedListener", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/DownloadListener;)V", "GetEnqueueTaskWithUnifiedListener_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_Handler")]
		public unsafe virtual void EnqueueTaskWithUnifiedListener (global::Com.Fennenor.Okdownload.DownloadTask p0, global::Com.Fennenor.Okdownload.IDownloadListener p1)
		{
			const string __id = "enqueueTaskWithUnifiedListener.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/DownloadListener;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
		}

		/// <summary>
		/// Cached delegate for the `executeTaskWithUnifiedListener` callback.
		/// </summary>
		static Delegate cb_executeTaskWithUnifiedListener_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_;
		#pragma warning disable 0169
		static Delegate GetExecuteTaskWithUnifiedListener_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_Handler ()
		{
			if (cb_executeTaskWithUnifiedListener_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_ == null)
				cb_executeTaskWithUnifiedListener_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_ExecuteTaskWithUnifiedListener_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_);
			return cb_executeTaskWithUnifiedListener_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_;
		}

		/// <summary>
		/// Java-to-managed path for `executeTaskWithUnifiedListener`; incoming handles remain owned
		/// by the JNI caller.
		/// </summary>
		static void n_ExecuteTaskWithUnifiedListener_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Fennenor.Okdownload.UnifiedListenerManager __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.UnifiedListenerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Fennenor.Okdownload.DownloadTask? p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Fennenor.Okdownload.IDownloadListener? p1 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.IDownloadListener> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.ExecuteTaskWithUnifiedListener (p0!, p1!);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Forwards a task and a listener to the Java `executeTaskWithUnifiedListener` method. The
		/// call returns only when the Java method returns, and the arguments are kept alive until
		/// then.
		/// </summary>
		[global::Android.Runtime.Register ("executeTaskWithUnifiedListener", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/DownloadListener;)V", "GetExecuteTaskWithUnifiedListener_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadListener_Handler")]
		public unsafe virtual void ExecuteTaskWithUnifiedListener (global::Com.Fennenor.Okdownload.DownloadTask p0, global::Com.Fennenor.Okdownload.IDownloadListener p1)
		{
			const string __id = "executeTaskWithUnifiedListener.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/DownloadListener;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
		}

		/// <summary>
		/// Cached delegate for the `removeAutoRemoveListenersWhenTaskEnd` callback.
		/// </summary>
		static Delegate cb_removeAutoRemoveListenersWhenTaskEnd_I;
		#pragma warning disable 0169
		static Delegate GetRemoveAutoRemoveListenersWhenTaskEnd_IHandler ()
		{
			if (cb_removeAutoRemoveListenersWhenTaskEnd_I == null)
				cb_removeAutoRemoveListenersWhenTaskEnd_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_RemoveAutoRemoveListenersWhenTaskEnd_I);
			return cb_removeAutoRemoveListenersWhenTaskEnd_I;
		}

		/// <summary>
		/// Java callback for overrides of the int-taking remove method; the int is passed straight
		/// through.
		/// </summary>
		static void n_RemoveAutoRemoveListenersWhenTaskEnd_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Fennenor.Okdownload.UnifiedListenerManager __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.UnifiedListenerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.RemoveAutoRemoveListenersWhenTaskEnd (p0);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Forwards the int argument to the Java `removeAutoRemoveListenersWhenTaskEnd(int)`
		/// method, mirroring `AddAutoRemoveListenersWhenTaskEnd`.
		/// </summary>
		[global::Android.Runtime.Register ("removeAutoRemoveListenersWhenTaskEnd", "(I)V", "GetRemoveAutoRemoveListenersWhenTaskEnd_IHandler")]
		public unsafe virtual void RemoveAutoRemoveListenersWhenTaskEnd (int p0)
		{
			const string __id = "removeAutoRemoveListenersWhenTaskEnd.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Single shared member table keyed by the Java class name and this managed type. Every
		/// constructor call, property and method above resolves its JNI ids through it, so the name
		/// must match the Java class exactly. As a static field initializer, it is set before any
		/// of those members first use it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/UnifiedListenerManager", typeof (UnifiedListenerManager));
	}
}
