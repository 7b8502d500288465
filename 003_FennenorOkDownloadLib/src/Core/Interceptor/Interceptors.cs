/*
 * Lets managed code and Java call each other's interceptConnect and interceptFetch methods on a
 * set of interceptor types. The three internal invoker classes wrap a Java object that implements
 * one of the Java interfaces. Each invoker checks the handle's type, keeps a global reference to
 * the object's runtime class, and looks up each Java method ID on its first call.
 * RetryInterceptor, CallServerInterceptor and HeaderInterceptor instead route calls through a
 * static JniPeerMembers table keyed by method name and signature. In both kinds of type, the
 * static n_ methods receive calls coming from Java: they find the managed peers for the incoming
 * handles, run the managed method, and convert the result back to a JNI value, while the
 * Get...Handler methods build and cache the delegates for them.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Fennenor.OkDownloadLib.Core.Interceptor {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.fennenor.okdownload.core.interceptor']/interface[@name='Interceptor.Connect']"
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/interceptor/Interceptor$Connect", DoNotGenerateAcw=true)]
	internal class IInterceptorConnectInvoker : global::Java.Lang.Object, global::Fennenor.OkDownloadLib.Core.Interceptor.IInterceptorConnect {
		/// <summary>
		/// Binds this invoker to the Java type Interceptor$Connect; its JniPeerType provides the
		/// interface class handle that Validate checks against.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/fennenor/okdownload/core/interceptor/Interceptor$Connect", typeof (IInterceptorConnectInvoker));

		/// <summary>
		/// Global reference to the wrapped object's concrete runtime class, created in the
		/// constructor and released in Dispose. It serves as ThresholdClass and as the class for
		/// method ID lookups, so interceptConnect resolves on the object's own class rather than on
		/// the interface.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Handle of the interface class itself, used only to test whether an incoming object
		/// implements it.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The base type reads this pair: the class here is the per-instance runtime class, while
		/// ThresholdType below is this invoker's managed type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Turns a raw handle into the managed interface, looking up or creating a peer; transfer
		/// says whether the caller's reference is consumed.
		/// </summary>
		public static Fennenor.OkDownloadLib.Core.Interceptor.IInterceptorConnect GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<Fennenor.OkDownloadLib.Core.Interceptor.IInterceptorConnect> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor call, before the base type takes the handle, so a
		/// wrong-typed object fails with an InvalidCastException naming both classes before any
		/// peer exists.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				            JNIEnv.GetClassNameFromInstance (handle), "com.fennenor.okdownload.core.interceptor.Interceptor.Connect"));
			return handle;
		}

		/// <summary>
		/// Deletes the class global reference and zeroes the field so a repeated Dispose skips the
		/// delete; the base call then releases the object handle itself.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

	/// <summary>
	/// Runs after Validate has accepted the handle and the base has stored it, so Handle is usable
	/// when the class is looked up below.
	/// </summary>
	public IInterceptorConnectInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
	{
		IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
		// Promotes the local class reference to a global one that lives as long as the invoker,
		// then deletes the local so it does not linger in the current JNI frame.
		this.class_ref = JNIEnv.NewGlobalRef (local_ref);
		JNIEnv.DeleteLocalRef (local_ref);
	}

		/// <summary>
		/// Delegate for the native callback, created once by the handler method below and kept in a
		/// static field so it stays reachable while Java holds a pointer to it.
		/// </summary>
		static Delegate cb_interceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_;
		/// <summary>
		/// Entry point when Java calls interceptConnect on a managed implementation. Both incoming
		/// handles are borrowed (DoNotTransfer), so the Java caller keeps ownership; the managed
		/// result is returned as a new local reference for Java to own.
		/// </summary>
		static IntPtr n_InterceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_ (IntPtr jnienv, IntPtr native__this, IntPtr native_chain)
		{
			global::Fennenor.OkDownloadLib.Core.Interceptor.IInterceptorConnect __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Interceptor.IInterceptorConnect> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Fennenor.OkDownloadLib.Core.Download.DownloadChain? chain = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Download.DownloadChain> (native_chain, JniHandleOwnership.DoNotTransfer)!;
			var __ret = __this.InterceptConnect (chain);
			return JNIEnv.ToLocalJniHandle (__ret);
		}

	/// <summary>
	/// Wraps the static callback with JNINativeWrapper.CreateDelegate, which adds the runtime's
	/// exception marshaling at the boundary, and returns the same cached delegate on every later
	/// request.
	/// </summary>
	static Delegate GetInterceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_Handler ()
	{
		if (cb_interceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_ == null)
			cb_interceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_InterceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_);
		return cb_interceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_;
	}

	/// <summary>
	/// Method ID for interceptConnect on class_ref, looked up once per invoker instance; zero means
	/// it has not been resolved yet.
	/// </summary>
	IntPtr id_interceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_;
	public unsafe global::Fennenor.OkDownloadLib.Core.Connection.IDownloadConnectionConnected? InterceptConnect (global::Fennenor.OkDownloadLib.Core.Download.DownloadChain? chain)
	{
		// The name and signature must match the Java declaration exactly, and the lookup uses the
		// runtime class, not the interface class.
		if (id_interceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_ == IntPtr.Zero)
			id_interceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_ = JNIEnv.GetMethodID (class_ref, "interceptConnect", "(Lcom/fennenor/okdownload/core/download/DownloadChain;)Lcom/fennenor/okdownload/core/connection/DownloadConnection$Connected;");
		JValue* __args = stackalloc JValue [1];
		// A null chain becomes a null Java reference; otherwise the chain's existing handle is
		// passed as-is, without creating a new reference.
		__args [0] = new JValue ((chain == null) ? IntPtr.Zero : ((global::Java.Lang.Object) chain).Handle);
		// TransferLocalRef passes ownership of the returned local reference to GetObject, so no
		// explicit delete is needed here.
		var __ret = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Connection.IDownloadConnectionConnected> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_interceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_, __args), JniHandleOwnership.TransferLocalRef);
		return __ret;
	}

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.fennenor.okdownload.core.interceptor']/interface[@name='Interceptor.Fetch']"
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/interceptor/Interceptor$Fetch", DoNotGenerateAcw=true)]
	internal class IInterceptorFetchInvoker : global::Java.Lang.Object, global::Fennenor.OkDownloadLib.Core.Interceptor.IInterceptorFetch {
		/// <summary>
		/// Same structure as the Connect invoker, bound to Interceptor$Fetch; the only difference
		/// is that its one forwarded method returns a Java long.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/fennenor/okdownload/core/interceptor/Interceptor$Fetch", typeof (IInterceptorFetchInvoker));

		/// <summary>
		/// Per-instance runtime class reference, with the same lifetime rules as in the Connect
		/// invoker: created in the constructor and deleted in Dispose.
		/// </summary>
		IntPtr class_ref;

		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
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

		public static Fennenor.OkDownloadLib.Core.Interceptor.IInterceptorFetch GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<Fennenor.OkDownloadLib.Core.Interceptor.IInterceptorFetch> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Rejects any object that does not implement Interceptor$Fetch before the base
			// constructor stores the handle.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				            JNIEnv.GetClassNameFromInstance (handle), "com.fennenor.okdownload.core.interceptor.Interceptor.Fetch"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deletes the class reference once; the zeroing keeps a second Dispose from deleting
			// it again.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

	public IInterceptorFetchInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
	{
		IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
		// The global class reference outlives this constructor; the temporary local reference is
		// released right away.
		this.class_ref = JNIEnv.NewGlobalRef (local_ref);
		JNIEnv.DeleteLocalRef (local_ref);
	}

		static Delegate cb_interceptFetch_Lcom_fennenor_okdownload_core_download_DownloadChain_;
		/// <summary>
		/// Java-to-managed path for interceptFetch: it resolves the peers without taking ownership
		/// and returns the primitive long unchanged, so no handle conversion is needed.
		/// </summary>
		static long n_InterceptFetch_Lcom_fennenor_okdownload_core_download_DownloadChain_ (IntPtr jnienv, IntPtr native__this, IntPtr native_chain)
		{
			global::Fennenor.OkDownloadLib.Core.Interceptor.IInterceptorFetch __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Interceptor.IInterceptorFetch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Fennenor.OkDownloadLib.Core.Download.DownloadChain? chain = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Download.DownloadChain> (native_chain, JniHandleOwnership.DoNotTransfer)!;
			long __ret = __this.InterceptFetch (chain);
			return __ret;
		}

	static Delegate GetInterceptFetch_Lcom_fennenor_okdownload_core_download_DownloadChain_Handler ()
	{
		if (cb_interceptFetch_Lcom_fennenor_okdownload_core_download_DownloadChain_ == null)
			cb_interceptFetch_Lcom_fennenor_okdownload_core_download_DownloadChain_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, long>) n_InterceptFetch_Lcom_fennenor_okdownload_core_download_DownloadChain_);
		return cb_interceptFetch_Lcom_fennenor_okdownload_core_download_DownloadChain_;
	}

	IntPtr id_interceptFetch_Lcom_fennenor_okdownload_core_download_DownloadChain_;
	public unsafe long InterceptFetch (global::Fennenor.OkDownloadLib.Core.Download.DownloadChain? chain)
	{
		if (id_interceptFetch_Lcom_fennenor_okdownload_core_download_DownloadChain_ == IntPtr.Zero)
			id_interceptFetch_Lcom_fennenor_okdownload_core_download_DownloadChain_ = JNIEnv.GetMethodID (class_ref, "interceptFetch", "(Lcom/fennenor/okdownload/core/download/DownloadChain;)J");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue ((chain == null) ? IntPtr.Zero : ((global::Java.Lang.Object) chain).Handle);
		// CallLongMethod yields a primitive, so unlike the connect path there is no returned
		// reference to take ownership of.
		var __ret = JNIEnv.CallLongMethod (((global::Java.Lang.Object) this).Handle, id_interceptFetch_Lcom_fennenor_okdownload_core_download_DownloadChain_, __args);
		return __ret;
	}

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.fennenor.okdownload.core.interceptor']/interface[@name='Interceptor']"
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/interceptor/Interceptor", DoNotGenerateAcw=true)]
	internal class IInterceptorInvoker : global::Java.Lang.Object, global::Fennenor.OkDownloadLib.Core.Interceptor.IInterceptor {
		/// <summary>
		/// Invoker for the base interface, which declares no methods to forward; it only validates
		/// the handle, holds the class reference and manages its lifetime.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/fennenor/okdownload/core/interceptor/Interceptor", typeof (IInterceptorInvoker));

		IntPtr class_ref;

		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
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

		public static Fennenor.OkDownloadLib.Core.Interceptor.IInterceptor GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<Fennenor.OkDownloadLib.Core.Interceptor.IInterceptor> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Same type check as the other invokers, against the base Interceptor interface.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				            JNIEnv.GetClassNameFromInstance (handle), "com.fennenor.okdownload.core.interceptor.Interceptor"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

	public IInterceptorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
	{
		IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
		// Keeps the object's runtime class for ThresholdClass; this invoker looks up no method
		// IDs.
		this.class_ref = JNIEnv.NewGlobalRef (local_ref);
		JNIEnv.DeleteLocalRef (local_ref);
	}

	}
}

namespace Fennenor.OkDownloadLib.Core.Interceptor {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.interceptor']/class[@name='RetryInterceptor']"
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/interceptor/RetryInterceptor", DoNotGenerateAcw=true)]
	public class RetryInterceptor : global::Java.Lang.Object, global::Fennenor.OkDownloadLib.Core.Interceptor.IInterceptorConnect, global::Fennenor.OkDownloadLib.Core.Interceptor.IInterceptorFetch {
		/// <summary>
		/// Shared peer table for this Java class; every instance call below is looked up in its
		/// InstanceMethods by a name-plus-signature key.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/interceptor/RetryInterceptor", typeof (RetryInterceptor));

		/// <summary>
		/// Unlike the invokers, this class reference is static and refers to the declared Java
		/// class, shared by every instance.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The threshold is the declared class, so the peer table can tell whether a call comes
		/// from this exact type or from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; the transfer flag decides whether the given reference is
		/// adopted or copied.
		/// </summary>
		protected RetryInterceptor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fennenor.okdownload.core.interceptor']/class[@name='RetryInterceptor']/constructor[@name='RetryInterceptor' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe RetryInterceptor () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already set, no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Receives the runtime managed type, so construction can account for a managed
				// subclass rather than assuming the declared class.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				// SetHandle takes ownership of the new local reference and registers this peer
				// before FinishCreateInstance completes construction of the Java object.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached native-callback delegate, filled lazily by the handler method and then reused.
		/// </summary>
		static Delegate? cb_interceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_;

	static Delegate GetInterceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_Handler ()
	{
		if (cb_interceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_ == null)
			cb_interceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_InterceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_);
		return cb_interceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_;
	}

		/// <summary>
		/// Java calls to interceptConnect on this object arrive here; because InterceptConnect is
		/// virtual, a managed override is the method that runs.
		/// </summary>
		static IntPtr n_InterceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_ (IntPtr jnienv, IntPtr native__this, IntPtr native_chain)
		{
			global::Fennenor.OkDownloadLib.Core.Interceptor.RetryInterceptor __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Interceptor.RetryInterceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Fennenor.OkDownloadLib.Core.Download.DownloadChain? chain = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Download.DownloadChain> (native_chain, JniHandleOwnership.DoNotTransfer)!;
			var __ret = __this.InterceptConnect (chain);
			return JNIEnv.ToLocalJniHandle (__ret);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.interceptor']/class[@name='RetryInterceptor']/method[@name='interceptConnect' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.core.download.DownloadChain']]"
		[Register ("interceptConnect", "(Lcom/fennenor/okdownload/core/download/DownloadChain;)Lcom/fennenor/okdownload/core/connection/DownloadConnection$Connected;", "GetInterceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_Handler")]
		public virtual unsafe global::Fennenor.OkDownloadLib.Core.Connection.IDownloadConnectionConnected? InterceptConnect (global::Fennenor.OkDownloadLib.Core.Download.DownloadChain? chain)
		{
			// Lookup key for InstanceMethods: the Java method name, a dot, and the JNI signature.
			const string __id = "interceptConnect.(Lcom/fennenor/okdownload/core/download/DownloadChain;)Lcom/fennenor/okdownload/core/connection/DownloadConnection$Connected;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null chain is sent as a null Java reference; otherwise the chain's existing
				// handle is used.
				__args [0] = new JniArgumentValue ((chain == null) ? IntPtr.Zero : ((global::Java.Lang.Object) chain).Handle);
				// The peer table decides between a virtual and a nonvirtual Java call based on the
				// instance's type, so a base call from a managed override reaches the Java
				// implementation instead of coming back to the override.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Adopts the returned local reference, so GetObject owns it and no separate delete
				// is needed.
				return global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Connection.IDownloadConnectionConnected> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}

	}


		/// <summary>
		/// Delegate cache for the interceptFetch callback, created on first request.
		/// </summary>
		static Delegate? cb_interceptFetch_Lcom_fennenor_okdownload_core_download_DownloadChain_;

	static Delegate GetInterceptFetch_Lcom_fennenor_okdownload_core_download_DownloadChain_Handler ()
	{
		if (cb_interceptFetch_Lcom_fennenor_okdownload_core_download_DownloadChain_ == null)
			cb_interceptFetch_Lcom_fennenor_okdownload_core_download_DownloadChain_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, long>) n_InterceptFetch_Lcom_fennenor_okdownload_core_download_DownloadChain_);
		return cb_interceptFetch_Lcom_fennenor_okdownload_core_download_DownloadChain_;
	}

		/// <summary>
		/// Java-to-managed entry for interceptFetch; a managed override of InterceptFetch runs
		/// here, and its long result goes back to Java directly.
		/// </summary>
		static long n_InterceptFetch_Lcom_fennenor_okdownload_core_download_DownloadChain_ (IntPtr jnienv, IntPtr native__this, IntPtr native_chain)
		{
			global::Fennenor.OkDownloadLib.Core.Interceptor.RetryInterceptor __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Interceptor.RetryInterceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Fennenor.OkDownloadLib.Core.Download.DownloadChain? chain = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Download.DownloadChain> (native_chain, JniHandleOwnership.DoNotTransfer)!;
			var __ret = __this.InterceptFetch (chain);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.interceptor']/class[@name='RetryInterceptor']/method[@name='interceptFetch' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.core.download.DownloadChain']]"
		[Register ("interceptFetch", "(Lcom/fennenor/okdownload/core/download/DownloadChain;)J", "GetInterceptFetch_Lcom_fennenor_okdownload_core_download_DownloadChain_Handler")]
		public virtual unsafe long InterceptFetch (global::Fennenor.OkDownloadLib.Core.Download.DownloadChain? chain)
		{
			// Key pairing interceptFetch with its signature, which takes a chain and returns a
			// long (J).
			const string __id = "interceptFetch.(Lcom/fennenor/okdownload/core/download/DownloadChain;)J";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((chain == null) ? IntPtr.Zero : ((global::Java.Lang.Object) chain).Handle);
				// The Int64 variant returns the primitive straight from Java, so there is no
				// reference to release.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, __args);
				return __rm;
			} finally {
			}

	}

	}
}

namespace Fennenor.OkDownloadLib.Core.Interceptor.Connect {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.interceptor.connect']/class[@name='CallServerInterceptor']"
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/interceptor/connect/CallServerInterceptor", DoNotGenerateAcw=true)]
	public class CallServerInterceptor : global::Java.Lang.Object, global::Fennenor.OkDownloadLib.Core.Interceptor.IInterceptorConnect {
		/// <summary>
		/// Peer table for CallServerInterceptor, which implements only the connect interface; its
		/// calls use the same name-plus-signature keys as RetryInterceptor.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/interceptor/connect/CallServerInterceptor", typeof (CallServerInterceptor));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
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
		/// Constructor for wrapping an existing Java object by handle.
		/// </summary>
		protected CallServerInterceptor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fennenor.okdownload.core.interceptor.connect']/class[@name='CallServerInterceptor']/constructor[@name='CallServerInterceptor' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe CallServerInterceptor () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creating a Java object when a handle is already present.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The start/finish split lets this peer be registered with the handle before
				// construction of the Java object is completed.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for calls from Java into InterceptConnect on this class.
		/// </summary>
		static Delegate? cb_interceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_;

	static Delegate GetInterceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_Handler ()
	{
		if (cb_interceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_ == null)
			cb_interceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_InterceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_);
		return cb_interceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_;
	}

		/// <summary>
		/// Borrows both handles, runs the possibly overridden managed InterceptConnect, and returns
		/// its result as a new local reference.
		/// </summary>
		static IntPtr n_InterceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_ (IntPtr jnienv, IntPtr native__this, IntPtr native_chain)
		{
			global::Fennenor.OkDownloadLib.Core.Interceptor.Connect.CallServerInterceptor __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Interceptor.Connect.CallServerInterceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Fennenor.OkDownloadLib.Core.Download.DownloadChain? chain = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Download.DownloadChain> (native_chain, JniHandleOwnership.DoNotTransfer)!;
			var __ret = __this.InterceptConnect (chain);
			return JNIEnv.ToLocalJniHandle (__ret);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.interceptor.connect']/class[@name='CallServerInterceptor']/method[@name='interceptConnect' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.core.download.DownloadChain']]"
		[Register ("interceptConnect", "(Lcom/fennenor/okdownload/core/download/DownloadChain;)Lcom/fennenor/okdownload/core/connection/DownloadConnection$Connected;", "GetInterceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_Handler")]
		public virtual unsafe global::Fennenor.OkDownloadLib.Core.Connection.IDownloadConnectionConnected? InterceptConnect (global::Fennenor.OkDownloadLib.Core.Download.DownloadChain? chain)
		{
			// Must match the name and signature in the Register attribute above, or the lookup in
			// the peer table fails.
			const string __id = "interceptConnect.(Lcom/fennenor/okdownload/core/download/DownloadChain;)Lcom/fennenor/okdownload/core/connection/DownloadConnection$Connected;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((chain == null) ? IntPtr.Zero : ((global::Java.Lang.Object) chain).Handle);
				// Virtual or nonvirtual dispatch is chosen by the peer table, so a base call from
				// a subclass reaches the Java implementation.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Connection.IDownloadConnectionConnected> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}

	}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.interceptor.connect']/class[@name='HeaderInterceptor']"
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/interceptor/connect/HeaderInterceptor", DoNotGenerateAcw=true)]
	public class HeaderInterceptor : global::Java.Lang.Object, global::Fennenor.OkDownloadLib.Core.Interceptor.IInterceptorConnect {
		/// <summary>
		/// Peer table for HeaderInterceptor, which follows the same connect-only pattern as
		/// CallServerInterceptor.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/interceptor/connect/HeaderInterceptor", typeof (HeaderInterceptor));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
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
		/// Adopts or copies an existing Java reference according to transfer.
		/// </summary>
		protected HeaderInterceptor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fennenor.okdownload.core.interceptor.connect']/class[@name='HeaderInterceptor']/constructor[@name='HeaderInterceptor' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe HeaderInterceptor () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Avoids creating a second Java object when a handle has already been assigned.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Creation is split so that a managed subclass is handled and the peer exists
				// before the Java object's construction is finished.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		static Delegate? cb_interceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_;

	/// <summary>
	/// Builds and caches the exception-marshaling delegate named by the Register attribute on
	/// InterceptConnect below.
	/// </summary>
	static Delegate GetInterceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_Handler ()
	{
		if (cb_interceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_ == null)
			cb_interceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_InterceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_);
		return cb_interceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_;
	}

		/// <summary>
		/// Callback target for Java; the chain handle is borrowed, so this method must not release
		/// it.
		/// </summary>
		static IntPtr n_InterceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_ (IntPtr jnienv, IntPtr native__this, IntPtr native_chain)
		{
			global::Fennenor.OkDownloadLib.Core.Interceptor.Connect.HeaderInterceptor __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Interceptor.Connect.HeaderInterceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Fennenor.OkDownloadLib.Core.Download.DownloadChain? chain = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Download.DownloadChain> (native_chain, JniHandleOwnership.DoNotTransfer)!;
			var __ret = __this.InterceptConnect (chain);
			return JNIEnv.ToLocalJniHandle (__ret);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.interceptor.connect']/class[@name='HeaderInterceptor']/method[@name='interceptConnect' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.core.download.DownloadChain']]"
		[Register ("interceptConnect", "(Lcom/fennenor/okdownload/core/download/DownloadChain;)Lcom/fennenor/okdownload/core/connection/DownloadConnection$Connected;", "GetInterceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_Handler")]
		public virtual unsafe global::Fennenor.OkDownloadLib.Core.Connection.IDownloadConnectionConnected? InterceptConnect (global::Fennenor.OkDownloadLib.Core.Download.DownloadChain? chain)
		{
			const string __id = "interceptConnect.(Lcom/fennenor/okdownload/core/download/DownloadChain;)Lcom/fennenor/okdownload/core/connection/DownloadConnection$Connected;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((chain == null) ? IntPtr.Zero : ((global::Java.Lang.Object) chain).Handle);
				// The returned local reference is consumed by GetObject through TransferLocalRef
				// on the next line.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Connection.IDownloadConnectionConnected> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}

	}

	}
}
