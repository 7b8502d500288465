/*
 * Wraps a Java interceptor class so managed code can create it and call its interceptConnect
 * method, and so Java can reach a managed override of that method. The parameterless constructor
 * creates the Java object through JNI. InterceptConnect passes the chain's handle into a virtual
 * Java call and wraps the returned object. The other way round, the handler getter named in the
 * Register attribute supplies the delegate that lets Java call n_InterceptConnect. Every member
 * shares the static _members table, which holds the Java class reference and the method lookups.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fennenor.Okdownload.Core.Interceptor.Connect {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.interceptor.connect']/class[@name='CallServerInterceptor']"
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/interceptor/connect/CallServerInterceptor", DoNotGenerateAcw=true)]
	public class CallServerInterceptor : global::Java.Lang.Object, global::Com.Fennenor.Okdownload.Core.Interceptor.IInterceptorConnect {
		/// <summary>
		/// Lookup table keyed by the JNI class name; typeof maps that Java class to this managed
		/// type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/interceptor/connect/CallServerInterceptor", typeof (CallServerInterceptor));

		/// <summary>
		/// Raw JNI handle of the Java class, read from the shared _members table.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this wrapper's own Java class and managed type to the base Java.Lang.Object.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; the handle and ownership flag pass straight to
		/// the base, and no new Java object is made.
		/// </summary>
		protected CallServerInterceptor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fennenor.okdownload.core.interceptor.connect']/class[@name='CallServerInterceptor']/constructor[@name='CallServerInterceptor' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe CallServerInterceptor () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle set earlier means a Java peer already exists, so a second one must not be
			// created.
			if (Handle != IntPtr.Zero)
				return;


			// GetType() rather than the declared type lets a subclass get its own Java peer.
			// SetHandle takes over the local reference before FinishCreateInstance completes
			// construction with the "()V" constructor.
			global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Created on first request and reused for later registrations.
		/// </summary>
		static Delegate cb_interceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_;
#pragma warning disable 0169
		/// <summary>
		/// The runtime calls this by the name given in the Register attribute when it wires a
		/// managed override for Java to call.
		/// </summary>
		static Delegate GetInterceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_Handler ()
		{
			if (cb_interceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_ == null)
				cb_interceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_InterceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_);
			return cb_interceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_;
		}

		/// <summary>
		/// The handles belong to the Java caller, so both wrappers use DoNotTransfer. The virtual
		/// call lets a managed override run, and the result goes back as a new local reference.
		/// </summary>
		static IntPtr n_InterceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Interceptor.Connect.CallServerInterceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadChain> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Fennenor.Okdownload.Core.Connection.IDownloadConnectionConnected __ret = __this.InterceptConnect (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.interceptor.connect']/class[@name='CallServerInterceptor']/method[@name='interceptConnect' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.core.download.DownloadChain']]"
		[Register ("interceptConnect", "(Lcom/fennenor/okdownload/core/download/DownloadChain;)Lcom/fennenor/okdownload/core/connection/DownloadConnection$Connected;", "GetInterceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_Handler")]
		public unsafe virtual global::Com.Fennenor.Okdownload.Core.Connection.IDownloadConnectionConnected? InterceptConnect (global::Com.Fennenor.Okdownload.Core.Download.DownloadChain p0)
		{
			// Method name plus JNI signature; _members uses it as the key to find the method ID.
			const string __id = "interceptConnect.(Lcom/fennenor/okdownload/core/download/DownloadChain;)Lcom/fennenor/okdownload/core/connection/DownloadConnection$Connected;";
			var __args = stackalloc JniArgumentValue [1];
			// A null chain is sent as a zero handle, which Java sees as null.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// A virtual call, so an override on the Java side is honoured.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// TransferLocalRef hands the returned local reference to the wrapper, which then owns
			// it.
			var __result = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Connection.IDownloadConnectionConnected> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Keeps p0 reachable until the Java call has finished with its handle.
			GC.KeepAlive (p0);
			return __result;
		}

	}
}
