/*
 * A themed close control: on Load it paints close-button.png from the current theme folder under
 * the application path and sizes itself from theme-config. MouseEnter and MouseLeave then swap
 * between the hover image and the normal image. Each image load sits in a try with an empty catch,
 * so a missing or unreadable file leaves the control as it was.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Common;
using Gui;
namespace MetalPlayer.Forms.Controls.Buttons
{
	/// <summary>
	/// Create a new button for CloseButton
	/// </summary>
	public class CloseButton : System.Windows.Forms.UserControl {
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
			// CloseButton
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "CloseButton";
			this.Size = new System.Drawing.Size(43, 16);
			this.Load += new System.EventHandler(this.CloseButton_Load);
			this.MouseEnter += new System.EventHandler(this.CloseButton_MouseEnter);
			this.MouseLeave += new System.EventHandler(this.CloseButton_MouseLeave);
			this.ResumeLayout(false);
        }

        public CloseButton()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

		private void CloseButton_Load(object sender, System.EventArgs e)
		{
			/* CODE TO LOAD CLOSE BUTTON IMAGE */
			try
			{
				// The image loads first in the same try, so if it throws, the sizing below is
				// skipped and the designer size of 43x16 stays.
				this.BackgroundImage = System.Drawing.Image.FromFile(Common.Utils.AppPath + "/Themes/" + Gui.Interface.ThemeName + "/close-button.png");
				this.FormConfig = new Gui.FormConfiguration("theme-config");
				this.Width = this.FormConfig.GetSetting("Main/Controls/CloseButton/", "Width", 43);
				this.Height = this.FormConfig.GetSetting("Main/Controls/CloseButton/", "Height", 16);
			}
			catch{};
		}

		private void CloseButton_MouseEnter(object sender, System.EventArgs e)
		{
			System.Drawing.Image previous = this.BackgroundImage;
			try
			{
				// The old image is disposed only after the new one is assigned; if FromFile
				// throws, the current background is kept.
				this.BackgroundImage = System.Drawing.Image.FromFile(Common.Utils.AppPath + "/Themes/" + Gui.Interface.ThemeName + "/close-button-hover.png");
				if (previous != null) previous.Dispose();
			}
			catch{};
		}

		private void CloseButton_MouseLeave(object sender, System.EventArgs e)
		{
			System.Drawing.Image previous = this.BackgroundImage;
			try
			{
				this.BackgroundImage = System.Drawing.Image.FromFile(Common.Utils.AppPath + "/Themes/" + Gui.Interface.ThemeName + "/close-button.png");
				if (previous != null) previous.Dispose();
			}
			catch{};
		}
	}
}
