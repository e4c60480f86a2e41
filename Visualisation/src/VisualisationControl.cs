/*
 * A WinForms user control that draws a live spectrum of a BASS stream into a docked picture box.
 * On construction and on each song change it reads the stream handle from VisualisationCodeBehind,
 * attaches a gain DSP callback to that channel and starts a 50 ms BASSTimer. Each tick of that
 * timer draws one of sixteen styles chosen by specIdx, but only while the channel is playing and
 * the parent form is not minimized. Clicking the picture box steps specIdx to the next style. A
 * separate one-second designer timer polls SongChanged and re-runs Init when the player has
 * switched streams.
 */
using System;
using System.Windows.Forms;
using Un4seen.Bass;
using Un4seen.Bass.AddOn.Fx;
using Un4seen.Bass.Misc;
using Un4seen.Bass.AddOn.DSD;
using Un4seen.Bass.AddOn.Midi;
using Un4seen.Bass.AddOn.Mix;
using System.Drawing;
using System.Drawing.Drawing2D;
using Common;

namespace Visualisation
{
    public partial class VisualisationControl : UserControl
    {
        private string fileName = string.Empty;
        private Visuals vis = new Visuals();

        private int stream;
        /// <summary>
        /// Held in a field so the delegate stays referenced for as long as BASS may call it; a
        /// delegate passed only as a local could be garbage-collected while the native side still
        /// holds the callback pointer.
        /// </summary>
        private DSPPROC myDSPAddr;

        private int updateInterval = 50; // visual spectrum (timer) update time (50ms = 20fps)
        /// <summary>
        /// Byte count of 30 ms of the current stream, recomputed in Init because it depends on the
        /// channel's sample format.
        /// </summary>
        private int mslength;
        private int deviceLatencyMS;    // latency to compensate for in ms (based on device buffer length)
        private int deviceLatencyBytes; // latency to compensate for in bytes (based on device buffer length)

        /// <summary>
        /// Multiplier applied to every sample by the DSP callback; at 1 the callback returns
        /// without touching the buffer.
        /// </summary>
        private float gainAmplification = 1;    // play volume

        /// <summary>
        /// Drives DrawSpectrum at updateInterval; created once in the constructor and restarted by
        /// every Init.
        /// </summary>
        private BASSTimer updateTimer = null;   // update timer	

        private float[] data;

        /// <summary>
        /// The picture box is sized to the control before anything is drawn, and updateTimer is
        /// created before Init because Init calls Start on it.
        /// </summary>
        public VisualisationControl()
        {
            try
            {
                this.InitializeComponent();

                this.pictureBoxSpectrum.Left = 0;
                this.pictureBoxSpectrum.Top = 0;
                this.pictureBoxSpectrum.Height = this.Height;
                this.pictureBoxSpectrum.Width = this.Width;

                // get static variabres 
                this.stream = VisualisationCodeBehind.IntStream;
                this.fileName = VisualisationCodeBehind.StrFilePath;

                updateTimer = new BASSTimer(updateInterval);
                updateTimer.Tick += new EventHandler(TimerUpdate_Tick);

                Init(stream, fileName);
            }
            catch
            {
                // Any failure here is reported through ErrorDialog with its own code, and the
                // control is left without a running draw timer.
                ErrorDialog dialog = new ErrorDialog("Could not initialize visualisations!", "0501001", "Visual equalizer error");
            }
        }

        /// <summary>
        /// Converts 30 ms into bytes for the channel, for example 44.1 kHz stereo 16-bit gives 1323
        /// frames of 4 bytes, so 5292 bytes. It then hooks the gain callback into the channel and
        /// starts the draw timer. It is called from the constructor and again from VisTimer_Tick
        /// whenever the song changes.
        /// </summary>
        public void Init(int stream, string fileName)
        {
            try
            {
                // get static variabres 
                this.stream = VisualisationCodeBehind.IntStream;
                this.fileName = VisualisationCodeBehind.StrFilePath;

                mslength = (int)Bass.BASS_ChannelSeconds2Bytes(stream, 0.03); // 30 ms
                deviceLatencyBytes = (int)Bass.BASS_ChannelSeconds2Bytes(stream, deviceLatencyMS / 1000.0);

                // add a user DSP callback to the channel to change the gain
                this.myDSPAddr = MyDSPGainUnsafe; // optionally use the unsafe version
                // Registers MyDSPGainUnsafe on the channel with priority 2 and no user data, so it
                // runs on every decoded buffer of that channel.
                Bass.BASS_ChannelSetDSP(stream, myDSPAddr, IntPtr.Zero, 2);

                this.BackColor = System.Drawing.Color.Transparent;

                //Enable the timer
                updateTimer.Start();
            }
            catch
            {
                ErrorDialog diag = new ErrorDialog("Could not initialize visualisations!", "0501002", "Visual equalizer error");
            }
        }

        /// <summary>
        /// Computes the square root as num raised to 0.5, so a negative input gives NaN rather than
        /// an exception.
        /// </summary>
        public double Sqrt(double num)
        {
            return Math.Pow(num, 0.5);
        }

        /// <summary>
        /// Advances to the next of the 16 styles, wrapping from 15 back to 0. It also drops the
        /// current image and peak state so the next tick starts the new style from a blank picture.
        /// </summary>
        public void ChangeSpectrum()
        {
            pictureBoxSpectrum.BackColor = System.Drawing.Color.Transparent;
            pictureBoxSpectrum.Height = this.Height;
            pictureBoxSpectrum.Width = this.Width;
            specIdx++;
            if (specIdx > 15)
            {
                specIdx = 0;
            }
            if (specIdx < 0)
            {
                specIdx = 15;
            }
            pictureBoxSpectrum.Image = null;
            vis.ClearPeaks(); // [LINE VIS SPECIFIC]
        }

        /// <summary>
        /// Runs every 50 ms on the BASSTimer; skipping drawing while minimized saves building
        /// bitmaps that nobody can see.
        /// </summary>
        private void TimerUpdate_Tick(object sender, EventArgs e)
        {
            try
            {
                // nothing to draw unless the stream is playing
                if (Bass.BASS_ChannelIsActive(stream) != BASSActive.BASS_ACTIVE_PLAYING)
                {
                    // Blanks the display as soon as playback stops or pauses, so a frozen spectrum
                    // is not left on screen.
                    pictureBoxSpectrum.Image = null;
                    return;
                }

                // check if MainWindow is minimized
                if (this.ParentForm.WindowState != FormWindowState.Minimized)
                {
                    DrawSpectrum();
                }
            }
            catch
            {
                ErrorDialog diag = new ErrorDialog("Cannot draw visual equalizer!", "0501003", string.Empty);
            }
        }

        // safe version (managed/float)
        private void MyDSPGain(int handle, int channel, IntPtr buffer, int length, int user)
        {
            try
            {
                if (gainAmplification == 1f || length == 0 || buffer == IntPtr.Zero)
                    return;

                int samples = length / 4;

                // maintain the buffer
                if (data == null || data.Length < samples)
                    data = new float[samples];

                // first copy the memory into our buffer
                System.Runtime.InteropServices.Marshal.Copy(buffer, data, 0, samples);
                // do your magic - IMPORTANT: this must always also process the full length
                for (int i = 0; i < samples; i++)
                    data[i] *= gainAmplification;
                // write our buffer back into the original memory
                System.Runtime.InteropServices.Marshal.Copy(data, 0, buffer, samples);
            }
            catch
            {
                ErrorDialog diag = new ErrorDialog("DSP callback error!", "0501004", string.Empty);
            }
        }

        // unsafe version (win32/pointer)
        private unsafe void MyDSPGainUnsafe(int handle, int channel, IntPtr buffer, int length, IntPtr user)
        {
            try
            {
                // Multiplying by 1 would change nothing, and an empty or null buffer has nothing
                // to scale, so these cases return at once.
                if (gainAmplification == 1f || length == 0 || buffer == IntPtr.Zero)
                    return;

                int samples = length / 4;

                float* b = (float*)buffer;
                for (int i = 0; i < samples; i++)
                    b[i] *= gainAmplification;
            }
            catch
            {
                ErrorDialog diag = new ErrorDialog("DSP callback error!", "0501005", string.Empty);
            }
        }

        /// <summary>
        /// Styles 0–12 and 15 each ask Visuals for a fresh bitmap sized to the picture box. Style
        /// 13 only recolours the background from a frequency reading, and style 14 paints directly
        /// onto the picture box window one column per tick.
        /// </summary>
        private void DrawSpectrum()
        {
            try
            {
                // Most styles replace Image with a new bitmap each tick, and the one replaced is
                // released below; styles 13 and 14 never set Image.
                Image previous = pictureBoxSpectrum.Image;
                switch (specIdx)
                {
                    case 0: // line, normal parameters
                        pictureBoxSpectrum.Image = vis.CreateSpectrum(stream, pictureBoxSpectrum.Width, pictureBoxSpectrum.Height, Color.Lime, Color.Red, Color.Transparent, false, false, false);
                        break;
                    case 1: // line, inverted spectrum
                        pictureBoxSpectrum.Image = vis.CreateSpectrum(stream, pictureBoxSpectrum.Width, pictureBoxSpectrum.Height, Color.SteelBlue, Color.Pink, Color.Transparent, false, true, true);
                        break;
                    case 2: // line, normal parameters
                        pictureBoxSpectrum.Image = vis.CreateSpectrumLine(stream, pictureBoxSpectrum.Width, pictureBoxSpectrum.Height, Color.Lime, Color.Red, Color.Transparent, 2, 2, false, false, false);
                        break;
                    case 3: // line, linear
                        pictureBoxSpectrum.Image = vis.CreateSpectrumLine(stream, pictureBoxSpectrum.Width, pictureBoxSpectrum.Height, Color.SteelBlue, Color.Pink, Color.Transparent, 16, 4, false, true, true);
                        break;
                    case 4: // ellipse, normal paramteres 
                        pictureBoxSpectrum.Image = vis.CreateSpectrumEllipse(stream, pictureBoxSpectrum.Width, pictureBoxSpectrum.Height, Color.Lime, Color.Red, Color.Transparent, 1, 2, false, false, false);
                        break;
                    case 5: // ellipse, lines, inverted, linear
                        pictureBoxSpectrum.Image = vis.CreateSpectrumEllipse(stream, pictureBoxSpectrum.Width, pictureBoxSpectrum.Height, Color.SteelBlue, Color.Pink, Color.Transparent, 2, 4, false, true, true);
                        break;
                    case 6: // dot, normal paramteres
                        pictureBoxSpectrum.Image = vis.CreateSpectrumDot(stream, pictureBoxSpectrum.Width, pictureBoxSpectrum.Height, Color.Lime, Color.Red, Color.Transparent, 1, 0, false, false, false);
                        break;
                    case 7: // dot, fine, inverted, linear
                        pictureBoxSpectrum.Image = vis.CreateSpectrumDot(stream, pictureBoxSpectrum.Width, pictureBoxSpectrum.Height, Color.SteelBlue, Color.Pink, Color.Transparent, 2, 1, false, false, true);
                        break;
                    case 8: // line with peak, normal paramteres
                        pictureBoxSpectrum.Image = vis.CreateSpectrumLinePeak(stream, pictureBoxSpectrum.Width, pictureBoxSpectrum.Height, Color.Red, Color.WhiteSmoke, Color.Orange, Color.Transparent, 4, 4, 2, 10, false, false, false);
                        break;
                    case 9: // line with peak, inverted, linear  
                        pictureBoxSpectrum.Image = vis.CreateSpectrumLinePeak(stream, pictureBoxSpectrum.Width, pictureBoxSpectrum.Height, Color.GreenYellow, Color.RoyalBlue, Color.DarkOrange, Color.Transparent, 23, 5, 3, 5, false, true, true);
                        break;
                    case 10: // wave, narmalparameters
                        pictureBoxSpectrum.Image = vis.CreateSpectrumWave(stream, pictureBoxSpectrum.Width, pictureBoxSpectrum.Height, Color.Yellow, Color.Red, Color.Transparent, 1, false, false, false);
                        break;
                    case 11: // bean, normal parameters
                        pictureBoxSpectrum.Image = vis.CreateSpectrumBean(stream, pictureBoxSpectrum.Width, pictureBoxSpectrum.Height, Color.Chocolate, Color.DarkGoldenrod, Color.Transparent, 4, false, false, true);
                        break;
                    case 12: // text
                        pictureBoxSpectrum.Image = vis.CreateSpectrumText(stream, pictureBoxSpectrum.Width, pictureBoxSpectrum.Height, Color.White, Color.Tomato, Color.Transparent, VisualisationCodeBehind.StrFilename, false, false, true);
                        break;
                    case 13: // frequency detection
                        float f = vis.DetectFrequency(stream, 10, 500, true);
                        // Turns the background red while the detected value is above 0.3 and back
                        // to transparent otherwise, so this style shows a flashing block rather
                        // than a graph.
                        if (f > 0.3)
                        {
                            pictureBoxSpectrum.BackColor = System.Drawing.Color.Red;
                        }
                        else
                        {
                            pictureBoxSpectrum.BackColor = System.Drawing.Color.Transparent;
                        }
                        break;
                    case 14: // 3d voiceprint
                        // Draws onto the picture box's window handle rather than into Image, so
                        // each tick's output is painted over what is already on screen.
                        Graphics g = System.Drawing.Graphics.FromHwnd(pictureBoxSpectrum.Handle);
                        g.SmoothingMode = SmoothingMode.AntiAlias;

                        vis.CreateSpectrum3DVoicePrint(stream, g, new Rectangle(0, 0, pictureBoxSpectrum.Width, pictureBoxSpectrum.Height), System.Drawing.Color.Black, System.Drawing.Color.Transparent, voicePrintIdx, false, false);

                        // The Graphics object wraps a native device context and is released right
                        // after use, since it is recreated on every tick.
                        g.Dispose();

                        // Moves the voiceprint one column to the right per tick. With a width of
                        // 234, columns 0 to 233 are used before wrapping back to 0.
                        voicePrintIdx++;
                        if (voicePrintIdx > (pictureBoxSpectrum.Width - 1))
                            voicePrintIdx = 0;
                        break;
                    case 15: // line with peak, normal parameters
                        pictureBoxSpectrum.Image = vis.CreateSpectrumLinePeak(stream, pictureBoxSpectrum.Width, pictureBoxSpectrum.Height, Color.SteelBlue, Color.Pink, Color.Wheat, Color.Transparent, 8, 2, 2, 5, false, false, true);
                        break;
                }
                // The previous bitmap is only disposed when a new one replaced it; it is skipped
                // when Image was untouched or was null.
                if (previous != null && previous != pictureBoxSpectrum.Image)
                {
                    previous.Dispose();
                }

            }
            catch
            {
                ErrorDialog diag = new ErrorDialog("Could not draw visualisation!", "0501006", string.Empty);
            }
        }

        // Event handling of mouse clicks on spectrum image
        private void PictureBoxSpectrum_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) // goto next spectrum type/mode
            {
                specIdx++;
            }
            else // goto prev spectrum type/mode
            {
                specIdx--;
            }
            if (specIdx > 15)
            {
                specIdx = 0;
            }
            if (specIdx < 0)
            {
                specIdx = 15;
            }
            pictureBoxSpectrum.Image = null;
            vis.ClearPeaks(); // [LINE VIS SPECIFIC]
        }

        /// <summary>
        /// Wired to the picture box's Click event in the designer. It steps forward through the
        /// styles, wraps 15 to 0, and clears the image and peaks just as ChangeSpectrum does.
        /// </summary>
        private void PictureBoxSpectrum_Click(object sender, EventArgs e)
        {
            // goto next spectrum type/mode
            specIdx++;
            if (specIdx > 15)
            {
                specIdx = 0;
            }

            if (specIdx < 0)
            {
                specIdx = 15;
            }

            pictureBoxSpectrum.Image = null;
            vis.ClearPeaks(); // [LINE VIS SPECIFIC]
        }

        /// <summary>
        /// Current column of the 3D voiceprint; it persists across ticks so the print scrolls.
        /// </summary>
        int voicePrintIdx = 0;
        /// <summary>
        /// Starts at 15, so the first style shown is the steel-blue line with peaks.
        /// </summary>
        int specIdx = 15;

        /// <summary>
        /// Runs once a second by the designer timer. Init catches its own failures, so the flag is
        /// normally cleared even when re-initialisation fails, and the same song is not retried
        /// every second.
        /// </summary>
        private void VisTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                if (VisualisationCodeBehind.SongChanged)
                {
                    Init(VisualisationCodeBehind.IntStream, VisualisationCodeBehind.StrFilePath);
                    VisualisationCodeBehind.SongChanged = false;
                }
            }
            catch
            {

            }
        }
    }
}
