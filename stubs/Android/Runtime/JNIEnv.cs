// Stand-in for Android.Runtime.JNIEnv (no JVM here): string/array helpers work on managed values; method lookups fail naming the class.
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Android.Runtime
{
    [StructLayout(LayoutKind.Explicit)]
    public struct JValue
    {
        [FieldOffset(0)] long j;
        [FieldOffset(0)] double d;
        [FieldOffset(0)] IntPtr l;

        public JValue(bool value) : this() { j = value ? 1 : 0; }
        public JValue(sbyte value) : this() { j = value; }
        public JValue(char value) : this() { j = value; }
        public JValue(short value) : this() { j = value; }
        public JValue(int value) : this() { j = value; }
        public JValue(long value) : this() { j = value; }
        /// <summary>
        /// A float is widened and stored as a double here, whereas the real JValue keeps it in its
        /// own 4-byte float field.
        /// </summary>
        public JValue(float value) : this() { d = value; }
        public JValue(double value) : this() { d = value; }
        public JValue(IntPtr value) : this() { l = value; }
        public JValue(IJavaObject value) : this() { l = value == null ? IntPtr.Zero : value.Handle; }
    }

    public static unsafe class JNIEnv
    {
        public static IntPtr NewString(string text) => JavaHandles.AddValue(text);

        public static string GetString(IntPtr value, JniHandleOwnership transfer)
        {
            var o = JavaHandles.Get(value);
            if (transfer != JniHandleOwnership.DoNotTransfer)
                JavaHandles.DeleteValue(value);
            return o == null ? null : o.ToString();
        }

        public static IntPtr ToLocalJniHandle(IJavaObject value) => value == null ? IntPtr.Zero : value.Handle;

        public static void DeleteLocalRef(IntPtr handle) => JavaHandles.DeleteValue(handle);
        public static void DeleteGlobalRef(IntPtr handle) => JavaHandles.DeleteValue(handle);
        /// <summary>
        /// This gives back the same handle, whereas JNI makes a separate global reference. Deleting
        /// either handle therefore drops a value for both.
        /// </summary>
        public static IntPtr NewGlobalRef(IntPtr handle) => handle;

        public static IntPtr NewArray<T>(T[] array) => JavaHandles.AddValue(array);

        public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
        {
            var a = JavaHandles.Get(array_ptr) as Array;
            if (transfer != JniHandleOwnership.DoNotTransfer)
                JavaHandles.DeleteValue(array_ptr);
            if (a == null || element_type == null || a.GetType().GetElementType() == element_type)
                return a;
            var copy = Array.CreateInstance(element_type, a.Length);
            Array.Copy(a, copy, a.Length);
            return copy;
        }


        public static void CopyArray<T>(IntPtr src, T[] dest)
        {
            if (JavaHandles.Get(src) is Array a && dest != null)
                Array.Copy(a, dest, Math.Min(a.Length, dest.Length));
        }

        public static void CopyArray<T>(T[] src, IntPtr dest)
        {
            if (JavaHandles.Get(dest) is Array a && src != null)
                Array.Copy(src, a, Math.Min(a.Length, src.Length));
        }

        public static IntPtr GetObjectClass(IntPtr jobject) => Java.Lang.Class.ForObject(JavaHandles.Get(jobject)).Handle;

        public static string GetClassNameFromInstance(IntPtr jobject) => Java.Lang.Class.ForObject(JavaHandles.Get(jobject)).Name;

        /// <summary>True when the object's managed type (or a base or interface) is registered under the class's Java name.</summary>
        public static bool IsInstanceOf(IntPtr obj, IntPtr clazz)
        {
            var o = JavaHandles.Get(obj);
            var name = (JavaHandles.Get(clazz) as Java.Lang.Class)?.JniName;
            if (o == null || name == null)
                return false;
            var type = o.GetType();
            return type.GetInterfaces().Append(type).Concat(BaseTypes(type))
                .Any(t => t.GetCustomAttribute<RegisterAttribute>(false)?.Name == name);
        }

        static System.Collections.Generic.IEnumerable<Type> BaseTypes(Type t)
        {
            for (var b = t.BaseType; b != null; b = b.BaseType)
                yield return b;
        }

        /// <summary>
        /// This always throws NoClassDefFoundError, while the real call returns an ID for any
        /// method the class has.
        /// </summary>
        public static IntPtr GetMethodID(IntPtr kls, string name, string signature) =>
            throw JavaHandles.Missing(ClassName(kls), name + signature);

        static string ClassName(IntPtr kls) => (JavaHandles.Get(kls) as Java.Lang.Class)?.JniName ?? "an unknown class";

        static Exception CallMissing(IntPtr jobject) => JavaHandles.Missing(Java.Lang.Class.ForObject(JavaHandles.Get(jobject)).JniName, "a method by id");

        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod) => throw CallMissing(jobject);
        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => throw CallMissing(jobject);
        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod) => throw CallMissing(jobject);
        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => throw CallMissing(jobject);
        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod) => throw CallMissing(jobject);
        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => throw CallMissing(jobject);
        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod) => throw CallMissing(jobject);
        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => throw CallMissing(jobject);
        public static long CallLongMethod(IntPtr jobject, IntPtr jmethod) => throw CallMissing(jobject);
        public static long CallLongMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => throw CallMissing(jobject);

        /// <summary>Creating a peer needs no Java side: the new object gets a fresh handle.</summary>
        public static IntPtr StartCreateInstance(string jniClassName, string signature, params JValue[] parms) => JavaHandles.Reserve();
        /// <summary>
        /// No constructor runs here. The handle from StartCreateInstance names no Java object,
        /// whereas the real call invokes the Java constructor.
        /// </summary>
        public static void FinishCreateInstance(IntPtr instance, string signature, params JValue[] parms) { }
    }
}
