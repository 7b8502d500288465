/*
 * Wraps the Java class com/fennenor/okdownload/core/download/BreakpointLocalCheck so managed code
 * can create and query it through JNI. The public constructor builds the Java object from a
 * DownloadTask, a BreakpointInfo and a long. Each property and Check forward to the Java method
 * named in their Register attribute, using the static _members table. Calls in the other direction
 * go through the n_ methods and their Get...Handler factories: when Java invokes one of these
 * methods on an object whose managed type overrides it, the handler finds the managed peer and
 * calls the virtual member. Nothing is cached on the managed side, so every read crosses into Java
 * again.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fennenor.Okdownload.Core.Download
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='BreakpointLocalCheck']"
	[global::Android.Runtime.Register("com/fennenor/okdownload/core/download/BreakpointLocalCheck", DoNotGenerateAcw=true)]
	public class BreakpointLocalCheck : global::Java.Lang.Object
	{

		/// <summary>
		/// Returns the JNI class handle held by _members. It hides the inherited class_ref so that
		/// code in this assembly gets this Java class rather than java.lang.Object.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the runtime this class's member table, so instance calls resolve against
		/// BreakpointLocalCheck's Java methods rather than those of a base class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this names the class the runtime compares an instance
		/// against when deciding how to dispatch calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference. The transfer value says whether this peer takes
		/// ownership of that reference or only borrows it.
		/// </summary>
		protected BreakpointLocalCheck (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='BreakpointLocalCheck']/constructor[@name='BreakpointLocalCheck' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='com.fennenor.okdownload.core.breakpoint.BreakpointInfo'] and parameter[3][@type='long']]"
		[Register (".ctor", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;J)V", "")]
		public unsafe BreakpointLocalCheck (global::Com.Fennenor.Okdownload.DownloadTask p0, global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p1, long p2) : base (
			IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already bound to this peer. Running the
			// Java constructor again would create a second, orphaned object, so the constructor
			// returns early.
			if (Handle != IntPtr.Zero) {
				return;
			}

			// JNI constructor signature: a DownloadTask, a BreakpointInfo and a long (J),
			// returning void (V).
			const string __id = "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;J)V";
			// Three argument slots on the stack. They are valid only for the duration of this
			// constructor.
			var __args = stackalloc JniArgumentValue [3];
			// A null managed argument is passed to Java as a null reference (IntPtr.Zero) rather
			// than being rejected here.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// The long is passed unchanged as a 64-bit Java long.
			__args [2] = new JniArgumentValue (p2);
			// Passing GetType() lets a subclass's runtime type, not only BreakpointLocalCheck,
			// decide which Java class is allocated.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			// Binds the new local reference to this peer before the Java constructor runs, so
			// FinishCreateInstance has an instance to call it on.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			// Keeps p0 and p1 reachable until the Java constructor has finished, so the handles
			// copied into __args still refer to live objects.
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
		}

		/// <summary>
		/// Static delegate shared by all instances. It is built on the first request and reused
		/// after that.
		/// </summary>
		static Delegate cb_getCauseOrThrow;
#pragma warning disable 0169
		/// <summary>
		/// Named in CauseOrThrow's Register attribute. The runtime calls it to obtain the native
		/// callback for getCauseOrThrow.
		/// </summary>
		static Delegate GetGetCauseOrThrowHandler ()
		{
			if (cb_getCauseOrThrow == null)
				cb_getCauseOrThrow = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCauseOrThrow);
			return cb_getCauseOrThrow;
		}

		/// <summary>
		/// Handles a call from Java: it looks up the managed peer without taking ownership of
		/// native__this, reads the virtual property, and returns the result to Java as a new local
		/// reference.
		/// </summary>
		static IntPtr n_GetCauseOrThrow (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Fennenor.Okdownload.Core.Download.BreakpointLocalCheck __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.BreakpointLocalCheck> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CauseOrThrow);
		}
#pragma warning restore 0169

		/// <java-name>
		/// getCauseOrThrow
		/// </java-name>
		public virtual unsafe global::Com.Fennenor.Okdownload.Core.Cause.ResumeFailedCause CauseOrThrow {
			[global::Android.Runtime.Register ("getCauseOrThrow", "()Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;", "GetGetCauseOrThrowHandler")]
			get {
				const string __id = "getCauseOrThrow.()Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;";
				// The returned local reference is handed to GetObject with TransferLocalRef, so
				// the wrapper owns and releases it. A Java null becomes a managed null.
				return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Cause.ResumeFailedCause> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_isDirty;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds the Java-to-managed callback for isDirty. The bool return crosses JNI
		/// directly and needs no reference conversion.
		/// </summary>
		static Delegate GetIsDirtyHandler ()
		{
			if (cb_isDirty == null)
				cb_isDirty = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsDirty);
			return cb_isDirty;
		}

		static bool n_IsDirty (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Fennenor.Okdownload.Core.Download.BreakpointLocalCheck __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.BreakpointLocalCheck> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsDirty;
		}
#pragma warning restore 0169

		/// <java-name>
		/// isDirty
		/// </java-name>
		public virtual unsafe bool IsDirty {
			[global::Android.Runtime.Register ("isDirty", "()Z", "GetIsDirtyHandler")]
			get {
				const string __id = "isDirty.()Z";
				// Asks Java for the flag on every read. The value is not stored here.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		static Delegate cb_isFileExistToResume;
#pragma warning disable 0169
		/// <summary>
		/// Callback factory for isFileExistToResume. It follows the same create-once pattern as the
		/// other handlers.
		/// </summary>
		static Delegate GetIsFileExistToResumeHandler ()
		{
			if (cb_isFileExistToResume == null)
				cb_isFileExistToResume = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsFileExistToResume);
			return cb_isFileExistToResume;
		}

		static bool n_IsFileExistToResume (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Fennenor.Okdownload.Core.Download.BreakpointLocalCheck __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.BreakpointLocalCheck> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsFileExistToResume;
		}
#pragma warning restore 0169

		/// <java-name>
		/// isFileExistToResume
		/// </java-name>
		public virtual unsafe bool IsFileExistToResume {
			[global::Android.Runtime.Register ("isFileExistToResume", "()Z", "GetIsFileExistToResumeHandler")]
			get {
				const string __id = "isFileExistToResume.()Z";
				// Forwards to Java isFileExistToResume() and returns its boolean result as is.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		static Delegate cb_isInfoRightToResume;
#pragma warning disable 0169
		/// <summary>
		/// Callback factory for isInfoRightToResume.
		/// </summary>
		static Delegate GetIsInfoRightToResumeHandler ()
		{
			if (cb_isInfoRightToResume == null)
				cb_isInfoRightToResume = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsInfoRightToResume);
			return cb_isInfoRightToResume;
		}

		static bool n_IsInfoRightToResume (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Fennenor.Okdownload.Core.Download.BreakpointLocalCheck __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.BreakpointLocalCheck> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsInfoRightToResume;
		}
#pragma warning restore 0169

		/// <java-name>
		/// isInfoRightToResume
		/// </java-name>
		public virtual unsafe bool IsInfoRightToResume {
			[global::Android.Runtime.Register ("isInfoRightToResume", "()Z", "GetIsInfoRightToResumeHandler")]
			get {
				const string __id = "isInfoRightToResume.()Z";
				// Forwards to Java isInfoRightToResume(). There is no managed-side logic.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		static Delegate cb_isOutputStreamSupportResume;
#pragma warning disable 0169
		/// <summary>
		/// Callback factory for isOutputStreamSupportResume.
		/// </summary>
		static Delegate GetIsOutputStreamSupportResumeHandler ()
		{
			if (cb_isOutputStreamSupportResume == null)
				cb_isOutputStreamSupportResume = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsOutputStreamSupportResume);
			return cb_isOutputStreamSupportResume;
		}

		static bool n_IsOutputStreamSupportResume (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Fennenor.Okdownload.Core.Download.BreakpointLocalCheck __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.BreakpointLocalCheck> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsOutputStreamSupportResume;
		}
#pragma warning restore 0169

		/// <java-name>
		/// isOutputStreamSupportResume
		/// </java-name>
		public virtual unsafe bool IsOutputStreamSupportResume {
			[global::Android.Runtime.Register ("isOutputStreamSupportResume", "()Z", "GetIsOutputStreamSupportResumeHandler")]
			get {
				const string __id = "isOutputStreamSupportResume.()Z";
				// Forwards to Java isOutputStreamSupportResume().
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		static Delegate cb_check;
#pragma warning disable 0169
		/// <summary>
		/// Callback factory for check. It is typed as an Action because the Java method returns
		/// void.
		/// </summary>
		static Delegate GetCheckHandler ()
		{
			if (cb_check == null)
				cb_check = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Check);
			return cb_check;
		}

		static void n_Check (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Fennenor.Okdownload.Core.Download.BreakpointLocalCheck __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.BreakpointLocalCheck> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Check ();
		}
#pragma warning restore 0169

		/// <java-name>
		/// check
		/// </java-name>
		[global::Android.Runtime.Register ("check", "()V", "GetCheckHandler")]
		public virtual unsafe void Check ()
		{
			// Invokes Java check() with no arguments. Nothing is returned to managed code, and the
			// call dispatches virtually, so an override runs if one exists.
			const string __id = "check.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Static table keyed by the Java class name. The constructor, every property and class_ref
		/// resolve their JNI IDs through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/download/BreakpointLocalCheck", typeof (BreakpointLocalCheck));
	}
}
