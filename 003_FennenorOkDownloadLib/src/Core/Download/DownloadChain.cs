/*
 * Wraps a Java download-chain object so managed code can call its methods through JNI, and so
 * managed subclasses can override them. Each member builds a "name.signature" id and passes it,
 * with this instance, to the shared _members table, which finds the Java method and calls it
 * virtually. Object results come back as JNI references that are wrapped in managed objects. In
 * the other direction, each Register attribute names a static handler factory whose delegate lets
 * Java call the matching n_ method. That method finds the managed peer and calls the virtual
 * member, so an override runs. The class also implements Runnable, so the same object can be run
 * on a Java thread.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Fennenor.OkDownloadLib.Core.Download {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadChain']"
	[Register ("com/fennenor/okdownload/core/download/DownloadChain", DoNotGenerateAcw=true)]
	public class DownloadChain : Java.Lang.Object, Java.Lang.IRunnable {
		/// <summary>
		/// Shared member table for the Java class named here. Every property and method below finds
		/// its Java method through it by id string, and typeof(DownloadChain) ties the table to
		/// this managed type.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/download/DownloadChain", typeof (DownloadChain));

		/// <summary>
		/// Raw handle of the Java class, read from _members, for code that needs the class
		/// reference itself rather than an instance.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base Java.Lang.Object the same member table, so calls made through the base
		/// resolve against this Java class and not a parent's.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the base object which Java class and managed type
		/// this binding stands for. That lets a call on a managed subclass be told apart from a
		/// call on this exact type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists. The transfer value says whether the wrapper
		/// takes over the given reference (TransferLocalRef) or leaves it with the caller
		/// (DoNotTransfer).
		/// </summary>
		protected DownloadChain (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		static Delegate cb_getBlockIndex;
#pragma warning disable 0169
		/// <summary>
		/// Builds the callback once and reuses it. JNINativeWrapper.CreateDelegate wraps
		/// n_GetBlockIndex so that a managed exception is raised in Java as a Java exception
		/// instead of unwinding through the native frame.
		/// </summary>
		static Delegate GetGetBlockIndexHandler ()
		{
			if (cb_getBlockIndex == null)
				cb_getBlockIndex = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetBlockIndex);
			return cb_getBlockIndex;
		}

		/// <summary>
		/// Entry point when Java calls getBlockIndex on an object backed by a managed subclass. The
		/// this reference belongs to the JNI call, so it is looked up with DoNotTransfer. Reading
		/// BlockIndex goes through the virtual property, so an override supplies the value. An int
		/// needs no handle conversion and is returned as is.
		/// </summary>
		static int n_GetBlockIndex (IntPtr jnienv, IntPtr native__this)
		{
			global::Fennenor.OkDownloadLib.Core.Download.DownloadChain __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Download.DownloadChain> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BlockIndex;
		}

#pragma warning restore 0169

		public virtual unsafe int BlockIndex {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadChain']/method[@name='getBlockIndex' and count(parameter)=0]"
			[Register ("getBlockIndex", "()I", "GetGetBlockIndexHandler")]
			get {
				// The id is the Java method name, a dot, and its JNI signature. "()I" means no
				// arguments and an int result, and it must match the Java declaration exactly or
				// the lookup fails.
				const string __id = "getBlockIndex.()I";
				try {
					// Looks the method up by id and calls it on this instance. The null argument
					// pointer means no arguments are passed.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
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

		/// <summary>
		/// Hands the managed Cache back to Java. ToLocalJniHandle returns a new local reference
		/// that Java owns after the call, and a null Cache becomes a zero handle, which Java reads
		/// as null.
		/// </summary>
		static IntPtr n_GetCache (IntPtr jnienv, IntPtr native__this)
		{
			global::Fennenor.OkDownloadLib.Core.Download.DownloadChain __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Download.DownloadChain> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Cache);
		}

#pragma warning restore 0169

		public virtual unsafe global::Fennenor.OkDownloadLib.Core.Download.DownloadCache Cache {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadChain']/method[@name='getCache' and count(parameter)=0]"
			[Register ("getCache", "()Lcom/fennenor/okdownload/core/download/DownloadCache;", "GetGetCacheHandler")]
			get {
				const string __id = "getCache.()Lcom/fennenor/okdownload/core/download/DownloadCache;";
				try {
					// The call returns a JNI object reference. GetObject with TransferLocalRef
					// takes over that local reference, so it is released once the managed wrapper
					// holds its own. A zero handle from a null Java result gives null here. Every
					// object getter below uses this same two-step shape.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Download.DownloadCache> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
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
			// The this reference is borrowed from the JNI call (DoNotTransfer). The virtual
			// Connection getter is then read, so an override decides what Java receives.
			global::Fennenor.OkDownloadLib.Core.Download.DownloadChain __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Download.DownloadChain> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Connection);
		}

#pragma warning restore 0169

		static Delegate cb_setConnection_Lcom_fennenor_okdownload_core_connection_DownloadConnection_;
#pragma warning disable 0169
		static Delegate GetSetConnection_Lcom_fennenor_okdownload_core_connection_DownloadConnection_Handler ()
		{
			if (cb_setConnection_Lcom_fennenor_okdownload_core_connection_DownloadConnection_ == null)
				cb_setConnection_Lcom_fennenor_okdownload_core_connection_DownloadConnection_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetConnection_Lcom_fennenor_okdownload_core_connection_DownloadConnection_);
			return cb_setConnection_Lcom_fennenor_okdownload_core_connection_DownloadConnection_;
		}

		static void n_SetConnection_Lcom_fennenor_okdownload_core_connection_DownloadConnection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_connection)
		{
			// Both the this reference and the connection argument stay owned by the Java caller
			// (DoNotTransfer). The argument is resolved to the managed IDownloadConnection before
			// the virtual setter runs, so an override sees a managed object, not a raw handle.
			global::Fennenor.OkDownloadLib.Core.Download.DownloadChain __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Download.DownloadChain> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.Core.Connection.IDownloadConnection connection = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Connection.IDownloadConnection> (native_connection, JniHandleOwnership.DoNotTransfer);
			__this.Connection = connection;
		}

#pragma warning restore 0169

		public virtual unsafe global::Fennenor.OkDownloadLib.Core.Connection.IDownloadConnection Connection {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadChain']/method[@name='getConnection' and count(parameter)=0]"
			[Register ("getConnection", "()Lcom/fennenor/okdownload/core/connection/DownloadConnection;", "GetGetConnectionHandler")]
			get {
				const string __id = "getConnection.()Lcom/fennenor/okdownload/core/connection/DownloadConnection;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Connection.IDownloadConnection> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setConnection", "(Lcom/fennenor/okdownload/core/connection/DownloadConnection;)V", "GetSetConnection_Lcom_fennenor_okdownload_core_connection_DownloadConnection_Handler")]
			set {
				const string __id = "setConnection.(Lcom/fennenor/okdownload/core/connection/DownloadConnection;)V";
				// A null value reaches Java as a zero handle, that is, null. Any other value must
				// be a Java.Lang.Object, because the cast used to read its Handle throws
				// InvalidCastException otherwise, so a plain C# class implementing the interface
				// cannot be passed here.
				IntPtr native_value = value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle;
				// The single argument is built in stack memory that lives only for this call, so
				// the setter allocates nothing on the heap. The signature says Java expects
				// exactly one DownloadConnection and returns nothing.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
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
			global::Fennenor.OkDownloadLib.Core.Download.DownloadChain __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Download.DownloadChain> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ConnectionOrCreate);
		}

#pragma warning restore 0169

		public virtual unsafe global::Fennenor.OkDownloadLib.Core.Connection.IDownloadConnection ConnectionOrCreate {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadChain']/method[@name='getConnectionOrCreate' and count(parameter)=0]"
			[Register ("getConnectionOrCreate", "()Lcom/fennenor/okdownload/core/connection/DownloadConnection;", "GetGetConnectionOrCreateHandler")]
			get {
				const string __id = "getConnectionOrCreate.()Lcom/fennenor/okdownload/core/connection/DownloadConnection;";
				try {
					// Wrapped the same way as Connection. Whatever Java returns, including null,
					// comes back as an IDownloadConnection.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Connection.IDownloadConnection> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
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
			global::Fennenor.OkDownloadLib.Core.Download.DownloadChain __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Download.DownloadChain> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.DownloadStore);
		}

#pragma warning restore 0169

		public virtual unsafe global::Fennenor.OkDownloadLib.Core.Breakpoint.IDownloadStore DownloadStore {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadChain']/method[@name='getDownloadStore' and count(parameter)=0]"
			[Register ("getDownloadStore", "()Lcom/fennenor/okdownload/core/breakpoint/DownloadStore;", "GetGetDownloadStoreHandler")]
			get {
				const string __id = "getDownloadStore.()Lcom/fennenor/okdownload/core/breakpoint/DownloadStore;";
				try {
					// The Java result is typed as the DownloadStore interface, so it is wrapped as
					// the managed IDownloadStore rather than a concrete class.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.IDownloadStore> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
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
			global::Fennenor.OkDownloadLib.Core.Download.DownloadChain __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Download.DownloadChain> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Info);
		}

#pragma warning restore 0169

		public virtual unsafe global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo Info {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadChain']/method[@name='getInfo' and count(parameter)=0]"
			[Register ("getInfo", "()Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;", "GetGetInfoHandler")]
			get {
				const string __id = "getInfo.()Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;";
				try {
					// Wraps the returned BreakpointInfo reference; the local reference is
					// transferred to the wrapper as in the other getters.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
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
			global::Fennenor.OkDownloadLib.Core.Download.DownloadChain __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Download.DownloadChain> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.OutputStream);
		}

#pragma warning restore 0169

		public virtual unsafe global::Fennenor.OkDownloadLib.Core.File.MultiPointOutputStream OutputStream {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadChain']/method[@name='getOutputStream' and count(parameter)=0]"
			[Register ("getOutputStream", "()Lcom/fennenor/okdownload/core/file/MultiPointOutputStream;", "GetGetOutputStreamHandler")]
			get {
				const string __id = "getOutputStream.()Lcom/fennenor/okdownload/core/file/MultiPointOutputStream;";
				try {
					// Wraps the returned MultiPointOutputStream reference in the same way; a null
					// Java result gives null.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.File.MultiPointOutputStream> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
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

		static long n_GetResponseContentLength (IntPtr jnienv, IntPtr native__this)
		{
			global::Fennenor.OkDownloadLib.Core.Download.DownloadChain __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Download.DownloadChain> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A long result is a primitive jlong, so it goes back to Java without any handle
			// conversion.
			return __this.ResponseContentLength;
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

		static void n_SetResponseContentLength_J (IntPtr jnienv, IntPtr native__this, long responseContentLength)
		{
			global::Fennenor.OkDownloadLib.Core.Download.DownloadChain __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Download.DownloadChain> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The jlong argument arrives as a C# long and is handed unchanged to the virtual
			// setter, so an override receives the exact value Java passed.
			__this.ResponseContentLength = responseContentLength;
		}

#pragma warning restore 0169

		/// <summary>
		/// J is the JNI code for a 64-bit long and matches C# long. The getter therefore uses
		/// InvokeVirtualInt64Method, and the setter passes one JniArgumentValue built from the
		/// value.
		/// </summary>
		public virtual unsafe long ResponseContentLength {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadChain']/method[@name='getResponseContentLength' and count(parameter)=0]"
			[Register ("getResponseContentLength", "()J", "GetGetResponseContentLengthHandler")]
			get {
				const string __id = "getResponseContentLength.()J";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setResponseContentLength", "(J)V", "GetSetResponseContentLength_JHandler")]
			set {
				const string __id = "setResponseContentLength.(J)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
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
			global::Fennenor.OkDownloadLib.Core.Download.DownloadChain __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Download.DownloadChain> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new local reference to the managed Task for Java to own; a null Task
			// becomes a zero handle.
			return JNIEnv.ToLocalJniHandle (__this.Task);
		}

#pragma warning restore 0169

		public virtual unsafe global::Fennenor.OkDownloadLib.DownloadTask Task {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadChain']/method[@name='getTask' and count(parameter)=0]"
			[Register ("getTask", "()Lcom/fennenor/okdownload/DownloadTask;", "GetGetTaskHandler")]
			get {
				const string __id = "getTask.()Lcom/fennenor/okdownload/DownloadTask;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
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

		static void n_Cancel (IntPtr jnienv, IntPtr native__this)
		{
			global::Fennenor.OkDownloadLib.Core.Download.DownloadChain __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Download.DownloadChain> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual Cancel, so a managed override runs when Java cancels this object.
			__this.Cancel ();
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadChain']/method[@name='cancel' and count(parameter)=0]"
		[Register ("cancel", "()V", "GetCancelHandler")]
		public virtual unsafe void Cancel ()
		{
			const string __id = "cancel.()V";
			try {
				// cancel takes and returns nothing, so null is passed for the argument pointer and
				// there is no result to wrap.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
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
			global::Fennenor.OkDownloadLib.Core.Download.DownloadChain __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Download.DownloadChain> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards Java's call to the virtual method; the this reference stays with the
			// caller.
			__this.FlushNoCallbackIncreaseBytes ();
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadChain']/method[@name='flushNoCallbackIncreaseBytes' and count(parameter)=0]"
		[Register ("flushNoCallbackIncreaseBytes", "()V", "GetFlushNoCallbackIncreaseBytesHandler")]
		public virtual unsafe void FlushNoCallbackIncreaseBytes ()
		{
			const string __id = "flushNoCallbackIncreaseBytes.()V";
			try {
				// Calls the Java method with no arguments; like the other void calls, it has no
				// result to convert.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate cb_increaseCallbackBytes_J;
#pragma warning disable 0169
		static Delegate GetIncreaseCallbackBytes_JHandler ()
		{
			if (cb_increaseCallbackBytes_J == null)
				cb_increaseCallbackBytes_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_IncreaseCallbackBytes_J);
			return cb_increaseCallbackBytes_J;
		}

		static void n_IncreaseCallbackBytes_J (IntPtr jnienv, IntPtr native__this, long increaseBytes)
		{
			global::Fennenor.OkDownloadLib.Core.Download.DownloadChain __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Download.DownloadChain> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The long argument is passed straight to the virtual method, with no conversion.
			__this.IncreaseCallbackBytes (increaseBytes);
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadChain']/method[@name='increaseCallbackBytes' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("increaseCallbackBytes", "(J)V", "GetIncreaseCallbackBytes_JHandler")]
		public virtual unsafe void IncreaseCallbackBytes (long increaseBytes)
		{
			const string __id = "increaseCallbackBytes.(J)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// For example, IncreaseCallbackBytes(4096) sends 4096 as the single jlong
				// argument, which matches the "(J)V" signature: one long in, nothing out.
				__args [0] = new JniArgumentValue (increaseBytes);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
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
			global::Fennenor.OkDownloadLib.Core.Download.DownloadChain __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Download.DownloadChain> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The long returned by the virtual LoopFetch goes back to Java as is.
			return __this.LoopFetch ();
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadChain']/method[@name='loopFetch' and count(parameter)=0]"
		[Register ("loopFetch", "()J", "GetLoopFetchHandler")]
		public virtual unsafe long LoopFetch ()
		{
			const string __id = "loopFetch.()J";
			try {
				// The Java long is returned unchanged; nothing on this side interprets it.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			} finally {
			}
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
			global::Fennenor.OkDownloadLib.Core.Download.DownloadChain __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Download.DownloadChain> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The interface result of the virtual ProcessConnect is turned into a new local
			// reference for Java, and a null result becomes a zero handle.
			return JNIEnv.ToLocalJniHandle (__this.ProcessConnect ());
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadChain']/method[@name='processConnect' and count(parameter)=0]"
		[Register ("processConnect", "()Lcom/fennenor/okdownload/core/connection/DownloadConnection$Connected;", "GetProcessConnectHandler")]
		public virtual unsafe global::Fennenor.OkDownloadLib.Core.Connection.IDownloadConnectionConnected ProcessConnect ()
		{
			// The $ in DownloadConnection$Connected is JNI naming for a type nested in
			// DownloadConnection. It maps to the managed IDownloadConnectionConnected interface
			// used in the return type.
			const string __id = "processConnect.()Lcom/fennenor/okdownload/core/connection/DownloadConnection$Connected;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Connection.IDownloadConnectionConnected> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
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
			global::Fennenor.OkDownloadLib.Core.Download.DownloadChain __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Download.DownloadChain> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the long from the virtual ProcessFetch to Java without conversion.
			return __this.ProcessFetch ();
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadChain']/method[@name='processFetch' and count(parameter)=0]"
		[Register ("processFetch", "()J", "GetProcessFetchHandler")]
		public virtual unsafe long ProcessFetch ()
		{
			const string __id = "processFetch.()J";
			try {
				// Reads Java's long result with the 64-bit variant, matching the "()J" signature.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			} finally {
			}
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
			global::Fennenor.OkDownloadLib.Core.Download.DownloadChain __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Download.DownloadChain> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards Java's call to the virtual ReleaseConnection, so an override takes part.
			__this.ReleaseConnection ();
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadChain']/method[@name='releaseConnection' and count(parameter)=0]"
		[Register ("releaseConnection", "()V", "GetReleaseConnectionHandler")]
		public virtual unsafe void ReleaseConnection ()
		{
			const string __id = "releaseConnection.()V";
			try {
				// Invokes the Java method on this instance; any Java exception it throws surfaces
				// in managed code from this call.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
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
			global::Fennenor.OkDownloadLib.Core.Download.DownloadChain __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Download.DownloadChain> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards to the virtual ResetConnectForRetry on the peer that Java named.
			__this.ResetConnectForRetry ();
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadChain']/method[@name='resetConnectForRetry' and count(parameter)=0]"
		[Register ("resetConnectForRetry", "()V", "GetResetConnectForRetryHandler")]
		public virtual unsafe void ResetConnectForRetry ()
		{
			const string __id = "resetConnectForRetry.()V";
			try {
				// No arguments and no result; null is passed for the argument pointer.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate cb_run;
#pragma warning disable 0169
		/// <summary>
		/// Cached like the other handlers. Run is also the Runnable entry point, so this handler is
		/// what Java reaches when a managed subclass overrides run.
		/// </summary>
		static Delegate GetRunHandler ()
		{
			if (cb_run == null)
				cb_run = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Run);
			return cb_run;
		}

		static void n_Run (IntPtr jnienv, IntPtr native__this)
		{
			global::Fennenor.OkDownloadLib.Core.Download.DownloadChain __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Download.DownloadChain> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reached when Java runs this object as a Runnable, for example on a thread or an
			// executor. Because Run is virtual, a managed override runs in place of the Java body.
			__this.Run ();
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadChain']/method[@name='run' and count(parameter)=0]"
		[Register ("run", "()V", "GetRunHandler")]
		public virtual unsafe void Run ()
		{
			const string __id = "run.()V";
			try {
				// Calls Java's run on this instance on the current thread; it does not start a new
				// one.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate cb_setRedirectLocation_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetRedirectLocation_Ljava_lang_String_Handler ()
		{
			if (cb_setRedirectLocation_Ljava_lang_String_ == null)
				cb_setRedirectLocation_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRedirectLocation_Ljava_lang_String_);
			return cb_setRedirectLocation_Ljava_lang_String_;
		}

		static void n_SetRedirectLocation_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_location)
		{
			global::Fennenor.OkDownloadLib.Core.Download.DownloadChain __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Download.DownloadChain> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JNIEnv.GetString copies the Java string's text into a managed string. With
			// DoNotTransfer the Java reference stays with the caller, so nothing is freed here.
			var location = JNIEnv.GetString (native_location, JniHandleOwnership.DoNotTransfer);
			__this.SetRedirectLocation (location);
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadChain']/method[@name='setRedirectLocation' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setRedirectLocation", "(Ljava/lang/String;)V", "GetSetRedirectLocation_Ljava_lang_String_Handler")]
		public virtual unsafe void SetRedirectLocation (string location)
		{
			const string __id = "setRedirectLocation.(Ljava/lang/String;)V";
			// Creates a Java string as a local reference before the try, so the finally block can
			// always free it.
			IntPtr native_location = JNIEnv.NewString (location);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_location);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The local reference is deleted even when the call throws. This stops repeated
				// calls within one native frame from filling the JNI local reference table.
				JNIEnv.DeleteLocalRef (native_location);
			}
		}
	}
}
