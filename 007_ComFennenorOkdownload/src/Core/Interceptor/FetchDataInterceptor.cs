/*
 * Wraps a Java fetch interceptor that is built from an int, an input stream, a
 * MultiPointOutputStream and a DownloadTask, so managed code can construct it, call interceptFetch
 * and override it. The constructor turns the managed Stream into a Java InputStream before the
 * Java constructor runs. interceptFetch goes through the same _members lookup by name and
 * signature. Java calls to managed overrides come in through the static n_ method.
 */
using System;
using System.IO;
using Android.Runtime;
using Java.Interop;

namespace Com.Fennenor.Okdownload.Core.Interceptor {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.interceptor']/class[@name='FetchDataInterceptor']"
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/interceptor/FetchDataInterceptor", DoNotGenerateAcw=true)]
	public class FetchDataInterceptor : global::Java.Lang.Object, global::Com.Fennenor.Okdownload.Core.Interceptor.IInterceptorFetch {
		/// <summary>
		/// Handle of the Java class, shared by all instances.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		/// <summary>
		/// Wraps a Java instance that already exists; transfer decides whether this peer owns the
		/// reference.
		/// </summary>
		protected FetchDataInterceptor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		[global::Android.Runtime.Register (".ctor", "(ILjava/io/InputStream;Lcom/fennenor/okdownload/core/file/MultiPointOutputStream;Lcom/fennenor/okdownload/DownloadTask;)V", "")]
		public unsafe FetchDataInterceptor (int p0, global::System.IO.Stream p1, global::Com.Fennenor.Okdownload.Core.File.MultiPointOutputStream p2, global::Com.Fennenor.Okdownload.DownloadTask p3) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A peer that is already attached to a Java instance skips creating another.
			if (Handle != IntPtr.Zero)
				return;

			// The .NET Stream has no Java form of its own, so it is wrapped in a Java InputStream
			// adapter. The resulting local reference is owned here and deleted in the finally
			// block.
			IntPtr native_p1 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p1);
			try {
				// The argument order must match the JNI signature string: int, InputStream,
				// MultiPointOutputStream, DownloadTask. A null p2 or p3 becomes a Java null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new JniArgumentValue ((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("(ILjava/io/InputStream;Lcom/fennenor/okdownload/core/file/MultiPointOutputStream;Lcom/fennenor/okdownload/DownloadTask;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(ILjava/io/InputStream;Lcom/fennenor/okdownload/core/file/MultiPointOutputStream;Lcom/fennenor/okdownload/DownloadTask;)V", this, __args);
			} finally {
				// Only the local reference to the adapter is released here. KeepAlive holds the
				// managed arguments until construction has finished.
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
				GC.KeepAlive (p3);
			}
		}

		/// <summary>
		/// Delegate created on the first request and cached, so Java can keep calling managed
		/// overrides of interceptFetch.
		/// </summary>
		static Delegate cb_interceptFetch_Lcom_fennenor_okdownload_core_download_DownloadChain_;
#pragma warning disable 0169
		static Delegate GetInterceptFetch_Lcom_fennenor_okdownload_core_download_DownloadChain_Handler ()
		{
			if (cb_interceptFetch_Lcom_fennenor_okdownload_core_download_DownloadChain_ == null)
				cb_interceptFetch_Lcom_fennenor_okdownload_core_download_DownloadChain_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_J) n_InterceptFetch_Lcom_fennenor_okdownload_core_download_DownloadChain_);
			return cb_interceptFetch_Lcom_fennenor_okdownload_core_download_DownloadChain_;
		}

		/// <summary>
		/// Handles are wrapped without taking ownership because Java owns them. The long result
		/// passes back unchanged.
		/// </summary>
		static long n_InterceptFetch_Lcom_fennenor_okdownload_core_download_DownloadChain_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Fennenor.Okdownload.Core.Interceptor.FetchDataInterceptor __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Interceptor.FetchDataInterceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.Core.Download.DownloadChain p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadChain> (native_p0, JniHandleOwnership.DoNotTransfer);
			long __ret = __this.InterceptFetch (p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.interceptor']/class[@name='FetchDataInterceptor']/method[@name='interceptFetch' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.core.download.DownloadChain']]"
		[global::Android.Runtime.Register ("interceptFetch", "(Lcom/fennenor/okdownload/core/download/DownloadChain;)J", "GetInterceptFetch_Lcom_fennenor_okdownload_core_download_DownloadChain_Handler")]
		public unsafe virtual long InterceptFetch (global::Com.Fennenor.Okdownload.Core.Download.DownloadChain p0)
		{
			const string __id = "interceptFetch.(Lcom/fennenor/okdownload/core/download/DownloadChain;)J";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The call goes through _members with p0 as its handle or a Java null, and
				// KeepAlive holds p0 until the call returns.
				long __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, __args);
				return __rm;
			} finally {
				GC.KeepAlive (p0);
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/interceptor/FetchDataInterceptor", typeof (FetchDataInterceptor));

	}
}
