/*
 * Exposes the Java class com/umeng/qq/tencent/Info to managed code. The class has no public
 * constructor, so instances come from the static Get(string, Context), which calls the Java static
 * get and wraps its result, or from Java handing an object over. On an instance, QqToken reads
 * through Java getQqToken and A(Activity, string, IUiListener) forwards to Java a and returns its
 * int. Both are virtual, and Java reaches managed overrides through the cached delegates and n_
 * methods beside them.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Umeng.QQ.Tencent
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.umeng.qq.tencent']/class[@name='Info']"
	[Register("com/umeng/qq/tencent/Info", DoNotGenerateAcw = true)]
	public class Info : global::Java.Lang.Object
	{
		/// <summary>
		/// JNI class handle from _members, hiding the base member so this class's reference is
		/// returned.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType both come from _members, so the base class sees one
		/// consistent Java class and managed type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// All lookups below resolve through this table by "name.JNI-signature" strings, and a
		/// mismatch with the Java class surfaces only when that member is first used.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/umeng/qq/tencent/Info", typeof (Info));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// Only wraps existing Java objects; the runtime calls it when an Info reference first
		/// reaches managed code.
		/// </summary>
		protected Info (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		static Delegate cb_getQqToken;
#pragma warning disable 0169
		static Delegate GetGetQqTokenHandler ()
		{
			// Created once and reused, so the delegate for getQqToken stays reachable while Java
			// may call it.
			if (cb_getQqToken == null)
				cb_getQqToken = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetQqToken);
			return cb_getQqToken;
		}

		static IntPtr n_GetQqToken (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Umeng.QQ.Tencent.Info __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.QQ.Tencent.Info> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The token is returned to Java as a new local reference, and a null token becomes a
			// zero handle.
			return JNIEnv.ToLocalJniHandle (__this.QqToken);
		}
#pragma warning restore 0169

		public virtual unsafe global::Com.Umeng.QQ.Tencent.QQToken QqToken {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.qq.tencent']/class[@name='Info']/method[@name='getQqToken' and count(parameter)=0]"
			[Register ("getQqToken", "()Lcom/umeng/qq/tencent/QQToken;", "GetGetQqTokenHandler")]
			get {
				const string __id = "getQqToken.()Lcom/umeng/qq/tencent/QQToken;";
				// Virtual dispatch for the bound type; for a managed subclass the runtime calls
				// this class's getQqToken non-virtually, so a base call from an override does not
				// recurse.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Umeng.QQ.Tencent.QQToken> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_a_Landroid_app_Activity_Ljava_lang_String_Lcom_umeng_qq_tencent_IUiListener_;
#pragma warning disable 0169
		static Delegate GetA_Landroid_app_Activity_Ljava_lang_String_Lcom_umeng_qq_tencent_IUiListener_Handler ()
		{
			if (cb_a_Landroid_app_Activity_Ljava_lang_String_Lcom_umeng_qq_tencent_IUiListener_ == null)
				cb_a_Landroid_app_Activity_Ljava_lang_String_Lcom_umeng_qq_tencent_IUiListener_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, int>) n_A_Landroid_app_Activity_Ljava_lang_String_Lcom_umeng_qq_tencent_IUiListener_);
			return cb_a_Landroid_app_Activity_Ljava_lang_String_Lcom_umeng_qq_tencent_IUiListener_;
		}

		static int n_A_Landroid_app_Activity_Ljava_lang_String_Lcom_umeng_qq_tencent_IUiListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_activity, IntPtr native_value, IntPtr native_listener)
		{
			global::Com.Umeng.QQ.Tencent.Info __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.QQ.Tencent.Info> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.App.Activity activity = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_activity, JniHandleOwnership.DoNotTransfer);
			string value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			// The listener arrives typed as an interface, and GetObject returns the managed
			// wrapper for whatever Java object implements it, without taking its reference.
			global::Com.Umeng.QQ.Tencent.IUiListener listener = global::Java.Lang.Object.GetObject<global::Com.Umeng.QQ.Tencent.IUiListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			// The override's int goes straight back to Java as the method's result.
			int __ret = __this.A (activity, value, listener);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.qq.tencent']/class[@name='Info']/method[@name='a' and count(parameter)=3 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.umeng.qq.tencent.IUiListener']]"
		[Register ("a", "(Landroid/app/Activity;Ljava/lang/String;Lcom/umeng/qq/tencent/IUiListener;)I", "GetA_Landroid_app_Activity_Ljava_lang_String_Lcom_umeng_qq_tencent_IUiListener_Handler")]
		public virtual unsafe int A (global::Android.App.Activity activity, string value, global::Com.Umeng.QQ.Tencent.IUiListener listener)
		{
			const string __id = "a.(Landroid/app/Activity;Ljava/lang/String;Lcom/umeng/qq/tencent/IUiListener;)I";
			// A null value string is passed to Java as a null reference.
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
				__args [1] = new JniArgumentValue (native_value);
				__args [2] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				// Deleting the string reference and keeping the wrappers alive share one finally
				// block, so both happen whether the Java call returns or throws.
				JNIEnv.DeleteLocalRef (native_value);
				GC.KeepAlive (activity);
				GC.KeepAlive (listener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.qq.tencent']/class[@name='Info']/method[@name='get' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='android.content.Context']]"
		[Register ("get", "(Ljava/lang/String;Landroid/content/Context;)Lcom/umeng/qq/tencent/Info;", "")]
		public static unsafe global::Com.Umeng.QQ.Tencent.Info Get (string value, global::Android.Content.Context context)
		{
			// The string local reference is owned here and deleted in the finally block below.
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_value);
				__args [1] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// A static call needs no instance, so it goes through StaticMethods with the id
				// inline.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("get.(Ljava/lang/String;Landroid/content/Context;)Lcom/umeng/qq/tencent/Info;", __args);
				// The wrapper takes over the returned local reference, and a Java null return
				// yields null.
				return global::Java.Lang.Object.GetObject<global::Com.Umeng.QQ.Tencent.Info> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
				GC.KeepAlive (context);
			}
		}
	}
}
