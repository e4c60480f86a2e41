using System.ComponentModel;

namespace Visualisation
{
    partial class VisualisationControl
    {
        private IContainer components;
        private System.Windows.Forms.PictureBox pictureBoxSpectrum;
        private System.Windows.Forms.Timer VisTimer;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Designer support – do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pictureBoxSpectrum = new System.Windows.Forms.PictureBox();
            this.VisTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSpectrum)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxSpectrum
            // 
            this.pictureBoxSpectrum.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxSpectrum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxSpectrum.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxSpectrum.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxSpectrum.Name = "pictureBoxSpectrum";
            this.pictureBoxSpectrum.Size = new System.Drawing.Size(234, 99);
            this.pictureBoxSpectrum.TabIndex = 24;
            this.pictureBoxSpectrum.TabStop = false;
            this.pictureBoxSpectrum.Click += new System.EventHandler(this.PictureBoxSpectrum_Click);
            // 
            // VisTimer
            // 
            this.VisTimer.Enabled = true;
            this.VisTimer.Interval = 1000;
            this.VisTimer.Tick += new System.EventHandler(this.VisTimer_Tick);
            // 
            // VisualisationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBoxSpectrum);
            this.Enabled = false;
            this.Name = "VisualisationControl";
            this.Size = new System.Drawing.Size(234, 99);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSpectrum)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
