/*
 * Lets managed code receive download-listener callbacks from Java as .NET events.
 * IDownloadListenerImplementor is a Java-side peer. Each of its interface methods reads one public
 * handler field and, if it is set, invokes it with the stored sender and a new EventArgs object
 * that carries that callback's arguments unchanged. The EventArgs classes below are plain holders,
 * one per callback, and their properties keep the arguments in the order they were received.
 * __IsEmpty reports when no handler on any callback is set.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Com.Fennenor.Okdownload.Core.Breakpoint;
using Com.Fennenor.Okdownload.Core.Cause;

namespace Com.Fennenor.Okdownload
{
	/// <summary>
	/// The Register name is the Java class this peer stands for, and the constructor passes the
	/// same name to JNIEnv, so the two strings must change together.
	/// </summary>
	[Register ("mono/com/fennenor/okdownload/DownloadListenerImplementor")]
	internal sealed class IDownloadListenerImplementor : Java.Lang.Object, IDownloadListener
	{
		/// <summary>
		/// Passed as the sender argument of every handler call; it is the object given to the
		/// constructor, not this implementor.
		/// </summary>
		private object sender;

		/// <summary>
		/// Each handler field serves exactly one callback method below, and a null field makes that
		/// callback do nothing. They are plain public fields rather than events, so delegates are
		/// assigned or combined on them directly.
		/// </summary>
		public EventHandler<ConnectEndEventArgs> ConnectEndHandler;
		public EventHandler<ConnectStartEventArgs> ConnectStartHandler;
		public EventHandler<ConnectTrialEndEventArgs> ConnectTrialEndHandler;
		public EventHandler<ConnectTrialStartEventArgs> ConnectTrialStartHandler;
		public EventHandler<DownloadFromBeginningEventArgs> DownloadFromBeginningHandler;
		public EventHandler<DownloadFromBreakpointEventArgs> DownloadFromBreakpointHandler;
		public EventHandler<FetchEndEventArgs> FetchEndHandler;
		public EventHandler<FetchProgressEventArgs> FetchProgressHandler;
		public EventHandler<FetchStartEventArgs> FetchStartHandler;
		public EventHandler<ListenerTaksEndEventArgs> TaskEndHandler;
		public EventHandler<TaskStartEventArgs> TaskStartHandler;

		/// <summary>
		/// Creates the Java instance through its no-argument constructor ("()V") and takes over the
		/// returned local reference with TransferLocalRef. It then completes construction with
		/// FinishCreateInstance before storing sender; both JNIEnv calls must use the same
		/// signature.
		/// </summary>
		public IDownloadListenerImplementor (object sender)
			: base (JNIEnv.StartCreateInstance ("mono/com/fennenor/okdownload/DownloadListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef) {
			JNIEnv.FinishCreateInstance (this.Handle, "()V");
			this.sender = sender;
		}

		/// <summary>
		/// Reference arguments, including the header dictionary, go into the EventArgs as received,
		/// with no copying or null checks, so a handler sees exactly what the Java side passed.
		/// </summary>
		public void ConnectEnd (DownloadTask p0, int p1, int p2, System.Collections.Generic.IDictionary<string, System.Collections.Generic.IList<string>> p3) {
			// The field is read into a local once, so a handler cleared by another thread between
			// the null check and the call cannot cause a NullReferenceException; every callback
			// below repeats this pattern.
			EventHandler<ConnectEndEventArgs> handler = this.ConnectEndHandler;
			if (handler != null)
				handler (this.sender, new ConnectEndEventArgs (p0, p1, p2, p3));
		}

		public void ConnectStart (DownloadTask p0, int p1, System.Collections.Generic.IDictionary<string, System.Collections.Generic.IList<string>> p2) {
			EventHandler<ConnectStartEventArgs> handler = this.ConnectStartHandler;
			if (handler != null)
				handler (this.sender, new ConnectStartEventArgs (p0, p1, p2));
		}

		public void ConnectTrialEnd (DownloadTask p0, int p1, System.Collections.Generic.IDictionary<string, System.Collections.Generic.IList<string>> p2) {
			EventHandler<ConnectTrialEndEventArgs> handler = this.ConnectTrialEndHandler;
			if (handler != null)
				handler (this.sender, new ConnectTrialEndEventArgs (p0, p1, p2));
		}

		public void ConnectTrialStart (DownloadTask p0, System.Collections.Generic.IDictionary<string, System.Collections.Generic.IList<string>> p1) {
			EventHandler<ConnectTrialStartEventArgs> handler = this.ConnectTrialStartHandler;
			if (handler != null)
				handler (this.sender, new ConnectTrialStartEventArgs (p0, p1));
		}

		public void DownloadFromBeginning (DownloadTask p0, BreakpointInfo p1, ResumeFailedCause p2) {
			EventHandler<DownloadFromBeginningEventArgs> handler = this.DownloadFromBeginningHandler;
			if (handler != null)
				handler (this.sender, new DownloadFromBeginningEventArgs (p0, p1, p2));
		}

		public void DownloadFromBreakpoint (DownloadTask p0, BreakpointInfo p1) {
			EventHandler<DownloadFromBreakpointEventArgs> handler = this.DownloadFromBreakpointHandler;
			if (handler != null)
				handler (this.sender, new DownloadFromBreakpointEventArgs (p0, p1));
		}

		public void FetchEnd (DownloadTask p0, int p1, long p2) {
			EventHandler<FetchEndEventArgs> handler = this.FetchEndHandler;
			if (handler != null)
				handler (this.sender, new FetchEndEventArgs (p0, p1, p2));
		}

		public void FetchProgress (DownloadTask p0, int p1, long p2) {
			EventHandler<FetchProgressEventArgs> handler = this.FetchProgressHandler;
			if (handler != null)
				handler (this.sender, new FetchProgressEventArgs (p0, p1, p2));
		}

		public void FetchStart (DownloadTask p0, int p1, long p2) {
			EventHandler<FetchStartEventArgs> handler = this.FetchStartHandler;
			if (handler != null)
				handler (this.sender, new FetchStartEventArgs (p0, p1, p2));
		}

		/// <summary>
		/// The end notification carries a Java exception object, which is passed through as is;
		/// nothing is converted to a managed exception or thrown here.
		/// </summary>
		public void TaskEnd (DownloadTask p0, EndCause p1, Java.Lang.Exception p2) {
			EventHandler<ListenerTaksEndEventArgs> handler = this.TaskEndHandler;
			if (handler != null)
				handler (this.sender, new ListenerTaksEndEventArgs (p0, p1, p2));
		}

		public void TaskStart (DownloadTask p0) {
			EventHandler<TaskStartEventArgs> handler = this.TaskStartHandler;
			if (handler != null)
				handler (this.sender, new TaskStartEventArgs (p0));
		}

		/// <summary>
		/// Returns true only when all eleven handler fields are null, so one handler attached to
		/// any callback makes it false. Any new handler field must also be added to this chain, or
		/// this check will ignore it. A null value throws NullReferenceException because value is
		/// dereferenced without a check.
		/// </summary>
		internal static bool __IsEmpty (IDownloadListenerImplementor value) {
			return value.ConnectEndHandler == null
				&& value.ConnectStartHandler == null
				&& value.ConnectTrialEndHandler == null
				&& value.ConnectTrialStartHandler == null
				&& value.DownloadFromBeginningHandler == null
				&& value.DownloadFromBreakpointHandler == null
				&& value.FetchEndHandler == null
				&& value.FetchProgressHandler == null
				&& value.FetchStartHandler == null
				&& value.TaskEndHandler == null
				&& value.TaskStartHandler == null;
		}
	}

	/// <summary>
	/// Holds the four ConnectEnd arguments in received order; the setters are private, so the
	/// values are fixed once the constructor has run.
	/// </summary>
	public class ConnectEndEventArgs : EventArgs
	{
		public ConnectEndEventArgs (DownloadTask p0, int p1, int p2, IDictionary<string, IList<string>> p3)
		{
			P0 = p0;
			P1 = p1;
			P2 = p2;
			P3 = p3;
		}

		public DownloadTask P0 { get; private set; }
		public int P1 { get; private set; }
		public int P2 { get; private set; }
		public IDictionary<string, IList<string>> P3 { get; private set; }
	}

	public class ConnectStartEventArgs : EventArgs
	{
		public ConnectStartEventArgs (DownloadTask p0, int p1, IDictionary<string, IList<string>> p2)
		{
			P0 = p0;
			P1 = p1;
			P2 = p2;
		}

		public DownloadTask P0 { get; private set; }
		public int P1 { get; private set; }
		public IDictionary<string, IList<string>> P2 { get; private set; }
	}

	public class ConnectTrialEndEventArgs : EventArgs
	{
		public ConnectTrialEndEventArgs (DownloadTask p0, int p1, IDictionary<string, IList<string>> p2)
		{
			P0 = p0;
			P1 = p1;
			P2 = p2;
		}

		public DownloadTask P0 { get; private set; }
		public int P1 { get; private set; }
		public IDictionary<string, IList<string>> P2 { get; private set; }
	}

	public class ConnectTrialStartEventArgs : EventArgs
	{
		public ConnectTrialStartEventArgs (DownloadTask p0, IDictionary<string, IList<string>> p1)
		{
			P0 = p0;
			P1 = p1;
		}

		public DownloadTask P0 { get; private set; }
		public IDictionary<string, IList<string>> P1 { get; private set; }
	}

	/// <summary>
	/// Pairs the task with its BreakpointInfo and a ResumeFailedCause, stored as P0, P1 and P2 in
	/// that order.
	/// </summary>
	public class DownloadFromBeginningEventArgs : EventArgs
	{
		public DownloadFromBeginningEventArgs (DownloadTask p0, BreakpointInfo p1, ResumeFailedCause p2)
		{
			P0 = p0;
			P1 = p1;
			P2 = p2;
		}

		public DownloadTask P0 { get; private set; }
		public BreakpointInfo P1 { get; private set; }
		public ResumeFailedCause P2 { get; private set; }
	}

	public class DownloadFromBreakpointEventArgs : EventArgs
	{
		public DownloadFromBreakpointEventArgs (DownloadTask p0, BreakpointInfo p1)
		{
			P0 = p0;
			P1 = p1;
		}

		public DownloadTask P0 { get; private set; }
		public BreakpointInfo P1 { get; private set; }
	}

	/// <summary>
	/// FetchStart, FetchProgress and FetchEnd each have their own class with the same task, int,
	/// long shape, so a handler typed for one cannot be attached to another.
	/// </summary>
	public class FetchEndEventArgs : EventArgs
	{
		public FetchEndEventArgs (DownloadTask p0, int p1, long p2)
		{
			P0 = p0;
			P1 = p1;
			P2 = p2;
		}

		public DownloadTask P0 { get; private set; }
		public int P1 { get; private set; }
		public long P2 { get; private set; }
	}

	public class FetchProgressEventArgs : EventArgs
	{
		public FetchProgressEventArgs (DownloadTask p0, int p1, long p2)
		{
			P0 = p0;
			P1 = p1;
			P2 = p2;
		}

		public DownloadTask P0 { get; private set; }
		public int P1 { get; private set; }
		public long P2 { get; private set; }
	}

	public class FetchStartEventArgs : EventArgs
	{
		public FetchStartEventArgs (DownloadTask p0, int p1, long p2)
		{
			P0 = p0;
			P1 = p1;
			P2 = p2;
		}

		public DownloadTask P0 { get; private set; }
		public int P1 { get; private set; }
		public long P2 { get; private set; }
	}

	/// <summary>
	/// Used by TaskEnd; P2 holds the Java exception object exactly as it was received.
	/// </summary>
	public class ListenerTaksEndEventArgs : EventArgs
	{
		public ListenerTaksEndEventArgs (DownloadTask p0, EndCause p1, Java.Lang.Exception p2)
		{
			P0 = p0;
			P1 = p1;
			P2 = p2;
		}

		public DownloadTask P0 { get; private set; }
		public EndCause P1 { get; private set; }
		public Java.Lang.Exception P2 { get; private set; }
	}

	/// <summary>
	/// Carries only the task, because TaskStart receives no other argument.
	/// </summary>
	public class TaskStartEventArgs : EventArgs
	{
		public TaskStartEventArgs (DownloadTask p0)
		{
			P0 = p0;
		}

		public DownloadTask P0 { get; private set; }
	}
}
