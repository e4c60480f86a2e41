using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Gui;
namespace MetalPlayer.Forms.Controls.Buttons
{
	/// <summary>
	/// Create a new button for Stop
	/// </summary>
	public class StopButton : System.Windows.Forms.UserControl {
		/// <summary>
		/// Rebuilt from "theme-config" on each Load and used only for the size.
		/// </summary>
		private Gui.FormConfiguration FormConfig;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Initialize Stop button component
		/// </summary>
		public StopButton()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		/// <summary>
		/// Load event of StopButton, loading theme images, and initialize form config
		/// </summary>
		private void StopButton_Load(object sender, System.EventArgs e)
		{
			/* CODE TO LOAD Stop BUTTON IMAGE */
			try
			{
				this.BackgroundImage = System.Drawing.Image.FromFile(Common.Utils.AppPath + "/Themes/" + Gui.Interface.ThemeName + "/stop.png");
				this.FormConfig = new Gui.FormConfiguration("theme-config");
				// The fallbacks of 60x15 equal the designer Size. stop.png is loaded first in the
				// same try, so if that throws, the size keys are never read.
				this.Width = this.FormConfig.GetSetting("Main/Controls/StopButton/", "Width", 60);
				this.Height = this.FormConfig.GetSetting("Main/Controls/StopButton/", "Height", 15);
			}
			catch{};
		}

		/// <summary>
		/// With theme "Dark" this reads AppPath\Themes\Dark\stop-hover.png.
		/// </summary>
		private void StopButton_MouseEnter(object sender, System.EventArgs e)
		{
			/* CODE TO CHANGE Stop BUTTON IMAGE TO hover VERSION*/
			Image previous = this.BackgroundImage;
			try
			{
				this.BackgroundImage = System.Drawing.Image.FromFile(Common.Utils.AppPath + "/Themes/" + Gui.Interface.ThemeName + "/stop-hover.png");
				if (previous != null) previous.Dispose();
			}
			catch{};
		}

		private void StopButton_MouseLeave(object sender, System.EventArgs e)
		{
			Image previous = this.BackgroundImage;
			try
			{
				this.BackgroundImage = System.Drawing.Image.FromFile(Common.Utils.AppPath + "/Themes/" + Gui.Interface.ThemeName + "/stop.png");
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
		/// The Control back colour shows wherever stop.png is transparent or absent.
		/// </summary>
		private void InitializeComponent() {
			this.SuspendLayout();
			// 
			// StopButton
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.Name = "StopButton";
			this.Size = new System.Drawing.Size(60, 15);
			this.Load += new System.EventHandler(this.StopButton_Load);
			this.MouseEnter += new System.EventHandler(this.StopButton_MouseEnter);
			this.MouseLeave += new System.EventHandler(this.StopButton_MouseLeave);
			this.ResumeLayout(false);
        }
    }
}
