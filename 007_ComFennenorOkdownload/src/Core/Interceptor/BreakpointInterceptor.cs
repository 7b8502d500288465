/*
 * Wraps a Java interceptor class that implements both the connect and the fetch interceptor
 * interfaces, so managed code can create it, call its two methods and override them. Calls from
 * managed code go through _members, which finds each Java method by the name-and-signature string
 * in __id and invokes it on the Java peer. Calls from Java into a managed override come in through
 * a static n_ method. Java reaches that method through the handler getter named in each Register
 * attribute. The n_ method rebuilds the managed peers from the raw handles and then calls the
 * public virtual method.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fennenor.Okdownload.Core.Interceptor {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.interceptor']/class[@name='BreakpointInterceptor']"
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/interceptor/BreakpointInterceptor", DoNotGenerateAcw=true)]
	public class BreakpointInterceptor : global::Java.Lang.Object, global::Com.Fennenor.Okdownload.Core.Interceptor.IInterceptorConnect, global::Com.Fennenor.Okdownload.Core.Interceptor.IInterceptorFetch {
		/// <summary>
		/// Handle of the Java class, shared by all instances and taken from the static _members
		/// table.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		/// <summary>
		/// ThresholdClass and ThresholdType report this bound Java class and managed type. The base
		/// Java.Lang.Object uses them to tell this class apart from managed subclasses of it.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		/// <summary>
		/// Wraps a Java instance that already exists instead of creating one. The transfer value
		/// says whether this peer takes ownership of the reference.
		/// </summary>
		protected BreakpointInterceptor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe BreakpointInterceptor () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java instance is already attached to this peer, no second one is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing GetType() lets a managed subclass get an instance of its own Java
				// counterpart class rather than this base class. SetHandle with TransferLocalRef
				// takes ownership of the returned local reference and binds this peer to it before
				// FinishCreateInstance runs.
				JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for Java-to-managed calls of interceptConnect. It is created on the first
		/// request and kept in a static field, so it stays reachable for as long as Java may call
		/// it.
		/// </summary>
		static Delegate cb_interceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_;
#pragma warning disable 0169
		static Delegate GetInterceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_Handler ()
		{
			if (cb_interceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_ == null)
				cb_interceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_InterceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_);
			return cb_interceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_;
		}

		/// <summary>
		/// Runs when Java calls interceptConnect on an object backed by a managed peer. Both
		/// handles are wrapped without taking ownership, because the references belong to the
		/// caller. The managed result goes back to Java as a new local reference.
		/// </summary>
		static IntPtr n_InterceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Fennenor.Okdownload.Core.Interceptor.BreakpointInterceptor __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Interceptor.BreakpointInterceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.Core.Download.DownloadChain p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadChain> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.Core.Connection.IDownloadConnectionConnected __ret = __this.InterceptConnect (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.interceptor']/class[@name='BreakpointInterceptor']/method[@name='interceptConnect' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.core.download.DownloadChain']]"
		[global::Android.Runtime.Register ("interceptConnect", "(Lcom/fennenor/okdownload/core/download/DownloadChain;)Lcom/fennenor/okdownload/core/connection/DownloadConnection$Connected;", "GetInterceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_Handler")]
		public unsafe virtual global::Com.Fennenor.Okdownload.Core.Connection.IDownloadConnectionConnected InterceptConnect (global::Com.Fennenor.Okdownload.Core.Download.DownloadChain p0)
		{
			// A null p0 is passed to Java as a null reference. GetObject takes ownership of the
			// returned local reference and yields the managed wrapper.
			const string __id = "interceptConnect.(Lcom/fennenor/okdownload/core/download/DownloadChain;)Lcom/fennenor/okdownload/core/connection/DownloadConnection$Connected;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				global::Com.Fennenor.Okdownload.Core.Connection.IDownloadConnectionConnected __rm = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Connection.IDownloadConnectionConnected> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
				return __rm;
			} finally {
				// Keeps p0, and with it its Java reference, alive until the Java call has
				// returned.
				GC.KeepAlive (p0);
			}
		}

		static Delegate cb_interceptFetch_Lcom_fennenor_okdownload_core_download_DownloadChain_;
#pragma warning disable 0169
		static Delegate GetInterceptFetch_Lcom_fennenor_okdownload_core_download_DownloadChain_Handler ()
		{
			if (cb_interceptFetch_Lcom_fennenor_okdownload_core_download_DownloadChain_ == null)
				cb_interceptFetch_Lcom_fennenor_okdownload_core_download_DownloadChain_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_J) n_InterceptFetch_Lcom_fennenor_okdownload_core_download_DownloadChain_);
			return cb_interceptFetch_Lcom_fennenor_okdownload_core_download_DownloadChain_;
		}

		/// <summary>
		/// Java-to-managed path for interceptFetch; the long result needs no conversion and is
		/// returned as it is.
		/// </summary>
		static long n_InterceptFetch_Lcom_fennenor_okdownload_core_download_DownloadChain_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Fennenor.Okdownload.Core.Interceptor.BreakpointInterceptor __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Interceptor.BreakpointInterceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.Core.Download.DownloadChain p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadChain> (native_p0, JniHandleOwnership.DoNotTransfer);
			long __ret = __this.InterceptFetch (p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.interceptor']/class[@name='BreakpointInterceptor']/method[@name='interceptFetch' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.core.download.DownloadChain']]"
		[global::Android.Runtime.Register ("interceptFetch", "(Lcom/fennenor/okdownload/core/download/DownloadChain;)J", "GetInterceptFetch_Lcom_fennenor_okdownload_core_download_DownloadChain_Handler")]
		public unsafe virtual long InterceptFetch (global::Com.Fennenor.Okdownload.Core.Download.DownloadChain p0)
		{
			const string __id = "interceptFetch.(Lcom/fennenor/okdownload/core/download/DownloadChain;)J";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				long __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, __args);
				return __rm;
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Member table for the Java class named here; every call in this class resolves its JNI
		/// method through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/interceptor/BreakpointInterceptor", typeof (BreakpointInterceptor));
	}
}
