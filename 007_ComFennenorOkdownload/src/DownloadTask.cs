// Binding of com.fennenor.okdownload.DownloadTask and its Builder (in neither 003 nor 007), written in the generated style.
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fennenor.Okdownload {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload']/class[@name='DownloadTask']"
	[global::Android.Runtime.Register ("com/fennenor/okdownload/DownloadTask", DoNotGenerateAcw=true)]
	public class DownloadTask : global::Com.Fennenor.Okdownload.Core.IdentifiedTask, global::Java.Lang.IComparable {

		/// <summary>
		/// Cached JNI ids for the Java DownloadTask class. All getters and calls in this class
		/// resolve their methods through this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/DownloadTask", typeof (DownloadTask));

		/// <summary>
		/// Declared new because IdentifiedTask already has an internal class_ref with the same
		/// name.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The only constructor of DownloadTask wraps an existing Java reference. Managed code gets
		/// tasks from Builder.Build, not by calling new.
		/// </summary>
		protected DownloadTask (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static Delegate cb_getInfo;
#pragma warning disable 0169
		/// <summary>
		/// When Java calls getInfo on a managed subclass that overrides Info, the call is routed
		/// through this cached delegate to n_GetInfo.
		/// </summary>
		static Delegate GetGetInfoHandler ()
		{
			if (cb_getInfo == null)
				cb_getInfo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetInfo);
			return cb_getInfo;
		}

		static IntPtr n_GetInfo (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Gives Java a new local reference to the managed Info value. A null Info goes back as
			// a zero handle.
			return JNIEnv.ToLocalJniHandle (__this.Info);
		}
#pragma warning restore 0169

		/// <summary>
		/// The task's breakpoint; null until the task has one.
		/// </summary>
		public virtual unsafe global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo Info {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/class[@name='DownloadTask']/method[@name='getInfo' and count(parameter)=0]"
			[Register ("getInfo", "()Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;", "GetGetInfoHandler")]
			get {
				const string __id = "getInfo.()Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;";
				// The call is virtual, so an override in the receiver's Java class is used.
				// TransferLocalRef lets the returned wrapper own and release the local reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getTag;
#pragma warning disable 0169
		/// <summary>
		/// Cached on first use, in the same way as the getInfo handler.
		/// </summary>
		static Delegate GetGetTagHandler ()
		{
			if (cb_getTag == null)
				cb_getTag = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTag);
			return cb_getTag;
		}

		static IntPtr n_GetTag (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed Tag to Java as a new local reference, or a zero handle when it
			// is null.
			return JNIEnv.ToLocalJniHandle (__this.Tag);
		}
#pragma warning restore 0169

		static Delegate cb_setTag_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetSetTag_Ljava_lang_Object_Handler ()
		{
			if (cb_setTag_Ljava_lang_Object_ == null)
				cb_setTag_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTag_Ljava_lang_Object_);
			return cb_setTag_Ljava_lang_Object_;
		}

		static void n_SetTag_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tag)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming tag is wrapped without taking ownership, because the reference still
			// belongs to the Java caller.
			var tag = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_tag, JniHandleOwnership.DoNotTransfer);
			__this.Tag = tag;
		}
#pragma warning restore 0169

		/// <summary>
		/// Any object the caller attaches to the task; the task itself never reads it.
		/// </summary>
		public virtual unsafe global::Java.Lang.Object Tag {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/class[@name='DownloadTask']/method[@name='getTag' and count(parameter)=0]"
			[Register ("getTag", "()Ljava/lang/Object;", "GetGetTagHandler")]
			get {
				const string __id = "getTag.()Ljava/lang/Object;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// A zero handle from Java comes back as null, for a task that has no tag.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/class[@name='DownloadTask']/method[@name='setTag' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
			[Register ("setTag", "(Ljava/lang/Object;)V", "GetSetTag_Ljava_lang_Object_Handler")]
			set {
				const string __id = "setTag.(Ljava/lang/Object;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value goes over as a zero handle. Any other value is passed as the
					// handle of its Java peer.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// KeepAlive holds value until the Java call has returned, so the collector
					// cannot finalize the wrapper while Java is still reading its handle.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		static Delegate cb_cancel;
#pragma warning disable 0169
		/// <summary>
		/// Cached delegate that routes Java's cancel on a managed subclass to n_Cancel.
		/// </summary>
		static Delegate GetCancelHandler ()
		{
			if (cb_cancel == null)
				cb_cancel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Cancel);
			return cb_cancel;
		}

		static void n_Cancel (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the managed Cancel override for the Java object that made the call.
			__this.Cancel ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/class[@name='DownloadTask']/method[@name='cancel' and count(parameter)=0]"
		[Register ("cancel", "()V", "GetCancelHandler")]
		public virtual unsafe void Cancel ()
		{
			const string __id = "cancel.()V";
			try {
				// Takes no arguments and returns nothing. How a running or queued task reacts is
				// decided on the Java side.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate cb_enqueue_Lcom_fennenor_okdownload_DownloadListener_;
#pragma warning disable 0169
		/// <summary>
		/// Cached delegate for enqueue. Its marshal type passes one object reference, the listener.
		/// </summary>
		static Delegate GetEnqueue_Lcom_fennenor_okdownload_DownloadListener_Handler ()
		{
			if (cb_enqueue_Lcom_fennenor_okdownload_DownloadListener_ == null)
				cb_enqueue_Lcom_fennenor_okdownload_DownloadListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Enqueue_Lcom_fennenor_okdownload_DownloadListener_);
			return cb_enqueue_Lcom_fennenor_okdownload_DownloadListener_;
		}

		static void n_Enqueue_Lcom_fennenor_okdownload_DownloadListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java listener is wrapped as IDownloadListener without taking ownership before it
			// reaches the managed Enqueue.
			var listener = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.IDownloadListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.Enqueue (listener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/class[@name='DownloadTask']/method[@name='enqueue' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.DownloadListener']]"
		/// <summary>
		/// Queues the task on the dispatcher; the listener hears its progress and end.
		/// </summary>
		[Register ("enqueue", "(Lcom/fennenor/okdownload/DownloadListener;)V", "GetEnqueue_Lcom_fennenor_okdownload_DownloadListener_Handler")]
		public virtual unsafe void Enqueue (global::Com.Fennenor.Okdownload.IDownloadListener listener)
		{
			const string __id = "enqueue.(Lcom/fennenor/okdownload/DownloadListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null listener is sent as a zero handle. Otherwise the listener's Java peer
				// handle is read through the cast to Java.Lang.Object.
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the listener wrapper alive until Java has received the handle.
				global::System.GC.KeepAlive (listener);
			}
		}

		static Delegate cb_compareTo_Lcom_fennenor_okdownload_DownloadTask_;
#pragma warning disable 0169
		/// <summary>
		/// Cached delegate for compareTo, whose marshal type returns an int.
		/// </summary>
		static Delegate GetCompareTo_Lcom_fennenor_okdownload_DownloadTask_Handler ()
		{
			if (cb_compareTo_Lcom_fennenor_okdownload_DownloadTask_ == null)
				cb_compareTo_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_CompareTo_Lcom_fennenor_okdownload_DownloadTask_);
			return cb_compareTo_Lcom_fennenor_okdownload_DownloadTask_;
		}

		static int n_CompareTo_Lcom_fennenor_okdownload_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_o)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The other task is wrapped without ownership, and the managed result goes straight
			// back to Java's compareTo.
			var o = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_o, JniHandleOwnership.DoNotTransfer);
			return __this.CompareTo (o);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/class[@name='DownloadTask']/method[@name='compareTo' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.DownloadTask']]"
		/// <summary>
		/// Orders tasks by priority for the dispatcher queue.
		/// </summary>
		[Register ("compareTo", "(Lcom/fennenor/okdownload/DownloadTask;)I", "GetCompareTo_Lcom_fennenor_okdownload_DownloadTask_Handler")]
		public virtual unsafe int CompareTo (global::Java.Lang.Object o)
		{
			// The id names compareTo with a DownloadTask parameter, even though o is typed
			// Java.Lang.Object to satisfy IComparable. o is sent as its raw handle, or as a zero
			// handle when null.
			const string __id = "compareTo.(Lcom/fennenor/okdownload/DownloadTask;)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((o == null) ? IntPtr.Zero : ((global::Java.Lang.Object) o).Handle);
				// The int comes straight from Java, and by the Comparable contract it is negative,
				// zero or positive as this task sorts before, with or after o.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
				// Holds o alive until Java has compared it.
				global::System.GC.KeepAlive (o);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload']/class[@name='DownloadTask.Builder']"
		[global::Android.Runtime.Register ("com/fennenor/okdownload/DownloadTask$Builder", DoNotGenerateAcw=true)]
		public class Builder : global::Java.Lang.Object {

			/// <summary>
			/// The $ in the JNI name is how the JVM names a nested class, so these lookups target
			/// DownloadTask$Builder and not DownloadTask.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/DownloadTask$Builder", typeof (Builder));

			internal static new IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java builder. It is the way the Builder returned by each setter
			/// below gets its managed object.
			/// </summary>
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fennenor.okdownload']/class[@name='DownloadTask.Builder']/constructor[@name='DownloadTask.Builder' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.io.File']]"
			/// <summary>
			/// A task for the url that downloads into the given file.
			/// </summary>
			[Register (".ctor", "(Ljava/lang/String;Ljava/io/File;)V", "")]
			public unsafe Builder (string url, global::Java.IO.File file) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// As in other constructors, an attached Java object means none is created here.
				if (Handle != IntPtr.Zero)
					return;

				// The url becomes a local string reference that the finally block deletes.
				IntPtr native_url = JNIEnv.NewString (url);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_url);
					// file is already a Java object, so only its handle is passed, or a zero
					// handle when file is null. No reference is created for it, so none is
					// deleted.
					__args [1] = new JniArgumentValue ((file == null) ? IntPtr.Zero : ((global::Java.Lang.Object) file).Handle);
					var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/io/File;)V", GetType (), __args);
					// From here this wrapper owns the reference to the new Java builder.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/io/File;)V", this, __args);
				} finally {
					// Only the url string made by this constructor is deleted. KeepAlive keeps
					// file's wrapper until Java has taken the handle.
					JNIEnv.DeleteLocalRef (native_url);
					global::System.GC.KeepAlive (file);
				}
			}

			static Delegate cb_addHeader_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// Cached delegate for addHeader. Its marshal type takes two object references, the key
			/// and the value.
			/// </summary>
			static Delegate GetAddHeader_Ljava_lang_String_Ljava_lang_String_Handler ()
			{
				if (cb_addHeader_Ljava_lang_String_Ljava_lang_String_ == null)
					cb_addHeader_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_AddHeader_Ljava_lang_String_Ljava_lang_String_);
				return cb_addHeader_Ljava_lang_String_Ljava_lang_String_;
			}

			static void n_AddHeader_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_value)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
				// Both Java strings are copied into .NET strings, and the Java caller keeps its
				// own references to them.
				var value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
				__this.AddHeader (key, value);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/class[@name='DownloadTask.Builder']/method[@name='addHeader' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
			/// <summary>
			/// Adds a request header; a name given twice keeps both values.
			/// </summary>
			[Register ("addHeader", "(Ljava/lang/String;Ljava/lang/String;)V", "GetAddHeader_Ljava_lang_String_Ljava_lang_String_Handler")]
			public virtual unsafe void AddHeader (string key, string value)
			{
				const string __id = "addHeader.(Ljava/lang/String;Ljava/lang/String;)V";
				IntPtr native_key = JNIEnv.NewString (key);
				// Each call makes two local references and deletes them in finally, so repeated
				// header calls do not fill the JNI local reference table.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_key);
					__args [1] = new JniArgumentValue (native_value);
					// addHeader returns nothing, unlike the setters below, so it cannot be
					// chained.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_key);
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			static Delegate cb_build;
#pragma warning disable 0169
			/// <summary>
			/// Cached delegate for build, returning an object reference.
			/// </summary>
			static Delegate GetBuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
				return cb_build;
			}

			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Hands Java a new local reference to the task that the managed Build returned.
				return JNIEnv.ToLocalJniHandle (__this.Build ());
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/class[@name='DownloadTask.Builder']/method[@name='build' and count(parameter)=0]"
			[Register ("build", "()Lcom/fennenor/okdownload/DownloadTask;", "GetBuildHandler")]
			public virtual unsafe global::Com.Fennenor.Okdownload.DownloadTask Build ()
			{
				const string __id = "build.()Lcom/fennenor/okdownload/DownloadTask;";
				// Each call runs Java's build. The returned wrapper owns the local reference, and
				// a zero handle gives null.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			static Delegate cb_setConnectionCount_I;
#pragma warning disable 0169
			/// <summary>
			/// Cached delegate for setConnectionCount. Its marshal type takes an int and returns
			/// the builder.
			/// </summary>
			static Delegate GetSetConnectionCount_IHandler ()
			{
				if (cb_setConnectionCount_I == null)
					cb_setConnectionCount_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_SetConnectionCount_I);
				return cb_setConnectionCount_I;
			}

			static IntPtr n_SetConnectionCount_I (IntPtr jnienv, IntPtr native__this, int connectionCount)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Returns the builder given by the managed override, so chaining still works when
				// Java calls into a managed subclass.
				return JNIEnv.ToLocalJniHandle (__this.SetConnectionCount (connectionCount));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/class[@name='DownloadTask.Builder']/method[@name='setConnectionCount' and count(parameter)=1 and parameter[1][@type='int']]"
			/// <summary>
			/// How many connections (blocks) download the file at once.
			/// </summary>
			[Register ("setConnectionCount", "(I)Lcom/fennenor/okdownload/DownloadTask$Builder;", "GetSetConnectionCount_IHandler")]
			public virtual unsafe global::Com.Fennenor.Okdownload.DownloadTask.Builder SetConnectionCount (int connectionCount)
			{
				const string __id = "setConnectionCount.(I)Lcom/fennenor/okdownload/DownloadTask$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The int is passed by value with no check here, so any range rule is left to the
				// Java side.
				__args [0] = new JniArgumentValue (connectionCount);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Java returns a builder for chaining, and it is wrapped from the returned
				// reference, for example new Builder(url, file).SetConnectionCount(3).Build().
				return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			static Delegate cb_setPassIfAlreadyCompleted_Z;
#pragma warning disable 0169
			/// <summary>
			/// Cached delegate for setPassIfAlreadyCompleted. Its marshal type takes a JNI boolean.
			/// </summary>
			static Delegate GetSetPassIfAlreadyCompleted_ZHandler ()
			{
				if (cb_setPassIfAlreadyCompleted_Z == null)
					cb_setPassIfAlreadyCompleted_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_SetPassIfAlreadyCompleted_Z);
				return cb_setPassIfAlreadyCompleted_Z;
			}

			static IntPtr n_SetPassIfAlreadyCompleted_Z (IntPtr jnienv, IntPtr native__this, bool passIfAlreadyCompleted)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Passes the managed override's returned builder back to Java as a local
				// reference.
				return JNIEnv.ToLocalJniHandle (__this.SetPassIfAlreadyCompleted (passIfAlreadyCompleted));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/class[@name='DownloadTask.Builder']/method[@name='setPassIfAlreadyCompleted' and count(parameter)=1 and parameter[1][@type='boolean']]"
			/// <summary>
			/// True: a file already downloaded completes at once instead of downloading again.
			/// </summary>
			[Register ("setPassIfAlreadyCompleted", "(Z)Lcom/fennenor/okdownload/DownloadTask$Builder;", "GetSetPassIfAlreadyCompleted_ZHandler")]
			public virtual unsafe global::Com.Fennenor.Okdownload.DownloadTask.Builder SetPassIfAlreadyCompleted (bool passIfAlreadyCompleted)
			{
				const string __id = "setPassIfAlreadyCompleted.(Z)Lcom/fennenor/okdownload/DownloadTask$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The bool is passed as a JNI boolean.
				__args [0] = new JniArgumentValue (passIfAlreadyCompleted);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned builder, which keeps calls such as
				// SetPassIfAlreadyCompleted(true).SetWifiRequired(false) chainable.
				return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			static Delegate cb_setWifiRequired_Z;
#pragma warning disable 0169
			static Delegate GetSetWifiRequired_ZHandler ()
			{
				// Cached delegate for setWifiRequired, with the same shape as the other boolean
				// setter.
				if (cb_setWifiRequired_Z == null)
					cb_setWifiRequired_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_SetWifiRequired_Z);
				return cb_setWifiRequired_Z;
			}

			static IntPtr n_SetWifiRequired_Z (IntPtr jnienv, IntPtr native__this, bool wifiRequired)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Runs the managed override and returns its builder to Java.
				return JNIEnv.ToLocalJniHandle (__this.SetWifiRequired (wifiRequired));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/class[@name='DownloadTask.Builder']/method[@name='setWifiRequired' and count(parameter)=1 and parameter[1][@type='boolean']]"
			/// <summary>
			/// True: the task only runs on Wi-Fi (the network policy check fails it otherwise).
			/// </summary>
			[Register ("setWifiRequired", "(Z)Lcom/fennenor/okdownload/DownloadTask$Builder;", "GetSetWifiRequired_ZHandler")]
			public virtual unsafe global::Com.Fennenor.Okdownload.DownloadTask.Builder SetWifiRequired (bool wifiRequired)
			{
				const string __id = "setWifiRequired.(Z)Lcom/fennenor/okdownload/DownloadTask$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (wifiRequired);
				// Virtual call, so an override in the receiver's Java class takes effect.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The result is wrapped as a Builder, and a zero handle gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
