/*
 * Gives managed code the Java class DplusCacheApi: its static members, and instance methods that
 * managed subclasses can override. A managed call passes its arguments as JNI values and calls the
 * Java method through _members by its signature id. A Java call to an overridden method goes the
 * other way. The Register attribute names a Get…Handler method, which builds and caches a delegate
 * to the matching static n_ method. That method turns the raw handles back into managed objects
 * and calls the virtual method. Instances come from the static Instance property; the only
 * constructor shown is the protected handle-wrapping one.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Umeng.Socialize.Net.Dplus.Cache
{
	/// <summary>
	/// No Java wrapper class is produced for this type; it binds straight to the existing Java
	/// class.
	/// </summary>
	[global::Android.Runtime.Register ("com/umeng/socialize/net/dplus/cache/DplusCacheApi", DoNotGenerateAcw=true)]
	public class DplusCacheApi : global::Java.Lang.Object {

		/// <summary>
		/// Shared lookup for the Java class and method IDs, keyed by the "name.signature" strings
		/// in each method; every static and instance call below relies on those strings matching
		/// Java exactly.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/umeng/socialize/net/dplus/cache/DplusCacheApi", typeof (DplusCacheApi));

		/// <summary>
		/// JNI handle of the Java class, hiding the inherited member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this lets the virtual-call helpers tell whether the runtime
		/// type is DplusCacheApi itself or a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this to wrap a Java reference it already holds, for example the object
		/// returned by Instance.
		/// </summary>
		protected DplusCacheApi (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Calls the static Java getInstance method and wraps the result; GetObject reuses an
		/// existing managed peer for that Java object when there is one, and a null Java result
		/// gives null.
		/// </summary>
		public static unsafe global::Com.Umeng.Socialize.Net.Dplus.Cache.DplusCacheApi? Instance {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.net.dplus.cache']/class[@name='DplusCacheApi']/method[@name='getInstance' and count(parameter)=0]"
			[Register ("getInstance", "()Lcom/umeng/socialize/net/dplus/cache/DplusCacheApi;", "")]
			get {
				const string __id = "getInstance.()Lcom/umeng/socialize/net/dplus/cache/DplusCacheApi;";
			
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// TransferLocalRef hands the returned local reference to the wrapper, which
				// releases it, so the caller owes no cleanup.
				return global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Net.Dplus.Cache.DplusCacheApi> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.net.dplus.cache']/class[@name='DplusCacheApi']/method[@name='checkFile' and count(parameter)=0]"
		[Register ("checkFile", "()D", "")]
		public static unsafe double CheckFile ()
		{
			// The Java double is returned unchanged; there is no argument array because the
			// signature takes no parameters.
			const string __id = "checkFile.()D";
		
			var __rm = _members.StaticMethods.InvokeDoubleMethod (__id, null);
			return __rm;
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of closeDBConnection; it stays null until the
		/// runtime first asks for it.
		/// </summary>
		static Delegate? cb_closeDBConnection_Landroid_content_Context_;
#pragma warning disable 0169
#pragma warning restore 0169
		/// <summary>
		/// The Register attribute on CloseDBConnection names this method as its connector. The
		/// runtime calls it when a managed subclass that overrides CloseDBConnection has its native
		/// methods registered.
		/// </summary>
		static Delegate GetCloseDBConnection_Landroid_content_Context_Handler ()
		{
			// The delegate is built at most once per field; CreateDelegate wraps the static method
			// so a managed exception is dealt with before control goes back into Java.
			if (cb_closeDBConnection_Landroid_content_Context_ == null)
				cb_closeDBConnection_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_CloseDBConnection_Landroid_content_Context_);
			return cb_closeDBConnection_Landroid_content_Context_;
		}

		/// <summary>
		/// Entry point for Java: jnienv and native__this identify the caller and its object, and
		/// native_p0 is the Context argument. DoNotTransfer is used because these references belong
		/// to the Java caller.
		/// </summary>
		static void n_CloseDBConnection_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Net.Dplus.Cache.DplusCacheApi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var __p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// The call is virtual, so a managed subclass's override receives it.
			__this.CloseDBConnection (__p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.net.dplus.cache']/class[@name='DplusCacheApi']/method[@name='closeDBConnection' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("closeDBConnection", "(Landroid/content/Context;)V", "GetCloseDBConnection_Landroid_content_Context_Handler")]
		public virtual unsafe void CloseDBConnection (global::Android.Content.Context? p0)
		{
			// The id must match the Java name and signature in the Register attribute above.
			const string __id = "closeDBConnection.(Landroid/content/Context;)V";

			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// When the runtime type is a managed subclass, the Java method is invoked
			// non-virtually. A base call from an override therefore reaches the Java code instead
			// of looping back into the same override.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (p0);
		}

		/// <summary>
		/// DeleteAll repeats the same three-part pattern as CloseDBConnection: cached delegate,
		/// connector method and static entry point.
		/// </summary>
		static Delegate? cb_deleteAll_Landroid_content_Context_;
#pragma warning disable 0169
#pragma warning restore 0169
		static Delegate GetDeleteAll_Landroid_content_Context_Handler ()
		{
			if (cb_deleteAll_Landroid_content_Context_ == null)
				cb_deleteAll_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DeleteAll_Landroid_content_Context_);
			return cb_deleteAll_Landroid_content_Context_;
		}

		static void n_DeleteAll_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Context comes from Java without ownership transfer; the `!` only silences the
			// nullable warning, and a zero handle still yields null.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Net.Dplus.Cache.DplusCacheApi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var __p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.DeleteAll (__p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.net.dplus.cache']/class[@name='DplusCacheApi']/method[@name='deleteAll' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("deleteAll", "(Landroid/content/Context;)V", "GetDeleteAll_Landroid_content_Context_Handler")]
		public virtual unsafe void DeleteAll (global::Android.Content.Context? p0)
		{
			const string __id = "deleteAll.(Landroid/content/Context;)V";

			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Same dispatch rule as CloseDBConnection: virtual for a plain instance, non-virtual
			// when called on a managed subclass.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (p0);
		}

		/// <summary>
		/// Delegate cache for deleteAllAsnc, filled on the first request from its connector.
		/// </summary>
		static Delegate? cb_deleteAllAsnc_Landroid_content_Context_;
#pragma warning disable 0169
#pragma warning restore 0169
		static Delegate GetDeleteAllAsnc_Landroid_content_Context_Handler ()
		{
			if (cb_deleteAllAsnc_Landroid_content_Context_ == null)
				cb_deleteAllAsnc_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DeleteAllAsnc_Landroid_content_Context_);
			return cb_deleteAllAsnc_Landroid_content_Context_;
		}

		static void n_DeleteAllAsnc_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Net.Dplus.Cache.DplusCacheApi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var __p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// The virtual call lets an override in a managed subclass handle the Java request.
			__this.DeleteAllAsnc (__p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.net.dplus.cache']/class[@name='DplusCacheApi']/method[@name='deleteAllAsnc' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("deleteAllAsnc", "(Landroid/content/Context;)V", "GetDeleteAllAsnc_Landroid_content_Context_Handler")]
		public virtual unsafe void DeleteAllAsnc (global::Android.Content.Context? p0)
		{
			const string __id = "deleteAllAsnc.(Landroid/content/Context;)V";

			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (p0);
		}

		/// <summary>
		/// Delegate cache for deleteFile, which takes a Context. It is distinct from
		/// DplueCache.DeleteFile, which takes a File.
		/// </summary>
		static Delegate? cb_deleteFile_Landroid_content_Context_;
#pragma warning disable 0169
#pragma warning restore 0169
		static Delegate GetDeleteFile_Landroid_content_Context_Handler ()
		{
			if (cb_deleteFile_Landroid_content_Context_ == null)
				cb_deleteFile_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DeleteFile_Landroid_content_Context_);
			return cb_deleteFile_Landroid_content_Context_;
		}

		static void n_DeleteFile_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Net.Dplus.Cache.DplusCacheApi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var __p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// Passes the converted Context on to the virtual DeleteFile.
			__this.DeleteFile (__p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.net.dplus.cache']/class[@name='DplusCacheApi']/method[@name='deleteFile' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("deleteFile", "(Landroid/content/Context;)V", "GetDeleteFile_Landroid_content_Context_Handler")]
		public virtual unsafe void DeleteFile (global::Android.Content.Context? p0)
		{
			const string __id = "deleteFile.(Landroid/content/Context;)V";

			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (p0);
		}

		/// <summary>
		/// Delegate cache for deleteFileAsnc, built lazily like the others.
		/// </summary>
		static Delegate? cb_deleteFileAsnc_Landroid_content_Context_;
#pragma warning disable 0169
#pragma warning restore 0169
		static Delegate GetDeleteFileAsnc_Landroid_content_Context_Handler ()
		{
			if (cb_deleteFileAsnc_Landroid_content_Context_ == null)
				cb_deleteFileAsnc_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DeleteFileAsnc_Landroid_content_Context_);
			return cb_deleteFileAsnc_Landroid_content_Context_;
		}

		static void n_DeleteFileAsnc_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Net.Dplus.Cache.DplusCacheApi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var __p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.DeleteFileAsnc (__p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.net.dplus.cache']/class[@name='DplusCacheApi']/method[@name='deleteFileAsnc' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("deleteFileAsnc", "(Landroid/content/Context;)V", "GetDeleteFileAsnc_Landroid_content_Context_Handler")]
		public virtual unsafe void DeleteFileAsnc (global::Android.Content.Context? p0)
		{
			const string __id = "deleteFileAsnc.(Landroid/content/Context;)V";

			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The Context reference is passed by handle only; the KeepAlive that follows keeps the
			// wrapper alive until Java returns.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (p0);
		}

		/// <summary>
		/// The delegate type for readFile takes the int argument as a plain int, alongside the two
		/// handles.
		/// </summary>
		static Delegate? cb_readFile_Landroid_content_Context_ILcom_umeng_socialize_net_dplus_cache_DplusCacheListener_;
#pragma warning disable 0169
#pragma warning restore 0169
		static Delegate GetReadFile_Landroid_content_Context_ILcom_umeng_socialize_net_dplus_cache_DplusCacheListener_Handler ()
		{
			if (cb_readFile_Landroid_content_Context_ILcom_umeng_socialize_net_dplus_cache_DplusCacheListener_ == null)
				cb_readFile_Landroid_content_Context_ILcom_umeng_socialize_net_dplus_cache_DplusCacheListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_ReadFile_Landroid_content_Context_ILcom_umeng_socialize_net_dplus_cache_DplusCacheListener_);
			return cb_readFile_Landroid_content_Context_ILcom_umeng_socialize_net_dplus_cache_DplusCacheListener_;
		}

		static void n_ReadFile_Landroid_content_Context_ILcom_umeng_socialize_net_dplus_cache_DplusCacheListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Net.Dplus.Cache.DplusCacheApi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var __p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// Unlike the Context, the listener has no `!`, so a null listener from Java is passed
			// on as null.
			var __p2 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Net.Dplus.Cache.IDplusCacheListener> (native_p2, JniHandleOwnership.DoNotTransfer);
			// p1 needs no conversion, since a Java int maps directly onto a managed int.
			__this.ReadFile (__p0, p1, __p2);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.net.dplus.cache']/class[@name='DplusCacheApi']/method[@name='readFile' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int'] and parameter[3][@type='com.umeng.socialize.net.dplus.cache.DplusCacheListener']]"
		[Register ("readFile", "(Landroid/content/Context;ILcom/umeng/socialize/net/dplus/cache/DplusCacheListener;)V", "GetReadFile_Landroid_content_Context_ILcom_umeng_socialize_net_dplus_cache_DplusCacheListener_Handler")]
		public virtual unsafe void ReadFile (global::Android.Content.Context? p0, int p1, global::Com.Umeng.Socialize.Net.Dplus.Cache.IDplusCacheListener? p2)
		{
			const string __id = "readFile.(Landroid/content/Context;ILcom/umeng/socialize/net/dplus/cache/DplusCacheListener;)V";

			var __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The int is stored by value, so it has no handle and needs no KeepAlive.
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (p0);
			// Only the two object arguments are kept alive, since they are the only ones backed by
			// Java references.
			GC.KeepAlive (p2);
		}

		/// <summary>
		/// Delegate cache for readFileAsnc; this one is a Func because the Java method returns an
		/// object.
		/// </summary>
		static Delegate? cb_readFileAsnc_Landroid_content_Context_I;
#pragma warning disable 0169
#pragma warning restore 0169
		static Delegate GetReadFileAsnc_Landroid_content_Context_IHandler ()
		{
			if (cb_readFileAsnc_Landroid_content_Context_I == null)
				cb_readFileAsnc_Landroid_content_Context_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_ReadFileAsnc_Landroid_content_Context_I);
			return cb_readFileAsnc_Landroid_content_Context_I;
		}

		static IntPtr n_ReadFileAsnc_Landroid_content_Context_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Net.Dplus.Cache.DplusCacheApi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var __p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle gives Java a fresh local reference to the returned JSONObject, or
			// zero if the override returns null.
			return JNIEnv.ToLocalJniHandle (__this.ReadFileAsnc (__p0, p1));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.net.dplus.cache']/class[@name='DplusCacheApi']/method[@name='readFileAsnc' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int']]"
		[Register ("readFileAsnc", "(Landroid/content/Context;I)Lorg/json/JSONObject;", "GetReadFileAsnc_Landroid_content_Context_IHandler")]
		public virtual unsafe global::Org.Json.JSONObject? ReadFileAsnc (global::Android.Content.Context? p0, int p1)
		{
			const string __id = "readFileAsnc.(Landroid/content/Context;I)Lorg/json/JSONObject;";

			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			// Virtual object call with the same subclass rule as the void methods; the result
			// arrives as a JNI reference.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The wrapper takes over the returned local reference; a null result gives null.
			var __rsval = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// KeepAlive comes after the result is wrapped, so p0 lives until the whole call is
			// finished.
			GC.KeepAlive (p0);
			return __rsval;
		}

		/// <summary>
		/// Delegate cache for saveFile; its signature carries Context, JSONObject, int and
		/// listener.
		/// </summary>
		static Delegate? cb_saveFile_Landroid_content_Context_Lorg_json_JSONObject_ILcom_umeng_socialize_net_dplus_cache_DplusCacheListener_;
#pragma warning disable 0169
#pragma warning restore 0169
		static Delegate GetSaveFile_Landroid_content_Context_Lorg_json_JSONObject_ILcom_umeng_socialize_net_dplus_cache_DplusCacheListener_Handler ()
		{
			if (cb_saveFile_Landroid_content_Context_Lorg_json_JSONObject_ILcom_umeng_socialize_net_dplus_cache_DplusCacheListener_ == null)
				cb_saveFile_Landroid_content_Context_Lorg_json_JSONObject_ILcom_umeng_socialize_net_dplus_cache_DplusCacheListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr>) n_SaveFile_Landroid_content_Context_Lorg_json_JSONObject_ILcom_umeng_socialize_net_dplus_cache_DplusCacheListener_);
			return cb_saveFile_Landroid_content_Context_Lorg_json_JSONObject_ILcom_umeng_socialize_net_dplus_cache_DplusCacheListener_;
		}

		static void n_SaveFile_Landroid_content_Context_Lorg_json_JSONObject_ILcom_umeng_socialize_net_dplus_cache_DplusCacheListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2, IntPtr native_p3)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Net.Dplus.Cache.DplusCacheApi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var __p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// The JSONObject is marked non-null with `!`, but that only affects the compiler; a
			// zero handle from Java still arrives as null.
			var __p1 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			// The listener may be null, matching the nullable listener parameter of SaveFile.
			var __p3 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Net.Dplus.Cache.IDplusCacheListener> (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.SaveFile (__p0, __p1, p2, __p3);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.net.dplus.cache']/class[@name='DplusCacheApi']/method[@name='saveFile' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='org.json.JSONObject'] and parameter[3][@type='int'] and parameter[4][@type='com.umeng.socialize.net.dplus.cache.DplusCacheListener']]"
		[Register ("saveFile", "(Landroid/content/Context;Lorg/json/JSONObject;ILcom/umeng/socialize/net/dplus/cache/DplusCacheListener;)V", "GetSaveFile_Landroid_content_Context_Lorg_json_JSONObject_ILcom_umeng_socialize_net_dplus_cache_DplusCacheListener_Handler")]
		public virtual unsafe void SaveFile (global::Android.Content.Context? p0, global::Org.Json.JSONObject? p1, int p2, global::Com.Umeng.Socialize.Net.Dplus.Cache.IDplusCacheListener? p3)
		{
			const string __id = "saveFile.(Landroid/content/Context;Lorg/json/JSONObject;ILcom/umeng/socialize/net/dplus/cache/DplusCacheListener;)V";

			var __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// Third argument is the int, passed by value between the JSONObject and the listener.
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
			// Void virtual call; when this runs on a managed subclass, Java is entered
			// non-virtually as in the other instance methods.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Each reference argument is kept alive until Java returns; the int needs no such
			// guard.
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
			GC.KeepAlive (p3);
		}

	}
}
