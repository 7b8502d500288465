/*
 * Holds the invoker classes that let managed code call Java objects known only through the
 * interface Interceptor$Connect or Interceptor$Fetch. Each invoker checks the handle against the
 * interface before wrapping it. It then keeps a global reference to the object's own runtime
 * class, and on the first call it looks up the method ID against that class and caches it for the
 * instance. The static n_ methods and handler getters carry calls the other way, from Java into a
 * managed implementation of the interface. Dispose releases the global class reference before the
 * base peer is disposed.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fennenor.Okdownload.Core.Interceptor {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.fennenor.okdownload.core.interceptor']/interface[@name='Interceptor.Connect']"
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/interceptor/Interceptor$Connect", DoNotGenerateAcw=true)]
	internal class IInterceptorConnectInvoker : global::Java.Lang.Object, global::Com.Fennenor.Okdownload.Core.Interceptor.IInterceptorConnect {
		/// <summary>
		/// Global reference to the wrapped object's concrete Java class, not the interface. This
		/// instance owns it and releases it in Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Handle of the interface class itself, used only by Validate for the instance check.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Returns the managed wrapper for a Java handle; transfer says whether the wrapper takes
		/// ownership of that reference.
		/// </summary>
		public static global::Com.Fennenor.Okdownload.Core.Interceptor.IInterceptorConnect GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Interceptor.IInterceptorConnect> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor call, so a handle whose object does not implement the
		/// interface throws InvalidCastException before any peer is built. The message names the
		/// object's actual Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.fennenor.okdownload.core.interceptor.Interceptor.Connect"));
			return handle;
		}

		/// <summary>
		/// Deleting class_ref and then zeroing it lets a second Dispose call pass without deleting
		/// the same global reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IInterceptorConnectInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass gives a local reference that is only valid in the current JNI frame.
			// It is promoted to a global reference, and the local one is freed so the local
			// reference table does not fill up.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_interceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_;
#pragma warning disable 0169
		static Delegate GetInterceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_Handler ()
		{
			if (cb_interceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_ == null)
				cb_interceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_InterceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_);
			return cb_interceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_;
		}

		/// <summary>
		/// Java-to-managed entry for interceptConnect on a managed implementation; the result goes
		/// back to Java as a new local reference.
		/// </summary>
		static IntPtr n_InterceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Fennenor.Okdownload.Core.Interceptor.IInterceptorConnect __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Interceptor.IInterceptorConnect> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.Core.Download.DownloadChain p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadChain> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.Core.Connection.IDownloadConnectionConnected __ret = __this.InterceptConnect (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cached per instance; zero means it has not been looked up yet.
		/// </summary>
		IntPtr id_interceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_;
		public unsafe global::Com.Fennenor.Okdownload.Core.Connection.IDownloadConnectionConnected InterceptConnect (global::Com.Fennenor.Okdownload.Core.Download.DownloadChain p0)
		{
			// Looked up once against class_ref on the first call; later calls reuse the ID.
			if (id_interceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_ == IntPtr.Zero)
				id_interceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_ = JNIEnv.GetMethodID (class_ref, "interceptConnect", "(Lcom/fennenor/okdownload/core/download/DownloadChain;)Lcom/fennenor/okdownload/core/connection/DownloadConnection$Connected;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// CallObjectMethod dispatches virtually on the Java object, and GetObject takes
			// ownership of the returned local reference.
			global::Com.Fennenor.Okdownload.Core.Connection.IDownloadConnectionConnected __ret = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Connection.IDownloadConnectionConnected> (JNIEnv.CallObjectMethod  (Handle, id_interceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/interceptor/Interceptor$Connect", typeof (IInterceptorConnectInvoker));
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.fennenor.okdownload.core.interceptor']/interface[@name='Interceptor.Fetch']"
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/interceptor/Interceptor$Fetch", DoNotGenerateAcw=true)]
	internal class IInterceptorFetchInvoker : global::Java.Lang.Object, global::Com.Fennenor.Okdownload.Core.Interceptor.IInterceptorFetch {
		/// <summary>
		/// Global reference to the wrapped object's concrete class, released in Dispose.
		/// </summary>
		IntPtr class_ref;

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static global::Com.Fennenor.Okdownload.Core.Interceptor.IInterceptorFetch GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Interceptor.IInterceptorFetch> (handle, transfer);
		}

		/// <summary>
		/// Checked before the base constructor runs; an object that does not match raises
		/// InvalidCastException naming its Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.fennenor.okdownload.core.interceptor.Interceptor.Fetch"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Promotes the object's class to a global reference so that the cached method ID and
		/// ThresholdClass stay usable across calls.
		/// </summary>
		public IInterceptorFetchInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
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
		/// Entry point for Java calling interceptFetch on a managed implementation; the long result
		/// is returned unchanged.
		/// </summary>
		static long n_InterceptFetch_Lcom_fennenor_okdownload_core_download_DownloadChain_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Fennenor.Okdownload.Core.Interceptor.IInterceptorFetch __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Interceptor.IInterceptorFetch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.Core.Download.DownloadChain p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadChain> (native_p0, JniHandleOwnership.DoNotTransfer);
			long __ret = __this.InterceptFetch (p0);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_interceptFetch_Lcom_fennenor_okdownload_core_download_DownloadChain_;
		public unsafe long InterceptFetch (global::Com.Fennenor.Okdownload.Core.Download.DownloadChain p0)
		{
			// The first call looks up interceptFetch on the object's class and caches the ID for
			// this instance.
			if (id_interceptFetch_Lcom_fennenor_okdownload_core_download_DownloadChain_ == IntPtr.Zero)
				id_interceptFetch_Lcom_fennenor_okdownload_core_download_DownloadChain_ = JNIEnv.GetMethodID (class_ref, "interceptFetch", "(Lcom/fennenor/okdownload/core/download/DownloadChain;)J");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// A long result needs no reference handling; p0 is passed as its handle, or as a Java
			// null.
			long __ret = JNIEnv.CallLongMethod  (Handle, id_interceptFetch_Lcom_fennenor_okdownload_core_download_DownloadChain_, __args);
			return __ret;
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/interceptor/Interceptor$Fetch", typeof (IInterceptorFetchInvoker));
	}

}
