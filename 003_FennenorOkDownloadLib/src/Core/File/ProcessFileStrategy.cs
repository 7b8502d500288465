/*
 * Binds a Java strategy object that a download pipeline can ask for several things: a FileLock, a
 * MultiPointOutputStream built from a DownloadTask, a BreakpointInfo and a download store, the
 * completion or discarding of a task's processing, and whether a task's length is pre-allocated.
 * Each public member forwards to the Java method of the same name through _members and turns null
 * arguments into Java nulls. Java reaches managed overrides through static n_ callbacks, whose
 * delegates are built on first request and cached in the cb_ fields.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Fennenor.OkDownloadLib.Core.File
{
	/// <summary>
	/// <para>The process model.</para>
	/// </summary>
	/// <remarks>
	///   <para>The process model.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/file/ProcessFileStrategy", DoNotGenerateAcw=true)]
	public class ProcessFileStrategy : global::Java.Lang.Object {
		/// <summary>
		/// Resolved once per type; every JNI call below, the constructor included, goes through it
		/// and is keyed by method name and signature.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/file/ProcessFileStrategy", typeof (ProcessFileStrategy));
		/// <summary>
		/// Callback cache for the FileLock getter; GetGetFileLockHandler fills it on the first
		/// request.
		/// </summary>
		static Delegate cb_getFileLock;

		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the Java class and the managed type bound here;
		/// the runtime compares them with an instance's actual type to tell a managed subclass
		/// apart from this binding.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; the runtime uses it when a Java reference of this class
		/// reaches managed code, for example through GetObject.
		/// </summary>
		protected ProcessFileStrategy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// One cached delegate for each overridable method; each stays null until its handler
		/// method is first asked for and is then reused.
		/// </summary>
		static Delegate cb_completeProcessStream_Lcom_fennenor_okdownload_core_file_MultiPointOutputStream_Lcom_fennenor_okdownload_DownloadTask_;
		static Delegate cb_createProcessStream_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_breakpoint_DownloadStore_;
		static Delegate cb_discardProcess_Lcom_fennenor_okdownload_DownloadTask_;
		static Delegate cb_isPreAllocateLength_Lcom_fennenor_okdownload_DownloadTask_;
		// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.file']/class[@name='ProcessFileStrategy']"
		[Register (".ctor", "()V", "")]
		public unsafe ProcessFileStrategy () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle is already set when the runtime activates this constructor for a
			// Java-side instance, and in that case no new Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			// The steps are to allocate, take ownership of the returned local reference, then run
			// the Java ()V constructor. FinishCreateInstance needs the handle that the step before
			// it set.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Called through the name in the Register attribute on FileLock; it builds the delegate
		/// around n_GetFileLock once and returns the cached delegate afterwards.
		/// </summary>
		static Delegate GetGetFileLockHandler ()
		{
			if (cb_getFileLock == null)
				cb_getFileLock = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFileLock);
			return cb_getFileLock;
		}

		static IntPtr n_GetFileLock (IntPtr jnienv, IntPtr native__this)
		{
			// The Java caller keeps ownership of native__this, hence DoNotTransfer. The virtual
			// FileLock getter then runs, so a managed override supplies the lock.
			global::Fennenor.OkDownloadLib.Core.File.ProcessFileStrategy __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.File.ProcessFileStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java expects a local reference back; ToLocalJniHandle creates one from the managed
			// result, or returns IntPtr.Zero for null.
			return JNIEnv.ToLocalJniHandle (__this.FileLock);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.file']/class[@name='ProcessFileStrategy']/method[@name='getFileLock' and count(parameter)=0]"
		public virtual unsafe global::Fennenor.OkDownloadLib.Core.File.FileLock FileLock {
			[Register ("getFileLock", "()Lcom/fennenor/okdownload/core/file/FileLock;", "GetGetFileLockHandler")]
			get {
				// Makes a virtual call to getFileLock; the FileLock wrapper takes ownership of the
				// returned local reference through TransferLocalRef.
				return global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.File.FileLock> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getFileLock.()Lcom/fennenor/okdownload/core/file/FileLock;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetCompleteProcessStream_Lcom_fennenor_okdownload_core_file_MultiPointOutputStream_Lcom_fennenor_okdownload_DownloadTask_Handler ()
		{
			if (cb_completeProcessStream_Lcom_fennenor_okdownload_core_file_MultiPointOutputStream_Lcom_fennenor_okdownload_DownloadTask_ == null)
				cb_completeProcessStream_Lcom_fennenor_okdownload_core_file_MultiPointOutputStream_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_CompleteProcessStream_Lcom_fennenor_okdownload_core_file_MultiPointOutputStream_Lcom_fennenor_okdownload_DownloadTask_);
			return cb_completeProcessStream_Lcom_fennenor_okdownload_core_file_MultiPointOutputStream_Lcom_fennenor_okdownload_DownloadTask_;
		}

		/// <summary>
		/// Entry point from Java for completeProcessStream. It wraps the stream and task handles
		/// without taking their references and forwards them to the virtual managed method, so an
		/// override runs.
		/// </summary>
		static void n_CompleteProcessStream_Lcom_fennenor_okdownload_core_file_MultiPointOutputStream_Lcom_fennenor_okdownload_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_processOutputStream, IntPtr native_task)
		{
			global::Fennenor.OkDownloadLib.Core.File.ProcessFileStrategy __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.File.ProcessFileStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.Core.File.MultiPointOutputStream processOutputStream = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.File.MultiPointOutputStream> (native_processOutputStream, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			__this.CompleteProcessStream (processOutputStream, task);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.file']/class[@name='ProcessFileStrategy']/method[@name='completeProcessStream' and count(parameter)=2 and parameter[1][@type='com.fennenor.okdownload.core.file.MultiPointOutputStream'] and parameter[2][@type='com.fennenor.okdownload.DownloadTask']]"
		[Register ("completeProcessStream", "(Lcom/fennenor/okdownload/core/file/MultiPointOutputStream;Lcom/fennenor/okdownload/DownloadTask;)V", "GetCompleteProcessStream_Lcom_fennenor_okdownload_core_file_MultiPointOutputStream_Lcom_fennenor_okdownload_DownloadTask_Handler")]
		public virtual unsafe void CompleteProcessStream (global::Fennenor.OkDownloadLib.Core.File.MultiPointOutputStream processOutputStream, global::Fennenor.OkDownloadLib.DownloadTask task)
		{
			// Method name plus JNI signature: two object parameters, a MultiPointOutputStream then
			// a DownloadTask, and a void return.
			const string __id = "completeProcessStream.(Lcom/fennenor/okdownload/core/file/MultiPointOutputStream;Lcom/fennenor/okdownload/DownloadTask;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// Null arguments become IntPtr.Zero, which Java receives as null. The argument order
			// must match the signature, with the stream first and the task second.
			__args [0] = new JniArgumentValue ((processOutputStream == null) ? IntPtr.Zero : ((global::Java.Lang.Object) processOutputStream).Handle);
			__args [1] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
			// Dispatches virtually on the Java object, so a Java subclass override of
			// completeProcessStream runs.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Looked up by the name in the Register attribute on CreateProcessStream. The Func takes
		/// five IntPtr inputs (env, this and three arguments) and returns the stream handle.
		/// </summary>
		static Delegate GetCreateProcessStream_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_breakpoint_DownloadStore_Handler ()
		{
			if (cb_createProcessStream_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_breakpoint_DownloadStore_ == null)
				cb_createProcessStream_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_breakpoint_DownloadStore_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateProcessStream_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_breakpoint_DownloadStore_);
			return cb_createProcessStream_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_breakpoint_DownloadStore_;
		}

		/// <summary>
		/// Java-to-managed path for createProcessStream. The three argument handles are wrapped
		/// without taking ownership, with the store wrapped as the IDownloadStore interface. The
		/// result of the virtual CreateProcessStream goes back to Java as a fresh local reference.
		/// </summary>
		static IntPtr n_CreateProcessStream_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_breakpoint_DownloadStore_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, IntPtr native_info, IntPtr native_store)
		{
			global::Fennenor.OkDownloadLib.Core.File.ProcessFileStrategy __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.File.ProcessFileStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo info = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo> (native_info, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.Core.Breakpoint.IDownloadStore store = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.IDownloadStore> (native_store, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateProcessStream (task, info, store));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.file']/class[@name='ProcessFileStrategy']/method[@name='createProcessStream' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='com.fennenor.okdownload.core.breakpoint.BreakpointInfo'] and parameter[3][@type='com.fennenor.okdownload.core.breakpoint.DownloadStore']]"
		[Register ("createProcessStream", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;Lcom/fennenor/okdownload/core/breakpoint/DownloadStore;)Lcom/fennenor/okdownload/core/file/MultiPointOutputStream;", "GetCreateProcessStream_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_breakpoint_DownloadStore_Handler")]
		public virtual unsafe global::Fennenor.OkDownloadLib.Core.File.MultiPointOutputStream CreateProcessStream (global::Fennenor.OkDownloadLib.DownloadTask task, global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo info, global::Fennenor.OkDownloadLib.Core.Breakpoint.IDownloadStore store)
		{
			// The signature reads task, breakpoint info and download store, and returns a
			// MultiPointOutputStream; the managed store parameter is the IDownloadStore interface
			// but is passed as its Java object handle.
			const string __id = "createProcessStream.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;Lcom/fennenor/okdownload/core/breakpoint/DownloadStore;)Lcom/fennenor/okdownload/core/file/MultiPointOutputStream;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			// Each null argument becomes IntPtr.Zero, a Java null; with a task set and info and
			// store both null, the slots hold the task handle, zero and zero, in that order.
			__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
			__args [1] = new JniArgumentValue ((info == null) ? IntPtr.Zero : ((global::Java.Lang.Object) info).Handle);
			// The cast to Java.Lang.Object is what exposes Handle on the interface-typed store, so
			// the store passed in must be a Java.Lang.Object for the cast to succeed.
			__args [2] = new JniArgumentValue ((store == null) ? IntPtr.Zero : ((global::Java.Lang.Object) store).Handle);
			// The returned local reference goes to the MultiPointOutputStream wrapper with
			// TransferLocalRef, so this method leaves nothing to release; a Java null comes back
			// as null.
			return global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.File.MultiPointOutputStream> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached on the first request under the name in the Register attribute on DiscardProcess;
		/// it is an Action because discardProcess returns void.
		/// </summary>
		static Delegate GetDiscardProcess_Lcom_fennenor_okdownload_DownloadTask_Handler ()
		{
			if (cb_discardProcess_Lcom_fennenor_okdownload_DownloadTask_ == null)
				cb_discardProcess_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DiscardProcess_Lcom_fennenor_okdownload_DownloadTask_);
			return cb_discardProcess_Lcom_fennenor_okdownload_DownloadTask_;
		}

		/// <summary>
		/// Java calls this for discardProcess; the task handle is wrapped without taking ownership
		/// and passed to the virtual managed method.
		/// </summary>
		static void n_DiscardProcess_Lcom_fennenor_okdownload_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task)
		{
			global::Fennenor.OkDownloadLib.Core.File.ProcessFileStrategy __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.File.ProcessFileStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			__this.DiscardProcess (task);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.file']/class[@name='ProcessFileStrategy']/method[@name='discardProcess' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.DownloadTask']]"
		[Register ("discardProcess", "(Lcom/fennenor/okdownload/DownloadTask;)V", "GetDiscardProcess_Lcom_fennenor_okdownload_DownloadTask_Handler")]
		public virtual unsafe void DiscardProcess (global::Fennenor.OkDownloadLib.DownloadTask task)
		{
			const string __id = "discardProcess.(Lcom/fennenor/okdownload/DownloadTask;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null task is sent as a Java null; otherwise the task wrapper's own handle is
			// passed, and the wrapper keeps owning it.
			__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// The Func ends in bool because the Java method returns a boolean, which matches the Z at
		/// the end of its signature.
		/// </summary>
		static Delegate GetIsPreAllocateLength_Lcom_fennenor_okdownload_DownloadTask_Handler ()
		{
			if (cb_isPreAllocateLength_Lcom_fennenor_okdownload_DownloadTask_ == null)
				cb_isPreAllocateLength_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsPreAllocateLength_Lcom_fennenor_okdownload_DownloadTask_);
			return cb_isPreAllocateLength_Lcom_fennenor_okdownload_DownloadTask_;
		}

		/// <summary>
		/// Returns the result of the virtual managed IsPreAllocateLength to Java, so a managed
		/// override decides for the task that Java passed in.
		/// </summary>
		static bool n_IsPreAllocateLength_Lcom_fennenor_okdownload_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task)
		{
			global::Fennenor.OkDownloadLib.Core.File.ProcessFileStrategy __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.File.ProcessFileStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			return __this.IsPreAllocateLength (task);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.file']/class[@name='ProcessFileStrategy']/method[@name='isPreAllocateLength' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.DownloadTask']]"
		[Register ("isPreAllocateLength", "(Lcom/fennenor/okdownload/DownloadTask;)Z", "GetIsPreAllocateLength_Lcom_fennenor_okdownload_DownloadTask_Handler")]
		public virtual unsafe bool IsPreAllocateLength (global::Fennenor.OkDownloadLib.DownloadTask task)
		{
			const string __id = "isPreAllocateLength.(Lcom/fennenor/okdownload/DownloadTask;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
			// InvokeVirtualBooleanMethod turns the Java boolean straight into a bool, so the
			// result needs no reference handling.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
		}

	}
}
