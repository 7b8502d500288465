// Stand-in for java.lang (Mono.Android, no JVM here): classes, boxed values, strings and the runnable/comparable interfaces.
using System;
using System.Collections.Generic;
using System.Reflection;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    public interface IRunnable : IJavaObject, IJavaPeerable
    {
        void Run();
    }

    public interface IComparable : IJavaObject, IJavaPeerable
    {
        int CompareTo(Object o);
    }

    /// <summary>A Java class by name; one peer per name.</summary>
    [Register("java/lang/Class", DoNotGenerateAcw = true)]
    public sealed class Class : Object
    {
        static readonly Dictionary<string, Class> byName = new Dictionary<string, Class>();

        Class(string jniName) { JniName = jniName; }

        /// <summary>The JNI name, e.g. "java/lang/Object".</summary>
        internal string JniName { get; }

        /// <summary>The Java name, e.g. "java.lang.Object".</summary>
        public string Name => JniName.Replace('/', '.');

        internal static Class ForName(string jniName)
        {
            lock (byName)
            {
                if (!byName.TryGetValue(jniName, out var c))
                    byName[jniName] = c = new Class(jniName);
                return c;
            }
        }

        internal static Class ForObject(object o) => o switch
        {
            null => ForName("java/lang/Object"),
            string => ForName("java/lang/String"),
            _ => FromType(o.GetType()),
        };

        /// <summary>
        /// The Java name of a managed type: its [Register] name, else the Name of its Android component attribute,
        /// else its namespace in lower case and its type name.
        /// </summary>
        public static Class FromType(Type type)
        {
            var name = type.GetCustomAttribute<RegisterAttribute>(false)?.Name;
            if (name == null)
            {
                foreach (var a in type.GetCustomAttributes(false))
                {
                    if (a.GetType().Namespace?.StartsWith("Android.") == true &&
                        a.GetType().GetProperty("Name")?.GetValue(a) is string n)
                        name = n;
                }
            }
            // In this stub a type with neither name takes its lower-cased namespace as its
            // package, unlike Mono.Android, which by default gives such types a hashed crc64
            // package name.
            name ??= (type.Namespace ?? "").ToLowerInvariant() + "." + type.Name;
            return ForName(name.Replace('.', '/'));
        }
    }

    [Register("java/lang/String", DoNotGenerateAcw = true)]
    public sealed class String : Object
    {
        readonly string value;
        public String(string value) { this.value = value; }
        public override string ToString() => value;
    }

    [Register("java/lang/Integer", DoNotGenerateAcw = true)]
    public sealed class Integer : Object
    {
        readonly int value;
        public Integer(int value) { this.value = value; }
        /// <summary>
        /// In this stub ValueOf returns a new Integer on every call, unlike Java, whose
        /// Integer.valueOf hands back cached instances for values from -128 to 127.
        /// </summary>
        public static Integer ValueOf(int i) => new Integer(i);
        public override string ToString() => value.ToString();
    }

    [Register("java/lang/Boolean", DoNotGenerateAcw = true)]
    public sealed class Boolean : Object
    {
        readonly bool value;
        public Boolean(bool value) { this.value = value; }
        public override string ToString() => value ? "true" : "false";
    }

    [Register("java/lang/Enum", DoNotGenerateAcw = true)]
    public abstract class Enum : Object
    {
        protected Enum(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    public static class JavaSystem
    {
        public static long CurrentTimeMillis() => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
    }
}
