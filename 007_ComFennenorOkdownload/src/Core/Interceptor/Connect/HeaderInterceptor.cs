/*
 * Wraps a Java interceptor class so managed code can build it and call interceptConnect on it, and
 * Java can call back into a managed override. The constructor creates the Java peer through JNI.
 * InterceptConnect sends the chain's handle into a virtual Java call and wraps the returned
 * connection. Java reaches managed code through the delegate that the handler getter builds around
 * n_InterceptConnect. All of these members use the one static _members table for class and method
 * lookups.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fennenor.Okdownload.Core.Interceptor.Connect {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.interceptor.connect']/class[@name='HeaderInterceptor']"
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/interceptor/connect/HeaderInterceptor", DoNotGenerateAcw=true)]
	public class HeaderInterceptor : global::Java.Lang.Object, global::Com.Fennenor.Okdownload.Core.Interceptor.IInterceptorConnect {
		/// <summary>
		/// Maps the JNI class name to this managed type; each lookup below goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/interceptor/connect/HeaderInterceptor", typeof (HeaderInterceptor));

		/// <summary>
		/// JNI class handle, taken from _members.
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
		/// Give the base Java.Lang.Object this class's own Java class and managed type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used to wrap an existing Java object; only the handle and ownership flag are stored.
		/// </summary>
		protected HeaderInterceptor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fennenor.okdownload.core.interceptor.connect']/class[@name='HeaderInterceptor']/constructor[@name='HeaderInterceptor' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe HeaderInterceptor () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already attached, the Java object exists and nothing more is done.
			if (Handle != IntPtr.Zero)
				return;


			// Creation runs in three steps: allocate for the runtime type, attach the local
			// reference, then complete construction with "()V". The handle has to be set before
			// the finishing step.
			global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Filled lazily by the getter below and kept for every later request.
		/// </summary>
		static Delegate cb_interceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on InterceptConnect and called by the runtime during
		/// registration.
		/// </summary>
		static Delegate GetInterceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_Handler ()
		{
			if (cb_interceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_ == null)
				cb_interceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_InterceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_);
			return cb_interceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_;
		}

		/// <summary>
		/// Entry point from Java. Both handles are wrapped with DoNotTransfer because Java still
		/// owns them. InterceptConnect is called virtually, and its result is returned as a fresh
		/// local reference.
		/// </summary>
		static IntPtr n_InterceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Interceptor.Connect.HeaderInterceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadChain> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Fennenor.Okdownload.Core.Connection.IDownloadConnectionConnected __ret = __this.InterceptConnect (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.interceptor.connect']/class[@name='HeaderInterceptor']/method[@name='interceptConnect' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.core.download.DownloadChain']]"
		[Register ("interceptConnect", "(Lcom/fennenor/okdownload/core/download/DownloadChain;)Lcom/fennenor/okdownload/core/connection/DownloadConnection$Connected;", "GetInterceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_Handler")]
		public unsafe virtual global::Com.Fennenor.Okdownload.Core.Connection.IDownloadConnectionConnected? InterceptConnect (global::Com.Fennenor.Okdownload.Core.Download.DownloadChain p0)
		{
			// Name and JNI signature that _members uses to resolve the method ID.
			const string __id = "interceptConnect.(Lcom/fennenor/okdownload/core/download/DownloadChain;)Lcom/fennenor/okdownload/core/connection/DownloadConnection$Connected;";
			var __args = stackalloc JniArgumentValue [1];
			// A null argument becomes a zero handle, which means Java null.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Virtual dispatch, so a Java subclass override runs.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The wrapper takes ownership of the returned local reference.
			var __result = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Connection.IDownloadConnectionConnected> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Holds p0 alive until after the call, so its handle stays valid during it.
			GC.KeepAlive (p0);
			return __result;
		}

	}
}
