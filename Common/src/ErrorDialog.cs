/*
 * Shows an error title with its code above a read-only details box, and opens itself from the
 * constructor without blocking the caller. A failure reading settings or writing the log is
 * swallowed, so it does not keep the window from appearing.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Common
{
	/// <summary>
	/// A small non-modal window reporting an error. While the "SaveErrLog" setting is on (its
	/// default), the error is also appended to User\ErrorLog.txt.
	/// </summary>
	public class ErrorDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.TextBox txtDetails;
		private System.Windows.Forms.Button cmdOk;

		public ErrorDialog(string title, string code, string details)
		{
			InitializeComponent();
			this.lblTitle.Text = title + " (" + code + ")";
			this.txtDetails.Text = details;

			try
			{
				Settings settings = new Settings("Settings");
				if (settings.GetSetting("SaveErrLog", true))
				{
					// An entry is the time, code and title on one line, then the details.
					File.AppendAllText(Utils.AppPath + @"User\ErrorLog.txt", DateTime.Now + " " + code + " " + title + Environment.NewLine + details + Environment.NewLine);
				}
			}
			catch
			{
			}

			this.Show();
		}

		private void CmdOk_Click(object sender, EventArgs e)
		{
			this.Dispose();
		}

		private void InitializeComponent()
		{
			this.lblTitle = new System.Windows.Forms.Label();
			this.txtDetails = new System.Windows.Forms.TextBox();
			this.cmdOk = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.lblTitle.Location = new System.Drawing.Point(8, 8);
			this.lblTitle.Size = new System.Drawing.Size(344, 20);
			// 
			// txtDetails
			// 
			this.txtDetails.Location = new System.Drawing.Point(8, 32);
			this.txtDetails.Multiline = true;
			this.txtDetails.ReadOnly = true;
			this.txtDetails.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtDetails.Size = new System.Drawing.Size(344, 96);
			// 
			// cmdOk
			// 
			this.cmdOk.Location = new System.Drawing.Point(277, 136);
			this.cmdOk.Size = new System.Drawing.Size(75, 23);
			this.cmdOk.Text = "OK";
			this.cmdOk.Click += new System.EventHandler(this.CmdOk_Click);
			// 
			// ErrorDialog
			// 
			this.ClientSize = new System.Drawing.Size(360, 167);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.txtDetails);
			this.Controls.Add(this.cmdOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ErrorDialog";
			this.ShowInTaskbar = false;
			this.Text = "Metal Player error";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
