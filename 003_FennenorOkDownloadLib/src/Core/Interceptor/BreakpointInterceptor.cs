/*
 * Exposes a Java breakpoint interceptor object to .NET over JNI, in both directions. Managed
 * callers reach the Java interceptConnect and interceptFetch methods through InterceptConnect and
 * InterceptFetch, which look the methods up through the shared _members table and pass the chain's
 * JNI handle. When a managed subclass overrides either method, Java calls arrive at the static n_
 * callbacks. The delegates for those callbacks are built once by the handler methods named in each
 * Register attribute. Each callback rebuilds managed wrappers around the Java arguments and calls
 * the virtual method, so the override runs.
 */
using System;
using Android.Runtime;
using Java.Interop;
namespace Fennenor.OkDownloadLib.Core.Interceptor {
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/interceptor/BreakpointInterceptor", DoNotGenerateAcw=true)]
	public class BreakpointInterceptor : global::Java.Lang.Object, global::Fennenor.OkDownloadLib.Core.Interceptor.IInterceptorConnect, global::Fennenor.OkDownloadLib.Core.Interceptor.IInterceptorFetch {
		/// <summary>
		/// JNI handle of the bound Java class, read from _members; it is the same value
		/// ThresholdClass reports.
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
		/// The runtime compares ThresholdClass and ThresholdType with the instance's own type to
		/// choose between a virtual and a non-virtual Java call, so a base call from a managed
		/// override reaches the Java code instead of looping back into the override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, and no Java constructor runs; transfer says
		/// whether the wrapper takes over the given JNI reference.
		/// </summary>
		protected BreakpointInterceptor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fennenor.okdownload.core.interceptor']/class[@name='BreakpointInterceptor']/constructor[@name='BreakpointInterceptor' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe BreakpointInterceptor () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object already exists and this managed peer is being
			// attached to it, so creating a second Java instance must be skipped.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			
			// The Java object is allocated for this.GetType(), so a managed subclass gets its own
			// registered Java class; SetHandle takes ownership of the returned local reference
			// before FinishCreateInstance runs the no-argument constructor.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Delegate for the Java-to-managed interceptConnect callback, built on the first handler
		/// request and reused afterwards.
		/// </summary>
		static Delegate cb_interceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on InterceptConnect; the runtime calls it to hook a
		/// managed override of interceptConnect to the Java method.
		/// </summary>
		static Delegate GetInterceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_Handler ()
		{
			if (cb_interceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_ == null)
				cb_interceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_InterceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_);
			return cb_interceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_;
		}

		/// <summary>
		/// Both peers are looked up with DoNotTransfer so the Java caller keeps its references; the
		/// result goes back as a new local reference that Java then owns.
		/// </summary>
		static IntPtr n_InterceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_ (IntPtr jnienv, IntPtr native__this, IntPtr native_chain)
		{
			global::Fennenor.OkDownloadLib.Core.Interceptor.BreakpointInterceptor __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Interceptor.BreakpointInterceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.Core.Download.DownloadChain chain = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Download.DownloadChain> (native_chain, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.InterceptConnect (chain));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.interceptor']/class[@name='BreakpointInterceptor']/method[@name='interceptConnect' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.core.download.DownloadChain']]"
		[Register ("interceptConnect", "(Lcom/fennenor/okdownload/core/download/DownloadChain;)Lcom/fennenor/okdownload/core/connection/DownloadConnection$Connected;", "GetInterceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_Handler")]
		public virtual unsafe global::Fennenor.OkDownloadLib.Core.Connection.IDownloadConnectionConnected InterceptConnect (global::Fennenor.OkDownloadLib.Core.Download.DownloadChain chain)
		{
			// Method key in name.signature form; the return type is the Java
			// DownloadConnection$Connected interface.
			const string __id = "interceptConnect.(Lcom/fennenor/okdownload/core/download/DownloadChain;)Lcom/fennenor/okdownload/core/connection/DownloadConnection$Connected;";
			
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null chain travels to Java as a null reference.
			__args [0] = new JniArgumentValue ((chain == null) ? IntPtr.Zero : ((global::Java.Lang.Object) chain).Handle);
			try {
				// TransferLocalRef makes the returned wrapper take over the local reference
				// produced by the call.
				return global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Connection.IDownloadConnectionConnected> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_interceptFetch_Lcom_fennenor_okdownload_core_download_DownloadChain_;
#pragma warning disable 0169
		static Delegate GetInterceptFetch_Lcom_fennenor_okdownload_core_download_DownloadChain_Handler ()
		{
			if (cb_interceptFetch_Lcom_fennenor_okdownload_core_download_DownloadChain_ == null)
				cb_interceptFetch_Lcom_fennenor_okdownload_core_download_DownloadChain_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, long>) n_InterceptFetch_Lcom_fennenor_okdownload_core_download_DownloadChain_);
			return cb_interceptFetch_Lcom_fennenor_okdownload_core_download_DownloadChain_;
		}

		/// <summary>
		/// Same pattern as the connect callback, but the Java long result passes back unchanged,
		/// with no reference to convert.
		/// </summary>
		static long n_InterceptFetch_Lcom_fennenor_okdownload_core_download_DownloadChain_ (IntPtr jnienv, IntPtr native__this, IntPtr native_chain)
		{
			global::Fennenor.OkDownloadLib.Core.Interceptor.BreakpointInterceptor __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Interceptor.BreakpointInterceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.Core.Download.DownloadChain chain = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Download.DownloadChain> (native_chain, JniHandleOwnership.DoNotTransfer);
			return __this.InterceptFetch (chain);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.interceptor']/class[@name='BreakpointInterceptor']/method[@name='interceptFetch' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.core.download.DownloadChain']]"
		[Register ("interceptFetch", "(Lcom/fennenor/okdownload/core/download/DownloadChain;)J", "GetInterceptFetch_Lcom_fennenor_okdownload_core_download_DownloadChain_Handler")]
		public virtual unsafe long InterceptFetch (global::Fennenor.OkDownloadLib.Core.Download.DownloadChain chain)
		{
			// J is the JNI code for a Java long, which matches the Int64 call below.
			const string __id = "interceptFetch.(Lcom/fennenor/okdownload/core/download/DownloadChain;)J";
			
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((chain == null) ? IntPtr.Zero : ((global::Java.Lang.Object) chain).Handle);
			try {
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Ties the Java class name to this managed type; every method lookup above and both
		/// threshold values come from it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/interceptor/BreakpointInterceptor", typeof (BreakpointInterceptor));
	}
}
