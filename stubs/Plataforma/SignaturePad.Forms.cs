// Stand-in for SignaturePad.Forms: the pad keeps the stroke that the `firmar` command draws and gives it back as a PNG image.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace SignaturePad.Forms
{
    public enum SignatureImageFormat { Png, Jpeg }

    public class SignaturePadView : ContentView
    {
        internal readonly List<Point> Trazo = new List<Point>();

        public Color StrokeColor { get; set; } = Color.Black;
        public float StrokeWidth { get; set; } = 2f;
        public string ClearText { get; set; }
        public string CaptionText { get; set; }

        /// <summary>
        /// Fills the stroke with a fixed zigzag of 13 points instead of anything a finger draws.
        /// </summary>
        internal void Firmar()
        {
            double an = 300, al = HeightRequest > 0 ? HeightRequest : 150;
            for (int i = 0; i <= 12; i++)
                Trazo.Add(new Point(20 + i * (an - 40) / 12, al / 2 + (i % 2 == 0 ? -1 : 1) * al / 4));
        }

        public Task<Stream> GetImageStreamAsync(SignatureImageFormat format, Color strokeColor, Color fillColor) =>
            GetImageStreamAsync(format, strokeColor, fillColor, 1f, true, true);

        /// <summary>
        /// format and keepAspectRatio are ignored here: a Jpeg request still gets PNG bytes, which
        /// the real pad would encode as JPEG.
        /// </summary>
        public Task<Stream> GetImageStreamAsync(SignatureImageFormat format, Color strokeColor, Color fillColor, float scale, bool shouldCrop, bool keepAspectRatio)
        {
            if (Trazo.Count == 0)
                return Task.FromResult<Stream>(null);
            // Without cropping the image is 300 by HeightRequest (or 150), times scale, rather
            // than the view's measured size.
            double g = StrokeWidth * scale, x0 = 0, y0 = 0, an = 300 * scale, al = (HeightRequest > 0 ? HeightRequest : 150) * scale;
            var pts = Trazo.Select(p => new Point(p.X * scale, p.Y * scale)).ToList();
            if (shouldCrop)
            {
                x0 = pts.Min(p => p.X) - g; y0 = pts.Min(p => p.Y) - g;
                an = pts.Max(p => p.X) + g - x0; al = pts.Max(p => p.Y) + g - y0;
            }
            int w = (int)Math.Ceiling(an), h = (int)Math.Ceiling(al);
            var pix = new bool[w, h];
            for (int i = 1; i < pts.Count; i++)
            {
                var a = pts[i - 1]; var b = pts[i];
                int pasos = (int)Math.Ceiling(a.Distance(b)) + 1;
                for (int s = 0; s <= pasos; s++)
                {
                    double cx = a.X + (b.X - a.X) * s / pasos - x0, cy = a.Y + (b.Y - a.Y) * s / pasos - y0;
                    for (int x = (int)(cx - g / 2); x <= cx + g / 2; x++)
                        for (int y = (int)(cy - g / 2); y <= cy + g / 2; y++)
                            if (x >= 0 && y >= 0 && x < w && y < h) pix[x, y] = true;
                }
            }
            return Task.FromResult<Stream>(new MemoryStream(Png(pix, w, h, strokeColor, fillColor)));
        }

        // PNG, 8-bit RGB, one zlib-compressed IDAT chunk.
        static byte[] Png(bool[,] pix, int w, int h, Color tinta, Color fondo)
        {
            var filas = new MemoryStream();
            for (int y = 0; y < h; y++)
            {
                filas.WriteByte(0);
                for (int x = 0; x < w; x++)
                {
                    var c = pix[x, y] ? tinta : fondo;
                    filas.WriteByte((byte)(c.R * 255)); filas.WriteByte((byte)(c.G * 255)); filas.WriteByte((byte)(c.B * 255));
                }
            }
            var crudo = filas.ToArray();
            var z = new MemoryStream();
            z.WriteByte(0x78); z.WriteByte(0x01);
            using (var d = new DeflateStream(z, CompressionLevel.Optimal, true)) d.Write(crudo, 0, crudo.Length);
            uint s1 = 1, s2 = 0;
            foreach (var b in crudo) { s1 = (s1 + b) % 65521; s2 = (s2 + s1) % 65521; }
            Grande(z, (s2 << 16) | s1);

            var png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
            var ihdr = new MemoryStream();
            Grande(ihdr, (uint)w); Grande(ihdr, (uint)h);
            ihdr.Write(new byte[] { 8, 2, 0, 0, 0 }, 0, 5);
            Trozo(png, "IHDR", ihdr.ToArray());
            Trozo(png, "IDAT", z.ToArray());
            Trozo(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        static void Grande(Stream s, uint v) { for (int i = 24; i >= 0; i -= 8) s.WriteByte((byte)(v >> i)); }

        static void Trozo(Stream s, string tipo, byte[] datos)
        {
            var t = tipo.Select(c => (byte)c).Concat(datos).ToArray();
            uint crc = 0xFFFFFFFF;
            foreach (var b in t)
            {
                crc ^= b;
                for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
            }
            Grande(s, (uint)datos.Length);
            s.Write(t, 0, t.Length);
            Grande(s, ~crc);
        }
    }
}
