/*
 * Completes Listener4Model with the static n_ targets that its Get...Handler methods wrap, so Java
 * calls on a managed subclass reach the C# overrides. Each one finds the managed object for Java's
 * this without taking ownership of the reference, calls the virtual member and returns the result.
 * Object results are returned as new local references for Java to own.
 */
using System;
using Android.Runtime;

namespace Fennenor.OkDownloadLib.Core.Listener.Assist {
	public partial class Listener4Assist {
		public partial class Listener4Model {
			/// <summary>
			/// Primitive results such as this long go back to Java as they are.
			/// </summary>
			static long n_GetCurrentOffset (IntPtr jnienv, IntPtr native__this)
			{
				global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.Listener4Model __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.Listener4Model> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.CurrentOffset;
			}

			static int n_GetId (IntPtr jnienv, IntPtr native__this)
			{
				global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.Listener4Model __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.Listener4Model> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.Id;
			}

			static IntPtr n_GetInfo (IntPtr jnienv, IntPtr native__this)
			{
				global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.Listener4Model __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.Listener4Model> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// ToLocalJniHandle creates the local reference Java receives; a null Info becomes
				// a null reference.
				return JNIEnv.ToLocalJniHandle (__this.Info);
			}

			static IntPtr n_CloneBlockCurrentOffsetMap (IntPtr jnienv, IntPtr native__this)
			{
				global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.Listener4Model __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.Listener4Model> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The SparseArray result is returned as a new local reference in the same way.
				return JNIEnv.ToLocalJniHandle (__this.CloneBlockCurrentOffsetMap ());
			}

			static long n_GetBlockCurrentOffset_I (IntPtr jnienv, IntPtr native__this, int blockIndex)
			{
				global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.Listener4Model __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.Listener4Model> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.GetBlockCurrentOffset (blockIndex);
			}

			/// <summary>
			/// A null info handle arrives as null and is passed to OnInfoValid unchanged.
			/// </summary>
			static void n_OnInfoValid_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_info)
			{
				global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.Listener4Model __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.Listener4Model> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo info = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo> (native_info, JniHandleOwnership.DoNotTransfer)!;
				__this.OnInfoValid (info);
			}
		}
	}
}
