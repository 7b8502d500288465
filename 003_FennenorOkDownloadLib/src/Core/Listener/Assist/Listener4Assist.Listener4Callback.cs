/*
 * Exposes a Java callback interface with five void methods to managed code, and carries calls
 * across JNI in both directions. IListener4CallbackInvoker wraps a Java implementation. Its
 * constructor checks the handle against the interface and keeps a global reference to the object's
 * class. Each method resolves its Java method ID on first use, fills a stack array of JValue
 * arguments in signature order and makes a void call. For a managed implementation, the runtime
 * reaches the static n_ methods through delegates that the Get...Handler methods, named in the
 * Register attributes, build lazily; those methods convert handles to managed objects and forward
 * to the implementation.
 */
using System;
using Android.Runtime;

namespace Fennenor.OkDownloadLib.Core.Listener.Assist {

	public partial class Listener4Assist {

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/interface[@name='Listener4Assist.Listener4Callback']"
		[global::Android.Runtime.Register ("com/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Callback", "", "Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist/IListener4CallbackInvoker")]
		public partial interface IListener4Callback : IJavaObject {

			/// <summary>
			/// The V at the end of every signature in this interface marks a void Java return, so
			/// these calls bring nothing back. In blockEnd the int is the block index and the last
			/// object is a BlockInfo, which is declared non-null here, unlike the model in other
			/// methods.
			/// </summary>
			[global::Android.Runtime.Register ("blockEnd", "(Lcom/fennenor/okdownload/DownloadTask;ILcom/fennenor/okdownload/core/breakpoint/BlockInfo;)V", "GetBlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_Handler:Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist/IListener4CallbackInvoker, OkDownload")]
			void BlockEnd (global::Fennenor.OkDownloadLib.DownloadTask task, int blockIndex, global::Fennenor.OkDownloadLib.Core.Breakpoint.BlockInfo info);

			/// <summary>
			/// This signature matches dispatchInfoReady in the assist extension except for the V
			/// return, so the fromBreakpoint flag and an optional model arrive here too.
			/// </summary>
			[global::Android.Runtime.Register ("infoReady", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;ZLcom/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Model;)V", "GetInfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_Handler:Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist/IListener4CallbackInvoker, OkDownload")]
			void InfoReady (global::Fennenor.OkDownloadLib.DownloadTask task, global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo info, bool fromBreakpoint, global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.Listener4Model? model);

			/// <summary>
			/// The J is a 64-bit long: currentOffset crosses as a jlong alongside only the task,
			/// with no block index or model.
			/// </summary>
			[global::Android.Runtime.Register ("progress", "(Lcom/fennenor/okdownload/DownloadTask;J)V", "GetProgress_Lcom_fennenor_okdownload_DownloadTask_JHandler:Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist/IListener4CallbackInvoker, OkDownload")]
			void Progress (global::Fennenor.OkDownloadLib.DownloadTask task, long currentOffset);

			[global::Android.Runtime.Register ("progressBlock", "(Lcom/fennenor/okdownload/DownloadTask;IJ)V", "GetProgressBlock_Lcom_fennenor_okdownload_DownloadTask_IJHandler:Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist/IListener4CallbackInvoker, OkDownload")]
			void ProgressBlock (global::Fennenor.OkDownloadLib.DownloadTask task, int blockIndex, long currentBlockOffset);

			/// <summary>
			/// Only realCause and model are declared nullable; task and cause are non-null.
			/// </summary>
			[global::Android.Runtime.Register ("taskEnd", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;Lcom/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Model;)V", "GetTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_Handler:Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist/IListener4CallbackInvoker, OkDownload")]
			void TaskEnd (global::Fennenor.OkDownloadLib.DownloadTask task, global::Fennenor.OkDownloadLib.Core.Cause.EndCause cause, global::Java.Lang.Exception? realCause, global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.Listener4Model? model);

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/interface[@name='Listener4Assist.Listener4Callback']"
		[global::Android.Runtime.Register ("com/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Callback", DoNotGenerateAcw=true)]
		internal partial class IListener4CallbackInvoker : global::Java.Lang.Object, global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.IListener4Callback {
			/// <summary>
			/// Member table for the interface's JNI name, static and shared by every invoker of
			/// this type.
			/// </summary>
			internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("com/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Callback", typeof (IListener4CallbackInvoker));

			/// <summary>
			/// Interface class handle used by Validate, so any class implementing the interface
			/// passes the instance test.
			/// </summary>
			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}
			/// <summary>
			/// Gives the runtime this interface's shared member table.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}
			/// <summary>
			/// Returns the wrapped object's concrete class, held in class_ref, so dispatch targets
			/// the class that implements the methods.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get {
					return class_ref;
				}
			}
			/// <summary>
			/// The managed type the runtime pairs with that class when deciding how calls on this
			/// peer dispatch.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get {
					return _members.ManagedPeerType;
				}
			}
			/// <summary>
			/// Global reference to the object's runtime class, owned by this invoker. It is set in
			/// the constructor, deleted in Dispose, and used to resolve every method ID.
			/// </summary>
			IntPtr class_ref;
			/// <summary>
			/// Returns the handle typed as the interface, reusing a registered peer when one
			/// exists; transfer states who owns the reference afterwards.
			/// </summary>
			public static new global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.IListener4Callback? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.IListener4Callback> (handle, transfer);
			}

			/// <summary>
			/// Evaluated inside the base constructor call, so a wrong-typed object throws
			/// InvalidCastException before the peer stores the handle.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				// Tests against the interface class; the error message names the object's real
				// Java class next to the expected interface.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.fennenor.okdownload.core.listener.assist.Listener4Assist.Listener4Callback"));
				return handle;
			}

			/// <summary>
			/// Deletes the global class reference first, then lets the base release the object
			/// itself.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				// This zero check and the reset below make repeated Dispose calls harmless.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

		/// <summary>
		/// The body runs after the base peer has taken the validated handle, so Handle is usable
		/// here.
		/// </summary>
		public IListener4CallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// Local reference to the object's class, valid only in the current frame.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				// A global reference keeps the class reachable, and its method IDs valid, in later
				// calls.
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				// Freeing the local reference stops the JNI local table from growing.
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Cached delegate for blockEnd, shared by all instances and built on first request.
			/// </summary>
			static Delegate? cb_blockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_;
#pragma warning disable 0169
			/// <summary>
			/// Found by name through the Register attribute on BlockEnd. It uses Action because
			/// blockEnd returns void, with parameters env, this, task, int and info.
			/// </summary>
			static Delegate GetBlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_Handler ()
			{
				if (cb_blockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_ == null)
					cb_blockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_BlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_);
				return cb_blockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_;
			}

			/// <summary>
			/// Called by Java on a managed implementation. DoNotTransfer leaves the incoming local
			/// references with the JNI caller.
			/// </summary>
			static void n_BlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, int blockIndex, IntPtr native_info)
			{
				global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.IListener4Callback? __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.IListener4Callback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer)!;
				global::Fennenor.OkDownloadLib.Core.Breakpoint.BlockInfo info = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BlockInfo> (native_info, JniHandleOwnership.DoNotTransfer)!;
				// Java's blockEnd is void, so the call's only effect is whatever the
				// implementation does.
				__this.BlockEnd (task, blockIndex, info);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance method ID cache tied to this invoker's class_ref; zero until the first
			/// call.
			/// </summary>
			IntPtr id_blockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_;
			public unsafe void BlockEnd (global::Fennenor.OkDownloadLib.DownloadTask task, int blockIndex, global::Fennenor.OkDownloadLib.Core.Breakpoint.BlockInfo info)
			{
				// The first call resolves the ID, and the name and signature must match Java
				// exactly.
				if (id_blockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_ == IntPtr.Zero)
					id_blockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_ = JNIEnv.GetMethodID (class_ref, "blockEnd", "(Lcom/fennenor/okdownload/DownloadTask;ILcom/fennenor/okdownload/core/breakpoint/BlockInfo;)V");
				// Three slots: task, block index, info.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (task);
				__args [1] = new JValue (blockIndex);
				__args [2] = new JValue (info);
				// There is no result to return; JNIEnv raises any pending Java exception from the
				// call in managed code.
				JNIEnv.CallVoidMethod (Handle, id_blockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_, __args);
			}

			/// <summary>
			/// Cached delegate for infoReady.
			/// </summary>
			static Delegate? cb_infoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_;
#pragma warning disable 0169
			/// <summary>
			/// The Action lists env, this, task, info, the bool and the model, in signature order.
			/// </summary>
			static Delegate GetInfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_Handler ()
			{
				if (cb_infoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ == null)
					cb_infoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, bool, IntPtr>) n_InfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_);
				return cb_infoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_;
			}

			/// <summary>
			/// fromBreakpoint arrives as a plain bool; the three object arguments are looked up
			/// below.
			/// </summary>
			static void n_InfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, IntPtr native_info, bool fromBreakpoint, IntPtr native_model)
			{
				global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.IListener4Callback? __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.IListener4Callback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer)!;
				global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo info = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo> (native_info, JniHandleOwnership.DoNotTransfer)!;
				// A null model handle yields null, matching the nullable parameter.
				global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.Listener4Model model = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.Listener4Model> (native_model, JniHandleOwnership.DoNotTransfer)!;
				__this.InfoReady (task, info, fromBreakpoint, model);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-invoker ID cache for infoReady.
			/// </summary>
			IntPtr id_infoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_;
			public unsafe void InfoReady (global::Fennenor.OkDownloadLib.DownloadTask task, global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo info, bool fromBreakpoint, global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.Listener4Model? model)
			{
				if (id_infoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ == IntPtr.Zero)
					id_infoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ = JNIEnv.GetMethodID (class_ref, "infoReady", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;ZLcom/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Model;)V");
				// Four slots in signature order: task, info, fromBreakpoint, model.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (task);
				__args [1] = new JValue (info);
				__args [2] = new JValue (fromBreakpoint);
				__args [3] = new JValue (model);
				JNIEnv.CallVoidMethod (Handle, id_infoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_, __args);
			}

			/// <summary>
			/// Cached delegate for progress, whose signature has only a task and a long.
			/// </summary>
			static Delegate? cb_progress_Lcom_fennenor_okdownload_DownloadTask_J;
#pragma warning disable 0169
			/// <summary>
			/// The Action carries env, this, the task handle and the long offset.
			/// </summary>
			static Delegate GetProgress_Lcom_fennenor_okdownload_DownloadTask_JHandler ()
			{
				if (cb_progress_Lcom_fennenor_okdownload_DownloadTask_J == null)
					cb_progress_Lcom_fennenor_okdownload_DownloadTask_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, long>) n_Progress_Lcom_fennenor_okdownload_DownloadTask_J);
				return cb_progress_Lcom_fennenor_okdownload_DownloadTask_J;
			}

			/// <summary>
			/// currentOffset arrives as a long directly; only the task needs a handle lookup.
			/// </summary>
			static void n_Progress_Lcom_fennenor_okdownload_DownloadTask_J (IntPtr jnienv, IntPtr native__this, IntPtr native_task, long currentOffset)
			{
				global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.IListener4Callback? __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.IListener4Callback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer)!;
				__this.Progress (task, currentOffset);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-invoker ID cache for progress.
			/// </summary>
			IntPtr id_progress_Lcom_fennenor_okdownload_DownloadTask_J;
			public unsafe void Progress (global::Fennenor.OkDownloadLib.DownloadTask task, long currentOffset)
			{
				if (id_progress_Lcom_fennenor_okdownload_DownloadTask_J == IntPtr.Zero)
					id_progress_Lcom_fennenor_okdownload_DownloadTask_J = JNIEnv.GetMethodID (class_ref, "progress", "(Lcom/fennenor/okdownload/DownloadTask;J)V");
				// Two slots for "(L...;J)V": the task handle, then the long.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (task);
				__args [1] = new JValue (currentOffset);
				JNIEnv.CallVoidMethod (Handle, id_progress_Lcom_fennenor_okdownload_DownloadTask_J, __args);
			}

			/// <summary>
			/// Cached delegate for progressBlock.
			/// </summary>
			static Delegate? cb_progressBlock_Lcom_fennenor_okdownload_DownloadTask_IJ;
#pragma warning disable 0169
			/// <summary>
			/// The Action carries env, this, the task handle, an int and a long.
			/// </summary>
			static Delegate GetProgressBlock_Lcom_fennenor_okdownload_DownloadTask_IJHandler ()
			{
				if (cb_progressBlock_Lcom_fennenor_okdownload_DownloadTask_IJ == null)
					cb_progressBlock_Lcom_fennenor_okdownload_DownloadTask_IJ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, long>) n_ProgressBlock_Lcom_fennenor_okdownload_DownloadTask_IJ);
				return cb_progressBlock_Lcom_fennenor_okdownload_DownloadTask_IJ;
			}

			/// <summary>
			/// The block index and currentBlockOffset pass straight through as primitives; only the
			/// task is converted.
			/// </summary>
			static void n_ProgressBlock_Lcom_fennenor_okdownload_DownloadTask_IJ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, int blockIndex, long currentBlockOffset)
			{
				global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.IListener4Callback? __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.IListener4Callback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer)!;
				__this.ProgressBlock (task, blockIndex, currentBlockOffset);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-invoker ID cache for progressBlock.
			/// </summary>
			IntPtr id_progressBlock_Lcom_fennenor_okdownload_DownloadTask_IJ;
			public unsafe void ProgressBlock (global::Fennenor.OkDownloadLib.DownloadTask task, int blockIndex, long currentBlockOffset)
			{
				if (id_progressBlock_Lcom_fennenor_okdownload_DownloadTask_IJ == IntPtr.Zero)
					id_progressBlock_Lcom_fennenor_okdownload_DownloadTask_IJ = JNIEnv.GetMethodID (class_ref, "progressBlock", "(Lcom/fennenor/okdownload/DownloadTask;IJ)V");
				// Three slots: task, int index, long offset.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (task);
				__args [1] = new JValue (blockIndex);
				__args [2] = new JValue (currentBlockOffset);
				JNIEnv.CallVoidMethod (Handle, id_progressBlock_Lcom_fennenor_okdownload_DownloadTask_IJ, __args);
			}

			/// <summary>
			/// Cached delegate for taskEnd.
			/// </summary>
			static Delegate? cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_;
#pragma warning disable 0169
			/// <summary>
			/// The Action has four IntPtr arguments after env and this, because task, cause,
			/// realCause and model are all objects.
			/// </summary>
			static Delegate GetTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_Handler ()
			{
				if (cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ == null)
					cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_TaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_);
				return cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_;
			}

			/// <summary>
			/// Converts all four handles before forwarding.
			/// </summary>
			static void n_TaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, IntPtr native_cause, IntPtr native_realCause, IntPtr native_model)
			{
				global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.IListener4Callback? __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.IListener4Callback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer)!;
				global::Fennenor.OkDownloadLib.Core.Cause.EndCause cause = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Cause.EndCause> (native_cause, JniHandleOwnership.DoNotTransfer)!;
				// realCause becomes null when Java passes none, matching its nullable declaration.
				global::Java.Lang.Exception realCause = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_realCause, JniHandleOwnership.DoNotTransfer)!;
				global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.Listener4Model model = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.Listener4Model> (native_model, JniHandleOwnership.DoNotTransfer)!;
				__this.TaskEnd (task, cause, realCause, model);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-invoker ID cache for taskEnd.
			/// </summary>
			IntPtr id_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_;
			public unsafe void TaskEnd (global::Fennenor.OkDownloadLib.DownloadTask task, global::Fennenor.OkDownloadLib.Core.Cause.EndCause cause, global::Java.Lang.Exception? realCause, global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.Listener4Model? model)
			{
				if (id_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ == IntPtr.Zero)
					id_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ = JNIEnv.GetMethodID (class_ref, "taskEnd", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;Lcom/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Model;)V");
				// Four object slots in signature order; a null realCause or model is passed as a
				// null reference.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (task);
				__args [1] = new JValue (cause);
				__args [2] = new JValue (realCause);
				__args [3] = new JValue (model);
				JNIEnv.CallVoidMethod (Handle, id_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_, __args);
			}

		}

	} /* class Listener4Assist */
} /* namespace Fennenor.OkDownloadLib.Core.Listener.Assist */
