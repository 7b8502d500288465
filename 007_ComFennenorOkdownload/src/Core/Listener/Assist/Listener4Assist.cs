/*
 * Exposes a Java download-listener helper and its nested callback, model and extension types to
 * .NET, so managed code can call them and can also override them. Calls out of C# go through a
 * static JniPeerMembers table that resolves each Java method from a "name.signature" string. Calls
 * in from Java arrive at static n_ handler methods, which the runtime finds through the Register
 * attribute strings and the delegates that the Get…Handler methods cache. When a Java object
 * implements one of the nested interfaces but has no managed peer, an invoker class wraps it and
 * calls the object's own class through cached method IDs. Each outgoing call keeps its wrapper
 * arguments alive until the JNI call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fennenor.Okdownload.Core.Listener.Assist {
	/// <summary>
	/// Binds this type to an existing Java class. DoNotGenerateAcw=true stops a new Java wrapper
	/// class from being emitted for this exact type, because the Java side already defines it. A
	/// managed subclass still gets its own Java type, and that is the type through which Java
	/// reaches the n_ handlers below.
	/// </summary>
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/listener/assist/Listener4Assist", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string[]{"T extends com.fennenor.okdownload.core.listener.assist.Listener4Assist.Listener4Model"})]
	public class Listener4Assist : global::Java.Lang.Object, global::Com.Fennenor.Okdownload.Core.Listener.Assist.IListenerAssist {

		// JNI handle of the bound Java class, taken from the shared member table. It is internal
		// so that other bound types in the assembly can reach it. The invoker classes below
		// declare an instance field with the same name that hides this one inside them.
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		// ThresholdClass and ThresholdType give the runtime the Java class and the managed type
		// that this type's members are bound against. They let it tell a call on this exact type
		// apart from a call on a managed subclass.
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Used when the runtime wraps a Java object that already exists, for example one returned
		// from Java or one handed in through an n_ handler. transfer says whether the new wrapper
		// owns javaReference. A managed subclass needs a matching constructor so that Java-created
		// instances can be activated.
		protected Listener4Assist (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Cached delegate for the Java-to-managed getter callback. It stays null until the runtime
		// first asks for the handler, then it is reused for the life of the process.
		static Delegate cb_isAlwaysRecoverAssistModel;
#pragma warning disable 0169
		static Delegate GetIsAlwaysRecoverAssistModelHandler ()
		{
			if (cb_isAlwaysRecoverAssistModel == null)
				cb_isAlwaysRecoverAssistModel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsAlwaysRecoverAssistModel);
			return cb_isAlwaysRecoverAssistModel;
		}

		// Entry point when Java calls the boolean getter on an object whose managed class
		// overrides it. GetObject with DoNotTransfer finds the managed peer for native__this, or
		// makes one, without taking over the reference, because that reference belongs to the
		// current JNI call frame. The handler then reads the virtual property, so the override
		// answers.
		static bool n_IsAlwaysRecoverAssistModel (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AlwaysRecoverAssistModel;
		}
#pragma warning restore 0169

		static Delegate cb_setAlwaysRecoverAssistModel_Z;
#pragma warning disable 0169
		// Same lazy-cache pattern as the getter handler. _JniMarshal_PPZ_V reads as env, this, one
		// boolean argument, void result.
		static Delegate GetSetAlwaysRecoverAssistModel_ZHandler ()
		{
			if (cb_setAlwaysRecoverAssistModel_Z == null)
				cb_setAlwaysRecoverAssistModel_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetAlwaysRecoverAssistModel_Z);
			return cb_setAlwaysRecoverAssistModel_Z;
		}

		// Java's setAlwaysRecoverAssistModel(boolean) lands here for managed subclasses. The
		// jboolean arrives already converted to bool and is assigned through the virtual setter,
		// so an overriding setter runs.
		static void n_SetAlwaysRecoverAssistModel_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AlwaysRecoverAssistModel = p0;
		}
#pragma warning restore 0169

		// Each accessor maps to its own Java method, named with its descriptor in the Register
		// attribute, so either one can be overridden independently from Java's point of view. A
		// managed override that calls base reaches the Java implementation; the member table picks
		// the dispatch based on the runtime type of this.
		public virtual unsafe bool AlwaysRecoverAssistModel {
			[Register ("isAlwaysRecoverAssistModel", "()Z", "GetIsAlwaysRecoverAssistModelHandler")]
			get {
				const string __id = "isAlwaysRecoverAssistModel.()Z";
				try {
					// The "name.signature" id is resolved to a method ID on first use and cached
					// in _members. null is passed because the method takes no arguments. The empty
					// finally is harmless, since there is nothing to keep alive.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
			[Register ("setAlwaysRecoverAssistModel", "(Z)V", "GetSetAlwaysRecoverAssistModel_ZHandler")]
			set {
				const string __id = "setAlwaysRecoverAssistModel.(Z)V";
				// A one-slot argument block on the stack holds the jboolean for the duration of
				// the call, with no heap allocation. It is only valid inside this method.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate cb_getAssistExtend;
#pragma warning disable 0169
		// Lazily builds the delegate for getAssistExtend. _JniMarshal_PP_L means no arguments and
		// an object-reference (L) result.
		static Delegate GetGetAssistExtendHandler ()
		{
			if (cb_getAssistExtend == null)
				cb_getAssistExtend = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAssistExtend);
			return cb_getAssistExtend;
		}

		// Returns the managed override's value to Java. ToLocalJniHandle hands back a fresh local
		// reference to that value's Java peer, or zero when it is null, which Java then sees as
		// null.
		static IntPtr n_GetAssistExtend (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AssistExtend);
		}
#pragma warning restore 0169

		static Delegate cb_setAssistExtend_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_AssistExtend_;
#pragma warning disable 0169
		static Delegate GetSetAssistExtend_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_AssistExtend_Handler ()
		{
			if (cb_setAssistExtend_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_AssistExtend_ == null)
				cb_setAssistExtend_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_AssistExtend_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAssistExtend_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_AssistExtend_);
			return cb_setAssistExtend_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_AssistExtend_;
		}

		// The incoming reference is wrapped as IAssistExtend. If that Java object has no managed
		// peer, the runtime builds an IAssistExtendInvoker, which the interface's Register
		// attribute names, so managed code can still call it.
		static void n_SetAssistExtend_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_AssistExtend_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.IAssistExtend p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.IAssistExtend> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AssistExtend = p0;
		}
#pragma warning restore 0169

		// Reads and writes the extension object held on the Java side. Because it is virtual, a
		// managed subclass can intercept both directions, and Java calls to get/setAssistExtend
		// reach the override through the handlers above.
		public virtual unsafe global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.IAssistExtend AssistExtend {
			[Register ("getAssistExtend", "()Lcom/fennenor/okdownload/core/listener/assist/Listener4Assist$AssistExtend;", "GetGetAssistExtendHandler")]
			get {
				const string __id = "getAssistExtend.()Lcom/fennenor/okdownload/core/listener/assist/Listener4Assist$AssistExtend;";
				try {
					// TransferLocalRef hands the returned local reference to the wrapper, which
					// then owns it and frees it, so the local-reference table does not fill up. If
					// Java returns null, the result is null.
					return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.IAssistExtend> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setAssistExtend", "(Lcom/fennenor/okdownload/core/listener/assist/Listener4Assist$AssistExtend;)V", "GetSetAssistExtend_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_AssistExtend_Handler")]
			set {
				const string __id = "setAssistExtend.(Lcom/fennenor/okdownload/core/listener/assist/Listener4Assist$AssistExtend;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null value becomes IntPtr.Zero, which Java receives as null. Otherwise value
				// must derive from Java.Lang.Object: an IAssistExtend implemented any other way
				// makes this cast throw InvalidCastException before the call is made.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the managed wrapper reachable until Java has returned. Without it, the
					// wrapper could be collected and its handle released while the JNI call is
					// still using it.
					GC.KeepAlive (value);
				}
			}
		}

		static Delegate cb_fetchEnd_Lcom_fennenor_okdownload_DownloadTask_I;
#pragma warning disable 0169
		// Delegate type _JniMarshal_PPLI_V: env, this, one object and one int, returning void,
		// which matches the "(L…DownloadTask;I)V" descriptor of fetchEnd.
		static Delegate GetFetchEnd_Lcom_fennenor_okdownload_DownloadTask_IHandler ()
		{
			if (cb_fetchEnd_Lcom_fennenor_okdownload_DownloadTask_I == null)
				cb_fetchEnd_Lcom_fennenor_okdownload_DownloadTask_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_FetchEnd_Lcom_fennenor_okdownload_DownloadTask_I);
			return cb_fetchEnd_Lcom_fennenor_okdownload_DownloadTask_I;
		}

		// Java-to-managed path for fetchEnd. Both references are wrapped without taking ownership,
		// since JNI frees them when the Java call returns, and then the virtual FetchEnd runs so
		// that a subclass override receives the task and the int.
		static void n_FetchEnd_Lcom_fennenor_okdownload_DownloadTask_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.FetchEnd (p0, p1);
		}
#pragma warning restore 0169

		// Calls Java fetchEnd with a task and an int. The JNI descriptor
		// "(Lcom/…/DownloadTask;I)V" means one object of that class, one 32-bit int, and a void
		// result. A null task is sent as Java null.
		[Register ("fetchEnd", "(Lcom/fennenor/okdownload/DownloadTask;I)V", "GetFetchEnd_Lcom_fennenor_okdownload_DownloadTask_IHandler")]
		public virtual unsafe void FetchEnd (global::Com.Fennenor.Okdownload.DownloadTask p0, int p1)
		{
			const string __id = "fetchEnd.(Lcom/fennenor/okdownload/DownloadTask;I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// p0 is the only reference argument, so it is the only one kept alive. The int is
				// copied into the argument block by value.
				GC.KeepAlive (p0);
			}
		}

		static Delegate cb_fetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJ;
#pragma warning disable 0169
		// _JniMarshal_PPLIJ_V: env, this, one object, one int (I), one 64-bit long (J), void. Any
		// change to the Java signature must change this delegate type and the descriptor strings
		// together.
		static Delegate GetFetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJHandler ()
		{
			if (cb_fetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJ == null)
				cb_fetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIJ_V) n_FetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJ);
			return cb_fetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJ;
		}

		// Java-to-managed path for fetchProgress. The long arrives as a 64-bit value with no
		// narrowing, so values above int range, such as 5_000_000_000, reach the override
		// unchanged.
		static void n_FetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, long p2)
		{
			global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.FetchProgress (p0, p1, p2);
		}
#pragma warning restore 0169

		// Sends a task, an int and a long to Java fetchProgress. The descriptor
		// "(L…DownloadTask;IJ)V" fixes the order as object, int, long; a matching three-slot
		// argument block is built below.
		[Register ("fetchProgress", "(Lcom/fennenor/okdownload/DownloadTask;IJ)V", "GetFetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJHandler")]
		public virtual unsafe void FetchProgress (global::Com.Fennenor.Okdownload.DownloadTask p0, int p1, long p2)
		{
			const string __id = "fetchProgress.(Lcom/fennenor/okdownload/DownloadTask;IJ)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		static Delegate cb_infoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Z;
#pragma warning disable 0169
		// _JniMarshal_PPLLZ_V: two object references, then a boolean, void result. The order
		// follows the infoReady descriptor.
		static Delegate GetInfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZHandler ()
		{
			if (cb_infoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Z == null)
				cb_infoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLZ_V) n_InfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Z);
			return cb_infoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Z;
		}

		// Java-to-managed path for infoReady. The task and the BreakpointInfo are each wrapped
		// without ownership, then the boolean is passed straight through to the virtual InfoReady.
		static void n_InfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, bool p2)
		{
			global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p1 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.InfoReady (p0, p1, p2);
		}
#pragma warning restore 0169

		// Calls Java infoReady with a task, a BreakpointInfo and a flag. Either reference may be
		// null and is then sent as Java null.
		[Register ("infoReady", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;Z)V", "GetInfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZHandler")]
		public virtual unsafe void InfoReady (global::Com.Fennenor.Okdownload.DownloadTask p0, global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p1, bool p2)
		{
			const string __id = "infoReady.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JniArgumentValue (p2);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Both reference arguments are kept alive until the call returns, because the
				// argument block holds only their raw handles.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		static Delegate cb_setAlwaysRecoverAssistModelIfNotSet_Z;
#pragma warning disable 0169
		static Delegate GetSetAlwaysRecoverAssistModelIfNotSet_ZHandler ()
		{
			if (cb_setAlwaysRecoverAssistModelIfNotSet_Z == null)
				cb_setAlwaysRecoverAssistModelIfNotSet_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetAlwaysRecoverAssistModelIfNotSet_Z);
			return cb_setAlwaysRecoverAssistModelIfNotSet_Z;
		}

		// Java-to-managed path for setAlwaysRecoverAssistModelIfNotSet. The boolean goes to the
		// virtual method, so a subclass can override this separately from the
		// AlwaysRecoverAssistModel setter.
		static void n_SetAlwaysRecoverAssistModelIfNotSet_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetAlwaysRecoverAssistModelIfNotSet (p0);
		}
#pragma warning restore 0169

		// Forwards a single boolean to the Java method of the same name. What "if not set" means
		// is decided in Java, not here, so this wrapper does no check of its own.
		[Register ("setAlwaysRecoverAssistModelIfNotSet", "(Z)V", "GetSetAlwaysRecoverAssistModelIfNotSet_ZHandler")]
		public virtual unsafe void SetAlwaysRecoverAssistModelIfNotSet (bool p0)
		{
			const string __id = "setAlwaysRecoverAssistModelIfNotSet.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		static Delegate cb_setCallback_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Callback_;
#pragma warning disable 0169
		// _JniMarshal_PPL_V is shared by every one-object, void-returning callback. The distinct
		// cached field keeps this delegate tied to n_SetCallback.
		static Delegate GetSetCallback_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Callback_Handler ()
		{
			if (cb_setCallback_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Callback_ == null)
				cb_setCallback_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Callback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCallback_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Callback_);
			return cb_setCallback_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Callback_;
		}

		// The incoming callback is wrapped as IListener4Callback. A Java-only implementation is
		// wrapped in IListener4CallbackInvoker, so the managed override can call back into it.
		static void n_SetCallback_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Callback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.IListener4Callback p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.IListener4Callback> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetCallback (p0);
		}
#pragma warning restore 0169

		// Passes a callback object to Java setCallback. As with AssistExtend, a non-null p0 must
		// derive from Java.Lang.Object, or the cast throws InvalidCastException.
		[Register ("setCallback", "(Lcom/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Callback;)V", "GetSetCallback_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Callback_Handler")]
		public virtual unsafe void SetCallback (global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.IListener4Callback p0)
		{
			const string __id = "setCallback.(Lcom/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Callback;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		static Delegate cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_;
#pragma warning disable 0169
		// _JniMarshal_PPLLL_V: three object references and a void result, matching taskEnd's task,
		// EndCause and Exception parameters.
		static Delegate GetTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Handler ()
		{
			if (cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_ == null)
				cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_TaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_);
			return cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_;
		}

		// Java-to-managed path for taskEnd. The exception reference arrives wrapped as
		// Java.Lang.Exception; a Java null gives a null managed argument.
		static void n_TaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.Core.Cause.EndCause p1 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Cause.EndCause> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Exception p2 = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.TaskEnd (p0, p1, p2);
		}
#pragma warning restore 0169

		// Calls Java taskEnd with the task, the end cause and an optional exception. The exception
		// is cast to Java.Lang.Throwable, its bound base type, only to read its JNI handle.
		[Register ("taskEnd", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;)V", "GetTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Handler")]
		public virtual unsafe void TaskEnd (global::Com.Fennenor.Okdownload.DownloadTask p0, global::Com.Fennenor.Okdownload.Core.Cause.EndCause p1, global::Java.Lang.Exception p2)
		{
			const string __id = "taskEnd.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) p2).Handle);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// All three wrapper arguments stay reachable until Java returns, for the same
				// reason as in the single-argument calls.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
			}
		}

		// The constructor's Register entry has an empty connector, because constructors cannot be
		// overridden from Java; the signature string is used only to pick the Java constructor.
		[Register (".ctor", "(Lcom/fennenor/okdownload/core/listener/assist/ListenerModelHandler$ModelCreator;)V", "")]
		public unsafe Listener4Assist (global::Com.Fennenor.Okdownload.Core.Listener.Assist.ListenerModelHandler.IModelCreator p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle here means the runtime is activating this peer for a Java object
			// that already exists, so creating a second Java instance must be skipped.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Passing GetType() lets a managed subclass be instantiated as its own Java type
			// rather than as the base class. The same descriptor string must be used for
			// StartCreateInstance and FinishCreateInstance.
			JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("(Lcom/fennenor/okdownload/core/listener/assist/ListenerModelHandler$ModelCreator;)V", GetType (), __args);
			// The returned local reference is handed over to the peer and the peer is registered
			// before construction is finished. That lets any callbacks made during the Java
			// constructor find this managed object.
			SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/fennenor/okdownload/core/listener/assist/ListenerModelHandler$ModelCreator;)V", this, __args);
			// Keeps the creator wrapper alive across both creation steps, because the argument
			// block holds only its raw handle.
			GC.KeepAlive (p0);
		}

		// Static member table for the bound Java class. It caches the class reference and the
		// method IDs for every "name.signature" id used above. XAPeerMembers is the Android
		// runtime's flavor of JniPeerMembers.
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/listener/assist/Listener4Assist", typeof (Listener4Assist));
		// Returns the shared table so that base-class plumbing resolves members against this Java
		// class, not the one a subclass binds.
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		// Managed wrapper for any Java object that implements Listener4Callback and has no managed
		// peer. Calls on it go straight to the object's own Java class through JNI.
		[global::Android.Runtime.Register ("com/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Callback", DoNotGenerateAcw=true)]
		internal class IListener4CallbackInvoker : global::Java.Lang.Object, IListener4Callback {

			/// <summary>
			/// Class handle of the Java interface itself. It is used only by Validate, to check
			/// that an incoming handle really implements the interface.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Returns the instance field class_ref, which is the wrapped object's concrete class,
			/// not the outer static class_ref that this field hides.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the wrapped object's concrete class. It is made in the
			/// constructor and deleted in Dispose, and it is zero afterwards. Method IDs are looked
			/// up against it.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Returns the existing managed peer for handle, or a new wrapper when there is none.
			/// transfer has the same ownership meaning as in the constructors.
			/// </summary>
			public static IListener4Callback GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IListener4Callback> (handle, transfer);
			}

			/// <summary>
			/// Runs inside the base-constructor call, before the wrapper stores the handle, so a
			/// handle of the wrong type is rejected before any ownership is taken. The error
			/// message names the handle's real Java class.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.fennenor.okdownload.core.listener.assist.Listener4Assist.Listener4Callback"));
				return handle;
			}

			/// <summary>
			/// Deletes the class reference once, then zeroes it so that a repeated Dispose does not
			/// delete it twice. base.Dispose then releases the object handle itself.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Looks up the wrapped object's class. GetObjectClass returns a local reference that
			/// dies with the current JNI frame, so it is promoted to a global reference for the
			/// wrapper's lifetime and the local one is deleted at once to free its slot.
			/// </summary>
			public IListener4CallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_blockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_;
#pragma warning disable 0169
			/// <summary>
			/// Handler for managed classes that implement IListener4Callback. The interface's
			/// Register strings point the runtime at this invoker type to find it.
			/// _JniMarshal_PPLIL_V means object, int, object, void.
			/// </summary>
			static Delegate GetBlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_Handler ()
			{
				if (cb_blockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_ == null)
					cb_blockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIL_V) n_BlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_);
				return cb_blockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_;
			}

			/// <summary>
			/// Java calling blockEnd on a managed implementation lands here. __this is fetched as
			/// the interface, so any Java.Lang.Object subclass that implements it receives the
			/// call.
			/// </summary>
			static void n_BlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
			{
				global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.IListener4Callback __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.IListener4Callback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Com.Fennenor.Okdownload.Core.Breakpoint.BlockInfo p2 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BlockInfo> (native_p2, JniHandleOwnership.DoNotTransfer);
				__this.BlockEnd (p0, p1, p2);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance cache of the blockEnd method ID. It is zero until the first call and is
			/// then resolved on this object's own class, so it is never shared between wrappers of
			/// different classes.
			/// </summary>
			IntPtr id_blockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_;
			/// <summary>
			/// Calls blockEnd on the wrapped Java object. JValue built from a wrapper uses that
			/// wrapper's handle, or null, and CallVoidMethod dispatches virtually on Handle.
			/// </summary>
			public unsafe void BlockEnd (global::Com.Fennenor.Okdownload.DownloadTask p0, int p1, global::Com.Fennenor.Okdownload.Core.Breakpoint.BlockInfo p2)
			{
				if (id_blockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_ == IntPtr.Zero)
					id_blockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_ = JNIEnv.GetMethodID (class_ref, "blockEnd", "(Lcom/fennenor/okdownload/DownloadTask;ILcom/fennenor/okdownload/core/breakpoint/BlockInfo;)V");
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				JNIEnv.CallVoidMethod (Handle, id_blockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_, __args);
			}

			static Delegate cb_infoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_;
#pragma warning disable 0169
			/// <summary>
			/// _JniMarshal_PPLLZL_V: object, object, boolean, object, void, which is the
			/// four-argument infoReady of the callback interface, unlike the three-argument
			/// infoReady on the outer class.
			/// </summary>
			static Delegate GetInfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_Handler ()
			{
				if (cb_infoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ == null)
					cb_infoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLZL_V) n_InfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_);
				return cb_infoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_;
			}

			/// <summary>
			/// Java-to-managed path for the callback's infoReady. The model argument is wrapped as
			/// Listener4Model whatever its Java subclass is, because the managed type is not
			/// generic.
			/// </summary>
			static void n_InfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, bool p2, IntPtr native_p3)
			{
				global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.IListener4Callback __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.IListener4Callback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p1 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo> (native_p1, JniHandleOwnership.DoNotTransfer);
				global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.Listener4Model p3 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.Listener4Model> (native_p3, JniHandleOwnership.DoNotTransfer);
				__this.InfoReady (p0, p1, p2, p3);
			}
#pragma warning restore 0169

			IntPtr id_infoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_;
			/// <summary>
			/// Calls infoReady on the wrapped Java callback with the task, the breakpoint info, the
			/// flag and the model, in descriptor order.
			/// </summary>
			public unsafe void InfoReady (global::Com.Fennenor.Okdownload.DownloadTask p0, global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p1, bool p2, global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.Listener4Model p3)
			{
				if (id_infoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ == IntPtr.Zero)
					id_infoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ = JNIEnv.GetMethodID (class_ref, "infoReady", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;ZLcom/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Model;)V");
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				JNIEnv.CallVoidMethod (Handle, id_infoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_, __args);
			}

			static Delegate cb_progress_Lcom_fennenor_okdownload_DownloadTask_J;
#pragma warning disable 0169
			/// <summary>
			/// _JniMarshal_PPLJ_V: one object and one long, void. It matches "(L…DownloadTask;J)V".
			/// </summary>
			static Delegate GetProgress_Lcom_fennenor_okdownload_DownloadTask_JHandler ()
			{
				if (cb_progress_Lcom_fennenor_okdownload_DownloadTask_J == null)
					cb_progress_Lcom_fennenor_okdownload_DownloadTask_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLJ_V) n_Progress_Lcom_fennenor_okdownload_DownloadTask_J);
				return cb_progress_Lcom_fennenor_okdownload_DownloadTask_J;
			}

			static void n_Progress_Lcom_fennenor_okdownload_DownloadTask_J (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1)
			{
				global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.IListener4Callback __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.IListener4Callback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.Progress (p0, p1);
			}
#pragma warning restore 0169

			IntPtr id_progress_Lcom_fennenor_okdownload_DownloadTask_J;
			/// <summary>
			/// Calls the wrapped callback's progress with a task and a 64-bit value. The method ID
			/// is resolved on first use and reused afterwards.
			/// </summary>
			public unsafe void Progress (global::Com.Fennenor.Okdownload.DownloadTask p0, long p1)
			{
				if (id_progress_Lcom_fennenor_okdownload_DownloadTask_J == IntPtr.Zero)
					id_progress_Lcom_fennenor_okdownload_DownloadTask_J = JNIEnv.GetMethodID (class_ref, "progress", "(Lcom/fennenor/okdownload/DownloadTask;J)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				JNIEnv.CallVoidMethod (Handle, id_progress_Lcom_fennenor_okdownload_DownloadTask_J, __args);
			}

			static Delegate cb_progressBlock_Lcom_fennenor_okdownload_DownloadTask_IJ;
#pragma warning disable 0169
			/// <summary>
			/// Same shape as fetchProgress: object, int, long, void. Each handler has its own cache
			/// field, even where delegate types match.
			/// </summary>
			static Delegate GetProgressBlock_Lcom_fennenor_okdownload_DownloadTask_IJHandler ()
			{
				if (cb_progressBlock_Lcom_fennenor_okdownload_DownloadTask_IJ == null)
					cb_progressBlock_Lcom_fennenor_okdownload_DownloadTask_IJ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIJ_V) n_ProgressBlock_Lcom_fennenor_okdownload_DownloadTask_IJ);
				return cb_progressBlock_Lcom_fennenor_okdownload_DownloadTask_IJ;
			}

			static void n_ProgressBlock_Lcom_fennenor_okdownload_DownloadTask_IJ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, long p2)
			{
				global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.IListener4Callback __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.IListener4Callback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.ProgressBlock (p0, p1, p2);
			}
#pragma warning restore 0169

			IntPtr id_progressBlock_Lcom_fennenor_okdownload_DownloadTask_IJ;
			/// <summary>
			/// Calls progressBlock on the wrapped callback with a task, an int and a long.
			/// </summary>
			public unsafe void ProgressBlock (global::Com.Fennenor.Okdownload.DownloadTask p0, int p1, long p2)
			{
				if (id_progressBlock_Lcom_fennenor_okdownload_DownloadTask_IJ == IntPtr.Zero)
					id_progressBlock_Lcom_fennenor_okdownload_DownloadTask_IJ = JNIEnv.GetMethodID (class_ref, "progressBlock", "(Lcom/fennenor/okdownload/DownloadTask;IJ)V");
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				JNIEnv.CallVoidMethod (Handle, id_progressBlock_Lcom_fennenor_okdownload_DownloadTask_IJ, __args);
			}

			static Delegate cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_;
#pragma warning disable 0169
			/// <summary>
			/// _JniMarshal_PPLLLL_V: four object references, void. It matches the callback's
			/// taskEnd, which adds the model after the exception.
			/// </summary>
			static Delegate GetTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_Handler ()
			{
				if (cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ == null)
					cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_V) n_TaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_);
				return cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_;
			}

			/// <summary>
			/// Java-to-managed path for the callback's taskEnd. Each of the four references is
			/// wrapped without ownership, and a null exception arrives as null.
			/// </summary>
			static void n_TaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
			{
				global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.IListener4Callback __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.IListener4Callback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Com.Fennenor.Okdownload.Core.Cause.EndCause p1 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Cause.EndCause> (native_p1, JniHandleOwnership.DoNotTransfer);
				global::Java.Lang.Exception p2 = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_p2, JniHandleOwnership.DoNotTransfer);
				global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.Listener4Model p3 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.Listener4Model> (native_p3, JniHandleOwnership.DoNotTransfer);
				__this.TaskEnd (p0, p1, p2, p3);
			}
#pragma warning restore 0169

			IntPtr id_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_;
			/// <summary>
			/// Calls taskEnd on the wrapped callback. The four JValue slots follow the descriptor
			/// order: task, cause, exception, model.
			/// </summary>
			public unsafe void TaskEnd (global::Com.Fennenor.Okdownload.DownloadTask p0, global::Com.Fennenor.Okdownload.Core.Cause.EndCause p1, global::Java.Lang.Exception p2, global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.Listener4Model p3)
			{
				if (id_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ == IntPtr.Zero)
					id_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ = JNIEnv.GetMethodID (class_ref, "taskEnd", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;Lcom/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Model;)V");
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				JNIEnv.CallVoidMethod (Handle, id_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_, __args);
			}

			/// <summary>
			/// Member table for the invoker. It is keyed by the interface's Java name and is the
			/// source of java_class_ref and JniPeerMembers; the per-instance method IDs do not come
			/// from it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Callback", typeof (IListener4CallbackInvoker));
		}

		// The third Register argument names the invoker type that the runtime uses to wrap
		// Java-only implementations. Managed implementers must also derive from Java.Lang.Object,
		// because the interface extends IJavaObject and IJavaPeerable and the outgoing calls cast
		// to it.
		[global::Android.Runtime.Register ("com/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Callback", "", "Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist/IListener4CallbackInvoker")]
		public interface IListener4Callback : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
			/// <summary>
			/// The connector "Handler:Type, Assembly" tells the runtime that, for managed
			/// implementations, the registration handler lives on the invoker type in the named
			/// assembly. Renaming the invoker, a handler or the assembly breaks that lookup.
			/// </summary>
			[global::Android.Runtime.Register ("blockEnd", "(Lcom/fennenor/okdownload/DownloadTask;ILcom/fennenor/okdownload/core/breakpoint/BlockInfo;)V", "GetBlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_Handler:Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist/IListener4CallbackInvoker, Com.Fennenor.Okdownload")]
			void BlockEnd (global::Com.Fennenor.Okdownload.DownloadTask p0, int p1, global::Com.Fennenor.Okdownload.Core.Breakpoint.BlockInfo p2);

			[global::Android.Runtime.Register ("infoReady", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;ZLcom/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Model;)V", "GetInfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_Handler:Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist/IListener4CallbackInvoker, Com.Fennenor.Okdownload")]
			void InfoReady (global::Com.Fennenor.Okdownload.DownloadTask p0, global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p1, bool p2, global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.Listener4Model p3);

			[global::Android.Runtime.Register ("progress", "(Lcom/fennenor/okdownload/DownloadTask;J)V", "GetProgress_Lcom_fennenor_okdownload_DownloadTask_JHandler:Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist/IListener4CallbackInvoker, Com.Fennenor.Okdownload")]
			void Progress (global::Com.Fennenor.Okdownload.DownloadTask p0, long p1);

			[global::Android.Runtime.Register ("progressBlock", "(Lcom/fennenor/okdownload/DownloadTask;IJ)V", "GetProgressBlock_Lcom_fennenor_okdownload_DownloadTask_IJHandler:Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist/IListener4CallbackInvoker, Com.Fennenor.Okdownload")]
			void ProgressBlock (global::Com.Fennenor.Okdownload.DownloadTask p0, int p1, long p2);

			[global::Android.Runtime.Register ("taskEnd", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;Lcom/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Model;)V", "GetTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_Handler:Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist/IListener4CallbackInvoker, Com.Fennenor.Okdownload")]
			void TaskEnd (global::Com.Fennenor.Okdownload.DownloadTask p0, global::Com.Fennenor.Okdownload.Core.Cause.EndCause p1, global::Java.Lang.Exception p2, global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.Listener4Model p3);

		}

		// Bound Java model class used as the type bound of the outer class's parameter and passed
		// to every callback and dispatch method. It is subclassable from C#, and its getters are
		// virtual so Java can reach overrides.
		[global::Android.Runtime.Register ("com/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Model", DoNotGenerateAcw=true)]
		public class Listener4Model : global::Java.Lang.Object {

			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Activation constructor, used when Java creates or returns a model and the runtime
			/// has to wrap it. A managed subclass needs the same constructor shape.
			/// </summary>
			protected Listener4Model (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			static Delegate cb_getCurrentOffset;
#pragma warning disable 0169
			/// <summary>
			/// _JniMarshal_PP_J: no arguments, 64-bit long result, matching getCurrentOffset's
			/// "()J".
			/// </summary>
			static Delegate GetGetCurrentOffsetHandler ()
			{
				if (cb_getCurrentOffset == null)
					cb_getCurrentOffset = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetCurrentOffset);
				return cb_getCurrentOffset;
			}

			/// <summary>
			/// Returns the managed override's CurrentOffset to Java as a jlong, with no conversion.
			/// </summary>
			static long n_GetCurrentOffset (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.Listener4Model __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.Listener4Model> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.CurrentOffset;
			}
#pragma warning restore 0169

			/// <summary>
			/// Reads the long from Java getCurrentOffset. Only a getter is bound, so the value
			/// cannot be set from C# through this property.
			/// </summary>
			public virtual unsafe long CurrentOffset {
				[Register ("getCurrentOffset", "()J", "GetGetCurrentOffsetHandler")]
				get {
					const string __id = "getCurrentOffset.()J";
					try {
						return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					} finally {
					}
				}
			}

			static Delegate cb_getId;
#pragma warning disable 0169
			/// <summary>
			/// _JniMarshal_PP_I: no arguments, 32-bit int result, matching getId's "()I".
			/// </summary>
			static Delegate GetGetIdHandler ()
			{
				if (cb_getId == null)
					cb_getId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetId);
				return cb_getId;
			}

			static int n_GetId (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.Listener4Model __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.Listener4Model> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.Id;
			}
#pragma warning restore 0169

			/// <summary>
			/// Reads the int from Java getId through the cached method ID. Like CurrentOffset, it
			/// is read-only here.
			/// </summary>
			public virtual unsafe int Id {
				[Register ("getId", "()I", "GetGetIdHandler")]
				get {
					const string __id = "getId.()I";
					try {
						return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					} finally {
					}
				}
			}

			static Delegate cb_getInfo;
#pragma warning disable 0169
			static Delegate GetGetInfoHandler ()
			{
				if (cb_getInfo == null)
					cb_getInfo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetInfo);
				return cb_getInfo;
			}

			/// <summary>
			/// Hands the overriding Info to Java as a new local reference, or zero for null.
			/// </summary>
			static IntPtr n_GetInfo (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.Listener4Model __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.Listener4Model> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.Info);
			}
#pragma warning restore 0169

			/// <summary>
			/// Reads the BreakpointInfo that Java getInfo returns. The local reference is given to
			/// the wrapper, and a Java null gives null.
			/// </summary>
			public virtual unsafe global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo Info {
				[Register ("getInfo", "()Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;", "GetGetInfoHandler")]
				get {
					const string __id = "getInfo.()Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;";
					try {
						return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			static Delegate cb_cloneBlockCurrentOffsetMap;
#pragma warning disable 0169
			static Delegate GetCloneBlockCurrentOffsetMapHandler ()
			{
				if (cb_cloneBlockCurrentOffsetMap == null)
					cb_cloneBlockCurrentOffsetMap = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_CloneBlockCurrentOffsetMap);
				return cb_cloneBlockCurrentOffsetMap;
			}

			/// <summary>
			/// Returns the override's map to Java. ToLocalJniHandle gives Java its own local
			/// reference to the SparseArray's peer.
			/// </summary>
			static IntPtr n_CloneBlockCurrentOffsetMap (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.Listener4Model __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.Listener4Model> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.CloneBlockCurrentOffsetMap ());
			}
#pragma warning restore 0169

			/// <summary>
			/// Returns the Java SparseArray from cloneBlockCurrentOffsetMap as the non-generic
			/// Android.Util.SparseArray. The element type is not carried across, so callers cast
			/// the values they read.
			/// </summary>
			[Register ("cloneBlockCurrentOffsetMap", "()Landroid/util/SparseArray;", "GetCloneBlockCurrentOffsetMapHandler")]
			public virtual unsafe global::Android.Util.SparseArray CloneBlockCurrentOffsetMap ()
			{
				const string __id = "cloneBlockCurrentOffsetMap.()Landroid/util/SparseArray;";
				try {
					return global::Java.Lang.Object.GetObject<global::Android.Util.SparseArray> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			static Delegate cb_getBlockCurrentOffset_I;
#pragma warning disable 0169
			/// <summary>
			/// _JniMarshal_PPI_J: one int argument, long result. It matches "(I)J".
			/// </summary>
			static Delegate GetGetBlockCurrentOffset_IHandler ()
			{
				if (cb_getBlockCurrentOffset_I == null)
					cb_getBlockCurrentOffset_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_J) n_GetBlockCurrentOffset_I);
				return cb_getBlockCurrentOffset_I;
			}

			static long n_GetBlockCurrentOffset_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.Listener4Model __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.Listener4Model> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.GetBlockCurrentOffset (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Sends the int to Java getBlockCurrentOffset and returns its long. Any range check on
			/// p0 happens in Java, not here.
			/// </summary>
			[Register ("getBlockCurrentOffset", "(I)J", "GetGetBlockCurrentOffset_IHandler")]
			public virtual unsafe long GetBlockCurrentOffset (int p0)
			{
				const string __id = "getBlockCurrentOffset.(I)J";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				try {
					return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, __args);
				} finally {
				}
			}

			static Delegate cb_onInfoValid_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
#pragma warning disable 0169
			static Delegate GetOnInfoValid_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Handler ()
			{
				if (cb_onInfoValid_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ == null)
					cb_onInfoValid_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnInfoValid_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_);
				return cb_onInfoValid_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
			}

			/// <summary>
			/// Java-to-managed path for onInfoValid. The BreakpointInfo is wrapped without
			/// ownership and passed to the virtual method.
			/// </summary>
			static void n_OnInfoValid_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.Listener4Model __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.Listener4Model> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnInfoValid (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Forwards a BreakpointInfo, or null, to Java onInfoValid, and keeps its wrapper alive
			/// for the call.
			/// </summary>
			[Register ("onInfoValid", "(Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)V", "GetOnInfoValid_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Handler")]
			public virtual unsafe void OnInfoValid (global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p0)
			{
				const string __id = "onInfoValid.(Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (p0);
				}
			}

			/// <summary>
			/// Creates a new Java model from one int. Only a primitive crosses, so there is no
			/// wrapper argument to keep alive after creation, unlike the outer class's constructor.
			/// </summary>
			[Register (".ctor", "(I)V", "")]
			public unsafe Listener4Model (int p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips Java creation when the runtime is activating this peer for a Java object
				// that already exists.
				if (Handle != IntPtr.Zero)
					return;

				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("(I)V", GetType (), __args);
				// Registers the peer and takes over the local reference before
				// FinishCreateInstance, the same order as in the outer constructor.
				SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(I)V", this, __args);
			}

			/// <summary>
			/// Member table for the model class. It holds the class reference and the method IDs
			/// for the getters and methods above.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Model", typeof (Listener4Model));
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}
		}

		// Wraps Java objects that implement AssistExtend without a managed peer. It follows the
		// same Validate, class_ref and Dispose rules as IListener4CallbackInvoker, but every
		// method here returns a boolean from Java.
		[global::Android.Runtime.Register ("com/fennenor/okdownload/core/listener/assist/Listener4Assist$AssistExtend", DoNotGenerateAcw=true)]
		internal class IAssistExtendInvoker : global::Java.Lang.Object, IAssistExtend {

			/// <summary>
			/// Handle of the AssistExtend interface class. Validate uses it to refuse objects that
			/// do not implement the interface.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			IntPtr class_ref;

			public static IAssistExtend GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IAssistExtend> (handle, transfer);
			}

			/// <summary>
			/// Rejects handles that are not AssistExtend instances before the base constructor
			/// stores them, throwing InvalidCastException with the actual Java class name.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.fennenor.okdownload.core.listener.assist.Listener4Assist.AssistExtend"));
				return handle;
			}

			/// <summary>
			/// Releases the global class reference exactly once, zeroes it, then lets the base
			/// class release the object handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Promotes the object's class to a global reference so that method IDs can be resolved
			/// on it long after this JNI frame ends. The local reference is deleted straight away.
			/// </summary>
			public IAssistExtendInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_dispatchBlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_;
#pragma warning disable 0169
			/// <summary>
			/// _JniMarshal_PPLIL_Z: object, int, object, boolean result. The trailing Z is why this
			/// handler returns bool to Java.
			/// </summary>
			static Delegate GetDispatchBlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_Handler ()
			{
				if (cb_dispatchBlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ == null)
					cb_dispatchBlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIL_Z) n_DispatchBlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_);
				return cb_dispatchBlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_;
			}

			/// <summary>
			/// Java calling dispatchBlockEnd on a managed implementation lands here. The override's
			/// bool result is returned as the jboolean Java receives.
			/// </summary>
			static bool n_DispatchBlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
			{
				global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.IAssistExtend __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.IAssistExtend> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.Listener4Model p2 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.Listener4Model> (native_p2, JniHandleOwnership.DoNotTransfer);
				bool __ret = __this.DispatchBlockEnd (p0, p1, p2);
				return __ret;
			}
#pragma warning restore 0169

			IntPtr id_dispatchBlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_;
			/// <summary>
			/// Calls dispatchBlockEnd on the wrapped Java object and returns the boolean it gives
			/// back. CallBooleanMethod converts the jboolean to bool.
			/// </summary>
			public unsafe bool DispatchBlockEnd (global::Com.Fennenor.Okdownload.DownloadTask p0, int p1, global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.Listener4Model p2)
			{
				if (id_dispatchBlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ == IntPtr.Zero)
					id_dispatchBlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ = JNIEnv.GetMethodID (class_ref, "dispatchBlockEnd", "(Lcom/fennenor/okdownload/DownloadTask;ILcom/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Model;)Z");
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				bool __ret = JNIEnv.CallBooleanMethod (Handle, id_dispatchBlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_, __args);
				return __ret;
			}

			static Delegate cb_dispatchFetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_;
#pragma warning disable 0169
			/// <summary>
			/// _JniMarshal_PPLIJL_Z: object, int, long, object, boolean result.
			/// </summary>
			static Delegate GetDispatchFetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_Handler ()
			{
				if (cb_dispatchFetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ == null)
					cb_dispatchFetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIJL_Z) n_DispatchFetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_);
				return cb_dispatchFetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_;
			}

			/// <summary>
			/// Forwards Java's dispatchFetchProgress to the managed implementation and returns its
			/// boolean. The long stays 64-bit the whole way.
			/// </summary>
			static bool n_DispatchFetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, long p2, IntPtr native_p3)
			{
				global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.IAssistExtend __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.IAssistExtend> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.Listener4Model p3 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.Listener4Model> (native_p3, JniHandleOwnership.DoNotTransfer);
				bool __ret = __this.DispatchFetchProgress (p0, p1, p2, p3);
				return __ret;
			}
#pragma warning restore 0169

			IntPtr id_dispatchFetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_;
			/// <summary>
			/// Calls dispatchFetchProgress on the wrapped object with the task, an int, a long and
			/// the model, and returns Java's boolean.
			/// </summary>
			public unsafe bool DispatchFetchProgress (global::Com.Fennenor.Okdownload.DownloadTask p0, int p1, long p2, global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.Listener4Model p3)
			{
				if (id_dispatchFetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ == IntPtr.Zero)
					id_dispatchFetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ = JNIEnv.GetMethodID (class_ref, "dispatchFetchProgress", "(Lcom/fennenor/okdownload/DownloadTask;IJLcom/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Model;)Z");
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				bool __ret = JNIEnv.CallBooleanMethod (Handle, id_dispatchFetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_, __args);
				return __ret;
			}

			static Delegate cb_dispatchInfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_;
#pragma warning disable 0169
			/// <summary>
			/// _JniMarshal_PPLLZL_Z: object, object, boolean, object, boolean result. It has the
			/// same argument shape as the callback's infoReady, but returns a value.
			/// </summary>
			static Delegate GetDispatchInfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_Handler ()
			{
				if (cb_dispatchInfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ == null)
					cb_dispatchInfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLZL_Z) n_DispatchInfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_);
				return cb_dispatchInfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_;
			}

			/// <summary>
			/// Managed entry for dispatchInfoReady. The model is wrapped as Listener4Model, and the
			/// override's result goes back to Java.
			/// </summary>
			static bool n_DispatchInfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, bool p2, IntPtr native_p3)
			{
				global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.IAssistExtend __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.IAssistExtend> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p1 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo> (native_p1, JniHandleOwnership.DoNotTransfer);
				global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.Listener4Model p3 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.Listener4Model> (native_p3, JniHandleOwnership.DoNotTransfer);
				bool __ret = __this.DispatchInfoReady (p0, p1, p2, p3);
				return __ret;
			}
#pragma warning restore 0169

			IntPtr id_dispatchInfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_;
			/// <summary>
			/// Calls dispatchInfoReady on the wrapped object and returns its boolean. The argument
			/// order follows the descriptor.
			/// </summary>
			public unsafe bool DispatchInfoReady (global::Com.Fennenor.Okdownload.DownloadTask p0, global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p1, bool p2, global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.Listener4Model p3)
			{
				if (id_dispatchInfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ == IntPtr.Zero)
					id_dispatchInfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ = JNIEnv.GetMethodID (class_ref, "dispatchInfoReady", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;ZLcom/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Model;)Z");
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				bool __ret = JNIEnv.CallBooleanMethod (Handle, id_dispatchInfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_, __args);
				return __ret;
			}

			static Delegate cb_dispatchTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_;
#pragma warning disable 0169
			/// <summary>
			/// _JniMarshal_PPLLLL_Z: four object references, boolean result.
			/// </summary>
			static Delegate GetDispatchTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_Handler ()
			{
				if (cb_dispatchTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ == null)
					cb_dispatchTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_Z) n_DispatchTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_);
				return cb_dispatchTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_;
			}

			/// <summary>
			/// Managed entry for dispatchTaskEnd. Each of the four references is wrapped without
			/// ownership, and the boolean result is returned to Java.
			/// </summary>
			static bool n_DispatchTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
			{
				global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.IAssistExtend __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.IAssistExtend> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Com.Fennenor.Okdownload.Core.Cause.EndCause p1 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Cause.EndCause> (native_p1, JniHandleOwnership.DoNotTransfer);
				global::Java.Lang.Exception p2 = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_p2, JniHandleOwnership.DoNotTransfer);
				global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.Listener4Model p3 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.Listener4Model> (native_p3, JniHandleOwnership.DoNotTransfer);
				bool __ret = __this.DispatchTaskEnd (p0, p1, p2, p3);
				return __ret;
			}
#pragma warning restore 0169

			IntPtr id_dispatchTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_;
			/// <summary>
			/// Calls dispatchTaskEnd on the wrapped Java object with task, cause, exception and
			/// model, and returns its boolean.
			/// </summary>
			public unsafe bool DispatchTaskEnd (global::Com.Fennenor.Okdownload.DownloadTask p0, global::Com.Fennenor.Okdownload.Core.Cause.EndCause p1, global::Java.Lang.Exception p2, global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.Listener4Model p3)
			{
				if (id_dispatchTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ == IntPtr.Zero)
					id_dispatchTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ = JNIEnv.GetMethodID (class_ref, "dispatchTaskEnd", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;Lcom/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Model;)Z");
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				bool __ret = JNIEnv.CallBooleanMethod (Handle, id_dispatchTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_, __args);
				return __ret;
			}

			/// <summary>
			/// Member table keyed by the AssistExtend interface name. It backs java_class_ref and
			/// JniPeerMembers for this invoker.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/listener/assist/Listener4Assist$AssistExtend", typeof (IAssistExtendInvoker));
		}

		// Managed view of the Java AssistExtend interface, with four boolean-returning dispatch
		// methods. Java-only implementations are wrapped by IAssistExtendInvoker, and managed
		// implementers must derive from Java.Lang.Object.
		[global::Android.Runtime.Register ("com/fennenor/okdownload/core/listener/assist/Listener4Assist$AssistExtend", "", "Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist/IAssistExtendInvoker")]
		public interface IAssistExtend : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
			/// <summary>
			/// Connector strings tie each method to its handler on IAssistExtendInvoker. The
			/// signature and the handler name must stay in step with the invoker's members, or
			/// native registration for managed implementations fails.
			/// </summary>
			[global::Android.Runtime.Register ("dispatchBlockEnd", "(Lcom/fennenor/okdownload/DownloadTask;ILcom/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Model;)Z", "GetDispatchBlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_Handler:Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist/IAssistExtendInvoker, Com.Fennenor.Okdownload")]
			bool DispatchBlockEnd (global::Com.Fennenor.Okdownload.DownloadTask p0, int p1, global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.Listener4Model p2);

			[global::Android.Runtime.Register ("dispatchFetchProgress", "(Lcom/fennenor/okdownload/DownloadTask;IJLcom/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Model;)Z", "GetDispatchFetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_Handler:Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist/IAssistExtendInvoker, Com.Fennenor.Okdownload")]
			bool DispatchFetchProgress (global::Com.Fennenor.Okdownload.DownloadTask p0, int p1, long p2, global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.Listener4Model p3);

			[global::Android.Runtime.Register ("dispatchInfoReady", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;ZLcom/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Model;)Z", "GetDispatchInfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_Handler:Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist/IAssistExtendInvoker, Com.Fennenor.Okdownload")]
			bool DispatchInfoReady (global::Com.Fennenor.Okdownload.DownloadTask p0, global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p1, bool p2, global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.Listener4Model p3);

			[global::Android.Runtime.Register ("dispatchTaskEnd", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;Lcom/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Model;)Z", "GetDispatchTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_Handler:Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist/IAssistExtendInvoker, Com.Fennenor.Okdownload")]
			bool DispatchTaskEnd (global::Com.Fennenor.Okdownload.DownloadTask p0, global::Com.Fennenor.Okdownload.Core.Cause.EndCause p1, global::Java.Lang.Exception p2, global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.Listener4Model p3);

		}
	}
}
