// Stand-in for Java.Lang.Throwable and its exceptions (Mono.Android, no JVM here): .NET exceptions that are also peers.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    [Register("java/lang/Throwable", DoNotGenerateAcw = true)]
    public class Throwable : System.Exception, IJavaObject, IJavaPeerable
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Throwable", typeof(Throwable));

        IntPtr handle;

        public Throwable() : this((string)null) { }

        /// <summary>
        /// Unlike the binding, which creates a Java object, this constructor only reserves a fresh
        /// handle from the handle table and binds this exception to it.
        /// </summary>
        public Throwable(string message) : base(message)
        {
            SetHandle(JavaHandles.Reserve(), JniHandleOwnership.DoNotTransfer);
        }

        public Throwable(IntPtr handle, JniHandleOwnership transfer)
        {
            SetHandle(handle == IntPtr.Zero ? JavaHandles.Reserve() : handle, transfer);
        }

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

        /// <summary>
        /// Writes the .NET exception text to standard error, where the Java method prints the Java
        /// stack trace.
        /// </summary>
        public virtual void PrintStackTrace() => Console.Error.WriteLine(this);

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

    [Register("java/lang/Exception", DoNotGenerateAcw = true)]
    public class Exception : Throwable
    {
        public Exception() { }
        public Exception(string message) : base(message) { }
        public Exception(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("java/lang/RuntimeException", DoNotGenerateAcw = true)]
    public class RuntimeException : Exception
    {
        public RuntimeException() { }
        public RuntimeException(string message) : base(message) { }
        public RuntimeException(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("java/lang/IllegalArgumentException", DoNotGenerateAcw = true)]
    public class IllegalArgumentException : RuntimeException
    {
        /// <summary>
        /// This stub has only the message constructor, where the binding also takes a cause or a
        /// handle.
        /// </summary>
        public IllegalArgumentException(string message) : base(message) { }
    }

    [Register("java/lang/IllegalStateException", DoNotGenerateAcw = true)]
    public class IllegalStateException : RuntimeException
    {
        public IllegalStateException(string message) : base(message) { }
    }

    [Register("java/lang/InterruptedException", DoNotGenerateAcw = true)]
    public class InterruptedException : Exception
    {
        public InterruptedException() { }
        public InterruptedException(string message) : base(message) { }
        public InterruptedException(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    /// <summary>Thrown by every call into a Java class that nothing stands in for here; the message names the class and the call.</summary>
    [Register("java/lang/NoClassDefFoundError", DoNotGenerateAcw = true)]
    public class NoClassDefFoundError : Throwable
    {
        public NoClassDefFoundError(string message) : base(message) { }
    }
}

namespace Java.IO
{
    [Register("java/io/IOException", DoNotGenerateAcw = true)]
    public class IOException : Java.Lang.Exception
    {
        public IOException() { }
        public IOException(string message) : base(message) { }
        public IOException(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }
}
