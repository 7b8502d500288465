/*
 * Gives C# access to the constants of the Java enum ResumeFailedCause. Each static property reads
 * one Java static field through JNI and wraps the result, while ValueOf and Values call the enum's
 * own static methods. Every lookup goes through the shared _members table, keyed by JNI signature
 * strings that must match the Java class exactly. Instances come only from wrapping Java handles,
 * since the type is sealed and its constructor is internal.
 */
using System;
using Android.Runtime;
using Java.Interop;
using JavaException = Java.Lang.Exception;
using Object = Java.Lang.Object;

namespace Com.Fennenor.Okdownload.Core.Cause
{
	/// <summary>
	/// Deriving from Java.Lang.Enum supplies Name(), Ordinal() and comparison from the Java enum;
	/// DoNotGenerateAcw skips a Java wrapper because the Java class exists already.
	/// </summary>
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/cause/ResumeFailedCause", DoNotGenerateAcw=true)]
	public sealed class ResumeFailedCause : global::Java.Lang.Enum {
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Shared lookup table for the class's static methods and fields; its string must equal the
		/// Register name above.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/cause/ResumeFailedCause", typeof (ResumeFailedCause));

		/// <summary>
		/// The runtime calls this when a Java handle of this enum must be wrapped; transfer decides
		/// who releases the reference.
		/// </summary>
		internal ResumeFailedCause (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.cause']/class[@name='ResumeFailedCause']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;", "")]
		public static unsafe ResumeFailedCause ValueOf (string name)
		{
			// The managed string is copied into a new Java string, and its local reference is
			// deleted in finally, so it is freed even when Java throws.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Java's valueOf needs the exact constant name, case included, and throws for an
				// unknown name: "FILE_NOT_EXIST" succeeds where "FileNotExist" fails. The Java
				// exception reaches the caller after the finally block runs.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;", __args);
				return global::Java.Lang.Object.GetObject<ResumeFailedCause> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.cause']/class[@name='ResumeFailedCause']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;", "")]
		public static unsafe ResumeFailedCause[] Values ()
		{
			// Java's values() returns a new array on each call, in declaration order; GetArray
			// wraps each element and releases the array reference.
			var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;", null);
			return (ResumeFailedCause[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (ResumeFailedCause));
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.fennenor.okdownload.core.cause']/class[@name='ResumeFailedCause']/field[@name='RESPONSE_RESET_RANGE_NOT_FROM_0']"
		[Register ("RESPONSE_RESET_RANGE_NOT_FROM_0")]
		public static ResumeFailedCause ResponseResetRangeNotFrom0 {
			get {
				// The part after the dot is the field's Java type signature; if it does not match
				// the Java class, the lookup fails at run time.
				var __v = _members.StaticFields.GetObjectValue ("RESPONSE_RESET_RANGE_NOT_FROM_0.Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;");
				// TransferLocalRef gives the field's local reference to the wrapper. To compare
				// results, use Equals, which calls Java equals and so matches the same constant,
				// instead of relying on managed reference identity.
				return global::Java.Lang.Object.GetObject<ResumeFailedCause> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.fennenor.okdownload.core.cause']/class[@name='ResumeFailedCause']/field[@name='CONTENT_LENGTH_CHANGED']"
		[Register ("CONTENT_LENGTH_CHANGED")]
		public static ResumeFailedCause ContentLengthChanged {
			get {
				var __v = _members.StaticFields.GetObjectValue ("CONTENT_LENGTH_CHANGED.Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;");
				return global::Java.Lang.Object.GetObject<ResumeFailedCause> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.fennenor.okdownload.core.cause']/class[@name='ResumeFailedCause']/field[@name='FILE_NOT_EXIST']"
		[Register ("FILE_NOT_EXIST")]
		public static ResumeFailedCause FileNotExist {
			get {
				// Same read-then-wrap pattern as the constants above.
				var __v = _members.StaticFields.GetObjectValue ("FILE_NOT_EXIST.Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;");
				return global::Java.Lang.Object.GetObject<ResumeFailedCause> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.fennenor.okdownload.core.cause']/class[@name='ResumeFailedCause']/field[@name='INFO_DIRTY']"
		[Register ("INFO_DIRTY")]
		public static ResumeFailedCause InfoDirty {
			get {
				var __v = _members.StaticFields.GetObjectValue ("INFO_DIRTY.Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;");
				return global::Java.Lang.Object.GetObject<ResumeFailedCause> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.fennenor.okdownload.core.cause']/class[@name='ResumeFailedCause']/field[@name='OUTPUT_STREAM_NOT_SUPPORT']"
		[Register ("OUTPUT_STREAM_NOT_SUPPORT")]
		public static ResumeFailedCause OutputStreamNotSupport {
			get {
				// Same read-then-wrap pattern; the Java static field is read again on every
				// access.
				var __v = _members.StaticFields.GetObjectValue ("OUTPUT_STREAM_NOT_SUPPORT.Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;");
				return global::Java.Lang.Object.GetObject<ResumeFailedCause> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.fennenor.okdownload.core.cause']/class[@name='ResumeFailedCause']/field[@name='RESPONSE_CREATED_RANGE_NOT_FROM_0']"
		[Register ("RESPONSE_CREATED_RANGE_NOT_FROM_0")]
		public static ResumeFailedCause ResponseCreatedRangeNotFrom0 {
			get {
				var __v = _members.StaticFields.GetObjectValue ("RESPONSE_CREATED_RANGE_NOT_FROM_0.Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;");
				return global::Java.Lang.Object.GetObject<ResumeFailedCause> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.fennenor.okdownload.core.cause']/class[@name='ResumeFailedCause']/field[@name='RESPONSE_ETAG_CHANGED']"
		[Register ("RESPONSE_ETAG_CHANGED")]
		public static ResumeFailedCause ResponseEtagChanged {
			get {
				// Same pattern; the signature string must keep the exact Java field name,
				// RESPONSE_ETAG_CHANGED.
				var __v = _members.StaticFields.GetObjectValue ("RESPONSE_ETAG_CHANGED.Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;");
				return global::Java.Lang.Object.GetObject<ResumeFailedCause> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.fennenor.okdownload.core.cause']/class[@name='ResumeFailedCause']/field[@name='RESPONSE_PRECONDITION_FAILED']"
		[Register ("RESPONSE_PRECONDITION_FAILED")]
		public static ResumeFailedCause ResponsePreconditionFailed {
			get {
				// Last constant exposed here; any other Java constant is reachable only through
				// Values or ValueOf until a property like these is declared for it.
				var __v = _members.StaticFields.GetObjectValue ("RESPONSE_PRECONDITION_FAILED.Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;");
				return global::Java.Lang.Object.GetObject<ResumeFailedCause> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
