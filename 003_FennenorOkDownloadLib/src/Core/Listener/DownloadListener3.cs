/*
 * Lets a managed class extend the Java DownloadListener3 and receive its callbacks. Java calls
 * arrive through static n_ methods. Each one looks up the managed peer for the Java receiver and
 * its argument handles, then forwards to the abstract Canceled, Completed, Error, Started or Warn,
 * or to the virtual TaskEnd, that a subclass implements. The runtime finds each n_ method through
 * a Get...Handler method, which is named in the member's Register attribute and builds and caches
 * one delegate. Calls made from managed code go the other way: TaskEnd and TaskStart pack argument
 * handles and invoke the Java methods. The parameterless constructor also creates the matching
 * Java object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Fennenor.OkDownloadLib.Core.Listener {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener3']"
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/listener/DownloadListener3", DoNotGenerateAcw=true)]
	public abstract class DownloadListener3 : DownloadListener1 {
		/// <summary>
		/// Hides the base class's value with the JNI class reference of DownloadListener3 itself.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Method lookups on this type and on managed subclasses that do not override this go
		/// through this class's own table instead of the base's.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, marks the Java class and managed type used to decide
		/// between virtual and non-virtual Java calls in TaskEnd.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Binds to an existing Java object; transfer states who releases the reference.
		/// </summary>
		protected DownloadListener3 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Per-type table of JNI method IDs, keyed by the "name.signature" strings below and shared
		/// by all instances.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/listener/DownloadListener3", typeof (DownloadListener3));
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener3']/constructor[@name='DownloadListener3' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe DownloadListener3 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When a Java peer is already attached before this body runs, no second Java object is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// GetType() is the runtime type, so for a managed subclass the Java object is of the
			// class registered for that subclass, not plain DownloadListener3.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// The handle is attached before the Java constructor runs, so callbacks made during
			// Java construction can resolve this managed object; TransferLocalRef hands the local
			// reference to this object.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java no-argument constructor "()V" on the object allocated above.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener3']/method[@name='canceled' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.DownloadTask']]"
		[Register ("canceled", "(Lcom/fennenor/okdownload/DownloadTask;)V", "GetCanceled_Lcom_fennenor_okdownload_DownloadTask_Handler")]
		protected abstract void Canceled (global::Fennenor.OkDownloadLib.DownloadTask task);

		/// <summary>
		/// Holds the delegate Java calls for canceled; being static, it is shared by all instances
		/// and stays reachable once created.
		/// </summary>
		static Delegate cb_canceled_Lcom_fennenor_okdownload_DownloadTask_;
#pragma warning disable 0169
		/// <summary>
		/// Found by the name given as the third Register argument on Canceled; builds the delegate
		/// on the first request and returns the cached one afterwards.
		/// </summary>
		static Delegate GetCanceled_Lcom_fennenor_okdownload_DownloadTask_Handler ()
		{
			if (cb_canceled_Lcom_fennenor_okdownload_DownloadTask_ == null)
				cb_canceled_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Canceled_Lcom_fennenor_okdownload_DownloadTask_);
			return cb_canceled_Lcom_fennenor_okdownload_DownloadTask_;
		}

		/// <summary>
		/// Entry point for Java calls to canceled: jnienv is the JNI environment, native__this the
		/// Java receiver and native_task its argument.
		/// </summary>
		static void n_Canceled_Lcom_fennenor_okdownload_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task)
		{
			// DoNotTransfer leaves the incoming references owned by the JNI call; the ! asserts
			// that a managed peer exists for the receiver.
			global::Fennenor.OkDownloadLib.Core.Listener.DownloadListener3 __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.DownloadListener3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A null task handle yields a null task, which is passed on unchanged.
			global::Fennenor.OkDownloadLib.DownloadTask? task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			// Virtual call, so the subclass's override handles the event.
			__this.Canceled (task);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener3']/method[@name='completed' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.DownloadTask']]"
		[Register ("completed", "(Lcom/fennenor/okdownload/DownloadTask;)V", "GetCompleted_Lcom_fennenor_okdownload_DownloadTask_Handler")]
		protected abstract void Completed (global::Fennenor.OkDownloadLib.DownloadTask task);

		/// <summary>
		/// Cached delegate for completed, built the same way as the one for canceled.
		/// </summary>
		static Delegate cb_completed_Lcom_fennenor_okdownload_DownloadTask_;
#pragma warning disable 0169
		static Delegate GetCompleted_Lcom_fennenor_okdownload_DownloadTask_Handler ()
		{
			if (cb_completed_Lcom_fennenor_okdownload_DownloadTask_ == null)
				cb_completed_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Completed_Lcom_fennenor_okdownload_DownloadTask_);
			return cb_completed_Lcom_fennenor_okdownload_DownloadTask_;
		}

		/// <summary>
		/// Same unwrapping as for canceled, forwarding to Completed.
		/// </summary>
		static void n_Completed_Lcom_fennenor_okdownload_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task)
		{
			global::Fennenor.OkDownloadLib.Core.Listener.DownloadListener3 __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.DownloadListener3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Fennenor.OkDownloadLib.DownloadTask? task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			__this.Completed (task);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener3']/method[@name='error' and count(parameter)=2 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='java.lang.Exception']]"
		[Register ("error", "(Lcom/fennenor/okdownload/DownloadTask;Ljava/lang/Exception;)V", "GetError_Lcom_fennenor_okdownload_DownloadTask_Ljava_lang_Exception_Handler")]
		protected abstract void Error (global::Fennenor.OkDownloadLib.DownloadTask task, global::Java.Lang.Exception e);

		/// <summary>
		/// The delegate takes four IntPtr values: environment, receiver, task and exception.
		/// </summary>
		static Delegate cb_error_Lcom_fennenor_okdownload_DownloadTask_Ljava_lang_Exception_;
#pragma warning disable 0169
		static Delegate GetError_Lcom_fennenor_okdownload_DownloadTask_Ljava_lang_Exception_Handler ()
		{
			if (cb_error_Lcom_fennenor_okdownload_DownloadTask_Ljava_lang_Exception_ == null)
				cb_error_Lcom_fennenor_okdownload_DownloadTask_Ljava_lang_Exception_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Error_Lcom_fennenor_okdownload_DownloadTask_Ljava_lang_Exception_);
			return cb_error_Lcom_fennenor_okdownload_DownloadTask_Ljava_lang_Exception_;
		}

		/// <summary>
		/// Unwraps both the task and the exception; either may arrive null and is forwarded to
		/// Error as null.
		/// </summary>
		static void n_Error_Lcom_fennenor_okdownload_DownloadTask_Ljava_lang_Exception_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, IntPtr native_e)
		{
			global::Fennenor.OkDownloadLib.Core.Listener.DownloadListener3 __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.DownloadListener3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Fennenor.OkDownloadLib.DownloadTask? task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Exception? e = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_e, JniHandleOwnership.DoNotTransfer);
			__this.Error (task, e);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener3']/method[@name='started' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.DownloadTask']]"
		[Register ("started", "(Lcom/fennenor/okdownload/DownloadTask;)V", "GetStarted_Lcom_fennenor_okdownload_DownloadTask_Handler")]
		protected abstract void Started (global::Fennenor.OkDownloadLib.DownloadTask task);

		/// <summary>
		/// Cached delegate for started.
		/// </summary>
		static Delegate cb_started_Lcom_fennenor_okdownload_DownloadTask_;
#pragma warning disable 0169
		static Delegate GetStarted_Lcom_fennenor_okdownload_DownloadTask_Handler ()
		{
			if (cb_started_Lcom_fennenor_okdownload_DownloadTask_ == null)
				cb_started_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Started_Lcom_fennenor_okdownload_DownloadTask_);
			return cb_started_Lcom_fennenor_okdownload_DownloadTask_;
		}

		/// <summary>
		/// Same unwrapping as for canceled, forwarding to Started.
		/// </summary>
		static void n_Started_Lcom_fennenor_okdownload_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task)
		{
			global::Fennenor.OkDownloadLib.Core.Listener.DownloadListener3 __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.DownloadListener3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Fennenor.OkDownloadLib.DownloadTask? task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			__this.Started (task);
		}
#pragma warning restore 0169

		/// <summary>
		/// Connector for the four-argument taskEnd. It is registered on the virtual TaskEnd below,
		/// so Java calls reach a managed subclass's override.
		/// </summary>
		static Delegate cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_;
#pragma warning disable 0169
		static Delegate GetTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_Handler ()
		{
			if (cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_ == null)
				cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_TaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_);
			return cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_;
		}

		/// <summary>
		/// Receives six handles: environment and receiver, then task, cause, realCause and model in
		/// the order of the Java signature.
		/// </summary>
		static void n_TaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, IntPtr native_cause, IntPtr native_realCause, IntPtr native_model)
		{
			global::Fennenor.OkDownloadLib.Core.Listener.DownloadListener3 __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.DownloadListener3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Fennenor.OkDownloadLib.DownloadTask? task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.Core.Cause.EndCause? cause = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Cause.EndCause> (native_cause, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Exception? realCause = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_realCause, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener1Assist.Listener1Model? model = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener1Assist.Listener1Model> (native_model, JniHandleOwnership.DoNotTransfer);
			// Runs the subclass override if there is one, otherwise this class's TaskEnd, which
			// calls into Java.
			__this.TaskEnd (task, cause, realCause, model);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener3']/method[@name='taskEnd' and count(parameter)=4 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='com.fennenor.okdownload.core.cause.EndCause'] and parameter[3][@type='java.lang.Exception'] and parameter[4][@type='com.fennenor.okdownload.core.listener.assist.Listener1Assist.Listener1Model']]"
		[Register ("taskEnd", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;Lcom/fennenor/okdownload/core/listener/assist/Listener1Assist$Listener1Model;)V", "GetTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_Handler")]
		public override unsafe void TaskEnd (global::Fennenor.OkDownloadLib.DownloadTask task, global::Fennenor.OkDownloadLib.Core.Cause.EndCause cause, global::Java.Lang.Exception realCause, global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener1Assist.Listener1Model model)
		{
			const string __id = "taskEnd.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;Lcom/fennenor/okdownload/core/listener/assist/Listener1Assist$Listener1Model;)V";
			// Four slots, one per parameter in descriptor order; the stack memory lasts only until
			// this method returns.
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
			__args [1] = new JniArgumentValue ((cause == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cause).Handle);
			// realCause reaches its handle through Throwable; null becomes a Java null, as in the
			// other slots.
			__args [2] = new JniArgumentValue ((realCause == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) realCause).Handle);
			__args [3] = new JniArgumentValue ((model == null) ? IntPtr.Zero : ((global::Java.Lang.Object) model).Handle);
			// Virtual invocation dispatches normally when the object's type is this class. For a
			// managed subclass it calls DownloadListener3's Java taskEnd non-virtually, so a base
			// call from an override does not loop back into that override.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener3']/method[@name='taskStart' and count(parameter)=2 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='com.fennenor.okdownload.core.listener.assist.Listener1Assist.Listener1Model']]"
		[Register ("taskStart", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/listener/assist/Listener1Assist$Listener1Model;)V", "")]
		public override sealed unsafe void TaskStart (global::Fennenor.OkDownloadLib.DownloadTask task, global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener1Assist.Listener1Model model)
		{
			// Sealed and registered with an empty connector, so no managed override receives Java
			// calls to taskStart.
			const string __id = "taskStart.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/listener/assist/Listener1Assist$Listener1Model;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
			__args [1] = new JniArgumentValue ((model == null) ? IntPtr.Zero : ((global::Java.Lang.Object) model).Handle);
			// Non-virtual invocation always runs DownloadListener3's own Java taskStart, whatever
			// the object's runtime class.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener3']/method[@name='warn' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.DownloadTask']]"
		[Register ("warn", "(Lcom/fennenor/okdownload/DownloadTask;)V", "GetWarn_Lcom_fennenor_okdownload_DownloadTask_Handler")]
		protected abstract void Warn (global::Fennenor.OkDownloadLib.DownloadTask task);

		/// <summary>
		/// Cached delegate for warn.
		/// </summary>
		static Delegate cb_warn_Lcom_fennenor_okdownload_DownloadTask_;
#pragma warning disable 0169
		static Delegate GetWarn_Lcom_fennenor_okdownload_DownloadTask_Handler ()
		{
			if (cb_warn_Lcom_fennenor_okdownload_DownloadTask_ == null)
				cb_warn_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Warn_Lcom_fennenor_okdownload_DownloadTask_);
			return cb_warn_Lcom_fennenor_okdownload_DownloadTask_;
		}

		/// <summary>
		/// Same unwrapping as for canceled, forwarding to Warn.
		/// </summary>
		static void n_Warn_Lcom_fennenor_okdownload_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task)
		{
			global::Fennenor.OkDownloadLib.Core.Listener.DownloadListener3 __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.DownloadListener3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Fennenor.OkDownloadLib.DownloadTask? task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			__this.Warn (task);
		}
#pragma warning restore 0169

	}
}
