/*
 * Forwards static calls from managed code to a Java class over JNI: a static boolean field, one
 * method that returns a string, and overload families of five static void methods named d, e, i, v
 * and w. Each of those five names takes the same six parameter shapes: a string, a string with an
 * object array, two strings with a Throwable, a string with a Throwable, a Throwable alone, and a
 * Locale with a string and an object array. Every member resolves its Java target through the
 * shared static _members table by a name-plus-signature string. Each wrapper turns managed
 * arguments into JNI handles, packs them into a stack array, invokes, and then releases what it
 * created in a finally block. The type keeps no instance state, so calls need no ordering.
 */
using System;
using Android.Runtime;

namespace Com.Umeng.Commonsdk.Statistics.Common {
	/// <summary>
	/// DoNotGenerateAcw=true tells the Android build not to emit a Java wrapper for this type, so
	/// it can only bind to a Java class that already exists under the registered name.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/umeng/commonsdk/statistics/common/ULog", DoNotGenerateAcw=true)]
	public class ULog : global::Java.Lang.Object {
		/// <summary>
		/// The runtime calls this constructor to wrap an existing Java object handle; transfer
		/// tells the base class whether it takes over, copies or leaves the incoming reference.
		/// </summary>
		protected ULog (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// This one table serves every field and method below, and each lookup goes by a name plus
		/// JNI signature string. A mismatch in any of those strings compiles but fails only when
		/// that member is first used at run time.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/umeng/commonsdk/statistics/common/ULog", typeof (ULog));

		internal static IntPtr class_ref {
			get {
				// Returns the raw JNI class handle from the shared table, so it refers to the same
				// Java class that every static call here targets.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Exposing the shared table lets the base Java.Lang.Object machinery resolve members of
		/// this type through the same lookups the static wrappers use.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		protected override IntPtr ThresholdClass {
			get {
				// The binding runtime compares an instance's class against this to tell an exact
				// bound instance from a managed subclass, which decides whether calls dispatch
				// virtually.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		protected override global::System.Type ThresholdType {
			get {
				// The managed-type counterpart of ThresholdClass, taken from the same table so the
				// two cannot disagree.
				return _members.ManagedPeerType;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.umeng.commonsdk.statistics.common']/class[@name='ULog']/field[@name='DEBUG']"
		[Register ("DEBUG")]
		public static bool Debug {
			get {
				// The suffix after the dot is the JNI type code, Z for boolean. Every read goes to
				// the Java field, so changes made from Java show up on the next get.
				return _members.StaticFields.GetBooleanValue ("DEBUG.Z");
			}
			set {
				// Writes straight into the Java static field, so the new value is process-wide and
				// is seen by Java code and by every later managed read.
				_members.StaticFields.SetValue ("DEBUG.Z", value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.common']/class[@name='ULog']/method[@name='d' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("d", "(Ljava/lang/String;)V", "")]
		public unsafe static void D (string? p0)
		{
			// Creates a JNI local reference to a new Java string. It has to be released by hand,
			// which the finally block below does.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				// Stack allocation keeps the argument block off the managed heap. Its length must
				// equal the number of parameters in the signature string passed to the invoke
				// below.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				// The signature string selects one Java overload among the six that share the name
				// d. Changing the argument count or types here requires changing this string to
				// match.
				_members.StaticMethods.InvokeVoidMethod ("d.(Ljava/lang/String;)V", __args);
			} finally {
				// Runs even when the Java side throws, so a failed call does not leave a local
				// reference behind. Local references pile up on a thread until deleted.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.common']/class[@name='ULog']/method[@name='d' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Object...']]"
		[Register ("d", "(Ljava/lang/String;[Ljava/lang/Object;)V", "")]
		public unsafe static void D (string? p0, params global::Java.Lang.Object[]? p1)
		{
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			// Builds a new Java Object array holding the handles of the managed elements. Java
			// code receives this array, not the managed one.
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewArray (p1);
			try {
				// Two slots, one for the string reference and one for the array reference, in the
				// order the signature declares them.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				_members.StaticMethods.InvokeVoidMethod ("d.(Ljava/lang/String;[Ljava/lang/Object;)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				// The array copy-back and release happen only when a managed array was supplied. A
				// call such as D("x", 1, 2) arrives as a two-element array and takes this path.
				if (p1 != null) {
					// Copies the Java array's slots back into the managed array, so any element
					// the Java method replaced is visible to the caller after return.
					global::Android.Runtime.JNIEnv.CopyArray (native_p1, p1);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
					// Keeps the managed array, and through it the element peers, reachable until
					// the Java call and the copy-back are finished.
					GC.KeepAlive (p1);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.common']/class[@name='ULog']/method[@name='d' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Throwable']]"
		[Register ("d", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
		public unsafe static void D (string? p0, string? p1, global::Java.Lang.Throwable? p2)
		{
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			// Both strings get their own local references, and both are released separately in the
			// finally block.
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				// A Throwable is passed by its existing handle, so no local reference is created
				// for it and none is deleted. IntPtr.Zero reaches Java as null.
				__args [2] = new global::Java.Interop.JniArgumentValue (p2 == null ? IntPtr.Zero : p2.Handle);
				_members.StaticMethods.InvokeVoidMethod ("d.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				// Without this, the managed Throwable could be collected while Java still uses its
				// handle, because nothing else reads p2 after the handle is taken.
				GC.KeepAlive (p2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.common']/class[@name='ULog']/method[@name='d' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Throwable']]"
		[Register ("d", "(Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
		public unsafe static void D (string? p0, global::Java.Lang.Throwable? p1)
		{
			// Overload note: D("msg", ex) with ex a Throwable binds here rather than to the params
			// overload, since C# prefers a direct match over the expanded params form. A bare null
			// second argument matches both overloads and needs a cast.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				// Null maps to a Java null here, with no conversion or allocation on the managed
				// side.
				__args [1] = new global::Java.Interop.JniArgumentValue (p1 == null ? IntPtr.Zero : p1.Handle);
				_members.StaticMethods.InvokeVoidMethod ("d.(Ljava/lang/String;Ljava/lang/Throwable;)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				// Only the string reference is deleted, because the Throwable handle belongs to
				// its managed peer, which this keep-alive protects.
				GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.common']/class[@name='ULog']/method[@name='d' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
		[Register ("d", "(Ljava/lang/Throwable;)V", "")]
		public unsafe static void D (global::Java.Lang.Throwable? p0)
		{
			// No try/finally is needed in this overload because nothing is allocated that must be
			// released; the Throwable's handle is borrowed.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
			// Any Java exception thrown here surfaces as a managed exception after the call.
			_members.StaticMethods.InvokeVoidMethod ("d.(Ljava/lang/Throwable;)V", __args);
			// Placed after the invoke so the peer stays alive for the whole duration of the JNI
			// call.
			GC.KeepAlive (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.common']/class[@name='ULog']/method[@name='d' and count(parameter)=3 and parameter[1][@type='java.util.Locale'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Object...']]"
		[Register ("d", "(Ljava/util/Locale;Ljava/lang/String;[Ljava/lang/Object;)V", "")]
		public unsafe static void D (global::Java.Util.Locale? p0, string? p1, params global::Java.Lang.Object[]? p2)
		{
			// The Locale needs no conversion, so only the string and the array create local
			// references in this overload.
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			// With D(locale, "{0}", x), the params array has one element, so a one-slot Java array
			// is built here.
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				// The cast reaches Handle through Java.Lang.Object. The Locale is passed as a
				// borrowed handle, not a new reference.
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_p2);
				_members.StaticMethods.InvokeVoidMethod ("d.(Ljava/util/Locale;Ljava/lang/String;[Ljava/lang/Object;)V", __args);
			} finally {
				// Deleted before the array handling so the string reference is released even if
				// the array copy-back throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				if (p2 != null) {
					// Same copy-back as the two-argument form, so Java-side changes to array slots
					// reach the caller's array.
					global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
					GC.KeepAlive (p0);
					GC.KeepAlive (p2);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.common']/class[@name='ULog']/method[@name='e' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("e", "(Ljava/lang/String;)V", "")]
		public unsafe static void E (string? p0)
		{
			// Same single-string shape as D, but it targets the Java method e; the body differs
			// from D only in the signature string.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				// Only the method-name part of the string, e, differs from the matching D
				// overload. Both parts must match a Java declaration.
				_members.StaticMethods.InvokeVoidMethod ("e.(Ljava/lang/String;)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.common']/class[@name='ULog']/method[@name='e' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Object...']]"
		[Register ("e", "(Ljava/lang/String;[Ljava/lang/Object;)V", "")]
		public unsafe static void E (string? p0, params global::Java.Lang.Object[]? p1)
		{
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			// Each call allocates a fresh Java array. A call with no extra arguments, E("x"),
			// binds to the one-parameter overload instead and does not reach this code.
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewArray (p1);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				_members.StaticMethods.InvokeVoidMethod ("e.(Ljava/lang/String;[Ljava/lang/Object;)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				// A caller that passes an explicit null array skips the copy-back entirely, and
				// Java receives whatever NewArray produced for null.
				if (p1 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p1, p1);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
					GC.KeepAlive (p1);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.common']/class[@name='ULog']/method[@name='e' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Throwable']]"
		[Register ("e", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
		public unsafe static void E (string? p0, string? p1, global::Java.Lang.Throwable? p2)
		{
			// Creates two independent string references, and the finally block deletes both.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				// A null Throwable becomes Java null, so the Java method receives the two strings
				// without an exception object.
				__args [2] = new global::Java.Interop.JniArgumentValue (p2 == null ? IntPtr.Zero : p2.Handle);
				_members.StaticMethods.InvokeVoidMethod ("e.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.common']/class[@name='ULog']/method[@name='e' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Throwable']]"
		[Register ("e", "(Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
		public unsafe static void E (string? p0, global::Java.Lang.Throwable? p1)
		{
			// The first argument becomes a Java string; the Throwable in the second slot is
			// borrowed, not copied.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				// Null and non-null Throwables both take this single expression; there is no
				// separate code path for the null case.
				__args [1] = new global::Java.Interop.JniArgumentValue (p1 == null ? IntPtr.Zero : p1.Handle);
				_members.StaticMethods.InvokeVoidMethod ("e.(Ljava/lang/String;Ljava/lang/Throwable;)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.common']/class[@name='ULog']/method[@name='e' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
		[Register ("e", "(Ljava/lang/Throwable;)V", "")]
		public unsafe static void E (global::Java.Lang.Throwable? p0)
		{
			// The argument block has one slot, holding the Throwable handle or Java null.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
			_members.StaticMethods.InvokeVoidMethod ("e.(Ljava/lang/Throwable;)V", __args);
			// Keeps the peer reachable until after the Java method has read the handle.
			GC.KeepAlive (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.common']/class[@name='ULog']/method[@name='e' and count(parameter)=3 and parameter[1][@type='java.util.Locale'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Object...']]"
		[Register ("e", "(Ljava/util/Locale;Ljava/lang/String;[Ljava/lang/Object;)V", "")]
		public unsafe static void E (global::Java.Util.Locale? p0, string? p1, params global::Java.Lang.Object[]? p2)
		{
			// The string and array references are created before the try block, so a failure in
			// NewArray leaves the string reference to be released only by the JNI frame.
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				// The Locale is passed through its existing handle, and a null Locale reaches Java
				// as null.
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_p2);
				_members.StaticMethods.InvokeVoidMethod ("e.(Ljava/util/Locale;Ljava/lang/String;[Ljava/lang/Object;)V", __args);
			} finally {
				// Releases the string reference first, then handles the array only when one was
				// supplied.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				if (p2 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
					GC.KeepAlive (p0);
					GC.KeepAlive (p2);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.common']/class[@name='ULog']/method[@name='getStackTrace' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
		[Register ("getStackTrace", "(Ljava/lang/Throwable;)Ljava/lang/String;", "")]
		public unsafe static string GetStackTrace (global::Java.Lang.Throwable? p0)
		{
			// Single argument: the Throwable handle, or Java null when p0 is null.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
			// The Java method returns an object reference, unlike the void calls above, and this
			// wrapper converts it to a managed string.
			var __rm = _members.StaticMethods.InvokeObjectMethod ("getStackTrace.(Ljava/lang/Throwable;)Ljava/lang/String;", __args);
			// TransferLocalRef hands the returned local reference to GetString, which converts the
			// Java string to a managed string and releases that reference, so no extra delete is
			// needed.
			var __rsval = global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			// Kept until after the conversion, so the Throwable outlives both the call and the
			// reading of its result.
			GC.KeepAlive (p0);
			return __rsval;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.common']/class[@name='ULog']/method[@name='i' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("i", "(Ljava/lang/String;)V", "")]
		public unsafe static void I (string? p0)
		{
			// Same single-string shape as D and E, but it targets the Java method i.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				_members.StaticMethods.InvokeVoidMethod ("i.(Ljava/lang/String;)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.common']/class[@name='ULog']/method[@name='i' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Object...']]"
		[Register ("i", "(Ljava/lang/String;[Ljava/lang/Object;)V", "")]
		public unsafe static void I (string? p0, params global::Java.Lang.Object[]? p1)
		{
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			// The params array is copied to Java element by element as handles. I("n={0}", a)
			// yields a one-element Java array holding a's handle.
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewArray (p1);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				_members.StaticMethods.InvokeVoidMethod ("i.(Ljava/lang/String;[Ljava/lang/Object;)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				// Copy-back and release run only for a non-null managed array, matching the other
				// params overloads.
				if (p1 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p1, p1);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
					GC.KeepAlive (p1);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.common']/class[@name='ULog']/method[@name='i' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Throwable']]"
		[Register ("i", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
		public unsafe static void I (string? p0, string? p1, global::Java.Lang.Throwable? p2)
		{
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				// A null Throwable reaches Java as null while both strings are still passed.
				__args [2] = new global::Java.Interop.JniArgumentValue (p2 == null ? IntPtr.Zero : p2.Handle);
				_members.StaticMethods.InvokeVoidMethod ("i.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.common']/class[@name='ULog']/method[@name='i' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Throwable']]"
		[Register ("i", "(Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
		public unsafe static void I (string? p0, global::Java.Lang.Throwable? p1)
		{
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				// The Throwable is passed as a borrowed handle, so only the string reference is
				// deleted afterwards.
				__args [1] = new global::Java.Interop.JniArgumentValue (p1 == null ? IntPtr.Zero : p1.Handle);
				_members.StaticMethods.InvokeVoidMethod ("i.(Ljava/lang/String;Ljava/lang/Throwable;)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.common']/class[@name='ULog']/method[@name='i' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
		[Register ("i", "(Ljava/lang/Throwable;)V", "")]
		public unsafe static void I (global::Java.Lang.Throwable? p0)
		{
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
			// Java exceptions raised here propagate after the call, and the keep-alive still runs
			// only if the invoke returns normally.
			_members.StaticMethods.InvokeVoidMethod ("i.(Ljava/lang/Throwable;)V", __args);
			GC.KeepAlive (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.common']/class[@name='ULog']/method[@name='i' and count(parameter)=3 and parameter[1][@type='java.util.Locale'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Object...']]"
		[Register ("i", "(Ljava/util/Locale;Ljava/lang/String;[Ljava/lang/Object;)V", "")]
		public unsafe static void I (global::Java.Util.Locale? p0, string? p1, params global::Java.Lang.Object[]? p2)
		{
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				// Locale, format string and argument array occupy slots 0, 1 and 2 in the order
				// the signature lists them.
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_p2);
				_members.StaticMethods.InvokeVoidMethod ("i.(Ljava/util/Locale;Ljava/lang/String;[Ljava/lang/Object;)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				if (p2 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
					GC.KeepAlive (p0);
					GC.KeepAlive (p2);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.common']/class[@name='ULog']/method[@name='v' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("v", "(Ljava/lang/String;)V", "")]
		public unsafe static void V (string? p0)
		{
			// Same single-string shape as the other four families, but it targets the Java method
			// v.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				_members.StaticMethods.InvokeVoidMethod ("v.(Ljava/lang/String;)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.common']/class[@name='ULog']/method[@name='v' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Object...']]"
		[Register ("v", "(Ljava/lang/String;[Ljava/lang/Object;)V", "")]
		public unsafe static void V (string? p0, params global::Java.Lang.Object[]? p1)
		{
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			// A new Java array is built for each call, and the finally block releases it once the
			// call and the copy-back are done.
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewArray (p1);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				_members.StaticMethods.InvokeVoidMethod ("v.(Ljava/lang/String;[Ljava/lang/Object;)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				// With V("a", x, y), p1 has two elements and both slots are copied back after the
				// Java call.
				if (p1 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p1, p1);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
					GC.KeepAlive (p1);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.common']/class[@name='ULog']/method[@name='v' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Throwable']]"
		[Register ("v", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
		public unsafe static void V (string? p0, string? p1, global::Java.Lang.Throwable? p2)
		{
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				// Three slots: two string references followed by the Throwable handle or Java
				// null.
				__args [2] = new global::Java.Interop.JniArgumentValue (p2 == null ? IntPtr.Zero : p2.Handle);
				_members.StaticMethods.InvokeVoidMethod ("v.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.common']/class[@name='ULog']/method[@name='v' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Throwable']]"
		[Register ("v", "(Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
		public unsafe static void V (string? p0, global::Java.Lang.Throwable? p1)
		{
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				// Overload note: V("msg", ex) binds here, not to the params form, for the same
				// reason as the D overload.
				__args [1] = new global::Java.Interop.JniArgumentValue (p1 == null ? IntPtr.Zero : p1.Handle);
				_members.StaticMethods.InvokeVoidMethod ("v.(Ljava/lang/String;Ljava/lang/Throwable;)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.common']/class[@name='ULog']/method[@name='v' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
		[Register ("v", "(Ljava/lang/Throwable;)V", "")]
		public unsafe static void V (global::Java.Lang.Throwable? p0)
		{
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
			// There is no local reference to clean up, so this overload has no finally block.
			_members.StaticMethods.InvokeVoidMethod ("v.(Ljava/lang/Throwable;)V", __args);
			GC.KeepAlive (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.common']/class[@name='ULog']/method[@name='v' and count(parameter)=3 and parameter[1][@type='java.util.Locale'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Object...']]"
		[Register ("v", "(Ljava/util/Locale;Ljava/lang/String;[Ljava/lang/Object;)V", "")]
		public unsafe static void V (global::Java.Util.Locale? p0, string? p1, params global::Java.Lang.Object[]? p2)
		{
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				// The Locale handle is borrowed from its peer, and only references created in this
				// method are released below.
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_p2);
				_members.StaticMethods.InvokeVoidMethod ("v.(Ljava/util/Locale;Ljava/lang/String;[Ljava/lang/Object;)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				if (p2 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
					GC.KeepAlive (p0);
					GC.KeepAlive (p2);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.common']/class[@name='ULog']/method[@name='w' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("w", "(Ljava/lang/String;)V", "")]
		public unsafe static void W (string? p0)
		{
			// Same single-string shape as the other families, but it targets the Java method w.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				_members.StaticMethods.InvokeVoidMethod ("w.(Ljava/lang/String;)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.common']/class[@name='ULog']/method[@name='w' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Object...']]"
		[Register ("w", "(Ljava/lang/String;[Ljava/lang/Object;)V", "")]
		public unsafe static void W (string? p0, params global::Java.Lang.Object[]? p1)
		{
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			// The Java array built here is independent of the managed one, and changes flow back
			// only through the copy-back in the finally block.
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewArray (p1);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				_members.StaticMethods.InvokeVoidMethod ("w.(Ljava/lang/String;[Ljava/lang/Object;)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				// Skipped for a null managed array, so there is nothing to copy back into.
				if (p1 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p1, p1);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
					GC.KeepAlive (p1);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.common']/class[@name='ULog']/method[@name='w' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Throwable']]"
		[Register ("w", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
		public unsafe static void W (string? p0, string? p1, global::Java.Lang.Throwable? p2)
		{
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				// A null Throwable still calls the three-argument Java overload, with null in its
				// last slot.
				__args [2] = new global::Java.Interop.JniArgumentValue (p2 == null ? IntPtr.Zero : p2.Handle);
				_members.StaticMethods.InvokeVoidMethod ("w.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.common']/class[@name='ULog']/method[@name='w' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Throwable']]"
		[Register ("w", "(Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
		public unsafe static void W (string? p0, global::Java.Lang.Throwable? p1)
		{
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				// The string reference is deleted in finally, while the Throwable stays owned by
				// its managed peer.
				__args [1] = new global::Java.Interop.JniArgumentValue (p1 == null ? IntPtr.Zero : p1.Handle);
				_members.StaticMethods.InvokeVoidMethod ("w.(Ljava/lang/String;Ljava/lang/Throwable;)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.common']/class[@name='ULog']/method[@name='w' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
		[Register ("w", "(Ljava/lang/Throwable;)V", "")]
		public unsafe static void W (global::Java.Lang.Throwable? p0)
		{
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
			// The keep-alive runs after the invoke, keeping p0 reachable for the whole JNI call.
			_members.StaticMethods.InvokeVoidMethod ("w.(Ljava/lang/Throwable;)V", __args);
			GC.KeepAlive (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.common']/class[@name='ULog']/method[@name='w' and count(parameter)=3 and parameter[1][@type='java.util.Locale'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Object...']]"
		[Register ("w", "(Ljava/util/Locale;Ljava/lang/String;[Ljava/lang/Object;)V", "")]
		public unsafe static void W (global::Java.Util.Locale? p0, string? p1, params global::Java.Lang.Object[]? p2)
		{
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				// Slot 0 holds the Locale handle or Java null, slot 1 the format string and slot 2
				// the argument array.
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_p2);
				_members.StaticMethods.InvokeVoidMethod ("w.(Ljava/util/Locale;Ljava/lang/String;[Ljava/lang/Object;)V", __args);
			} finally {
				// The string reference is released whether or not an array was passed, and the
				// array handling follows only for a non-null array.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				if (p2 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
					GC.KeepAlive (p0);
					GC.KeepAlive (p2);
				}
			}
		}
	}
}
