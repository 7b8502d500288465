/*
 * Lets C# code call two Java classes through JNI, and lets Java call back into C# overrides. Each
 * public member forwards to the Java method or field named in its "name.signature" string through
 * the shared static _members descriptor, packing object arguments into a stack buffer and keeping
 * their wrappers alive until the call returns. In the other direction, Java calls the static n_
 * callbacks through delegates that the Get...Handler methods build once and cache in the cb_
 * fields. Each callback finds the managed wrapper for the Java this and calls its virtual member,
 * so an override in a C# subclass supplies the result. DownloadCall also reads and writes two Java
 * instance fields directly and has a static factory, Create.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fennenor.Okdownload.Core.Download {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadCache']"
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/download/DownloadCache", DoNotGenerateAcw=true)]
	public partial class DownloadCache : global::Java.Lang.Object {


		/// <summary>
		/// Cached marshaling delegates, one per Java method that Java can call back into. Each
		/// stays null until its Get...Handler runs, and after that it holds the same delegate for
		/// the life of the process.
		/// </summary>
		static global::System.Delegate cb_isInterrupt;
		static global::System.Delegate cb_isPreAllocateFailed;
		static global::System.Delegate cb_isUserCanceled;
		static global::System.Delegate cb_catchException_Ljava_io_IOException_;
		static global::System.Delegate cb_setFileBusyAfterRun;
		static global::System.Delegate cb_setPreAllocateFailed_Ljava_io_IOException_;
		static global::System.Delegate cb_setPreconditionFailed_Ljava_io_IOException_;
		static global::System.Delegate cb_setServerCanceled_Ljava_io_IOException_;
		static global::System.Delegate cb_setUnknownError_Ljava_io_IOException_;

		/// <summary>
		/// Hides the inherited class_ref with the JNI class handle for DownloadCache, taken from
		/// the shared _members descriptor instead of being looked up again.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this class's own descriptor makes member calls made through the base
		/// Java.Lang.Object resolve against the DownloadCache Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base object which Java class and managed type
		/// this wrapper binds to. An instance whose runtime type differs from them is a managed
		/// subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object. The transfer argument says whether this wrapper takes
		/// over the passed JNI reference and later releases it, or leaves that reference to the
		/// caller.
		/// </summary>
		protected DownloadCache (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The Register connector on IsInterrupt names this method. The runtime uses the delegate
		/// it returns as the native body of isInterrupt when a managed subclass is registered with
		/// Java.
		/// </summary>
		static Delegate GetIsInterruptHandler ()
		{
			// On the first call this builds the wrapper delegate around n_IsInterrupt. Later calls
			// skip the build and return the cached field.
			if (cb_isInterrupt == null)
				cb_isInterrupt = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsInterrupt);
			return cb_isInterrupt;
		}

		/// <summary>
		/// Entry point from Java. It finds or creates the managed wrapper for the Java this without
		/// taking ownership of the caller's reference, then reads the virtual property, so a
		/// subclass override answers.
		/// </summary>
		static bool n_IsInterrupt (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Fennenor.Okdownload.Core.Download.DownloadCache __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsInterrupt;
		}

		/// <summary>
		/// Calls Java isInterrupt through the descriptor. The call is virtual when this object's
		/// type is DownloadCache itself. For a managed subclass it is non-virtual on the Java
		/// DownloadCache implementation, so an override that calls base does not loop back into
		/// itself.
		/// </summary>
		public unsafe virtual bool IsInterrupt {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadCache']/method[@name='isInterrupt' and count(parameter)=0]"
			[Register ("isInterrupt", "()Z", "GetIsInterruptHandler")]
			get {
				// The id has the form name.signature. Here ()Z means no parameters and a boolean
				// result.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isInterrupt.()Z", this, null);
			}
		}

		static Delegate GetIsPreAllocateFailedHandler ()
		{
			if (cb_isPreAllocateFailed == null)
				cb_isPreAllocateFailed = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsPreAllocateFailed);
			return cb_isPreAllocateFailed;
		}

		static bool n_IsPreAllocateFailed (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Fennenor.Okdownload.Core.Download.DownloadCache __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsPreAllocateFailed;
		}

		/// <summary>
		/// Follows the same pattern as IsInterrupt. Each read calls Java isPreAllocateFailed again,
		/// and nothing is stored on the C# side.
		/// </summary>
		public unsafe virtual bool IsPreAllocateFailed {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadCache']/method[@name='isPreAllocateFailed' and count(parameter)=0]"
			[Register ("isPreAllocateFailed", "()Z", "GetIsPreAllocateFailedHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isPreAllocateFailed.()Z", this, null);
			}
		}

		static Delegate GetIsUserCanceledHandler ()
		{
			if (cb_isUserCanceled == null)
				cb_isUserCanceled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsUserCanceled);
			return cb_isUserCanceled;
		}

		static bool n_IsUserCanceled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Fennenor.Okdownload.Core.Download.DownloadCache __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsUserCanceled;
		}

		/// <summary>
		/// Also fetched from Java on every read, so two reads can differ if Java code changes the
		/// underlying state between them.
		/// </summary>
		public unsafe virtual bool IsUserCanceled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadCache']/method[@name='isUserCanceled' and count(parameter)=0]"
			[Register ("isUserCanceled", "()Z", "GetIsUserCanceledHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isUserCanceled.()Z", this, null);
			}
		}

		static Delegate GetCatchException_Ljava_io_IOException_Handler ()
		{
			if (cb_catchException_Ljava_io_IOException_ == null)
				cb_catchException_Ljava_io_IOException_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_CatchException_Ljava_io_IOException_);
			return cb_catchException_Ljava_io_IOException_;
		}

		/// <summary>
		/// The IOException arrives as a raw handle and is wrapped without taking ownership. A Java
		/// null becomes a null p0 and is passed on to CatchException as null.
		/// </summary>
		static void n_CatchException_Ljava_io_IOException_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Fennenor.Okdownload.Core.Download.DownloadCache __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.IO.IOException p0 = global::Java.Lang.Object.GetObject<global::Java.IO.IOException> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.CatchException (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadCache']/method[@name='catchException' and count(parameter)=1 and parameter[1][@type='java.io.IOException']]"
		[Register ("catchException", "(Ljava/io/IOException;)V", "GetCatchException_Ljava_io_IOException_Handler")]
		public unsafe virtual void CatchException (global::Java.IO.IOException p0)
		{
			// The first call resolves this id to a JNI method ID, and later calls with the same
			// string reuse it.
			const string __id = "catchException.(Ljava/io/IOException;)V";
			try {
				// One argument slot on the stack, matching the single IOException parameter in the
				// signature. The buffer lives only for this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null p0 goes to Java as null. Otherwise the cast to Throwable exposes the
				// wrapper's JNI handle.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the p0 wrapper reachable until Java returns. Without this, the collector
				// could finalize p0 and release its handle while Java still holds the raw pointer
				// copied into __args.
				GC.KeepAlive (p0);
			}
		}

		static Delegate GetSetFileBusyAfterRunHandler ()
		{
			if (cb_setFileBusyAfterRun == null)
				cb_setFileBusyAfterRun = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SetFileBusyAfterRun);
			return cb_setFileBusyAfterRun;
		}

		static void n_SetFileBusyAfterRun (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Fennenor.Okdownload.Core.Download.DownloadCache __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetFileBusyAfterRun ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadCache']/method[@name='setFileBusyAfterRun' and count(parameter)=0]"
		[Register ("setFileBusyAfterRun", "()V", "GetSetFileBusyAfterRunHandler")]
		public unsafe virtual void SetFileBusyAfterRun ()
		{
			// setFileBusyAfterRun takes no arguments, so null replaces the argument buffer and the
			// finally has nothing to keep alive.
			const string __id = "setFileBusyAfterRun.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate GetSetPreAllocateFailed_Ljava_io_IOException_Handler ()
		{
			if (cb_setPreAllocateFailed_Ljava_io_IOException_ == null)
				cb_setPreAllocateFailed_Ljava_io_IOException_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPreAllocateFailed_Ljava_io_IOException_);
			return cb_setPreAllocateFailed_Ljava_io_IOException_;
		}

		/// <summary>
		/// Has the same shape as n_CatchException: wrap this, wrap the exception without ownership,
		/// then call the virtual method so a C# override can handle it.
		/// </summary>
		static void n_SetPreAllocateFailed_Ljava_io_IOException_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Fennenor.Okdownload.Core.Download.DownloadCache __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.IO.IOException p0 = global::Java.Lang.Object.GetObject<global::Java.IO.IOException> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetPreAllocateFailed (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadCache']/method[@name='setPreAllocateFailed' and count(parameter)=1 and parameter[1][@type='java.io.IOException']]"
		[Register ("setPreAllocateFailed", "(Ljava/io/IOException;)V", "GetSetPreAllocateFailed_Ljava_io_IOException_Handler")]
		public unsafe virtual void SetPreAllocateFailed (global::Java.IO.IOException p0)
		{
			// Passes the exception to Java setPreAllocateFailed. Any effect on what
			// IsPreAllocateFailed later reports happens on the Java side, because this wrapper
			// only passes the handle.
			const string __id = "setPreAllocateFailed.(Ljava/io/IOException;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		static Delegate GetSetPreconditionFailed_Ljava_io_IOException_Handler ()
		{
			if (cb_setPreconditionFailed_Ljava_io_IOException_ == null)
				cb_setPreconditionFailed_Ljava_io_IOException_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPreconditionFailed_Ljava_io_IOException_);
			return cb_setPreconditionFailed_Ljava_io_IOException_;
		}

		static void n_SetPreconditionFailed_Ljava_io_IOException_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Fennenor.Okdownload.Core.Download.DownloadCache __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.IO.IOException p0 = global::Java.Lang.Object.GetObject<global::Java.IO.IOException> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetPreconditionFailed (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadCache']/method[@name='setPreconditionFailed' and count(parameter)=1 and parameter[1][@type='java.io.IOException']]"
		[Register ("setPreconditionFailed", "(Ljava/io/IOException;)V", "GetSetPreconditionFailed_Ljava_io_IOException_Handler")]
		public unsafe virtual void SetPreconditionFailed (global::Java.IO.IOException p0)
		{
			// Forwards to Java setPreconditionFailed with the IOException signature. A null
			// exception is passed through as a Java null and is not rejected here.
			const string __id = "setPreconditionFailed.(Ljava/io/IOException;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		static Delegate GetSetServerCanceled_Ljava_io_IOException_Handler ()
		{
			if (cb_setServerCanceled_Ljava_io_IOException_ == null)
				cb_setServerCanceled_Ljava_io_IOException_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetServerCanceled_Ljava_io_IOException_);
			return cb_setServerCanceled_Ljava_io_IOException_;
		}

		static void n_SetServerCanceled_Ljava_io_IOException_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Fennenor.Okdownload.Core.Download.DownloadCache __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.IO.IOException p0 = global::Java.Lang.Object.GetObject<global::Java.IO.IOException> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetServerCanceled (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadCache']/method[@name='setServerCanceled' and count(parameter)=1 and parameter[1][@type='java.io.IOException']]"
		[Register ("setServerCanceled", "(Ljava/io/IOException;)V", "GetSetServerCanceled_Ljava_io_IOException_Handler")]
		public unsafe virtual void SetServerCanceled (global::Java.IO.IOException p0)
		{
			// Forwards to Java setServerCanceled. The argument handling matches
			// SetPreconditionFailed exactly, so the two differ only in the id string.
			const string __id = "setServerCanceled.(Ljava/io/IOException;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		static Delegate GetSetUnknownError_Ljava_io_IOException_Handler ()
		{
			if (cb_setUnknownError_Ljava_io_IOException_ == null)
				cb_setUnknownError_Ljava_io_IOException_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetUnknownError_Ljava_io_IOException_);
			return cb_setUnknownError_Ljava_io_IOException_;
		}

		static void n_SetUnknownError_Ljava_io_IOException_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Fennenor.Okdownload.Core.Download.DownloadCache __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.IO.IOException p0 = global::Java.Lang.Object.GetObject<global::Java.IO.IOException> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetUnknownError (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadCache']/method[@name='setUnknownError' and count(parameter)=1 and parameter[1][@type='java.io.IOException']]"
		[Register ("setUnknownError", "(Ljava/io/IOException;)V", "GetSetUnknownError_Ljava_io_IOException_Handler")]
		public unsafe virtual void SetUnknownError (global::Java.IO.IOException p0)
		{
			// Forwards to Java setUnknownError. As with the other setters, p0 is kept alive in the
			// finally until the Java call has returned.
			const string __id = "setUnknownError.(Ljava/io/IOException;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Descriptor for the Java class com/fennenor/okdownload/core/download/DownloadCache.
		/// Every "name.signature" string in this class is resolved against it at run time, so a
		/// typo there fails only when that member is first called, not at build time.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/download/DownloadCache", typeof (DownloadCache));
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadCall']"
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/download/DownloadCall", DoNotGenerateAcw=true)]
	public class DownloadCall : global::Com.Fennenor.Okdownload.Core.Download.NamedRunnable, global::Java.Lang.IComparable {

		/// <summary>
		/// Cached delegates for the DownloadCall methods that Java can call into. The Get...Handler
		/// methods below fill them on first use.
		/// </summary>
		static global::System.Delegate cb_getFile;
		static global::System.Delegate cb_isCanceled;
		static global::System.Delegate cb_isFinishing;
		static global::System.Delegate cb_cancel;
		/// <summary>
		/// compareTo and equalsTask each take one object argument. For that reason their callbacks
		/// receive a third IntPtr, and their delegates are built from the three-pointer marshal
		/// shapes.
		/// </summary>
		static global::System.Delegate cb_compareTo_Lcom_fennenor_okdownload_core_download_DownloadCall_;
		static global::System.Delegate cb_equalsTask_Lcom_fennenor_okdownload_DownloadTask_;
		static global::System.Delegate cb_execute;
		static global::System.Delegate cb_finished;
		static global::System.Delegate cb_interrupted_Ljava_lang_InterruptedException_;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadCall']/field[@name='asyncExecuted']"
		[Register ("asyncExecuted")]
		public bool AsyncExecuted {
			// Reads the Java boolean field asyncExecuted directly on each access, without running
			// any Java method. In the id, .Z is the JNI type code for boolean.
			get { return _members.InstanceFields.GetBooleanValue ("asyncExecuted.Z", this); }
			// Writes straight into the Java object's field. Nothing is kept on the managed side,
			// so the next get reads the field again.
			set { _members.InstanceFields.SetValue ("asyncExecuted.Z", this, value); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadCall']/field[@name='task']"
		[Register ("task")]
		public global::Com.Fennenor.Okdownload.DownloadTask Task {
			// GetObjectValue returns a new local reference. TransferLocalRef lets the returned
			// wrapper take that reference over and delete it, and a null field yields a null
			// DownloadTask.
			get { return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (_members.InstanceFields.GetObjectValue ("task.Lcom/fennenor/okdownload/DownloadTask;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				// Creates a temporary local reference for value, which is zero when value is null,
				// so that SetValue has a raw reference to store.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("task.Lcom/fennenor/okdownload/DownloadTask;", this, new JniObjectReference (native_value));
				} finally {
					// Deletes the temporary reference even if SetValue throws. The Java field
					// keeps its own reference to the object, so dropping this one leaves the
					// stored task intact.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Hides the inherited class_ref with the JNI class handle held by this class's own
		/// descriptor.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this lets the base object tell a plain DownloadCall wrapper
		/// from a managed subclass of it.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java DownloadCall. Create below obtains its result through this same
		/// wrapping path via GetObject.
		/// </summary>
		protected DownloadCall (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static Delegate GetGetFileHandler ()
		{
			if (cb_getFile == null)
				cb_getFile = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFile);
			return cb_getFile;
		}

		/// <summary>
		/// Converts the managed File returned by the virtual property into a new local JNI
		/// reference, which Java receives as the return value.
		/// </summary>
		static IntPtr n_GetFile (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Fennenor.Okdownload.Core.Download.DownloadCall __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadCall> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.File);
		}

		public unsafe virtual global::Java.IO.File File {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadCall']/method[@name='getFile' and count(parameter)=0]"
			[Register ("getFile", "()Ljava/io/File;", "GetGetFileHandler")]
			get {
				const string __id = "getFile.()Ljava/io/File;";
				try {
					// getFile returns a local reference that the File wrapper takes over. Each
					// read calls getFile in Java again.
					return global::Java.Lang.Object.GetObject<global::Java.IO.File> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate GetIsCanceledHandler ()
		{
			if (cb_isCanceled == null)
				cb_isCanceled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsCanceled);
			return cb_isCanceled;
		}

		/// <summary>
		/// Lets a managed subclass answer isCanceled. Java's call reaches the C# property through
		/// this callback.
		/// </summary>
		static bool n_IsCanceled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Fennenor.Okdownload.Core.Download.DownloadCall __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadCall> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsCanceled;
		}

		public unsafe virtual bool IsCanceled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadCall']/method[@name='isCanceled' and count(parameter)=0]"
			[Register ("isCanceled", "()Z", "GetIsCanceledHandler")]
			get {
				// No arguments and a boolean result. The value comes from the Java method every
				// time it is read.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isCanceled.()Z", this, null);
			}
		}

		static Delegate GetIsFinishingHandler ()
		{
			if (cb_isFinishing == null)
				cb_isFinishing = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsFinishing);
			return cb_isFinishing;
		}

		/// <summary>
		/// Lets a managed subclass answer isFinishing.
		/// </summary>
		static bool n_IsFinishing (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Fennenor.Okdownload.Core.Download.DownloadCall __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadCall> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsFinishing;
		}

		public unsafe virtual bool IsFinishing {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadCall']/method[@name='isFinishing' and count(parameter)=0]"
			[Register ("isFinishing", "()Z", "GetIsFinishingHandler")]
			get {
				// Backed by Java isFinishing on every read, with no managed copy kept.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isFinishing.()Z", this, null);
			}
		}

		static Delegate GetCancelHandler ()
		{
			if (cb_cancel == null)
				cb_cancel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Cancel);
			return cb_cancel;
		}

		/// <summary>
		/// Returns the override's boolean to Java unchanged.
		/// </summary>
		static bool n_Cancel (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Fennenor.Okdownload.Core.Download.DownloadCall __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadCall> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Cancel ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadCall']/method[@name='cancel' and count(parameter)=0]"
		[Register ("cancel", "()Z", "GetCancelHandler")]
		public unsafe virtual bool Cancel ()
		{
			// cancel has signature ()Z, so it takes no arguments. The boolean Java returns is
			// passed to the C# caller as is.
			const string __id = "cancel.()Z";
			try {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate GetCompareTo_Lcom_fennenor_okdownload_core_download_DownloadCall_Handler ()
		{
			if (cb_compareTo_Lcom_fennenor_okdownload_core_download_DownloadCall_ == null)
				cb_compareTo_Lcom_fennenor_okdownload_core_download_DownloadCall_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_CompareTo_Lcom_fennenor_okdownload_core_download_DownloadCall_);
			return cb_compareTo_Lcom_fennenor_okdownload_core_download_DownloadCall_;
		}

		/// <summary>
		/// Wraps the other call as a DownloadCall before comparing. The managed CompareTo takes
		/// Java.Lang.Object, which matches the Java.Lang.IComparable interface this class
		/// implements.
		/// </summary>
		static int n_CompareTo_Lcom_fennenor_okdownload_core_download_DownloadCall_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Fennenor.Okdownload.Core.Download.DownloadCall __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadCall> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.Core.Download.DownloadCall p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadCall> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.CompareTo (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadCall']/method[@name='compareTo' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.core.download.DownloadCall']]"
		[Register ("compareTo", "(Lcom/fennenor/okdownload/core/download/DownloadCall;)I", "GetCompareTo_Lcom_fennenor_okdownload_core_download_DownloadCall_Handler")]
		public unsafe virtual int CompareTo (global::Java.Lang.Object p0)
		{
			// Java declares the parameter as DownloadCall, so the handle passed must refer to a
			// Java DownloadCall. The int result follows Java compareTo order: negative, zero or
			// positive.
			const string __id = "compareTo.(Lcom/fennenor/okdownload/core/download/DownloadCall;)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadCall']/method[@name='create' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='boolean'] and parameter[3][@type='com.fennenor.okdownload.core.breakpoint.DownloadStore']]"
		[Register ("create", "(Lcom/fennenor/okdownload/DownloadTask;ZLcom/fennenor/okdownload/core/breakpoint/DownloadStore;)Lcom/fennenor/okdownload/core/download/DownloadCall;", "")]
		public static unsafe global::Com.Fennenor.Okdownload.Core.Download.DownloadCall Create (global::Com.Fennenor.Okdownload.DownloadTask p0, bool p1, global::Com.Fennenor.Okdownload.Core.Breakpoint.IDownloadStore p2)
		{
			// Static factory that builds a Java DownloadCall from a task, a boolean and a store.
			// It needs no instance and calls through StaticMethods.
			const string __id = "create.(Lcom/fennenor/okdownload/DownloadTask;ZLcom/fennenor/okdownload/core/breakpoint/DownloadStore;)Lcom/fennenor/okdownload/core/download/DownloadCall;";
			try {
				// Three slots in signature order: task, flag, store. Reordering them would pass
				// mismatched types to the Java method.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The boolean goes by value as a JNI jboolean, so unlike the two object arguments
				// it needs no handle or keep-alive.
				__args [1] = new JniArgumentValue (p1);
				// p2 is typed as an interface, so it is cast to Java.Lang.Object to reach its
				// handle. An implementation that does not derive from Java.Lang.Object makes this
				// cast throw InvalidCastException.
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// TransferLocalRef hands the returned local reference to the new wrapper. A Java
				// null result yields null.
				return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadCall> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both object arguments stay reachable until the static call returns, so their
				// handles in __args remain valid.
				GC.KeepAlive (p0);
				GC.KeepAlive (p2);
			}
		}

		static Delegate GetEqualsTask_Lcom_fennenor_okdownload_DownloadTask_Handler ()
		{
			if (cb_equalsTask_Lcom_fennenor_okdownload_DownloadTask_ == null)
				cb_equalsTask_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_EqualsTask_Lcom_fennenor_okdownload_DownloadTask_);
			return cb_equalsTask_Lcom_fennenor_okdownload_DownloadTask_;
		}

		/// <summary>
		/// Wraps the Java task argument without ownership and lets the virtual EqualsTask, or a
		/// subclass override of it, decide the boolean.
		/// </summary>
		static bool n_EqualsTask_Lcom_fennenor_okdownload_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Fennenor.Okdownload.Core.Download.DownloadCall __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadCall> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.EqualsTask (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadCall']/method[@name='equalsTask' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.DownloadTask']]"
		[Register ("equalsTask", "(Lcom/fennenor/okdownload/DownloadTask;)Z", "GetEqualsTask_Lcom_fennenor_okdownload_DownloadTask_Handler")]
		public unsafe virtual bool EqualsTask (global::Com.Fennenor.Okdownload.DownloadTask p0)
		{
			// Passes one DownloadTask handle, or null, and returns Java's boolean answer
			// unchanged.
			const string __id = "equalsTask.(Lcom/fennenor/okdownload/DownloadTask;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				GC.KeepAlive (p0);
			}
		}

		static Delegate GetExecuteHandler ()
		{
			if (cb_execute == null)
				cb_execute = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Execute);
			return cb_execute;
		}

		/// <summary>
		/// Java's execute lands here and runs the C# Execute. Execute overrides a NamedRunnable
		/// member, so a subclass of DownloadCall can replace it.
		/// </summary>
		static void n_Execute (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Fennenor.Okdownload.Core.Download.DownloadCall __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadCall> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Execute ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadCall']/method[@name='execute' and count(parameter)=0]"
		[Register ("execute", "()V", "GetExecuteHandler")]
		public unsafe override void Execute ()
		{
			// No arguments, so null is passed. The call is virtual or non-virtual depending on the
			// runtime type, as with the other instance methods.
			const string __id = "execute.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate GetFinishedHandler ()
		{
			if (cb_finished == null)
				cb_finished = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Finished);
			return cb_finished;
		}

		/// <summary>
		/// Routes Java's finished call to the protected C# override.
		/// </summary>
		static void n_Finished (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Fennenor.Okdownload.Core.Download.DownloadCall __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadCall> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Finished ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadCall']/method[@name='finished' and count(parameter)=0]"
		[Register ("finished", "()V", "GetFinishedHandler")]
		protected unsafe override void Finished ()
		{
			// Protected, like the NamedRunnable member it overrides, so from C# only this class
			// and its subclasses can call it.
			const string __id = "finished.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate GetInterrupted_Ljava_lang_InterruptedException_Handler ()
		{
			if (cb_interrupted_Ljava_lang_InterruptedException_ == null)
				cb_interrupted_Ljava_lang_InterruptedException_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Interrupted_Ljava_lang_InterruptedException_);
			return cb_interrupted_Ljava_lang_InterruptedException_;
		}

		/// <summary>
		/// Wraps the InterruptedException without ownership and forwards it to the virtual
		/// Interrupted.
		/// </summary>
		static void n_Interrupted_Ljava_lang_InterruptedException_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Fennenor.Okdownload.Core.Download.DownloadCall __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadCall> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.InterruptedException p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.InterruptedException> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Interrupted (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadCall']/method[@name='interrupted' and count(parameter)=1 and parameter[1][@type='java.lang.InterruptedException']]"
		[Register ("interrupted", "(Ljava/lang/InterruptedException;)V", "GetInterrupted_Ljava_lang_InterruptedException_Handler")]
		protected unsafe override void Interrupted (global::Java.Lang.InterruptedException p0)
		{
			// Passes the exception to Java interrupted. A null argument reaches Java as null.
			const string __id = "interrupted.(Ljava/lang/InterruptedException;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The cast to Throwable is where the exception's JNI handle is read, as in the
				// DownloadCache setters.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the exception wrapper reachable until Java has returned, so its handle
				// stays valid for the whole call.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Descriptor for com/fennenor/okdownload/core/download/DownloadCall. It must agree with
		/// the Register attribute on the class, or every member lookup below fails at run time.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/download/DownloadCall", typeof (DownloadCall));
	}
}
