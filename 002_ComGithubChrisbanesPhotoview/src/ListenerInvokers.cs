// Invokers of the seven PhotoView listener interfaces (named by their Register connectors, absent), written in the generated style.
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Chrisbanes.Photoview {

	/// <summary>
	/// Lets managed code call a Java object that implements OnMatrixChangedListener through
	/// IOnMatrixChangedListener. Each interface call is forwarded over JNI to the Java method of
	/// the wrapped object.
	/// </summary>
	[global::Android.Runtime.Register ("com/github/chrisbanes/photoview/OnMatrixChangedListener", DoNotGenerateAcw=true)]
	internal class IOnMatrixChangedListenerInvoker : global::Java.Lang.Object, IOnMatrixChangedListener {

		/// <summary>
		/// Peer information for the interface class. java_class_ref reads the interface's class
		/// handle from it, and only Validate uses that handle.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/github/chrisbanes/photoview/OnMatrixChangedListener", typeof (IOnMatrixChangedListenerInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns class_ref, the wrapped object's concrete Java class, not the interface class
		/// that java_class_ref gives.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's own class. The constructor takes it and Dispose
		/// releases it; OnMatrixChanged resolves its method id against this class.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Maps handle to a managed IOnMatrixChangedListener through the runtime's peer lookup;
		/// transfer says whether the caller's reference is handed over.
		/// </summary>
		public static IOnMatrixChangedListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IOnMatrixChangedListener> (handle, transfer);
		}

		/// <summary>
		/// Validate runs as the argument to the base constructor. A handle whose Java object does
		/// not implement the interface therefore throws InvalidCastException before any wrapper
		/// state exists, and the message names the object's actual Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.github.chrisbanes.photoview.OnMatrixChangedListener"));
			return handle;
		}

		/// <summary>
		/// Deletes the class reference and zeroes the field, so a second Dispose skips the delete.
		/// base.Dispose then handles the object reference itself.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IOnMatrixChangedListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame. The next line promotes it to a global reference that lasts as long as the
			// wrapper, and the local reference is freed straight away so local references do not
			// pile up.
			IntPtr local_ref = JNIEnv.GetObjectClass (this.Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached delegate for the onMatrixChanged connector, created on first request and reused
		/// afterwards.
		/// </summary>
		static Delegate cb_onMatrixChanged_Landroid_graphics_RectF_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for onMatrixChanged. When Java calls a managed class that implements
		/// IOnMatrixChangedListener, it arrives through the delegate returned here.
		/// </summary>
		static Delegate GetOnMatrixChanged_Landroid_graphics_RectF_Handler ()
		{
			if (cb_onMatrixChanged_Landroid_graphics_RectF_ == null)
				cb_onMatrixChanged_Landroid_graphics_RectF_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnMatrixChanged_Landroid_graphics_RectF_);
			return cb_onMatrixChanged_Landroid_graphics_RectF_;
		}

		/// <summary>
		/// Receives the call from Java, wraps the receiver and rect without taking over the
		/// caller's references, and passes rect on to the managed OnMatrixChanged.
		/// </summary>
		static void n_OnMatrixChanged_Landroid_graphics_RectF_ (IntPtr jnienv, IntPtr native__this, IntPtr native_rect)
		{
			var __this = global::Java.Lang.Object.GetObject<IOnMatrixChangedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var rect = global::Java.Lang.Object.GetObject<global::Android.Graphics.RectF> (native_rect, JniHandleOwnership.DoNotTransfer);
			__this.OnMatrixChanged (rect);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method id that stays zero until the first call. It is then looked up once on class_ref
		/// and reused for the rest of this instance's life.
		/// </summary>
		IntPtr id_onMatrixChanged_Landroid_graphics_RectF_;
		public unsafe void OnMatrixChanged (global::Android.Graphics.RectF rect)
		{
			// In the JNI signature, (Landroid/graphics/RectF;)V means one RectF argument and a
			// void result.
			if (id_onMatrixChanged_Landroid_graphics_RectF_ == IntPtr.Zero)
				id_onMatrixChanged_Landroid_graphics_RectF_ = JNIEnv.GetMethodID (class_ref, "onMatrixChanged", "(Landroid/graphics/RectF;)V");
			// One JValue slot is needed for each Java argument. The slots live on the stack, so a
			// call makes no heap allocation for its arguments.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (rect);
			// Void call; all of the listener's work runs on the Java side.
			JNIEnv.CallVoidMethod (this.Handle, id_onMatrixChanged_Landroid_graphics_RectF_, __args);
		}
	}

	/// <summary>
	/// Same wrapper pattern as IOnMatrixChangedListenerInvoker, applied to
	/// OnOutsidePhotoTapListener: Validate checks the interface, the concrete class is held as a
	/// global reference, and the method id is looked up lazily.
	/// </summary>
	[global::Android.Runtime.Register ("com/github/chrisbanes/photoview/OnOutsidePhotoTapListener", DoNotGenerateAcw=true)]
	internal class IOnOutsidePhotoTapListenerInvoker : global::Java.Lang.Object, IOnOutsidePhotoTapListener {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/github/chrisbanes/photoview/OnOutsidePhotoTapListener", typeof (IOnOutsidePhotoTapListenerInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Concrete class of the wrapped object; the onOutsidePhotoTap id is resolved on it.
		/// </summary>
		IntPtr class_ref;

		public static IOnOutsidePhotoTapListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IOnOutsidePhotoTapListener> (handle, transfer);
		}

		/// <summary>
		/// Rejects handles that do not implement OnOutsidePhotoTapListener before the base
		/// constructor keeps them.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.github.chrisbanes.photoview.OnOutsidePhotoTapListener"));
			return handle;
		}

		/// <summary>
		/// Zeroing class_ref after the delete keeps a repeated Dispose from freeing the same global
		/// reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IOnOutsidePhotoTapListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Promotes the local class reference to a global one and frees the local reference.
			IntPtr local_ref = JNIEnv.GetObjectClass (this.Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onOutsidePhotoTap_Landroid_widget_ImageView_;
#pragma warning disable 0169
		static Delegate GetOnOutsidePhotoTap_Landroid_widget_ImageView_Handler ()
		{
			if (cb_onOutsidePhotoTap_Landroid_widget_ImageView_ == null)
				cb_onOutsidePhotoTap_Landroid_widget_ImageView_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnOutsidePhotoTap_Landroid_widget_ImageView_);
			return cb_onOutsidePhotoTap_Landroid_widget_ImageView_;
		}

		/// <summary>
		/// Wraps the receiver and the tapped ImageView without ownership, then calls the managed
		/// OnOutsidePhotoTap.
		/// </summary>
		static void n_OnOutsidePhotoTap_Landroid_widget_ImageView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_imageView)
		{
			var __this = global::Java.Lang.Object.GetObject<IOnOutsidePhotoTapListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var imageView = global::Java.Lang.Object.GetObject<global::Android.Widget.ImageView> (native_imageView, JniHandleOwnership.DoNotTransfer);
			__this.OnOutsidePhotoTap (imageView);
		}
#pragma warning restore 0169

		IntPtr id_onOutsidePhotoTap_Landroid_widget_ImageView_;
		public unsafe void OnOutsidePhotoTap (global::Android.Widget.ImageView imageView)
		{
			// (Landroid/widget/ImageView;)V means one ImageView argument and a void result.
			if (id_onOutsidePhotoTap_Landroid_widget_ImageView_ == IntPtr.Zero)
				id_onOutsidePhotoTap_Landroid_widget_ImageView_ = JNIEnv.GetMethodID (class_ref, "onOutsidePhotoTap", "(Landroid/widget/ImageView;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (imageView);
			JNIEnv.CallVoidMethod (this.Handle, id_onOutsidePhotoTap_Landroid_widget_ImageView_, __args);
		}
	}

	/// <summary>
	/// Wrapper for OnPhotoTapListener, following the same pattern; its single method takes an
	/// ImageView and two float coordinates.
	/// </summary>
	[global::Android.Runtime.Register ("com/github/chrisbanes/photoview/OnPhotoTapListener", DoNotGenerateAcw=true)]
	internal class IOnPhotoTapListenerInvoker : global::Java.Lang.Object, IOnPhotoTapListener {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/github/chrisbanes/photoview/OnPhotoTapListener", typeof (IOnPhotoTapListenerInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Concrete class of the wrapped object; the onPhotoTap id is resolved on it.
		/// </summary>
		IntPtr class_ref;

		public static IOnPhotoTapListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IOnPhotoTapListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.github.chrisbanes.photoview.OnPhotoTapListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// The order matters here: validate the handle, then take the class as a global reference,
		/// then free the local reference.
		/// </summary>
		public IOnPhotoTapListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (this.Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onPhotoTap_Landroid_widget_ImageView_FF;
#pragma warning disable 0169
		static Delegate GetOnPhotoTap_Landroid_widget_ImageView_FFHandler ()
		{
			if (cb_onPhotoTap_Landroid_widget_ImageView_FF == null)
				cb_onPhotoTap_Landroid_widget_ImageView_FF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, float, float>) n_OnPhotoTap_Landroid_widget_ImageView_FF);
			return cb_onPhotoTap_Landroid_widget_ImageView_FF;
		}

		/// <summary>
		/// x and y arrive as plain JNI floats and pass through unchanged; only the view reference
		/// needs wrapping.
		/// </summary>
		static void n_OnPhotoTap_Landroid_widget_ImageView_FF (IntPtr jnienv, IntPtr native__this, IntPtr native_view, float x, float y)
		{
			var __this = global::Java.Lang.Object.GetObject<IOnPhotoTapListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var view = global::Java.Lang.Object.GetObject<global::Android.Widget.ImageView> (native_view, JniHandleOwnership.DoNotTransfer);
			__this.OnPhotoTap (view, x, y);
		}
#pragma warning restore 0169

		IntPtr id_onPhotoTap_Landroid_widget_ImageView_FF;
		public unsafe void OnPhotoTap (global::Android.Widget.ImageView view, float x, float y)
		{
			// (Landroid/widget/ImageView;FF)V means an ImageView, then two floats, then a void
			// result. The slots below must follow that order: view in 0, x in 1, y in 2.
			if (id_onPhotoTap_Landroid_widget_ImageView_FF == IntPtr.Zero)
				id_onPhotoTap_Landroid_widget_ImageView_FF = JNIEnv.GetMethodID (class_ref, "onPhotoTap", "(Landroid/widget/ImageView;FF)V");
			// Three slots, one for each argument in the signature.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (view);
			__args [1] = new JValue (x);
			__args [2] = new JValue (y);
			JNIEnv.CallVoidMethod (this.Handle, id_onPhotoTap_Landroid_widget_ImageView_FF, __args);
		}
	}

	/// <summary>
	/// Wrapper for OnScaleChangedListener. Its method takes only floats, so the managed side has no
	/// argument references to wrap.
	/// </summary>
	[global::Android.Runtime.Register ("com/github/chrisbanes/photoview/OnScaleChangedListener", DoNotGenerateAcw=true)]
	internal class IOnScaleChangedListenerInvoker : global::Java.Lang.Object, IOnScaleChangedListener {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/github/chrisbanes/photoview/OnScaleChangedListener", typeof (IOnScaleChangedListenerInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Concrete class of the wrapped object; the onScaleChange id is resolved on it.
		/// </summary>
		IntPtr class_ref;

		public static IOnScaleChangedListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IOnScaleChangedListener> (handle, transfer);
		}

		/// <summary>
		/// Throws InvalidCastException for handles that do not implement OnScaleChangedListener.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.github.chrisbanes.photoview.OnScaleChangedListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IOnScaleChangedListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (this.Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onScaleChange_FFF;
#pragma warning disable 0169
		static Delegate GetOnScaleChange_FFFHandler ()
		{
			if (cb_onScaleChange_FFF == null)
				cb_onScaleChange_FFF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, float, float>) n_OnScaleChange_FFF);
			return cb_onScaleChange_FFF;
		}

		/// <summary>
		/// Only the receiver is wrapped; scaleFactor, focusX and focusY arrive as plain values.
		/// </summary>
		static void n_OnScaleChange_FFF (IntPtr jnienv, IntPtr native__this, float scaleFactor, float focusX, float focusY)
		{
			var __this = global::Java.Lang.Object.GetObject<IOnScaleChangedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnScaleChange (scaleFactor, focusX, focusY);
		}
#pragma warning restore 0169

		IntPtr id_onScaleChange_FFF;
		public unsafe void OnScaleChange (float scaleFactor, float focusX, float focusY)
		{
			// (FFF)V means three floats and a void result, filled in the order scaleFactor,
			// focusX, focusY.
			if (id_onScaleChange_FFF == IntPtr.Zero)
				id_onScaleChange_FFF = JNIEnv.GetMethodID (class_ref, "onScaleChange", "(FFF)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (scaleFactor);
			__args [1] = new JValue (focusX);
			__args [2] = new JValue (focusY);
			JNIEnv.CallVoidMethod (this.Handle, id_onScaleChange_FFF, __args);
		}
	}

	/// <summary>
	/// Wrapper for OnSingleFlingListener. It is the only one of these seven listeners whose method
	/// returns a value.
	/// </summary>
	[global::Android.Runtime.Register ("com/github/chrisbanes/photoview/OnSingleFlingListener", DoNotGenerateAcw=true)]
	internal class IOnSingleFlingListenerInvoker : global::Java.Lang.Object, IOnSingleFlingListener {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/github/chrisbanes/photoview/OnSingleFlingListener", typeof (IOnSingleFlingListenerInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Concrete class of the wrapped object; the onFling id is resolved on it.
		/// </summary>
		IntPtr class_ref;

		public static IOnSingleFlingListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IOnSingleFlingListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.github.chrisbanes.photoview.OnSingleFlingListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Same constructor steps as the other wrappers: check the handle, hold the class globally,
		/// free the local reference.
		/// </summary>
		public IOnSingleFlingListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (this.Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onFling_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF;
#pragma warning disable 0169
		static Delegate GetOnFling_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FFHandler ()
		{
			if (cb_onFling_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF == null)
				cb_onFling_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, float, float, bool>) n_OnFling_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF);
			return cb_onFling_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF;
		}

		/// <summary>
		/// Both MotionEvents are wrapped without ownership; the two velocities pass through as
		/// floats.
		/// </summary>
		static bool n_OnFling_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF (IntPtr jnienv, IntPtr native__this, IntPtr native_e1, IntPtr native_e2, float velocityX, float velocityY)
		{
			var __this = global::Java.Lang.Object.GetObject<IOnSingleFlingListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var e1 = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent> (native_e1, JniHandleOwnership.DoNotTransfer);
			var e2 = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent> (native_e2, JniHandleOwnership.DoNotTransfer);
			return __this.OnFling (e1, e2, velocityX, velocityY);
		}
#pragma warning restore 0169

		IntPtr id_onFling_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF;
		public unsafe bool OnFling (global::Android.Views.MotionEvent e1, global::Android.Views.MotionEvent e2, float velocityX, float velocityY)
		{
			// The trailing Z in the signature marks a Java boolean result, which is why the call
			// below uses CallBooleanMethod and not CallVoidMethod.
			if (id_onFling_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF == IntPtr.Zero)
				id_onFling_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF = JNIEnv.GetMethodID (class_ref, "onFling", "(Landroid/view/MotionEvent;Landroid/view/MotionEvent;FF)Z");
			// Four slots: the two events first, then velocityX and velocityY, matching the
			// signature's order.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (e1);
			__args [1] = new JValue (e2);
			__args [2] = new JValue (velocityX);
			__args [3] = new JValue (velocityY);
			// Returns the Java listener's answer directly.
			return JNIEnv.CallBooleanMethod (this.Handle, id_onFling_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF, __args);
		}
	}

	/// <summary>
	/// Wrapper for OnViewDragListener; its method takes two float offsets and returns nothing.
	/// </summary>
	[global::Android.Runtime.Register ("com/github/chrisbanes/photoview/OnViewDragListener", DoNotGenerateAcw=true)]
	internal class IOnViewDragListenerInvoker : global::Java.Lang.Object, IOnViewDragListener {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/github/chrisbanes/photoview/OnViewDragListener", typeof (IOnViewDragListenerInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Concrete class of the wrapped object; the onDrag id is resolved on it.
		/// </summary>
		IntPtr class_ref;

		public static IOnViewDragListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IOnViewDragListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.github.chrisbanes.photoview.OnViewDragListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Releases the class reference only when one is held, then zeroes the field.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IOnViewDragListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (this.Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onDrag_FF;
#pragma warning disable 0169
		static Delegate GetOnDrag_FFHandler ()
		{
			if (cb_onDrag_FF == null)
				cb_onDrag_FF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, float>) n_OnDrag_FF);
			return cb_onDrag_FF;
		}

		/// <summary>
		/// Wraps only the receiver; dx and dy pass through unchanged.
		/// </summary>
		static void n_OnDrag_FF (IntPtr jnienv, IntPtr native__this, float dx, float dy)
		{
			var __this = global::Java.Lang.Object.GetObject<IOnViewDragListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnDrag (dx, dy);
		}
#pragma warning restore 0169

		IntPtr id_onDrag_FF;
		public unsafe void OnDrag (float dx, float dy)
		{
			// (FF)V means two floats and a void result.
			if (id_onDrag_FF == IntPtr.Zero)
				id_onDrag_FF = JNIEnv.GetMethodID (class_ref, "onDrag", "(FF)V");
			// Two slots, dx first and dy second.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (dx);
			__args [1] = new JValue (dy);
			JNIEnv.CallVoidMethod (this.Handle, id_onDrag_FF, __args);
		}
	}

	/// <summary>
	/// Wrapper for OnViewTapListener. Unlike OnPhotoTap, its method takes a plain View instead of
	/// an ImageView.
	/// </summary>
	[global::Android.Runtime.Register ("com/github/chrisbanes/photoview/OnViewTapListener", DoNotGenerateAcw=true)]
	internal class IOnViewTapListenerInvoker : global::Java.Lang.Object, IOnViewTapListener {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/github/chrisbanes/photoview/OnViewTapListener", typeof (IOnViewTapListenerInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Concrete class of the wrapped object; the onViewTap id is resolved on it.
		/// </summary>
		IntPtr class_ref;

		public static IOnViewTapListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IOnViewTapListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.github.chrisbanes.photoview.OnViewTapListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IOnViewTapListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (this.Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onViewTap_Landroid_view_View_FF;
#pragma warning disable 0169
		static Delegate GetOnViewTap_Landroid_view_View_FFHandler ()
		{
			if (cb_onViewTap_Landroid_view_View_FF == null)
				cb_onViewTap_Landroid_view_View_FF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, float, float>) n_OnViewTap_Landroid_view_View_FF);
			return cb_onViewTap_Landroid_view_View_FF;
		}

		static void n_OnViewTap_Landroid_view_View_FF (IntPtr jnienv, IntPtr native__this, IntPtr native_view, float x, float y)
		{
			var __this = global::Java.Lang.Object.GetObject<IOnViewTapListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The view is wrapped as Android.Views.View, to match the Java parameter type.
			var view = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_view, JniHandleOwnership.DoNotTransfer);
			__this.OnViewTap (view, x, y);
		}
#pragma warning restore 0169

		IntPtr id_onViewTap_Landroid_view_View_FF;
		public unsafe void OnViewTap (global::Android.Views.View view, float x, float y)
		{
			// (Landroid/view/View;FF)V means a View, then two floats, then a void result.
			if (id_onViewTap_Landroid_view_View_FF == IntPtr.Zero)
				id_onViewTap_Landroid_view_View_FF = JNIEnv.GetMethodID (class_ref, "onViewTap", "(Landroid/view/View;FF)V");
			// Three slots, filled in signature order: view, x, y.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (view);
			__args [1] = new JValue (x);
			__args [2] = new JValue (y);
			JNIEnv.CallVoidMethod (this.Handle, id_onViewTap_Landroid_view_View_FF, __args);
		}
	}
}
