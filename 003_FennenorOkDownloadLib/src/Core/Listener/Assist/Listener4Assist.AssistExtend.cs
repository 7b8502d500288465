/*
 * Exposes a Java callback interface with four dispatch methods to managed code, and carries calls
 * across JNI in both directions. IAssistExtendInvoker wraps a Java object that implements the
 * interface. Its constructor validates the handle and keeps a global reference to the object's own
 * class. Each managed call looks up the Java method ID on that class once, packs the arguments
 * into a JValue array in signature order, and returns Java's boolean. When managed code implements
 * the interface instead, Java's calls land in the static n_ methods, reached through delegates
 * that the Get...Handler methods build on first use; those methods turn raw handles back into
 * managed objects and call the implementation.
 */
using System;
using Android.Runtime;

namespace Fennenor.OkDownloadLib.Core.Listener.Assist {

	public partial class Listener4Assist {

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/interface[@name='Listener4Assist.AssistExtend']"
		[global::Android.Runtime.Register ("com/fennenor/okdownload/core/listener/assist/Listener4Assist$AssistExtend", "", "Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist/IAssistExtendInvoker")]
		public partial interface IAssistExtend : IJavaObject {

			[global::Android.Runtime.Register ("dispatchBlockEnd", "(Lcom/fennenor/okdownload/DownloadTask;ILcom/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Model;)Z", "GetDispatchBlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_Handler:Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist/IAssistExtendInvoker, OkDownload")]
			bool DispatchBlockEnd (global::Fennenor.OkDownloadLib.DownloadTask task, int blockIndex, global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.Listener4Model? model);

			/// <summary>
			/// The J in this signature is a 64-bit Java long, which is why increaseBytes is a C#
			/// long. It sits between the int block index and the model, and the argument arrays
			/// below must keep that order.
			/// </summary>
			[global::Android.Runtime.Register ("dispatchFetchProgress", "(Lcom/fennenor/okdownload/DownloadTask;IJLcom/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Model;)Z", "GetDispatchFetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_Handler:Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist/IAssistExtendInvoker, OkDownload")]
			bool DispatchFetchProgress (global::Fennenor.OkDownloadLib.DownloadTask task, int blockIndex, long increaseBytes, global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.Listener4Model? model);

			/// <summary>
			/// The Z inside the parentheses is the fromBreakpoint flag, placed between the
			/// BreakpointInfo and the model. The Z after the closing parenthesis is the boolean
			/// result.
			/// </summary>
			[global::Android.Runtime.Register ("dispatchInfoReady", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;ZLcom/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Model;)Z", "GetDispatchInfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_Handler:Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist/IAssistExtendInvoker, OkDownload")]
			bool DispatchInfoReady (global::Fennenor.OkDownloadLib.DownloadTask task, global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo info, bool fromBreakpoint, global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.Listener4Model? model);

			/// <summary>
			/// realCause maps to java.lang.Exception and, like model, is declared nullable, so
			/// implementations must cope with either being null.
			/// </summary>
			[global::Android.Runtime.Register ("dispatchTaskEnd", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;Lcom/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Model;)Z", "GetDispatchTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_Handler:Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist/IAssistExtendInvoker, OkDownload")]
			bool DispatchTaskEnd (global::Fennenor.OkDownloadLib.DownloadTask task, global::Fennenor.OkDownloadLib.Core.Cause.EndCause cause, global::Java.Lang.Exception? realCause, global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.Listener4Model? model);

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/interface[@name='Listener4Assist.AssistExtend']"
		[global::Android.Runtime.Register ("com/fennenor/okdownload/core/listener/assist/Listener4Assist$AssistExtend", DoNotGenerateAcw=true)]
		internal partial class IAssistExtendInvoker : global::Java.Lang.Object, global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.IAssistExtend {
			/// <summary>
			/// Describes the Java interface by its JNI name and ties it to this invoker type. It is
			/// static, so every invoker shares the same lookup of the interface class that Validate
			/// uses.
			/// </summary>
			internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("com/fennenor/okdownload/core/listener/assist/Listener4Assist$AssistExtend", typeof (IAssistExtendInvoker));

			/// <summary>
			/// Handle of the interface class itself, as opposed to class_ref, which is the concrete
			/// class of the wrapped object. Validate tests against the interface so that any
			/// implementing class passes.
			/// </summary>
			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}
			/// <summary>
			/// Hands the runtime the shared member table for this interface.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}
			/// <summary>
			/// Returns the concrete class of the wrapped object rather than the interface, so the
			/// runtime dispatches against the class that actually defines the methods.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get {
					return class_ref;
				}
			}
			/// <summary>
			/// The managed type paired with that class; the runtime compares a peer's type with it
			/// when choosing how a call dispatches.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get {
					return _members.ManagedPeerType;
				}
			}
			/// <summary>
			/// Global reference to the wrapped object's own class, created in the constructor and
			/// released in Dispose. Every method ID below is resolved against it, and the IDs stay
			/// valid because this reference keeps the class loaded.
			/// </summary>
			IntPtr class_ref;
			/// <summary>
			/// Hides the base GetObject so callers get the handle back typed as the interface,
			/// reusing a registered peer for it where one exists. transfer says whether the
			/// reference is taken over or left with the caller.
			/// </summary>
			public static new global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.IAssistExtend? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.IAssistExtend> (handle, transfer);
			}

			/// <summary>
			/// Runs inside the base constructor call, before the handle is stored, so a Java object
			/// of the wrong type is rejected before any peer exists.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				// On failure the message names the object's actual Java class and the expected
				// interface.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.fennenor.okdownload.core.listener.assist.Listener4Assist.AssistExtend"));
				return handle;
			}

			/// <summary>
			/// Releases the class reference before the base disposal, whether disposing is true or
			/// false.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				// This zero check, together with the reset below, makes a second Dispose a no-op
				// instead of deleting the same global reference twice.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

		/// <summary>
		/// Validate runs in the base initialiser, so an invalid handle throws InvalidCastException
		/// before this body runs.
		/// </summary>
		public IAssistExtendInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass yields a local reference, which is only valid inside the current
				// JNI frame.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				// The class is promoted to a global reference so it stays usable in later calls,
				// which may come in other frames or on other threads.
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				// The local reference is no longer needed once the global one exists; deleting it
				// keeps the JNI local table from filling when many invokers are created in one
				// frame.
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Cached delegate shared by all instances; it stays null until the runtime first asks
			/// for this handler.
			/// </summary>
			static Delegate? cb_dispatchBlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_;
#pragma warning disable 0169
			/// <summary>
			/// The runtime calls this by name, through the Register attribute on DispatchBlockEnd,
			/// when it registers a managed implementation. It wraps n_DispatchBlockEnd so that a
			/// managed exception goes to the runtime's handler instead of unwinding through the
			/// native frame. The Func type must list jnienv, this, the three arguments and the bool
			/// result in signature order.
			/// </summary>
			static Delegate GetDispatchBlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_Handler ()
			{
				if (cb_dispatchBlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ == null)
					cb_dispatchBlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr, bool>) n_DispatchBlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_);
				return cb_dispatchBlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_;
			}

			/// <summary>
			/// Entry point for Java calls on a managed implementation. The first two parameters are
			/// the JNI environment and the Java object being called; the rest follow the signature.
			/// </summary>
			static bool n_DispatchBlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, int blockIndex, IntPtr native_model)
			{
				// Finds the managed object behind Java's this. DoNotTransfer leaves the incoming
				// local references with the JNI caller, which frees them when the call returns.
				global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.IAssistExtend? __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.IAssistExtend> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer)!;
				// GetObject returns null for a null handle, so model can still be null here, as
				// the interface's nullable parameter allows.
				global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.Listener4Model model = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.Listener4Model> (native_model, JniHandleOwnership.DoNotTransfer)!;
				// The implementation's result goes back to Java as the boolean return value.
				bool __ret = __this.DispatchBlockEnd (task, blockIndex, model);
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached per invoker rather than statically, because it is resolved against this
			/// instance's class_ref. Zero means it has not been looked up yet.
			/// </summary>
			IntPtr id_dispatchBlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_;
			public unsafe bool DispatchBlockEnd (global::Fennenor.OkDownloadLib.DownloadTask task, int blockIndex, global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.Listener4Model? model)
			{
				// Lazy lookup: the first call pays for GetMethodID and later calls reuse the ID.
				// The name and signature must match the Java declaration exactly, or the lookup
				// fails.
				if (id_dispatchBlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ == IntPtr.Zero)
					id_dispatchBlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ = JNIEnv.GetMethodID (class_ref, "dispatchBlockEnd", "(Lcom/fennenor/okdownload/DownloadTask;ILcom/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Model;)Z");
				// Stack-allocated array with exactly one slot per parameter. It lives only for
				// this call, and the stackalloc is why the method is unsafe.
				JValue* __args = stackalloc JValue [3];
				// Object arguments travel as their handles, and slot order must follow the
				// signature: slot 0 is the task, slot 1 the int, slot 2 the model.
				__args [0] = new JValue (task);
				__args [1] = new JValue (blockIndex);
				__args [2] = new JValue (model);
				// Virtual call on the wrapped object through the cached ID, so the implementing
				// class's method runs. JNIEnv raises any pending Java exception from it in managed
				// code.
				bool __ret = JNIEnv.CallBooleanMethod  (Handle, id_dispatchBlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_, __args);
				return __ret;
			}

			/// <summary>
			/// Same lazy caching as the block-end handler, here for dispatchFetchProgress.
			/// </summary>
			static Delegate? cb_dispatchFetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_;
#pragma warning disable 0169
			/// <summary>
			/// The Func adds a long for increaseBytes between the int and the model handle,
			/// mirroring "(L...;IJL...;)Z".
			/// </summary>
			static Delegate GetDispatchFetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_Handler ()
			{
				if (cb_dispatchFetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ == null)
					cb_dispatchFetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, long, IntPtr, bool>) n_DispatchFetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_);
				return cb_dispatchFetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_;
			}

			/// <summary>
			/// Follows the same path as n_DispatchBlockEnd. increaseBytes arrives directly as a
			/// long, since primitives need no handle conversion.
			/// </summary>
			static bool n_DispatchFetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, int blockIndex, long increaseBytes, IntPtr native_model)
			{
				global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.IAssistExtend? __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.IAssistExtend> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer)!;
				global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.Listener4Model model = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.Listener4Model> (native_model, JniHandleOwnership.DoNotTransfer)!;
				bool __ret = __this.DispatchFetchProgress (task, blockIndex, increaseBytes, model);
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-invoker ID cache for dispatchFetchProgress, filled on first use.
			/// </summary>
			IntPtr id_dispatchFetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_;
			public unsafe bool DispatchFetchProgress (global::Fennenor.OkDownloadLib.DownloadTask task, int blockIndex, long increaseBytes, global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.Listener4Model? model)
			{
				if (id_dispatchFetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ == IntPtr.Zero)
					id_dispatchFetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ = JNIEnv.GetMethodID (class_ref, "dispatchFetchProgress", "(Lcom/fennenor/okdownload/DownloadTask;IJLcom/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Model;)Z");
				// Four slots: task, block index, the byte count as a jlong, then the model.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (task);
				__args [1] = new JValue (blockIndex);
				__args [2] = new JValue (increaseBytes);
				__args [3] = new JValue (model);
				bool __ret = JNIEnv.CallBooleanMethod  (Handle, id_dispatchFetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_, __args);
				return __ret;
			}

			/// <summary>
			/// Cached delegate for dispatchInfoReady, created the first time the runtime requests
			/// it.
			/// </summary>
			static Delegate? cb_dispatchInfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_;
#pragma warning disable 0169
			/// <summary>
			/// The Func has three IntPtr parameters after env and this, then a bool and another
			/// IntPtr, matching the task, info, flag and model in the signature.
			/// </summary>
			static Delegate GetDispatchInfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_Handler ()
			{
				if (cb_dispatchInfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ == null)
					cb_dispatchInfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool, IntPtr, bool>) n_DispatchInfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_);
				return cb_dispatchInfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_;
			}

			/// <summary>
			/// fromBreakpoint arrives as a C# bool; task, info and model arrive as handles and are
			/// converted below.
			/// </summary>
			static bool n_DispatchInfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, IntPtr native_info, bool fromBreakpoint, IntPtr native_model)
			{
				global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.IAssistExtend? __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.IAssistExtend> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer)!;
				global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo info = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo> (native_info, JniHandleOwnership.DoNotTransfer)!;
				global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.Listener4Model model = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.Listener4Model> (native_model, JniHandleOwnership.DoNotTransfer)!;
				bool __ret = __this.DispatchInfoReady (task, info, fromBreakpoint, model);
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-invoker ID cache for dispatchInfoReady.
			/// </summary>
			IntPtr id_dispatchInfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_;
			public unsafe bool DispatchInfoReady (global::Fennenor.OkDownloadLib.DownloadTask task, global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo info, bool fromBreakpoint, global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.Listener4Model? model)
			{
				if (id_dispatchInfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ == IntPtr.Zero)
					id_dispatchInfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ = JNIEnv.GetMethodID (class_ref, "dispatchInfoReady", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;ZLcom/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Model;)Z");
				// Slots follow the signature: task, info, fromBreakpoint, model.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (task);
				__args [1] = new JValue (info);
				__args [2] = new JValue (fromBreakpoint);
				__args [3] = new JValue (model);
				bool __ret = JNIEnv.CallBooleanMethod  (Handle, id_dispatchInfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_, __args);
				return __ret;
			}

			/// <summary>
			/// Cached delegate for dispatchTaskEnd.
			/// </summary>
			static Delegate? cb_dispatchTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_;
#pragma warning disable 0169
			/// <summary>
			/// The Func takes six IntPtr parameters plus the bool result, because every argument of
			/// dispatchTaskEnd, including cause, is an object.
			/// </summary>
			static Delegate GetDispatchTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_Handler ()
			{
				if (cb_dispatchTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ == null)
					cb_dispatchTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_DispatchTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_);
				return cb_dispatchTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_;
			}

			static bool n_DispatchTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, IntPtr native_cause, IntPtr native_realCause, IntPtr native_model)
			{
				global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.IAssistExtend? __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.IAssistExtend> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer)!;
				global::Fennenor.OkDownloadLib.Core.Cause.EndCause cause = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Cause.EndCause> (native_cause, JniHandleOwnership.DoNotTransfer)!;
				// A null realCause handle comes through as null, so the implementation must accept
				// an absent real cause.
				global::Java.Lang.Exception realCause = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_realCause, JniHandleOwnership.DoNotTransfer)!;
				global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.Listener4Model model = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.Listener4Model> (native_model, JniHandleOwnership.DoNotTransfer)!;
				bool __ret = __this.DispatchTaskEnd (task, cause, realCause, model);
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-invoker ID cache for dispatchTaskEnd.
			/// </summary>
			IntPtr id_dispatchTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_;
			public unsafe bool DispatchTaskEnd (global::Fennenor.OkDownloadLib.DownloadTask task, global::Fennenor.OkDownloadLib.Core.Cause.EndCause cause, global::Java.Lang.Exception? realCause, global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.Listener4Model? model)
			{
				if (id_dispatchTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ == IntPtr.Zero)
					id_dispatchTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ = JNIEnv.GetMethodID (class_ref, "dispatchTaskEnd", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;Lcom/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Model;)Z");
				// All four slots hold object handles; a null realCause or model is sent as a null
				// reference.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (task);
				__args [1] = new JValue (cause);
				__args [2] = new JValue (realCause);
				__args [3] = new JValue (model);
				bool __ret = JNIEnv.CallBooleanMethod  (Handle, id_dispatchTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_, __args);
				return __ret;
			}

		}

	} /* class Listener4Assist */
} /* namespace Fennenor.OkDownloadLib.Core.Listener.Assist */
