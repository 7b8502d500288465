/*
 * Exposes a Java download-strategy class and two of its nested Java classes to .NET as peer types,
 * so managed code can call the Java methods and managed subclasses can override them. A call from
 * .NET goes through a virtual method that packs its arguments into JNI values and invokes the Java
 * method by a "name.signature" key looked up in the static _members table. A call from Java into
 * an override enters through a static n_ callback, which a cached, lazily built delegate exposes
 * under the handler name given in the member's Register attribute. String arguments get temporary
 * local references that are deleted after the call, and managed peers passed by handle are kept
 * alive until it returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fennenor.Okdownload.Core.Download {
	
	/// <java-name>
	/// com/fennenor/okdownload/core/download/DownloadStrategy
	/// </java-name>
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/download/DownloadStrategy", DoNotGenerateAcw=true)]
	public class DownloadStrategy : global::Java.Lang.Object {

		/// <summary>
		/// Gives the raw jclass handle for the Java class that _members was built with.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points the runtime at this type's own member table, so method and constructor lookups on
		/// this instance resolve against the Java class it wraps and not against a base type's
		/// table.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType let the runtime tell an instance of this exact binding
		/// type from a managed subclass. With a subclass, a .NET call targets this class's Java
		/// implementation directly, so an override that calls base does not loop back into itself
		/// through Java.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports the managed type that _members binds to the Java class, which is this type
		/// itself.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, for example one that crosses into .NET without
		/// a managed peer yet. The transfer argument says whether this peer takes over the given
		/// reference or only borrows it.
		/// </summary>
		protected DownloadStrategy (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Creates a new Java object through its no-argument constructor. The base call starts with
		/// no handle, and the steps below supply one.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe DownloadStrategy () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already present when Java created the object and the runtime built this
			// managed peer for it, so the early return keeps a second Java object from being made.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// The runtime type is passed so that a managed subclass gets an instance of its own
			// Java counterpart class and not a plain instance of the base Java class. The "()V"
			// signature selects the no-argument constructor.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			// SetHandle must come between the two steps: it takes over the local reference and
			// registers this peer, so any Java callbacks made during construction find this
			// object.
			SetHandle (__o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			// Completes construction of the allocated Java object with the same constructor
			// signature and argument block.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Cached delegate for the Java-to-.NET path of determineBlockCount. It stays null until
		/// the runtime first asks for the handler.
		/// </summary>
		static Delegate cb_determineBlockCount_Lcom_fennenor_okdownload_DownloadTask_J;
#pragma warning disable 0169
		/// <summary>
		/// Reached by the name written in DetermineBlockCount's Register attribute when a managed
		/// subclass registers its native methods, not by any C# call.
		/// JNINativeWrapper.CreateDelegate wraps the callback so a managed exception is not left to
		/// unwind through Java frames.
		/// </summary>
		static Delegate GetDetermineBlockCount_Lcom_fennenor_okdownload_DownloadTask_JHandler ()
		{
			if (cb_determineBlockCount_Lcom_fennenor_okdownload_DownloadTask_J == null)
				cb_determineBlockCount_Lcom_fennenor_okdownload_DownloadTask_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLJ_I) n_DetermineBlockCount_Lcom_fennenor_okdownload_DownloadTask_J);
			return cb_determineBlockCount_Lcom_fennenor_okdownload_DownloadTask_J;
		}

		/// <summary>
		/// Runs when Java calls determineBlockCount on an object whose peer overrides
		/// DetermineBlockCount. The receiver and the task arrive as references owned by the calling
		/// Java frame, hence DoNotTransfer. The long needs no conversion.
		/// </summary>
		static int n_DetermineBlockCount_Lcom_fennenor_okdownload_DownloadTask_J (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1)
		{
			global::Com.Fennenor.Okdownload.Core.Download.DownloadStrategy __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadStrategy> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Virtual dispatch here reaches the override. An override that calls base goes back
			// through InvokeVirtualInt32Method to the Java implementation.
			return __this.DetermineBlockCount (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadStrategy']/method[@name='determineBlockCount' and count(parameter)=2 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='long']]"
		[global::Android.Runtime.Register ("determineBlockCount", "(Lcom/fennenor/okdownload/DownloadTask;J)I", "GetDetermineBlockCount_Lcom_fennenor_okdownload_DownloadTask_JHandler")]
		public virtual unsafe int DetermineBlockCount (global::Com.Fennenor.Okdownload.DownloadTask p0, long p1)
		{
			// Calls the Java determineBlockCount and returns its int. The key joins the Java name
			// with its JNI signature: "(L…DownloadTask;J)I" reads as a DownloadTask and a long in,
			// then an int out. _members uses the key to find the method ID and cache it.
			const string __id = "determineBlockCount.(Lcom/fennenor/okdownload/DownloadTask;J)I";
			try {
				// The argument block lives on this stack frame only for the call. Its slots must
				// follow the Java parameter order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null task is sent as a zero handle, which Java sees as null. Otherwise the
				// peer's existing handle is passed without creating a new reference.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				// Keeps the task's managed peer reachable until the Java call has returned.
				// Without it, the collector could finalize the peer and release its handle while
				// Java is still using it.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for determineFilename, filled on first request.
		/// </summary>
		static Delegate cb_determineFilename_Ljava_lang_String_Lcom_fennenor_okdownload_DownloadTask_;
#pragma warning disable 0169
		/// <summary>
		/// Handler named by DetermineFilename's Register attribute. The delegate type
		/// _JniMarshal_PPLL_L means two object references in and an object out: here a string and a
		/// task in, a string out.
		/// </summary>
		static Delegate GetDetermineFilename_Ljava_lang_String_Lcom_fennenor_okdownload_DownloadTask_Handler ()
		{
			if (cb_determineFilename_Ljava_lang_String_Lcom_fennenor_okdownload_DownloadTask_ == null)
				cb_determineFilename_Ljava_lang_String_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_DetermineFilename_Ljava_lang_String_Lcom_fennenor_okdownload_DownloadTask_);
			return cb_determineFilename_Ljava_lang_String_Lcom_fennenor_okdownload_DownloadTask_;
		}

		/// <summary>
		/// The Java string arrives as a reference. GetString copies its text into a .NET string,
		/// and DoNotTransfer leaves the reference for Java to free.
		/// </summary>
		static IntPtr n_DetermineFilename_Ljava_lang_String_Lcom_fennenor_okdownload_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Fennenor.Okdownload.Core.Download.DownloadStrategy __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadStrategy> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.DownloadTask p1 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string __ret = __this.DetermineFilename (p0, p1);
			// The override's string goes back as a new Java string reference, which Java takes
			// over on return.
			return global::Android.Runtime.JNIEnv.NewString (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadStrategy']/method[@name='determineFilename' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.fennenor.okdownload.DownloadTask']]"
		[global::Android.Runtime.Register ("determineFilename", "(Ljava/lang/String;Lcom/fennenor/okdownload/DownloadTask;)Ljava/lang/String;", "GetDetermineFilename_Ljava_lang_String_Lcom_fennenor_okdownload_DownloadTask_Handler")]
		protected virtual unsafe string DetermineFilename (string p0, global::Com.Fennenor.Okdownload.DownloadTask p1)
		{
			// DetermineFilename is protected, so from .NET only subclasses call it. The string
			// argument needs its own JNI reference, which is made before the try so the finally
			// block can always release it.
			const string __id = "determineFilename.(Ljava/lang/String;Lcom/fennenor/okdownload/DownloadTask;)Ljava/lang/String;";
			var native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef lets GetString release the returned reference after copying the
				// text, so repeated calls do not pile up local references.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deletes the argument string's local reference whether or not the Java call
				// threw. JNI limits how many local references one native frame may hold.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Cached delegate for getPreconditionFailedCause.
		/// </summary>
		static Delegate cb_getPreconditionFailedCause_IZLcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetPreconditionFailedCause_IZLcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Ljava_lang_String_Handler ()
		{
			// _JniMarshal_PPIZLL_L means an int, a boolean and two object references in, with an
			// object out.
			if (cb_getPreconditionFailedCause_IZLcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Ljava_lang_String_ == null)
				cb_getPreconditionFailedCause_IZLcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIZLL_L) n_GetPreconditionFailedCause_IZLcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Ljava_lang_String_);
			return cb_getPreconditionFailedCause_IZLcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Ljava_lang_String_;
		}

		/// <summary>
		/// The int and boolean arrive already as .NET values. Only the info object and the string
		/// need resolving before the override runs.
		/// </summary>
		static IntPtr n_GetPreconditionFailedCause_IZLcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, bool p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Fennenor.Okdownload.Core.Download.DownloadStrategy __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadStrategy> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p2 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo> (native_p2, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string p3 = global::Android.Runtime.JNIEnv.GetString (native_p3, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.Core.Cause.ResumeFailedCause __ret = __this.GetPreconditionFailedCause (p0, p1, p2, p3);
			// ToLocalJniHandle gives Java a fresh local reference to the result's Java object,
			// separate from the managed peer's own reference.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadStrategy']/method[@name='getPreconditionFailedCause' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='boolean'] and parameter[3][@type='com.fennenor.okdownload.core.breakpoint.BreakpointInfo'] and parameter[4][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getPreconditionFailedCause", "(IZLcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;Ljava/lang/String;)Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;", "GetGetPreconditionFailedCause_IZLcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Fennenor.Okdownload.Core.Cause.ResumeFailedCause GetPreconditionFailedCause (int p0, bool p1, global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p2, string p3)
		{
			const string __id = "getPreconditionFailedCause.(IZLcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;Ljava/lang/String;)Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;";
			var native_p3 = global::Android.Runtime.JNIEnv.NewString (p3);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// The int and boolean are copied into their slots by value, so they need no
				// cleanup afterwards.
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new JniArgumentValue (native_p3);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// GetObject reuses the peer already registered for the returned Java object if
				// there is one, and otherwise wraps the object. TransferLocalRef releases the
				// returned local reference afterwards.
				return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Cause.ResumeFailedCause> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
				
				// Only the info object needs keeping alive: the string's reference was freed just
				// above, and the primitives were copied.
				global::System.GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// Cached delegate for inspectAnotherSameInfo.
		/// </summary>
		static Delegate cb_inspectAnotherSameInfo_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_J;
#pragma warning disable 0169
		static Delegate GetInspectAnotherSameInfo_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_JHandler ()
		{
			// _JniMarshal_PPLLJ_Z means two object references and a long in, with a boolean out.
			if (cb_inspectAnotherSameInfo_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_J == null)
				cb_inspectAnotherSameInfo_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLJ_Z) n_InspectAnotherSameInfo_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_J);
			return cb_inspectAnotherSameInfo_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_J;
		}

		/// <summary>
		/// Resolves peers for the task and the info, then hands the long through unchanged to the
		/// possibly overridden method.
		/// </summary>
		static bool n_InspectAnotherSameInfo_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_J (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, long p2)
		{
			global::Com.Fennenor.Okdownload.Core.Download.DownloadStrategy __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadStrategy> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p1 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.InspectAnotherSameInfo (p0, p1, p2);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadStrategy']/method[@name='inspectAnotherSameInfo' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='com.fennenor.okdownload.core.breakpoint.BreakpointInfo'] and parameter[3][@type='long']]"
		[global::Android.Runtime.Register ("inspectAnotherSameInfo", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;J)Z", "GetInspectAnotherSameInfo_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_JHandler")]
		public virtual unsafe bool InspectAnotherSameInfo (global::Com.Fennenor.Okdownload.DownloadTask p0, global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p1, long p2)
		{
			// The trailing Z in the signature is why InvokeVirtualBooleanMethod is used below.
			const string __id = "inspectAnotherSameInfo.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;J)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// Each object slot is null-checked on its own, so either argument may be null on
				// the .NET side and arrives in Java as null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Both peers are kept alive, because both of their handles were passed without new
				// references.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Cached delegate for inspectFilenameFromResume.
		/// </summary>
		static Delegate cb_inspectFilenameFromResume_Ljava_lang_String_Lcom_fennenor_okdownload_DownloadTask_;
#pragma warning disable 0169
		static Delegate GetInspectFilenameFromResume_Ljava_lang_String_Lcom_fennenor_okdownload_DownloadTask_Handler ()
		{
			// _JniMarshal_PPLL_V means two object references in and nothing returned, since the
			// Java signature ends in V.
			if (cb_inspectFilenameFromResume_Ljava_lang_String_Lcom_fennenor_okdownload_DownloadTask_ == null)
				cb_inspectFilenameFromResume_Ljava_lang_String_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_InspectFilenameFromResume_Ljava_lang_String_Lcom_fennenor_okdownload_DownloadTask_);
			return cb_inspectFilenameFromResume_Ljava_lang_String_Lcom_fennenor_okdownload_DownloadTask_;
		}

		/// <summary>
		/// Converts the string and resolves the task, then runs the override. Nothing goes back to
		/// Java.
		/// </summary>
		static void n_InspectFilenameFromResume_Ljava_lang_String_Lcom_fennenor_okdownload_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Fennenor.Okdownload.Core.Download.DownloadStrategy __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadStrategy> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.DownloadTask p1 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.InspectFilenameFromResume (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadStrategy']/method[@name='inspectFilenameFromResume' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.fennenor.okdownload.DownloadTask']]"
		[global::Android.Runtime.Register ("inspectFilenameFromResume", "(Ljava/lang/String;Lcom/fennenor/okdownload/DownloadTask;)V", "GetInspectFilenameFromResume_Ljava_lang_String_Lcom_fennenor_okdownload_DownloadTask_Handler")]
		public virtual unsafe void InspectFilenameFromResume (string p0, global::Com.Fennenor.Okdownload.DownloadTask p1)
		{
			// Handles the string the same way as DetermineFilename, but calls
			// InvokeVirtualVoidMethod because nothing is returned.
			const string __id = "inspectFilenameFromResume.(Ljava/lang/String;Lcom/fennenor/okdownload/DownloadTask;)V";
			var native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Cached delegate for inspectNetworkAvailable.
		/// </summary>
		static Delegate cb_inspectNetworkAvailable;
#pragma warning disable 0169
		static Delegate GetInspectNetworkAvailableHandler ()
		{
			// _JniMarshal_PP_V carries only the JNIEnv and receiver pointers, with no arguments
			// and no result.
			if (cb_inspectNetworkAvailable == null)
				cb_inspectNetworkAvailable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_InspectNetworkAvailable);
			return cb_inspectNetworkAvailable;
		}

		/// <summary>
		/// Only the receiver needs resolving before the override runs.
		/// </summary>
		static void n_InspectNetworkAvailable (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Fennenor.Okdownload.Core.Download.DownloadStrategy __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadStrategy> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.InspectNetworkAvailable ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadStrategy']/method[@name='inspectNetworkAvailable' and count(parameter)=0]"
		[global::Android.Runtime.Register ("inspectNetworkAvailable", "()V", "GetInspectNetworkAvailableHandler")]
		public virtual unsafe void InspectNetworkAvailable ()
		{
			// With no arguments, null is passed in place of an argument block, and the finally
			// block has nothing to release.
			const string __id = "inspectNetworkAvailable.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for inspectNetworkOnWifi.
		/// </summary>
		static Delegate cb_inspectNetworkOnWifi_Lcom_fennenor_okdownload_DownloadTask_;
#pragma warning disable 0169
		static Delegate GetInspectNetworkOnWifi_Lcom_fennenor_okdownload_DownloadTask_Handler ()
		{
			// _JniMarshal_PPL_V means a single object reference in and no result.
			if (cb_inspectNetworkOnWifi_Lcom_fennenor_okdownload_DownloadTask_ == null)
				cb_inspectNetworkOnWifi_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_InspectNetworkOnWifi_Lcom_fennenor_okdownload_DownloadTask_);
			return cb_inspectNetworkOnWifi_Lcom_fennenor_okdownload_DownloadTask_;
		}

		/// <summary>
		/// Resolves the task peer and calls the possibly overridden method. Nothing is returned to
		/// Java.
		/// </summary>
		static void n_InspectNetworkOnWifi_Lcom_fennenor_okdownload_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Fennenor.Okdownload.Core.Download.DownloadStrategy __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadStrategy> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.InspectNetworkOnWifi (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadStrategy']/method[@name='inspectNetworkOnWifi' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.DownloadTask']]"
		[global::Android.Runtime.Register ("inspectNetworkOnWifi", "(Lcom/fennenor/okdownload/DownloadTask;)V", "GetInspectNetworkOnWifi_Lcom_fennenor_okdownload_DownloadTask_Handler")]
		public virtual unsafe void InspectNetworkOnWifi (global::Com.Fennenor.Okdownload.DownloadTask p0)
		{
			// A single-argument call: the task's handle is the only value that must stay valid,
			// hence the one KeepAlive.
			const string __id = "inspectNetworkOnWifi.(Lcom/fennenor/okdownload/DownloadTask;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for isServerCanceled.
		/// </summary>
		static Delegate cb_isServerCanceled_IZ;
#pragma warning disable 0169
		static Delegate GetIsServerCanceled_IZHandler ()
		{
			// _JniMarshal_PPIZ_Z means an int and a boolean in and a boolean out, with no
			// references involved.
			if (cb_isServerCanceled_IZ == null)
				cb_isServerCanceled_IZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIZ_Z) n_IsServerCanceled_IZ);
			return cb_isServerCanceled_IZ;
		}

		/// <summary>
		/// Both arguments are primitives, so the receiver is the only object to resolve.
		/// </summary>
		static bool n_IsServerCanceled_IZ (IntPtr jnienv, IntPtr native__this, int p0, bool p1)
		{
			global::Com.Fennenor.Okdownload.Core.Download.DownloadStrategy __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadStrategy> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsServerCanceled (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadStrategy']/method[@name='isServerCanceled' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='boolean']]"
		[global::Android.Runtime.Register ("isServerCanceled", "(IZ)Z", "GetIsServerCanceled_IZHandler")]
		public virtual unsafe bool IsServerCanceled (int p0, bool p1)
		{
			// "(IZ)Z" reads as an int and a boolean in and a boolean out. Every value is
			// primitive, so nothing is created that must later be freed or kept alive.
			const string __id = "isServerCanceled.(IZ)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for isUseMultiBlock.
		/// </summary>
		static Delegate cb_isUseMultiBlock_Z;
#pragma warning disable 0169
		static Delegate GetIsUseMultiBlock_ZHandler ()
		{
			// _JniMarshal_PPZ_Z means one boolean in and one boolean out.
			if (cb_isUseMultiBlock_Z == null)
				cb_isUseMultiBlock_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_Z) n_IsUseMultiBlock_Z);
			return cb_isUseMultiBlock_Z;
		}

		static bool n_IsUseMultiBlock_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Fennenor.Okdownload.Core.Download.DownloadStrategy __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadStrategy> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsUseMultiBlock (p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadStrategy']/method[@name='isUseMultiBlock' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("isUseMultiBlock", "(Z)Z", "GetIsUseMultiBlock_ZHandler")]
		public virtual unsafe bool IsUseMultiBlock (bool p0)
		{
			// With signature "(Z)Z", the boolean passes in and the boolean result passes back
			// without any conversion step.
			const string __id = "isUseMultiBlock.(Z)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// The field keeps the Java method's name, while the handler and callback carry an Invoke
		/// prefix to match the renamed C# method.
		/// </summary>
		static Delegate cb_resumeAvailableResponseCheck_Lcom_fennenor_okdownload_core_connection_DownloadConnection_Connected_ILcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
#pragma warning disable 0169
		/// <summary>
		/// This handler name is the one InvokeResumeAvailableResponseCheck's Register attribute
		/// points to, so the two names must change together.
		/// </summary>
		static Delegate GetInvokeResumeAvailableResponseCheck_Lcom_fennenor_okdownload_core_connection_DownloadConnection_Connected_ILcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Handler ()
		{
			// _JniMarshal_PPLIL_L means an object, an int and an object in, with an object out.
			if (cb_resumeAvailableResponseCheck_Lcom_fennenor_okdownload_core_connection_DownloadConnection_Connected_ILcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ == null)
				cb_resumeAvailableResponseCheck_Lcom_fennenor_okdownload_core_connection_DownloadConnection_Connected_ILcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIL_L) n_InvokeResumeAvailableResponseCheck_Lcom_fennenor_okdownload_core_connection_DownloadConnection_Connected_ILcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_);
			return cb_resumeAvailableResponseCheck_Lcom_fennenor_okdownload_core_connection_DownloadConnection_Connected_ILcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
		}

		/// <summary>
		/// The connection argument is asked for as the IDownloadConnectionConnected interface, so
		/// GetObject yields a peer of that interface for the Java DownloadConnection$Connected
		/// object.
		/// </summary>
		static IntPtr n_InvokeResumeAvailableResponseCheck_Lcom_fennenor_okdownload_core_connection_DownloadConnection_Connected_ILcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
		{
			global::Com.Fennenor.Okdownload.Core.Download.DownloadStrategy __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadStrategy> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.Core.Connection.IDownloadConnectionConnected p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Connection.IDownloadConnectionConnected> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p2 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo> (native_p2, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.Core.Download.DownloadStrategy.ResumeAvailableResponseCheck __ret = __this.InvokeResumeAvailableResponseCheck (p0, p1, p2);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadStrategy']/method[@name='resumeAvailableResponseCheck' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.core.connection.DownloadConnection.Connected'] and parameter[2][@type='int'] and parameter[3][@type='com.fennenor.okdownload.core.breakpoint.BreakpointInfo']]"
		[global::Android.Runtime.Register ("resumeAvailableResponseCheck", "(Lcom/fennenor/okdownload/core/connection/DownloadConnection$Connected;ILcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)Lcom/fennenor/okdownload/core/download/DownloadStrategy$ResumeAvailableResponseCheck;", "GetInvokeResumeAvailableResponseCheck_Lcom_fennenor_okdownload_core_connection_DownloadConnection_Connected_ILcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Handler")]
		public virtual unsafe global::Com.Fennenor.Okdownload.Core.Download.DownloadStrategy.ResumeAvailableResponseCheck InvokeResumeAvailableResponseCheck (global::Com.Fennenor.Okdownload.Core.Connection.IDownloadConnectionConnected p0, int p1, global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p2)
		{
			// The C# name gains an Invoke prefix because the nested class
			// ResumeAvailableResponseCheck already uses the Java method's name, and C# does not
			// allow a member to share its name with a nested type. The $ in the signature marks
			// Java nested classes, here DownloadConnection$Connected and the returned
			// DownloadStrategy$ResumeAvailableResponseCheck.
			const string __id = "resumeAvailableResponseCheck.(Lcom/fennenor/okdownload/core/connection/DownloadConnection$Connected;ILcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)Lcom/fennenor/okdownload/core/download/DownloadStrategy$ResumeAvailableResponseCheck;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// The interface-typed argument is cast to Java.Lang.Object to reach its handle. An
				// implementation that does not derive from Java.Lang.Object therefore throws
				// InvalidCastException here, before any Java call is made.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned Java object is wrapped as the nested ResumeAvailableResponseCheck
				// peer type, and the local reference is released after wrapping.
				return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadStrategy.ResumeAvailableResponseCheck> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// Cached delegate for reuseIdledSameInfoThresholdBytes.
		/// </summary>
		static Delegate cb_reuseIdledSameInfoThresholdBytes;
#pragma warning disable 0169
		static Delegate GetReuseIdledSameInfoThresholdBytesHandler ()
		{
			// _JniMarshal_PP_J means no arguments and a long result.
			if (cb_reuseIdledSameInfoThresholdBytes == null)
				cb_reuseIdledSameInfoThresholdBytes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_ReuseIdledSameInfoThresholdBytes);
			return cb_reuseIdledSameInfoThresholdBytes;
		}

		/// <summary>
		/// Returns the override's long directly to Java, with no conversion.
		/// </summary>
		static long n_ReuseIdledSameInfoThresholdBytes (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Fennenor.Okdownload.Core.Download.DownloadStrategy __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadStrategy> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			long __ret = __this.ReuseIdledSameInfoThresholdBytes ();
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadStrategy']/method[@name='reuseIdledSameInfoThresholdBytes' and count(parameter)=0]"
		[global::Android.Runtime.Register ("reuseIdledSameInfoThresholdBytes", "()J", "GetReuseIdledSameInfoThresholdBytesHandler")]
		public virtual unsafe long ReuseIdledSameInfoThresholdBytes ()
		{
			// "()J" means no arguments and a long result, so InvokeVirtualInt64Method is used and
			// there is nothing to clean up.
			const string __id = "reuseIdledSameInfoThresholdBytes.()J";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for validFilenameFromResponse.
		/// </summary>
		static Delegate cb_validFilenameFromResponse_Ljava_lang_String_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
#pragma warning disable 0169
		static Delegate GetValidFilenameFromResponse_Ljava_lang_String_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Handler ()
		{
			// _JniMarshal_PPLLL_V means three object references in and no result.
			if (cb_validFilenameFromResponse_Ljava_lang_String_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ == null)
				cb_validFilenameFromResponse_Ljava_lang_String_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_ValidFilenameFromResponse_Ljava_lang_String_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_);
			return cb_validFilenameFromResponse_Ljava_lang_String_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
		}

		/// <summary>
		/// Converts all three references before the override runs: the first is copied as a string,
		/// and the other two are resolved to peers.
		/// </summary>
		static void n_ValidFilenameFromResponse_Ljava_lang_String_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Fennenor.Okdownload.Core.Download.DownloadStrategy __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadStrategy> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.DownloadTask p1 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p2 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo> (native_p2, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.ValidFilenameFromResponse (p0, p1, p2);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadStrategy']/method[@name='validFilenameFromResponse' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.fennenor.okdownload.DownloadTask'] and parameter[3][@type='com.fennenor.okdownload.core.breakpoint.BreakpointInfo']]"
		[global::Android.Runtime.Register ("validFilenameFromResponse", "(Ljava/lang/String;Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)V", "GetValidFilenameFromResponse_Ljava_lang_String_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Handler")]
		public virtual unsafe void ValidFilenameFromResponse (string p0, global::Com.Fennenor.Okdownload.DownloadTask p1, global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p2)
		{
			// Mixes both kinds of reference handling: the string gets a temporary local reference
			// that is deleted in finally, while the task and info pass their peers' handles and
			// are kept alive instead.
			const string __id = "validFilenameFromResponse.(Ljava/lang/String;Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)V";
			var native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// Cached delegate for validFilenameFromStore.
		/// </summary>
		static Delegate cb_validFilenameFromStore_Lcom_fennenor_okdownload_DownloadTask_;
#pragma warning disable 0169
		static Delegate GetValidFilenameFromStore_Lcom_fennenor_okdownload_DownloadTask_Handler ()
		{
			// _JniMarshal_PPL_Z means one object reference in and a boolean out.
			if (cb_validFilenameFromStore_Lcom_fennenor_okdownload_DownloadTask_ == null)
				cb_validFilenameFromStore_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_ValidFilenameFromStore_Lcom_fennenor_okdownload_DownloadTask_);
			return cb_validFilenameFromStore_Lcom_fennenor_okdownload_DownloadTask_;
		}

		static bool n_ValidFilenameFromStore_Lcom_fennenor_okdownload_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Fennenor.Okdownload.Core.Download.DownloadStrategy __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadStrategy> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.ValidFilenameFromStore (p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadStrategy']/method[@name='validFilenameFromStore' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.DownloadTask']]"
		[global::Android.Runtime.Register ("validFilenameFromStore", "(Lcom/fennenor/okdownload/DownloadTask;)Z", "GetValidFilenameFromStore_Lcom_fennenor_okdownload_DownloadTask_Handler")]
		public virtual unsafe bool ValidFilenameFromStore (global::Com.Fennenor.Okdownload.DownloadTask p0)
		{
			// A single task argument with a boolean result. Apart from the invoke call, it follows
			// the same steps as InspectNetworkOnWifi.
			const string __id = "validFilenameFromStore.(Lcom/fennenor/okdownload/DownloadTask;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for validInfoOnCompleted.
		/// </summary>
		static Delegate cb_validInfoOnCompleted_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_DownloadStore_;
#pragma warning disable 0169
		static Delegate GetValidInfoOnCompleted_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_DownloadStore_Handler ()
		{
			// Shares the delegate shape _JniMarshal_PPLL_V with inspectFilenameFromResume, since
			// both take two object references and return nothing. Only the conversions inside the
			// n_ methods differ.
			if (cb_validInfoOnCompleted_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_DownloadStore_ == null)
				cb_validInfoOnCompleted_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_DownloadStore_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_ValidInfoOnCompleted_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_DownloadStore_);
			return cb_validInfoOnCompleted_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_DownloadStore_;
		}

		/// <summary>
		/// The store arrives as the IDownloadStore interface peer for the Java DownloadStore type.
		/// </summary>
		static void n_ValidInfoOnCompleted_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_DownloadStore_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Fennenor.Okdownload.Core.Download.DownloadStrategy __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadStrategy> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.Core.Breakpoint.IDownloadStore p1 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.IDownloadStore> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.ValidInfoOnCompleted (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadStrategy']/method[@name='validInfoOnCompleted' and count(parameter)=2 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='com.fennenor.okdownload.core.breakpoint.DownloadStore']]"
		[global::Android.Runtime.Register ("validInfoOnCompleted", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/DownloadStore;)V", "GetValidInfoOnCompleted_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_DownloadStore_Handler")]
		public virtual unsafe void ValidInfoOnCompleted (global::Com.Fennenor.Okdownload.DownloadTask p0, global::Com.Fennenor.Okdownload.Core.Breakpoint.IDownloadStore p1)
		{
			// As with the connection argument, the store is cast to Java.Lang.Object to get its
			// handle. An IDownloadStore implementation that does not derive from it would throw
			// before the Java call.
			const string __id = "validInfoOnCompleted.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/DownloadStore;)V";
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
		/// Binds the JNI name of the Java class to this managed type and caches the method IDs
		/// found by each __id key. As a static initializer it runs before the type is first used,
		/// so its place at the end of the class does not matter.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/fennenor/okdownload/core/download/DownloadStrategy", typeof (DownloadStrategy));

		/// <summary>
		/// <para>Holder for filename and whether it is provided by user already or not.</para>
		/// </summary>
		/// <java-name>
		/// com/fennenor/okdownload/core/download/DownloadStrategy$FilenameHolder
		/// </java-name>
		[global::Android.Runtime.Register ("com/fennenor/okdownload/core/download/DownloadStrategy$FilenameHolder", DoNotGenerateAcw=true)]
		public class FilenameHolder : global::Java.Lang.Object {

			/// <summary>
			/// Resolves against FilenameHolder's own _members, which names the Java nested class
			/// DownloadStrategy$FilenameHolder. The nested type's own static member takes
			/// precedence over the outer class's.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Returns the nested class's table, so get and isFilenameProvidedByConstruct resolve
			/// on DownloadStrategy$FilenameHolder.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}

			/// <summary>
			/// The same threshold pair as the outer class, but pointing at the nested Java class
			/// and FilenameHolder.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps a FilenameHolder that Java already created, for example one handed to .NET
			/// code.
			/// </summary>
			protected FilenameHolder (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Cached delegate for the getter isFilenameProvidedByConstruct.
			/// </summary>
			static Delegate cb_isFilenameProvidedByConstruct;
#pragma warning disable 0169
			/// <summary>
			/// Named by the Register attribute on the property getter rather than on a method.
			/// </summary>
			static Delegate GetIsFilenameProvidedByConstructHandler ()
			{
				if (cb_isFilenameProvidedByConstruct == null)
					cb_isFilenameProvidedByConstruct = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsFilenameProvidedByConstruct);
				return cb_isFilenameProvidedByConstruct;
			}

			/// <summary>
			/// Reads the property on the peer, so a subclass that overrides the getter answers
			/// Java's call.
			/// </summary>
			static bool n_IsFilenameProvidedByConstruct (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Fennenor.Okdownload.Core.Download.DownloadStrategy.FilenameHolder __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadStrategy.FilenameHolder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				bool __ret = __this.IsFilenameProvidedByConstruct;
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadStrategy.FilenameHolder']/method[@name='isFilenameProvidedByConstruct' and count(parameter)=0]"
			public virtual unsafe bool IsFilenameProvidedByConstruct {
				// The Register attribute sits on the getter because the Java
				// isFilenameProvidedByConstruct() takes no arguments and is surfaced as a C#
				// property.
				[global::Android.Runtime.Register ("isFilenameProvidedByConstruct", "()Z", "GetIsFilenameProvidedByConstructHandler")]
				get {
					const string __id = "isFilenameProvidedByConstruct.()Z";
					try {
						// There are no arguments, so null takes the place of an argument block.
						var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
						return __rm;
					} finally {
					}
				}
			}

			/// <summary>
			/// Cached delegate for get.
			/// </summary>
			static Delegate cb_get;
#pragma warning disable 0169
			static Delegate GetGetHandler ()
			{
				if (cb_get == null)
					cb_get = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Get);
				return cb_get;
			}

			/// <summary>
			/// Turns the override's string into a new Java string reference for the caller to take
			/// over.
			/// </summary>
			static IntPtr n_Get (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Fennenor.Okdownload.Core.Download.DownloadStrategy.FilenameHolder __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadStrategy.FilenameHolder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				string __ret = __this.Get ();
				return global::Android.Runtime.JNIEnv.NewString (__ret);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadStrategy.FilenameHolder']/method[@name='get' and count(parameter)=0]"
			[global::Android.Runtime.Register ("get", "()Ljava/lang/String;", "GetGetHandler")]
			public virtual unsafe string Get ()
			{
				// Calls Java get() and copies its string result. TransferLocalRef frees the
				// returned reference once the text is copied.
				const string __id = "get.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadStrategy.FilenameHolder']/constructor[@name='DownloadStrategy.FilenameHolder' and count(parameter)=0]"
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe FilenameHolder () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				// Creates the Java object with its no-argument constructor, unless the peer is
				// being built for an object Java already made, in which case the handle is already
				// set and nothing more happens.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				// Start, SetHandle, then Finish, in the same order and for the same reasons as in
				// the outer class's constructor.
				var __o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (__o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadStrategy.FilenameHolder']/constructor[@name='DownloadStrategy.FilenameHolder' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
			public unsafe FilenameHolder (string p0) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				// Constructor taking a string. The same early return applies when the handle is
				// already set.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				// The string's local reference is made before the try, so the finally block can
				// always release it.
				var native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// The same argument block goes to both steps, so the Java constructor with
					// signature (Ljava/lang/String;)V receives the string.
					var __o = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", ((object) this).GetType (), __args);
					SetHandle (__o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
				} finally {
					// Deleting this local reference ends only this frame's hold on the Java
					// string; it does not affect the string object the constructor received.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
			}
			
			/// <summary>
			/// A separate table bound to the nested Java class name, written with $, so
			/// FilenameHolder's members never resolve against the outer class.
			/// </summary>
			static readonly JniPeerMembers _members =  new XAPeerMembers ("com/fennenor/okdownload/core/download/DownloadStrategy$FilenameHolder", typeof (FilenameHolder));
		}

		/// <summary>
		/// <para>Callback for checking whether response is right for saving instance of resume.</para>
		/// </summary>
		/// <java-name>
		/// com/fennenor/okdownload/core/download/DownloadStrategy$ResumeAvailableResponseCheck
		/// </java-name>
		[global::Android.Runtime.Register ("com/fennenor/okdownload/core/download/DownloadStrategy$ResumeAvailableResponseCheck", DoNotGenerateAcw=true)]
		public class ResumeAvailableResponseCheck : global::Java.Lang.Object {

		/// <summary>
		/// Class reference for the nested Java DownloadStrategy$ResumeAvailableResponseCheck, taken
		/// from this type's own _members.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the nested type's own table, so inspect resolves on the nested Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// The same threshold pair as the other types, here for the nested Java class and
		/// ResumeAvailableResponseCheck.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when wrapping Java-created instances, such as the object
		/// InvokeResumeAvailableResponseCheck gets back and passes to GetObject.
		/// </summary>
		protected ResumeAvailableResponseCheck (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadStrategy.ResumeAvailableResponseCheck']/constructor[@name='DownloadStrategy.ResumeAvailableResponseCheck' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.core.connection.DownloadConnection.Connected'] and parameter[2][@type='int'] and parameter[3][@type='com.fennenor.okdownload.core.breakpoint.BreakpointInfo']]"
			[global::Android.Runtime.Register (".ctor", "(Lcom/fennenor/okdownload/core/connection/DownloadConnection$Connected;ILcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)V", "")]
			protected unsafe ResumeAvailableResponseCheck (global::Com.Fennenor.Okdownload.Core.Connection.IDownloadConnectionConnected p0, int p1, global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p2) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				// This constructor is protected, so .NET code can create an instance only through
				// a subclass. It returns early when the peer is being built for an object Java
				// already made.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				// No temporary reference is created here, so there is no try/finally. The three
				// slots follow the Java signature order: connection, int, info.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				var __o = _members.InstanceMethods.StartCreateInstance ("(Lcom/fennenor/okdownload/core/connection/DownloadConnection$Connected;ILcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)V", ((object) this).GetType (), __args);
				SetHandle (__o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/fennenor/okdownload/core/connection/DownloadConnection$Connected;ILcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)V", this, __args);
				
				// The arguments are kept alive only after both construction steps, because the
				// finish step passes the same raw handles to Java again.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p2);
			}

			/// <summary>
			/// Cached delegate for inspect.
			/// </summary>
			static Delegate cb_inspect;
#pragma warning disable 0169
			static Delegate GetInspectHandler ()
			{
				// _JniMarshal_PP_V means no arguments and no result.
				if (cb_inspect == null)
					cb_inspect = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Inspect);
				return cb_inspect;
			}

			/// <summary>
			/// Lets Java's call to inspect() run a subclass override of Inspect.
			/// </summary>
			static void n_Inspect (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Fennenor.Okdownload.Core.Download.DownloadStrategy.ResumeAvailableResponseCheck __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadStrategy.ResumeAvailableResponseCheck> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				__this.Inspect ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadStrategy.ResumeAvailableResponseCheck']/method[@name='inspect' and count(parameter)=0]"
			[global::Android.Runtime.Register ("inspect", "()V", "GetInspectHandler")]
			public virtual unsafe void Inspect ()
			{
				// Calls Java inspect() with no arguments. A Java exception thrown during the call
				// surfaces from InvokeVirtualVoidMethod as a managed exception.
				const string __id = "inspect.()V";
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
				} finally {
				}
			}
			
			/// <summary>
			/// Table bound to the Java DownloadStrategy$ResumeAvailableResponseCheck class, kept
			/// separate from the outer class's table.
			/// </summary>
			static readonly JniPeerMembers _members =  new XAPeerMembers ("com/fennenor/okdownload/core/download/DownloadStrategy$ResumeAvailableResponseCheck", typeof (ResumeAvailableResponseCheck));
		}

	}
}
