// Stand-in for Android.Graphics: Color, Point, Path, Paint, Canvas, Bitmap and BitmapFactory, drawn with SkiaSharp.
using System;
using System.IO;
using SkiaSharp;

namespace Android.Graphics
{
    public struct Color
    {
        readonly int _argb;

        public Color(int argb) { _argb = argb; }

        public byte A => (byte)(_argb >> 24);
        public byte R => (byte)(_argb >> 16);
        public byte G => (byte)(_argb >> 8);
        public byte B => (byte)_argb;

        public static Color Argb(int alpha, int red, int green, int blue) => new Color(((alpha & 255) << 24) | ((red & 255) << 16) | ((green & 255) << 8) | (blue & 255));

        public static Color Transparent => new Color(0);
        public static Color Red => new Color(unchecked((int)0xffff0000));

        public static implicit operator int(Color color) => color._argb;

        public override string ToString() => "#" + ((uint)_argb).ToString("X8");

        internal SKColor ToSk() => new SKColor((uint)_argb);
    }

    public class Point : Java.Lang.Object
    {
        public int X, Y;
    }

    public class Path : Java.Lang.Object
    {
        internal readonly SKPath Sk = new SKPath();

        public void MoveTo(float x, float y) => Sk.MoveTo(x, y);
        public void LineTo(float x, float y) => Sk.LineTo(x, y);
        public void Reset() => Sk.Reset();
    }

    public class Paint : Java.Lang.Object
    {
        internal readonly SKPaint Sk = new SKPaint { Color = SKColors.Black };

        public Color Color { get => new Color((int)(uint)Sk.Color); set => Sk.Color = value.ToSk(); }
        public float StrokeWidth { get => Sk.StrokeWidth; set => Sk.StrokeWidth = value; }
        public Cap StrokeCap { set => Sk.StrokeCap = value.Sk; }
        public Join StrokeJoin { set => Sk.StrokeJoin = value.Sk; }

        public void SetStyle(Style style) => Sk.Style = style.Sk;

        public sealed class Style : Java.Lang.Object
        {
            internal readonly SKPaintStyle Sk;
            Style(SKPaintStyle sk) { Sk = sk; }
            public static readonly Style Stroke = new Style(SKPaintStyle.Stroke);
        }

        public sealed class Cap : Java.Lang.Object
        {
            internal readonly SKStrokeCap Sk;
            Cap(SKStrokeCap sk) { Sk = sk; }
            public static readonly Cap Round = new Cap(SKStrokeCap.Round);
        }

        public sealed class Join : Java.Lang.Object
        {
            internal readonly SKStrokeJoin Sk;
            Join(SKStrokeJoin sk) { Sk = sk; }
            public static readonly Join Round = new Join(SKStrokeJoin.Round);
        }
    }

    public class Canvas : Java.Lang.Object
    {
        internal readonly SKCanvas Sk;

        public Canvas(Bitmap bitmap) { Sk = new SKCanvas(bitmap.Sk); }

        public void DrawColor(Color color) => Sk.DrawColor(color.ToSk(), SKBlendMode.SrcOver);
        public void DrawPath(Path path, Paint paint) => Sk.DrawPath(path.Sk, paint.Sk);
        internal void DrawBitmap(Bitmap bitmap, float left, float top) => Sk.DrawBitmap(bitmap.Sk, left, top);
        public int Save() => Sk.Save();
        public void Restore() => Sk.Restore();
        public void Translate(float dx, float dy) => Sk.Translate(dx, dy);
    }

    public class Bitmap : Java.Lang.Object
    {
        internal SKBitmap Sk;

        internal Bitmap(SKBitmap sk) { Sk = sk; }

        public int Width => Sk.Width;
        public int Height => Sk.Height;

        /// <summary>
        /// The config is ignored, and the bitmap is always premultiplied RGBA 8888, cleared to
        /// transparent; Android builds it in the requested config.
        /// </summary>
        public static Bitmap CreateBitmap(int width, int height, Config config)
        {
            var sk = new SKBitmap(width, height, SKColorType.Rgba8888, SKAlphaType.Premul);
            sk.Erase(SKColors.Transparent);
            return new Bitmap(sk);
        }

        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            using (var data = Sk.Encode(format.Sk, quality))
            {
                if (data == null) return false;
                data.SaveTo(stream);
                return true;
            }
        }

        public sealed class Config : Java.Lang.Object
        {
            Config() { }
            public static readonly Config Argb8888 = new Config();
        }

        public sealed class CompressFormat : Java.Lang.Object
        {
            internal readonly SKEncodedImageFormat Sk;
            CompressFormat(SKEncodedImageFormat sk) { Sk = sk; }
            public static readonly CompressFormat Jpeg = new CompressFormat(SKEncodedImageFormat.Jpeg);
            public static readonly CompressFormat Png = new CompressFormat(SKEncodedImageFormat.Png);
        }
    }

    public static class BitmapFactory
    {
        static Bitmap Of(SKBitmap sk) => sk == null ? null : new Bitmap(sk);

        public static Bitmap DecodeByteArray(byte[] data, int offset, int length)
        {
            var bytes = new byte[length];
            Array.Copy(data, offset, bytes, 0, length);
            return Of(SKBitmap.Decode(bytes));
        }

        internal static Bitmap DecodeResource(int id)
        {
            var file = Device.Phone.Current.Resources.FindDrawableFile(id);
            return file == null ? null : Of(SKBitmap.Decode(file));
        }
    }
}
