/*
 * Mirrors a Java build-settings class as C# constants and a minimal peer wrapper. Each Register
 * attribute names the Java field that a constant matches. Because the values are const, C# callers
 * compile them in and never read the Java fields at run time.
 */
namespace Com.Umeng.Socialize.Umengqq {
	[global::Android.Runtime.Register ("com/umeng/socialize/umengqq/BuildConfig", DoNotGenerateAcw=true)]
	public sealed class BuildConfig : global::Java.Lang.Object {
		[global::Android.Runtime.Register ("APPLICATION_ID")]public const string ApplicationId = "com.umeng.socialize.umengqq";
		[global::Android.Runtime.Register ("BUILD_TYPE")]public const string BuildType = "release";
		[global::Android.Runtime.Register ("DEBUG")]public const bool Debug = false;
		[global::Android.Runtime.Register ("FLAVOR")]public const string Flavor = "";
		[global::Android.Runtime.Register ("UMENG_VERSION")]public const string UmengVersion = "6.9.6";
		[global::Android.Runtime.Register ("VERSION_CODE")]public const int VersionCode = 1;
		[global::Android.Runtime.Register ("VERSION_NAME")]public const string VersionName = "1.0";
		/// <summary>
		/// Lookup table for this Java class, used by the handle properties and the constructor
		/// below.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/umeng/socialize/umengqq/BuildConfig", typeof (BuildConfig));
		internal static new global::System.IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java instance.
		/// </summary>
		internal BuildConfig (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe BuildConfig () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the runtime has already bound a Java object, as happens when
			// Java creates the instance first.
			if (Handle != global::System.IntPtr.Zero)
				return;

			// The "()V" constructor takes no arguments, so null is passed in place of an argument
			// array.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	}
}
