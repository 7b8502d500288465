/*
 * Wraps a Java class whose instances expose a FileLock getter and four task-related operations.
 * CreateProcessStream builds a MultiPointOutputStream from a DownloadTask, a BreakpointInfo and a
 * download store, and CompleteProcessStream takes such a stream back together with a task.
 * DiscardProcess and IsPreAllocateLength each take only a task. Each managed member calls its Java
 * counterpart virtually through the static peer-member table, passing each argument's handle or
 * zero for null. It keeps the arguments alive until the call returns. Each member also has a
 * cached delegate and a static callback through which Java can reach a managed override.
 */
using System;

using Android.Runtime;
using Java.Interop;

namespace Com.Fennenor.Okdownload.Core.File {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.file']/class[@name='ProcessFileStrategy']"
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/file/ProcessFileStrategy", DoNotGenerateAcw=true)]
	public class ProcessFileStrategy : global::Java.Lang.Object {


		/// <summary>
		/// All method IDs and the constructor below are resolved through this table bound to the
		/// Java class name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/file/ProcessFileStrategy", typeof (ProcessFileStrategy));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Reports the Java class handle to the base class, which uses it alongside ThresholdType
		/// to tell this type apart from managed subclasses.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether the wrapper takes over its
		/// reference.
		/// </summary>
		protected ProcessFileStrategy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fennenor.okdownload.core.file']/class[@name='ProcessFileStrategy']/constructor[@name='ProcessFileStrategy' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ProcessFileStrategy () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When a Java object is already attached, construction stops and no new object is
			// allocated.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// GetType() makes a managed subclass allocate its own Java type; the "()V"
				// constructor takes no arguments, so null is passed for the array.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// Ownership of the new local reference moves to the wrapper before the Java
				// constructor runs in FinishCreateInstance.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the FileLock callback, built on first request and then reused.
		/// </summary>
		static Delegate cb_getFileLock;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on FileLock, so Java obtains the managed callback
		/// through this method.
		/// </summary>
		static Delegate GetGetFileLockHandler ()
		{
			if (cb_getFileLock == null)
				cb_getFileLock = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFileLock);
			return cb_getFileLock;
		}

		static IntPtr n_GetFileLock (IntPtr jnienv, IntPtr native__this)
		{
			// Maps the raw Java this to its managed wrapper without taking ownership, because the
			// JNI call owns that reference.
			global::Com.Fennenor.Okdownload.Core.File.ProcessFileStrategy __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.File.ProcessFileStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the virtual FileLock, so a managed override provides the value, which is
			// returned to Java as a local reference.
			return JNIEnv.ToLocalJniHandle (__this.FileLock);
		}
#pragma warning restore 0169

		public unsafe virtual global::Com.Fennenor.Okdownload.Core.File.FileLock FileLock {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.file']/class[@name='ProcessFileStrategy']/method[@name='getFileLock' and count(parameter)=0]"
			[Register ("getFileLock", "()Lcom/fennenor/okdownload/core/file/FileLock;", "GetGetFileLockHandler")]
			get {
				const string __id = "getFileLock.()Lcom/fennenor/okdownload/core/file/FileLock;";
				try {
				// The Java getter is called virtually, so a Java subclass override decides the
				// result.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The returned local reference is handed to the FileLock wrapper, which then owns
				// it.
				return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.File.FileLock> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Holds the delegate for the CompleteProcessStream callback once created.
		/// </summary>
		static Delegate cb_completeProcessStream_Lcom_fennenor_okdownload_core_file_MultiPointOutputStream_Lcom_fennenor_okdownload_DownloadTask_;
#pragma warning disable 0169
		static Delegate GetCompleteProcessStream_Lcom_fennenor_okdownload_core_file_MultiPointOutputStream_Lcom_fennenor_okdownload_DownloadTask_Handler ()
		{
			if (cb_completeProcessStream_Lcom_fennenor_okdownload_core_file_MultiPointOutputStream_Lcom_fennenor_okdownload_DownloadTask_ == null)
				cb_completeProcessStream_Lcom_fennenor_okdownload_core_file_MultiPointOutputStream_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_CompleteProcessStream_Lcom_fennenor_okdownload_core_file_MultiPointOutputStream_Lcom_fennenor_okdownload_DownloadTask_);
			return cb_completeProcessStream_Lcom_fennenor_okdownload_core_file_MultiPointOutputStream_Lcom_fennenor_okdownload_DownloadTask_;
		}

		static void n_CompleteProcessStream_Lcom_fennenor_okdownload_core_file_MultiPointOutputStream_Lcom_fennenor_okdownload_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Fennenor.Okdownload.Core.File.ProcessFileStrategy __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.File.ProcessFileStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both arguments are wrapped without taking ownership, because their references belong
			// to the incoming JNI call.
			global::Com.Fennenor.Okdownload.Core.File.MultiPointOutputStream p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.File.MultiPointOutputStream> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.DownloadTask p1 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p1, JniHandleOwnership.DoNotTransfer);
			// Dispatches to the virtual managed method, so an override in a managed subclass
			// handles Java's call.
			__this.CompleteProcessStream (p0, p1);
		}
#pragma warning restore 0169

		[Register ("completeProcessStream", "(Lcom/fennenor/okdownload/core/file/MultiPointOutputStream;Lcom/fennenor/okdownload/DownloadTask;)V", "GetCompleteProcessStream_Lcom_fennenor_okdownload_core_file_MultiPointOutputStream_Lcom_fennenor_okdownload_DownloadTask_Handler")]
		public unsafe virtual void CompleteProcessStream (global::Com.Fennenor.Okdownload.Core.File.MultiPointOutputStream p0, global::Com.Fennenor.Okdownload.DownloadTask p1)
		{
			const string __id = "completeProcessStream.(Lcom/fennenor/okdownload/core/file/MultiPointOutputStream;Lcom/fennenor/okdownload/DownloadTask;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Null arguments become zero handles, which Java sees as null; otherwise each
				// wrapper's existing handle is passed without creating a new reference.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// Runs the Java method virtually with the stream first and the task second,
				// matching the signature order.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps both wrappers reachable until the Java call has returned, so their handles
				// cannot be released while Java is still using them.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Cached delegate through which Java calls the managed CreateProcessStream.
		/// </summary>
		static Delegate cb_createProcessStream_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_breakpoint_DownloadStore_;
#pragma warning disable 0169
		static Delegate GetCreateProcessStream_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_breakpoint_DownloadStore_Handler ()
		{
			if (cb_createProcessStream_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_breakpoint_DownloadStore_ == null)
				cb_createProcessStream_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_breakpoint_DownloadStore_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateProcessStream_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_breakpoint_DownloadStore_);
			return cb_createProcessStream_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_breakpoint_DownloadStore_;
		}

		/// <summary>
		/// Java-to-managed path: three raw handles are wrapped without ownership, the virtual
		/// method builds the stream, and that stream goes back to Java as a local reference.
		/// </summary>
		static IntPtr n_CreateProcessStream_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_breakpoint_DownloadStore_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Fennenor.Okdownload.Core.File.ProcessFileStrategy __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.File.ProcessFileStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p1 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo> (native_p1, JniHandleOwnership.DoNotTransfer);
			// The third argument is wrapped as the IDownloadStore interface, not as a concrete
			// class.
			global::Com.Fennenor.Okdownload.Core.Breakpoint.IDownloadStore p2 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.IDownloadStore> (native_p2, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.Core.File.MultiPointOutputStream __ret = __this.CreateProcessStream (p0, p1, p2);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		[Register ("createProcessStream", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;Lcom/fennenor/okdownload/core/breakpoint/DownloadStore;)Lcom/fennenor/okdownload/core/file/MultiPointOutputStream;", "GetCreateProcessStream_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_breakpoint_DownloadStore_Handler")]
		public unsafe virtual global::Com.Fennenor.Okdownload.Core.File.MultiPointOutputStream CreateProcessStream (global::Com.Fennenor.Okdownload.DownloadTask p0, global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p1, global::Com.Fennenor.Okdownload.Core.Breakpoint.IDownloadStore p2)
		{
			const string __id = "createProcessStream.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;Lcom/fennenor/okdownload/core/breakpoint/DownloadStore;)Lcom/fennenor/okdownload/core/file/MultiPointOutputStream;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// Casting p2 to Java.Lang.Object requires any non-null store to be a
				// Java.Lang.Object; an implementation that is not one throws InvalidCastException
				// here before any Java call.
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				// Calls the Java method virtually with the task, the breakpoint info and the
				// store, in that order, and gets back a local reference to the stream.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The stream wrapper takes ownership of the returned local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.File.MultiPointOutputStream> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// All three arguments stay reachable until this point, after the Java call has
				// finished with their handles.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// Holds the DiscardProcess callback delegate after its first creation.
		/// </summary>
		static Delegate cb_discardProcess_Lcom_fennenor_okdownload_DownloadTask_;
#pragma warning disable 0169
		static Delegate GetDiscardProcess_Lcom_fennenor_okdownload_DownloadTask_Handler ()
		{
			if (cb_discardProcess_Lcom_fennenor_okdownload_DownloadTask_ == null)
				cb_discardProcess_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DiscardProcess_Lcom_fennenor_okdownload_DownloadTask_);
			return cb_discardProcess_Lcom_fennenor_okdownload_DownloadTask_;
		}

		static void n_DiscardProcess_Lcom_fennenor_okdownload_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Wraps the Java this and the task without taking ownership, then passes the task to
			// the virtual managed method.
			global::Com.Fennenor.Okdownload.Core.File.ProcessFileStrategy __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.File.ProcessFileStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.DiscardProcess (p0);
		}
#pragma warning restore 0169

		[Register ("discardProcess", "(Lcom/fennenor/okdownload/DownloadTask;)V", "GetDiscardProcess_Lcom_fennenor_okdownload_DownloadTask_Handler")]
		public unsafe virtual void DiscardProcess (global::Com.Fennenor.Okdownload.DownloadTask p0)
		{
			const string __id = "discardProcess.(Lcom/fennenor/okdownload/DownloadTask;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Calls the Java method with a single task handle, or zero for a null task.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the task wrapper alive until the Java call is done with its handle.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for the boolean IsPreAllocateLength callback.
		/// </summary>
		static Delegate cb_isPreAllocateLength_Lcom_fennenor_okdownload_DownloadTask_;
#pragma warning disable 0169
		static Delegate GetIsPreAllocateLength_Lcom_fennenor_okdownload_DownloadTask_Handler ()
		{
			if (cb_isPreAllocateLength_Lcom_fennenor_okdownload_DownloadTask_ == null)
				cb_isPreAllocateLength_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsPreAllocateLength_Lcom_fennenor_okdownload_DownloadTask_);
			return cb_isPreAllocateLength_Lcom_fennenor_okdownload_DownloadTask_;
		}

		/// <summary>
		/// Wraps the Java this and the task without ownership, then returns the managed override's
		/// boolean straight to Java.
		/// </summary>
		static bool n_IsPreAllocateLength_Lcom_fennenor_okdownload_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Fennenor.Okdownload.Core.File.ProcessFileStrategy __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.File.ProcessFileStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsPreAllocateLength (p0);
			return __ret;
		}
#pragma warning restore 0169

		[Register ("isPreAllocateLength", "(Lcom/fennenor/okdownload/DownloadTask;)Z", "GetIsPreAllocateLength_Lcom_fennenor_okdownload_DownloadTask_Handler")]
		public unsafe virtual bool IsPreAllocateLength (global::Com.Fennenor.Okdownload.DownloadTask p0)
		{
			const string __id = "isPreAllocateLength.(Lcom/fennenor/okdownload/DownloadTask;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Invokes the Java "(…)Z" method virtually and returns its boolean result
				// unchanged.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// The task wrapper is kept alive until the Java method has returned.
				global::System.GC.KeepAlive (p0);
			}
		}

	}
}
