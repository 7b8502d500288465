/*
 * Lets managed code call a Java object that implements the BreakpointStore interface through JNI,
 * and supplies the static callbacks through which Java can call a managed implementation of the
 * same interface. The constructor first checks that the handle implements the interface, then
 * keeps a global reference to the object's concrete class in class_ref. Each outgoing member looks
 * up its JNI method ID against class_ref on first use and caches it per instance. It then packs
 * its arguments into a stack-allocated JValue array and converts the returned handle or primitive.
 * Each n_ callback finds the managed peer for native__this, forwards to the matching interface
 * member and turns object or string results back into JNI handles. Each Get...Handler method
 * builds its callback delegate once and reuses it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fennenor.Okdownload.Core.Breakpoint {
	/// <summary>
	/// Maps this class to the Java interface name. DoNotGenerateAcw=true means no Java callable
	/// wrapper is produced, because the class only wraps Java objects that already exist.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/fennenor/okdownload/core/breakpoint/BreakpointStore", DoNotGenerateAcw=true)]
	internal class IBreakpointStoreInvoker : global::Java.Lang.Object, global::Com.Fennenor.Okdownload.Core.Breakpoint.IBreakpointStore {
		/// <summary>
		/// Holds JNI type information for the interface name, tied to this managed type;
		/// java_class_ref, JniPeerMembers and ThresholdType all read from it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/fennenor/okdownload/core/breakpoint/BreakpointStore", typeof (IBreakpointStoreInvoker));
		/// <summary>
		/// Global reference to the wrapped instance's concrete Java class, not the interface. Every
		/// method ID below is looked up against it. It is set only in the constructor and zeroed in
		/// Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// The interface's class reference, used here only by Validate for the instance-of check.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Gives the binding runtime the concrete class of this instance, so calls routed through
		/// the base class resolve against the object's actual Java type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Returns the managed peer for handle. transfer says whether the reference is taken over
		/// or stays owned by the caller.
		/// </summary>
		public static global::Com.Fennenor.Okdownload.Core.Breakpoint.IBreakpointStore GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.IBreakpointStore> (handle, transfer);
		}

		/// <summary>
		/// Runs as the base constructor's argument, so a handle whose object does not implement the
		/// interface fails with InvalidCastException before any wrapper state exists. The message
		/// names the object's actual Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.fennenor.okdownload.core.breakpoint.BreakpointStore"));
			return handle;
		}

		/// <summary>
		/// Frees the class reference and zeroes the field before the base dispose, so a second
		/// Dispose does not delete the same global reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs first through the base call, so Handle is already checked when the body
		/// reads it.
		/// </summary>
		public IBreakpointStoreInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which lasts only for the current JNI
			// frame. It is promoted to a global reference so it can be kept in class_ref, and the
			// local one is deleted at once so it does not use up a local reference slot.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached callback delegate, shared by all instances and created on first request.
		/// </summary>
		static Delegate cb_isOnlyMemoryCache;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate for n_IsOnlyMemoryCache only on the first call and returns the same
		/// instance afterwards.
		/// </summary>
		static Delegate GetIsOnlyMemoryCacheHandler ()
		{
			if (cb_isOnlyMemoryCache == null)
				cb_isOnlyMemoryCache = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsOnlyMemoryCache);
			return cb_isOnlyMemoryCache;
		}

		/// <summary>
		/// Java calls this when it reads the property on a managed implementation. The Java
		/// reference is borrowed (DoNotTransfer), so the managed peer is looked up without taking
		/// ownership of it.
		/// </summary>
		static bool n_IsOnlyMemoryCache (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Fennenor.Okdownload.Core.Breakpoint.IBreakpointStore __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.IBreakpointStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsOnlyMemoryCache;
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID cache; IntPtr.Zero means it has not been looked up yet.
		/// </summary>
		IntPtr id_isOnlyMemoryCache;
		public bool IsOnlyMemoryCache {
			get {
				// "()Z" is a method with no arguments that returns a boolean, which is why
				// CallBooleanMethod is used with no argument array.
				if (id_isOnlyMemoryCache == IntPtr.Zero)
					id_isOnlyMemoryCache = JNIEnv.GetMethodID (class_ref, "isOnlyMemoryCache", "()Z");
				return JNIEnv.CallBooleanMethod  (Handle, id_isOnlyMemoryCache);
			}
		}

		static Delegate cb_createAndInsert_Lcom_fennenor_okdownload_DownloadTask_;
#pragma warning disable 0169
		static Delegate GetCreateAndInsert_Lcom_fennenor_okdownload_DownloadTask_Handler ()
		{
			if (cb_createAndInsert_Lcom_fennenor_okdownload_DownloadTask_ == null)
				cb_createAndInsert_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateAndInsert_Lcom_fennenor_okdownload_DownloadTask_);
			return cb_createAndInsert_Lcom_fennenor_okdownload_DownloadTask_;
		}

		/// <summary>
		/// task is borrowed from the Java caller like native__this. The returned BreakpointInfo is
		/// turned into a new local reference, which becomes the Java caller's to manage.
		/// </summary>
		static IntPtr n_CreateAndInsert_Lcom_fennenor_okdownload_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task)
		{
			global::Com.Fennenor.Okdownload.Core.Breakpoint.IBreakpointStore __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.IBreakpointStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.DownloadTask task = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateAndInsert (task));
		}
#pragma warning restore 0169

		IntPtr id_createAndInsert_Lcom_fennenor_okdownload_DownloadTask_;
		/// <summary>
		/// A null task is sent as a zero handle, which Java receives as null. The local reference
		/// returned by CallObjectMethod is handed to the wrapper with TransferLocalRef, so the
		/// wrapper takes over releasing it.
		/// </summary>
		public unsafe global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo CreateAndInsert (global::Com.Fennenor.Okdownload.DownloadTask task)
		{
			if (id_createAndInsert_Lcom_fennenor_okdownload_DownloadTask_ == IntPtr.Zero)
				id_createAndInsert_Lcom_fennenor_okdownload_DownloadTask_ = JNIEnv.GetMethodID (class_ref, "createAndInsert", "(Lcom/fennenor/okdownload/DownloadTask;)Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (task == null ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
			return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo>(JNIEnv.CallObjectMethod  (Handle, id_createAndInsert_Lcom_fennenor_okdownload_DownloadTask_, __args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_findAnotherInfoFromCompare_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
#pragma warning disable 0169
		static Delegate GetFindAnotherInfoFromCompare_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Handler ()
		{
			if (cb_findAnotherInfoFromCompare_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ == null)
				cb_findAnotherInfoFromCompare_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_FindAnotherInfoFromCompare_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_);
			return cb_findAnotherInfoFromCompare_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
		}

		/// <summary>
		/// Both object arguments are wrapped as borrowed references; ignored is passed through
		/// unchanged to the managed implementation.
		/// </summary>
		static IntPtr n_FindAnotherInfoFromCompare_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, IntPtr native_ignored)
		{
			global::Com.Fennenor.Okdownload.Core.Breakpoint.IBreakpointStore __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.IBreakpointStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.DownloadTask task = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo ignored = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo> (native_ignored, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.FindAnotherInfoFromCompare (task, ignored));
		}
#pragma warning restore 0169

		IntPtr id_findAnotherInfoFromCompare_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
		/// <summary>
		/// Sends task and ignored to the Java method and wraps the BreakpointInfo it returns.
		/// </summary>
		public unsafe global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo FindAnotherInfoFromCompare (global::Com.Fennenor.Okdownload.DownloadTask task, global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo ignored)
		{
			if (id_findAnotherInfoFromCompare_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ == IntPtr.Zero)
				id_findAnotherInfoFromCompare_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ = JNIEnv.GetMethodID (class_ref, "findAnotherInfoFromCompare", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;");
			// The two slots must follow the signature's order, task first and BreakpointInfo
			// second. Swapping them would pass objects of the wrong type to Java.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (task == null ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
			__args [1] = new JValue (ignored == null ? IntPtr.Zero : ((global::Java.Lang.Object) ignored).Handle);
			return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo>(JNIEnv.CallObjectMethod  (Handle, id_findAnotherInfoFromCompare_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_, __args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_findOrCreateId_Lcom_fennenor_okdownload_DownloadTask_;
#pragma warning disable 0169
		static Delegate GetFindOrCreateId_Lcom_fennenor_okdownload_DownloadTask_Handler ()
		{
			if (cb_findOrCreateId_Lcom_fennenor_okdownload_DownloadTask_ == null)
				cb_findOrCreateId_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_FindOrCreateId_Lcom_fennenor_okdownload_DownloadTask_);
			return cb_findOrCreateId_Lcom_fennenor_okdownload_DownloadTask_;
		}

		/// <summary>
		/// The int result goes back to Java as a plain value, so no handle conversion is needed,
		/// unlike the object-returning callbacks.
		/// </summary>
		static int n_FindOrCreateId_Lcom_fennenor_okdownload_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task)
		{
			global::Com.Fennenor.Okdownload.Core.Breakpoint.IBreakpointStore __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.IBreakpointStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.DownloadTask task = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			return __this.FindOrCreateId (task);
		}
#pragma warning restore 0169

		IntPtr id_findOrCreateId_Lcom_fennenor_okdownload_DownloadTask_;
		/// <summary>
		/// "(...)I" returns a Java int, read directly with CallIntMethod. What the number means,
		/// and when a new one is created, is up to the Java implementation.
		/// </summary>
		public unsafe int FindOrCreateId (global::Com.Fennenor.Okdownload.DownloadTask task)
		{
			if (id_findOrCreateId_Lcom_fennenor_okdownload_DownloadTask_ == IntPtr.Zero)
				id_findOrCreateId_Lcom_fennenor_okdownload_DownloadTask_ = JNIEnv.GetMethodID (class_ref, "findOrCreateId", "(Lcom/fennenor/okdownload/DownloadTask;)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (task == null ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
			return JNIEnv.CallIntMethod  (Handle, id_findOrCreateId_Lcom_fennenor_okdownload_DownloadTask_, __args);
		}

		static Delegate cb_get_I;
#pragma warning disable 0169
		static Delegate GetGet_IHandler ()
		{
			if (cb_get_I == null)
				cb_get_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_Get_I);
			return cb_get_I;
		}

		/// <summary>
		/// id arrives as a plain Java int and needs no conversion; only the BreakpointInfo result
		/// becomes a local handle.
		/// </summary>
		static IntPtr n_Get_I (IntPtr jnienv, IntPtr native__this, int id)
		{
			global::Com.Fennenor.Okdownload.Core.Breakpoint.IBreakpointStore __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.IBreakpointStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Get (id));
		}
#pragma warning restore 0169

		IntPtr id_get_I;
		/// <summary>
		/// id goes in as a single int JValue. Whatever the Java method returns, including null, is
		/// wrapped with TransferLocalRef.
		/// </summary>
		public unsafe global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo Get (int id)
		{
			if (id_get_I == IntPtr.Zero)
				id_get_I = JNIEnv.GetMethodID (class_ref, "get", "(I)Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (id);
			return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo>(JNIEnv.CallObjectMethod  (Handle, id_get_I, __args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_getResponseFilename_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetResponseFilename_Ljava_lang_String_Handler ()
		{
			if (cb_getResponseFilename_Ljava_lang_String_ == null)
				cb_getResponseFilename_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetResponseFilename_Ljava_lang_String_);
			return cb_getResponseFilename_Ljava_lang_String_;
		}

		/// <summary>
		/// url is copied into a managed string while the Java reference stays with the caller. The
		/// managed result is sent back as a newly created Java string.
		/// </summary>
		static IntPtr n_GetResponseFilename_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_url)
		{
			global::Com.Fennenor.Okdownload.Core.Breakpoint.IBreakpointStore __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.IBreakpointStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string url = JNIEnv.GetString (native_url, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetResponseFilename (url));
		}
#pragma warning restore 0169

		IntPtr id_getResponseFilename_Ljava_lang_String_;
		/// <summary>
		/// Unlike the object arguments elsewhere, url is a managed string, so it must first be
		/// copied into a new Java string. That string is a local reference this method owns.
		/// </summary>
		public unsafe string GetResponseFilename (string url)
		{
			if (id_getResponseFilename_Ljava_lang_String_ == IntPtr.Zero)
				id_getResponseFilename_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getResponseFilename", "(Ljava/lang/String;)Ljava/lang/String;");
			IntPtr native_url = JNIEnv.NewString (url);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_url);
			// The returned Java string is copied to a managed string, and its local reference is
			// released through TransferLocalRef.
			string __ret = JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getResponseFilename_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			// Must come after the call, because the Java method reads native_url. Nothing else
			// frees this local reference.
			JNIEnv.DeleteLocalRef (native_url);
			return __ret;
		}

		static Delegate cb_isFileDirty_I;
#pragma warning disable 0169
		static Delegate GetIsFileDirty_IHandler ()
		{
			if (cb_isFileDirty_I == null)
				cb_isFileDirty_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_IsFileDirty_I);
			return cb_isFileDirty_I;
		}

		/// <summary>
		/// Forwards the int id to the managed implementation and returns its boolean as is.
		/// </summary>
		static bool n_IsFileDirty_I (IntPtr jnienv, IntPtr native__this, int id)
		{
			global::Com.Fennenor.Okdownload.Core.Breakpoint.IBreakpointStore __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.IBreakpointStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsFileDirty (id);
		}
#pragma warning restore 0169

		IntPtr id_isFileDirty_I;
		/// <summary>
		/// Sends id as one int argument and reads a boolean result ("(I)Z").
		/// </summary>
		public unsafe bool IsFileDirty (int id)
		{
			if (id_isFileDirty_I == IntPtr.Zero)
				id_isFileDirty_I = JNIEnv.GetMethodID (class_ref, "isFileDirty", "(I)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (id);
			return JNIEnv.CallBooleanMethod  (Handle, id_isFileDirty_I, __args);
		}

		static Delegate cb_remove_I;
#pragma warning disable 0169
		static Delegate GetRemove_IHandler ()
		{
			if (cb_remove_I == null)
				cb_remove_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_Remove_I);
			return cb_remove_I;
		}

		/// <summary>
		/// Has no result, which is why its delegate is an Action rather than a Func.
		/// </summary>
		static void n_Remove_I (IntPtr jnienv, IntPtr native__this, int id)
		{
			global::Com.Fennenor.Okdownload.Core.Breakpoint.IBreakpointStore __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.IBreakpointStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Remove (id);
		}
#pragma warning restore 0169

		IntPtr id_remove_I;
		/// <summary>
		/// "(I)V" returns nothing, so CallVoidMethod is used and no reference needs releasing.
		/// </summary>
		public unsafe void Remove (int id)
		{
			if (id_remove_I == IntPtr.Zero)
				id_remove_I = JNIEnv.GetMethodID (class_ref, "remove", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (id);
			JNIEnv.CallVoidMethod  (Handle, id_remove_I, __args);
		}

		static Delegate cb_update_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
#pragma warning disable 0169
		static Delegate GetUpdate_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Handler ()
		{
			if (cb_update_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ == null)
				cb_update_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_Update_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_);
			return cb_update_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
		}

		/// <summary>
		/// breakpointInfo is borrowed from the Java caller; the boolean from the managed Update
		/// goes back as is.
		/// </summary>
		static bool n_Update_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_breakpointInfo)
		{
			global::Com.Fennenor.Okdownload.Core.Breakpoint.IBreakpointStore __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.IBreakpointStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo breakpointInfo = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo> (native_breakpointInfo, JniHandleOwnership.DoNotTransfer);
			return __this.Update (breakpointInfo);
		}
#pragma warning restore 0169

		IntPtr id_update_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
		/// <summary>
		/// A null breakpointInfo is sent as a zero handle, which Java receives as null. The boolean
		/// result comes back through CallBooleanMethod.
		/// </summary>
		public unsafe bool Update (global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo breakpointInfo)
		{
			if (id_update_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ == IntPtr.Zero)
				id_update_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ = JNIEnv.GetMethodID (class_ref, "update", "(Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (breakpointInfo == null ? IntPtr.Zero : ((global::Java.Lang.Object) breakpointInfo).Handle);
			return JNIEnv.CallBooleanMethod  (Handle, id_update_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_, __args);
		}

	}
}
