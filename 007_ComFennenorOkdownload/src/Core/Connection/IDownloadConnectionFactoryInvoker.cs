/*
 * Wraps a Java factory that builds a download connection from a string argument. Create converts
 * the argument to a Java string, calls Java, and wraps the result as an IDownloadConnection. The
 * static n_Create callback serves the reverse direction, passing Java's argument to a managed
 * factory and returning its connection to Java. As with the other invokers, a handle is validated
 * against the factory interface, and the runtime class is held as a global reference until
 * Dispose.
 */
using System;
using Android.Runtime;
using Java.Interop;
#pragma warning disable CA1416, CA1422

namespace Com.Fennenor.Okdownload.Core.Connection {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.fennenor.okdownload.core.connection']/interface[@name='DownloadConnection.Factory']"
	[Register ("com/fennenor/okdownload/core/connection/DownloadConnection$Factory", DoNotGenerateAcw=true)]
	internal class IDownloadConnectionFactoryInvoker : global::Java.Lang.Object, IDownloadConnectionFactory {

		IntPtr class_ref;

		public static IDownloadConnectionFactory GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IDownloadConnectionFactory> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.fennenor.okdownload.core.connection.DownloadConnection.Factory"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deleted only when set, then zeroed, so disposing twice does not free the global
			// reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IDownloadConnectionFactoryInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The object's class is promoted to a global reference so that the lazily resolved
			// create method ID stays usable across calls.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/connection/DownloadConnection$Factory", typeof (IDownloadConnectionFactoryInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		static Delegate cb_create_Ljava_lang_String_;
		IntPtr id_create_Ljava_lang_String_;

		static IntPtr n_Create_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Fennenor.Okdownload.Core.Connection.IDownloadConnectionFactory __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Connection.IDownloadConnectionFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The managed factory's connection goes back to Java as a new local reference to the
			// underlying Java object.
			return JNIEnv.ToLocalJniHandle (__this.Create (p0));
		}

#pragma warning disable 0169
		static Delegate GetCreate_Ljava_lang_String_Handler ()
		{
			if (cb_create_Ljava_lang_String_ == null)
				cb_create_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Create_Ljava_lang_String_);
			return cb_create_Ljava_lang_String_;
		}
#pragma warning restore 0169

		public unsafe global::Com.Fennenor.Okdownload.Core.Connection.IDownloadConnection? Create (string? p0)
		{
			// The method ID is looked up once per instance, against the signature taking a String
			// and returning DownloadConnection.
			if (id_create_Ljava_lang_String_ == IntPtr.Zero)
				id_create_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "create", "(Ljava/lang/String;)Lcom/fennenor/okdownload/core/connection/DownloadConnection;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			// The Java connection is wrapped as an IDownloadConnection that owns the local
			// reference, before the argument string is freed.
			var __rm = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Connection.IDownloadConnection> (JNIEnv.CallObjectMethod  (Handle, id_create_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __rm;
		}

	}
}
