/*
 * Lets C# code create a Java view object and call its five methods through JNI, and lets Java call
 * back into C# overrides of those methods. Each constructor creates the Java object and binds its
 * handle to this managed peer. Each method packs its arguments into a stack array and invokes the
 * Java method that the shared _members table finds by name and JNI signature. For each method, a
 * static connector builds a delegate once; Java calls that delegate's n_ method, which finds the
 * managed peer and calls the virtual, so a C# override runs.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Umeng.Socialize.Shareboard {
	[global::Android.Runtime.Register ("com/umeng/socialize/shareboard/IndicatorView", DoNotGenerateAcw=true)]
	public class IndicatorView : global::Android.Views.View {

		/// <summary>
		/// One lookup table per class, shared by every constructor and method below; it resolves
		/// the Java class and the member IDs from the signature strings.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/umeng/socialize/shareboard/IndicatorView", typeof (IndicatorView));
		/// <summary>
		/// Raw JNI handle of the Java class; new hides the View base member so this type reports
		/// its own class.
		/// </summary>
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
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether
		/// this peer takes over the given reference.
		/// </summary>
		protected IndicatorView (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe IndicatorView (global::Android.Content.Context p0) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A peer activated from Java already holds a handle when this body runs, and returning
			// here keeps a second Java object from being created.
			if (Handle != global::System.IntPtr.Zero)
				return;

			const global::System.String __id = "(Landroid/content/Context;)V";
			// A null argument becomes IntPtr.Zero, which Java receives as null.
			var native_p0 = (p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle;
			// The argument array lives on the stack only for this call, so nothing has to be
			// freed.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_p0);
			// GetType() is passed rather than typeof(IndicatorView), so a C# subclass gets its own
			// matching Java class instead of this one.
			var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			// The handle is bound before the Java constructor finishes, so virtual calls made from
			// that constructor can already find this managed peer.
			SetHandle (__o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			// Keeps the managed argument reachable until the Java call returns, so its handle
			// stays valid during the call.
			global::System.GC.KeepAlive (p0);
		}


		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe IndicatorView (global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != global::System.IntPtr.Zero)
				return;

			const global::System.String __id = "(Landroid/content/Context;Landroid/util/AttributeSet;)V";
			var native_p0 = (p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle;
			var native_p1 = (p1 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle;
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_p0);
			__args [1] = new JniArgumentValue (native_p1);
			var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			SetHandle (__o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			global::System.GC.KeepAlive (p0);
			// Only reference arguments need KeepAlive, because ints are copied into the array by
			// value.
			global::System.GC.KeepAlive (p1);
		}


		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
		public unsafe IndicatorView (global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1, int p2) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != global::System.IntPtr.Zero)
				return;

			const global::System.String __id = "(Landroid/content/Context;Landroid/util/AttributeSet;I)V";
			var native_p0 = (p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle;
			var native_p1 = (p1 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle;
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (native_p0);
			__args [1] = new JniArgumentValue (native_p1);
			// The int goes into the array by value, with no handle conversion.
			__args [2] = new JniArgumentValue (p2);
			var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			SetHandle (__o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			global::System.GC.KeepAlive (p0);
			global::System.GC.KeepAlive (p1);
		}


		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;II)V", "")]
		public unsafe IndicatorView (global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1, int p2, int p3) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != global::System.IntPtr.Zero)
				return;

			const global::System.String __id = "(Landroid/content/Context;Landroid/util/AttributeSet;II)V";
			var native_p0 = (p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle;
			var native_p1 = (p1 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle;
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (native_p0);
			__args [1] = new JniArgumentValue (native_p1);
			__args [2] = new JniArgumentValue (p2);
			// Both int arguments are copied by value, so no KeepAlive follows for p2 or p3.
			__args [3] = new JniArgumentValue (p3);
			var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			SetHandle (__o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			global::System.GC.KeepAlive (p0);
			global::System.GC.KeepAlive (p1);
		}

		/// <summary>
		/// Created on the first request and reused after that, so every registration shares one
		/// delegate.
		/// </summary>
		static Delegate cb_dip2px_F;
		static Delegate GetDip2px_FHandler ()
		{
			if (cb_dip2px_F == null)
				cb_dip2px_F = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, int>) n_Dip2px_F);
			return cb_dip2px_F;
		}

		/// <summary>
		/// Java calls this through the delegate; it maps the Java object to its managed peer
		/// without taking ownership of the reference, then calls the virtual.
		/// </summary>
		static int n_Dip2px_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Shareboard.IndicatorView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Dip2px (p0);
		}

		/// <summary>
		/// The third Register value names the connector method that the runtime uses to hook a C#
		/// override into Java.
		/// </summary>
		[global::Android.Runtime.Register ("dip2px", "(F)I", "GetDip2px_FHandler")]
		protected virtual unsafe int Dip2px (float p0)
		{
			const global::System.String __id = "dip2px.(F)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// The "(F)I" signature means one float goes in and Java's int result comes back
			// unchanged.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		static Delegate cb_setIndicator_II;
		static Delegate GetSetIndicator_IIHandler ()
		{
			if (cb_setIndicator_II == null)
				cb_setIndicator_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_SetIndicator_II);
			return cb_setIndicator_II;
		}

		static void n_SetIndicator_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			// Forwards to the virtual, so a C# subclass's override handles calls made from the
			// Java side.
			global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Shareboard.IndicatorView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetIndicator (p0, p1);
		}

		[global::Android.Runtime.Register ("setIndicator", "(II)V", "GetSetIndicator_IIHandler")]
		public virtual unsafe void SetIndicator (int p0, int p1)
		{
			const global::System.String __id = "setIndicator.(II)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			// Nothing is returned; any Java exception raised here surfaces in C#.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_setIndicatorColor_II;
		static Delegate GetSetIndicatorColor_IIHandler ()
		{
			if (cb_setIndicatorColor_II == null)
				cb_setIndicatorColor_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_SetIndicatorColor_II);
			return cb_setIndicatorColor_II;
		}

		static void n_SetIndicatorColor_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Shareboard.IndicatorView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetIndicatorColor (p0, p1);
		}

		[global::Android.Runtime.Register ("setIndicatorColor", "(II)V", "GetSetIndicatorColor_IIHandler")]
		public virtual unsafe void SetIndicatorColor (int p0, int p1)
		{
			const global::System.String __id = "setIndicatorColor.(II)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_setPageCount_I;
		static Delegate GetSetPageCount_IHandler ()
		{
			if (cb_setPageCount_I == null)
				cb_setPageCount_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetPageCount_I);
			return cb_setPageCount_I;
		}

		static void n_SetPageCount_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// Same mapping as the other callbacks: Java object to managed peer, then the virtual
			// call.
			global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Shareboard.IndicatorView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetPageCount (p0);
		}

		[global::Android.Runtime.Register ("setPageCount", "(I)V", "GetSetPageCount_IHandler")]
		public virtual unsafe void SetPageCount (int p0)
		{
			const global::System.String __id = "setPageCount.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Passes the count through unchanged; any check on its range is left to the Java
			// method.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_setSelectedPosition_I;
		static Delegate GetSetSelectedPosition_IHandler ()
		{
			if (cb_setSelectedPosition_I == null)
				cb_setSelectedPosition_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetSelectedPosition_I);
			return cb_setSelectedPosition_I;
		}

		static void n_SetSelectedPosition_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Shareboard.IndicatorView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetSelectedPosition (p0);
		}

		[global::Android.Runtime.Register ("setSelectedPosition", "(I)V", "GetSetSelectedPosition_IHandler")]
		public virtual unsafe void SetSelectedPosition (int p0)
		{
			const global::System.String __id = "setSelectedPosition.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Like the other setters, this hands the single int straight to the Java method.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

	}
}
