/*
 * Lets C# code subclass a Java download-listener class and receive its callbacks. Calls from Java
 * into C# enter through the static n_ methods. Each one turns JNI handles into managed wrappers
 * and calls the matching abstract or virtual member. The runtime finds those n_ methods through
 * lazily cached delegates whose handler names appear in the Register attributes. Calls from C#
 * into Java go through the shared _members table, which looks up each Java method by a
 * "name.signature" id and passes arguments in a stack-allocated JniArgumentValue block. Map
 * arguments become Java local references, and each wrapper deletes its reference after the call.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Fennenor.Okdownload.Core.Listener
{
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/listener/DownloadListener1", DoNotGenerateAcw=true)]
	public abstract partial class DownloadListener1 : global::Java.Lang.Object, global::Com.Fennenor.Okdownload.IDownloadListener, global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist.IListener1Callback, global::Com.Fennenor.Okdownload.Core.Listener.Assist.IListenerAssist {
		/// <summary>
		/// Single peer-member table shared by every instance and every wrapper in this class. It
		/// binds the JNI class name to this managed type and caches the method IDs it looks up by
		/// the "name.signature" strings. Each id string must match the Java method exactly, or the
		/// lookup fails at call time rather than at build time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/listener/DownloadListener1", typeof (DownloadListener1));

		/// <summary>
		/// Raw JNI handle of the Java class itself, for code in this assembly that needs the class
		/// reference rather than an instance.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object machinery this class's member table, so inherited calls
		/// resolve against this Java class rather than a base class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		/// <summary>
		/// Java class handle reported to the base class. Together with ThresholdType, it lets the
		/// runtime tell an instance of exactly this bound type from one of a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type paired with ThresholdClass. It is the same type that was registered in
		/// _members.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Activation constructor. It wraps an existing Java object handle instead of creating a
		/// new Java object. The transfer argument tells the wrapper whether to take over, copy or
		/// leave alone the JNI reference it is given.
		/// </summary>
		protected DownloadListener1 (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Default constructor that creates the Java object paired with this managed instance. The
		/// base call passes IntPtr.Zero, so Handle starts empty unless the runtime has already
		/// bound a Java object during activation.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public DownloadListener1 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle here means a Java object is already bound to this peer. Creating a
			// second Java instance must then be skipped, or the managed object would end up paired
			// with the wrong Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {

				// Allocates the Java object. Passing GetType() instead of the base type means a
				// managed subclass gets an instance of its own Java counterpart class, so
				// Java-side calls can reach its overrides.
				var __rm = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// Binds the new Java object to this instance. TransferLocalRef tells the wrapper
				// to take ownership of the local reference returned by allocation and release it
				// after keeping its own longer-lived reference.
				SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the no-argument Java constructor ("()V") on the allocated object. It comes
				// after SetHandle because the call is made on this wrapper, which needs its handle
				// in place.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the isAlwaysRecoverAssistModel callback. It stays null until the
		/// handler below first builds it and is reused after that.
		/// </summary>
		static Delegate cb_isAlwaysRecoverAssistModel;
#pragma warning disable 0169
		/// <summary>
		/// Named by string in the getter's Register attribute. The runtime finds it by that name
		/// when registering a managed subclass with Java, so renaming it without updating the
		/// attribute breaks the Java-to-C# path.
		/// </summary>
		static Delegate GetIsAlwaysRecoverAssistModelHandler ()
		{
			// Creates the delegate on first use. The _JniMarshal_PP_Z cast fixes the native shape
			// to two pointers (JNI environment and this) with a boolean return, matching
			// n_IsAlwaysRecoverAssistModel. JNINativeWrapper wraps the target so a managed
			// exception is handled before control returns to Java.
			if (cb_isAlwaysRecoverAssistModel == null)
				cb_isAlwaysRecoverAssistModel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsAlwaysRecoverAssistModel);
			return cb_isAlwaysRecoverAssistModel;
		}

		/// <summary>
		/// Entry point for Java reading the flag on an instance. native__this is the Java object,
		/// which is resolved to its managed peer.
		/// </summary>
		static bool n_IsAlwaysRecoverAssistModel (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the JNI reference belongs to the calling frame, so the wrapper
			// must neither keep it nor delete it.
			global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener1 __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the managed property, so a C# override of AlwaysRecoverAssistModel supplies
			// the answer Java receives.
			return __this.AlwaysRecoverAssistModel;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setAlwaysRecoverAssistModel callback. It is null until first
		/// requested.
		/// </summary>
		static Delegate cb_setAlwaysRecoverAssistModel_Z;
#pragma warning disable 0169
		/// <summary>
		/// Named in the setter's Register attribute. Its _JniMarshal_PPZ_V shape is environment,
		/// this and one boolean, with no return value.
		/// </summary>
		static Delegate GetSetAlwaysRecoverAssistModel_ZHandler ()
		{
			if (cb_setAlwaysRecoverAssistModel_Z == null)
				cb_setAlwaysRecoverAssistModel_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetAlwaysRecoverAssistModel_Z);
			return cb_setAlwaysRecoverAssistModel_Z;
		}

		/// <summary>
		/// Java's boolean argument flows into the managed setter, so an override sees every
		/// assignment that Java makes.
		/// </summary>
		static void n_SetAlwaysRecoverAssistModel_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener1 __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AlwaysRecoverAssistModel = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Boolean flag held on the Java object. Both get and set cross into Java on every access,
		/// and no copy of the value is kept on the managed side.
		/// </summary>
		public virtual unsafe bool AlwaysRecoverAssistModel {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener1']/method[@name='isAlwaysRecoverAssistModel' and count(parameter)=0]"
			[Register ("isAlwaysRecoverAssistModel", "()Z", "GetIsAlwaysRecoverAssistModelHandler")]
			get {
				// Lookup key in "method.signature" form. ()Z reads as no arguments and a boolean
				// result.
				const string __id = "isAlwaysRecoverAssistModel.()Z";
				try {
					// InvokeVirtual dispatches through Java's virtual lookup when this object is
					// exactly the bound type. For a managed subclass it calls this class's Java
					// implementation non-virtually, so a C# override that calls
					// base.AlwaysRecoverAssistModel reaches Java instead of recursing into itself.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener1']/method[@name='setAlwaysRecoverAssistModel' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setAlwaysRecoverAssistModel", "(Z)V", "GetSetAlwaysRecoverAssistModel_ZHandler")]
			set {
				// (Z)V reads as one boolean argument and a void result.
				const string __id = "setAlwaysRecoverAssistModel.(Z)V";
				try {
					// The argument block lives on this method's stack, so it needs no heap
					// allocation and is released when the method returns. Its length must equal
					// the signature's argument count, here 1.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// value is the incoming property value, marshalled as a JNI boolean.
					__args [0] = new JniArgumentValue (value);
					// Uses the same choice between virtual dispatch and a base call as the getter.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for connectEnd. The long suffix encodes the Java parameter list (task,
		/// int, int, Map), which keeps the overload names distinct.
		/// </summary>
		static Delegate cb_connectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_;
#pragma warning disable 0169
		static Delegate GetConnectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_Handler ()
		{
			if (cb_connectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_ == null)
				cb_connectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIIL_V) n_ConnectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_);
			return cb_connectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_;
		}

		/// <summary>
		/// Java-to-C# path for connectEnd. native_p0 and native_p3 are Java references to the task
		/// and the map, and both are converted before the managed call; the two ints pass through
		/// as they are.
		/// </summary>
		static void n_ConnectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, IntPtr native_p3)
		{
			global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener1 __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java Map as IDictionary<string, IList<string>>, mirroring Map<String,
			// List<String>>. DoNotTransfer again leaves the reference owned by the caller.
			global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> p3 = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.FromJniHandle (native_p3, JniHandleOwnership.DoNotTransfer);
			// Virtual call, so a subclass override runs. Without an override, ConnectEnd further
			// down forwards the call back to Java.
			__this.ConnectEnd (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for connectStart. Its shape (task, int, Map) matches connectTrialEnd, so
		/// both use _JniMarshal_PPLIL_V with separate caches.
		/// </summary>
		static Delegate cb_connectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_;
#pragma warning disable 0169
		static Delegate GetConnectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_Handler ()
		{
			if (cb_connectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_ == null)
				cb_connectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIL_V) n_ConnectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_);
			return cb_connectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_;
		}

		/// <summary>
		/// Same conversion as connectEnd, but with a single int between the task and the map.
		/// </summary>
		static void n_ConnectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
		{
			global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener1 __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> p2 = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.FromJniHandle (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.ConnectStart (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for connectTrialEnd, created on first request from its Register handler.
		/// </summary>
		static Delegate cb_connectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_;
#pragma warning disable 0169
		static Delegate GetConnectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_Handler ()
		{
			if (cb_connectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_ == null)
				cb_connectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIL_V) n_ConnectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_);
			return cb_connectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_;
		}

		/// <summary>
		/// Same shape and conversions as the connectStart entry point; only the managed target
		/// differs.
		/// </summary>
		static void n_ConnectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
		{
			global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener1 __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> p2 = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.FromJniHandle (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.ConnectTrialEnd (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for connectTrialStart. There is no int argument, only the task and the
		/// map, so the marshal type is PPLL_V, the same shape as the two-object callbacks.
		/// </summary>
		static Delegate cb_connectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_;
#pragma warning disable 0169
		static Delegate GetConnectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_Handler ()
		{
			if (cb_connectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_ == null)
				cb_connectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_ConnectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_);
			return cb_connectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_;
		}

		/// <summary>
		/// Here p1 is the map, because no int comes before it.
		/// </summary>
		static void n_ConnectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener1 __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> p1 = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.ConnectTrialStart (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for downloadFromBeginning, which takes three object references (task,
		/// breakpoint info, resume-failed cause); hence PPLLL_V.
		/// </summary>
		static Delegate cb_downloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_;
#pragma warning disable 0169
		static Delegate GetDownloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_Handler ()
		{
			if (cb_downloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_ == null)
				cb_downloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_DownloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_);
			return cb_downloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_;
		}

		/// <summary>
		/// Each of the three references is resolved to its managed wrapper in argument order before
		/// the call.
		/// </summary>
		static void n_DownloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener1 __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			// BreakpointInfo is a bound Java type, so GetObject returns its managed wrapper for
			// the reference.
			global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p1 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo> (native_p1, JniHandleOwnership.DoNotTransfer);
			// The cause reference is wrapped the same way; a zero handle yields null.
			global::Com.Fennenor.Okdownload.Core.Cause.ResumeFailedCause p2 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Cause.ResumeFailedCause> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.DownloadFromBeginning (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for downloadFromBreakpoint: task plus breakpoint info, two object
		/// references.
		/// </summary>
		static Delegate cb_downloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
#pragma warning disable 0169
		static Delegate GetDownloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Handler ()
		{
			if (cb_downloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ == null)
				cb_downloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_DownloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_);
			return cb_downloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
		}

		/// <summary>
		/// Like the downloadFromBeginning entry point, but without the cause argument.
		/// </summary>
		static void n_DownloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener1 __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p1 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.DownloadFromBreakpoint (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for fetchEnd. The IJ suffix means an int followed by a long after the
		/// task.
		/// </summary>
		static Delegate cb_fetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJ;
#pragma warning disable 0169
		static Delegate GetFetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJHandler ()
		{
			if (cb_fetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJ == null)
				cb_fetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIJ_V) n_FetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJ);
			return cb_fetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJ;
		}

		/// <summary>
		/// p1 and p2 are primitives and arrive unchanged; only the task reference needs converting.
		/// </summary>
		static void n_FetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, long p2)
		{
			global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener1 __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.FetchEnd (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for fetchProgress. fetchStart, fetchProgress and fetchEnd share
		/// _JniMarshal_PPLIJ_V but keep separate caches bound to different n_ methods.
		/// </summary>
		static Delegate cb_fetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJ;
#pragma warning disable 0169
		static Delegate GetFetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJHandler ()
		{
			if (cb_fetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJ == null)
				cb_fetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIJ_V) n_FetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJ);
			return cb_fetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJ;
		}

		/// <summary>
		/// Forwards the task, the int and the long to FetchProgress, converting only the task.
		/// </summary>
		static void n_FetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, long p2)
		{
			global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener1 __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.FetchProgress (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for fetchStart, created the first time the runtime asks for its handler.
		/// </summary>
		static Delegate cb_fetchStart_Lcom_fennenor_okdownload_DownloadTask_IJ;
#pragma warning disable 0169
		static Delegate GetFetchStart_Lcom_fennenor_okdownload_DownloadTask_IJHandler ()
		{
			if (cb_fetchStart_Lcom_fennenor_okdownload_DownloadTask_IJ == null)
				cb_fetchStart_Lcom_fennenor_okdownload_DownloadTask_IJ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIJ_V) n_FetchStart_Lcom_fennenor_okdownload_DownloadTask_IJ);
			return cb_fetchStart_Lcom_fennenor_okdownload_DownloadTask_IJ;
		}

		/// <summary>
		/// Same handling as the fetch-end and fetch-progress entry points; the task is resolved and
		/// the two numbers are passed as they are.
		/// </summary>
		static void n_FetchStart_Lcom_fennenor_okdownload_DownloadTask_IJ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, long p2)
		{
			global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener1 __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.FetchStart (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setAlwaysRecoverAssistModelIfNotSet. It has the same PPZ_V shape as
		/// the property setter but targets a different method.
		/// </summary>
		static Delegate cb_setAlwaysRecoverAssistModelIfNotSet_Z;
#pragma warning disable 0169
		static Delegate GetSetAlwaysRecoverAssistModelIfNotSet_ZHandler ()
		{
			if (cb_setAlwaysRecoverAssistModelIfNotSet_Z == null)
				cb_setAlwaysRecoverAssistModelIfNotSet_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetAlwaysRecoverAssistModelIfNotSet_Z);
			return cb_setAlwaysRecoverAssistModelIfNotSet_Z;
		}

		/// <summary>
		/// Routes Java's call to the virtual managed method, so a C# override replaces the Java
		/// behaviour for calls that start in Java.
		/// </summary>
		static void n_SetAlwaysRecoverAssistModelIfNotSet_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener1 __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetAlwaysRecoverAssistModelIfNotSet (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener1']/method[@name='setAlwaysRecoverAssistModelIfNotSet' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setAlwaysRecoverAssistModelIfNotSet", "(Z)V", "GetSetAlwaysRecoverAssistModelIfNotSet_ZHandler")]
		public virtual unsafe void SetAlwaysRecoverAssistModelIfNotSet (bool p0)
		{
			// Also (Z)V like the property setter, but it names a different Java method, so the two
			// ids must stay distinct.
			const string __id = "setAlwaysRecoverAssistModelIfNotSet.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// Invokes the Java implementation with the boolean, using virtual dispatch or a
				// base call depending on the runtime type.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener1']/method[@name='taskEnd' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='com.fennenor.okdownload.core.cause.EndCause'] and parameter[3][@type='java.lang.Exception']]"
		[Register ("taskEnd", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;)V", "")]
		public unsafe void TaskEnd (global::Com.Fennenor.Okdownload.DownloadTask p0, global::Com.Fennenor.Okdownload.Core.Cause.EndCause p1, global::Java.Lang.Exception p2)
		{
			// Three-argument taskEnd. Its Register attribute names no handler, so Java calls to
			// this overload are never routed into C#; it is only a call from C# into Java.
			const string __id = "taskEnd.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null argument becomes IntPtr.Zero, which Java receives as null.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// The exception's handle is read through Java.Lang.Throwable, the base class that
				// Java.Lang.Exception derives from.
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Throwable) p2).Handle);
				// Non-virtual: always runs this class's Java taskEnd, whatever the runtime type.
				// Because the C# method is not virtual either, subclasses cannot override it; the
				// overridable end callback is the four-argument abstract TaskEnd.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener1']/method[@name='taskStart' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.DownloadTask']]"
		[Register ("taskStart", "(Lcom/fennenor/okdownload/DownloadTask;)V", "")]
		public unsafe void TaskStart (global::Com.Fennenor.Okdownload.DownloadTask p0)
		{
			// One-argument taskStart. Like the three-argument taskEnd, it has no handler and is
			// not virtual, so C# can call it but not override it.
			const string __id = "taskStart.(Lcom/fennenor/okdownload/DownloadTask;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Non-virtual call into this class's Java taskStart, passing the task handle or
				// null.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for connected, the Java side of the abstract Connected(task, int, long,
		/// long). Every concrete subclass must implement that method, and Java reaches the
		/// implementation only through this path.
		/// </summary>
		static Delegate cb_connected_Lcom_fennenor_okdownload_DownloadTask_IJJ;
#pragma warning disable 0169
		static Delegate GetConnected_Lcom_fennenor_okdownload_DownloadTask_IJJHandler ()
		{
			if (cb_connected_Lcom_fennenor_okdownload_DownloadTask_IJJ == null)
				cb_connected_Lcom_fennenor_okdownload_DownloadTask_IJJ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIJJ_V) n_Connected_Lcom_fennenor_okdownload_DownloadTask_IJJ);
			return cb_connected_Lcom_fennenor_okdownload_DownloadTask_IJJ;
		}

		/// <summary>
		/// Two longs follow the int: PPLIJJ_V reads environment, this, task, int, long, long.
		/// </summary>
		static void n_Connected_Lcom_fennenor_okdownload_DownloadTask_IJJ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, long p2, long p3)
		{
			global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener1 __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Connected (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for progress, whose abstract Progress takes a task and two longs (JJ).
		/// </summary>
		static Delegate cb_progress_Lcom_fennenor_okdownload_DownloadTask_JJ;
#pragma warning disable 0169
		static Delegate GetProgress_Lcom_fennenor_okdownload_DownloadTask_JJHandler ()
		{
			if (cb_progress_Lcom_fennenor_okdownload_DownloadTask_JJ == null)
				cb_progress_Lcom_fennenor_okdownload_DownloadTask_JJ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLJJ_V) n_Progress_Lcom_fennenor_okdownload_DownloadTask_JJ);
			return cb_progress_Lcom_fennenor_okdownload_DownloadTask_JJ;
		}

		/// <summary>
		/// Hands both long values, in order, to the abstract Progress.
		/// </summary>
		static void n_Progress_Lcom_fennenor_okdownload_DownloadTask_JJ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1, long p2)
		{
			global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener1 __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Progress (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for retry: a task and a ResumeFailedCause, both object references.
		/// </summary>
		static Delegate cb_retry_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_;
#pragma warning disable 0169
		static Delegate GetRetry_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_Handler ()
		{
			if (cb_retry_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_ == null)
				cb_retry_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Retry_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_);
			return cb_retry_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_;
		}

		/// <summary>
		/// Resolves the task and the cause references, then calls the abstract Retry.
		/// </summary>
		static void n_Retry_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener1 __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.Core.Cause.ResumeFailedCause p1 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Cause.ResumeFailedCause> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Retry (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the four-argument taskEnd, which differs from the three-argument
		/// overload by its trailing Listener1Model. Only this overload has a handler, so it is the
		/// end callback Java delivers into C#.
		/// </summary>
		static Delegate cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_;
#pragma warning disable 0169
		static Delegate GetTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_Handler ()
		{
			if (cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_ == null)
				cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_V) n_TaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_);
			return cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_;
		}

		/// <summary>
		/// Four object references in order: task, end cause, exception, model (PPLLLL_V).
		/// </summary>
		static void n_TaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener1 __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.Core.Cause.EndCause p1 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Cause.EndCause> (native_p1, JniHandleOwnership.DoNotTransfer);
			// A zero exception handle comes back as null, so the abstract TaskEnd can receive a
			// null p2.
			global::Java.Lang.Exception p2 = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_p2, JniHandleOwnership.DoNotTransfer);
			// The model type is nested inside Listener1Assist, shown by the $ in the Java
			// signature.
			global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist.Listener1Model p3 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist.Listener1Model> (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.TaskEnd (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the two-argument taskStart, the overridable start callback carrying
		/// a Listener1Model.
		/// </summary>
		static Delegate cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_;
#pragma warning disable 0169
		static Delegate GetTaskStart_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_Handler ()
		{
			if (cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_ == null)
				cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_TaskStart_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_);
			return cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_;
		}

		/// <summary>
		/// Resolves the task and the model, then calls the abstract TaskStart.
		/// </summary>
		static void n_TaskStart_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener1 __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist.Listener1Model p1 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist.Listener1Model> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.TaskStart (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener1']/method[@name='connected' and count(parameter)=4 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='int'] and parameter[3][@type='long'] and parameter[4][@type='long']]"
		[Register ("connected", "(Lcom/fennenor/okdownload/DownloadTask;IJJ)V", "GetConnected_Lcom_fennenor_okdownload_DownloadTask_IJJHandler")]
		public abstract void Connected (global::Com.Fennenor.Okdownload.DownloadTask p0, int p1, long p2, long p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener1']/method[@name='progress' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='long'] and parameter[3][@type='long']]"
		[Register ("progress", "(Lcom/fennenor/okdownload/DownloadTask;JJ)V", "GetProgress_Lcom_fennenor_okdownload_DownloadTask_JJHandler")]
		public abstract void Progress (global::Com.Fennenor.Okdownload.DownloadTask p0, long p1, long p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener1']/method[@name='retry' and count(parameter)=2 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='com.fennenor.okdownload.core.cause.ResumeFailedCause']]"
		[Register ("retry", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;)V", "GetRetry_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_Handler")]
		public abstract void Retry (global::Com.Fennenor.Okdownload.DownloadTask p0, global::Com.Fennenor.Okdownload.Core.Cause.ResumeFailedCause p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener1']/method[@name='taskEnd' and count(parameter)=4 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='com.fennenor.okdownload.core.cause.EndCause'] and parameter[3][@type='java.lang.Exception'] and parameter[4][@type='com.fennenor.okdownload.core.listener.assist.Listener1Assist.Listener1Model']]"
		[Register ("taskEnd", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;Lcom/fennenor/okdownload/core/listener/assist/Listener1Assist$Listener1Model;)V", "GetTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_Handler")]
		public abstract void TaskEnd (global::Com.Fennenor.Okdownload.DownloadTask p0, global::Com.Fennenor.Okdownload.Core.Cause.EndCause p1, global::Java.Lang.Exception p2, global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist.Listener1Model p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener1']/method[@name='taskStart' and count(parameter)=2 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='com.fennenor.okdownload.core.listener.assist.Listener1Assist.Listener1Model']]"
		[Register ("taskStart", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/listener/assist/Listener1Assist$Listener1Model;)V", "GetTaskStart_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_Handler")]
		public abstract void TaskStart (global::Com.Fennenor.Okdownload.DownloadTask p0, global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist.Listener1Model p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener1']/method[@name='fetchEnd' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='int'] and parameter[3][@type='long']]"
		[Register ("fetchEnd", "(Lcom/fennenor/okdownload/DownloadTask;IJ)V", "GetFetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJHandler")]
		public virtual unsafe void FetchEnd (global::Com.Fennenor.Okdownload.DownloadTask p0, int p1, long p2)
		{
			// Signature (task, int, long) with a void result. The argument slots below are filled
			// in that same order.
			const string __id = "fetchEnd.(Lcom/fennenor/okdownload/DownloadTask;IJ)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// Task handle, or IntPtr.Zero for null. The int and long go in by value.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				// From a subclass override, base.FetchEnd arrives here and reaches the Java
				// implementation non-virtually instead of looping back into the override.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener1']/method[@name='fetchProgress' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='int'] and parameter[3][@type='long']]"
		[Register ("fetchProgress", "(Lcom/fennenor/okdownload/DownloadTask;IJ)V", "GetFetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJHandler")]
		public virtual unsafe void FetchProgress (global::Com.Fennenor.Okdownload.DownloadTask p0, int p1, long p2)
		{
			// Same (task, int, long) layout as fetchEnd, for fetchProgress.
			const string __id = "fetchProgress.(Lcom/fennenor/okdownload/DownloadTask;IJ)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				// Virtual dispatch or a base call, chosen by the runtime type as in the other
				// virtual wrappers.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener1']/method[@name='fetchStart' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='int'] and parameter[3][@type='long']]"
		[Register ("fetchStart", "(Lcom/fennenor/okdownload/DownloadTask;IJ)V", "GetFetchStart_Lcom_fennenor_okdownload_DownloadTask_IJHandler")]
		public virtual unsafe void FetchStart (global::Com.Fennenor.Okdownload.DownloadTask p0, int p1, long p2)
		{
			// Same (task, int, long) layout, for fetchStart.
			const string __id = "fetchStart.(Lcom/fennenor/okdownload/DownloadTask;IJ)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener1']/method[@name='downloadFromBeginning' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='com.fennenor.okdownload.core.breakpoint.BreakpointInfo'] and parameter[3][@type='com.fennenor.okdownload.core.cause.ResumeFailedCause']]"
		[Register ("downloadFromBeginning", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;)V", "GetDownloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_Handler")]
		public virtual unsafe void DownloadFromBeginning (global::Com.Fennenor.Okdownload.DownloadTask p0, global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p1, global::Com.Fennenor.Okdownload.Core.Cause.ResumeFailedCause p2)
		{
			// Three object references, each null-checked down to IntPtr.Zero.
			const string __id = "downloadFromBeginning.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				// Dispatches through the same choice between virtual dispatch and a base call as
				// the fetch wrappers.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener1']/method[@name='downloadFromBreakpoint' and count(parameter)=2 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='com.fennenor.okdownload.core.breakpoint.BreakpointInfo']]"
		[Register ("downloadFromBreakpoint", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)V", "GetDownloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Handler")]
		public virtual unsafe void DownloadFromBreakpoint (global::Com.Fennenor.Okdownload.DownloadTask p0, global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p1)
		{
			// Two object references: the task and the breakpoint info.
			const string __id = "downloadFromBreakpoint.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener1']/method[@name='connectEnd' and count(parameter)=4 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='java.util.Map&lt;java.lang.String, java.util.List&lt;java.lang.String&gt;&gt;']]"
		[Register ("connectEnd", "(Lcom/fennenor/okdownload/DownloadTask;IILjava/util/Map;)V", "GetConnectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_Handler")]
		public virtual unsafe void ConnectEnd (global::Com.Fennenor.Okdownload.DownloadTask p0, int p1, int p2, global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> p3)
		{
			// Signature (task, int, int, Map) with a void result.
			const string __id = "connectEnd.(Lcom/fennenor/okdownload/DownloadTask;IILjava/util/Map;)V";
			// Builds a Java Map local reference from the dictionary before the try, so the finally
			// block can release it. A null dictionary gives a zero handle.
			IntPtr native_p3 = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.ToLocalJniHandle (p3);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (native_p3);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Deletes the local reference even if the Java call throws. Without this, repeated
				// calls on a thread that does not return to Java could fill the JNI local
				// reference table.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener1']/method[@name='connectStart' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='int'] and parameter[3][@type='java.util.Map&lt;java.lang.String, java.util.List&lt;java.lang.String&gt;&gt;']]"
		[Register ("connectStart", "(Lcom/fennenor/okdownload/DownloadTask;ILjava/util/Map;)V", "GetConnectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_Handler")]
		public virtual unsafe void ConnectStart (global::Com.Fennenor.Okdownload.DownloadTask p0, int p1, global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> p2)
		{
			// Same pattern as ConnectEnd, with one int before the map.
			const string __id = "connectStart.(Lcom/fennenor/okdownload/DownloadTask;ILjava/util/Map;)V";
			IntPtr native_p2 = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.ToLocalJniHandle (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (native_p2);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Releases the map reference on both success and failure.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener1']/method[@name='connectTrialEnd' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='int'] and parameter[3][@type='java.util.Map&lt;java.lang.String, java.util.List&lt;java.lang.String&gt;&gt;']]"
		[Register ("connectTrialEnd", "(Lcom/fennenor/okdownload/DownloadTask;ILjava/util/Map;)V", "GetConnectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_Handler")]
		public virtual unsafe void ConnectTrialEnd (global::Com.Fennenor.Okdownload.DownloadTask p0, int p1, global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> p2)
		{
			// Same layout and map handling as ConnectStart, for connectTrialEnd.
			const string __id = "connectTrialEnd.(Lcom/fennenor/okdownload/DownloadTask;ILjava/util/Map;)V";
			IntPtr native_p2 = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.ToLocalJniHandle (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (native_p2);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Releases the map reference created above.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener1']/method[@name='connectTrialStart' and count(parameter)=2 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='java.util.Map&lt;java.lang.String, java.util.List&lt;java.lang.String&gt;&gt;']]"
		[Register ("connectTrialStart", "(Lcom/fennenor/okdownload/DownloadTask;Ljava/util/Map;)V", "GetConnectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_Handler")]
		public virtual unsafe void ConnectTrialStart (global::Com.Fennenor.Okdownload.DownloadTask p0, global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> p1)
		{
			// Task and map only; the map is converted to a local reference before the call.
			const string __id = "connectTrialStart.(Lcom/fennenor/okdownload/DownloadTask;Ljava/util/Map;)V";
			IntPtr native_p1 = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.ToLocalJniHandle (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Releases the map reference whether or not the Java call succeeded.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
			}
		}
	}
}
