/*
 * Wraps a Java class that maps download tasks to integer ids so .NET code can call it, and
 * declares marshalling delegate types and listener and store interfaces for the same Java library.
 * Calls from .NET to Add, Get and Remove pack their arguments into stack-allocated JNI argument
 * arrays and dispatch by name and signature through the one static _members table. Calls from Java
 * into a managed subclass go the other way: a handler getter named in each method's Register
 * attribute builds and caches a delegate over a static n_ callback, which wraps the raw handles
 * and calls the virtual method.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Fennenor.Okdownload.Core.Breakpoint {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='KeyToIdMap']"
	[Register ("com/fennenor/okdownload/core/breakpoint/KeyToIdMap", DoNotGenerateAcw=true)]
	public class KeyToIdMap : Java.Lang.Object {

		/// <summary>
		/// Exposes the JNI handle of the bound Java class to code in this assembly; it reads the
		/// same _members table as the overrides below, so all of them name one class reference.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object this class's member table, so lookups made through the
		/// base resolve against the KeyToIdMap Java class rather than java.lang.Object.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// With ThresholdType, marks the Java class and managed type at which this binding sits, so
		/// the base Object can tell an instance of exactly this bound type from one of a managed
		/// subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns the managed type recorded in _members, which is always KeyToIdMap itself, not
		/// the runtime type of a subclass instance.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; the runtime uses it when GetObject must create
		/// a managed peer for a raw handle, as in the n_ callbacks below. The transfer value says
		/// whether the wrapper takes over the passed reference. No public constructor is declared,
		/// so a new Java KeyToIdMap cannot be created through this type except from a subclass.
		/// </summary>
		protected KeyToIdMap (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Holds the callback delegate for Java's add; null until the handler getter first runs,
		/// then reused on every later request.
		/// </summary>
		static Delegate cb_add_Lcom_fennenor_okdownload_DownloadTask_I;
#pragma warning disable 0169
		/// <summary>
		/// Handler getter named in Add's Register attribute; the runtime calls it when binding
		/// native methods for a managed subclass of KeyToIdMap. The cast to _JniMarshal_PPLI_V
		/// fixes the native shape: env pointer, receiver, one object reference, one int and a void
		/// result, matching the signature (Lcom/fennenor/okdownload/DownloadTask;I)V.
		/// </summary>
		static Delegate GetAdd_Lcom_fennenor_okdownload_DownloadTask_IHandler ()
		{
			// Creates the delegate only on the first request, so one wrapper serves all later
			// bindings.
			if (cb_add_Lcom_fennenor_okdownload_DownloadTask_I == null)
				cb_add_Lcom_fennenor_okdownload_DownloadTask_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_Add_Lcom_fennenor_okdownload_DownloadTask_I);
			return cb_add_Lcom_fennenor_okdownload_DownloadTask_I;
		}

		/// <summary>
		/// Entry point for Java's add on an object backed by a managed subclass: it turns raw JNI
		/// handles into managed wrappers and calls the virtual Add, so any override runs.
		/// </summary>
		static void n_Add_Lcom_fennenor_okdownload_DownloadTask_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			// DoNotTransfer leaves ownership of the receiver's reference with the JNI caller, so
			// the wrapper must not release it.
			var __this = global::Java.Lang.Object.GetObject<Com.Fennenor.Okdownload.Core.Breakpoint.KeyToIdMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The task handle is wrapped under the same ownership rule; the int needs no
			// conversion and is passed straight through.
			var p0 = global::Java.Lang.Object.GetObject<Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Add (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for Java's get, filled on first use like the add field above.
		/// </summary>
		static Delegate cb_get_Lcom_fennenor_okdownload_DownloadTask_;
#pragma warning disable 0169
		/// <summary>
		/// Handler getter named in Get's Register attribute; _JniMarshal_PPL_L gives a native shape
		/// of one object argument and an object-reference result, matching
		/// (Lcom/fennenor/okdownload/DownloadTask;)Ljava/lang/Integer;.
		/// </summary>
		static Delegate GetGet_Lcom_fennenor_okdownload_DownloadTask_Handler ()
		{
			if (cb_get_Lcom_fennenor_okdownload_DownloadTask_ == null)
				cb_get_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Get_Lcom_fennenor_okdownload_DownloadTask_);
			return cb_get_Lcom_fennenor_okdownload_DownloadTask_;
		}

		/// <summary>
		/// Java-side entry for get: wraps the receiver and task, calls the virtual Get, and
		/// converts the managed Integer back into a JNI handle for the Java caller.
		/// </summary>
		static IntPtr n_Get_Lcom_fennenor_okdownload_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// The receiver is wrapped with DoNotTransfer, as in n_Add, so the Java caller keeps
			// its reference.
			var __this = global::Java.Lang.Object.GetObject<Com.Fennenor.Okdownload.Core.Breakpoint.KeyToIdMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle returns a local reference to the Integer, the form a native method
			// hands back to its Java caller.
			return JNIEnv.ToLocalJniHandle (__this.Get (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for Java's remove, created on first request.
		/// </summary>
		static Delegate cb_remove_I;
#pragma warning disable 0169
		/// <summary>
		/// Handler getter named in Remove's Register attribute; _JniMarshal_PPI_V carries one int
		/// and returns nothing, matching (I)V.
		/// </summary>
		static Delegate GetRemove_IHandler ()
		{
			if (cb_remove_I == null)
				cb_remove_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_Remove_I);
			return cb_remove_I;
		}

		/// <summary>
		/// Java-side entry for remove; only the receiver needs wrapping because the id arrives as a
		/// plain int.
		/// </summary>
		static void n_Remove_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Fennenor.Okdownload.Core.Breakpoint.KeyToIdMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Dispatches to the virtual Remove so an override in a managed subclass receives the
			// id.
			__this.Remove (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='KeyToIdMap']/method[@name='add' and count(parameter)=2 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='int']]"
		[Register ("add", "(Lcom/fennenor/okdownload/DownloadTask;I)V", "GetAdd_Lcom_fennenor_okdownload_DownloadTask_IHandler")]
		public virtual unsafe void Add (global::Com.Fennenor.Okdownload.DownloadTask p0, int p1)
		{
			// Method name plus JNI signature; _members uses this string to find the Java method,
			// so it must match the Java declaration exactly, down to each parameter and return
			// descriptor.
			const string __id = "add.(Lcom/fennenor/okdownload/DownloadTask;I)V";
			try {
				// Two stack slots, one per Java parameter in declaration order: the task first,
				// the int second; they live only for this call and need no heap allocation.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null task becomes IntPtr.Zero, which JNI delivers to Java as null; otherwise
				// the handle of the task's Java peer is passed.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				// Calls add on the Java object behind this wrapper, passing the two packed
				// arguments.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the task wrapper reachable until the Java call returns, so a collection
				// mid-call cannot release the handle sitting in __args; the finally makes this
				// hold even if the call throws.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='KeyToIdMap']/method[@name='get' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.DownloadTask']]"
		[Register ("get", "(Lcom/fennenor/okdownload/DownloadTask;)Ljava/lang/Integer;", "GetGet_Lcom_fennenor_okdownload_DownloadTask_Handler")]
		public virtual unsafe global::Java.Lang.Integer Get (global::Com.Fennenor.Okdownload.DownloadTask p0)
		{
			// Lookup key for Java's get; the result descriptor is the boxed java.lang.Integer
			// rather than int, so the call can yield null as well as a number.
			const string __id = "get.(Lcom/fennenor/okdownload/DownloadTask;)Ljava/lang/Integer;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same null-to-IntPtr.Zero rule as in Add.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// __rm is a local JNI reference to the Integer the Java method returned.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef hands that local reference to GetObject, so the wrapper takes
				// ownership of it and nothing here has to delete it.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the task wrapper alive across the Java call, as in Add.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='KeyToIdMap']/method[@name='remove' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("remove", "(I)V", "GetRemove_IHandler")]
		public virtual unsafe void Remove (int p0)
		{
			// Lookup key for remove taking one int and returning nothing.
			const string __id = "remove.(I)V";
			// No try/finally or KeepAlive here: the sole argument is an int, so no managed
			// wrapper's handle is in flight during the call.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// One static member table for the class, built from the Java class name and
		/// typeof(KeyToIdMap); every property and call above reads it. As a static readonly
		/// initializer it is set when the type initializes, before any member can use it, even
		/// though it is declared last.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/breakpoint/KeyToIdMap", typeof (KeyToIdMap));
	}
}

internal delegate void _JniMarshal_PPILI_V (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1, int p2);
/// <summary>
/// Shape int, object, object with no result, the form of onTaskEnd on the download store.
/// </summary>
internal delegate void _JniMarshal_PPILL_V (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1, IntPtr p2);
internal delegate IntPtr _JniMarshal_PPIL_L (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1);
internal delegate IntPtr _JniMarshal_PPIZLL_L (IntPtr jnienv, IntPtr klass, int p0, bool p1, IntPtr p2, IntPtr p3);
internal delegate bool _JniMarshal_PPIZ_Z (IntPtr jnienv, IntPtr klass, int p0, bool p1);
internal delegate long _JniMarshal_PPI_J (IntPtr jnienv, IntPtr klass, int p0);
/// <summary>
/// Int in, object out, the form of get(int) and getAfterCompleted on the stores.
/// </summary>
internal delegate IntPtr _JniMarshal_PPI_L (IntPtr jnienv, IntPtr klass, int p0);
/// <summary>
/// Used by GetRemove_IHandler for remove(int); onTaskStart on the download store has the same
/// shape.
/// </summary>
internal delegate void _JniMarshal_PPI_V (IntPtr jnienv, IntPtr klass, int p0);
/// <summary>
/// Int in, boolean out, the form of isFileDirty, markFileClear and markFileDirty.
/// </summary>
internal delegate bool _JniMarshal_PPI_Z (IntPtr jnienv, IntPtr klass, int p0);
internal delegate void _JniMarshal_PPJ_V (IntPtr jnienv, IntPtr klass, long p0);
/// <summary>
/// Object, two ints, object, no result: the form of connectEnd on the download listener.
/// </summary>
internal delegate void _JniMarshal_PPLIIL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, int p2, IntPtr p3);
internal delegate void _JniMarshal_PPLII_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, int p2);
internal delegate void _JniMarshal_PPLIJJ_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, long p2, long p3);
internal delegate void _JniMarshal_PPLIJL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, long p2, IntPtr p3);
internal delegate bool _JniMarshal_PPLIJL_Z (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, long p2, IntPtr p3);
/// <summary>
/// Object, int, long with no result, the form of fetchStart, fetchProgress and fetchEnd on the
/// listener and of onSyncToFilesystemSuccess on the store.
/// </summary>
internal delegate void _JniMarshal_PPLIJ_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, long p2);
internal delegate void _JniMarshal_PPLILL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, IntPtr p2, IntPtr p3);
internal delegate IntPtr _JniMarshal_PPLIL_L (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, IntPtr p2);
/// <summary>
/// Object, int, object with no result, the form of connectStart and connectTrialEnd.
/// </summary>
internal delegate void _JniMarshal_PPLIL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, IntPtr p2);
internal delegate bool _JniMarshal_PPLIL_Z (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, IntPtr p2);
/// <summary>
/// Used by GetAdd_Lcom_fennenor_okdownload_DownloadTask_IHandler for add(DownloadTask, int).
/// </summary>
internal delegate void _JniMarshal_PPLI_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1);
internal delegate void _JniMarshal_PPLJJ_V (IntPtr jnienv, IntPtr klass, IntPtr p0, long p1, long p2);
internal delegate void _JniMarshal_PPLJL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, long p1, IntPtr p2);
internal delegate int _JniMarshal_PPLJ_I (IntPtr jnienv, IntPtr klass, IntPtr p0, long p1);
internal delegate void _JniMarshal_PPLJ_V (IntPtr jnienv, IntPtr klass, IntPtr p0, long p1);
internal delegate IntPtr _JniMarshal_PPLLI_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, int p2);
internal delegate bool _JniMarshal_PPLLJ_Z (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, long p2);
/// <summary>
/// Four object references then an int, with no result: the form of taskEnd on the context listener.
/// </summary>
internal delegate void _JniMarshal_PPLLLLI_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3, int p4);
internal delegate IntPtr _JniMarshal_PPLLLLL_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3, IntPtr p4);
internal delegate int _JniMarshal_PPLLLL_I (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3);
internal delegate void _JniMarshal_PPLLLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3);
internal delegate bool _JniMarshal_PPLLLL_Z (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3);
internal delegate int _JniMarshal_PPLLL_I (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2);
internal delegate IntPtr _JniMarshal_PPLLL_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2);
/// <summary>
/// Three objects with no result, the form of downloadFromBeginning, the three-argument taskEnd and
/// handleRedirect.
/// </summary>
internal delegate void _JniMarshal_PPLLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2);
internal delegate void _JniMarshal_PPLLZL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, bool p2, IntPtr p3);
internal delegate bool _JniMarshal_PPLLZL_Z (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, bool p2, IntPtr p3);
internal delegate void _JniMarshal_PPLLZ_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, bool p2);
/// <summary>
/// Two objects in, object out, the form of findAnotherInfoFromCompare.
/// </summary>
internal delegate IntPtr _JniMarshal_PPLL_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
/// <summary>
/// Two objects with no result, the form of connectTrialStart and downloadFromBreakpoint.
/// </summary>
internal delegate void _JniMarshal_PPLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
internal delegate bool _JniMarshal_PPLL_Z (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
internal delegate void _JniMarshal_PPLZ_V (IntPtr jnienv, IntPtr klass, IntPtr p0, bool p1);
/// <summary>
/// One object in, int out: the form of findOrCreateId.
/// </summary>
internal delegate int _JniMarshal_PPL_I (IntPtr jnienv, IntPtr klass, IntPtr p0);
internal delegate long _JniMarshal_PPL_J (IntPtr jnienv, IntPtr klass, IntPtr p0);
/// <summary>
/// Used by the get handler: one object in, one object reference out; createAndInsert and
/// getResponseFilename share the shape.
/// </summary>
internal delegate IntPtr _JniMarshal_PPL_L (IntPtr jnienv, IntPtr klass, IntPtr p0);
/// <summary>
/// One object with no result, the form of taskStart and queueEnd.
/// </summary>
internal delegate void _JniMarshal_PPL_V (IntPtr jnienv, IntPtr klass, IntPtr p0);
/// <summary>
/// One object in, boolean out, the form of update on the breakpoint store.
/// </summary>
internal delegate bool _JniMarshal_PPL_Z (IntPtr jnienv, IntPtr klass, IntPtr p0);
internal delegate IntPtr _JniMarshal_PPZ_L (IntPtr jnienv, IntPtr klass, bool p0);
internal delegate void _JniMarshal_PPZ_V (IntPtr jnienv, IntPtr klass, bool p0);
internal delegate bool _JniMarshal_PPZ_Z (IntPtr jnienv, IntPtr klass, bool p0);
internal delegate int _JniMarshal_PP_I (IntPtr jnienv, IntPtr klass);
internal delegate long _JniMarshal_PP_J (IntPtr jnienv, IntPtr klass);
/// <summary>
/// No arguments and an object result, the form of a getter such as getRedirectLocation.
/// </summary>
internal delegate IntPtr _JniMarshal_PP_L (IntPtr jnienv, IntPtr klass);
internal delegate void _JniMarshal_PP_V (IntPtr jnienv, IntPtr klass);
/// <summary>
/// No arguments and a boolean result, the form of a getter such as isOnlyMemoryCache.
/// </summary>
internal delegate bool _JniMarshal_PP_Z (IntPtr jnienv, IntPtr klass);

namespace Com.Fennenor.Okdownload {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.fennenor.okdownload']/interface[@name='DownloadContextListener']"
	[Register ("com/fennenor/okdownload/DownloadContextListener", "", "Com.Fennenor.Okdownload.IDownloadContextListenerInvoker")]
	public interface IDownloadContextListener : IJavaObject, IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/interface[@name='DownloadContextListener']/method[@name='queueEnd' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.DownloadContext']]"
		[Register ("queueEnd", "(Lcom/fennenor/okdownload/DownloadContext;)V", "GetQueueEnd_Lcom_fennenor_okdownload_DownloadContext_Handler:Com.Fennenor.Okdownload.IDownloadContextListenerInvoker, Com.Fennenor.Okdownload")]
		void QueueEnd (global::Com.Fennenor.Okdownload.DownloadContext p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/interface[@name='DownloadContextListener']/method[@name='taskEnd' and count(parameter)=5 and parameter[1][@type='com.fennenor.okdownload.DownloadContext'] and parameter[2][@type='com.fennenor.okdownload.DownloadTask'] and parameter[3][@type='com.fennenor.okdownload.core.cause.EndCause'] and parameter[4][@type='java.lang.Exception'] and parameter[5][@type='int']]"
		[Register ("taskEnd", "(Lcom/fennenor/okdownload/DownloadContext;Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;I)V", "GetTaskEnd_Lcom_fennenor_okdownload_DownloadContext_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_IHandler:Com.Fennenor.Okdownload.IDownloadContextListenerInvoker, Com.Fennenor.Okdownload")]
		void TaskEnd (global::Com.Fennenor.Okdownload.DownloadContext p0, global::Com.Fennenor.Okdownload.DownloadTask p1, global::Com.Fennenor.Okdownload.Core.Cause.EndCause p2, global::Java.Lang.Exception p3, int p4);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.fennenor.okdownload']/interface[@name='DownloadListener']"
	[Register ("com/fennenor/okdownload/DownloadListener", "", "Com.Fennenor.Okdownload.IDownloadListenerInvoker")]
	public interface IDownloadListener : IJavaObject, IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/interface[@name='DownloadListener']/method[@name='connectEnd' and count(parameter)=4 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='java.util.Map&lt;java.lang.String, java.util.List&lt;java.lang.String&gt;&gt;']]"
		[Register ("connectEnd", "(Lcom/fennenor/okdownload/DownloadTask;IILjava/util/Map;)V", "GetConnectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_Handler:Com.Fennenor.Okdownload.IDownloadListenerInvoker, Com.Fennenor.Okdownload")]
		void ConnectEnd (global::Com.Fennenor.Okdownload.DownloadTask p0, int p1, int p2, global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/interface[@name='DownloadListener']/method[@name='connectStart' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='int'] and parameter[3][@type='java.util.Map&lt;java.lang.String, java.util.List&lt;java.lang.String&gt;&gt;']]"
		[Register ("connectStart", "(Lcom/fennenor/okdownload/DownloadTask;ILjava/util/Map;)V", "GetConnectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_Handler:Com.Fennenor.Okdownload.IDownloadListenerInvoker, Com.Fennenor.Okdownload")]
		void ConnectStart (global::Com.Fennenor.Okdownload.DownloadTask p0, int p1, global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/interface[@name='DownloadListener']/method[@name='connectTrialEnd' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='int'] and parameter[3][@type='java.util.Map&lt;java.lang.String, java.util.List&lt;java.lang.String&gt;&gt;']]"
		[Register ("connectTrialEnd", "(Lcom/fennenor/okdownload/DownloadTask;ILjava/util/Map;)V", "GetConnectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_Handler:Com.Fennenor.Okdownload.IDownloadListenerInvoker, Com.Fennenor.Okdownload")]
		void ConnectTrialEnd (global::Com.Fennenor.Okdownload.DownloadTask p0, int p1, global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/interface[@name='DownloadListener']/method[@name='connectTrialStart' and count(parameter)=2 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='java.util.Map&lt;java.lang.String, java.util.List&lt;java.lang.String&gt;&gt;']]"
		[Register ("connectTrialStart", "(Lcom/fennenor/okdownload/DownloadTask;Ljava/util/Map;)V", "GetConnectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_Handler:Com.Fennenor.Okdownload.IDownloadListenerInvoker, Com.Fennenor.Okdownload")]
		void ConnectTrialStart (global::Com.Fennenor.Okdownload.DownloadTask p0, global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/interface[@name='DownloadListener']/method[@name='downloadFromBeginning' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='com.fennenor.okdownload.core.breakpoint.BreakpointInfo'] and parameter[3][@type='com.fennenor.okdownload.core.cause.ResumeFailedCause']]"
		[Register ("downloadFromBeginning", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;)V", "GetDownloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_Handler:Com.Fennenor.Okdownload.IDownloadListenerInvoker, Com.Fennenor.Okdownload")]
		void DownloadFromBeginning (global::Com.Fennenor.Okdownload.DownloadTask p0, global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p1, global::Com.Fennenor.Okdownload.Core.Cause.ResumeFailedCause p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/interface[@name='DownloadListener']/method[@name='downloadFromBreakpoint' and count(parameter)=2 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='com.fennenor.okdownload.core.breakpoint.BreakpointInfo']]"
		[Register ("downloadFromBreakpoint", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)V", "GetDownloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Handler:Com.Fennenor.Okdownload.IDownloadListenerInvoker, Com.Fennenor.Okdownload")]
		void DownloadFromBreakpoint (global::Com.Fennenor.Okdownload.DownloadTask p0, global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/interface[@name='DownloadListener']/method[@name='fetchEnd' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='int'] and parameter[3][@type='long']]"
		[Register ("fetchEnd", "(Lcom/fennenor/okdownload/DownloadTask;IJ)V", "GetFetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJHandler:Com.Fennenor.Okdownload.IDownloadListenerInvoker, Com.Fennenor.Okdownload")]
		void FetchEnd (global::Com.Fennenor.Okdownload.DownloadTask p0, int p1, long p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/interface[@name='DownloadListener']/method[@name='fetchProgress' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='int'] and parameter[3][@type='long']]"
		[Register ("fetchProgress", "(Lcom/fennenor/okdownload/DownloadTask;IJ)V", "GetFetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJHandler:Com.Fennenor.Okdownload.IDownloadListenerInvoker, Com.Fennenor.Okdownload")]
		void FetchProgress (global::Com.Fennenor.Okdownload.DownloadTask p0, int p1, long p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/interface[@name='DownloadListener']/method[@name='fetchStart' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='int'] and parameter[3][@type='long']]"
		[Register ("fetchStart", "(Lcom/fennenor/okdownload/DownloadTask;IJ)V", "GetFetchStart_Lcom_fennenor_okdownload_DownloadTask_IJHandler:Com.Fennenor.Okdownload.IDownloadListenerInvoker, Com.Fennenor.Okdownload")]
		void FetchStart (global::Com.Fennenor.Okdownload.DownloadTask p0, int p1, long p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/interface[@name='DownloadListener']/method[@name='taskEnd' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='com.fennenor.okdownload.core.cause.EndCause'] and parameter[3][@type='java.lang.Exception']]"
		[Register ("taskEnd", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;)V", "GetTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Handler:Com.Fennenor.Okdownload.IDownloadListenerInvoker, Com.Fennenor.Okdownload")]
		void TaskEnd (global::Com.Fennenor.Okdownload.DownloadTask p0, global::Com.Fennenor.Okdownload.Core.Cause.EndCause p1, global::Java.Lang.Exception p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/interface[@name='DownloadListener']/method[@name='taskStart' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.DownloadTask']]"
		[Register ("taskStart", "(Lcom/fennenor/okdownload/DownloadTask;)V", "GetTaskStart_Lcom_fennenor_okdownload_DownloadTask_Handler:Com.Fennenor.Okdownload.IDownloadListenerInvoker, Com.Fennenor.Okdownload")]
		void TaskStart (global::Com.Fennenor.Okdownload.DownloadTask p0);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.fennenor.okdownload']/interface[@name='DownloadMonitor']"
	[Register ("com/fennenor/okdownload/DownloadMonitor", "", "Com.Fennenor.Okdownload.IDownloadMonitorInvoker")]
	public interface IDownloadMonitor : IJavaObject, IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/interface[@name='DownloadMonitor']/method[@name='taskDownloadFromBeginning' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='com.fennenor.okdownload.core.breakpoint.BreakpointInfo'] and parameter[3][@type='com.fennenor.okdownload.core.cause.ResumeFailedCause']]"
		[Register ("taskDownloadFromBeginning", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;)V", "GetTaskDownloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_Handler:Com.Fennenor.Okdownload.IDownloadMonitorInvoker, Com.Fennenor.Okdownload")]
		void TaskDownloadFromBeginning (global::Com.Fennenor.Okdownload.DownloadTask p0, global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p1, global::Com.Fennenor.Okdownload.Core.Cause.ResumeFailedCause p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/interface[@name='DownloadMonitor']/method[@name='taskDownloadFromBreakpoint' and count(parameter)=2 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='com.fennenor.okdownload.core.breakpoint.BreakpointInfo']]"
		[Register ("taskDownloadFromBreakpoint", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)V", "GetTaskDownloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Handler:Com.Fennenor.Okdownload.IDownloadMonitorInvoker, Com.Fennenor.Okdownload")]
		void TaskDownloadFromBreakpoint (global::Com.Fennenor.Okdownload.DownloadTask p0, global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/interface[@name='DownloadMonitor']/method[@name='taskEnd' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='com.fennenor.okdownload.core.cause.EndCause'] and parameter[3][@type='java.lang.Exception']]"
		[Register ("taskEnd", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;)V", "GetTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Handler:Com.Fennenor.Okdownload.IDownloadMonitorInvoker, Com.Fennenor.Okdownload")]
		void TaskEnd (global::Com.Fennenor.Okdownload.DownloadTask p0, global::Com.Fennenor.Okdownload.Core.Cause.EndCause p1, global::Java.Lang.Exception p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/interface[@name='DownloadMonitor']/method[@name='taskStart' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.DownloadTask']]"
		[Register ("taskStart", "(Lcom/fennenor/okdownload/DownloadTask;)V", "GetTaskStart_Lcom_fennenor_okdownload_DownloadTask_Handler:Com.Fennenor.Okdownload.IDownloadMonitorInvoker, Com.Fennenor.Okdownload")]
		void TaskStart (global::Com.Fennenor.Okdownload.DownloadTask p0);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.fennenor.okdownload']/interface[@name='RedirectHandler']"
	[Register ("com/fennenor/okdownload/IRedirectHandler", "", "Com.Fennenor.Okdownload.IRedirectHandlerInvoker")]
	public interface IRedirectHandler : IJavaObject, IJavaPeerable {
		/// <summary>
		/// Maps Java's no-argument getRedirectLocation to a read-only property; the Java String
		/// result surfaces as a .NET string.
		/// </summary>
		string RedirectLocation {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/interface[@name='RedirectHandler']/method[@name='getRedirectLocation' and count(parameter)=0]"
			[Register ("getRedirectLocation", "()Ljava/lang/String;", "GetGetRedirectLocationHandler:Com.Fennenor.Okdownload.IRedirectHandlerInvoker, Com.Fennenor.Okdownload")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/interface[@name='RedirectHandler']/method[@name='handleRedirect' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.core.connection.DownloadConnection'] and parameter[2][@type='com.fennenor.okdownload.core.connection.DownloadConnection.Connected'] and parameter[3][@type='java.util.Map&lt;java.lang.String, java.util.List&lt;java.lang.String&gt;&gt;']]"
		[Register ("handleRedirect", "(Lcom/fennenor/okdownload/core/connection/DownloadConnection;Lcom/fennenor/okdownload/core/connection/DownloadConnection$Connected;Ljava/util/Map;)V", "GetHandleRedirect_Lcom_fennenor_okdownload_core_connection_DownloadConnection_Lcom_fennenor_okdownload_core_connection_DownloadConnection_Connected_Ljava_util_Map_Handler:Com.Fennenor.Okdownload.IRedirectHandlerInvoker, Com.Fennenor.Okdownload")]
		void HandleRedirect (global::Com.Fennenor.Okdownload.Core.Connection.IDownloadConnection p0, global::Com.Fennenor.Okdownload.Core.Connection.IDownloadConnectionConnected p1, global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> p2);

	}
}

namespace Com.Fennenor.Okdownload.Core.Breakpoint {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/interface[@name='BreakpointStore']"
	[Register ("com/fennenor/okdownload/core/breakpoint/BreakpointStore", "", "Com.Fennenor.Okdownload.Core.Breakpoint.IBreakpointStoreInvoker")]
	public interface IBreakpointStore : IJavaObject, IJavaPeerable {
		/// <summary>
		/// Maps isOnlyMemoryCache()Z to a read-only bool property. Since IDownloadStore derives
		/// from this interface, each IDownloadStore implementation must supply this property and
		/// every other IBreakpointStore member as well.
		/// </summary>
		bool IsOnlyMemoryCache {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/interface[@name='BreakpointStore']/method[@name='isOnlyMemoryCache' and count(parameter)=0]"
			[Register ("isOnlyMemoryCache", "()Z", "GetIsOnlyMemoryCacheHandler:Com.Fennenor.Okdownload.Core.Breakpoint.IBreakpointStoreInvoker, Com.Fennenor.Okdownload")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/interface[@name='BreakpointStore']/method[@name='createAndInsert' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.DownloadTask']]"
		[Register ("createAndInsert", "(Lcom/fennenor/okdownload/DownloadTask;)Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;", "GetCreateAndInsert_Lcom_fennenor_okdownload_DownloadTask_Handler:Com.Fennenor.Okdownload.Core.Breakpoint.IBreakpointStoreInvoker, Com.Fennenor.Okdownload")]
		global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo CreateAndInsert (global::Com.Fennenor.Okdownload.DownloadTask p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/interface[@name='BreakpointStore']/method[@name='findAnotherInfoFromCompare' and count(parameter)=2 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='com.fennenor.okdownload.core.breakpoint.BreakpointInfo']]"
		[Register ("findAnotherInfoFromCompare", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;", "GetFindAnotherInfoFromCompare_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Handler:Com.Fennenor.Okdownload.Core.Breakpoint.IBreakpointStoreInvoker, Com.Fennenor.Okdownload")]
		global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo FindAnotherInfoFromCompare (global::Com.Fennenor.Okdownload.DownloadTask p0, global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/interface[@name='BreakpointStore']/method[@name='findOrCreateId' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.DownloadTask']]"
		[Register ("findOrCreateId", "(Lcom/fennenor/okdownload/DownloadTask;)I", "GetFindOrCreateId_Lcom_fennenor_okdownload_DownloadTask_Handler:Com.Fennenor.Okdownload.Core.Breakpoint.IBreakpointStoreInvoker, Com.Fennenor.Okdownload")]
		int FindOrCreateId (global::Com.Fennenor.Okdownload.DownloadTask p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/interface[@name='BreakpointStore']/method[@name='get' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("get", "(I)Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;", "GetGet_IHandler:Com.Fennenor.Okdownload.Core.Breakpoint.IBreakpointStoreInvoker, Com.Fennenor.Okdownload")]
		global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo Get (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/interface[@name='BreakpointStore']/method[@name='getResponseFilename' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getResponseFilename", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetResponseFilename_Ljava_lang_String_Handler:Com.Fennenor.Okdownload.Core.Breakpoint.IBreakpointStoreInvoker, Com.Fennenor.Okdownload")]
		string GetResponseFilename (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/interface[@name='BreakpointStore']/method[@name='isFileDirty' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("isFileDirty", "(I)Z", "GetIsFileDirty_IHandler:Com.Fennenor.Okdownload.Core.Breakpoint.IBreakpointStoreInvoker, Com.Fennenor.Okdownload")]
		bool IsFileDirty (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/interface[@name='BreakpointStore']/method[@name='remove' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("remove", "(I)V", "GetRemove_IHandler:Com.Fennenor.Okdownload.Core.Breakpoint.IBreakpointStoreInvoker, Com.Fennenor.Okdownload")]
		void Remove (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/interface[@name='BreakpointStore']/method[@name='update' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.core.breakpoint.BreakpointInfo']]"
		[Register ("update", "(Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)Z", "GetUpdate_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Handler:Com.Fennenor.Okdownload.Core.Breakpoint.IBreakpointStoreInvoker, Com.Fennenor.Okdownload")]
		bool Update (global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p0);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/interface[@name='DownloadStore']"
	[Register ("com/fennenor/okdownload/core/breakpoint/DownloadStore", "", "Com.Fennenor.Okdownload.Core.Breakpoint.IDownloadStoreInvoker")]
	public interface IDownloadStore : IBreakpointStore {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/interface[@name='DownloadStore']/method[@name='getAfterCompleted' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getAfterCompleted", "(I)Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;", "GetGetAfterCompleted_IHandler:Com.Fennenor.Okdownload.Core.Breakpoint.IDownloadStoreInvoker, Com.Fennenor.Okdownload")]
		global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo GetAfterCompleted (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/interface[@name='DownloadStore']/method[@name='markFileClear' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("markFileClear", "(I)Z", "GetMarkFileClear_IHandler:Com.Fennenor.Okdownload.Core.Breakpoint.IDownloadStoreInvoker, Com.Fennenor.Okdownload")]
		bool MarkFileClear (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/interface[@name='DownloadStore']/method[@name='markFileDirty' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("markFileDirty", "(I)Z", "GetMarkFileDirty_IHandler:Com.Fennenor.Okdownload.Core.Breakpoint.IDownloadStoreInvoker, Com.Fennenor.Okdownload")]
		bool MarkFileDirty (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/interface[@name='DownloadStore']/method[@name='onSyncToFilesystemSuccess' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.core.breakpoint.BreakpointInfo'] and parameter[2][@type='int'] and parameter[3][@type='long']]"
		[Register ("onSyncToFilesystemSuccess", "(Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;IJ)V", "GetOnSyncToFilesystemSuccess_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_IJHandler:Com.Fennenor.Okdownload.Core.Breakpoint.IDownloadStoreInvoker, Com.Fennenor.Okdownload")]
		void OnSyncToFilesystemSuccess (global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p0, int p1, long p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/interface[@name='DownloadStore']/method[@name='onTaskEnd' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='com.fennenor.okdownload.core.cause.EndCause'] and parameter[3][@type='java.lang.Exception']]"
		[Register ("onTaskEnd", "(ILcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;)V", "GetOnTaskEnd_ILcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Handler:Com.Fennenor.Okdownload.Core.Breakpoint.IDownloadStoreInvoker, Com.Fennenor.Okdownload")]
		void OnTaskEnd (int p0, global::Com.Fennenor.Okdownload.Core.Cause.EndCause p1, global::Java.Lang.Exception p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/interface[@name='DownloadStore']/method[@name='onTaskStart' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onTaskStart", "(I)V", "GetOnTaskStart_IHandler:Com.Fennenor.Okdownload.Core.Breakpoint.IDownloadStoreInvoker, Com.Fennenor.Okdownload")]
		void OnTaskStart (int p0);

	}
}
