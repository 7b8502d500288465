/*
 * Bridges a Java download connection in both directions. For calls from C#,
 * IDownloadConnectionInvoker wraps a Java object once Validate has confirmed it implements the
 * connection interface. It keeps a global reference to the object's runtime class and resolves
 * each Java method ID the first time that member is used. Each public member converts its
 * arguments to JNI references, calls Java, converts the result, and frees the argument references.
 * The static n_ methods serve calls from Java: each wraps the incoming reference and forwards to a
 * managed implementation, and Execute hands back the connected object handled by
 * IDownloadConnectionConnectedInvoker.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
#pragma warning disable CA1416, CA1422

namespace Com.Fennenor.Okdownload.Core.Connection {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.connection']/class[@name='DownloadConnection']"
	[Register ("com/fennenor/okdownload/core/connection/DownloadConnection", DoNotGenerateAcw=true)]
	public abstract class DownloadConnection : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.fennenor.okdownload.core.connection']/class[@name='DownloadConnection']/field[@name='NO_RESPONSE_CODE']"
		[Register ("NO_RESPONSE_CODE")]
		public const int NoResponseCode = (int) 0;

		/// <summary>
		/// The internal constructor means this class cannot be subclassed outside the assembly. It
		/// exists only to carry the interface constant, which callers compile in as the literal 0.
		/// </summary>
		internal DownloadConnection ()
		{
		}
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.fennenor.okdownload.core.connection']/interface[@name='DownloadConnection']"
	[Register ("com/fennenor/okdownload/core/connection/DownloadConnection", DoNotGenerateAcw=true)]
	internal class IDownloadConnectionInvoker : global::Java.Lang.Object, IDownloadConnection {

		/// <summary>
		/// A global reference to the wrapped object's actual Java class. Method IDs are resolved
		/// against this class, and Dispose is responsible for deleting the reference.
		/// </summary>
		IntPtr class_ref;

		public static IDownloadConnection GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IDownloadConnection> (handle, transfer);
		}

		/// <summary>
		/// This runs before the base constructor, because it is called in the base initializer. A
		/// handle to an unrelated Java object therefore throws InvalidCastException, naming that
		/// object's class, before any wrapper state exists.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.fennenor.okdownload.core.connection.DownloadConnection"));
			return handle;
		}

		/// <summary>
		/// The global class reference is deleted and zeroed before base disposal. Zeroing it means
		/// a second Dispose skips the delete instead of freeing the reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IDownloadConnectionInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that becomes invalid once the current
			// native frame ends. It is promoted to a global reference so later calls from other
			// frames can still look up method IDs, and the local copy is freed straight away.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Binds the Java interface name to this invoker. java_class_ref reads the interface class
		/// from it, which Validate checks against.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/connection/DownloadConnection", typeof (IDownloadConnectionInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the runtime class rather than the interface class, so members resolve against
		/// the concrete Java implementation.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The callback delegate is static and shared by every instance, while the method ID is
		/// stored per instance because it depends on that instance's runtime class.
		/// </summary>
		static Delegate cb_getRequestProperties;
		IntPtr id_getRequestProperties;

		static IntPtr n_GetRequestProperties (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the reference belongs to the Java caller for the
			// duration of the callback, so the wrapper must not free it.
			global::Com.Fennenor.Okdownload.Core.Connection.IDownloadConnection __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Connection.IDownloadConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed dictionary of header lists into a Java map and returns it as a
			// local reference, which Java takes over.
			return global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>?>.ToLocalJniHandle (__this.RequestProperties);
		}

#pragma warning disable 0169
		static Delegate GetGetRequestPropertiesHandler ()
		{
			// The delegate is created once and cached in the static field; JNINativeWrapper wraps
			// n_GetRequestProperties so it can be called from Java.
			if (cb_getRequestProperties == null)
				cb_getRequestProperties = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRequestProperties);
			return cb_getRequestProperties;
		}
#pragma warning restore 0169

		public unsafe global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>?>? RequestProperties {
			get {
				// The method ID is looked up on first use and kept. Every later call skips the
				// lookup, and the ID stays valid while class_ref is held.
				if (id_getRequestProperties == IntPtr.Zero)
					id_getRequestProperties = JNIEnv.GetMethodID (class_ref, "getRequestProperties", "()Ljava/util/Map;");
				// The returned Java map is wrapped as a dictionary that owns the local reference,
				// so reads on it go back through JNI.
				return global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>?>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getRequestProperties), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_addHeader_Ljava_lang_String_Ljava_lang_String_;
		IntPtr id_addHeader_Ljava_lang_String_Ljava_lang_String_;

		static void n_AddHeader_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Fennenor.Okdownload.Core.Connection.IDownloadConnection __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Connection.IDownloadConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The argument strings are copied into managed strings without taking ownership; Java
			// still owns the original references.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.AddHeader (p0, p1);
		}

#pragma warning disable 0169
		static Delegate GetAddHeader_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_addHeader_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_addHeader_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_AddHeader_Ljava_lang_String_Ljava_lang_String_);
			return cb_addHeader_Ljava_lang_String_Ljava_lang_String_;
		}
#pragma warning restore 0169

		public unsafe void AddHeader (string? p0, string? p1)
		{
			if (id_addHeader_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_addHeader_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "addHeader", "(Ljava/lang/String;Ljava/lang/String;)V");
			// Both Java strings are created before the call, in parameter order, and are deleted
			// only after CallVoidMethod returns, because Java reads them during the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod  (Handle, id_addHeader_Ljava_lang_String_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		static Delegate cb_execute;
		IntPtr id_execute;

		static IntPtr n_Execute (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Fennenor.Okdownload.Core.Connection.IDownloadConnection __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Connection.IDownloadConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The connected object returned by Execute is handed back to Java as a new local
			// reference.
			return JNIEnv.ToLocalJniHandle (__this.Execute ());
		}

#pragma warning disable 0169
		static Delegate GetExecuteHandler ()
		{
			if (cb_execute == null)
				cb_execute = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Execute);
			return cb_execute;
		}
#pragma warning restore 0169

		public unsafe global::Com.Fennenor.Okdownload.Core.Connection.IDownloadConnectionConnected? Execute ()
		{
			if (id_execute == IntPtr.Zero)
				id_execute = JNIEnv.GetMethodID (class_ref, "execute", "()Lcom/fennenor/okdownload/core/connection/DownloadConnection$Connected;");
			// The Java result is wrapped as an IDownloadConnectionConnected, which takes ownership
			// of the local reference.
			return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Connection.IDownloadConnectionConnected> (JNIEnv.CallObjectMethod  (Handle, id_execute), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_getRequestProperty_Ljava_lang_String_;
		IntPtr id_getRequestProperty_Ljava_lang_String_;

		static IntPtr n_GetRequestProperty_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Fennenor.Okdownload.Core.Connection.IDownloadConnection __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Connection.IDownloadConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The managed result is turned into a new Java string, which Java receives as the
			// return value.
			return JNIEnv.NewString (__this.GetRequestProperty (p0));
		}

#pragma warning disable 0169
		static Delegate GetGetRequestProperty_Ljava_lang_String_Handler ()
		{
			if (cb_getRequestProperty_Ljava_lang_String_ == null)
				cb_getRequestProperty_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetRequestProperty_Ljava_lang_String_);
			return cb_getRequestProperty_Ljava_lang_String_;
		}
#pragma warning restore 0169

		public unsafe string? GetRequestProperty (string? p0)
		{
			if (id_getRequestProperty_Ljava_lang_String_ == IntPtr.Zero)
				id_getRequestProperty_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getRequestProperty", "(Ljava/lang/String;)Ljava/lang/String;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			// The result is read into a managed string, and its reference released, before the
			// argument reference is deleted.
			var __rm = JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getRequestProperty_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __rm;
		}

		static Delegate cb_release;
		IntPtr id_release;

		static void n_Release (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Fennenor.Okdownload.Core.Connection.IDownloadConnection __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Connection.IDownloadConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards straight to the managed Release; there are no arguments or results to
			// convert.
			__this.Release ();
		}

#pragma warning disable 0169
		static Delegate GetReleaseHandler ()
		{
			if (cb_release == null)
				cb_release = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Release);
			return cb_release;
		}
#pragma warning restore 0169

		public unsafe void Release ()
		{
			if (id_release == IntPtr.Zero)
				id_release = JNIEnv.GetMethodID (class_ref, "release", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_release);
		}

		static Delegate cb_setRequestMethod_Ljava_lang_String_;
		IntPtr id_setRequestMethod_Ljava_lang_String_;

		/// <summary>
		/// The managed bool is returned to Java as its boolean result unchanged.
		/// </summary>
		static bool n_SetRequestMethod_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Fennenor.Okdownload.Core.Connection.IDownloadConnection __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Connection.IDownloadConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.SetRequestMethod (p0);
		}

#pragma warning disable 0169
		static Delegate GetSetRequestMethod_Ljava_lang_String_Handler ()
		{
			if (cb_setRequestMethod_Ljava_lang_String_ == null)
				cb_setRequestMethod_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_SetRequestMethod_Ljava_lang_String_);
			return cb_setRequestMethod_Ljava_lang_String_;
		}
#pragma warning restore 0169

		public unsafe bool SetRequestMethod (string? p0)
		{
			if (id_setRequestMethod_Ljava_lang_String_ == IntPtr.Zero)
				id_setRequestMethod_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setRequestMethod", "(Ljava/lang/String;)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			// The Java boolean result is held in a local variable so the argument string can be
			// freed before returning.
			var __rm = JNIEnv.CallBooleanMethod  (Handle, id_setRequestMethod_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			return __rm;
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.connection']/class[@name='DownloadConnection']"
	[global::System.Obsolete ("Use the 'DownloadConnection' type. This type will be removed in a future release.", true)]
	[Register ("com/fennenor/okdownload/core/connection/DownloadConnection", DoNotGenerateAcw=true)]
	public abstract class DownloadConnectionConsts : DownloadConnection {

		/// <summary>
		/// The Obsolete attribute is set with error true, so any use is a compile error. The
		/// private constructor prevents subclassing as well.
		/// </summary>
		private DownloadConnectionConsts () {}
	}
}
