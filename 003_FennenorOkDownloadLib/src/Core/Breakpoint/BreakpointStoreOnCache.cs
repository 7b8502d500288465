/*
 * Exposes a Java breakpoint-store class to C# as a managed peer. Each public member packs its
 * arguments into JNI values and calls the Java method through the shared static _members table,
 * then turns returned Java references into managed wrappers or strings. Calls also run the other
 * way. For each overridable method, a static handler lazily builds a delegate around an n_ method.
 * When Java calls into a managed subclass, that n_ method finds the managed instance, unwraps the
 * arguments, calls the virtual C# member and marshals the result back. Constructors create a Java
 * object only when the peer has no handle yet, so a peer already bound to a Java object never gets
 * a second one.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Fennenor.OkDownloadLib.Core.Cause;

namespace Fennenor.OkDownloadLib.Core.Breakpoint {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BreakpointStoreOnCache']"
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/breakpoint/BreakpointStoreOnCache", DoNotGenerateAcw=true)]
	public class BreakpointStoreOnCache : global::Java.Lang.Object, global::Fennenor.OkDownloadLib.Core.Breakpoint.IDownloadStore {

		/// <summary>
		/// Register maps this constant to the Java static field of the same name. Because it is a
		/// C# const, its value is copied into calling assemblies at build time, so editing it here
		/// does not change the Java side or callers built earlier.
		/// </summary>
		[Register ("FIRST_ID")]
		public const int FirstId = 1;

		/// <summary>
		/// Raw JNI handle of the Java class, read from the peer type that _members resolved. The
		/// reference belongs to _members, so code using this handle must not delete it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object code this class's member cache, so inherited machinery
		/// resolves method IDs against this Java class rather than a base one.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the base machinery the Java class and managed type
		/// at which this binding sits. The base machinery compares them with the instance's runtime
		/// type when it decides how to dispatch a call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns the managed type recorded in _members, which is this class even when the
		/// instance is a subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists. transfer says whether this peer takes over the
		/// passed reference or leaves it with the caller. The runtime uses this form when a Java
		/// object reaches managed code without a peer.
		/// </summary>
		protected BreakpointStoreOnCache (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Creates a new Java instance by running the Java no-argument constructor. The base call
		/// passes IntPtr.Zero with DoNotTransfer, so at that point the peer has no Java object.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe BreakpointStoreOnCache ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle can already be set when the runtime activates this peer for a Java object
			// created on the Java side. Returning here keeps a second, unrelated Java object from
			// being allocated.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing GetType() rather than this class means a managed subclass gets an
				// instance of its own Java counterpart, whose methods forward to the subclass
				// overrides.
				JniObjectReference reference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// TransferLocalRef lets the peer replace the local reference with one it owns and
				// release the local one. Local references stop being valid once the current native
				// frame returns.
				SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
				// Construction is split in two so the handle is attached to this peer before the
				// Java constructor runs. Any callback that constructor makes can then find the
				// managed instance.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Creates the Java object from an existing sparse array, a list of integers and a
		/// string-to-string map. The list and map are given to Java as a java.util.List and a
		/// java.util.HashMap.
		/// </summary>
		[Register (".ctor", "(Landroid/util/SparseArray;Ljava/util/List;Ljava/util/HashMap;)V", "")]
		public unsafe BreakpointStoreOnCache (global::Android.Util.SparseArray storedInfos, global::System.Collections.Generic.IList<global::Java.Lang.Integer> fileDirtyList, global::System.Collections.Generic.IDictionary<string, string> responseFilenameMap)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard as the default constructor: a peer that already has a Java object is left
			// alone.
			if (Handle != IntPtr.Zero)
				return;

			// The managed list and dictionary have no JNI handle of their own here, so each is
			// converted into a local JNI reference for the duration of the call.
			IntPtr native_fileDirtyList = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (fileDirtyList);
			IntPtr native_responseFilenameMap = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (responseFilenameMap);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// The sparse array is already a Java object, so its own handle is passed directly.
				// A null argument becomes IntPtr.Zero, which Java sees as null.
				__args [0] = new JniArgumentValue ((storedInfos == null) ? IntPtr.Zero : ((global::Java.Lang.Object) storedInfos).Handle);
				__args [1] = new JniArgumentValue (native_fileDirtyList);
				__args [2] = new JniArgumentValue (native_responseFilenameMap);
				// The same JNI signature string appears in the start and finish steps so that both
				// resolve the same Java constructor.
				JniObjectReference reference = _members.InstanceMethods.StartCreateInstance ("(Landroid/util/SparseArray;Ljava/util/List;Ljava/util/HashMap;)V", GetType (), __args);
				SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/util/SparseArray;Ljava/util/List;Ljava/util/HashMap;)V", this, __args);
			} finally {
				// Runs in finally so the two temporary local references are released even if the
				// Java constructor throws. The sparse array's handle is not released here because
				// its wrapper still owns it.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_fileDirtyList);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_responseFilenameMap);
			}
		}

		/// <summary>
		/// Caches the delegate that Java's native isOnlyMemoryCache entry point calls. It is built
		/// at most once per successful null check. The check is not locked, so two threads arriving
		/// together may each build one, and the later assignment replaces the earlier.
		/// </summary>
		static Delegate cb_isOnlyMemoryCache;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this handler by the name given in the Register attribute when it
		/// registers native methods for a managed subclass. Nothing in C# calls it, which is why
		/// the unused-member warning is switched off around it.
		/// </summary>
		static Delegate GetIsOnlyMemoryCacheHandler ()
		{
			if (cb_isOnlyMemoryCache == null)
				cb_isOnlyMemoryCache = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsOnlyMemoryCache);
			return cb_isOnlyMemoryCache;
		}

		/// <summary>
		/// Entry point when Java invokes the method on an object backed by a managed subclass.
		/// DoNotTransfer is used because the incoming reference belongs to the Java call frame, not
		/// to the wrapper.
		/// </summary>
		static bool n_IsOnlyMemoryCache (IntPtr jnienv, IntPtr native__this)
		{
			global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointStoreOnCache __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointStoreOnCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls through the virtual property, so a subclass override supplies the boolean
			// returned to Java.
			return __this.IsOnlyMemoryCache;
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads the Java method's result. Because the member is virtual and registered, Java and
		/// C# callers both reach the same override when one exists.
		/// </summary>
		public virtual unsafe bool IsOnlyMemoryCache {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BreakpointStoreOnCache']/method[@name='isOnlyMemoryCache' and count(parameter)=0]"
			[Register ("isOnlyMemoryCache", "()Z", "GetIsOnlyMemoryCacheHandler")]
			get {
				// The id is the method name and its JNI signature joined by a dot. _members uses
				// it as the key under which it caches the looked-up method ID.
				const string __id = "isOnlyMemoryCache.()Z";
				// null stands for an empty argument list, since the Java method takes no
				// parameters.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Delegate cache for Java calls to createAndInsert that are routed to managed code, filled
		/// on first use like the others in this class.
		/// </summary>
		static Delegate cb_createAndInsert_Lcom_fennenor_okdownload_DownloadTask_;
#pragma warning disable 0169
		/// <summary>
		/// Looked up by name from the Register attribute on CreateAndInsert when native methods are
		/// registered.
		/// </summary>
		static Delegate GetCreateAndInsert_Lcom_fennenor_okdownload_DownloadTask_Handler ()
		{
			if (cb_createAndInsert_Lcom_fennenor_okdownload_DownloadTask_ == null)
				cb_createAndInsert_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateAndInsert_Lcom_fennenor_okdownload_DownloadTask_);
			return cb_createAndInsert_Lcom_fennenor_okdownload_DownloadTask_;
		}

		/// <summary>
		/// Unwraps the task, calls the C# method and hands the result back as a new local
		/// reference. Java takes that reference over when the native call returns. A null result
		/// becomes IntPtr.Zero.
		/// </summary>
		static IntPtr n_CreateAndInsert_Lcom_fennenor_okdownload_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task)
		{
			global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointStoreOnCache __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointStoreOnCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The task is looked up without a JNI environment argument, which is the form for
			// arguments passed on an ordinary reference.
			global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateAndInsert (task));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BreakpointStoreOnCache']/method[@name='createAndInsert' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.DownloadTask']]"
		[Register ("createAndInsert", "(Lcom/fennenor/okdownload/DownloadTask;)Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;", "GetCreateAndInsert_Lcom_fennenor_okdownload_DownloadTask_Handler")]
		public virtual unsafe global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo CreateAndInsert (global::Fennenor.OkDownloadLib.DownloadTask task)
		{
			// The JNI signature in this id must match the Java declaration exactly, otherwise the
			// method lookup fails at call time.
			const string __id = "createAndInsert.(Lcom/fennenor/okdownload/DownloadTask;)Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;";
			// Arguments are placed in a stack buffer sized to the parameter count. The buffer
			// lives only until the method returns, which covers the synchronous Java call.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null task is sent as IntPtr.Zero, so Java receives null rather than a failure on
			// the C# side.
			__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
			// GetObject with TransferLocalRef makes the returned wrapper own the local reference
			// from the call. If Java returns null, the handle is IntPtr.Zero and the method
			// returns null.
			return global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for Java calls to findAnotherInfoFromCompare that are routed to a managed
		/// override.
		/// </summary>
		static Delegate cb_findAnotherInfoFromCompare_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
#pragma warning disable 0169
		/// <summary>
		/// Reached by name through the Register attribute on FindAnotherInfoFromCompare.
		/// </summary>
		static Delegate GetFindAnotherInfoFromCompare_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Handler ()
		{
			if (cb_findAnotherInfoFromCompare_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ == null)
				cb_findAnotherInfoFromCompare_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_FindAnotherInfoFromCompare_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_);
			return cb_findAnotherInfoFromCompare_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
		}

		/// <summary>
		/// Unwraps both Java arguments, calls the virtual C# method and returns its result as a
		/// fresh local reference.
		/// </summary>
		static IntPtr n_FindAnotherInfoFromCompare_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, IntPtr native_ignored)
		{
			global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointStoreOnCache __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointStoreOnCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			// The second argument may be null. GetObject then yields null, and the C# override
			// receives null unchanged.
			global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo ignored = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo> (native_ignored, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.FindAnotherInfoFromCompare (task, ignored));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BreakpointStoreOnCache']/method[@name='findAnotherInfoFromCompare' and count(parameter)=2 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='com.fennenor.okdownload.core.breakpoint.BreakpointInfo']]"
		[Register ("findAnotherInfoFromCompare", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;", "GetFindAnotherInfoFromCompare_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Handler")]
		public virtual unsafe global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo FindAnotherInfoFromCompare (global::Fennenor.OkDownloadLib.DownloadTask task, global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo ignored)
		{
			// Id for the two-argument overload: a task and a breakpoint info, returning a
			// breakpoint info.
			const string __id = "findAnotherInfoFromCompare.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;";
			// Two slots, filled in the order of the Java parameter list. Swapping them would pass
			// the info where Java expects the task.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
			// Null becomes IntPtr.Zero, so callers can pass no info to compare against.
			__args [1] = new JniArgumentValue ((ignored == null) ? IntPtr.Zero : ((global::Java.Lang.Object) ignored).Handle);
			// Ownership works as in CreateAndInsert: the wrapper owns the returned local
			// reference, and a null handle gives null.
			return global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for Java calls to findOrCreateId that are routed to a managed override.
		/// </summary>
		static Delegate cb_findOrCreateId_Lcom_fennenor_okdownload_DownloadTask_;
#pragma warning disable 0169
		/// <summary>
		/// Registered by name from the attribute on FindOrCreateId.
		/// </summary>
		static Delegate GetFindOrCreateId_Lcom_fennenor_okdownload_DownloadTask_Handler ()
		{
			if (cb_findOrCreateId_Lcom_fennenor_okdownload_DownloadTask_ == null)
				cb_findOrCreateId_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_FindOrCreateId_Lcom_fennenor_okdownload_DownloadTask_);
			return cb_findOrCreateId_Lcom_fennenor_okdownload_DownloadTask_;
		}

		/// <summary>
		/// The int result goes back to Java as a plain value, so no reference has to be created or
		/// released.
		/// </summary>
		static int n_FindOrCreateId_Lcom_fennenor_okdownload_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task)
		{
			global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointStoreOnCache __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointStoreOnCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual method, so a managed subclass decides the id that Java receives.
			return __this.FindOrCreateId (task);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BreakpointStoreOnCache']/method[@name='findOrCreateId' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.DownloadTask']]"
		[Register ("findOrCreateId", "(Lcom/fennenor/okdownload/DownloadTask;)I", "GetFindOrCreateId_Lcom_fennenor_okdownload_DownloadTask_Handler")]
		public virtual unsafe int FindOrCreateId (global::Fennenor.OkDownloadLib.DownloadTask task)
		{
			const string __id = "findOrCreateId.(Lcom/fennenor/okdownload/DownloadTask;)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null task is passed as Java null. What the Java method then returns is decided on
			// the Java side.
			__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for Java calls to get(int) that are routed to a managed override.
		/// </summary>
		static Delegate cb_get_I;
#pragma warning disable 0169
		/// <summary>
		/// Found by name through the attribute on Get when native methods are registered for a
		/// subclass.
		/// </summary>
		static Delegate GetGet_IHandler ()
		{
			if (cb_get_I == null)
				cb_get_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_Get_I);
			return cb_get_I;
		}

		/// <summary>
		/// The int id arrives by value, so only the instance handle needs unwrapping before the
		/// call.
		/// </summary>
		static IntPtr n_Get_I (IntPtr jnienv, IntPtr native__this, int id)
		{
			global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointStoreOnCache __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointStoreOnCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The result is handed back as a new local reference, with IntPtr.Zero standing for
			// null.
			return JNIEnv.ToLocalJniHandle (__this.Get (id));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BreakpointStoreOnCache']/method[@name='get' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("get", "(I)Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;", "GetGet_IHandler")]
		public virtual unsafe global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo Get (int id)
		{
			// Id for get with one int parameter, returning a breakpoint info.
			const string __id = "get.(I)Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// For example, Get(5) stores the int 5 in the single slot, and Java receives get(5).
			__args [0] = new JniArgumentValue (id);
			// An id the Java side has no entry for can come back as a null handle. GetObject then
			// returns null, so callers should check before use.
			return global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for Java calls to getAfterCompleted that are routed to managed code.
		/// </summary>
		static Delegate cb_getAfterCompleted_I;
#pragma warning disable 0169
		/// <summary>
		/// Found by name from the Register attribute on GetAfterCompleted.
		/// </summary>
		static Delegate GetGetAfterCompleted_IHandler ()
		{
			if (cb_getAfterCompleted_I == null)
				cb_getAfterCompleted_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetAfterCompleted_I);
			return cb_getAfterCompleted_I;
		}

		/// <summary>
		/// Same shape as n_Get_I: the id arrives by value and the result goes back as a local
		/// reference.
		/// </summary>
		static IntPtr n_GetAfterCompleted_I (IntPtr jnienv, IntPtr native__this, int id)
		{
			global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointStoreOnCache __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointStoreOnCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetAfterCompleted (id));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BreakpointStoreOnCache']/method[@name='getAfterCompleted' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getAfterCompleted", "(I)Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;", "GetGetAfterCompleted_IHandler")]
		public virtual unsafe global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo GetAfterCompleted (int id)
		{
			// Id for getAfterCompleted with one int parameter, returning a breakpoint info.
			const string __id = "getAfterCompleted.(I)Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (id);
			// The wrapper takes ownership of the returned reference, and a null handle gives null.
			return global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for Java calls to getResponseFilename that are routed to a managed
		/// override.
		/// </summary>
		static Delegate cb_getResponseFilename_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Registered by name through the attribute on GetResponseFilename.
		/// </summary>
		static Delegate GetGetResponseFilename_Ljava_lang_String_Handler ()
		{
			if (cb_getResponseFilename_Ljava_lang_String_ == null)
				cb_getResponseFilename_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetResponseFilename_Ljava_lang_String_);
			return cb_getResponseFilename_Ljava_lang_String_;
		}

		/// <summary>
		/// Handles a string argument and a string result.
		/// </summary>
		static IntPtr n_GetResponseFilename_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_url)
		{
			global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointStoreOnCache __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointStoreOnCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string. DoNotTransfer leaves the incoming
			// reference to the Java frame.
			string url = JNIEnv.GetString (native_url, JniHandleOwnership.DoNotTransfer);
			// NewString creates a new Java string from the managed result, and Java receives it as
			// a local reference.
			return JNIEnv.NewString (__this.GetResponseFilename (url));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BreakpointStoreOnCache']/method[@name='getResponseFilename' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getResponseFilename", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetResponseFilename_Ljava_lang_String_Handler")]
		public virtual unsafe string GetResponseFilename (string url)
		{
			// Id for getResponseFilename, which takes one String and returns a String.
			const string __id = "getResponseFilename.(Ljava/lang/String;)Ljava/lang/String;";
			// The URL is copied into a new Java string held as a local reference. A null url
			// becomes a null handle.
			IntPtr native_url = JNIEnv.NewString (url);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_url);
				// The raw result is kept as a reference first, because it has to be turned into a
				// managed string before being released.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// GetString with TransferLocalRef copies the characters and releases the returned
				// local reference. A null handle gives a null string.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the argument's local reference even if the Java call throws. Without
				// this, repeated calls would pile up local references in the current frame.
				JNIEnv.DeleteLocalRef (native_url);
			}
		}

		/// <summary>
		/// Delegate cache for Java calls to isFileDirty that are routed to a managed override.
		/// </summary>
		static Delegate cb_isFileDirty_I;
#pragma warning disable 0169
		/// <summary>
		/// Found by name from the attribute on IsFileDirty.
		/// </summary>
		static Delegate GetIsFileDirty_IHandler ()
		{
			if (cb_isFileDirty_I == null)
				cb_isFileDirty_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_IsFileDirty_I);
			return cb_isFileDirty_I;
		}

		/// <summary>
		/// Forwards the id and returns the C# boolean to Java directly, with no reference handling.
		/// </summary>
		static bool n_IsFileDirty_I (IntPtr jnienv, IntPtr native__this, int id)
		{
			global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointStoreOnCache __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointStoreOnCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsFileDirty (id);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BreakpointStoreOnCache']/method[@name='isFileDirty' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("isFileDirty", "(I)Z", "GetIsFileDirty_IHandler")]
		public virtual unsafe bool IsFileDirty (int id)
		{
			// Id for isFileDirty, which takes an int and returns a boolean (Z).
			const string __id = "isFileDirty.(I)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (id);
			// Returns the Java boolean as a C# bool.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for Java calls to markFileClear that are routed to a managed override.
		/// </summary>
		static Delegate cb_markFileClear_I;
#pragma warning disable 0169
		/// <summary>
		/// Registered by name from the attribute on MarkFileClear.
		/// </summary>
		static Delegate GetMarkFileClear_IHandler ()
		{
			if (cb_markFileClear_I == null)
				cb_markFileClear_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_MarkFileClear_I);
			return cb_markFileClear_I;
		}

		/// <summary>
		/// Passes the id through and returns the override's boolean to Java.
		/// </summary>
		static bool n_MarkFileClear_I (IntPtr jnienv, IntPtr native__this, int id)
		{
			global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointStoreOnCache __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointStoreOnCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MarkFileClear (id);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BreakpointStoreOnCache']/method[@name='markFileClear' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("markFileClear", "(I)Z", "GetMarkFileClear_IHandler")]
		public virtual unsafe bool MarkFileClear (int id)
		{
			// Id for markFileClear, which takes an int and returns a boolean.
			const string __id = "markFileClear.(I)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (id);
			// The Java method's boolean is passed back unchanged. Its meaning is set by the Java
			// implementation.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for Java calls to markFileDirty that are routed to a managed override.
		/// </summary>
		static Delegate cb_markFileDirty_I;
#pragma warning disable 0169
		/// <summary>
		/// Found by name from the attribute on MarkFileDirty.
		/// </summary>
		static Delegate GetMarkFileDirty_IHandler ()
		{
			if (cb_markFileDirty_I == null)
				cb_markFileDirty_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_MarkFileDirty_I);
			return cb_markFileDirty_I;
		}

		/// <summary>
		/// Same int-in, boolean-out routing as markFileClear.
		/// </summary>
		static bool n_MarkFileDirty_I (IntPtr jnienv, IntPtr native__this, int id)
		{
			global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointStoreOnCache __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointStoreOnCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MarkFileDirty (id);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BreakpointStoreOnCache']/method[@name='markFileDirty' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("markFileDirty", "(I)Z", "GetMarkFileDirty_IHandler")]
		public virtual unsafe bool MarkFileDirty (int id)
		{
			// Id for markFileDirty, which takes an int and returns a boolean.
			const string __id = "markFileDirty.(I)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (id);
			// Returns the Java boolean unchanged.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for Java calls to onSyncToFilesystemSuccess that are routed to a managed
		/// override. The Action delegate type reflects the void return.
		/// </summary>
		static Delegate cb_onSyncToFilesystemSuccess_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_IJ;
#pragma warning disable 0169
		/// <summary>
		/// Registered by name through the attribute on OnSyncToFilesystemSuccess.
		/// </summary>
		static Delegate GetOnSyncToFilesystemSuccess_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_IJHandler ()
		{
			if (cb_onSyncToFilesystemSuccess_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_IJ == null)
				cb_onSyncToFilesystemSuccess_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_IJ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, long>) n_OnSyncToFilesystemSuccess_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_IJ);
			return cb_onSyncToFilesystemSuccess_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_IJ;
		}

		static void n_OnSyncToFilesystemSuccess_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_IJ (IntPtr jnienv, IntPtr native__this, IntPtr native_info, int blockIndex, long increaseLength)
		{
			global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointStoreOnCache __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointStoreOnCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The info is unwrapped without taking ownership and may be null if Java passed null.
			global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo info = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo> (native_info, JniHandleOwnership.DoNotTransfer);
			__this.OnSyncToFilesystemSuccess (info, blockIndex, increaseLength);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BreakpointStoreOnCache']/method[@name='onSyncToFilesystemSuccess' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.core.breakpoint.BreakpointInfo'] and parameter[2][@type='int'] and parameter[3][@type='long']]"
		[Register ("onSyncToFilesystemSuccess", "(Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;IJ)V", "GetOnSyncToFilesystemSuccess_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_IJHandler")]
		public virtual unsafe void OnSyncToFilesystemSuccess (global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo info, int blockIndex, long increaseLength)
		{
			// Id for onSyncToFilesystemSuccess, which takes a breakpoint info, an int and a long
			// and returns nothing.
			const string __id = "onSyncToFilesystemSuccess.(Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;IJ)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			// Null info is sent as Java null.
			__args [0] = new JniArgumentValue ((info == null) ? IntPtr.Zero : ((global::Java.Lang.Object) info).Handle);
			__args [1] = new JniArgumentValue (blockIndex);
			// The long goes in its own 64-bit slot. For example, an increaseLength of 4096 reaches
			// Java as the long 4096, not truncated to an int.
			__args [2] = new JniArgumentValue (increaseLength);
			// A void call, so nothing comes back and no reference needs releasing.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for Java calls to onTaskEnd that are routed to a managed override.
		/// </summary>
		static Delegate cb_onTaskEnd_ILcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_;
#pragma warning disable 0169
		/// <summary>
		/// Registered by name from the attribute on OnTaskEnd.
		/// </summary>
		static Delegate GetOnTaskEnd_ILcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Handler ()
		{
			if (cb_onTaskEnd_ILcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_ == null)
				cb_onTaskEnd_ILcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr, IntPtr>) n_OnTaskEnd_ILcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_);
			return cb_onTaskEnd_ILcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_;
		}

		/// <summary>
		/// Unwraps the end cause and the exception separately. Either may be null when Java passes
		/// null.
		/// </summary>
		static void n_OnTaskEnd_ILcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_ (IntPtr jnienv, IntPtr native__this, int id, IntPtr native_cause, IntPtr native_exception)
		{
			global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointStoreOnCache __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointStoreOnCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.Core.Cause.EndCause cause = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Cause.EndCause> (native_cause, JniHandleOwnership.DoNotTransfer);
			// The exception is unwrapped as Java.Lang.Exception to match the declared Java
			// parameter type.
			global::Java.Lang.Exception exception = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_exception, JniHandleOwnership.DoNotTransfer);
			__this.OnTaskEnd (id, cause, exception);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BreakpointStoreOnCache']/method[@name='onTaskEnd' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='com.fennenor.okdownload.core.cause.EndCause'] and parameter[3][@type='java.lang.Exception']]"
		[Register ("onTaskEnd", "(ILcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;)V", "GetOnTaskEnd_ILcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Handler")]
		public virtual unsafe void OnTaskEnd (int id, global::Fennenor.OkDownloadLib.Core.Cause.EndCause cause, global::Java.Lang.Exception exception)
		{
			// Id for onTaskEnd, which takes an int, an end cause and an exception and returns
			// nothing.
			const string __id = "onTaskEnd.(ILcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (id);
			// A null cause is sent as Java null.
			__args [1] = new JniArgumentValue ((cause == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cause).Handle);
			// The exception's handle is read through Java.Lang.Throwable, the wrapper type it
			// derives from. Null becomes IntPtr.Zero.
			__args [2] = new JniArgumentValue ((exception == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) exception).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for Java calls to onTaskStart that are routed to a managed override.
		/// </summary>
		static Delegate cb_onTaskStart_I;
#pragma warning disable 0169
		/// <summary>
		/// Found by name from the attribute on OnTaskStart.
		/// </summary>
		static Delegate GetOnTaskStart_IHandler ()
		{
			if (cb_onTaskStart_I == null)
				cb_onTaskStart_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnTaskStart_I);
			return cb_onTaskStart_I;
		}

		/// <summary>
		/// Only the instance needs unwrapping; the id is a plain int.
		/// </summary>
		static void n_OnTaskStart_I (IntPtr jnienv, IntPtr native__this, int id)
		{
			global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointStoreOnCache __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointStoreOnCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnTaskStart (id);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BreakpointStoreOnCache']/method[@name='onTaskStart' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onTaskStart", "(I)V", "GetOnTaskStart_IHandler")]
		public virtual unsafe void OnTaskStart (int id)
		{
			// Id for onTaskStart, which takes an int and returns nothing.
			const string __id = "onTaskStart.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (id);
			// Invoked as a void method, so the only effects are those the Java side produces.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for Java calls to remove that are routed to a managed override.
		/// </summary>
		static Delegate cb_remove_I;
#pragma warning disable 0169
		/// <summary>
		/// Registered by name from the attribute on Remove.
		/// </summary>
		static Delegate GetRemove_IHandler ()
		{
			if (cb_remove_I == null)
				cb_remove_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_Remove_I);
			return cb_remove_I;
		}

		/// <summary>
		/// Passes the id to the virtual Remove, so a managed override handles the Java call.
		/// </summary>
		static void n_Remove_I (IntPtr jnienv, IntPtr native__this, int id)
		{
			global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointStoreOnCache __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointStoreOnCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Remove (id);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BreakpointStoreOnCache']/method[@name='remove' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("remove", "(I)V", "GetRemove_IHandler")]
		public virtual unsafe void Remove (int id)
		{
			// Id for remove, which takes an int and returns nothing.
			const string __id = "remove.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (id);
			// No result comes back; whatever removal happens is done by the Java implementation or
			// an override.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for Java calls to update that are routed to a managed override.
		/// </summary>
		static Delegate cb_update_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
#pragma warning disable 0169
		/// <summary>
		/// Found by name from the attribute on Update.
		/// </summary>
		static Delegate GetUpdate_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Handler ()
		{
			if (cb_update_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ == null)
				cb_update_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_Update_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_);
			return cb_update_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
		}

		/// <summary>
		/// Unwraps the info without taking ownership and returns the override's boolean to Java.
		/// </summary>
		static bool n_Update_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_breakpointInfo)
		{
			global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointStoreOnCache __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointStoreOnCache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo breakpointInfo = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo> (native_breakpointInfo, JniHandleOwnership.DoNotTransfer);
			return __this.Update (breakpointInfo);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BreakpointStoreOnCache']/method[@name='update' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.core.breakpoint.BreakpointInfo']]"
		[Register ("update", "(Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)Z", "GetUpdate_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Handler")]
		public virtual unsafe bool Update (global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo breakpointInfo)
		{
			// Id for update, which takes a breakpoint info and returns a boolean.
			const string __id = "update.(Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null info is sent as Java null. How Java treats it is up to the Java
			// implementation.
			__args [0] = new JniArgumentValue ((breakpointInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) breakpointInfo).Handle);
			// Returns the Java boolean unchanged.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
		}

		/// <summary>
		/// The single per-class table of the Java class and its method IDs, keyed by the __id
		/// strings above. As a static readonly field it is set during type initialization, before
		/// any constructor or member here can use it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/breakpoint/BreakpointStoreOnCache", typeof (BreakpointStoreOnCache));
	}
}
