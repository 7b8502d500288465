/*
 * Lets managed code call a Java object that implements the DownloadStore interface, and lets Java
 * reach a managed implementation of that same interface. Each interface member appears twice. A
 * public instance method looks up its Java method ID on first use, packs its arguments into a
 * stack array of JValue and calls through JNIEnv. A static n_ method, wrapped in a delegate that
 * its Get...Handler creates and caches, turns raw JNI handles back into managed objects and calls
 * the interface member. The constructor checks the handle and stores a global reference to the
 * object's class; every method-ID lookup uses that reference, and Dispose releases it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fennenor.Okdownload.Core.Breakpoint {
	/// <summary>
	/// DoNotGenerateAcw=true stops a Java callable wrapper from being produced for this type. The
	/// attribute only ties the class to the existing Java interface through its JNI name.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/fennenor/okdownload/core/breakpoint/DownloadStore", DoNotGenerateAcw=true)]
	internal class IDownloadStoreInvoker : global::Java.Lang.Object, global::Com.Fennenor.Okdownload.Core.Breakpoint.IDownloadStore {

		/// <summary>
		/// Global reference to the runtime class of the wrapped object, which may be a concrete
		/// class rather than the interface. Every method-ID lookup below is made against it. It is
		/// zero before the constructor sets it and after Dispose clears it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Static, so one delegate serves every instance; it stays null until the handler getter
		/// below is first asked for it.
		/// </summary>
		static Delegate cb_getAfterCompleted_I;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate that routes Java's getAfterCompleted(int) into
		/// n_GetAfterCompleted_I. In _JniMarshal_PPI_L, the part before the underscore lists env
		/// pointer, this pointer and int, and the part after it names the return. Here that return
		/// is a reference, matching the IntPtr result of the target.
		/// </summary>
		static Delegate GetGetAfterCompleted_IHandler ()
		{
			// The check and assignment are not locked, so two threads can both create a delegate.
			// Either one is valid because they wrap the same static method.
			if (cb_getAfterCompleted_I == null)
				cb_getAfterCompleted_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_GetAfterCompleted_I);
			return cb_getAfterCompleted_I;
		}

		static IntPtr n_GetAfterCompleted_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// DoNotTransfer leaves the JNI reference owned by the Java caller; the managed wrapper
			// only borrows it for this callback.
			global::Com.Fennenor.Okdownload.Core.Breakpoint.IDownloadStore __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.IDownloadStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed result goes back to Java as a fresh local handle, because Java cannot
			// take a managed object directly.
			return JNIEnv.ToLocalJniHandle (__this.GetAfterCompleted (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache of the JNI method ID. It is zero until first use; after that the
		/// lookup is skipped.
		/// </summary>
		IntPtr id_getAfterCompleted_I;
		/// <summary>
		/// Calls Java getAfterCompleted(int) on the wrapped object and wraps the BreakpointInfo it
		/// returns.
		/// </summary>
		public unsafe global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo GetAfterCompleted (int p0)
		{
			// The descriptor "(I)L...BreakpointInfo;" means one int parameter and a BreakpointInfo
			// return. It has to match the Java declaration exactly, or GetMethodID finds no
			// method.
			if (id_getAfterCompleted_I == IntPtr.Zero)
				id_getAfterCompleted_I = JNIEnv.GetMethodID (class_ref, "getAfterCompleted", "(I)Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;");
			// The argument array lives on the stack only for this call, which is as long as JNI
			// reads it.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The call returns a local reference. TransferLocalRef hands that reference to
			// GetObject, which then owns it, so nothing else here frees it.
			global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo __ret = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo> (JNIEnv.CallObjectMethod (Handle, id_getAfterCompleted_I, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static Delegate cb_markFileClear_I;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPI_Z: env, this and an int, returning a bool, the same shape as
		/// n_MarkFileClear_I.
		/// </summary>
		static Delegate GetMarkFileClear_IHandler ()
		{
			if (cb_markFileClear_I == null)
				cb_markFileClear_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_MarkFileClear_I);
			return cb_markFileClear_I;
		}

		/// <summary>
		/// The boolean result needs no handle conversion; it goes straight back to Java.
		/// </summary>
		static bool n_MarkFileClear_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Fennenor.Okdownload.Core.Breakpoint.IDownloadStore __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.IDownloadStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MarkFileClear (p0);
		}
#pragma warning restore 0169

		IntPtr id_markFileClear_I;
		/// <summary>
		/// Calls Java markFileClear(int). The descriptor "(I)Z" reads as int in, boolean out, and
		/// CallBooleanMethod returns the Java value as a C# bool.
		/// </summary>
		public unsafe bool MarkFileClear (int p0)
		{
			if (id_markFileClear_I == IntPtr.Zero)
				id_markFileClear_I = JNIEnv.GetMethodID (class_ref, "markFileClear", "(I)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			bool __ret = JNIEnv.CallBooleanMethod (Handle, id_markFileClear_I, __args);
			return __ret;
		}

		static Delegate cb_markFileDirty_I;
#pragma warning disable 0169
		/// <summary>
		/// Same PPI_Z shape as markFileClear: int in, bool out.
		/// </summary>
		static Delegate GetMarkFileDirty_IHandler ()
		{
			if (cb_markFileDirty_I == null)
				cb_markFileDirty_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_MarkFileDirty_I);
			return cb_markFileDirty_I;
		}

		static bool n_MarkFileDirty_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Fennenor.Okdownload.Core.Breakpoint.IDownloadStore __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.IDownloadStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MarkFileDirty (p0);
		}
#pragma warning restore 0169

		IntPtr id_markFileDirty_I;
		/// <summary>
		/// Calls Java markFileDirty(int) and passes its boolean result through unchanged.
		/// </summary>
		public unsafe bool MarkFileDirty (int p0)
		{
			if (id_markFileDirty_I == IntPtr.Zero)
				id_markFileDirty_I = JNIEnv.GetMethodID (class_ref, "markFileDirty", "(I)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			bool __ret = JNIEnv.CallBooleanMethod (Handle, id_markFileDirty_I, __args);
			return __ret;
		}

		static Delegate cb_onSyncToFilesystemSuccess_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_IJ;
#pragma warning disable 0169
		static Delegate GetOnSyncToFilesystemSuccess_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_IJHandler ()
		{
			if (cb_onSyncToFilesystemSuccess_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_IJ == null)
				cb_onSyncToFilesystemSuccess_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_IJ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIJ_V) n_OnSyncToFilesystemSuccess_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_IJ);
			return cb_onSyncToFilesystemSuccess_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_IJ;
		}

		/// <summary>
		/// Java calls this with three arguments; only the reference argument needs wrapping, while
		/// the int and long arrive as plain values.
		/// </summary>
		static void n_OnSyncToFilesystemSuccess_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_IJ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, long p2)
		{
			global::Com.Fennenor.Okdownload.Core.Breakpoint.IDownloadStore __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.IDownloadStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The BreakpointInfo argument is also borrowed with DoNotTransfer, because Java still
			// owns that local reference during the callback.
			global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnSyncToFilesystemSuccess (p0, p1, p2);
		}
#pragma warning restore 0169

		IntPtr id_onSyncToFilesystemSuccess_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_IJ;
		/// <summary>
		/// Calls Java onSyncToFilesystemSuccess with a BreakpointInfo, an int and a long.
		/// </summary>
		public unsafe void OnSyncToFilesystemSuccess (global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p0, int p1, long p2)
		{
			if (id_onSyncToFilesystemSuccess_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_IJ == IntPtr.Zero)
				id_onSyncToFilesystemSuccess_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_IJ = JNIEnv.GetMethodID (class_ref, "onSyncToFilesystemSuccess", "(Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;IJ)V");
			// Three slots, filled in the order of the descriptor "(L...BreakpointInfo;IJ)V":
			// reference at index 0, int at 1, long at 2.
			JValue* __args = stackalloc JValue [3];
			// A null BreakpointInfo is sent as IntPtr.Zero, which Java receives as null.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod (Handle, id_onSyncToFilesystemSuccess_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_IJ, __args);
		}

		static Delegate cb_onTaskEnd_ILcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPILL_V: env, this, an int and two references, returning void.
		/// </summary>
		static Delegate GetOnTaskEnd_ILcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Handler ()
		{
			if (cb_onTaskEnd_ILcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_ == null)
				cb_onTaskEnd_ILcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILL_V) n_OnTaskEnd_ILcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_);
			return cb_onTaskEnd_ILcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_;
		}

		/// <summary>
		/// The EndCause and the exception arrive as handles; each is wrapped without taking
		/// ownership before the managed OnTaskEnd runs.
		/// </summary>
		static void n_OnTaskEnd_ILcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Fennenor.Okdownload.Core.Breakpoint.IDownloadStore __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.IDownloadStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.Core.Cause.EndCause p1 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Cause.EndCause> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Exception p2 = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.OnTaskEnd (p0, p1, p2);
		}
#pragma warning restore 0169

		IntPtr id_onTaskEnd_ILcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_;
		/// <summary>
		/// Calls Java onTaskEnd(int, EndCause, Exception); either reference argument may be null.
		/// </summary>
		public unsafe void OnTaskEnd (int p0, global::Com.Fennenor.Okdownload.Core.Cause.EndCause p1, global::Java.Lang.Exception p2)
		{
			if (id_onTaskEnd_ILcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_ == IntPtr.Zero)
				id_onTaskEnd_ILcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_ = JNIEnv.GetMethodID (class_ref, "onTaskEnd", "(ILcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// The exception's handle is read through its Throwable base type. A null exception
			// goes to Java as null.
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Throwable) p2).Handle);
			JNIEnv.CallVoidMethod (Handle, id_onTaskEnd_ILcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_, __args);
		}

		static Delegate cb_onTaskStart_I;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPI_V: env, this and an int, with no return value.
		/// </summary>
		static Delegate GetOnTaskStart_IHandler ()
		{
			if (cb_onTaskStart_I == null)
				cb_onTaskStart_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnTaskStart_I);
			return cb_onTaskStart_I;
		}

		static void n_OnTaskStart_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Fennenor.Okdownload.Core.Breakpoint.IDownloadStore __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.IDownloadStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnTaskStart (p0);
		}
#pragma warning restore 0169

		IntPtr id_onTaskStart_I;
		/// <summary>
		/// Calls Java onTaskStart(int); the descriptor "(I)V" means int in, nothing back.
		/// </summary>
		public unsafe void OnTaskStart (int p0)
		{
			if (id_onTaskStart_I == IntPtr.Zero)
				id_onTaskStart_I = JNIEnv.GetMethodID (class_ref, "onTaskStart", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_onTaskStart_I, __args);
		}

		static Delegate cb_isOnlyMemoryCache;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PP_Z has only the env and this pointers before the underscore, because the
		/// Java getter takes no arguments.
		/// </summary>
		static Delegate GetIsOnlyMemoryCacheHandler ()
		{
			if (cb_isOnlyMemoryCache == null)
				cb_isOnlyMemoryCache = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsOnlyMemoryCache);
			return cb_isOnlyMemoryCache;
		}

		/// <summary>
		/// Java's isOnlyMemoryCache() is answered by reading the managed IsOnlyMemoryCache
		/// property.
		/// </summary>
		static bool n_IsOnlyMemoryCache (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Fennenor.Okdownload.Core.Breakpoint.IDownloadStore __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.IDownloadStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsOnlyMemoryCache;
		}
#pragma warning restore 0169

		IntPtr id_isOnlyMemoryCache;
		/// <summary>
		/// Exposed as a property over the Java getter isOnlyMemoryCache(). Each read makes a JNI
		/// call; the result is not cached.
		/// </summary>
		public unsafe bool IsOnlyMemoryCache {
			get {
				if (id_isOnlyMemoryCache == IntPtr.Zero)
					id_isOnlyMemoryCache = JNIEnv.GetMethodID (class_ref, "isOnlyMemoryCache", "()Z");
				// With no arguments, no JValue array is built and the overload without arguments
				// is used.
				bool __ret = JNIEnv.CallBooleanMethod (Handle, id_isOnlyMemoryCache);
				return __ret;
			}
		}

		static Delegate cb_createAndInsert_Lcom_fennenor_okdownload_DownloadTask_;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPL_L: one reference in (the DownloadTask), one reference out (the
		/// BreakpointInfo).
		/// </summary>
		static Delegate GetCreateAndInsert_Lcom_fennenor_okdownload_DownloadTask_Handler ()
		{
			if (cb_createAndInsert_Lcom_fennenor_okdownload_DownloadTask_ == null)
				cb_createAndInsert_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CreateAndInsert_Lcom_fennenor_okdownload_DownloadTask_);
			return cb_createAndInsert_Lcom_fennenor_okdownload_DownloadTask_;
		}

		/// <summary>
		/// The DownloadTask handle is borrowed; the BreakpointInfo returned by the managed side
		/// goes back as a new local handle.
		/// </summary>
		static IntPtr n_CreateAndInsert_Lcom_fennenor_okdownload_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Fennenor.Okdownload.Core.Breakpoint.IDownloadStore __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.IDownloadStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateAndInsert (p0));
		}
#pragma warning restore 0169

		IntPtr id_createAndInsert_Lcom_fennenor_okdownload_DownloadTask_;
		/// <summary>
		/// Calls Java createAndInsert(DownloadTask) and wraps the BreakpointInfo it returns, taking
		/// over the local reference.
		/// </summary>
		public unsafe global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo CreateAndInsert (global::Com.Fennenor.Okdownload.DownloadTask p0)
		{
			if (id_createAndInsert_Lcom_fennenor_okdownload_DownloadTask_ == IntPtr.Zero)
				id_createAndInsert_Lcom_fennenor_okdownload_DownloadTask_ = JNIEnv.GetMethodID (class_ref, "createAndInsert", "(Lcom/fennenor/okdownload/DownloadTask;)Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo __ret = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo> (JNIEnv.CallObjectMethod (Handle, id_createAndInsert_Lcom_fennenor_okdownload_DownloadTask_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static Delegate cb_findAnotherInfoFromCompare_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPLL_L: two references in (task and info), one reference out.
		/// </summary>
		static Delegate GetFindAnotherInfoFromCompare_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Handler ()
		{
			if (cb_findAnotherInfoFromCompare_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ == null)
				cb_findAnotherInfoFromCompare_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_FindAnotherInfoFromCompare_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_);
			return cb_findAnotherInfoFromCompare_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
		}

		/// <summary>
		/// Both incoming references are borrowed with DoNotTransfer before
		/// FindAnotherInfoFromCompare is called.
		/// </summary>
		static IntPtr n_FindAnotherInfoFromCompare_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Fennenor.Okdownload.Core.Breakpoint.IDownloadStore __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.IDownloadStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p1 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo> (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.FindAnotherInfoFromCompare (p0, p1));
		}
#pragma warning restore 0169

		IntPtr id_findAnotherInfoFromCompare_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
		/// <summary>
		/// Calls Java findAnotherInfoFromCompare(DownloadTask, BreakpointInfo). Either argument may
		/// be null and is then sent as a zero handle.
		/// </summary>
		public unsafe global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo FindAnotherInfoFromCompare (global::Com.Fennenor.Okdownload.DownloadTask p0, global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p1)
		{
			if (id_findAnotherInfoFromCompare_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ == IntPtr.Zero)
				id_findAnotherInfoFromCompare_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ = JNIEnv.GetMethodID (class_ref, "findAnotherInfoFromCompare", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;");
			// Two slots: index 0 for the task and index 1 for the info, as the descriptor lists
			// them.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo __ret = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo> (JNIEnv.CallObjectMethod (Handle, id_findAnotherInfoFromCompare_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static Delegate cb_findOrCreateId_Lcom_fennenor_okdownload_DownloadTask_;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPL_I: one reference in, an int out.
		/// </summary>
		static Delegate GetFindOrCreateId_Lcom_fennenor_okdownload_DownloadTask_Handler ()
		{
			if (cb_findOrCreateId_Lcom_fennenor_okdownload_DownloadTask_ == null)
				cb_findOrCreateId_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_FindOrCreateId_Lcom_fennenor_okdownload_DownloadTask_);
			return cb_findOrCreateId_Lcom_fennenor_okdownload_DownloadTask_;
		}

		/// <summary>
		/// The int result goes to Java directly; only the DownloadTask argument needs wrapping.
		/// </summary>
		static int n_FindOrCreateId_Lcom_fennenor_okdownload_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Fennenor.Okdownload.Core.Breakpoint.IDownloadStore __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.IDownloadStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.FindOrCreateId (p0);
		}
#pragma warning restore 0169

		IntPtr id_findOrCreateId_Lcom_fennenor_okdownload_DownloadTask_;
		/// <summary>
		/// Calls Java findOrCreateId(DownloadTask). CallIntMethod returns the Java int unchanged.
		/// </summary>
		public unsafe int FindOrCreateId (global::Com.Fennenor.Okdownload.DownloadTask p0)
		{
			if (id_findOrCreateId_Lcom_fennenor_okdownload_DownloadTask_ == IntPtr.Zero)
				id_findOrCreateId_Lcom_fennenor_okdownload_DownloadTask_ = JNIEnv.GetMethodID (class_ref, "findOrCreateId", "(Lcom/fennenor/okdownload/DownloadTask;)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			int __ret = JNIEnv.CallIntMethod (Handle, id_findOrCreateId_Lcom_fennenor_okdownload_DownloadTask_, __args);
			return __ret;
		}

		static Delegate cb_get_I;
#pragma warning disable 0169
		/// <summary>
		/// Same PPI_L shape as getAfterCompleted: int in, reference out.
		/// </summary>
		static Delegate GetGet_IHandler ()
		{
			if (cb_get_I == null)
				cb_get_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_Get_I);
			return cb_get_I;
		}

		/// <summary>
		/// Routes Java's get(int) to the managed Get and returns its BreakpointInfo as a local
		/// handle.
		/// </summary>
		static IntPtr n_Get_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Fennenor.Okdownload.Core.Breakpoint.IDownloadStore __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.IDownloadStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Get (p0));
		}
#pragma warning restore 0169

		IntPtr id_get_I;
		/// <summary>
		/// Calls Java get(int). The returned local reference is handed to GetObject through
		/// TransferLocalRef.
		/// </summary>
		public unsafe global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo Get (int p0)
		{
			if (id_get_I == IntPtr.Zero)
				id_get_I = JNIEnv.GetMethodID (class_ref, "get", "(I)Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo __ret = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo> (JNIEnv.CallObjectMethod (Handle, id_get_I, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static Delegate cb_getResponseFilename_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPL_L here carries Java strings: one in, one out.
		/// </summary>
		static Delegate GetGetResponseFilename_Ljava_lang_String_Handler ()
		{
			if (cb_getResponseFilename_Ljava_lang_String_ == null)
				cb_getResponseFilename_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetResponseFilename_Ljava_lang_String_);
			return cb_getResponseFilename_Ljava_lang_String_;
		}

		/// <summary>
		/// Strings are copied across: the Java string is read into a managed string, and the
		/// managed result is turned into a new Java string for the return.
		/// </summary>
		static IntPtr n_GetResponseFilename_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Fennenor.Okdownload.Core.Breakpoint.IDownloadStore __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.IDownloadStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetResponseFilename (p0));
		}
#pragma warning restore 0169

		IntPtr id_getResponseFilename_Ljava_lang_String_;
		/// <summary>
		/// Calls Java getResponseFilename(String) and returns its result as a managed string.
		/// </summary>
		public unsafe string GetResponseFilename (string p0)
		{
			if (id_getResponseFilename_Ljava_lang_String_ == IntPtr.Zero)
				id_getResponseFilename_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getResponseFilename", "(Ljava/lang/String;)Ljava/lang/String;");
			// NewString creates a local reference that belongs to this method. It must stay alive
			// until the call returns and is freed at the end.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			// GetString with TransferLocalRef copies the returned Java string and takes over its
			// local reference.
			string __ret = JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getResponseFilename_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			// The argument's local reference is freed only after the Java call has finished using
			// it.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static Delegate cb_isFileDirty_I;
#pragma warning disable 0169
		/// <summary>
		/// PPI_Z again: int in, bool out.
		/// </summary>
		static Delegate GetIsFileDirty_IHandler ()
		{
			if (cb_isFileDirty_I == null)
				cb_isFileDirty_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_IsFileDirty_I);
			return cb_isFileDirty_I;
		}

		static bool n_IsFileDirty_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Fennenor.Okdownload.Core.Breakpoint.IDownloadStore __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.IDownloadStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsFileDirty (p0);
		}
#pragma warning restore 0169

		IntPtr id_isFileDirty_I;
		/// <summary>
		/// Calls Java isFileDirty(int) and returns its boolean result.
		/// </summary>
		public unsafe bool IsFileDirty (int p0)
		{
			if (id_isFileDirty_I == IntPtr.Zero)
				id_isFileDirty_I = JNIEnv.GetMethodID (class_ref, "isFileDirty", "(I)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			bool __ret = JNIEnv.CallBooleanMethod (Handle, id_isFileDirty_I, __args);
			return __ret;
		}

		static Delegate cb_remove_I;
#pragma warning disable 0169
		/// <summary>
		/// PPI_V: int in, no result.
		/// </summary>
		static Delegate GetRemove_IHandler ()
		{
			if (cb_remove_I == null)
				cb_remove_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_Remove_I);
			return cb_remove_I;
		}

		static void n_Remove_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Fennenor.Okdownload.Core.Breakpoint.IDownloadStore __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.IDownloadStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Remove (p0);
		}
#pragma warning restore 0169

		IntPtr id_remove_I;
		/// <summary>
		/// Calls Java remove(int); nothing comes back.
		/// </summary>
		public unsafe void Remove (int p0)
		{
			if (id_remove_I == IntPtr.Zero)
				id_remove_I = JNIEnv.GetMethodID (class_ref, "remove", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_remove_I, __args);
		}

		static Delegate cb_update_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPL_Z: one reference in, a bool out.
		/// </summary>
		static Delegate GetUpdate_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Handler ()
		{
			if (cb_update_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ == null)
				cb_update_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_Update_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_);
			return cb_update_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
		}

		static bool n_Update_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Fennenor.Okdownload.Core.Breakpoint.IDownloadStore __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.IDownloadStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.Update (p0);
		}
#pragma warning restore 0169

		IntPtr id_update_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
		/// <summary>
		/// Calls Java update(BreakpointInfo). A null info is sent as Java null, and the boolean
		/// result is passed through.
		/// </summary>
		public unsafe bool Update (global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p0)
		{
			if (id_update_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ == IntPtr.Zero)
				id_update_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ = JNIEnv.GetMethodID (class_ref, "update", "(Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			bool __ret = JNIEnv.CallBooleanMethod (Handle, id_update_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_, __args);
			return __ret;
		}

		/// <summary>
		/// Class reference of the DownloadStore interface itself, taken from _members. In this
		/// class it is read only by Validate, while method lookups use class_ref.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base class the peer-member table built for the DownloadStore interface.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Gives the base class the runtime class held in class_ref.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// The managed type recorded in _members, which is this invoker type.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Hides the base GetObject so callers receive the IDownloadStore view of a handle, under
		/// the ownership rule passed in.
		/// </summary>
		public static new global::Com.Fennenor.Okdownload.Core.Breakpoint.IDownloadStore GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.IDownloadStore> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the constructor's base call, before base construction. If the handle is not
		/// a DownloadStore instance, it throws InvalidCastException naming the handle's actual Java
		/// class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.fennenor.okdownload.core.breakpoint.DownloadStore"));
			return handle;
		}

		/// <summary>
		/// Releases the class reference before the base Dispose frees the object's own handle.
		/// Zeroing class_ref makes a repeated Dispose skip the delete.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

	/// <summary>
	/// The handle is checked by Validate before the base constructor takes it. The body then caches
	/// the object's class for the method-ID lookups.
	/// </summary>
	public IDownloadStoreInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
	{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame. It is promoted to a global reference so it stays valid for the invoker's
			// life, and the local one is dropped right away.
			IntPtr handleLocal = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			class_ref = JNIEnv.NewGlobalRef (handleLocal);
			JNIEnv.DeleteLocalRef (handleLocal);
	}

		/// <summary>
		/// Static and readonly, so it is set before any instance is built, even though it is
		/// declared last. It holds the interface's JNI name and the managed type that stands for
		/// it.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/fennenor/okdownload/core/breakpoint/DownloadStore", typeof (IDownloadStoreInvoker));
	}
}
