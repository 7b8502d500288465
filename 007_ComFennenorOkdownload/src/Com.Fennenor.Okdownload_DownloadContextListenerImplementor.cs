/*
 * Turns the Java listener callbacks into C# events. The constructor creates a Java object under
 * the registered name and binds it to this managed instance. When Java later calls QueueEnd or
 * TaskEnd, the arguments are packed into QueueEndEventArgs or TaskEndEventArgs and the matching
 * handler field is raised with the stored sender. __IsEmpty tells callers when neither handler is
 * set.
 */
using Android.Runtime;
using Com.Fennenor.Okdownload.Core.Cause;
using Java.Lang;
using System;

namespace Com.Fennenor.Okdownload {
	/// <summary>
	/// Read-only holder for the five taskEnd arguments, exposed as P0 to P4 in the same order as
	/// the callback.
	/// </summary>
	public class TaskEndEventArgs : EventArgs {
		private global::Com.Fennenor.Okdownload.DownloadContext? p0;
		private global::Com.Fennenor.Okdownload.DownloadTask? p1;
		private global::Com.Fennenor.Okdownload.Core.Cause.EndCause? p2;
		private global::Java.Lang.Exception? p3;
		private int p4;

		public TaskEndEventArgs (global::Com.Fennenor.Okdownload.DownloadContext? p0, global::Com.Fennenor.Okdownload.DownloadTask? p1, global::Com.Fennenor.Okdownload.Core.Cause.EndCause? p2, global::Java.Lang.Exception? p3, int p4)
		{
			this.p0 = p0;
			this.p1 = p1;
			this.p2 = p2;
			this.p3 = p3;
			this.p4 = p4;
		}

		public global::Com.Fennenor.Okdownload.DownloadContext? P0 {
			get { return p0;  }
		}

		public global::Com.Fennenor.Okdownload.DownloadTask? P1 {
			get { return p1; }
		}

		public global::Com.Fennenor.Okdownload.Core.Cause.EndCause? P2 {
			get { return p2; }
		}

		public global::Java.Lang.Exception? P3 {
			get { return p3; }
		}

		public int P4 {
			get { return p4; }
		}
	}

	/// <summary>
	/// Carries the single context argument of queueEnd.
	/// </summary>
	public class QueueEndEventArgs : EventArgs {
		private global::Com.Fennenor.Okdownload.DownloadContext? p0;

		public QueueEndEventArgs (global::Com.Fennenor.Okdownload.DownloadContext? p0)
		{
			this.p0 = p0;
		}

		public global::Com.Fennenor.Okdownload.DownloadContext? P0 {
			get { return p0;  }
		}
	}

	[global::Android.Runtime.Register ("mono/com/fennenor/okdownload/DownloadContextListenerImplementor")]
	internal sealed class IDownloadContextListenerImplementor : global::Java.Lang.Object, global::Com.Fennenor.Okdownload.IDownloadContextListener {

		/// <summary>
		/// Passed as the sender to every handler, so subscribers see the object they subscribed on
		/// rather than this implementor.
		/// </summary>
		object sender;
		public EventHandler<QueueEndEventArgs>? QueueEndHandler;
		public EventHandler<TaskEndEventArgs>? TaskEndHandler;

		/// <summary>
		/// StartCreateInstance makes the Java object and the base takes over its local reference;
		/// FinishCreateInstance then runs the Java no-argument constructor once the managed peer is
		/// bound.
		/// </summary>
		public IDownloadContextListenerImplementor (object sender) : base (
			global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/fennenor/okdownload/DownloadContextListenerImplementor", "()V"),
			JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public void QueueEnd (global::Com.Fennenor.Okdownload.DownloadContext? p0)
		{
			// Copying the field first means a handler cleared on another thread after the check
			// cannot cause a null call.
			EventHandler<QueueEndEventArgs>? handler = this.QueueEndHandler;
			if (handler != null)
				handler (this.sender, new QueueEndEventArgs (p0));
		}

		public void TaskEnd (global::Com.Fennenor.Okdownload.DownloadContext? p0, global::Com.Fennenor.Okdownload.DownloadTask? p1, global::Com.Fennenor.Okdownload.Core.Cause.EndCause? p2, global::Java.Lang.Exception? p3, int p4)
		{
			// With no handler set the callback is dropped and no event-args object is allocated.
			EventHandler<TaskEndEventArgs>? handler = this.TaskEndHandler;
			if (handler != null)
				handler (this.sender, new TaskEndEventArgs (p0, p1, p2, p3, p4));
		}

		internal static bool __IsEmpty (IDownloadContextListenerImplementor value)
		{
			// True only when both handlers are null, for example after every subscriber has been
			// removed.
			return value.QueueEndHandler == null && value.TaskEndHandler == null;
		}
	}
}
