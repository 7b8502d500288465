/*
 * Gives managed code the static methods of the Java class DplueCache and a way to create its Java
 * object. Each method packs its arguments into JNI argument values and calls the Java method
 * through the shared _members table, using its name-and-signature id. It then turns the returned
 * handle into a managed string, File or bool. The class keeps no state of its own beyond the Java
 * handle of an instance. An object argument travels as its Handle, or as IntPtr.Zero when null,
 * and is kept alive until the Java call returns.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Umeng.Socialize.Net.Dplus.Cache
{
	/// <summary>
	/// DoNotGenerateAcw=true means no Java wrapper class is produced for this type; it binds
	/// directly to the existing Java class named here.
	/// </summary>
	[global::Android.Runtime.Register ("com/umeng/socialize/net/dplus/cache/DplueCache", DoNotGenerateAcw=true)]
	public class DplueCache : global::Java.Lang.Object {

		/// <summary>
		/// Per-type lookup of the Java class and its method IDs, keyed by the "name.signature"
		/// strings used below. Every call in this class goes through it, so an id string that does
		/// not match the Java signature exactly fails only when that call is made.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/umeng/socialize/net/dplus/cache/DplueCache", typeof (DplueCache));

		/// <summary>
		/// Raw JNI handle of the Java class, taken from _members; `new` hides the inherited member
		/// of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the runtime this type's _members, so inherited helpers resolve methods against
		/// this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The threshold class and type let the runtime tell a plain DplueCache from a managed
		/// subclass when it chooses between virtual and non-virtual dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java reference; transfer says whether this
		/// wrapper takes over that reference or leaves it with the caller.
		/// </summary>
		protected DplueCache (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.umeng.socialize.net.dplus.cache']/class[@name='DplueCache']/constructor[@name='DplueCache' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe DplueCache () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A Handle that is already set means the Java object exists, for example when the
			// runtime builds this peer for a Java-created instance; creating a second one would
			// orphan it.
			if (Handle != IntPtr.Zero)
				return;

			// The Java object is allocated for the runtime type of this, so a managed subclass
			// gets its own Java class rather than DplueCache.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			// The handle is stored before the Java "()V" constructor runs in the next step, so any
			// call back into managed code during construction already finds this peer.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		public static unsafe string FileName {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.net.dplus.cache']/class[@name='DplueCache']/method[@name='getFileName' and count(parameter)=0]"
			[Register ("getFileName", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getFileName.()Ljava/lang/String;";
			
				// Passing null as the argument array matches the empty "()" signature.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// TransferLocalRef lets GetString free the returned local reference after copying
				// the text; a null Java string yields null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.net.dplus.cache']/class[@name='DplueCache']/method[@name='deleteFile' and count(parameter)=1 and parameter[1][@type='java.io.File']]"
		[Register ("deleteFile", "(Ljava/io/File;)Z", "")]
		public static unsafe bool DeleteFile (global::Java.IO.File p0)
		{
			const string __id = "deleteFile.(Ljava/io/File;)Z";

			var __args = stackalloc JniArgumentValue [1];
			// A null file reaches Java as a null reference rather than failing on the managed
			// side.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
			// Keeps p0, and so its Java reference, from being collected while the Java method may
			// still be using it.
			GC.KeepAlive (p0);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.net.dplus.cache']/class[@name='DplueCache']/method[@name='getFilePath' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getFilePath", "(Ljava/lang/String;)Ljava/io/File;", "")]
		public static unsafe global::Java.IO.File? GetFilePath (string? p0)
		{
			const string __id = "getFilePath.(Ljava/lang/String;)Ljava/io/File;";

			// Creates a Java string local reference from p0; a null p0 gives a zero handle, which
			// Java receives as null.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// The finally block frees the temporary Java string even when the call throws.
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Wraps the returned handle and takes ownership of its local reference; a zero
				// handle yields null.
				return global::Java.Lang.Object.GetObject<global::Java.IO.File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.net.dplus.cache']/class[@name='DplueCache']/method[@name='readFile' and count(parameter)=1 and parameter[1][@type='java.io.File']]"
		[Register ("readFile", "(Ljava/io/File;)Ljava/lang/String;", "")]
		public static unsafe string? ReadFile (global::Java.IO.File? p0)
		{
			const string __id = "readFile.(Ljava/io/File;)Ljava/lang/String;";

			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// The string is read before the KeepAlive below, so p0 stays reachable until the Java
			// side has returned.
			var __rsval = JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (p0);
			return __rsval;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.net.dplus.cache']/class[@name='DplueCache']/method[@name='save' and count(parameter)=2 and parameter[1][@type='org.json.JSONObject'] and parameter[2][@type='java.io.File']]"
		[Register ("save", "(Lorg/json/JSONObject;Ljava/io/File;)Z", "")]
		public static unsafe bool Save (global::Org.Json.JSONObject? p0, global::Java.IO.File? p1)
		{
			const string __id = "save.(Lorg/json/JSONObject;Ljava/io/File;)Z";

			// Both object arguments follow the same rule: Handle when present, IntPtr.Zero for
			// null.
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// The Java boolean comes back directly as a managed bool, with no handle to release.
			var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
			return __rm;
		}

	}
}
