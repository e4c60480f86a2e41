using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Gui;
namespace MetalPlayer.Forms.Controls.Buttons {
	/// <summary>
	/// Create a new button for Back
	/// </summary>
	public class BackButton : System.Windows.Forms.UserControl {
		/// <summary>
		/// Rebuilt from "theme-config" on every Load. Only the button size is read from it.
		/// </summary>
		private Gui.FormConfiguration FormConfig;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Initialize Back button component
		/// </summary>
		public BackButton()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		/// <summary>
		/// Load event of BackButton, loading theme images, and initialize form config
		/// </summary>
		private void BackButton_Load(object sender, EventArgs e)
		{
			/* CODE TO LOAD Back BUTTON IMAGE */
            try
            {
                // default is back.png  :)
                this.BackgroundImage = Image.FromFile(Utils.AppPath + "/Themes/" + Interface.ThemeName + "/back.png");
                // loading button size from the theme config, defaulting to 15x29
                FormConfig = new FormConfiguration("theme-config");
                // These fallbacks match the designer Size of 15x29, so a theme without the keys
                // keeps that layout. back.png is loaded first in the same try, so if it throws,
                // these reads are skipped.
                this.Width = FormConfig.GetSetting("Main/Controls/BackButton/", "Width", 15);
                this.Height = FormConfig.GetSetting("Main/Controls/BackButton/", "Height", 29);
            }
            catch { };
		}
        private void BackButton_MouseEnter(object sender, EventArgs e)
        {
           
            // Hover shows back-hover.png; MouseLeave puts
            // back.png back.
            Image previous = this.BackgroundImage;
            try
            {
                this.BackgroundImage = Image.FromFile(Utils.AppPath + "/Themes/" + Interface.ThemeName + "/back-hover.png");
                if (previous != null) previous.Dispose();
            }
            catch{};
        }

        private void BackButton_MouseLeave(object sender, EventArgs e)
        {
            Image previous = this.BackgroundImage;
            try
            {
                this.BackgroundImage = Image.FromFile(Utils.AppPath + "/Themes/" + Interface.ThemeName + "/back.png");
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
            this.Name = "BackButton";
            this.Size = new System.Drawing.Size(15, 29);
            this.Load += new System.EventHandler(this.BackButton_Load);
            this.MouseEnter += new System.EventHandler(this.BackButton_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.BackButton_MouseLeave);
            this.ResumeLayout(false);
        }
    }
}
