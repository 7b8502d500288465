// Stand-in for java.io (Mono.Android, not served here): files and streams over the local file system.
using System;
using System.IO;
using Android.Runtime;

namespace Java.IO
{
    public interface ISerializable : IJavaObject, Java.Interop.IJavaPeerable
    {
    }

    [Register("java/io/File", DoNotGenerateAcw = true)]
    public class File : Java.Lang.Object
    {
        public File(string pathname) { Path = pathname; }
        public File(File parent, string child) : this(System.IO.Path.Combine(parent.Path, child)) { }

        public static string Separator => "/";

        public string Path { get; }
        /// <summary>
        /// GetFullPath also resolves "." and ".." segments, which Java's getAbsolutePath leaves in
        /// place.
        /// </summary>
        public string AbsolutePath => System.IO.Path.GetFullPath(Path);
        public string Name => System.IO.Path.GetFileName(Path.TrimEnd('/'));
        public string Parent => System.IO.Path.GetDirectoryName(Path.TrimEnd('/'));

        public bool Exists() => System.IO.File.Exists(Path) || Directory.Exists(Path);
        public long Length() => System.IO.File.Exists(Path) ? new FileInfo(Path).Length : 0;

        public bool Mkdirs()
        {
            if (Directory.Exists(Path))
                return false;
            // When a file already sits at the path, .NET throws an IOException here, whereas
            // Java's mkdirs just returns false; other failures also throw rather than return
            // false.
            Directory.CreateDirectory(Path);
            return true;
        }

        public bool CreateNewFile()
        {
            if (Exists())
                return false;
            try
            {
                System.IO.File.Create(Path).Dispose();
            }
            catch (System.IO.IOException e)
            {
                throw new IOException(e.Message);
            }
            catch (UnauthorizedAccessException e)
            {
                throw new IOException(e.Message);
            }
            return true;
        }

        public bool Delete()
        {
            try
            {
                if (System.IO.File.Exists(Path))
                    System.IO.File.Delete(Path);
                else if (Directory.Exists(Path))
                    Directory.Delete(Path);
                else
                    return false;
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        public override string ToString() => Path;
    }

    /// <summary>Opened file handle of a stream (it only remembers the file).</summary>
    [Register("java/io/FileDescriptor", DoNotGenerateAcw = true)]
    public sealed class FileDescriptor : Java.Lang.Object
    {
        internal FileDescriptor(string path) { FilePath = path; }
        internal string FilePath { get; }
    }

    [Register("java/io/InputStream", DoNotGenerateAcw = true)]
    public class InputStream : Java.Lang.Object
    {
        readonly Stream stream;

        internal InputStream(Stream stream) { this.stream = stream; }

        /// <summary>Reads into the buffer; -1 at the end of the stream.</summary>
        public virtual int Read(byte[] b, int off, int len)
        {
            if (len == 0)
                return 0;
            int n = stream.Read(b, off, len);
            return n == 0 ? -1 : n;
        }

        public int Read(byte[] b) => Read(b, 0, b.Length);
        public virtual void Close() => stream.Dispose();
    }

    [Register("java/io/FileInputStream", DoNotGenerateAcw = true)]
    public class FileInputStream : InputStream
    {
        public FileInputStream(File file) : base(Open(file)) { FD = new FileDescriptor(file.Path); }

        static Stream Open(File file)
        {
            try
            {
                return new FileStream(file.Path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            }
            catch (System.Exception e) when (e is System.IO.IOException || e is UnauthorizedAccessException)
            {
                throw new IOException(file.Path + ": " + e.Message);
            }
        }

        public FileDescriptor FD { get; }
    }

    [Register("java/io/BufferedInputStream", DoNotGenerateAcw = true)]
    public class BufferedInputStream : InputStream
    {
        public BufferedInputStream(Stream @in) : base(new BufferedStream(@in)) { }
    }

    [Register("java/io/OutputStream", DoNotGenerateAcw = true)]
    public class OutputStream : Java.Lang.Object
    {
        readonly Stream stream;

        internal OutputStream(Stream stream) { this.stream = stream; }

        public virtual void Write(byte[] b, int off, int len) => stream.Write(b, off, len);
        public void Write(byte[] b) => Write(b, 0, b.Length);
        public virtual void Close() => stream.Dispose();
    }

    [Register("java/io/FileOutputStream", DoNotGenerateAcw = true)]
    public class FileOutputStream : OutputStream
    {
        public FileOutputStream(File file) : base(Open(file)) { }

        static Stream Open(File file)
        {
            try
            {
                return new FileStream(file.Path, FileMode.Create, FileAccess.Write);
            }
            catch (System.Exception e) when (e is System.IO.IOException || e is UnauthorizedAccessException)
            {
                throw new IOException(file.Path + ": " + e.Message);
            }
        }
    }
}

namespace Java.Util
{
    [Register("java/util/Locale", DoNotGenerateAcw = true)]
    public sealed class Locale : Java.Lang.Object
    {
    }
}

namespace Java.Net
{
    [Register("java/net/UnknownHostException", DoNotGenerateAcw = true)]
    public class UnknownHostException : Java.IO.IOException
    {
        public UnknownHostException(string message) : base(message) { }
    }
}
