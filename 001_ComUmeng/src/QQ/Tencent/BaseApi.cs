/*
 * Exposes the Java class com/umeng/qq/tencent/BaseApi to managed code, forwarding constructors,
 * instance methods and static fields through JNI via the shared _members table keyed by
 * "name.signature" strings. Calls run in two directions. Managed callers use the virtual A and B
 * methods, which turn arguments into JNI handles and call the Java method. When a managed subclass
 * overrides one of them, the runtime uses the connector named in the Register attribute to get a
 * cached delegate, and Java calls then enter through the matching n_ method, which wraps the
 * handles and calls the override. The static properties read and write Java static fields
 * directly, with no instance.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Umeng.QQ.Tencent
{
    // 元数据.xml XPath class 参考：path="/api/package[@name='com.umeng.qq.tencent']/class[@name='BaseApi']"
    [Register("com/umeng/qq/tencent/BaseApi", DoNotGenerateAcw = true)]
    public class BaseApi : global::Java.Lang.Object
    {
        /// <summary>
        /// JNI class handle for this Java type, taken from _members; it hides the base member of
        /// the same name so callers get BaseApi's class rather than Object's.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Together with ThresholdType, tells the Java.Lang.Object base which Java class and
        /// managed type this wrapper binds; both come from _members, so they always describe the
        /// same pairing.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Per-class table that resolves and caches Java method and field IDs. Every member below
        /// looks itself up here by a "name.JNI-signature" string, so a signature that disagrees
        /// with the Java class is only detected when that member is first used.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers("com/umeng/qq/tencent/BaseApi", typeof(BaseApi));
        /// <summary>
        /// Handing the same table to the Java.Interop runtime keeps base-class machinery and the
        /// members below on one set of lookups.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        /// <summary>
        /// Wraps a Java object that already exists instead of creating one, and transfer says
        /// whether this wrapper takes over the given reference; the runtime uses it when such an
        /// object first crosses into managed code.
        /// </summary>
        protected BaseApi(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(Lcom/umeng/qq/tencent/Info;Lcom/umeng/qq/tencent/QQToken;)V", "")]
        public unsafe BaseApi(Info info, QQToken qQToken)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle means the Java object already exists, for example when Java built
            // an instance of a managed subclass and the runtime is now running its managed
            // constructor, so a second Java object must not be created.
            if (Handle != IntPtr.Zero)
                return;

            const string __id = "(Lcom/umeng/qq/tencent/Info;Lcom/umeng/qq/tencent/QQToken;)V";
            // The argument array lives on the stack only for this call, and a null managed
            // argument is passed as a Java null reference.
            var __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue((info == null) ? IntPtr.Zero : info.Handle);
            __args[1] = new JniArgumentValue((qQToken == null) ? IntPtr.Zero : qQToken.Handle);
            // The runtime type is passed so a managed subclass gets its own Java type. The handle
            // is stored with SetHandle between StartCreateInstance and FinishCreateInstance, so
            // the wrapper is bound before construction completes, and TransferLocalRef leaves
            // releasing that reference to the wrapper.
            var __r = _members.InstanceMethods.StartCreateInstance(__id, ((object)this).GetType(), __args);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
            // Keeps the argument wrappers reachable until the JNI call returns, so the GC cannot
            // finalize them and release the Java references passed by raw handle while the call is
            // running.
            GC.KeepAlive(info);
            GC.KeepAlive(qQToken);
        }

        [Register(".ctor", "(Lcom/umeng/qq/tencent/QQToken;)V", "")]
        public unsafe BaseApi(QQToken qQToken)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The same guard and creation sequence as the two-argument constructor, with only the
            // token handle passed.
            if (Handle != IntPtr.Zero)
                return;

            const string __id = "(Lcom/umeng/qq/tencent/QQToken;)V";
            var __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue((qQToken == null) ? IntPtr.Zero : qQToken.Handle);
            var __r = _members.InstanceMethods.StartCreateInstance(__id, ((object)this).GetType(), __args);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
            GC.KeepAlive(qQToken);
        }

        /// <summary>
        /// Built on first request and then reused, so every registration of an override of A()
        /// shares one delegate; the static field also keeps it reachable while Java holds its
        /// native pointer.
        /// </summary>
        static Delegate cb_a;
#pragma warning disable 0169
        /// <summary>
        /// Found by name through the Register attribute on A() when the runtime registers a managed
        /// subclass that overrides it, rather than called directly.
        /// </summary>
        static Delegate GetAHandler()
        {
            if (cb_a == null)
                cb_a = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_A);
            return cb_a;
        }

        static IntPtr n_A(IntPtr jnienv, IntPtr native__this)
        {
            // The this reference belongs to the Java caller, so DoNotTransfer finds the existing
            // managed wrapper without taking ownership.
            global::Com.Umeng.QQ.Tencent.BaseApi __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.QQ.Tencent.BaseApi>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The Bundle is returned as a new local reference for Java to consume; a null result
            // is passed back as a zero handle, which Java sees as null.
            return JNIEnv.ToLocalJniHandle(__this.A());
        }
#pragma warning restore 0169

        [Register("a", "()Landroid/os/Bundle;", "GetAHandler")]
        protected unsafe virtual Android.OS.Bundle A()
        {
            const string __id = "a.()Landroid/os/Bundle;";
            // For a bound Java type this is a normal virtual call, while for a managed subclass
            // the runtime calls this class's a() non-virtually, so an override that calls base.A()
            // does not loop back into itself.
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
            // TransferLocalRef gives the returned local reference to the wrapper, and a Java null
            // comes back as a null Bundle.
            return global::Java.Lang.Object.GetObject<Android.OS.Bundle>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        static Delegate cb_a_Landroid_app_Activity_Landroid_content_Intent_I;
#pragma warning disable 0169
        static Delegate GetA_Landroid_app_Activity_Landroid_content_Intent_IHandler()
        {
            if (cb_a_Landroid_app_Activity_Landroid_content_Intent_I == null)
                cb_a_Landroid_app_Activity_Landroid_content_Intent_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr, int>)n_A_Landroid_app_Activity_Landroid_content_Intent_I);
            return cb_a_Landroid_app_Activity_Landroid_content_Intent_I;
        }

        static void n_A_Landroid_app_Activity_Landroid_content_Intent_I(IntPtr jnienv, IntPtr native__this, IntPtr native_activity, IntPtr native_intent, int requestCode)
        {
            // All incoming references are owned by the Java caller, so each is wrapped with
            // DoNotTransfer, and requestCode arrives as a plain int.
            global::Com.Umeng.QQ.Tencent.BaseApi __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.QQ.Tencent.BaseApi>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.App.Activity activity = global::Java.Lang.Object.GetObject<global::Android.App.Activity>(native_activity, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Intent intent = global::Java.Lang.Object.GetObject<global::Android.Content.Intent>(native_intent, JniHandleOwnership.DoNotTransfer);
            __this.A(activity, intent, requestCode);
        }
#pragma warning restore 0169

        [Register("a", "(Landroid/app/Activity;Landroid/content/Intent;I)V", "GetA_Landroid_app_Activity_Landroid_content_Intent_IHandler")]
        protected unsafe virtual void A(global::Android.App.Activity activity, global::Android.Content.Intent intent, int requestCode)
        {
            const string __id = "a.(Landroid/app/Activity;Landroid/content/Intent;I)V";
            var __args = stackalloc JniArgumentValue[3];
            __args[0] = new JniArgumentValue((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object)activity).Handle);
            __args[1] = new JniArgumentValue((intent == null) ? IntPtr.Zero : ((global::Java.Lang.Object)intent).Handle);
            // Arguments follow the Java parameter order (Activity, Intent, int), and the int is
            // passed by value, so only the two object arguments need GC.KeepAlive afterwards.
            __args[2] = new JniArgumentValue(requestCode);
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            GC.KeepAlive(activity);
            GC.KeepAlive(intent);
        }

        static Delegate cb_a_Landroid_app_Activity_ILandroid_content_Intent_Ljava_lang_Boolean_;
#pragma warning disable 0169
        static Delegate GetA_Landroid_app_Activity_ILandroid_content_Intent_Ljava_lang_Boolean_Handler()
        {
            if (cb_a_Landroid_app_Activity_ILandroid_content_Intent_Ljava_lang_Boolean_ == null)
                cb_a_Landroid_app_Activity_ILandroid_content_Intent_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, int, IntPtr, IntPtr>)n_A_Landroid_app_Activity_ILandroid_content_Intent_Ljava_lang_Boolean_);
            return cb_a_Landroid_app_Activity_ILandroid_content_Intent_Ljava_lang_Boolean_;
        }

        /// <summary>
        /// This overload takes requestCode second and the flag as a boxed Java Boolean, which may
        /// be null and travels by handle like the other objects.
        /// </summary>
        static void n_A_Landroid_app_Activity_ILandroid_content_Intent_Ljava_lang_Boolean_(IntPtr jnienv, IntPtr native__this, IntPtr native_activity, int requestCode, IntPtr native_intent, IntPtr native_flag)
        {
            global::Com.Umeng.QQ.Tencent.BaseApi __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.QQ.Tencent.BaseApi>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.App.Activity activity = global::Java.Lang.Object.GetObject<global::Android.App.Activity>(native_activity, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Intent intent = global::Java.Lang.Object.GetObject<global::Android.Content.Intent>(native_intent, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Boolean flag = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(native_flag, JniHandleOwnership.DoNotTransfer);
            __this.A(activity, requestCode, intent, flag);
        }
#pragma warning restore 0169

        [Register("a", "(Landroid/app/Activity;ILandroid/content/Intent;Ljava/lang/Boolean;)V", "GetA_Landroid_app_Activity_ILandroid_content_Intent_Ljava_lang_Boolean_Handler")]
        protected unsafe virtual void A(global::Android.App.Activity activity, int requestCode, global::Android.Content.Intent intent, global::Java.Lang.Boolean flag)
        {
            const string __id = "a.(Landroid/app/Activity;ILandroid/content/Intent;Ljava/lang/Boolean;)V";
            var __args = stackalloc JniArgumentValue[4];
            __args[0] = new JniArgumentValue((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object)activity).Handle);
            __args[1] = new JniArgumentValue(requestCode);
            __args[2] = new JniArgumentValue((intent == null) ? IntPtr.Zero : ((global::Java.Lang.Object)intent).Handle);
            // A null flag is passed to Java as null, not as false.
            __args[3] = new JniArgumentValue((flag == null) ? IntPtr.Zero : ((global::Java.Lang.Object)flag).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            GC.KeepAlive(activity);
            GC.KeepAlive(intent);
            // Each of the three object arguments is kept alive because each was passed only as a
            // raw handle.
            GC.KeepAlive(flag);
        }

        static Delegate cb_a_Landroid_content_Intent_;
#pragma warning disable 0169
        static Delegate GetA_Landroid_content_Intent_Handler()
        {
            if (cb_a_Landroid_content_Intent_ == null)
                cb_a_Landroid_content_Intent_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, bool>)n_A_Landroid_content_Intent_);
            return cb_a_Landroid_content_Intent_;
        }

        /// <summary>
        /// The managed override's bool is handed back to Java as the method's boolean result.
        /// </summary>
        static bool n_A_Landroid_content_Intent_(IntPtr jnienv, IntPtr native__this, IntPtr native_intent)
        {
            global::Com.Umeng.QQ.Tencent.BaseApi __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.QQ.Tencent.BaseApi>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Intent intent = global::Java.Lang.Object.GetObject<global::Android.Content.Intent>(native_intent, JniHandleOwnership.DoNotTransfer);
            return __this.A(intent);
        }
#pragma warning restore 0169

        [Register("a", "(Landroid/content/Intent;)Z", "GetA_Landroid_content_Intent_Handler")]
        protected unsafe virtual bool A(global::Android.Content.Intent intent)
        {
            const string __id = "a.(Landroid/content/Intent;)Z";
            var __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue((intent == null) ? IntPtr.Zero : ((global::Java.Lang.Object)intent).Handle);
            // The boolean comes back by value, so there is no returned reference to release; only
            // the intent must stay alive until the call has finished.
            var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, __args);
            GC.KeepAlive(intent);
            return __rm;
        }

        static Delegate cb_b_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetB_Ljava_lang_String_Handler()
        {
            if (cb_b_Ljava_lang_String_ == null)
                cb_b_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_B_Ljava_lang_String_);
            return cb_b_Ljava_lang_String_;
        }

        static IntPtr n_B_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_value)
        {
            global::Com.Umeng.QQ.Tencent.BaseApi __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.QQ.Tencent.BaseApi>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The Java string is copied into a managed string, and the Java caller keeps ownership
            // of its own reference.
            string value = JNIEnv.GetString(native_value, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.B(value));
        }
#pragma warning restore 0169

        [Register("b", "(Ljava/lang/String;)Landroid/content/Intent;", "GetB_Ljava_lang_String_Handler")]
        protected unsafe virtual global::Android.Content.Intent B(string value)
        {
            const string __id = "b.(Ljava/lang/String;)Landroid/content/Intent;";
            // NewString creates a local reference that this method owns, so the finally block
            // deletes it even when the Java call throws.
            IntPtr native_value = JNIEnv.NewString(value);
            try
            {
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_value);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                // The returned Intent's local reference is taken over by its wrapper, separately
                // from the string reference released below.
                return global::Java.Lang.Object.GetObject<global::Android.Content.Intent>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_value);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.umeng.qq.tencent']/class[@name='BaseApi']/field[@name='businessId']"
        [Register("businessId")]
        public static string BusinessId
        {
            get
            {
                const string __id = "businessId.Ljava/lang/String;";
                // GetString takes the field's local reference with TransferLocalRef, copies the
                // text and releases the reference, so a Java null field yields null.
                IntPtr __v = _members.StaticFields.GetObjectValue(__id).Handle;
                return JNIEnv.GetString(__v, JniHandleOwnership.TransferLocalRef);
            }

            set
            {
                const string __id = "businessId.Ljava/lang/String;";
                // The Java field keeps its own reference to the new string, so the temporary local
                // reference can be deleted as soon as SetValue returns.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    _members.StaticFields.SetValue(__id, new JniObjectReference(native_value));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.umeng.qq.tencent']/class[@name='BaseApi']/field[@name='installChannel']"
        [Register("installChannel")]
        public static string InstallChannel
        {
            get
            {
                const string __id = "installChannel.Ljava/lang/String;";
                // Same read pattern as BusinessId, against the installChannel field.
                IntPtr __v = _members.StaticFields.GetObjectValue(__id).Handle;
                return JNIEnv.GetString(__v, JniHandleOwnership.TransferLocalRef);
            }

            set
            {
                const string __id = "installChannel.Ljava/lang/String;";
                // Same write pattern as BusinessId: temporary string reference, SetValue, then
                // delete.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    _members.StaticFields.SetValue(__id, new JniObjectReference(native_value));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.umeng.qq.tencent']/class[@name='BaseApi']/field[@name='isOEM']"
        [Register("isOEM")]
        public static bool IsOEM
        {
            get
            {
                const string __id = "isOEM.Z";
                // A primitive boolean field, so neither the getter nor the setter creates or
                // releases any JNI reference.
                return _members.StaticFields.GetBooleanValue(__id);
            }

            set
            {
                const string __id = "isOEM.Z";
                _members.StaticFields.SetValue(__id, value);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.umeng.qq.tencent']/class[@name='BaseApi']/field[@name='registerChannel']"
        [Register("registerChannel")]
        public static string RegisterChannel
        {
            get
            {
                const string __id = "registerChannel.Ljava/lang/String;";
                // Same read pattern as BusinessId, against the registerChannel field.
                IntPtr __v = _members.StaticFields.GetObjectValue(__id).Handle;
                return JNIEnv.GetString(__v, JniHandleOwnership.TransferLocalRef);
            }

            set
            {
                const string __id = "registerChannel.Ljava/lang/String;";
                // Same write pattern as BusinessId, deleting the temporary reference in finally.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    _members.StaticFields.SetValue(__id, new JniObjectReference(native_value));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }
    }
}
