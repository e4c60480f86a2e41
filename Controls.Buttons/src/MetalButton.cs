/*
 * A themed button that shows a text caption over its background. InitializeComponent builds the
 * caption label and hooks Load, MouseEnter and MouseLeave. Those handlers swap button.png and
 * button-hover.png from the current theme folder under the application path. ButtonCaption is
 * public, so a hosting form can set its text; only the background changes on hover.
 */
using System;
using System.Windows.Forms;
using Common;
using System.Drawing;
using Gui;
using System.ComponentModel;
namespace MetalPlayer.Forms.Controls.Buttons {
	/// <summary>
	/// Create a new button for Metal
	/// </summary>
	public class MetalButton : System.Windows.Forms.UserControl {
		private System.ComponentModel.IContainer components;
		public System.Windows.Forms.Label ButtonCaption;

        public MetalButton()
        {
            InitializeComponent();
		}

        private void MetalButton_Load(object sender, EventArgs e)
        {
			/* CODE TO LOAD Metal BUTTON IMAGE */
            try
            {
                // default is button.png  :)
                this.BackgroundImage = Image.FromFile(Utils.AppPath + "/Themes/" + Interface.ThemeName + "/button.png");
                // seting button caption parent to this, the access is public
                ButtonCaption.Parent = this;
                // The caption is made transparent over the loaded image and moved down from y=0 to
                // y=3. If button.png fails to load, the exception skips these lines and the
                // designer placement stays.
                ButtonCaption.BackColor = Color.Transparent;
                ButtonCaption.Top = 3;
            }
            catch { };
		}

		private void MetalButton_MouseEnter(object sender, System.EventArgs e)
		{
			/* CODE TO CHANGE Metal BUTTON IMAGE TO hover VERSION*/
			Image previous = this.BackgroundImage;
			try
			{
				this.BackgroundImage = Image.FromFile(Utils.AppPath + "/Themes/" + Interface.ThemeName + "/button-hover.png");
				// The replaced image is disposed only after the new one is assigned, so a failed
				// load keeps the old background intact.
				if (previous != null) previous.Dispose();
			}
			catch{};
		}

		private void MetalButton_MouseLeave(object sender, System.EventArgs e)
		{
			/* CODE TO CHANGE Metal BUTTON TO NORMAL VERSION*/
			Image previous = this.BackgroundImage;
			try
			{
				this.BackgroundImage = Image.FromFile(Utils.AppPath + "/Themes/" + Interface.ThemeName + "/button.png");
				if (previous != null) previous.Dispose();
			}
			catch{};
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ButtonCaption = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // ButtonCaption
            // 
            this.ButtonCaption.BackColor = System.Drawing.Color.Transparent;
            this.ButtonCaption.Enabled = false;
            this.ButtonCaption.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButtonCaption.ForeColor = System.Drawing.Color.White;
            this.ButtonCaption.Location = new System.Drawing.Point(3, 0);
            this.ButtonCaption.Name = "ButtonCaption";
            this.ButtonCaption.Size = new System.Drawing.Size(54, 21);
            this.ButtonCaption.TabIndex = 0;
            this.ButtonCaption.Text = "text";
            this.ButtonCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MetalButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ButtonCaption);
            this.Name = "MetalButton";
            this.Size = new System.Drawing.Size(60, 21);
            this.Load += new System.EventHandler(this.MetalButton_Load);
            this.MouseEnter += new System.EventHandler(this.MetalButton_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.MetalButton_MouseLeave);
            this.ResumeLayout(false);
        }
    }
}
