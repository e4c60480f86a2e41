/*
 * Hosts the video player's panel: the video frame, time, bitrate and size labels, seek and volume
 * sliders, transport buttons, and a context menu for choosing the video size. Load reads the saved
 * volume and the theme layout, and other code calls UpdateTrackBar, UpdateTime, ScrollSongTitle
 * and StatusChanged to refresh the display from MediaInfo. The scrolling flag is shared between
 * the TrackBar mouse handlers and UpdateTrackBar, so a drag in progress is not overwritten. The
 * three size commands save mutually exclusive flags under "Settings", which the menu's MouseEnter
 * reads back through genSettings, so Load must have run first.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Common;
using Gui;

using MB.Controls;

using MetalFwk;

namespace MetalPlayer.Forms
{
    public partial class MainVideoPanel : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Holds the most recently constructed panel, because every constructor call overwrites it;
        /// the StaticVar setter can also replace it.
        /// </summary>
        private static MainVideoPanel staticVar;

        /// <summary>
        /// Read in Load for the "Volume" value, falling back to 50 when it is absent.
        /// </summary>
        private Common.Settings mainSettings;
        /// <summary>
        /// Created in Load and read only by the video size menu's MouseEnter handler, so that
        /// handler depends on Load having completed its first stage.
        /// </summary>
        private Common.Settings genSettings;
        private FormConfiguration formConfig;

        private bool fullScreen = false;
        /// <summary>
        /// Rotated by one character on every ScrollSongTitle call, so it must be set through
        /// TempFileName before scrolling shows anything.
        /// </summary>
        private string tempFileName;
        /// <summary>
        /// True from TrackBar MouseDown until MouseUp, which keeps UpdateTrackBar from moving the
        /// thumb while the user drags it.
        /// </summary>
        private bool scrolling = false;
        private Gui.Fonts customFont;

        /// <summary>
        /// Registers the instance before InitializeComponent, so StaticVar already points here
        /// while the child controls are being built.
        /// </summary>
        public MainVideoPanel() {
            staticVar = this;
            this.InitializeComponent();
        }

        public static MainVideoPanel StaticVar {
            get {
                return staticVar;
            }

            set {
                staticVar = value;
            }
        }

        public bool FullScreen {
            get {
                return this.fullScreen;
            }


            set {
                this.fullScreen = value;
            }
        }

        public string TempFileName {
            get {
                return this.tempFileName;
            }

            set {
                this.tempFileName = value;
            }
        }

        /// <summary>
        /// Skips the update during a drag; otherwise it rounds the elapsed time to an int with
        /// Convert.ToInt32, and any exception from the conversion or the assignment is swallowed,
        /// leaving the thumb where it was.
        /// </summary>
        public void UpdateTrackBar() {
            if (!scrolling) {
                try {
                    TrackBar.Value = Convert.ToInt32(MediaInfo.ElapsedTime);
                } catch {
                }
            }
        }

        /// <summary>
        /// Calls MetalControl.UpdateTime before the labels read MediaInfo; elapsed time uses the
        /// "MMSS" layout and total time uses "HHMMSS".
        /// </summary>
        public void UpdateTime() {
            MetalControl.UpdateTime();

            txtElapsed.Text = String.Format("{0:#0.00}", Un4seen.Bass.Utils.FixTimespan(MediaInfo.ElapsedTime, "MMSS"));
            txtTotal.Text = String.Format("{0:#0.00}", Un4seen.Bass.Utils.FixTimespan(MediaInfo.TotalTime, "HHMMSS"));
        }

        public void ScrollSongTitle() {
            try {
                // Both the playing file name and the rotating copy must be non-null, otherwise the
                // title is left untouched.
                if (MediaInfo.FileName != null && this.tempFileName != null) {
                    // Moves the first character to the end, for example "Song " becomes "ong S"; a
                    // one-character string stays the same, and an empty string throws inside
                    // Substring and is caught below.
                    tempFileName = tempFileName.Substring(1, tempFileName.Length - 1) + tempFileName.Substring(0, 1);
                    txtFileName.Text = tempFileName;
                }
            } catch {
            }
        }

        public void StatusChanged() {
            try {
                // The icon replaced below is released.
                Image previous = StatusIcon.Image;
                // Each matching branch loads a themed icon and clears CommandAction, so the later
                // checks cannot match and a repeated call does nothing until a new command is set;
                // any other value leaves the icon unchanged.
                if (MediaInfo.CommandAction == "play") {
                    StatusIcon.Image = Image.FromFile(Utils.AppPath + "Themes/" + Interface.ThemeName + "/playing-icon.png");
                    MediaInfo.CommandAction = string.Empty;
                }
                if (MediaInfo.CommandAction == "pause") {
                    StatusIcon.Image = Image.FromFile(Utils.AppPath + "Themes/" + Interface.ThemeName + "/paused-icon.png");
                    MediaInfo.CommandAction = string.Empty;
                }
                if (MediaInfo.CommandAction == "stop") {
                    StatusIcon.Image = Image.FromFile(Utils.AppPath + "Themes/" + Interface.ThemeName + "/stopped-icon.png");
                    MediaInfo.CommandAction = string.Empty;
                }
                // The old image is disposed only when a branch actually replaced it; if no branch
                // matched, Image is still the same object and stays alive.
                if (previous != null && previous != StatusIcon.Image) previous.Dispose();
            } catch (Exception exc) {
                // Covers failures such as a missing icon file in the theme folder, reporting them
                // through an ErrorDialog instead of throwing.
                new ErrorDialog("Error!", "MainVideo.StatusChanged", exc.ToString());
            }
        }

        private void MainVideoPanel_Load(object sender, EventArgs e) {
            // The settings and theme stages each have their own try, so a failure reading settings
            // still lets the layout and fonts load.
            try {
                // Apply configuration
                mainSettings = new Common.Settings("Main");
                genSettings = new Common.Settings("Settings");

                this.Volume.Value = mainSettings.GetSetting("Volume", 50);
                // Mirrors the restored slider value into MediaInfo.Volume.
                MediaInfo.Volume = this.Volume.Value;
            } catch (Exception exc) {
                new ErrorDialog("Error loading video panel!", "MainVideo.Load.Settings", exc.ToString());
            }

            try {
                formConfig = new FormConfiguration("theme-config");
                // Each GetSetting reads a key under a theme path and falls back to the given
                // default when it is absent; these defaults differ from the designer positions,
                // for example RightPanel Left 265 versus 335.
                RightPanel.Top = formConfig.GetSetting("Main/VideoStyle/Controls/RightPanel/", "Top", 0);
                RightPanel.Left = formConfig.GetSetting("Main/VideoStyle/Controls/RightPanel/", "Left", 265);
                RightPanel.Width = formConfig.GetSetting("Main/VideoStyle/Controls/RightPanel/", "Width", 65);
                RightPanel.Height = formConfig.GetSetting("Main/VideoStyle/Controls/RightPanel/", "Height", 69);

                txtElapsed.Top = formConfig.GetSetting("Main/VideoStyle/Controls/LblElapsed/", "Top", 8);
                txtElapsed.Left = formConfig.GetSetting("Main/VideoStyle/Controls/LblElapsed/", "Left", 3);
                txtElapsed.Width = formConfig.GetSetting("Main/VideoStyle/Controls/LblElapsed/", "Width", 33);
                txtElapsed.Height = formConfig.GetSetting("Main/VideoStyle/Controls/LblElapsed/", "Height", 16);
                // Color.FromName turns an unknown name into a color with an ARGB value of 0, which
                // is fully transparent.
                txtElapsed.ForeColor = Color.FromName(formConfig.GetSetting("Main/VideoStyle/Controls/LblElapsed/", "Color", "White"));

                txtTotal.Top = formConfig.GetSetting("Main/VideoStyle/Controls/LblTotal/", "Top", 31);
                txtTotal.Left = formConfig.GetSetting("Main/VideoStyle/Controls/LblTotal/", "Left", 3);
                txtTotal.Width = formConfig.GetSetting("Main/VideoStyle/Controls/LblTotal/", "Width", 28);
                txtTotal.Height = formConfig.GetSetting("Main/VideoStyle/Controls/LblTotal/", "Height", 14);
                txtTotal.ForeColor = Color.FromName(formConfig.GetSetting("Main/VideoStyle/Controls/LblTotal/", "Color", "White"));

                StatusIcon.Top = formConfig.GetSetting("Main/VideoStyle/Controls/Status/", "Top", 48);
                StatusIcon.Left = formConfig.GetSetting("Main/VideoStyle/Controls/Status/", "Left", 7);
                StatusIcon.Width = formConfig.GetSetting("Main/VideoStyle/Controls/Status/", "Width", 13);
                StatusIcon.Height = formConfig.GetSetting("Main/VideoStyle/Controls/Status/", "Height", 12);

                txtFileName.Top = formConfig.GetSetting("Main/VideoStyle/Controls/LblTitle/", "Top", 67);
                txtFileName.Left = formConfig.GetSetting("Main/VideoStyle/Controls/LblTitle/", "Left", 3);
                txtFileName.Width = formConfig.GetSetting("Main/VideoStyle/Controls/LblTitle/", "Width", 255);
                txtFileName.Height = formConfig.GetSetting("Main/VideoStyle/Controls/LblTitle/", "Height", 17);
                txtFileName.ForeColor = Color.FromName(formConfig.GetSetting("Main/VideoStyle/Controls/LblTitle/", "Color", "White"));

                txtKbps.Top = formConfig.GetSetting("Main/VideoStyle/Controls/LblKbps/", "Top", 91);
                txtKbps.Left = formConfig.GetSetting("Main/VideoStyle/Controls/LblKbps/", "Left", 3);
                txtKbps.Width = formConfig.GetSetting("Main/VideoStyle/Controls/LblKbps/", "Width", 66);
                txtKbps.Height = formConfig.GetSetting("Main/VideoStyle/Controls/LblKbps/", "Height", 14);
                txtKbps.ForeColor = Color.FromName(formConfig.GetSetting("Main/VideoStyle/Controls/LblKbps/", "Color", "White"));

                this.txtVideoSourceSize.Top = formConfig.GetSetting("Main/VideoStyle/Controls/LblVideoSize/", "Top", 91);
                this.txtVideoSourceSize.Left = formConfig.GetSetting("Main/VideoStyle/Controls/LblVideoSize/", "Left", 247);
                this.txtVideoSourceSize.Width = formConfig.GetSetting("Main/VideoStyle/Controls/LblVideoSize/", "Width", 30);
                this.txtVideoSourceSize.Height = formConfig.GetSetting("Main/VideoStyle/Controls/LblVideoSize/", "Height", 14);
                this.txtVideoSourceSize.ForeColor = Color.FromName(formConfig.GetSetting("Main/VideoStyle/Controls/LblVideoSize/", "Color", "White"));

                this.Volume.Top = formConfig.GetSetting("Main/VideoStyle/Controls/Volume/", "Top", 90);
                this.Volume.Left = formConfig.GetSetting("Main/VideoStyle/Controls/Volume/", "Left", 95);
                this.Volume.Width = formConfig.GetSetting("Main/VideoStyle/Controls/Volume/", "Width", 91);
                this.Volume.Height = formConfig.GetSetting("Main/VideoStyle/Controls/Volume/", "Height", 18);

                TrackBar.Top = formConfig.GetSetting("Main/VideoStyle/Controls/TrackBar/", "Top", 110);
                TrackBar.Left = formConfig.GetSetting("Main/VideoStyle/Controls/TrackBar/", "Left", 6);
                TrackBar.Width = formConfig.GetSetting("Main/VideoStyle/Controls/TrackBar/", "Width", 321);
                TrackBar.Height = formConfig.GetSetting("Main/VideoStyle/Controls/TrackBar/", "Height", 18);

                // Throws if the theme has no video-panel.png; the catch below then skips the font
                // setup that follows.
                MainPanel.BackgroundImage = System.Drawing.Image.FromFile(Utils.AppPath + "Themes/" + Interface.ThemeName + "/video-panel.png");

                // Set Fonts
                customFont = new Fonts();
                // Fonts are applied after the layout, and the labels' sizes come from the theme
                // rather than from the text.
                customFont.SetFont(txtFileName, 14, System.Drawing.FontStyle.Bold);
                customFont.SetFont(txtTotal, 10, System.Drawing.FontStyle.Regular);
                customFont.SetFont(txtElapsed, 14, System.Drawing.FontStyle.Bold);
                customFont.SetFont(txtKbps, 10, System.Drawing.FontStyle.Regular);
                customFont.SetFont(txtVideoSourceSize, 10, System.Drawing.FontStyle.Regular);
            } catch (Exception exc) {
                new ErrorDialog("Error loading configuration!", "MainVideo.Load.Configuration", exc.ToString());
            }

            // After declare the class and load the config
            // then load the state icon
            StatusIcon.Image = Image.FromFile(Utils.AppPath + "Themes/" + Interface.ThemeName + "/stopped-icon.png");
        }

        /// <summary>
        /// Sends the slider position straight to MetalControl.SetVolume on every scroll step.
        /// </summary>
        private void Volume_Scroll(object sender, ScrollEventArgs e) {
            MetalControl.SetVolume(Volume.Value);
        }

        /// <summary>
        /// Seeks to wherever the thumb was released, then clears the flag so periodic
        /// UpdateTrackBar calls resume.
        /// </summary>
        private void TrackBar_MouseUp(object sender, MouseEventArgs e) {
            MetalControl.Seek(TrackBar.Value);
            scrolling = false;
        }

        private void TrackBar_MouseDown(object sender, MouseEventArgs e) {
            scrolling = true;
        }

        private void PauseButton1_Click(object sender, EventArgs e) {
            MetalControl.Pause();
        }

        /// <summary>
        /// Goes through Playlist.StaticVar, so a Playlist instance must already have been
        /// constructed.
        /// </summary>
        private void BackButton1_Click(object sender, EventArgs e) {
            Playlist.StaticVar.PlayPrevious();
        }

        private void StopButton1_Click(object sender, EventArgs e) {
            MetalControl.Stop();
        }

        private void NextButton1_Click(object sender, EventArgs e) {
            Playlist.StaticVar.PlayNext();
        }

        /// <summary>
        /// Resumes when paused, asks for a file when none is loaded, and otherwise stops and
        /// reopens the current file from the start.
        /// </summary>
        private void PlayButton1_Click(object sender, EventArgs e) {

            try {
                // Check if song is paused
                if (MediaInfo.MediaStatus == "paused") {
                    MetalControl.Resume();
                } else if (MediaInfo.FilePath == null) {
                    // Clearing the name first means the dialog still reports an empty name after
                    // Cancel, so Open is skipped.
                    openFile.FileName = null;
                    openFile.Filter = "Media files (All files (*.*)|*.*";
                    openFile.ShowDialog();

                    if (openFile.FileName != string.Empty) {
                        // Get the selected item
                        MetalControl.Open(openFile.FileName);
                    }

                    openFile.Dispose();
                } else {
                    // Stop runs before Open so the current stream is closed before the same path
                    // is opened again.
                    MetalControl.Stop();
                    MetalControl.Open(MediaInfo.FilePath);
                }
            } catch (Exception exc) {
                new ErrorDialog("Error!", "MainVideo.PlayButton", exc.ToString());
            }
        }

        /// <summary>
        /// Pins the bottom panels 65 pixels above the bottom edge; for a 403x297 panel both Tops
        /// become 232, RightPanel Left becomes 339, MainPanel Width 329, VideoControl 400x227 and
        /// TrackBar Width 323.
        /// </summary>
        private void MainVideoPanel_Resize(object sender, EventArgs e) {
            this.MainPanel.Top = this.Height - 65;
            this.RightPanel.Top = this.Height - 65;
            // Ends 10 pixels short of where the next line moves RightPanel.
            this.MainPanel.Width = this.Width - 64 - 10;

            this.RightPanel.Left = this.Width - 64;

            this.VideoControl.Width = this.Width - 3;
            this.VideoControl.Height = this.Height - 70;

            this.TrackBar.Width = this.Width - 80;
        }

        private void MainVideoPanel_DoubleClick(object sender, EventArgs e) {
            // Delegates to VideoControl; the fullScreen field is not changed here.
            this.VideoControl.ToggleFullScreen();
        }

        private void MainVideoPanel_VisibleChanged(object sender, EventArgs e) {
        }

        /// <summary>
        /// The menu is shown manually at the click point in this control's coordinates, and any
        /// exception while showing it is ignored.
        /// </summary>
        private void MainVideoPanel_MouseDown(object sender, MouseEventArgs e) {
            try {
                if (e.Button == MouseButtons.Right) {
                    this.contextMenu.Show(this, new Point(e.X, e.Y));
                }
            } catch {
            }
        }

        private void originalSizeToolStripMenuItem_Click(object sender, EventArgs e) {
            this.ShowOriginalSize();
        }

        private void doubleSizeToolStripMenuItem_Click(object sender, EventArgs e) {
            this.ShowDoubleSize();
        }

        private void fitVideoOnPlayerSizeToolStripMenuItem_Click(object sender, EventArgs e) {
            this.FitVideoOnPlayerSize();
        }

        /// <summary>
        /// Sizes the main window to the video plus a 10 by 100 pixel frame, so a 640x360 source
        /// gives a 650x460 window and a 640x360 video area.
        /// </summary>
        public void ShowOriginalSize() {
            // Resize player to fit on video size
            Main.StaticVar.Width = MediaInfo.VideoSourceWidth + 10;
            Main.StaticVar.Height = MediaInfo.VideoSourceHeight + 100;

            // Resize video
            this.VideoControl.Width = MediaInfo.VideoSourceWidth;
            this.VideoControl.Height = MediaInfo.VideoSourceHeight;


            // Save params
            Common.Settings settings = new Common.Settings("Settings");
            // Exactly one of the three flags is stored as true, and the menu checks below match
            // it.
            settings.PutSetting("VideoSizeFit", false);
            settings.PutSetting("VideoSizeOriginal", true);
            settings.PutSetting("VideoSizeOriginalX2", false);
            settings = null;

            // Change menus
            this.originalSizeToolStripMenuItem.Checked = true;
            this.doubleSizeToolStripMenuItem.Checked = false;
            this.fitVideoOnPlayerSizeToolStripMenuItem.Checked = false;
        }

        /// <summary>
        /// Same as ShowOriginalSize with the source doubled, so a 640x360 source gives a 1290x820
        /// window and a 1280x720 video area.
        /// </summary>
        public void ShowDoubleSize() {
            // Resize player to fit on video size
            Main.StaticVar.Width = (MediaInfo.VideoSourceWidth * 2) + 10;
            Main.StaticVar.Height = (MediaInfo.VideoSourceHeight * 2) + 100;

            // Resize video
            this.VideoControl.Width = MediaInfo.VideoSourceWidth * 2;
            this.VideoControl.Height = MediaInfo.VideoSourceHeight * 2;


            // Save params
            Common.Settings settings = new Common.Settings("Settings");
            settings.PutSetting("VideoSizeFit", false);
            settings.PutSetting("VideoSizeOriginal", false);
            settings.PutSetting("VideoSizeOriginalX2", true);
            settings = null;

            // Change menus
            this.originalSizeToolStripMenuItem.Checked = false;
            this.doubleSizeToolStripMenuItem.Checked = true;
            this.fitVideoOnPlayerSizeToolStripMenuItem.Checked = false;
        }

        /// <summary>
        /// Only records the choice and updates the menu checks; no window or video size is changed
        /// here.
        /// </summary>
        public void FitVideoOnPlayerSize() {
            // Save params
            Common.Settings settings = new Common.Settings("Settings");
            settings.PutSetting("VideoSizeFit", true);
            settings.PutSetting("VideoSizeOriginal", false);
            settings.PutSetting("VideoSizeOriginalX2", false);
            settings = null;

            // Change menus
            this.originalSizeToolStripMenuItem.Checked = false;
            this.doubleSizeToolStripMenuItem.Checked = false;
            this.fitVideoOnPlayerSizeToolStripMenuItem.Checked = true;
        }

        private void videoSizeToolStripMenuItem_MouseEnter(object sender, EventArgs e) {
            // Re-reads the saved flags each time the submenu is hovered, defaulting to fit when
            // nothing has been stored.
            this.fitVideoOnPlayerSizeToolStripMenuItem.Checked = this.genSettings.GetSetting("VideoSizeFit", true);
            this.originalSizeToolStripMenuItem.Checked = this.genSettings.GetSetting("VideoSizeOriginal", false);
            this.doubleSizeToolStripMenuItem.Checked = this.genSettings.GetSetting("VideoSizeOriginalX2", false);
        }
    }
}
