/*
 * Wraps the Java object that a connection returns after it has executed, giving access to the
 * response status, headers, redirect target and body stream. Calls from C# go through
 * IDownloadConnectionConnectedInvoker, which validates the handle, keeps a global reference to the
 * runtime class, and caches each method ID on first use. Calls from Java arrive at the static n_
 * methods, which wrap the Java reference and convert managed results back into Java values. Header
 * lookups by name pass one Java string argument and free it once the call returns.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
#pragma warning disable CA1416, CA1422

namespace Com.Fennenor.Okdownload.Core.Connection {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.fennenor.okdownload.core.connection']/interface[@name='DownloadConnection.Connected']"
	[Register ("com/fennenor/okdownload/core/connection/DownloadConnection$Connected", DoNotGenerateAcw=true)]
	internal class IDownloadConnectionConnectedInvoker : global::Java.Lang.Object, IDownloadConnectionConnected {

		/// <summary>
		/// A global reference to the runtime class, created in the constructor and released in
		/// Dispose; every method ID here is resolved against it.
		/// </summary>
		IntPtr class_ref;

		public static IDownloadConnectionConnected GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IDownloadConnectionConnected> (handle, transfer);
		}

		/// <summary>
		/// Throws InvalidCastException before base construction if the handle does not implement
		/// the connected interface.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.fennenor.okdownload.core.connection.DownloadConnection.Connected"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IDownloadConnectionConnectedInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is promoted to a global reference and then freed at once,
			// so later JNI calls can still use the class.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// The class name uses the Java nested-type form with a dollar sign, which is how JNI names
		/// Connected inside DownloadConnection.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/connection/DownloadConnection$Connected", typeof (IDownloadConnectionConnectedInvoker));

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

		static Delegate cb_getInputStream;
		IntPtr id_getInputStream;

		/// <summary>
		/// DoNotTransfer leaves the incoming reference with Java. InputStreamAdapter presents the
		/// managed Stream to Java as a java.io.InputStream.
		/// </summary>
		static IntPtr n_GetInputStream (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Fennenor.Okdownload.Core.Connection.IDownloadConnectionConnected __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Connection.IDownloadConnectionConnected> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (__this.InputStream);
		}

#pragma warning disable 0169
		static Delegate GetGetInputStreamHandler ()
		{
			if (cb_getInputStream == null)
				cb_getInputStream = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetInputStream);
			return cb_getInputStream;
		}
#pragma warning restore 0169

		public unsafe global::System.IO.Stream InputStream {
			get {
				if (id_getInputStream == IntPtr.Zero)
					id_getInputStream = JNIEnv.GetMethodID (class_ref, "getInputStream", "()Ljava/io/InputStream;");
				// The Java InputStream is wrapped as a managed Stream that owns the local
				// reference; each read on it calls back into Java.
				return global::Android.Runtime.InputStreamInvoker.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getInputStream), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getRedirectLocation;
		IntPtr id_getRedirectLocation;

		static IntPtr n_GetRedirectLocation (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Fennenor.Okdownload.Core.Connection.IDownloadConnectionConnected __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Connection.IDownloadConnectionConnected> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed redirect string becomes a new Java string returned to the caller.
			return JNIEnv.NewString (__this.RedirectLocation);
		}

#pragma warning disable 0169
		static Delegate GetGetRedirectLocationHandler ()
		{
			if (cb_getRedirectLocation == null)
				cb_getRedirectLocation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRedirectLocation);
			return cb_getRedirectLocation;
		}
#pragma warning restore 0169

		public unsafe string RedirectLocation {
			get {
				if (id_getRedirectLocation == IntPtr.Zero)
					id_getRedirectLocation = JNIEnv.GetMethodID (class_ref, "getRedirectLocation", "()Ljava/lang/String;");
				// The Java string is copied into a managed string, and its local reference is
				// released through TransferLocalRef.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getRedirectLocation), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getResponseCode;
		IntPtr id_getResponseCode;

		static int n_GetResponseCode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Fennenor.Okdownload.Core.Connection.IDownloadConnectionConnected __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Connection.IDownloadConnectionConnected> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The status code is a plain int, so it passes back to Java with no reference to
			// manage.
			return __this.ResponseCode;
		}

#pragma warning disable 0169
		static Delegate GetGetResponseCodeHandler ()
		{
			if (cb_getResponseCode == null)
				cb_getResponseCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetResponseCode);
			return cb_getResponseCode;
		}
#pragma warning restore 0169

		public unsafe int ResponseCode {
			get {
				if (id_getResponseCode == IntPtr.Zero)
					id_getResponseCode = JNIEnv.GetMethodID (class_ref, "getResponseCode", "()I");
				// A primitive JNI call, so there is no reference to wrap or free. The value is
				// whatever the Java getResponseCode returns.
				return JNIEnv.CallIntMethod  (Handle, id_getResponseCode);
			}
		}

		static Delegate cb_getResponseHeaderFields;
		IntPtr id_getResponseHeaderFields;

		static IntPtr n_GetResponseHeaderFields (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Fennenor.Okdownload.Core.Connection.IDownloadConnectionConnected __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Connection.IDownloadConnectionConnected> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Each header name maps to a list of values, converted into a Java map that is
			// returned as a local reference.
			return global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>?>.ToLocalJniHandle (__this.ResponseHeaderFields);
		}

#pragma warning disable 0169
		static Delegate GetGetResponseHeaderFieldsHandler ()
		{
			if (cb_getResponseHeaderFields == null)
				cb_getResponseHeaderFields = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetResponseHeaderFields);
			return cb_getResponseHeaderFields;
		}
#pragma warning restore 0169

		public unsafe global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>?>? ResponseHeaderFields {
			get {
				if (id_getResponseHeaderFields == IntPtr.Zero)
					id_getResponseHeaderFields = JNIEnv.GetMethodID (class_ref, "getResponseHeaderFields", "()Ljava/util/Map;");
				// The Java map is wrapped as a managed dictionary that owns the returned
				// reference, so lookups on it go through JNI.
				return global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>?>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getResponseHeaderFields), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getResponseHeaderField_Ljava_lang_String_;
		IntPtr id_getResponseHeaderField_Ljava_lang_String_;

		static IntPtr n_GetResponseHeaderField_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Fennenor.Okdownload.Core.Connection.IDownloadConnectionConnected __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Connection.IDownloadConnectionConnected> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The header name is copied from Java without taking ownership, and the managed result
			// is returned as a new Java string.
			return JNIEnv.NewString (__this.GetResponseHeaderField (p0));
		}

#pragma warning disable 0169
		static Delegate GetGetResponseHeaderField_Ljava_lang_String_Handler ()
		{
			if (cb_getResponseHeaderField_Ljava_lang_String_ == null)
				cb_getResponseHeaderField_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetResponseHeaderField_Ljava_lang_String_);
			return cb_getResponseHeaderField_Ljava_lang_String_;
		}
#pragma warning restore 0169

		public unsafe string? GetResponseHeaderField (string? p0)
		{
			if (id_getResponseHeaderField_Ljava_lang_String_ == IntPtr.Zero)
				id_getResponseHeaderField_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getResponseHeaderField", "(Ljava/lang/String;)Ljava/lang/String;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			// The result string is read and its reference released before the argument string is
			// deleted.
			var __rm = JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getResponseHeaderField_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __rm;
		}

	}
}
