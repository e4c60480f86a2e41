/*
 * Shows a message centred above an OK button, which sets DialogResult.OK and is pressed by Enter,
 * so a modal ShowDialog returns OK when it closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Common
{
	/// <summary>
	/// A dialog showing a message with an OK button.
	/// </summary>
	public class MessageDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.Button cmdOk;

		public enum MessageType
		{
			Question
		}

		public MessageDialog(string message, MessageType type)
		{
			InitializeComponent();
			this.lblMessage.Text = message;
		}

		private void InitializeComponent()
		{
			this.lblMessage = new System.Windows.Forms.Label();
			this.cmdOk = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblMessage
			// 
			this.lblMessage.Location = new System.Drawing.Point(8, 8);
			this.lblMessage.Size = new System.Drawing.Size(304, 48);
			this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cmdOk
			// 
			this.cmdOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdOk.Location = new System.Drawing.Point(122, 64);
			this.cmdOk.Size = new System.Drawing.Size(75, 23);
			this.cmdOk.Text = "OK";
			// 
			// MessageDialog
			// 
			this.AcceptButton = this.cmdOk;
			this.ClientSize = new System.Drawing.Size(320, 96);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.cmdOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MessageDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Metal Player";
			this.ResumeLayout(false);
		}
	}
}
