/*
 * Provides a ten-band graphic equalizer panel that drives BASS DirectX parametric EQ effects on
 * one stream. The constructor restores slider positions from the "Equalizer" settings. Init then
 * attaches one effect per band to the stream published by EqualizerCodeBehind. After that, each
 * slider's Scroll event pushes a new gain to its band through InvertValue and UpdateEQ. SetValues
 * applies a whole set of positions and GetEqValues reads them back, and positions are saved to
 * settings when the control is hidden.
 */
using System;
using Common;
using Un4seen.Bass;
using System.IO;
using System.Windows.Forms;

namespace Equalizer
{
	/// <summary>
	/// Summary description for EqualizerControl.
	/// </summary>
	public class EqualizerControl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		private MB.Controls.ColorSlider Eq0;
		private MB.Controls.ColorSlider Eq1;
		private MB.Controls.ColorSlider Eq3;
		private MB.Controls.ColorSlider Eq4;
		private MB.Controls.ColorSlider Eq5;
		private MB.Controls.ColorSlider Eq6;
		private MB.Controls.ColorSlider Eq7;
		private MB.Controls.ColorSlider Eq8;
		private MB.Controls.ColorSlider Eq9;
		private MB.Controls.ColorSlider Eq2;
        private System.Windows.Forms.Label label1;
        private string fileName = string.Empty;
		/// <summary>
		/// Effect handles indexed by band number 0 to 9, matching Eq0 to Eq9; they remain 0 until
		/// Init assigns them.
		/// </summary>
		private int[] fxEQ= new int[10]; //fx eq handle

        private int eqValue;
        private int stream;
        private Settings settings;
        private int[] tempArray;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public EqualizerControl()

		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            // Any failure while reading the shared state or the stored settings is swallowed,
            // leaving any slider not yet restored at its designer value of 0.
            try
            {
                // Picks up whatever stream EqualizerCodeBehind holds at construction time; Init
                // reads it again later.
                this.Stream = EqualizerCodeBehind.IntStream;
                this.FileName = EqualizerCodeBehind.StrFilePath;

                // Each key Eq0 to Eq9 falls back to 0, the flat position, when no stored value is
                // found.
                settings = new Settings("Equalizer");

                this.Eq0.Value = settings.GetSetting("Eq0", 0);
                this.Eq1.Value = settings.GetSetting("Eq1", 0);
                this.Eq2.Value = settings.GetSetting("Eq2", 0);
                this.Eq3.Value = settings.GetSetting("Eq3", 0);
                this.Eq4.Value = settings.GetSetting("Eq4", 0);
                this.Eq5.Value = settings.GetSetting("Eq5", 0);
                this.Eq6.Value = settings.GetSetting("Eq6", 0);
                this.Eq7.Value = settings.GetSetting("Eq7", 0);
                this.Eq8.Value = settings.GetSetting("Eq8", 0);
                this.Eq9.Value = settings.GetSetting("Eq9", 0);

            }
            catch
            {

            }

        }

        #region Public Properties
        public int Stream
        {
            get { return this.stream; }
            set { this.stream = value; }
        }
        public string FileName
        {
            get { return this.fileName; }
            set { this.fileName = value; }
        }
        public int EqValue
        {
            get { return this.eqValue; }
            set { this.eqValue = value; }
        }

        /// <summary>
        /// Builds a fresh ten-element array on every read, holding slider positions in band order
        /// (-150 to 150, in tenths of a dB), so a caller changing the array does not move any
        /// slider.
        /// </summary>
        public int[] GetEqValues
        {
            get
            {
                tempArray = new int[10];

                tempArray.SetValue(Eq0.Value, 0);
                tempArray.SetValue(Eq1.Value, 1);
                tempArray.SetValue(Eq2.Value, 2);
                tempArray.SetValue(Eq3.Value, 3);
                tempArray.SetValue(Eq4.Value, 4);
                tempArray.SetValue(Eq5.Value, 5);
                tempArray.SetValue(Eq6.Value, 6);
                tempArray.SetValue(Eq7.Value, 7);
                tempArray.SetValue(Eq8.Value, 8);
                tempArray.SetValue(Eq9.Value, 9);

                return tempArray;
            }
            set { }
        }
        #endregion

        /// <summary>
        /// Must run after EqualizerCodeBehind.Init, because the stream and path are read from there
        /// rather than from the arguments.
        /// </summary>
        public void Init(int stream, string fileName)
        {
            try
            {
                this.Stream = EqualizerCodeBehind.IntStream;
                this.FileName = EqualizerCodeBehind.StrFilePath;
                BASS_DX8_PARAMEQ eq = null;

                eq = new BASS_DX8_PARAMEQ();

                //init eq with default FX
                fxEQ[0] = Bass.BASS_ChannelSetFX(this.Stream, BASSFXType.BASS_FX_DX8_PARAMEQ, 0);
                // All ten bands are created at the same priority 0, and each keeps its own handle
                // so its centre and gain can be set separately.
                fxEQ[1] = Bass.BASS_ChannelSetFX(this.Stream, BASSFXType.BASS_FX_DX8_PARAMEQ, 0);
                fxEQ[2] = Bass.BASS_ChannelSetFX(this.Stream, BASSFXType.BASS_FX_DX8_PARAMEQ, 0);
                fxEQ[3] = Bass.BASS_ChannelSetFX(this.Stream, BASSFXType.BASS_FX_DX8_PARAMEQ, 0);
                fxEQ[4] = Bass.BASS_ChannelSetFX(this.Stream, BASSFXType.BASS_FX_DX8_PARAMEQ, 0);
                fxEQ[5] = Bass.BASS_ChannelSetFX(this.Stream, BASSFXType.BASS_FX_DX8_PARAMEQ, 0);
                fxEQ[6] = Bass.BASS_ChannelSetFX(this.Stream, BASSFXType.BASS_FX_DX8_PARAMEQ, 0);
                fxEQ[7] = Bass.BASS_ChannelSetFX(this.Stream, BASSFXType.BASS_FX_DX8_PARAMEQ, 0);
                fxEQ[8] = Bass.BASS_ChannelSetFX(this.Stream, BASSFXType.BASS_FX_DX8_PARAMEQ, 0);
                fxEQ[9] = Bass.BASS_ChannelSetFX(this.Stream, BASSFXType.BASS_FX_DX8_PARAMEQ, 0);

                // One parameter object is reused for every band: the bandwidth of 18 stays the
                // same while centre and gain change per band. The centres match the frequency
                // label under the sliders.
                eq.fBandwidth = 18;

                eq.fCenter = 80;
                // This first gain is slider/10 and is replaced right away by InvertValue, so the
                // gain that ends up applied is the negated value. For example, slider 50 first
                // sets 5.0 dB, then InvertValue sets -5.0 dB.
                eq.fGain = Eq0.Value / 10.0f;
                Bass.BASS_FXSetParameters(fxEQ[0], eq);
                this.InvertValue(Eq0.Value, 0);

                eq.fCenter = 180;
                eq.fGain = Eq1.Value / 10.0f;
                Bass.BASS_FXSetParameters(fxEQ[1], eq);
                this.InvertValue(Eq1.Value, 1);

                eq.fCenter = 310;
                eq.fGain = Eq2.Value / 10.0f;
                Bass.BASS_FXSetParameters(fxEQ[2], eq);
                this.InvertValue(Eq2.Value, 2);

                eq.fCenter = 600;
                eq.fGain = Eq3.Value / 10.0f;
                Bass.BASS_FXSetParameters(fxEQ[3], eq);
                this.InvertValue(Eq3.Value, 3);

                eq.fCenter = 1000;
                eq.fGain = Eq4.Value / 10.0f;
                Bass.BASS_FXSetParameters(fxEQ[4], eq);
                this.InvertValue(Eq4.Value, 4);

                eq.fCenter = 3000;
                eq.fGain = Eq5.Value / 10.0f;
                Bass.BASS_FXSetParameters(fxEQ[5], eq);
                this.InvertValue(Eq5.Value, 5);

                eq.fCenter = 6000;
                eq.fGain = Eq6.Value / 10.0f;
                Bass.BASS_FXSetParameters(fxEQ[6], eq);
                this.InvertValue(Eq6.Value, 6);

                eq.fCenter = 10000;
                eq.fGain = Eq7.Value / 10.0f;
                Bass.BASS_FXSetParameters(fxEQ[7], eq);
                this.InvertValue(Eq7.Value, 7);

                eq.fCenter = 12000;
                eq.fGain = Eq8.Value / 10.0f;
                Bass.BASS_FXSetParameters(fxEQ[8], eq);
                this.InvertValue(Eq8.Value, 8);

                eq.fCenter = 15000;
                eq.fGain = Eq9.Value / 10.0f;
                Bass.BASS_FXSetParameters(fxEQ[9], eq);
                this.InvertValue(Eq9.Value, 9);
            }

            catch
            {
                // A failure at any step skips all remaining bands.
                ErrorDialog errorDialog = new ErrorDialog("Could not initialize equalizer!", "0401001", string.Empty);
            }
        }

        /// <summary>
        /// Expects at least ten entries in band order, as produced by GetEqValues; a shorter array
        /// throws IndexOutOfRangeException, which is not caught here. Sliders are set first, then
        /// every band's gain is reapplied from them.
        /// </summary>
        public void SetValues(int[] eqArray)
        {
           Eq0.Value = eqArray[0];
           Eq1.Value = eqArray[1];
           Eq2.Value = eqArray[2];
           Eq3.Value = eqArray[3];
           Eq4.Value = eqArray[4];
           Eq5.Value = eqArray[5];
           Eq6.Value = eqArray[6];
           Eq7.Value = eqArray[7];
           Eq8.Value = eqArray[8];
           Eq9.Value = eqArray[9];

			InvertValue(Eq0.Value,0);
			InvertValue(Eq1.Value,1);
			InvertValue(Eq2.Value,2);
			InvertValue(Eq3.Value,3);
			InvertValue(Eq4.Value,4);
			InvertValue(Eq5.Value,5);
			InvertValue(Eq6.Value,6);
			InvertValue(Eq7.Value,7);
			InvertValue(Eq8.Value,8);
			InvertValue(Eq9.Value,9);
        }

		/// <summary>
		/// Reads the band's current parameters first so only the gain changes and the centre and
		/// bandwidth set in Init are kept. If that read does not succeed, the band is left
		/// unchanged.
		/// </summary>
		private void UpdateEQ(int band, float gain)
		{
            try
            {
                BASS_DX8_PARAMEQ eq = new BASS_DX8_PARAMEQ();

                if (Bass.BASS_FXGetParameters(fxEQ[band], eq))
                {
                    // set the gain...
                    eq.fGain = gain; //value has to be between -15.0 and +15.0
                    // set the effect
                    Bass.BASS_FXSetParameters(fxEQ[band], eq);
                }
            }
            catch
            {
                ErrorDialog errorDialog = new ErrorDialog("Could not update FX parameters!", "0401002", string.Empty);
            }
		}

		/// <summary>
		/// Negates the slider value before turning it into dB. A negative v becomes v + 2·(-v) =
		/// -v, and a non-negative v becomes v + (v - 3v) = -v. For example, -30 gives 30 and then
		/// 3.0 dB, 120 gives -120 and then -12.0 dB, and 0 stays 0. With sliders limited to
		/// -150..150, the gain stays within ±15 dB.
		/// </summary>
		private void InvertValue(int value, int band)
		{
			if(value<0)
			{
				value = value + ((-value)*2);
			}
			else
			{				
				value = value + (value-(3*value));
			}

			UpdateEQ(band,(value/10.0f));
		}

        /// <summary>
        /// Saves positions only when the control becomes hidden, under the same keys the
        /// constructor reads, so the next instance starts from them.
        /// </summary>
        private void EqualizerControl_VisibleChanged(object sender, System.EventArgs e)
        {
            if (this.Visible == false)
            {
                settings.PutSetting("Eq0", this.Eq0.Value);
                settings.PutSetting("Eq1", this.Eq1.Value);
                settings.PutSetting("Eq2", this.Eq2.Value);
                settings.PutSetting("Eq3", this.Eq3.Value);
                settings.PutSetting("Eq4", this.Eq4.Value);
                settings.PutSetting("Eq5", this.Eq5.Value);
                settings.PutSetting("Eq6", this.Eq6.Value);
                settings.PutSetting("Eq7", this.Eq7.Value);
                settings.PutSetting("Eq8", this.Eq8.Value);
                settings.PutSetting("Eq9", this.Eq9.Value);
            }
        }

		/// <summary>
		/// Each Scroll handler reapplies only its own band's gain, live while that slider moves.
		/// </summary>
		private void Eq0_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			this.InvertValue(Eq0.Value,0);
		}
		private void Eq1_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			this.InvertValue(Eq1.Value,1);
		}
		private void Eq2_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			this.InvertValue(Eq2.Value,2);
		}
		private void Eq3_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			this.InvertValue(Eq3.Value,3);
		}
		private void Eq4_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			this.InvertValue(Eq4.Value,4);
		}

		private void Eq5_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			this.InvertValue(Eq5.Value,5);
		}

		private void Eq6_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			this.InvertValue(Eq6.Value,6);
		}

		private void Eq7_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			this.InvertValue(Eq7.Value,7);
		}

		private void Eq8_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			this.InvertValue(Eq8.Value,8);
		}

		private void Eq9_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			this.InvertValue(Eq9.Value,9);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.Eq2 = new MB.Controls.ColorSlider();
            this.Eq9 = new MB.Controls.ColorSlider();
            this.Eq8 = new MB.Controls.ColorSlider();
            this.Eq7 = new MB.Controls.ColorSlider();
            this.Eq6 = new MB.Controls.ColorSlider();
            this.Eq5 = new MB.Controls.ColorSlider();
            this.Eq4 = new MB.Controls.ColorSlider();
            this.Eq3 = new MB.Controls.ColorSlider();
            this.Eq1 = new MB.Controls.ColorSlider();
            this.Eq0 = new MB.Controls.ColorSlider();
            this.SuspendLayout();
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Location = new System.Drawing.Point(167, 74);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(25, 9);
            this.label7.TabIndex = 35;
            this.label7.Text = "-15dB";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(167, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(27, 9);
            this.label6.TabIndex = 34;
            this.label6.Text = "+15dB";
            //
            // label1
            //
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(3, 83);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(163, 11);
            this.label1.TabIndex = 53;
            this.label1.Text = "80  180  310   600   1k    3k     6k    10k   12k 15k";
            // 
            // Eq2
            //
            this.Eq2.BackColor = System.Drawing.Color.Transparent;
            this.Eq2.BarInnerColor = System.Drawing.Color.Black;
            this.Eq2.BarOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Eq2.BarPenColor = System.Drawing.Color.Transparent;
            this.Eq2.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.Eq2.DrawFocusRectangle = false;
            this.Eq2.ElapsedInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Eq2.ElapsedOuterColor = System.Drawing.Color.Black;
            this.Eq2.LargeChange = ((uint)(5u));
            this.Eq2.Location = new System.Drawing.Point(34, 0);
            this.Eq2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Eq2.Maximum = 150;
            this.Eq2.Minimum = -150;
            this.Eq2.Name = "Eq2";
            this.Eq2.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.Eq2.Size = new System.Drawing.Size(13, 83);
            this.Eq2.SmallChange = ((uint)(1u));
            this.Eq2.TabIndex = 52;
            this.Eq2.Text = "colorSlider1";
            this.Eq2.ThumbRoundRectSize = new System.Drawing.Size(4, 8);
            this.Eq2.Value = 0;
            this.Eq2.Scroll += new System.Windows.Forms.ScrollEventHandler(this.Eq2_Scroll);
            // 
            // Eq9
            //
            this.Eq9.BackColor = System.Drawing.Color.Transparent;
            this.Eq9.BarInnerColor = System.Drawing.Color.Black;
            this.Eq9.BarOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Eq9.BarPenColor = System.Drawing.Color.Transparent;
            this.Eq9.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.Eq9.DrawFocusRectangle = false;
            this.Eq9.ElapsedInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Eq9.ElapsedOuterColor = System.Drawing.Color.Black;
            this.Eq9.LargeChange = ((uint)(5u));
            this.Eq9.Location = new System.Drawing.Point(153, 0);
            this.Eq9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Eq9.Maximum = 150;
            this.Eq9.Minimum = -150;
            this.Eq9.Name = "Eq9";
            this.Eq9.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.Eq9.Size = new System.Drawing.Size(13, 83);
            this.Eq9.SmallChange = ((uint)(1u));
            this.Eq9.TabIndex = 51;
            this.Eq9.Text = "colorSlider1";
            this.Eq9.ThumbRoundRectSize = new System.Drawing.Size(4, 8);
            this.Eq9.Value = 0;
            this.Eq9.Scroll += new System.Windows.Forms.ScrollEventHandler(this.Eq9_Scroll);
            // 
            // Eq8
            //
            this.Eq8.BackColor = System.Drawing.Color.Transparent;
            this.Eq8.BarInnerColor = System.Drawing.Color.Black;
            this.Eq8.BarOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Eq8.BarPenColor = System.Drawing.Color.Transparent;
            this.Eq8.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.Eq8.DrawFocusRectangle = false;
            this.Eq8.ElapsedInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Eq8.ElapsedOuterColor = System.Drawing.Color.Black;
            this.Eq8.LargeChange = ((uint)(5u));
            this.Eq8.Location = new System.Drawing.Point(136, 0);
            this.Eq8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Eq8.Maximum = 150;
            this.Eq8.Minimum = -150;
            this.Eq8.Name = "Eq8";
            this.Eq8.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.Eq8.Size = new System.Drawing.Size(13, 83);
            this.Eq8.SmallChange = ((uint)(1u));
            this.Eq8.TabIndex = 50;
            this.Eq8.Text = "colorSlider1";
            this.Eq8.ThumbRoundRectSize = new System.Drawing.Size(4, 8);
            this.Eq8.Value = 0;
            this.Eq8.Scroll += new System.Windows.Forms.ScrollEventHandler(this.Eq8_Scroll);
            // 
            // Eq7
            //
            this.Eq7.BackColor = System.Drawing.Color.Transparent;
            this.Eq7.BarInnerColor = System.Drawing.Color.Black;
            this.Eq7.BarOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Eq7.BarPenColor = System.Drawing.Color.Transparent;
            this.Eq7.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.Eq7.DrawFocusRectangle = false;
            this.Eq7.ElapsedInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Eq7.ElapsedOuterColor = System.Drawing.Color.Black;
            this.Eq7.LargeChange = ((uint)(5u));
            this.Eq7.Location = new System.Drawing.Point(119, 0);
            this.Eq7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Eq7.Maximum = 150;
            this.Eq7.Minimum = -150;
            this.Eq7.Name = "Eq7";
            this.Eq7.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.Eq7.Size = new System.Drawing.Size(13, 83);
            this.Eq7.SmallChange = ((uint)(1u));
            this.Eq7.TabIndex = 49;
            this.Eq7.Text = "colorSlider1";
            this.Eq7.ThumbRoundRectSize = new System.Drawing.Size(4, 8);
            this.Eq7.Value = 0;
            this.Eq7.Scroll += new System.Windows.Forms.ScrollEventHandler(this.Eq7_Scroll);
            // 
            // Eq6
            //
            this.Eq6.BackColor = System.Drawing.Color.Transparent;
            this.Eq6.BarInnerColor = System.Drawing.Color.Black;
            this.Eq6.BarOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Eq6.BarPenColor = System.Drawing.Color.Transparent;
            this.Eq6.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.Eq6.DrawFocusRectangle = false;
            this.Eq6.ElapsedInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Eq6.ElapsedOuterColor = System.Drawing.Color.Black;
            this.Eq6.LargeChange = ((uint)(5u));
            this.Eq6.Location = new System.Drawing.Point(102, 0);
            this.Eq6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Eq6.Maximum = 150;
            this.Eq6.Minimum = -150;
            this.Eq6.Name = "Eq6";
            this.Eq6.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.Eq6.Size = new System.Drawing.Size(13, 83);
            this.Eq6.SmallChange = ((uint)(1u));
            this.Eq6.TabIndex = 48;
            this.Eq6.Text = "colorSlider1";
            this.Eq6.ThumbRoundRectSize = new System.Drawing.Size(4, 8);
            this.Eq6.Value = 0;
            this.Eq6.Scroll += new System.Windows.Forms.ScrollEventHandler(this.Eq6_Scroll);
            // 
            // Eq5
            //
            this.Eq5.BackColor = System.Drawing.Color.Transparent;
            this.Eq5.BarInnerColor = System.Drawing.Color.Black;
            this.Eq5.BarOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Eq5.BarPenColor = System.Drawing.Color.Transparent;
            this.Eq5.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.Eq5.DrawFocusRectangle = false;
            this.Eq5.ElapsedInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Eq5.ElapsedOuterColor = System.Drawing.Color.Black;
            this.Eq5.LargeChange = ((uint)(5u));
            this.Eq5.Location = new System.Drawing.Point(85, 0);
            this.Eq5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Eq5.Maximum = 150;
            this.Eq5.Minimum = -150;
            this.Eq5.Name = "Eq5";
            this.Eq5.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.Eq5.Size = new System.Drawing.Size(13, 83);
            this.Eq5.SmallChange = ((uint)(1u));
            this.Eq5.TabIndex = 47;
            this.Eq5.Text = "colorSlider1";
            this.Eq5.ThumbRoundRectSize = new System.Drawing.Size(4, 8);
            this.Eq5.Value = 0;
            this.Eq5.Scroll += new System.Windows.Forms.ScrollEventHandler(this.Eq5_Scroll);
            // 
            // Eq4
            //
            this.Eq4.BackColor = System.Drawing.Color.Transparent;
            this.Eq4.BarInnerColor = System.Drawing.Color.Black;
            this.Eq4.BarOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Eq4.BarPenColor = System.Drawing.Color.Transparent;
            this.Eq4.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.Eq4.DrawFocusRectangle = false;
            this.Eq4.ElapsedInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Eq4.ElapsedOuterColor = System.Drawing.Color.Black;
            this.Eq4.LargeChange = ((uint)(5u));
            this.Eq4.Location = new System.Drawing.Point(68, 0);
            this.Eq4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Eq4.Maximum = 150;
            this.Eq4.Minimum = -150;
            this.Eq4.Name = "Eq4";
            this.Eq4.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.Eq4.Size = new System.Drawing.Size(13, 83);
            this.Eq4.SmallChange = ((uint)(1u));
            this.Eq4.TabIndex = 46;
            this.Eq4.Text = "colorSlider1";
            this.Eq4.ThumbRoundRectSize = new System.Drawing.Size(4, 8);
            this.Eq4.Value = 0;
            this.Eq4.Scroll += new System.Windows.Forms.ScrollEventHandler(this.Eq4_Scroll);
            // 
            // Eq3
            //
            this.Eq3.BackColor = System.Drawing.Color.Transparent;
            this.Eq3.BarInnerColor = System.Drawing.Color.Black;
            this.Eq3.BarOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Eq3.BarPenColor = System.Drawing.Color.Transparent;
            this.Eq3.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.Eq3.DrawFocusRectangle = false;
            this.Eq3.ElapsedInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Eq3.ElapsedOuterColor = System.Drawing.Color.Black;
            this.Eq3.LargeChange = ((uint)(5u));
            this.Eq3.Location = new System.Drawing.Point(51, 0);
            this.Eq3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Eq3.Maximum = 150;
            this.Eq3.Minimum = -150;
            this.Eq3.Name = "Eq3";
            this.Eq3.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.Eq3.Size = new System.Drawing.Size(13, 83);
            this.Eq3.SmallChange = ((uint)(1u));
            this.Eq3.TabIndex = 45;
            this.Eq3.Text = "colorSlider1";
            this.Eq3.ThumbRoundRectSize = new System.Drawing.Size(4, 8);
            this.Eq3.Value = 0;
            this.Eq3.Scroll += new System.Windows.Forms.ScrollEventHandler(this.Eq3_Scroll);
            // 
            // Eq1
            //
            this.Eq1.BackColor = System.Drawing.Color.Transparent;
            this.Eq1.BarInnerColor = System.Drawing.Color.Black;
            this.Eq1.BarOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Eq1.BarPenColor = System.Drawing.Color.Transparent;
            this.Eq1.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.Eq1.DrawFocusRectangle = false;
            this.Eq1.ElapsedInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Eq1.ElapsedOuterColor = System.Drawing.Color.Black;
            this.Eq1.LargeChange = ((uint)(5u));
            this.Eq1.Location = new System.Drawing.Point(17, 0);
            this.Eq1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Eq1.Maximum = 150;
            this.Eq1.Minimum = -150;
            this.Eq1.Name = "Eq1";
            this.Eq1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.Eq1.Size = new System.Drawing.Size(13, 83);
            this.Eq1.SmallChange = ((uint)(1u));
            this.Eq1.TabIndex = 44;
            this.Eq1.Text = "colorSlider1";
            this.Eq1.ThumbRoundRectSize = new System.Drawing.Size(4, 8);
            this.Eq1.Value = 0;
            this.Eq1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.Eq1_Scroll);
            // 
            // Eq0
            //
            this.Eq0.BackColor = System.Drawing.Color.Transparent;
            this.Eq0.BarInnerColor = System.Drawing.Color.Black;
            this.Eq0.BarOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Eq0.BarPenColor = System.Drawing.Color.Transparent;
            this.Eq0.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.Eq0.DrawFocusRectangle = false;
            this.Eq0.ElapsedInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Eq0.ElapsedOuterColor = System.Drawing.Color.Black;
            this.Eq0.LargeChange = ((uint)(5u));
            this.Eq0.Location = new System.Drawing.Point(0, 0);
            this.Eq0.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Eq0.Maximum = 150;
            this.Eq0.Minimum = -150;
            this.Eq0.Name = "Eq0";
            this.Eq0.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.Eq0.Size = new System.Drawing.Size(13, 83);
            this.Eq0.SmallChange = ((uint)(1u));
            this.Eq0.TabIndex = 43;
            this.Eq0.Text = "colorSlider1";
            this.Eq0.ThumbRoundRectSize = new System.Drawing.Size(4, 8);
            this.Eq0.Value = 0;
            this.Eq0.Scroll += new System.Windows.Forms.ScrollEventHandler(this.Eq0_Scroll);
            // 
            // EqualizerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Eq2);
            this.Controls.Add(this.Eq9);
            this.Controls.Add(this.Eq8);
            this.Controls.Add(this.Eq7);
            this.Controls.Add(this.Eq6);
            this.Controls.Add(this.Eq5);
            this.Controls.Add(this.Eq4);
            this.Controls.Add(this.Eq3);
            this.Controls.Add(this.Eq1);
            this.Controls.Add(this.Eq0);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Name = "EqualizerControl";
            this.Size = new System.Drawing.Size(202, 97);
            this.VisibleChanged += new System.EventHandler(this.EqualizerControl_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
		#endregion
	}
}
