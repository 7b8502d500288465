/*
 * Wraps a Java enum of download end causes so managed code can read its constants and look them up
 * by name. Each constant property and both lookup methods go through the static _members table,
 * which binds the JNI class name to this managed type. Every call crosses into Java and wraps the
 * returned local reference in an EndCause that takes ownership of it. None of the results are
 * cached on the managed side, so each property read repeats the JNI field access.
 */
using System;
using Android.Runtime;
using Java.Interop;
#pragma warning disable CA1416, CA1422

namespace Com.Fennenor.Okdownload.Core.Cause {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.cause']/class[@name='EndCause']"
	[Register ("com/fennenor/okdownload/core/cause/EndCause", DoNotGenerateAcw=true)]
	public sealed class EndCause : global::Java.Lang.Enum {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.fennenor.okdownload.core.cause']/class[@name='EndCause']/field[@name='CANCELED']"
		[Register ("CANCELED")]
		public static global::Com.Fennenor.Okdownload.Core.Cause.EndCause Canceled {
			get {
				// The key is the Java field name, a dot, then the field's JNI type descriptor.
				// StaticFields resolves the field ID from it, so both halves must match the Java
				// declaration exactly.
				const string __id = "CANCELED.Lcom/fennenor/okdownload/core/cause/EndCause;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				// GetObjectValue yields a local reference; TransferLocalRef hands it to the
				// wrapper so it is released rather than leaked, which matters when constants are
				// read in a loop.
				return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Cause.EndCause> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}
		// Metadata.xml XPath field reference: path="/api/package[@name='com.fennenor.okdownload.core.cause']/class[@name='EndCause']/field[@name='COMPLETED']"
		[Register ("COMPLETED")]
		public static global::Com.Fennenor.Okdownload.Core.Cause.EndCause Completed {
			get {
				const string __id = "COMPLETED.Lcom/fennenor/okdownload/core/cause/EndCause;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Cause.EndCause> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}
		// Metadata.xml XPath field reference: path="/api/package[@name='com.fennenor.okdownload.core.cause']/class[@name='EndCause']/field[@name='ERROR']"
		[Register ("ERROR")]
		public static global::Com.Fennenor.Okdownload.Core.Cause.EndCause Error {
			get {
				const string __id = "ERROR.Lcom/fennenor/okdownload/core/cause/EndCause;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Cause.EndCause> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}
		// Metadata.xml XPath field reference: path="/api/package[@name='com.fennenor.okdownload.core.cause']/class[@name='EndCause']/field[@name='FILE_BUSY']"
		[Register ("FILE_BUSY")]
		public static global::Com.Fennenor.Okdownload.Core.Cause.EndCause FileBusy {
			get {
				const string __id = "FILE_BUSY.Lcom/fennenor/okdownload/core/cause/EndCause;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Cause.EndCause> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}
		// Metadata.xml XPath field reference: path="/api/package[@name='com.fennenor.okdownload.core.cause']/class[@name='EndCause']/field[@name='PRE_ALLOCATE_FAILED']"
		[Register ("PRE_ALLOCATE_FAILED")]
		public static global::Com.Fennenor.Okdownload.Core.Cause.EndCause PreAllocateFailed {
			get {
				const string __id = "PRE_ALLOCATE_FAILED.Lcom/fennenor/okdownload/core/cause/EndCause;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Cause.EndCause> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}
		// Metadata.xml XPath field reference: path="/api/package[@name='com.fennenor.okdownload.core.cause']/class[@name='EndCause']/field[@name='SAME_TASK_BUSY']"
		[Register ("SAME_TASK_BUSY")]
		public static global::Com.Fennenor.Okdownload.Core.Cause.EndCause SameTaskBusy {
			get {
				const string __id = "SAME_TASK_BUSY.Lcom/fennenor/okdownload/core/cause/EndCause;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Cause.EndCause> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Handle of the Java class, taken from _members, for code in this assembly that needs the
		/// jclass directly.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this tells the Java.Lang.Object base which Java class and
		/// managed type this peer is bound to.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when wrapping an existing Java reference; transfer decides whether this object
		/// takes over that reference or leaves it with the caller.
		/// </summary>
		internal EndCause (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Single table shared by all members; it caches field and method lookups keyed by strings
		/// of the form name.signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/cause/EndCause", typeof (EndCause));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.cause']/class[@name='EndCause']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/fennenor/okdownload/core/cause/EndCause;", "")]
		public static unsafe global::Com.Fennenor.Okdownload.Core.Cause.EndCause ValueOf (string p0)
		{
			// The Java lookup matches the declared constant name exactly, so "FILE_BUSY" yields
			// FileBusy, while "FileBusy" fails in Java's valueOf and the error surfaces here as a
			// Java exception.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// The finally block deletes the Java string even when valueOf throws. Without it, each
			// failed lookup would leave a local reference behind.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// One argument is passed through a stack-allocated JNI argument array, so nothing
				// is allocated on the managed heap.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/fennenor/okdownload/core/cause/EndCause;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Cause.EndCause> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.cause']/class[@name='EndCause']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/fennenor/okdownload/core/cause/EndCause;", "")]
		public static unsafe global::Com.Fennenor.Okdownload.Core.Cause.EndCause[] Values ()
		{
			// Java's values() returns a fresh array in declaration order; GetArray copies its
			// elements into a managed EndCause array and takes ownership of the Java array
			// reference.
			return (global::Com.Fennenor.Okdownload.Core.Cause.EndCause[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/fennenor/okdownload/core/cause/EndCause;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Fennenor.Okdownload.Core.Cause.EndCause));
		}

	}
}
