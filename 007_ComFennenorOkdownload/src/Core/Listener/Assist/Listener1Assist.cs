/*
 * Exposes a Java listener-assist class, its callback interface and its nested model class to
 * managed code over JNI. Calls from managed code look up the Java method by name and JNI
 * descriptor, pack the arguments into a stack-allocated array, and invoke the method on the
 * object's Java handle. Calls from Java arrive through static n_ methods, which rebuild managed
 * peers from raw handles and forward to the virtual members, so a managed subclass's overrides
 * run. SetCallback hands an IListener1Callback to the Java object, and IListener1CallbackInvoker
 * lets a callback written in Java be used through that interface. Listener1Model instances come
 * from Java, through Create or through callback arguments, and each type resolves its JNI classes
 * and methods lazily, caching them on first use.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fennenor.Okdownload.Core.Listener.Assist {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener1Assist']"
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/listener/assist/Listener1Assist", DoNotGenerateAcw=true)]
	public class Listener1Assist : global::Java.Lang.Object, global::Com.Fennenor.Okdownload.Core.Listener.Assist.IListenerAssist, global::Com.Fennenor.Okdownload.Core.Listener.Assist.ListenerModelHandler.IModelCreator {
		// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener1Assist']/interface[@name='Listener1Assist.Listener1Callback']"
		[global::Android.Runtime.Register ("com/fennenor/okdownload/core/listener/assist/Listener1Assist$Listener1Callback", "", "Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist/IListener1CallbackInvoker")]
		public interface IListener1Callback : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener1Assist']/interface[@name='Listener1Assist.Listener1Callback']/method[@name='connected' and count(parameter)=4 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='int'] and parameter[3][@type='long'] and parameter[4][@type='long']]"
			[global::Android.Runtime.Register ("connected", "(Lcom/fennenor/okdownload/DownloadTask;IJJ)V", "GetConnected_Lcom_fennenor_okdownload_DownloadTask_IJJHandler:Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist/IListener1CallbackInvoker, Com.Fennenor.Okdownload")]
			void Connected (global::Com.Fennenor.Okdownload.DownloadTask p0, int p1, long p2, long p3);
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener1Assist']/interface[@name='Listener1Assist.Listener1Callback']/method[@name='progress' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='long'] and parameter[3][@type='long']]"
			[global::Android.Runtime.Register ("progress", "(Lcom/fennenor/okdownload/DownloadTask;JJ)V", "GetProgress_Lcom_fennenor_okdownload_DownloadTask_JJHandler:Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist/IListener1CallbackInvoker, Com.Fennenor.Okdownload")]
			void Progress (global::Com.Fennenor.Okdownload.DownloadTask p0, long p1, long p2);
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener1Assist']/interface[@name='Listener1Assist.Listener1Callback']/method[@name='retry' and count(parameter)=2 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='com.fennenor.okdownload.core.cause.ResumeFailedCause']]"
			[global::Android.Runtime.Register ("retry", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;)V", "GetRetry_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_Handler:Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist/IListener1CallbackInvoker, Com.Fennenor.Okdownload")]
			void Retry (global::Com.Fennenor.Okdownload.DownloadTask p0, global::Com.Fennenor.Okdownload.Core.Cause.ResumeFailedCause p1);
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener1Assist']/interface[@name='Listener1Assist.Listener1Callback']/method[@name='taskEnd' and count(parameter)=4 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='com.fennenor.okdownload.core.cause.EndCause'] and parameter[3][@type='java.lang.Exception'] and parameter[4][@type='com.fennenor.okdownload.core.listener.assist.Listener1Assist.Listener1Model']]"
			[global::Android.Runtime.Register ("taskEnd", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;Lcom/fennenor/okdownload/core/listener/assist/Listener1Assist$Listener1Model;)V", "GetTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_Handler:Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist/IListener1CallbackInvoker, Com.Fennenor.Okdownload")]
			void TaskEnd (global::Com.Fennenor.Okdownload.DownloadTask p0, global::Com.Fennenor.Okdownload.Core.Cause.EndCause p1, global::Java.Lang.Exception p2, global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist.Listener1Model p3);
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener1Assist']/interface[@name='Listener1Assist.Listener1Callback']/method[@name='taskStart' and count(parameter)=2 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='com.fennenor.okdownload.core.listener.assist.Listener1Assist.Listener1Model']]"
			[global::Android.Runtime.Register ("taskStart", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/listener/assist/Listener1Assist$Listener1Model;)V", "GetTaskStart_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_Handler:Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist/IListener1CallbackInvoker, Com.Fennenor.Okdownload")]
			void TaskStart (global::Com.Fennenor.Okdownload.DownloadTask p0, global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist.Listener1Model p1);

		}

		/// <summary>
		/// Wraps a Java object that implements the callback interface but has no managed peer, so
		/// managed code can call it through IListener1Callback. Each call is forwarded to Java
		/// through a method ID resolved on the object's own runtime class.
		/// </summary>
		[global::Android.Runtime.Register ("com/fennenor/okdownload/core/listener/assist/Listener1Assist$Listener1Callback", DoNotGenerateAcw=true)]
		internal class IListener1CallbackInvoker : global::Java.Lang.Object, IListener1Callback {
			/// <summary>
			/// Maps the Java interface name to this managed type. Here it is only used to resolve
			/// java_class_ref for the instance-of check and to report the peer type; method calls
			/// go through class_ref instead.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/listener/assist/Listener1Assist$Listener1Callback", typeof (IListener1CallbackInvoker));

			/// <summary>
			/// Handle of the Java interface type itself, not of the wrapped object's class.
			/// Validate tests incoming handles against it.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Java.Lang.Object reads this to find the JNI member lookups for this type.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Unlike the other types in this file, the threshold here is the wrapped object's
			/// concrete Java class, held in class_ref, rather than the interface.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the wrapped object's concrete class. The constructor sets it and
			/// Dispose releases it and sets it back to zero, so a second Dispose makes no JNI call.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Returns the managed peer for a raw handle, reusing an existing peer where one is
			/// registered. The transfer argument says whether the caller's reference is handed over
			/// or left with the caller.
			/// </summary>
			public static IListener1Callback GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IListener1Callback> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor sees the handle, so a handle that doesn't implement
			/// the Java interface never becomes a peer.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				// Only a handle whose object implements the callback interface passes this check.
				// Any other handle raises InvalidCastException, with both class names in the
				// message.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.fennenor.okdownload.core.listener.assist.Listener1Assist.Listener1Callback"));
				return handle;
			}

			/// <summary>
			/// Class_ref is a global reference and is not owned by the base class. It has to be
			/// freed here, before base disposal, or it stays pinned in the JVM.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validate runs inside the base-constructor argument, so a bad handle throws before
			/// any state is set.
			/// </summary>
			public IListener1CallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference, which is only valid in the current JNI
				// frame. It is promoted to a global reference so it outlives this call, and the
				// local one is deleted at once so it doesn't fill the local-reference table.
				var lref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (lref);
				JNIEnv.DeleteLocalRef (lref);
			}

			/// <summary>
			/// Holds the delegate that Java's native "connected" entry is bound to. Keeping it in a
			/// static field means it is built once and stays reachable for as long as native code
			/// may call it.
			/// </summary>
			static Delegate cb_connected_Lcom_fennenor_okdownload_DownloadTask_IJJ;
#pragma warning disable 0169
			/// <summary>
			/// The Register attribute on the interface method names this handler, and the runtime
			/// calls it to get the entry point. The cast's delegate type has to accept
			/// n_Connected's exact parameter list (two pointers, an object handle, an int and two
			/// longs).
			/// </summary>
			static Delegate GetConnected_Lcom_fennenor_okdownload_DownloadTask_IJJHandler ()
			{
				if (cb_connected_Lcom_fennenor_okdownload_DownloadTask_IJJ == null)
					cb_connected_Lcom_fennenor_okdownload_DownloadTask_IJJ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIJJ_V) n_Connected_Lcom_fennenor_okdownload_DownloadTask_IJJ);
				return cb_connected_Lcom_fennenor_okdownload_DownloadTask_IJJ;
			}

			/// <summary>
			/// Entry point for a Java call on an object whose managed peer implements
			/// IListener1Callback. Both handles are borrowed from the JNI frame, so DoNotTransfer
			/// leaves their ownership with Java. The call then reaches the managed implementation's
			/// Connected.
			/// </summary>
			static void n_Connected_Lcom_fennenor_okdownload_DownloadTask_IJJ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, long p2, long p3)
			{
				// The null-forgiving operator does no check when the code runs. If Java passes
				// null for the task, native_p0 is zero and Connected receives null.
				global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist.IListener1Callback __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist.IListener1Callback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				__this.Connected (p0, p1, p2, p3);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance cache for the JNI method ID. Zero means it hasn't been looked up yet,
			/// so the first call pays for GetMethodID and later calls reuse the ID.
			/// </summary>
			IntPtr id_connected_Lcom_fennenor_okdownload_DownloadTask_IJJ;
			/// <summary>
			/// Descriptor "(Lcom/.../DownloadTask;IJJ)V" reads as object, int, long, long,
			/// returning void. That matches p0 through p3, so changing a parameter type here means
			/// changing the descriptor too, or GetMethodID fails.
			/// </summary>
			public unsafe void Connected (global::Com.Fennenor.Okdownload.DownloadTask p0, int p1, long p2, long p3)
			{
				// The lookup uses class_ref, the object's concrete class. A Java implementation of
				// the interface therefore resolves to its own connected method.
				if (id_connected_Lcom_fennenor_okdownload_DownloadTask_IJJ == IntPtr.Zero)
					id_connected_Lcom_fennenor_okdownload_DownloadTask_IJJ = JNIEnv.GetMethodID (class_ref, "connected", "(Lcom/fennenor/okdownload/DownloadTask;IJJ)V");
				// One JValue per Java parameter. Stack allocation needs no cleanup and the slot
				// order must follow the descriptor: slot 1 is the int, slots 2 and 3 are the
				// longs.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				// The object's own handle is the receiver and the cached ID picks the method. The
				// call is virtual in Java, so any override in the Java class runs.
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_connected_Lcom_fennenor_okdownload_DownloadTask_IJJ, __args);
			}

			/// <summary>
			/// Cached delegate for Java's native "progress" entry, built on first request and kept
			/// alive by this static field.
			/// </summary>
			static Delegate cb_progress_Lcom_fennenor_okdownload_DownloadTask_JJ;
#pragma warning disable 0169
			static Delegate GetProgress_Lcom_fennenor_okdownload_DownloadTask_JJHandler ()
			{
				if (cb_progress_Lcom_fennenor_okdownload_DownloadTask_JJ == null)
					cb_progress_Lcom_fennenor_okdownload_DownloadTask_JJ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLJJ_V) n_Progress_Lcom_fennenor_okdownload_DownloadTask_JJ);
				return cb_progress_Lcom_fennenor_okdownload_DownloadTask_JJ;
			}

			/// <summary>
			/// Forwards a Java progress call to the managed implementation. The two longs come
			/// through as plain values and only the task handle needs a peer lookup.
			/// </summary>
			static void n_Progress_Lcom_fennenor_okdownload_DownloadTask_JJ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1, long p2)
			{
				global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist.IListener1Callback __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist.IListener1Callback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				__this.Progress (p0, p1, p2);
			}
#pragma warning restore 0169

			IntPtr id_progress_Lcom_fennenor_okdownload_DownloadTask_JJ;
			/// <summary>
			/// Descriptor "(…DownloadTask;JJ)V" means a task and two longs, returning void. For
			/// example, a call with 512 and 2048 fills slot 1 with 512 and slot 2 with 2048, in
			/// that order.
			/// </summary>
			public unsafe void Progress (global::Com.Fennenor.Okdownload.DownloadTask p0, long p1, long p2)
			{
				// The method ID is resolved once per invoker instance, against the wrapped
				// object's class.
				if (id_progress_Lcom_fennenor_okdownload_DownloadTask_JJ == IntPtr.Zero)
					id_progress_Lcom_fennenor_okdownload_DownloadTask_JJ = JNIEnv.GetMethodID (class_ref, "progress", "(Lcom/fennenor/okdownload/DownloadTask;JJ)V");
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_progress_Lcom_fennenor_okdownload_DownloadTask_JJ, __args);
			}

			/// <summary>
			/// Cached delegate for Java's native "retry" entry. Both arguments are object
			/// references, so the marshal delegate takes four pointers.
			/// </summary>
			static Delegate cb_retry_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_;
#pragma warning disable 0169
			static Delegate GetRetry_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_Handler ()
			{
				if (cb_retry_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_ == null)
					cb_retry_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Retry_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_);
				return cb_retry_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_;
			}

			/// <summary>
			/// Builds peers for the task and for the ResumeFailedCause, both borrowed from Java,
			/// then calls the managed Retry.
			/// </summary>
			static void n_Retry_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist.IListener1Callback __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist.IListener1Callback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				// A null cause from Java becomes a null p1 here. Nothing in this method rejects
				// it.
				global::Com.Fennenor.Okdownload.Core.Cause.ResumeFailedCause p1 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Cause.ResumeFailedCause> (native_p1, JniHandleOwnership.DoNotTransfer)!;
				__this.Retry (p0, p1);
			}
#pragma warning restore 0169

			IntPtr id_retry_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_;
			/// <summary>
			/// Passes the task and the cause to the Java object's retry method, which takes two
			/// object parameters and returns void.
			/// </summary>
			public unsafe void Retry (global::Com.Fennenor.Okdownload.DownloadTask p0, global::Com.Fennenor.Okdownload.Core.Cause.ResumeFailedCause p1)
			{
				if (id_retry_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_ == IntPtr.Zero)
					id_retry_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_ = JNIEnv.GetMethodID (class_ref, "retry", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_retry_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_, __args);
			}

			/// <summary>
			/// Cached delegate for the four-argument "taskEnd" of the callback interface. It is
			/// separate from the three-argument taskEnd entry that Listener1Assist declares further
			/// down.
			/// </summary>
			static Delegate cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_;
#pragma warning disable 0169
			static Delegate GetTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_Handler ()
			{
				if (cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_ == null)
					cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_V) n_TaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_);
				return cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_;
			}

			/// <summary>
			/// Converts all four handles (task, end cause, exception, model) to managed peers
			/// without taking ownership, then calls the managed TaskEnd.
			/// </summary>
			static void n_TaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
			{
				global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist.IListener1Callback __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist.IListener1Callback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				global::Com.Fennenor.Okdownload.Core.Cause.EndCause p1 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Cause.EndCause> (native_p1, JniHandleOwnership.DoNotTransfer)!;
				// The exception argument is often a candidate for null from Java. A zero handle
				// arrives here as a null p2, not as an empty exception.
				global::Java.Lang.Exception p2 = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_p2, JniHandleOwnership.DoNotTransfer)!;
				global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist.Listener1Model p3 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist.Listener1Model> (native_p3, JniHandleOwnership.DoNotTransfer)!;
				__this.TaskEnd (p0, p1, p2, p3);
			}
#pragma warning restore 0169

			IntPtr id_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_;
			/// <summary>
			/// This overload's descriptor ends with the nested Listener1Model type, written with
			/// "$" as JNI requires for nested classes. That is what tells it apart from the
			/// three-argument taskEnd on Listener1Assist.
			/// </summary>
			public unsafe void TaskEnd (global::Com.Fennenor.Okdownload.DownloadTask p0, global::Com.Fennenor.Okdownload.Core.Cause.EndCause p1, global::Java.Lang.Exception p2, global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist.Listener1Model p3)
			{
				// The ID is looked up against the full four-parameter descriptor. A mismatch would
				// make GetMethodID fail rather than pick the other overload.
				if (id_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_ == IntPtr.Zero)
					id_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_ = JNIEnv.GetMethodID (class_ref, "taskEnd", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;Lcom/fennenor/okdownload/core/listener/assist/Listener1Assist$Listener1Model;)V");
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_, __args);
			}

			/// <summary>
			/// Cached delegate for the callback interface's two-argument "taskStart" entry.
			/// </summary>
			static Delegate cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_;
#pragma warning disable 0169
			static Delegate GetTaskStart_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_Handler ()
			{
				if (cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_ == null)
					cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_TaskStart_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_);
				return cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_;
			}

			/// <summary>
			/// Rebuilds peers for the task and its model, both borrowed from Java, then calls the
			/// managed TaskStart.
			/// </summary>
			static void n_TaskStart_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist.IListener1Callback __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist.IListener1Callback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist.Listener1Model p1 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist.Listener1Model> (native_p1, JniHandleOwnership.DoNotTransfer)!;
				__this.TaskStart (p0, p1);
			}
#pragma warning restore 0169

			IntPtr id_taskStart_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_;
			/// <summary>
			/// Sends the task and model handles to the Java object's taskStart. The array has two
			/// slots, matching the two object parameters in the descriptor.
			/// </summary>
			public unsafe void TaskStart (global::Com.Fennenor.Okdownload.DownloadTask p0, global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist.Listener1Model p1)
			{
				if (id_taskStart_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_ == IntPtr.Zero)
					id_taskStart_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_ = JNIEnv.GetMethodID (class_ref, "taskStart", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/listener/assist/Listener1Assist$Listener1Model;)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_taskStart_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Model_, __args);
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener1Assist']/class[@name='Listener1Assist.Listener1Model']"
		[global::Android.Runtime.Register ("com/fennenor/okdownload/core/listener/assist/Listener1Assist$Listener1Model", DoNotGenerateAcw=true)]
		public class Listener1Model : global::Java.Lang.Object {
			/// <summary>
			/// Maps the nested Java class, whose binary name uses "$", to this managed type. Every
			/// Listener1Model call below is looked up through this table by a "name.descriptor"
			/// key.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/listener/assist/Listener1Assist$Listener1Model", typeof (Listener1Model));

			/// <summary>
			/// Handle of the Java Listener1Model class, resolved through _members rather than held
			/// in a field of its own.
			/// </summary>
			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Marks this class as the point at which method dispatch is taken from Java. The
			/// Invoke* helpers compare the runtime type with this one to decide between a virtual
			/// and a non-virtual Java call.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// The only constructor wraps an existing Java object. Managed code therefore gets
			/// models from Java, through Create or callback arguments, not by constructing them
			/// directly.
			/// </summary>
			protected Listener1Model (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Cached delegate Java uses to call a managed override of Id's getter.
			/// </summary>
			static Delegate cb_getId;
#pragma warning disable 0169
			static Delegate GetGetIdHandler ()
			{
				if (cb_getId == null)
					cb_getId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetId);
				return cb_getId;
			}

			/// <summary>
			/// Lets Java read getId from a managed subclass: the peer is looked up and its Id,
			/// possibly overridden, is returned as a JNI int.
			/// </summary>
			static int n_GetId (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist.Listener1Model __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist.Listener1Model> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.Id;
			}
#pragma warning restore 0169

			/// <summary>
			/// Reads getId from the Java object. Descriptor "()I" means no arguments and a 32-bit
			/// int result, which maps straight onto the C# int.
			/// </summary>
			public virtual unsafe int Id {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener1Assist']/class[@name='Listener1Assist.Listener1Model']/method[@name='getId' and count(parameter)=0]"
				[Register ("getId", "()I", "GetGetIdHandler")]
				get {
					// The key is the Java name and descriptor joined by a dot. _members caches the
					// resolved method under it, so only the first read performs a lookup.
					const string __id = "getId.()I";
					try {
						// If the object's runtime type is a managed subclass, this call is
						// non-virtual, so a base call from an Id override reaches the Java getter
						// instead of re-entering the override.
						var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
						return __rm;
					} finally {
					}
				}
			}

			/// <summary>
			/// Cached delegate for Java's call into a managed TotalLength override.
			/// </summary>
			static Delegate cb_getTotalLength;
#pragma warning disable 0169
			static Delegate GetGetTotalLengthHandler ()
			{
				if (cb_getTotalLength == null)
					cb_getTotalLength = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetTotalLength);
				return cb_getTotalLength;
			}

			/// <summary>
			/// Returns the managed TotalLength to Java as a JNI long. A 64-bit value passes through
			/// unchanged, so lengths above int range survive the trip.
			/// </summary>
			static long n_GetTotalLength (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist.Listener1Model __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist.Listener1Model> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.TotalLength;
			}
#pragma warning restore 0169

			/// <summary>
			/// Maps to getTotalLength with descriptor "()J", a 64-bit Java long. For example, a
			/// 5,000,000,000-byte length fits here but would overflow the int used by Id.
			/// </summary>
			public virtual unsafe long TotalLength {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener1Assist']/class[@name='Listener1Assist.Listener1Model']/method[@name='getTotalLength' and count(parameter)=0]"
				[Register ("getTotalLength", "()J", "GetGetTotalLengthHandler")]
				get {
					const string __id = "getTotalLength.()J";
					try {
						// An Int64 invoke is used to match the J return type. Choosing a narrower
						// invoke would not match the descriptor.
						var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
						return __rm;
					} finally {
					}
				}
			}

			/// <summary>
			/// Cached delegate for Java's native "onInfoValid" entry, taking one object argument.
			/// </summary>
			static Delegate cb_onInfoValid_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
#pragma warning disable 0169
			static Delegate GetOnInfoValid_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Handler ()
			{
				if (cb_onInfoValid_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ == null)
					cb_onInfoValid_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnInfoValid_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_);
				return cb_onInfoValid_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
			}

			/// <summary>
			/// Forwards a Java onInfoValid call to the managed method. The BreakpointInfo handle is
			/// borrowed, so the peer does not take ownership.
			/// </summary>
			static void n_OnInfoValid_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist.Listener1Model __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist.Listener1Model> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				__this.OnInfoValid (p0);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener1Assist']/class[@name='Listener1Assist.Listener1Model']/method[@name='onInfoValid' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.core.breakpoint.BreakpointInfo']]"
			[Register ("onInfoValid", "(Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)V", "GetOnInfoValid_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Handler")]
			public virtual unsafe void OnInfoValid (global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p0)
			{
				// The key names onInfoValid with a BreakpointInfo parameter and a void return, and
				// is cached in _members after the first call.
				const string __id = "onInfoValid.(Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null argument is sent as a zero handle, which Java sees as null. Otherwise
					// the peer's existing handle is passed without being copied.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps p0's managed peer reachable until the JNI call has returned. Without
					// this, the peer could be finalized mid-call and its handle released while
					// Java is still using it.
					global::System.GC.KeepAlive (p0);
				}
			}

		}

		/// <summary>
		/// Type table for the outer Java class. Every Listener1Assist member below is resolved
		/// through it by its name.descriptor key.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/listener/assist/Listener1Assist", typeof (Listener1Assist));

		/// <summary>
		/// Handle of the Java Listener1Assist class, shared by every instance.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Marks Listener1Assist as the dispatch threshold. Calls from a managed subclass go to the
		/// Java implementation non-virtually, so an override that calls base doesn't recurse.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java Listener1Assist handle, for use when Java hands an instance to
		/// managed code.
		/// </summary>
		protected Listener1Assist (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener1Assist']/constructor[@name='Listener1Assist' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Listener1Assist () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// "()V" selects the Java no-argument constructor.
			const string __id = "()V";
			// The handle may already be set when the managed object is being created to match a
			// Java object that already exists. In that case no second Java instance is made.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// Passing the runtime type means that, for a managed subclass, the instance is
				// created for the subclass's Java counterpart rather than for the plain Java
				// class.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				// The new local reference is handed over and converted into the peer's own
				// reference. It must be in place before FinishCreateInstance, so that Java code
				// running during construction can find this peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction by running the Java constructor on the handle that has
				// just been set.
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java's call into a managed override of AlwaysRecoverAssistModel's
		/// getter.
		/// </summary>
		static Delegate cb_isAlwaysRecoverAssistModel;
#pragma warning disable 0169
		static Delegate GetIsAlwaysRecoverAssistModelHandler ()
		{
			if (cb_isAlwaysRecoverAssistModel == null)
				cb_isAlwaysRecoverAssistModel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsAlwaysRecoverAssistModel);
			return cb_isAlwaysRecoverAssistModel;
		}

		/// <summary>
		/// Returns the managed property value to Java as a JNI boolean.
		/// </summary>
		static bool n_IsAlwaysRecoverAssistModel (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.AlwaysRecoverAssistModel;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for Java's call into a managed override of the property's setter.
		/// </summary>
		static Delegate cb_setAlwaysRecoverAssistModel_Z;
#pragma warning disable 0169
		static Delegate GetSetAlwaysRecoverAssistModel_ZHandler ()
		{
			if (cb_setAlwaysRecoverAssistModel_Z == null)
				cb_setAlwaysRecoverAssistModel_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetAlwaysRecoverAssistModel_Z);
			return cb_setAlwaysRecoverAssistModel_Z;
		}

		/// <summary>
		/// Applies a value set from Java to the managed property, which may be overridden.
		/// </summary>
		static void n_SetAlwaysRecoverAssistModel_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.AlwaysRecoverAssistModel = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Backed by two Java methods: isAlwaysRecoverAssistModel "()Z" for reading and
		/// setAlwaysRecoverAssistModel "(Z)V" for writing. The property holds no field of its own
		/// and always asks the Java object.
		/// </summary>
		public virtual unsafe bool AlwaysRecoverAssistModel {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener1Assist']/method[@name='isAlwaysRecoverAssistModel' and count(parameter)=0]"
			[Register ("isAlwaysRecoverAssistModel", "()Z", "GetIsAlwaysRecoverAssistModelHandler")]
			get {
				// Z in the descriptor is the Java boolean, read through a Boolean invoke.
				const string __id = "isAlwaysRecoverAssistModel.()Z";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener1Assist']/method[@name='setAlwaysRecoverAssistModel' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setAlwaysRecoverAssistModel", "(Z)V", "GetSetAlwaysRecoverAssistModel_ZHandler")]
			set {
				// The setter goes through its own Java method, with its own key in _members.
				const string __id = "setAlwaysRecoverAssistModel.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The bool is sent as a JNI boolean in the only argument slot.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for Java's native "connectEnd" entry, with one object argument.
		/// </summary>
		static Delegate cb_connectEnd_Lcom_fennenor_okdownload_DownloadTask_;
#pragma warning disable 0169
		static Delegate GetConnectEnd_Lcom_fennenor_okdownload_DownloadTask_Handler ()
		{
			if (cb_connectEnd_Lcom_fennenor_okdownload_DownloadTask_ == null)
				cb_connectEnd_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ConnectEnd_Lcom_fennenor_okdownload_DownloadTask_);
			return cb_connectEnd_Lcom_fennenor_okdownload_DownloadTask_;
		}

		/// <summary>
		/// Forwards a Java connectEnd call, with a borrowed task handle, to the managed ConnectEnd.
		/// </summary>
		static void n_ConnectEnd_Lcom_fennenor_okdownload_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.ConnectEnd (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener1Assist']/method[@name='connectEnd' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.DownloadTask']]"
		[Register ("connectEnd", "(Lcom/fennenor/okdownload/DownloadTask;)V", "GetConnectEnd_Lcom_fennenor_okdownload_DownloadTask_Handler")]
		public virtual unsafe void ConnectEnd (global::Com.Fennenor.Okdownload.DownloadTask p0)
		{
			// Resolved once per process through _members under this key.
			const string __id = "connectEnd.(Lcom/fennenor/okdownload/DownloadTask;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null task is sent to Java as a zero handle.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the task peer reachable until the Java call returns, so its handle isn't
				// released underneath the call.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for Java's call into a managed Create override. The marshal type returns
		/// a pointer because the Java method returns an object.
		/// </summary>
		static Delegate cb_create_I;
#pragma warning disable 0169
		static Delegate GetCreate_IHandler ()
		{
			if (cb_create_I == null)
				cb_create_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_Create_I);
			return cb_create_I;
		}

		/// <summary>
		/// Lets Java call a managed Create override and get a Java reference back.
		/// </summary>
		static IntPtr n_Create_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Java needs a fresh JNI reference for the returned model. ToLocalJniHandle makes a
			// local reference from the managed result, and a null result becomes a zero handle,
			// which Java reads as null.
			return JNIEnv.ToLocalJniHandle (__this.Create (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener1Assist']/method[@name='create' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("create", "(I)Lcom/fennenor/okdownload/core/listener/assist/Listener1Assist$Listener1Model;", "GetCreate_IHandler")]
		public virtual unsafe global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist.Listener1Model Create (int p0)
		{
			// Descriptor "(I)L…Listener1Assist$Listener1Model;" takes one int and returns the
			// nested model class. It is the only member of Listener1Assist that returns a model.
			const string __id = "create.(I)Lcom/fennenor/okdownload/core/listener/assist/Listener1Assist$Listener1Model;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// The result is a local reference that this code now owns.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef lets GetObject take over and release that local reference, so
				// repeated Create calls don't build up local references. A null Java result comes
				// back as null.
				return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist.Listener1Model> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java's native "downloadFromBeginning" entry, with three object
		/// arguments.
		/// </summary>
		static Delegate cb_downloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_;
#pragma warning disable 0169
		static Delegate GetDownloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_Handler ()
		{
			if (cb_downloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_ == null)
				cb_downloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_DownloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_);
			return cb_downloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_;
		}

		/// <summary>
		/// Converts the task, BreakpointInfo and ResumeFailedCause handles to borrowed peers, then
		/// calls the managed DownloadFromBeginning.
		/// </summary>
		static void n_DownloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p1 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Fennenor.Okdownload.Core.Cause.ResumeFailedCause p2 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Cause.ResumeFailedCause> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			__this.DownloadFromBeginning (p0, p1, p2);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener1Assist']/method[@name='downloadFromBeginning' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='com.fennenor.okdownload.core.breakpoint.BreakpointInfo'] and parameter[3][@type='com.fennenor.okdownload.core.cause.ResumeFailedCause']]"
		[Register ("downloadFromBeginning", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;)V", "GetDownloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_Handler")]
		public virtual unsafe void DownloadFromBeginning (global::Com.Fennenor.Okdownload.DownloadTask p0, global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p1, global::Com.Fennenor.Okdownload.Core.Cause.ResumeFailedCause p2)
		{
			// The key's parameter order (task, breakpoint info, cause) must match the argument
			// slots filled below.
			const string __id = "downloadFromBeginning.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;)V";
			try {
				// Three slots, one per Java parameter. Each slot holds a handle, or zero for null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// All three peers are kept alive until after the Java call. Each KeepAlive
				// protects one argument whose handle is in the array.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// Cached delegate for Java's native "downloadFromBreakpoint" entry.
		/// </summary>
		static Delegate cb_downloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
#pragma warning disable 0169
		static Delegate GetDownloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Handler ()
		{
			if (cb_downloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ == null)
				cb_downloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_DownloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_);
			return cb_downloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
		}

		/// <summary>
		/// Forwards a Java downloadFromBreakpoint call with a borrowed task and BreakpointInfo to
		/// the managed method.
		/// </summary>
		static void n_DownloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p1 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.DownloadFromBreakpoint (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener1Assist']/method[@name='downloadFromBreakpoint' and count(parameter)=2 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='com.fennenor.okdownload.core.breakpoint.BreakpointInfo']]"
		[Register ("downloadFromBreakpoint", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)V", "GetDownloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Handler")]
		public virtual unsafe void DownloadFromBreakpoint (global::Com.Fennenor.Okdownload.DownloadTask p0, global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p1)
		{
			// Two object parameters, void result. It differs from downloadFromBeginning only in
			// having no cause argument.
			const string __id = "downloadFromBreakpoint.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Cached delegate for Java's native "fetchProgress" entry. Its arguments are one object
		/// and one long.
		/// </summary>
		static Delegate cb_fetchProgress_Lcom_fennenor_okdownload_DownloadTask_J;
#pragma warning disable 0169
		static Delegate GetFetchProgress_Lcom_fennenor_okdownload_DownloadTask_JHandler ()
		{
			if (cb_fetchProgress_Lcom_fennenor_okdownload_DownloadTask_J == null)
				cb_fetchProgress_Lcom_fennenor_okdownload_DownloadTask_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLJ_V) n_FetchProgress_Lcom_fennenor_okdownload_DownloadTask_J);
			return cb_fetchProgress_Lcom_fennenor_okdownload_DownloadTask_J;
		}

		/// <summary>
		/// Hands the task peer and the raw long from Java to the managed FetchProgress. Only the
		/// task needs a handle lookup.
		/// </summary>
		static void n_FetchProgress_Lcom_fennenor_okdownload_DownloadTask_J (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1)
		{
			global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.FetchProgress (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener1Assist']/method[@name='fetchProgress' and count(parameter)=2 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='long']]"
		[Register ("fetchProgress", "(Lcom/fennenor/okdownload/DownloadTask;J)V", "GetFetchProgress_Lcom_fennenor_okdownload_DownloadTask_JHandler")]
		public virtual unsafe void FetchProgress (global::Com.Fennenor.Okdownload.DownloadTask p0, long p1)
		{
			// J in the descriptor makes the second parameter a 64-bit long.
			const string __id = "fetchProgress.(Lcom/fennenor/okdownload/DownloadTask;J)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The long is stored by value. For example, 4096 arrives in Java as 4096, with no
				// handle involved and so nothing to keep alive for it.
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for Java's call into a managed SetAlwaysRecoverAssistModelIfNotSet
		/// override.
		/// </summary>
		static Delegate cb_setAlwaysRecoverAssistModelIfNotSet_Z;
#pragma warning disable 0169
		static Delegate GetSetAlwaysRecoverAssistModelIfNotSet_ZHandler ()
		{
			if (cb_setAlwaysRecoverAssistModelIfNotSet_Z == null)
				cb_setAlwaysRecoverAssistModelIfNotSet_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetAlwaysRecoverAssistModelIfNotSet_Z);
			return cb_setAlwaysRecoverAssistModelIfNotSet_Z;
		}

		/// <summary>
		/// Forwards the boolean from Java to the managed method.
		/// </summary>
		static void n_SetAlwaysRecoverAssistModelIfNotSet_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetAlwaysRecoverAssistModelIfNotSet (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener1Assist']/method[@name='setAlwaysRecoverAssistModelIfNotSet' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setAlwaysRecoverAssistModelIfNotSet", "(Z)V", "GetSetAlwaysRecoverAssistModelIfNotSet_ZHandler")]
		public virtual unsafe void SetAlwaysRecoverAssistModelIfNotSet (bool p0)
		{
			// This is a separate Java method from the property's setter, with its own key.
			// Assigning AlwaysRecoverAssistModel does not call it.
			const string __id = "setAlwaysRecoverAssistModelIfNotSet.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java's native "setCallback" entry, whose argument is the callback
		/// interface.
		/// </summary>
		static Delegate cb_setCallback_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Callback_;
#pragma warning disable 0169
		static Delegate GetSetCallback_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Callback_Handler ()
		{
			if (cb_setCallback_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Callback_ == null)
				cb_setCallback_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Callback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCallback_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Callback_);
			return cb_setCallback_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Callback_;
		}

		/// <summary>
		/// Resolves the callback handle to a managed IListener1Callback. When the Java object has
		/// no managed peer, the object returned is an IListener1CallbackInvoker wrapping it.
		/// </summary>
		static void n_SetCallback_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Callback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A null callback from Java becomes a null p0 here.
			global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist.IListener1Callback p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist.IListener1Callback> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.SetCallback (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener1Assist']/method[@name='setCallback' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.core.listener.assist.Listener1Assist.Listener1Callback']]"
		[Register ("setCallback", "(Lcom/fennenor/okdownload/core/listener/assist/Listener1Assist$Listener1Callback;)V", "GetSetCallback_Lcom_fennenor_okdownload_core_listener_assist_Listener1Assist_Listener1Callback_Handler")]
		public virtual unsafe void SetCallback (global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist.IListener1Callback p0)
		{
			// The descriptor names the nested interface with "$", so any object passed must
			// implement that Java interface.
			const string __id = "setCallback.(Lcom/fennenor/okdownload/core/listener/assist/Listener1Assist$Listener1Callback;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the callback peer alive until setCallback returns. Whether Java holds on
				// to the object after that is not shown here.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for the three-argument taskEnd that Listener1Assist declares. It is
		/// distinct from the four-argument callback version above.
		/// </summary>
		static Delegate cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_;
#pragma warning disable 0169
		static Delegate GetTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Handler ()
		{
			if (cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_ == null)
				cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_TaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_);
			return cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_;
		}

		/// <summary>
		/// Rebuilds borrowed peers for the task, end cause and exception, then calls the
		/// three-argument TaskEnd.
		/// </summary>
		static void n_TaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Fennenor.Okdownload.Core.Cause.EndCause p1 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Cause.EndCause> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Exception p2 = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			__this.TaskEnd (p0, p1, p2);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener1Assist']/method[@name='taskEnd' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='com.fennenor.okdownload.core.cause.EndCause'] and parameter[3][@type='java.lang.Exception']]"
		[Register ("taskEnd", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;)V", "GetTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Handler")]
		public virtual unsafe void TaskEnd (global::Com.Fennenor.Okdownload.DownloadTask p0, global::Com.Fennenor.Okdownload.Core.Cause.EndCause p1, global::Java.Lang.Exception p2)
		{
			// Three parameters (task, EndCause, Exception). Java overload resolution therefore
			// picks this method and not the four-argument one on the callback interface.
			const string __id = "taskEnd.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// The cast to Throwable only reaches the Handle property. Java.Lang.Exception
				// derives from Throwable, so it is the same handle.
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) p2).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// Cached delegate for the single-argument taskStart on Listener1Assist.
		/// </summary>
		static Delegate cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_;
#pragma warning disable 0169
		static Delegate GetTaskStart_Lcom_fennenor_okdownload_DownloadTask_Handler ()
		{
			if (cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_ == null)
				cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_TaskStart_Lcom_fennenor_okdownload_DownloadTask_);
			return cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_;
		}

		/// <summary>
		/// Forwards a Java taskStart call with a borrowed task to the managed TaskStart.
		/// </summary>
		static void n_TaskStart_Lcom_fennenor_okdownload_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.TaskStart (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener1Assist']/method[@name='taskStart' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.DownloadTask']]"
		[Register ("taskStart", "(Lcom/fennenor/okdownload/DownloadTask;)V", "GetTaskStart_Lcom_fennenor_okdownload_DownloadTask_Handler")]
		public virtual unsafe void TaskStart (global::Com.Fennenor.Okdownload.DownloadTask p0)
		{
			// This one-parameter overload is separate from the callback's taskStart, which also
			// takes a model.
			const string __id = "taskStart.(Lcom/fennenor/okdownload/DownloadTask;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the task peer alive until taskStart has returned in Java.
				global::System.GC.KeepAlive (p0);
			}
		}

	}
}
