/*
 * Exposes the Java listener class DownloadListener4 to C# as an abstract peer type whose state and
 * logic stay in the Java object. Calls made from C# look up a Java method by name and JNI
 * signature through the shared _members table and invoke it on the wrapped handle. Calls made from
 * Java into a managed subclass arrive at the static n_ handlers, which the runtime finds through
 * the handler name in each Register attribute. Each handler turns JNI handles back into managed
 * objects and calls the virtual or abstract member, so a subclass override runs. Members whose
 * Register attribute has an empty handler name have no such path, so Java calls to them stay in
 * Java.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Fennenor.Okdownload.Core.Listener {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener4']"
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/listener/DownloadListener4", DoNotGenerateAcw=true)]
	public abstract class DownloadListener4 : Java.Lang.Object, global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.IListener4Callback, global::Com.Fennenor.Okdownload.Core.Listener.Assist.IListenerAssist, global::Com.Fennenor.Okdownload.IDownloadListener {
		/// <summary>
		/// Per-type table shared by every member below. It holds the Java class reference and
		/// caches method IDs keyed by the "name.signature" strings in each __id, so the JNI lookup
		/// for a signature happens once rather than on every call. The managed type given here is
		/// what the dispatch checks compare an instance's runtime type against.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/listener/DownloadListener4", typeof (DownloadListener4));

		/// <summary>
		/// JNI reference to the Java class, taken from _members and reachable from other types in
		/// the assembly. The reference belongs to _members, so callers must not delete it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				// Read through on each access rather than stored in a field of its own, so it
				// always reflects the class reference _members holds.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Makes the Java.Lang.Object base machinery resolve members against this class's table
		/// rather than a base class's table.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the runtime the Java class and managed type that
		/// mark where this wrapper ends and a managed subclass begins, which it uses when choosing
		/// between virtual and non-virtual Java calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			// ManagedPeerType is the typeof(DownloadListener4) passed to _members above, not the
			// runtime type of a subclass instance.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object. transfer says whether the new wrapper takes over the JNI
		/// reference or leaves it with the caller; a subclass passes both values straight through
		/// to Java.Lang.Object.
		/// </summary>
		protected DownloadListener4 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener4']/constructor[@name='DownloadListener4' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe DownloadListener4 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI signature of the Java no-argument constructor: an empty parameter list and V for
			// a void result.
			const string __id = "()V";

			// A handle is already set when the runtime builds this managed object for a Java
			// instance that exists already; creating a second Java object here would give the
			// managed object a different Java object than the one Java is using, so construction
			// stops.
			if (Handle != IntPtr.Zero)
				return;

			// StartCreateInstance allocates the Java object. Passing GetType() lets a managed
			// subclass get an instance of its own Java class rather than plain DownloadListener4,
			// so Java calls on it can reach the subclass's overrides.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// The returned handle is a JNI local reference; TransferLocalRef hands it to this
			// object, which replaces it with a reference it owns, so the handle stays valid after
			// the current JNI frame ends.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor on the new object. It must follow SetHandle, because it
			// uses this wrapper's handle.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Cached delegate for Java calls to isAlwaysRecoverAssistModel. Being static, one delegate
		/// serves every instance and stays reachable while the type is loaded, so it is not
		/// collected while native code still holds a pointer to it.
		/// </summary>
		static Delegate cb_isAlwaysRecoverAssistModel;
#pragma warning disable 0169
		/// <summary>
		/// Named by the third argument of the getter's Register attribute; nothing in C# calls it,
		/// and the runtime finds it by that name when a managed subclass registers its native
		/// methods.
		/// </summary>
		static Delegate GetIsAlwaysRecoverAssistModelHandler ()
		{
			// Built on the first request; later requests return the cached delegate.
			// JNINativeWrapper.CreateDelegate wraps the static method so it can be called from
			// Java.
			if (cb_isAlwaysRecoverAssistModel == null)
				cb_isAlwaysRecoverAssistModel = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsAlwaysRecoverAssistModel);
			return cb_isAlwaysRecoverAssistModel;
		}

		/// <summary>
		/// Entry point Java reaches when isAlwaysRecoverAssistModel is called on a managed subclass
		/// instance. jnienv is the calling thread's JNI environment and native__this the Java
		/// object; the value returned is the managed property's value, so a subclass override of
		/// the getter decides what Java sees.
		/// </summary>
		static bool n_IsAlwaysRecoverAssistModel (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed peer for the Java object. DoNotTransfer is used because the
			// incoming reference belongs to the JNI call frame, not to the wrapper.
			global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener4 __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener4> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Goes through the virtual property rather than the Java method. If a subclass does
			// not override it, the base getter calls Java non-virtually, which reaches the Java
			// implementation instead of coming back to this handler.
			return __this.AlwaysRecoverAssistModel;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the setter direction; the _Z suffix follows the single boolean
		/// parameter in the JNI signature.
		/// </summary>
		static Delegate cb_setAlwaysRecoverAssistModel_Z;
#pragma warning disable 0169
		/// <summary>
		/// Found by name through the setter's Register attribute below.
		/// </summary>
		static Delegate GetSetAlwaysRecoverAssistModel_ZHandler ()
		{
			if (cb_setAlwaysRecoverAssistModel_Z == null)
				cb_setAlwaysRecoverAssistModel_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetAlwaysRecoverAssistModel_Z);
			return cb_setAlwaysRecoverAssistModel_Z;
		}

		/// <summary>
		/// Java passes the new value as p0; it goes through the managed setter, so an override can
		/// act on it before the base setter forwards it to Java.
		/// </summary>
		static void n_SetAlwaysRecoverAssistModel_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener4 __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener4> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AlwaysRecoverAssistModel = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// The flag is held by the Java object: both accessors call Java methods and no managed
		/// field stores it. Overriding the property in a subclass changes what Java gets, because
		/// Java calls on such an instance are routed through n_IsAlwaysRecoverAssistModel and
		/// n_SetAlwaysRecoverAssistModel_Z.
		/// </summary>
		public virtual unsafe bool AlwaysRecoverAssistModel {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener4']/method[@name='isAlwaysRecoverAssistModel' and count(parameter)=0]"
			[Register ("isAlwaysRecoverAssistModel", "()Z", "GetIsAlwaysRecoverAssistModelHandler")]
			get {
				// Lookup key is the Java method name, a dot, then the JNI signature; ()Z means no
				// parameters and a boolean result.
				const string __id = "isAlwaysRecoverAssistModel.()Z";
				// Virtual invoke: when the instance's type is the declaring type it dispatches
				// through Java normally; for a managed subclass it calls the DownloadListener4
				// implementation non-virtually, so a base call made from an override does not loop
				// back into that override.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener4']/method[@name='setAlwaysRecoverAssistModel' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setAlwaysRecoverAssistModel", "(Z)V", "GetSetAlwaysRecoverAssistModel_ZHandler")]
			set {
				// (Z)V means one boolean parameter and a void result.
				const string __id = "setAlwaysRecoverAssistModel.(Z)V";
				// The argument block is on the stack and only valid during this call; its length
				// must match the parameter count in the signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Same virtual-or-non-virtual choice as the getter, so a base call from an
				// overriding setter reaches Java's setter.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Delegate cache for Java calls to connectTrialEnd; the field name spells out the JNI
		/// signature, so each Java overload gets its own cache.
		/// </summary>
		static Delegate cb_connectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_;
#pragma warning disable 0169
		static Delegate GetConnectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_Handler ()
		{
			// In every handler's Action type the first two IntPtr values are the JNI environment
			// and the Java this; the rest follow the Java parameters in order, with objects as
			// IntPtr and primitives as int, long or bool.
			if (cb_connectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_ == null)
				cb_connectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_ConnectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_);
			return cb_connectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_;
		}

		/// <summary>
		/// Called from Java with the task handle, an int and a Java Map from String to List of
		/// String; each handle is wrapped before the virtual ConnectTrialEnd runs, so an override
		/// receives ordinary managed types.
		/// </summary>
		static void n_ConnectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
		{
			global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener4 __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener4> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A zero handle, which is Java null, comes back as a null managed reference, so
			// overrides must accept a null task.
			global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			// FromJniHandle returns an IDictionary over the Java map; DoNotTransfer leaves the
			// incoming local reference owned by the JNI frame.
			global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> p2 = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.FromJniHandle (native_p2, JniHandleOwnership.DoNotTransfer);
			// Goes through the virtual method, so a subclass override runs when one exists;
			// otherwise the base method forwards to Java's connectTrialEnd non-virtually.
			__this.ConnectTrialEnd (p0, p1, p2);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener4']/method[@name='connectTrialEnd' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='int'] and parameter[3][@type='java.util.Map&lt;java.lang.String, java.util.List&lt;java.lang.String&gt;&gt;']]"
		[Register ("connectTrialEnd", "(Lcom/fennenor/okdownload/DownloadTask;ILjava/util/Map;)V", "GetConnectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_Handler")]
		public virtual unsafe void ConnectTrialEnd (global::Com.Fennenor.Okdownload.DownloadTask p0, int p1, global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> p2)
		{
			const string __id = "connectTrialEnd.(Lcom/fennenor/okdownload/DownloadTask;ILjava/util/Map;)V";
			// Builds a Java map from the managed dictionary as a JNI local reference owned by this
			// method; it is created before the try, so the finally only releases a reference that
			// was made.
			IntPtr native_p2 = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.ToLocalJniHandle (p2);
			try {
				// Three slots filled in the order of the Java parameters; putting them in another
				// order would hand values to the wrong Java parameters with no compile-time error.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// Managed null becomes IntPtr.Zero, which Java receives as null; otherwise the
				// peer's existing handle is passed without creating a new reference.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (native_p2);
				// Virtual dispatch for a plain instance, non-virtual for a managed subclass, as
				// with AlwaysRecoverAssistModel.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Runs even when the Java call throws, so the map's local reference is always
				// released; JNI local reference tables are limited, and leaking one per call can
				// exhaust them when this is called repeatedly before control returns to Java.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Delegate cache for connectTrialStart; it has no int parameter, so its Action takes four
		/// IntPtr values: environment, this, task and map.
		/// </summary>
		static Delegate cb_connectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_;
#pragma warning disable 0169
		static Delegate GetConnectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_Handler ()
		{
			if (cb_connectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_ == null)
				cb_connectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_ConnectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_);
			return cb_connectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_;
		}

		/// <summary>
		/// Same unwrapping as the connectTrialEnd handler, with the map as the second Java argument
		/// instead of the third.
		/// </summary>
		static void n_ConnectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener4 __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener4> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> p1 = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			// Virtual call, so the subclass override receives the wrapped task and dictionary.
			__this.ConnectTrialStart (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener4']/method[@name='connectTrialStart' and count(parameter)=2 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='java.util.Map&lt;java.lang.String, java.util.List&lt;java.lang.String&gt;&gt;']]"
		[Register ("connectTrialStart", "(Lcom/fennenor/okdownload/DownloadTask;Ljava/util/Map;)V", "GetConnectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_Handler")]
		public virtual unsafe void ConnectTrialStart (global::Com.Fennenor.Okdownload.DownloadTask p0, global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> p1)
		{
			// Two parameters, a DownloadTask and a Map, and V for a void result.
			const string __id = "connectTrialStart.(Lcom/fennenor/okdownload/DownloadTask;Ljava/util/Map;)V";
			// The local reference made here is owned by this method and released in the finally
			// below.
			IntPtr native_p1 = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.ToLocalJniHandle (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The converted map handle, not the managed dictionary, is what Java receives.
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener4']/method[@name='downloadFromBeginning' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='com.fennenor.okdownload.core.breakpoint.BreakpointInfo'] and parameter[3][@type='com.fennenor.okdownload.core.cause.ResumeFailedCause']]"
		[Register ("downloadFromBeginning", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;)V", "")]
		public unsafe void DownloadFromBeginning (global::Com.Fennenor.Okdownload.DownloadTask p0, global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p1, global::Com.Fennenor.Okdownload.Core.Cause.ResumeFailedCause p2)
		{
			// The Register attribute above has no handler name and the method is not virtual, so a
			// subclass cannot replace it and nothing here routes Java calls of
			// downloadFromBeginning to managed code.
			const string __id = "downloadFromBeginning.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			// Each of the three objects is passed as its existing handle, or IntPtr.Zero for null;
			// the cause is passed the same way as the task and breakpoint info.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			// Non-virtual invoke runs the DownloadListener4 Java implementation on this object
			// even if a Java subclass overrides it.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener4']/method[@name='downloadFromBreakpoint' and count(parameter)=2 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='com.fennenor.okdownload.core.breakpoint.BreakpointInfo']]"
		[Register ("downloadFromBreakpoint", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)V", "")]
		public unsafe void DownloadFromBreakpoint (global::Com.Fennenor.Okdownload.DownloadTask p0, global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p1)
		{
			// Like DownloadFromBeginning, it has no handler and is not virtual, so managed callers
			// always run the Java implementation through the non-virtual invoke below.
			const string __id = "downloadFromBreakpoint.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for fetchEnd; IJ in the name stands for an int followed by a long after
		/// the task.
		/// </summary>
		static Delegate cb_fetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJ;
#pragma warning disable 0169
		static Delegate GetFetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJHandler ()
		{
			if (cb_fetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJ == null)
				cb_fetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, long>) n_FetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJ);
			return cb_fetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJ;
		}

		/// <summary>
		/// The primitive arguments p1 (int) and p2 (long) arrive already converted and pass through
		/// unchanged; only the task handle needs wrapping.
		/// </summary>
		static void n_FetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, long p2)
		{
			global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener4 __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener4> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.FetchEnd (p0, p1, p2);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener4']/method[@name='fetchEnd' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='int'] and parameter[3][@type='long']]"
		[Register ("fetchEnd", "(Lcom/fennenor/okdownload/DownloadTask;IJ)V", "GetFetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJHandler")]
		public virtual unsafe void FetchEnd (global::Com.Fennenor.Okdownload.DownloadTask p0, int p1, long p2)
		{
			const string __id = "fetchEnd.(Lcom/fennenor/okdownload/DownloadTask;IJ)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			// Virtual invoke, so a base call from a subclass override reaches Java's fetchEnd
			// instead of recursing.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener4']/method[@name='fetchProgress' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='int'] and parameter[3][@type='long']]"
		[Register ("fetchProgress", "(Lcom/fennenor/okdownload/DownloadTask;IJ)V", "")]
		public unsafe void FetchProgress (global::Com.Fennenor.Okdownload.DownloadTask p0, int p1, long p2)
		{
			// Same signature as fetchStart and fetchEnd but, unlike them, it is not virtual and
			// has no handler, so Java-side calls are not routed to managed code and managed calls
			// always reach the Java implementation.
			const string __id = "fetchProgress.(Lcom/fennenor/okdownload/DownloadTask;IJ)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for fetchStart, kept apart from the fetchEnd cache although both Java
		/// methods take the same parameter types.
		/// </summary>
		static Delegate cb_fetchStart_Lcom_fennenor_okdownload_DownloadTask_IJ;
#pragma warning disable 0169
		static Delegate GetFetchStart_Lcom_fennenor_okdownload_DownloadTask_IJHandler ()
		{
			if (cb_fetchStart_Lcom_fennenor_okdownload_DownloadTask_IJ == null)
				cb_fetchStart_Lcom_fennenor_okdownload_DownloadTask_IJ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, long>) n_FetchStart_Lcom_fennenor_okdownload_DownloadTask_IJ);
			return cb_fetchStart_Lcom_fennenor_okdownload_DownloadTask_IJ;
		}

		/// <summary>
		/// Same shape as the fetchEnd handler: the task is wrapped, the int and long pass through.
		/// </summary>
		static void n_FetchStart_Lcom_fennenor_okdownload_DownloadTask_IJ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, long p2)
		{
			global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener4 __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener4> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.FetchStart (p0, p1, p2);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener4']/method[@name='fetchStart' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='int'] and parameter[3][@type='long']]"
		[Register ("fetchStart", "(Lcom/fennenor/okdownload/DownloadTask;IJ)V", "GetFetchStart_Lcom_fennenor_okdownload_DownloadTask_IJHandler")]
		public virtual unsafe void FetchStart (global::Com.Fennenor.Okdownload.DownloadTask p0, int p1, long p2)
		{
			const string __id = "fetchStart.(Lcom/fennenor/okdownload/DownloadTask;IJ)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			// A subclass that overrides FetchStart and calls base reaches Java's fetchStart
			// through the non-virtual branch of this invoke.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for the conditional setter, separate from the plain setter's cache
		/// because the two Java methods differ.
		/// </summary>
		static Delegate cb_setAlwaysRecoverAssistModelIfNotSet_Z;
#pragma warning disable 0169
		static Delegate GetSetAlwaysRecoverAssistModelIfNotSet_ZHandler ()
		{
			if (cb_setAlwaysRecoverAssistModelIfNotSet_Z == null)
				cb_setAlwaysRecoverAssistModelIfNotSet_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetAlwaysRecoverAssistModelIfNotSet_Z);
			return cb_setAlwaysRecoverAssistModelIfNotSet_Z;
		}

		/// <summary>
		/// Java calls to setAlwaysRecoverAssistModelIfNotSet on a managed subclass land here and go
		/// through the virtual method, so an override controls what happens.
		/// </summary>
		static void n_SetAlwaysRecoverAssistModelIfNotSet_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener4 __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener4> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetAlwaysRecoverAssistModelIfNotSet (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener4']/method[@name='setAlwaysRecoverAssistModelIfNotSet' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setAlwaysRecoverAssistModelIfNotSet", "(Z)V", "GetSetAlwaysRecoverAssistModelIfNotSet_ZHandler")]
		public virtual unsafe void SetAlwaysRecoverAssistModelIfNotSet (bool p0)
		{
			// Whether the flag counts as not set is decided by the Java implementation; this
			// wrapper only forwards p0.
			const string __id = "setAlwaysRecoverAssistModelIfNotSet.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// The $ in the Java name Listener4Assist$AssistExtend marks a nested type; the field name
		/// writes it as an underscore.
		/// </summary>
		static Delegate cb_setAssistExtend_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_AssistExtend_;
#pragma warning disable 0169
		static Delegate GetSetAssistExtend_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_AssistExtend_Handler ()
		{
			if (cb_setAssistExtend_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_AssistExtend_ == null)
				cb_setAssistExtend_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_AssistExtend_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAssistExtend_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_AssistExtend_);
			return cb_setAssistExtend_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_AssistExtend_;
		}

		/// <summary>
		/// Java passes an object implementing the nested AssistExtend interface; GetObject returns
		/// a managed IAssistExtend for it, which may wrap a Java implementation rather than be a
		/// managed class.
		/// </summary>
		static void n_SetAssistExtend_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_AssistExtend_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener4 __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener4> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.IAssistExtend p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.IAssistExtend> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetAssistExtend (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener4']/method[@name='setAssistExtend' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.core.listener.assist.Listener4Assist.AssistExtend']]"
		[Register ("setAssistExtend", "(Lcom/fennenor/okdownload/core/listener/assist/Listener4Assist$AssistExtend;)V", "GetSetAssistExtend_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_AssistExtend_Handler")]
		public virtual unsafe void SetAssistExtend (global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.IAssistExtend p0)
		{
			// One parameter, the nested AssistExtend interface, and a void result.
			const string __id = "setAssistExtend.(Lcom/fennenor/okdownload/core/listener/assist/Listener4Assist$AssistExtend;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The interface is cast to Java.Lang.Object to read the handle, so any implementation
			// passed here must also derive from Java.Lang.Object or the cast throws.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener4']/method[@name='taskEnd' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='com.fennenor.okdownload.core.cause.EndCause'] and parameter[3][@type='java.lang.Exception']]"
		[Register ("taskEnd", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;)V", "")]
		public unsafe void TaskEnd (global::Com.Fennenor.Okdownload.DownloadTask p0, global::Com.Fennenor.Okdownload.Core.Cause.EndCause p1, global::Java.Lang.Exception p2)
		{
			// Three-argument taskEnd, a Java method distinct from the abstract four-argument
			// overload at the end of the class; it has no handler and is not virtual, so managed
			// callers always reach Java's own implementation.
			const string __id = "taskEnd.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// The exception is cast to Java.Lang.Throwable, the class that carries the handle for
			// Java exceptions; null becomes Java null as with the other arguments.
			__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Throwable) p2).Handle);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for connectEnd; II stands for two ints, p1 then p2, between the task and
		/// the map.
		/// </summary>
		static Delegate cb_connectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_;
#pragma warning disable 0169
		static Delegate GetConnectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_Handler ()
		{
			if (cb_connectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_ == null)
				cb_connectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, IntPtr>) n_ConnectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_);
			return cb_connectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_;
		}

		/// <summary>
		/// Unwraps the task and the map, passes both ints through, and calls the abstract
		/// ConnectEnd, so every concrete subclass supplies the behavior Java triggers here.
		/// </summary>
		static void n_ConnectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, IntPtr native_p3)
		{
			global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener4 __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener4> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> p3 = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.FromJniHandle (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.ConnectEnd (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract, with no C# body that calls Java: a managed subclass must implement it, and
		/// Java calls reach that implementation through the handler named in this attribute.
		/// </summary>
		[Register ("connectEnd", "(Lcom/fennenor/okdownload/DownloadTask;IILjava/util/Map;)V", "GetConnectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_Handler")]
		public abstract void ConnectEnd (global::Com.Fennenor.Okdownload.DownloadTask p0, int p1, int p2, global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> p3);

		static Delegate cb_connectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_;
#pragma warning disable 0169
		static Delegate GetConnectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_Handler ()
		{
			if (cb_connectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_ == null)
				cb_connectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_ConnectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_);
			return cb_connectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_;
		}

		/// <summary>
		/// Same unwrapping as connectEnd, with one int instead of two.
		/// </summary>
		static void n_ConnectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
		{
			global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener4 __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener4> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> p2 = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.FromJniHandle (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.ConnectStart (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same contract as ConnectEnd: the subclass implementation is the only code that runs,
		/// whether it is called from Java or from C#.
		/// </summary>
		[Register ("connectStart", "(Lcom/fennenor/okdownload/DownloadTask;ILjava/util/Map;)V", "GetConnectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_Handler")]
		public abstract void ConnectStart (global::Com.Fennenor.Okdownload.DownloadTask p0, int p1, global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> p2);

		/// <summary>
		/// Delegate cache for taskStart, whose only parameter is the task.
		/// </summary>
		static Delegate cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_;
#pragma warning disable 0169
		static Delegate GetTaskStart_Lcom_fennenor_okdownload_DownloadTask_Handler ()
		{
			if (cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_ == null)
				cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_TaskStart_Lcom_fennenor_okdownload_DownloadTask_);
			return cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_;
		}

		/// <summary>
		/// Only the task handle is passed; a Java null task reaches the override as null.
		/// </summary>
		static void n_TaskStart_Lcom_fennenor_okdownload_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener4 __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener4> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.TaskStart (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract, so each concrete subclass must supply it and receives Java's taskStart calls.
		/// </summary>
		[Register ("taskStart", "(Lcom/fennenor/okdownload/DownloadTask;)V", "GetTaskStart_Lcom_fennenor_okdownload_DownloadTask_Handler")]
		public abstract void TaskStart (global::Com.Fennenor.Okdownload.DownloadTask p0);

		/// <summary>
		/// Delegate cache for blockEnd; the signature is a task, an int, then a BlockInfo object.
		/// </summary>
		static Delegate cb_blockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_;
#pragma warning disable 0169
		static Delegate GetBlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_Handler ()
		{
			if (cb_blockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_ == null)
				cb_blockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_BlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_);
			return cb_blockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_;
		}

		/// <summary>
		/// Two object handles are unwrapped here, the task and the BlockInfo; the int p1 passes
		/// through unchanged.
		/// </summary>
		static void n_BlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
		{
			global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener4 __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener4> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.Core.Breakpoint.BlockInfo p2 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BlockInfo> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.BlockEnd (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract; Java's blockEnd calls on a managed subclass run the override with the wrapped
		/// BlockInfo.
		/// </summary>
		[Register ("blockEnd", "(Lcom/fennenor/okdownload/DownloadTask;ILcom/fennenor/okdownload/core/breakpoint/BlockInfo;)V", "GetBlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_Handler")]
		public abstract void BlockEnd (global::Com.Fennenor.Okdownload.DownloadTask p0, int p1, global::Com.Fennenor.Okdownload.Core.Breakpoint.BlockInfo p2);

		/// <summary>
		/// Delegate cache for infoReady; after the task and breakpoint info come Z for a boolean
		/// and a Listener4Model, a type nested in Listener4Assist.
		/// </summary>
		static Delegate cb_infoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_;
#pragma warning disable 0169
		static Delegate GetInfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_Handler ()
		{
			if (cb_infoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ == null)
				cb_infoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, bool, IntPtr>) n_InfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_);
			return cb_infoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_;
		}

		/// <summary>
		/// Four Java arguments become three wrapped objects and a bool; every object argument uses
		/// DoNotTransfer, so none of the wrappers takes over the JNI frame's references.
		/// </summary>
		static void n_InfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, bool p2, IntPtr native_p3)
		{
			global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener4 __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener4> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p1 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.Listener4Model p3 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.Listener4Model> (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.InfoReady (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract; the override receives the task, the breakpoint info, the boolean p2 and the
		/// model in the Java parameter order.
		/// </summary>
		[Register ("infoReady", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;ZLcom/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Model;)V", "GetInfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_Handler")]
		public abstract void InfoReady (global::Com.Fennenor.Okdownload.DownloadTask p0, global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p1, bool p2, global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.Listener4Model p3);

		/// <summary>
		/// Delegate cache for progress; J stands for the single long that follows the task.
		/// </summary>
		static Delegate cb_progress_Lcom_fennenor_okdownload_DownloadTask_J;
#pragma warning disable 0169
		static Delegate GetProgress_Lcom_fennenor_okdownload_DownloadTask_JHandler ()
		{
			if (cb_progress_Lcom_fennenor_okdownload_DownloadTask_J == null)
				cb_progress_Lcom_fennenor_okdownload_DownloadTask_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, long>) n_Progress_Lcom_fennenor_okdownload_DownloadTask_J);
			return cb_progress_Lcom_fennenor_okdownload_DownloadTask_J;
		}

		/// <summary>
		/// The long p1 passes through unchanged; only the task needs wrapping.
		/// </summary>
		static void n_Progress_Lcom_fennenor_okdownload_DownloadTask_J (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1)
		{
			global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener4 __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener4> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Progress (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract; each concrete subclass handles Java's progress calls here.
		/// </summary>
		[Register ("progress", "(Lcom/fennenor/okdownload/DownloadTask;J)V", "GetProgress_Lcom_fennenor_okdownload_DownloadTask_JHandler")]
		public abstract void Progress (global::Com.Fennenor.Okdownload.DownloadTask p0, long p1);

		/// <summary>
		/// Delegate cache for progressBlock; IJ is an int followed by a long, as in fetchStart and
		/// fetchEnd.
		/// </summary>
		static Delegate cb_progressBlock_Lcom_fennenor_okdownload_DownloadTask_IJ;
#pragma warning disable 0169
		static Delegate GetProgressBlock_Lcom_fennenor_okdownload_DownloadTask_IJHandler ()
		{
			if (cb_progressBlock_Lcom_fennenor_okdownload_DownloadTask_IJ == null)
				cb_progressBlock_Lcom_fennenor_okdownload_DownloadTask_IJ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, long>) n_ProgressBlock_Lcom_fennenor_okdownload_DownloadTask_IJ);
			return cb_progressBlock_Lcom_fennenor_okdownload_DownloadTask_IJ;
		}

		/// <summary>
		/// The int and long pass through unchanged after the task is wrapped.
		/// </summary>
		static void n_ProgressBlock_Lcom_fennenor_okdownload_DownloadTask_IJ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, long p2)
		{
			global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener4 __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener4> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ProgressBlock (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract; the override receives the task, then p1 as int and p2 as long.
		/// </summary>
		[Register ("progressBlock", "(Lcom/fennenor/okdownload/DownloadTask;IJ)V", "GetProgressBlock_Lcom_fennenor_okdownload_DownloadTask_IJHandler")]
		public abstract void ProgressBlock (global::Com.Fennenor.Okdownload.DownloadTask p0, int p1, long p2);

		/// <summary>
		/// Delegate cache for the four-argument taskEnd; the three-argument overload has no cache
		/// because it has no handler.
		/// </summary>
		static Delegate cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_;
#pragma warning disable 0169
		static Delegate GetTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_Handler ()
		{
			if (cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ == null)
				cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_TaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_);
			return cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_;
		}

		/// <summary>
		/// Four handles are unwrapped: the task, the end cause, the exception and the model; a zero
		/// handle for any of them reaches the override as null.
		/// </summary>
		static void n_TaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener4 __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener4> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.Core.Cause.EndCause p1 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Cause.EndCause> (native_p1, JniHandleOwnership.DoNotTransfer);
			// The exception argument is wrapped as Java.Lang.Exception, matching the
			// java.lang.Exception type in the signature.
			global::Java.Lang.Exception p2 = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_p2, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.Listener4Model p3 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.Listener4Model> (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.TaskEnd (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// Java calls to the four-parameter taskEnd land in the subclass implementation; the
		/// three-parameter overload above is a separate Java method that keeps its Java
		/// implementation.
		/// </summary>
		[Register ("taskEnd", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;Lcom/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Model;)V", "GetTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_Handler")]
		public abstract void TaskEnd (global::Com.Fennenor.Okdownload.DownloadTask p0, global::Com.Fennenor.Okdownload.Core.Cause.EndCause p1, global::Java.Lang.Exception p2, global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.Listener4Model p3);

	}
}
