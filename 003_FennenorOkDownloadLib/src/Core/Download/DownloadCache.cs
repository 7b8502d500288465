/*
 * Exposes a Java download-state class to .NET so managed code can read its flags and report
 * download failures. Each public member builds a JNI call from a "name.signature" key and runs it
 * through the shared `_members` table against the wrapped Java object. Calls can also go the other
 * way: each `Register` attribute names a `Get…Handler` method, and that method gives Java a
 * delegate to a static `n_…` method. The `n_…` method finds the managed wrapper for the Java
 * object and calls the matching virtual member, so a managed subclass can override the Java
 * behaviour.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Fennenor.OkDownloadLib.Core.Download {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadCache']"
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/download/DownloadCache", DoNotGenerateAcw=true)]
	public partial class DownloadCache : global::Java.Lang.Object {

		/// <summary>
		/// Cached delegates, one for each Java-callable member. Each is filled the first time its
		/// handler is requested and then reused.
		/// </summary>
		private static Delegate cb_isInterrupt;
		private static Delegate cb_isPreAllocateFailed;
		private static Delegate cb_isUserCanceled;
		private static Delegate cb_catchException_Ljava_io_IOException_;
		private static Delegate cb_setFileBusyAfterRun;
		private static Delegate cb_setPreAllocateFailed_Ljava_io_IOException_;
		private static Delegate cb_setPreconditionFailed_Ljava_io_IOException_;
		private static Delegate cb_setServerCanceled_Ljava_io_IOException_;
		private static Delegate cb_setUnknownError_Ljava_io_IOException_;
		#pragma warning disable 1591

		/// <summary>
		/// Handle of the Java class object, taken from the peer table. `new` hides the base class's
		/// value, so code in this type resolves to its own Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base binding machinery this class's member table, so method lookups are made
		/// against this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The Java class and managed type below are used by the binding runtime to tell whether
		/// `this` is exactly this wrapper type or a managed subclass. That choice decides between a
		/// virtual and a non-virtual JNI call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists. `transfer` says whether this wrapper takes
		/// ownership of the JNI reference it is given.
		/// </summary>
		protected DownloadCache (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Creates the Java-facing delegate for `isInterrupt` on first request and returns the
		/// cached one after that.
		/// </summary>
		static Delegate GetIsInterruptHandler ()
		{
			if (cb_isInterrupt == null)
				cb_isInterrupt = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsInterrupt);
			return cb_isInterrupt;
		}

		/// <summary>
		/// Entry point used when Java calls `isInterrupt`. It looks up the managed wrapper without
		/// taking ownership of the handle and returns the virtual property, so a managed override's
		/// answer reaches Java.
		/// </summary>
		static bool n_IsInterrupt (IntPtr jnienv, IntPtr native__this)
		{
			global::Fennenor.OkDownloadLib.Core.Download.DownloadCache __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Download.DownloadCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsInterrupt;
		}
		/// <summary>
		/// Same lazy caching as the other handlers, here for `isPreAllocateFailed`.
		/// </summary>
		static Delegate GetIsPreAllocateFailedHandler ()
		{
			if (cb_isPreAllocateFailed == null)
				cb_isPreAllocateFailed = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsPreAllocateFailed);
			return cb_isPreAllocateFailed;
		}

		/// <summary>
		/// Java-to-managed bridge: the boolean Java receives is whatever the `IsPreAllocateFailed`
		/// property returns.
		/// </summary>
		static bool n_IsPreAllocateFailed (IntPtr jnienv, IntPtr native__this)
		{
			global::Fennenor.OkDownloadLib.Core.Download.DownloadCache __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Download.DownloadCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsPreAllocateFailed;
		}
		static Delegate GetIsUserCanceledHandler ()
		{
			if (cb_isUserCanceled == null)
				cb_isUserCanceled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsUserCanceled);
			return cb_isUserCanceled;
		}

		/// <summary>
		/// Java-to-managed bridge for `isUserCanceled`, returning the virtual property's value.
		/// </summary>
		static bool n_IsUserCanceled (IntPtr jnienv, IntPtr native__this)
		{
			global::Fennenor.OkDownloadLib.Core.Download.DownloadCache __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Download.DownloadCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsUserCanceled;
		}
		static Delegate GetCatchException_Ljava_io_IOException_Handler ()
		{
			if (cb_catchException_Ljava_io_IOException_ == null)
				cb_catchException_Ljava_io_IOException_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_CatchException_Ljava_io_IOException_);
			return cb_catchException_Ljava_io_IOException_;
		}

		/// <summary>
		/// Both the receiver and the exception arrive as raw JNI handles. Each is turned into its
		/// managed wrapper before the virtual `CatchException` runs.
		/// </summary>
		static void n_CatchException_Ljava_io_IOException_ (IntPtr jnienv, IntPtr native__this, IntPtr native_e)
		{
			global::Fennenor.OkDownloadLib.Core.Download.DownloadCache __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Download.DownloadCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// `DoNotTransfer` leaves the Java reference owned by the caller, so wrapping the
			// exception here does not release it.
			global::Java.IO.IOException e = global::Java.Lang.Object.GetObject<global::Java.IO.IOException> (native_e, JniHandleOwnership.DoNotTransfer);
			__this.CatchException (e);
		}
		static Delegate GetSetFileBusyAfterRunHandler ()
		{
			if (cb_setFileBusyAfterRun == null)
				cb_setFileBusyAfterRun = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SetFileBusyAfterRun);
			return cb_setFileBusyAfterRun;
		}

		/// <summary>
		/// Takes no arguments beyond the receiver, so it only resolves `this` and forwards the
		/// call.
		/// </summary>
		static void n_SetFileBusyAfterRun (IntPtr jnienv, IntPtr native__this)
		{
			global::Fennenor.OkDownloadLib.Core.Download.DownloadCache __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Download.DownloadCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetFileBusyAfterRun ();
		}
		static Delegate GetSetPreAllocateFailed_Ljava_io_IOException_Handler ()
		{
			if (cb_setPreAllocateFailed_Ljava_io_IOException_ == null)
				cb_setPreAllocateFailed_Ljava_io_IOException_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPreAllocateFailed_Ljava_io_IOException_);
			return cb_setPreAllocateFailed_Ljava_io_IOException_;
		}

		/// <summary>
		/// Converts the Java `IOException` argument and forwards it to the managed
		/// `SetPreAllocateFailed`.
		/// </summary>
		static void n_SetPreAllocateFailed_Ljava_io_IOException_ (IntPtr jnienv, IntPtr native__this, IntPtr native_realCause)
		{
			global::Fennenor.OkDownloadLib.Core.Download.DownloadCache __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Download.DownloadCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.IO.IOException realCause = global::Java.Lang.Object.GetObject<global::Java.IO.IOException> (native_realCause, JniHandleOwnership.DoNotTransfer);
			__this.SetPreAllocateFailed (realCause);
		}
		static Delegate GetSetPreconditionFailed_Ljava_io_IOException_Handler ()
		{
			if (cb_setPreconditionFailed_Ljava_io_IOException_ == null)
				cb_setPreconditionFailed_Ljava_io_IOException_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPreconditionFailed_Ljava_io_IOException_);
			return cb_setPreconditionFailed_Ljava_io_IOException_;
		}

		/// <summary>
		/// Same handle-to-wrapper conversion, forwarded to `SetPreconditionFailed`.
		/// </summary>
		static void n_SetPreconditionFailed_Ljava_io_IOException_ (IntPtr jnienv, IntPtr native__this, IntPtr native_realCause)
		{
			global::Fennenor.OkDownloadLib.Core.Download.DownloadCache __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Download.DownloadCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.IO.IOException realCause = global::Java.Lang.Object.GetObject<global::Java.IO.IOException> (native_realCause, JniHandleOwnership.DoNotTransfer);
			__this.SetPreconditionFailed (realCause);
		}
		static Delegate GetSetServerCanceled_Ljava_io_IOException_Handler ()
		{
			if (cb_setServerCanceled_Ljava_io_IOException_ == null)
				cb_setServerCanceled_Ljava_io_IOException_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetServerCanceled_Ljava_io_IOException_);
			return cb_setServerCanceled_Ljava_io_IOException_;
		}

		/// <summary>
		/// Same conversion, forwarded to `SetServerCanceled`.
		/// </summary>
		static void n_SetServerCanceled_Ljava_io_IOException_ (IntPtr jnienv, IntPtr native__this, IntPtr native_realCause)
		{
			global::Fennenor.OkDownloadLib.Core.Download.DownloadCache __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Download.DownloadCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.IO.IOException realCause = global::Java.Lang.Object.GetObject<global::Java.IO.IOException> (native_realCause, JniHandleOwnership.DoNotTransfer);
			__this.SetServerCanceled (realCause);
		}
		static Delegate GetSetUnknownError_Ljava_io_IOException_Handler ()
		{
			if (cb_setUnknownError_Ljava_io_IOException_ == null)
				cb_setUnknownError_Ljava_io_IOException_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetUnknownError_Ljava_io_IOException_);
			return cb_setUnknownError_Ljava_io_IOException_;
		}

		/// <summary>
		/// Same conversion, forwarded to `SetUnknownError`.
		/// </summary>
		static void n_SetUnknownError_Ljava_io_IOException_ (IntPtr jnienv, IntPtr native__this, IntPtr native_realCause)
		{
			global::Fennenor.OkDownloadLib.Core.Download.DownloadCache __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Download.DownloadCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.IO.IOException realCause = global::Java.Lang.Object.GetObject<global::Java.IO.IOException> (native_realCause, JniHandleOwnership.DoNotTransfer);
			__this.SetUnknownError (realCause);
		}
		#pragma warning restore 1591

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadCache']/method[@name='isInterrupt' and count(parameter)=0]"
		public virtual unsafe bool IsInterrupt {
			// Ties the getter to Java `isInterrupt` with JNI signature `()Z` (no arguments,
			// returns boolean). It also names the handler Java uses to reach overrides.
			[Register ("isInterrupt", "()Z", "GetIsInterruptHandler")]
			get {
				// The "name.signature" key the member table uses to look up and cache the Java
				// method ID.
				const string __id = "isInterrupt.()Z";
			try {
				// Passes null for the arguments because the Java method takes none. The boolean
				// comes straight from the Java call.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			} finally {
			}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadCache']/method[@name='isPreAllocateFailed' and count(parameter)=0]"
		public virtual unsafe bool IsPreAllocateFailed {
			[Register ("isPreAllocateFailed", "()Z", "GetIsPreAllocateFailedHandler")]
			get {
				const string __id = "isPreAllocateFailed.()Z";
			try {
				// Same no-argument boolean call, made against `isPreAllocateFailed`.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			} finally {
			}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadCache']/method[@name='isUserCanceled' and count(parameter)=0]"
		public virtual unsafe bool IsUserCanceled {
			[Register ("isUserCanceled", "()Z", "GetIsUserCanceledHandler")]
			get {
				const string __id = "isUserCanceled.()Z";
			try {
				// Same no-argument boolean call, made against `isUserCanceled`.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			} finally {
			}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadCache']/method[@name='catchException' and count(parameter)=1 and parameter[1][@type='java.io.IOException']]"
		[Register ("catchException", "(Ljava/io/IOException;)V", "GetCatchException_Ljava_io_IOException_Handler")]
		public virtual unsafe void CatchException (global::Java.IO.IOException e)
		{
			// Signature `(Ljava/io/IOException;)V`: one IOException argument and no return value.
			const string __id = "catchException.(Ljava/io/IOException;)V";
			// A one-slot argument array on the stack. It holds the single JNI argument and goes
			// away when the method returns.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A managed null becomes `IntPtr.Zero`, so Java receives null. Otherwise the exception
			// is cast to `Throwable` to reach its JNI handle.
			__args [0] = new JniArgumentValue ((e == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) e).Handle);
			// Calls Java virtually, or non-virtually when `this` is a managed subclass, which
			// keeps a `base` call from coming back into the override.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadCache']/method[@name='setFileBusyAfterRun' and count(parameter)=0]"
		[Register ("setFileBusyAfterRun", "()V", "GetSetFileBusyAfterRunHandler")]
		public virtual unsafe void SetFileBusyAfterRun ()
		{
			// Signature `()V`: no arguments and no result, so null is passed as the argument
			// pointer.
			const string __id = "setFileBusyAfterRun.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadCache']/method[@name='setPreAllocateFailed' and count(parameter)=1 and parameter[1][@type='java.io.IOException']]"
		[Register ("setPreAllocateFailed", "(Ljava/io/IOException;)V", "GetSetPreAllocateFailed_Ljava_io_IOException_Handler")]
		public virtual unsafe void SetPreAllocateFailed (global::Java.IO.IOException realCause)
		{
			// Builds its argument the same way as `CatchException`. A null `realCause` reaches
			// Java as null.
			const string __id = "setPreAllocateFailed.(Ljava/io/IOException;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// `realCause` is passed as a raw handle, so the managed wrapper must stay alive until
			// the call returns, which it does here as a parameter.
			__args [0] = new JniArgumentValue ((realCause == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) realCause).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadCache']/method[@name='setPreconditionFailed' and count(parameter)=1 and parameter[1][@type='java.io.IOException']]"
		[Register ("setPreconditionFailed", "(Ljava/io/IOException;)V", "GetSetPreconditionFailed_Ljava_io_IOException_Handler")]
		public virtual unsafe void SetPreconditionFailed (global::Java.IO.IOException realCause)
		{
			// Marshals its argument in the same one-slot pattern, for `setPreconditionFailed`.
			const string __id = "setPreconditionFailed.(Ljava/io/IOException;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((realCause == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) realCause).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadCache']/method[@name='setServerCanceled' and count(parameter)=1 and parameter[1][@type='java.io.IOException']]"
		[Register ("setServerCanceled", "(Ljava/io/IOException;)V", "GetSetServerCanceled_Ljava_io_IOException_Handler")]
		public virtual unsafe void SetServerCanceled (global::Java.IO.IOException realCause)
		{
			// Marshals its argument in the same one-slot pattern, for `setServerCanceled`.
			const string __id = "setServerCanceled.(Ljava/io/IOException;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((realCause == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) realCause).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadCache']/method[@name='setUnknownError' and count(parameter)=1 and parameter[1][@type='java.io.IOException']]"
		[Register ("setUnknownError", "(Ljava/io/IOException;)V", "GetSetUnknownError_Ljava_io_IOException_Handler")]
		public virtual unsafe void SetUnknownError (global::Java.IO.IOException realCause)
		{
			// Marshals its argument in the same one-slot pattern, for `setUnknownError`.
			const string __id = "setUnknownError.(Ljava/io/IOException;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((realCause == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) realCause).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Maps the JNI class name to this managed type and holds the cached class and method IDs
		/// that every call above uses. As a static initializer it is set before any member of the
		/// type runs, even though it is declared last.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/download/DownloadCache", typeof (DownloadCache));
	}
}
