/*
 * A themed pause control that paints pause.png from the current theme folder on Load and sizes
 * itself from the PauseButton entries in theme-config. It swaps to pause-hover.png while the
 * pointer is over it. Image loads sit in try blocks with empty catches, so a missing theme file
 * leaves the previous look in place.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Gui;
using Common;
namespace MetalPlayer.Forms.Controls.Buttons
{
	/// <summary>
	/// Create a new button for Pause
	/// </summary>
	public class PauseButton : System.Windows.Forms.UserControl {
		private System.ComponentModel.IContainer components;
		private Gui.FormConfiguration FormConfig;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.SuspendLayout();
			// 
			// PauseButton
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.Name = "PauseButton";
			this.Size = new System.Drawing.Size(60, 15);
			this.Load += new System.EventHandler(this.PauseButton_Load);
			this.MouseEnter += new System.EventHandler(this.PauseButton_MouseEnter);
			this.MouseLeave += new System.EventHandler(this.PauseButton_MouseLeave);
			this.ResumeLayout(false);
        }

        public PauseButton()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

		private void PauseButton_Load(object sender, System.EventArgs e)
		{
			/* CODE TO LOAD Pause BUTTON IMAGE */
			try
			{
				// The image loads before the config, so a failed load skips the sizing and the
				// control keeps the designer size of 60x15.
				this.BackgroundImage = Image.FromFile(Utils.AppPath + "/Themes/" + Interface.ThemeName + "/pause.png");
				this.FormConfig = new Gui.FormConfiguration("theme-config");
				this.Width = this.FormConfig.GetSetting("Main/Controls/PauseButton/", "Width", 60);
				this.Height = this.FormConfig.GetSetting("Main/Controls/PauseButton/", "Height", 15);
			}
			catch{};
		}

		private void PauseButton_MouseEnter(object sender, System.EventArgs e)
		{
			/* CODE TO CHANGE Pause BUTTON IMAGE TO hover VERSION*/
			Image previous = this.BackgroundImage;
			try
			{
				this.BackgroundImage = Image.FromFile(Utils.AppPath + "/Themes/" + Interface.ThemeName + "/pause-hover.png");
				if (previous != null) previous.Dispose();
			}
			catch{};
		}

		private void PauseButton_MouseLeave(object sender, System.EventArgs e)
		{
			/* CODE TO CHANGE Pause BUTTON TO NORMAL VERSION*/
			Image previous = this.BackgroundImage;
			try
			{
				// The previous image is disposed only once the normal image has replaced it, so
				// each hover cycle releases the image it replaces.
				this.BackgroundImage = Image.FromFile(Utils.AppPath + "/Themes/" + Interface.ThemeName + "/pause.png");
				if (previous != null) previous.Dispose();
			}
			catch{};
		}
	}
}
