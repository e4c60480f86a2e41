/*
 * Shows a fixed-size dialog with one text box for a radio station's name and one for its URL. Add
 * copies both texts into RadioName and RadioUrl, and hides the dialog only when neither is empty.
 * Cancel disposes the dialog instead of hiding it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace MediaLib
{
	public class AddRadioStationForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label lblRadioName;
		private System.Windows.Forms.TextBox txtRadioName;
		private System.Windows.Forms.TextBox txtUrlRadio;
		private System.Windows.Forms.Label lblUrl;
		private System.Windows.Forms.Button CmdOk;
		private System.Windows.Forms.Button CmdCancel;
		/// <summary>
		/// Backing fields filled in by the Add button. They stay null until Add is pressed at least
		/// once.
		/// </summary>
		private string radioName;
		private string radioUrl;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblRadioName = new System.Windows.Forms.Label();
			this.txtRadioName = new System.Windows.Forms.TextBox();
			this.txtUrlRadio = new System.Windows.Forms.TextBox();
			this.lblUrl = new System.Windows.Forms.Label();
			this.CmdOk = new System.Windows.Forms.Button();
			this.CmdCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblRadioName
			// 
			this.lblRadioName.AutoSize = true;
			this.lblRadioName.Location = new System.Drawing.Point(12, 20);
			this.lblRadioName.Name = "lblRadioName";
			this.lblRadioName.Size = new System.Drawing.Size(67, 13);
			this.lblRadioName.TabIndex = 0;
			this.lblRadioName.Text = "Radio name:";
			// 
			// txtRadioName
			// 
			this.txtRadioName.Location = new System.Drawing.Point(85, 17);
			this.txtRadioName.Name = "txtRadioName";
			this.txtRadioName.Size = new System.Drawing.Size(261, 20);
			this.txtRadioName.TabIndex = 1;
			// 
			// txtUrlRadio
			// 
			this.txtUrlRadio.Location = new System.Drawing.Point(85, 43);
			this.txtUrlRadio.Name = "txtUrlRadio";
			this.txtUrlRadio.Size = new System.Drawing.Size(261, 20);
			this.txtUrlRadio.TabIndex = 2;
			// 
			// lblUrl
			// 
			this.lblUrl.AutoSize = true;
			this.lblUrl.Location = new System.Drawing.Point(12, 46);
			this.lblUrl.Name = "lblUrl";
			this.lblUrl.Size = new System.Drawing.Size(32, 13);
			this.lblUrl.TabIndex = 3;
			this.lblUrl.Text = "URL:";
			// 
			// CmdOk
			// 
			this.CmdOk.Location = new System.Drawing.Point(212, 80);
			this.CmdOk.Name = "CmdOk";
			this.CmdOk.Size = new System.Drawing.Size(64, 25);
			this.CmdOk.TabIndex = 4;
			this.CmdOk.Text = "Add";
			this.CmdOk.UseVisualStyleBackColor = true;
			this.CmdOk.Click += new System.EventHandler(this.CmdOk_Click);
			// 
			// CmdCancel
			// 
			this.CmdCancel.Location = new System.Drawing.Point(282, 80);
			this.CmdCancel.Name = "CmdCancel";
			this.CmdCancel.Size = new System.Drawing.Size(64, 25);
			this.CmdCancel.TabIndex = 5;
			this.CmdCancel.Text = "Cancel";
			this.CmdCancel.UseVisualStyleBackColor = true;
			this.CmdCancel.Click += new System.EventHandler(this.CmdCancel_Click);
			// 
			// AddRadioStationForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(358, 110);
			this.Controls.Add(this.CmdCancel);
			this.Controls.Add(this.CmdOk);
			this.Controls.Add(this.lblUrl);
			this.Controls.Add(this.txtUrlRadio);
			this.Controls.Add(this.txtRadioName);
			this.Controls.Add(this.lblRadioName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AddRadioStationForm";
			this.ShowInTaskbar = false;
			this.Text = "Add radio station";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public AddRadioStationForm()
		{
			InitializeComponent();
		}

		public string RadioName
		{
			get{ return this.radioName;}
			set{ this.radioName = value;}
		}

		public string RadioUrl
		{
			get{ return this.radioUrl;}
			set{ this.radioUrl = value;}
		}

		private void CmdCancel_Click(object sender, System.EventArgs e)
		{
			// The form is disposed rather than hidden, so it cannot be shown again. RadioName and
			// RadioUrl keep whatever an earlier, rejected Add press stored.
			this.Dispose();
		}

		private void CmdOk_Click(object sender, System.EventArgs e)
		{
			RadioName = txtRadioName.Text;
			RadioUrl = txtUrlRadio.Text;
			// A box holding only spaces counts as filled in. If either box is empty the dialog
			// stays open, but both properties have already been overwritten.
			if (RadioName != string.Empty && RadioUrl != string.Empty)
			{
				this.Hide();
			}
		}
	}
}
