/*
 * Binds a Java class that is generic in Java over a model type, and here takes a
 * ListenerModelHandler.IModelCreator at construction. Managed calls forward task events, a
 * callback, a recover flag and an assist extension to the Java object. Each call packs its
 * arguments into a JniArgumentValue array and goes through the static member table by a
 * name-and-signature key. Every such member also has a Get...Handler and an n_ method, so when a
 * managed subclass overrides the member, Java's calls reach that override. The setters' n_ methods
 * feed Java's values back through the managed properties.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Fennenor.OkDownloadLib.Core.Listener.Assist {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener4Assist']"
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/listener/assist/Listener4Assist", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.fennenor.okdownload.core.listener.assist.Listener4Assist.Listener4Model"})]
	public partial class Listener4Assist : global::Java.Lang.Object, global::Fennenor.OkDownloadLib.Core.Listener.Assist.IListenerAssist {
		// Shared member table for the Java class; resolved IDs are cached here for all instances.
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/listener/assist/Listener4Assist", typeof (Listener4Assist));

		// Class handle from the shared table. The Java type parameter does not appear on this
		// managed type, so every instance shares one class.
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		// Gives the runtime this class's member table.
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		// Reports the declared Java class. A managed subclass differs from ThresholdType, and the
		// runtime uses that difference when choosing how calls dispatch.
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Used when wrapping an existing Java object; no new Java instance is created.
		protected Listener4Assist (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener4Assist']/constructor[@name='Listener4Assist' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.core.listener.assist.ListenerModelHandler.ModelCreator&lt;T&gt;']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/fennenor/okdownload/core/listener/assist/ListenerModelHandler$ModelCreator;)V", "")]
		public unsafe Listener4Assist (global::Fennenor.OkDownloadLib.Core.Listener.Assist.ListenerModelHandler.IModelCreator? creator) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// One object argument and a void return; the runtime matches this key against the Java
			// constructor that takes a ModelCreator.
			const string __id = "(Lcom/fennenor/okdownload/core/listener/assist/ListenerModelHandler$ModelCreator;)V";

			// Skips creation when the handle was set before this body ran, as when Java
			// constructed the object first and the runtime is attaching this peer.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null creator is passed as a null reference. A non-null one is cast to
			// Java.Lang.Object to reach its handle, so a creator that is not such an object makes
			// the cast throw InvalidCastException.
			__args [0] = new JniArgumentValue ((creator == null) ? IntPtr.Zero : ((global::Java.Lang.Object) creator).Handle);
			// this.GetType() makes a managed subclass instantiate its own Java counterpart class.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, this.GetType (), __args);
			// The peer adopts the new local reference before the Java constructor is finished.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// For a subclass, the Java constructor runs here, after SetHandle, so any calls it
			// makes into overrides find this peer already registered.
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		// Cached delegate that lets Java's isAlwaysRecoverAssistModel reach a managed override of
		// the getter.
		static Delegate? cb_isAlwaysRecoverAssistModel;
#pragma warning disable 0169
		// Built once for all instances and found by name through the getter's Register attribute.
		static Delegate GetIsAlwaysRecoverAssistModelHandler ()
		{
			if (cb_isAlwaysRecoverAssistModel == null)
				cb_isAlwaysRecoverAssistModel = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsAlwaysRecoverAssistModel);
			return cb_isAlwaysRecoverAssistModel;
		}

		// Finds the managed object for Java's this and reads the property, which runs the override
		// if there is one; the bool goes back as Java's return value.
		static bool n_IsAlwaysRecoverAssistModel (IntPtr jnienv, IntPtr native__this)
		{
			global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.AlwaysRecoverAssistModel;
		}
#pragma warning restore 0169

		// Cached delegate for the setter's entry point.
		static Delegate? cb_setAlwaysRecoverAssistModel_Z;
#pragma warning disable 0169
		static Delegate GetSetAlwaysRecoverAssistModel_ZHandler ()
		{
			if (cb_setAlwaysRecoverAssistModel_Z == null)
				cb_setAlwaysRecoverAssistModel_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetAlwaysRecoverAssistModel_Z);
			return cb_setAlwaysRecoverAssistModel_Z;
		}

		// Java's setter call lands here and assigns the managed property, so a subclass override
		// of the setter sees the new value.
		static void n_SetAlwaysRecoverAssistModel_Z (IntPtr jnienv, IntPtr native__this, bool isAlwaysRecoverAssistModel)
		{
			global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.AlwaysRecoverAssistModel = isAlwaysRecoverAssistModel;
		}
#pragma warning restore 0169

		// Virtual so subclasses can override it. Each accessor makes its own Java call, so reading
		// after a set asks Java again rather than returning a stored managed value.
		public virtual unsafe bool AlwaysRecoverAssistModel {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener4Assist']/method[@name='isAlwaysRecoverAssistModel' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isAlwaysRecoverAssistModel", "()Z", "GetIsAlwaysRecoverAssistModelHandler")]
			get {
				// ()Z means no arguments and a boolean result.
				const string __id = "isAlwaysRecoverAssistModel.()Z";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener4Assist']/method[@name='setAlwaysRecoverAssistModel' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("setAlwaysRecoverAssistModel", "(Z)V", "GetSetAlwaysRecoverAssistModel_ZHandler")]
			set {
				// (Z)V means one boolean argument and no result.
				const string __id = "setAlwaysRecoverAssistModel.(Z)V";
				try {
					// One slot holds the new value.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		// Cached delegate for getAssistExtend.
		static Delegate? cb_getAssistExtend;
#pragma warning disable 0169
		static Delegate GetGetAssistExtendHandler ()
		{
			if (cb_getAssistExtend == null)
				cb_getAssistExtend = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAssistExtend);
			return cb_getAssistExtend;
		}

		// Returns the managed property value as a fresh local reference that Java receives; a null
		// value becomes a null reference.
		static IntPtr n_GetAssistExtend (IntPtr jnienv, IntPtr native__this)
		{
			global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.AssistExtend);
		}
#pragma warning restore 0169

		// Cached delegate for setAssistExtend.
		static Delegate? cb_setAssistExtend_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_AssistExtend_;
#pragma warning disable 0169
		static Delegate GetSetAssistExtend_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_AssistExtend_Handler ()
		{
			if (cb_setAssistExtend_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_AssistExtend_ == null)
				cb_setAssistExtend_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_AssistExtend_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAssistExtend_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_AssistExtend_);
			return cb_setAssistExtend_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_AssistExtend_;
		}

		static void n_SetAssistExtend_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_AssistExtend_ (IntPtr jnienv, IntPtr native__this, IntPtr native_assistExtend)
		{
			global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer leaves the incoming reference with the caller. A null handle arrives
			// as null and is assigned as such.
			global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.IAssistExtend? assistExtend = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.IAssistExtend> (native_assistExtend, JniHandleOwnership.DoNotTransfer)!;
			__this.AssistExtend = assistExtend;
		}
#pragma warning restore 0169

		// Nullable: the getter passes Java's result to GetObject without the null-forgiving
		// operator, so a missing extension reads as null.
		public virtual unsafe global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.IAssistExtend? AssistExtend {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener4Assist']/method[@name='getAssistExtend' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getAssistExtend", "()Lcom/fennenor/okdownload/core/listener/assist/Listener4Assist$AssistExtend;", "GetGetAssistExtendHandler")]
			get {
				const string __id = "getAssistExtend.()Lcom/fennenor/okdownload/core/listener/assist/Listener4Assist$AssistExtend;";
				try {
					// The returned local reference is handed to the wrapper by TransferLocalRef
					// below.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// If the Java object has no managed peer yet, the runtime wraps it in
					// IAssistExtendInvoker, the type named in the interface's Register attribute.
					return global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.IAssistExtend> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener4Assist']/method[@name='setAssistExtend' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.core.listener.assist.Listener4Assist.AssistExtend']]"
			[global::Android.Runtime.Register ("setAssistExtend", "(Lcom/fennenor/okdownload/core/listener/assist/Listener4Assist$AssistExtend;)V", "GetSetAssistExtend_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_AssistExtend_Handler")]
			set {
				const string __id = "setAssistExtend.(Lcom/fennenor/okdownload/core/listener/assist/Listener4Assist$AssistExtend;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Null is sent as a null reference. Otherwise the cast requires the
					// implementation to derive from Java.Lang.Object, or it throws
					// InvalidCastException.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		// Cached delegate for fetchEnd.
		static Delegate? cb_fetchEnd_Lcom_fennenor_okdownload_DownloadTask_I;
#pragma warning disable 0169
		// The Action lists env, this, the task handle and the int block index.
		static Delegate GetFetchEnd_Lcom_fennenor_okdownload_DownloadTask_IHandler ()
		{
			if (cb_fetchEnd_Lcom_fennenor_okdownload_DownloadTask_I == null)
				cb_fetchEnd_Lcom_fennenor_okdownload_DownloadTask_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_FetchEnd_Lcom_fennenor_okdownload_DownloadTask_I);
			return cb_fetchEnd_Lcom_fennenor_okdownload_DownloadTask_I;
		}

		// Entry point for Java calls on a managed subclass; the virtual call below runs that
		// subclass's override of FetchEnd.
		static void n_FetchEnd_Lcom_fennenor_okdownload_DownloadTask_I (IntPtr jnienv, IntPtr native__this, IntPtr native_task, int blockIndex)
		{
			global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer)!;
			__this.FetchEnd (task, blockIndex);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener4Assist']/method[@name='fetchEnd' and count(parameter)=2 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("fetchEnd", "(Lcom/fennenor/okdownload/DownloadTask;I)V", "GetFetchEnd_Lcom_fennenor_okdownload_DownloadTask_IHandler")]
		public virtual unsafe void FetchEnd (global::Fennenor.OkDownloadLib.DownloadTask task, int blockIndex)
		{
			const string __id = "fetchEnd.(Lcom/fennenor/okdownload/DownloadTask;I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null task is sent as a null reference instead of failing here.
				__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : task.Handle);
				__args [1] = new JniArgumentValue (blockIndex);
				// Void call through the member table; the key and the slot order must agree with
				// "(L...;I)V".
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Cached delegate for fetchProgress.
		static Delegate? cb_fetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJ;
#pragma warning disable 0169
		static Delegate GetFetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJHandler ()
		{
			if (cb_fetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJ == null)
				cb_fetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, long>) n_FetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJ);
			return cb_fetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJ;
		}

		// increaseBytes passes through as a long; only the task handle is converted.
		static void n_FetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, int blockIndex, long increaseBytes)
		{
			global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer)!;
			__this.FetchProgress (task, blockIndex, increaseBytes);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener4Assist']/method[@name='fetchProgress' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='int'] and parameter[3][@type='long']]"
		[global::Android.Runtime.Register ("fetchProgress", "(Lcom/fennenor/okdownload/DownloadTask;IJ)V", "GetFetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJHandler")]
		public virtual unsafe void FetchProgress (global::Fennenor.OkDownloadLib.DownloadTask task, int blockIndex, long increaseBytes)
		{
			const string __id = "fetchProgress.(Lcom/fennenor/okdownload/DownloadTask;IJ)V";
			try {
				// Three slots: task handle, int index, long byte count, matching "(L...;IJ)V".
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : task.Handle);
				__args [1] = new JniArgumentValue (blockIndex);
				__args [2] = new JniArgumentValue (increaseBytes);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Cached delegate for the three-argument infoReady.
		static Delegate? cb_infoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Z;
#pragma warning disable 0169
		static Delegate GetInfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZHandler ()
		{
			if (cb_infoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Z == null)
				cb_infoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_InfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Z);
			return cb_infoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Z;
		}

		// This infoReady takes three arguments, without the model that the callback and extension
		// versions carry.
		static void n_InfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_task, IntPtr native_info, bool fromBreakpoint)
		{
			global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer)!;
			global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo info = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo> (native_info, JniHandleOwnership.DoNotTransfer)!;
			__this.InfoReady (task, info, fromBreakpoint);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener4Assist']/method[@name='infoReady' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='com.fennenor.okdownload.core.breakpoint.BreakpointInfo'] and parameter[3][@type='boolean']]"
		[global::Android.Runtime.Register ("infoReady", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;Z)V", "GetInfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZHandler")]
		public virtual unsafe void InfoReady (global::Fennenor.OkDownloadLib.DownloadTask task, global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo info, bool fromBreakpoint)
		{
			const string __id = "infoReady.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;Z)V";
			try {
				// Slots in order: task handle, info handle, boolean.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : task.Handle);
				__args [1] = new JniArgumentValue ((info == null) ? IntPtr.Zero : info.Handle);
				__args [2] = new JniArgumentValue (fromBreakpoint);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Cached delegate for setAlwaysRecoverAssistModelIfNotSet.
		static Delegate? cb_setAlwaysRecoverAssistModelIfNotSet_Z;
#pragma warning disable 0169
		static Delegate GetSetAlwaysRecoverAssistModelIfNotSet_ZHandler ()
		{
			if (cb_setAlwaysRecoverAssistModelIfNotSet_Z == null)
				cb_setAlwaysRecoverAssistModelIfNotSet_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetAlwaysRecoverAssistModelIfNotSet_Z);
			return cb_setAlwaysRecoverAssistModelIfNotSet_Z;
		}

		// Forwards Java's call to the managed method so that any override runs.
		static void n_SetAlwaysRecoverAssistModelIfNotSet_Z (IntPtr jnienv, IntPtr native__this, bool isAlwaysRecoverAssistModel)
		{
			global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetAlwaysRecoverAssistModelIfNotSet (isAlwaysRecoverAssistModel);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener4Assist']/method[@name='setAlwaysRecoverAssistModelIfNotSet' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("setAlwaysRecoverAssistModelIfNotSet", "(Z)V", "GetSetAlwaysRecoverAssistModelIfNotSet_ZHandler")]
		public virtual unsafe void SetAlwaysRecoverAssistModelIfNotSet (bool isAlwaysRecoverAssistModel)
		{
			// This key differs from the plain setter's only in its name. Both take one boolean,
			// and whatever distinguishes them happens in Java.
			const string __id = "setAlwaysRecoverAssistModelIfNotSet.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (isAlwaysRecoverAssistModel);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Cached delegate for setCallback.
		static Delegate? cb_setCallback_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Callback_;
#pragma warning disable 0169
		static Delegate GetSetCallback_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Callback_Handler ()
		{
			if (cb_setCallback_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Callback_ == null)
				cb_setCallback_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Callback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCallback_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Callback_);
			return cb_setCallback_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Callback_;
		}

		// A null callback handle arrives as null and is forwarded as such.
		static void n_SetCallback_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Callback_ (IntPtr jnienv, IntPtr native__this, IntPtr native__callback)
		{
			global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.IListener4Callback? _callback = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.IListener4Callback> (native__callback, JniHandleOwnership.DoNotTransfer)!;
			__this.SetCallback (_callback);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener4Assist']/method[@name='setCallback' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.core.listener.assist.Listener4Assist.Listener4Callback']]"
		[global::Android.Runtime.Register ("setCallback", "(Lcom/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Callback;)V", "GetSetCallback_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Callback_Handler")]
		public virtual unsafe void SetCallback (global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.IListener4Callback? callback)
		{
			const string __id = "setCallback.(Lcom/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Callback;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The callback is cast to Java.Lang.Object to reach its handle, so a callback not
				// derived from it fails the cast; null is sent as a null reference.
				__args [0] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Cached delegate for the three-argument taskEnd.
		static Delegate? cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_;
#pragma warning disable 0169
		static Delegate GetTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Handler ()
		{
			if (cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_ == null)
				cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_TaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_);
			return cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_;
		}

		// Three object arguments, and realCause may be null.
		static void n_TaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, IntPtr native_cause, IntPtr native_realCause)
		{
			global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer)!;
			global::Fennenor.OkDownloadLib.Core.Cause.EndCause cause = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Cause.EndCause> (native_cause, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Exception realCause = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_realCause, JniHandleOwnership.DoNotTransfer)!;
			__this.TaskEnd (task, cause, realCause);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener4Assist']/method[@name='taskEnd' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='com.fennenor.okdownload.core.cause.EndCause'] and parameter[3][@type='java.lang.Exception']]"
		[global::Android.Runtime.Register ("taskEnd", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;)V", "GetTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Handler")]
		public virtual unsafe void TaskEnd (global::Fennenor.OkDownloadLib.DownloadTask task, global::Fennenor.OkDownloadLib.Core.Cause.EndCause cause, global::Java.Lang.Exception? realCause)
		{
			// Three object arguments and a void return: the task, an EndCause and a
			// java.lang.Exception.
			const string __id = "taskEnd.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : task.Handle);
				// Each object argument is cast to a type that exposes Handle, Java.Lang.Object for
				// cause and Java.Lang.Throwable for realCause; nulls go as null references.
				__args [1] = new JniArgumentValue ((cause == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cause).Handle);
				__args [2] = new JniArgumentValue ((realCause == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) realCause).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

	}
}
