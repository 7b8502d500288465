/*
 * Wraps a Java object that implements the ListenerAssist interface so managed code can call it
 * through JNI, and also holds static callbacks that let Java reach a managed implementation.
 * Managed calls look up each Java method ID on first use against the object's class reference,
 * then invoke it on Handle. The n_ callbacks go the other way: they fetch the managed peer for a
 * Java pointer and forward to its property or method. The constructor validates the handle and
 * pins the class reference before any member call can run, and Dispose frees that reference.
 */
using System;

using Android.Runtime;
using Java.Interop;

namespace Com.Fennenor.Okdownload.Core.Listener.Assist {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/interface[@name='ListenerAssist']"
	[Register ("com/fennenor/okdownload/core/listener/assist/ListenerAssist", DoNotGenerateAcw=true)]
	internal class IListenerAssistInvoker : Java.Lang.Object, global::Com.Fennenor.Okdownload.Core.Listener.Assist.IListenerAssist {

		/// <summary>
		/// Binds the Java type name to this class; java_class_ref reads its class handle for the
		/// instance check in Validate.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/fennenor/okdownload/core/listener/assist/ListenerAssist", typeof (IListenerAssistInvoker));

		/// <summary>
		/// Global reference to the wrapped object's runtime class, created in the constructor and
		/// freed in Dispose; every method ID lookup uses it.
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

		public static global::Com.Fennenor.Okdownload.Core.Listener.Assist.IListenerAssist GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.IListenerAssist> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor gets the handle, so a Java object that does not
		/// implement the interface is rejected with an InvalidCastException naming both types
		/// instead of being wrapped.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.fennenor.okdownload.core.listener.assist.ListenerAssist"));
			return handle;
		}

		/// <summary>
		/// Deletes the global reference and zeroes it, so a second Dispose skips the delete, then
		/// lets the base class release the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IListenerAssistInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is only valid in the current JNI
			// frame, so it is promoted to a global one and the local one is deleted at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_isAlwaysRecoverAssistModel;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on the first request and caches it in the static field, so later
		/// requests return the same instance.
		/// </summary>
		static Delegate GetIsAlwaysRecoverAssistModelHandler ()
		{
			if (cb_isAlwaysRecoverAssistModel == null)
				cb_isAlwaysRecoverAssistModel = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsAlwaysRecoverAssistModel);
			return cb_isAlwaysRecoverAssistModel;
		}

		/// <summary>
		/// Java-to-managed entry: finds the managed peer for native__this without taking ownership
		/// of the reference, then returns its property value.
		/// </summary>
		static bool n_IsAlwaysRecoverAssistModel (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Fennenor.Okdownload.Core.Listener.Assist.IListenerAssist __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.IListenerAssist> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AlwaysRecoverAssistModel;
		}
#pragma warning restore 0169

		static Delegate cb_setAlwaysRecoverAssistModel_Z;
#pragma warning disable 0169
		static Delegate GetSetAlwaysRecoverAssistModel_ZHandler ()
		{
			if (cb_setAlwaysRecoverAssistModel_Z == null)
				cb_setAlwaysRecoverAssistModel_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetAlwaysRecoverAssistModel_Z);
			return cb_setAlwaysRecoverAssistModel_Z;
		}

		/// <summary>
		/// Same lookup as the getter callback, then assigns the boolean Java passed in.
		/// </summary>
		static void n_SetAlwaysRecoverAssistModel_Z (IntPtr jnienv, IntPtr native__this, bool isAlwaysRecoverAssistModel)
		{
			global::Com.Fennenor.Okdownload.Core.Listener.Assist.IListenerAssist __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.IListenerAssist> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AlwaysRecoverAssistModel = isAlwaysRecoverAssistModel;
		}
#pragma warning restore 0169

		IntPtr id_isAlwaysRecoverAssistModel;
		IntPtr id_setAlwaysRecoverAssistModel_Z;
		/// <summary>
		/// Each accessor caches its method ID per instance after the first lookup. "()Z" is the JNI
		/// signature for a no-argument boolean method, and "(Z)V" takes one boolean and returns
		/// void.
		/// </summary>
		public unsafe bool AlwaysRecoverAssistModel {
			get {
				if (id_isAlwaysRecoverAssistModel == IntPtr.Zero)
					id_isAlwaysRecoverAssistModel = JNIEnv.GetMethodID (class_ref, "isAlwaysRecoverAssistModel", "()Z");
				return JNIEnv.CallBooleanMethod  (Handle, id_isAlwaysRecoverAssistModel);
			}
			set {
				if (id_setAlwaysRecoverAssistModel_Z == IntPtr.Zero)
					id_setAlwaysRecoverAssistModel_Z = JNIEnv.GetMethodID (class_ref, "setAlwaysRecoverAssistModel", "(Z)V");
				// A one-element stack buffer carries the boolean argument to CallVoidMethod.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setAlwaysRecoverAssistModel_Z, __args);
			}
		}

		static Delegate cb_setAlwaysRecoverAssistModelIfNotSet_Z;
#pragma warning disable 0169
		static Delegate GetSetAlwaysRecoverAssistModelIfNotSet_ZHandler ()
		{
			if (cb_setAlwaysRecoverAssistModelIfNotSet_Z == null)
				cb_setAlwaysRecoverAssistModelIfNotSet_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetAlwaysRecoverAssistModelIfNotSet_Z);
			return cb_setAlwaysRecoverAssistModelIfNotSet_Z;
		}

		/// <summary>
		/// Same lookup as the setter callback, but forwards to the method rather than assigning the
		/// property.
		/// </summary>
		static void n_SetAlwaysRecoverAssistModelIfNotSet_Z (IntPtr jnienv, IntPtr native__this, bool isAlwaysRecoverAssistModel)
		{
			global::Com.Fennenor.Okdownload.Core.Listener.Assist.IListenerAssist __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.IListenerAssist> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetAlwaysRecoverAssistModelIfNotSet (isAlwaysRecoverAssistModel);
		}
#pragma warning restore 0169

		IntPtr id_setAlwaysRecoverAssistModelIfNotSet_Z;
		/// <summary>
		/// Uses the same lazy method ID lookup and stack argument pattern as the property setter,
		/// calling the Java method of the same name.
		/// </summary>
		public unsafe void SetAlwaysRecoverAssistModelIfNotSet (bool isAlwaysRecoverAssistModel)
		{
			if (id_setAlwaysRecoverAssistModelIfNotSet_Z == IntPtr.Zero)
				id_setAlwaysRecoverAssistModelIfNotSet_Z = JNIEnv.GetMethodID (class_ref, "setAlwaysRecoverAssistModelIfNotSet", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (isAlwaysRecoverAssistModel);
			JNIEnv.CallVoidMethod (Handle, id_setAlwaysRecoverAssistModelIfNotSet_Z, __args);
		}

	}
}
