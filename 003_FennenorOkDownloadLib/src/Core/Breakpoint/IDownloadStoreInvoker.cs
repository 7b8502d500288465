/*
 * Lets managed code call a Java object that implements the DownloadStore interface, and lets Java
 * call back into a managed implementation of IDownloadStore. Going out, each interface member
 * looks up its Java method ID once against the runtime class held in class_ref, packs its
 * arguments into a stack-allocated JValue array and calls through JNIEnv, wrapping any returned
 * object reference. Coming in, each static n_ method finds the managed peer behind the Java
 * receiver, turns raw handles into managed objects, calls the matching member and turns the result
 * back into a JNI value; its Get...Handler builds that delegate once and caches it. The
 * constructor must finish before any member call, because every method-ID lookup depends on
 * class_ref, and Dispose releases that reference.
 */
using System;
using Android.Runtime;

namespace Fennenor.OkDownloadLib.Core.Breakpoint {
	/// <summary>
	/// Binds the Java interface com.fennenor.okdownload.core.breakpoint.DownloadStore to
	/// IDownloadStore, so a Java object that implements the store can be driven from managed code.
	/// DoNotGenerateAcw means no Java callable wrapper is generated for this type. The Java class
	/// must therefore already exist under this exact name.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/fennenor/okdownload/core/breakpoint/DownloadStore", DoNotGenerateAcw=true)]
	internal class IDownloadStoreInvoker : global::Java.Lang.Object, global::Fennenor.OkDownloadLib.Core.Breakpoint.IDownloadStore {

		/// <summary>
		/// Peer-member table keyed by the Java interface name. It supplies the static interface
		/// class reference below and the managed peer type returned by ThresholdType, and being
		/// static it is shared by every invoker instance.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("com/fennenor/okdownload/core/breakpoint/DownloadStore", typeof (IDownloadStoreInvoker));

		/// <summary>
		/// Global reference to the concrete Java class of the wrapped object, set in the
		/// constructor and released in Dispose. Every method ID in this type is looked up against
		/// it rather than against the interface; while it is IntPtr.Zero no member can resolve its
		/// Java method.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Class reference of the DownloadStore interface itself, used by Validate to check that a
		/// handle implements it. It belongs to _members, so this type never deletes it.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the shared table to the Java.Lang.Object base so its machinery works with the
		/// interface's peer members for this instance.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Gives the Java.Lang.Object base the per-instance runtime class, paired with
		/// ThresholdType below; after Dispose it returns IntPtr.Zero.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Hides the base GetObject so the result comes back typed as IDownloadStore. The transfer
		/// value decides whether the wrapper takes over the given reference (TransferLocalRef) or
		/// leaves it with the caller (DoNotTransfer).
		/// </summary>
		public static new global::Fennenor.OkDownloadLib.Core.Breakpoint.IDownloadStore GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.IDownloadStore> (handle, transfer);
		}

		/// <summary>
		/// Runs as an argument to the base constructor, so a handle whose object does not implement
		/// DownloadStore is rejected with InvalidCastException before any wrapper state exists. The
		/// message names the object's actual Java class and the expected interface; on success the
		/// same handle is returned unchanged.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.fennenor.okdownload.core.breakpoint.DownloadStore"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The global class reference is deleted before the base disposal, while the JNI
			// environment is still usable for this object.
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroing the field means a second Dispose finds IntPtr.Zero and skips the delete, and
			// ThresholdClass reports no class afterwards.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validates the handle, passes it to the base with the given ownership, and then caches
		/// the object's runtime class for later method-ID lookups.
		/// </summary>
		public IDownloadStoreInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference, which is valid only until the current
			// native frame returns. It is therefore promoted to a global reference for later
			// calls, and the local one is freed at once so it does not occupy the local-reference
			// table.
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
			class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Callback delegate shared by all instances, built on first request by
		/// GetGetAfterCompleted_IHandler and null until then.
		/// </summary>
		static Delegate cb_getAfterCompleted_I;
		/// <summary>
		/// Java method ID cached per instance; IntPtr.Zero means it has not been looked up yet.
		/// </summary>
		IntPtr id_getAfterCompleted_I;

		/// <summary>
		/// Entry point for a call from Java into a managed IDownloadStore. It finds the existing
		/// managed peer of native__this without taking ownership of that handle, forwards id, and
		/// turns the returned BreakpointInfo into a new local JNI handle for Java to receive.
		/// </summary>
		static IntPtr n_GetAfterCompleted_I (IntPtr jnienv, IntPtr native__this, int id)
		{
			global::Fennenor.OkDownloadLib.Core.Breakpoint.IDownloadStore __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.IDownloadStore> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.GetAfterCompleted (id));
		}

		/// <summary>
		/// Creates the delegate on the first request and returns the same instance on later ones.
		/// JNINativeWrapper.CreateDelegate wraps the static method so it can be handed to the Java
		/// runtime.
		/// </summary>
		static Delegate GetGetAfterCompleted_IHandler ()
		{
			if (cb_getAfterCompleted_I == null)
				cb_getAfterCompleted_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetAfterCompleted_I);
			return cb_getAfterCompleted_I;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/interface[@name='DownloadStore']/method[@name='getAfterCompleted' and count(parameter)=1 and parameter[1][@type='int']]"
		public unsafe global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo GetAfterCompleted (int id)
		{
			// The lookup happens on the first call only. In the signature, (I) is one Java int and
			// the class descriptor after it is the returned BreakpointInfo type; if either stops
			// matching the Java interface, the lookup fails.
			if (id_getAfterCompleted_I == IntPtr.Zero)
				id_getAfterCompleted_I = JNIEnv.GetMethodID (class_ref, "getAfterCompleted", "(I)Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;");
			// One stack slot per Java parameter. The memory goes away when the method returns, so
			// nothing needs releasing.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (id);
			// CallObjectMethod returns a local reference, and TransferLocalRef lets the wrapper
			// take ownership and free it. If the Java method returns null, the handle is
			// IntPtr.Zero and GetObject yields null.
			return Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo> (JNIEnv.CallObjectMethod  (Handle, id_getAfterCompleted_I, __args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_markFileClear_I;
		IntPtr id_markFileClear_I;

		/// <summary>
		/// The boolean result needs no handle conversion and is returned to Java as is.
		/// </summary>
		static bool n_MarkFileClear_I (IntPtr jnienv, IntPtr native__this, int id)
		{
			global::Fennenor.OkDownloadLib.Core.Breakpoint.IDownloadStore __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.IDownloadStore> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.MarkFileClear (id);
		}

		static Delegate GetMarkFileClear_IHandler ()
		{
			if (cb_markFileClear_I == null)
				cb_markFileClear_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_MarkFileClear_I);
			return cb_markFileClear_I;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/interface[@name='DownloadStore']/method[@name='markFileClear' and count(parameter)=1 and parameter[1][@type='int']]"
		public unsafe bool MarkFileClear (int id)
		{
			// Signature (I)Z: one int argument and a boolean result.
			if (id_markFileClear_I == IntPtr.Zero)
				id_markFileClear_I = JNIEnv.GetMethodID (class_ref, "markFileClear", "(I)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (id);
			return JNIEnv.CallBooleanMethod  (Handle, id_markFileClear_I, __args);
		}

		static Delegate cb_markFileDirty_I;
		IntPtr id_markFileDirty_I;

		/// <summary>
		/// Same shape as n_MarkFileClear_I; only the forwarded member differs.
		/// </summary>
		static bool n_MarkFileDirty_I (IntPtr jnienv, IntPtr native__this, int id)
		{
			global::Fennenor.OkDownloadLib.Core.Breakpoint.IDownloadStore __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.IDownloadStore> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.MarkFileDirty (id);
		}

		static Delegate GetMarkFileDirty_IHandler ()
		{
			if (cb_markFileDirty_I == null)
				cb_markFileDirty_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_MarkFileDirty_I);
			return cb_markFileDirty_I;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/interface[@name='DownloadStore']/method[@name='markFileDirty' and count(parameter)=1 and parameter[1][@type='int']]"
		public unsafe bool MarkFileDirty (int id)
		{
			// Looked up by its own name with the same (I)Z signature as markFileClear, so the two
			// IDs are cached separately and never share a slot.
			if (id_markFileDirty_I == IntPtr.Zero)
				id_markFileDirty_I = JNIEnv.GetMethodID (class_ref, "markFileDirty", "(I)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (id);
			return JNIEnv.CallBooleanMethod  (Handle, id_markFileDirty_I, __args);
		}

		/// <summary>
		/// Callback delegate and method ID for onSyncToFilesystemSuccess. The name suffix spells
		/// out the parameter list: BreakpointInfo, int (I) and long (J).
		/// </summary>
		static Delegate cb_onSyncToFilesystemSuccess_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_IJ;
		IntPtr id_onSyncToFilesystemSuccess_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_IJ;

		/// <summary>
		/// Both the receiver and the info handle are wrapped with DoNotTransfer because those
		/// references belong to the Java caller and must not be freed here. A null native_info
		/// reaches the managed implementation as null.
		/// </summary>
		static void n_OnSyncToFilesystemSuccess_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_IJ (IntPtr jnienv, IntPtr native__this, IntPtr native_info, int blockIndex, long increaseLength)
		{
			global::Fennenor.OkDownloadLib.Core.Breakpoint.IDownloadStore __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.IDownloadStore> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo info = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo> (native_info, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnSyncToFilesystemSuccess (info, blockIndex, increaseLength);
		}

		static Delegate GetOnSyncToFilesystemSuccess_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_IJHandler ()
		{
			if (cb_onSyncToFilesystemSuccess_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_IJ == null)
				cb_onSyncToFilesystemSuccess_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_IJ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, long>) n_OnSyncToFilesystemSuccess_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_IJ);
			return cb_onSyncToFilesystemSuccess_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_IJ;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/interface[@name='DownloadStore']/method[@name='onSyncToFilesystemSuccess' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.core.breakpoint.BreakpointInfo'] and parameter[2][@type='int'] and parameter[3][@type='long']]"
		public unsafe void OnSyncToFilesystemSuccess (global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo info, int blockIndex, long increaseLength)
		{
			// Signature (Lcom/.../BreakpointInfo;IJ)V reads as an object, an int and a long,
			// returning void. J is the JNI code for long, so the third slot must carry a 64-bit
			// value.
			if (id_onSyncToFilesystemSuccess_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_IJ == IntPtr.Zero)
				id_onSyncToFilesystemSuccess_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_IJ = JNIEnv.GetMethodID (class_ref, "onSyncToFilesystemSuccess", "(Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;IJ)V");
			// Example: OnSyncToFilesystemSuccess(info, 2, 4096) fills slot 0 with info's handle,
			// slot 1 with 2 and slot 2 with 4096 as a jlong. A null info is sent as IntPtr.Zero,
			// which Java receives as null.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (info == null ? IntPtr.Zero : info.Handle);
			__args [1] = new JValue (blockIndex);
			__args [2] = new JValue (increaseLength);
			JNIEnv.CallVoidMethod  (Handle, id_onSyncToFilesystemSuccess_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_IJ, __args);
		}

		static Delegate cb_onTaskEnd_ILcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_;
		IntPtr id_onTaskEnd_ILcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_;

		/// <summary>
		/// Wraps cause and exception without taking ownership. Either may arrive as a zero handle,
		/// in which case the managed implementation sees null rather than a wrapper.
		/// </summary>
		static void n_OnTaskEnd_ILcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_ (IntPtr jnienv, IntPtr native__this, int id, IntPtr native_cause, IntPtr native_exception)
		{
			global::Fennenor.OkDownloadLib.Core.Breakpoint.IDownloadStore __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.IDownloadStore> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.Core.Cause.EndCause cause = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Cause.EndCause> (native_cause, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Exception exception = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_exception, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnTaskEnd (id, cause, exception);
		}

		static Delegate GetOnTaskEnd_ILcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Handler ()
		{
			if (cb_onTaskEnd_ILcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_ == null)
				cb_onTaskEnd_ILcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr, IntPtr>) n_OnTaskEnd_ILcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_);
			return cb_onTaskEnd_ILcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/interface[@name='DownloadStore']/method[@name='onTaskEnd' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='com.fennenor.okdownload.core.cause.EndCause'] and parameter[3][@type='java.lang.Exception']]"
		public unsafe void OnTaskEnd (int id, global::Fennenor.OkDownloadLib.Core.Cause.EndCause cause, global::Java.Lang.Exception exception)
		{
			// The signature lists int, EndCause and java.lang.Exception in that order, and the
			// three slots below are filled in the same order.
			if (id_onTaskEnd_ILcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_ == IntPtr.Zero)
				id_onTaskEnd_ILcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_ = JNIEnv.GetMethodID (class_ref, "onTaskEnd", "(ILcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (id);
			// Null cause or exception is passed to Java as null; this wrapper does not reject
			// either one.
			__args [1] = new JValue (cause == null ? IntPtr.Zero : cause.Handle);
			__args [2] = new JValue (exception == null ? IntPtr.Zero : exception.Handle);
			JNIEnv.CallVoidMethod  (Handle, id_onTaskEnd_ILcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_, __args);
		}

		static Delegate cb_onTaskStart_I;
		IntPtr id_onTaskStart_I;

		/// <summary>
		/// Forwards the id to the managed OnTaskStart; nothing is returned to Java.
		/// </summary>
		static void n_OnTaskStart_I (IntPtr jnienv, IntPtr native__this, int id)
		{
			global::Fennenor.OkDownloadLib.Core.Breakpoint.IDownloadStore __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.IDownloadStore> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnTaskStart (id);
		}

		static Delegate GetOnTaskStart_IHandler ()
		{
			if (cb_onTaskStart_I == null)
				cb_onTaskStart_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnTaskStart_I);
			return cb_onTaskStart_I;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/interface[@name='DownloadStore']/method[@name='onTaskStart' and count(parameter)=1 and parameter[1][@type='int']]"
		public unsafe void OnTaskStart (int id)
		{
			// Signature (I)V: one int argument and no result.
			if (id_onTaskStart_I == IntPtr.Zero)
				id_onTaskStart_I = JNIEnv.GetMethodID (class_ref, "onTaskStart", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (id);
			JNIEnv.CallVoidMethod  (Handle, id_onTaskStart_I, __args);
		}

		static Delegate cb_isOnlyMemoryCache;
		IntPtr id_isOnlyMemoryCache;

		/// <summary>
		/// Reads the property on the managed implementation. Java passes no arguments besides the
		/// receiver.
		/// </summary>
		static bool n_IsOnlyMemoryCache (IntPtr jnienv, IntPtr native__this)
		{
			global::Fennenor.OkDownloadLib.Core.Breakpoint.IDownloadStore __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.IDownloadStore> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.IsOnlyMemoryCache;
		}

		static Delegate GetIsOnlyMemoryCacheHandler ()
		{
			if (cb_isOnlyMemoryCache == null)
				cb_isOnlyMemoryCache = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsOnlyMemoryCache);
			return cb_isOnlyMemoryCache;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/interface[@name='DownloadStore']/method[@name='isOnlyMemoryCache' and count(parameter)=0]"
		public bool IsOnlyMemoryCache {
			get {
				// ()Z takes no arguments, so the call uses the overload without an argument array.
				// Only the method ID is cached, so the Java method runs on every property read.
				if (id_isOnlyMemoryCache == IntPtr.Zero)
					id_isOnlyMemoryCache = JNIEnv.GetMethodID (class_ref, "isOnlyMemoryCache", "()Z");
				return JNIEnv.CallBooleanMethod  (Handle, id_isOnlyMemoryCache);
			}
		}

		static Delegate cb_createAndInsert_Lcom_fennenor_okdownload_DownloadTask_;
		IntPtr id_createAndInsert_Lcom_fennenor_okdownload_DownloadTask_;

		/// <summary>
		/// Wraps the incoming task without ownership and returns the managed result as a local JNI
		/// handle, which Java can use after the callback returns.
		/// </summary>
		static IntPtr n_CreateAndInsert_Lcom_fennenor_okdownload_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task)
		{
			global::Fennenor.OkDownloadLib.Core.Breakpoint.IDownloadStore __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.IDownloadStore> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.CreateAndInsert (task));
		}

		static Delegate GetCreateAndInsert_Lcom_fennenor_okdownload_DownloadTask_Handler ()
		{
			if (cb_createAndInsert_Lcom_fennenor_okdownload_DownloadTask_ == null)
				cb_createAndInsert_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateAndInsert_Lcom_fennenor_okdownload_DownloadTask_);
			return cb_createAndInsert_Lcom_fennenor_okdownload_DownloadTask_;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/interface[@name='DownloadStore']/method[@name='createAndInsert' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.DownloadTask']]"
		public unsafe global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo CreateAndInsert (global::Fennenor.OkDownloadLib.DownloadTask task)
		{
			// Looks up the method that takes a DownloadTask and returns a BreakpointInfo. A null
			// task is passed on as Java null, because this wrapper does no check of its own.
			if (id_createAndInsert_Lcom_fennenor_okdownload_DownloadTask_ == IntPtr.Zero)
				id_createAndInsert_Lcom_fennenor_okdownload_DownloadTask_ = JNIEnv.GetMethodID (class_ref, "createAndInsert", "(Lcom/fennenor/okdownload/DownloadTask;)Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (task == null ? IntPtr.Zero : task.Handle);
			return Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo> (JNIEnv.CallObjectMethod  (Handle, id_createAndInsert_Lcom_fennenor_okdownload_DownloadTask_, __args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_findAnotherInfoFromCompare_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
		IntPtr id_findAnotherInfoFromCompare_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;

		/// <summary>
		/// Converts both object arguments without taking ownership and passes the second one
		/// through, under the name ignored, exactly as received.
		/// </summary>
		static IntPtr n_FindAnotherInfoFromCompare_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, IntPtr native_ignored)
		{
			global::Fennenor.OkDownloadLib.Core.Breakpoint.IDownloadStore __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.IDownloadStore> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo ignored = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo> (native_ignored, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.FindAnotherInfoFromCompare (task, ignored));
		}

		static Delegate GetFindAnotherInfoFromCompare_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Handler ()
		{
			if (cb_findAnotherInfoFromCompare_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ == null)
				cb_findAnotherInfoFromCompare_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_FindAnotherInfoFromCompare_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_);
			return cb_findAnotherInfoFromCompare_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/interface[@name='DownloadStore']/method[@name='findAnotherInfoFromCompare' and count(parameter)=2 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='com.fennenor.okdownload.core.breakpoint.BreakpointInfo']]"
		public unsafe global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo FindAnotherInfoFromCompare (global::Fennenor.OkDownloadLib.DownloadTask task, global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo ignored)
		{
			if (id_findAnotherInfoFromCompare_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ == IntPtr.Zero)
				id_findAnotherInfoFromCompare_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ = JNIEnv.GetMethodID (class_ref, "findAnotherInfoFromCompare", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;");
			// Two slots: slot 0 holds the task and slot 1 the BreakpointInfo, and either may be
			// IntPtr.Zero for null. The result is wrapped like the other object-returning members,
			// so a Java null comes back as null.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (task == null ? IntPtr.Zero : task.Handle);
			__args [1] = new JValue (ignored == null ? IntPtr.Zero : ignored.Handle);
			return Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo> (JNIEnv.CallObjectMethod  (Handle, id_findAnotherInfoFromCompare_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_, __args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_findOrCreateId_Lcom_fennenor_okdownload_DownloadTask_;
		IntPtr id_findOrCreateId_Lcom_fennenor_okdownload_DownloadTask_;

		/// <summary>
		/// Returns the managed int straight to Java; only the task argument needs a handle
		/// conversion.
		/// </summary>
		static int n_FindOrCreateId_Lcom_fennenor_okdownload_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task)
		{
			global::Fennenor.OkDownloadLib.Core.Breakpoint.IDownloadStore __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.IDownloadStore> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.FindOrCreateId (task);
		}

		static Delegate GetFindOrCreateId_Lcom_fennenor_okdownload_DownloadTask_Handler ()
		{
			if (cb_findOrCreateId_Lcom_fennenor_okdownload_DownloadTask_ == null)
				cb_findOrCreateId_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_FindOrCreateId_Lcom_fennenor_okdownload_DownloadTask_);
			return cb_findOrCreateId_Lcom_fennenor_okdownload_DownloadTask_;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/interface[@name='DownloadStore']/method[@name='findOrCreateId' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.DownloadTask']]"
		public unsafe int FindOrCreateId (global::Fennenor.OkDownloadLib.DownloadTask task)
		{
			// The signature ends in I, so the result comes back through CallIntMethod as a plain
			// int with no reference to release.
			if (id_findOrCreateId_Lcom_fennenor_okdownload_DownloadTask_ == IntPtr.Zero)
				id_findOrCreateId_Lcom_fennenor_okdownload_DownloadTask_ = JNIEnv.GetMethodID (class_ref, "findOrCreateId", "(Lcom/fennenor/okdownload/DownloadTask;)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (task == null ? IntPtr.Zero : task.Handle);
			return JNIEnv.CallIntMethod  (Handle, id_findOrCreateId_Lcom_fennenor_okdownload_DownloadTask_, __args);
		}

		static Delegate cb_get_I;
		IntPtr id_get_I;

		/// <summary>
		/// Forwards id to the managed Get and converts the returned BreakpointInfo to a local
		/// handle; a null result becomes a zero handle for Java.
		/// </summary>
		static IntPtr n_Get_I (IntPtr jnienv, IntPtr native__this, int id)
		{
			global::Fennenor.OkDownloadLib.Core.Breakpoint.IDownloadStore __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.IDownloadStore> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Get (id));
		}

		static Delegate GetGet_IHandler ()
		{
			if (cb_get_I == null)
				cb_get_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_Get_I);
			return cb_get_I;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/interface[@name='DownloadStore']/method[@name='get' and count(parameter)=1 and parameter[1][@type='int']]"
		public unsafe global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo Get (int id)
		{
			// Same pattern as GetAfterCompleted but with the method name get. Both take an int id
			// and return a BreakpointInfo, and they differ only in which Java method the cached ID
			// points at.
			if (id_get_I == IntPtr.Zero)
				id_get_I = JNIEnv.GetMethodID (class_ref, "get", "(I)Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (id);
			return Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo> (JNIEnv.CallObjectMethod  (Handle, id_get_I, __args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_getResponseFilename_Ljava_lang_String_;
		IntPtr id_getResponseFilename_Ljava_lang_String_;

		/// <summary>
		/// Strings cross as java.lang.String handles. The incoming one is read into a managed
		/// string without being freed, and the managed result is turned into a new Java string
		/// handle for the caller.
		/// </summary>
		static IntPtr n_GetResponseFilename_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_url)
		{
			global::Fennenor.OkDownloadLib.Core.Breakpoint.IDownloadStore __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.IDownloadStore> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string url = global::Android.Runtime.JNIEnv.GetString (native_url, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.NewString (__this.GetResponseFilename (url));
		}

		static Delegate GetGetResponseFilename_Ljava_lang_String_Handler ()
		{
			if (cb_getResponseFilename_Ljava_lang_String_ == null)
				cb_getResponseFilename_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetResponseFilename_Ljava_lang_String_);
			return cb_getResponseFilename_Ljava_lang_String_;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/interface[@name='DownloadStore']/method[@name='getResponseFilename' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		public unsafe string GetResponseFilename (string url)
		{
			if (id_getResponseFilename_Ljava_lang_String_ == IntPtr.Zero)
				id_getResponseFilename_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getResponseFilename", "(Ljava/lang/String;)Ljava/lang/String;");
			// Creates a local Java string for url. It is deleted below, only after the result has
			// been read.
			IntPtr native_url = JNIEnv.NewString (url);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_url);
			// The returned Java string becomes a managed string, and TransferLocalRef releases its
			// local reference; a null Java result gives a null string.
			string __ret = JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getResponseFilename_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			// The argument string is freed after the call has finished, because Java needs it for
			// the whole call.
			JNIEnv.DeleteLocalRef (native_url);
			return __ret;
		}

		static Delegate cb_isFileDirty_I;
		IntPtr id_isFileDirty_I;

		/// <summary>
		/// Forwards id to the managed IsFileDirty and returns its boolean unchanged.
		/// </summary>
		static bool n_IsFileDirty_I (IntPtr jnienv, IntPtr native__this, int id)
		{
			global::Fennenor.OkDownloadLib.Core.Breakpoint.IDownloadStore __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.IDownloadStore> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.IsFileDirty (id);
		}

		static Delegate GetIsFileDirty_IHandler ()
		{
			if (cb_isFileDirty_I == null)
				cb_isFileDirty_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_IsFileDirty_I);
			return cb_isFileDirty_I;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/interface[@name='DownloadStore']/method[@name='isFileDirty' and count(parameter)=1 and parameter[1][@type='int']]"
		public unsafe bool IsFileDirty (int id)
		{
			// Signature (I)Z, cached in its own field apart from the other int-to-boolean members.
			if (id_isFileDirty_I == IntPtr.Zero)
				id_isFileDirty_I = JNIEnv.GetMethodID (class_ref, "isFileDirty", "(I)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (id);
			return JNIEnv.CallBooleanMethod  (Handle, id_isFileDirty_I, __args);
		}

		static Delegate cb_remove_I;
		IntPtr id_remove_I;

		/// <summary>
		/// Forwards id to the managed Remove; nothing is returned to Java.
		/// </summary>
		static void n_Remove_I (IntPtr jnienv, IntPtr native__this, int id)
		{
			global::Fennenor.OkDownloadLib.Core.Breakpoint.IDownloadStore __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.IDownloadStore> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Remove (id);
		}

		static Delegate GetRemove_IHandler ()
		{
			if (cb_remove_I == null)
				cb_remove_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_Remove_I);
			return cb_remove_I;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/interface[@name='DownloadStore']/method[@name='remove' and count(parameter)=1 and parameter[1][@type='int']]"
		public unsafe void Remove (int id)
		{
			// Signature (I)V: one int argument and no result, so CallVoidMethod is used.
			if (id_remove_I == IntPtr.Zero)
				id_remove_I = JNIEnv.GetMethodID (class_ref, "remove", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (id);
			JNIEnv.CallVoidMethod  (Handle, id_remove_I, __args);
		}

		static Delegate cb_update_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
		IntPtr id_update_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;

		/// <summary>
		/// Wraps the incoming BreakpointInfo without ownership and returns the managed bool
		/// unchanged.
		/// </summary>
		static bool n_Update_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_breakpointInfo)
		{
			global::Fennenor.OkDownloadLib.Core.Breakpoint.IDownloadStore __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.IDownloadStore> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo breakpointInfo = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo> (native_breakpointInfo, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.Update (breakpointInfo);
		}

		static Delegate GetUpdate_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Handler ()
		{
			if (cb_update_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ == null)
				cb_update_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_Update_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_);
			return cb_update_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/interface[@name='DownloadStore']/method[@name='update' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.core.breakpoint.BreakpointInfo']]"
		public unsafe bool Update (global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo breakpointInfo)
		{
			// The signature takes a BreakpointInfo object and returns Z (boolean). A null
			// breakpointInfo is sent to Java as null, and the boolean result comes back directly
			// with no reference to manage.
			if (id_update_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ == IntPtr.Zero)
				id_update_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ = JNIEnv.GetMethodID (class_ref, "update", "(Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (breakpointInfo == null ? IntPtr.Zero : breakpointInfo.Handle);
			return JNIEnv.CallBooleanMethod  (Handle, id_update_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_, __args);
		}

	}
}
