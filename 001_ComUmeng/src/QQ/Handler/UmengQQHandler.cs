/*
 * Binds a concrete Java handler class to managed code, adding a public constructor and a Share
 * method on top of the base wrapper's fields. A managed call to Share goes through JNI to the Java
 * share method. When a managed subclass overrides Share, Java calls back through a lazily created
 * static delegate that rebuilds the managed arguments and invokes the override.
 */
using System;
using Com.Umeng.Socialize;
using Com.Umeng.Socialize.Handler;
using Android.Runtime;
using Java.Interop;

namespace Com.Umeng.QQ.Handler
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.umeng.qq.handler']/class[@name='UmengQQHandler']"
	[global::Android.Runtime.Register ("com/umeng/qq/handler/UmengQQHandler", DoNotGenerateAcw=true)]
	public class UmengQQHandler : global::Com.Umeng.QQ.Handler.UmengQBaseHandler {

		/// <summary>
		/// Replaces the inherited table so lookups resolve against this class rather than the base
		/// handler class.
		/// </summary>
		internal new static readonly JniPeerMembers _members = new XAPeerMembers ("com/umeng/qq/handler/UmengQQHandler", typeof (UmengQQHandler));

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

		protected UmengQQHandler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Created once on first request and then reused; the Java side binds its share override to
		/// it through the handler name in the Register attribute.
		/// </summary>
		static Delegate cb_share_Lcom_umeng_socialize_ShareContent_Lcom_umeng_socialize_UMShareListener_;
#pragma warning disable 0169
		static Delegate GetShare_Lcom_umeng_socialize_ShareContent_Lcom_umeng_socialize_UMShareListener_Handler ()
		{
			if (cb_share_Lcom_umeng_socialize_ShareContent_Lcom_umeng_socialize_UMShareListener_ == null)
				cb_share_Lcom_umeng_socialize_ShareContent_Lcom_umeng_socialize_UMShareListener_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_Share_Lcom_umeng_socialize_ShareContent_Lcom_umeng_socialize_UMShareListener_);
			return cb_share_Lcom_umeng_socialize_ShareContent_Lcom_umeng_socialize_UMShareListener_;
		}

		static bool n_Share_Lcom_umeng_socialize_ShareContent_Lcom_umeng_socialize_UMShareListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content, IntPtr native_listener)
		{
			// All three handles belong to the Java caller, so the wrappers only borrow them; a
			// zero content or listener handle becomes null.
			global::Com.Umeng.QQ.Handler.UmengQQHandler __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.QQ.Handler.UmengQQHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Umeng.Socialize.ShareContent content = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.ShareContent> (native_content, JniHandleOwnership.DoNotTransfer);
			global::Com.Umeng.Socialize.IUMShareListener listener = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.IUMShareListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			// The bool result is returned directly to Java as the share method's return value.
			return __this.Share (content, listener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.umeng.qq.handler']/class[@name='UmengQQHandler']/constructor[@name='UmengQQHandler' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe UmengQQHandler () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creating a Java object when activation from Java has already attached a
			// handle.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// Allocates a Java object for the runtime type, takes ownership of its local
			// reference, then runs the Java constructor; this order must hold.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.qq.handler']/class[@name='UmengQQHandler']/method[@name='share' and count(parameter)=2 and parameter[1][@type='com.umeng.socialize.ShareContent'] and parameter[2][@type='com.umeng.socialize.UMShareListener']]"
		[Register ("share", "(Lcom/umeng/socialize/ShareContent;Lcom/umeng/socialize/UMShareListener;)Z", "GetShare_Lcom_umeng_socialize_ShareContent_Lcom_umeng_socialize_UMShareListener_Handler")]
		public override unsafe bool Share (global::Com.Umeng.Socialize.ShareContent content, global::Com.Umeng.Socialize.IUMShareListener listener)
		{
			const string __id = "share.(Lcom/umeng/socialize/ShareContent;Lcom/umeng/socialize/UMShareListener;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (content == null ? IntPtr.Zero : ((global::Java.Lang.Object) content).Handle);
			__args [1] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
			// A virtual call, so an overriding Java subclass receives the call.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			// Keeps both arguments alive until the JNI call has finished with their handles.
			GC.KeepAlive (content);
			GC.KeepAlive (listener);
			return __rm;
		}

	}
}
