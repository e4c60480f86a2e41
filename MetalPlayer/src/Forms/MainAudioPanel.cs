/*
 * A WinForms user control that makes up the player's audio panel: transport buttons, volume and
 * seek sliders, time, bitrate and frequency labels, a status icon, a visualisation, and two image
 * panels that toggle the playlist and media library. On Load it reads the saved volume, then
 * places each control from the theme configuration, with per-control defaults, and loads theme
 * images from AppPath/Themes/ThemeName. The public Update*, ScrollSongTitle and StatusChanged
 * methods are called from outside this class and read shared state from MediaInfo. The scrolling
 * flag links the seek slider's mouse handlers to UpdateTrackBar. Failures are reported through
 * Common.ErrorDialog instead of being rethrown.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Un4seen.Bass.AddOn.Tags;
using Un4seen.Bass;
using MB.Controls;
using MetalFwk;

namespace MetalPlayer.Forms {
	public class MainAudioPanel : System.Windows.Forms.UserControl {
		
		//
		// VARIABLES
		//
		
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// Holds the most recently constructed instance, because the constructor assigns it. Other
		/// code reaches the panel through StaticVar, and UpdateRadioInfo writes its title text
		/// through it.
		/// </summary>
		private static MainAudioPanel staticVar;
		
		/// <summary>
		/// Created in Load and used only there, to read the stored volume.
		/// </summary>
		private Common.Settings mainSettings;
		
		private Gui.FormConfiguration formConfig;
		/// <summary>
		/// CmdMediaLib and CmdPlaylist are plain panels that act as image buttons. Their mouse
		/// handlers swap background images for the normal, hover and pressed looks, and the toggle
		/// action happens on mouse up.
		/// </summary>
		private System.Windows.Forms.Panel CmdMediaLib;
		private System.Windows.Forms.Panel CmdPlaylist;
		/// <summary>
		/// Starts at the stored volume, and on each scroll its value is passed to
		/// MetalControl.SetVolume.
		/// </summary>
		internal MB.Controls.ColorSlider Volume;
		private System.Windows.Forms.Panel RightPanel;
		private Controls.Buttons.PauseButton PauseButton1;
		private Controls.Buttons.StopButton StopButton1;
		private Controls.Buttons.BackButton BackButton1;
		private Controls.Buttons.NextButton NextButton1;
		private Controls.Buttons.PlayButton PlayButton1;
		/// <summary>
		/// Shows the playback position taken from MediaInfo.ElapsedTime, and on mouse release seeks
		/// to the value the user dragged to.
		/// </summary>
		internal MB.Controls.ColorSlider TrackBar;
		private System.Windows.Forms.OpenFileDialog openFile;
		
		/// <summary>
		/// True from a mouse press on TrackBar until its release, so that timed position updates do
		/// not move the thumb out from under the user's drag.
		/// </summary>
		private bool scrolling;

		/// <summary>
		/// The title text that ScrollSongTitle rotates one character per call. UpdateRadioInfo pads
		/// it with seven spaces so the end and the start of the title are separated while it loops.
		/// </summary>
		private string tempFileName;

		private Gui.Fonts customFont;

		internal System.Windows.Forms.Label txtFileName;
		internal System.Windows.Forms.Label txtKbps;
		internal System.Windows.Forms.PictureBox StatusIcon;
		internal Visualisation.VisualisationControl Vis;
		internal System.Windows.Forms.Label txtTotal;
		internal System.Windows.Forms.Label txtElapsed;
		internal System.Windows.Forms.Label txtFrequency;
		
		#region Windows Form Designer generated code
		
		/// <summary>
		/// The container's components are disposed only on an explicit Dispose (disposing true),
		/// not from a finalizer.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if ( disposing ) {
				if ( ( components != null ) ) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		/// <summary>
		/// Designer layout. Load later overrides most positions, sizes and colours with the theme
		/// configuration, and Resize overrides some of them again.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainAudioPanel));
			this.CmdMediaLib = new System.Windows.Forms.Panel();
			this.CmdPlaylist = new System.Windows.Forms.Panel();
			this.Volume = new MB.Controls.ColorSlider();
			this.txtFileName = new System.Windows.Forms.Label();
			this.txtKbps = new System.Windows.Forms.Label();
			this.StatusIcon = new System.Windows.Forms.PictureBox();
			this.Vis = new Visualisation.VisualisationControl();
			this.txtTotal = new System.Windows.Forms.Label();
			this.txtElapsed = new System.Windows.Forms.Label();
			this.RightPanel = new System.Windows.Forms.Panel();
			this.PauseButton1 = new MetalPlayer.Forms.Controls.Buttons.PauseButton();
			this.StopButton1 = new MetalPlayer.Forms.Controls.Buttons.StopButton();
			this.BackButton1 = new MetalPlayer.Forms.Controls.Buttons.BackButton();
			this.NextButton1 = new MetalPlayer.Forms.Controls.Buttons.NextButton();
			this.PlayButton1 = new MetalPlayer.Forms.Controls.Buttons.PlayButton();
			this.TrackBar = new MB.Controls.ColorSlider();
			this.openFile = new System.Windows.Forms.OpenFileDialog();
			this.txtFrequency = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.StatusIcon)).BeginInit();
			this.RightPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// CmdMediaLib
			// 
			this.CmdMediaLib.BackColor = System.Drawing.Color.Black;
			this.CmdMediaLib.Location = new System.Drawing.Point(265, 91);
			this.CmdMediaLib.Name = "CmdMediaLib";
			this.CmdMediaLib.Size = new System.Drawing.Size(65, 20);
			this.CmdMediaLib.TabIndex = 60;
			this.CmdMediaLib.MouseLeave += new System.EventHandler(this.CmdMediaLib_MouseLeave);
			this.CmdMediaLib.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CmdMediaLib_MouseDown);
			this.CmdMediaLib.MouseEnter += new System.EventHandler(this.CmdMediaLib_MouseEnter);
			this.CmdMediaLib.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CmdMediaLib_MouseUp);
			// 
			// CmdPlaylist
			// 
			this.CmdPlaylist.BackColor = System.Drawing.Color.Black;
			this.CmdPlaylist.Location = new System.Drawing.Point(265, 75);
			this.CmdPlaylist.Margin = new System.Windows.Forms.Padding(0);
			this.CmdPlaylist.Name = "CmdPlaylist";
			this.CmdPlaylist.Size = new System.Drawing.Size(65, 20);
			this.CmdPlaylist.TabIndex = 59;
			this.CmdPlaylist.MouseLeave += new System.EventHandler(this.CmdPlaylist_MouseLeave);
			this.CmdPlaylist.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CmdPlaylist_MouseDown);
			this.CmdPlaylist.MouseEnter += new System.EventHandler(this.CmdPlaylist_MouseEnter);
			this.CmdPlaylist.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CmdPlaylist_MouseUp);
			// 
			// Volume
			// 
			this.Volume.BackColor = System.Drawing.Color.Transparent;
			this.Volume.BarInnerColor = System.Drawing.Color.Black;
			this.Volume.BarOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.Volume.BarPenColor = System.Drawing.Color.Transparent;
			this.Volume.BorderRoundRectSize = new System.Drawing.Size(8, 8);
			this.Volume.DrawFocusRectangle = false;
			this.Volume.ElapsedInnerColor = System.Drawing.Color.Red;
			this.Volume.ElapsedOuterColor = System.Drawing.Color.Black;
			this.Volume.LargeChange = ((uint)(5));
			this.Volume.Location = new System.Drawing.Point(95, 90);
			this.Volume.Name = "Volume";
			this.Volume.Size = new System.Drawing.Size(91, 18);
			this.Volume.SmallChange = ((uint)(1));
			this.Volume.TabIndex = 51;
			this.Volume.Text = "colorSlider1";
			this.Volume.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
			this.Volume.Scroll += new System.Windows.Forms.ScrollEventHandler(this.Volume_Scroll);
			// 
			// txtFileName
			// 
			this.txtFileName.AutoEllipsis = true;
			this.txtFileName.BackColor = System.Drawing.Color.Transparent;
			this.txtFileName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtFileName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.txtFileName.Location = new System.Drawing.Point(4, 67);
			this.txtFileName.Name = "txtFileName";
			this.txtFileName.Size = new System.Drawing.Size(255, 17);
			this.txtFileName.TabIndex = 20;
			this.txtFileName.Text = "Metal Player";
			// 
			// txtKbps
			// 
			this.txtKbps.BackColor = System.Drawing.Color.Transparent;
			this.txtKbps.Font = new System.Drawing.Font("Arial", 8.25F);
			this.txtKbps.ForeColor = System.Drawing.Color.White;
			this.txtKbps.Location = new System.Drawing.Point(5, 91);
			this.txtKbps.Name = "txtKbps";
			this.txtKbps.Size = new System.Drawing.Size(66, 14);
			this.txtKbps.TabIndex = 19;
			this.txtKbps.Text = "0 kbps";
			// 
			// StatusIcon
			// 
			this.StatusIcon.Location = new System.Drawing.Point(7, 48);
			this.StatusIcon.Name = "StatusIcon";
			this.StatusIcon.Size = new System.Drawing.Size(13, 12);
			this.StatusIcon.TabIndex = 17;
			this.StatusIcon.TabStop = false;
			// 
			// Vis
			// 
			this.Vis.BackColor = System.Drawing.Color.Transparent;
			this.Vis.Enabled = false;
			this.Vis.ForeColor = System.Drawing.Color.Red;
			this.Vis.Location = new System.Drawing.Point(55, 3);
			this.Vis.Margin = new System.Windows.Forms.Padding(0);
			this.Vis.Name = "Vis";
			this.Vis.Size = new System.Drawing.Size(168, 64);
			this.Vis.TabIndex = 16;
			this.Vis.DoubleClick += new System.EventHandler(this.Vis_DoubleClick);
			// 
			// txtTotal
			// 
			this.txtTotal.AutoSize = true;
			this.txtTotal.BackColor = System.Drawing.Color.Transparent;
			this.txtTotal.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtTotal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.txtTotal.Location = new System.Drawing.Point(4, 31);
			this.txtTotal.Name = "txtTotal";
			this.txtTotal.Size = new System.Drawing.Size(28, 14);
			this.txtTotal.TabIndex = 15;
			this.txtTotal.Text = "0:00";
			// 
			// txtElapsed
			// 
			this.txtElapsed.AutoSize = true;
			this.txtElapsed.BackColor = System.Drawing.Color.Transparent;
			this.txtElapsed.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtElapsed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.txtElapsed.Location = new System.Drawing.Point(4, 8);
			this.txtElapsed.Name = "txtElapsed";
			this.txtElapsed.Size = new System.Drawing.Size(33, 16);
			this.txtElapsed.TabIndex = 14;
			this.txtElapsed.Text = "0:00";
			// 
			// RightPanel
			// 
			this.RightPanel.BackColor = System.Drawing.Color.Black;
			this.RightPanel.Controls.Add(this.PauseButton1);
			this.RightPanel.Controls.Add(this.StopButton1);
			this.RightPanel.Controls.Add(this.BackButton1);
			this.RightPanel.Controls.Add(this.NextButton1);
			this.RightPanel.Controls.Add(this.PlayButton1);
			this.RightPanel.Location = new System.Drawing.Point(265, 3);
			this.RightPanel.Name = "RightPanel";
			this.RightPanel.Size = new System.Drawing.Size(65, 69);
			this.RightPanel.TabIndex = 56;
			// 
			// PauseButton1
			// 
			this.PauseButton1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PauseButton1.BackgroundImage")));
			this.PauseButton1.Location = new System.Drawing.Point(3, 5);
			this.PauseButton1.Margin = new System.Windows.Forms.Padding(0);
			this.PauseButton1.Name = "PauseButton1";
			this.PauseButton1.Size = new System.Drawing.Size(60, 15);
			this.PauseButton1.TabIndex = 37;
			this.PauseButton1.Click += new System.EventHandler(this.PauseButton1_Click);
			// 
			// StopButton1
			// 
			this.StopButton1.BackColor = System.Drawing.Color.Transparent;
			this.StopButton1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("StopButton1.BackgroundImage")));
			this.StopButton1.Location = new System.Drawing.Point(3, 49);
			this.StopButton1.Margin = new System.Windows.Forms.Padding(0);
			this.StopButton1.Name = "StopButton1";
			this.StopButton1.Size = new System.Drawing.Size(60, 15);
			this.StopButton1.TabIndex = 36;
			this.StopButton1.Click += new System.EventHandler(this.StopButton1_Click);
			// 
			// BackButton1
			// 
			this.BackButton1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BackButton1.BackgroundImage")));
			this.BackButton1.Location = new System.Drawing.Point(3, 20);
			this.BackButton1.Margin = new System.Windows.Forms.Padding(0);
			this.BackButton1.Name = "BackButton1";
			this.BackButton1.Size = new System.Drawing.Size(15, 29);
			this.BackButton1.TabIndex = 35;
			this.BackButton1.Click += new System.EventHandler(this.BackButton1_Click);
			// 
			// NextButton1
			// 
			this.NextButton1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("NextButton1.BackgroundImage")));
			this.NextButton1.Location = new System.Drawing.Point(47, 20);
			this.NextButton1.Margin = new System.Windows.Forms.Padding(0);
			this.NextButton1.Name = "NextButton1";
			this.NextButton1.Size = new System.Drawing.Size(16, 29);
			this.NextButton1.TabIndex = 34;
			this.NextButton1.Click += new System.EventHandler(this.NextButton1_Click);
			// 
			// PlayButton1
			// 
			this.PlayButton1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.PlayButton1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PlayButton1.BackgroundImage")));
			this.PlayButton1.Location = new System.Drawing.Point(19, 20);
			this.PlayButton1.Margin = new System.Windows.Forms.Padding(0);
			this.PlayButton1.Name = "PlayButton1";
			this.PlayButton1.Size = new System.Drawing.Size(28, 29);
			this.PlayButton1.TabIndex = 33;
			this.PlayButton1.Click += new System.EventHandler(this.PlayButton1_Click);
			// 
			// TrackBar
			// 
			this.TrackBar.BackColor = System.Drawing.Color.Transparent;
			this.TrackBar.BarInnerColor = System.Drawing.Color.Black;
			this.TrackBar.BarOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.TrackBar.BarPenColor = System.Drawing.Color.Transparent;
			this.TrackBar.BorderRoundRectSize = new System.Drawing.Size(8, 8);
			this.TrackBar.DrawFocusRectangle = false;
			this.TrackBar.ElapsedInnerColor = System.Drawing.Color.Red;
			this.TrackBar.ElapsedOuterColor = System.Drawing.Color.Black;
			this.TrackBar.LargeChange = ((uint)(5));
			this.TrackBar.Location = new System.Drawing.Point(6, 110);
			this.TrackBar.Name = "TrackBar";
			this.TrackBar.Size = new System.Drawing.Size(321, 18);
			this.TrackBar.SmallChange = ((uint)(1));
			this.TrackBar.TabIndex = 50;
			this.TrackBar.Text = "colorSlider1";
			this.TrackBar.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
			this.TrackBar.Value = 0;
			this.TrackBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TrackBar_MouseDown);
			this.TrackBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TrackBar_MouseUp);
			// 
			// openFile
			// 
			this.openFile.FileName = "openFileDialog1";
			// 
			// txtFrequency
			// 
			this.txtFrequency.AutoSize = true;
			this.txtFrequency.BackColor = System.Drawing.Color.Transparent;
			this.txtFrequency.Font = new System.Drawing.Font("Arial", 8.25F);
			this.txtFrequency.ForeColor = System.Drawing.Color.White;
			this.txtFrequency.Location = new System.Drawing.Point(205, 92);
			this.txtFrequency.Name = "txtFrequency";
			this.txtFrequency.Size = new System.Drawing.Size(29, 14);
			this.txtFrequency.TabIndex = 61;
			this.txtFrequency.Text = "0 Hz";
			// 
			// MainAudioPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Black;
			this.Controls.Add(this.txtFrequency);
			this.Controls.Add(this.RightPanel);
			this.Controls.Add(this.Volume);
			this.Controls.Add(this.StatusIcon);
			this.Controls.Add(this.txtFileName);
			this.Controls.Add(this.txtKbps);
			this.Controls.Add(this.TrackBar);
			this.Controls.Add(this.CmdMediaLib);
			this.Controls.Add(this.Vis);
			this.Controls.Add(this.txtTotal);
			this.Controls.Add(this.CmdPlaylist);
			this.Controls.Add(this.txtElapsed);
			this.Name = "MainAudioPanel";
			this.Size = new System.Drawing.Size(335, 133);
			this.Load += new System.EventHandler(this.MainAudioPanel_Load);
			this.Resize += new System.EventHandler(this.MainAudioPanel_Resize);
			((System.ComponentModel.ISupportInitialize)(this.StatusIcon)).EndInit();
			this.RightPanel.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		
		//
		// CONSTRUCTORS
		//
		
		public MainAudioPanel() {
			// Assigned before InitializeComponent, so StaticVar points at this instance even while
			// its child controls are being created.
			staticVar = this;
			InitializeComponent();
		}
		
				
		//
		// VISUAL PROPERTIES
		//
		#region Visual Properties
		
		#region GetSetStaticVar
		public static MainAudioPanel StaticVar {
			// The setter lets outside code replace or clear the shared instance, and the title
			// writes in UpdateRadioInfo then go to that replacement.
			get { return staticVar; }
			set { staticVar = value; }
		}
		#endregion
		
		#region GetSetTempFileName
		public string TempFileName {
			get { return this.tempFileName; }
			set { tempFileName = value; }
		}
		#endregion
		
		#endregion
		
		//
		// EVENT METHODS
		//
		#region Event methods
		
		public void UpdateTrackBar() {
			// Skipped while the user drags the thumb. Otherwise the next update would snap it back
			// to the playing position before MouseUp seeks.
			if (this.scrolling != true) {
				try {
					// If the conversion or the assignment throws, the error dialog reports it and
					// the slider keeps its old value.
					this.TrackBar.Value = Convert.ToInt32(MediaInfo.ElapsedTime);
				}
				catch(Exception trackerror) {
					new Common.ErrorDialog("MainAudio error! Unable to update trackbar", "MainAudio.UpdateTrackbar", trackerror.ToString());
				}
			}
		}
		
		///<summary>
		///This function updates the labels which show the elapsed and the total time of the current song.
		///</summary>
		public void UpdateTime() {
			try {
				// MetalControl.UpdateTime runs before MediaInfo.ElapsedTime and TotalTime are read
				// and formatted through Utils.FixTimespan with the "MMSS" mode.
				MetalControl.UpdateTime();
				this.txtElapsed.Text = String.Format("{0:#0.00}", Utils.FixTimespan(MediaInfo.ElapsedTime, "MMSS"));
				this.txtTotal.Text = String.Format("{0:#0.00}", Utils.FixTimespan(MediaInfo.TotalTime, "MMSS")); 
			}
			catch(Exception timererror) {
				new Common.ErrorDialog("MainAudio error: Timer error", "MainAudio.UpdateTime", timererror.ToString());  
			}
		}
		
		public void UpdateRadioInfo() {
			try {			
				// A radio stream has no fixed length, so the total label shows "Radio" and the
				// elapsed label is held at a fixed value instead of counting.
				this.txtTotal.Text = "Radio";
				this.txtElapsed.Text = "00:00";
				//Get current channel information
				IDTags.GetChannelInfo(MediaInfo.MetalStream, MediaInfo.FilePath);
				//Update UI
				this.txtFileName.Text = IDTags.Artist + " - " + IDTags.Title;
				
				//Only do this if the artist/title changes
				if (Main.StaticVar.RadioControl.SongChanged) {
					// Runs only after RadioControl.SongChanged is set, and clears the flag
					// afterwards so the scroll text is rebuilt once per song. With both tags
					// present it becomes "Artist - Title" plus seven spaces. If either tag is
					// empty it falls back to MediaInfo.FileName plus seven spaces. The label above
					// is still set to "Artist - Title" on every call, even when a tag is empty.
					if (IDTags.Artist != string.Empty) {
						if (IDTags.Title != string.Empty) {
							MainAudioPanel.StaticVar.tempFileName = IDTags.Artist + " - " + IDTags.Title + "       ";
						} else {
							MainAudioPanel.StaticVar.tempFileName = MediaInfo.FileName + "       ";
						}
						
					} else {
						MainAudioPanel.StaticVar.tempFileName = MediaInfo.FileName + "       ";
					}
					//Set bool to false so this does not happen again
					Main.StaticVar.RadioControl.SongChanged = false;
				}
			}
			catch(Exception e) {
				new Common.ErrorDialog("MainAudio error! Unable to get radio info", "MainAudio.UpdateRadioInfo", e.ToString()); 
			}
		}

		/// <summary>
		/// Rotates the title left by one character on each call, moving the first character to the
		/// end. For example, "Iron Maiden - The Trooper" with seven spaces is 32 characters, so the
		/// next call shows "ron Maiden - The Trooper       I". Text of 25 characters or fewer, such
		/// as "Artist - Title" plus padding (21), stays still, and nothing happens while
		/// MediaInfo.FileName is null.
		/// </summary>
		public void ScrollSongTitle() {
			try {
				//Scroll the text
				if (MediaInfo.FileName != null && this.tempFileName != null && this.tempFileName.Length > 25) {
					this.tempFileName = this.tempFileName.Substring(1, this.tempFileName.Length-1) + this.tempFileName.Substring(0, 1); 
					this.txtFileName.Text = this.tempFileName; 
				}
			} catch(Exception e) {
				new Common.ErrorDialog("MainAudio: Scrolling text error", "MainAudio.ScrollText", e.ToString()); 
			}
		}

		/// <summary>
		/// Maps the pending MediaInfo.CommandAction ("play", "pause" or "stop") to a themed status
		/// icon, then clears the action so a repeated call does not reload the same image. Because
		/// it is cleared on the first match, the later checks then fail. Any other value leaves the
		/// icon as it is.
		/// </summary>
		public void StatusChanged() {
			try {
				// The icon replaced below is released.
				Image previous = this.StatusIcon.Image;
				//When playing
				if (MetalFwk.MediaInfo.CommandAction == "play") {
					this.StatusIcon.Image = Image.FromFile(Common.Utils.AppPath + "Themes/" + Gui.Interface.ThemeName + "/" + "playing-icon.png");
					MediaInfo.CommandAction = String.Empty;
				}
				
				//When paused
				if (MetalFwk.MediaInfo.CommandAction == "pause") {
					this.StatusIcon.Image = Image.FromFile(Common.Utils.AppPath + "Themes/" + Gui.Interface.ThemeName + "/" + "paused-icon.png");
					MediaInfo.CommandAction = String.Empty;
				}
				
				//When stopped
				if (MetalFwk.MediaInfo.CommandAction == "stop") {
					this.StatusIcon.Image = Image.FromFile(Common.Utils.AppPath + "Themes/" + Gui.Interface.ThemeName + "/" + "stopped-icon.png");
					MediaInfo.CommandAction = String.Empty;
				}
				// The old icon is disposed only after the new one has been assigned, and only if
				// it was actually replaced. This way the PictureBox never holds a disposed image.
				if (previous != null && previous != this.StatusIcon.Image) previous.Dispose();
				
			} catch(Exception e) {
				new Common.ErrorDialog("MainAudio: Status changed caused a exception", "MainAudio.StatusChanged", e.ToString()); 
			}
		}
  
		#endregion
		
		//
		// METHODS
		//
		#region Private Methods
		
		private void MainAudioPanel_Load(object sender, EventArgs e) {
			//Create new settings object for this form
			try {
				// Settings are read from the "Main" section. When no value has been stored, the
				// volume falls back to 50.
				this.mainSettings = new Common.Settings("Main");
				
				//Begin load settings
				this.Volume.Value = this.mainSettings.GetSetting("Volume", 50);
				// The stored volume is written straight into MediaInfo.Volume here, not through
				// MetalControl.SetVolume as Volume_Scroll does.
				MediaInfo.Volume = this.Volume.Value;	
			}
			catch(Exception settingserror) {
				new Common.ErrorDialog("MainAudio error! Unable to load settings", "MainAudio.Load.Settings", settingserror.ToString());
			}
			
			try {
				// Load configuration
				this.formConfig = new Gui.FormConfiguration("theme-config");

				// Get settings
				this.RightPanel.Top = this.formConfig.GetSetting("Main/AudioStyle/Controls/RightPanel/", "Top", 0);
				// Each GetSetting call takes a path, a key and a fallback that is used when the
				// theme gives no value. Some fallbacks differ from the designer values; for
				// example, CmdPlaylist Top is 70 here and 75 in the designer.
				this.RightPanel.Left = this.formConfig.GetSetting("Main/AudioStyle/Controls/RightPanel/", "Left", 265);
				this.RightPanel.Width = this.formConfig.GetSetting("Main/AudioStyle/Controls/RightPanel/", "Width", 65);
				this.RightPanel.Height = this.formConfig.GetSetting("Main/AudioStyle/Controls/RightPanel/", "Height", 69);
				
				this.CmdPlaylist.Top = this.formConfig.GetSetting("Main/AudioStyle/Controls/PlaylistButton/", "Top", 70);
				this.CmdPlaylist.Left = this.formConfig.GetSetting("Main/AudioStyle/Controls/PlaylistButton/", "Left", 265);
				this.CmdPlaylist.Width = this.formConfig.GetSetting("Main/AudioStyle/Controls/PlaylistButton/", "Width", 60);
				this.CmdPlaylist.Height = this.formConfig.GetSetting("Main/AudioStyle/Controls/PlaylistButton/", "Height", 21);
				
				this.CmdMediaLib.Top = this.formConfig.GetSetting("Main/AudioStyle/Controls/MediaLibButton/", "Top", 91);
				this.CmdMediaLib.Left = this.formConfig.GetSetting("Main/AudioStyle/Controls/MediaLibButton/", "Left", 265);
				this.CmdMediaLib.Width = this.formConfig.GetSetting("Main/AudioStyle/Controls/MediaLibButton/", "Width", 60);
				this.CmdMediaLib.Height = this.formConfig.GetSetting("Main/AudioStyle/Controls/MediaLibButton/", "Height", 21);
				
				this.Vis.Top = this.formConfig.GetSetting("Main/AudioStyle/Controls/Visualisations/", "Top", 3);
				this.Vis.Left = this.formConfig.GetSetting("Main/AudioStyle/Controls/Visualisations/", "Left", 59);
				this.Vis.Width = this.formConfig.GetSetting("Main/AudioStyle/Controls/Visualisations/", "Width", 161);
				this.Vis.Height = this.formConfig.GetSetting("Main/AudioStyle/Controls/Visualisations/", "Height", 64);
				
				this.txtElapsed.Top = this.formConfig.GetSetting("Main/AudioStyle/Controls/LblElapsed/", "Top", 8);
				this.txtElapsed.Left = this.formConfig.GetSetting("Main/AudioStyle/Controls/LblElapsed/", "Left", 3);
				this.txtElapsed.Width = this.formConfig.GetSetting("Main/AudioStyle/Controls/LblElapsed/", "Width", 33);
				this.txtElapsed.Height = this.formConfig.GetSetting("Main/AudioStyle/Controls/LblElapsed/", "Height", 16);
				// Colours are looked up by name through Color.FromName, which returns a colour
				// with all ARGB components zero for a name it does not know.
				this.txtElapsed.ForeColor = System.Drawing.Color.FromName(this.formConfig.GetSetting("Main/AudioStyle/Controls/LblElapsed/", "Color", "White"));
				
				this.txtTotal.Top = this.formConfig.GetSetting("Main/AudioStyle/Controls/LblTotal/", "Top", 31);
				this.txtTotal.Left = this.formConfig.GetSetting("Main/AudioStyle/Controls/LblTotal/", "Left", 3);
				this.txtTotal.Width = this.formConfig.GetSetting("Main/AudioStyle/Controls/LblTotal/", "Width", 28);
				this.txtTotal.Height = this.formConfig.GetSetting("Main/AudioStyle/Controls/LblTotal/", "Height", 14);
				this.txtTotal.ForeColor = System.Drawing.Color.FromName(this.formConfig.GetSetting("Main/AudioStyle/Controls/LblTotal/", "Color", "White"));
				
				this.StatusIcon.Top = this.formConfig.GetSetting("Main/AudioStyle/Controls/Status/", "Top", 48);
				this.StatusIcon.Left = this.formConfig.GetSetting("Main/AudioStyle/Controls/Status/", "Left", 7);
				this.StatusIcon.Width = this.formConfig.GetSetting("Main/AudioStyle/Controls/Status/", "Width", 13);
				this.StatusIcon.Height = this.formConfig.GetSetting("Main/AudioStyle/Controls/Status/", "Height", 12);
				
				this.txtFileName.Top = this.formConfig.GetSetting("Main/AudioStyle/Controls/LblTitle/", "Top", 67);
				this.txtFileName.Left = this.formConfig.GetSetting("Main/AudioStyle/Controls/LblTitle/", "Left", 3);
				this.txtFileName.Width = this.formConfig.GetSetting("Main/AudioStyle/Controls/LblTitle/", "Width", 255);
				this.txtFileName.Height = this.formConfig.GetSetting("Main/AudioStyle/Controls/LblTitle/", "Height", 17);
				this.txtFileName.ForeColor = System.Drawing.Color.FromName(this.formConfig.GetSetting("Main/AudioStyle/Controls/LblTitle/", "Color", "White"));
				
				this.txtKbps.Top = this.formConfig.GetSetting("Main/AudioStyle/Controls/LblKbps/", "Top", 91);
				this.txtKbps.Left = this.formConfig.GetSetting("Main/AudioStyle/Controls/LblKbps/", "Left", 3);
				this.txtKbps.Width = this.formConfig.GetSetting("Main/AudioStyle/Controls/LblKbps/", "Width", 66);
				this.txtKbps.Height = this.formConfig.GetSetting("Main/AudioStyle/Controls/LblKbps/", "Height", 14);
				this.txtKbps.ForeColor = System.Drawing.Color.FromName(this.formConfig.GetSetting("Main/AudioStyle/Controls/LblKbps/", "Color", "White"));
				
				this.txtFrequency.Top = this.formConfig.GetSetting("Main/AudioStyle/Controls/LblFrequency/", "Top", 91);
				this.txtFrequency.Left = this.formConfig.GetSetting("Main/AudioStyle/Controls/LblFrequency/", "Left", 220);
				this.txtFrequency.Width = this.formConfig.GetSetting("Main/AudioStyle/Controls/LblFrequency/", "Width", 70);
				this.txtFrequency.Height = this.formConfig.GetSetting("Main/AudioStyle/Controls/LblFrequency/", "Height", 14);
				this.txtFrequency.ForeColor = System.Drawing.Color.FromName(this.formConfig.GetSetting("Main/AudioStyle/Controls/LblFrequency/", "Color", "White"));
				
				this.Volume.Top = this.formConfig.GetSetting("Main/AudioStyle/Controls/Volume/", "Top", 90);
				this.Volume.Left = this.formConfig.GetSetting("Main/AudioStyle/Controls/Volume/", "Left", 95);
				this.Volume.Width = this.formConfig.GetSetting("Main/AudioStyle/Controls/Volume/", "Width", 91);
				this.Volume.Height = this.formConfig.GetSetting("Main/AudioStyle/Controls/Volume/", "Height", 18);
				
				this.TrackBar.Top = this.formConfig.GetSetting("Main/AudioStyle/Controls/TrackBar/", "Top", 110);
				this.TrackBar.Left = this.formConfig.GetSetting("Main/AudioStyle/Controls/TrackBar/", "Left", 6);
				this.TrackBar.Width = this.formConfig.GetSetting("Main/AudioStyle/Controls/TrackBar/", "Width", 321);
				this.TrackBar.Height = this.formConfig.GetSetting("Main/AudioStyle/Controls/TrackBar/", "Height", 18);
				
				//End load settings
				
				try {
					//Set fonts
					this.customFont = new Gui.Fonts(); 
					// Font failures are swallowed, so the labels keep their designer fonts and the
					// layout values already read stay in place.
					customFont.SetFont(this.txtFileName, 14, FontStyle.Bold);
					customFont.SetFont(this.txtTotal, 10, FontStyle.Regular);
					customFont.SetFont(this.txtElapsed, 14, FontStyle.Bold);
					customFont.SetFont(this.txtKbps, 10, FontStyle.Regular);
				} catch {
					//nothing
				}
			}
			catch(Exception loaderror) {
				// An exception part way through stops the remaining layout reads. Controls handled
				// before the failure keep their theme values, and the rest keep their designer
				// values.
				new Common.ErrorDialog("MainAudio error! Unable to load configuration", "MainAudio.Load.Configuration", loaderror.ToString());
			}
			
			// Load images
			//Main window stuff
			this.BackgroundImage = Image.FromFile(Common.Utils.AppPath + "Themes/" + Gui.Interface.ThemeName + "/audio-panel.png");
			// These image loads sit outside any try, so a missing theme file makes Image.FromFile
			// throw out of Load itself.
			this.CmdPlaylist.BackgroundImage = Image.FromFile(Common.Utils.AppPath + "Themes/" + Gui.Interface.ThemeName + "/pl-button.png");
			this.CmdMediaLib.BackgroundImage = Image.FromFile(Common.Utils.AppPath + "Themes/" + Gui.Interface.ThemeName + "/ml-button.png");
			this.StatusIcon.Image = Image.FromFile(Common.Utils.AppPath + "Themes/" + Gui.Interface.ThemeName + "/" + "stopped-icon.png");
		}
		
		private void Volume_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e) {
			// Called on every scroll event, so the volume follows the thumb while it is being
			// dragged.
			MetalControl.SetVolume(this.Volume.Value);
		}
		
		private void CmdPlaylist_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
			// Each hover, press and leave handler follows the same swap: keep the old image, load
			// the new state's image, assign it, then dispose the old one.
			Image previous = this.CmdPlaylist.BackgroundImage;
			this.CmdPlaylist.BackgroundImage = Image.FromFile(Common.Utils.AppPath + "Themes/" + Gui.Interface.ThemeName + "/" + "pl-button-pressed.png");
			if (previous != null) previous.Dispose();
		}
		
		private void CmdPlaylist_MouseEnter(object sender, System.EventArgs e) {
			Image previous = this.CmdPlaylist.BackgroundImage;
			this.CmdPlaylist.BackgroundImage = Image.FromFile(Common.Utils.AppPath + "Themes/" + Gui.Interface.ThemeName + "/" + "pl-button-hover.png");
			if (previous != null) previous.Dispose();
		}
		
		private void CmdPlaylist_MouseLeave(object sender, System.EventArgs e) {
			Image previous = this.CmdPlaylist.BackgroundImage;
			this.CmdPlaylist.BackgroundImage = Image.FromFile(Common.Utils.AppPath + "Themes/" + Gui.Interface.ThemeName + "/" + "pl-button.png");
			if (previous != null) previous.Dispose();
		}
		
		private void CmdPlaylist_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
			Image previous = this.CmdPlaylist.BackgroundImage;
			this.CmdPlaylist.BackgroundImage = Image.FromFile(Common.Utils.AppPath + "Themes/" + Gui.Interface.ThemeName + "/" + "pl-button-hover.png");
			if (previous != null) previous.Dispose();
			// The hover image is restored first, then Main toggles the playlist.
			Main.StaticVar.TogglePlaylist();
		}
		
		private void CmdMediaLib_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
			Image previous = this.CmdMediaLib.BackgroundImage;
			this.CmdMediaLib.BackgroundImage = Image.FromFile(Common.Utils.AppPath + "Themes/" + Gui.Interface.ThemeName + "/" + "ml-button-pressed.png");
			if (previous != null) previous.Dispose();
		}
		
		private void CmdMediaLib_MouseEnter(object sender, System.EventArgs e) {
			Image previous = this.CmdMediaLib.BackgroundImage;
			this.CmdMediaLib.BackgroundImage = Image.FromFile(Common.Utils.AppPath + "Themes/" + Gui.Interface.ThemeName + "/" + "ml-button-hover.png");
			if (previous != null) previous.Dispose();
		}
		
		private void CmdMediaLib_MouseLeave(object sender, System.EventArgs e) {
			Image previous = this.CmdMediaLib.BackgroundImage;
			this.CmdMediaLib.BackgroundImage = Image.FromFile(Common.Utils.AppPath + "Themes/" + Gui.Interface.ThemeName + "/" + "ml-button.png");
			if (previous != null) previous.Dispose();
		}
		
		private void CmdMediaLib_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
			Image previous = this.CmdMediaLib.BackgroundImage;
			this.CmdMediaLib.BackgroundImage = Image.FromFile(Common.Utils.AppPath + "Themes/" + Gui.Interface.ThemeName + "/" + "ml-button-hover.png");
			if (previous != null) previous.Dispose();
			// The hover image is restored first, then Main toggles the media library.
			Main.StaticVar.ToggleMediaLibrary();
		}
		
		private void TrackBar_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
			// Pauses UpdateTrackBar until the matching MouseUp.
			this.scrolling = true;
		}
		
		private void TrackBar_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
			// Seeks to the released position first, then clears the flag so position updates
			// resume from the new place.
			MetalControl.Seek(this.TrackBar.Value);
			this.scrolling = false;
		}
		
		private void PauseButton1_Click(object sender, System.EventArgs e) {
			MetalControl.Pause();
		}
		
		private void BackButton1_Click(object sender, System.EventArgs e) {
			// Does nothing when no playlist instance exists.
			if (Playlist.StaticVar != null) {
				Playlist.StaticVar.PlayPrevious();
			}
		}
		
		private void StopButton1_Click(object sender, System.EventArgs e) {
			MetalControl.Stop();
		}
		
		private void NextButton1_Click(object sender, System.EventArgs e) {
			// Does nothing when no playlist instance exists.
			if (Playlist.StaticVar != null) {
				Playlist.StaticVar.PlayNext();
			}
		}
		
		/// <summary>
		/// Resumes when MediaInfo.MediaStatus is "paused". When no file path is set, it asks for a
		/// file. Otherwise it stops and reopens the current path, which restarts that file from the
		/// beginning.
		/// </summary>
		private void PlayButton1_Click(object sender, System.EventArgs e) {
			try {
				//either resume playback or if nothing is playing, start from the file which was last opened
				if (MediaInfo.MediaStatus == "paused") {
					MetalControl.Resume();
				} else if (MediaInfo.FilePath == null) {
					// Setting FileName to null clears the dialog's file name, so a cancelled
					// dialog leaves it empty and nothing is opened.
					this.openFile.FileName = null;
					this.openFile.Filter = "Media files (All files (*.*)|*.*";
					this.openFile.ShowDialog();
					if (this.openFile.FileName != String.Empty) {
						MetalControl.Open(this.openFile.FileName);
					}
					this.openFile.Dispose();
				} else {
					// Stop runs before reopening, so the current stream is ended before the same
					// file is opened again.
					MetalControl.Stop();
					MetalControl.Open(MediaInfo.FilePath);
				}
			} catch (Exception playbackerror) {
				new Common.ErrorDialog("MainAudio error!", "MainAudio.PlayButton", playbackerror.ToString());
			}
		}
		
		#endregion

		private void MainAudioPanel_Resize(object sender, System.EventArgs e) {
			// Keeps the right-side controls pinned to the right edge and stretches the seek bar,
			// overriding the theme values from Load. At the designer width of 335 this gives
			// RightPanel.Left 271, TrackBar.Width 327 and a Left of 275 for both image buttons.
			this.RightPanel.Left = this.Width - 64;
			this.TrackBar.Width = this.Width - 8;
			this.CmdPlaylist.Left = this.Width - 60;
			this.CmdMediaLib.Left = this.Width - 60;
		}
		
		private void Vis_DoubleClick(object sender, System.EventArgs e) {
			// A double click on the visualisation asks it to switch its spectrum display.
			this.Vis.ChangeSpectrum();
		}
	}
}
