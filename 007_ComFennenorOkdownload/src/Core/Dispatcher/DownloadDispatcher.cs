/*
 * Exposes a Java download dispatcher class to .NET code through JNI, in both directions. Outgoing
 * calls pack their arguments into JniArgumentValue slots and invoke the Java method named by a
 * name-plus-signature id through the shared _members table. Incoming calls work for a managed
 * subclass that overrides a virtual method: the runtime asks the static Get...Handler method named
 * in that method's Register attribute for a delegate. That delegate wraps an n_ callback, which
 * maps the raw JNI pointers back to managed peers and calls the virtual method. Array parameters
 * are copied across after each call so element changes made on one side reach the other.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Fennenor.Okdownload.Core.Dispatcher {
	/// <summary>
	/// Maps this type to the Java class of the same path. DoNotGenerateAcw=true means no Java
	/// wrapper class is generated for this type itself, because the Java class already exists.
	/// </summary>
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/dispatcher/DownloadDispatcher", DoNotGenerateAcw=true)]
	public class DownloadDispatcher : global::Java.Lang.Object {
		/// <summary>
		/// This one static member table is shared by every instance. Each call below passes it a
		/// string id, and it looks up and caches the matching Java method ID, so all traffic to the
		/// Java class goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/dispatcher/DownloadDispatcher", typeof (DownloadDispatcher));

		/// <summary>
		/// Returning this class's own table makes the Java.Lang.Object base machinery resolve
		/// members against this Java class rather than a parent's.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The JNI handle of this binding's Java class, taken from the shared member table. The
		/// runtime uses it with ThresholdType to tell this binding apart from managed subclasses of
		/// it.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Pairs with ThresholdClass. An instance whose runtime type differs from this type is a
		/// managed subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one. transfer decides
		/// whether the new wrapper takes over the JNI reference in javaReference or leaves it with
		/// the caller.
		/// </summary>
		protected DownloadDispatcher (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Binds to the Java no-argument constructor. The empty third string means there is no
		/// handler, so a managed subclass cannot override construction through JNI.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public DownloadDispatcher ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call starts with no handle, so a handle that is already set means the Java
			// object was created first and then bound to this wrapper. Creating a second Java
			// object would orphan the first, so the constructor returns here.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o;
				// Allocates the Java object for GetType() rather than a fixed class, so a managed
				// subclass gets the Java type registered for it.
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// Takes over the local reference returned by the allocation. The handle is set
				// before FinishCreateInstance so that the managed peer is already linked to the
				// Java object when the Java constructor body runs.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor with signature ()V on the object allocated above. It
				// must follow StartCreateInstance with the same signature.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Holds one delegate per overridable Java method, keyed by name and parameter types. Each
		/// stays null until the matching Get...Handler method builds it on first request, and is
		/// reused after that.
		/// </summary>
		static Delegate cb_cancel_Lcom_fennenor_okdownload_core_IdentifiedTask_;
		static Delegate cb_cancel_arrayLcom_fennenor_okdownload_core_IdentifiedTask_;
		static Delegate cb_cancel_I;
		static Delegate cb_cancelAll;
		static Delegate cb_enqueue_Lcom_fennenor_okdownload_DownloadTask_;
		static Delegate cb_enqueue_arrayLcom_fennenor_okdownload_DownloadTask_;
		static Delegate cb_execute_Lcom_fennenor_okdownload_DownloadTask_;
		static Delegate cb_findSameTask_Lcom_fennenor_okdownload_DownloadTask_;
		static Delegate cb_finish_Lcom_fennenor_okdownload_core_download_DownloadCall_;
		static Delegate cb_flyingCanceled_Lcom_fennenor_okdownload_core_download_DownloadCall_;
		static Delegate cb_isFileConflictAfterRun_Lcom_fennenor_okdownload_DownloadTask_;
		static Delegate cb_isPending_Lcom_fennenor_okdownload_DownloadTask_;
		static Delegate cb_isRunning_Lcom_fennenor_okdownload_DownloadTask_;
		static Delegate cb_setDownloadStore_Lcom_fennenor_okdownload_core_breakpoint_DownloadStore_;
#pragma warning restore 0169

		/// <summary>
		/// Gives internal code the same class handle that ThresholdClass returns, without needing
		/// an instance.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		
		/// <summary>
		/// Named as the connector in Cancel(IdentifiedTask)'s Register attribute. The runtime calls
		/// this getter when a managed subclass overriding Cancel is registered with Java.
		/// CreateDelegate wraps n_Cancel so a managed exception is marshalled instead of crossing
		/// into Java unhandled. The delegate type matches n_Cancel's shape: env and this pointers,
		/// one object reference, a boolean return.
		/// </summary>
		static Delegate GetCancel_Lcom_fennenor_okdownload_core_IdentifiedTask_Handler ()
		{
			if (cb_cancel_Lcom_fennenor_okdownload_core_IdentifiedTask_ == null)
				cb_cancel_Lcom_fennenor_okdownload_core_IdentifiedTask_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_Cancel_Lcom_fennenor_okdownload_core_IdentifiedTask_);
			return cb_cancel_Lcom_fennenor_okdownload_core_IdentifiedTask_;
		}

		/// <summary>
		/// Runs when Java calls cancel on an object whose managed subclass overrides Cancel. Both
		/// peers are fetched with DoNotTransfer because JNI still owns the references passed into a
		/// native callback. The call to the virtual Cancel dispatches to the override, and its bool
		/// goes back to Java.
		/// </summary>
		static bool n_Cancel_Lcom_fennenor_okdownload_core_IdentifiedTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			DownloadDispatcher __this = global::Java.Lang.Object.GetObject<DownloadDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Fennenor.Okdownload.Core.IdentifiedTask p0 = global::Java.Lang.Object.GetObject<Com.Fennenor.Okdownload.Core.IdentifiedTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Cancel (p0);
			return __ret;
		}

		/// <summary>
		/// Binds to the Java cancel method taking an IdentifiedTask and returning boolean (Z).
		/// </summary>
		[Register ("cancel", "(Lcom/fennenor/okdownload/core/IdentifiedTask;)Z", "GetCancel_Lcom_fennenor_okdownload_core_IdentifiedTask_Handler")]
		public virtual unsafe bool Cancel (global::Com.Fennenor.Okdownload.Core.IdentifiedTask p0)
		{
			// The key that _members uses to find the Java method ID. It must match the Java name
			// and signature exactly, or the lookup fails when this method is called.
			const string __id = "cancel.(Lcom/fennenor/okdownload/core/IdentifiedTask;)Z";
			try {
				// One slot for the single Java parameter, on the stack, so it is valid only during
				// this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null task is sent as a null JNI reference (IntPtr.Zero), so Java receives null
				// rather than .NET throwing here.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Uses virtual invocation, so an override of cancel in a Java subclass is
				// honoured.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Keeps p0 reachable until the Java call returns. Otherwise its wrapper could be
				// collected, and its Java reference released, while Java is still using the raw
				// handle passed in __args.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Connector for the array overload of Cancel. It uses the same lazy caching as the other
		/// handler getters.
		/// </summary>
		static Delegate GetCancel_arrayLcom_fennenor_okdownload_core_IdentifiedTask_Handler ()
		{
			if (cb_cancel_arrayLcom_fennenor_okdownload_core_IdentifiedTask_ == null)
				cb_cancel_arrayLcom_fennenor_okdownload_core_IdentifiedTask_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Cancel_arrayLcom_fennenor_okdownload_core_IdentifiedTask_);
			return cb_cancel_arrayLcom_fennenor_okdownload_core_IdentifiedTask_;
		}

		static void n_Cancel_arrayLcom_fennenor_okdownload_core_IdentifiedTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			DownloadDispatcher __this = global::Java.Lang.Object.GetObject<DownloadDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Builds a managed IdentifiedTask array whose elements are peers of the Java array's
			// elements. The null check below covers the case where no array results.
			global::Com.Fennenor.Okdownload.Core.IdentifiedTask[] p0 = (global::Com.Fennenor.Okdownload.Core.IdentifiedTask[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (global::Com.Fennenor.Okdownload.Core.IdentifiedTask));
			__this.Cancel (p0);
			// After the override returns, any elements it replaced in the managed array are
			// written back into the Java array, so the Java caller sees them.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}

		/// <summary>
		/// Binds to the Java cancel overload that takes an IdentifiedTask array and returns nothing
		/// (V).
		/// </summary>
		[Register ("cancel", "([Lcom/fennenor/okdownload/core/IdentifiedTask;)V", "GetCancel_arrayLcom_fennenor_okdownload_core_IdentifiedTask_Handler")]
		public virtual unsafe void Cancel (global::Com.Fennenor.Okdownload.Core.IdentifiedTask[] p0)
		{
			const string __id = "cancel.([Lcom/fennenor/okdownload/core/IdentifiedTask;)V";
			// Creates a Java array holding the managed elements' references. Java works on this
			// array, not on p0.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (p0 != null) {
					// Copies elements back from the Java array into p0, so replacements Java made
					// are visible to the .NET caller. The local reference is then deleted, because
					// the array was created by this method.
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
					GC.KeepAlive (p0);
				}
			}
		}

		/// <summary>
		/// Connector for the int overload of cancel, which returns boolean.
		/// </summary>
		static Delegate GetCancel_IHandler ()
		{
			if (cb_cancel_I == null)
				cb_cancel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_Cancel_I);
			return cb_cancel_I;
		}

		/// <summary>
		/// The int arrives by value, so only the receiver needs a peer lookup.
		/// </summary>
		static bool n_Cancel_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			DownloadDispatcher __this = global::Java.Lang.Object.GetObject<DownloadDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Cancel (p0);
			return __ret;
		}

		/// <summary>
		/// Binds to the Java cancel(int) overload. Java picks this overload over the object forms
		/// by the (I)Z signature in __id.
		/// </summary>
		[Register ("cancel", "(I)Z", "GetCancel_IHandler")]
		public virtual unsafe bool Cancel (int p0)
		{
			const string __id = "cancel.(I)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A primitive is copied into the slot by value, so nothing needs GC.KeepAlive in
				// the finally block.
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Connector for cancelAll. Its delegate takes only the env and this pointers.
		/// </summary>
		static Delegate GetCancelAllHandler ()
		{
			if (cb_cancelAll == null)
				cb_cancelAll = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CancelAll);
			return cb_cancelAll;
		}

		/// <summary>
		/// Fetches the peer for the Java receiver and runs the managed CancelAll, which may be an
		/// override.
		/// </summary>
		static void n_CancelAll (IntPtr jnienv, IntPtr native__this)
		{
			DownloadDispatcher __this = global::Java.Lang.Object.GetObject<DownloadDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CancelAll ();
		}

		/// <summary>
		/// Binds to the Java cancelAll method, which takes no arguments and returns nothing.
		/// </summary>
		[Register ("cancelAll", "()V", "GetCancelAllHandler")]
		public virtual unsafe void CancelAll ()
		{
			const string __id = "cancelAll.()V";
			try {
				// With no parameters, a null argument pointer is passed instead of a stack array.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Connector for enqueue with a single DownloadTask.
		/// </summary>
		static Delegate GetEnqueue_Lcom_fennenor_okdownload_DownloadTask_Handler ()
		{
			if (cb_enqueue_Lcom_fennenor_okdownload_DownloadTask_ == null)
				cb_enqueue_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Enqueue_Lcom_fennenor_okdownload_DownloadTask_);
			return cb_enqueue_Lcom_fennenor_okdownload_DownloadTask_;
		}

		/// <summary>
		/// Maps the Java receiver and task to managed peers and calls the virtual Enqueue. Nothing
		/// is returned to Java.
		/// </summary>
		static void n_Enqueue_Lcom_fennenor_okdownload_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			DownloadDispatcher __this = global::Java.Lang.Object.GetObject<DownloadDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Enqueue (p0);
		}

		/// <summary>
		/// Binds to the Java enqueue method for one DownloadTask.
		/// </summary>
		[Register ("enqueue", "(Lcom/fennenor/okdownload/DownloadTask;)V", "GetEnqueue_Lcom_fennenor_okdownload_DownloadTask_Handler")]
		public virtual unsafe void Enqueue (global::Com.Fennenor.Okdownload.DownloadTask p0)
		{
			const string __id = "enqueue.(Lcom/fennenor/okdownload/DownloadTask;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null task is sent as a null JNI reference.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Connector for the array form of enqueue.
		/// </summary>
		static Delegate GetEnqueue_arrayLcom_fennenor_okdownload_DownloadTask_Handler ()
		{
			if (cb_enqueue_arrayLcom_fennenor_okdownload_DownloadTask_ == null)
				cb_enqueue_arrayLcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Enqueue_arrayLcom_fennenor_okdownload_DownloadTask_);
			return cb_enqueue_arrayLcom_fennenor_okdownload_DownloadTask_;
		}

		/// <summary>
		/// Like the array form of n_Cancel: the elements are converted in, then copied back out
		/// after the managed call, so element changes reach the Java array.
		/// </summary>
		static void n_Enqueue_arrayLcom_fennenor_okdownload_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			DownloadDispatcher __this = global::Java.Lang.Object.GetObject<DownloadDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.DownloadTask[] p0 = (global::Com.Fennenor.Okdownload.DownloadTask[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (global::Com.Fennenor.Okdownload.DownloadTask));
			__this.Enqueue (p0);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}

		/// <summary>
		/// Binds to the Java enqueue overload that takes a DownloadTask array.
		/// </summary>
		[Register ("enqueue", "([Lcom/fennenor/okdownload/DownloadTask;)V", "GetEnqueue_arrayLcom_fennenor_okdownload_DownloadTask_Handler")]
		public virtual unsafe void Enqueue (global::Com.Fennenor.Okdownload.DownloadTask[] p0)
		{
			const string __id = "enqueue.([Lcom/fennenor/okdownload/DownloadTask;)V";
			// The Java-side copy of p0, a local reference owned by this method.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (p0 != null) {
					// Writes back the elements Java may have changed, then frees the local array
					// reference.
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
					GC.KeepAlive (p0);
				}
			}
		}

		/// <summary>
		/// Connector for execute with one DownloadTask.
		/// </summary>
		static Delegate GetExecute_Lcom_fennenor_okdownload_DownloadTask_Handler ()
		{
			if (cb_execute_Lcom_fennenor_okdownload_DownloadTask_ == null)
				cb_execute_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Execute_Lcom_fennenor_okdownload_DownloadTask_);
			return cb_execute_Lcom_fennenor_okdownload_DownloadTask_;
		}

		/// <summary>
		/// Java-to-managed entry for execute. It has the same peer lookup as the other
		/// single-object callbacks.
		/// </summary>
		static void n_Execute_Lcom_fennenor_okdownload_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			DownloadDispatcher __this = global::Java.Lang.Object.GetObject<DownloadDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Execute (p0);
		}

		/// <summary>
		/// Binds to the Java execute method for one task.
		/// </summary>
		[Register ("execute", "(Lcom/fennenor/okdownload/DownloadTask;)V", "GetExecute_Lcom_fennenor_okdownload_DownloadTask_Handler")]
		public virtual unsafe void Execute (global::Com.Fennenor.Okdownload.DownloadTask p0)
		{
			const string __id = "execute.(Lcom/fennenor/okdownload/DownloadTask;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The call returns when the Java method returns, with no result value.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Connector for findSameTask. Unlike the others, its delegate returns an object reference
		/// (L).
		/// </summary>
		static Delegate GetFindSameTask_Lcom_fennenor_okdownload_DownloadTask_Handler ()
		{
			if (cb_findSameTask_Lcom_fennenor_okdownload_DownloadTask_ == null)
				cb_findSameTask_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_FindSameTask_Lcom_fennenor_okdownload_DownloadTask_);
			return cb_findSameTask_Lcom_fennenor_okdownload_DownloadTask_;
		}

		/// <summary>
		/// Converts the managed result into a new local JNI reference for Java to own. A null
		/// result maps to a zero handle, which Java sees as null.
		/// </summary>
		static IntPtr n_FindSameTask_Lcom_fennenor_okdownload_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			DownloadDispatcher __this = global::Java.Lang.Object.GetObject<DownloadDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.FindSameTask (p0));
			return __ret;
		}

		/// <summary>
		/// Binds to the Java findSameTask method, which takes a DownloadTask and returns a
		/// DownloadTask.
		/// </summary>
		[Register ("findSameTask", "(Lcom/fennenor/okdownload/DownloadTask;)Lcom/fennenor/okdownload/DownloadTask;", "GetFindSameTask_Lcom_fennenor_okdownload_DownloadTask_Handler")]
		public virtual unsafe global::Com.Fennenor.Okdownload.DownloadTask FindSameTask (global::Com.Fennenor.Okdownload.DownloadTask p0)
		{
			const string __id = "findSameTask.(Lcom/fennenor/okdownload/DownloadTask;)Lcom/fennenor/okdownload/DownloadTask;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The Java call returns a local reference, which TransferLocalRef hands to the
				// resulting wrapper so it is released once wrapped. A null Java result becomes a
				// null managed result.
				global::Com.Fennenor.Okdownload.DownloadTask __rm = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
				return __rm;
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Connector for finish, whose argument is a DownloadCall rather than a task.
		/// </summary>
		static Delegate GetFinish_Lcom_fennenor_okdownload_core_download_DownloadCall_Handler ()
		{
			if (cb_finish_Lcom_fennenor_okdownload_core_download_DownloadCall_ == null)
				cb_finish_Lcom_fennenor_okdownload_core_download_DownloadCall_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Finish_Lcom_fennenor_okdownload_core_download_DownloadCall_);
			return cb_finish_Lcom_fennenor_okdownload_core_download_DownloadCall_;
		}

		/// <summary>
		/// Maps the DownloadCall argument to its managed peer before calling the virtual Finish.
		/// </summary>
		static void n_Finish_Lcom_fennenor_okdownload_core_download_DownloadCall_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			DownloadDispatcher __this = global::Java.Lang.Object.GetObject<DownloadDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Fennenor.Okdownload.Core.Download.DownloadCall p0 = global::Java.Lang.Object.GetObject<Com.Fennenor.Okdownload.Core.Download.DownloadCall> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Finish (p0);
		}

		/// <summary>
		/// Binds to the Java finish method taking a DownloadCall.
		/// </summary>
		[Register ("finish", "(Lcom/fennenor/okdownload/core/download/DownloadCall;)V", "GetFinish_Lcom_fennenor_okdownload_core_download_DownloadCall_Handler")]
		public virtual unsafe void Finish (global::Com.Fennenor.Okdownload.Core.Download.DownloadCall p0)
		{
			const string __id = "finish.(Lcom/fennenor/okdownload/core/download/DownloadCall;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Connector for flyingCanceled, which also takes a DownloadCall.
		/// </summary>
		static Delegate GetFlyingCanceled_Lcom_fennenor_okdownload_core_download_DownloadCall_Handler ()
		{
			if (cb_flyingCanceled_Lcom_fennenor_okdownload_core_download_DownloadCall_ == null)
				cb_flyingCanceled_Lcom_fennenor_okdownload_core_download_DownloadCall_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_FlyingCanceled_Lcom_fennenor_okdownload_core_download_DownloadCall_);
			return cb_flyingCanceled_Lcom_fennenor_okdownload_core_download_DownloadCall_;
		}

		/// <summary>
		/// Java-to-managed entry for flyingCanceled. Any managed override runs with the peer of the
		/// Java call object.
		/// </summary>
		static void n_FlyingCanceled_Lcom_fennenor_okdownload_core_download_DownloadCall_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			DownloadDispatcher __this = global::Java.Lang.Object.GetObject<DownloadDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Fennenor.Okdownload.Core.Download.DownloadCall p0 = global::Java.Lang.Object.GetObject<Com.Fennenor.Okdownload.Core.Download.DownloadCall> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.FlyingCanceled (p0);
		}

		/// <summary>
		/// Binds to the Java flyingCanceled method taking a DownloadCall.
		/// </summary>
		[Register ("flyingCanceled", "(Lcom/fennenor/okdownload/core/download/DownloadCall;)V", "GetFlyingCanceled_Lcom_fennenor_okdownload_core_download_DownloadCall_Handler")]
		public virtual unsafe void FlyingCanceled (global::Com.Fennenor.Okdownload.Core.Download.DownloadCall p0)
		{
			const string __id = "flyingCanceled.(Lcom/fennenor/okdownload/core/download/DownloadCall;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Connector for isFileConflictAfterRun, one of the boolean task queries.
		/// </summary>
		static Delegate GetIsFileConflictAfterRun_Lcom_fennenor_okdownload_DownloadTask_Handler ()
		{
			if (cb_isFileConflictAfterRun_Lcom_fennenor_okdownload_DownloadTask_ == null)
				cb_isFileConflictAfterRun_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_IsFileConflictAfterRun_Lcom_fennenor_okdownload_DownloadTask_);
			return cb_isFileConflictAfterRun_Lcom_fennenor_okdownload_DownloadTask_;
		}

		/// <summary>
		/// Returns the override's bool straight to Java as a JNI boolean.
		/// </summary>
		static bool n_IsFileConflictAfterRun_Lcom_fennenor_okdownload_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			DownloadDispatcher __this = global::Java.Lang.Object.GetObject<DownloadDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsFileConflictAfterRun (p0);
			return __ret;
		}

		/// <summary>
		/// Binds to the Java isFileConflictAfterRun method. The result is whatever Java returns for
		/// this task.
		/// </summary>
		[Register ("isFileConflictAfterRun", "(Lcom/fennenor/okdownload/DownloadTask;)Z", "GetIsFileConflictAfterRun_Lcom_fennenor_okdownload_DownloadTask_Handler")]
		public virtual unsafe bool IsFileConflictAfterRun (global::Com.Fennenor.Okdownload.DownloadTask p0)
		{
			const string __id = "isFileConflictAfterRun.(Lcom/fennenor/okdownload/DownloadTask;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Connector for isPending.
		/// </summary>
		static Delegate GetIsPending_Lcom_fennenor_okdownload_DownloadTask_Handler ()
		{
			if (cb_isPending_Lcom_fennenor_okdownload_DownloadTask_ == null)
				cb_isPending_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_IsPending_Lcom_fennenor_okdownload_DownloadTask_);
			return cb_isPending_Lcom_fennenor_okdownload_DownloadTask_;
		}

		/// <summary>
		/// Java-to-managed entry for isPending, using the boolean callback shape.
		/// </summary>
		static bool n_IsPending_Lcom_fennenor_okdownload_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			DownloadDispatcher __this = global::Java.Lang.Object.GetObject<DownloadDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsPending (p0);
			return __ret;
		}

		/// <summary>
		/// Binds to the Java isPending method. It has the same call shape as IsRunning and
		/// IsFileConflictAfterRun, and differs only in the __id.
		/// </summary>
		[Register ("isPending", "(Lcom/fennenor/okdownload/DownloadTask;)Z", "GetIsPending_Lcom_fennenor_okdownload_DownloadTask_Handler")]
		public virtual unsafe bool IsPending (global::Com.Fennenor.Okdownload.DownloadTask p0)
		{
			const string __id = "isPending.(Lcom/fennenor/okdownload/DownloadTask;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Connector for isRunning.
		/// </summary>
		static Delegate GetIsRunning_Lcom_fennenor_okdownload_DownloadTask_Handler ()
		{
			if (cb_isRunning_Lcom_fennenor_okdownload_DownloadTask_ == null)
				cb_isRunning_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_IsRunning_Lcom_fennenor_okdownload_DownloadTask_);
			return cb_isRunning_Lcom_fennenor_okdownload_DownloadTask_;
		}

		/// <summary>
		/// Java-to-managed entry for isRunning.
		/// </summary>
		static bool n_IsRunning_Lcom_fennenor_okdownload_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			DownloadDispatcher __this = global::Java.Lang.Object.GetObject<DownloadDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsRunning (p0);
			return __ret;
		}

		/// <summary>
		/// Binds to the Java isRunning method for one task.
		/// </summary>
		[Register ("isRunning", "(Lcom/fennenor/okdownload/DownloadTask;)Z", "GetIsRunning_Lcom_fennenor_okdownload_DownloadTask_Handler")]
		public virtual unsafe bool IsRunning (global::Com.Fennenor.Okdownload.DownloadTask p0)
		{
			const string __id = "isRunning.(Lcom/fennenor/okdownload/DownloadTask;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Connector for setDownloadStore, whose parameter is a Java interface rather than a class.
		/// </summary>
		static Delegate GetSetDownloadStore_Lcom_fennenor_okdownload_core_breakpoint_DownloadStore_Handler ()
		{
			if (cb_setDownloadStore_Lcom_fennenor_okdownload_core_breakpoint_DownloadStore_ == null)
				cb_setDownloadStore_Lcom_fennenor_okdownload_core_breakpoint_DownloadStore_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDownloadStore_Lcom_fennenor_okdownload_core_breakpoint_DownloadStore_);
			return cb_setDownloadStore_Lcom_fennenor_okdownload_core_breakpoint_DownloadStore_;
		}

		static void n_SetDownloadStore_Lcom_fennenor_okdownload_core_breakpoint_DownloadStore_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			DownloadDispatcher __this = global::Java.Lang.Object.GetObject<DownloadDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Resolves the Java object to a managed peer through the IDownloadStore interface
			// type, since the parameter is declared as an interface.
			Com.Fennenor.Okdownload.Core.Breakpoint.IDownloadStore p0 = global::Java.Lang.Object.GetObject<Com.Fennenor.Okdownload.Core.Breakpoint.IDownloadStore> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetDownloadStore (p0);
		}

		/// <summary>
		/// Binds to the Java setDownloadStore method. The Java type is the DownloadStore interface,
		/// bound here as IDownloadStore.
		/// </summary>
		[Register ("setDownloadStore", "(Lcom/fennenor/okdownload/core/breakpoint/DownloadStore;)V", "GetSetDownloadStore_Lcom_fennenor_okdownload_core_breakpoint_DownloadStore_Handler")]
		public virtual unsafe void SetDownloadStore (global::Com.Fennenor.Okdownload.Core.Breakpoint.IDownloadStore p0)
		{
			const string __id = "setDownloadStore.(Lcom/fennenor/okdownload/core/breakpoint/DownloadStore;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The handle comes from a cast to Java.Lang.Object, so a store implementation must
				// derive from Java.Lang.Object. A plain .NET class implementing only the interface
				// fails this cast. Null is sent as IntPtr.Zero.
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object) p0) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Static binding with an empty connector, so there is no handler and a managed type cannot
		/// override it. The value goes to the Java class through the static method table, not to
		/// any one dispatcher instance.
		/// </summary>
		[Register ("setMaxParallelRunningCount", "(I)V", "")]
		public static unsafe void SetMaxParallelRunningCount (int p0)
		{
			const string __id = "setMaxParallelRunningCount.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// Invokes the Java method on the class itself, so no receiver is passed and no
				// instance handle is needed.
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
			}
		}

	}
}
