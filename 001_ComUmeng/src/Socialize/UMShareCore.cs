// Binding of the Umeng share SDK types the QQ handlers use (ShareContent, UMSSOHandler; UMShareListener comes from stubs/Umeng.Share), written in the generated style.
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Umeng.Socialize {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.umeng.socialize']/class[@name='ShareContent']"
	[global::Android.Runtime.Register ("com/umeng/socialize/ShareContent", DoNotGenerateAcw=true)]
	public class ShareContent : global::Java.Lang.Object {

		/// <summary>
		/// Ties this managed type to the Java class com/umeng/socialize/ShareContent. The runtime
		/// uses it when it wraps a Java ShareContent handed over from Java, such as the content
		/// argument that n_Share receives.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/umeng/socialize/ShareContent", typeof (ShareContent));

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

		/// <summary>
		/// This handle constructor is the only one, so managed code gets a ShareContent only by
		/// wrapping a reference that came from Java, never by creating a new one.
		/// </summary>
		protected ShareContent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}

namespace Com.Umeng.Socialize.Handler {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.umeng.socialize.handler']/class[@name='UMSSOHandler']"
	/// <summary>
	/// Base of the per-platform share handlers (UmengQBaseHandler); only the members they override are bound.
	/// </summary>
	[global::Android.Runtime.Register ("com/umeng/socialize/handler/UMSSOHandler", DoNotGenerateAcw=true)]
	public abstract class UMSSOHandler : global::Java.Lang.Object {

		/// <summary>
		/// Holds the peer information for UMSSOHandler. The getVersion call below goes through its
		/// InstanceMethods, which look up the JNI method id once and reuse it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/umeng/socialize/handler/UMSSOHandler", typeof (UMSSOHandler));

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

		/// <summary>
		/// The runtime calls this to wrap an existing Java instance; transfer says whether the
		/// wrapper takes over the reference it is given.
		/// </summary>
		protected UMSSOHandler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached delegate for the getVersion connector. It is built on the first request and then
		/// reused.
		/// </summary>
		static Delegate cb_getVersion;
#pragma warning disable 0169
		/// <summary>
		/// This is the connector named in the Register attribute on Version. When a managed
		/// subclass overrides Version, Java reaches n_GetVersion through the delegate returned
		/// here.
		/// </summary>
		static Delegate GetGetVersionHandler ()
		{
			if (cb_getVersion == null)
				cb_getVersion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetVersion);
			return cb_getVersion;
		}

		static IntPtr n_GetVersion (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the reference to the Java object belongs to the
			// calling JNI frame, not to this wrapper.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Handler.UMSSOHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString turns the managed override's string into a new Java string, which goes
			// back to Java as the method's result.
			return JNIEnv.NewString (__this.Version);
		}
#pragma warning restore 0169

		public virtual unsafe string Version {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.handler']/class[@name='UMSSOHandler']/method[@name='getVersion' and count(parameter)=0]"
			[Register ("getVersion", "()Ljava/lang/String;", "GetGetVersionHandler")]
			get {
				// The JNI name and signature mean no parameters and a java.lang.String result.
				const string __id = "getVersion.()Ljava/lang/String;";
				// Dispatch goes through _members, which chooses virtual or non-virtual Java
				// dispatch from the object's managed type. A managed subclass that reads
				// base.Version therefore reaches the Java implementation instead of looping back
				// into itself.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef frees the returned local reference once the string has been
				// copied into managed memory.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for the share connector, created on first request in the same way as
		/// cb_getVersion.
		/// </summary>
		static Delegate cb_share_Lcom_umeng_socialize_ShareContent_Lcom_umeng_socialize_UMShareListener_;
#pragma warning disable 0169
		static Delegate GetShare_Lcom_umeng_socialize_ShareContent_Lcom_umeng_socialize_UMShareListener_Handler ()
		{
			if (cb_share_Lcom_umeng_socialize_ShareContent_Lcom_umeng_socialize_UMShareListener_ == null)
				cb_share_Lcom_umeng_socialize_ShareContent_Lcom_umeng_socialize_UMShareListener_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_Share_Lcom_umeng_socialize_ShareContent_Lcom_umeng_socialize_UMShareListener_);
			return cb_share_Lcom_umeng_socialize_ShareContent_Lcom_umeng_socialize_UMShareListener_;
		}

		/// <summary>
		/// Java calls this when it invokes share on a managed subclass. It wraps all three
		/// references, calls the abstract Share override, and returns that bool as the Java
		/// boolean.
		/// </summary>
		static bool n_Share_Lcom_umeng_socialize_ShareContent_Lcom_umeng_socialize_UMShareListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content, IntPtr native_listener)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Handler.UMSSOHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var content = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.ShareContent> (native_content, JniHandleOwnership.DoNotTransfer);
			// The listener is wrapped as the IUMShareListener interface, so a Java-side listener
			// reaches managed code through that interface's binding.
			var listener = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.IUMShareListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			return __this.Share (content, listener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.handler']/class[@name='UMSSOHandler']/method[@name='share' and count(parameter)=2 and parameter[1][@type='com.umeng.socialize.ShareContent'] and parameter[2][@type='com.umeng.socialize.UMShareListener']]"
		[Register ("share", "(Lcom/umeng/socialize/ShareContent;Lcom/umeng/socialize/UMShareListener;)Z", "GetShare_Lcom_umeng_socialize_ShareContent_Lcom_umeng_socialize_UMShareListener_Handler")]
		public abstract bool Share (global::Com.Umeng.Socialize.ShareContent content, global::Com.Umeng.Socialize.IUMShareListener listener);
	}
}
