/*
 * Wraps a Java exception built from two long values that exposes two long getters, FreeSpace and
 * RequireSpace. Managed reads call the Java getters virtually through the static peer-member
 * table. For a managed subclass that overrides a getter, Java calls reach that override through a
 * lazily created delegate and a static callback. The callback turns the raw this handle back into
 * the managed wrapper and reads the same virtual property.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fennenor.Okdownload.Core.Exception {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.exception']/class[@name='PreAllocateException']"
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/exception/PreAllocateException", DoNotGenerateAcw = true)]
	public class PreAllocateException : global::Java.IO.IOException {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/exception/PreAllocateException", typeof (PreAllocateException));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected PreAllocateException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fennenor.okdownload.core.exception']/class[@name='PreAllocateException']/constructor[@name='PreAllocateException' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='long']]"
		[Register (".ctor", "(JJ)V", "")]
		public unsafe PreAllocateException (long p0, long p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the Java object is already attached, so no new one is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The two longs fill a two-slot stack array in signature order "(JJ)V": p0 goes in
				// first and p1 second, and swapping them would swap the Java constructor's
				// arguments.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				var __r = _members.InstanceMethods.StartCreateInstance ("(JJ)V", GetType (), __args);
				// The wrapper takes ownership of the new object's local reference before
				// FinishCreateInstance runs the Java constructor.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(JJ)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Holds the callback delegate once it has been created, so later requests reuse it.
		/// </summary>
		static Delegate cb_getFreeSpace;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on FreeSpace names this method as the source of the delegate that
		/// Java uses to call back into managed code.
		/// </summary>
		static Delegate GetGetFreeSpaceHandler ()
		{
			if (cb_getFreeSpace == null)
				cb_getFreeSpace = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetFreeSpace);
			return cb_getFreeSpace;
		}

		static long n_GetFreeSpace (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed wrapper for the Java this without taking ownership, because the
			// reference belongs to the JNI call.
			global::Com.Fennenor.Okdownload.Core.Exception.PreAllocateException __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Exception.PreAllocateException> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads through the virtual property, so a managed override supplies the value
			// returned to Java.
			return __this.FreeSpace;
		}
#pragma warning restore 0169

		public unsafe virtual long FreeSpace {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.exception']/class[@name='PreAllocateException']/method[@name='getFreeSpace' and count(parameter)=0]"
			[Register ("getFreeSpace", "()J", "GetGetFreeSpaceHandler")]
			get {
				const string __id = "getFreeSpace.()J";
				try {
					// The call is dispatched virtually on the Java side, so an override in a Java
					// subclass also applies.
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for RequireSpace, created on first request by the handler below.
		/// </summary>
		static Delegate cb_getRequireSpace;
#pragma warning disable 0169
		static Delegate GetGetRequireSpaceHandler ()
		{
			if (cb_getRequireSpace == null)
				cb_getRequireSpace = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetRequireSpace);
			return cb_getRequireSpace;
		}

		/// <summary>
		/// Java-to-managed entry point: it looks up the wrapper for native__this without owning the
		/// reference, then reads the virtual RequireSpace.
		/// </summary>
		static long n_GetRequireSpace (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Fennenor.Okdownload.Core.Exception.PreAllocateException __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Exception.PreAllocateException> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RequireSpace;
		}
#pragma warning restore 0169

		public unsafe virtual long RequireSpace {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.exception']/class[@name='PreAllocateException']/method[@name='getRequireSpace' and count(parameter)=0]"
			[Register ("getRequireSpace", "()J", "GetGetRequireSpaceHandler")]
			get {
				const string __id = "getRequireSpace.()J";
				try {
					// Calls the Java "()J" getter and returns its long result unchanged.
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

	}
}
