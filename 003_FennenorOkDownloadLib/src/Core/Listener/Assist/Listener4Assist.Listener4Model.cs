/*
 * Binds a concrete Java model class implementing IListenerModel. It exposes an int id, a long
 * offset, a BreakpointInfo, a SparseArray, a per-block long lookup and a void OnInfoValid call.
 * Managed calls go to Java through the shared XAPeerMembers table, which resolves each method by a
 * name-and-signature key and invokes it on the wrapped object. Object results come back as local
 * references that GetObject takes over. The Get...Handler methods wrap static n_ methods in a
 * second part of this partial class, so a managed subclass that overrides these members answers
 * calls made from Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Fennenor.OkDownloadLib.Core.Listener.Assist {

	public partial class Listener4Assist {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener4Assist.Listener4Model']"
		[global::Android.Runtime.Register ("com/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Model", DoNotGenerateAcw=true)]
		public partial class Listener4Model : global::Java.Lang.Object, global::Fennenor.OkDownloadLib.Core.Listener.Assist.ListenerModelHandler.IListenerModel {
			/// <summary>
			/// Static member table keyed by the Java class name. It caches method and constructor
			/// IDs on first use, so all instances share the lookups.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Model", typeof (Listener4Model));

			/// <summary>
			/// Class handle taken from the shared table rather than from each instance.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Gives the runtime this class's member table.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Unlike the interface invokers, this reports the declared class, since the wrapped
			/// object is this class or a subclass of it.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// The bound managed type; a managed subclass differs from it, and the runtime uses
			/// that difference to decide how calls dispatch.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used by the runtime to wrap an existing Java object; the transfer flag says whether
			/// this peer takes over the reference.
			/// </summary>
			protected Listener4Model (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener4Assist.Listener4Model']/constructor[@name='Listener4Assist.Listener4Model' and count(parameter)=1 and parameter[1][@type='int']]"
			[global::Android.Runtime.Register (".ctor", "(I)V", "")]
			public unsafe Listener4Model (int id) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A handle already exists when Java created the object first and this constructor
				// runs to attach the managed peer. Returning here avoids creating a second Java
				// object.
				if (Handle != IntPtr.Zero)
					return;

				// One slot for the int id, matching "(I)V".
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (id);
				// Passing this.GetType() lets a managed subclass get its own Java counterpart
				// class instead of the bound one.
				var __r = _members.InstanceMethods.StartCreateInstance ("(I)V", this.GetType (), __args);
				// This peer takes over the new local reference before construction finishes.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// For a managed subclass, the Java constructor runs here, after SetHandle, so any
				// callbacks it makes into overrides find this peer already registered.
				_members.InstanceMethods.FinishCreateInstance ("(I)V", this, __args);
			}

			/// <summary>
			/// Cached delegate for getCurrentOffset, built once for all instances.
			/// </summary>
			static Delegate? cb_getCurrentOffset;
#pragma warning disable 0169
			static Delegate GetGetCurrentOffsetHandler ()
			{
				if (cb_getCurrentOffset == null)
					cb_getCurrentOffset = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetCurrentOffset);
				return cb_getCurrentOffset;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener4Assist.Listener4Model']/method[@name='getCurrentOffset' and count(parameter)=0]"
			public virtual unsafe long CurrentOffset {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener4Assist.Listener4Model']/method[@name='getCurrentOffset' and count(parameter)=0]"
				[global::Android.Runtime.Register ("getCurrentOffset", "()J", "GetGetCurrentOffsetHandler")]
				get {
					// The key is the Java name plus signature: ()J means no arguments and a long
					// result.
					const string __id = "getCurrentOffset.()J";
					try {
						// For a managed subclass, InvokeVirtual calls the Java method
						// non-virtually, so an override that calls base does not loop back into
						// itself.
						var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
						return __rm;
					} finally {
					}
				}
			}

			static Delegate? cb_getId;
#pragma warning disable 0169
			static Delegate GetGetIdHandler ()
			{
				if (cb_getId == null)
					cb_getId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetId);
				return cb_getId;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener4Assist.Listener4Model']/method[@name='getId' and count(parameter)=0]"
			public virtual unsafe int Id {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener4Assist.Listener4Model']/method[@name='getId' and count(parameter)=0]"
				[global::Android.Runtime.Register ("getId", "()I", "GetGetIdHandler")]
				get {
					const string __id = "getId.()I";
					try {
						var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
						return __rm;
					} finally {
					}
				}
			}

			static Delegate? cb_getInfo;
#pragma warning disable 0169
			static Delegate GetGetInfoHandler ()
			{
				if (cb_getInfo == null)
					cb_getInfo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetInfo);
				return cb_getInfo;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener4Assist.Listener4Model']/method[@name='getInfo' and count(parameter)=0]"
			public virtual unsafe global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo Info {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener4Assist.Listener4Model']/method[@name='getInfo' and count(parameter)=0]"
				[global::Android.Runtime.Register ("getInfo", "()Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;", "GetGetInfoHandler")]
				get {
					// The key pairs getInfo with a signature returning a BreakpointInfo object.
					const string __id = "getInfo.()Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;";
					try {
						// The object result comes back as a local reference.
						var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
						// TransferLocalRef hands that local reference to the returned wrapper,
						// which becomes responsible for releasing it.
						return global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
					} finally {
					}
				}
			}

			static Delegate? cb_cloneBlockCurrentOffsetMap;
#pragma warning disable 0169
			static Delegate GetCloneBlockCurrentOffsetMapHandler ()
			{
				if (cb_cloneBlockCurrentOffsetMap == null)
					cb_cloneBlockCurrentOffsetMap = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_CloneBlockCurrentOffsetMap);
				return cb_cloneBlockCurrentOffsetMap;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener4Assist.Listener4Model']/method[@name='cloneBlockCurrentOffsetMap' and count(parameter)=0]"
			[global::Android.Runtime.Register ("cloneBlockCurrentOffsetMap", "()Landroid/util/SparseArray;", "GetCloneBlockCurrentOffsetMapHandler")]
			public virtual unsafe global::Android.Util.SparseArray? CloneBlockCurrentOffsetMap ()
			{
				// The key's signature returns an android.util.SparseArray.
				const string __id = "cloneBlockCurrentOffsetMap.()Landroid/util/SparseArray;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Same ownership hand-over for the SparseArray result.
					return global::Java.Lang.Object.GetObject<global::Android.Util.SparseArray> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}

			static Delegate? cb_getBlockCurrentOffset_I;
#pragma warning disable 0169
			static Delegate GetGetBlockCurrentOffset_IHandler ()
			{
				if (cb_getBlockCurrentOffset_I == null)
					cb_getBlockCurrentOffset_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, long>) n_GetBlockCurrentOffset_I);
				return cb_getBlockCurrentOffset_I;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener4Assist.Listener4Model']/method[@name='getBlockCurrentOffset' and count(parameter)=1 and parameter[1][@type='int']]"
			[global::Android.Runtime.Register ("getBlockCurrentOffset", "(I)J", "GetGetBlockCurrentOffset_IHandler")]
			public virtual unsafe long GetBlockCurrentOffset (int blockIndex)
			{
				// (I)J takes the block index as an int and returns a long.
				const string __id = "getBlockCurrentOffset.(I)J";

				// One slot holds the block index.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (blockIndex);
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, __args);
					return __rm;
				} finally {
				}
			}

			static Delegate? cb_onInfoValid_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
#pragma warning disable 0169
			static Delegate GetOnInfoValid_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Handler ()
			{
				if (cb_onInfoValid_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ == null)
					cb_onInfoValid_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnInfoValid_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_);
				return cb_onInfoValid_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener4Assist.Listener4Model']/method[@name='onInfoValid' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.core.breakpoint.BreakpointInfo']]"
			[global::Android.Runtime.Register ("onInfoValid", "(Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)V", "GetOnInfoValid_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Handler")]
			public virtual unsafe void OnInfoValid (global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo info)
			{
				// The key takes one BreakpointInfo argument and returns void.
				const string __id = "onInfoValid.(Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)V";

				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null info is sent as a null Java reference rather than throwing here.
				__args [0] = new JniArgumentValue ((info == null) ? IntPtr.Zero : info.Handle);
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}

		}

	} /* class Listener4Assist */
} /* namespace Fennenor.OkDownloadLib.Core.Listener.Assist */
