/*
 * Exposes the Java listener class DownloadListener4 and its nested Listener4ModelCreator to
 * managed code over JNI, with calls going both ways. Outbound calls go through the public members.
 * Each builds a "name.signature" key, packs its arguments into a stack-allocated JniArgumentValue
 * array and asks the shared static _members table to invoke the Java method on this object's
 * handle. Inbound calls arrive at the static n_ methods, which the runtime finds through the
 * Get...Handler names in the Register attributes. Each n_ method recovers the managed peer, wraps
 * the raw JNI handles as managed objects and calls the matching virtual or abstract member, so a
 * managed subclass's override runs. Local references this code creates for header maps are deleted
 * in finally blocks, while handles of objects passed in are only borrowed.
 */
using System;
using Android.Runtime;
using System.Collections.Generic;

namespace Fennenor.OkDownloadLib.Core.Listener
{
	/// <summary>
	/// Abstract base for managed listeners backed by the Java class named in the attribute.
	/// DoNotGenerateAcw=true stops the Android build from emitting a Java callable wrapper for this
	/// class itself, since the Java class already exists. A concrete managed subclass must
	/// implement the eight abstract members at the bottom, and Java reaches those implementations
	/// through the handler methods named in their Register attributes.
	/// </summary>
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/listener/DownloadListener4", DoNotGenerateAcw=true)]
	public abstract class DownloadListener4 : Java.Lang.Object, IDownloadListener, global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.IListener4Callback, global::Fennenor.OkDownloadLib.Core.Listener.Assist.IListenerAssist {
		// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener4']"
		[Register ("com/fennenor/okdownload/core/listener/DownloadListener4$Listener4ModelCreator", DoNotGenerateAcw=true)]
		public class Listener4ModelCreator : Java.Lang.Object, global::Fennenor.OkDownloadLib.Core.Listener.Assist.ListenerModelHandler.IModelCreator {
			/// <summary>
			/// Cached JNI-callable delegate for Java's create(int); it stays null until
			/// GetCreate_IHandler first runs and is then reused.
			/// </summary>
			static Delegate cb_create_I;
			/// <summary>
			/// JNI class handle of the nested Java class, taken from _members; it is declared new
			/// so that lookups through this type see the nested class instead of the inherited
			/// member of the same name.
			/// </summary>
			internal new static nint class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Hands the base Java.Lang.Object machinery this class's member table, so method IDs
			/// are resolved against the nested Java class.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// ThresholdClass and ThresholdType mark the Java class and managed type at which this
			/// binding sits. The JNI invoke helpers compare an instance's runtime type with them to
			/// decide whether a call dispatches virtually or goes straight to this class's Java
			/// implementation.
			/// </summary>
			protected override nint ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Managed counterpart of ThresholdClass, read from the same _members table so the two
			/// always describe one class pair.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used by the runtime to wrap an existing Java instance; transfer says whether the new
			/// wrapper takes over the given JNI reference or leaves it with the caller.
			/// </summary>
			protected Listener4ModelCreator (global::System.IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


			/// <summary>
			/// Named in the Register attribute of Create. The runtime calls it when it registers
			/// native methods for a managed subclass, and the delegate it returns is built once and
			/// kept in cb_create_I.
			/// </summary>
			static Delegate GetCreate_IHandler ()
			{
				if (cb_create_I == null)
					cb_create_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_Create_I);
				return cb_create_I;
			}

			/// <summary>
			/// Entry point for Java calls to create(int). It finds the managed peer for
			/// native__this with DoNotTransfer, because that reference belongs to the JNI call
			/// frame, and runs the virtual Create so that a managed override is the one used.
			/// </summary>
			static IntPtr n_Create_I (IntPtr jnienv, IntPtr native__this, int id)
			{
				// ToLocalJniHandle produces a new local reference to the returned model, which is
				// what the JNI call hands back to Java.
				return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.DownloadListener4.Listener4ModelCreator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Create (id));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener4']/method[@name='create' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("create", "(I)Lcom/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Model;", "GetCreate_IHandler")]
			public virtual unsafe global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.Listener4Model Create (int id)
			{
				// Key in "name.signature" form that _members uses to look up and cache the Java
				// method ID; it must match the Java signature exactly, here one int argument and a
				// Listener4Model result.
				const string __id = "create.(I)Lcom/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Model;";
				// One slot per parameter in the signature; stackalloc keeps the array on the stack
				// for the duration of this call only.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (id);
				// Invokes Java create on this object's handle and receives a JNI local reference
				// to the result.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef hands that local reference to the returned wrapper, which takes
				// over releasing it, so no separate DeleteLocalRef follows.
				return Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.Listener4Model> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Satisfies IModelCreator, whose Create returns a plain Java.Lang.Object, by
			/// delegating to the typed Create above; callers that go through the interface
			/// therefore also reach any managed override.
			/// </summary>
			Java.Lang.Object global::Fennenor.OkDownloadLib.Core.Listener.Assist.ListenerModelHandler.IModelCreator.Create (int id)
			{
				// JavaCast converts the typed model to the interface's Java.Lang.Object return
				// type.
				return global::Java.Interop.JavaObjectExtensions.JavaCast<global::Java.Lang.Object> (Create (id));
			}

			/// <summary>
			/// Static table that names the Java class and the managed type; every member of the
			/// nested class resolves its JNI class, method IDs and threshold values through it.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/listener/DownloadListener4$Listener4ModelCreator", typeof(global::Fennenor.OkDownloadLib.Core.Listener.DownloadListener4.Listener4ModelCreator));
		}


		/// <summary>
		/// Each of these fields caches one delegate for a Java method that Java may call into
		/// managed code. Each starts null and is filled the first time its Get...Handler method
		/// runs. The group down to cb_setAssistExtend serves virtual members whose managed default
		/// forwards to Java.
		/// </summary>
		static Delegate cb_isAlwaysRecoverAssistModel;
		static Delegate cb_setAlwaysRecoverAssistModel_Z;
		static Delegate cb_connectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_;
		static Delegate cb_connectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_;
		static Delegate cb_fetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJ;
		static Delegate cb_fetchStart_Lcom_fennenor_okdownload_DownloadTask_IJ;
		static Delegate cb_setAlwaysRecoverAssistModelIfNotSet_Z;
		static Delegate cb_setAssistExtend_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_AssistExtend_;
#pragma warning disable 0169
		/// <summary>
		/// The fields from here on back abstract members, so their n_ methods always land in a
		/// subclass implementation rather than in any code of this class.
		/// </summary>
		static Delegate cb_connectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_;
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate cb_connectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_;
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_;
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate cb_blockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_;
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate cb_infoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_;
#pragma warning restore 0169

		/// <summary>
		/// Like its neighbours, this cache serves an abstract member: Java's progress(task, long)
		/// ends in the subclass's Progress.
		/// </summary>
		static Delegate cb_progress_Lcom_fennenor_okdownload_DownloadTask_J;
#pragma warning disable 0169
		static Delegate cb_progressBlock_Lcom_fennenor_okdownload_DownloadTask_IJ;
#pragma warning restore 0169

		/// <summary>
		/// Cache for the four-argument taskEnd that carries a Listener4Model; the three-argument
		/// TaskEnd overload has no handler and so no cache.
		/// </summary>
		static Delegate cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_;
		/// <summary>
		/// JNI class handle of the Java DownloadListener4, read from _members and hiding the
		/// inherited member of the same name.
		/// </summary>
		internal new static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Directs the base class's JNI lookups to this class's member table.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// As in the nested class, this lets the invoke helpers tell whether an instance is exactly
		/// this binding type or a managed subclass, which decides between a virtual JNI call and a
		/// non-virtual call to the Java implementation.
		/// </summary>
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type paired with ThresholdClass, from the same table.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Activation constructor that wraps a Java DownloadListener4 which already exists;
		/// transfer decides who owns the passed reference.
		/// </summary>
		protected DownloadListener4 (global::System.IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Creates the Java half for a managed instance. The base call starts with a null handle,
		/// and the steps below then build and bind the Java object.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe DownloadListener4 ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already present when Java created the object first and the runtime is
			// now building its managed peer; in that case the Java half exists and no second
			// instance is made.
			if (Handle != IntPtr.Zero) {
				return;
			}

			const string __id = "()V";
			// Passing GetType() rather than this class makes the runtime instantiate the Java
			// class for the actual managed subclass, whose wrapper forwards the abstract methods
			// back to it; null means the constructor takes no arguments.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// SetHandle must run before FinishCreateInstance so that the peer is bound to its Java
			// object by the time the Java constructor runs and possibly calls back into overridden
			// methods; TransferLocalRef lets the wrapper take over the local reference.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java "()V" constructor on the object if StartCreateInstance only allocated
			// it, so the Java constructor can already see the bound managed peer.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}


		/// <summary>
		/// Handler for isAlwaysRecoverAssistModel that builds the Func over (env, this) returning
		/// bool once and caches it. JNINativeWrapper.CreateDelegate wraps the method so that
		/// exceptions thrown in managed code are handled at the JNI boundary instead of unwinding
		/// through Java frames.
		/// </summary>
		static Delegate GetIsAlwaysRecoverAssistModelHandler ()
		{
			if (cb_isAlwaysRecoverAssistModel == null)
				cb_isAlwaysRecoverAssistModel = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsAlwaysRecoverAssistModel);
			return cb_isAlwaysRecoverAssistModel;
		}

		/// <summary>
		/// A Java call to the getter lands here and reads the virtual property, so a subclass
		/// override of AlwaysRecoverAssistModel decides the value that Java sees.
		/// </summary>
		static bool n_IsAlwaysRecoverAssistModel (IntPtr jnienv, IntPtr native__this)
		{
			global::Fennenor.OkDownloadLib.Core.Listener.DownloadListener4 __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.DownloadListener4> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AlwaysRecoverAssistModel;
		}

		/// <summary>
		/// Handler for the setter half of the property, cached in its own field because Java treats
		/// the getter and the setter as two separate methods.
		/// </summary>
		static Delegate GetSetAlwaysRecoverAssistModel_ZHandler ()
		{
			if (cb_setAlwaysRecoverAssistModel_Z == null)
				cb_setAlwaysRecoverAssistModel_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetAlwaysRecoverAssistModel_Z);
			return cb_setAlwaysRecoverAssistModel_Z;
		}

		/// <summary>
		/// Java's setAlwaysRecoverAssistModel(boolean) arrives here and assigns the property, which
		/// reaches a subclass override of the setter if one exists.
		/// </summary>
		static void n_SetAlwaysRecoverAssistModel_Z (IntPtr jnienv, IntPtr native__this, bool isAlwaysRecoverAssistModel)
		{
			global::Fennenor.OkDownloadLib.Core.Listener.DownloadListener4 __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.DownloadListener4> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AlwaysRecoverAssistModel = isAlwaysRecoverAssistModel;
		}

		/// <summary>
		/// Joins Java's isAlwaysRecoverAssistModel and setAlwaysRecoverAssistModel into one virtual
		/// property. Each accessor has its own Register attribute, so overriding either accessor in
		/// a subclass also changes what Java gets when it calls that method.
		/// </summary>
		public virtual unsafe bool AlwaysRecoverAssistModel {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener4']/method[@name='isAlwaysRecoverAssistModel' and count(parameter)=0]"
			[Register ("isAlwaysRecoverAssistModel", "()Z", "GetIsAlwaysRecoverAssistModelHandler")]
			get {
				// Without an override the getter asks the Java object, because this class keeps no
				// field for the flag; ()Z is a no-argument method returning boolean.
				const string __id = "isAlwaysRecoverAssistModel.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener4']/method[@name='setAlwaysRecoverAssistModel' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setAlwaysRecoverAssistModel", "(Z)V", "GetSetAlwaysRecoverAssistModel_ZHandler")]
			set {
				// (Z)V takes one boolean and returns nothing, so the new value is the only
				// argument slot.
				const string __id = "setAlwaysRecoverAssistModel.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Lazily builds and caches the delegate that Java uses for connectTrialEnd(task, int,
		/// Map).
		/// </summary>
		static Delegate GetConnectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_Handler ()
		{
			if (cb_connectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_ == null)
				cb_connectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_ConnectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_);
			return cb_connectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_;
		}

		/// <summary>
		/// Called from Java for connectTrialEnd. It wraps the task and the header map with
		/// DoNotTransfer, since both references belong to the JNI frame, and passes the response
		/// code through unchanged.
		/// </summary>
		static void n_ConnectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, int responseCode, IntPtr native_responseHeaderFields)
		{
			global::Fennenor.OkDownloadLib.Core.Listener.DownloadListener4 __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.DownloadListener4> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			// JavaDictionary.FromJniHandle presents the Java Map as an IDictionary keyed by string
			// with a list of strings for each key.
			global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> responseHeaderFields = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.FromJniHandle (native_responseHeaderFields, JniHandleOwnership.DoNotTransfer);
			__this.ConnectTrialEnd (task, responseCode, responseHeaderFields);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener4']/method[@name='connectTrialEnd' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='int'] and parameter[3][@type='java.util.Map']]"
		[Register ("connectTrialEnd", "(Lcom/fennenor/okdownload/DownloadTask;ILjava/util/Map;)V", "GetConnectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_Handler")]
		public virtual unsafe void ConnectTrialEnd (global::Fennenor.OkDownloadLib.DownloadTask task, int responseCode, global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> responseHeaderFields)
		{
			// Default ConnectTrialEnd, which forwards the task, response code and headers to the
			// Java implementation.
			const string __id = "connectTrialEnd.(Lcom/fennenor/okdownload/DownloadTask;ILjava/util/Map;)V";
			// Converts the dictionary into a local JNI reference to a Java Map; this reference is
			// owned by this method and has to be released, which the finally block does.
			var native_responseHeaderFields = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.ToLocalJniHandle (responseHeaderFields);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null task is sent as a Java null; otherwise its existing handle is lent to the
				// call and not deleted afterwards.
				__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
				__args [1] = new JniArgumentValue (responseCode);
				__args [2] = new JniArgumentValue (native_responseHeaderFields);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Runs even when the Java call throws, so the map's local reference is never left
				// behind in the thread's limited local reference table.
				JNIEnv.DeleteLocalRef (native_responseHeaderFields);
			}
		}

		/// <summary>
		/// Cached handler for connectTrialStart(task, Map), created on first request.
		/// </summary>
		static Delegate GetConnectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_Handler ()
		{
			if (cb_connectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_ == null)
				cb_connectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_ConnectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_);
			return cb_connectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_;
		}

		/// <summary>
		/// Java's connectTrialStart reaches the managed ConnectTrialStart through this method, with
		/// the request header map wrapped as an IDictionary.
		/// </summary>
		static void n_ConnectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, IntPtr native_requestHeaderFields)
		{
			global::Fennenor.OkDownloadLib.Core.Listener.DownloadListener4 __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.DownloadListener4> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> requestHeaderFields = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.FromJniHandle (native_requestHeaderFields, JniHandleOwnership.DoNotTransfer);
			__this.ConnectTrialStart (task, requestHeaderFields);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener4']/method[@name='connectTrialStart' and count(parameter)=2 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='java.util.Map']]"
		[Register ("connectTrialStart", "(Lcom/fennenor/okdownload/DownloadTask;Ljava/util/Map;)V", "GetConnectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_Handler")]
		public virtual unsafe void ConnectTrialStart (global::Fennenor.OkDownloadLib.DownloadTask task, global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> requestHeaderFields)
		{
			const string __id = "connectTrialStart.(Lcom/fennenor/okdownload/DownloadTask;Ljava/util/Map;)V";
			// The same ownership rule as in ConnectTrialEnd applies: the Map reference built from
			// the request headers is local to this call and freed in finally.
			var native_requestHeaderFields = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.ToLocalJniHandle (requestHeaderFields);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The task handle is borrowed, and null becomes a Java null.
				__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
				__args [1] = new JniArgumentValue (native_requestHeaderFields);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_requestHeaderFields);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener4']/method[@name='downloadFromBeginning' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='com.fennenor.okdownload.core.breakpoint.BreakpointInfo'] and parameter[3][@type='com.fennenor.okdownload.core.cause.ResumeFailedCause']]"
		[Register ("downloadFromBeginning", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;)V", "")]
		public unsafe void DownloadFromBeginning (global::Fennenor.OkDownloadLib.DownloadTask task, global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo info, global::Fennenor.OkDownloadLib.Core.Cause.ResumeFailedCause cause)
		{
			// DownloadFromBeginning is not virtual and has no handler (the third Register argument
			// is empty). Java calls to downloadFromBeginning therefore never reach managed code,
			// and managed callers always run the Java implementation.
			const string __id = "downloadFromBeginning.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
			__args [1] = new JniArgumentValue ((info == null) ? IntPtr.Zero : ((global::Java.Lang.Object) info).Handle);
			__args [2] = new JniArgumentValue ((cause == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cause).Handle);
			// InvokeNonvirtualVoidMethod calls this class's Java method directly, skipping
			// overrides; each of the three arguments may be null and is then sent as a Java null.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener4']/method[@name='downloadFromBreakpoint' and count(parameter)=2 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='com.fennenor.okdownload.core.breakpoint.BreakpointInfo']]"
		[Register ("downloadFromBreakpoint", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)V", "")]
		public unsafe void DownloadFromBreakpoint (global::Fennenor.OkDownloadLib.DownloadTask task, global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo info)
		{
			// Follows the DownloadFromBeginning pattern with two arguments: the call is
			// non-virtual and cannot be overridden from Java, and every null argument becomes a
			// Java null.
			const string __id = "downloadFromBreakpoint.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
			__args [1] = new JniArgumentValue ((info == null) ? IntPtr.Zero : ((global::Java.Lang.Object) info).Handle);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Handler getter for fetchEnd, caching a delegate over (env, this, task, int, long).
		/// </summary>
		static Delegate GetFetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJHandler ()
		{
			if (cb_fetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJ == null)
				cb_fetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, long>) n_FetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJ);
			return cb_fetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJ;
		}

		/// <summary>
		/// Java's fetchEnd arrives here. The block index and content length are plain int and long
		/// JNI values and pass through unchanged, so only the task needs wrapping.
		/// </summary>
		static void n_FetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, int blockIndex, long contentLength)
		{
			global::Fennenor.OkDownloadLib.Core.Listener.DownloadListener4 __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.DownloadListener4> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			__this.FetchEnd (task, blockIndex, contentLength);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener4']/method[@name='fetchEnd' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='int'] and parameter[3][@type='long']]"
		[Register ("fetchEnd", "(Lcom/fennenor/okdownload/DownloadTask;IJ)V", "GetFetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJHandler")]
		public virtual unsafe void FetchEnd (global::Fennenor.OkDownloadLib.DownloadTask task, int blockIndex, long contentLength)
		{
			const string __id = "fetchEnd.(Lcom/fennenor/okdownload/DownloadTask;IJ)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
			__args [1] = new JniArgumentValue (blockIndex);
			__args [2] = new JniArgumentValue (contentLength);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener4']/method[@name='fetchProgress' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='int'] and parameter[3][@type='long']]"
		[Register ("fetchProgress", "(Lcom/fennenor/okdownload/DownloadTask;IJ)V", "")]
		public unsafe void FetchProgress (global::Fennenor.OkDownloadLib.DownloadTask task, int blockIndex, long increaseBytes)
		{
			// FetchProgress has no handler, so Java calls to fetchProgress stay in Java. From
			// managed code it calls this class's Java method non-virtually with the block index
			// and the byte increase.
			const string __id = "fetchProgress.(Lcom/fennenor/okdownload/DownloadTask;IJ)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
			__args [1] = new JniArgumentValue (blockIndex);
			__args [2] = new JniArgumentValue (increaseBytes);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Handler getter for fetchStart; it has the same delegate shape as fetchEnd but a separate
		/// cache, since each Java method is registered on its own.
		/// </summary>
		static Delegate GetFetchStart_Lcom_fennenor_okdownload_DownloadTask_IJHandler ()
		{
			if (cb_fetchStart_Lcom_fennenor_okdownload_DownloadTask_IJ == null)
				cb_fetchStart_Lcom_fennenor_okdownload_DownloadTask_IJ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, long>) n_FetchStart_Lcom_fennenor_okdownload_DownloadTask_IJ);
			return cb_fetchStart_Lcom_fennenor_okdownload_DownloadTask_IJ;
		}

		/// <summary>
		/// Java's fetchStart comes in here and reaches the virtual FetchStart, so a subclass can
		/// override it.
		/// </summary>
		static void n_FetchStart_Lcom_fennenor_okdownload_DownloadTask_IJ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, int blockIndex, long contentLength)
		{
			global::Fennenor.OkDownloadLib.Core.Listener.DownloadListener4 __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.DownloadListener4> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			__this.FetchStart (task, blockIndex, contentLength);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener4']/method[@name='fetchStart' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='int'] and parameter[3][@type='long']]"
		[Register ("fetchStart", "(Lcom/fennenor/okdownload/DownloadTask;IJ)V", "GetFetchStart_Lcom_fennenor_okdownload_DownloadTask_IJHandler")]
		public virtual unsafe void FetchStart (global::Fennenor.OkDownloadLib.DownloadTask task, int blockIndex, long contentLength)
		{
			// Same IJ layout as fetchEnd: the block index comes first, then the long length.
			const string __id = "fetchStart.(Lcom/fennenor/okdownload/DownloadTask;IJ)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
			__args [1] = new JniArgumentValue (blockIndex);
			__args [2] = new JniArgumentValue (contentLength);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached handler for setAlwaysRecoverAssistModelIfNotSet(boolean).
		/// </summary>
		static Delegate GetSetAlwaysRecoverAssistModelIfNotSet_ZHandler ()
		{
			if (cb_setAlwaysRecoverAssistModelIfNotSet_Z == null)
				cb_setAlwaysRecoverAssistModelIfNotSet_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetAlwaysRecoverAssistModelIfNotSet_Z);
			return cb_setAlwaysRecoverAssistModelIfNotSet_Z;
		}

		/// <summary>
		/// Forwards Java's call to the virtual method so that a managed override sees the requested
		/// flag.
		/// </summary>
		static void n_SetAlwaysRecoverAssistModelIfNotSet_Z (IntPtr jnienv, IntPtr native__this, bool isAlwaysRecoverAssistModel)
		{
			global::Fennenor.OkDownloadLib.Core.Listener.DownloadListener4 __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.DownloadListener4> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetAlwaysRecoverAssistModelIfNotSet (isAlwaysRecoverAssistModel);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener4']/method[@name='setAlwaysRecoverAssistModelIfNotSet' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setAlwaysRecoverAssistModelIfNotSet", "(Z)V", "GetSetAlwaysRecoverAssistModelIfNotSet_ZHandler")]
		public virtual unsafe void SetAlwaysRecoverAssistModelIfNotSet (bool isAlwaysRecoverAssistModel)
		{
			// The default forwards the flag to Java; this class keeps no copy of it, so any state
			// the call changes lives in the Java object.
			const string __id = "setAlwaysRecoverAssistModelIfNotSet.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (isAlwaysRecoverAssistModel);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached handler for setAssistExtend, taking one object handle.
		/// </summary>
		static Delegate GetSetAssistExtend_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_AssistExtend_Handler ()
		{
			if (cb_setAssistExtend_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_AssistExtend_ == null)
				cb_setAssistExtend_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_AssistExtend_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAssistExtend_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_AssistExtend_);
			return cb_setAssistExtend_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_AssistExtend_;
		}

		/// <summary>
		/// Java passes an AssistExtend interface reference, which is wrapped before the virtual
		/// SetAssistExtend runs.
		/// </summary>
		static void n_SetAssistExtend_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_AssistExtend_ (IntPtr jnienv, IntPtr native__this, IntPtr native_assistExtend)
		{
			global::Fennenor.OkDownloadLib.Core.Listener.DownloadListener4 __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.DownloadListener4> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetObject for an interface type yields a managed object that implements
			// IAssistExtend for the Java reference; DoNotTransfer leaves the reference with the
			// JNI frame.
			global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.IAssistExtend assistExtend = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.IAssistExtend> (native_assistExtend, JniHandleOwnership.DoNotTransfer);
			__this.SetAssistExtend (assistExtend);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener4']/method[@name='setAssistExtend' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.core.listener.assist.Listener4Assist.AssistExtend']]"
		[Register ("setAssistExtend", "(Lcom/fennenor/okdownload/core/listener/assist/Listener4Assist$AssistExtend;)V", "GetSetAssistExtend_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_AssistExtend_Handler")]
		public virtual unsafe void SetAssistExtend (global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.IAssistExtend assistExtend)
		{
			const string __id = "setAssistExtend.(Lcom/fennenor/okdownload/core/listener/assist/Listener4Assist$AssistExtend;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The argument must be null or a Java.Lang.Object; a managed IAssistExtend
			// implementation that does not derive from Java.Lang.Object fails this cast with an
			// InvalidCastException.
			__args [0] = new JniArgumentValue (assistExtend == null ? IntPtr.Zero : ((global::Java.Lang.Object) assistExtend).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener4']/method[@name='taskEnd' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='com.fennenor.okdownload.core.cause.EndCause'] and parameter[3][@type='java.lang.Exception']]"
		[Register ("taskEnd", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;)V", "")]
		public unsafe void TaskEnd (global::Fennenor.OkDownloadLib.DownloadTask task, global::Fennenor.OkDownloadLib.Core.Cause.EndCause cause, global::Java.Lang.Exception realCause)
		{
			// This three-argument TaskEnd is separate from the abstract four-argument TaskEnd: it
			// has no handler, is not virtual, and calls Java taskEnd(task, cause, exception)
			// directly.
			const string __id = "taskEnd.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
			__args [1] = new JniArgumentValue ((cause == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cause).Handle);
			// Java.Lang.Exception derives from Java.Lang.Throwable, which carries its own Handle
			// apart from Java.Lang.Object, so this argument uses a different cast from the others.
			__args [2] = new JniArgumentValue ((realCause == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) realCause).Handle);
			// The non-virtual call runs this class's Java implementation even for a subclass
			// instance.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// The handlers from here on serve the abstract members; Java's connectEnd(task, int, int,
		/// Map) goes through this cached delegate.
		/// </summary>
		static Delegate GetConnectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_Handler ()
		{
			if (cb_connectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_ == null)
				cb_connectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, IntPtr>) n_ConnectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_);
			return cb_connectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_;
		}

		/// <summary>
		/// Wraps the task and the response headers and calls the subclass's ConnectEnd; blockIndex
		/// and responseCode arrive as separate ints in that order.
		/// </summary>
		static void n_ConnectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, int blockIndex, int responseCode, IntPtr native_responseHeaderFields)
		{
			global::Fennenor.OkDownloadLib.Core.Listener.DownloadListener4 __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.DownloadListener4> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> responseHeaderFields = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.FromJniHandle (native_responseHeaderFields, JniHandleOwnership.DoNotTransfer);
			__this.ConnectEnd (task, blockIndex, responseCode, responseHeaderFields);
		}

		/// <summary>
		/// Cached handler for connectStart(task, int, Map).
		/// </summary>
		static Delegate GetConnectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_Handler ()
		{
			if (cb_connectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_ == null)
				cb_connectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_ConnectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_);
			return cb_connectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_;
		}

		/// <summary>
		/// Java's connectStart reaches the subclass's ConnectStart with the block index, and with
		/// the request headers wrapped as an IDictionary.
		/// </summary>
		static void n_ConnectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, int blockIndex, IntPtr native_requestHeaderFields)
		{
			global::Fennenor.OkDownloadLib.Core.Listener.DownloadListener4 __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.DownloadListener4> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> requestHeaderFields = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.FromJniHandle (native_requestHeaderFields, JniHandleOwnership.DoNotTransfer);
			__this.ConnectStart (task, blockIndex, requestHeaderFields);
		}

		/// <summary>
		/// Cached handler for taskStart(task), the simplest delegate shape here.
		/// </summary>
		static Delegate GetTaskStart_Lcom_fennenor_okdownload_DownloadTask_Handler ()
		{
			if (cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_ == null)
				cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_TaskStart_Lcom_fennenor_okdownload_DownloadTask_);
			return cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_;
		}

		/// <summary>
		/// Only the task needs wrapping before the subclass's TaskStart runs.
		/// </summary>
		static void n_TaskStart_Lcom_fennenor_okdownload_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task)
		{
			global::Fennenor.OkDownloadLib.Core.Listener.DownloadListener4 __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.DownloadListener4> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			__this.TaskStart (task);
		}

		/// <summary>
		/// Cached handler for blockEnd(task, int, BlockInfo).
		/// </summary>
		static Delegate GetBlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_Handler ()
		{
			if (cb_blockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_ == null)
				cb_blockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_BlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_);
			return cb_blockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_;
		}

		/// <summary>
		/// Wraps the task and the BlockInfo for the given block index and calls the subclass's
		/// BlockEnd.
		/// </summary>
		static void n_BlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, int blockIndex, IntPtr native_info)
		{
			global::Fennenor.OkDownloadLib.Core.Listener.DownloadListener4 __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.DownloadListener4> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.Core.Breakpoint.BlockInfo info = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BlockInfo> (native_info, JniHandleOwnership.DoNotTransfer);
			__this.BlockEnd (task, blockIndex, info);
		}

		/// <summary>
		/// Cached handler for infoReady, whose delegate carries two object handles, a bool and a
		/// model handle.
		/// </summary>
		static Delegate GetInfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_Handler ()
		{
			if (cb_infoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ == null)
				cb_infoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, bool, IntPtr>) n_InfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_);
			return cb_infoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_;
		}

		/// <summary>
		/// infoReady delivers the task, the BreakpointInfo, the fromBreakpoint flag and a
		/// Listener4Model. The three object handles are wrapped without taking ownership, and the
		/// bool passes through as is.
		/// </summary>
		static void n_InfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, IntPtr native_info, bool fromBreakpoint, IntPtr native_model)
		{
			global::Fennenor.OkDownloadLib.Core.Listener.DownloadListener4 __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.DownloadListener4> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo info = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo> (native_info, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.Listener4Model model = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.Listener4Model> (native_model, JniHandleOwnership.DoNotTransfer);
			__this.InfoReady (task, info, fromBreakpoint, model);
		}

		/// <summary>
		/// Cached handler for progress(task, long).
		/// </summary>
		static Delegate GetProgress_Lcom_fennenor_okdownload_DownloadTask_JHandler ()
		{
			if (cb_progress_Lcom_fennenor_okdownload_DownloadTask_J == null)
				cb_progress_Lcom_fennenor_okdownload_DownloadTask_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, long>) n_Progress_Lcom_fennenor_okdownload_DownloadTask_J);
			return cb_progress_Lcom_fennenor_okdownload_DownloadTask_J;
		}

		/// <summary>
		/// Calls the subclass's Progress with the task and the currentOffset value exactly as Java
		/// passed it.
		/// </summary>
		static void n_Progress_Lcom_fennenor_okdownload_DownloadTask_J (IntPtr jnienv, IntPtr native__this, IntPtr native_task, long currentOffset)
		{
			global::Fennenor.OkDownloadLib.Core.Listener.DownloadListener4 __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.DownloadListener4> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			__this.Progress (task, currentOffset);
		}

		/// <summary>
		/// Cached handler for progressBlock(task, int, long).
		/// </summary>
		static Delegate GetProgressBlock_Lcom_fennenor_okdownload_DownloadTask_IJHandler ()
		{
			if (cb_progressBlock_Lcom_fennenor_okdownload_DownloadTask_IJ == null)
				cb_progressBlock_Lcom_fennenor_okdownload_DownloadTask_IJ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, long>) n_ProgressBlock_Lcom_fennenor_okdownload_DownloadTask_IJ);
			return cb_progressBlock_Lcom_fennenor_okdownload_DownloadTask_IJ;
		}

		/// <summary>
		/// Passes the block index and the current block offset straight through to the subclass's
		/// ProgressBlock.
		/// </summary>
		static void n_ProgressBlock_Lcom_fennenor_okdownload_DownloadTask_IJ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, int blockIndex, long currentBlockOffset)
		{
			global::Fennenor.OkDownloadLib.Core.Listener.DownloadListener4 __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.DownloadListener4> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			__this.ProgressBlock (task, blockIndex, currentBlockOffset);
		}

		/// <summary>
		/// Cached handler for the four-argument taskEnd that includes a Listener4Model; the
		/// three-argument Java overload is bound to the non-virtual TaskEnd instead.
		/// </summary>
		static Delegate GetTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_Handler ()
		{
			if (cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ == null)
				cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_TaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_);
			return cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_;
		}

		/// <summary>
		/// Wraps all four handles (the task, the EndCause, the exception and the model) and calls
		/// the abstract TaskEnd, so Java's four-argument taskEnd ends in the subclass.
		/// </summary>
		static void n_TaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, IntPtr native_cause, IntPtr native_realCause, IntPtr native_model)
		{
			global::Fennenor.OkDownloadLib.Core.Listener.DownloadListener4 __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.DownloadListener4> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.Core.Cause.EndCause cause = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Cause.EndCause> (native_cause, JniHandleOwnership.DoNotTransfer);
			// The exception is wrapped as Java.Lang.Exception and handed over as an ordinary
			// argument; nothing is thrown here.
			global::Java.Lang.Exception realCause = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_realCause, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.Listener4Model model = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.Listener4Model> (native_model, JniHandleOwnership.DoNotTransfer);
			__this.TaskEnd (task, cause, realCause, model);
		}

		/// <summary>
		/// Static table for DownloadListener4 from which every outbound call above resolves its
		/// method ID by its "name.signature" key, and from which class_ref and the threshold
		/// members read. It must name the same Java class as the Register attribute on the type.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/listener/DownloadListener4", typeof (global::Fennenor.OkDownloadLib.Core.Listener.DownloadListener4));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener4']/method[@name='connectEnd' and count(parameter)=4 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='java.util.Map&lt;java.lang.String, java.util.List&lt;java.lang.String&gt;&gt;']]"
		[global::Android.Runtime.Register ("connectEnd", "(Lcom/fennenor/okdownload/DownloadTask;IILjava/util/Map;)V", "GetConnectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_Handler")]
		public abstract void ConnectEnd (global::Fennenor.OkDownloadLib.DownloadTask task, int blockIndex, int responseCode, global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> responseHeaderFields);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener4']/method[@name='connectStart' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='int'] and parameter[3][@type='java.util.Map&lt;java.lang.String, java.util.List&lt;java.lang.String&gt;&gt;']]"
		[global::Android.Runtime.Register ("connectStart", "(Lcom/fennenor/okdownload/DownloadTask;ILjava/util/Map;)V", "GetConnectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_Handler")]
		public abstract void ConnectStart (global::Fennenor.OkDownloadLib.DownloadTask task, int blockIndex, global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> requestHeaderFields);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener4']/method[@name='taskStart' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.DownloadTask']]"
		[global::Android.Runtime.Register ("taskStart", "(Lcom/fennenor/okdownload/DownloadTask;)V", "GetTaskStart_Lcom_fennenor_okdownload_DownloadTask_Handler")]
		public abstract void TaskStart (global::Fennenor.OkDownloadLib.DownloadTask task);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener4']/method[@name='blockEnd' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='int'] and parameter[3][@type='com.fennenor.okdownload.core.breakpoint.BlockInfo']]"
		[global::Android.Runtime.Register ("blockEnd", "(Lcom/fennenor/okdownload/DownloadTask;ILcom/fennenor/okdownload/core/breakpoint/BlockInfo;)V", "GetBlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_Handler")]
		public abstract void BlockEnd (global::Fennenor.OkDownloadLib.DownloadTask task, int blockIndex, global::Fennenor.OkDownloadLib.Core.Breakpoint.BlockInfo info);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener4']/method[@name='infoReady' and count(parameter)=4 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='com.fennenor.okdownload.core.breakpoint.BreakpointInfo'] and parameter[3][@type='boolean'] and parameter[4][@type='com.fennenor.okdownload.core.listener.assist.Listener4Assist.Listener4Model']]"
		[global::Android.Runtime.Register ("infoReady", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;ZLcom/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Model;)V", "GetInfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_Handler")]
		public abstract void InfoReady (global::Fennenor.OkDownloadLib.DownloadTask task, global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo info, bool fromBreakpoint, global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.Listener4Model model);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener4']/method[@name='progress' and count(parameter)=2 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='long']]"
		[global::Android.Runtime.Register ("progress", "(Lcom/fennenor/okdownload/DownloadTask;J)V", "GetProgress_Lcom_fennenor_okdownload_DownloadTask_JHandler")]
		public abstract void Progress (global::Fennenor.OkDownloadLib.DownloadTask task, long currentOffset);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener4']/method[@name='progressBlock' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='int'] and parameter[3][@type='long']]"
		[global::Android.Runtime.Register ("progressBlock", "(Lcom/fennenor/okdownload/DownloadTask;IJ)V", "GetProgressBlock_Lcom_fennenor_okdownload_DownloadTask_IJHandler")]
		public abstract void ProgressBlock (global::Fennenor.OkDownloadLib.DownloadTask task, int blockIndex, long currentBlockOffset);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener']/class[@name='DownloadListener4']/method[@name='taskEnd' and count(parameter)=4 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='com.fennenor.okdownload.core.cause.EndCause'] and parameter[3][@type='java.lang.Exception'] and parameter[4][@type='com.fennenor.okdownload.core.listener.assist.Listener4Assist.Listener4Model']]"
		[global::Android.Runtime.Register ("taskEnd", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;Lcom/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Model;)V", "GetTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_Handler")]
		public abstract void TaskEnd (global::Fennenor.OkDownloadLib.DownloadTask task, global::Fennenor.OkDownloadLib.Core.Cause.EndCause cause, global::Java.Lang.Exception realCause, global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.Listener4Model model);
	}
}
