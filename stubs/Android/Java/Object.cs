// Stand-in for Java.Lang.Object (Mono.Android, no JVM here): a managed peer that takes its handle from the handle table.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    [Register("java/lang/Object", DoNotGenerateAcw = true)]
    public class Object : IJavaObject, IJavaPeerable, IDisposable
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Object", typeof(Object));

        IntPtr handle;

        public Object() : this(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { }

        /// <summary>
        /// A zero handle makes a new peer with a fresh handle, except for a class with a Java stand-in, whose binding
        /// constructor then creates the Java side; a given handle is taken over as it is.
        /// </summary>
        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero && JavaClassStandIns.HasJavaSide(GetType()))
                return;
            SetHandle(handle == IntPtr.Zero ? JavaHandles.Reserve() : handle, transfer);
        }

        Object(IntPtr handle) { this.handle = handle; }

        /// <summary>A Java.Lang.Object view of a throwable (same handle), for code that casts one to the other.</summary>
        public static explicit operator Object(Throwable value) => value == null ? null : new Object(value.Handle);

        public IntPtr Handle => handle;
        public JniObjectReference PeerReference => new JniObjectReference(handle);
        public virtual JniPeerMembers JniPeerMembers => _members;
        protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
        protected virtual Type ThresholdType => _members.ManagedPeerType;
        public Class Class => Class.FromType(GetType());

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            handle = value;
            if (value != IntPtr.Zero)
                JavaHandles.BindPeer(value, this);
        }

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            if (handle == IntPtr.Zero)
                return null;
            var o = JavaHandles.Get(handle);
            if (transfer != JniHandleOwnership.DoNotTransfer)
                JavaHandles.DeleteValue(handle);
            if (o is T peer)
                return peer;
            if (o is string text && typeof(T).IsAssignableFrom(typeof(String)))
                return new String(text) as T;
            if (o == null)
                throw new ArgumentException($"Handle 0x{handle.ToInt64():x} names no Java object.");
            throw new InvalidCastException($"Unable to convert instance of type '{o.GetType()}' to type '{typeof(T)}'.");
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject =>
            GetObject<T>(handle, transfer);

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (handle != IntPtr.Zero)
                JavaHandles.Remove(handle);
            handle = IntPtr.Zero;
        }
    }
}
