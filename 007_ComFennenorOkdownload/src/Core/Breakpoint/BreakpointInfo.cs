/*
 * Wraps a Java object through JNI so C# code can construct it, read and set its properties and
 * call its methods, and so Java can call back into managed overrides. Each member has two halves.
 * One is a managed entry point that looks up the Java method by name and signature in the shared
 * _members table and invokes it virtually on this peer's handle. The other is a static n_ callback
 * that Java reaches through a lazily created delegate, which the Register attribute names as a
 * string. Strings cross the boundary as JNI local references that are created, passed and then
 * deleted. Object arguments pass their raw Handle and are kept alive until the call returns, and
 * returned references are handed over to the managed wrapper that receives them.
 */
using System;
using Android.Runtime;

namespace Com.Fennenor.Okdownload.Core.Breakpoint;

// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BreakpointInfo']"
[global::Android.Runtime.Register("com/fennenor/okdownload/core/breakpoint/BreakpointInfo", DoNotGenerateAcw=true)]
public class BreakpointInfo : global::Java.Lang.Object {
	/// <summary>
	/// The one per-type table of JNI lookups, built from the Java class name and this managed type.
	/// Every property and method below resolves its Java method through it using the string id, so
	/// each id must match the Java name and JNI signature exactly or the lookup fails at run time.
	/// </summary>
	static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/breakpoint/BreakpointInfo", typeof (BreakpointInfo));

	/// <summary>
	/// Raw JNI class handle taken from the same table. Java type checks and lookups that need the
	/// class itself use it rather than an instance.
	/// </summary>
	internal static IntPtr class_ref {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	/// <summary>
	/// Returning the shared table lets the base Java.Lang.Object machinery resolve members against
	/// this class instead of against its base type.
	/// </summary>
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	/// <summary>
	/// Reports this class's JNI handle from _members, the same value as class_ref, to the base
	/// object machinery.
	/// </summary>
	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	/// <summary>
	/// Managed counterpart of ThresholdClass, taken from the same table so the two always describe
	/// the same type.
	/// </summary>
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Used when the runtime wraps a Java object that already exists, for example a result returned
	/// from a call below or the Java "this" passed into an n_ callback. The transfer argument says
	/// whether this wrapper takes over the given reference or only borrows it.
	/// </summary>
	protected BreakpointInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BreakpointInfo']/constructor[@name='BreakpointInfo' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.io.File'] and parameter[4][@type='java.lang.String']]"
	[global::Android.Runtime.Register (".ctor", "(ILjava/lang/String;Ljava/io/File;Ljava/lang/String;)V", "")]
	public unsafe BreakpointInfo (int p0, string? p1, global::Java.IO.File? p2, string? p3)
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// A non-zero handle means this peer is already bound to a Java object, so creating another
		// one here would leave two Java objects for one managed instance.
		if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
			return;

		// Each string argument becomes a JNI local reference that must be freed in the finally
		// block below, whether or not construction succeeds.
		IntPtr native_p1 = JNIEnv.NewString (p1);
		IntPtr native_p3 = JNIEnv.NewString (p3);
		try {
			// Four stack-allocated slots, filled in the same order as the signature (int, String,
			// File, String). Reordering these slots, or the signature, breaks the constructor
			// match.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
			// A null p2 is passed as a zero handle, which Java receives as a null File. Otherwise
			// only the wrapper's raw handle is passed, which is why p2 is kept alive in the
			// finally block.
			__args [2] = new global::Java.Interop.JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			__args [3] = new global::Java.Interop.JniArgumentValue (native_p3);
			// Passing the runtime type lets a managed subclass be created as its own Java type
			// rather than as a plain instance of this class.
			var __r = _members.InstanceMethods.StartCreateInstance ("(ILjava/lang/String;Ljava/io/File;Ljava/lang/String;)V", ((object) this).GetType (), __args);
			// The handle is attached before FinishCreateInstance, so any Java callback made while
			// the Java constructor runs can already find this managed object. TransferLocalRef
			// makes this wrapper the owner of the new reference.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor with the same signature and argument slots that were used
			// to create the instance.
			_members.InstanceMethods.FinishCreateInstance ("(ILjava/lang/String;Ljava/io/File;Ljava/lang/String;)V", this, __args);
		} finally {
			// Java has consumed the strings by this point, so the local references are released
			// here. Skipping this would leak local reference slots, which are limited per JNI
			// frame.
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p3);
			// Only p2's raw handle went to Java. Keeping the managed wrapper reachable until here
			// stops it from being collected, and its handle from being released, while the call is
			// still using it.
			GC.KeepAlive (p2);
		}
	}

	/// <summary>
	/// Cached delegate for the Java-to-managed getBlockCount callback. It is built once, on first
	/// request, and reused afterwards.
	/// </summary>
	static Delegate? cb_getBlockCount;
#pragma warning disable 0169
	/// <summary>
	/// The Register attribute on BlockCount names this method as a string. The runtime calls it
	/// when a managed subclass overrides BlockCount and needs its native method bound, and because
	/// nothing references it directly the unused-member warning is turned off around it.
	/// </summary>
	static Delegate GetGetBlockCountHandler ()
	{
		// Lazy creation means the delegate is only built for types that are actually registered
		// with Java.
		if (cb_getBlockCount is null)
			cb_getBlockCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetBlockCount);
		return cb_getBlockCount;
	}

	/// <summary>
	/// Entry point Java calls for getBlockCount on an instance that has a managed peer.
	/// DoNotTransfer is used because the reference belongs to the JNI caller. Reading the virtual
	/// property lets a managed override supply the value.
	/// </summary>
	static int n_GetBlockCount (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.BlockCount;
	}
#pragma warning restore 0169

	/// <summary>
	/// Each get makes a fresh virtual JNI call to getBlockCount, so nothing is cached and the value
	/// reflects the Java object's state at that moment.
	/// </summary>
	public virtual unsafe int BlockCount {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BreakpointInfo']/method[@name='getBlockCount' and count(parameter)=0]"
		[Register ("getBlockCount", "()I", "GetGetBlockCountHandler")]
		get {
			const string __id = "getBlockCount.()I";
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
		}
	}

	/// <summary>
	/// Delegate cache for the isChunked callback, filled on first use by GetIsChunkedHandler.
	/// </summary>
	static Delegate? cb_isChunked;
#pragma warning disable 0169
	static Delegate GetIsChunkedHandler ()
	{
		if (cb_isChunked is null)
			cb_isChunked = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsChunked);
		return cb_isChunked;
	}

	/// <summary>
	/// Forwards Java's isChunked call to the managed Chunked getter, so an override of Chunked in
	/// C# answers the Java call.
	/// </summary>
	static bool n_IsChunked (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.Chunked;
	}
#pragma warning restore 0169

	/// <summary>
	/// Delegate cache for the setChunked callback, separate from the getter's cache because the
	/// signature differs (one bool argument, no result).
	/// </summary>
	static Delegate? cb_setChunked_Z;
#pragma warning disable 0169
	static Delegate GetSetChunked_ZHandler ()
	{
		if (cb_setChunked_Z is null)
			cb_setChunked_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetChunked_Z);
		return cb_setChunked_Z;
	}

	/// <summary>
	/// Java's boolean argument arrives already converted to bool and is written through the managed
	/// Chunked setter, so an override of the setter also runs.
	/// </summary>
	static void n_SetChunked_Z (IntPtr jnienv, IntPtr native__this, bool p0)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.Chunked = p0;
	}
#pragma warning restore 0169

	/// <summary>
	/// The getter maps to isChunked and the setter to setChunked. The two Register attributes sit
	/// on the accessors, so each accessor binds to its own Java method.
	/// </summary>
	public virtual unsafe bool Chunked {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BreakpointInfo']/method[@name='isChunked' and count(parameter)=0]"
		[Register ("isChunked", "()Z", "GetIsChunkedHandler")]
		get {
			const string __id = "isChunked.()Z";
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BreakpointInfo']/method[@name='setChunked' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setChunked", "(Z)V", "GetSetChunked_ZHandler")]
		set {
			const string __id = "setChunked.(Z)V";
			// A single argument slot holds the new value, matching the "(Z)V" signature.
			var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (value);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
	}

	/// <summary>
	/// Delegate cache for the getEtag callback.
	/// </summary>
	static Delegate? cb_getEtag;
#pragma warning disable 0169
	static Delegate GetGetEtagHandler ()
	{
		if (cb_getEtag is null)
			cb_getEtag = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEtag);
		return cb_getEtag;
	}

	/// <summary>
	/// The managed Etag is turned into a new Java string local reference, which goes back to the
	/// JNI caller as the method's result.
	/// </summary>
	static IntPtr n_GetEtag (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.NewString (__this.Etag);
	}
#pragma warning restore 0169

	/// <summary>
	/// Delegate cache for the setEtag callback.
	/// </summary>
	static Delegate? cb_setEtag_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetSetEtag_Ljava_lang_String_Handler ()
	{
		if (cb_setEtag_Ljava_lang_String_ is null)
			cb_setEtag_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetEtag_Ljava_lang_String_);
		return cb_setEtag_Ljava_lang_String_;
	}

	/// <summary>
	/// The incoming string reference is borrowed (DoNotTransfer) and copied into a managed string
	/// before being passed to the Etag setter. The caller still owns and frees the Java reference.
	/// </summary>
	static void n_SetEtag_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
		__this.Etag = p0;
	}
#pragma warning restore 0169

	/// <summary>
	/// String property backed by getEtag and setEtag. Every read copies the Java string into a new
	/// managed string.
	/// </summary>
	public virtual unsafe string? Etag {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BreakpointInfo']/method[@name='getEtag' and count(parameter)=0]"
		[Register ("getEtag", "()Ljava/lang/String;", "GetGetEtagHandler")]
		get {
			const string __id = "getEtag.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// TransferLocalRef lets GetString release the returned local reference after copying
			// it, so the getter does not leak one reference per read.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BreakpointInfo']/method[@name='setEtag' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setEtag", "(Ljava/lang/String;)V", "GetSetEtag_Ljava_lang_String_Handler")]
		set {
			const string __id = "setEtag.(Ljava/lang/String;)V";
			// The new value becomes a local reference owned by this setter. The finally block
			// frees it even if the Java call throws.
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	/// <summary>
	/// Delegate cache for the getFile callback.
	/// </summary>
	static Delegate? cb_getFile;
#pragma warning disable 0169
	static Delegate GetGetFileHandler ()
	{
		if (cb_getFile is null)
			cb_getFile = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFile);
		return cb_getFile;
	}

	/// <summary>
	/// Hands Java a local reference to the managed File wrapper's Java object, produced by whatever
	/// the managed File getter returns.
	/// </summary>
	static IntPtr n_GetFile (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.ToLocalJniHandle (__this.File);
	}
#pragma warning restore 0169

	/// <summary>
	/// Read-only in C#: only getFile is bound, and no setter is declared.
	/// </summary>
	public virtual unsafe global::Java.IO.File? File {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BreakpointInfo']/method[@name='getFile' and count(parameter)=0]"
		[Register ("getFile", "()Ljava/io/File;", "GetGetFileHandler")]
		get {
			const string __id = "getFile.()Ljava/io/File;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// The returned reference is handed to the File wrapper (TransferLocalRef). A null Java
			// result gives null.
			return global::Java.Lang.Object.GetObject<global::Java.IO.File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	/// <summary>
	/// Delegate cache for the getFilename callback.
	/// </summary>
	static Delegate? cb_getFilename;
#pragma warning disable 0169
	static Delegate GetGetFilenameHandler ()
	{
		if (cb_getFilename is null)
			cb_getFilename = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFilename);
		return cb_getFilename;
	}

	/// <summary>
	/// Converts the managed Filename result into a new Java string for the JNI caller.
	/// </summary>
	static IntPtr n_GetFilename (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.NewString (__this.Filename);
	}
#pragma warning restore 0169

	/// <summary>
	/// Read-only string property. It is distinct from File, since it maps to a separate Java
	/// method, getFilename.
	/// </summary>
	public virtual unsafe string? Filename {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BreakpointInfo']/method[@name='getFilename' and count(parameter)=0]"
		[Register ("getFilename", "()Ljava/lang/String;", "GetGetFilenameHandler")]
		get {
			const string __id = "getFilename.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Copies the Java string and frees its local reference in one step.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	/// <summary>
	/// Delegate cache for the getFilenameHolder callback.
	/// </summary>
	static Delegate? cb_getFilenameHolder;
#pragma warning disable 0169
	static Delegate GetGetFilenameHolderHandler ()
	{
		if (cb_getFilenameHolder is null)
			cb_getFilenameHolder = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFilenameHolder);
		return cb_getFilenameHolder;
	}

	/// <summary>
	/// Returns a local reference to the managed FilenameHolder's Java object so Java receives the
	/// value that a C# override supplies.
	/// </summary>
	static IntPtr n_GetFilenameHolder (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.ToLocalJniHandle (__this.FilenameHolder);
	}
#pragma warning restore 0169

	/// <summary>
	/// Returns the nested FilenameHolder type from DownloadStrategy. The JNI signature therefore
	/// names it with the "$" inner-class separator.
	/// </summary>
	public virtual unsafe global::Com.Fennenor.Okdownload.Core.Download.DownloadStrategy.FilenameHolder? FilenameHolder {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BreakpointInfo']/method[@name='getFilenameHolder' and count(parameter)=0]"
		[Register ("getFilenameHolder", "()Lcom/fennenor/okdownload/core/download/DownloadStrategy$FilenameHolder;", "GetGetFilenameHolderHandler")]
		get {
			const string __id = "getFilenameHolder.()Lcom/fennenor/okdownload/core/download/DownloadStrategy$FilenameHolder;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// The wrapper takes ownership of the returned reference. A null Java result gives
			// null.
			return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.DownloadStrategy.FilenameHolder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	/// <summary>
	/// Delegate cache for the getId callback.
	/// </summary>
	static Delegate? cb_getId;
#pragma warning disable 0169
	static Delegate GetGetIdHandler ()
	{
		if (cb_getId is null)
			cb_getId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetId);
		return cb_getId;
	}

	/// <summary>
	/// Forwards Java's getId to the managed Id getter.
	/// </summary>
	static int n_GetId (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.Id;
	}
#pragma warning restore 0169

	/// <summary>
	/// Read-only int from getId. CopyWithReplaceId and CopyWithReplaceIdAndUrl below take an int p0
	/// to put in a new copy, while this instance keeps its own value.
	/// </summary>
	public virtual unsafe int Id {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BreakpointInfo']/method[@name='getId' and count(parameter)=0]"
		[Register ("getId", "()I", "GetGetIdHandler")]
		get {
			const string __id = "getId.()I";
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
		}
	}

	/// <summary>
	/// Delegate cache for the isSingleBlock callback.
	/// </summary>
	static Delegate? cb_isSingleBlock;
#pragma warning disable 0169
	static Delegate GetIsSingleBlockHandler ()
	{
		if (cb_isSingleBlock is null)
			cb_isSingleBlock = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsSingleBlock);
		return cb_isSingleBlock;
	}

	/// <summary>
	/// Forwards Java's isSingleBlock to the managed IsSingleBlock getter.
	/// </summary>
	static bool n_IsSingleBlock (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.IsSingleBlock;
	}
#pragma warning restore 0169

	/// <summary>
	/// Read-only bool from isSingleBlock, queried fresh on every access.
	/// </summary>
	public virtual unsafe bool IsSingleBlock {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BreakpointInfo']/method[@name='isSingleBlock' and count(parameter)=0]"
		[Register ("isSingleBlock", "()Z", "GetIsSingleBlockHandler")]
		get {
			const string __id = "isSingleBlock.()Z";
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}
	}

	/// <summary>
	/// Delegate cache for the getTotalLength callback. Its delegate returns long to match the Java
	/// "J" result.
	/// </summary>
	static Delegate? cb_getTotalLength;
#pragma warning disable 0169
	static Delegate GetGetTotalLengthHandler ()
	{
		if (cb_getTotalLength is null)
			cb_getTotalLength = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetTotalLength);
		return cb_getTotalLength;
	}

	/// <summary>
	/// Forwards Java's getTotalLength to the managed TotalLength getter.
	/// </summary>
	static long n_GetTotalLength (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.TotalLength;
	}
#pragma warning restore 0169

	/// <summary>
	/// Uses the 64-bit invoke, so lengths above int's range come through intact.
	/// </summary>
	public virtual unsafe long TotalLength {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BreakpointInfo']/method[@name='getTotalLength' and count(parameter)=0]"
		[Register ("getTotalLength", "()J", "GetGetTotalLengthHandler")]
		get {
			const string __id = "getTotalLength.()J";
			var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			return __rm;
		}
	}

	/// <summary>
	/// Delegate cache for the getTotalOffset callback.
	/// </summary>
	static Delegate? cb_getTotalOffset;
#pragma warning disable 0169
	static Delegate GetGetTotalOffsetHandler ()
	{
		if (cb_getTotalOffset is null)
			cb_getTotalOffset = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetTotalOffset);
		return cb_getTotalOffset;
	}

	/// <summary>
	/// Forwards Java's getTotalOffset to the managed TotalOffset getter.
	/// </summary>
	static long n_GetTotalOffset (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.TotalOffset;
	}
#pragma warning restore 0169

	/// <summary>
	/// 64-bit value from getTotalOffset, read fresh on every access, like TotalLength.
	/// </summary>
	public virtual unsafe long TotalOffset {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BreakpointInfo']/method[@name='getTotalOffset' and count(parameter)=0]"
		[Register ("getTotalOffset", "()J", "GetGetTotalOffsetHandler")]
		get {
			const string __id = "getTotalOffset.()J";
			var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			return __rm;
		}
	}

	/// <summary>
	/// Delegate cache for the getUrl callback.
	/// </summary>
	static Delegate? cb_getUrl;
#pragma warning disable 0169
	static Delegate GetGetUrlHandler ()
	{
		if (cb_getUrl is null)
			cb_getUrl = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUrl);
		return cb_getUrl;
	}

	/// <summary>
	/// Converts the managed Url result into a new Java string for the caller.
	/// </summary>
	static IntPtr n_GetUrl (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.NewString (__this.Url);
	}
#pragma warning restore 0169

	/// <summary>
	/// Read-only string property. CopyWithReplaceIdAndUrl is the only member here that passes a
	/// different Url value.
	/// </summary>
	public virtual unsafe string? Url {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BreakpointInfo']/method[@name='getUrl' and count(parameter)=0]"
		[Register ("getUrl", "()Ljava/lang/String;", "GetGetUrlHandler")]
		get {
			const string __id = "getUrl.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	/// <summary>
	/// Delegate cache for the addBlock callback.
	/// </summary>
	static Delegate? cb_addBlock_Lcom_fennenor_okdownload_core_breakpoint_BlockInfo_;
#pragma warning disable 0169
	static Delegate GetAddBlock_Lcom_fennenor_okdownload_core_breakpoint_BlockInfo_Handler ()
	{
		if (cb_addBlock_Lcom_fennenor_okdownload_core_breakpoint_BlockInfo_ is null)
			cb_addBlock_Lcom_fennenor_okdownload_core_breakpoint_BlockInfo_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddBlock_Lcom_fennenor_okdownload_core_breakpoint_BlockInfo_);
		return cb_addBlock_Lcom_fennenor_okdownload_core_breakpoint_BlockInfo_;
	}

	/// <summary>
	/// Wraps the incoming BlockInfo reference without taking ownership and passes it to the virtual
	/// AddBlock, so a C# override receives the block.
	/// </summary>
	static void n_AddBlock_Lcom_fennenor_okdownload_core_breakpoint_BlockInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BlockInfo> (native_p0, JniHandleOwnership.DoNotTransfer)!;
		__this.AddBlock (p0);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BreakpointInfo']/method[@name='addBlock' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.core.breakpoint.BlockInfo']]"
	[Register ("addBlock", "(Lcom/fennenor/okdownload/core/breakpoint/BlockInfo;)V", "GetAddBlock_Lcom_fennenor_okdownload_core_breakpoint_BlockInfo_Handler")]
	public virtual unsafe void AddBlock (global::Com.Fennenor.Okdownload.Core.Breakpoint.BlockInfo? p0)
	{
		const string __id = "addBlock.(Lcom/fennenor/okdownload/core/breakpoint/BlockInfo;)V";
		var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
		__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
		_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		// Keeps p0 reachable until the Java call has returned, because only its raw handle was
		// passed.
		GC.KeepAlive (p0);
	}

	/// <summary>
	/// Delegate cache for the copy callback.
	/// </summary>
	static Delegate? cb_copy;
#pragma warning disable 0169
	static Delegate GetCopyHandler ()
	{
		if (cb_copy is null)
			cb_copy = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Copy);
		return cb_copy;
	}

	/// <summary>
	/// Calls the managed Copy and returns its Java object to the caller as a fresh local reference.
	/// </summary>
	static IntPtr n_Copy (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.ToLocalJniHandle (__this.Copy ());
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BreakpointInfo']/method[@name='copy' and count(parameter)=0]"
	[Register ("copy", "()Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;", "GetCopyHandler")]
	public virtual unsafe global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo? Copy ()
	{
		const string __id = "copy.()Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;";
		var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
		return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
	}

	/// <summary>
	/// Delegate cache for the copyWithReplaceId callback.
	/// </summary>
	static Delegate? cb_copyWithReplaceId_I;
#pragma warning disable 0169
	static Delegate GetCopyWithReplaceId_IHandler ()
	{
		if (cb_copyWithReplaceId_I is null)
			cb_copyWithReplaceId_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_CopyWithReplaceId_I);
		return cb_copyWithReplaceId_I;
	}

	/// <summary>
	/// Passes Java's int argument straight to the managed CopyWithReplaceId and returns the
	/// result's Java object.
	/// </summary>
	static IntPtr n_CopyWithReplaceId_I (IntPtr jnienv, IntPtr native__this, int p0)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.ToLocalJniHandle (__this.CopyWithReplaceId (p0));
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BreakpointInfo']/method[@name='copyWithReplaceId' and count(parameter)=1 and parameter[1][@type='int']]"
	[Register ("copyWithReplaceId", "(I)Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;", "GetCopyWithReplaceId_IHandler")]
	public virtual unsafe global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo? CopyWithReplaceId (int p0)
	{
		const string __id = "copyWithReplaceId.(I)Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;";
		var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
		__args [0] = new global::Java.Interop.JniArgumentValue (p0);
		var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
		return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
	}

	/// <summary>
	/// Delegate cache for the copyWithReplaceIdAndUrl callback. Its delegate takes an int and a
	/// string reference and returns a reference.
	/// </summary>
	static Delegate? cb_copyWithReplaceIdAndUrl_ILjava_lang_String_;
#pragma warning disable 0169
	static Delegate GetCopyWithReplaceIdAndUrl_ILjava_lang_String_Handler ()
	{
		if (cb_copyWithReplaceIdAndUrl_ILjava_lang_String_ is null)
			cb_copyWithReplaceIdAndUrl_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, IntPtr>) n_CopyWithReplaceIdAndUrl_ILjava_lang_String_);
		return cb_copyWithReplaceIdAndUrl_ILjava_lang_String_;
	}

	/// <summary>
	/// Copies the borrowed string argument to managed form before calling the managed override. The
	/// Java caller keeps ownership of native_p1.
	/// </summary>
	static IntPtr n_CopyWithReplaceIdAndUrl_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.ToLocalJniHandle (__this.CopyWithReplaceIdAndUrl (p0, p1));
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BreakpointInfo']/method[@name='copyWithReplaceIdAndUrl' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
	[Register ("copyWithReplaceIdAndUrl", "(ILjava/lang/String;)Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;", "GetCopyWithReplaceIdAndUrl_ILjava_lang_String_Handler")]
	public virtual unsafe global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo? CopyWithReplaceIdAndUrl (int p0, string? p1)
	{
		const string __id = "copyWithReplaceIdAndUrl.(ILjava/lang/String;)Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;";
		IntPtr native_p1 = JNIEnv.NewString (p1);
		try {
			var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Returning from inside try still runs the finally block. By then GetObject has taken
			// the result reference, so only the argument string is freed there.
			return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			JNIEnv.DeleteLocalRef (native_p1);
		}
	}

	/// <summary>
	/// Delegate cache for the getBlock callback.
	/// </summary>
	static Delegate? cb_getBlock_I;
#pragma warning disable 0169
	static Delegate GetGetBlock_IHandler ()
	{
		if (cb_getBlock_I is null)
			cb_getBlock_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetBlock_I);
		return cb_getBlock_I;
	}

	/// <summary>
	/// Forwards Java's int argument to the managed GetBlock and returns a local reference to the
	/// resulting block.
	/// </summary>
	static IntPtr n_GetBlock_I (IntPtr jnienv, IntPtr native__this, int p0)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.ToLocalJniHandle (__this.GetBlock (p0));
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BreakpointInfo']/method[@name='getBlock' and count(parameter)=1 and parameter[1][@type='int']]"
	[Register ("getBlock", "(I)Lcom/fennenor/okdownload/core/breakpoint/BlockInfo;", "GetGetBlock_IHandler")]
	public virtual unsafe global::Com.Fennenor.Okdownload.Core.Breakpoint.BlockInfo? GetBlock (int p0)
	{
		const string __id = "getBlock.(I)Lcom/fennenor/okdownload/core/breakpoint/BlockInfo;";
		var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
		__args [0] = new global::Java.Interop.JniArgumentValue (p0);
		var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
		// Wraps the returned block reference. A null Java result gives null.
		return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BlockInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
	}

	/// <summary>
	/// Delegate cache for the isLastBlock callback.
	/// </summary>
	static Delegate? cb_isLastBlock_I;
#pragma warning disable 0169
	static Delegate GetIsLastBlock_IHandler ()
	{
		if (cb_isLastBlock_I is null)
			cb_isLastBlock_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_IsLastBlock_I);
		return cb_isLastBlock_I;
	}

	/// <summary>
	/// Forwards Java's int argument to the managed IsLastBlock.
	/// </summary>
	static bool n_IsLastBlock_I (IntPtr jnienv, IntPtr native__this, int p0)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.IsLastBlock (p0);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BreakpointInfo']/method[@name='isLastBlock' and count(parameter)=1 and parameter[1][@type='int']]"
	[Register ("isLastBlock", "(I)Z", "GetIsLastBlock_IHandler")]
	public virtual unsafe bool IsLastBlock (int p0)
	{
		const string __id = "isLastBlock.(I)Z";
		var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
		__args [0] = new global::Java.Interop.JniArgumentValue (p0);
		var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
		return __rm;
	}

	/// <summary>
	/// Delegate cache for the isSameFrom callback.
	/// </summary>
	static Delegate? cb_isSameFrom_Lcom_fennenor_okdownload_DownloadTask_;
#pragma warning disable 0169
	static Delegate GetIsSameFrom_Lcom_fennenor_okdownload_DownloadTask_Handler ()
	{
		if (cb_isSameFrom_Lcom_fennenor_okdownload_DownloadTask_ is null)
			cb_isSameFrom_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsSameFrom_Lcom_fennenor_okdownload_DownloadTask_);
		return cb_isSameFrom_Lcom_fennenor_okdownload_DownloadTask_;
	}

	/// <summary>
	/// Wraps the incoming task reference without taking ownership and asks the managed IsSameFrom
	/// for the answer.
	/// </summary>
	static bool n_IsSameFrom_Lcom_fennenor_okdownload_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer)!;
		bool __ret = __this.IsSameFrom (p0);
		return __ret;
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BreakpointInfo']/method[@name='isSameFrom' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.DownloadTask']]"
	[Register ("isSameFrom", "(Lcom/fennenor/okdownload/DownloadTask;)Z", "GetIsSameFrom_Lcom_fennenor_okdownload_DownloadTask_Handler")]
	public virtual unsafe bool IsSameFrom (global::Com.Fennenor.Okdownload.DownloadTask? p0)
	{
		const string __id = "isSameFrom.(Lcom/fennenor/okdownload/DownloadTask;)Z";
		var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
		__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
		var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
		// The result is already held in __rm, but p0 must stay reachable until the Java call has
		// finished, so KeepAlive sits between the call and the return.
		GC.KeepAlive (p0);
		return __rm;
	}

	/// <summary>
	/// Delegate cache for the resetBlockInfos callback.
	/// </summary>
	static Delegate? cb_resetBlockInfos;
#pragma warning disable 0169
	static Delegate GetResetBlockInfosHandler ()
	{
		if (cb_resetBlockInfos is null)
			cb_resetBlockInfos = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ResetBlockInfos);
		return cb_resetBlockInfos;
	}

	/// <summary>
	/// Forwards Java's resetBlockInfos to the managed override.
	/// </summary>
	static void n_ResetBlockInfos (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.ResetBlockInfos ();
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BreakpointInfo']/method[@name='resetBlockInfos' and count(parameter)=0]"
	[Register ("resetBlockInfos", "()V", "GetResetBlockInfosHandler")]
	public virtual unsafe void ResetBlockInfos ()
	{
		const string __id = "resetBlockInfos.()V";
		_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
	}

	/// <summary>
	/// Delegate cache for the resetInfo callback.
	/// </summary>
	static Delegate? cb_resetInfo;
#pragma warning disable 0169
	static Delegate GetResetInfoHandler ()
	{
		if (cb_resetInfo is null)
			cb_resetInfo = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ResetInfo);
		return cb_resetInfo;
	}

	/// <summary>
	/// Forwards Java's resetInfo to the managed override.
	/// </summary>
	static void n_ResetInfo (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.ResetInfo ();
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BreakpointInfo']/method[@name='resetInfo' and count(parameter)=0]"
	[Register ("resetInfo", "()V", "GetResetInfoHandler")]
	public virtual unsafe void ResetInfo ()
	{
		const string __id = "resetInfo.()V";
		_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
	}

	/// <summary>
	/// Delegate cache for the reuseBlocks callback.
	/// </summary>
	static Delegate? cb_reuseBlocks_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
#pragma warning disable 0169
	static Delegate GetReuseBlocks_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Handler ()
	{
		if (cb_reuseBlocks_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ is null)
			cb_reuseBlocks_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ReuseBlocks_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_);
		return cb_reuseBlocks_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
	}

	/// <summary>
	/// Wraps the other instance's reference without taking ownership and passes it to the managed
	/// ReuseBlocks.
	/// </summary>
	static void n_ReuseBlocks_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo> (native_p0, JniHandleOwnership.DoNotTransfer)!;
		__this.ReuseBlocks (p0);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BreakpointInfo']/method[@name='reuseBlocks' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.core.breakpoint.BreakpointInfo']]"
	[Register ("reuseBlocks", "(Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)V", "GetReuseBlocks_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Handler")]
	public virtual unsafe void ReuseBlocks (global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo? p0)
	{
		const string __id = "reuseBlocks.(Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)V";
		var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
		__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
		_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		// Keeps p0 reachable until the Java call has returned, as with the other object arguments
		// above.
		GC.KeepAlive (p0);
	}

}
