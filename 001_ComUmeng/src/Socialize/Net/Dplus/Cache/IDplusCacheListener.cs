/*
 * Declares the managed form of the Java DplusCacheListener interface, together with an invoker
 * that wraps Java objects implementing it. When a Java listener reaches managed code, the Register
 * attribute on the interface names IDplusCacheListenerInvoker as its wrapper. The invoker's
 * OnResult then calls into Java through a method ID looked up on the object's own class. The
 * reverse direction, Java calling a managed implementation, goes through
 * GetOnResult_Lorg_json_JSONObject_Handler and the static n_OnResult method.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Umeng.Socialize.Net.Dplus.Cache
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.umeng.socialize.net.dplus.cache']/interface[@name='DplusCacheListener']"
	[Register ("com/umeng/socialize/net/dplus/cache/DplusCacheListener", "", "Com.Umeng.Socialize.Net.Dplus.Cache.IDplusCacheListenerInvoker")]
	public interface IDplusCacheListener : IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.net.dplus.cache']/interface[@name='DplusCacheListener']/method[@name='onResult' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("onResult", "(Lorg/json/JSONObject;)V", "GetOnResult_Lorg_json_JSONObject_Handler:Com.Umeng.Socialize.Net.Dplus.Cache.IDplusCacheListenerInvoker, Com.Umeng")]
		void OnResult (global::Org.Json.JSONObject? p0);
	}

	/// <summary>
	/// Binds straight to the Java interface, so no Java wrapper class is produced for the invoker.
	/// </summary>
	[global::Android.Runtime.Register ("com/umeng/socialize/net/dplus/cache/DplusCacheListener", DoNotGenerateAcw=true)]
	internal class IDplusCacheListenerInvoker : global::Java.Lang.Object, IDplusCacheListener {

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/umeng/socialize/net/dplus/cache/DplusCacheListener", typeof (IDplusCacheListenerInvoker));

		/// <summary>
		/// Handle of the interface type itself; Validate uses it to check that a wrapped object
		/// implements the interface.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the concrete Java class of the wrapped object, not the interface, so dispatch is
		/// judged against the actual implementation.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class, created in the constructor and
		/// released in Dispose.
		/// </summary>
		IntPtr class_ref;

		public static IDplusCacheListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IDplusCacheListener> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor takes the handle, so an object that does not implement
		/// the interface is rejected with InvalidCastException before the wrapper exists.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.umeng.socialize.net.dplus.cache.DplusCacheListener"));
			return handle;
		}

		/// <summary>
		/// Zeroing class_ref after it is deleted stops a repeated Dispose from deleting the same
		/// global reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IDplusCacheListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is valid only in the current JNI
			// frame. It is therefore promoted to a global reference for the life of the wrapper,
			// and the local one is freed.
			IntPtr local_ref  = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_onResult_Lorg_json_JSONObject_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the interface's Register attribute; it is used when a managed class
		/// implementing the interface must receive Java calls.
		/// </summary>
		static Delegate GetOnResult_Lorg_json_JSONObject_Handler ()
		{
			if (cb_onResult_Lorg_json_JSONObject_ == null)
				cb_onResult_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnResult_Lorg_json_JSONObject_);
			return cb_onResult_Lorg_json_JSONObject_;
		}

		static void n_OnResult_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Net.Dplus.Cache.IDplusCacheListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The `!` only silences the nullable warning; a null JSONObject from Java still
			// arrives as null.
			var __p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnResult (__p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cached per instance, because it is looked up on that instance's own class_ref
		/// and stays zero until the first call.
		/// </summary>
		IntPtr id_onResult_Lorg_json_JSONObject_;
		public unsafe void OnResult (global::Org.Json.JSONObject? p0)
		{
			// The lookup uses the concrete class, so the implementation's onResult is found.
			if (id_onResult_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_onResult_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "onResult", "(Lorg/json/JSONObject;)V");
			JValue* __args = stackalloc JValue [1];
			// JValue takes the JSONObject's Java reference; a null argument is passed to Java as
			// null.
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_onResult_Lorg_json_JSONObject_, __args);
		}

	}
}
