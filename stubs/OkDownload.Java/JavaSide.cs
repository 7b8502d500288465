// Stand-in for the OkDownload Java library (not served here): registers the Java side of its classes and calls back managed listeners.
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using Android.Runtime;
using Java.Interop;

namespace OkDownloadJava
{
    /// <summary>
    /// Registers the Java side of the OkDownload classes the app calls, when the Android glue loads this assembly
    /// (it loads every "*.Java" assembly beside the app). Each peer's Java state is kept beside it.
    /// </summary>
    static class JavaSide
    {
        static readonly ConditionalWeakTable<IJavaPeerable, object> states = new ConditionalWeakTable<IJavaPeerable, object>();

        [ModuleInitializer]
        internal static void Register()
        {
            JavaClassStandIns.Register("com/fennenor/okdownload/OkDownload", Engine.Member);
            JavaClassStandIns.Register("com/fennenor/okdownload/OkDownload$Builder", Engine.BuilderMember);
            JavaClassStandIns.Register("com/fennenor/okdownload/core/dispatcher/DownloadDispatcher", Dispatcher.Member);
            JavaClassStandIns.Register("com/fennenor/okdownload/core/breakpoint/BreakpointStoreOnCache", Store.Member);
            JavaClassStandIns.Register("com/fennenor/okdownload/core/breakpoint/BreakpointInfo", Breakpoint.Member);
            JavaClassStandIns.Register("com/fennenor/okdownload/DownloadTask$Builder", TaskSpec.Member);
            JavaClassStandIns.Register("com/fennenor/okdownload/DownloadTask", TaskState.Member);
        }

        internal static T State<T>(IJavaPeerable peer) where T : class =>
            peer != null && states.TryGetValue(peer, out var state) ? (T)state : null;

        internal static void Attach(IJavaPeerable peer, object state) => states.AddOrUpdate(peer, state);

        /// <summary>A peer for an object made on the Java side, with its Java state.</summary>
        internal static T NewPeer<T>(object state) where T : class, IJavaPeerable
        {
            var peer = JavaClassStandIns.NewPeer<T>();
            Attach(peer, state);
            return peer;
        }

        /// <summary>
        /// Calls a Java method that the target's managed class implements, as Java does: through the native callback
        /// that the connector of the method's [Register] hands out, with peers passed by handle.
        /// </summary>
        internal static void CallBack(IJavaPeerable target, string name, string signature, params object[] args)
        {
            MethodInfo connector = null;
            for (var t = target.GetType(); t != null && connector == null; t = t.BaseType)
                foreach (var m in t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                    if (m.GetCustomAttribute<RegisterAttribute>(false) is RegisterAttribute r && r.Name == name && r.Signature == signature && !string.IsNullOrEmpty(r.Connector))
                    {
                        connector = t.GetMethod(r.Connector, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                        break;
                    }
            if (connector == null)
                throw JavaClassStandIns.Missing(target.JniPeerMembers.JniPeerTypeName, name + signature);
            var native = new object[args.Length + 2];
            native[0] = IntPtr.Zero;
            native[1] = target.PeerReference.Handle;
            for (int i = 0; i < args.Length; i++)
                native[i + 2] = args[i] switch
                {
                    null => IntPtr.Zero,
                    IJavaPeerable peer => peer.PeerReference.Handle,
                    var value => value,
                };
            try
            {
                ((Delegate)connector.Invoke(null, null)).DynamicInvoke(native);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }
    }
}
