/*
 * Wraps a Java row object built from an Android database cursor and exposes four read-only numbers
 * from it: BreakpointId, ContentLength, CurrentOffset and StartOffset. Each managed getter calls
 * the matching Java getter through the shared _members table. The n_ functions and their cached
 * delegates carry calls the other way, from Java into a managed subclass that overrides a
 * property. The constructor must attach a Java instance before any getter can reach it.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Fennenor.OkDownloadLib.Core.Breakpoint {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BlockInfoRow']"
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/breakpoint/BlockInfoRow", DoNotGenerateAcw=true)]
	public partial class BlockInfoRow : global::Java.Lang.Object {

		/// <summary>
		/// Raw JNI handle of the Java class, taken from _members so every use resolves the same
		/// class reference.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this class's own member table makes base-class invocations use BlockInfoRow's
		/// Java type rather than the parent's.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, reports to the base Java.Lang.Object which Java class and
		/// managed type this binding stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an already existing Java object; transfer says whether this wrapper takes over the
		/// given reference or leaves it with the caller.
		/// </summary>
		protected BlockInfoRow (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Per-class lookup table keyed by the JNI class name; the constructor and all four getters
		/// resolve their Java methods through it.
		/// </summary>
		internal static readonly JniPeerMembers _members =  new XAPeerMembers ("com/fennenor/okdownload/core/breakpoint/BlockInfoRow", typeof (BlockInfoRow));
		static Delegate? cb_getBreakpointId;
#pragma warning disable 0169
		/// <summary>
		/// Builds the Java-to-managed delegate on first request and reuses it afterwards; the
		/// Register attribute on BreakpointId names this method so the runtime can find it.
		/// </summary>
		static Delegate GetGetBreakpointIdHandler ()
		{
			if (cb_getBreakpointId == null)
				cb_getBreakpointId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetBreakpointId);
			return cb_getBreakpointId;
		}

		/// <summary>
		/// Runs when Java calls getBreakpointId on an object with a managed peer; DoNotTransfer
		/// leaves native__this owned by the caller, and the virtual property reaches any managed
		/// override.
		/// </summary>
		static int n_GetBreakpointId (IntPtr jnienv, IntPtr native__this)
		{
			global::Fennenor.OkDownloadLib.Core.Breakpoint.BlockInfoRow __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BlockInfoRow> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.BreakpointId;
		}
#pragma warning restore 0169

		static Delegate? cb_getContentLength;
#pragma warning disable 0169
		static Delegate GetGetContentLengthHandler ()
		{
			if (cb_getContentLength == null)
				cb_getContentLength = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetContentLength);
			return cb_getContentLength;
		}

		/// <summary>
		/// Same path as n_GetBreakpointId, but returns a 64-bit value to match the J in the ()J
		/// signature.
		/// </summary>
		static long n_GetContentLength (IntPtr jnienv, IntPtr native__this)
		{
			global::Fennenor.OkDownloadLib.Core.Breakpoint.BlockInfoRow __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BlockInfoRow> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ContentLength;
		}
#pragma warning restore 0169

		static Delegate? cb_getCurrentOffset;
#pragma warning disable 0169
		static Delegate GetGetCurrentOffsetHandler ()
		{
			if (cb_getCurrentOffset == null)
				cb_getCurrentOffset = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetCurrentOffset);
			return cb_getCurrentOffset;
		}

		static long n_GetCurrentOffset (IntPtr jnienv, IntPtr native__this)
		{
			global::Fennenor.OkDownloadLib.Core.Breakpoint.BlockInfoRow __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BlockInfoRow> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.CurrentOffset;
		}
#pragma warning restore 0169

		static Delegate? cb_getStartOffset;
#pragma warning disable 0169
		static Delegate GetGetStartOffsetHandler ()
		{
			if (cb_getStartOffset == null)
				cb_getStartOffset = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetStartOffset);
			return cb_getStartOffset;
		}

		static long n_GetStartOffset (IntPtr jnienv, IntPtr native__this)
		{
			global::Fennenor.OkDownloadLib.Core.Breakpoint.BlockInfoRow __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BlockInfoRow> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.StartOffset;
		}
#pragma warning restore 0169
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BlockInfoRow']/constructor[@name='BlockInfoRow' and count(parameter)=1 and parameter[1][@type='android.database.Cursor']]"
		[Register (".ctor", "(Landroid/database/Cursor;)V", "")]
		public unsafe BlockInfoRow (global::Android.Database.ICursor? cursor)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already attached to this wrapper, so
			// creating another here would make a second Java instance.
			if (Handle != IntPtr.Zero)
				return;
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null cursor reaches Java as a null reference (IntPtr.Zero) rather than failing on
			// the managed side.
			__args [0] = new JniArgumentValue ((cursor == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cursor).Handle);
			// GetType() lets a managed subclass create its own Java type; SetHandle takes over the
			// new local reference before FinishCreateInstance completes construction with the same
			// argument.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/database/Cursor;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/database/Cursor;)V", this, __args);
		}

		public unsafe virtual int BreakpointId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BlockInfoRow']/method[@name='getBreakpointId' and count(parameter)=0]"
			[Register ("getBreakpointId", "()I", "GetGetBreakpointIdHandler")]
			get {
				const string __id = "getBreakpointId.()I";
				// Virtual call, so a Java override of getBreakpointId is used; null means no
				// arguments.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		public unsafe virtual long ContentLength {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BlockInfoRow']/method[@name='getContentLength' and count(parameter)=0]"
			[Register ("getContentLength", "()J", "GetGetContentLengthHandler")]
			get {
				const string __id = "getContentLength.()J";
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			}
		}

		public unsafe virtual long CurrentOffset {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BlockInfoRow']/method[@name='getCurrentOffset' and count(parameter)=0]"
			[Register ("getCurrentOffset", "()J", "GetGetCurrentOffsetHandler")]
			get {
				const string __id = "getCurrentOffset.()J";
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			}
		}

		public unsafe virtual long StartOffset {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BlockInfoRow']/method[@name='getStartOffset' and count(parameter)=0]"
			[Register ("getStartOffset", "()J", "GetGetStartOffsetHandler")]
			get {
				// Same pattern as BreakpointId with a long result; ContentLength and CurrentOffset
				// work the same way.
				const string __id = "getStartOffset.()J";
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			}
		}

	}
}
