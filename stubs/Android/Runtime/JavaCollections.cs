// Stand-in for Mono.Android's collection and stream marshalers (no JVM here): the managed value itself goes under a handle.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Android.Runtime
{
    static class Marshal<TList, T> where TList : class, IEnumerable<T>
    {
        /// <summary>
        /// The managed collection itself is stored under the handle, not copied into a Java list,
        /// so later changes on either side show on both.
        /// </summary>
        public static IntPtr ToLocalJniHandle(TList items) => JavaHandles.AddValue(items);

        public static IEnumerable<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            var o = JavaHandles.Get(handle);
            if (transfer != JniHandleOwnership.DoNotTransfer)
                JavaHandles.DeleteValue(handle);
            return o as IEnumerable<T> ?? (o as System.Collections.IEnumerable)?.Cast<T>();
        }
    }

    public sealed class JavaList<T>
    {
        JavaList() { }
        public static IntPtr ToLocalJniHandle(IList<T> items) => Marshal<IList<T>, T>.ToLocalJniHandle(items);
        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            var items = Marshal<IList<T>, T>.FromJniHandle(handle, transfer);
            return items as IList<T> ?? items?.ToList();
        }
    }

    public sealed class JavaCollection<T>
    {
        JavaCollection() { }
        public static IntPtr ToLocalJniHandle(ICollection<T> items) => Marshal<ICollection<T>, T>.ToLocalJniHandle(items);
        public static ICollection<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            var items = Marshal<ICollection<T>, T>.FromJniHandle(handle, transfer);
            return items as ICollection<T> ?? items?.ToList();
        }
    }

    public sealed class JavaDictionary<K, V>
    {
        JavaDictionary() { }
        /// <summary>
        /// Like the lists, the dictionary is kept as it is rather than copied into a Java map.
        /// </summary>
        public static IntPtr ToLocalJniHandle(IDictionary<K, V> dictionary) => JavaHandles.AddValue(dictionary);
        public static IDictionary<K, V> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            var o = JavaHandles.Get(handle);
            if (transfer != JniHandleOwnership.DoNotTransfer)
                JavaHandles.DeleteValue(handle);
            return o as IDictionary<K, V>;
        }
    }

    public static class InputStreamAdapter
    {
        public static IntPtr ToLocalJniHandle(Stream value) => JavaHandles.AddValue(value);
    }

    /// <summary>A .NET stream reading a Java input stream.</summary>
    public class InputStreamInvoker : Stream
    {
        public InputStreamInvoker(Java.IO.InputStream stream) { BaseInputStream = stream; }

        public Java.IO.InputStream BaseInputStream { get; }

        public static Stream FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            var o = JavaHandles.Get(handle);
            if (transfer != JniHandleOwnership.DoNotTransfer)
                JavaHandles.DeleteValue(handle);
            return o as Stream ?? (o is Java.IO.InputStream s ? new InputStreamInvoker(s) : null);
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            int n = BaseInputStream.Read(buffer, offset, count);
            return n < 0 ? 0 : n;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                BaseInputStream.Close();
            base.Dispose(disposing);
        }

        public override bool CanRead => true;
        public override bool CanSeek => false;
        public override bool CanWrite => false;
        public override long Length => throw new NotSupportedException();
        public override long Position { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public override void Flush() { }
        public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();
        public override void SetLength(long value) => throw new NotSupportedException();
        public override void Write(byte[] buffer, int offset, int count) => throw new NotSupportedException();
    }
}
