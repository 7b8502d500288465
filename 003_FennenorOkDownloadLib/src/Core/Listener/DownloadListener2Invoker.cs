/*
 * Lets managed code call the two listener callbacks of a Java DownloadListener2 object that has no
 * managed subclass behind it. Each method puts its arguments into a stack array of JNI values,
 * passing a null argument as a Java null. It then hands that array, together with the method's
 * name and signature, to the shared member table, which dispatches on the Java object's own class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fennenor.Okdownload.Core.Listener {

	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/listener/DownloadListener2", DoNotGenerateAcw=true)]
	internal class DownloadListener2Invoker : DownloadListener2 {

		/// <summary>
		/// Wraps an existing Java reference; transfer states whether this object takes ownership of
		/// the handle.
		/// </summary>
		public DownloadListener2Invoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Method IDs for the Java class are looked up through this table by "name.signature" keys
		/// and shared by all instances.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/fennenor/okdownload/core/listener/DownloadListener2", typeof (DownloadListener2Invoker));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override Type ThresholdType => _members.ManagedPeerType;

		[Register ("taskEnd", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;)V", "GetTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Handler")]
		public override unsafe void TaskEnd (global::Com.Fennenor.Okdownload.DownloadTask task, global::Com.Fennenor.Okdownload.Core.Cause.EndCause cause, global::Java.Lang.Exception realCause)
		{
			// The key joins the Java method name and its JNI descriptor with a dot.
			const string __id = "taskEnd.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
			__args [1] = new JniArgumentValue ((cause == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cause).Handle);
			// realCause reaches its handle through Throwable rather than Object; null still
			// becomes a Java null.
			__args [2] = new JniArgumentValue ((realCause == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) realCause).Handle);
			// Abstract invocation resolves taskEnd on the Java object's runtime class, so that
			// object's own implementation runs.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		[Register ("taskStart", "(Lcom/fennenor/okdownload/DownloadTask;)V", "GetTaskStart_Lcom_fennenor_okdownload_DownloadTask_Handler")]
		public override unsafe void TaskStart (global::Com.Fennenor.Okdownload.DownloadTask task)
		{
			const string __id = "taskStart.(Lcom/fennenor/okdownload/DownloadTask;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

	}
}
