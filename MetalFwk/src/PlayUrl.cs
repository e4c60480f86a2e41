/*
 * A small fixed-size dialog that passes the URL typed into its text box to PlayURL on
 * RadioFrame.StaticVar when Ok is clicked, then closes itself.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace MetalFwk
{
	public class PlayUrl : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button PlayUrlButton;
		private System.Windows.Forms.TextBox txtUrl;

		public PlayUrl()
		{
			InitializeComponent();
		}

		private void PlayUrlButton_Click(object sender, System.EventArgs e)
		{
			RadioFrame.StaticVar.PlayURL(txtUrl.Text);
			// The text is read before disposing, so this order matters; disposing the form also
			// closes the dialog.
			this.Dispose();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
            this.PlayUrlButton = new System.Windows.Forms.Button();
            this.txtUrl = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // PlayUrlButton
            // 
            this.PlayUrlButton.Location = new System.Drawing.Point(283, 42);
            this.PlayUrlButton.Name = "PlayUrlButton";
            this.PlayUrlButton.Size = new System.Drawing.Size(89, 23);
            this.PlayUrlButton.TabIndex = 5;
            this.PlayUrlButton.Text = "Ok";
            this.PlayUrlButton.UseVisualStyleBackColor = true;
            this.PlayUrlButton.Click += new System.EventHandler(this.PlayUrlButton_Click);
            // 
            // txtUrl
            // 
            this.txtUrl.Location = new System.Drawing.Point(12, 12);
            this.txtUrl.Name = "txtUrl";
            this.txtUrl.Size = new System.Drawing.Size(361, 20);
            this.txtUrl.TabIndex = 4;
            this.txtUrl.Text = "http://";
            // 
            // PlayUrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(383, 75);
            this.Controls.Add(this.PlayUrlButton);
            this.Controls.Add(this.txtUrl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PlayUrl";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "PlayUrl";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
