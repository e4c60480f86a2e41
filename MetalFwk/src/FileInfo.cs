/*
 * A Windows Forms dialog that displays the tag fields, audio details and video format details of
 * the current media, read from IDTags and MediaInfo. On load it fills the genre list and starts a
 * one-second timer. Each tick copies the current values into the controls, so the dialog follows
 * whatever media is current while it stays open. Ok and Cancel both close the dialog by disposing
 * it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MetalFwk
{
    public class FileInfo : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox IdTagGroupBox;
        private System.Windows.Forms.GroupBox VideoGroupBox;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Button ButtonCancel;

        /// <summary>
        /// FileInfoTimer is created with the components container, so disposing that container here
        /// also disposes the timer and stops any further ticks.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Builds and lays out the controls. Each group box's layout is suspended until all its
        /// children are added. The timer interval is set to 1000 ms, and the Load handler is
        /// attached so the timer starts only once the form is shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.IdTagGroupBox = new System.Windows.Forms.GroupBox();
            this.GenreCombo = new System.Windows.Forms.ComboBox();
            this.txtTrack = new System.Windows.Forms.TextBox();
            this.txtYear = new System.Windows.Forms.TextBox();
            this.txtComment = new System.Windows.Forms.TextBox();
            this.txtAlbum = new System.Windows.Forms.TextBox();
            this.txtArtist = new System.Windows.Forms.TextBox();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.lblGenre = new System.Windows.Forms.Label();
            this.lblTrack = new System.Windows.Forms.Label();
            this.lblYear = new System.Windows.Forms.Label();
            this.lblComment = new System.Windows.Forms.Label();
            this.lblAlbum = new System.Windows.Forms.Label();
            this.lblArtist = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.VideoGroupBox = new System.Windows.Forms.GroupBox();
            this.fldVideoSubType = new System.Windows.Forms.TextBox();
            this.lblVideoSubType = new System.Windows.Forms.Label();
            this.fldFourCC = new System.Windows.Forms.Label();
            this.lblFourCC = new System.Windows.Forms.Label();
            this.fldBitsPerPixel = new System.Windows.Forms.Label();
            this.lblBitsPerPixel = new System.Windows.Forms.Label();
            this.fldAverageTimePerFrame = new System.Windows.Forms.Label();
            this.lblAverageTimePerFrame = new System.Windows.Forms.Label();
            this.fldBitRate = new System.Windows.Forms.Label();
            this.lblVideoBitRate = new System.Windows.Forms.Label();
            this.fldVideoSourceSize = new System.Windows.Forms.Label();
            this.lblVideoSourceSize = new System.Windows.Forms.Label();
            this.OkButton = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.InfoGroupBox = new System.Windows.Forms.GroupBox();
            this.fldBytes = new System.Windows.Forms.Label();
            this.fldChannel = new System.Windows.Forms.Label();
            this.fldFrequency = new System.Windows.Forms.Label();
            this.lblBytes = new System.Windows.Forms.Label();
            this.lblChannel = new System.Windows.Forms.Label();
            this.lblFrequency = new System.Windows.Forms.Label();
            this.OtherInfo = new System.Windows.Forms.TextBox();
            this.txtFileName = new System.Windows.Forms.Label();
            this.lblFileName = new System.Windows.Forms.Label();
            this.FileInfoTimer = new System.Windows.Forms.Timer(this.components);
            this.fldFourCCDesc = new System.Windows.Forms.TextBox();
            this.lblFourCCDesc = new System.Windows.Forms.Label();
            this.IdTagGroupBox.SuspendLayout();
            this.VideoGroupBox.SuspendLayout();
            this.InfoGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // IdTagGroupBox
            // 
            this.IdTagGroupBox.Controls.Add(this.GenreCombo);
            this.IdTagGroupBox.Controls.Add(this.txtTrack);
            this.IdTagGroupBox.Controls.Add(this.txtYear);
            this.IdTagGroupBox.Controls.Add(this.txtComment);
            this.IdTagGroupBox.Controls.Add(this.txtAlbum);
            this.IdTagGroupBox.Controls.Add(this.txtArtist);
            this.IdTagGroupBox.Controls.Add(this.txtTitle);
            this.IdTagGroupBox.Controls.Add(this.lblGenre);
            this.IdTagGroupBox.Controls.Add(this.lblTrack);
            this.IdTagGroupBox.Controls.Add(this.lblYear);
            this.IdTagGroupBox.Controls.Add(this.lblComment);
            this.IdTagGroupBox.Controls.Add(this.lblAlbum);
            this.IdTagGroupBox.Controls.Add(this.lblArtist);
            this.IdTagGroupBox.Controls.Add(this.lblTitle);
            this.IdTagGroupBox.Location = new System.Drawing.Point(12, 12);
            this.IdTagGroupBox.Name = "IdTagGroupBox";
            this.IdTagGroupBox.Size = new System.Drawing.Size(277, 221);
            this.IdTagGroupBox.TabIndex = 0;
            this.IdTagGroupBox.TabStop = false;
            this.IdTagGroupBox.Text = "ID Tag";
            // 
            // GenreCombo
            // 
            this.GenreCombo.FormattingEnabled = true;
            this.GenreCombo.Location = new System.Drawing.Point(61, 118);
            this.GenreCombo.Name = "GenreCombo";
            this.GenreCombo.Size = new System.Drawing.Size(210, 21);
            this.GenreCombo.TabIndex = 13;
            // 
            // txtTrack
            // 
            this.txtTrack.Location = new System.Drawing.Point(206, 92);
            this.txtTrack.Name = "txtTrack";
            this.txtTrack.Size = new System.Drawing.Size(65, 20);
            this.txtTrack.TabIndex = 12;
            // 
            // txtYear
            // 
            this.txtYear.Location = new System.Drawing.Point(61, 92);
            this.txtYear.Name = "txtYear";
            this.txtYear.Size = new System.Drawing.Size(65, 20);
            this.txtYear.TabIndex = 11;
            // 
            // txtComment
            // 
            this.txtComment.Location = new System.Drawing.Point(61, 145);
            this.txtComment.Multiline = true;
            this.txtComment.Name = "txtComment";
            this.txtComment.Size = new System.Drawing.Size(210, 70);
            this.txtComment.TabIndex = 10;
            // 
            // txtAlbum
            // 
            this.txtAlbum.Location = new System.Drawing.Point(61, 68);
            this.txtAlbum.Name = "txtAlbum";
            this.txtAlbum.Size = new System.Drawing.Size(210, 20);
            this.txtAlbum.TabIndex = 9;
            // 
            // txtArtist
            // 
            this.txtArtist.Location = new System.Drawing.Point(61, 44);
            this.txtArtist.Name = "txtArtist";
            this.txtArtist.Size = new System.Drawing.Size(210, 20);
            this.txtArtist.TabIndex = 8;
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(61, 19);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(210, 20);
            this.txtTitle.TabIndex = 7;
            // 
            // lblGenre
            // 
            this.lblGenre.AutoSize = true;
            this.lblGenre.Location = new System.Drawing.Point(6, 121);
            this.lblGenre.Name = "lblGenre";
            this.lblGenre.Size = new System.Drawing.Size(39, 13);
            this.lblGenre.TabIndex = 6;
            this.lblGenre.Text = "Genre:";
            // 
            // lblTrack
            // 
            this.lblTrack.AutoSize = true;
            this.lblTrack.Location = new System.Drawing.Point(151, 95);
            this.lblTrack.Name = "lblTrack";
            this.lblTrack.Size = new System.Drawing.Size(38, 13);
            this.lblTrack.TabIndex = 5;
            this.lblTrack.Text = "Track:";
            // 
            // lblYear
            // 
            this.lblYear.AutoSize = true;
            this.lblYear.Location = new System.Drawing.Point(6, 95);
            this.lblYear.Name = "lblYear";
            this.lblYear.Size = new System.Drawing.Size(32, 13);
            this.lblYear.TabIndex = 4;
            this.lblYear.Text = "Year:";
            // 
            // lblComment
            // 
            this.lblComment.AutoSize = true;
            this.lblComment.Location = new System.Drawing.Point(6, 148);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(54, 13);
            this.lblComment.TabIndex = 3;
            this.lblComment.Text = "Comment:";
            // 
            // lblAlbum
            // 
            this.lblAlbum.AutoSize = true;
            this.lblAlbum.Location = new System.Drawing.Point(6, 71);
            this.lblAlbum.Name = "lblAlbum";
            this.lblAlbum.Size = new System.Drawing.Size(39, 13);
            this.lblAlbum.TabIndex = 2;
            this.lblAlbum.Text = "Album:";
            // 
            // lblArtist
            // 
            this.lblArtist.AutoSize = true;
            this.lblArtist.Location = new System.Drawing.Point(6, 47);
            this.lblArtist.Name = "lblArtist";
            this.lblArtist.Size = new System.Drawing.Size(33, 13);
            this.lblArtist.TabIndex = 1;
            this.lblArtist.Text = "Artist:";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(6, 22);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(30, 13);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Title:";
            // 
            // VideoGroupBox
            // 
            this.VideoGroupBox.Controls.Add(this.lblFourCCDesc);
            this.VideoGroupBox.Controls.Add(this.fldFourCCDesc);
            this.VideoGroupBox.Controls.Add(this.fldVideoSubType);
            this.VideoGroupBox.Controls.Add(this.lblVideoSubType);
            this.VideoGroupBox.Controls.Add(this.fldFourCC);
            this.VideoGroupBox.Controls.Add(this.lblFourCC);
            this.VideoGroupBox.Controls.Add(this.fldBitsPerPixel);
            this.VideoGroupBox.Controls.Add(this.lblBitsPerPixel);
            this.VideoGroupBox.Controls.Add(this.fldAverageTimePerFrame);
            this.VideoGroupBox.Controls.Add(this.lblAverageTimePerFrame);
            this.VideoGroupBox.Controls.Add(this.fldBitRate);
            this.VideoGroupBox.Controls.Add(this.lblVideoBitRate);
            this.VideoGroupBox.Controls.Add(this.fldVideoSourceSize);
            this.VideoGroupBox.Controls.Add(this.lblVideoSourceSize);
            this.VideoGroupBox.Location = new System.Drawing.Point(299, 12);
            this.VideoGroupBox.Name = "VideoGroupBox";
            this.VideoGroupBox.Size = new System.Drawing.Size(309, 220);
            this.VideoGroupBox.TabIndex = 1;
            this.VideoGroupBox.TabStop = false;
            this.VideoGroupBox.Text = "Video information";
            // 
            // fldVideoSubType
            // 
            this.fldVideoSubType.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.fldVideoSubType.Location = new System.Drawing.Point(108, 194);
            this.fldVideoSubType.Name = "fldVideoSubType";
            this.fldVideoSubType.Size = new System.Drawing.Size(191, 20);
            this.fldVideoSubType.TabIndex = 12;
            // 
            // lblVideoSubType
            // 
            this.lblVideoSubType.AutoSize = true;
            this.lblVideoSubType.Location = new System.Drawing.Point(6, 197);
            this.lblVideoSubType.Name = "lblVideoSubType";
            this.lblVideoSubType.Size = new System.Drawing.Size(77, 13);
            this.lblVideoSubType.TabIndex = 10;
            this.lblVideoSubType.Text = "Video subtype:";
            // 
            // fldFourCC
            // 
            this.fldFourCC.AutoSize = true;
            this.fldFourCC.Location = new System.Drawing.Point(105, 121);
            this.fldFourCC.Name = "fldFourCC";
            this.fldFourCC.Size = new System.Drawing.Size(53, 13);
            this.fldFourCC.TabIndex = 9;
            this.fldFourCC.Text = "Unknown";
            // 
            // lblFourCC
            // 
            this.lblFourCC.AutoSize = true;
            this.lblFourCC.Location = new System.Drawing.Point(6, 121);
            this.lblFourCC.Name = "lblFourCC";
            this.lblFourCC.Size = new System.Drawing.Size(45, 13);
            this.lblFourCC.TabIndex = 8;
            this.lblFourCC.Text = "FourCC:";
            // 
            // fldBitsPerPixel
            // 
            this.fldBitsPerPixel.AutoSize = true;
            this.fldBitsPerPixel.Location = new System.Drawing.Point(105, 95);
            this.fldBitsPerPixel.Name = "fldBitsPerPixel";
            this.fldBitsPerPixel.Size = new System.Drawing.Size(13, 13);
            this.fldBitsPerPixel.TabIndex = 7;
            this.fldBitsPerPixel.Text = "0";
            // 
            // lblBitsPerPixel
            // 
            this.lblBitsPerPixel.AutoSize = true;
            this.lblBitsPerPixel.Location = new System.Drawing.Point(6, 95);
            this.lblBitsPerPixel.Name = "lblBitsPerPixel";
            this.lblBitsPerPixel.Size = new System.Drawing.Size(69, 13);
            this.lblBitsPerPixel.TabIndex = 6;
            this.lblBitsPerPixel.Text = "Bits per pixel:";
            // 
            // fldAverageTimePerFrame
            // 
            this.fldAverageTimePerFrame.AutoSize = true;
            this.fldAverageTimePerFrame.Location = new System.Drawing.Point(105, 71);
            this.fldAverageTimePerFrame.Name = "fldAverageTimePerFrame";
            this.fldAverageTimePerFrame.Size = new System.Drawing.Size(13, 13);
            this.fldAverageTimePerFrame.TabIndex = 5;
            this.fldAverageTimePerFrame.Text = "0";
            // 
            // lblAverageTimePerFrame
            // 
            this.lblAverageTimePerFrame.AutoSize = true;
            this.lblAverageTimePerFrame.Location = new System.Drawing.Point(6, 71);
            this.lblAverageTimePerFrame.Name = "lblAverageTimePerFrame";
            this.lblAverageTimePerFrame.Size = new System.Drawing.Size(73, 13);
            this.lblAverageTimePerFrame.TabIndex = 4;
            this.lblAverageTimePerFrame.Text = "Average TPF:";
            // 
            // fldBitRate
            // 
            this.fldBitRate.AutoSize = true;
            this.fldBitRate.Location = new System.Drawing.Point(105, 47);
            this.fldBitRate.Name = "fldBitRate";
            this.fldBitRate.Size = new System.Drawing.Size(13, 13);
            this.fldBitRate.TabIndex = 3;
            this.fldBitRate.Text = "0";
            // 
            // lblVideoBitRate
            // 
            this.lblVideoBitRate.AutoSize = true;
            this.lblVideoBitRate.Location = new System.Drawing.Point(6, 47);
            this.lblVideoBitRate.Name = "lblVideoBitRate";
            this.lblVideoBitRate.Size = new System.Drawing.Size(43, 13);
            this.lblVideoBitRate.TabIndex = 2;
            this.lblVideoBitRate.Text = "Bit rate:";
            // 
            // fldVideoSourceSize
            // 
            this.fldVideoSourceSize.AutoSize = true;
            this.fldVideoSourceSize.Location = new System.Drawing.Point(105, 22);
            this.fldVideoSourceSize.Name = "fldVideoSourceSize";
            this.fldVideoSourceSize.Size = new System.Drawing.Size(30, 13);
            this.fldVideoSourceSize.TabIndex = 1;
            this.fldVideoSourceSize.Text = "0 x 0";
            // 
            // lblVideoSourceSize
            // 
            this.lblVideoSourceSize.AutoSize = true;
            this.lblVideoSourceSize.Location = new System.Drawing.Point(6, 22);
            this.lblVideoSourceSize.Name = "lblVideoSourceSize";
            this.lblVideoSourceSize.Size = new System.Drawing.Size(93, 13);
            this.lblVideoSourceSize.TabIndex = 0;
            this.lblVideoSourceSize.Text = "Video source size:";
            // 
            // OkButton
            // 
            this.OkButton.Location = new System.Drawing.Point(447, 354);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 21);
            this.OkButton.TabIndex = 2;
            this.OkButton.Text = "Ok";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Location = new System.Drawing.Point(528, 354);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(74, 21);
            this.ButtonCancel.TabIndex = 3;
            this.ButtonCancel.Text = "Cancel";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            this.ButtonCancel.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // InfoGroupBox
            // 
            this.InfoGroupBox.Controls.Add(this.fldBytes);
            this.InfoGroupBox.Controls.Add(this.fldChannel);
            this.InfoGroupBox.Controls.Add(this.fldFrequency);
            this.InfoGroupBox.Controls.Add(this.lblBytes);
            this.InfoGroupBox.Controls.Add(this.lblChannel);
            this.InfoGroupBox.Controls.Add(this.lblFrequency);
            this.InfoGroupBox.Controls.Add(this.OtherInfo);
            this.InfoGroupBox.Location = new System.Drawing.Point(12, 263);
            this.InfoGroupBox.Name = "InfoGroupBox";
            this.InfoGroupBox.Size = new System.Drawing.Size(596, 85);
            this.InfoGroupBox.TabIndex = 6;
            this.InfoGroupBox.TabStop = false;
            // 
            // fldBytes
            // 
            this.fldBytes.AutoSize = true;
            this.fldBytes.Location = new System.Drawing.Point(72, 60);
            this.fldBytes.Name = "fldBytes";
            this.fldBytes.Size = new System.Drawing.Size(13, 13);
            this.fldBytes.TabIndex = 14;
            this.fldBytes.Text = "0";
            // 
            // fldChannel
            // 
            this.fldChannel.AutoSize = true;
            this.fldChannel.Location = new System.Drawing.Point(72, 38);
            this.fldChannel.Name = "fldChannel";
            this.fldChannel.Size = new System.Drawing.Size(53, 13);
            this.fldChannel.TabIndex = 13;
            this.fldChannel.Text = "Unknown";
            // 
            // fldFrequency
            // 
            this.fldFrequency.AutoSize = true;
            this.fldFrequency.Location = new System.Drawing.Point(72, 16);
            this.fldFrequency.Name = "fldFrequency";
            this.fldFrequency.Size = new System.Drawing.Size(13, 13);
            this.fldFrequency.TabIndex = 12;
            this.fldFrequency.Text = "0";
            // 
            // lblBytes
            // 
            this.lblBytes.AutoSize = true;
            this.lblBytes.Location = new System.Drawing.Point(6, 60);
            this.lblBytes.Name = "lblBytes";
            this.lblBytes.Size = new System.Drawing.Size(33, 13);
            this.lblBytes.TabIndex = 11;
            this.lblBytes.Text = "Bytes";
            // 
            // lblChannel
            // 
            this.lblChannel.AutoSize = true;
            this.lblChannel.Location = new System.Drawing.Point(6, 38);
            this.lblChannel.Name = "lblChannel";
            this.lblChannel.Size = new System.Drawing.Size(49, 13);
            this.lblChannel.TabIndex = 10;
            this.lblChannel.Text = "Channel:";
            // 
            // lblFrequency
            // 
            this.lblFrequency.AutoSize = true;
            this.lblFrequency.Location = new System.Drawing.Point(6, 16);
            this.lblFrequency.Name = "lblFrequency";
            this.lblFrequency.Size = new System.Drawing.Size(60, 13);
            this.lblFrequency.TabIndex = 9;
            this.lblFrequency.Text = "Frequency:";
            // 
            // OtherInfo
            // 
            this.OtherInfo.Location = new System.Drawing.Point(329, 14);
            this.OtherInfo.Multiline = true;
            this.OtherInfo.Name = "OtherInfo";
            this.OtherInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.OtherInfo.Size = new System.Drawing.Size(261, 65);
            this.OtherInfo.TabIndex = 8;
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(70, 247);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(538, 13);
            this.txtFileName.TabIndex = 9;
            this.txtFileName.Text = "No file loaded";
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.Location = new System.Drawing.Point(21, 247);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(26, 13);
            this.lblFileName.TabIndex = 8;
            this.lblFileName.Text = "File:";
            // 
            // FileInfoTimer
            // 
            this.FileInfoTimer.Interval = 1000;
            this.FileInfoTimer.Tick += new System.EventHandler(this.FileInfoTimer_Tick);
            // 
            // fldFourCCDesc
            // 
            this.fldFourCCDesc.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.fldFourCCDesc.Location = new System.Drawing.Point(9, 161);
            this.fldFourCCDesc.Multiline = true;
            this.fldFourCCDesc.Name = "fldFourCCDesc";
            this.fldFourCCDesc.Size = new System.Drawing.Size(290, 27);
            this.fldFourCCDesc.TabIndex = 13;
            // 
            // lblFourCCDesc
            // 
            this.lblFourCCDesc.AutoSize = true;
            this.lblFourCCDesc.Location = new System.Drawing.Point(6, 145);
            this.lblFourCCDesc.Name = "lblFourCCDesc";
            this.lblFourCCDesc.Size = new System.Drawing.Size(99, 13);
            this.lblFourCCDesc.TabIndex = 14;
            this.lblFourCCDesc.Text = "FourCC description:";
            // 
            // FileInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(620, 387);
            this.Controls.Add(this.txtFileName);
            this.Controls.Add(this.lblFileName);
            this.Controls.Add(this.InfoGroupBox);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.VideoGroupBox);
            this.Controls.Add(this.IdTagGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FileInfo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "File Information";
            this.Load += new System.EventHandler(this.FileInfo_Load);
            this.IdTagGroupBox.ResumeLayout(false);
            this.IdTagGroupBox.PerformLayout();
            this.VideoGroupBox.ResumeLayout(false);
            this.VideoGroupBox.PerformLayout();
            this.InfoGroupBox.ResumeLayout(false);
            this.InfoGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblComment;
        private System.Windows.Forms.Label lblAlbum;
        private System.Windows.Forms.Label lblArtist;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.Label lblGenre;
        private System.Windows.Forms.Label lblTrack;
        private System.Windows.Forms.Label lblYear;
        private System.Windows.Forms.TextBox txtAlbum;
        private System.Windows.Forms.TextBox txtArtist;
        private System.Windows.Forms.ComboBox GenreCombo;
        private System.Windows.Forms.TextBox txtTrack;
        private System.Windows.Forms.TextBox txtYear;
        private System.Windows.Forms.TextBox txtComment;
        private GroupBox InfoGroupBox;
        private TextBox OtherInfo;
        private Label txtFileName;
        private Label lblFileName;
        private Label lblChannel;
        private Label lblFrequency;
        private Label fldBytes;
        private Label fldChannel;
        private Label fldFrequency;
        private Label lblBytes;
        private Label fldVideoSourceSize;
        private Label lblVideoSourceSize;
        private Label fldBitRate;
        private Label lblVideoBitRate;
        private Label fldAverageTimePerFrame;
        private Label lblAverageTimePerFrame;
        private Label lblBitsPerPixel;
        private Label fldBitsPerPixel;
        private Label fldFourCC;
        private Label lblFourCC;
        private Label lblVideoSubType;
        private TextBox fldVideoSubType;
        /// <summary>
        /// Owned by components; fires FileInfoTimer_Tick about once a second.
        /// </summary>
        private Timer FileInfoTimer;
        private Label lblFourCCDesc;
        private TextBox fldFourCCDesc;
    
        public FileInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Until the first tick, about a second after load, the fields show their designer defaults
        /// such as "0" and "Unknown".
        /// </summary>
        private void FileInfo_Load(object sender, EventArgs e)
        {
            FileInfoTimer.Enabled = true;
            FileInfoTimer.Start();
            IDTags.FillGenreCombo(GenreCombo);
        }

        /// <summary>
        /// Disposing the form also releases the timer through components.
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            this.Dispose();
        }

        /// <summary>
        /// Behaves exactly like Cancel: nothing typed into the tag boxes is read back.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            this.Dispose();
        }

        /// <summary>
        /// Overwrites every field on each tick, so text typed into a tag box is replaced within a
        /// second. For a 640 by 480 source, the size field reads "640 x 480". If any read throws,
        /// the remaining fields keep their old text for this tick and are retried on the next one.
        /// </summary>
        private void FileInfoTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                txtTitle.Text = IDTags.Title;
                txtArtist.Text = IDTags.Artist;
                txtAlbum.Text = IDTags.Album;
                txtYear.Text = IDTags.Year;
                txtTrack.Text = IDTags.Track;
                txtComment.Text = IDTags.Comment;
                OtherInfo.Text = MediaInfo.RadioChannelInfo;
                txtFileName.Text = MediaInfo.FilePath;
                fldFrequency.Text = IDTags.Hz;
                fldChannel.Text = IDTags.Channel;
                fldBytes.Text = IDTags.Bytes;
                fldVideoSourceSize.Text = MediaInfo.VideoSourceWidth.ToString() + " x " + MediaInfo.VideoSourceHeight.ToString();
                fldBitRate.Text = MediaInfo.VideoBitRate.ToString();
                fldAverageTimePerFrame.Text = MediaInfo.AverageTimePerFrame.ToString();
                fldBitsPerPixel.Text = MediaInfo.BitsPerPixel.ToString();
                fldFourCC.Text = MediaInfo.FourCC.ToString();
                fldVideoSubType.Text = MediaInfo.VideoSubType.ToString();
                fldFourCCDesc.Text = MediaInfo.FourCCDescription;
            }
            catch
            {
            }
        }
    }
}
