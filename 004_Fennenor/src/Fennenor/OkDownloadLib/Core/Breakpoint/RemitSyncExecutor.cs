/*
 * Managed peer for a Java class that implements Handler.ICallback. Each public virtual method
 * packs its arguments into a stack-allocated JNI argument array and calls the Java method of the
 * same name and signature through the shared _members table. Each static n_* callback works in the
 * other direction: it turns the raw JNI handles into managed peers and calls the virtual method,
 * so Java can reach a managed override. The nested IRemitAgent interface and its invoker let
 * managed code call any Java object that implements RemitAgent, using a class reference and method
 * IDs cached per wrapped instance. List arguments become local Java list references that are
 * deleted once the call returns.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Fennenor.OkDownloadLib.Core.Breakpoint {
// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='RemitSyncExecutor']"
[global::Android.Runtime.Register ("com/fennenor/okdownload/core/breakpoint/RemitSyncExecutor", DoNotGenerateAcw=true)]
public class RemitSyncExecutor : global::Java.Lang.Object, global::Android.OS.Handler.ICallback {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='RemitSyncExecutor']/interface[@name='RemitAgent']"
	[Register ("com/fennenor/okdownload/core/breakpoint/RemitSyncExecutor$RemitAgent", "", "Fennenor.OkDownloadLib.Core.Breakpoint.RemitSyncExecutor/IRemitAgentInvoker")]
	public interface IRemitAgent : IJavaObject, IDisposable {

		/// <summary>
		/// The JNI signature (I)V means one int in and void out. The third argument names the
		/// static handler in IRemitAgentInvoker, and the assembly, that the runtime uses to route
		/// Java calls of this method to managed code.
		/// </summary>
		[global::Android.Runtime.Register ("removeInfo", "(I)V", "GetRemoveInfo_IHandler:Fennenor.OkDownloadLib.Core.Breakpoint.RemitSyncExecutor/IRemitAgentInvoker, OkDownloadSQLite")]
		void RemoveInfo (int id);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='RemitSyncExecutor']/interface[@name='RemitAgent']/method[@name='syncCacheToDB' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("syncCacheToDB", "(I)V", "GetSyncCacheToDB_IHandler:Fennenor.OkDownloadLib.Core.Breakpoint.RemitSyncExecutor/IRemitAgentInvoker, OkDownloadSQLite")]
		void SyncCacheToDB (int id);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='RemitSyncExecutor']/interface[@name='RemitAgent']/method[@name='syncCacheToDB' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;java.lang.Integer&gt;']]"
		[global::Android.Runtime.Register ("syncCacheToDB", "(Ljava/util/List;)V", "GetSyncCacheToDB_Ljava_util_List_Handler:Fennenor.OkDownloadLib.Core.Breakpoint.RemitSyncExecutor/IRemitAgentInvoker, OkDownloadSQLite")]
		void SyncCacheToDB (global::System.Collections.Generic.IList<global::Java.Lang.Integer> idList);
	}

	/// <summary>
	/// Wraps a Java object that implements RemitAgent but has no managed class of its own. The
	/// interface's Register attribute names this type as its invoker, so handles typed only as
	/// RemitAgent are wrapped in it.
	/// </summary>
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/breakpoint/RemitSyncExecutor$RemitAgent", DoNotGenerateAcw=true)]
	internal class IRemitAgentInvoker : global::Java.Lang.Object, IRemitAgent {

		/// <summary>
		/// Keyed by the Java interface name; it supplies the interface class handle that Validate
		/// checks against.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/fennenor/okdownload/core/breakpoint/RemitSyncExecutor$RemitAgent", typeof (IRemitAgentInvoker));
		/// <summary>
		/// This is the declared interface's class, while the instance field class_ref holds the
		/// concrete runtime class of the wrapped object; the two differ whenever a Java class
		/// implements the interface.
		/// </summary>
		static IntPtr java_class_ref {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Unlike the outer class, the threshold here is the wrapped object's concrete class, taken
		/// from the instance field set in the constructor.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's concrete class, created in the constructor and
		/// released in Dispose; every method ID lookup below runs against it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the peer for the handle; transfer decides whether the peer takes ownership of
		/// the JNI reference.
		/// </summary>
		public static global::Fennenor.OkDownloadLib.Core.Breakpoint.RemitSyncExecutor.IRemitAgent GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.RemitSyncExecutor.IRemitAgent> (handle, transfer);
		}

		/// <summary>
		/// Throws InvalidCastException naming both the actual Java class and RemitAgent when the
		/// handle's object does not implement the interface; otherwise it returns the handle
		/// unchanged so it can be used inline as a constructor argument.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.fennenor.okdownload.core.breakpoint.RemitSyncExecutor.RemitAgent"));
			return handle;
		}

		/// <summary>
		/// The field is zeroed after the global reference is deleted, so a second Dispose call
		/// skips the delete instead of freeing the same reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs as the base-constructor argument, so a handle of the wrong type throws
		/// before any peer is set up.
		/// </summary>
		public IRemitAgentInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference that is only valid in the current JNI frame.
			// It is promoted to a global reference so it can be kept in class_ref across calls,
			// and the local one is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached delegate, created on the first request and then reused for every later
		/// Java-to-managed call of removeInfo.
		/// </summary>
		static Delegate cb_removeInfo_I;
#pragma warning disable 0169
		/// <summary>
		/// Reached only through its name in the Register connector string, which is why the
		/// unused-member warning is suppressed around it.
		/// </summary>
		static Delegate GetRemoveInfo_IHandler ()
		{
			if (cb_removeInfo_I == null)
				cb_removeInfo_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_RemoveInfo_I);
			return cb_removeInfo_I;
		}

		/// <summary>
		/// Looks up the managed peer for the Java this with DoNotTransfer, so the callback never
		/// takes ownership of the caller's reference, then dispatches through the interface.
		/// </summary>
		static void n_RemoveInfo_I (IntPtr jnienv, IntPtr native__this, int id)
		{
			global::Fennenor.OkDownloadLib.Core.Breakpoint.RemitSyncExecutor.IRemitAgent __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.RemitSyncExecutor.IRemitAgent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RemoveInfo (id);
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero means the method ID has not been looked up yet; it is cached per invoker instance
		/// because it is resolved against that instance's class_ref.
		/// </summary>
		IntPtr id_removeInfo_I;
		public unsafe void RemoveInfo (int id)
		{
			if (id_removeInfo_I == IntPtr.Zero)
				id_removeInfo_I = JNIEnv.GetMethodID (class_ref, "removeInfo", "(I)V");
			// The single int argument is placed in a one-element JValue array on the stack, so the
			// call allocates nothing on the heap.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (id);
			JNIEnv.CallVoidMethod  (Handle, id_removeInfo_I, __args);
		}

		/// <summary>
		/// Same lazy-delegate pattern as removeInfo, for the int overload of syncCacheToDB.
		/// </summary>
		static Delegate cb_syncCacheToDB_I;
#pragma warning disable 0169
		static Delegate GetSyncCacheToDB_IHandler ()
		{
			if (cb_syncCacheToDB_I == null)
				cb_syncCacheToDB_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SyncCacheToDB_I);
			return cb_syncCacheToDB_I;
		}

		/// <summary>
		/// The handler name carries the _I suffix, which keeps the int overload apart from the list
		/// overload of the same Java name.
		/// </summary>
		static void n_SyncCacheToDB_I (IntPtr jnienv, IntPtr native__this, int id)
		{
			global::Fennenor.OkDownloadLib.Core.Breakpoint.RemitSyncExecutor.IRemitAgent __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.RemitSyncExecutor.IRemitAgent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SyncCacheToDB (id);
		}
#pragma warning restore 0169

		/// <summary>
		/// Separate cache from the list overload because the JNI signature, and therefore the
		/// method ID, differs.
		/// </summary>
		IntPtr id_syncCacheToDB_I;
		public unsafe void SyncCacheToDB (int id)
		{
			// Looked up with signature (I)V, which selects the int overload of syncCacheToDB.
			if (id_syncCacheToDB_I == IntPtr.Zero)
				id_syncCacheToDB_I = JNIEnv.GetMethodID (class_ref, "syncCacheToDB", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (id);
			JNIEnv.CallVoidMethod  (Handle, id_syncCacheToDB_I, __args);
		}

		/// <summary>
		/// Delegate for the list overload; its native argument is a raw IntPtr to a Java List
		/// rather than an int.
		/// </summary>
		static Delegate cb_syncCacheToDB_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetSyncCacheToDB_Ljava_util_List_Handler ()
		{
			if (cb_syncCacheToDB_Ljava_util_List_ == null)
				cb_syncCacheToDB_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SyncCacheToDB_Ljava_util_List_);
			return cb_syncCacheToDB_Ljava_util_List_;
		}

		static void n_SyncCacheToDB_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_idList)
		{
			global::Fennenor.OkDownloadLib.Core.Breakpoint.RemitSyncExecutor.IRemitAgent __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.RemitSyncExecutor.IRemitAgent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming Java list without taking ownership, so the reference stays owned
			// by the Java caller and the managed list reads through to it.
			global::System.Collections.Generic.IList<global::Java.Lang.Integer> idList = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.FromJniHandle (native_idList, JniHandleOwnership.DoNotTransfer);
			__this.SyncCacheToDB (idList);
		}
#pragma warning restore 0169

		IntPtr id_syncCacheToDB_Ljava_util_List_;
		/// <summary>
		/// The managed list is converted to a Java list before the call, and the resulting local
		/// reference is freed after the call returns.
		/// </summary>
		public unsafe void SyncCacheToDB (global::System.Collections.Generic.IList<global::Java.Lang.Integer> idList)
		{
			if (id_syncCacheToDB_Ljava_util_List_ == IntPtr.Zero)
				id_syncCacheToDB_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "syncCacheToDB", "(Ljava/util/List;)V");
			// ToLocalJniHandle yields a local reference to a Java List holding the Integer
			// elements of idList.
			IntPtr native_idList = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (idList);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_idList);
			JNIEnv.CallVoidMethod  (Handle, id_syncCacheToDB_Ljava_util_List_, __args);
			// The local reference is freed here because the callee does not keep it; repeated
			// calls without this step would fill the JNI local reference table.
			JNIEnv.DeleteLocalRef (native_idList);
		}

	}

	/// <summary>
	/// Peer member table for the outer Java class. The InstanceMethods helpers below resolve and
	/// cache method IDs in it, keyed by "name.signature" strings.
	/// </summary>
	internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/breakpoint/RemitSyncExecutor", typeof (RemitSyncExecutor));
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	/// <summary>
	/// Together with ThresholdType, this tells the invoke helpers which Java class the bindings
	/// were declared against.
	/// </summary>
	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Same class handle as ThresholdClass, exposed statically for use without an instance.
	/// </summary>
	internal static IntPtr class_ref {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	/// <summary>
	/// The only constructor wraps an existing Java instance, and the transfer mode decides whether
	/// this peer owns the reference.
	/// </summary>
	protected RemitSyncExecutor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	/// <summary>
	/// Cached delegate that carries Java calls of handleMessage into managed code, so a managed
	/// override can act as the Handler callback.
	/// </summary>
	static Delegate cb_handleMessage_Landroid_os_Message_;
#pragma warning disable 0169
	static Delegate GetHandleMessage_Landroid_os_Message_Handler ()
	{
		if (cb_handleMessage_Landroid_os_Message_ == null)
			cb_handleMessage_Landroid_os_Message_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_HandleMessage_Landroid_os_Message_);
		return cb_handleMessage_Landroid_os_Message_;
	}

	/// <summary>
	/// Converts both the receiver and the Message handle into peers without taking ownership, then
	/// returns the managed bool result to the Java caller as is.
	/// </summary>
	static bool n_HandleMessage_Landroid_os_Message_ (IntPtr jnienv, IntPtr native__this, IntPtr native_msg)
	{
		global::Fennenor.OkDownloadLib.Core.Breakpoint.RemitSyncExecutor __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.RemitSyncExecutor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		global::Android.OS.Message msg = global::Java.Lang.Object.GetObject<global::Android.OS.Message> (native_msg, JniHandleOwnership.DoNotTransfer);
		bool __ret = __this.HandleMessage (msg);
		return __ret;
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='RemitSyncExecutor']/method[@name='handleMessage' and count(parameter)=1 and parameter[1][@type='android.os.Message'] and return[@type='boolean']]"
	[Register ("handleMessage", "(Landroid/os/Message;)Z", "GetHandleMessage_Landroid_os_Message_Handler")]
	public virtual unsafe bool HandleMessage (global::Android.OS.Message msg)
	{
		// The key pairs the Java method name with its JNI signature; the helper uses it to look up
		// and cache the method ID on _members.
		const string __id = "handleMessage.(Landroid/os/Message;)Z";
		JniArgumentValue* __args = stackalloc JniArgumentValue [1];
		// A null message is passed as IntPtr.Zero, so Java receives null.
		__args [0] = new JniArgumentValue ((msg == null) ? IntPtr.Zero : ((global::Java.Lang.Object) msg).Handle);
		// The virtual invoke helper makes a non-virtual call when the runtime type is a managed
		// subclass, so an override that calls base reaches the Java implementation instead of
		// looping back into itself.
		var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
		return __rm;
	}

	/// <summary>
	/// Delegate for Java calls of postRemoveFreeId, built on the first request.
	/// </summary>
	static Delegate cb_postRemoveFreeId_I;
#pragma warning disable 0169
	static Delegate GetPostRemoveFreeId_IHandler ()
	{
		if (cb_postRemoveFreeId_I == null)
			cb_postRemoveFreeId_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_PostRemoveFreeId_I);
		return cb_postRemoveFreeId_I;
	}

	/// <summary>
	/// Resolves the peer with DoNotTransfer and forwards the int unchanged to the virtual managed
	/// method.
	/// </summary>
	static void n_PostRemoveFreeId_I (IntPtr jnienv, IntPtr native__this, int id)
	{
		global::Fennenor.OkDownloadLib.Core.Breakpoint.RemitSyncExecutor __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.RemitSyncExecutor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.PostRemoveFreeId (id);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='RemitSyncExecutor']/method[@name='postRemoveFreeId' and count(parameter)=1 and parameter[1][@type='int']]"
	[Register ("postRemoveFreeId", "(I)V", "GetPostRemoveFreeId_IHandler")]
	public virtual unsafe void PostRemoveFreeId (int id)
	{
		// Forwards the id unchanged to the Java method with signature (I)V.
		const string __id = "postRemoveFreeId.(I)V";
		JniArgumentValue* __args = stackalloc JniArgumentValue [1];
		__args [0] = new JniArgumentValue (id);
		_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
	}

	static Delegate cb_postRemoveFreeIds_Ljava_util_List_;
#pragma warning disable 0169
	/// <summary>
	/// Handler for the list overload; the native list argument is wrapped in
	/// n_PostRemoveFreeIds_Ljava_util_List_ before dispatch.
	/// </summary>
	static Delegate GetPostRemoveFreeIds_Ljava_util_List_Handler ()
	{
		if (cb_postRemoveFreeIds_Ljava_util_List_ == null)
			cb_postRemoveFreeIds_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_PostRemoveFreeIds_Ljava_util_List_);
		return cb_postRemoveFreeIds_Ljava_util_List_;
	}

	static void n_PostRemoveFreeIds_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_idList)
	{
		// Receiver and list are both wrapped without ownership; the list is not copied, so reads
		// go through to the Java list.
		global::Fennenor.OkDownloadLib.Core.Breakpoint.RemitSyncExecutor __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.RemitSyncExecutor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		global::System.Collections.Generic.IList<global::Java.Lang.Integer> idList = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.FromJniHandle (native_idList, JniHandleOwnership.DoNotTransfer);
		__this.PostRemoveFreeIds (idList);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='RemitSyncExecutor']/method[@name='postRemoveFreeIds' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;java.lang.Integer&gt;']]"
	[Register ("postRemoveFreeIds", "(Ljava/util/List;)V", "GetPostRemoveFreeIds_Ljava_util_List_Handler")]
	public virtual unsafe void PostRemoveFreeIds (global::System.Collections.Generic.IList<global::Java.Lang.Integer> idList)
	{
		const string __id = "postRemoveFreeIds.(Ljava/util/List;)V";
		// The local list reference is created before the try block so the finally block always has
		// something to free, even when the Java call throws.
		IntPtr native_idList = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (idList);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_idList);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			// Runs on both normal return and exception, so each call frees the one local reference
			// it created.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_idList);
		}
	}

	/// <summary>
	/// Delegate for Java calls of postRemoveInfo, built on the first request.
	/// </summary>
	static Delegate cb_postRemoveInfo_I;
#pragma warning disable 0169
	static Delegate GetPostRemoveInfo_IHandler ()
	{
		if (cb_postRemoveInfo_I == null)
			cb_postRemoveInfo_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_PostRemoveInfo_I);
		return cb_postRemoveInfo_I;
	}

	/// <summary>
	/// Resolves the peer without ownership and passes the int id straight to the managed method.
	/// </summary>
	static void n_PostRemoveInfo_I (IntPtr jnienv, IntPtr native__this, int id)
	{
		global::Fennenor.OkDownloadLib.Core.Breakpoint.RemitSyncExecutor __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.RemitSyncExecutor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.PostRemoveInfo (id);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='RemitSyncExecutor']/method[@name='postRemoveInfo' and count(parameter)=1 and parameter[1][@type='int']]"
	[Register ("postRemoveInfo", "(I)V", "GetPostRemoveInfo_IHandler")]
	public virtual unsafe void PostRemoveInfo (int id)
	{
		// Same single-int pattern as postRemoveFreeId, but against the Java method postRemoveInfo.
		const string __id = "postRemoveInfo.(I)V";
		JniArgumentValue* __args = stackalloc JniArgumentValue [1];
		__args [0] = new JniArgumentValue (id);
		_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
	}

	/// <summary>
	/// Delegate for the int overload of postSync; the list overload has its own delegate because
	/// the native argument types differ.
	/// </summary>
	static Delegate cb_postSync_I;
#pragma warning disable 0169
	static Delegate GetPostSync_IHandler ()
	{
		if (cb_postSync_I == null)
			cb_postSync_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_PostSync_I);
		return cb_postSync_I;
	}

	/// <summary>
	/// Forwards to the int overload of PostSync; C# overload resolution matches the Java overload
	/// selected by the (I)V signature.
	/// </summary>
	static void n_PostSync_I (IntPtr jnienv, IntPtr native__this, int id)
	{
		global::Fennenor.OkDownloadLib.Core.Breakpoint.RemitSyncExecutor __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.RemitSyncExecutor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.PostSync (id);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='RemitSyncExecutor']/method[@name='postSync' and count(parameter)=1 and parameter[1][@type='int']]"
	[Register ("postSync", "(I)V", "GetPostSync_IHandler")]
	public virtual unsafe void PostSync (int id)
	{
		// The signature in the key selects the int overload of the Java postSync method.
		const string __id = "postSync.(I)V";
		JniArgumentValue* __args = stackalloc JniArgumentValue [1];
		__args [0] = new JniArgumentValue (id);
		_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
	}

	/// <summary>
	/// Delegate for the list overload of postSync, keyed by its Ljava_util_List_ suffix.
	/// </summary>
	static Delegate cb_postSync_Ljava_util_List_;
#pragma warning disable 0169
	static Delegate GetPostSync_Ljava_util_List_Handler ()
	{
		if (cb_postSync_Ljava_util_List_ == null)
			cb_postSync_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_PostSync_Ljava_util_List_);
		return cb_postSync_Ljava_util_List_;
	}

	/// <summary>
	/// Wraps the Java list without copying or taking ownership before calling the list overload.
	/// </summary>
	static void n_PostSync_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_idList)
	{
		global::Fennenor.OkDownloadLib.Core.Breakpoint.RemitSyncExecutor __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.RemitSyncExecutor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		global::System.Collections.Generic.IList<global::Java.Lang.Integer> idList = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.FromJniHandle (native_idList, JniHandleOwnership.DoNotTransfer);
		__this.PostSync (idList);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='RemitSyncExecutor']/method[@name='postSync' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;java.lang.Integer&gt;']]"
	[Register ("postSync", "(Ljava/util/List;)V", "GetPostSync_Ljava_util_List_Handler")]
	public virtual unsafe void PostSync (global::System.Collections.Generic.IList<global::Java.Lang.Integer> idList)
	{
		// The key uses the List signature, so this call reaches a different Java method ID than
		// PostSync(int).
		const string __id = "postSync.(Ljava/util/List;)V";
		IntPtr native_idList = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (idList);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_idList);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			// Frees the local list reference whether or not the Java call threw.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_idList);
		}
	}

	/// <summary>
	/// The IJ suffix follows the JNI signature (IJ)V: an int and a long argument.
	/// </summary>
	static Delegate cb_postSyncInfoDelay_IJ;
#pragma warning disable 0169
	static Delegate GetPostSyncInfoDelay_IJHandler ()
	{
		if (cb_postSyncInfoDelay_IJ == null)
			cb_postSyncInfoDelay_IJ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, long>) n_PostSyncInfoDelay_IJ);
		return cb_postSyncInfoDelay_IJ;
	}

	/// <summary>
	/// Passes both primitives through unchanged; the long keeps its full 64-bit range across the
	/// boundary.
	/// </summary>
	static void n_PostSyncInfoDelay_IJ (IntPtr jnienv, IntPtr native__this, int id, long delayMillis)
	{
		global::Fennenor.OkDownloadLib.Core.Breakpoint.RemitSyncExecutor __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.RemitSyncExecutor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.PostSyncInfoDelay (id, delayMillis);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='RemitSyncExecutor']/method[@name='postSyncInfoDelay' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='long']]"
	[Register ("postSyncInfoDelay", "(IJ)V", "GetPostSyncInfoDelay_IJHandler")]
	public virtual unsafe void PostSyncInfoDelay (int id, long delayMillis)
	{
		// For example, PostSyncInfoDelay(7, 500) fills __args[0] with 7 and __args[1] with 500 in
		// parameter order, matching the (IJ)V signature.
		const string __id = "postSyncInfoDelay.(IJ)V";
		JniArgumentValue* __args = stackalloc JniArgumentValue [2];
		__args [0] = new JniArgumentValue (id);
		__args [1] = new JniArgumentValue (delayMillis);
		_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
	}

}
}
