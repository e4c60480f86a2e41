using MetalFwk;
namespace MetalPlayer.Forms
{
    public partial class MainVideoPanel : System.Windows.Forms.UserControl
    {

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainVideoPanel));
            this.StatusIcon = new System.Windows.Forms.PictureBox();
            this.txtFileName = new System.Windows.Forms.Label();
            this.txtKbps = new System.Windows.Forms.Label();
            this.txtTotal = new System.Windows.Forms.Label();
            this.txtElapsed = new System.Windows.Forms.Label();
            this.RightPanel = new System.Windows.Forms.Panel();
            this.PauseButton1 = new global::MetalPlayer.Forms.Controls.Buttons.PauseButton();
            this.StopButton1 = new global::MetalPlayer.Forms.Controls.Buttons.StopButton();
            this.BackButton1 = new global::MetalPlayer.Forms.Controls.Buttons.BackButton();
            this.NextButton1 = new global::MetalPlayer.Forms.Controls.Buttons.NextButton();
            this.PlayButton1 = new global::MetalPlayer.Forms.Controls.Buttons.PlayButton();
            this.openFile = new System.Windows.Forms.OpenFileDialog();
            this.MainPanel = new System.Windows.Forms.Panel();
            this.txtVideoSourceSize = new System.Windows.Forms.Label();
            this.TrackBar = new MB.Controls.ColorSlider();
            this.Volume = new MB.Controls.ColorSlider();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.videoSizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.originalSizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.doubleSizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fitVideoOnPlayerSizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.VideoControl = new VideoFrame();
            ((System.ComponentModel.ISupportInitialize)(this.StatusIcon)).BeginInit();
            this.RightPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            this.contextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // StatusIcon
            // 
            this.StatusIcon.Location = new System.Drawing.Point(131, 28);
            this.StatusIcon.Name = "StatusIcon";
            this.StatusIcon.Size = new System.Drawing.Size(13, 12);
            this.StatusIcon.TabIndex = 52;
            this.StatusIcon.TabStop = false;
            // 
            // txtFileName
            // 
            this.txtFileName.AutoEllipsis = true;
            this.txtFileName.BackColor = System.Drawing.Color.Transparent;
            this.txtFileName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFileName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.txtFileName.Location = new System.Drawing.Point(59, 5);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(265, 17);
            this.txtFileName.TabIndex = 20;
            this.txtFileName.Text = "Metal Player";
            // 
            // txtKbps
            // 
            this.txtKbps.BackColor = System.Drawing.Color.Transparent;
            this.txtKbps.ForeColor = System.Drawing.Color.White;
            this.txtKbps.Location = new System.Drawing.Point(59, 26);
            this.txtKbps.Name = "txtKbps";
            this.txtKbps.Size = new System.Drawing.Size(66, 14);
            this.txtKbps.TabIndex = 19;
            this.txtKbps.Text = "0 kbps";
            // 
            // txtTotal
            // 
            this.txtTotal.AutoSize = true;
            this.txtTotal.BackColor = System.Drawing.Color.Transparent;
            this.txtTotal.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.txtTotal.Location = new System.Drawing.Point(3, 26);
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
            this.txtElapsed.Location = new System.Drawing.Point(3, 4);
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
            this.RightPanel.Location = new System.Drawing.Point(335, 225);
            this.RightPanel.Name = "RightPanel";
            this.RightPanel.Size = new System.Drawing.Size(65, 69);
            this.RightPanel.TabIndex = 59;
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
            // openFile
            // 
            this.openFile.FileName = "openFileDialog1";
            // 
            // MainPanel
            // 
            this.MainPanel.BackColor = System.Drawing.Color.Black;
            this.MainPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.MainPanel.Controls.Add(this.txtVideoSourceSize);
            this.MainPanel.Controls.Add(this.TrackBar);
            this.MainPanel.Controls.Add(this.txtElapsed);
            this.MainPanel.Controls.Add(this.Volume);
            this.MainPanel.Controls.Add(this.txtTotal);
            this.MainPanel.Controls.Add(this.StatusIcon);
            this.MainPanel.Controls.Add(this.txtFileName);
            this.MainPanel.Controls.Add(this.txtKbps);
            this.MainPanel.Location = new System.Drawing.Point(3, 225);
            this.MainPanel.Name = "MainPanel";
            this.MainPanel.Size = new System.Drawing.Size(332, 69);
            this.MainPanel.TabIndex = 60;
            // 
            // txtVideoSourceSize
            // 
            this.txtVideoSourceSize.AutoSize = true;
            this.txtVideoSourceSize.ForeColor = System.Drawing.Color.White;
            this.txtVideoSourceSize.Location = new System.Drawing.Point(247, 26);
            this.txtVideoSourceSize.Name = "txtVideoSourceSize";
            this.txtVideoSourceSize.Size = new System.Drawing.Size(30, 13);
            this.txtVideoSourceSize.TabIndex = 53;
            this.txtVideoSourceSize.Text = "0 x 0";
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
            this.TrackBar.LargeChange = ((uint)(5u));
            this.TrackBar.Location = new System.Drawing.Point(4, 46);
            this.TrackBar.Name = "TrackBar";
            this.TrackBar.Size = new System.Drawing.Size(325, 18);
            this.TrackBar.SmallChange = ((uint)(1u));
            this.TrackBar.TabIndex = 50;
            this.TrackBar.Text = "colorSlider1";
            this.TrackBar.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.TrackBar.Value = 0;
            this.TrackBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TrackBar_MouseDown);
            this.TrackBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TrackBar_MouseUp);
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
            this.Volume.LargeChange = ((uint)(5u));
            this.Volume.Location = new System.Drawing.Point(150, 26);
            this.Volume.Name = "Volume";
            this.Volume.Size = new System.Drawing.Size(91, 18);
            this.Volume.SmallChange = ((uint)(1u));
            this.Volume.TabIndex = 51;
            this.Volume.Text = "colorSlider1";
            this.Volume.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.Volume.Scroll += new System.Windows.Forms.ScrollEventHandler(this.Volume_Scroll);
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.videoSizeToolStripMenuItem});
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.contextMenu.Size = new System.Drawing.Size(133, 26);
            // 
            // videoSizeToolStripMenuItem
            // 
            this.videoSizeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.originalSizeToolStripMenuItem,
            this.doubleSizeToolStripMenuItem,
            this.fitVideoOnPlayerSizeToolStripMenuItem});
            this.videoSizeToolStripMenuItem.Name = "videoSizeToolStripMenuItem";
            this.videoSizeToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.videoSizeToolStripMenuItem.Text = "Video size";
            this.videoSizeToolStripMenuItem.MouseEnter += new System.EventHandler(this.videoSizeToolStripMenuItem_MouseEnter);
            // 
            // originalSizeToolStripMenuItem
            // 
            this.originalSizeToolStripMenuItem.Name = "originalSizeToolStripMenuItem";
            this.originalSizeToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.originalSizeToolStripMenuItem.Text = "Original size";
            this.originalSizeToolStripMenuItem.Click += new System.EventHandler(this.originalSizeToolStripMenuItem_Click);
            // 
            // doubleSizeToolStripMenuItem
            // 
            this.doubleSizeToolStripMenuItem.Name = "doubleSizeToolStripMenuItem";
            this.doubleSizeToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.doubleSizeToolStripMenuItem.Text = "Double size";
            this.doubleSizeToolStripMenuItem.Click += new System.EventHandler(this.doubleSizeToolStripMenuItem_Click);
            // 
            // fitVideoOnPlayerSizeToolStripMenuItem
            // 
            this.fitVideoOnPlayerSizeToolStripMenuItem.Name = "fitVideoOnPlayerSizeToolStripMenuItem";
            this.fitVideoOnPlayerSizeToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.fitVideoOnPlayerSizeToolStripMenuItem.Text = "Fit video on player size";
            this.fitVideoOnPlayerSizeToolStripMenuItem.Click += new System.EventHandler(this.fitVideoOnPlayerSizeToolStripMenuItem_Click);
            // 
            // VideoControl
            // 
            this.VideoControl.BackColor = System.Drawing.Color.Black;
            this.VideoControl.Enabled = false;
            this.VideoControl.Location = new System.Drawing.Point(3, 3);
            this.VideoControl.Name = "VideoControl";
            this.VideoControl.Size = new System.Drawing.Size(397, 219);
            this.VideoControl.TabIndex = 41;
            // 
            // MainVideoPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Controls.Add(this.VideoControl);
            this.Controls.Add(this.RightPanel);
            this.Controls.Add(this.MainPanel);
            this.Name = "MainVideoPanel";
            this.Size = new System.Drawing.Size(403, 297);
            this.DoubleClick += new System.EventHandler(this.MainVideoPanel_DoubleClick);
            this.VisibleChanged += new System.EventHandler(this.MainVideoPanel_VisibleChanged);
            this.Load += new System.EventHandler(this.MainVideoPanel_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainVideoPanel_MouseDown);
            this.Resize += new System.EventHandler(this.MainVideoPanel_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.StatusIcon)).EndInit();
            this.RightPanel.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            this.MainPanel.PerformLayout();
            this.contextMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        internal global::MB.Controls.ColorSlider Volume;
        private System.Windows.Forms.Panel RightPanel;
        private global::MetalPlayer.Forms.Controls.Buttons.PauseButton PauseButton1;
        private global::MetalPlayer.Forms.Controls.Buttons.StopButton StopButton1;
        private global::MetalPlayer.Forms.Controls.Buttons.BackButton BackButton1;
        private global::MetalPlayer.Forms.Controls.Buttons.NextButton NextButton1;
        private global::MetalPlayer.Forms.Controls.Buttons.PlayButton PlayButton1;
        internal global::MB.Controls.ColorSlider TrackBar;
        private System.Windows.Forms.OpenFileDialog openFile;
        internal MetalFwk.VideoFrame VideoControl;
        internal System.Windows.Forms.Label txtFileName;
        internal System.Windows.Forms.Label txtKbps;
        internal System.Windows.Forms.Label txtTotal;
        internal System.Windows.Forms.Label txtElapsed;
        internal System.Windows.Forms.PictureBox StatusIcon;
        private System.Windows.Forms.Panel MainPanel;
        internal System.Windows.Forms.Label txtVideoSourceSize;
        private System.Windows.Forms.ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripMenuItem videoSizeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem originalSizeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem doubleSizeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fitVideoOnPlayerSizeToolStripMenuItem;
    }
}
