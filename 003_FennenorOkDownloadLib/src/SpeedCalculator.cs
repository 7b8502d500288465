/*
 * Managed peer of the Java class com/fennenor/okdownload/SpeedCalculator. Each bound getter and
 * method forwards to the Java method of the same JNI name through the shared _members table, and
 * no value is kept on the managed side. Calls run in two directions. Managed callers go out
 * through InstanceMethods.InvokeVirtual*, while Java calls come back in through the n_ static
 * methods, whose delegates the Get...Handler methods named in each Register attribute build on
 * demand. A Java instance must exist before any member is used: the public constructor creates
 * one, and the protected constructor wraps one that already exists.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Text;

namespace Com.Fennenor.Okdownload
{
    [Register("com/fennenor/okdownload/SpeedCalculator", DoNotGenerateAcw = true)]
    public class SpeedCalculator : Java.Lang.Object
    {
        /// <summary>
        /// Binds the Java class name to this managed type. Every lookup below goes through this one
        /// table: the class handle, instance creation, and method IDs keyed as "name.signature". A
        /// wrong class name here would break every member at once.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers("com/fennenor/okdownload/SpeedCalculator", typeof(SpeedCalculator));

        /// <summary>
        /// Raw JNI handle of the Java class, read from the same table as ThresholdClass, so both
        /// always refer to the same class.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType give the Java.Lang.Object base the Java class and
        /// managed type this binding stops at. Both read from _members, so they cannot drift from
        /// the table used for calls.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used when the runtime wraps a Java object that already exists. transfer decides whether
        /// this peer takes over the given reference or leaves it with the caller.
        /// </summary>
        protected SpeedCalculator(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java SpeedCalculator with the no-argument "()V" constructor and attaches
        /// it to this managed object.
        /// </summary>
        [Register(".ctor", "()V", "")]
        public unsafe SpeedCalculator()
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "()V";
            // A non-zero handle means the Java object already exists and only this managed peer is
            // being attached to it, so a second Java instance must not be created.
            if (Handle != IntPtr.Zero)
                return;

            // GetType() rather than typeof(SpeedCalculator) lets a managed subclass get its own
            // Java peer class created instead of the base one.
            JniObjectReference created = _members.InstanceMethods.StartCreateInstance(signature, GetType(), null);
            // SetHandle has to run between StartCreateInstance and FinishCreateInstance, because
            // the finishing call works on this peer's handle. TransferLocalRef hands the local
            // reference to the peer so it is not leaked.
            SetHandle(created.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(signature, this, null);
        }

        /// <summary>
        /// Finds the managed peer for the Java this passed into a callback. DoNotTransfer is used
        /// because that reference belongs to the JNI call frame and must stay there.
        /// </summary>
        private static SpeedCalculator Self(IntPtr jnienv, IntPtr native__this)
        {
            return GetObject<SpeedCalculator>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        }

        /// <summary>
        /// Shared by every String-returning member. It calls the named Java method on instance and
        /// copies the result into a managed string. TransferLocalRef lets GetString release the
        /// Java local reference after copying, so repeated calls do not build up local references.
        /// </summary>
        private static string InvokeString(SpeedCalculator instance, string method)
        {
            JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod(method, instance, null);
            return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        // getBytesPerSecondAndFlush
        private static Delegate cb_getBytesPerSecondAndFlush;

        /// <summary>
        /// The runtime calls this by name, taken from the Register attribute on the getter below,
        /// when it binds the Java method to a managed override. The delegate is built once and kept
        /// in the static field, which also keeps it alive while Java may call through it.
        /// CreateDelegate wraps n_GetBytesPerSecondAndFlush so that a managed exception is passed
        /// back to the Java caller.
        /// </summary>
        private static Delegate GetGetBytesPerSecondAndFlushHandler()
        {
            if (cb_getBytesPerSecondAndFlush == null)
                cb_getBytesPerSecondAndFlush = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, long>(n_GetBytesPerSecondAndFlush));
            return cb_getBytesPerSecondAndFlush;
        }

        /// <summary>
        /// Entry point from Java. The two IntPtr values are the JNI environment and the Java this.
        /// Reading the virtual property lets a managed subclass override answer the Java call.
        /// </summary>
        private static long n_GetBytesPerSecondAndFlush(IntPtr jnienv, IntPtr native__this)
        {
            return Self(jnienv, native__this).BytesPerSecondAndFlush;
        }

        /// <summary>
        /// Each read is a fresh JNI call; ()J means no arguments and a Java long result.
        /// InvokeVirtualInt64Method compares the runtime type with SpeedCalculator. On a plain
        /// SpeedCalculator it makes a virtual Java call. On a managed subclass whose override calls
        /// base, it calls the Java method non-virtually, so the call does not come back through
        /// n_GetBytesPerSecondAndFlush into the override again.
        /// </summary>
        public virtual unsafe long BytesPerSecondAndFlush
        {
            [Register("getBytesPerSecondAndFlush", "()J", "GetGetBytesPerSecondAndFlushHandler")]
            get { return _members.InstanceMethods.InvokeVirtualInt64Method("getBytesPerSecondAndFlush.()J", this, null); }
        }

        // getBytesPerSecondFromBegin
        private static Delegate cb_getBytesPerSecondFromBegin;

        /// <summary>
        /// Same lazy, once-only delegate caching as the handler above, here for
        /// getBytesPerSecondFromBegin.
        /// </summary>
        private static Delegate GetGetBytesPerSecondFromBeginHandler()
        {
            if (cb_getBytesPerSecondFromBegin == null)
                cb_getBytesPerSecondFromBegin = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, long>(n_GetBytesPerSecondFromBegin));
            return cb_getBytesPerSecondFromBegin;
        }

        private static long n_GetBytesPerSecondFromBegin(IntPtr jnienv, IntPtr native__this)
        {
            return Self(jnienv, native__this).BytesPerSecondFromBegin;
        }

        /// <summary>
        /// Same ()J pattern as BytesPerSecondAndFlush. The Java long is returned unchanged, with no
        /// conversion or clamping.
        /// </summary>
        public virtual unsafe long BytesPerSecondFromBegin
        {
            [Register("getBytesPerSecondFromBegin", "()J", "GetGetBytesPerSecondFromBeginHandler")]
            get { return _members.InstanceMethods.InvokeVirtualInt64Method("getBytesPerSecondFromBegin.()J", this, null); }
        }

        // getInstantBytesPerSecondAndFlush
        private static Delegate cb_getInstantBytesPerSecondAndFlush;

        /// <summary>
        /// Func&lt;IntPtr, IntPtr, long&gt; matches the ()J signature: the JNI environment, the
        /// Java this, and a long result.
        /// </summary>
        private static Delegate GetGetInstantBytesPerSecondAndFlushHandler()
        {
            if (cb_getInstantBytesPerSecondAndFlush == null)
                cb_getInstantBytesPerSecondAndFlush = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, long>(n_GetInstantBytesPerSecondAndFlush));
            return cb_getInstantBytesPerSecondAndFlush;
        }

        private static long n_GetInstantBytesPerSecondAndFlush(IntPtr jnienv, IntPtr native__this)
        {
            return Self(jnienv, native__this).InstantBytesPerSecondAndFlush;
        }

        /// <summary>
        /// Like the other long getters, this is a property yet makes a JNI call on every read, so
        /// callers that need one stable value should read it once.
        /// </summary>
        public virtual unsafe long InstantBytesPerSecondAndFlush
        {
            [Register("getInstantBytesPerSecondAndFlush", "()J", "GetGetInstantBytesPerSecondAndFlushHandler")]
            get { return _members.InstanceMethods.InvokeVirtualInt64Method("getInstantBytesPerSecondAndFlush.()J", this, null); }
        }

        // getInstantSpeedDurationMillis
        private static Delegate cb_getInstantSpeedDurationMillis;

        private static Delegate GetGetInstantSpeedDurationMillisHandler()
        {
            if (cb_getInstantSpeedDurationMillis == null)
                cb_getInstantSpeedDurationMillis = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, long>(n_GetInstantSpeedDurationMillis));
            return cb_getInstantSpeedDurationMillis;
        }

        /// <summary>
        /// Runs the managed getter for Java callers, so a subclass override of
        /// InstantSpeedDurationMillis also changes what Java sees.
        /// </summary>
        private static long n_GetInstantSpeedDurationMillis(IntPtr jnienv, IntPtr native__this)
        {
            return Self(jnienv, native__this).InstantSpeedDurationMillis;
        }

        /// <summary>
        /// The Java long is passed through as is; no unit conversion is done on the managed side.
        /// </summary>
        public virtual unsafe long InstantSpeedDurationMillis
        {
            [Register("getInstantSpeedDurationMillis", "()J", "GetGetInstantSpeedDurationMillisHandler")]
            get { return _members.InstanceMethods.InvokeVirtualInt64Method("getInstantSpeedDurationMillis.()J", this, null); }
        }

        // getSpeedWithBinaryAndFlush
        private static Delegate cb_getSpeedWithBinaryAndFlush;

        /// <summary>
        /// The Func's result type is IntPtr, not string, because Java expects a JNI object
        /// reference back; n_GetSpeedWithBinaryAndFlush does the string conversion.
        /// </summary>
        private static Delegate GetGetSpeedWithBinaryAndFlushHandler()
        {
            if (cb_getSpeedWithBinaryAndFlush == null)
                cb_getSpeedWithBinaryAndFlush = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_GetSpeedWithBinaryAndFlush));
            return cb_getSpeedWithBinaryAndFlush;
        }

        /// <summary>
        /// Turns the managed string from the property into a new Java string reference, which
        /// becomes the Java method's return value.
        /// </summary>
        private static IntPtr n_GetSpeedWithBinaryAndFlush(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString(Self(jnienv, native__this).SpeedWithBinaryAndFlush);
        }

        /// <summary>
        /// Goes through InvokeString, so every read copies the Java string into a managed string
        /// and releases its local reference.
        /// </summary>
        public virtual unsafe string SpeedWithBinaryAndFlush
        {
            [Register("getSpeedWithBinaryAndFlush", "()Ljava/lang/String;", "GetGetSpeedWithBinaryAndFlushHandler")]
            get { return InvokeString(this, "getSpeedWithBinaryAndFlush.()Ljava/lang/String;"); }
        }

        // getSpeedWithSIAndFlush
        private static Delegate cb_getSpeedWithSIAndFlush;

        private static Delegate GetGetSpeedWithSIAndFlushHandler()
        {
            if (cb_getSpeedWithSIAndFlush == null)
                cb_getSpeedWithSIAndFlush = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_GetSpeedWithSIAndFlush));
            return cb_getSpeedWithSIAndFlush;
        }

        /// <summary>
        /// Same conversion as n_GetSpeedWithBinaryAndFlush: a managed string goes out as a new Java
        /// string reference.
        /// </summary>
        private static IntPtr n_GetSpeedWithSIAndFlush(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString(Self(jnienv, native__this).SpeedWithSIAndFlush);
        }

        public virtual unsafe string SpeedWithSIAndFlush
        {
            [Register("getSpeedWithSIAndFlush", "()Ljava/lang/String;", "GetGetSpeedWithSIAndFlushHandler")]
            get { return InvokeString(this, "getSpeedWithSIAndFlush.()Ljava/lang/String;"); }
        }

        // averageSpeed
        private static Delegate cb_averageSpeed;

        private static Delegate GetAverageSpeedHandler()
        {
            if (cb_averageSpeed == null)
                cb_averageSpeed = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_AverageSpeed));
            return cb_averageSpeed;
        }

        private static IntPtr n_AverageSpeed(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString(Self(jnienv, native__this).AverageSpeed());
        }

        /// <summary>
        /// Bound as a method, not a property. The Register attribute maps it to Java averageSpeed
        /// with the ()Ljava/lang/String; signature.
        /// </summary>
        [Register("averageSpeed", "()Ljava/lang/String;", "GetAverageSpeedHandler")]
        public virtual unsafe string AverageSpeed()
        {
            return InvokeString(this, "averageSpeed.()Ljava/lang/String;");
        }

        // downloading
        private static Delegate cb_downloading_J;

        /// <summary>
        /// Action rather than Func because Java downloading returns void. The third parameter
        /// carries the Java long argument.
        /// </summary>
        private static Delegate GetDownloading_JHandler()
        {
            if (cb_downloading_J == null)
                cb_downloading_J = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, long>(n_Downloading_J));
            return cb_downloading_J;
        }

        /// <summary>
        /// Passes increaseBytes to the managed method unchanged. No range check is made here, so
        /// zero or negative values arrive as given.
        /// </summary>
        private static void n_Downloading_J(IntPtr jnienv, IntPtr native__this, long increaseBytes)
        {
            Self(jnienv, native__this).Downloading(increaseBytes);
        }

        [Register("downloading", "(J)V", "GetDownloading_JHandler")]
        public virtual unsafe void Downloading(long increaseBytes)
        {
            // The single long argument sits in a stack-allocated JniArgumentValue array. It lives
            // until this method returns, which covers the Java call, and needs no heap allocation
            // or cleanup.
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(increaseBytes);
            _members.InstanceMethods.InvokeVirtualVoidMethod("downloading.(J)V", this, args);
        }

        // endTask
        private static Delegate cb_endTask;

        private static Delegate GetEndTaskHandler()
        {
            if (cb_endTask == null)
                cb_endTask = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_EndTask));
            return cb_endTask;
        }

        private static void n_EndTask(IntPtr jnienv, IntPtr native__this)
        {
            Self(jnienv, native__this).EndTask();
        }

        [Register("endTask", "()V", "GetEndTaskHandler")]
        public virtual unsafe void EndTask()
        {
            // The null argument pointer matches the ()V signature, which takes no parameters.
            _members.InstanceMethods.InvokeVirtualVoidMethod("endTask.()V", this, null);
        }

        // flush
        private static Delegate cb_flush;

        private static Delegate GetFlushHandler()
        {
            if (cb_flush == null)
                cb_flush = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_Flush));
            return cb_flush;
        }

        private static void n_Flush(IntPtr jnienv, IntPtr native__this)
        {
            Self(jnienv, native__this).Flush();
        }

        [Register("flush", "()V", "GetFlushHandler")]
        public virtual unsafe void Flush()
        {
            // No arguments and no result. Any effect of this call is on the Java object's state,
            // which the getters above read through fresh calls.
            _members.InstanceMethods.InvokeVirtualVoidMethod("flush.()V", this, null);
        }

        // instantSpeed
        private static Delegate cb_instantSpeed;

        private static Delegate GetInstantSpeedHandler()
        {
            if (cb_instantSpeed == null)
                cb_instantSpeed = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_InstantSpeed));
            return cb_instantSpeed;
        }

        /// <summary>
        /// As with the other String callbacks, the managed result is turned into a Java string
        /// reference for the caller.
        /// </summary>
        private static IntPtr n_InstantSpeed(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString(Self(jnienv, native__this).InstantSpeed());
        }

        [Register("instantSpeed", "()Ljava/lang/String;", "GetInstantSpeedHandler")]
        public virtual unsafe string InstantSpeed()
        {
            return InvokeString(this, "instantSpeed.()Ljava/lang/String;");
        }

        // lastSpeed
        private static Delegate cb_lastSpeed;

        private static Delegate GetLastSpeedHandler()
        {
            if (cb_lastSpeed == null)
                cb_lastSpeed = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_LastSpeed));
            return cb_lastSpeed;
        }

        private static IntPtr n_LastSpeed(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString(Self(jnienv, native__this).LastSpeed());
        }

        [Register("lastSpeed", "()Ljava/lang/String;", "GetLastSpeedHandler")]
        public virtual unsafe string LastSpeed()
        {
            return InvokeString(this, "lastSpeed.()Ljava/lang/String;");
        }

        // reset
        private static Delegate cb_reset;

        private static Delegate GetResetHandler()
        {
            if (cb_reset == null)
                cb_reset = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_Reset));
            return cb_reset;
        }

        private static void n_Reset(IntPtr jnienv, IntPtr native__this)
        {
            Self(jnienv, native__this).Reset();
        }

        [Register("reset", "()V", "GetResetHandler")]
        public virtual unsafe void Reset()
        {
            // Runs on the Java object. No managed-side state exists here that would also need
            // resetting.
            _members.InstanceMethods.InvokeVirtualVoidMethod("reset.()V", this, null);
        }

        // speed
        private static Delegate cb_speed;

        private static Delegate GetSpeedHandler()
        {
            if (cb_speed == null)
                cb_speed = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_Speed));
            return cb_speed;
        }

        private static IntPtr n_Speed(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString(Self(jnienv, native__this).Speed());
        }

        [Register("speed", "()Ljava/lang/String;", "GetSpeedHandler")]
        public virtual unsafe string Speed()
        {
            // Same InvokeString path as the other String methods; the method key pairs the Java
            // name with its "()Ljava/lang/String;" signature.
            return InvokeString(this, "speed.()Ljava/lang/String;");
        }

        // speedFromBegin
        private static Delegate cb_speedFromBegin;

        private static Delegate GetSpeedFromBeginHandler()
        {
            if (cb_speedFromBegin == null)
                cb_speedFromBegin = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_SpeedFromBegin));
            return cb_speedFromBegin;
        }

        private static IntPtr n_SpeedFromBegin(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString(Self(jnienv, native__this).SpeedFromBegin());
        }

        [Register("speedFromBegin", "()Ljava/lang/String;", "GetSpeedFromBeginHandler")]
        public virtual unsafe string SpeedFromBegin()
        {
            // Same pattern as Speed, bound to Java speedFromBegin.
            return InvokeString(this, "speedFromBegin.()Ljava/lang/String;");
        }
    }
}
