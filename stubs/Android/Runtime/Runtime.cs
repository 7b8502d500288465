// Stand-in for Android.Runtime (Mono.Android, not served here): peer interfaces, attributes and the crash hook.
using System;
using Java.Interop;

namespace Android.Runtime
{
    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2,
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor |
        AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) { Name = name; }
        public RegisterAttribute(string name, string signature, string connector) : this(name)
        {
            Signature = signature;
            Connector = connector;
        }

        public string Name { get; }
        public string Signature { get; set; }
        public string Connector { get; set; }
        public bool DoNotGenerateAcw { get; set; }
        public int ApiSince { get; set; }
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue, AllowMultiple = false)]
    public sealed class GeneratedEnumAttribute : Attribute { }

    public class XAPeerMembers : JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType) { }
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType, bool isInterface) : base(jniPeerTypeName, managedPeerType) { }
    }

    /// <summary>Java would call the marshal methods through these delegates; here they are handed back as they are.</summary>
    public static class JNINativeWrapper
    {
        public static Delegate CreateDelegate(Delegate dlg) => dlg;
    }

    public static class Extensions
    {
        public static TResult JavaCast<TResult>(this IJavaObject instance) where TResult : class, IJavaObject
        {
            if (instance == null)
                return null;
            if (instance is TResult result)
                return result;
            throw new InvalidCastException($"Unable to convert instance of type '{instance.GetType()}' to type '{typeof(TResult)}'.");
        }
    }

    public class RaiseThrowableEventArgs : EventArgs
    {
        public RaiseThrowableEventArgs(Exception exception) { Exception = exception; }
        public bool Handled { get; set; }
        public Exception Exception { get; }
    }

    public static class AndroidEnvironment
    {
        /// <summary>Raised by the host for an exception nothing caught (the device reports its crashes here).</summary>
        public static event EventHandler<RaiseThrowableEventArgs> UnhandledExceptionRaiser;

        /// <summary>Hands an uncaught exception to the subscribers; true when one of them handled it.</summary>
        public static bool RaiseUnhandled(Exception exception)
        {
            var args = new RaiseThrowableEventArgs(exception);
            UnhandledExceptionRaiser?.Invoke(null, args);
            return args.Handled;
        }
    }
}
