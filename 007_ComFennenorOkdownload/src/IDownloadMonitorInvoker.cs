/*
 * Lets managed code call a Java object that implements the DownloadMonitor interface, and lets
 * Java calls on that interface reach a managed implementation. On the outbound path, each public
 * method looks up and caches the Java method ID on the object's runtime class, packs the arguments
 * as JNI values with null as a zero handle, and calls the void method. On the inbound path, each
 * static n_ method turns raw JNI handles back into managed wrappers and calls the matching
 * IDownloadMonitor method, while the Get...Handler methods build and cache delegates for those n_
 * methods. The class reference opened in the constructor serves every method-ID lookup and is
 * released in Dispose.
 */
using System;
using Android.Runtime;
using Com.Fennenor.Okdownload.Core.Breakpoint;
using Com.Fennenor.Okdownload.Core.Cause;

namespace Com.Fennenor.Okdownload
{
	/// <summary>
	/// DoNotGenerateAcw = true tells the build not to produce a Java callable wrapper for this
	/// type, since it only wraps Java objects that already exist.
	/// </summary>
	[Register ("com/fennenor/okdownload/DownloadMonitor", DoNotGenerateAcw = true)]
	internal class IDownloadMonitorInvoker : Java.Lang.Object, IDownloadMonitor
	{
		/// <summary>
		/// Peer member table for the DownloadMonitor Java type, shared by all instances;
		/// java_class_ref reads the interface's class handle from it for the type check in
		/// Validate.
		/// </summary>
		private static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/DownloadMonitor", typeof (IDownloadMonitorInvoker));

		/// <summary>
		/// Global reference to the wrapped object's own runtime class, not the interface. It backs
		/// every GetMethodID call and ThresholdClass, and it is zero after Dispose.
		/// </summary>
		private IntPtr class_ref;

		/// <summary>
		/// The static delegate caches are shared by all instances and filled on first request. The
		/// method-ID fields beside them are per instance because each is looked up on that object's
		/// class_ref.
		/// </summary>
		private static Delegate cb_taskDownloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_;
		private IntPtr id_taskDownloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_;
		private static Delegate cb_taskDownloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
		private IntPtr id_taskDownloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
		private static Delegate cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_;
		private IntPtr id_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_;
		private static Delegate cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_;
		private IntPtr id_taskStart_Lcom_fennenor_okdownload_DownloadTask_;

		private static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the base class the wrapped object's class and the
		/// managed peer type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a JNI handle as an IDownloadMonitor; transfer decides whether the wrapper takes
		/// over the handle's reference.
		/// </summary>
		public static IDownloadMonitor GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IDownloadMonitor> (handle, transfer);
		}

		/// <summary>
		/// Evaluated inside the base initializer, so it runs before the base constructor. A handle
		/// whose object is not a DownloadMonitor is rejected with an InvalidCastException that
		/// names its actual Java class, before any wrapper state exists.
		/// </summary>
		private static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
					JNIEnv.GetClassNameFromInstance (handle), "com.fennenor.okdownload.DownloadMonitor"));
			return handle;
		}

		/// <summary>
		/// Releases the global class reference before base disposal. Zeroing it means a second
		/// Dispose skips the delete instead of freeing the same reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IDownloadMonitorInvoker (IntPtr handle, JniHandleOwnership transfer)
			: base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference. It is promoted to a global one so it stays
			// valid beyond this JNI frame, and the local reference is then deleted so it does not
			// accumulate.
			IntPtr localRef = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (localRef);
			JNIEnv.DeleteLocalRef (localRef);
		}

		/// <summary>
		/// Creates the marshalling delegate for the n_ method once and returns the cached instance
		/// afterwards. Its delegate type matches the n_ signature: environment and receiver
		/// pointers, three object handles, and a void result.
		/// </summary>
		private static Delegate GetTaskDownloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_Handler ()
		{
			if (cb_taskDownloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_ == null)
				cb_taskDownloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLLL_V (n_TaskDownloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_));
			return cb_taskDownloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_;
		}

		/// <summary>
		/// Inbound entry for Java calls. It resolves the receiver and each argument handle to
		/// managed wrappers with DoNotTransfer, so the JNI references stay owned by the caller,
		/// then forwards to the managed implementation.
		/// </summary>
		private static void n_TaskDownloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			IDownloadMonitor monitor = Java.Lang.Object.GetObject<IDownloadMonitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			DownloadTask task = Java.Lang.Object.GetObject<DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			BreakpointInfo info = Java.Lang.Object.GetObject<BreakpointInfo> (native_p1, JniHandleOwnership.DoNotTransfer);
			ResumeFailedCause cause = Java.Lang.Object.GetObject<ResumeFailedCause> (native_p2, JniHandleOwnership.DoNotTransfer);
			monitor.TaskDownloadFromBeginning (task, info, cause);
		}

		/// <summary>
		/// The method ID is looked up by name and JNI signature on first use and reused afterwards;
		/// the signature string must match the Java method exactly, or the lookup will not find it.
		/// </summary>
		public unsafe void TaskDownloadFromBeginning (DownloadTask p0, BreakpointInfo p1, ResumeFailedCause p2)
		{
			if (id_taskDownloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_ == IntPtr.Zero)
				id_taskDownloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_ = JNIEnv.GetMethodID (class_ref, "taskDownloadFromBeginning", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;)V");
			// The stack-allocated argument array exists only for this call. A null managed
			// argument becomes a zero handle, which Java receives as null.
			JValue* args = stackalloc JValue [3];
			args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
			args [1] = new JValue (p1 == null ? IntPtr.Zero : p1.Handle);
			args [2] = new JValue (p2 == null ? IntPtr.Zero : p2.Handle);
			JNIEnv.CallVoidMethod (Handle, id_taskDownloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_, args);
		}

		/// <summary>
		/// Same cache-on-first-use pattern as the other Get...Handler methods, here for the
		/// two-argument n_ method.
		/// </summary>
		private static Delegate GetTaskDownloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Handler ()
		{
			if (cb_taskDownloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ == null)
				cb_taskDownloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_TaskDownloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_));
			return cb_taskDownloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
		}

		/// <summary>
		/// Inbound counterpart with two arguments: the task and its BreakpointInfo are wrapped
		/// without taking ownership, then passed on unchanged.
		/// </summary>
		private static void n_TaskDownloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			IDownloadMonitor monitor = Java.Lang.Object.GetObject<IDownloadMonitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			DownloadTask task = Java.Lang.Object.GetObject<DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			BreakpointInfo info = Java.Lang.Object.GetObject<BreakpointInfo> (native_p1, JniHandleOwnership.DoNotTransfer);
			monitor.TaskDownloadFromBreakpoint (task, info);
		}

		public unsafe void TaskDownloadFromBreakpoint (DownloadTask p0, BreakpointInfo p1)
		{
			if (id_taskDownloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ == IntPtr.Zero)
				id_taskDownloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ = JNIEnv.GetMethodID (class_ref, "taskDownloadFromBreakpoint", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)V");
			JValue* args = stackalloc JValue [2];
			args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
			args [1] = new JValue (p1 == null ? IntPtr.Zero : p1.Handle);
			JNIEnv.CallVoidMethod (Handle, id_taskDownloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_, args);
		}

		private static Delegate GetTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Handler ()
		{
			if (cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_ == null)
				cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLLL_V (n_TaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_));
			return cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_;
		}

		/// <summary>
		/// The EndCause and exception handles are wrapped the same way as the task, and a zero
		/// exception handle gives a null exception.
		/// </summary>
		private static void n_TaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			IDownloadMonitor monitor = Java.Lang.Object.GetObject<IDownloadMonitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			DownloadTask task = Java.Lang.Object.GetObject<DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			EndCause cause = Java.Lang.Object.GetObject<EndCause> (native_p1, JniHandleOwnership.DoNotTransfer);
			Java.Lang.Exception exception = Java.Lang.Object.GetObject<Java.Lang.Exception> (native_p2, JniHandleOwnership.DoNotTransfer);
			monitor.TaskEnd (task, cause, exception);
		}

		/// <summary>
		/// Same lookup-then-call sequence as TaskDownloadFromBeginning, with the exception passed
		/// as its Java handle.
		/// </summary>
		public unsafe void TaskEnd (DownloadTask p0, EndCause p1, Java.Lang.Exception p2)
		{
			if (id_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_ == IntPtr.Zero)
				id_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_ = JNIEnv.GetMethodID (class_ref, "taskEnd", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;)V");
			JValue* args = stackalloc JValue [3];
			args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
			args [1] = new JValue (p1 == null ? IntPtr.Zero : p1.Handle);
			args [2] = new JValue (p2 == null ? IntPtr.Zero : p2.Handle);
			JNIEnv.CallVoidMethod (Handle, id_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_, args);
		}

		private static Delegate GetTaskStart_Lcom_fennenor_okdownload_DownloadTask_Handler ()
		{
			if (cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_ == null)
				cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_TaskStart_Lcom_fennenor_okdownload_DownloadTask_));
			return cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_;
		}

		/// <summary>
		/// Single-argument form of the inbound path: only the receiver and the task handle are
		/// resolved before TaskStart is called.
		/// </summary>
		private static void n_TaskStart_Lcom_fennenor_okdownload_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IDownloadMonitor monitor = Java.Lang.Object.GetObject<IDownloadMonitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			DownloadTask task = Java.Lang.Object.GetObject<DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			monitor.TaskStart (task);
		}

		/// <summary>
		/// args has one slot because taskStart takes only the task; the array size must equal the
		/// parameter count in the signature string.
		/// </summary>
		public unsafe void TaskStart (DownloadTask p0)
		{
			if (id_taskStart_Lcom_fennenor_okdownload_DownloadTask_ == IntPtr.Zero)
				id_taskStart_Lcom_fennenor_okdownload_DownloadTask_ = JNIEnv.GetMethodID (class_ref, "taskStart", "(Lcom/fennenor/okdownload/DownloadTask;)V");
			JValue* args = stackalloc JValue [1];
			args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
			JNIEnv.CallVoidMethod (Handle, id_taskStart_Lcom_fennenor_okdownload_DownloadTask_, args);
		}
	}
}
