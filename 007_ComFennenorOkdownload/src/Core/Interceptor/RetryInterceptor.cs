/*
 * Wraps a Java interceptor class that takes part in both the connect and the fetch stages, so
 * managed code can create it and call interceptConnect and interceptFetch. Each method works the
 * same way. A public virtual method sends the chain's handle into a virtual Java call. A static n_
 * method is the way back from Java: it wraps the raw handles and calls the virtual method, so a
 * managed override runs. A handler getter named in the Register attribute builds and caches the
 * delegate that links Java to that n_ method. interceptConnect returns a wrapped object, while
 * interceptFetch returns a plain long that needs no conversion. The static _members table serves
 * both methods.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fennenor.Okdownload.Core.Interceptor {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.interceptor']/class[@name='RetryInterceptor']"
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/interceptor/RetryInterceptor", DoNotGenerateAcw=true)]
	public class RetryInterceptor : global::Java.Lang.Object, global::Com.Fennenor.Okdownload.Core.Interceptor.IInterceptorConnect, global::Com.Fennenor.Okdownload.Core.Interceptor.IInterceptorFetch {
		/// <summary>
		/// One lookup table for the class and both methods, keyed by the JNI class name and tied to
		/// this managed type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/interceptor/RetryInterceptor", typeof (RetryInterceptor));

		/// <summary>
		/// JNI class handle from _members.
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
		/// These overrides tell the base Java.Lang.Object which Java class and managed type this
		/// wrapper stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, using the given ownership, without constructing
		/// a new one.
		/// </summary>
		protected RetryInterceptor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fennenor.okdownload.core.interceptor']/class[@name='RetryInterceptor']/constructor[@name='RetryInterceptor' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe RetryInterceptor () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a peer is already attached, so creation is skipped.
			if (Handle != IntPtr.Zero)
				return;


			// Allocate the Java object for the runtime type, so a subclass gets its own peer. Take
			// ownership of the local reference, then complete construction with "()V". The order
			// must hold: the handle is set before FinishCreateInstance.
			global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Delegate cache for the connect callback, built on first use.
		/// </summary>
		static Delegate cb_interceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_;
#pragma warning disable 0169
		/// <summary>
		/// Looked up by the name in InterceptConnect's Register attribute when Java is linked to a
		/// managed override.
		/// </summary>
		static Delegate GetInterceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_Handler ()
		{
			if (cb_interceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_ == null)
				cb_interceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_InterceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_);
			return cb_interceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_;
		}

		/// <summary>
		/// Called from Java. Both handles are wrapped without taking ownership, InterceptConnect is
		/// called virtually, and the result goes back as a new local reference.
		/// </summary>
		static IntPtr n_InterceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Interceptor.RetryInterceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadChain> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Fennenor.Okdownload.Core.Connection.IDownloadConnectionConnected __ret = __this.InterceptConnect (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.interceptor']/class[@name='RetryInterceptor']/method[@name='interceptConnect' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.core.download.DownloadChain']]"
		[Register ("interceptConnect", "(Lcom/fennenor/okdownload/core/download/DownloadChain;)Lcom/fennenor/okdownload/core/connection/DownloadConnection$Connected;", "GetInterceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_Handler")]
		public unsafe virtual global::Com.Fennenor.Okdownload.Core.Connection.IDownloadConnectionConnected? InterceptConnect (global::Com.Fennenor.Okdownload.Core.Download.DownloadChain p0)
		{
			// Java name and JNI signature, used by _members to find the method ID.
			const string __id = "interceptConnect.(Lcom/fennenor/okdownload/core/download/DownloadChain;)Lcom/fennenor/okdownload/core/connection/DownloadConnection$Connected;";
			var __args = stackalloc JniArgumentValue [1];
			// A null chain is passed as a zero handle, that is, Java null.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// A virtual call, so a Java-side override is used.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The wrapper owns the returned local reference from here on.
			var __result = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Connection.IDownloadConnectionConnected> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Keeps p0 from being collected while Java still uses its handle.
			GC.KeepAlive (p0);
			return __result;
		}

		/// <summary>
		/// Separate cache for the fetch callback, because its delegate type returns a long
		/// (_JniMarshal_PPL_J) rather than a handle.
		/// </summary>
		static Delegate cb_interceptFetch_Lcom_fennenor_okdownload_core_download_DownloadChain_;
#pragma warning disable 0169
		/// <summary>
		/// Called by the runtime by the name in InterceptFetch's Register attribute.
		/// </summary>
		static Delegate GetInterceptFetch_Lcom_fennenor_okdownload_core_download_DownloadChain_Handler ()
		{
			if (cb_interceptFetch_Lcom_fennenor_okdownload_core_download_DownloadChain_ == null)
				cb_interceptFetch_Lcom_fennenor_okdownload_core_download_DownloadChain_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_J) n_InterceptFetch_Lcom_fennenor_okdownload_core_download_DownloadChain_);
			return cb_interceptFetch_Lcom_fennenor_okdownload_core_download_DownloadChain_;
		}

		/// <summary>
		/// Java entry point for fetch. The handles are wrapped with DoNotTransfer, and the long
		/// result is returned as it is, since a primitive needs no reference handling.
		/// </summary>
		static long n_InterceptFetch_Lcom_fennenor_okdownload_core_download_DownloadChain_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Interceptor.RetryInterceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadChain> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			long __ret = __this.InterceptFetch (p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.interceptor']/class[@name='RetryInterceptor']/method[@name='interceptFetch' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.core.download.DownloadChain']]"
		[Register ("interceptFetch", "(Lcom/fennenor/okdownload/core/download/DownloadChain;)J", "GetInterceptFetch_Lcom_fennenor_okdownload_core_download_DownloadChain_Handler")]
		public unsafe virtual long InterceptFetch (global::Com.Fennenor.Okdownload.Core.Download.DownloadChain p0)
		{
			// The JNI signature ends in J, the Java long return type.
			const string __id = "interceptFetch.(Lcom/fennenor/okdownload/core/download/DownloadChain;)J";
			var __args = stackalloc JniArgumentValue [1];
			// A null chain becomes a zero handle.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Int64 variant of the virtual call: the long comes back directly, so there is no
			// reference to wrap or release.
			var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, __args);
			// p0 stays alive until the Java call has returned.
			GC.KeepAlive (p0);
			return __rm;
		}

	}
}
