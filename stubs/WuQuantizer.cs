// Stand-in for nQuant's WuQuantizer, which no registry here serves: reduces an image to an 8-bit
// indexed image whose palette (at most 256 colours) is cut from the image's own pixels by a median
// cut over a 5-bit-per-channel histogram.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace nQuant
{
    public class WuQuantizer
    {
        public Image QuantizeImage(Bitmap image)
        {
            int width = image.Width;
            int height = image.Height;
            int[] pixels = new int[width * height];
            // This stub redraws any pixel format into 32-bit ARGB first; nQuant instead rejects a
            // source that is not 32bpp ARGB.
            using (Bitmap source = new Bitmap(width, height, PixelFormat.Format32bppArgb))
            {
                using (Graphics graphics = Graphics.FromImage(source))
                {
                    graphics.DrawImage(image, 0, 0, width, height);
                }
                BitmapData data = source.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                for (int y = 0; y < height; y++)
                {
                    Marshal.Copy(data.Scan0 + y * data.Stride, pixels, y * width, width);
                }
                source.UnlockBits(data);
            }

            Dictionary<int, int> histogram = new Dictionary<int, int>();
            foreach (int pixel in pixels)
            {
                int key = Key(pixel);
                int count;
                histogram.TryGetValue(key, out count);
                histogram[key] = count + 1;
            }
            List<List<int>> boxes = new List<List<int>>();
            boxes.Add(new List<int>(histogram.Keys));
            while (boxes.Count < 256)
            {
                List<int> widest = null;
                int widestChannel = 0, widestRange = 0;
                foreach (List<int> box in boxes)
                {
                    for (int channel = 0; channel < 4; channel++)
                    {
                        int min = int.MaxValue, max = int.MinValue;
                        foreach (int key in box)
                        {
                            int value = (key >> (channel * 5)) & 31;
                            min = Math.Min(min, value);
                            max = Math.Max(max, value);
                        }
                        if (box.Count > 1 && max - min > widestRange)
                        {
                            widest = box;
                            widestChannel = channel;
                            widestRange = max - min;
                        }
                    }
                }
                if (widest == null)
                {
                    break;
                }
                int shift = widestChannel * 5;
                widest.Sort((a, b) => ((a >> shift) & 31).CompareTo((b >> shift) & 31));
                int half = widest.Count / 2;
                boxes.Add(widest.GetRange(half, widest.Count - half));
                widest.RemoveRange(half, widest.Count - half);
            }

            Bitmap result = new Bitmap(width, height, PixelFormat.Format8bppIndexed);
            ColorPalette palette = result.Palette;
            Dictionary<int, byte> index = new Dictionary<int, byte>();
            for (int i = 0; i < boxes.Count; i++)
            {
                long a = 0, r = 0, g = 0, b = 0, n = 0;
                foreach (int key in boxes[i])
                {
                    int count = histogram[key];
                    b += (key & 31) * count;
                    g += ((key >> 5) & 31) * count;
                    r += ((key >> 10) & 31) * count;
                    a += ((key >> 15) & 31) * count;
                    n += count;
                    index[key] = (byte)i;
                }
                // Here alpha is averaged like any other channel; nQuant's Wu quantizer treats
                // pixels below an alpha threshold as fully transparent.
                palette.Entries[i] = Color.FromArgb((int)(a * 255 / (31 * n)), (int)(r * 255 / (31 * n)), (int)(g * 255 / (31 * n)), (int)(b * 255 / (31 * n)));
            }
            for (int i = boxes.Count; i < palette.Entries.Length; i++)
            {
                palette.Entries[i] = Color.Black;
            }
            result.Palette = palette;

            BitmapData target = result.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format8bppIndexed);
            byte[] row = new byte[width];
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    row[x] = index[Key(pixels[y * width + x])];
                }
                Marshal.Copy(row, 0, target.Scan0 + y * target.Stride, width);
            }
            result.UnlockBits(target);
            return result;
        }

        /// <summary>
        /// The pixel's channels cut to 5 bits each: blue, green, red, alpha from the lowest bits.
        /// </summary>
        private static int Key(int argb)
        {
            return ((argb >> 3) & 31) | (((argb >> 11) & 31) << 5) | (((argb >> 19) & 31) << 10) | (((argb >> 27) & 31) << 15);
        }
    }
}
