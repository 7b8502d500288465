/*
 * Wraps a Java download-engine object and its nested Builder so that managed code can read the
 * engine's configured parts (monitor, stores, dispatchers, factories, strategies, context) and
 * assemble a new engine. Each wrapper method names a Java method as a "name.signature" id and
 * calls it through the type's _members table, then turns the returned JNI local reference into a
 * managed peer that takes ownership of it. Each virtual member also has a static n_ callback and a
 * lazily cached delegate, named in its Register attribute, so that Java can call back into a
 * managed subclass that overrides it. A Builder is created from an Android Context, configured by
 * chained calls that each return a Builder from Java, and finished with Build; the static With and
 * SetSingletonInstance calls reach Java static methods directly.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fennenor.Okdownload
{

	/// <summary>
	/// Binds this managed type to the named Java class; DoNotGenerateAcw=true means no Android
	/// callable wrapper is produced for it, since the Java class already exists.
	/// </summary>
	[global::Android.Runtime.Register ("com/fennenor/okdownload/OkDownload", DoNotGenerateAcw=true)]
	public class OkDownload : global::Java.Lang.Object {

		/// <summary>
		/// Cached callback delegate for getMonitor; it stays null until GetGetMonitorHandler first
		/// runs, and is then reused for every later registration.
		/// </summary>
		static Delegate cb_getMonitor;

		/// <summary>
		/// Cached callback delegate for setMonitor, filled by
		/// GetSetMonitor_Lcom_fennenor_okdownload_DownloadMonitor_Handler on first use.
		/// </summary>
		static Delegate cb_setMonitor_Lcom_fennenor_okdownload_DownloadMonitor_;

		/// <summary>
		/// This field and the seven below follow the same pattern: each holds the delegate for one
		/// zero-argument Java getter and is built once by its matching Get...Handler method.
		/// </summary>
		static Delegate cb_breakpointStore;

		static Delegate cb_callbackDispatcher;

		static Delegate cb_connectionFactory;

		static Delegate cb_context;

		static Delegate cb_downloadDispatcher;

		static Delegate cb_downloadStrategy;

		static Delegate cb_outputStreamFactory;

		static Delegate cb_processFileStrategy;
			/// <summary>
			/// JNI reference to the Java class, read from _members; `new` hides the member of the
			/// same name on Java.Lang.Object.
			/// </summary>
			internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this type's own _members makes base-class invocations resolve method ids
		/// against this Java class rather than java.lang.Object.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the runtime which Java class and managed type this
		/// wrapper stands for, so it can tell a plain wrapper from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists, for example when
		/// GetObject meets a handle with no managed peer yet; transfer says whether the wrapper
		/// takes over the reference.
		/// </summary>
		protected OkDownload (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}


		/// <summary>
		/// Named in the Register attribute on Monitor; the runtime calls it to get the delegate it
		/// registers as the Java native for getMonitor. JNINativeWrapper.CreateDelegate wraps
		/// n_GetMonitor so a managed exception is handled at the JNI boundary instead of unwinding
		/// into Java.
		/// </summary>
		static Delegate GetGetMonitorHandler ()
		{
			// Built on first request only; later calls return the same delegate instance.
			if (cb_getMonitor == null)
				cb_getMonitor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMonitor);
			return cb_getMonitor;
		}

		/// <summary>
		/// Entry point from Java when a managed subclass overrides Monitor. The Java this reference
		/// is looked up with DoNotTransfer because the JNI caller still owns it. The managed
		/// Monitor value is converted to a fresh local reference, which Java then owns.
		/// </summary>
		static IntPtr n_GetMonitor (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.OkDownload> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Monitor);
		}

		/// <summary>
		/// Supplies the delegate for the setter half of Monitor, registered under setMonitor.
		/// </summary>
		static Delegate GetSetMonitor_Lcom_fennenor_okdownload_DownloadMonitor_Handler ()
		{
			if (cb_setMonitor_Lcom_fennenor_okdownload_DownloadMonitor_ == null)
				cb_setMonitor_Lcom_fennenor_okdownload_DownloadMonitor_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMonitor_Lcom_fennenor_okdownload_DownloadMonitor_);
			return cb_setMonitor_Lcom_fennenor_okdownload_DownloadMonitor_;
		}

		/// <summary>
		/// Both incoming references belong to the JNI caller, so they are wrapped with
		/// DoNotTransfer. The managed setter then runs, which lets a subclass override take effect
		/// when Java calls setMonitor.
		/// </summary>
		static void n_SetMonitor_Lcom_fennenor_okdownload_DownloadMonitor_ (IntPtr jnienv, IntPtr native__this, IntPtr native_monitor)
		{
			global::Com.Fennenor.Okdownload.OkDownload __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.OkDownload> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.IDownloadMonitor monitor = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.IDownloadMonitor> (native_monitor, JniHandleOwnership.DoNotTransfer);
			__this.Monitor = monitor;
		}

		/// <summary>
		/// The getter maps to Java getMonitor; the setter below carries its own Register for
		/// setMonitor, because each accessor is a separate Java method.
		/// </summary>
		[Register ("getMonitor", "()Lcom/fennenor/okdownload/DownloadMonitor;", "GetGetMonitorHandler")]
		public virtual unsafe global::Com.Fennenor.Okdownload.IDownloadMonitor Monitor {
			get {
				// The id has the form method name, a dot, then the JNI signature; _members uses it
				// to find the Java method id and keeps it for later calls.
				const string __id = "getMonitor.()Lcom/fennenor/okdownload/DownloadMonitor;";
				// A null argument pointer is passed because getMonitor takes no parameters.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the returned local reference to the managed peer, so it
				// is not left open; a Java null comes back as a null managed value.
				return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.IDownloadMonitor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setMonitor", "(Lcom/fennenor/okdownload/DownloadMonitor;)V", "GetSetMonitor_Lcom_fennenor_okdownload_DownloadMonitor_Handler")]
			set {
				const string __id = "setMonitor.(Lcom/fennenor/okdownload/DownloadMonitor;)V";
				// One stack slot holds the single argument; it lives only for this call, so
				// nothing is allocated on the heap.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null value is sent to Java as a null reference. Any non-null value must derive
				// from Java.Lang.Object, otherwise the cast throws InvalidCastException before
				// Java is reached.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				// setMonitor returns void, so the void invoke form is used and nothing is wrapped
				// on return.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Delegate provider for breakpointStore, used only when a managed subclass overrides
		/// BreakpointStore.
		/// </summary>
		static Delegate GetBreakpointStoreHandler ()
		{
			if (cb_breakpointStore == null)
				cb_breakpointStore = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_BreakpointStore);
			return cb_breakpointStore;
		}

		/// <summary>
		/// Reverse path for breakpointStore: finds the managed peer for the Java object, calls its
		/// BreakpointStore override, and returns a local reference Java can use.
		/// </summary>
		static IntPtr n_BreakpointStore (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.OkDownload> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).BreakpointStore ());
		}

		/// <summary>
		/// Calls Java breakpointStore with no arguments and wraps the result as the
		/// IBreakpointStore interface.
		/// </summary>
		[Register ("breakpointStore", "()Lcom/fennenor/okdownload/core/breakpoint/BreakpointStore;", "GetBreakpointStoreHandler")]
		public virtual unsafe global::Com.Fennenor.Okdownload.Core.Breakpoint.IBreakpointStore BreakpointStore ()
		{
			const string __id = "breakpointStore.()Lcom/fennenor/okdownload/core/breakpoint/BreakpointStore;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// The interface wrapper takes ownership of the returned local reference.
			return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.IBreakpointStore> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate provider for callbackDispatcher overrides.
		/// </summary>
		static Delegate GetCallbackDispatcherHandler ()
		{
			if (cb_callbackDispatcher == null)
				cb_callbackDispatcher = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_CallbackDispatcher);
			return cb_callbackDispatcher;
		}

		/// <summary>
		/// Java-to-managed path for callbackDispatcher; the returned CallbackDispatcher wrapper
		/// becomes a new local reference for the caller.
		/// </summary>
		static IntPtr n_CallbackDispatcher (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.OkDownload> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).CallbackDispatcher ());
		}

		/// <summary>
		/// Reads the engine's CallbackDispatcher; the return type is a concrete wrapper class
		/// rather than an interface.
		/// </summary>
		[Register ("callbackDispatcher", "()Lcom/fennenor/okdownload/core/dispatcher/CallbackDispatcher;", "GetCallbackDispatcherHandler")]
		public virtual unsafe global::Com.Fennenor.Okdownload.Core.Dispatcher.CallbackDispatcher CallbackDispatcher ()
		{
			const string __id = "callbackDispatcher.()Lcom/fennenor/okdownload/core/dispatcher/CallbackDispatcher;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Dispatcher.CallbackDispatcher> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate provider for connectionFactory overrides.
		/// </summary>
		static Delegate GetConnectionFactoryHandler ()
		{
			if (cb_connectionFactory == null)
				cb_connectionFactory = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ConnectionFactory);
			return cb_connectionFactory;
		}

		/// <summary>
		/// Java-to-managed path for connectionFactory, returning the managed override's factory as
		/// a local reference.
		/// </summary>
		static IntPtr n_ConnectionFactory (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.OkDownload> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ConnectionFactory ());
		}

		/// <summary>
		/// The Java return type is the nested type DownloadConnection$Factory, which appears in
		/// managed code as IDownloadConnectionFactory.
		/// </summary>
		[Register ("connectionFactory", "()Lcom/fennenor/okdownload/core/connection/DownloadConnection$Factory;", "GetConnectionFactoryHandler")]
		public virtual unsafe global::Com.Fennenor.Okdownload.Core.Connection.IDownloadConnectionFactory ConnectionFactory ()
		{
			const string __id = "connectionFactory.()Lcom/fennenor/okdownload/core/connection/DownloadConnection$Factory;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Connection.IDownloadConnectionFactory> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate provider for context overrides.
		/// </summary>
		static Delegate GetContextHandler ()
		{
			if (cb_context == null)
				cb_context = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Context);
			return cb_context;
		}

		/// <summary>
		/// Java-to-managed path for context; the managed override's Context is converted back to a
		/// JNI local reference.
		/// </summary>
		static IntPtr n_Context (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.OkDownload> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Context ());
		}

		/// <summary>
		/// Returns the Android Context held by the engine, wrapped as Android.Content.Context.
		/// </summary>
		[Register ("context", "()Landroid/content/Context;", "GetContextHandler")]
		public virtual unsafe global::Android.Content.Context Context ()
		{
			const string __id = "context.()Landroid/content/Context;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate provider for downloadDispatcher overrides.
		/// </summary>
		static Delegate GetDownloadDispatcherHandler ()
		{
			if (cb_downloadDispatcher == null)
				cb_downloadDispatcher = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_DownloadDispatcher);
			return cb_downloadDispatcher;
		}

		/// <summary>
		/// Java-to-managed path for downloadDispatcher.
		/// </summary>
		static IntPtr n_DownloadDispatcher (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.OkDownload> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).DownloadDispatcher ());
		}

		/// <summary>
		/// Reads the engine's DownloadDispatcher through a virtual Java call with no arguments.
		/// </summary>
		[Register ("downloadDispatcher", "()Lcom/fennenor/okdownload/core/dispatcher/DownloadDispatcher;", "GetDownloadDispatcherHandler")]
		public virtual unsafe global::Com.Fennenor.Okdownload.Core.Dispatcher.DownloadDispatcher DownloadDispatcher ()
		{
			const string __id = "downloadDispatcher.()Lcom/fennenor/okdownload/core/dispatcher/DownloadDispatcher;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Dispatcher.DownloadDispatcher> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate provider for downloadStrategy overrides.
		/// </summary>
		static Delegate GetDownloadStrategyHandler ()
		{
			if (cb_downloadStrategy == null)
				cb_downloadStrategy = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_DownloadStrategy);
			return cb_downloadStrategy;
		}

		/// <summary>
		/// Java-to-managed path for downloadStrategy.
		/// </summary>
		static IntPtr n_DownloadStrategy (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.OkDownload> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).DownloadStrategy ());
		}

		/// <summary>
		/// Reads the engine's DownloadStrategy; a Java null yields a null managed result.
		/// </summary>
		[Register ("downloadStrategy", "()Lcom/fennenor/okdownload/core/download/DownloadStrategy;", "GetDownloadStrategyHandler")]
		public virtual unsafe global::Com.Fennenor.Okdownload.Core.Download.DownloadStrategy DownloadStrategy ()
		{
			const string __id = "downloadStrategy.()Lcom/fennenor/okdownload/core/download/DownloadStrategy;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadStrategy> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate provider for outputStreamFactory overrides.
		/// </summary>
		static Delegate GetOutputStreamFactoryHandler ()
		{
			if (cb_outputStreamFactory == null)
				cb_outputStreamFactory = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_OutputStreamFactory);
			return cb_outputStreamFactory;
		}

		/// <summary>
		/// Java-to-managed path for outputStreamFactory.
		/// </summary>
		static IntPtr n_OutputStreamFactory (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.OkDownload> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OutputStreamFactory ());
		}

		/// <summary>
		/// The Java type DownloadOutputStream$Factory appears here as IDownloadOutputStreamFactory.
		/// </summary>
		[Register ("outputStreamFactory", "()Lcom/fennenor/okdownload/core/file/DownloadOutputStream$Factory;", "GetOutputStreamFactoryHandler")]
		public virtual unsafe global::Com.Fennenor.Okdownload.Core.File.IDownloadOutputStreamFactory OutputStreamFactory ()
		{
			const string __id = "outputStreamFactory.()Lcom/fennenor/okdownload/core/file/DownloadOutputStream$Factory;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.File.IDownloadOutputStreamFactory> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate provider for processFileStrategy overrides.
		/// </summary>
		static Delegate GetProcessFileStrategyHandler ()
		{
			if (cb_processFileStrategy == null)
				cb_processFileStrategy = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ProcessFileStrategy);
			return cb_processFileStrategy;
		}

		/// <summary>
		/// Java-to-managed path for processFileStrategy.
		/// </summary>
		static IntPtr n_ProcessFileStrategy (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.OkDownload> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ProcessFileStrategy ());
		}

		/// <summary>
		/// Reads the engine's ProcessFileStrategy through the same no-argument virtual call pattern
		/// as the other getters.
		/// </summary>
		[Register ("processFileStrategy", "()Lcom/fennenor/okdownload/core/file/ProcessFileStrategy;", "GetProcessFileStrategyHandler")]
		public virtual unsafe global::Com.Fennenor.Okdownload.Core.File.ProcessFileStrategy ProcessFileStrategy ()
		{
			const string __id = "processFileStrategy.()Lcom/fennenor/okdownload/core/file/ProcessFileStrategy;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.File.ProcessFileStrategy> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Static Java method, so the handler name is empty: there is no override for Java to call
		/// back into. Passing null sends a Java null reference.
		/// </summary>
		[Register ("setSingletonInstance", "(Lcom/fennenor/okdownload/OkDownload;)V", "")]
		public static unsafe void SetSingletonInstance (global::Com.Fennenor.Okdownload.OkDownload okDownload)
		{
			const string __id = "setSingletonInstance.(Lcom/fennenor/okdownload/OkDownload;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (okDownload == null ? IntPtr.Zero : ((global::Java.Lang.Object) okDownload).Handle);
			// Static calls go through StaticMethods and need no instance, only the class that
			// _members is bound to.
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}

		/// <summary>
		/// Static accessor with no parameters and no callback handler; it returns whatever engine
		/// object the Java side hands back.
		/// </summary>
		[Register ("with", "()Lcom/fennenor/okdownload/OkDownload;", "")]
		public static unsafe global::Com.Fennenor.Okdownload.OkDownload With ()
		{
			const string __id = "with.()Lcom/fennenor/okdownload/OkDownload;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// GetObject may return an existing managed peer if the same Java object has already
			// been wrapped, rather than building a new wrapper.
			return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.OkDownload> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Binds the member table to the Java class name, which must match the Register attribute
		/// on the class. As a static initializer it runs when the type is initialized, before any
		/// method here can use it.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/OkDownload", typeof (OkDownload));
		/// <summary>
		/// Nested Java class OkDownload$Builder, bound the same way as the outer class, with no
		/// callable wrapper produced.
		/// </summary>
		[global::Android.Runtime.Register ("com/fennenor/okdownload/OkDownload$Builder", DoNotGenerateAcw=true)]
		public class Builder : global::Java.Lang.Object {

			/// <summary>
			/// Cached delegate for the build callback, created on first request by GetBuildHandler.
			/// </summary>
			static Delegate cb_build;

			/// <summary>
			/// This field and the seven after it each cache the delegate for one single-argument
			/// Builder setter, keyed in their names by the Java parameter type.
			/// </summary>
			static Delegate cb_callbackDispatcher_Lcom_fennenor_okdownload_core_dispatcher_CallbackDispatcher_;

			static Delegate cb_connectionFactory_Lcom_fennenor_okdownload_core_connection_DownloadConnection_Factory_;

			static Delegate cb_downloadDispatcher_Lcom_fennenor_okdownload_core_dispatcher_DownloadDispatcher_;

			static Delegate cb_downloadStore_Lcom_fennenor_okdownload_core_breakpoint_DownloadStore_;

			static Delegate cb_downloadStrategy_Lcom_fennenor_okdownload_core_download_DownloadStrategy_;

			static Delegate cb_monitor_Lcom_fennenor_okdownload_DownloadMonitor_;

			static Delegate cb_outputStreamFactory_Lcom_fennenor_okdownload_core_file_DownloadOutputStream_Factory_;

			static Delegate cb_processFileStrategy_Lcom_fennenor_okdownload_core_file_ProcessFileStrategy_;
				/// <summary>
				/// JNI class reference for the Builder class, separate from the outer class's
				/// reference.
				/// </summary>
				internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Points invocations at the Builder member table instead of the outer class's table.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java Builder handle; used by the runtime, not by callers that want
			/// a new builder.
			/// </summary>
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Creates a new Java Builder from a Context. The base call starts with no handle, so
			/// the Java object is made below.
			/// </summary>
			[Register (".ctor", "(Landroid/content/Context;)V", "")]
			public unsafe Builder (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A non-zero handle here means the Java side already created this object and
				// attached it, so creating a second Java instance is skipped.
				if (Handle != IntPtr.Zero)
					return;

				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The (object) cast makes the null test a plain reference comparison; a null
				// context is passed to Java as null.
				__args [0] = new JniArgumentValue ((object) context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Creation uses GetType(), so a managed subclass of Builder gets its own Java
				// class rather than the base one.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
				// SetHandle takes ownership of the new local reference and attaches it to this
				// managed instance.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes creation with the same signature and arguments as StartCreateInstance;
				// the two calls must match.
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			}


			/// <summary>
			/// Delegate provider for build, registered only for managed subclasses that override
			/// Build.
			/// </summary>
			static Delegate GetBuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Build);
				return cb_build;
			}

			/// <summary>
			/// Java-to-managed path for build: runs the managed Build override and returns the
			/// engine it produces as a local reference.
			/// </summary>
			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.OkDownload.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Build ());
			}

			/// <summary>
			/// Final step of the chain, for example new Builder(context).Monitor(m).Build();
			/// returns the engine Java builds from the options set so far.
			/// </summary>
			[Register ("build", "()Lcom/fennenor/okdownload/OkDownload;", "GetBuildHandler")]
			public virtual unsafe global::Com.Fennenor.Okdownload.OkDownload Build ()
			{
				const string __id = "build.()Lcom/fennenor/okdownload/OkDownload;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.OkDownload> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Delegate provider for the callbackDispatcher setter; the delegate type takes a third
			/// pointer for the argument.
			/// </summary>
			static Delegate GetCallbackDispatcher_Lcom_fennenor_okdownload_core_dispatcher_CallbackDispatcher_Handler ()
			{
				if (cb_callbackDispatcher_Lcom_fennenor_okdownload_core_dispatcher_CallbackDispatcher_ == null)
					cb_callbackDispatcher_Lcom_fennenor_okdownload_core_dispatcher_CallbackDispatcher_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_CallbackDispatcher_Lcom_fennenor_okdownload_core_dispatcher_CallbackDispatcher_);
				return cb_callbackDispatcher_Lcom_fennenor_okdownload_core_dispatcher_CallbackDispatcher_;
			}

			/// <summary>
			/// Wraps both the Builder and the argument without taking ownership, calls the managed
			/// setter, and returns its Builder result to Java.
			/// </summary>
			static IntPtr n_CallbackDispatcher_Lcom_fennenor_okdownload_core_dispatcher_CallbackDispatcher_ (IntPtr jnienv, IntPtr native__this, IntPtr native_callbackDispatcher)
			{
				global::Com.Fennenor.Okdownload.OkDownload.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.OkDownload.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Fennenor.Okdownload.Core.Dispatcher.CallbackDispatcher callbackDispatcher = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Dispatcher.CallbackDispatcher> (native_callbackDispatcher, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.CallbackDispatcher (callbackDispatcher));
			}

			/// <summary>
			/// Setter for the callback dispatcher; it returns a Builder so that calls can be
			/// chained.
			/// </summary>
			[Register ("callbackDispatcher", "(Lcom/fennenor/okdownload/core/dispatcher/CallbackDispatcher;)Lcom/fennenor/okdownload/OkDownload$Builder;", "GetCallbackDispatcher_Lcom_fennenor_okdownload_core_dispatcher_CallbackDispatcher_Handler")]
			public virtual unsafe global::Com.Fennenor.Okdownload.OkDownload.Builder CallbackDispatcher (global::Com.Fennenor.Okdownload.Core.Dispatcher.CallbackDispatcher callbackDispatcher)
			{
				const string __id = "callbackDispatcher.(Lcom/fennenor/okdownload/core/dispatcher/CallbackDispatcher;)Lcom/fennenor/okdownload/OkDownload$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The (object) cast makes the null test a reference comparison that ignores any ==
				// operator the parameter's class might define; null is passed to Java as null.
				__args [0] = new JniArgumentValue ((object) callbackDispatcher == null ? IntPtr.Zero : ((global::Java.Lang.Object) callbackDispatcher).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The Builder that Java returns is wrapped and handed back, and callers continue
				// the chain on that value.
				return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.OkDownload.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Delegate provider for the connectionFactory setter.
			/// </summary>
			static Delegate GetConnectionFactory_Lcom_fennenor_okdownload_core_connection_DownloadConnection_Factory_Handler ()
			{
				if (cb_connectionFactory_Lcom_fennenor_okdownload_core_connection_DownloadConnection_Factory_ == null)
					cb_connectionFactory_Lcom_fennenor_okdownload_core_connection_DownloadConnection_Factory_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ConnectionFactory_Lcom_fennenor_okdownload_core_connection_DownloadConnection_Factory_);
				return cb_connectionFactory_Lcom_fennenor_okdownload_core_connection_DownloadConnection_Factory_;
			}

			/// <summary>
			/// Java-to-managed path for the connectionFactory setter; the argument arrives as a
			/// Java DownloadConnection$Factory reference.
			/// </summary>
			static IntPtr n_ConnectionFactory_Lcom_fennenor_okdownload_core_connection_DownloadConnection_Factory_ (IntPtr jnienv, IntPtr native__this, IntPtr native_connectionFactory)
			{
				global::Com.Fennenor.Okdownload.OkDownload.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.OkDownload.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Fennenor.Okdownload.Core.Connection.IDownloadConnectionFactory connectionFactory = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Connection.IDownloadConnectionFactory> (native_connectionFactory, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.ConnectionFactory (connectionFactory));
			}

			/// <summary>
			/// Sets the connection factory; the argument is an interface, so a non-null value must
			/// still be a Java.Lang.Object for its handle to be read.
			/// </summary>
			[Register ("connectionFactory", "(Lcom/fennenor/okdownload/core/connection/DownloadConnection$Factory;)Lcom/fennenor/okdownload/OkDownload$Builder;", "GetConnectionFactory_Lcom_fennenor_okdownload_core_connection_DownloadConnection_Factory_Handler")]
			public virtual unsafe global::Com.Fennenor.Okdownload.OkDownload.Builder ConnectionFactory (global::Com.Fennenor.Okdownload.Core.Connection.IDownloadConnectionFactory connectionFactory)
			{
				const string __id = "connectionFactory.(Lcom/fennenor/okdownload/core/connection/DownloadConnection$Factory;)Lcom/fennenor/okdownload/OkDownload$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The null test needs no (object) cast here because the parameter is an interface
				// type.
				__args [0] = new JniArgumentValue ((connectionFactory == null) ? IntPtr.Zero : ((global::Java.Lang.Object) connectionFactory).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.OkDownload.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Delegate provider for the downloadDispatcher setter.
			/// </summary>
			static Delegate GetDownloadDispatcher_Lcom_fennenor_okdownload_core_dispatcher_DownloadDispatcher_Handler ()
			{
				if (cb_downloadDispatcher_Lcom_fennenor_okdownload_core_dispatcher_DownloadDispatcher_ == null)
					cb_downloadDispatcher_Lcom_fennenor_okdownload_core_dispatcher_DownloadDispatcher_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_DownloadDispatcher_Lcom_fennenor_okdownload_core_dispatcher_DownloadDispatcher_);
				return cb_downloadDispatcher_Lcom_fennenor_okdownload_core_dispatcher_DownloadDispatcher_;
			}

			/// <summary>
			/// Java-to-managed path for the downloadDispatcher setter.
			/// </summary>
			static IntPtr n_DownloadDispatcher_Lcom_fennenor_okdownload_core_dispatcher_DownloadDispatcher_ (IntPtr jnienv, IntPtr native__this, IntPtr native_downloadDispatcher)
			{
				global::Com.Fennenor.Okdownload.OkDownload.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.OkDownload.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Fennenor.Okdownload.Core.Dispatcher.DownloadDispatcher downloadDispatcher = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Dispatcher.DownloadDispatcher> (native_downloadDispatcher, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.DownloadDispatcher (downloadDispatcher));
			}

			/// <summary>
			/// Sets the download dispatcher and returns the Builder.
			/// </summary>
			[Register ("downloadDispatcher", "(Lcom/fennenor/okdownload/core/dispatcher/DownloadDispatcher;)Lcom/fennenor/okdownload/OkDownload$Builder;", "GetDownloadDispatcher_Lcom_fennenor_okdownload_core_dispatcher_DownloadDispatcher_Handler")]
			public virtual unsafe global::Com.Fennenor.Okdownload.OkDownload.Builder DownloadDispatcher (global::Com.Fennenor.Okdownload.Core.Dispatcher.DownloadDispatcher downloadDispatcher)
			{
				const string __id = "downloadDispatcher.(Lcom/fennenor/okdownload/core/dispatcher/DownloadDispatcher;)Lcom/fennenor/okdownload/OkDownload$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((object) downloadDispatcher == null ? IntPtr.Zero : ((global::Java.Lang.Object) downloadDispatcher).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.OkDownload.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Delegate provider for the downloadStore setter.
			/// </summary>
			static Delegate GetDownloadStore_Lcom_fennenor_okdownload_core_breakpoint_DownloadStore_Handler ()
			{
				if (cb_downloadStore_Lcom_fennenor_okdownload_core_breakpoint_DownloadStore_ == null)
					cb_downloadStore_Lcom_fennenor_okdownload_core_breakpoint_DownloadStore_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_DownloadStore_Lcom_fennenor_okdownload_core_breakpoint_DownloadStore_);
				return cb_downloadStore_Lcom_fennenor_okdownload_core_breakpoint_DownloadStore_;
			}

			/// <summary>
			/// Java-to-managed path for downloadStore; the argument is wrapped as IDownloadStore.
			/// </summary>
			static IntPtr n_DownloadStore_Lcom_fennenor_okdownload_core_breakpoint_DownloadStore_ (IntPtr jnienv, IntPtr native__this, IntPtr native_downloadStore)
			{
				global::Com.Fennenor.Okdownload.OkDownload.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.OkDownload.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Fennenor.Okdownload.Core.Breakpoint.IDownloadStore downloadStore = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.IDownloadStore> (native_downloadStore, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.DownloadStore (downloadStore));
			}

			/// <summary>
			/// Sets the download store. It is passed as an IDownloadStore, while the engine getter
			/// above returns an IBreakpointStore.
			/// </summary>
			[Register ("downloadStore", "(Lcom/fennenor/okdownload/core/breakpoint/DownloadStore;)Lcom/fennenor/okdownload/OkDownload$Builder;", "GetDownloadStore_Lcom_fennenor_okdownload_core_breakpoint_DownloadStore_Handler")]
			public virtual unsafe global::Com.Fennenor.Okdownload.OkDownload.Builder DownloadStore (global::Com.Fennenor.Okdownload.Core.Breakpoint.IDownloadStore downloadStore)
			{
				const string __id = "downloadStore.(Lcom/fennenor/okdownload/core/breakpoint/DownloadStore;)Lcom/fennenor/okdownload/OkDownload$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((downloadStore == null) ? IntPtr.Zero : ((global::Java.Lang.Object) downloadStore).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.OkDownload.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Delegate provider for the downloadStrategy setter.
			/// </summary>
			static Delegate GetDownloadStrategy_Lcom_fennenor_okdownload_core_download_DownloadStrategy_Handler ()
			{
				if (cb_downloadStrategy_Lcom_fennenor_okdownload_core_download_DownloadStrategy_ == null)
					cb_downloadStrategy_Lcom_fennenor_okdownload_core_download_DownloadStrategy_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_DownloadStrategy_Lcom_fennenor_okdownload_core_download_DownloadStrategy_);
				return cb_downloadStrategy_Lcom_fennenor_okdownload_core_download_DownloadStrategy_;
			}

			/// <summary>
			/// Java-to-managed path for the downloadStrategy setter.
			/// </summary>
			static IntPtr n_DownloadStrategy_Lcom_fennenor_okdownload_core_download_DownloadStrategy_ (IntPtr jnienv, IntPtr native__this, IntPtr native_downloadStrategy)
			{
				global::Com.Fennenor.Okdownload.OkDownload.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.OkDownload.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Fennenor.Okdownload.Core.Download.DownloadStrategy downloadStrategy = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadStrategy> (native_downloadStrategy, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.DownloadStrategy (downloadStrategy));
			}

			/// <summary>
			/// Sets the download strategy; a null argument is sent to Java as null.
			/// </summary>
			[Register ("downloadStrategy", "(Lcom/fennenor/okdownload/core/download/DownloadStrategy;)Lcom/fennenor/okdownload/OkDownload$Builder;", "GetDownloadStrategy_Lcom_fennenor_okdownload_core_download_DownloadStrategy_Handler")]
			public virtual unsafe global::Com.Fennenor.Okdownload.OkDownload.Builder DownloadStrategy (global::Com.Fennenor.Okdownload.Core.Download.DownloadStrategy downloadStrategy)
			{
				const string __id = "downloadStrategy.(Lcom/fennenor/okdownload/core/download/DownloadStrategy;)Lcom/fennenor/okdownload/OkDownload$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((object) downloadStrategy == null ? IntPtr.Zero : ((global::Java.Lang.Object) downloadStrategy).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.OkDownload.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Delegate provider for the Builder's monitor setter, separate from the engine's own
			/// setMonitor callback.
			/// </summary>
			static Delegate GetMonitor_Lcom_fennenor_okdownload_DownloadMonitor_Handler ()
			{
				if (cb_monitor_Lcom_fennenor_okdownload_DownloadMonitor_ == null)
					cb_monitor_Lcom_fennenor_okdownload_DownloadMonitor_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Monitor_Lcom_fennenor_okdownload_DownloadMonitor_);
				return cb_monitor_Lcom_fennenor_okdownload_DownloadMonitor_;
			}

			/// <summary>
			/// Java-to-managed path for the Builder monitor setter.
			/// </summary>
			static IntPtr n_Monitor_Lcom_fennenor_okdownload_DownloadMonitor_ (IntPtr jnienv, IntPtr native__this, IntPtr native_monitor)
			{
				global::Com.Fennenor.Okdownload.OkDownload.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.OkDownload.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Fennenor.Okdownload.IDownloadMonitor monitor = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.IDownloadMonitor> (native_monitor, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.Monitor (monitor));
			}

			/// <summary>
			/// Sets the monitor at build time. It returns a Builder, unlike the engine's Monitor
			/// property setter, which returns nothing.
			/// </summary>
			[Register ("monitor", "(Lcom/fennenor/okdownload/DownloadMonitor;)Lcom/fennenor/okdownload/OkDownload$Builder;", "GetMonitor_Lcom_fennenor_okdownload_DownloadMonitor_Handler")]
			public virtual unsafe global::Com.Fennenor.Okdownload.OkDownload.Builder Monitor (global::Com.Fennenor.Okdownload.IDownloadMonitor monitor)
			{
				const string __id = "monitor.(Lcom/fennenor/okdownload/DownloadMonitor;)Lcom/fennenor/okdownload/OkDownload$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((monitor == null) ? IntPtr.Zero : ((global::Java.Lang.Object) monitor).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.OkDownload.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Delegate provider for the outputStreamFactory setter.
			/// </summary>
			static Delegate GetOutputStreamFactory_Lcom_fennenor_okdownload_core_file_DownloadOutputStream_Factory_Handler ()
			{
				if (cb_outputStreamFactory_Lcom_fennenor_okdownload_core_file_DownloadOutputStream_Factory_ == null)
					cb_outputStreamFactory_Lcom_fennenor_okdownload_core_file_DownloadOutputStream_Factory_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_OutputStreamFactory_Lcom_fennenor_okdownload_core_file_DownloadOutputStream_Factory_);
				return cb_outputStreamFactory_Lcom_fennenor_okdownload_core_file_DownloadOutputStream_Factory_;
			}

			/// <summary>
			/// Java-to-managed path for the outputStreamFactory setter.
			/// </summary>
			static IntPtr n_OutputStreamFactory_Lcom_fennenor_okdownload_core_file_DownloadOutputStream_Factory_ (IntPtr jnienv, IntPtr native__this, IntPtr native_outputStreamFactory)
			{
				global::Com.Fennenor.Okdownload.OkDownload.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.OkDownload.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Fennenor.Okdownload.Core.File.IDownloadOutputStreamFactory outputStreamFactory = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.File.IDownloadOutputStreamFactory> (native_outputStreamFactory, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.OutputStreamFactory (outputStreamFactory));
			}

			/// <summary>
			/// Sets the output stream factory; the argument is the interface form of
			/// DownloadOutputStream$Factory.
			/// </summary>
			[Register ("outputStreamFactory", "(Lcom/fennenor/okdownload/core/file/DownloadOutputStream$Factory;)Lcom/fennenor/okdownload/OkDownload$Builder;", "GetOutputStreamFactory_Lcom_fennenor_okdownload_core_file_DownloadOutputStream_Factory_Handler")]
			public virtual unsafe global::Com.Fennenor.Okdownload.OkDownload.Builder OutputStreamFactory (global::Com.Fennenor.Okdownload.Core.File.IDownloadOutputStreamFactory outputStreamFactory)
			{
				const string __id = "outputStreamFactory.(Lcom/fennenor/okdownload/core/file/DownloadOutputStream$Factory;)Lcom/fennenor/okdownload/OkDownload$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((outputStreamFactory == null) ? IntPtr.Zero : ((global::Java.Lang.Object) outputStreamFactory).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.OkDownload.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Delegate provider for the processFileStrategy setter.
			/// </summary>
			static Delegate GetProcessFileStrategy_Lcom_fennenor_okdownload_core_file_ProcessFileStrategy_Handler ()
			{
				if (cb_processFileStrategy_Lcom_fennenor_okdownload_core_file_ProcessFileStrategy_ == null)
					cb_processFileStrategy_Lcom_fennenor_okdownload_core_file_ProcessFileStrategy_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ProcessFileStrategy_Lcom_fennenor_okdownload_core_file_ProcessFileStrategy_);
				return cb_processFileStrategy_Lcom_fennenor_okdownload_core_file_ProcessFileStrategy_;
			}

			/// <summary>
			/// Java-to-managed path for the processFileStrategy setter.
			/// </summary>
			static IntPtr n_ProcessFileStrategy_Lcom_fennenor_okdownload_core_file_ProcessFileStrategy_ (IntPtr jnienv, IntPtr native__this, IntPtr native_processFileStrategy)
			{
				global::Com.Fennenor.Okdownload.OkDownload.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.OkDownload.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Fennenor.Okdownload.Core.File.ProcessFileStrategy processFileStrategy = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.File.ProcessFileStrategy> (native_processFileStrategy, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.ProcessFileStrategy (processFileStrategy));
			}

			/// <summary>
			/// Sets the file processing strategy and returns the Builder for chaining.
			/// </summary>
			[Register ("processFileStrategy", "(Lcom/fennenor/okdownload/core/file/ProcessFileStrategy;)Lcom/fennenor/okdownload/OkDownload$Builder;", "GetProcessFileStrategy_Lcom_fennenor_okdownload_core_file_ProcessFileStrategy_Handler")]
			public virtual unsafe global::Com.Fennenor.Okdownload.OkDownload.Builder ProcessFileStrategy (global::Com.Fennenor.Okdownload.Core.File.ProcessFileStrategy processFileStrategy)
			{
				const string __id = "processFileStrategy.(Lcom/fennenor/okdownload/core/file/ProcessFileStrategy;)Lcom/fennenor/okdownload/OkDownload$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((object) processFileStrategy == null ? IntPtr.Zero : ((global::Java.Lang.Object) processFileStrategy).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.OkDownload.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Member table for the nested Java class; the name uses $ just as the Register
			/// attribute on Builder does, and the two must agree.
			/// </summary>
			internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/OkDownload$Builder", typeof (Builder));
		}
	}
}
