/*
 * Exposes a Java handler base class to managed code: each managed property and method forwards
 * through JNI to the Java field or method named in its Register attribute, with the shared
 * _members table looking up and caching the IDs. Calls from Java into managed overrides go the
 * other way, through static n_* callbacks that the Get*Handler methods create lazily and that turn
 * raw handles back into managed peers. A managed object either wraps an existing Java handle
 * through the protected constructor, or creates its own Java peer through the public one. The
 * internal invoker class stands in for Java instances that have no managed subclass, and
 * implements Share by calling the Java method directly.
 */
using System;
using Com.Umeng.QQ.Tencent;
using Android.Runtime;
using Android.OS;
using Android.App;
using Java.Interop;

namespace Com.Umeng.QQ.Handler
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.umeng.qq.handler']/class[@name='UmengQBaseHandler']"
	[global::Android.Runtime.Register ("com/umeng/qq/handler/UmengQBaseHandler", DoNotGenerateAcw=true)]
	public abstract class UmengQBaseHandler : global::Com.Umeng.Socialize.Handler.UMSSOHandler {

		/// <summary>
		/// Hides the base class's table with one keyed to this Java class, so every field and
		/// method lookup below resolves against this class and not the parent.
		/// </summary>
		internal new static readonly JniPeerMembers _members = new XAPeerMembers ("com/umeng/qq/handler/UmengQBaseHandler", typeof (UmengQBaseHandler));

		/// <summary>
		/// Returns the JNI class handle held by _members; the handle is borrowed, so callers must
		/// not delete it.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the Java class and managed type this wrapper was
		/// built for, so the binding runtime can compare them against an instance's actual runtime
		/// type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes over the given
		/// reference or only borrows it.
		/// </summary>
		protected UmengQBaseHandler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.umeng.qq.handler']/class[@name='UmengQBaseHandler']/constructor[@name='UmengQBaseHandler' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe UmengQBaseHandler () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the Java peer already exists, for example when Java created
			// the object and activated this managed side, so creating a second Java instance must
			// be skipped.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// The three steps must run in this order: StartCreateInstance allocates a Java object
			// for the runtime type (a managed subclass gets its own Java type), SetHandle takes
			// ownership of the returned local reference, and FinishCreateInstance then runs the
			// Java no-argument constructor on that object.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.umeng.qq.handler']/class[@name='UmengQBaseHandler']/field[@name='mProgressDialog']"
		[Register ("mProgressDialog")]
		protected Android.App.ProgressDialog MProgressDialog {
			get {
				// The returned local reference is handed over with TransferLocalRef, so the
				// wrapper owns it and no explicit delete is needed here.
				var __ret = _members.InstanceFields.GetObjectValue ("mProgressDialog.Landroid/app/ProgressDialog;", this);
				return global::Java.Lang.Object.GetObject<Android.App.ProgressDialog> (__ret.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// A null value yields a zero handle, which stores a Java null into the field.
				var native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mProgressDialog.Landroid/app/ProgressDialog;", this, new JniObjectReference (native_value));
				} finally {
					// Runs even if SetValue throws, so the temporary local reference never piles
					// up in the JNI local reference table.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.umeng.qq.handler']/class[@name='UmengQBaseHandler']/field[@name='mShareListener']"
		[Register ("mShareListener")]
		protected Com.Umeng.Socialize.IUMShareListener MShareListener {
			get {
				var __ret = _members.InstanceFields.GetObjectValue ("mShareListener.Lcom/umeng/socialize/UMShareListener;", this);
				return global::Java.Lang.Object.GetObject<Com.Umeng.Socialize.IUMShareListener> (__ret.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mShareListener.Lcom/umeng/socialize/UMShareListener;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.umeng.qq.handler']/class[@name='UmengQBaseHandler']/field[@name='mTencent']"
		[Register ("mTencent")]
		protected Com.Umeng.QQ.Tencent.Tencent MTencent {
			get {
				var __ret = _members.InstanceFields.GetObjectValue ("mTencent.Lcom/umeng/qq/tencent/Tencent;", this);
				return global::Java.Lang.Object.GetObject<Com.Umeng.QQ.Tencent.Tencent> (__ret.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mTencent.Lcom/umeng/qq/tencent/Tencent;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		/// <summary>
		/// Cached so that only one delegate is created per process; Java reaches it when a managed
		/// subclass overrides Version.
		/// </summary>
		static Delegate cb_getVersion;
#pragma warning disable 0169
		static Delegate GetGetVersionHandler ()
		{
			if (cb_getVersion == null)
				cb_getVersion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetVersion);
			return cb_getVersion;
		}

		static IntPtr n_GetVersion (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because Java still owns native__this; the managed peer only borrows it
			// for this call.
			global::Com.Umeng.QQ.Handler.UmengQBaseHandler __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.QQ.Handler.UmengQBaseHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed string into a new Java string local reference that is returned
			// to the Java caller.
			return JNIEnv.NewString (__this.Version);
		}
#pragma warning restore 0169

		public override unsafe string Version {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.qq.handler']/class[@name='UmengQBaseHandler']/method[@name='getVersion' and count(parameter)=0]"
			[Register ("getVersion", "()Ljava/lang/String;", "GetGetVersionHandler")]
			get {
				// Calls the Java getVersion through the cached method ID and converts the
				// resulting Java string to managed, releasing the local reference.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getVersion.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		static Delegate cb_parseOauthData_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetParseOauthData_Ljava_lang_Object_Handler ()
		{
			if (cb_parseOauthData_Ljava_lang_Object_ == null)
				cb_parseOauthData_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ParseOauthData_Ljava_lang_Object_);
			return cb_parseOauthData_Ljava_lang_Object_;
		}

		static IntPtr n_ParseOauthData_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_response)
		{
			global::Com.Umeng.QQ.Handler.UmengQBaseHandler __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.QQ.Handler.UmengQBaseHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both handles are borrowed from the Java caller, so neither wrapper may delete them.
			global::Java.Lang.Object response = global::Java.Lang.Object.GetObject<Java.Lang.Object> (native_response, JniHandleOwnership.DoNotTransfer);
			// The returned Bundle becomes a new local reference that the Java caller receives; a
			// null Bundle yields a zero handle.
			return JNIEnv.ToLocalJniHandle (__this.ParseOauthData (response));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.qq.handler']/class[@name='UmengQBaseHandler']/method[@name='parseOauthData' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("parseOauthData", "(Ljava/lang/Object;)Landroid/os/Bundle;", "GetParseOauthData_Ljava_lang_Object_Handler")]
		protected virtual unsafe global::Android.OS.Bundle ParseOauthData (global::Java.Lang.Object response)
		{
			const string __id = "parseOauthData.(Ljava/lang/Object;)Landroid/os/Bundle;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null response is passed as a zero handle, which Java receives as null.
			__args [0] = new JniArgumentValue (response == null ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
			// The Bundle local reference is owned by the returned wrapper; a Java null result
			// comes back as null.
			return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.umeng.qq.handler']/class[@name='UmengQBaseHandler']/field[@name='FIGUREURL_QQ_2']"
		[Register ("FIGUREURL_QQ_2")]
		protected const string FigureurlQq2 = (string) "figureurl_qq_2";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.umeng.qq.handler']/class[@name='UmengQBaseHandler']/field[@name='IS_YELLOW_VIP']"
		[Register ("IS_YELLOW_VIP")]
		protected const string IsYellowVip = (string) "is_yellow_vip";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.umeng.qq.handler']/class[@name='UmengQBaseHandler']/field[@name='IS_YELLOW_YEAR_VIP']"
		[Register ("IS_YELLOW_YEAR_VIP")]
		protected const string IsYellowYearVip = (string) "is_yellow_year_vip";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.umeng.qq.handler']/class[@name='UmengQBaseHandler']/field[@name='LEVEL']"
		[Register ("LEVEL")]
		protected const string Level = (string) "level";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.umeng.qq.handler']/class[@name='UmengQBaseHandler']/field[@name='MSG']"
		[Register ("MSG")]
		protected const string Msg = (string) "msg";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.umeng.qq.handler']/class[@name='UmengQBaseHandler']/field[@name='NICKNAME']"
		[Register ("NICKNAME")]
		protected const string Nickname = (string) "nickname";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.umeng.qq.handler']/class[@name='UmengQBaseHandler']/field[@name='RET']"
		[Register ("RET")]
		protected const string Ret = (string) "ret";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.umeng.qq.handler']/class[@name='UmengQBaseHandler']/field[@name='VIP']"
		[Register ("VIP")]
		protected const string Vip = (string) "vip";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.umeng.qq.handler']/class[@name='UmengQBaseHandler']/field[@name='YELLOW_VIP_LEVEL']"
		[Register ("YELLOW_VIP_LEVEL")]
		protected const string YellowVipLevel = (string) "yellow_vip_level";
	}

	/// <summary>
	/// Concrete type for wrapping Java objects whose declared type is this abstract class, so the
	/// runtime always has something it can instantiate.
	/// </summary>
	[global::Android.Runtime.Register ("com/umeng/qq/handler/UmengQBaseHandler", DoNotGenerateAcw=true)]
	internal class UmengQBaseHandlerInvoker : UmengQBaseHandler {

		/// <summary>
		/// Keyed to the invoker type so that method calls use this type's own IDs.
		/// </summary>
		internal new static readonly JniPeerMembers _members = new XAPeerMembers ("com/umeng/qq/handler/UmengQBaseHandler", typeof (UmengQBaseHandlerInvoker));

		public UmengQBaseHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.qq.handler']/class[@name='UmengQBaseHandler']/method[@name='share' and count(parameter)=2 and parameter[1][@type='com.umeng.socialize.ShareContent'] and parameter[2][@type='com.umeng.socialize.UMShareListener']]"
		[Register ("share", "(Lcom/umeng/socialize/ShareContent;Lcom/umeng/socialize/UMShareListener;)Z", "GetShare_Lcom_umeng_socialize_ShareContent_Lcom_umeng_socialize_UMShareListener_Handler")]
		public override unsafe bool Share (global::Com.Umeng.Socialize.ShareContent p0, global::Com.Umeng.Socialize.IUMShareListener p1)
		{
			const string __id = "share.(Lcom/umeng/socialize/ShareContent;Lcom/umeng/socialize/UMShareListener;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// Null arguments become zero handles, which Java sees as null.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// Dispatches to whatever Java implementation the object actually has, since the
			// managed side has none of its own.
			var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
			// Keeps both managed wrappers reachable until the JNI call returns, so their handles
			// cannot be released while Java is still using them.
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
			return __rm;
		}

	}
}
