// Stand-in for Java.Interop's reference and argument values (no JVM here): plain structs carrying handles and numbers.
using System;
using System.Runtime.InteropServices;
using Android.Runtime;

namespace Java.Interop
{
    /// <summary>
    /// Holds JNI handles and call arguments as plain managed values: a reference wraps only a
    /// handle, and each argument's long, double and pointer overlap at offset zero and are read
    /// back as Number, Real or Reference.
    /// </summary>
    public struct JniObjectReference
    {
        public JniObjectReference(IntPtr handle) { Handle = handle; }
        public IntPtr Handle { get; }
    }

    [StructLayout(LayoutKind.Explicit)]
    public struct JniArgumentValue
    {
        [FieldOffset(0)] long j;
        [FieldOffset(0)] double d;
        [FieldOffset(0)] IntPtr l;

        public JniArgumentValue(bool value) : this() { j = value ? 1 : 0; }
        public JniArgumentValue(sbyte value) : this() { j = value; }
        public JniArgumentValue(char value) : this() { j = value; }
        public JniArgumentValue(short value) : this() { j = value; }
        public JniArgumentValue(int value) : this() { j = value; }
        public JniArgumentValue(long value) : this() { j = value; }
        /// <summary>
        /// A float is widened and stored as a double, so Arguments narrows Real back to float; in
        /// JNI's jvalue union a jfloat occupies only its first four bytes in float format.
        /// </summary>
        public JniArgumentValue(float value) : this() { d = value; }
        public JniArgumentValue(double value) : this() { d = value; }
        public JniArgumentValue(IntPtr value) : this() { l = value; }
        public JniArgumentValue(JniObjectReference value) : this() { l = value.Handle; }
        public JniArgumentValue(IJavaPeerable value) : this() { l = value == null ? IntPtr.Zero : value.PeerReference.Handle; }

        internal long Number => j;
        internal double Real => d;
        internal IntPtr Reference => l;
    }

    /// <summary>
    /// The argument block of a call: a JniArgumentValue* (or null). A class rather than the bare pointer, so the
    /// hand-written members that pass null outside an unsafe context compile too.
    /// </summary>
    public sealed unsafe class JniArguments
    {
        JniArguments(JniArgumentValue* values) { Values = values; }

        public JniArgumentValue* Values { get; }

        public static implicit operator JniArguments(JniArgumentValue* values) => values == null ? null : new JniArguments(values);
    }

    public interface IJavaPeerable : IDisposable
    {
        JniObjectReference PeerReference { get; }
        JniPeerMembers JniPeerMembers { get; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method, AllowMultiple = false)]
    public sealed class JavaTypeParametersAttribute : Attribute
    {
        public JavaTypeParametersAttribute(string[] typeParameters) { TypeParameters = typeParameters; }
        public string[] TypeParameters { get; }
    }

    public static class JavaObjectExtensions
    {
        public static TResult JavaCast<TResult>(this IJavaObject instance) where TResult : class, IJavaObject =>
            Android.Runtime.Extensions.JavaCast<TResult>(instance);
    }

    /// <summary>Java-name to managed-type registrations of the bindings (no Java side asks for them here).</summary>
    public static class TypeManager
    {
        /// <summary>
        /// The body is empty here, whereas Xamarin.Android keeps these lookups to resolve Java type
        /// names to managed types.
        /// </summary>
        public static void RegisterPackages(string[] packages, Converter<string, Type>[] lookups) { }

        public static string LookupTypeMapping(string[] mappings, string javaType)
        {
            foreach (var m in mappings)
            {
                int colon = m.IndexOf(':');
                if (colon > 0 && string.CompareOrdinal(m, 0, javaType, 0, colon) == 0 && javaType.Length == colon)
                    return m.Substring(colon + 1);
            }
            return null;
        }
    }
}
