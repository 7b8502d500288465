/*
 * Lets managed code drive a Java download dispatcher object and lets managed subclasses replace
 * its behaviour. Outgoing calls pack each argument into a stack slot. A null object becomes a Java
 * null, and a managed array becomes a temporary Java array that is copied back and released
 * afterwards. Incoming calls arrive through delegates that are built once on demand. Each delegate
 * wraps the raw JNI references without taking ownership, runs the virtual member, and returns the
 * result to Java, copying arrays back where there are any. Object creation, class handles and
 * every method lookup depend on the static _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Fennenor.OkDownloadLib.Core.Dispatcher {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.dispatcher']/class[@name='DownloadDispatcher']"
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/dispatcher/DownloadDispatcher", DoNotGenerateAcw=true)]
	public class DownloadDispatcher : global::Java.Lang.Object {


		/// <summary>
		/// Binds the Java class com.fennenor.okdownload.core.dispatcher.DownloadDispatcher. Every
		/// call goes through _members, looking up the Java method by name and JNI signature. The n_
		/// callbacks route Java-side calls back into managed overrides of the virtual members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				// This is the same class handle that ThresholdClass returns, read from the peer
				// type held in _members.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this class's own member table makes the inherited Java.Lang.Object machinery
		/// look up methods on the dispatcher's Java class rather than on java.lang.Object.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The binding runtime compares this class handle, and ThresholdType below, with the
		/// object's actual class to tell a plain wrapper from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// This is the managed type that _members was built for, which is DownloadDispatcher itself
		/// even when the instance is a subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java object that already exists; transfer
		/// says whether the wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected DownloadDispatcher (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fennenor.okdownload.core.dispatcher']/class[@name='DownloadDispatcher']/constructor[@name='DownloadDispatcher' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe DownloadDispatcher () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means this instance is already bound to a Java object, as when the
			// peer is made for an object Java constructed. Creating another Java object here would
			// orphan that binding.
			if (Handle != IntPtr.Zero)
				return;


			JniObjectReference native;

			// Passing GetType() lets a managed subclass allocate an instance of its own Java class
			// instead of the base class. This step only allocates; the constructor runs in
			// FinishCreateInstance.
			native = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle has to be set before the Java constructor runs, so that the constructor
			// has a target. TransferLocalRef hands the local reference to this wrapper, which then
			// owns its release.
			SetHandle (native.Handle, JniHandleOwnership.TransferLocalRef);
			// This runs the no-argument Java constructor ()V on the object just allocated and
			// bound.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Holds the callback delegate for the object overload of Cancel; it stays null until the
		/// runtime first asks for it.
		/// </summary>
		static Delegate cb_cancel_Lcom_fennenor_okdownload_core_IdentifiedTask_;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on Cancel names this method as the handler. When a managed
		/// subclass overrides Cancel, the runtime calls this to get the delegate it registers as
		/// the Java native implementation. The delegate is created once and then reused.
		/// </summary>
		static Delegate GetCancel_Lcom_fennenor_okdownload_core_IdentifiedTask_Handler ()
		{
			if (cb_cancel_Lcom_fennenor_okdownload_core_IdentifiedTask_ == null)
				cb_cancel_Lcom_fennenor_okdownload_core_IdentifiedTask_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_Cancel_Lcom_fennenor_okdownload_core_IdentifiedTask_);
			return cb_cancel_Lcom_fennenor_okdownload_core_IdentifiedTask_;
		}

		/// <summary>
		/// Java calls into this method when it invokes cancel on an object whose override is
		/// managed. The three IntPtr values are the JNI environment, the receiving object and the
		/// task argument.
		/// </summary>
		static bool n_Cancel_Lcom_fennenor_okdownload_core_IdentifiedTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task)
		{
			// DoNotTransfer is used because both references belong to the Java caller's frame, so
			// the wrappers must not release them.
			global::Fennenor.OkDownloadLib.Core.Dispatcher.DownloadDispatcher __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Dispatcher.DownloadDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.Core.IdentifiedTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.IdentifiedTask> (native_task, JniHandleOwnership.DoNotTransfer);
			// Virtual dispatch reaches the subclass override, and its boolean result goes straight
			// back to Java as the Z return.
			bool __ret = __this.Cancel (task);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.dispatcher']/class[@name='DownloadDispatcher']/method[@name='cancel' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.core.IdentifiedTask']]"
		[Register ("cancel", "(Lcom/fennenor/okdownload/core/IdentifiedTask;)Z", "GetCancel_Lcom_fennenor_okdownload_core_IdentifiedTask_Handler")]
		public virtual unsafe bool Cancel (global::Fennenor.OkDownloadLib.Core.IdentifiedTask task)
		{
			// The name and JNI signature must match the Java method exactly, or the lookup fails
			// at call time. "cancel.(Lcom/fennenor/okdownload/core/IdentifiedTask;)Z" means cancel
			// taking one IdentifiedTask and returning boolean (Z).
			const string __id = "cancel.(Lcom/fennenor/okdownload/core/IdentifiedTask;)Z";
			try {
				// The call needs one JniArgumentValue slot per Java parameter. The slot lives on
				// the stack only for the length of this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null task is passed as IntPtr.Zero, which Java sees as null. Otherwise the
				// task's existing JNI handle is passed, with no new reference created.
				__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
				// The method is looked up by __id through _members. When this instance is a
				// managed subclass, the call is made non-virtually on this Java class, so a
				// base.Cancel call from an override reaches the Java code instead of looping back
				// into the override.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// This is the cached delegate for the array overload of Cancel. It is separate from the
		/// single-task one because the JNI signatures differ.
		/// </summary>
		static Delegate cb_cancel_arrayLcom_fennenor_okdownload_core_IdentifiedTask_;
#pragma warning disable 0169
		static Delegate GetCancel_arrayLcom_fennenor_okdownload_core_IdentifiedTask_Handler ()
		{
			if (cb_cancel_arrayLcom_fennenor_okdownload_core_IdentifiedTask_ == null)
				cb_cancel_arrayLcom_fennenor_okdownload_core_IdentifiedTask_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Cancel_arrayLcom_fennenor_okdownload_core_IdentifiedTask_);
			return cb_cancel_arrayLcom_fennenor_okdownload_core_IdentifiedTask_;
		}

		/// <summary>
		/// The incoming native_tasks is a Java IdentifiedTask[] reference owned by the Java caller.
		/// </summary>
		static void n_Cancel_arrayLcom_fennenor_okdownload_core_IdentifiedTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tasks)
		{
			global::Fennenor.OkDownloadLib.Core.Dispatcher.DownloadDispatcher __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Dispatcher.DownloadDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray builds a new managed array whose elements wrap the Java elements. Changes
			// to it do not reach Java until the copy below.
			global::Fennenor.OkDownloadLib.Core.IdentifiedTask[] tasks = (global::Fennenor.OkDownloadLib.Core.IdentifiedTask[]) global::Android.Runtime.JNIEnv.GetArray (native_tasks, JniHandleOwnership.DoNotTransfer, typeof (global::Fennenor.OkDownloadLib.Core.IdentifiedTask));
			__this.Cancel (tasks);
			// The managed elements are written back into the Java array, so replacements made by
			// the override are visible to the Java caller. A null array has nothing to copy.
			if (tasks != null) global::Android.Runtime.JNIEnv.CopyArray (tasks, native_tasks);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.dispatcher']/class[@name='DownloadDispatcher']/method[@name='cancel' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.core.IdentifiedTask[]']]"
		[Register ("cancel", "([Lcom/fennenor/okdownload/core/IdentifiedTask;)V", "GetCancel_arrayLcom_fennenor_okdownload_core_IdentifiedTask_Handler")]
		public virtual unsafe void Cancel (global::Fennenor.OkDownloadLib.Core.IdentifiedTask[] tasks)
		{
			// The leading [ in the signature marks an array parameter. This is what tells this
			// overload apart from the single-task cancel.
			const string __id = "cancel.([Lcom/fennenor/okdownload/core/IdentifiedTask;)V";
			// The managed array is copied into a new Java array through a local reference, which
			// is released in the finally block.
			IntPtr native_tasks = global::Android.Runtime.JNIEnv.NewArray (tasks);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_tasks);
				// The Java method receives the temporary array rather than the managed one.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Copying back and releasing happen in finally, so they run even when the Java
				// call throws. Any elements the Java side replaced end up in tasks.
				if (tasks != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_tasks, tasks);
					// Deleting the local reference stops repeated calls on one thread from filling
					// that thread's local reference table.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tasks);
				}
			}
		}

		/// <summary>
		/// This is the cached delegate for the int overload of cancel.
		/// </summary>
		static Delegate cb_cancel_I;
#pragma warning disable 0169
		static Delegate GetCancel_IHandler ()
		{
			if (cb_cancel_I == null)
				cb_cancel_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_Cancel_I);
			return cb_cancel_I;
		}

		/// <summary>
		/// The id arrives as a plain Java int, so no object wrapping or ownership handling is
		/// needed.
		/// </summary>
		static bool n_Cancel_I (IntPtr jnienv, IntPtr native__this, int id)
		{
			global::Fennenor.OkDownloadLib.Core.Dispatcher.DownloadDispatcher __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Dispatcher.DownloadDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Cancel (id);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.dispatcher']/class[@name='DownloadDispatcher']/method[@name='cancel' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("cancel", "(I)Z", "GetCancel_IHandler")]
		public virtual unsafe bool Cancel (int id)
		{
			// (I)Z means one int parameter and a boolean result. Java tells the three cancel
			// overloads apart only by these signatures.
			const string __id = "cancel.(I)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A primitive int is stored by value in the slot, with no handle conversion.
				__args [0] = new JniArgumentValue (id);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// This is the cached delegate for cancelAll, which has no parameters beyond the receiver.
		/// </summary>
		static Delegate cb_cancelAll;
#pragma warning disable 0169
		static Delegate GetCancelAllHandler ()
		{
			if (cb_cancelAll == null)
				cb_cancelAll = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CancelAll);
			return cb_cancelAll;
		}

		/// <summary>
		/// Only the environment and receiver references arrive here, because the Java method takes
		/// no arguments.
		/// </summary>
		static void n_CancelAll (IntPtr jnienv, IntPtr native__this)
		{
			global::Fennenor.OkDownloadLib.Core.Dispatcher.DownloadDispatcher __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Dispatcher.DownloadDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CancelAll ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.dispatcher']/class[@name='DownloadDispatcher']/method[@name='cancelAll' and count(parameter)=0]"
		[Register ("cancelAll", "()V", "GetCancelAllHandler")]
		public virtual unsafe void CancelAll ()
		{
			const string __id = "cancelAll.()V";
			try {
				// Null is passed for the argument array because ()V declares no parameters.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// This is the cached delegate for the single-task overload of enqueue.
		/// </summary>
		static Delegate cb_enqueue_Lcom_fennenor_okdownload_DownloadTask_;
#pragma warning disable 0169
		static Delegate GetEnqueue_Lcom_fennenor_okdownload_DownloadTask_Handler ()
		{
			if (cb_enqueue_Lcom_fennenor_okdownload_DownloadTask_ == null)
				cb_enqueue_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Enqueue_Lcom_fennenor_okdownload_DownloadTask_);
			return cb_enqueue_Lcom_fennenor_okdownload_DownloadTask_;
		}

		/// <summary>
		/// A managed override of Enqueue(DownloadTask) receives Java's call here. The task is
		/// wrapped without taking ownership of its reference.
		/// </summary>
		static void n_Enqueue_Lcom_fennenor_okdownload_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task)
		{
			global::Fennenor.OkDownloadLib.Core.Dispatcher.DownloadDispatcher __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Dispatcher.DownloadDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			__this.Enqueue (task);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.dispatcher']/class[@name='DownloadDispatcher']/method[@name='enqueue' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.DownloadTask']]"
		[Register ("enqueue", "(Lcom/fennenor/okdownload/DownloadTask;)V", "GetEnqueue_Lcom_fennenor_okdownload_DownloadTask_Handler")]
		public virtual unsafe void Enqueue (global::Fennenor.OkDownloadLib.DownloadTask task)
		{
			// The DownloadTask parameter type lives in a different Java package from
			// IdentifiedTask, so the signature must spell out its full path.
			const string __id = "enqueue.(Lcom/fennenor/okdownload/DownloadTask;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null task becomes a Java null. Whatever the Java method does with that is
				// decided on the Java side.
				__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// This is the cached delegate for the array overload of enqueue.
		/// </summary>
		static Delegate cb_enqueue_arrayLcom_fennenor_okdownload_DownloadTask_;
#pragma warning disable 0169
		static Delegate GetEnqueue_arrayLcom_fennenor_okdownload_DownloadTask_Handler ()
		{
			if (cb_enqueue_arrayLcom_fennenor_okdownload_DownloadTask_ == null)
				cb_enqueue_arrayLcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Enqueue_arrayLcom_fennenor_okdownload_DownloadTask_);
			return cb_enqueue_arrayLcom_fennenor_okdownload_DownloadTask_;
		}

		static void n_Enqueue_arrayLcom_fennenor_okdownload_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tasks)
		{
			global::Fennenor.OkDownloadLib.Core.Dispatcher.DownloadDispatcher __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Dispatcher.DownloadDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// This builds a managed DownloadTask[] from the Java array. For example, a Java array
			// of three tasks gives a managed array of length three.
			global::Fennenor.OkDownloadLib.DownloadTask[] tasks = (global::Fennenor.OkDownloadLib.DownloadTask[]) global::Android.Runtime.JNIEnv.GetArray (native_tasks, JniHandleOwnership.DoNotTransfer, typeof (global::Fennenor.OkDownloadLib.DownloadTask));
			__this.Enqueue (tasks);
			// The managed elements are written back so the Java caller sees any changes the
			// override made. A null array skips this step.
			if (tasks != null) global::Android.Runtime.JNIEnv.CopyArray (tasks, native_tasks);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.dispatcher']/class[@name='DownloadDispatcher']/method[@name='enqueue' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.DownloadTask[]']]"
		[Register ("enqueue", "([Lcom/fennenor/okdownload/DownloadTask;)V", "GetEnqueue_arrayLcom_fennenor_okdownload_DownloadTask_Handler")]
		public virtual unsafe void Enqueue (global::Fennenor.OkDownloadLib.DownloadTask[] tasks)
		{
			const string __id = "enqueue.([Lcom/fennenor/okdownload/DownloadTask;)V";
			// For example, Enqueue(new[] { a, b }) creates a two-element Java DownloadTask[] that
			// holds the handles of a and b.
			IntPtr native_tasks = global::Android.Runtime.JNIEnv.NewArray (tasks);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_tasks);
				// The Java enqueue runs on the temporary array. Control returns here once it
				// finishes, and then the finally block runs.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (tasks != null) {
					// After the call, both Java elements are read back into tasks[0] and tasks[1].
					// The array's length does not change.
					global::Android.Runtime.JNIEnv.CopyArray (native_tasks, tasks);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tasks);
				}
			}
		}

		/// <summary>
		/// This is the cached delegate for execute, which takes one DownloadTask.
		/// </summary>
		static Delegate cb_execute_Lcom_fennenor_okdownload_DownloadTask_;
#pragma warning disable 0169
		static Delegate GetExecute_Lcom_fennenor_okdownload_DownloadTask_Handler ()
		{
			if (cb_execute_Lcom_fennenor_okdownload_DownloadTask_ == null)
				cb_execute_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Execute_Lcom_fennenor_okdownload_DownloadTask_);
			return cb_execute_Lcom_fennenor_okdownload_DownloadTask_;
		}

		/// <summary>
		/// This passes Java's call to execute on to a managed override of Execute.
		/// </summary>
		static void n_Execute_Lcom_fennenor_okdownload_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task)
		{
			global::Fennenor.OkDownloadLib.Core.Dispatcher.DownloadDispatcher __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Dispatcher.DownloadDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			__this.Execute (task);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.dispatcher']/class[@name='DownloadDispatcher']/method[@name='execute' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.DownloadTask']]"
		[Register ("execute", "(Lcom/fennenor/okdownload/DownloadTask;)V", "GetExecute_Lcom_fennenor_okdownload_DownloadTask_Handler")]
		public virtual unsafe void Execute (global::Fennenor.OkDownloadLib.DownloadTask task)
		{
			const string __id = "execute.(Lcom/fennenor/okdownload/DownloadTask;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The task handle is passed as-is, so the wrapper and the Java method refer to the
				// same Java object.
				__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// This is the cached delegate for findSameTask, the only overridable method here that
		/// returns an object.
		/// </summary>
		static Delegate cb_findSameTask_Lcom_fennenor_okdownload_DownloadTask_;
#pragma warning disable 0169
		static Delegate GetFindSameTask_Lcom_fennenor_okdownload_DownloadTask_Handler ()
		{
			if (cb_findSameTask_Lcom_fennenor_okdownload_DownloadTask_ == null)
				cb_findSameTask_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_FindSameTask_Lcom_fennenor_okdownload_DownloadTask_);
			return cb_findSameTask_Lcom_fennenor_okdownload_DownloadTask_;
		}

		static IntPtr n_FindSameTask_Lcom_fennenor_okdownload_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task)
		{
			global::Fennenor.OkDownloadLib.Core.Dispatcher.DownloadDispatcher __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Dispatcher.DownloadDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			// The override's result is a managed wrapper and must be turned back into a JNI
			// reference before Java can use it.
			global::Fennenor.OkDownloadLib.DownloadTask __ret = __this.FindSameTask (task);
			// ToLocalJniHandle gives Java a new local reference to the returned task, which Java
			// then owns.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.dispatcher']/class[@name='DownloadDispatcher']/method[@name='findSameTask' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.DownloadTask']]"
		[Register ("findSameTask", "(Lcom/fennenor/okdownload/DownloadTask;)Lcom/fennenor/okdownload/DownloadTask;", "GetFindSameTask_Lcom_fennenor_okdownload_DownloadTask_Handler")]
		public virtual unsafe global::Fennenor.OkDownloadLib.DownloadTask FindSameTask (global::Fennenor.OkDownloadLib.DownloadTask task)
		{
			// The signature includes the return type after the closing parenthesis. Here that is a
			// DownloadTask, so the lookup expects an object result.
			const string __id = "findSameTask.(Lcom/fennenor/okdownload/DownloadTask;)Lcom/fennenor/okdownload/DownloadTask;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
				// The Java method returns a local reference, held in __rm, that this method now
				// owns.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef lets the wrapper take over __rm's local reference, so nothing
				// else must release it.
				return global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// This is the cached delegate for finish, whose argument is a DownloadCall rather than a
		/// task.
		/// </summary>
		static Delegate cb_finish_Lcom_fennenor_okdownload_core_download_DownloadCall_;
#pragma warning disable 0169
		static Delegate GetFinish_Lcom_fennenor_okdownload_core_download_DownloadCall_Handler ()
		{
			if (cb_finish_Lcom_fennenor_okdownload_core_download_DownloadCall_ == null)
				cb_finish_Lcom_fennenor_okdownload_core_download_DownloadCall_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Finish_Lcom_fennenor_okdownload_core_download_DownloadCall_);
			return cb_finish_Lcom_fennenor_okdownload_core_download_DownloadCall_;
		}

		static void n_Finish_Lcom_fennenor_okdownload_core_download_DownloadCall_ (IntPtr jnienv, IntPtr native__this, IntPtr native_call)
		{
			global::Fennenor.OkDownloadLib.Core.Dispatcher.DownloadDispatcher __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Dispatcher.DownloadDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The DownloadCall reference is wrapped without ownership, in the same way as the task
			// callbacks.
			global::Fennenor.OkDownloadLib.Core.Download.DownloadCall call = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Download.DownloadCall> (native_call, JniHandleOwnership.DoNotTransfer);
			__this.Finish (call);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.dispatcher']/class[@name='DownloadDispatcher']/method[@name='finish' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.core.download.DownloadCall']]"
		[Register ("finish", "(Lcom/fennenor/okdownload/core/download/DownloadCall;)V", "GetFinish_Lcom_fennenor_okdownload_core_download_DownloadCall_Handler")]
		public virtual unsafe void Finish (global::Fennenor.OkDownloadLib.Core.Download.DownloadCall call)
		{
			const string __id = "finish.(Lcom/fennenor/okdownload/core/download/DownloadCall;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null call is sent to Java as null, and a non-null one passes its existing
				// handle.
				__args [0] = new JniArgumentValue ((call == null) ? IntPtr.Zero : ((global::Java.Lang.Object) call).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// This is the cached delegate for flyingCanceled, which also takes a DownloadCall.
		/// </summary>
		static Delegate cb_flyingCanceled_Lcom_fennenor_okdownload_core_download_DownloadCall_;
#pragma warning disable 0169
		static Delegate GetFlyingCanceled_Lcom_fennenor_okdownload_core_download_DownloadCall_Handler ()
		{
			if (cb_flyingCanceled_Lcom_fennenor_okdownload_core_download_DownloadCall_ == null)
				cb_flyingCanceled_Lcom_fennenor_okdownload_core_download_DownloadCall_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_FlyingCanceled_Lcom_fennenor_okdownload_core_download_DownloadCall_);
			return cb_flyingCanceled_Lcom_fennenor_okdownload_core_download_DownloadCall_;
		}

		static void n_FlyingCanceled_Lcom_fennenor_okdownload_core_download_DownloadCall_ (IntPtr jnienv, IntPtr native__this, IntPtr native_call)
		{
			global::Fennenor.OkDownloadLib.Core.Dispatcher.DownloadDispatcher __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Dispatcher.DownloadDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.Core.Download.DownloadCall call = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Download.DownloadCall> (native_call, JniHandleOwnership.DoNotTransfer);
			// Only the override's side effects matter here, because the Java method returns void.
			__this.FlyingCanceled (call);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.dispatcher']/class[@name='DownloadDispatcher']/method[@name='flyingCanceled' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.core.download.DownloadCall']]"
		[Register ("flyingCanceled", "(Lcom/fennenor/okdownload/core/download/DownloadCall;)V", "GetFlyingCanceled_Lcom_fennenor_okdownload_core_download_DownloadCall_Handler")]
		public virtual unsafe void FlyingCanceled (global::Fennenor.OkDownloadLib.Core.Download.DownloadCall call)
		{
			// The Java method name is flyingCanceled. Spelling or case differences in this string
			// would only fail when the lookup runs.
			const string __id = "flyingCanceled.(Lcom/fennenor/okdownload/core/download/DownloadCall;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((call == null) ? IntPtr.Zero : ((global::Java.Lang.Object) call).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// This is the cached delegate for isFileConflictAfterRun.
		/// </summary>
		static Delegate cb_isFileConflictAfterRun_Lcom_fennenor_okdownload_DownloadTask_;
#pragma warning disable 0169
		static Delegate GetIsFileConflictAfterRun_Lcom_fennenor_okdownload_DownloadTask_Handler ()
		{
			if (cb_isFileConflictAfterRun_Lcom_fennenor_okdownload_DownloadTask_ == null)
				cb_isFileConflictAfterRun_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsFileConflictAfterRun_Lcom_fennenor_okdownload_DownloadTask_);
			return cb_isFileConflictAfterRun_Lcom_fennenor_okdownload_DownloadTask_;
		}

		static bool n_IsFileConflictAfterRun_Lcom_fennenor_okdownload_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task)
		{
			global::Fennenor.OkDownloadLib.Core.Dispatcher.DownloadDispatcher __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Dispatcher.DownloadDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			// The override's boolean result is returned to Java as the Z value.
			bool __ret = __this.IsFileConflictAfterRun (task);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.dispatcher']/class[@name='DownloadDispatcher']/method[@name='isFileConflictAfterRun' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.DownloadTask']]"
		[Register ("isFileConflictAfterRun", "(Lcom/fennenor/okdownload/DownloadTask;)Z", "GetIsFileConflictAfterRun_Lcom_fennenor_okdownload_DownloadTask_Handler")]
		public virtual unsafe bool IsFileConflictAfterRun (global::Fennenor.OkDownloadLib.DownloadTask task)
		{
			// The Z result is read by InvokeVirtualBooleanMethod below and returned directly to
			// the managed caller.
			const string __id = "isFileConflictAfterRun.(Lcom/fennenor/okdownload/DownloadTask;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// This is the cached delegate for isPending.
		/// </summary>
		static Delegate cb_isPending_Lcom_fennenor_okdownload_DownloadTask_;
#pragma warning disable 0169
		static Delegate GetIsPending_Lcom_fennenor_okdownload_DownloadTask_Handler ()
		{
			if (cb_isPending_Lcom_fennenor_okdownload_DownloadTask_ == null)
				cb_isPending_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsPending_Lcom_fennenor_okdownload_DownloadTask_);
			return cb_isPending_Lcom_fennenor_okdownload_DownloadTask_;
		}

		static bool n_IsPending_Lcom_fennenor_okdownload_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task)
		{
			// Both wrappers use DoNotTransfer, because Java keeps ownership of the receiver and
			// argument references for the length of the call.
			global::Fennenor.OkDownloadLib.Core.Dispatcher.DownloadDispatcher __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Dispatcher.DownloadDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsPending (task);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.dispatcher']/class[@name='DownloadDispatcher']/method[@name='isPending' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.DownloadTask']]"
		[Register ("isPending", "(Lcom/fennenor/okdownload/DownloadTask;)Z", "GetIsPending_Lcom_fennenor_okdownload_DownloadTask_Handler")]
		public virtual unsafe bool IsPending (global::Fennenor.OkDownloadLib.DownloadTask task)
		{
			// This lookup key has the same shape as isRunning and isFileConflictAfterRun. Only the
			// method name in front of the dot differs.
			const string __id = "isPending.(Lcom/fennenor/okdownload/DownloadTask;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// This is the cached delegate for isRunning.
		/// </summary>
		static Delegate cb_isRunning_Lcom_fennenor_okdownload_DownloadTask_;
#pragma warning disable 0169
		static Delegate GetIsRunning_Lcom_fennenor_okdownload_DownloadTask_Handler ()
		{
			if (cb_isRunning_Lcom_fennenor_okdownload_DownloadTask_ == null)
				cb_isRunning_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsRunning_Lcom_fennenor_okdownload_DownloadTask_);
			return cb_isRunning_Lcom_fennenor_okdownload_DownloadTask_;
		}

		static bool n_IsRunning_Lcom_fennenor_okdownload_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task)
		{
			global::Fennenor.OkDownloadLib.Core.Dispatcher.DownloadDispatcher __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Dispatcher.DownloadDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			// The result comes from whichever override the managed subclass supplies.
			bool __ret = __this.IsRunning (task);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.dispatcher']/class[@name='DownloadDispatcher']/method[@name='isRunning' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.DownloadTask']]"
		[Register ("isRunning", "(Lcom/fennenor/okdownload/DownloadTask;)Z", "GetIsRunning_Lcom_fennenor_okdownload_DownloadTask_Handler")]
		public virtual unsafe bool IsRunning (global::Fennenor.OkDownloadLib.DownloadTask task)
		{
			// The DownloadTask argument, with a boolean result, makes this the same call pattern
			// as IsPending.
			const string __id = "isRunning.(Lcom/fennenor/okdownload/DownloadTask;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// This is the cached delegate for setDownloadStore, whose parameter is a Java interface
		/// type.
		/// </summary>
		static Delegate cb_setDownloadStore_Lcom_fennenor_okdownload_core_breakpoint_DownloadStore_;
#pragma warning disable 0169
		static Delegate GetSetDownloadStore_Lcom_fennenor_okdownload_core_breakpoint_DownloadStore_Handler ()
		{
			if (cb_setDownloadStore_Lcom_fennenor_okdownload_core_breakpoint_DownloadStore_ == null)
				cb_setDownloadStore_Lcom_fennenor_okdownload_core_breakpoint_DownloadStore_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDownloadStore_Lcom_fennenor_okdownload_core_breakpoint_DownloadStore_);
			return cb_setDownloadStore_Lcom_fennenor_okdownload_core_breakpoint_DownloadStore_;
		}

		static void n_SetDownloadStore_Lcom_fennenor_okdownload_core_breakpoint_DownloadStore_ (IntPtr jnienv, IntPtr native__this, IntPtr native_store)
		{
			global::Fennenor.OkDownloadLib.Core.Dispatcher.DownloadDispatcher __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Dispatcher.DownloadDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The store comes back as the managed interface type, so the override receives an
			// IDownloadStore rather than a concrete class.
			global::Fennenor.OkDownloadLib.Core.Breakpoint.IDownloadStore store = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.IDownloadStore> (native_store, JniHandleOwnership.DoNotTransfer);
			__this.SetDownloadStore (store);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.dispatcher']/class[@name='DownloadDispatcher']/method[@name='setDownloadStore' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.core.breakpoint.DownloadStore']]"
		[Register ("setDownloadStore", "(Lcom/fennenor/okdownload/core/breakpoint/DownloadStore;)V", "GetSetDownloadStore_Lcom_fennenor_okdownload_core_breakpoint_DownloadStore_Handler")]
		public virtual unsafe void SetDownloadStore (global::Fennenor.OkDownloadLib.Core.Breakpoint.IDownloadStore store)
		{
			const string __id = "setDownloadStore.(Lcom/fennenor/okdownload/core/breakpoint/DownloadStore;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The store is cast to Java.Lang.Object to read its Handle. Passing a non-null
				// store that does not derive from Java.Lang.Object throws InvalidCastException
				// before any Java call is made.
				__args [0] = new JniArgumentValue ((store == null) ? IntPtr.Zero : ((global::Java.Lang.Object) store).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.dispatcher']/class[@name='DownloadDispatcher']/method[@name='setMaxParallelRunningCount' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setMaxParallelRunningCount", "(I)V", "")]
		public static unsafe void SetMaxParallelRunningCount (int maxParallelRunningCount)
		{
			// This key is resolved among the static methods, not the instance methods.
			const string __id = "setMaxParallelRunningCount.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (maxParallelRunningCount);
				// No receiver is passed because the Java method is static. With no handler named
				// in Register, subclasses cannot override it.
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
			}
		}

		/// <summary>
		/// The table is keyed by the Java class name and maps that class to DownloadDispatcher. The
		/// new modifier hides the base class's table, so the lookups in this class resolve against
		/// this Java class.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/dispatcher/DownloadDispatcher", typeof (DownloadDispatcher));
	}
}
