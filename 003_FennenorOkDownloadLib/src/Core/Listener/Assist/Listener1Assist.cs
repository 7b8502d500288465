/*
 * Connects the Java Listener1Assist class, its Listener1Callback interface and its Listener1Model
 * class to managed code over JNI. Calls made from C# pack their arguments into stack-allocated
 * argument arrays. They then invoke the Java method named by a name-and-signature string, through
 * the JniPeerMembers table of the declaring type. Calls from Java into managed overrides go the
 * other way: each Register attribute names a static Get…Handler, which builds and caches a
 * delegate to an n_… method; that method turns raw JNI handles back into managed wrappers and
 * calls the virtual member. IListener1CallbackInvoker wraps a Java object that implements the
 * callback interface, and keeps its class reference and method IDs per instance. SetCallback hands
 * such a callback to the Java object, and Create returns Listener1Model wrappers, a role also
 * exposed through IModelCreator.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Fennenor.OkDownloadLib.Core.Listener.Assist
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener1Assist']"
	[global::Android.Runtime.Register("com/fennenor/okdownload/core/listener/assist/Listener1Assist", DoNotGenerateAcw=true)]
	public class Listener1Assist : global::Java.Lang.Object, global::Fennenor.OkDownloadLib.Core.Listener.Assist.IListenerAssist, global::Fennenor.OkDownloadLib.Core.Listener.Assist.ListenerModelHandler.IModelCreator
	{
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener1Assist']/interface[@name='Listener1Assist.Listener1Callback']"
		[global::Android.Runtime.Register ("com/fennenor/okdownload/core/listener/assist/Listener1Assist$Listener1Callback", "", "Fennenor.OkDownloadLib.Core.Listener.Assist.Listener1Assist/IListener1CallbackInvoker")]
		public interface IListener1Callback : IJavaObject, IDisposable
		{
			/// <summary>
			/// Binds the Java method connected, which takes a DownloadTask, an int and two longs
			/// and returns void. The third string names the handler getter in
			/// IListener1CallbackInvoker that the runtime uses to register a native method, so a
			/// managed implementation of this interface receives calls made from Java.
			/// </summary>
			[global::Android.Runtime.Register ("connected", "(Lcom/fennenor/okdownload/DownloadTask;IJJ)V", "GetConnected_Lcom_fennenor_okdownload_DownloadTask_IJJHandler:Fennenor.OkDownloadLib.Core.Listener.Assist.Listener1Assist/IListener1CallbackInvoker, OkDownload")]
			void Connected (global::Fennenor.OkDownloadLib.DownloadTask task, int blockCount, long currentOffset, long totalLength);

			/// <summary>
			/// Both longs in progress share the J type code, so the signature cannot tell
			/// currentOffset from totalLength. Their order here must match the Java declaration, or
			/// the values arrive swapped.
			/// </summary>
			[global::Android.Runtime.Register ("progress", "(Lcom/fennenor/okdownload/DownloadTask;JJ)V", "GetProgress_Lcom_fennenor_okdownload_DownloadTask_JJHandler:Fennenor.OkDownloadLib.Core.Listener.Assist.Listener1Assist/IListener1CallbackInvoker, OkDownload")]
			void Progress (global::Fennenor.OkDownloadLib.DownloadTask task, long currentOffset, long totalLength);

			/// <summary>
			/// retry carries two object references, the task and a ResumeFailedCause. Both cross
			/// JNI as handles and are rewrapped on the other side.
			/// </summary>
			[global::Android.Runtime.Register ("retry", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;)V", "GetRetry_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_Handler:Fennenor.OkDownloadLib.Core.Listener.Assist.Listener1Assist/IListener1CallbackInvoker, OkDownload")]
			void Retry (global::Fennenor.OkDownloadLib.DownloadTask task, global::Fennenor.OkDownloadLib.Core.Cause.ResumeFailedCause cause);

			/// <summary>
			/// Differs from Listener1Assist.TaskEnd by a fourth argument, the Listener1Model. In
			/// the signature, the $ in Listener1Assist$Listener1Model is the JNI spelling of the
			/// inner class.
			/// </summary>
			[global::Android.Runtime.Register ("taskEnd", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;Lcom/fennenor/okdownload/core/listener/assist/Listener1Assist$Listener1Model;)V", "GetTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_Handler:Fennenor.OkDownloadLib.Core.Listener.Assist.Listener1Assist/IListener1CallbackInvoker, OkDownload")]
			void TaskEnd (global::Fennenor.OkDownloadLib.DownloadTask task, global::Fennenor.OkDownloadLib.Core.Cause.EndCause cause, global::Java.Lang.Exception realCause, global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener1Assist.Listener1Model model);

			/// <summary>
			/// taskStart passes the task together with its Listener1Model, using the same
			/// inner-class spelling as taskEnd.
			/// </summary>
			[global::Android.Runtime.Register ("taskStart", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/listener/assist/Listener1Assist$Listener1Model;)V", "GetTaskStart_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_Handler:Fennenor.OkDownloadLib.Core.Listener.Assist.Listener1Assist/IListener1CallbackInvoker, OkDownload")]
			void TaskStart (global::Fennenor.OkDownloadLib.DownloadTask task, global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener1Assist.Listener1Model model);
		}

		/// <summary>
		/// Wraps a Java object that implements Listener1Callback but has no managed class of its
		/// own, so it can be used through IListener1Callback. DoNotGenerateAcw stops a Java peer
		/// class from being produced for this wrapper, because the Java object already exists.
		/// </summary>
		[global::Android.Runtime.Register ("com/fennenor/okdownload/core/listener/assist/Listener1Assist$Listener1Callback", DoNotGenerateAcw=true)]
		internal class IListener1CallbackInvoker : global::Java.Lang.Object, IListener1Callback {
			/// <summary>
			/// Member table for the Java interface. Here it supplies only the interface class
			/// handle and the managed peer type, because the invoker's own calls go through JNIEnv
			/// with IDs it caches itself.
			/// </summary>
			internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/fennenor/okdownload/core/listener/assist/Listener1Assist$Listener1Callback", typeof (IListener1CallbackInvoker));

			/// <summary>
			/// Global reference to the runtime class of the wrapped object, not to the interface.
			/// It is set in the constructor, used for every GetMethodID lookup, and released in
			/// Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Handle of the Listener1Callback interface class itself. Validate checks incoming
			/// objects against it.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Returns the interface's member table, so base-class machinery resolves this wrapper
			/// against Listener1Callback.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Unlike the other types in this file, reports the concrete runtime class of the
			/// wrapped object rather than the declared Java type.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// The managed type paired with the interface in _members, that is,
			/// IListener1CallbackInvoker itself.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Returns the managed wrapper for a JNI handle. transfer states whether the wrapper
			/// takes over the reference, as with TransferLocalRef, or leaves it with the caller, as
			/// with DoNotTransfer.
			/// </summary>
			public static IListener1Callback GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IListener1Callback> (handle, transfer);
			}

			/// <summary>
			/// Runs inside the base-constructor argument list, so a handle to an object that does
			/// not implement Listener1Callback is rejected before the wrapper takes ownership of
			/// it.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				// The error message names the object's actual Java class, read from the handle,
				// next to the interface it failed to match.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.fennenor.okdownload.core.listener.assist.Listener1Assist.Listener1Callback"));
				// On success the handle is passed through unchanged to the base constructor.
				return handle;
			}

			/// <summary>
			/// The class reference must be freed before base disposal, because the JVM never
			/// releases global references on its own; skipping this leaks one global reference per
			/// invoker.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				// Zeroing the field means a second Dispose skips DeleteGlobalRef, so the same
				// global reference is never deleted twice.
				this.class_ref = IntPtr.Zero;
				// The base class then releases the object handle itself according to its
				// ownership.
				base.Dispose (disposing);
			}

			public IListener1CallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass yields a local reference, which is valid only until the current
				// native call returns. Reading Handle here works because the base constructor has
				// already stored it.
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				// Promoting it to a global reference keeps class_ref usable on later calls and on
				// other threads.
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				// The local reference is freed at once so it does not occupy a slot in the current
				// JNI frame.
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Holds the delegate so it is built once and stays reachable. A delegate registered as
			/// a native method must not be collected while Java can still call through it.
			/// </summary>
			static Delegate cb_connected_Lcom_fennenor_okdownload_DownloadTask_IJJ;
#pragma warning disable 0169
			/// <summary>
			/// Reached only through the connector string on IListener1Callback.Connected, never
			/// from C# code, which is why the unused-member warning is switched off around it.
			/// </summary>
			static Delegate GetConnected_Lcom_fennenor_okdownload_DownloadTask_IJJHandler ()
			{
				// The delegate is created lazily. JNINativeWrapper.CreateDelegate wraps
				// n_Connected so the runtime's exception handling sits between Java and the
				// managed call.
				if (cb_connected_Lcom_fennenor_okdownload_DownloadTask_IJJ == null)
					cb_connected_Lcom_fennenor_okdownload_DownloadTask_IJJ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, long, long>) n_Connected_Lcom_fennenor_okdownload_DownloadTask_IJJ);
				return cb_connected_Lcom_fennenor_okdownload_DownloadTask_IJJ;
			}

			/// <summary>
			/// Runs when Java calls connected on a managed implementation. jnienv and native__this
			/// come first, then the Java arguments in signature order: the task handle, blockCount
			/// as int, and the two longs.
			/// </summary>
			static void n_Connected_Lcom_fennenor_okdownload_DownloadTask_IJJ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, int blockCount, long currentOffset, long totalLength)
			{
				// DoNotTransfer is used because JNI owns the local references passed into a native
				// method, so the wrapper must not delete them.
				global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener1Assist.IListener1Callback __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener1Assist.IListener1Callback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// A zero task handle yields a null task, which is passed on unchanged to the
				// managed implementation.
				global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
				// Dispatch goes through the interface, so whichever managed class implements
				// IListener1Callback receives the call.
				__this.Connected (task, blockCount, currentOffset, totalLength);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance method ID cache. IntPtr.Zero means it has not yet been looked up.
			/// </summary>
			IntPtr id_connected_Lcom_fennenor_okdownload_DownloadTask_IJJ;
			/// <summary>
			/// Calls connected on the wrapped Java object, the managed-to-Java direction.
			/// </summary>
			public unsafe void Connected (global::Fennenor.OkDownloadLib.DownloadTask task, int blockCount, long currentOffset, long totalLength)
			{
				// The method is looked up on the first call only. The ID depends on class_ref, so
				// it is kept per invoker rather than in a static field.
				if (id_connected_Lcom_fennenor_okdownload_DownloadTask_IJJ == IntPtr.Zero)
					id_connected_Lcom_fennenor_okdownload_DownloadTask_IJJ = JNIEnv.GetMethodID (class_ref, "connected", "(Lcom/fennenor/okdownload/DownloadTask;IJJ)V");
				// One slot per Java parameter, in signature order: task handle, blockCount,
				// currentOffset, totalLength.
				JValue* __args = stackalloc JValue [4];
				// A null task is sent as a zero handle, which Java receives as null.
				__args [0] = new JValue (task == null ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
				// blockCount fills the int slot. For example, 3 arrives in Java as the int 3, and
				// currentOffset and totalLength follow as 64-bit values.
				__args [1] = new JValue (blockCount);
				__args [2] = new JValue (currentOffset);
				__args [3] = new JValue (totalLength);
				// CallVoidMethod dispatches virtually on Handle, so the Java object's own
				// implementation of connected runs.
				JNIEnv.CallVoidMethod  (Handle, id_connected_Lcom_fennenor_okdownload_DownloadTask_IJJ, __args);
			}

			/// <summary>
			/// Cached delegate for progress, kept alive for the same reason as the connected one.
			/// </summary>
			static Delegate cb_progress_Lcom_fennenor_okdownload_DownloadTask_JJ;
#pragma warning disable 0169
			/// <summary>
			/// Named by the connector on IListener1Callback.Progress and called only by the runtime
			/// when it registers the native method.
			/// </summary>
			static Delegate GetProgress_Lcom_fennenor_okdownload_DownloadTask_JJHandler ()
			{
				if (cb_progress_Lcom_fennenor_okdownload_DownloadTask_JJ == null)
					cb_progress_Lcom_fennenor_okdownload_DownloadTask_JJ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, long, long>) n_Progress_Lcom_fennenor_okdownload_DownloadTask_JJ);
				return cb_progress_Lcom_fennenor_okdownload_DownloadTask_JJ;
			}

			/// <summary>
			/// Three Java arguments after jnienv and this. For example, Java calling progress(task,
			/// 512, 2048) reaches Progress(task, 512, 2048) with both longs unchanged.
			/// </summary>
			static void n_Progress_Lcom_fennenor_okdownload_DownloadTask_JJ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, long currentOffset, long totalLength)
			{
				// The managed implementation is found from native__this without taking ownership
				// of that reference.
				global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener1Assist.IListener1Callback __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener1Assist.IListener1Callback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
				__this.Progress (task, currentOffset, totalLength);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance ID for progress, filled on the first call.
			/// </summary>
			IntPtr id_progress_Lcom_fennenor_okdownload_DownloadTask_JJ;
			/// <summary>
			/// Calls progress on the wrapped Java object.
			/// </summary>
			public unsafe void Progress (global::Fennenor.OkDownloadLib.DownloadTask task, long currentOffset, long totalLength)
			{
				if (id_progress_Lcom_fennenor_okdownload_DownloadTask_JJ == IntPtr.Zero)
					id_progress_Lcom_fennenor_okdownload_DownloadTask_JJ = JNIEnv.GetMethodID (class_ref, "progress", "(Lcom/fennenor/okdownload/DownloadTask;JJ)V");
				// Three slots: the task handle, then currentOffset before totalLength, as in the
				// JNI signature.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (task == null ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
				__args [1] = new JValue (currentOffset);
				__args [2] = new JValue (totalLength);
				// Virtual dispatch on the wrapped object runs its own progress method.
				JNIEnv.CallVoidMethod  (Handle, id_progress_Lcom_fennenor_okdownload_DownloadTask_JJ, __args);
			}

			/// <summary>
			/// Cached delegate for retry, created once on first request.
			/// </summary>
			static Delegate cb_retry_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_;
#pragma warning disable 0169
			/// <summary>
			/// Named by the connector on IListener1Callback.Retry.
			/// </summary>
			static Delegate GetRetry_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_Handler ()
			{
				if (cb_retry_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_ == null)
					cb_retry_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Retry_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_);
				return cb_retry_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_;
			}

			/// <summary>
			/// Both Java arguments are object references, so they arrive as raw handles alongside
			/// jnienv and this.
			/// </summary>
			static void n_Retry_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, IntPtr native_cause)
			{
				global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener1Assist.IListener1Callback __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener1Assist.IListener1Callback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
				// cause resolves to the managed ResumeFailedCause wrapper for that Java object. A
				// zero handle yields null.
				global::Fennenor.OkDownloadLib.Core.Cause.ResumeFailedCause cause = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Cause.ResumeFailedCause> (native_cause, JniHandleOwnership.DoNotTransfer);
				__this.Retry (task, cause);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance ID for retry.
			/// </summary>
			IntPtr id_retry_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_;
			/// <summary>
			/// Calls retry on the wrapped Java object with the task and the cause.
			/// </summary>
			public unsafe void Retry (global::Fennenor.OkDownloadLib.DownloadTask task, global::Fennenor.OkDownloadLib.Core.Cause.ResumeFailedCause cause)
			{
				if (id_retry_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_ == IntPtr.Zero)
					id_retry_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_ = JNIEnv.GetMethodID (class_ref, "retry", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (task == null ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
				// Each reference argument is null-checked on its own, so either one may be null
				// independently.
				__args [1] = new JValue (cause == null ? IntPtr.Zero : ((global::Java.Lang.Object) cause).Handle);
				JNIEnv.CallVoidMethod  (Handle, id_retry_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_, __args);
			}

			/// <summary>
			/// Cached delegate for the callback's four-argument taskEnd.
			/// </summary>
			static Delegate cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_;
#pragma warning disable 0169
			/// <summary>
			/// Named by the connector on IListener1Callback.TaskEnd. It is distinct from the
			/// three-argument taskEnd handler of Listener1Assist because the signatures differ.
			/// </summary>
			static Delegate GetTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_Handler ()
			{
				if (cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_ == null)
					cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_TaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_);
				return cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_;
			}

			/// <summary>
			/// Four Java references arrive: task, cause, realCause and model.
			/// </summary>
			static void n_TaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, IntPtr native_cause, IntPtr native_realCause, IntPtr native_model)
			{
				global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener1Assist.IListener1Callback __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener1Assist.IListener1Callback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
				global::Fennenor.OkDownloadLib.Core.Cause.EndCause cause = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Cause.EndCause> (native_cause, JniHandleOwnership.DoNotTransfer);
				// realCause is wrapped as Java.Lang.Exception. A zero handle becomes null and is
				// passed on as such.
				global::Java.Lang.Exception realCause = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_realCause, JniHandleOwnership.DoNotTransfer);
				// model resolves to the Listener1Model wrapper for that Java object, or to an
				// existing managed peer if the object already has one.
				global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener1Assist.Listener1Model model = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener1Assist.Listener1Model> (native_model, JniHandleOwnership.DoNotTransfer);
				__this.TaskEnd (task, cause, realCause, model);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance ID for the four-argument taskEnd.
			/// </summary>
			IntPtr id_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_;
			/// <summary>
			/// Calls taskEnd on the wrapped Java object, model included.
			/// </summary>
			public unsafe void TaskEnd (global::Fennenor.OkDownloadLib.DownloadTask task, global::Fennenor.OkDownloadLib.Core.Cause.EndCause cause, global::Java.Lang.Exception realCause, global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener1Assist.Listener1Model model)
			{
				if (id_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_ == IntPtr.Zero)
					id_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_ = JNIEnv.GetMethodID (class_ref, "taskEnd", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;Lcom/fennenor/okdownload/core/listener/assist/Listener1Assist$Listener1Model;)V");
				// Four slots in signature order: task, cause, realCause, model.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (task == null ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
				__args [1] = new JValue (cause == null ? IntPtr.Zero : ((global::Java.Lang.Object) cause).Handle);
				// The handle is read through a Throwable cast because Java.Lang.Throwable, the
				// base of Java.Lang.Exception, extends System.Exception rather than
				// Java.Lang.Object.
				__args [2] = new JValue (realCause == null ? IntPtr.Zero : ((global::Java.Lang.Throwable) realCause).Handle);
				__args [3] = new JValue (model == null ? IntPtr.Zero : ((global::Java.Lang.Object) model).Handle);
				JNIEnv.CallVoidMethod  (Handle, id_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_, __args);
			}

			/// <summary>
			/// Cached delegate for the callback's taskStart.
			/// </summary>
			static Delegate cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_;
#pragma warning disable 0169
			/// <summary>
			/// Named by the connector on IListener1Callback.TaskStart.
			/// </summary>
			static Delegate GetTaskStart_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_Handler ()
			{
				if (cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_ == null)
					cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_TaskStart_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_);
				return cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_;
			}

			/// <summary>
			/// Two Java references arrive, the task and its model, and both are rewrapped without
			/// ownership.
			/// </summary>
			static void n_TaskStart_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, IntPtr native_model)
			{
				global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener1Assist.IListener1Callback __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener1Assist.IListener1Callback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
				global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener1Assist.Listener1Model model = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener1Assist.Listener1Model> (native_model, JniHandleOwnership.DoNotTransfer);
				__this.TaskStart (task, model);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance ID for taskStart.
			/// </summary>
			IntPtr id_taskStart_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_;
			/// <summary>
			/// Calls taskStart on the wrapped Java object.
			/// </summary>
			public unsafe void TaskStart (global::Fennenor.OkDownloadLib.DownloadTask task, global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener1Assist.Listener1Model model)
			{
				if (id_taskStart_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_ == IntPtr.Zero)
					id_taskStart_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_ = JNIEnv.GetMethodID (class_ref, "taskStart", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/listener/assist/Listener1Assist$Listener1Model;)V");
				// Two slots, the task first and then the model, each sent as a zero handle when
				// null.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (task == null ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
				__args [1] = new JValue (model == null ? IntPtr.Zero : ((global::Java.Lang.Object) model).Handle);
				JNIEnv.CallVoidMethod  (Handle, id_taskStart_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_, __args);
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener1Assist']/class[@name='Listener1Assist.Listener1Model']"
		[global::Android.Runtime.Register ("com/fennenor/okdownload/core/listener/assist/Listener1Assist$Listener1Model", DoNotGenerateAcw=true)]
		public class Listener1Model : global::Java.Lang.Object, global::Fennenor.OkDownloadLib.Core.Listener.Assist.ListenerModelHandler.IListenerModel
		{
			/// <summary>
			/// Handle of the Java Listener1Model class, taken from the shared member table. It is
			/// static, so every instance reads the same value.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Directs base-class member lookups to Listener1Model's own table.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Together with ThresholdType, this lets the base Java.Lang.Object distinguish a plain
			/// wrapper of this Java class from a managed subclass when it chooses between virtual
			/// and non-virtual Java calls.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used when the runtime wraps an existing Java object. It is protected, so C# code
			/// gets Listener1Model instances from Create, from callbacks or from a subclass, never
			/// by direct construction here.
			/// </summary>
			protected Listener1Model (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Cached delegate for getId, so a managed subclass can override Id for Java callers.
			/// </summary>
			static Delegate cb_getId;
#pragma warning disable 0169
			/// <summary>
			/// Named by the Register attribute on the Id getter.
			/// </summary>
			static Delegate GetGetIdHandler ()
			{
				if (cb_getId == null)
					cb_getId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetId);
				return cb_getId;
			}

			/// <summary>
			/// Returns the managed Id to Java as a JNI int.
			/// </summary>
			static int n_GetId (IntPtr jnienv, IntPtr native__this)
			{
				global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener1Assist.Listener1Model __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener1Assist.Listener1Model> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.Id;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener1Assist']/class[@name='Listener1Assist.Listener1Model']/method[@name='getId' and count(parameter)=0]"
			public virtual unsafe int Id {
				// Each read calls Java getId; nothing is cached on the managed side, so the result
				// is whatever the Java object holds at that moment.
				[global::Android.Runtime.Register ("getId", "()I", "GetGetIdHandler")] get {
					const string __id = "getId.()I";
					// The __id key combines the method name and its signature; _members resolves
					// and caches the method ID under it. A null argument pointer means the method
					// takes no arguments.
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				}
			}

			/// <summary>
			/// Cached delegate for getTotalLength.
			/// </summary>
			static Delegate cb_getTotalLength;
#pragma warning disable 0169
			static Delegate GetGetTotalLengthHandler ()
			{
				if (cb_getTotalLength == null)
					cb_getTotalLength = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetTotalLength);
				return cb_getTotalLength;
			}

			/// <summary>
			/// Returns the managed TotalLength to Java as a JNI long.
			/// </summary>
			static long n_GetTotalLength (IntPtr jnienv, IntPtr native__this)
			{
				global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener1Assist.Listener1Model __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener1Assist.Listener1Model> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.TotalLength;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener1Assist']/class[@name='Listener1Assist.Listener1Model']/method[@name='getTotalLength' and count(parameter)=0]"
			public virtual unsafe long TotalLength {
				// Like Id, this is read live from Java on every access.
				[global::Android.Runtime.Register ("getTotalLength", "()J", "GetGetTotalLengthHandler")] get {
					const string __id = "getTotalLength.()J";
					// A 64-bit call, so lengths above the int range are carried whole.
					return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				}
			}

			/// <summary>
			/// Cached delegate so a managed subclass can override OnInfoValid and receive the Java
			/// call.
			/// </summary>
			static Delegate cb_onInfoValid_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
#pragma warning disable 0169
			static Delegate GetOnInfoValid_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Handler ()
			{
				if (cb_onInfoValid_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ == null)
					cb_onInfoValid_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnInfoValid_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_);
				return cb_onInfoValid_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
			}

			/// <summary>
			/// Java passes a BreakpointInfo reference, which is rewrapped here before dispatch.
			/// </summary>
			static void n_OnInfoValid_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_info)
			{
				global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener1Assist.Listener1Model __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener1Assist.Listener1Model> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// A zero info handle yields null, which is passed on to the override.
				global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo info = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo> (native_info, JniHandleOwnership.DoNotTransfer);
				__this.OnInfoValid (info);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener1Assist']/class[@name='Listener1Assist.Listener1Model']/method[@name='onInfoValid' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.core.breakpoint.BreakpointInfo']]"
			[global::Android.Runtime.Register ("onInfoValid", "(Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)V", "GetOnInfoValid_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Handler")]
			public virtual unsafe void OnInfoValid (global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo info)
			{
				// The signature has one object parameter and a void return, matching the single
				// argument slot below.
				const string __id = "onInfoValid.(Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null info is sent to Java as a zero handle.
				__args [0] = new JniArgumentValue (info == null ? IntPtr.Zero : ((global::Java.Lang.Object) info).Handle);
				// Virtual invocation through the member table, keyed by __id.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			/// <summary>
			/// Member table for Listener1Model. It is declared after the members that use it, which
			/// works because those are properties and methods that read it only at run time, after
			/// static initialization.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/listener/assist/Listener1Assist$Listener1Model", typeof (Listener1Model));
		}

		/// <summary>
		/// Member table for Listener1Assist. Every call in this class resolves its Java method ID
		/// from it by the __id key.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/listener/assist/Listener1Assist", typeof (Listener1Assist));

		/// <summary>
		/// Handle of the Java Listener1Assist class. It is static and shared by all instances.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points base-class lookups at Listener1Assist's table instead of an inherited one.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the declared Java class. Paired with ThresholdType, it lets the base class tell
		/// a plain wrapper from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java Listener1Assist. transfer decides whether the wrapper owns
		/// javaReference.
		/// </summary>
		protected Listener1Assist (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Registers the Java no-argument constructor. The connector is empty because Java never
		/// dispatches a constructor to a managed override.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Listener1Assist () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The __id is only the signature, because constructors are looked up by signature
			// alone.
			const string __id = "()V";

			// A handle is already set when the Java object came first and the runtime is attaching
			// this managed peer to it. Creating a second Java instance then would leave one
			// managed object with two Java objects.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// StartCreateInstance uses the runtime type, so a managed subclass gets an instance of
			// its own Java peer class rather than plain Listener1Assist. It returns a local
			// reference.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// TransferLocalRef makes the wrapper take over the local reference and free it once it
			// holds its own.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java ()V constructor on the allocated object, which completes the two-step
			// creation begun by StartCreateInstance.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Cached delegate so a managed subclass can override the AlwaysRecoverAssistModel getter
		/// for Java callers.
		/// </summary>
		static Delegate cb_isAlwaysRecoverAssistModel;
#pragma warning disable 0169
		static Delegate GetIsAlwaysRecoverAssistModelHandler ()
		{
			if (cb_isAlwaysRecoverAssistModel == null)
				cb_isAlwaysRecoverAssistModel = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsAlwaysRecoverAssistModel);
			return cb_isAlwaysRecoverAssistModel;
		}

		/// <summary>
		/// Returns the managed property value to Java as a JNI boolean.
		/// </summary>
		static bool n_IsAlwaysRecoverAssistModel (IntPtr jnienv, IntPtr native__this)
		{
			global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener1Assist __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener1Assist> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AlwaysRecoverAssistModel;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setter side of the same property.
		/// </summary>
		static Delegate cb_setAlwaysRecoverAssistModel_Z;
#pragma warning disable 0169
		static Delegate GetSetAlwaysRecoverAssistModel_ZHandler ()
		{
			if (cb_setAlwaysRecoverAssistModel_Z == null)
				cb_setAlwaysRecoverAssistModel_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetAlwaysRecoverAssistModel_Z);
			return cb_setAlwaysRecoverAssistModel_Z;
		}

		/// <summary>
		/// Java's boolean argument is assigned through the managed setter, so a managed override of
		/// the setter sees it.
		/// </summary>
		static void n_SetAlwaysRecoverAssistModel_Z (IntPtr jnienv, IntPtr native__this, bool isAlwaysRecoverAssistModel)
		{
			global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener1Assist __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener1Assist> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AlwaysRecoverAssistModel = isAlwaysRecoverAssistModel;
		}
#pragma warning restore 0169

		// Metadata.xml XPath property reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener1Assist']/method[@name='isAlwaysRecoverAssistModel' and count(parameter)=0]"
		public virtual unsafe bool AlwaysRecoverAssistModel {
			// The getter queries Java on every read; no managed copy of the flag exists.
			[global::Android.Runtime.Register ("isAlwaysRecoverAssistModel", "()Z", "GetIsAlwaysRecoverAssistModelHandler")] get {
				const string __id = "isAlwaysRecoverAssistModel.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
			// The setter forwards to Java at once, so the Java object's state is the only stored
			// value.
			[global::Android.Runtime.Register ("setAlwaysRecoverAssistModel", "(Z)V", "GetSetAlwaysRecoverAssistModel_ZHandler")] set {
				const string __id = "setAlwaysRecoverAssistModel.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The bool occupies the single argument slot of the (Z)V signature.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Cached delegate for connectEnd.
		/// </summary>
		static Delegate cb_connectEnd_Lcom_fennenor_okdownload_DownloadTask_;
#pragma warning disable 0169
		static Delegate GetConnectEnd_Lcom_fennenor_okdownload_DownloadTask_Handler ()
		{
			if (cb_connectEnd_Lcom_fennenor_okdownload_DownloadTask_ == null)
				cb_connectEnd_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ConnectEnd_Lcom_fennenor_okdownload_DownloadTask_);
			return cb_connectEnd_Lcom_fennenor_okdownload_DownloadTask_;
		}

		/// <summary>
		/// Wraps the task handle without ownership and dispatches to the virtual ConnectEnd.
		/// </summary>
		static void n_ConnectEnd_Lcom_fennenor_okdownload_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task)
		{
			global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener1Assist __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener1Assist> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			__this.ConnectEnd (task);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener1Assist']/method[@name='connectEnd' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.DownloadTask']]"
		[global::Android.Runtime.Register ("connectEnd", "(Lcom/fennenor/okdownload/DownloadTask;)V", "GetConnectEnd_Lcom_fennenor_okdownload_DownloadTask_Handler")]
		public virtual unsafe void ConnectEnd (global::Fennenor.OkDownloadLib.DownloadTask task)
		{
			// One object parameter and a void return.
			const string __id = "connectEnd.(Lcom/fennenor/okdownload/DownloadTask;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null task is sent as a Java null.
			__args [0] = new JniArgumentValue (task == null ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached delegate for create, so a managed subclass can supply its own models to Java.
		/// </summary>
		static Delegate cb_create_I;
#pragma warning disable 0169
		static Delegate GetCreate_IHandler ()
		{
			if (cb_create_I == null)
				cb_create_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_Create_I);
			return cb_create_I;
		}

		/// <summary>
		/// The only handler in this class that returns an object to Java. The int id arrives as a
		/// plain value.
		/// </summary>
		static IntPtr n_Create_I (IntPtr jnienv, IntPtr native__this, int id)
		{
			global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener1Assist __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener1Assist> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A native method must return a local reference to Java. ToLocalJniHandle makes one
			// for the managed result, which can be a managed Listener1Model subclass from an
			// override of Create.
			return JNIEnv.ToLocalJniHandle (__this.Create (id));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener1Assist']/method[@name='create' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("create", "(I)Lcom/fennenor/okdownload/core/listener/assist/Listener1Assist$Listener1Model;", "GetCreate_IHandler")]
		public virtual unsafe global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener1Assist.Listener1Model Create (int id)
		{
			// The signature's return part names the inner Listener1Model class, so Java must
			// return that type.
			const string __id = "create.(I)Lcom/fennenor/okdownload/core/listener/assist/Listener1Assist$Listener1Model;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// id travels as a JNI int. For example, Create(7) invokes Java create(7).
			__args [0] = new JniArgumentValue (id);
			// InvokeVirtualObjectMethod returns a JNI reference to the Java result.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// TransferLocalRef gives the returned local reference to the wrapper, so it does not
			// linger in the JNI frame. If that Java object already has a managed peer, the
			// existing instance is returned.
			return global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener1Assist.Listener1Model>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for downloadFromBeginning.
		/// </summary>
		static Delegate cb_downloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_;
#pragma warning disable 0169
		static Delegate GetDownloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_Handler ()
		{
			if (cb_downloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_ == null)
				cb_downloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_DownloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_);
			return cb_downloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_;
		}

		/// <summary>
		/// Three Java references arrive in order: task, info and cause.
		/// </summary>
		static void n_DownloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, IntPtr native_info, IntPtr native_cause)
		{
			global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener1Assist __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener1Assist> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo info = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo> (native_info, JniHandleOwnership.DoNotTransfer);
			// cause becomes the ResumeFailedCause wrapper, or null for a zero handle.
			global::Fennenor.OkDownloadLib.Core.Cause.ResumeFailedCause cause = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Cause.ResumeFailedCause> (native_cause, JniHandleOwnership.DoNotTransfer);
			__this.DownloadFromBeginning (task, info, cause);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener1Assist']/method[@name='downloadFromBeginning' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='com.fennenor.okdownload.core.breakpoint.BreakpointInfo'] and parameter[3][@type='com.fennenor.okdownload.core.cause.ResumeFailedCause']]"
		[global::Android.Runtime.Register ("downloadFromBeginning", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;)V", "GetDownloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_Handler")]
		public virtual unsafe void DownloadFromBeginning (global::Fennenor.OkDownloadLib.DownloadTask task, global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo info, global::Fennenor.OkDownloadLib.Core.Cause.ResumeFailedCause cause)
		{
			// Three object parameters and a void return.
			const string __id = "downloadFromBeginning.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;)V";
			// Three slots in signature order: task, info, cause.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (task == null ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
			__args [1] = new JniArgumentValue (info == null ? IntPtr.Zero : ((global::Java.Lang.Object) info).Handle);
			// Each reference is null-checked on its own; a null one is sent as a zero handle.
			__args [2] = new JniArgumentValue (cause == null ? IntPtr.Zero : ((global::Java.Lang.Object) cause).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached delegate for downloadFromBreakpoint.
		/// </summary>
		static Delegate cb_downloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
#pragma warning disable 0169
		static Delegate GetDownloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Handler ()
		{
			if (cb_downloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ == null)
				cb_downloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_DownloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_);
			return cb_downloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
		}

		/// <summary>
		/// Two references arrive, the task and its BreakpointInfo, and both are rewrapped without
		/// ownership.
		/// </summary>
		static void n_DownloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, IntPtr native_info)
		{
			global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener1Assist __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener1Assist> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo info = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo> (native_info, JniHandleOwnership.DoNotTransfer);
			__this.DownloadFromBreakpoint (task, info);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener1Assist']/method[@name='downloadFromBreakpoint' and count(parameter)=2 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='com.fennenor.okdownload.core.breakpoint.BreakpointInfo']]"
		[global::Android.Runtime.Register ("downloadFromBreakpoint", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)V", "GetDownloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Handler")]
		public virtual unsafe void DownloadFromBreakpoint (global::Fennenor.OkDownloadLib.DownloadTask task, global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo info)
		{
			// Two object parameters and a void return.
			const string __id = "downloadFromBreakpoint.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (task == null ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
			// A null info reaches Java as null, just like a null task.
			__args [1] = new JniArgumentValue (info == null ? IntPtr.Zero : ((global::Java.Lang.Object) info).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached delegate for fetchProgress.
		/// </summary>
		static Delegate cb_fetchProgress_Lcom_fennenor_okdownload_DownloadTask_J;
#pragma warning disable 0169
		static Delegate GetFetchProgress_Lcom_fennenor_okdownload_DownloadTask_JHandler ()
		{
			if (cb_fetchProgress_Lcom_fennenor_okdownload_DownloadTask_J == null)
				cb_fetchProgress_Lcom_fennenor_okdownload_DownloadTask_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, long>) n_FetchProgress_Lcom_fennenor_okdownload_DownloadTask_J);
			return cb_fetchProgress_Lcom_fennenor_okdownload_DownloadTask_J;
		}

		/// <summary>
		/// increaseBytes arrives as a 64-bit value next to the task handle.
		/// </summary>
		static void n_FetchProgress_Lcom_fennenor_okdownload_DownloadTask_J (IntPtr jnienv, IntPtr native__this, IntPtr native_task, long increaseBytes)
		{
			global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener1Assist __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener1Assist> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			__this.FetchProgress (task, increaseBytes);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener1Assist']/method[@name='fetchProgress' and count(parameter)=2 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='long']]"
		[global::Android.Runtime.Register ("fetchProgress", "(Lcom/fennenor/okdownload/DownloadTask;J)V", "GetFetchProgress_Lcom_fennenor_okdownload_DownloadTask_JHandler")]
		public virtual unsafe void FetchProgress (global::Fennenor.OkDownloadLib.DownloadTask task, long increaseBytes)
		{
			// J in the signature marks a long. For example, FetchProgress(task, 4096) reaches Java
			// as fetchProgress(task, 4096L).
			const string __id = "fetchProgress.(Lcom/fennenor/okdownload/DownloadTask;J)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (task == null ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
			// The long fills the second slot, after the task handle.
			__args [1] = new JniArgumentValue (increaseBytes);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached delegate for setAlwaysRecoverAssistModelIfNotSet.
		/// </summary>
		static Delegate cb_setAlwaysRecoverAssistModelIfNotSet_Z;
#pragma warning disable 0169
		static Delegate GetSetAlwaysRecoverAssistModelIfNotSet_ZHandler ()
		{
			if (cb_setAlwaysRecoverAssistModelIfNotSet_Z == null)
				cb_setAlwaysRecoverAssistModelIfNotSet_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetAlwaysRecoverAssistModelIfNotSet_Z);
			return cb_setAlwaysRecoverAssistModelIfNotSet_Z;
		}

		/// <summary>
		/// Forwards the Java boolean to the managed method, where a subclass override can intercept
		/// it.
		/// </summary>
		static void n_SetAlwaysRecoverAssistModelIfNotSet_Z (IntPtr jnienv, IntPtr native__this, bool isAlwaysRecoverAssistModel)
		{
			global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener1Assist __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener1Assist> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetAlwaysRecoverAssistModelIfNotSet (isAlwaysRecoverAssistModel);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener1Assist']/method[@name='setAlwaysRecoverAssistModelIfNotSet' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("setAlwaysRecoverAssistModelIfNotSet", "(Z)V", "GetSetAlwaysRecoverAssistModelIfNotSet_ZHandler")]
		public virtual unsafe void SetAlwaysRecoverAssistModelIfNotSet (bool isAlwaysRecoverAssistModel)
		{
			// Unlike the AlwaysRecoverAssistModel setter, this calls a separate Java method, so
			// its handling of an already set flag is decided on the Java side.
			const string __id = "setAlwaysRecoverAssistModelIfNotSet.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The bool is the single argument slot.
			__args [0] = new JniArgumentValue (isAlwaysRecoverAssistModel);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached delegate for setCallback.
		/// </summary>
		static Delegate cb_setCallback_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Callback_;
#pragma warning disable 0169
		static Delegate GetSetCallback_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Callback_Handler ()
		{
			if (cb_setCallback_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Callback_ == null)
				cb_setCallback_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Callback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCallback_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Callback_);
			return cb_setCallback_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Callback_;
		}

		/// <summary>
		/// The callback arrives as a raw Java reference beside jnienv and this.
		/// </summary>
		static void n_SetCallback_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Callback_ (IntPtr jnienv, IntPtr native__this, IntPtr native__callback)
		{
			global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener1Assist __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener1Assist> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A Java object with a managed peer yields that peer. Otherwise the interface's
			// Register attribute leads the runtime to an IListener1CallbackInvoker around it.
			global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener1Assist.IListener1Callback _callback = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener1Assist.IListener1Callback> (native__callback, JniHandleOwnership.DoNotTransfer);
			__this.SetCallback (_callback);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener1Assist']/method[@name='setCallback' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.core.listener.assist.Listener1Assist.Listener1Callback']]"
		[global::Android.Runtime.Register ("setCallback", "(Lcom/fennenor/okdownload/core/listener/assist/Listener1Assist$Listener1Callback;)V", "GetSetCallback_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Callback_Handler")]
		public virtual unsafe void SetCallback (global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener1Assist.IListener1Callback callback)
		{
			// One parameter of the inner Listener1Callback type and a void return.
			const string __id = "setCallback.(Lcom/fennenor/okdownload/core/listener/assist/Listener1Assist$Listener1Callback;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A managed IListener1Callback implementation is also a Java.Lang.Object, so its
			// Handle points at its Java peer. A null callback is sent as a Java null.
			__args [0] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached delegate for the three-argument taskEnd of Listener1Assist.
		/// </summary>
		static Delegate cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_;
#pragma warning disable 0169
		static Delegate GetTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Handler ()
		{
			if (cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_ == null)
				cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_TaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_);
			return cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_;
		}

		/// <summary>
		/// Three references arrive: task, cause and realCause. Unlike the callback's taskEnd, there
		/// is no model argument.
		/// </summary>
		static void n_TaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, IntPtr native_cause, IntPtr native_realCause)
		{
			global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener1Assist __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener1Assist> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.Core.Cause.EndCause cause = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Cause.EndCause> (native_cause, JniHandleOwnership.DoNotTransfer);
			// A zero realCause handle yields null.
			global::Java.Lang.Exception realCause = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_realCause, JniHandleOwnership.DoNotTransfer);
			__this.TaskEnd (task, cause, realCause);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener1Assist']/method[@name='taskEnd' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='com.fennenor.okdownload.core.cause.EndCause'] and parameter[3][@type='java.lang.Exception']]"
		[global::Android.Runtime.Register ("taskEnd", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;)V", "GetTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Handler")]
		public virtual unsafe void TaskEnd (global::Fennenor.OkDownloadLib.DownloadTask task, global::Fennenor.OkDownloadLib.Core.Cause.EndCause cause, global::Java.Lang.Exception realCause)
		{
			// Three object parameters and a void return, with no model in the signature.
			const string __id = "taskEnd.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (task == null ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
			__args [1] = new JniArgumentValue (cause == null ? IntPtr.Zero : ((global::Java.Lang.Object) cause).Handle);
			// The Throwable cast is needed because Java.Lang.Exception does not derive from
			// Java.Lang.Object in managed code.
			__args [2] = new JniArgumentValue (realCause == null ? IntPtr.Zero : ((global::Java.Lang.Throwable) realCause).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached delegate for taskStart.
		/// </summary>
		static Delegate cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_;
#pragma warning disable 0169
		static Delegate GetTaskStart_Lcom_fennenor_okdownload_DownloadTask_Handler ()
		{
			if (cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_ == null)
				cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_TaskStart_Lcom_fennenor_okdownload_DownloadTask_);
			return cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_;
		}

		/// <summary>
		/// One reference arrives, the task, and it is rewrapped without ownership.
		/// </summary>
		static void n_TaskStart_Lcom_fennenor_okdownload_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task)
		{
			global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener1Assist __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener1Assist> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			__this.TaskStart (task);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener1Assist']/method[@name='taskStart' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.DownloadTask']]"
		[global::Android.Runtime.Register ("taskStart", "(Lcom/fennenor/okdownload/DownloadTask;)V", "GetTaskStart_Lcom_fennenor_okdownload_DownloadTask_Handler")]
		public virtual unsafe void TaskStart (global::Fennenor.OkDownloadLib.DownloadTask task)
		{
			// One object parameter and a void return.
			const string __id = "taskStart.(Lcom/fennenor/okdownload/DownloadTask;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null task is sent as a zero handle.
			__args [0] = new JniArgumentValue (task == null ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		// Explicit interface definitions
		global::Java.Lang.Object global::Fennenor.OkDownloadLib.Core.Listener.Assist.ListenerModelHandler.IModelCreator.Create (int id)
		{
			// Satisfies IModelCreator, whose Create returns Java.Lang.Object. It calls the virtual
			// Create so managed overrides still apply, and JavaCast presents the Listener1Model
			// wrapper as that type.
			return this.Create (id).JavaCast<global::Java.Lang.Object> ();
		}

	}
}
