/*
 * Lets .NET code receive speed-aware download callbacks from a Java listener class,
 * `com/fennenor/okdownload/core/listener/DownloadListener4WithSpeed`. Calls go both ways. The five
 * base callbacks inherited from `DownloadListener4` are sealed here, and each passes its arguments
 * back to the Java class's own implementation. The five speed variants are abstract, so a subclass
 * must implement them. When Java calls one of those variants, it goes through a delegate that is
 * created lazily and cached in a static field. That delegate turns the raw JNI handles into
 * managed objects and dispatches to the subclass override. Every member lookup goes through the
 * shared `_members` table, keyed by method name plus JNI signature.
 */
using System;
using Android.Runtime;
using Com.Fennenor.Okdownload;
using Com.Fennenor.Okdownload.Core.Breakpoint;
using Com.Fennenor.Okdownload.Core.Cause;
using Com.Fennenor.Okdownload.Core.Listener.Assist;
using Java.Interop;
using Java.Lang;

namespace Com.Fennenor.Okdownload.Core.Listener
{
	/// <summary>
	/// `DoNotGenerateAcw=true` means no Java wrapper class is emitted for this type; it maps onto
	/// the Java class already named in the attribute. The class is abstract and also implements
	/// `IListener4SpeedCallback`, so the abstract speed methods below serve as both that callback
	/// contract and the subclass contract.
	/// </summary>
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/listener/DownloadListener4WithSpeed", DoNotGenerateAcw=true)]
	public abstract class DownloadListener4WithSpeed : global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener4, global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4SpeedAssistExtend.IListener4SpeedCallback {
		/// <summary>
		/// Creates a new Java object when a subclass is instantiated from .NET. The base call
		/// passes `IntPtr.Zero` with `DoNotTransfer`, so no Java handle is attached at first.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe DownloadListener4WithSpeed ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle can already be set if this managed object is being built around an existing
			// Java instance. In that case a second Java object must not be created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The `()V` constructor takes no arguments, so the argument buffer has zero
				// length.
				JniArgumentValue* __args = stackalloc JniArgumentValue [0];
				// Passing `GetType()` rather than this class means a subclass instance is created
				// under the subclass's own Java peer type, so its overrides can be reached from
				// Java.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), __args);
				// The handle is attached before `FinishCreateInstance` runs the Java constructor.
				// `TransferLocalRef` hands the local reference over to this object to manage.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Sealed so subclasses cannot intercept the speed-less `BlockEnd`. The call runs the Java
		/// class's `blockEnd` with its three arguments: a task, an `int` `p1` and a `BlockInfo`.
		/// </summary>
		[Register ("blockEnd", "(Lcom/fennenor/okdownload/DownloadTask;ILcom/fennenor/okdownload/core/breakpoint/BlockInfo;)V", "")]
		public sealed override unsafe void BlockEnd (global::Com.Fennenor.Okdownload.DownloadTask p0, int p1, global::Com.Fennenor.Okdownload.Core.Breakpoint.BlockInfo p2)
		{
			const string __id = "blockEnd.(Lcom/fennenor/okdownload/DownloadTask;ILcom/fennenor/okdownload/core/breakpoint/BlockInfo;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null managed reference is passed to Java as `IntPtr.Zero`, which is a null
				// Java reference. Non-null objects pass their existing JNI handle.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				// The call is nonvirtual, so it runs exactly the Java method declared on this
				// class and cannot loop back into a managed override.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Sealed, like `BlockEnd`. Its fourth parameter is the base
		/// `Listener4Assist.Listener4Model`, while the abstract overload below takes
		/// `Listener4SpeedAssistExtend.Listener4SpeedModel`.
		/// </summary>
		[Register ("infoReady", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;ZLcom/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Model;)V", "")]
		public sealed override unsafe void InfoReady (global::Com.Fennenor.Okdownload.DownloadTask p0, global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p1, bool p2, global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.Listener4Model p3)
		{
			const string __id = "infoReady.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;ZLcom/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Model;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// `p2` is a Java `boolean` (`Z` in the signature) and is passed by value.
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue ((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Sealed forwarder to the Java `progress(DownloadTask, long)`. The `long` `p1` matches `J`
		/// in the signature.
		/// </summary>
		[Register ("progress", "(Lcom/fennenor/okdownload/DownloadTask;J)V", "")]
		public sealed override unsafe void Progress (global::Com.Fennenor.Okdownload.DownloadTask p0, long p1)
		{
			const string __id = "progress.(Lcom/fennenor/okdownload/DownloadTask;J)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Sealed forwarder. In the signature `(Lcom/fennenor/okdownload/DownloadTask;IJ)V`, `I` is
		/// the `int` `p1`, `J` is the `long` `p2` and `V` is the void return.
		/// </summary>
		[Register ("progressBlock", "(Lcom/fennenor/okdownload/DownloadTask;IJ)V", "")]
		public sealed override unsafe void ProgressBlock (global::Com.Fennenor.Okdownload.DownloadTask p0, int p1, long p2)
		{
			const string __id = "progressBlock.(Lcom/fennenor/okdownload/DownloadTask;IJ)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Sealed forwarder to the Java `taskEnd` that takes the base `Listener4Model`. The
		/// abstract overload below takes a `SpeedCalculator` instead.
		/// </summary>
		[Register ("taskEnd", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;Lcom/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Model;)V", "")]
		public sealed override unsafe void TaskEnd (global::Com.Fennenor.Okdownload.DownloadTask p0, global::Com.Fennenor.Okdownload.Core.Cause.EndCause p1, global::Java.Lang.Exception p2, global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.Listener4Model p3)
		{
			const string __id = "taskEnd.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;Lcom/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Model;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// `Java.Lang.Exception` derives from `Throwable`, so the handle is read through
				// that base type.
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) p2).Handle);
				__args [3] = new JniArgumentValue ((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Caches the marshalling delegate for the abstract `BlockEnd`. It stays null until Java
		/// first asks for the handler, and is then reused for every later call.
		/// </summary>
		static Delegate? cb_blockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_Lcom_fennenor_okdownload_SpeedCalculator_;
#pragma warning disable 0169
		static Delegate GetBlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_Lcom_fennenor_okdownload_SpeedCalculator_Handler ()
		{
			// The cast type's name encodes the native parameter list. `PPLILL_V` reads as env
			// pointer, this pointer, object, int, object, object, returning void. That matches the
			// parameters of `n_BlockEnd…` one for one.
			if (cb_blockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_Lcom_fennenor_okdownload_SpeedCalculator_ == null)
				cb_blockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_Lcom_fennenor_okdownload_SpeedCalculator_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLILL_V) n_BlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_Lcom_fennenor_okdownload_SpeedCalculator_);
			return cb_blockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_Lcom_fennenor_okdownload_SpeedCalculator_;
		}

		/// <summary>
		/// This is the entry point Java invokes. Each object argument arrives as a raw handle,
		/// while the `int` `p1` arrives already as a value.
		/// </summary>
		static void n_BlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_Lcom_fennenor_okdownload_SpeedCalculator_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2, IntPtr native_p3)
		{
			// `DoNotTransfer` wraps or looks up the managed peer without taking ownership of the
			// reference Java passed in.
			global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener4WithSpeed __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener4WithSpeed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Fennenor.Okdownload.Core.Breakpoint.BlockInfo p2 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BlockInfo> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Fennenor.Okdownload.SpeedCalculator p3 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.SpeedCalculator> (native_p3, JniHandleOwnership.DoNotTransfer)!;
			// A virtual call, so it lands in whichever subclass implements the abstract
			// `BlockEnd`.
			__this.BlockEnd (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// Subclasses must implement this overload. The third `Register` string names the handler
		/// above, which links the Java `blockEnd` with a `SpeedCalculator` argument to this method.
		/// </summary>
		[Register ("blockEnd", "(Lcom/fennenor/okdownload/DownloadTask;ILcom/fennenor/okdownload/core/breakpoint/BlockInfo;Lcom/fennenor/okdownload/SpeedCalculator;)V", "GetBlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_Lcom_fennenor_okdownload_SpeedCalculator_Handler")]
		public abstract void BlockEnd (global::Com.Fennenor.Okdownload.DownloadTask p0, int p1, global::Com.Fennenor.Okdownload.Core.Breakpoint.BlockInfo p2, global::Com.Fennenor.Okdownload.SpeedCalculator p3);

		/// <summary>
		/// Cached delegate for the abstract `InfoReady`, filled on first request.
		/// </summary>
		static Delegate? cb_infoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4SpeedAssistExtend_Listener4SpeedModel_;
#pragma warning disable 0169
		static Delegate GetInfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4SpeedAssistExtend_Listener4SpeedModel_Handler ()
		{
			// `PPLLZL_V` reads as env, this, object, object, boolean, object, returning void. That
			// matches `n_InfoReady…`.
			if (cb_infoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4SpeedAssistExtend_Listener4SpeedModel_ == null)
				cb_infoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4SpeedAssistExtend_Listener4SpeedModel_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLZL_V) n_InfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4SpeedAssistExtend_Listener4SpeedModel_);
			return cb_infoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4SpeedAssistExtend_Listener4SpeedModel_;
		}

		/// <summary>
		/// The Java `boolean` `p2` arrives directly as a `bool`. The other three arguments are
		/// handles that are wrapped below.
		/// </summary>
		static void n_InfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4SpeedAssistExtend_Listener4SpeedModel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, bool p2, IntPtr native_p3)
		{
			global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener4WithSpeed __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener4WithSpeed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p1 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			// The fourth argument is wrapped as `Listener4SpeedModel`, not the base
			// `Listener4Model` used by the sealed overload.
			global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4SpeedAssistExtend.Listener4SpeedModel p3 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4SpeedAssistExtend.Listener4SpeedModel> (native_p3, JniHandleOwnership.DoNotTransfer)!;
			__this.InfoReady (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// The abstract speed-model variant of `InfoReady`. The handler named in the attribute
		/// routes Java calls into this method.
		/// </summary>
		[Register ("infoReady", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;ZLcom/fennenor/okdownload/core/listener/assist/Listener4SpeedAssistExtend$Listener4SpeedModel;)V", "GetInfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4SpeedAssistExtend_Listener4SpeedModel_Handler")]
		public abstract void InfoReady (global::Com.Fennenor.Okdownload.DownloadTask p0, global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p1, bool p2, global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4SpeedAssistExtend.Listener4SpeedModel p3);

		/// <summary>
		/// Cached delegate for the abstract `Progress`, filled on first request.
		/// </summary>
		static Delegate? cb_progress_Lcom_fennenor_okdownload_DownloadTask_JLcom_fennenor_okdownload_SpeedCalculator_;
#pragma warning disable 0169
		static Delegate GetProgress_Lcom_fennenor_okdownload_DownloadTask_JLcom_fennenor_okdownload_SpeedCalculator_Handler ()
		{
			// `PPLJL_V` reads as env, this, object, long, object, returning void. That matches
			// `n_Progress…`.
			if (cb_progress_Lcom_fennenor_okdownload_DownloadTask_JLcom_fennenor_okdownload_SpeedCalculator_ == null)
				cb_progress_Lcom_fennenor_okdownload_DownloadTask_JLcom_fennenor_okdownload_SpeedCalculator_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLJL_V) n_Progress_Lcom_fennenor_okdownload_DownloadTask_JLcom_fennenor_okdownload_SpeedCalculator_);
			return cb_progress_Lcom_fennenor_okdownload_DownloadTask_JLcom_fennenor_okdownload_SpeedCalculator_;
		}

		static void n_Progress_Lcom_fennenor_okdownload_DownloadTask_JLcom_fennenor_okdownload_SpeedCalculator_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1, IntPtr native_p2)
		{
			global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener4WithSpeed __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener4WithSpeed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Fennenor.Okdownload.SpeedCalculator p2 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.SpeedCalculator> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			// Dispatches to the subclass with the task, the `long` `p1` and the wrapped
			// `SpeedCalculator`.
			__this.Progress (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Subclasses receive progress calls here, with a `SpeedCalculator` as an extra argument.
		/// </summary>
		[Register ("progress", "(Lcom/fennenor/okdownload/DownloadTask;JLcom/fennenor/okdownload/SpeedCalculator;)V", "GetProgress_Lcom_fennenor_okdownload_DownloadTask_JLcom_fennenor_okdownload_SpeedCalculator_Handler")]
		public abstract void Progress (global::Com.Fennenor.Okdownload.DownloadTask p0, long p1, global::Com.Fennenor.Okdownload.SpeedCalculator p2);

		/// <summary>
		/// Cached delegate for the abstract `ProgressBlock`, filled on first request.
		/// </summary>
		static Delegate? cb_progressBlock_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_SpeedCalculator_;
#pragma warning disable 0169
		static Delegate GetProgressBlock_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_SpeedCalculator_Handler ()
		{
			// `PPLIJL_V` reads as env, this, object, int, long, object, returning void. That
			// matches `n_ProgressBlock…`.
			if (cb_progressBlock_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_SpeedCalculator_ == null)
				cb_progressBlock_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_SpeedCalculator_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIJL_V) n_ProgressBlock_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_SpeedCalculator_);
			return cb_progressBlock_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_SpeedCalculator_;
		}

		static void n_ProgressBlock_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_SpeedCalculator_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, long p2, IntPtr native_p3)
		{
			global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener4WithSpeed __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener4WithSpeed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Fennenor.Okdownload.SpeedCalculator p3 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.SpeedCalculator> (native_p3, JniHandleOwnership.DoNotTransfer)!;
			// The `int` `p1` and `long` `p2` pass through unchanged. Only the task and the
			// `SpeedCalculator` needed wrapping.
			__this.ProgressBlock (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract per-block progress callback that also carries a `SpeedCalculator`.
		/// </summary>
		[Register ("progressBlock", "(Lcom/fennenor/okdownload/DownloadTask;IJLcom/fennenor/okdownload/SpeedCalculator;)V", "GetProgressBlock_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_SpeedCalculator_Handler")]
		public abstract void ProgressBlock (global::Com.Fennenor.Okdownload.DownloadTask p0, int p1, long p2, global::Com.Fennenor.Okdownload.SpeedCalculator p3);

		/// <summary>
		/// Cached delegate for the abstract `TaskEnd`, filled on first request.
		/// </summary>
		static Delegate? cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_SpeedCalculator_;
#pragma warning disable 0169
		static Delegate GetTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_SpeedCalculator_Handler ()
		{
			// `PPLLLL_V` means all four arguments after env and this are object handles.
			if (cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_SpeedCalculator_ == null)
				cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_SpeedCalculator_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_V) n_TaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_SpeedCalculator_);
			return cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_SpeedCalculator_;
		}

		static void n_TaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_SpeedCalculator_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener4WithSpeed __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener4WithSpeed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Fennenor.Okdownload.Core.Cause.EndCause p1 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Cause.EndCause> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			// The Java exception handle is wrapped as `Java.Lang.Exception`, the same type the
			// abstract method declares.
			global::Java.Lang.Exception p2 = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Fennenor.Okdownload.SpeedCalculator p3 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.SpeedCalculator> (native_p3, JniHandleOwnership.DoNotTransfer)!;
			// Dispatches to the subclass with the end cause, the exception and a `SpeedCalculator`
			// in place of the `Listener4Model`.
			__this.TaskEnd (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract end-of-task callback. It is linked to Java by the handler named in the third
		/// attribute string.
		/// </summary>
		[Register ("taskEnd", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;Lcom/fennenor/okdownload/SpeedCalculator;)V", "GetTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_SpeedCalculator_Handler")]
		public abstract void TaskEnd (global::Com.Fennenor.Okdownload.DownloadTask p0, global::Com.Fennenor.Okdownload.Core.Cause.EndCause p1, global::Java.Lang.Exception p2, global::Com.Fennenor.Okdownload.SpeedCalculator p3);

		/// <summary>
		/// Supplies this class's JNI class reference as the threshold. The `Java.Lang.Object` base
		/// uses it together with `ThresholdType` when resolving members for this level of the
		/// hierarchy.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			// The managed type registered in `_members`, which is `DownloadListener4WithSpeed`
			// itself.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The JNI class handle for the Java class, read from the peer type held by `_members`.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// A single static table per type. It binds the Java class name to this managed type, and
		/// it resolves every constructor and method id used above from strings like
		/// `"progress.(Lcom/fennenor/okdownload/DownloadTask;J)V"`.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/listener/DownloadListener4WithSpeed", typeof (DownloadListener4WithSpeed));

		/// <summary>
		/// Exposes this type's own member table, so lookups made through the base class resolve
		/// against this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Used when a managed wrapper must be made for an existing Java instance. `transfer` tells
		/// the base how to treat ownership of `javaReference`.
		/// </summary>
		protected DownloadListener4WithSpeed (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
