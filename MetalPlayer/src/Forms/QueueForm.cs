/*
 * Shows the queue in a docked list view, which the main window's queue fills once
 * InitializeComponent has created it.
 */
using System;
using System.Windows.Forms;

namespace MetalPlayer.Forms
{
	/// <summary>
	/// Lists the files waiting in the queue, the next one first.
	/// </summary>
	public class QueueForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListView queueList;

		public QueueForm()
		{
			InitializeComponent();
			Main.StaticVar.codeBehind.queue.FillListView(this.queueList);
		}

		private void InitializeComponent()
		{
			this.queueList = new System.Windows.Forms.ListView();
			this.SuspendLayout();
			// 
			// queueList
			// 
			this.queueList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.queueList.Name = "queueList";
			this.queueList.View = System.Windows.Forms.View.List;
			// 
			// QueueForm
			// 
			this.ClientSize = new System.Drawing.Size(300, 200);
			this.Controls.Add(this.queueList);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Name = "QueueForm";
			this.ShowInTaskbar = false;
			this.Text = "Queue";
			this.ResumeLayout(false);
		}
	}
}
