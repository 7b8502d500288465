// Stand-in for android.graphics (Mono.Android, not served here): plain values; a bitmap is one colour and compresses to a PNG of its size.
using System;
using System.IO;
using System.IO.Compression;
using Android.Runtime;

namespace Android.Graphics
{
    public struct Color
    {
        readonly int argb;

        public Color(int argb) { this.argb = argb; }
        public Color(int r, int g, int b, int a) : this(((a & 0xff) << 24) | ((r & 0xff) << 16) | ((g & 0xff) << 8) | (b & 0xff)) { }

        public byte A => (byte)(argb >> 24);
        public byte R => (byte)(argb >> 16);
        public byte G => (byte)(argb >> 8);
        public byte B => (byte)argb;
        public int ToArgb() => argb;

        public static Color Transparent => new Color(0);
        public static Color White => new Color(unchecked((int)0xFFFFFFFF));
        public static Color Aqua => new Color(unchecked((int)0xFF00FFFF));
    }

    public enum TypefaceStyle
    {
        Normal = 0,
        Bold = 1,
        Italic = 2,
        BoldItalic = 3,
    }

    [Register("android/graphics/Typeface", DoNotGenerateAcw = true)]
    public class Typeface : Java.Lang.Object
    {
        Typeface(string family, TypefaceStyle style)
        {
            Family = family;
            Style = style;
        }

        internal string Family { get; }
        public TypefaceStyle Style { get; }

        public static Typeface Default { get; } = new Typeface(null, TypefaceStyle.Normal);
        public static Typeface Create(string familyName, TypefaceStyle style) => new Typeface(familyName, style);
    }

    [Register("android/graphics/RectF", DoNotGenerateAcw = true)]
    public class RectF : Java.Lang.Object
    {
        public RectF(float left, float top, float right, float bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public float Left, Top, Right, Bottom;
    }

    [Register("android/graphics/Matrix", DoNotGenerateAcw = true)]
    public class Matrix : Java.Lang.Object
    {
        internal float ScaleX = 1, ScaleY = 1;

        /// <summary>
        /// Only the two scale factors are kept; the translation, rotation and skew that Android's
        /// Matrix also holds are not modelled, so only scaling reaches CreateBitmap.
        /// </summary>
        public bool PostScale(float sx, float sy)
        {
            ScaleX *= sx;
            ScaleY *= sy;
            return true;
        }
    }

    [Register("android/graphics/Path", DoNotGenerateAcw = true)]
    public class Path : Java.Lang.Object
    {
        /// <summary>
        /// Adds nothing in this stub, unlike Android, which appends a rounded-rectangle contour to
        /// the path.
        /// </summary>
        public void AddRoundRect(RectF rect, float rx, float ry, Direction dir) { }

        [Register("android/graphics/Path$Direction", DoNotGenerateAcw = true)]
        public sealed class Direction : Java.Lang.Enum
        {
            Direction() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { }
            public static Direction Cw { get; } = new Direction();
            public static Direction Ccw { get; } = new Direction();
        }
    }

    [Register("android/graphics/Paint", DoNotGenerateAcw = true)]
    public class Paint : Java.Lang.Object
    {
        public bool AntiAlias { get; set; }
        public Color Color { get; set; }
        public float StrokeWidth { get; set; }
        /// <summary>
        /// The style is ignored here; Android's Paint stores it and uses it when drawing.
        /// </summary>
        public void SetStyle(Style style) { }

        [Register("android/graphics/Paint$Style", DoNotGenerateAcw = true)]
        public sealed class Style : Java.Lang.Enum
        {
            Style() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { }
            public static Style Fill { get; } = new Style();
            public static Style Stroke { get; } = new Style();
        }
    }

    [Register("android/graphics/Bitmap", DoNotGenerateAcw = true)]
    public sealed class Bitmap : Java.Lang.Object
    {
        Bitmap(int width, int height)
        {
            if (width <= 0 || height <= 0)
                throw new Java.Lang.IllegalArgumentException("width and height must be > 0");
            Width = width;
            Height = height;
        }

        public int Width { get; }
        public int Height { get; }
        internal Color Fill { get; set; }

        /// <summary>
        /// config is ignored: the bitmap holds no pixels, only one Fill colour.
        /// </summary>
        public static Bitmap CreateBitmap(int width, int height, Config config) => new Bitmap(width, height);

        /// <summary>
        /// x, y and filter are ignored and the source bounds are not checked, unlike Android, which
        /// throws when the rectangle leaves the source. The size is truncated and kept at least 1,
        /// e.g. width 100 with ScaleX 0.5 gives 50, and width 1 with ScaleX 0.1 gives 1.
        /// </summary>
        public static Bitmap CreateBitmap(Bitmap source, int x, int y, int width, int height, Matrix m, bool filter) =>
            new Bitmap((int)Math.Max(1, width * (m?.ScaleX ?? 1)), (int)Math.Max(1, height * (m?.ScaleY ?? 1))) { Fill = source.Fill };

        /// <summary>
        /// Frees nothing, and the bitmap stays usable afterwards, unlike Android, where using a
        /// recycled bitmap throws.
        /// </summary>
        public void Recycle() { }

        /// <summary>Writes the bitmap as a PNG (whatever format is asked for).</summary>
        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            stream.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
            var header = new byte[13];
            PutInt(header, 0, Width);
            PutInt(header, 4, Height);
            header[8] = 8;
            header[9] = 6;
            WriteChunk(stream, "IHDR", header);
            var data = new MemoryStream();
            using (var z = new ZLibStream(data, CompressionLevel.Fastest, true))
            {
                var row = new byte[1 + Width * 4];
                for (int i = 0; i < Width; i++)
                {
                    row[1 + i * 4] = Fill.R;
                    row[2 + i * 4] = Fill.G;
                    row[3 + i * 4] = Fill.B;
                    row[4 + i * 4] = Fill.A;
                }
                for (int y = 0; y < Height; y++)
                    z.Write(row, 0, row.Length);
            }
            WriteChunk(stream, "IDAT", data.ToArray());
            WriteChunk(stream, "IEND", Array.Empty<byte>());
            return true;
        }

        static void PutInt(byte[] b, int at, int v)
        {
            b[at] = (byte)(v >> 24);
            b[at + 1] = (byte)(v >> 16);
            b[at + 2] = (byte)(v >> 8);
            b[at + 3] = (byte)v;
        }

        static void WriteChunk(Stream s, string type, byte[] data)
        {
            var name = System.Text.Encoding.ASCII.GetBytes(type);
            var len = new byte[4];
            PutInt(len, 0, data.Length);
            s.Write(len);
            s.Write(name);
            s.Write(data);
            uint crc = Crc(Crc(0xFFFFFFFF, name), data) ^ 0xFFFFFFFF;
            PutInt(len, 0, (int)crc);
            s.Write(len);
        }

        static uint Crc(uint c, byte[] data)
        {
            foreach (var b in data)
            {
                c ^= b;
                for (int k = 0; k < 8; k++)
                    c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
            }
            return c;
        }

        [Register("android/graphics/Bitmap$Config", DoNotGenerateAcw = true)]
        public sealed class Config : Java.Lang.Enum
        {
            Config() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { }
            public static Config Argb8888 { get; } = new Config();
        }

        [Register("android/graphics/Bitmap$CompressFormat", DoNotGenerateAcw = true)]
        public sealed class CompressFormat : Java.Lang.Enum
        {
            CompressFormat() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { }
            public static CompressFormat Png { get; } = new CompressFormat();
            public static CompressFormat Jpeg { get; } = new CompressFormat();
        }
    }

    [Register("android/graphics/Canvas", DoNotGenerateAcw = true)]
    public class Canvas : Java.Lang.Object
    {
        readonly Bitmap bitmap;

        public Canvas(Bitmap bitmap) { this.bitmap = bitmap; }

        public int Width => bitmap.Width;
        public int Height => bitmap.Height;

        /// <summary>
        /// The colour replaces the whole bitmap's single colour, so a translucent colour is not
        /// blended over the old one as Android's default SRC_OVER mode does.
        /// </summary>
        public void DrawColor(Color color) => bitmap.Fill = color;
        /// <summary>
        /// Draws nothing in this stub.
        /// </summary>
        public void DrawPath(Path path, Paint paint) { }
    }
}

namespace Android.Graphics.Drawables
{
    [Register("android/graphics/drawable/Drawable", DoNotGenerateAcw = true)]
    public abstract class Drawable : Java.Lang.Object
    {
    }
}
