/*
 * Wraps the Java class com/fennenor/okdownload/core/download/DownloadChain so managed code can
 * drive one of its instances, and lets a managed subclass override its methods. Each Java method
 * appears three times: a managed member that forwards the call over JNI, a static n_ callback that
 * Java reaches when a managed override exists, and a Get...Handler that lazily builds and caches
 * the delegate for that callback. Every call is routed through the single static _members table,
 * which finds and caches each Java method by a "name.signature" key. Object results become
 * wrappers that take ownership of the returned local reference, while incoming handles are only
 * borrowed.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fennenor.Okdownload.Core.Download {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadChain']"
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/download/DownloadChain", DoNotGenerateAcw=true)]
	public class DownloadChain : global::Java.Lang.Object, global::Java.Lang.IRunnable {

		/// <summary>
		/// Per-type JNI lookup table shared by every instance; it holds the Java class reference
		/// and the cached method IDs keyed by the __id strings used below, so each Java method is
		/// resolved once and then reused.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/download/DownloadChain", typeof (DownloadChain));

		/// <summary>
		/// Raw JNI handle of the Java class, read from the shared member table rather than looked
		/// up again on each access.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the shared table to the Java.Lang.Object base, so the base class resolves members
		/// against this Java class and not an ancestor's.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the base class which Java class and managed type this
		/// binding corresponds to, so calls made through the base can tell an instance of exactly
		/// this type from one of a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer decides whether the wrapper takes over
		/// the given reference or only borrows it. Because the type is registered with
		/// DoNotGenerateAcw, no Java callable wrapper is produced for it, and the Java class must
		/// already exist on the Java side.
		/// </summary>
		protected DownloadChain (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached delegate for the getBlockIndex callback; it stays null until Java first asks for
		/// the handler, and every other cb_ field below follows the same pattern for its own
		/// method.
		/// </summary>
		static Delegate cb_getBlockIndex;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third argument of the Register attribute on BlockIndex; the runtime calls
		/// it only when a managed subclass overrides that member, so Java's getBlockIndex can be
		/// bound to n_GetBlockIndex.
		/// </summary>
		static Delegate GetGetBlockIndexHandler ()
		{
			if (cb_getBlockIndex == null)
				cb_getBlockIndex = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetBlockIndex);
			return cb_getBlockIndex;
		}

		/// <summary>
		/// Entry point from Java: it finds or creates the managed peer for the incoming this handle
		/// without taking ownership of it, then reads the virtual property, so a managed override
		/// is the one that answers.
		/// </summary>
		static int n_GetBlockIndex (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadChain> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).BlockIndex;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadChain']/method[@name='getBlockIndex' and count(parameter)=0]"
		public virtual unsafe int BlockIndex {
			// Binds the getter to Java's getBlockIndex with signature "()I", meaning no parameters
			// and a Java int result, which maps to C# int.
			[Register ("getBlockIndex", "()I", "GetGetBlockIndexHandler")]
			get {
				// Key into the shared member table, made of the Java method name and its JNI
				// signature; it must match the Java method exactly or the lookup fails at run
				// time.
				const string __id = "getBlockIndex.()I";
				
				// Calls virtually when the instance's type is exactly this binding, so Java's own
				// override is used; for a managed subclass it calls the Java implementation
				// non-virtually, so a base call from a managed override does not land back in that
				// override.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		static Delegate cb_getCache;
#pragma warning disable 0169
		static Delegate GetGetCacheHandler ()
		{
			if (cb_getCache == null)
				cb_getCache = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCache);
			return cb_getCache;
		}

		static IntPtr n_GetCache (IntPtr jnienv, IntPtr native__this)
		{
			// The managed result is turned into a fresh JNI local reference for the Java caller to
			// own; a null result is passed back as a zero handle.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadChain> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Cache);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadChain']/method[@name='getCache' and count(parameter)=0]"
		public virtual unsafe global::Com.Fennenor.Okdownload.Core.Download.DownloadCache Cache {
			[Register ("getCache", "()Lcom/fennenor/okdownload/core/download/DownloadCache;", "GetGetCacheHandler")]
			get {
				const string __id = "getCache.()Lcom/fennenor/okdownload/core/download/DownloadCache;";
				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The wrapper takes ownership of the local reference the call returned and
				// releases it itself, so the handle must not be deleted here as well.
				return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadCache> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getConnection;
#pragma warning disable 0169
		static Delegate GetGetConnectionHandler ()
		{
			if (cb_getConnection == null)
				cb_getConnection = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetConnection);
			return cb_getConnection;
		}

		static IntPtr n_GetConnection (IntPtr jnienv, IntPtr native__this)
		{
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadChain> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Connection);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the Java-to-managed path of setConnection; it is filled in the same
		/// lazy way as the getter caches.
		/// </summary>
		static Delegate cb_setConnection_Lcom_fennenor_okdownload_core_connection_DownloadConnection_;
#pragma warning disable 0169
		static Delegate GetSetConnection_Lcom_fennenor_okdownload_core_connection_DownloadConnection_Handler ()
		{
			if (cb_setConnection_Lcom_fennenor_okdownload_core_connection_DownloadConnection_ == null)
				cb_setConnection_Lcom_fennenor_okdownload_core_connection_DownloadConnection_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetConnection_Lcom_fennenor_okdownload_core_connection_DownloadConnection_);
			return cb_setConnection_Lcom_fennenor_okdownload_core_connection_DownloadConnection_;
		}

		static void n_SetConnection_Lcom_fennenor_okdownload_core_connection_DownloadConnection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// The receiver and the argument are both resolved from borrowed handles; neither
			// reference is owned or freed here.
			global::Com.Fennenor.Okdownload.Core.Download.DownloadChain __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadChain> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument's handle is wrapped as the connection interface, so a Java object that
			// implements it can be handed to a managed override without a managed class of its
			// own.
			global::Com.Fennenor.Okdownload.Core.Connection.IDownloadConnection p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Connection.IDownloadConnection> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Assigning through the virtual property lets a managed override of the setter receive
			// the value.
			__this.Connection = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadChain']/method[@name='getConnection' and count(parameter)=0]"
		public virtual unsafe global::Com.Fennenor.Okdownload.Core.Connection.IDownloadConnection Connection {
			// Getter and setter bind to two separate Java methods, getConnection and
			// setConnection, which share the interface type DownloadConnection.
			[Register ("getConnection", "()Lcom/fennenor/okdownload/core/connection/DownloadConnection;", "GetGetConnectionHandler")]
			get {
				const string __id = "getConnection.()Lcom/fennenor/okdownload/core/connection/DownloadConnection;";
				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Connection.IDownloadConnection> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setConnection", "(Lcom/fennenor/okdownload/core/connection/DownloadConnection;)V", "GetSetConnection_Lcom_fennenor_okdownload_core_connection_DownloadConnection_Handler")]
			set {
				const string __id = "setConnection.(Lcom/fennenor/okdownload/core/connection/DownloadConnection;)V";
				// A one-slot argument array on the stack; it avoids a heap allocation and is valid
				// only for the duration of this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null value is sent to Java as a zero handle, which Java sees as null;
				// otherwise the wrapper's own handle is passed without making a new reference.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				// Keeps the managed wrapper reachable until the Java call returns, so it cannot be
				// collected, and its handle released, while Java is still reading the argument.
				global::System.GC.KeepAlive (value);
			}
		}

		static Delegate cb_getConnectionOrCreate;
#pragma warning disable 0169
		static Delegate GetGetConnectionOrCreateHandler ()
		{
			if (cb_getConnectionOrCreate == null)
				cb_getConnectionOrCreate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetConnectionOrCreate);
			return cb_getConnectionOrCreate;
		}

		static IntPtr n_GetConnectionOrCreate (IntPtr jnienv, IntPtr native__this)
		{
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadChain> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ConnectionOrCreate);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadChain']/method[@name='getConnectionOrCreate' and count(parameter)=0]"
		public virtual unsafe global::Com.Fennenor.Okdownload.Core.Connection.IDownloadConnection ConnectionOrCreate {
			// A Java method separate from getConnection with the same "()" signature and the same
			// return type; the property binds only the getter, so it cannot be assigned from
			// managed code.
			[Register ("getConnectionOrCreate", "()Lcom/fennenor/okdownload/core/connection/DownloadConnection;", "GetGetConnectionOrCreateHandler")]
			get {
				const string __id = "getConnectionOrCreate.()Lcom/fennenor/okdownload/core/connection/DownloadConnection;";
				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Connection.IDownloadConnection> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getDownloadStore;
#pragma warning disable 0169
		static Delegate GetGetDownloadStoreHandler ()
		{
			if (cb_getDownloadStore == null)
				cb_getDownloadStore = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDownloadStore);
			return cb_getDownloadStore;
		}

		static IntPtr n_GetDownloadStore (IntPtr jnienv, IntPtr native__this)
		{
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadChain> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).DownloadStore);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadChain']/method[@name='getDownloadStore' and count(parameter)=0]"
		public virtual unsafe global::Com.Fennenor.Okdownload.Core.Breakpoint.IDownloadStore DownloadStore {
			// Signature "()Lcom/fennenor/okdownload/core/breakpoint/DownloadStore;": an L...;
			// entry names a Java reference type with slashes, here an interface, which is why the
			// result is wrapped as IDownloadStore.
			[Register ("getDownloadStore", "()Lcom/fennenor/okdownload/core/breakpoint/DownloadStore;", "GetGetDownloadStoreHandler")]
			get {
				const string __id = "getDownloadStore.()Lcom/fennenor/okdownload/core/breakpoint/DownloadStore;";
				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.IDownloadStore> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getInfo;
#pragma warning disable 0169
		static Delegate GetGetInfoHandler ()
		{
			if (cb_getInfo == null)
				cb_getInfo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetInfo);
			return cb_getInfo;
		}

		static IntPtr n_GetInfo (IntPtr jnienv, IntPtr native__this)
		{
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadChain> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Info);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadChain']/method[@name='getInfo' and count(parameter)=0]"
		public virtual unsafe global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo Info {
			// Returns a BreakpointInfo object from the Java side; the wrapper shares that Java
			// object, so changes made through it reach the chain's own instance unless Java hands
			// back a copy.
			[Register ("getInfo", "()Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;", "GetGetInfoHandler")]
			get {
				const string __id = "getInfo.()Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;";
				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getOutputStream;
#pragma warning disable 0169
		static Delegate GetGetOutputStreamHandler ()
		{
			if (cb_getOutputStream == null)
				cb_getOutputStream = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOutputStream);
			return cb_getOutputStream;
		}

		static IntPtr n_GetOutputStream (IntPtr jnienv, IntPtr native__this)
		{
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadChain> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OutputStream);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadChain']/method[@name='getOutputStream' and count(parameter)=0]"
		public virtual unsafe global::Com.Fennenor.Okdownload.Core.File.MultiPointOutputStream OutputStream {
			// The result is wrapped as the managed MultiPointOutputStream class; each read asks
			// Java again, so nothing is cached in managed code.
			[Register ("getOutputStream", "()Lcom/fennenor/okdownload/core/file/MultiPointOutputStream;", "GetGetOutputStreamHandler")]
			get {
				const string __id = "getOutputStream.()Lcom/fennenor/okdownload/core/file/MultiPointOutputStream;";
				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.File.MultiPointOutputStream> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getResponseContentLength;
#pragma warning disable 0169
		static Delegate GetGetResponseContentLengthHandler ()
		{
			if (cb_getResponseContentLength == null)
				cb_getResponseContentLength = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetResponseContentLength);
			return cb_getResponseContentLength;
		}

		/// <summary>
		/// The Java long arrives as a plain C# long and goes back by value, so no reference
		/// handling is needed.
		/// </summary>
		static long n_GetResponseContentLength (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadChain> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ResponseContentLength;
		}
#pragma warning restore 0169

		static Delegate cb_setResponseContentLength_J;
#pragma warning disable 0169
		static Delegate GetSetResponseContentLength_JHandler ()
		{
			if (cb_setResponseContentLength_J == null)
				cb_setResponseContentLength_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetResponseContentLength_J);
			return cb_setResponseContentLength_J;
		}

		/// <summary>
		/// The value is passed straight to the virtual setter; it has no range check here, so any
		/// check belongs to the Java code or a managed override.
		/// </summary>
		static void n_SetResponseContentLength_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadChain> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ResponseContentLength = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadChain']/method[@name='getResponseContentLength' and count(parameter)=0]"
		public virtual unsafe long ResponseContentLength {
			// Signature "()J": J is the JNI code for Java long, hence the 64-bit invoke below.
			[Register ("getResponseContentLength", "()J", "GetGetResponseContentLengthHandler")]
			get {
				const string __id = "getResponseContentLength.()J";
				
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			}
			[Register ("setResponseContentLength", "(J)V", "GetSetResponseContentLength_JHandler")]
			set {
				const string __id = "setResponseContentLength.(J)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The long goes into the argument slot by value, so unlike the reference setters
				// there is no handle to keep alive after the call.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate cb_getTask;
#pragma warning disable 0169
		static Delegate GetGetTaskHandler ()
		{
			if (cb_getTask == null)
				cb_getTask = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTask);
			return cb_getTask;
		}

		static IntPtr n_GetTask (IntPtr jnienv, IntPtr native__this)
		{
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadChain> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Task);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadChain']/method[@name='getTask' and count(parameter)=0]"
		public virtual unsafe global::Com.Fennenor.Okdownload.DownloadTask Task {
			// Returns the DownloadTask the Java object is bound to; the type sits in the package
			// com/fennenor/okdownload rather than under core.
			[Register ("getTask", "()Lcom/fennenor/okdownload/DownloadTask;", "GetGetTaskHandler")]
			get {
				const string __id = "getTask.()Lcom/fennenor/okdownload/DownloadTask;";
				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_cancel;
#pragma warning disable 0169
		static Delegate GetCancelHandler ()
		{
			if (cb_cancel == null)
				cb_cancel = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Cancel);
			return cb_cancel;
		}

		/// <summary>
		/// Java-to-managed path for cancel; the call reaches a managed override when one exists,
		/// and otherwise Java's own cancel runs without passing through here.
		/// </summary>
		static void n_Cancel (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadChain> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Cancel ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadChain']/method[@name='cancel' and count(parameter)=0]"
		[Register ("cancel", "()V", "GetCancelHandler")]
		public virtual unsafe void Cancel ()
		{
			// Signature "()V": no parameters and a void result, so the call has no argument array
			// and returns nothing.
			const string __id = "cancel.()V";
			
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate cb_flushNoCallbackIncreaseBytes;
#pragma warning disable 0169
		static Delegate GetFlushNoCallbackIncreaseBytesHandler ()
		{
			if (cb_flushNoCallbackIncreaseBytes == null)
				cb_flushNoCallbackIncreaseBytes = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_FlushNoCallbackIncreaseBytes);
			return cb_flushNoCallbackIncreaseBytes;
		}

		static void n_FlushNoCallbackIncreaseBytes (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadChain> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).FlushNoCallbackIncreaseBytes ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadChain']/method[@name='flushNoCallbackIncreaseBytes' and count(parameter)=0]"
		[Register ("flushNoCallbackIncreaseBytes", "()V", "GetFlushNoCallbackIncreaseBytesHandler")]
		public virtual unsafe void FlushNoCallbackIncreaseBytes ()
		{
			// Forwards flushNoCallbackIncreaseBytes with no arguments; any byte counting it does
			// happens entirely on the Java side.
			const string __id = "flushNoCallbackIncreaseBytes.()V";
			
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate cb_increaseCallbackBytes_J;
#pragma warning disable 0169
		static Delegate GetIncreaseCallbackBytes_JHandler ()
		{
			if (cb_increaseCallbackBytes_J == null)
				cb_increaseCallbackBytes_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_IncreaseCallbackBytes_J);
			return cb_increaseCallbackBytes_J;
		}

		/// <summary>
		/// p0 is the long argument from Java, passed through unchanged to the managed method.
		/// </summary>
		static void n_IncreaseCallbackBytes_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadChain> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IncreaseCallbackBytes (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadChain']/method[@name='increaseCallbackBytes' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("increaseCallbackBytes", "(J)V", "GetIncreaseCallbackBytes_JHandler")]
		public virtual unsafe void IncreaseCallbackBytes (long p0)
		{
			// Signature "(J)V": a single Java long parameter and no result; for example,
			// IncreaseCallbackBytes(4096) sends 4096 in the one argument slot.
			const string __id = "increaseCallbackBytes.(J)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_loopFetch;
#pragma warning disable 0169
		static Delegate GetLoopFetchHandler ()
		{
			if (cb_loopFetch == null)
				cb_loopFetch = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_LoopFetch);
			return cb_loopFetch;
		}

		static long n_LoopFetch (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadChain> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).LoopFetch ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadChain']/method[@name='loopFetch' and count(parameter)=0]"
		[Register ("loopFetch", "()J", "GetLoopFetchHandler")]
		public virtual unsafe long LoopFetch ()
		{
			// Returns the Java long result as is; what the number measures is decided by the Java
			// method.
			const string __id = "loopFetch.()J";
			
			var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			return __rm;
		}

		static Delegate cb_processConnect;
#pragma warning disable 0169
		static Delegate GetProcessConnectHandler ()
		{
			if (cb_processConnect == null)
				cb_processConnect = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ProcessConnect);
			return cb_processConnect;
		}

		static IntPtr n_ProcessConnect (IntPtr jnienv, IntPtr native__this)
		{
			// The Connected object returned by ProcessConnect is handed back to Java as a new
			// local reference, or a zero handle if it is null.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadChain> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ProcessConnect ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadChain']/method[@name='processConnect' and count(parameter)=0]"
		[Register ("processConnect", "()Lcom/fennenor/okdownload/core/connection/DownloadConnection$Connected;", "GetProcessConnectHandler")]
		public virtual unsafe global::Com.Fennenor.Okdownload.Core.Connection.IDownloadConnectionConnected ProcessConnect ()
		{
			// In the signature, DownloadConnection$Connected uses $ to name a type nested inside
			// DownloadConnection, which the binding exposes as IDownloadConnectionConnected.
			const string __id = "processConnect.()Lcom/fennenor/okdownload/core/connection/DownloadConnection$Connected;";
			
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Connection.IDownloadConnectionConnected> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_processFetch;
#pragma warning disable 0169
		static Delegate GetProcessFetchHandler ()
		{
			if (cb_processFetch == null)
				cb_processFetch = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_ProcessFetch);
			return cb_processFetch;
		}

		static long n_ProcessFetch (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadChain> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ProcessFetch ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadChain']/method[@name='processFetch' and count(parameter)=0]"
		[Register ("processFetch", "()J", "GetProcessFetchHandler")]
		public virtual unsafe long ProcessFetch ()
		{
			// Another no-argument "()J" call; its long result comes straight from Java with no
			// conversion.
			const string __id = "processFetch.()J";
			
			var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			return __rm;
		}

		static Delegate cb_releaseConnection;
#pragma warning disable 0169
		static Delegate GetReleaseConnectionHandler ()
		{
			if (cb_releaseConnection == null)
				cb_releaseConnection = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ReleaseConnection);
			return cb_releaseConnection;
		}

		static void n_ReleaseConnection (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadChain> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ReleaseConnection ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadChain']/method[@name='releaseConnection' and count(parameter)=0]"
		[Register ("releaseConnection", "()V", "GetReleaseConnectionHandler")]
		public virtual unsafe void ReleaseConnection ()
		{
			// Void call with no arguments; whatever it releases is held by the Java object, since
			// this wrapper keeps no state of its own.
			const string __id = "releaseConnection.()V";
			
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate cb_resetConnectForRetry;
#pragma warning disable 0169
		static Delegate GetResetConnectForRetryHandler ()
		{
			if (cb_resetConnectForRetry == null)
				cb_resetConnectForRetry = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ResetConnectForRetry);
			return cb_resetConnectForRetry;
		}

		static void n_ResetConnectForRetry (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadChain> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ResetConnectForRetry ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadChain']/method[@name='resetConnectForRetry' and count(parameter)=0]"
		[Register ("resetConnectForRetry", "()V", "GetResetConnectForRetryHandler")]
		public virtual unsafe void ResetConnectForRetry ()
		{
			// Forwards resetConnectForRetry with no arguments and no result; any reset happens
			// inside the Java object.
			const string __id = "resetConnectForRetry.()V";
			
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate cb_run;
#pragma warning disable 0169
		static Delegate GetRunHandler ()
		{
			if (cb_run == null)
				cb_run = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Run);
			return cb_run;
		}

		/// <summary>
		/// Lets a Java thread that runs this object as a Runnable reach a managed override of Run.
		/// </summary>
		static void n_Run (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadChain> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Run ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadChain']/method[@name='run' and count(parameter)=0]"
		[Register ("run", "()V", "GetRunHandler")]
		public virtual unsafe void Run ()
		{
			// This run matches the IRunnable declaration, so handing the wrapper to Java code that
			// expects a Runnable reaches this same Java method.
			const string __id = "run.()V";
			
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate cb_setRedirectLocation_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetRedirectLocation_Ljava_lang_String_Handler ()
		{
			if (cb_setRedirectLocation_Ljava_lang_String_ == null)
				cb_setRedirectLocation_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRedirectLocation_Ljava_lang_String_);
			return cb_setRedirectLocation_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for setRedirectLocation: the Java string is first read into a
		/// managed string, then passed to the virtual method.
		/// </summary>
		static void n_SetRedirectLocation_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Fennenor.Okdownload.Core.Download.DownloadChain __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadChain> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming string handle is only borrowed, so it is read into a managed string
			// without being freed here.
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetRedirectLocation (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadChain']/method[@name='setRedirectLocation' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setRedirectLocation", "(Ljava/lang/String;)V", "GetSetRedirectLocation_Ljava_lang_String_Handler")]
		public virtual unsafe void SetRedirectLocation (string p0)
		{
			// Creates a Java copy of the managed string as a local reference; it must be released
			// after the call, which the finally block does.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			const string __id = "setRedirectLocation.(Ljava/lang/String;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The new string's handle is passed directly; unlike the connection setter, it is
				// a fresh reference made for this call, not a handle owned by a wrapper.
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Runs even if the Java call throws, so the local reference made by NewString is
				// always deleted; without it, repeated calls on one thread would fill the local
				// reference table.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
