/*
 * Exposes a Java ListenerModelHandler object to .NET, with its always-recover flag and two nested
 * callback contracts. IListenerModel gives an int Id and receives onInfoValid with a
 * BreakpointInfo, and IModelCreator builds a model for an int id. The handler has no public
 * constructor, so managed code reaches it only by wrapping an existing Java object. The flag
 * property and SetAlwaysRecoverAssistModelIfNotSet call Java through the shared _members table,
 * while the n_ callbacks carry Java calls into managed overrides. The two invoker classes wrap
 * Java implementations of the interfaces, hold a global reference to each object's class and look
 * method IDs up on it at first use.
 */
using System;
using Android.Runtime;
using Java.Interop;
namespace Fennenor.OkDownloadLib.Core.Listener.Assist {
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/listener/assist/ListenerModelHandler", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.fennenor.okdownload.core.listener.assist.ListenerModelHandler.ListenerModel"})]
	public class ListenerModelHandler : global::Java.Lang.Object, global::Fennenor.OkDownloadLib.Core.Listener.Assist.IListenerAssist {
		internal new static IntPtr class_ref {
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

		// Wraps a Java object that already exists; no constructor that creates a new Java instance
		// is exposed.
		protected ListenerModelHandler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Cached delegates for the three Java-to-managed callbacks, each created the first time
		// its handler method is asked for.
		static Delegate cb_isAlwaysRecoverAssistModel;
		static Delegate cb_setAlwaysRecoverAssistModel_Z;
		static Delegate cb_setAlwaysRecoverAssistModelIfNotSet_Z;
#pragma warning disable 0169
		// Named in the getter's Register attribute; the runtime calls it to hook a managed
		// override of isAlwaysRecoverAssistModel to Java.
		static Delegate GetIsAlwaysRecoverAssistModelHandler ()
		{
			if (cb_isAlwaysRecoverAssistModel == null)
				cb_isAlwaysRecoverAssistModel = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsAlwaysRecoverAssistModel);
			return cb_isAlwaysRecoverAssistModel;
		}

		// Java reads the flag through here; the virtual property getter is used, so a managed
		// override supplies the answer.
		static bool n_IsAlwaysRecoverAssistModel (IntPtr jnienv, IntPtr native__this)
		{
			global::Fennenor.OkDownloadLib.Core.Listener.Assist.ListenerModelHandler __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.ListenerModelHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AlwaysRecoverAssistModel;
		}

		static Delegate GetSetAlwaysRecoverAssistModel_ZHandler ()
		{
			if (cb_setAlwaysRecoverAssistModel_Z == null)
				cb_setAlwaysRecoverAssistModel_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetAlwaysRecoverAssistModel_Z);
			return cb_setAlwaysRecoverAssistModel_Z;
		}

		// Java sets the flag through here; the value goes to the property setter, so an override
		// of the setter receives it.
		static void n_SetAlwaysRecoverAssistModel_Z (IntPtr jnienv, IntPtr native__this, bool isAlwaysRecoverModel)
		{
			global::Fennenor.OkDownloadLib.Core.Listener.Assist.ListenerModelHandler __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.ListenerModelHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AlwaysRecoverAssistModel = isAlwaysRecoverModel;
		}

		// The getter and setter map to two separate Java methods, each with its own Register
		// attribute and handler.
		public virtual unsafe bool AlwaysRecoverAssistModel {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='ListenerModelHandler']/method[@name='isAlwaysRecoverAssistModel' and count(parameter)=0]"
			[Register ("isAlwaysRecoverAssistModel", "()Z", "GetIsAlwaysRecoverAssistModelHandler")]
			get {
				// Z is the JNI code for boolean, so ()Z takes no arguments and returns a boolean.
				const string __id = "isAlwaysRecoverAssistModel.()Z";
				
			try {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			} finally {
			}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='ListenerModelHandler']/method[@name='setAlwaysRecoverAssistModel' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setAlwaysRecoverAssistModel", "(Z)V", "GetSetAlwaysRecoverAssistModel_ZHandler")]
			set {
				const string __id = "setAlwaysRecoverAssistModel.(Z)V";
				
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The bool is passed as a JNI boolean argument, and (Z)V returns nothing.
				__args [0] = new JniArgumentValue (value);
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}
#pragma warning restore 0169

#pragma warning disable 0169
		// Handler named in the Register attribute on SetAlwaysRecoverAssistModelIfNotSet, used to
		// hook a managed override of it to Java.
		static Delegate GetSetAlwaysRecoverAssistModelIfNotSet_ZHandler ()
		{
			if (cb_setAlwaysRecoverAssistModelIfNotSet_Z == null)
				cb_setAlwaysRecoverAssistModelIfNotSet_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetAlwaysRecoverAssistModelIfNotSet_Z);
			return cb_setAlwaysRecoverAssistModelIfNotSet_Z;
		}

		// Passes Java's boolean argument to the virtual method, so a managed override receives it.
		static void n_SetAlwaysRecoverAssistModelIfNotSet_Z (IntPtr jnienv, IntPtr native__this, bool isAlwaysRecoverAssistModel)
		{
			global::Fennenor.OkDownloadLib.Core.Listener.Assist.ListenerModelHandler __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.ListenerModelHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetAlwaysRecoverAssistModelIfNotSet (isAlwaysRecoverAssistModel);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='ListenerModelHandler']/method[@name='setAlwaysRecoverAssistModelIfNotSet' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setAlwaysRecoverAssistModelIfNotSet", "(Z)V", "GetSetAlwaysRecoverAssistModelIfNotSet_ZHandler")]
		public virtual unsafe void SetAlwaysRecoverAssistModelIfNotSet (bool isAlwaysRecoverAssistModel)
		{
			// The value is forwarded to the Java method; any check of whether the flag was already
			// set is made on the Java side.
			const string __id = "setAlwaysRecoverAssistModelIfNotSet.(Z)V";
			
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (isAlwaysRecoverAssistModel);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}
#pragma warning restore 0169

		// Ties the Java class name to this type; every call above looks its method up through it,
		// and the threshold properties read from it.
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/listener/assist/ListenerModelHandler", typeof (ListenerModelHandler));

		// The third Register argument names IListenerModelInvoker, the type used to wrap a Java
		// object implementing this interface when no managed implementation exists.
		[global::Android.Runtime.Register ("com/fennenor/okdownload/core/listener/assist/ListenerModelHandler$ListenerModel", "", "Fennenor.OkDownloadLib.Core.Listener.Assist.ListenerModelHandler/IListenerModelInvoker")]
		public interface IListenerModel : global::Android.Runtime.IJavaObject {

			/// <summary>
			/// Maps to Java getId; the connector string points at the handler on
			/// IListenerModelInvoker in the OkDownload assembly, which a managed implementation
			/// uses to receive Java calls.
			/// </summary>
			int Id {
				[global::Android.Runtime.Register ("getId", "()I", "GetGetIdHandler:Fennenor.OkDownloadLib.Core.Listener.Assist.ListenerModelHandler/IListenerModelInvoker, OkDownload")]
				get;
			}

			[global::Android.Runtime.Register ("onInfoValid", "(Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)V", "GetOnInfoValid_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Handler:Fennenor.OkDownloadLib.Core.Listener.Assist.ListenerModelHandler/IListenerModelInvoker, OkDownload")]
			void OnInfoValid (global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo p0);
		}

		[global::Android.Runtime.Register ("com/fennenor/okdownload/core/listener/assist/ListenerModelHandler$ListenerModel", DoNotGenerateAcw=true)]
		internal class IListenerModelInvoker : global::Java.Lang.Object, IListenerModel {
			/// <summary>
			/// Global reference to the wrapped object's runtime class; this invoker owns it and
			/// releases it in Dispose.
			/// </summary>
			IntPtr class_ref;

			public static new IListenerModel GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IListenerModel> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor takes the handle, so a handle of the wrong class is
			/// rejected with an InvalidCastException naming both classes before any wrapper exists.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", 
							JNIEnv.GetClassNameFromInstance (handle), "com.fennenor.okdownload.core.listener.assist.ListenerModelHandler.ListenerModel"));
				return handle;
			}

			/// <summary>
			/// Zeroing class_ref after deleting it keeps a second Dispose from deleting the same
			/// global reference again.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// The local class reference from GetObjectClass is turned into a global one so it
			/// stays valid beyond the current JNI call, and then the local one is freed.
			/// </summary>
			public IListenerModelInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_getId;
#pragma warning disable 0169
			static Delegate GetGetIdHandler ()
			{
				if (cb_getId == null)
					cb_getId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetId);
				return cb_getId;
			}

			/// <summary>
			/// Java calls getId on a managed implementation through here; the int result passes
			/// back unchanged.
			/// </summary>
			static int n_GetId (IntPtr jnienv, IntPtr native__this)
			{
				global::Fennenor.OkDownloadLib.Core.Listener.Assist.ListenerModelHandler.IListenerModel __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.ListenerModelHandler.IListenerModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.Id;
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for getId, looked up on the first read and reused for later calls on this
			/// instance.
			/// </summary>
			IntPtr id_getId;
			public unsafe int Id {
				get {
					if (id_getId == IntPtr.Zero)
						id_getId = JNIEnv.GetMethodID (class_ref, "getId", "()I");
					return JNIEnv.CallIntMethod  (Handle, id_getId);
				}
			}

			static Delegate cb_onInfoValid_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
#pragma warning disable 0169
			static Delegate GetOnInfoValid_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Handler ()
			{
				if (cb_onInfoValid_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ == null)
					cb_onInfoValid_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnInfoValid_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_);
				return cb_onInfoValid_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
			}

			/// <summary>
			/// Resolves both the implementation and the BreakpointInfo without taking ownership,
			/// then hands the info to OnInfoValid.
			/// </summary>
			static void n_OnInfoValid_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Fennenor.OkDownloadLib.Core.Listener.Assist.ListenerModelHandler.IListenerModel __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.ListenerModelHandler.IListenerModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo p0 = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnInfoValid (p0);
			}
#pragma warning restore 0169

			IntPtr id_onInfoValid_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
			public unsafe void OnInfoValid (global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo p0)
			{
				// The method ID is looked up once per invoker; a null info is sent to Java as a
				// null reference.
				if (id_onInfoValid_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ == IntPtr.Zero)
					id_onInfoValid_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ = JNIEnv.GetMethodID (class_ref, "onInfoValid", "(Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				JNIEnv.CallVoidMethod (Handle, id_onInfoValid_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_, __args);
			}

			/// <summary>
			/// Built from the interface's class name; java_class_ref, taken from it, is what
			/// Validate tests handles against.
			/// </summary>
			internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/fennenor/okdownload/core/listener/assist/ListenerModelHandler$ListenerModel", typeof (IListenerModelInvoker));

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Reports the object's actual class held in class_ref, not the interface class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

		}

		// Java makes this interface generic over a ListenerModel type; the managed interface is
		// not generic, so Create returns a plain Java.Lang.Object.
		[global::Android.Runtime.Register ("com/fennenor/okdownload/core/listener/assist/ListenerModelHandler$ModelCreator", "", "Fennenor.OkDownloadLib.Core.Listener.Assist.ListenerModelHandler/IModelCreatorInvoker")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.fennenor.okdownload.core.listener.assist.ListenerModelHandler.ListenerModel"})]
		public interface IModelCreator : global::Android.Runtime.IJavaObject {

			[global::Android.Runtime.Register ("create", "(I)Lcom/fennenor/okdownload/core/listener/assist/ListenerModelHandler$ListenerModel;", "GetCreate_IHandler:Fennenor.OkDownloadLib.Core.Listener.Assist.ListenerModelHandler/IModelCreatorInvoker, OkDownload")]
			global::Java.Lang.Object Create (int id);
		}

		// Same invoker pattern as IListenerModelInvoker, for Java objects that implement
		// ModelCreator.
		[global::Android.Runtime.Register ("com/fennenor/okdownload/core/listener/assist/ListenerModelHandler$ModelCreator", DoNotGenerateAcw=true)]
		internal class IModelCreatorInvoker : global::Java.Lang.Object, IModelCreator {
			IntPtr class_ref;

			public static new IModelCreator GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IModelCreator> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", 
							JNIEnv.GetClassNameFromInstance (handle), "com.fennenor.okdownload.core.listener.assist.ListenerModelHandler.ModelCreator"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IModelCreatorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_create_I;
#pragma warning disable 0169
			static Delegate GetCreate_IHandler ()
			{
				if (cb_create_I == null)
					cb_create_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_Create_I);
				return cb_create_I;
			}

			/// <summary>
			/// Java asks a managed creator for a model here; the returned object goes back as a new
			/// local reference that Java then owns.
			/// </summary>
			static IntPtr n_Create_I (IntPtr jnienv, IntPtr native__this, int id)
			{
				global::Fennenor.OkDownloadLib.Core.Listener.Assist.ListenerModelHandler.IModelCreator __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.ListenerModelHandler.IModelCreator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.Create (id));
			}
#pragma warning restore 0169

			IntPtr id_create_I;
			/// <summary>
			/// Looks up create on first use, passes the int id, and wraps the returned
			/// ListenerModel as Java.Lang.Object, taking over its local reference; callers cast it
			/// to the model type they need.
			/// </summary>
			public unsafe global::Java.Lang.Object Create (int id)
			{
				if (id_create_I == IntPtr.Zero)
					id_create_I = JNIEnv.GetMethodID (class_ref, "create", "(I)Lcom/fennenor/okdownload/core/listener/assist/ListenerModelHandler$ListenerModel;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (id);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (Handle, id_create_I, __args), JniHandleOwnership.TransferLocalRef);
			}

			internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/fennenor/okdownload/core/listener/assist/ListenerModelHandler$ModelCreator", typeof (IModelCreatorInvoker));

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// The threshold class is the object's actual class held in class_ref.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

		}
	}
}
