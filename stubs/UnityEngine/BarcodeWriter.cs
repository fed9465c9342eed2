// Stand-in for ZXing's Unity writer: encodes with the real ZXing.Net package and returns Color32 pixels.
using UnityEngine;

namespace ZXing
{
    public class BarcodeWriter : BarcodeWriterGeneric
    {
        // Pixels of the encoded matrix, bottom row first as in a Unity texture; black bars on white.
        public Color32[] Write(string contents)
        {
            Common.BitMatrix m = Encode(contents);
            var black = new Color32(0, 0, 0, 255);
            var white = new Color32(255, 255, 255, 255);
            var pixels = new Color32[m.Width * m.Height];
            for (int y = 0; y < m.Height; y++)
                for (int x = 0; x < m.Width; x++)
                    pixels[(m.Height - 1 - y) * m.Width + x] = m[x, y] ? black : white;
            return pixels;
        }
    }
}
