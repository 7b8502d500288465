/*
 * Exposes a Java download-strategy class to .NET and lets managed subclasses override its methods.
 * Calls from .NET go through the public virtual methods. Each one packs its arguments into JNI
 * values, converts strings and wrapped objects, and invokes the Java method through _members.
 * Calls from Java arrive at the static n_ methods. They are reached through delegates that the
 * Get...Handler methods build once and cache in the cb_ fields. Each n_ method unwraps its handles
 * and calls the matching virtual method, so a managed override runs. The Register attribute on
 * each virtual method ties both directions to one JNI name, one signature and one handler name.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Fennenor.OkDownloadLib.Core.Download {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadStrategy']"
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/download/DownloadStrategy", DoNotGenerateAcw=true)]
	public partial class DownloadStrategy : global::Java.Lang.Object {

		/// <summary>
		/// Holds the JNI binding for the Java class together with its method lookups. Every invoke
		/// in this class passes through it with a "name.signature" key, so a mistyped key shows up
		/// only when that method is called.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/download/DownloadStrategy", typeof (DownloadStrategy));

		/// <summary>
		/// Raw JNI class handle shared by all instances. The reference belongs to _members, so
		/// callers must not delete it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points the base Java.Lang.Object machinery at this type's member table instead of the
		/// parent's, so lookups resolve against this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This handle and ThresholdType mark the boundary type whose Java methods these wrappers
		/// call. They let the runtime tell a plain DownloadStrategy apart from a managed subclass
		/// of it.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The runtime compares this type with the object's actual type. When they differ, the
		/// object is a managed subclass, and its Java methods are called non-virtually.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, such as one handed back from Java. The transfer
		/// flag says whether this wrapper takes over the reference passed in or leaves it with the
		/// caller.
		/// </summary>
		protected DownloadStrategy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Caches the callback delegate so it is built only once. It stays null until the runtime
		/// first asks for the handler.
		/// </summary>
		static Delegate cb_determineBlockCount_Lcom_fennenor_okdownload_DownloadTask_J;
#pragma warning disable 0169
		/// <summary>
		/// Found by name, since it is the third string in the Register attribute on
		/// DetermineBlockCount. Renaming it without changing that string breaks callback
		/// registration for subclasses. Func&lt;IntPtr, IntPtr, IntPtr, long, int&gt; mirrors the
		/// JNI call: the env, this, the task handle, the long length and an int result.
		/// </summary>
		static Delegate GetDetermineBlockCount_Lcom_fennenor_okdownload_DownloadTask_JHandler ()
		{
			if (cb_determineBlockCount_Lcom_fennenor_okdownload_DownloadTask_J == null)
				cb_determineBlockCount_Lcom_fennenor_okdownload_DownloadTask_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, long, int>) n_DetermineBlockCount_Lcom_fennenor_okdownload_DownloadTask_J);
			return cb_determineBlockCount_Lcom_fennenor_okdownload_DownloadTask_J;
		}

		/// <summary>
		/// Runs when Java calls determineBlockCount on an object whose class is a managed subclass.
		/// The handles are borrowed from the JNI frame, which is why DoNotTransfer is used.
		/// Resolving native__this yields the registered managed peer, so the virtual call below
		/// reaches the override.
		/// </summary>
		static int n_DetermineBlockCount_Lcom_fennenor_okdownload_DownloadTask_J (IntPtr jnienv, IntPtr native__this, IntPtr native_task, long totalLength)
		{
			global::Fennenor.OkDownloadLib.Core.Download.DownloadStrategy __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Download.DownloadStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.DetermineBlockCount (task, totalLength);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback for determineFilename. It is filled lazily by the handler below.
		/// </summary>
		static Delegate cb_determineFilename_Ljava_lang_String_Lcom_fennenor_okdownload_DownloadTask_;
#pragma warning disable 0169
		/// <summary>
		/// Its delegate returns IntPtr because a Java String comes back to Java as a reference, not
		/// as a .NET string.
		/// </summary>
		static Delegate GetDetermineFilename_Ljava_lang_String_Lcom_fennenor_okdownload_DownloadTask_Handler ()
		{
			if (cb_determineFilename_Ljava_lang_String_Lcom_fennenor_okdownload_DownloadTask_ == null)
				cb_determineFilename_Ljava_lang_String_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_DetermineFilename_Ljava_lang_String_Lcom_fennenor_okdownload_DownloadTask_);
			return cb_determineFilename_Ljava_lang_String_Lcom_fennenor_okdownload_DownloadTask_;
		}

		/// <summary>
		/// Turns the incoming Java string into a .NET string, lets the override choose a name, and
		/// hands back a new Java string. The JNI caller then owns that local reference. A null
		/// result becomes a zero handle, which Java sees as null.
		/// </summary>
		static IntPtr n_DetermineFilename_Ljava_lang_String_Lcom_fennenor_okdownload_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_responseFileName, IntPtr native_task)
		{
			global::Fennenor.OkDownloadLib.Core.Download.DownloadStrategy __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Download.DownloadStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the text without releasing the caller's reference. A zero handle yields null.
			string responseFileName = Android.Runtime.JNIEnv.GetString (native_responseFileName, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			string __ret = __this.DetermineFilename (responseFileName, task);
			return Android.Runtime.JNIEnv.NewString (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback for getPreconditionFailedCause. In its JNI signature, "IZ" reads as the
		/// int responseCode followed by the boolean isAlreadyProceed.
		/// </summary>
		static Delegate cb_getPreconditionFailedCause_IZLcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Func&lt;IntPtr, IntPtr, int, bool, IntPtr, IntPtr, IntPtr&gt; follows the parameter
		/// order: env, this, code, flag, the info handle, the etag handle, and an object result.
		/// </summary>
		static Delegate GetGetPreconditionFailedCause_IZLcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Ljava_lang_String_Handler ()
		{
			if (cb_getPreconditionFailedCause_IZLcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Ljava_lang_String_ == null)
				cb_getPreconditionFailedCause_IZLcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool, IntPtr, IntPtr, IntPtr>) n_GetPreconditionFailedCause_IZLcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Ljava_lang_String_);
			return cb_getPreconditionFailedCause_IZLcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Ljava_lang_String_;
		}

		/// <summary>
		/// Unwraps the info object and the etag string, asks the managed implementation for a cause
		/// object, and returns it to Java.
		/// </summary>
		static IntPtr n_GetPreconditionFailedCause_IZLcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, int responseCode, bool isAlreadyProceed, IntPtr native_info, IntPtr native_responseEtag)
		{
			global::Fennenor.OkDownloadLib.Core.Download.DownloadStrategy __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Download.DownloadStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo info = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo> (native_info, JniHandleOwnership.DoNotTransfer);
			string responseEtag = Android.Runtime.JNIEnv.GetString (native_responseEtag, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.Core.Cause.ResumeFailedCause __ret = __this.GetPreconditionFailedCause (responseCode, isAlreadyProceed, info, responseEtag);
			// Returns a new local reference to the Java object behind the result, or zero for
			// null. The Java caller expects a reference it can release.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback for inspectAnotherSameInfo. The signature ends in "J)Z": a long
		/// instanceLength goes in and a boolean comes out.
		/// </summary>
		static Delegate cb_inspectAnotherSameInfo_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_J;
#pragma warning disable 0169
		/// <summary>
		/// The delegate takes two object handles and a long and returns a bool, matching that
		/// signature.
		/// </summary>
		static Delegate GetInspectAnotherSameInfo_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_JHandler ()
		{
			if (cb_inspectAnotherSameInfo_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_J == null)
				cb_inspectAnotherSameInfo_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, long, bool>) n_InspectAnotherSameInfo_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_J);
			return cb_inspectAnotherSameInfo_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_J;
		}

		/// <summary>
		/// The long and the bool cross JNI as plain values. Only the task and info handles need
		/// unwrapping, and both are borrowed, so nothing is released here.
		/// </summary>
		static bool n_InspectAnotherSameInfo_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_J (IntPtr jnienv, IntPtr native__this, IntPtr native_task, IntPtr native_info, long instanceLength)
		{
			global::Fennenor.OkDownloadLib.Core.Download.DownloadStrategy __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Download.DownloadStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo info = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo> (native_info, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.InspectAnotherSameInfo (task, info, instanceLength);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback for inspectFilenameFromResume, whose Java method returns void. An Action
		/// delegate is used here instead of a Func.
		/// </summary>
		static Delegate cb_inspectFilenameFromResume_Ljava_lang_String_Lcom_fennenor_okdownload_DownloadTask_;
#pragma warning disable 0169
		static Delegate GetInspectFilenameFromResume_Ljava_lang_String_Lcom_fennenor_okdownload_DownloadTask_Handler ()
		{
			if (cb_inspectFilenameFromResume_Ljava_lang_String_Lcom_fennenor_okdownload_DownloadTask_ == null)
				cb_inspectFilenameFromResume_Ljava_lang_String_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_InspectFilenameFromResume_Ljava_lang_String_Lcom_fennenor_okdownload_DownloadTask_);
			return cb_inspectFilenameFromResume_Ljava_lang_String_Lcom_fennenor_okdownload_DownloadTask_;
		}

		/// <summary>
		/// The stored filename arrives as a Java string and is copied into a .NET string before the
		/// override sees it. There is nothing to return.
		/// </summary>
		static void n_InspectFilenameFromResume_Ljava_lang_String_Lcom_fennenor_okdownload_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_filenameOnStore, IntPtr native_task)
		{
			global::Fennenor.OkDownloadLib.Core.Download.DownloadStrategy __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Download.DownloadStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string filenameOnStore = Android.Runtime.JNIEnv.GetString (native_filenameOnStore, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			__this.InspectFilenameFromResume (filenameOnStore, task);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback for inspectNetworkAvailable, which takes no arguments besides env and
		/// this.
		/// </summary>
		static Delegate cb_inspectNetworkAvailable;
#pragma warning disable 0169
		static Delegate GetInspectNetworkAvailableHandler ()
		{
			if (cb_inspectNetworkAvailable == null)
				cb_inspectNetworkAvailable = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_InspectNetworkAvailable);
			return cb_inspectNetworkAvailable;
		}

		/// <summary>
		/// Only the receiver needs resolving before the override is called.
		/// </summary>
		static void n_InspectNetworkAvailable (IntPtr jnienv, IntPtr native__this)
		{
			global::Fennenor.OkDownloadLib.Core.Download.DownloadStrategy __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Download.DownloadStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.InspectNetworkAvailable ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback for inspectNetworkOnWifi, which takes a single task argument.
		/// </summary>
		static Delegate cb_inspectNetworkOnWifi_Lcom_fennenor_okdownload_DownloadTask_;
#pragma warning disable 0169
		static Delegate GetInspectNetworkOnWifi_Lcom_fennenor_okdownload_DownloadTask_Handler ()
		{
			if (cb_inspectNetworkOnWifi_Lcom_fennenor_okdownload_DownloadTask_ == null)
				cb_inspectNetworkOnWifi_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_InspectNetworkOnWifi_Lcom_fennenor_okdownload_DownloadTask_);
			return cb_inspectNetworkOnWifi_Lcom_fennenor_okdownload_DownloadTask_;
		}

		/// <summary>
		/// Resolves the receiver and the task wrappers, then calls the managed implementation.
		/// </summary>
		static void n_InspectNetworkOnWifi_Lcom_fennenor_okdownload_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task)
		{
			global::Fennenor.OkDownloadLib.Core.Download.DownloadStrategy __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Download.DownloadStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			__this.InspectNetworkOnWifi (task);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback for isServerCanceled. Its signature "(IZ)Z" reads as an int and a
		/// boolean in and a boolean out.
		/// </summary>
		static Delegate cb_isServerCanceled_IZ;
#pragma warning disable 0169
		static Delegate GetIsServerCanceled_IZHandler ()
		{
			if (cb_isServerCanceled_IZ == null)
				cb_isServerCanceled_IZ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool, bool>) n_IsServerCanceled_IZ);
			return cb_isServerCanceled_IZ;
		}

		/// <summary>
		/// The response code and the flag pass through unchanged, and the bool result goes straight
		/// back to Java.
		/// </summary>
		static bool n_IsServerCanceled_IZ (IntPtr jnienv, IntPtr native__this, int responseCode, bool isAlreadyProceed)
		{
			global::Fennenor.OkDownloadLib.Core.Download.DownloadStrategy __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Download.DownloadStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsServerCanceled (responseCode, isAlreadyProceed);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback for isUseMultiBlock, with signature "(Z)Z": one boolean in and one
		/// boolean out.
		/// </summary>
		static Delegate cb_isUseMultiBlock_Z;
#pragma warning disable 0169
		static Delegate GetIsUseMultiBlock_ZHandler ()
		{
			if (cb_isUseMultiBlock_Z == null)
				cb_isUseMultiBlock_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, bool>) n_IsUseMultiBlock_Z);
			return cb_isUseMultiBlock_Z;
		}

		/// <summary>
		/// Forwards the accept-range flag to the managed implementation and returns its answer.
		/// </summary>
		static bool n_IsUseMultiBlock_Z (IntPtr jnienv, IntPtr native__this, bool isAcceptRange)
		{
			global::Fennenor.OkDownloadLib.Core.Download.DownloadStrategy __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Download.DownloadStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsUseMultiBlock (isAcceptRange);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback for resumeAvailableResponseCheck. The field keeps the Java method name,
		/// while the handler below carries the Invoke prefix of the C# method.
		/// </summary>
		static Delegate cb_resumeAvailableResponseCheck_Lcom_fennenor_okdownload_core_connection_DownloadConnection_Connected_ILcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
#pragma warning disable 0169
		/// <summary>
		/// This name must equal the handler string in the Register attribute on
		/// InvokeResumeAvailableResponseCheck; otherwise the callback cannot be found.
		/// </summary>
		static Delegate GetInvokeResumeAvailableResponseCheck_Lcom_fennenor_okdownload_core_connection_DownloadConnection_Connected_ILcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Handler ()
		{
			if (cb_resumeAvailableResponseCheck_Lcom_fennenor_okdownload_core_connection_DownloadConnection_Connected_ILcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ == null)
				cb_resumeAvailableResponseCheck_Lcom_fennenor_okdownload_core_connection_DownloadConnection_Connected_ILcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr, IntPtr>) n_InvokeResumeAvailableResponseCheck_Lcom_fennenor_okdownload_core_connection_DownloadConnection_Connected_ILcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_);
			return cb_resumeAvailableResponseCheck_Lcom_fennenor_okdownload_core_connection_DownloadConnection_Connected_ILcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
		}

		/// <summary>
		/// Unwraps the connection handle as the IDownloadConnectionConnected interface and the info
		/// handle, plus the int block index. It then returns the nested check object as a new local
		/// reference.
		/// </summary>
		static IntPtr n_InvokeResumeAvailableResponseCheck_Lcom_fennenor_okdownload_core_connection_DownloadConnection_Connected_ILcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_connected, int blockIndex, IntPtr native_info)
		{
			global::Fennenor.OkDownloadLib.Core.Download.DownloadStrategy __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Download.DownloadStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.Core.Connection.IDownloadConnectionConnected connected = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Connection.IDownloadConnectionConnected> (native_connected, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo info = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo> (native_info, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.Core.Download.DownloadStrategy.ResumeAvailableResponseCheck __ret = __this.InvokeResumeAvailableResponseCheck (connected, blockIndex, info);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback for reuseIdledSameInfoThresholdBytes, which has no parameters and
		/// returns a long.
		/// </summary>
		static Delegate cb_reuseIdledSameInfoThresholdBytes;
#pragma warning disable 0169
		static Delegate GetReuseIdledSameInfoThresholdBytesHandler ()
		{
			if (cb_reuseIdledSameInfoThresholdBytes == null)
				cb_reuseIdledSameInfoThresholdBytes = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_ReuseIdledSameInfoThresholdBytes);
			return cb_reuseIdledSameInfoThresholdBytes;
		}

		/// <summary>
		/// The long result crosses JNI unchanged.
		/// </summary>
		static long n_ReuseIdledSameInfoThresholdBytes (IntPtr jnienv, IntPtr native__this)
		{
			global::Fennenor.OkDownloadLib.Core.Download.DownloadStrategy __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Download.DownloadStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			long __ret = __this.ReuseIdledSameInfoThresholdBytes ();
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback for validFilenameFromResponse, a void method taking a string, a task and
		/// an info object.
		/// </summary>
		static Delegate cb_validFilenameFromResponse_Ljava_lang_String_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
#pragma warning disable 0169
		static Delegate GetValidFilenameFromResponse_Ljava_lang_String_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Handler ()
		{
			if (cb_validFilenameFromResponse_Ljava_lang_String_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ == null)
				cb_validFilenameFromResponse_Ljava_lang_String_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_ValidFilenameFromResponse_Ljava_lang_String_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_);
			return cb_validFilenameFromResponse_Ljava_lang_String_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
		}

		/// <summary>
		/// Converts the filename and unwraps the task and info handles before calling the managed
		/// implementation.
		/// </summary>
		static void n_ValidFilenameFromResponse_Ljava_lang_String_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_responseFileName, IntPtr native_task, IntPtr native_info)
		{
			global::Fennenor.OkDownloadLib.Core.Download.DownloadStrategy __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Download.DownloadStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string responseFileName = Android.Runtime.JNIEnv.GetString (native_responseFileName, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo info = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo> (native_info, JniHandleOwnership.DoNotTransfer);
			__this.ValidFilenameFromResponse (responseFileName, task, info);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback for validFilenameFromStore, which takes a task and returns a boolean.
		/// </summary>
		static Delegate cb_validFilenameFromStore_Lcom_fennenor_okdownload_DownloadTask_;
#pragma warning disable 0169
		static Delegate GetValidFilenameFromStore_Lcom_fennenor_okdownload_DownloadTask_Handler ()
		{
			if (cb_validFilenameFromStore_Lcom_fennenor_okdownload_DownloadTask_ == null)
				cb_validFilenameFromStore_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_ValidFilenameFromStore_Lcom_fennenor_okdownload_DownloadTask_);
			return cb_validFilenameFromStore_Lcom_fennenor_okdownload_DownloadTask_;
		}

		/// <summary>
		/// Resolves the task wrapper and returns the managed answer to Java.
		/// </summary>
		static bool n_ValidFilenameFromStore_Lcom_fennenor_okdownload_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task)
		{
			global::Fennenor.OkDownloadLib.Core.Download.DownloadStrategy __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Download.DownloadStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.ValidFilenameFromStore (task);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback for validInfoOnCompleted, which takes a task and a store.
		/// </summary>
		static Delegate cb_validInfoOnCompleted_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_DownloadStore_;
#pragma warning disable 0169
		static Delegate GetValidInfoOnCompleted_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_DownloadStore_Handler ()
		{
			if (cb_validInfoOnCompleted_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_DownloadStore_ == null)
				cb_validInfoOnCompleted_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_DownloadStore_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_ValidInfoOnCompleted_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_DownloadStore_);
			return cb_validInfoOnCompleted_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_DownloadStore_;
		}

		/// <summary>
		/// The store handle is resolved as the IDownloadStore interface, so the override receives
		/// an object implementing that interface.
		/// </summary>
		static void n_ValidInfoOnCompleted_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_DownloadStore_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, IntPtr native_store)
		{
			global::Fennenor.OkDownloadLib.Core.Download.DownloadStrategy __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Download.DownloadStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.Core.Breakpoint.IDownloadStore store = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.IDownloadStore> (native_store, JniHandleOwnership.DoNotTransfer);
			__this.ValidInfoOnCompleted (task, store);
		}
#pragma warning restore 0169

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadStrategy']/constructor[@name='DownloadStrategy' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe DownloadStrategy () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle is already set when Java created the object first and the runtime is now
			// building its managed peer. Creating a second Java object here would leave it
			// orphaned.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing the runtime type lets a managed subclass get an instance of its own Java
				// peer class rather than of the base class.
				JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				// Takes over the local reference as this wrapper's own reference and registers the
				// peer before the Java constructor runs. Managed overrides called during
				// construction can then find it.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction by running the Java constructor when StartCreateInstance
				// only allocated the object.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadStrategy']/method[@name='determineBlockCount' and count(parameter)=2 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='long']]"
		[Register ("determineBlockCount", "(Lcom/fennenor/okdownload/DownloadTask;J)I", "GetDetermineBlockCount_Lcom_fennenor_okdownload_DownloadTask_JHandler")]
		public virtual unsafe int DetermineBlockCount (global::Fennenor.OkDownloadLib.DownloadTask task, long totalLength)
		{
			// The key joins the Java name to its JNI signature. "(L...DownloadTask;J)I" reads as a
			// task object and a long in and an int out.
			const string __id = "determineBlockCount.(Lcom/fennenor/okdownload/DownloadTask;J)I";
			try {
				// The argument array lives on this method's stack only for the call. That is why
				// the method is unsafe.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null task becomes a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue (task == null ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
				__args [1] = new JniArgumentValue (totalLength);
				// Dispatches virtually when the object is exactly DownloadStrategy and
				// non-virtually otherwise. An override that calls base.DetermineBlockCount
				// therefore reaches the Java code instead of calling itself again.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadStrategy']/method[@name='determineFilename' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.fennenor.okdownload.DownloadTask']]"
		[Register ("determineFilename", "(Ljava/lang/String;Lcom/fennenor/okdownload/DownloadTask;)Ljava/lang/String;", "GetDetermineFilename_Ljava_lang_String_Lcom_fennenor_okdownload_DownloadTask_Handler")]
		protected virtual unsafe string DetermineFilename (string responseFileName, global::Fennenor.OkDownloadLib.DownloadTask task)
		{
			// Protected in C#, so only subclasses can call or override it. The key still names the
			// Java method determineFilename.
			const string __id = "determineFilename.(Ljava/lang/String;Lcom/fennenor/okdownload/DownloadTask;)Ljava/lang/String;";
			// Created before the try block so the finally always deletes the same handle. A null
			// filename gives a zero handle.
			IntPtr native_responseFileName = JNIEnv.NewString (responseFileName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_responseFileName);
				__args [1] = new JniArgumentValue (task == null ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef lets GetString release the returned local reference after
				// copying the text. Repeated calls from managed code therefore do not pile up
				// references in the JNI local table.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Released here rather than left for the JNI frame, because managed code may make
				// many such calls before control returns to Java.
				JNIEnv.DeleteLocalRef (native_responseFileName);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadStrategy']/method[@name='getPreconditionFailedCause' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='boolean'] and parameter[3][@type='com.fennenor.okdownload.core.breakpoint.BreakpointInfo'] and parameter[4][@type='java.lang.String']]"
		[Register ("getPreconditionFailedCause", "(IZLcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;Ljava/lang/String;)Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;", "GetGetPreconditionFailedCause_IZLcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Ljava_lang_String_Handler")]
		public virtual unsafe global::Fennenor.OkDownloadLib.Core.Cause.ResumeFailedCause GetPreconditionFailedCause (int responseCode, bool isAlreadyProceed, global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo info, string responseEtag)
		{
			// In this signature, "I" and "Z" are the response code and the flag, followed by an
			// info object and a String. The result is the Java cause object.
			const string __id = "getPreconditionFailedCause.(IZLcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;Ljava/lang/String;)Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;";
			// The etag string is converted to a Java string up front and released in the finally
			// block below.
			IntPtr native_responseEtag = JNIEnv.NewString (responseEtag);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (responseCode);
				__args [1] = new JniArgumentValue (isAlreadyProceed);
				// A null info object becomes a zero handle, which Java receives as null.
				__args [2] = new JniArgumentValue (info == null ? IntPtr.Zero : ((global::Java.Lang.Object) info).Handle);
				__args [3] = new JniArgumentValue (native_responseEtag);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned reference, reusing an existing managed peer if one is
				// registered. TransferLocalRef frees the local reference.
				return global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Cause.ResumeFailedCause> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_responseEtag);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadStrategy']/method[@name='inspectAnotherSameInfo' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='com.fennenor.okdownload.core.breakpoint.BreakpointInfo'] and parameter[3][@type='long']]"
		[Register ("inspectAnotherSameInfo", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;J)Z", "GetInspectAnotherSameInfo_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_JHandler")]
		public virtual unsafe bool InspectAnotherSameInfo (global::Fennenor.OkDownloadLib.DownloadTask task, global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo info, long instanceLength)
		{
			// The signature ends in "J)Z": after the task and info objects comes a long
			// instanceLength, and a boolean is returned.
			const string __id = "inspectAnotherSameInfo.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;J)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (task == null ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
				__args [1] = new JniArgumentValue (info == null ? IntPtr.Zero : ((global::Java.Lang.Object) info).Handle);
				// The long length is passed by value. Only the two object arguments can be null.
				__args [2] = new JniArgumentValue (instanceLength);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadStrategy']/method[@name='inspectFilenameFromResume' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.fennenor.okdownload.DownloadTask']]"
		[Register ("inspectFilenameFromResume", "(Ljava/lang/String;Lcom/fennenor/okdownload/DownloadTask;)V", "GetInspectFilenameFromResume_Ljava_lang_String_Lcom_fennenor_okdownload_DownloadTask_Handler")]
		public virtual unsafe void InspectFilenameFromResume (string filenameOnStore, global::Fennenor.OkDownloadLib.DownloadTask task)
		{
			// A void Java method, so there is no result to convert. Only the temporary string
			// reference needs releasing.
			const string __id = "inspectFilenameFromResume.(Ljava/lang/String;Lcom/fennenor/okdownload/DownloadTask;)V";
			IntPtr native_filenameOnStore = JNIEnv.NewString (filenameOnStore);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_filenameOnStore);
				__args [1] = new JniArgumentValue (task == null ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Releases the Java string created for filenameOnStore, even when the Java call
				// throws.
				JNIEnv.DeleteLocalRef (native_filenameOnStore);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadStrategy']/method[@name='inspectNetworkAvailable' and count(parameter)=0]"
		[Register ("inspectNetworkAvailable", "()V", "GetInspectNetworkAvailableHandler")]
		public virtual unsafe void InspectNetworkAvailable ()
		{
			// The signature "()V" means no arguments and no result.
			const string __id = "inspectNetworkAvailable.()V";
			try {
				// A null argument pointer is passed because the Java method takes no parameters.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadStrategy']/method[@name='inspectNetworkOnWifi' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.DownloadTask']]"
		[Register ("inspectNetworkOnWifi", "(Lcom/fennenor/okdownload/DownloadTask;)V", "GetInspectNetworkOnWifi_Lcom_fennenor_okdownload_DownloadTask_Handler")]
		public virtual unsafe void InspectNetworkOnWifi (global::Fennenor.OkDownloadLib.DownloadTask task)
		{
			// Takes a single task object. A null task reaches Java as null.
			const string __id = "inspectNetworkOnWifi.(Lcom/fennenor/okdownload/DownloadTask;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (task == null ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadStrategy']/method[@name='isServerCanceled' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='boolean']]"
		[Register ("isServerCanceled", "(IZ)Z", "GetIsServerCanceled_IZHandler")]
		public virtual unsafe bool IsServerCanceled (int responseCode, bool isAlreadyProceed)
		{
			// In "(IZ)Z", the int and the boolean map directly onto responseCode and
			// isAlreadyProceed.
			const string __id = "isServerCanceled.(IZ)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (responseCode);
				__args [1] = new JniArgumentValue (isAlreadyProceed);
				// Dispatches like the other wrappers: non-virtually for managed subclasses, so
				// that base calls from an override reach Java.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadStrategy']/method[@name='isUseMultiBlock' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("isUseMultiBlock", "(Z)Z", "GetIsUseMultiBlock_ZHandler")]
		public virtual unsafe bool IsUseMultiBlock (bool isAcceptRange)
		{
			// In "(Z)Z", the one boolean goes in and a boolean comes out.
			const string __id = "isUseMultiBlock.(Z)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (isAcceptRange);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadStrategy']/method[@name='resumeAvailableResponseCheck' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.core.connection.DownloadConnection.Connected'] and parameter[2][@type='int'] and parameter[3][@type='com.fennenor.okdownload.core.breakpoint.BreakpointInfo']]"
		[Register ("resumeAvailableResponseCheck", "(Lcom/fennenor/okdownload/core/connection/DownloadConnection$Connected;ILcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)Lcom/fennenor/okdownload/core/download/DownloadStrategy$ResumeAvailableResponseCheck;", "GetInvokeResumeAvailableResponseCheck_Lcom_fennenor_okdownload_core_connection_DownloadConnection_Connected_ILcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Handler")]
		public virtual unsafe global::Fennenor.OkDownloadLib.Core.Download.DownloadStrategy.ResumeAvailableResponseCheck InvokeResumeAvailableResponseCheck (global::Fennenor.OkDownloadLib.Core.Connection.IDownloadConnectionConnected connected, int blockIndex, global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo info)
		{
			// The C# method carries an Invoke prefix because C# forbids a member with the same
			// name as the nested ResumeAvailableResponseCheck class. The key keeps the Java name
			// resumeAvailableResponseCheck.
			const string __id = "resumeAvailableResponseCheck.(Lcom/fennenor/okdownload/core/connection/DownloadConnection$Connected;ILcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)Lcom/fennenor/okdownload/core/download/DownloadStrategy$ResumeAvailableResponseCheck;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// The connection is passed through its Java.Lang.Object handle. Null becomes a
				// zero handle.
				__args [0] = new JniArgumentValue (connected == null ? IntPtr.Zero : ((global::Java.Lang.Object) connected).Handle);
				__args [1] = new JniArgumentValue (blockIndex);
				__args [2] = new JniArgumentValue (info == null ? IntPtr.Zero : ((global::Java.Lang.Object) info).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned check object as the nested type, or returns null for a null
				// reference, and frees the local reference.
				return global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Download.DownloadStrategy.ResumeAvailableResponseCheck> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadStrategy']/method[@name='reuseIdledSameInfoThresholdBytes' and count(parameter)=0]"
		[Register ("reuseIdledSameInfoThresholdBytes", "()J", "GetReuseIdledSameInfoThresholdBytesHandler")]
		public virtual unsafe long ReuseIdledSameInfoThresholdBytes ()
		{
			// The signature "()J" means no arguments and a long result.
			const string __id = "reuseIdledSameInfoThresholdBytes.()J";
			try {
				// The long is returned as is, with no conversion.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadStrategy']/method[@name='validFilenameFromResponse' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.fennenor.okdownload.DownloadTask'] and parameter[3][@type='com.fennenor.okdownload.core.breakpoint.BreakpointInfo']]"
		[Register ("validFilenameFromResponse", "(Ljava/lang/String;Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)V", "GetValidFilenameFromResponse_Ljava_lang_String_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Handler")]
		public virtual unsafe void ValidFilenameFromResponse (string responseFileName, global::Fennenor.OkDownloadLib.DownloadTask task, global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo info)
		{
			// A void Java method taking the response filename, a task and an info object.
			const string __id = "validFilenameFromResponse.(Ljava/lang/String;Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)V";
			// The temporary Java string for the filename is released in the finally block below.
			IntPtr native_responseFileName = JNIEnv.NewString (responseFileName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_responseFileName);
				__args [1] = new JniArgumentValue (task == null ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
				__args [2] = new JniArgumentValue (info == null ? IntPtr.Zero : ((global::Java.Lang.Object) info).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_responseFileName);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadStrategy']/method[@name='validFilenameFromStore' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.DownloadTask']]"
		[Register ("validFilenameFromStore", "(Lcom/fennenor/okdownload/DownloadTask;)Z", "GetValidFilenameFromStore_Lcom_fennenor_okdownload_DownloadTask_Handler")]
		public virtual unsafe bool ValidFilenameFromStore (global::Fennenor.OkDownloadLib.DownloadTask task)
		{
			// The signature "(L...DownloadTask;)Z" means one task object in and a boolean out.
			const string __id = "validFilenameFromStore.(Lcom/fennenor/okdownload/DownloadTask;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (task == null ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadStrategy']/method[@name='validInfoOnCompleted' and count(parameter)=2 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='com.fennenor.okdownload.core.breakpoint.DownloadStore']]"
		[Register ("validInfoOnCompleted", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/DownloadStore;)V", "GetValidInfoOnCompleted_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_DownloadStore_Handler")]
		public virtual unsafe void ValidInfoOnCompleted (global::Fennenor.OkDownloadLib.DownloadTask task, global::Fennenor.OkDownloadLib.Core.Breakpoint.IDownloadStore store)
		{
			// A void Java method taking a task and a store. The store is typed as an interface on
			// the managed side.
			const string __id = "validInfoOnCompleted.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/DownloadStore;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (task == null ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
				// The interface is cast to Java.Lang.Object to reach its handle. A null store
				// becomes a zero handle.
				__args [1] = new JniArgumentValue (store == null ? IntPtr.Zero : ((global::Java.Lang.Object) store).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

	}
}
