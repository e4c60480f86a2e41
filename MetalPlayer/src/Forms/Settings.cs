using System;
using System.Drawing;
using System.Windows.Forms;

namespace MetalPlayer.Forms
{
	/// <summary>
	/// Settings dialog. Values are read from the "Settings" and "FileAssociations" stores on Load
	/// and written back by Ok or Apply theme; Cancel closes without saving.
	/// </summary>
	public class Settings : System.Windows.Forms.Form
	{
        private Common.FileExtensions clsExtensions;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabSettings;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button cmdOk;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox cmbLanguage;
        private System.Windows.Forms.Label lblLanguage;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton optPlayRandom;
        private System.Windows.Forms.RadioButton optPlayNext;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.RadioButton optPlaylistClose;
        private System.Windows.Forms.RadioButton optPlaylistRepeat;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton optPlayAndDoNothing;
        private System.Windows.Forms.RadioButton optPlayAndClose;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chkAllowMultipleInstance;
        private System.Windows.Forms.CheckBox chkShowTitleInTaskbar;
        private System.Windows.Forms.CheckBox chkSaveErrLog;
        private System.Windows.Forms.CheckBox chkCheckUpdates;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton optPlaylistDoNothing;
		private System.Windows.Forms.ListView AudioExt;
		private System.Windows.Forms.ListView VideoExt;
		private System.Windows.Forms.Label lblFileAssocInfo;
		private System.Windows.Forms.CheckBox chkAllVideo;
		private System.Windows.Forms.CheckBox chkAllAudio;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.ListView ThemesList;
		private System.Windows.Forms.Button cmdApplyTheme;
        private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.PictureBox ThemePreview;
		private System.Windows.Forms.Label lblInfoTheme;
		private System.Windows.Forms.TabPage tabPage7;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.RadioButton optDisableIP;
		private System.Windows.Forms.RadioButton optEnableIP;
		private System.Windows.Forms.GroupBox groupBox9;
		private System.Windows.Forms.CheckBox checkBox4;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.RadioButton optOriginalSizeX2;
        private System.Windows.Forms.RadioButton optOriginalSize;
        private System.Windows.Forms.RadioButton optFitToPlayer;

        /// <summary>
        /// window picks the starting tab by name. Pages sit in the tab strip in the order 1, 5, 4,
        /// 6, 7, 2, 3, so a page's number is not its position; an unknown name keeps the first tab.
        /// </summary>
        public Settings(string window)
        {
            InitializeComponent();

            switch (window)
            {
                case "General":
                    tabSettings.SelectTab(tabPage1);
                    break;
                case "Playlist":
                    tabSettings.SelectTab(tabPage5);
                    break;
                case "Themes":
                    tabSettings.SelectTab(tabPage4);
                    break;
                case "Audio":
                    tabSettings.SelectTab(tabPage2);
                    break;
                case "Video":
                    tabSettings.SelectTab(tabPage3);
                    break;
                case "Advanced":
                    tabSettings.SelectTab(tabPage6);                    
                    break;
                case "Intelligent":
                    tabSettings.SelectTab(tabPage7);
                    break;
            }
        }

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            try
            {
                // The default handling runs first so m.Result holds the system's hit-test answer
                // before it is adjusted below.
                base.WndProc(ref m);

                if (m.Msg == Common.Native.Msg.WM_NCHITTEST)
                {
                    // Reporting client-area hits as caption hits lets the user drag the window by
                    // any empty spot of its client area.
                    if (m.Result.ToInt32() == Common.Native.HitTest.HTCLIENT)
                        m.Result = (IntPtr)Common.Native.HitTest.HTCAPTION;
                }

                // Runs after the caption substitution, so the corner test below takes precedence
                // over it.
                if (m.Msg == Common.Native.Msg.WM_NCHITTEST)
                {
                    // Do Resizing
                    // Each coordinate is a signed 16-bit value, negative left of or above the
                    // primary screen.
                    int intx = unchecked((short)((long)m.LParam & 0xFFFF));
                    int inty = unchecked((short)((long)m.LParam >> 16 & 0xFFFF));

                    Point point = this.PointToClient(new Point(intx, inty));
                    Size clientSize = this.ClientSize;

                    // A 16-pixel square at the bottom-right client corner acts as a sizing grip.
                    // Example: with a 587 x 401 client area, a point at (575, 390) falls inside
                    // it.
                    if (point.X >= clientSize.Width - 16 && point.Y >= clientSize.Height - 16 && clientSize.Height >= 16)
                    {
                        // In a mirrored layout the client's right edge lies on the screen's left,
                        // hence the bottom-left code.
                        m.Result = (IntPtr)(this.IsMirrored ? 0x10 : 0x11); // HTBOTTOMLEFT/HTBOTTOMRIGHT               
                        return;
                    }

                    return;
                }
            }
            catch { }
        }

        private void Settings_Load(object sender, EventArgs e)
        {
            Common.Settings clsSettings = new Common.Settings("Settings");

            chkAllowMultipleInstance.Checked = clsSettings.GetSetting("MultipleInstance", true);

            chkShowTitleInTaskbar.Checked = clsSettings.GetSetting("TitleInTaskbar", true);

            chkCheckUpdates.Checked = clsSettings.GetSetting("CheckUpdates", true);

            chkSaveErrLog.Checked = clsSettings.GetSetting("SaveErrLog", true);

            // Radio buttons sharing a group box uncheck each other when one is set, so where
            // several saved values are true, the last one assigned in that group stays checked;
            // with the defaults, the playlist-end group ends on "Do nothing".
            optPlayNext.Checked = clsSettings.GetSetting("PlayNext", true);

            optPlayRandom.Checked = clsSettings.GetSetting("PlayRandom", false);           

            optPlayAndClose.Checked = clsSettings.GetSetting("PlayAndClose", false);

            optPlayAndDoNothing.Checked = clsSettings.GetSetting("PlayAndDoNothing", false);            

            optPlaylistRepeat.Checked = clsSettings.GetSetting("PlaylistRepeat", true);

            optPlaylistClose.Checked = clsSettings.GetSetting("PlaylistClose", true);

            optPlaylistDoNothing.Checked = clsSettings.GetSetting("PlaylistDoNothing", true);

            optFitToPlayer.Checked = clsSettings.GetSetting("VideoSizeFit", true);

            optOriginalSize.Checked = clsSettings.GetSetting("VideoSizeOriginal", false);

            optOriginalSizeX2.Checked = clsSettings.GetSetting("VideoSizeOriginalX2", false);
            
            bool intelligentPlayback = clsSettings.GetSetting("IntelligentPlayback", false);

            if (intelligentPlayback == true)
            {
                this.optEnableIP.Checked = true;                
                this.optDisableIP.Checked = false;
            }
            else
            {              
                this.optEnableIP.Checked = false;
                this.optDisableIP.Checked = true;                
            }         

            try
            {
                System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory + "Themes");

                System.IO.DirectoryInfo[] themes = dir.GetDirectories();

                foreach (System.IO.DirectoryInfo theme in themes)
                {
                    this.ThemesList.Items.Add(theme.Name);

                    // Compares the item just added with the active theme, so that theme starts
                    // checked.
                    if (Gui.Interface.ThemeName == this.ThemesList.Items[this.ThemesList.Items.Count - 1].Text)
                    {
                        this.ThemesList.Items[this.ThemesList.Items.Count - 1].Checked = true;
                    }
                }

                // Loaded after the loop, so a missing preview image, swallowed by the catch, still
                // leaves the theme list filled.
                this.ThemePreview.BackgroundImage = Image.FromFile(Common.Utils.AppPath + "/Themes/" + Gui.Interface.ThemeName + "/preview.png");
            }
            catch { }
            #region "File associations"
            // Kept in a field because SaveSettings reads the same extension lists again.
            this.clsExtensions = new Common.FileExtensions();
            try
            {
                int i = 0;

                // When no audio extension is found the list stays empty and the restore loop below
                // does nothing.
                int k = this.clsExtensions.GetAllExtensions(Common.FileExtensions.DataType.Audio);
                if (k > 0)
                {
                    foreach (System.Xml.XmlNode xmlNode in this.clsExtensions.XmlExtensions)
                    {

                        
                        string name = xmlNode.FirstChild.Name;
                        string extension = name.Replace("xx", String.Empty);

                        this.AudioExt.Items.Add(extension);
                    }
                }

                Common.Settings conf = new Common.Settings("FileAssociations");

                // Checked states are stored by position: item i reads "filetypeaudio" + i, so the
                // third item reads "filetypeaudio2". This order must match the one SaveSettings
                // writes.
                foreach (System.Windows.Forms.ListViewItem itm in this.AudioExt.Items)
                {
                    // A stored value that is not a valid boolean string throws, and the catch
                    // leaves this and all later items unchecked.
                    this.AudioExt.Items[i].Checked = Convert.ToBoolean(conf.GetSetting("filetypeaudio" + i, "False"));

                    i++;
                }


            }
            catch { }

            try
            {
                int i = 0;

                int k = this.clsExtensions.GetAllExtensions(Common.FileExtensions.DataType.Video);
                if (k > 0)
                {
                    foreach (System.Xml.XmlNode xmlNode in this.clsExtensions.XmlExtensions)
                    {


                        string name = xmlNode.FirstChild.Name;
                        string extension = name.Replace("xx", String.Empty);

                        this.VideoExt.Items.Add(extension);
                    }
                }

                i = 0;

                Common.Settings conf = new Common.Settings("FileAssociations");

                foreach (System.Windows.Forms.ListViewItem itm in this.VideoExt.Items)
                {
                    this.VideoExt.Items[i].Checked = Convert.ToBoolean(conf.GetSetting("filetypevideo" + i, "False"));

                    i++;
                }
            }
            catch { }            
            #endregion
        }
        private void CmdOk_Click(object sender, EventArgs e)
        {
            // The chosen video size is applied to the panel at once, not only stored.
            if (this.optFitToPlayer.Checked == true)
            {
                Main.StaticVar.objVideoPanel.FitVideoOnPlayerSize();
            }

            if (this.optOriginalSize.Checked == true)
            {
                Main.StaticVar.objVideoPanel.ShowOriginalSize();
            }

            if (this.optOriginalSizeX2.Checked == true)
            {
                Main.StaticVar.objVideoPanel.ShowDoubleSize();
            }

            // Saving reads the controls, so it runs before Dispose closes the form.
            this.SaveSettings();
            this.Dispose();
        }

        private void CmdCancel_Click(object sender, EventArgs e)
        {
            this.Dispose();
        }

		private void ChkAllAudio_CheckedChanged(object sender, EventArgs e)
		{
			if (this.chkAllAudio.Checked == true)
			{                
				foreach (System.Windows.Forms.ListViewItem itm in this.AudioExt.Items)
				{                    
					this.AudioExt.Items[itm.Index].Checked = true;
				}
			}
			else
			{            
				// Unchecking "select all" clears every item, including ones checked one by one.
				foreach (System.Windows.Forms.ListViewItem itm in this.AudioExt.Items)
				{
					this.AudioExt.Items[itm.Index].Checked = false;
				}
			}
		}

		private void ChkAllVideo_CheckedChanged(object sender, EventArgs e)
		{
			if (this.chkAllVideo.Checked == true)
			{
				foreach (System.Windows.Forms.ListViewItem itm in this.VideoExt.Items)
				{
					this.VideoExt.Items[itm.Index].Checked = true;
				}
			}
			else
			{
				foreach (System.Windows.Forms.ListViewItem itm in this.VideoExt.Items)
				{
					this.VideoExt.Items[itm.Index].Checked = false;
				}
			}
		}

		private void CmdApplyTheme_Click(object sender, EventArgs e)
		{		
            Common.Settings clsSettings = new Common.Settings("Settings");

			// If several themes are checked the last one in list order wins; if none is, the
			// current theme name is kept.
			foreach (System.Windows.Forms.ListViewItem itm in this.ThemesList.Items)
			{
				if (this.ThemesList.Items[itm.Index].Checked == true)
				{
					Gui.Interface.ThemeName = this.ThemesList.Items[itm.Index].Text;
				}
			}
           
            clsSettings.PutSetting("Theme", Gui.Interface.ThemeName);

            this.SaveSettings();

            try
            {
                // A new instance is started before this one exits; if starting fails, this
                // instance keeps running with the choice already saved.
                System.Diagnostics.Process.Start(Application.ExecutablePath);

                Application.Exit();
            }
            catch { }
          
		}

		private void SaveSettings()
		{
			Common.Settings clsSettings = new Common.Settings("Settings");

			clsSettings.PutSetting("MultipleInstance", this.chkAllowMultipleInstance.Checked);

			clsSettings.PutSetting("TitleInTaskbar", this.chkShowTitleInTaskbar.Checked);

			clsSettings.PutSetting("CheckUpdates", this.chkCheckUpdates.Checked);

			clsSettings.PutSetting("SaveErrLog", this.chkSaveErrLog.Checked);

		    clsSettings.PutSetting("PlayNext", this.optPlayNext.Checked);

			clsSettings.PutSetting("PlayRandom", this.optPlayRandom.Checked);
			
			clsSettings.PutSetting("PlayAndClose", this.optPlayAndClose.Checked);

			clsSettings.PutSetting("PlayAndDoNothing", this.optPlayAndDoNothing.Checked);
			
			clsSettings.PutSetting("PlaylistRepeat", this.optPlaylistRepeat.Checked);
			
			clsSettings.PutSetting("PlaylistClose", this.optPlaylistClose.Checked);
			
			clsSettings.PutSetting("PlaylistDoNothing", this.optPlaylistDoNothing.Checked);

            clsSettings.PutSetting("VideoSizeFit", this.optFitToPlayer.Checked);

            clsSettings.PutSetting("VideoSizeOriginal", this.optOriginalSize.Checked);

            clsSettings.PutSetting("VideoSizeOriginalX2", this.optOriginalSizeX2.Checked);

            clsSettings.PutSetting("IntelligentPlayback", this.optEnableIP.Checked);
            // Written after PlayNext and PlayRandom so that, with intelligent playback on, both
            // end up stored as false whatever their buttons show.
            if (this.optEnableIP.Checked == true)
            {
                clsSettings.PutSetting("PlayNext", false);
                clsSettings.PutSetting("PlayRandom", false);
            }

            clsSettings.PutSetting("Theme", Gui.Interface.ThemeName);

            #region "File association"
            int i = 0;

            // Checkbox i in VideoExt pairs with XML node i, the same order Settings_Load used to
            // fill the list; AudioExt pairs the same way below.
            int l = this.clsExtensions.GetAllExtensions(Common.FileExtensions.DataType.Video);
            if (l > 0)
            {
                foreach (System.Xml.XmlNode xmlNode in this.clsExtensions.XmlExtensions)
                {

                    string name = xmlNode.FirstChild.Name;
                    string ext = xmlNode.FirstChild.InnerText;
                    string description = xmlNode.ChildNodes[1].InnerText;

                    string extension = name.Replace("xx", String.Empty);


                    // Only checked types are associated; clearing a box removes nothing here.
                    if (this.VideoExt.Items[i].Checked == true)
                    {
                        //associate
                        Common.FileAssociation.AssociateExtension(extension, ext, description);
                    }


                    i++;

                }
            }

            
            int j = 0;            
            int k = this.clsExtensions.GetAllExtensions(Common.FileExtensions.DataType.Audio);
            if (k > 0)
            {
                foreach (System.Xml.XmlNode xmlNode in this.clsExtensions.XmlExtensions)
                {

                    string name = xmlNode.FirstChild.Name;
                    string ext = xmlNode.FirstChild.InnerText;
                    string description = xmlNode.ChildNodes[1].InnerText;

                    string extension = name.Replace("xx", String.Empty);

                    
                    if (this.AudioExt.Items[j].Checked == true)
                    {
                        //associate
                        Common.FileAssociation.AssociateExtension(extension, ext, description);
                    }

                    
                    j++;

                }
            }

            // Saved under the same positional keys Settings_Load reads back.
            i = 0;

            Common.Settings conf = new Common.Settings("FileAssociations");

            foreach (System.Windows.Forms.ListViewItem itm in this.AudioExt.Items)
            {   

                conf.PutSetting("filetypeaudio" + i, itm.Checked.ToString());

                i++;
            }

            i = 0;

            foreach (System.Windows.Forms.ListViewItem itm in this.VideoExt.Items)
            {
                
                conf.PutSetting("filetypevideo" + i, itm.Checked.ToString());

                i++;
            }

            Common.FileAssociation.NotifyChanges(); 
            #endregion
		}        

        private void ThemesList_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                // Re-checks the clicked item after MouseDown cleared them all; with no item
                // selected the index throws and nothing stays checked.
                this.ThemesList.Items[this.ThemesList.SelectedItems[0].Index].Checked = true;
            }
            catch { }
        }

        private void ThemesList_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            foreach (System.Windows.Forms.ListViewItem itm in this.ThemesList.Items)
            {
                // Clearing every check on press, then checking the clicked item on release, keeps
                // at most one theme checked.
                this.ThemesList.Items[itm.Index].Checked = false;
            }
        }

        /// <summary>
        /// Fires on every check change; when MouseDown clears the checked item, no item is checked,
        /// selectedTheme stays empty and the preview is left as is.
        /// </summary>
        private void ThemesList_ItemChecked(object sender, System.Windows.Forms.ItemCheckedEventArgs e)
        {
            string selectedTheme = string.Empty;

            foreach (System.Windows.Forms.ListViewItem itm in this.ThemesList.Items)
            {
                if (this.ThemesList.Items[itm.Index].Checked == true)
                {
                    selectedTheme = this.ThemesList.Items[itm.Index].Text;

                    this.ThemesList.Items[itm.Index].Selected = true;
                }
            }
            if (selectedTheme != string.Empty)
            {
                // The old image is disposed only after the new one is assigned, so the box never
                // paints a disposed image.
                Image previous = this.ThemePreview.BackgroundImage;
                this.ThemePreview.BackgroundImage = Image.FromFile(Common.Utils.AppPath + "/Themes/" + selectedTheme + "/preview.png");
                if (previous != null) previous.Dispose();
            }           

        }

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

        private void InitializeComponent()
        {
            this.tabSettings = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cmbLanguage = new System.Windows.Forms.ComboBox();
            this.lblLanguage = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkSaveErrLog = new System.Windows.Forms.CheckBox();
            this.chkCheckUpdates = new System.Windows.Forms.CheckBox();
            this.chkAllowMultipleInstance = new System.Windows.Forms.CheckBox();
            this.chkShowTitleInTaskbar = new System.Windows.Forms.CheckBox();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.optPlaylistDoNothing = new System.Windows.Forms.RadioButton();
            this.optPlaylistClose = new System.Windows.Forms.RadioButton();
            this.optPlaylistRepeat = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.optPlayAndDoNothing = new System.Windows.Forms.RadioButton();
            this.optPlayAndClose = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.optPlayRandom = new System.Windows.Forms.RadioButton();
            this.optPlayNext = new System.Windows.Forms.RadioButton();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.lblInfoTheme = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.ThemePreview = new System.Windows.Forms.PictureBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.cmdApplyTheme = new System.Windows.Forms.Button();
            this.ThemesList = new System.Windows.Forms.ListView();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.chkAllVideo = new System.Windows.Forms.CheckBox();
            this.chkAllAudio = new System.Windows.Forms.CheckBox();
            this.lblFileAssocInfo = new System.Windows.Forms.Label();
            this.VideoExt = new System.Windows.Forms.ListView();
            this.AudioExt = new System.Windows.Forms.ListView();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.optDisableIP = new System.Windows.Forms.RadioButton();
            this.optEnableIP = new System.Windows.Forms.RadioButton();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.cmdOk = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.optFitToPlayer = new System.Windows.Forms.RadioButton();
            this.optOriginalSize = new System.Windows.Forms.RadioButton();
            this.optOriginalSizeX2 = new System.Windows.Forms.RadioButton();
            this.tabSettings.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ThemePreview)).BeginInit();
            this.groupBox6.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabSettings
            // 
            this.tabSettings.Controls.Add(this.tabPage1);
            this.tabSettings.Controls.Add(this.tabPage5);
            this.tabSettings.Controls.Add(this.tabPage4);
            this.tabSettings.Controls.Add(this.tabPage6);
            this.tabSettings.Controls.Add(this.tabPage7);
            this.tabSettings.Controls.Add(this.tabPage2);
            this.tabSettings.Controls.Add(this.tabPage3);
            this.tabSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabSettings.Location = new System.Drawing.Point(0, 0);
            this.tabSettings.Name = "tabSettings";
            this.tabSettings.SelectedIndex = 0;
            this.tabSettings.Size = new System.Drawing.Size(587, 401);
            this.tabSettings.TabIndex = 3;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(579, 375);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "General settings";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cmbLanguage);
            this.groupBox2.Controls.Add(this.lblLanguage);
            this.groupBox2.Location = new System.Drawing.Point(280, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(270, 60);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Language";
            // 
            // cmbLanguage
            // 
            this.cmbLanguage.FormattingEnabled = true;
            this.cmbLanguage.Location = new System.Drawing.Point(70, 23);
            this.cmbLanguage.Name = "cmbLanguage";
            this.cmbLanguage.Size = new System.Drawing.Size(191, 21);
            this.cmbLanguage.TabIndex = 1;
            // 
            // lblLanguage
            // 
            this.lblLanguage.AutoSize = true;
            this.lblLanguage.Location = new System.Drawing.Point(6, 26);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new System.Drawing.Size(58, 13);
            this.lblLanguage.TabIndex = 0;
            this.lblLanguage.Text = "Language:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkSaveErrLog);
            this.groupBox1.Controls.Add(this.chkCheckUpdates);
            this.groupBox1.Controls.Add(this.chkAllowMultipleInstance);
            this.groupBox1.Controls.Add(this.chkShowTitleInTaskbar);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(270, 317);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "General preferences";
            // 
            // chkSaveErrLog
            // 
            this.chkSaveErrLog.AutoSize = true;
            this.chkSaveErrLog.Location = new System.Drawing.Point(9, 90);
            this.chkSaveErrLog.Name = "chkSaveErrLog";
            this.chkSaveErrLog.Size = new System.Drawing.Size(168, 17);
            this.chkSaveErrLog.TabIndex = 3;
            this.chkSaveErrLog.Text = "Save error log (recommended)";
            this.chkSaveErrLog.UseVisualStyleBackColor = true;
            // 
            // chkCheckUpdates
            // 
            this.chkCheckUpdates.AutoSize = true;
            this.chkCheckUpdates.Location = new System.Drawing.Point(9, 67);
            this.chkCheckUpdates.Name = "chkCheckUpdates";
            this.chkCheckUpdates.Size = new System.Drawing.Size(113, 17);
            this.chkCheckUpdates.TabIndex = 2;
            this.chkCheckUpdates.Text = "Check for updates";
            this.chkCheckUpdates.UseVisualStyleBackColor = true;
            // 
            // chkAllowMultipleInstance
            // 
            this.chkAllowMultipleInstance.AutoSize = true;
            this.chkAllowMultipleInstance.Location = new System.Drawing.Point(9, 21);
            this.chkAllowMultipleInstance.Name = "chkAllowMultipleInstance";
            this.chkAllowMultipleInstance.Size = new System.Drawing.Size(248, 17);
            this.chkAllowMultipleInstance.TabIndex = 1;
            this.chkAllowMultipleInstance.Text = "Allow running multiple instances of Metal Player";
            this.chkAllowMultipleInstance.UseVisualStyleBackColor = true;
            // 
            // chkShowTitleInTaskbar
            // 
            this.chkShowTitleInTaskbar.AutoSize = true;
            this.chkShowTitleInTaskbar.Location = new System.Drawing.Point(9, 44);
            this.chkShowTitleInTaskbar.Name = "chkShowTitleInTaskbar";
            this.chkShowTitleInTaskbar.Size = new System.Drawing.Size(224, 17);
            this.chkShowTitleInTaskbar.TabIndex = 0;
            this.chkShowTitleInTaskbar.Text = "Show song title in taskbar when minimized";
            this.chkShowTitleInTaskbar.UseVisualStyleBackColor = true;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.groupBox5);
            this.tabPage5.Controls.Add(this.groupBox4);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(579, 375);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "Playlist";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.optPlaylistDoNothing);
            this.groupBox5.Controls.Add(this.optPlaylistClose);
            this.groupBox5.Controls.Add(this.optPlaylistRepeat);
            this.groupBox5.Controls.Add(this.label1);
            this.groupBox5.Location = new System.Drawing.Point(6, 141);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(270, 109);
            this.groupBox5.TabIndex = 1;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Playlist repeat";
            // 
            // optPlaylistDoNothing
            // 
            this.optPlaylistDoNothing.AutoSize = true;
            this.optPlaylistDoNothing.Location = new System.Drawing.Point(6, 78);
            this.optPlaylistDoNothing.Name = "optPlaylistDoNothing";
            this.optPlaylistDoNothing.Size = new System.Drawing.Size(77, 17);
            this.optPlaylistDoNothing.TabIndex = 3;
            this.optPlaylistDoNothing.TabStop = true;
            this.optPlaylistDoNothing.Text = "Do nothing";
            this.optPlaylistDoNothing.UseVisualStyleBackColor = true;
            // 
            // optPlaylistClose
            // 
            this.optPlaylistClose.AutoSize = true;
            this.optPlaylistClose.Location = new System.Drawing.Point(6, 55);
            this.optPlaylistClose.Name = "optPlaylistClose";
            this.optPlaylistClose.Size = new System.Drawing.Size(112, 17);
            this.optPlaylistClose.TabIndex = 2;
            this.optPlaylistClose.TabStop = true;
            this.optPlaylistClose.Text = "Close Metal Player";
            this.optPlaylistClose.UseVisualStyleBackColor = true;
            // 
            // optPlaylistRepeat
            // 
            this.optPlaylistRepeat.AutoSize = true;
            this.optPlaylistRepeat.Location = new System.Drawing.Point(6, 32);
            this.optPlaylistRepeat.Name = "optPlaylistRepeat";
            this.optPlaylistRepeat.Size = new System.Drawing.Size(94, 17);
            this.optPlaylistRepeat.TabIndex = 1;
            this.optPlaylistRepeat.TabStop = true;
            this.optPlaylistRepeat.Text = "Repeat playlist";
            this.optPlaylistRepeat.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(157, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "When playlist reach finish, then:";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.optPlayAndDoNothing);
            this.groupBox4.Controls.Add(this.optPlayAndClose);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.optPlayRandom);
            this.groupBox4.Controls.Add(this.optPlayNext);
            this.groupBox4.Location = new System.Drawing.Point(6, 6);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(270, 129);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Playlist settings";
            // 
            // optPlayAndDoNothing
            // 
            this.optPlayAndDoNothing.AutoSize = true;
            this.optPlayAndDoNothing.Location = new System.Drawing.Point(6, 102);
            this.optPlayAndDoNothing.Name = "optPlayAndDoNothing";
            this.optPlayAndDoNothing.Size = new System.Drawing.Size(77, 17);
            this.optPlayAndDoNothing.TabIndex = 4;
            this.optPlayAndDoNothing.TabStop = true;
            this.optPlayAndDoNothing.Text = "Do nothing";
            this.optPlayAndDoNothing.UseVisualStyleBackColor = true;
            // 
            // optPlayAndClose
            // 
            this.optPlayAndClose.AutoSize = true;
            this.optPlayAndClose.Location = new System.Drawing.Point(6, 79);
            this.optPlayAndClose.Name = "optPlayAndClose";
            this.optPlayAndClose.Size = new System.Drawing.Size(112, 17);
            this.optPlayAndClose.TabIndex = 3;
            this.optPlayAndClose.TabStop = true;
            this.optPlayAndClose.Text = "Close Metal Player";
            this.optPlayAndClose.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(149, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "When song reach finish, then:";
            // 
            // optPlayRandom
            // 
            this.optPlayRandom.AutoSize = true;
            this.optPlayRandom.Location = new System.Drawing.Point(6, 55);
            this.optPlayRandom.Name = "optPlayRandom";
            this.optPlayRandom.Size = new System.Drawing.Size(119, 17);
            this.optPlayRandom.TabIndex = 1;
            this.optPlayRandom.TabStop = true;
            this.optPlayRandom.Text = "Select random song";
            this.optPlayRandom.UseVisualStyleBackColor = true;
            // 
            // optPlayNext
            // 
            this.optPlayNext.AutoSize = true;
            this.optPlayNext.Location = new System.Drawing.Point(6, 32);
            this.optPlayNext.Name = "optPlayNext";
            this.optPlayNext.Size = new System.Drawing.Size(68, 17);
            this.optPlayNext.TabIndex = 0;
            this.optPlayNext.TabStop = true;
            this.optPlayNext.Text = "Play next";
            this.optPlayNext.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.lblInfoTheme);
            this.tabPage4.Controls.Add(this.groupBox7);
            this.tabPage4.Controls.Add(this.groupBox6);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(579, 375);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Themes";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // lblInfoTheme
            // 
            this.lblInfoTheme.AutoSize = true;
            this.lblInfoTheme.Location = new System.Drawing.Point(253, 172);
            this.lblInfoTheme.Name = "lblInfoTheme";
            this.lblInfoTheme.Size = new System.Drawing.Size(239, 13);
            this.lblInfoTheme.TabIndex = 2;
            this.lblInfoTheme.Text = "Note: Changing theme requires application restart";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.ThemePreview);
            this.groupBox7.Location = new System.Drawing.Point(251, 6);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(293, 156);
            this.groupBox7.TabIndex = 1;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Preview";
            // 
            // ThemePreview
            // 
            this.ThemePreview.Location = new System.Drawing.Point(6, 19);
            this.ThemePreview.Name = "ThemePreview";
            this.ThemePreview.Size = new System.Drawing.Size(281, 125);
            this.ThemePreview.TabIndex = 0;
            this.ThemePreview.TabStop = false;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.cmdApplyTheme);
            this.groupBox6.Controls.Add(this.ThemesList);
            this.groupBox6.Location = new System.Drawing.Point(8, 6);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(237, 320);
            this.groupBox6.TabIndex = 0;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Available themes";
            // 
            // cmdApplyTheme
            // 
            this.cmdApplyTheme.Location = new System.Drawing.Point(142, 289);
            this.cmdApplyTheme.Name = "cmdApplyTheme";
            this.cmdApplyTheme.Size = new System.Drawing.Size(87, 25);
            this.cmdApplyTheme.TabIndex = 1;
            this.cmdApplyTheme.Text = "Apply theme";
            this.cmdApplyTheme.UseVisualStyleBackColor = true;
            this.cmdApplyTheme.Click += new System.EventHandler(this.CmdApplyTheme_Click);
            // 
            // ThemesList
            // 
            this.ThemesList.FullRowSelect = true;
            this.ThemesList.Location = new System.Drawing.Point(6, 19);
            this.ThemesList.MultiSelect = false;
            this.ThemesList.Name = "ThemesList";
            this.ThemesList.ShowGroups = false;
            this.ThemesList.Size = new System.Drawing.Size(223, 265);
            this.ThemesList.TabIndex = 0;
            this.ThemesList.UseCompatibleStateImageBehavior = false;
            this.ThemesList.View = System.Windows.Forms.View.List;
            this.ThemesList.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.ThemesList_ItemChecked);
            this.ThemesList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ThemesList_MouseUp);
            this.ThemesList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ThemesList_MouseDown);
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.groupBox3);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(579, 375);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "Advanced";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.chkAllVideo);
            this.groupBox3.Controls.Add(this.chkAllAudio);
            this.groupBox3.Controls.Add(this.lblFileAssocInfo);
            this.groupBox3.Controls.Add(this.VideoExt);
            this.groupBox3.Controls.Add(this.AudioExt);
            this.groupBox3.Location = new System.Drawing.Point(6, 6);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(352, 317);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "File types association";
            // 
            // chkAllVideo
            // 
            this.chkAllVideo.AutoSize = true;
            this.chkAllVideo.Location = new System.Drawing.Point(177, 290);
            this.chkAllVideo.Name = "chkAllVideo";
            this.chkAllVideo.Size = new System.Drawing.Size(119, 17);
            this.chkAllVideo.TabIndex = 6;
            this.chkAllVideo.Text = "Select all video files";
            this.chkAllVideo.UseVisualStyleBackColor = true;
            this.chkAllVideo.CheckedChanged += new System.EventHandler(this.ChkAllVideo_CheckedChanged);
            // 
            // chkAllAudio
            // 
            this.chkAllAudio.AutoSize = true;
            this.chkAllAudio.Location = new System.Drawing.Point(6, 290);
            this.chkAllAudio.Name = "chkAllAudio";
            this.chkAllAudio.Size = new System.Drawing.Size(119, 17);
            this.chkAllAudio.TabIndex = 5;
            this.chkAllAudio.Text = "Select all audio files";
            this.chkAllAudio.UseVisualStyleBackColor = true;
            this.chkAllAudio.CheckedChanged += new System.EventHandler(this.ChkAllAudio_CheckedChanged);
            // 
            // lblFileAssocInfo
            // 
            this.lblFileAssocInfo.Location = new System.Drawing.Point(6, 16);
            this.lblFileAssocInfo.Name = "lblFileAssocInfo";
            this.lblFileAssocInfo.Size = new System.Drawing.Size(340, 15);
            this.lblFileAssocInfo.TabIndex = 4;
            this.lblFileAssocInfo.Text = "Here you can associate different multimedia file types with Metal Player";
            // 
            // VideoExt
            // 
            this.VideoExt.CheckBoxes = true;
            this.VideoExt.Location = new System.Drawing.Point(177, 34);
            this.VideoExt.Name = "VideoExt";
            this.VideoExt.Size = new System.Drawing.Size(165, 250);
            this.VideoExt.TabIndex = 3;
            this.VideoExt.UseCompatibleStateImageBehavior = false;
            this.VideoExt.View = System.Windows.Forms.View.List;
            // 
            // AudioExt
            // 
            this.AudioExt.CheckBoxes = true;
            this.AudioExt.Location = new System.Drawing.Point(6, 34);
            this.AudioExt.Name = "AudioExt";
            this.AudioExt.Size = new System.Drawing.Size(165, 250);
            this.AudioExt.TabIndex = 2;
            this.AudioExt.UseCompatibleStateImageBehavior = false;
            this.AudioExt.View = System.Windows.Forms.View.List;
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.groupBox9);
            this.tabPage7.Controls.Add(this.groupBox8);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(579, 375);
            this.tabPage7.TabIndex = 6;
            this.tabPage7.Text = "Intelligent playback";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.checkBox4);
            this.groupBox9.Controls.Add(this.checkBox1);
            this.groupBox9.Controls.Add(this.checkBox2);
            this.groupBox9.Location = new System.Drawing.Point(3, 63);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(281, 263);
            this.groupBox9.TabIndex = 1;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Configuration";
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Checked = true;
            this.checkBox4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox4.Enabled = false;
            this.checkBox4.Location = new System.Drawing.Point(6, 65);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(125, 17);
            this.checkBox4.TabIndex = 7;
            this.checkBox4.Text = "Enable \"AntiManele\"";
            this.checkBox4.UseVisualStyleBackColor = true;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(6, 42);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(163, 17);
            this.checkBox1.TabIndex = 5;
            this.checkBox1.Text = "Enable control over equalizer";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(6, 19);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(248, 17);
            this.checkBox2.TabIndex = 6;
            this.checkBox2.Text = "Let Metal Player to chose the next song for you";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.optDisableIP);
            this.groupBox8.Controls.Add(this.optEnableIP);
            this.groupBox8.Location = new System.Drawing.Point(3, 12);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(281, 45);
            this.groupBox8.TabIndex = 0;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Intelligent Playback - Metal Brain";
            // 
            // optDisableIP
            // 
            this.optDisableIP.AutoSize = true;
            this.optDisableIP.Location = new System.Drawing.Point(109, 19);
            this.optDisableIP.Name = "optDisableIP";
            this.optDisableIP.Size = new System.Drawing.Size(60, 17);
            this.optDisableIP.TabIndex = 1;
            this.optDisableIP.TabStop = true;
            this.optDisableIP.Text = "Disable";
            this.optDisableIP.UseVisualStyleBackColor = true;
            // 
            // optEnableIP
            // 
            this.optEnableIP.AutoSize = true;
            this.optEnableIP.Location = new System.Drawing.Point(18, 19);
            this.optEnableIP.Name = "optEnableIP";
            this.optEnableIP.Size = new System.Drawing.Size(58, 17);
            this.optEnableIP.TabIndex = 0;
            this.optEnableIP.TabStop = true;
            this.optEnableIP.Text = "Enable";
            this.optEnableIP.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(579, 375);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Audio";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.groupBox10);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(579, 375);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Video";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // cmdOk
            // 
            this.cmdOk.Location = new System.Drawing.Point(428, 3);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(69, 22);
            this.cmdOk.TabIndex = 4;
            this.cmdOk.Text = "Ok";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.CmdOk_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(503, 3);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(69, 21);
            this.cmdCancel.TabIndex = 5;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.CmdCancel_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 2);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(176, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Metal Player - www.evlero.example";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.cmdCancel);
            this.panel1.Controls.Add(this.cmdOk);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 373);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(587, 28);
            this.panel1.TabIndex = 7;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.optOriginalSizeX2);
            this.groupBox10.Controls.Add(this.optOriginalSize);
            this.groupBox10.Controls.Add(this.optFitToPlayer);
            this.groupBox10.Location = new System.Drawing.Point(8, 6);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(258, 112);
            this.groupBox10.TabIndex = 0;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Video size";
            // 
            // optFitToPlayer
            // 
            this.optFitToPlayer.AutoSize = true;
            this.optFitToPlayer.Checked = true;
            this.optFitToPlayer.Location = new System.Drawing.Point(6, 30);
            this.optFitToPlayer.Name = "optFitToPlayer";
            this.optFitToPlayer.Size = new System.Drawing.Size(100, 17);
            this.optFitToPlayer.TabIndex = 0;
            this.optFitToPlayer.TabStop = true;
            this.optFitToPlayer.Text = "Fit to player size";
            this.optFitToPlayer.UseVisualStyleBackColor = true;
            // 
            // optOriginalSize
            // 
            this.optOriginalSize.AutoSize = true;
            this.optOriginalSize.Location = new System.Drawing.Point(6, 53);
            this.optOriginalSize.Name = "optOriginalSize";
            this.optOriginalSize.Size = new System.Drawing.Size(110, 17);
            this.optOriginalSize.TabIndex = 1;
            this.optOriginalSize.Text = "Original video size";
            this.optOriginalSize.UseVisualStyleBackColor = true;
            // 
            // optOriginalSizeX2
            // 
            this.optOriginalSizeX2.AutoSize = true;
            this.optOriginalSizeX2.Location = new System.Drawing.Point(6, 76);
            this.optOriginalSizeX2.Name = "optOriginalSizeX2";
            this.optOriginalSizeX2.Size = new System.Drawing.Size(124, 17);
            this.optOriginalSizeX2.TabIndex = 2;
            this.optOriginalSizeX2.Text = "Original video size x2";
            this.optOriginalSizeX2.UseVisualStyleBackColor = true;
            // 
            // Settings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(587, 401);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tabSettings);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Settings";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Settings";
            this.Load += new System.EventHandler(this.Settings_Load);
            this.tabSettings.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ThemePreview)).EndInit();
            this.groupBox6.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
