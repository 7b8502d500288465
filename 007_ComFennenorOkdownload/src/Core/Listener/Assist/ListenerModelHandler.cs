/*
 * Wraps a Java listener helper class whose Java type parameter is bounded by ListenerModel but
 * whose managed form is not generic. It exposes one boolean setting and a conditional setter for
 * it. Its only constructor wraps an existing Java reference. Managed calls reach Java through
 * _members by name and signature, while Java calls into managed overrides come in through the
 * static n_ methods. The nested IModelCreatorInvoker wraps Java objects seen only as ModelCreator
 * and has no bound methods of its own.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Fennenor.Okdownload.Core.Listener.Assist {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='ListenerModelHandler']"
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/listener/assist/ListenerModelHandler", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.fennenor.okdownload.core.listener.assist.ListenerModelHandler.ListenerModel"})]
	public partial class ListenerModelHandler : global::Java.Lang.Object, global::Com.Fennenor.Okdownload.Core.Listener.Assist.IListenerAssist {
		// Handle of the Java class, shared by all instances.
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
		// The only constructor; it wraps an existing Java object and takes ownership of the
		// reference according to transfer.
		protected ListenerModelHandler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Each accessor of AlwaysRecoverAssistModel has its own cached delegate and n_ entry, so
		// Java can call either one on a managed override separately.
		static Delegate cb_isAlwaysRecoverAssistModel;
#pragma warning disable 0169
		static Delegate GetIsAlwaysRecoverAssistModelHandler ()
		{
			if (cb_isAlwaysRecoverAssistModel == null)
				cb_isAlwaysRecoverAssistModel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsAlwaysRecoverAssistModel);
			return cb_isAlwaysRecoverAssistModel;
		}

		// Runs when Java calls isAlwaysRecoverAssistModel on a managed peer. It reads the managed
		// property, which a subclass may override.
		static bool n_IsAlwaysRecoverAssistModel (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Fennenor.Okdownload.Core.Listener.Assist.ListenerModelHandler __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.ListenerModelHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AlwaysRecoverAssistModel;
		}
#pragma warning restore 0169

		static Delegate cb_setAlwaysRecoverAssistModel_Z;
#pragma warning disable 0169
		static Delegate GetSetAlwaysRecoverAssistModel_ZHandler ()
		{
			if (cb_setAlwaysRecoverAssistModel_Z == null)
				cb_setAlwaysRecoverAssistModel_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetAlwaysRecoverAssistModel_Z);
			return cb_setAlwaysRecoverAssistModel_Z;
		}

		// Java-to-managed path for the setter; the boolean arrives already converted and is
		// assigned to the managed property.
		static void n_SetAlwaysRecoverAssistModel_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Fennenor.Okdownload.Core.Listener.Assist.ListenerModelHandler __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.ListenerModelHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AlwaysRecoverAssistModel = p0;
		}
#pragma warning restore 0169

		// The getter and setter map to two separate Java methods, each named in the Register
		// attribute on its accessor, so a subclass can override either accessor.
		public unsafe virtual bool AlwaysRecoverAssistModel {
			[global::Android.Runtime.Register ("isAlwaysRecoverAssistModel", "()Z", "GetIsAlwaysRecoverAssistModelHandler")]
			get {
				const string __id = "isAlwaysRecoverAssistModel.()Z";
				try {
					// No arguments are needed, so null is passed in place of an argument array.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setAlwaysRecoverAssistModel", "(Z)V", "GetSetAlwaysRecoverAssistModel_ZHandler")]
			set {
				const string __id = "setAlwaysRecoverAssistModel.(Z)V";
				try {
					// The bool is passed as a one-element JNI argument array that matches the (Z)V
					// signature.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		// Delegate cached on the first request for Java calls to
		// setAlwaysRecoverAssistModelIfNotSet.
		static Delegate cb_setAlwaysRecoverAssistModelIfNotSet_Z;
#pragma warning disable 0169
		static Delegate GetSetAlwaysRecoverAssistModelIfNotSet_ZHandler ()
		{
			if (cb_setAlwaysRecoverAssistModelIfNotSet_Z == null)
				cb_setAlwaysRecoverAssistModelIfNotSet_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetAlwaysRecoverAssistModelIfNotSet_Z);
			return cb_setAlwaysRecoverAssistModelIfNotSet_Z;
		}

		// Routes a Java call to the managed override of SetAlwaysRecoverAssistModelIfNotSet with
		// the given flag.
		static void n_SetAlwaysRecoverAssistModelIfNotSet_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Fennenor.Okdownload.Core.Listener.Assist.ListenerModelHandler __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.ListenerModelHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetAlwaysRecoverAssistModelIfNotSet (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='ListenerModelHandler']/method[@name='setAlwaysRecoverAssistModelIfNotSet' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("setAlwaysRecoverAssistModelIfNotSet", "(Z)V", "GetSetAlwaysRecoverAssistModelIfNotSet_ZHandler")]
		public unsafe virtual void SetAlwaysRecoverAssistModelIfNotSet (bool p0)
		{
			// Forwards to the Java method of the same name; any check of whether a value was
			// already set happens on the Java side, not here.
			const string __id = "setAlwaysRecoverAssistModelIfNotSet.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/listener/assist/ListenerModelHandler", typeof (ListenerModelHandler));

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='ListenerModelHandler']/interface[@name='ModelCreator']"
		[global::Android.Runtime.Register ("com/fennenor/okdownload/core/listener/assist/ListenerModelHandler$ModelCreator", DoNotGenerateAcw=true)]
		internal class IModelCreatorInvoker : global::Java.Lang.Object, global::Com.Fennenor.Okdownload.Core.Listener.Assist.ListenerModelHandler.IModelCreator {
			/// <summary>
			/// Global reference to the wrapped object's concrete Java class. This invoker owns it
			/// and frees it in Dispose.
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

			public static global::Com.Fennenor.Okdownload.Core.Listener.Assist.ListenerModelHandler.IModelCreator GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.ListenerModelHandler.IModelCreator> (handle, transfer);
			}

			/// <summary>
			/// Called within the base constructor arguments, so an object that is not a
			/// ModelCreator throws InvalidCastException before the peer takes the handle.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.fennenor.okdownload.core.listener.assist.ListenerModelHandler.ModelCreator"));
				return handle;
			}

			/// <summary>
			/// Zeroing class_ref after deleting it stops a repeated Dispose from deleting it again.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IModelCreatorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// The local class reference is made global so it outlives the current JNI frame,
				// and then the local one is freed.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Member table for the ModelCreator interface; ThresholdType reports its managed type.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/listener/assist/ListenerModelHandler$ModelCreator", typeof (IModelCreatorInvoker));
		}
	}
}
