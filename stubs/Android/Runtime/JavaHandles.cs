// Stand-in for the Mono.Android JNI reference table (no JVM here): handles name managed peers and managed values.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Android.Runtime
{
    /// <summary>
    /// Hands out the handles that stand for Java references. A peer (Java.Lang.Object, Throwable) is kept weakly
    /// under its handle; a value (string, array, list, map, stream) made by a JNIEnv helper is kept until its
    /// reference is deleted.
    /// </summary>
    internal static class JavaHandles
    {
        static long next = 0x1000;
        static readonly Dictionary<IntPtr, object> table = new Dictionary<IntPtr, object>();

        public static IntPtr Reserve() => new IntPtr(Interlocked.Add(ref next, 4));

        public static IntPtr AddValue(object value)
        {
            if (value == null)
                return IntPtr.Zero;
            var h = Reserve();
            lock (table)
                table[h] = value;
            return h;
        }

        static int bound;

        public static void BindPeer(IntPtr handle, object peer)
        {
            lock (table)
            {
                table[handle] = new WeakReference(peer);
                if (++bound % 4096 == 0)
                {
                    var dead = new List<IntPtr>();
                    foreach (var e in table)
                        if (e.Value is WeakReference w && !w.IsAlive)
                            dead.Add(e.Key);
                    foreach (var h in dead)
                        table.Remove(h);
                }
            }
        }

        public static object Get(IntPtr handle)
        {
            if (handle == IntPtr.Zero)
                return null;
            lock (table)
            {
                if (!table.TryGetValue(handle, out var o))
                    return null;
                return o is WeakReference w ? w.Target : o;
            }
        }

        /// <summary>Drops a value reference; peers stay until they are disposed.</summary>
        public static void DeleteValue(IntPtr handle)
        {
            lock (table)
            {
                if (table.TryGetValue(handle, out var o) && !(o is WeakReference))
                    table.Remove(handle);
            }
        }

        public static void Remove(IntPtr handle)
        {
            lock (table)
                table.Remove(handle);
        }

        /// <summary>The failure of every call that would need a real Java class behind it.</summary>
        public static Exception Missing(string jniClass, string member) =>
            new Java.Lang.NoClassDefFoundError($"No Java class stands in for {jniClass} here (called: {member}).");
    }
}
