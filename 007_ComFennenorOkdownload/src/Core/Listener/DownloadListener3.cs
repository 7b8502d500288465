/*
 * Bridges a Java download-listener class to .NET for Android, so managed code can subclass it and
 * receive its callbacks. Java calls to canceled, completed, error, started, warn and taskEnd
 * arrive through static native handlers, which find the managed peer and invoke its override.
 * taskStart is sealed and forwards non-virtually to the Java implementation. Outgoing calls go
 * through one JniPeerMembers table keyed by the Java class name. DownloadListener3Invoker is the
 * concrete type that can wrap a Java instance of this abstract class when no managed subclass
 * exists, and each of its overrides forwards to the Java method by name and JNI signature.
 */
using System;
using Android;
using Android.Runtime;
using Com.Fennenor.Okdownload;
using Com.Fennenor.Okdownload.Core.Cause;
using Com.Fennenor.Okdownload.Core.Listener.Assist;
using Java.Interop;

namespace Com.Fennenor.Okdownload.Core.Listener {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener3']"
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/listener/DownloadListener3", DoNotGenerateAcw=true)]
	public abstract class DownloadListener3 : global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener1 {
		/// <summary>
		/// Member table shared by every instance: it resolves the Java class by its JNI name and
		/// caches method IDs for the string keys used below, such as the taskEnd key.
		/// typeof(DownloadListener3) marks this type as the declaring managed peer.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/listener/DownloadListener3", typeof (DownloadListener3));

		// Metadata.xml XPath field reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener3']/field[@name='class_ref']"
		internal static new IntPtr class_ref {
			// Raw JNI class handle from the shared table; the new modifier hides the parent's
			// class_ref, so code in this type reaches this Java class rather than the parent's.
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Makes the base object machinery use this class's member table for lookups done on its
		/// behalf.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType below, tells the base Java.Lang.Object code which Java class
		/// and managed type this level of the hierarchy stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The invoker overrides this again so that it reports its own type.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether the new wrapper takes
		/// over the given reference or leaves it with the caller.
		/// </summary>
		protected DownloadListener3 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener3']/constructor[@name='DownloadListener3' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe DownloadListener3 ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle here means a Java object is already attached to this managed
			// instance, so the Java constructor must not run a second time.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() lets a managed subclass get an instance of its own Java
			// counterpart class instead of the bare listener class.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// Takes ownership of the returned local reference, so the Java object is linked to
			// this managed instance before the constructor runs.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java no-argument constructor on the allocated object; it comes after
			// SetHandle so the link is in place while the constructor runs.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
		/// <summary>
		/// Cached delegate for the Java-to-managed canceled callback; it is built on the first
		/// lookup and reused afterwards.
		/// </summary>
		static Delegate cb_canceled_Lcom_fennenor_okdownload_DownloadTask_;
#pragma warning disable 0169
		/// <summary>
		/// Found by name through the connector string in the Register attribute on Canceled. It
		/// wraps the static handler below with JNINativeWrapper.CreateDelegate, cast to a delegate
		/// type matching that handler's three-pointer, void-returning signature.
		/// </summary>
		static Delegate GetCanceled_Lcom_fennenor_okdownload_DownloadTask_Handler ()
		{
			if (cb_canceled_Lcom_fennenor_okdownload_DownloadTask_ == null)
				cb_canceled_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Canceled_Lcom_fennenor_okdownload_DownloadTask_);
			return cb_canceled_Lcom_fennenor_okdownload_DownloadTask_;
		}

		/// <summary>
		/// Entry point Java reaches when canceled is called on a peer: it resolves the managed
		/// wrappers for the receiver and the task, then dispatches to the subclass override.
		/// </summary>
		static void n_Canceled_Lcom_fennenor_okdownload_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer because the JNI caller still owns native__this; the null-forgiving
			// operator takes the receiver's managed peer as present.
			DownloadListener3 __this = global::Java.Lang.Object.GetObject<DownloadListener3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// When Java passes null for the task, this is null and the override receives null.
			global::Com.Fennenor.Okdownload.DownloadTask? p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Canceled (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same pattern for completed: a lazily cached delegate, looked up through the connector on
		/// Completed.
		/// </summary>
		static Delegate cb_completed_Lcom_fennenor_okdownload_DownloadTask_;
#pragma warning disable 0169
		static Delegate GetCompleted_Lcom_fennenor_okdownload_DownloadTask_Handler ()
		{
			if (cb_completed_Lcom_fennenor_okdownload_DownloadTask_ == null)
				cb_completed_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Completed_Lcom_fennenor_okdownload_DownloadTask_);
			return cb_completed_Lcom_fennenor_okdownload_DownloadTask_;
		}

		static void n_Completed_Lcom_fennenor_okdownload_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Resolves the receiver and the task without taking ownership of either reference,
			// then calls Completed.
			DownloadListener3 __this = global::Java.Lang.Object.GetObject<DownloadListener3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Fennenor.Okdownload.DownloadTask? p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Completed (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// error carries two object arguments, so its handler takes four pointers and its delegate
		/// is cast to the matching four-pointer type.
		/// </summary>
		static Delegate cb_error_Lcom_fennenor_okdownload_DownloadTask_Ljava_lang_Exception_;
#pragma warning disable 0169
		static Delegate GetError_Lcom_fennenor_okdownload_DownloadTask_Ljava_lang_Exception_Handler ()
		{
			if (cb_error_Lcom_fennenor_okdownload_DownloadTask_Ljava_lang_Exception_ == null)
				cb_error_Lcom_fennenor_okdownload_DownloadTask_Ljava_lang_Exception_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Error_Lcom_fennenor_okdownload_DownloadTask_Ljava_lang_Exception_);
			return cb_error_Lcom_fennenor_okdownload_DownloadTask_Ljava_lang_Exception_;
		}

		/// <summary>
		/// Resolves the receiver, the task and the Java exception, then passes the last two to
		/// Error in Java parameter order; the task and the exception may each be null.
		/// </summary>
		static void n_Error_Lcom_fennenor_okdownload_DownloadTask_Ljava_lang_Exception_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			DownloadListener3 __this = global::Java.Lang.Object.GetObject<DownloadListener3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Fennenor.Okdownload.DownloadTask? p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Exception? p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Error (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for started, created on the first lookup.
		/// </summary>
		static Delegate cb_started_Lcom_fennenor_okdownload_DownloadTask_;
#pragma warning disable 0169
		static Delegate GetStarted_Lcom_fennenor_okdownload_DownloadTask_Handler ()
		{
			if (cb_started_Lcom_fennenor_okdownload_DownloadTask_ == null)
				cb_started_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Started_Lcom_fennenor_okdownload_DownloadTask_);
			return cb_started_Lcom_fennenor_okdownload_DownloadTask_;
		}

		/// <summary>
		/// Forwards a Java started call to the managed Started override.
		/// </summary>
		static void n_Started_Lcom_fennenor_okdownload_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			DownloadListener3 __this = global::Java.Lang.Object.GetObject<DownloadListener3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Fennenor.Okdownload.DownloadTask? p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Started (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate for taskEnd; unlike the callbacks above, it backs a public override, so a
		/// managed subclass can override TaskEnd and still be reached from Java.
		/// </summary>
		static Delegate cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_;
#pragma warning disable 0169
		static Delegate GetTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_Handler ()
		{
			if (cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_ == null)
				cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_V) n_TaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_);
			return cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_;
		}

		/// <summary>
		/// Unwraps the four Java arguments in signature order: task, end cause, exception and
		/// listener model; any of them may arrive null.
		/// </summary>
		static void n_TaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			DownloadListener3 __this = global::Java.Lang.Object.GetObject<DownloadListener3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Fennenor.Okdownload.DownloadTask? p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.Core.Cause.EndCause? p1 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Cause.EndCause> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Exception? p2 = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_p2, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist.Listener1Model? p3 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist.Listener1Model> (native_p3, JniHandleOwnership.DoNotTransfer);
			// A virtual call, so a subclass override runs; without one, the TaskEnd defined below
			// runs and calls the Java method.
			__this.TaskEnd (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener3']/method[@name='taskEnd' and count(parameter)=4 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='com.fennenor.okdownload.core.cause.EndCause'] and parameter[3][@type='java.lang.Exception'] and parameter[4][@type='com.fennenor.okdownload.core.listener.assist.Listener1Assist.Listener1Model']]"
		[global::Android.Runtime.Register ("taskEnd", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;Lcom/fennenor/okdownload/core/listener/assist/Listener1Assist$Listener1Model;)V", "GetTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_Handler")]
		public override unsafe void TaskEnd (global::Com.Fennenor.Okdownload.DownloadTask? p0, global::Com.Fennenor.Okdownload.Core.Cause.EndCause? p1, global::Java.Lang.Exception? p2, global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist.Listener1Model? p3)
		{
			// Key into the member table: the Java method name and its JNI signature joined by a
			// dot, used to look up and cache the method ID.
			const string __id = "taskEnd.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;Lcom/fennenor/okdownload/core/listener/assist/Listener1Assist$Listener1Model;)V";
			try {
				// The arguments live on the stack for this call only; the four slots match the
				// four parameters of the signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// Null becomes IntPtr.Zero, which Java sees as a null reference; otherwise the
				// wrapper's handle is passed.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new JniArgumentValue ((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				// Calls Java taskEnd through the shared member table with the packed arguments.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener3']/method[@name='taskStart' and count(parameter)=2 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='com.fennenor.okdownload.core.listener.assist.Listener1Assist.Listener1Model']]"
		[global::Android.Runtime.Register ("taskStart", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/listener/assist/Listener1Assist$Listener1Model;)V", "")]
		public sealed override unsafe void TaskStart (global::Com.Fennenor.Okdownload.DownloadTask? p0, global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist.Listener1Model? p1)
		{
			// The empty connector in this method's Register attribute means Java calls to
			// taskStart are not routed to managed code, and sealed stops managed subclasses from
			// overriding it.
			const string __id = "taskStart.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/listener/assist/Listener1Assist$Listener1Model;)V";
			try {
				// Two slots, one per parameter, filled in signature order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// A nonvirtual call, so this Java class's own taskStart runs even if a Java
				// subclass overrides it.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for warn, built on the first lookup.
		/// </summary>
		static Delegate cb_warn_Lcom_fennenor_okdownload_DownloadTask_;
#pragma warning disable 0169
		static Delegate GetWarn_Lcom_fennenor_okdownload_DownloadTask_Handler ()
		{
			if (cb_warn_Lcom_fennenor_okdownload_DownloadTask_ == null)
				cb_warn_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Warn_Lcom_fennenor_okdownload_DownloadTask_);
			return cb_warn_Lcom_fennenor_okdownload_DownloadTask_;
		}

		/// <summary>
		/// Forwards a Java warn call to the managed Warn override after resolving the receiver and
		/// the task.
		/// </summary>
		static void n_Warn_Lcom_fennenor_okdownload_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			DownloadListener3 __this = global::Java.Lang.Object.GetObject<DownloadListener3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Fennenor.Okdownload.DownloadTask? p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Warn (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener3']/method[@name='canceled' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.DownloadTask']]"
		[global::Android.Runtime.Register ("canceled", "(Lcom/fennenor/okdownload/DownloadTask;)V", "GetCanceled_Lcom_fennenor_okdownload_DownloadTask_Handler")]
		protected abstract void Canceled (global::Com.Fennenor.Okdownload.DownloadTask? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener3']/method[@name='completed' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.DownloadTask']]"
		[global::Android.Runtime.Register ("completed", "(Lcom/fennenor/okdownload/DownloadTask;)V", "GetCompleted_Lcom_fennenor_okdownload_DownloadTask_Handler")]
		protected abstract void Completed (global::Com.Fennenor.Okdownload.DownloadTask? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener3']/method[@name='error' and count(parameter)=2 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='java.lang.Exception']]"
		[global::Android.Runtime.Register ("error", "(Lcom/fennenor/okdownload/DownloadTask;Ljava/lang/Exception;)V", "GetError_Lcom_fennenor_okdownload_DownloadTask_Ljava_lang_Exception_Handler")]
		protected abstract void Error (global::Com.Fennenor.Okdownload.DownloadTask? p0, global::Java.Lang.Exception? p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener3']/method[@name='started' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.DownloadTask']]"
		[global::Android.Runtime.Register ("started", "(Lcom/fennenor/okdownload/DownloadTask;)V", "GetStarted_Lcom_fennenor_okdownload_DownloadTask_Handler")]
		protected abstract void Started (global::Com.Fennenor.Okdownload.DownloadTask? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener3']/method[@name='warn' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.DownloadTask']]"
		[global::Android.Runtime.Register ("warn", "(Lcom/fennenor/okdownload/DownloadTask;)V", "GetWarn_Lcom_fennenor_okdownload_DownloadTask_Handler")]
		protected abstract void Warn (global::Com.Fennenor.Okdownload.DownloadTask? p0);

	}

	/// <summary>
	/// Registered under the same Java class name as DownloadListener3, so a Java instance of that
	/// class with no managed subclass can still be given a concrete managed wrapper.
	/// </summary>
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/listener/DownloadListener3", DoNotGenerateAcw=true)]
	internal class DownloadListener3Invoker : global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener3 {

		/// <summary>
		/// Only wraps existing Java objects; no constructor here creates a new one.
		/// </summary>
		public DownloadListener3Invoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Has its own member table keyed to the invoker type, so ThresholdType reports
		/// DownloadListener3Invoker rather than the abstract base.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/listener/DownloadListener3", typeof (DownloadListener3Invoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

#pragma warning disable 0169
		/// <summary>
		/// Gives Canceled a body by calling the Java method, so managed callers can reach the Java
		/// implementation of each abstract callback.
		/// </summary>
		[global::Android.Runtime.Register ("canceled", "(Lcom/fennenor/okdownload/DownloadTask;)V", "GetCanceled_Lcom_fennenor_okdownload_DownloadTask_Handler")]
		protected override unsafe void Canceled (global::Com.Fennenor.Okdownload.DownloadTask? p0)
		{
			const string __id = "canceled.(Lcom/fennenor/okdownload/DownloadTask;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Abstract-method invocation: dispatches on the Java object's actual class,
				// because the managed side has no implementation of its own.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps the task wrapper reachable until the JNI call returns, so it cannot be
				// collected and its handle freed while Java is using it.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Forwards Completed to Java's completed by name and signature, with a null task passed as
		/// a Java null.
		/// </summary>
		[global::Android.Runtime.Register ("completed", "(Lcom/fennenor/okdownload/DownloadTask;)V", "GetCompleted_Lcom_fennenor_okdownload_DownloadTask_Handler")]
		protected override unsafe void Completed (global::Com.Fennenor.Okdownload.DownloadTask? p0)
		{
			const string __id = "completed.(Lcom/fennenor/okdownload/DownloadTask;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Packs the task and the exception into two slots and keeps both wrappers alive until Java
		/// returns.
		/// </summary>
		[global::Android.Runtime.Register ("error", "(Lcom/fennenor/okdownload/DownloadTask;Ljava/lang/Exception;)V", "GetError_Lcom_fennenor_okdownload_DownloadTask_Ljava_lang_Exception_Handler")]
		protected override unsafe void Error (global::Com.Fennenor.Okdownload.DownloadTask? p0, global::Java.Lang.Exception? p1)
		{
			const string __id = "error.(Lcom/fennenor/okdownload/DownloadTask;Ljava/lang/Exception;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Forwards Started to the Java started method in the same way.
		/// </summary>
		[global::Android.Runtime.Register ("started", "(Lcom/fennenor/okdownload/DownloadTask;)V", "GetStarted_Lcom_fennenor_okdownload_DownloadTask_Handler")]
		protected override unsafe void Started (global::Com.Fennenor.Okdownload.DownloadTask? p0)
		{
			const string __id = "started.(Lcom/fennenor/okdownload/DownloadTask;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Forwards Warn to the Java warn method, keeping the task alive across the call.
		/// </summary>
		[global::Android.Runtime.Register ("warn", "(Lcom/fennenor/okdownload/DownloadTask;)V", "GetWarn_Lcom_fennenor_okdownload_DownloadTask_Handler")]
		protected override unsafe void Warn (global::Com.Fennenor.Okdownload.DownloadTask? p0)
		{
			const string __id = "warn.(Lcom/fennenor/okdownload/DownloadTask;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Connected is declared above DownloadListener3 in the hierarchy, and the invoker forwards
		/// it to Java as well, so the wrapper covers inherited callbacks too.
		/// </summary>
		[global::Android.Runtime.Register ("connected", "(Lcom/fennenor/okdownload/DownloadTask;IJJ)V", "GetConnected_Lcom_fennenor_okdownload_DownloadTask_IJJHandler")]
		public override unsafe void Connected (global::Com.Fennenor.Okdownload.DownloadTask? p0, int p1, long p2, long p3)
		{
			const string __id = "connected.(Lcom/fennenor/okdownload/DownloadTask;IJJ)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The int and the two longs go into JNI argument slots by value, so only the task
				// wrapper needs GC.KeepAlive.
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Forwards the task and two long values in the order given by the JNI signature.
		/// </summary>
		[global::Android.Runtime.Register ("progress", "(Lcom/fennenor/okdownload/DownloadTask;JJ)V", "GetProgress_Lcom_fennenor_okdownload_DownloadTask_JJHandler")]
		public override unsafe void Progress (global::Com.Fennenor.Okdownload.DownloadTask? p0, long p1, long p2)
		{
			const string __id = "progress.(Lcom/fennenor/okdownload/DownloadTask;JJ)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Passes the task and the resume-failed cause as object handles, with nulls becoming Java
		/// null, and keeps both alive across the call.
		/// </summary>
		[global::Android.Runtime.Register ("retry", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;)V", "GetRetry_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_Handler")]
		public override unsafe void Retry (global::Com.Fennenor.Okdownload.DownloadTask? p0, global::Com.Fennenor.Okdownload.Core.Cause.ResumeFailedCause? p1)
		{
			const string __id = "retry.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}
#pragma warning restore 0169

	}
}
