/*
 * Wraps the Java class com/umeng/qq/tencent/AuthAgent so managed code can build one from a QQToken
 * and call its doLogin method through JNI. Every handle property and call resolves the Java class
 * and its methods through the shared static _members table. Calls go both ways: DoLogin converts
 * managed arguments to JNI values and invokes the Java method, while n_DoLogin lets Java call back
 * into managed code by rebuilding managed objects from raw handles and dispatching to the virtual
 * DoLogin.
 */
using System.Runtime.CompilerServices;
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Umeng.QQ.Tencent {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.umeng.qq.tencent']/class[@name='AuthAgent']"
	[global::Android.Runtime.Register ("com/umeng/qq/tencent/AuthAgent", DoNotGenerateAcw=true)]
	public class AuthAgent : global::Com.Umeng.QQ.Tencent.BaseApi {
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
		/// Wraps an existing Java reference; transfer decides whether this wrapper takes over that
		/// reference.
		/// </summary>
		protected AuthAgent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/umeng/qq/tencent/AuthAgent", typeof (AuthAgent));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.umeng.qq.tencent']/class[@name='AuthAgent']/constructor[@name='AuthAgent' and count(parameter)=1 and parameter[1][@type='com.umeng.qq.tencent.QQToken']]"
		[Register (".ctor", "(Lcom/umeng/qq/tencent/QQToken;)V", "")]
		public unsafe AuthAgent (global::Com.Umeng.QQ.Tencent.QQToken var1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object exists, so no second one is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			var __args = stackalloc JniArgumentValue [1];
			// A null token is passed to Java as a null reference (IntPtr.Zero).
			__args [0] = new JniArgumentValue (var1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) var1).Handle);
			// The Java object is allocated first and its local reference bound to this wrapper
			// before FinishCreateInstance completes construction.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/umeng/qq/tencent/QQToken;)V", this.GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/umeng/qq/tencent/QQToken;)V", this, __args);
			// Keeps the token from being collected while its handle is still used by the JNI call.
			GC.KeepAlive (var1);
		}

		/// <summary>
		/// Cached once by the getter named in DoLogin's Register attribute, so Java-to-managed
		/// dispatch reuses one delegate.
		/// </summary>
		static Delegate cb_doLogin_Landroid_app_Activity_Ljava_lang_String_Lcom_umeng_qq_tencent_IUiListener_Z;
#pragma warning disable 0169
		static Delegate GetDoLogin_Landroid_app_Activity_Ljava_lang_String_Lcom_umeng_qq_tencent_IUiListener_ZHandler ()
		{
			if (cb_doLogin_Landroid_app_Activity_Ljava_lang_String_Lcom_umeng_qq_tencent_IUiListener_Z == null)
				cb_doLogin_Landroid_app_Activity_Ljava_lang_String_Lcom_umeng_qq_tencent_IUiListener_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool, int>) n_DoLogin_Landroid_app_Activity_Ljava_lang_String_Lcom_umeng_qq_tencent_IUiListener_Z);
			return cb_doLogin_Landroid_app_Activity_Ljava_lang_String_Lcom_umeng_qq_tencent_IUiListener_Z;
		}

		static int n_DoLogin_Landroid_app_Activity_Ljava_lang_String_Lcom_umeng_qq_tencent_IUiListener_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_var1, IntPtr native_var2, IntPtr native_var3, bool var4)
		{
			// DoNotTransfer leaves each incoming reference owned by the Java caller, so no handle
			// here is freed.
			global::Com.Umeng.QQ.Tencent.AuthAgent __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.QQ.Tencent.AuthAgent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.App.Activity? var1 = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_var1, JniHandleOwnership.DoNotTransfer);
			string? var2 = JNIEnv.GetString (native_var2, JniHandleOwnership.DoNotTransfer);
			global::Com.Umeng.QQ.Tencent.IUiListener? var3 = global::Java.Lang.Object.GetObject<global::Com.Umeng.QQ.Tencent.IUiListener> (native_var3, JniHandleOwnership.DoNotTransfer);
			// A virtual call, so a managed subclass override of DoLogin is what Java reaches.
			int __ret = __this.DoLogin (var1, var2, var3, var4);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.qq.tencent']/class[@name='AuthAgent']/method[@name='doLogin' and count(parameter)=4 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.umeng.qq.tencent.IUiListener'] and parameter[4][@type='boolean']]"
		[Register ("doLogin", "(Landroid/app/Activity;Ljava/lang/String;Lcom/umeng/qq/tencent/IUiListener;Z)I", "GetDoLogin_Landroid_app_Activity_Ljava_lang_String_Lcom_umeng_qq_tencent_IUiListener_ZHandler")]
		public virtual unsafe int DoLogin (global::Android.App.Activity? var1, string? var2, global::Com.Umeng.QQ.Tencent.IUiListener? var3, bool var4)
		{
			// NewString makes a local reference to a Java string, which the finally block deletes
			// even if the call throws.
			IntPtr native_var2 = JNIEnv.NewString (var2);
			try {
				var __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (var1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) var1).Handle);
				__args [1] = new JniArgumentValue (native_var2);
				__args [2] = new JniArgumentValue (var3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) var3).Handle);
				__args [3] = new JniArgumentValue (var4);
				// The key joins the method name and JNI signature, and the virtual lookup lets a
				// Java-side override run.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("doLogin.(Landroid/app/Activity;Ljava/lang/String;Lcom/umeng/qq/tencent/IUiListener;Z)I", this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_var2);
				// Both objects stay reachable until the call returns, so their handles stay valid
				// during it.
				GC.KeepAlive (var1);
				GC.KeepAlive (var3);
			}
		}

	}
}
