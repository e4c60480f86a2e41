/*
 * Borderless, manually positioned window that, when it loads, fills its list box with the bare
 * file names, not full paths, of the .xml files in the Playlists folder under the application's
 * base directory.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace MediaLib
{
	internal class Playlists : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ListBox savedLists;
		private System.Windows.Forms.Label Title;
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region InitializeComponent
		private void InitializeComponent()
		{
			this.savedLists = new System.Windows.Forms.ListBox();
			this.Title = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// savedLists
			// 
			this.savedLists.BackColor = Color.Black;
			this.savedLists.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.savedLists.ForeColor = Color.White;
			this.savedLists.FormattingEnabled = true;
			this.savedLists.Location = new System.Drawing.Point(3, 23);
			this.savedLists.Name = "savedLists";
			this.savedLists.Size = new System.Drawing.Size(225, 327);
			this.savedLists.TabIndex = 1;
			// 
			// Title
			// 
			this.Title.BackColor = Color.FromArgb(64, 64, 64);
			this.Title.Dock = System.Windows.Forms.DockStyle.Top;
			this.Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.Title.ForeColor = System.Drawing.Color.White;
			this.Title.Location = new System.Drawing.Point(0, 0);
			this.Title.Margin = new System.Windows.Forms.Padding(0);
			this.Title.Name = "Title";
			this.Title.Size = new System.Drawing.Size(553, 20);
			this.Title.TabIndex = 2;
			this.Title.Text = "Manage playlists";
			this.Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Playlists
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = Color.Black;
			this.ClientSize = new System.Drawing.Size(553, 361);
			this.Controls.Add(this.savedLists);
			this.Controls.Add(this.Title);
			this.ForeColor = Color.White;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "Playlists";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.Manual;
			this.Text = "Playlists";
			this.Load += new System.EventHandler(this.Playlists_Load);
			this.ResumeLayout(false);

		}
		#endregion

		#region Constructors
		public Playlists()
		{
			InitializeComponent();
		}
		#endregion

		private void Playlists_Load(object sender, System.EventArgs e)
		{
			// The folder name is appended to BaseDirectory with no separator added. GetFiles
			// throws DirectoryNotFoundException if the folder does not exist.
			DirectoryInfo fileDirectory = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory+@"Playlists");
			FileInfo[] filesInf = fileDirectory.GetFiles("*.xml");
			foreach(FileInfo fileInf in filesInf)
			{
				savedLists.Items.Add(fileInf.Name);
			}
		}

	}
}
