// Stand-in for the Bass.Net library (Un4seen.Bass), written for this project; there is no sound device.
// Spectrum pictures: an FFT of the samples at the channel's position, read from the file itself
// when it is a 16-bit PCM WAV; any other source shows silence.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Text;

namespace Un4seen.Bass.Misc
{
    public class Visuals
    {
        private const int FftSize = 1024;
        private const float PeakFall = 0.02f; // how far a held peak drops per picture once released

        private float[] peaks;
        private int[] peakHold;

        // --- pictures -----------------------------------------------------------------------
        // Each returns a width x height bitmap in the background colour with the spectrum drawn in
        // color1 (quiet) to color2 (loud); null for an unknown handle. fullSpectrum shows up to half
        // the sample rate rather than an eighth of it; linear scales the amplitudes linearly rather
        // than by their square root; highQuality turns on anti-aliasing.

        /// <summary>One bar per pixel column.</summary>
        public Bitmap CreateSpectrum(int stream, int width, int height, Color color1, Color color2, Color background, bool linear, bool fullSpectrum, bool highQuality)
        {
            float[] v = Levels(stream, width, linear, fullSpectrum);
            return Draw(v, width, height, color1, color2, background, highQuality, (g, brush) => Bars(g, brush, v, 1, 1, height));
        }

        /// <summary>Bars linewidth wide, distance apart.</summary>
        public Bitmap CreateSpectrumLine(int stream, int width, int height, Color color1, Color color2, Color background, int linewidth, int distance, bool linear, bool fullSpectrum, bool highQuality)
        {
            int slot = Math.Max(1, linewidth + distance);
            float[] v = Levels(stream, width / slot, linear, fullSpectrum);
            return Draw(v, width, height, color1, color2, background, highQuality, (g, brush) => Bars(g, brush, v, slot, linewidth, height));
        }

        /// <summary>One ellipse outline per band, centred on the middle line, as tall as its level.</summary>
        public Bitmap CreateSpectrumEllipse(int stream, int width, int height, Color color1, Color color2, Color background, int linewidth, int distance, bool linear, bool fullSpectrum, bool highQuality)
        {
            int slot = Math.Max(1, linewidth + distance);
            float[] v = Levels(stream, width / slot, linear, fullSpectrum);
            return Draw(v, width, height, color1, color2, background, highQuality, (g, brush) =>
            {
                using (Pen pen = new Pen(brush, Math.Max(1, linewidth)))
                    for (int i = 0; i < v.Length; i++)
                        g.DrawEllipse(pen, i * slot, (height - v[i] * height) / 2, slot, v[i] * height);
            });
        }

        /// <summary>One dot dotwidth wide per band at its level.</summary>
        public Bitmap CreateSpectrumDot(int stream, int width, int height, Color color1, Color color2, Color background, int dotwidth, int distance, bool linear, bool fullSpectrum, bool highQuality)
        {
            int size = Math.Max(1, dotwidth), slot = size + Math.Max(0, distance);
            float[] v = Levels(stream, width / slot, linear, fullSpectrum);
            return Draw(v, width, height, color1, color2, background, highQuality, (g, brush) =>
            {
                for (int i = 0; i < v.Length; i++)
                    g.FillEllipse(brush, i * slot, (height - size) * (1 - v[i]), size, size);
            });
        }

        /// <summary>Bars as CreateSpectrumLine, each with a peak mark peakwidth high in color3 that
        /// is held for peakdelay pictures and then falls.</summary>
        public Bitmap CreateSpectrumLinePeak(int stream, int width, int height, Color color1, Color color2, Color color3, Color background, int linewidth, int peakwidth, int distance, int peakdelay, bool linear, bool fullSpectrum, bool highQuality)
        {
            int slot = Math.Max(1, linewidth + distance);
            float[] v = Levels(stream, width / slot, linear, fullSpectrum);
            float[] held = v == null ? null : HoldPeaks(v, peakdelay);
            return Draw(v, width, height, color1, color2, background, highQuality, (g, brush) =>
            {
                Bars(g, brush, v, slot, linewidth, height);
                using (Brush peakBrush = new SolidBrush(color3))
                    for (int i = 0; i < held.Length; i++)
                        g.FillRectangle(peakBrush, i * slot, (height - peakwidth) * (1 - held[i]), linewidth, peakwidth);
            });
        }

        /// <summary>The spectrum as a line above the middle, mirrored below it.</summary>
        public Bitmap CreateSpectrumWave(int stream, int width, int height, Color color1, Color color2, Color background, int linewidth, bool linear, bool fullSpectrum, bool highQuality)
        {
            float[] v = Levels(stream, width, linear, fullSpectrum);
            return Draw(v, width, height, color1, color2, background, highQuality, (g, brush) =>
            {
                float middle = height / 2f;
                PointF[] top = new PointF[v.Length], bottom = new PointF[v.Length];
                for (int x = 0; x < v.Length; x++)
                {
                    top[x] = new PointF(x, middle - v[x] * middle);
                    bottom[x] = new PointF(x, middle + v[x] * middle);
                }
                using (Pen pen = new Pen(brush, Math.Max(1, linewidth)))
                    if (v.Length > 1)
                    {
                        g.DrawLines(pen, top);
                        g.DrawLines(pen, bottom);
                    }
            });
        }

        /// <summary>One filled bean (a flat ellipse) beanwidth wide per band, at its level.</summary>
        public Bitmap CreateSpectrumBean(int stream, int width, int height, Color color1, Color color2, Color background, int beanwidth, bool linear, bool fullSpectrum, bool highQuality)
        {
            int size = Math.Max(1, beanwidth);
            float[] v = Levels(stream, width / size, linear, fullSpectrum);
            return Draw(v, width, height, color1, color2, background, highQuality, (g, brush) =>
            {
                for (int i = 0; i < v.Length; i++)
                    g.FillEllipse(brush, i * size, (height - size / 2f) * (1 - v[i]), size, size / 2f);
            });
        }

        /// <summary>One-pixel bars with the text centred over them in color2.</summary>
        public Bitmap CreateSpectrumText(int stream, int width, int height, Color color1, Color color2, Color background, string text, bool linear, bool fullSpectrum, bool highQuality)
        {
            float[] v = Levels(stream, width, linear, fullSpectrum);
            return Draw(v, width, height, color1, color2, background, highQuality, (g, brush) =>
            {
                Bars(g, brush, v, 1, 1, height);
                using (Font font = new Font(FontFamily.GenericSansSerif, Math.Max(6f, height / 3f), GraphicsUnit.Pixel))
                using (Brush textBrush = new SolidBrush(color2))
                using (StringFormat centred = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                    g.DrawString(text ?? string.Empty, font, textBrush, new RectangleF(0, 0, width, height), centred);
            });
        }

        /// <summary>Draws the spectrum as one column at x = rect.X + pos, from the lowest frequency at
        /// the bottom, each pixel blended from background to color1 by its level.</summary>
        public bool CreateSpectrum3DVoicePrint(int stream, Graphics g, Rectangle rect, Color color1, Color background, int pos, bool linear, bool fullSpectrum)
        {
            float[] v = Levels(stream, rect.Height, linear, fullSpectrum);
            if (v == null || g == null)
                return false;
            for (int i = 0; i < v.Length; i++)
                using (Brush brush = new SolidBrush(Blend(background, color1, v[i])))
                    g.FillRectangle(brush, rect.X + pos, rect.Bottom - 1 - i, 1, 1);
            return true;
        }

        /// <summary>The share (0 to 1) of the spectrum's energy that lies between freq1 and freq2 Hz;
        /// linear sums amplitudes instead of their squares.</summary>
        public float DetectFrequency(int stream, int freq1, int freq2, bool linear)
        {
            int rate;
            float[] m = Spectrum(stream, out rate);
            if (m == null || rate == 0)
                return 0f;
            double band = 0, total = 0;
            for (int k = 1; k < m.Length; k++)
            {
                double e = linear ? m[k] : (double)m[k] * m[k];
                double hz = (double)k * rate / FftSize;
                total += e;
                if (hz >= freq1 && hz <= freq2)
                    band += e;
            }
            return total > 0 ? (float)(band / total) : 0f;
        }

        /// <summary>Forgets the held peaks of CreateSpectrumLinePeak.</summary>
        public void ClearPeaks()
        {
            peaks = null;
            peakHold = null;
        }

        // --- drawing helpers ----------------------------------------------------------------

        // A background-filled bitmap painted with a gradient brush, color1 at the bottom to color2 at
        // the top; null when there are no levels (an unknown handle) or no pixels.
        private static Bitmap Draw(float[] levels, int width, int height, Color color1, Color color2, Color background, bool highQuality, Action<Graphics, Brush> paint)
        {
            if (levels == null || width <= 0 || height <= 0)
                return null;
            Bitmap bitmap = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bitmap))
            using (Brush brush = new LinearGradientBrush(new Point(0, height + 1), new Point(0, -1), color1, color2))
            {
                g.Clear(background);
                g.SmoothingMode = highQuality ? SmoothingMode.AntiAlias : SmoothingMode.None;
                paint(g, brush);
            }
            return bitmap;
        }

        // One bar per level, slot pixels apart, rising from the bottom.
        private static void Bars(Graphics g, Brush brush, float[] levels, int slot, int barWidth, int height)
        {
            for (int i = 0; i < levels.Length; i++)
                g.FillRectangle(brush, i * slot, height - levels[i] * height, barWidth, levels[i] * height);
        }

        private static Color Blend(Color from, Color to, float t)
        {
            Func<int, int, int> mix = (a, b) => (int)Math.Round(a + (b - a) * Math.Min(1f, Math.Max(0f, t)));
            return Color.FromArgb(mix(from.A, to.A), mix(from.R, to.R), mix(from.G, to.G), mix(from.B, to.B));
        }

        private float[] HoldPeaks(float[] levels, int delay)
        {
            if (peaks == null || peaks.Length != levels.Length)
            {
                peaks = new float[levels.Length];
                peakHold = new int[levels.Length];
            }
            for (int i = 0; i < levels.Length; i++)
            {
                if (levels[i] >= peaks[i])
                {
                    peaks[i] = levels[i];
                    peakHold[i] = delay;
                }
                else if (peakHold[i] > 0)
                    peakHold[i]--;
                else
                    peaks[i] = Math.Max(levels[i], peaks[i] - PeakFall);
            }
            return (float[])peaks.Clone();
        }

        // --- analysis -----------------------------------------------------------------------

        // The spectrum in count bands, each 0 to 1; null for an unknown handle.
        private static float[] Levels(int stream, int count, bool linear, bool fullSpectrum)
        {
            int rate;
            float[] m = Spectrum(stream, out rate);
            if (m == null)
                return null;
            int bins = fullSpectrum ? m.Length : m.Length / 4;
            float[] levels = new float[Math.Max(0, count)];
            for (int i = 0; i < levels.Length; i++)
            {
                int b0 = 1 + (int)((long)i * (bins - 1) / levels.Length);
                int b1 = Math.Max(b0 + 1, 1 + (int)((long)(i + 1) * (bins - 1) / levels.Length));
                float max = 0f;
                for (int b = b0; b < b1; b++)
                    max = Math.Max(max, m[b]);
                levels[i] = linear ? max : (float)Math.Sqrt(max);
            }
            return levels;
        }

        // FftSize/2 amplitudes (a full-scale sine gives 1) at the channel's position, with the file's
        // sample rate; all zero when the file is not a 16-bit PCM WAV; null for an unknown handle.
        private static float[] Spectrum(int stream, out int rate)
        {
            string path;
            long position;
            rate = 0;
            if (!Bass.Playhead(stream, out path, out position))
                return null;
            double[] re = new double[FftSize], im = new double[FftSize];
            if (ReadWav(path, position, re, out rate))
                for (int i = 0; i < FftSize; i++)
                    re[i] *= 0.5 - 0.5 * Math.Cos(2 * Math.PI * i / (FftSize - 1)); // Hann window
            Fft(re, im);
            float[] m = new float[FftSize / 2];
            for (int k = 0; k < m.Length; k++)
                m[k] = (float)Math.Min(1.0, 4 * Math.Sqrt(re[k] * re[k] + im[k] * im[k]) / FftSize);
            return m;
        }

        // Reads samples.Length frames, channels averaged to -1..1, from a 16-bit PCM WAV at a byte
        // position of its (16-bit) output, which is the same offset into its data chunk. Frames past
        // the end stay zero. False when the file is not such a WAV.
        private static bool ReadWav(string path, long position, double[] samples, out int rate)
        {
            rate = 0;
            try
            {
                using (BinaryReader r = new BinaryReader(File.OpenRead(path)))
                {
                    Stream s = r.BaseStream;
                    string riff = Ascii(r.ReadBytes(4));
                    r.ReadUInt32(); // RIFF size
                    if (riff != "RIFF" || Ascii(r.ReadBytes(4)) != "WAVE")
                        return false;
                    int format = 0, chans = 0, bits = 0;
                    while (s.Position + 8 <= s.Length)
                    {
                        string id = Ascii(r.ReadBytes(4));
                        long size = r.ReadUInt32();
                        long next = s.Position + size + (size & 1);
                        if (id == "fmt ")
                        {
                            format = r.ReadUInt16();
                            chans = r.ReadUInt16();
                            rate = r.ReadInt32();
                            r.ReadInt32();  // bytes per second
                            r.ReadUInt16(); // block align
                            bits = r.ReadUInt16();
                        }
                        else if (id == "data")
                        {
                            if ((format != 1 && format != 0xFFFE) || bits != 16 || chans == 0)
                                return false;
                            int block = chans * 2;
                            long start = position - position % block;
                            if (start >= size)
                                return true;
                            s.Position += start;
                            byte[] data = r.ReadBytes((int)Math.Min(samples.Length * (long)block, size - start));
                            for (int i = 0; i < data.Length / block; i++)
                            {
                                int sum = 0;
                                for (int c = 0; c < chans; c++)
                                    sum += BitConverter.ToInt16(data, i * block + 2 * c);
                                samples[i] = sum / (32768.0 * chans);
                            }
                            return true;
                        }
                        s.Position = next;
                    }
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static string Ascii(byte[] bytes) => Encoding.ASCII.GetString(bytes);

        // In-place radix-2 FFT; the length must be a power of two.
        private static void Fft(double[] re, double[] im)
        {
            int n = re.Length;
            for (int i = 1, j = 0; i < n; i++)
            {
                int bit = n >> 1;
                for (; (j & bit) != 0; bit >>= 1)
                    j ^= bit;
                j ^= bit;
                if (i < j)
                {
                    double t = re[i]; re[i] = re[j]; re[j] = t;
                    t = im[i]; im[i] = im[j]; im[j] = t;
                }
            }
            for (int len = 2; len <= n; len <<= 1)
            {
                double angle = -2 * Math.PI / len;
                double wr = Math.Cos(angle), wi = Math.Sin(angle);
                for (int i = 0; i < n; i += len)
                {
                    double cr = 1, ci = 0;
                    for (int k = 0; k < len / 2; k++)
                    {
                        int a = i + k, b = i + k + len / 2;
                        double tr = re[b] * cr - im[b] * ci, ti = re[b] * ci + im[b] * cr;
                        re[b] = re[a] - tr;
                        im[b] = im[a] - ti;
                        re[a] += tr;
                        im[a] += ti;
                        double nr = cr * wr - ci * wi;
                        ci = cr * wi + ci * wr;
                        cr = nr;
                    }
                }
            }
        }
    }
}
