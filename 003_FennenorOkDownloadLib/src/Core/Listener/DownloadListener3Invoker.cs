/*
 * Stands in for a Java DownloadListener3 object that has no managed subclass behind it, so the
 * abstract type can still be used from managed code. Every override packs its arguments into a
 * stack array of JNI values: object arguments go as handles, with null as a Java null, and
 * primitives go by value. It then calls the Java method of the same name through this class's
 * member table. Abstract invocation resolves each method on the Java object's own class, so
 * whatever implementation that object has runs.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Fennenor.OkDownloadLib.Core.Listener {

	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/listener/DownloadListener3", DoNotGenerateAcw=true)]
	internal class DownloadListener3Invoker : DownloadListener3 {

		/// <summary>
		/// Wraps a Java reference handed to managed code; transfer states who releases it.
		/// </summary>
		public DownloadListener3Invoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Same Java class as DownloadListener3's table, but tied to the invoker type, so
		/// ThresholdType reports this type.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/fennenor/okdownload/core/listener/DownloadListener3", typeof (DownloadListener3Invoker));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override Type ThresholdType => _members.ManagedPeerType;

		[Register ("canceled", "(Lcom/fennenor/okdownload/DownloadTask;)V", "GetCanceled_Lcom_fennenor_okdownload_DownloadTask_Handler")]
		protected override unsafe void Canceled (global::Fennenor.OkDownloadLib.DownloadTask task)
		{
			// The key joins the Java method name and its JNI descriptor with a dot; the table
			// caches the method ID it looks up.
			const string __id = "canceled.(Lcom/fennenor/okdownload/DownloadTask;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		[Register ("completed", "(Lcom/fennenor/okdownload/DownloadTask;)V", "GetCompleted_Lcom_fennenor_okdownload_DownloadTask_Handler")]
		protected override unsafe void Completed (global::Fennenor.OkDownloadLib.DownloadTask task)
		{
			const string __id = "completed.(Lcom/fennenor/okdownload/DownloadTask;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		[Register ("error", "(Lcom/fennenor/okdownload/DownloadTask;Ljava/lang/Exception;)V", "GetError_Lcom_fennenor_okdownload_DownloadTask_Ljava_lang_Exception_Handler")]
		protected override unsafe void Error (global::Fennenor.OkDownloadLib.DownloadTask task, global::Java.Lang.Exception e)
		{
			const string __id = "error.(Lcom/fennenor/okdownload/DownloadTask;Ljava/lang/Exception;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
			// The exception reaches its handle through Throwable; null becomes a Java null.
			__args [1] = new JniArgumentValue ((e == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) e).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		[Register ("started", "(Lcom/fennenor/okdownload/DownloadTask;)V", "GetStarted_Lcom_fennenor_okdownload_DownloadTask_Handler")]
		protected override unsafe void Started (global::Fennenor.OkDownloadLib.DownloadTask task)
		{
			const string __id = "started.(Lcom/fennenor/okdownload/DownloadTask;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		[Register ("warn", "(Lcom/fennenor/okdownload/DownloadTask;)V", "GetWarn_Lcom_fennenor_okdownload_DownloadTask_Handler")]
		protected override unsafe void Warn (global::Fennenor.OkDownloadLib.DownloadTask task)
		{
			const string __id = "warn.(Lcom/fennenor/okdownload/DownloadTask;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Forwards a callback declared higher in the hierarchy to the Java object in the same way
		/// as the members above.
		/// </summary>
		[Register ("connected", "(Lcom/fennenor/okdownload/DownloadTask;IJJ)V", "GetConnected_Lcom_fennenor_okdownload_DownloadTask_IJJHandler")]
		public override unsafe void Connected (global::Fennenor.OkDownloadLib.DownloadTask task, int blockCount, long currentOffset, long totalLength)
		{
			const string __id = "connected.(Lcom/fennenor/okdownload/DownloadTask;IJJ)V";
			// The slot types must follow the descriptor "IJJ" after the task: Connected(task, 3,
			// 1024, 4096) puts int 3 in slot 1 and the longs 1024 and 4096 in slots 2 and 3.
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
			__args [1] = new JniArgumentValue (blockCount);
			__args [2] = new JniArgumentValue (currentOffset);
			__args [3] = new JniArgumentValue (totalLength);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		[Register ("progress", "(Lcom/fennenor/okdownload/DownloadTask;JJ)V", "GetProgress_Lcom_fennenor_okdownload_DownloadTask_JJHandler")]
		public override unsafe void Progress (global::Fennenor.OkDownloadLib.DownloadTask task, long currentOffset, long totalLength)
		{
			const string __id = "progress.(Lcom/fennenor/okdownload/DownloadTask;JJ)V";
			// Three slots: the task handle, then two longs for currentOffset and totalLength,
			// matching "JJ".
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
			__args [1] = new JniArgumentValue (currentOffset);
			__args [2] = new JniArgumentValue (totalLength);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		[Register ("retry", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;)V", "GetRetry_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_Handler")]
		public override unsafe void Retry (global::Fennenor.OkDownloadLib.DownloadTask task, global::Fennenor.OkDownloadLib.Core.Cause.ResumeFailedCause cause)
		{
			const string __id = "retry.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
			// The cause is an object reference like the task, so its handle or a null is passed.
			__args [1] = new JniArgumentValue ((cause == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cause).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

	}
}
