using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Gui;
namespace MetalPlayer.Forms.Controls.Buttons {
	/// <summary>
	/// Create a new button for Play
	/// </summary>
	public class PlayButton : System.Windows.Forms.UserControl {
		/// <summary>
		/// Rebuilt from "theme-config" on every Load. Only the button size is read from it.
		/// </summary>
		private Gui.FormConfiguration FormConfig;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Initialize Play button component
		/// </summary>
		public PlayButton()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		/// <summary>
		/// Load event of PlayButton, loading theme images, and initialize form config
		/// </summary>
		private void PlayButton_Load(object sender, EventArgs e)
		{
			/* CODE TO LOAD Play BUTTON IMAGE */
            try
            {
                // default is play.png  :)
                this.BackgroundImage = Image.FromFile(Utils.AppPath + "/Themes/" + Interface.ThemeName + "/play.png");
                // loading button size from the theme config, defaulting to 28x29
                FormConfig = new FormConfiguration("theme-config");
                // These fallbacks match the designer Size of 28x29, so a theme without the keys
                // keeps that layout. play.png is loaded first in the same try, so if it throws,
                // these reads are skipped.
                this.Width = FormConfig.GetSetting("Main/Controls/PlayButton/", "Width", 28);
                this.Height = FormConfig.GetSetting("Main/Controls/PlayButton/", "Height", 29);
            }
            catch { };
		}
        private void PlayButton_MouseEnter(object sender, EventArgs e)
        {
           
            // With theme "Dark" this reads AppPath\Themes\Dark\play-hover.png. MouseLeave puts
            // play.png back.
            Image previous = this.BackgroundImage;
            try
            {
                this.BackgroundImage = Image.FromFile(Utils.AppPath + "/Themes/" + Interface.ThemeName + "/play-hover.png");
                if (previous != null) previous.Dispose();
            }
            catch{};
        }

        private void PlayButton_MouseLeave(object sender, EventArgs e)
        {
            Image previous = this.BackgroundImage;
            try
            {
                this.BackgroundImage = Image.FromFile(Utils.AppPath + "/Themes/" + Interface.ThemeName + "/play.png");
                if (previous != null) previous.Dispose();
            }
            catch{};
        }

        /// <summary>
        /// Event to dispose components we are not using
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// A Margin of 0 lets the buttons sit flush inside a flow or table layout.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "PlayButton";
            this.Size = new System.Drawing.Size(28, 29);
            this.Load += new System.EventHandler(this.PlayButton_Load);
            this.MouseEnter += new System.EventHandler(this.PlayButton_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.PlayButton_MouseLeave);
            this.ResumeLayout(false);
        }
    }
}
