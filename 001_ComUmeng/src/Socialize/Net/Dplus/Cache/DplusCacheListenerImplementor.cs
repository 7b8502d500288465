/*
 * Implements the Java DplusCacheListener interface with a managed object. Its constructor creates
 * the matching Java instance, and when Java calls OnResult, it raises Handler with the stored
 * sender and the JSONObject wrapped in DplusCacheEventArgs.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Umeng.Socialize.Net.Dplus.Cache
{
	/// <summary>
	/// Without DoNotGenerateAcw, this type gets its own Java class under the mono/ name, which Java
	/// code can call.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("mono/com/umeng/socialize/net/dplus/cache/DplusCacheListenerImplementor")]
	sealed class IDplusCacheListenerImplementor : global::Java.Lang.Object, IDplusCacheListener {
		object sender;

		/// <summary>
		/// The base constructor allocates that Java class's object; the body then runs its "()V"
		/// constructor once the handle is in place.
		/// </summary>
		public IDplusCacheListenerImplementor (object sender) :
			base (global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/umeng/socialize/net/dplus/cache/DplusCacheListenerImplementor", "()V", Array.Empty<JValue> ()), JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V", Array.Empty<JValue> ());
			this.sender = sender;
		}

		public void OnResult (global::Org.Json.JSONObject? p0)
		{
			// Reading Handler into a local first means the check and the call see the same
			// delegate, even if Handler is changed between them.
			var __h = Handler;
			if (__h != null)
				__h (sender, new DplusCacheEventArgs (p0));
		}

		/// <summary>
		/// True when no handler is attached, so OnResult would have nothing to raise.
		/// </summary>
		internal static bool __IsEmpty (IDplusCacheListenerImplementor value)
		{
			return value.Handler == null;
		}
#pragma warning disable 0169
		/// <summary>
		/// The delegate raised by OnResult; while it is null, Java's calls are silently ignored.
		/// </summary>
		public EventHandler<DplusCacheEventArgs>? Handler;
#pragma warning restore 0169
	}

	/// <summary>
	/// Event data carrying the JSONObject passed to OnResult, which may be null.
	/// </summary>
	public class DplusCacheEventArgs : global::System.EventArgs
	{
		public DplusCacheEventArgs (global::Org.Json.JSONObject? p0)
		{
			this.p0 = p0;
		}

		global::Org.Json.JSONObject? p0;
		public global::Org.Json.JSONObject? P0 {
			get { return p0; }
		}
	}
}
