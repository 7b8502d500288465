/*
 * Wraps a Java row object built from an Android database cursor and exposes its values as
 * read-only properties: four strings (Etag, Filename, ParentPath, Url), an int Id and two boolean
 * flags. Managed getters call the Java getters through _members and turn returned Java strings
 * into .NET strings, releasing the Java local references. The n_ functions serve the reverse
 * direction: a Java caller reaches a managed override, and any string result is turned into a new
 * Java string. Any string property can be null.
 */
using System;
using System.Text;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Fennenor.OkDownloadLib.Core.Breakpoint {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BreakpointInfoRow']"
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/breakpoint/BreakpointInfoRow", DoNotGenerateAcw=true)]
	public partial class BreakpointInfoRow : global::Java.Lang.Object {

		/// <summary>
		/// JNI handle of the Java class, looked up through _members so it always matches the table
		/// the getters use.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Base-class calls go through this table, so they target BreakpointInfoRow's Java type
		/// rather than the parent type.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the base Java.Lang.Object which Java class and
		/// managed type this binding represents.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer decides whether this wrapper now owns the
		/// reference or only borrows it.
		/// </summary>
		protected BreakpointInfoRow (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Shared lookup table keyed by the JNI class name; the constructor and all seven getters
		/// find their Java methods here.
		/// </summary>
		internal static readonly JniPeerMembers _members =  new XAPeerMembers ("com/fennenor/okdownload/core/breakpoint/BreakpointInfoRow", typeof (BreakpointInfoRow));
		static Delegate? cb_getEtag;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate once and caches it in cb_getEtag; the Register attribute on Etag
		/// names this method so the runtime can bind Java's getEtag to n_GetEtag.
		/// </summary>
		static Delegate GetGetEtagHandler ()
		{
			if (cb_getEtag == null)
				cb_getEtag = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEtag);
			return cb_getEtag;
		}

		/// <summary>
		/// Called from Java when the object has a managed peer; DoNotTransfer keeps native__this
		/// owned by the caller, so the wrapper lookup does not free it.
		/// </summary>
		static IntPtr n_GetEtag (IntPtr jnienv, IntPtr native__this)
		{
			global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfoRow __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfoRow> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed string is copied into a new Java string, and that handle is returned to
			// the Java caller.
			return JNIEnv.NewString (__this.Etag);
		}
#pragma warning restore 0169

		static Delegate? cb_getFilename;
#pragma warning disable 0169
		static Delegate GetGetFilenameHandler ()
		{
			if (cb_getFilename == null)
				cb_getFilename = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFilename);
			return cb_getFilename;
		}

		static IntPtr n_GetFilename (IntPtr jnienv, IntPtr native__this)
		{
			global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfoRow __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfoRow> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Filename);
		}
#pragma warning restore 0169

		static Delegate? cb_getId;
#pragma warning disable 0169
		static Delegate GetGetIdHandler ()
		{
			if (cb_getId == null)
				cb_getId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetId);
			return cb_getId;
		}

		/// <summary>
		/// Same path as n_GetEtag but returns the int directly, with no string conversion.
		/// </summary>
		static int n_GetId (IntPtr jnienv, IntPtr native__this)
		{
			global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfoRow __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfoRow> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Id;
		}
#pragma warning restore 0169

		static Delegate? cb_isChunked;
#pragma warning disable 0169
		static Delegate GetIsChunkedHandler ()
		{
			if (cb_isChunked == null)
				cb_isChunked = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsChunked);
			return cb_isChunked;
		}

		/// <summary>
		/// Boolean variant of the same path; n_IsTaskOnlyProvidedParentPath below works the same
		/// way.
		/// </summary>
		static bool n_IsChunked (IntPtr jnienv, IntPtr native__this)
		{
			global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfoRow __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfoRow> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsChunked;
		}
#pragma warning restore 0169

		static Delegate? cb_isTaskOnlyProvidedParentPath;
#pragma warning disable 0169
		static Delegate GetIsTaskOnlyProvidedParentPathHandler ()
		{
			if (cb_isTaskOnlyProvidedParentPath == null)
				cb_isTaskOnlyProvidedParentPath = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsTaskOnlyProvidedParentPath);
			return cb_isTaskOnlyProvidedParentPath;
		}

		static bool n_IsTaskOnlyProvidedParentPath (IntPtr jnienv, IntPtr native__this)
		{
			global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfoRow __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfoRow> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsTaskOnlyProvidedParentPath;
		}
#pragma warning restore 0169

		static Delegate? cb_getParentPath;
#pragma warning disable 0169
		static Delegate GetGetParentPathHandler ()
		{
			if (cb_getParentPath == null)
				cb_getParentPath = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetParentPath);
			return cb_getParentPath;
		}

		static IntPtr n_GetParentPath (IntPtr jnienv, IntPtr native__this)
		{
			global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfoRow __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfoRow> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.ParentPath);
		}
#pragma warning restore 0169

		static Delegate? cb_getUrl;
#pragma warning disable 0169
		static Delegate GetGetUrlHandler ()
		{
			if (cb_getUrl == null)
				cb_getUrl = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUrl);
			return cb_getUrl;
		}

		static IntPtr n_GetUrl (IntPtr jnienv, IntPtr native__this)
		{
			global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfoRow __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfoRow> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Url);
		}
#pragma warning restore 0169
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BreakpointInfoRow']/constructor[@name='BreakpointInfoRow' and count(parameter)=1 and parameter[1][@type='android.database.Cursor']]"
		[Register (".ctor", "(Landroid/database/Cursor;)V", "")]
		public unsafe BreakpointInfoRow (global::Android.Database.ICursor? cursor)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already being set means a Java object exists for this wrapper, so a second
			// one must not be made.
			if (Handle != IntPtr.Zero)
				return;
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null cursor is sent to Java as IntPtr.Zero, a null reference.
			__args [0] = new JniArgumentValue ((cursor == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cursor).Handle);
			// Passing GetType() lets a managed subclass get an instance of its own Java type;
			// creation is split around SetHandle so this wrapper owns the local reference before
			// construction finishes.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/database/Cursor;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/database/Cursor;)V", this, __args);
		}

		public unsafe virtual string? Etag {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BreakpointInfoRow']/method[@name='getEtag' and count(parameter)=0]"
			[Register ("getEtag", "()Ljava/lang/String;", "GetGetEtagHandler")]
			get {
				// Key in name.signature form; ()Ljava/lang/String; means no parameters and a
				// String result.
				const string __id = "getEtag.()Ljava/lang/String;";
				// Virtual call so Java-side overrides of getEtag take effect; null stands for an
				// empty argument list.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef makes GetString release the Java local reference after copying;
				// a null Java string comes back as null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe virtual string? Filename {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BreakpointInfoRow']/method[@name='getFilename' and count(parameter)=0]"
			[Register ("getFilename", "()Ljava/lang/String;", "GetGetFilenameHandler")]
			get {
				const string __id = "getFilename.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe virtual int Id {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BreakpointInfoRow']/method[@name='getId' and count(parameter)=0]"
			[Register ("getId", "()I", "GetGetIdHandler")]
			get {
				const string __id = "getId.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		public unsafe virtual bool IsChunked {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BreakpointInfoRow']/method[@name='isChunked' and count(parameter)=0]"
			[Register ("isChunked", "()Z", "GetIsChunkedHandler")]
			get {
				// ()Z is the JNI signature for a boolean result, hence InvokeVirtualBooleanMethod.
				const string __id = "isChunked.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		public unsafe virtual bool IsTaskOnlyProvidedParentPath {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BreakpointInfoRow']/method[@name='isTaskOnlyProvidedParentPath' and count(parameter)=0]"
			[Register ("isTaskOnlyProvidedParentPath", "()Z", "GetIsTaskOnlyProvidedParentPathHandler")]
			get {
				const string __id = "isTaskOnlyProvidedParentPath.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		public unsafe virtual string? ParentPath {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BreakpointInfoRow']/method[@name='getParentPath' and count(parameter)=0]"
			[Register ("getParentPath", "()Ljava/lang/String;", "GetGetParentPathHandler")]
			get {
				const string __id = "getParentPath.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Same conversion as Etag: the local reference is released once the text has been
				// copied into a .NET string.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe virtual string? Url {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BreakpointInfoRow']/method[@name='getUrl' and count(parameter)=0]"
			[Register ("getUrl", "()Ljava/lang/String;", "GetGetUrlHandler")]
			get {
				const string __id = "getUrl.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Url follows the same String path; a null URL on the Java side yields null here.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}
