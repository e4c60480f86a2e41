/*
 * Backs the player's playlist window, a DataGridView bound to the first table of a DataSet held by
 * PlaylistCodeBehind, which does the loading, saving, adding and row lookups. The constructor
 * loads the saved playlist file or builds an empty table, and closing the form writes it back.
 * Each play request picks a row index, stores it in MediaInfo.CurrentSong, reads the path from
 * column 1 and hands it to MetalControl after stopping the current track. The queue buttons pass
 * the selected path to the queue held by Main.StaticVar.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using MetalFwk;
using MetalPlayer.Forms.Controls.Buttons;

namespace MetalPlayer.Forms
{
	/// <summary>
	/// The skinned playlist window. It loads User\CurrentPlaylist.xml at start and saves it when it
	/// closes; its rows are played in order, at random, or as chosen.
	/// </summary>
	public class Playlist : System.Windows.Forms.Form
	{
		#region Variables
		private const string PlaylistPath = @"User\CurrentPlaylist.xml";
		/// <summary>
		/// Set by every constructor call, so it refers to the most recently created window.
		/// </summary>
		private static Playlist staticVar;
		private PlaylistCodeBehind codeBehind = new PlaylistCodeBehind();
		/// <summary>
		/// One generator for the form's life, so successive shuffle picks come from one sequence.
		/// </summary>
		private Random random = new Random();

		private Gui.FormSkin formSkin1;
		private CloseButton closeButton1;
		private System.Windows.Forms.DataGridView playlistView;
		private MetalButton cmdAddFiles;
		private MetalButton cmdAddFolder;
		private MetalButton cmdRemove;
		private MetalButton cmdClear;
		private MetalButton cmdQueue;
		private MetalButton cmdShowQueue;
		#endregion

		#region Constructor
		public Playlist()
		{
			staticVar = this;
			InitializeComponent();

			// This must follow InitializeComponent, since both branches work on playlistView; the
			// path is AppPath with PlaylistPath appended.
			if (File.Exists(Common.Utils.AppPath + PlaylistPath))
			{
				this.codeBehind.LoadPlaylist(Common.Utils.AppPath + PlaylistPath, this.playlistView);
			}
			else
			{
				// PlaylistCodeBehind starts with no DataSet, and DeleteAll calls ds.Clear, so one
				// must exist first.
				this.codeBehind.Ds = new DataSet();
				this.ClearPlaylist();
			}
		}
		#endregion

		#region Properties
		public static Playlist StaticVar
		{
			get { return staticVar; }
			set { staticVar = value; }
		}

		/// <summary>
		/// The rows of the playlist: Title in column 0, Path in column 1.
		/// </summary>
		internal DataTable Songs
		{
			get { return this.codeBehind.Ds.Tables[0]; }
		}
		#endregion

		#region Methods
		/// <summary>
		/// Plays the row at index and remembers it as the current song.
		/// </summary>
		internal void PlayFile(int index)
		{
			// There is no range check here; callers such as the double-click handler check the
			// index first.
			MediaInfo.CurrentSong = index;
			Play(this.Songs.Rows[index][1].ToString());
		}

		/// <summary>
		/// Plays the row after the current one; after the last row comes the first.
		/// </summary>
		public void PlayNext()
		{
			if (this.Songs.Rows.Count > 0)
			{
				string file = this.codeBehind.GetNextSong(MediaInfo.CurrentSong);
				// This mirrors GetNextSong's wrap: with 3 rows and CurrentSong 2, the file is row
				// 0 and CurrentSong becomes 0.
				MediaInfo.CurrentSong = (MediaInfo.CurrentSong + 1 < this.Songs.Rows.Count) ? MediaInfo.CurrentSong + 1 : 0;
				Play(file);
			}
		}

		/// <summary>
		/// Plays the row before the current one; there is none before the first row.
		/// </summary>
		public void PlayPrevious()
		{
			// The upper bound lets CurrentSong equal Rows.Count, as after the playing last row is
			// removed: with 2 rows left and CurrentSong 2, row 1 plays.
			if (MediaInfo.CurrentSong > 0 && MediaInfo.CurrentSong <= this.Songs.Rows.Count)
			{
				string file = this.codeBehind.GetPreviousSong(MediaInfo.CurrentSong);
				MediaInfo.CurrentSong = MediaInfo.CurrentSong - 1;
				Play(file);
			}
		}

		public void PlayRandomFile()
		{
			if (this.Songs.Rows.Count > 0)
			{
				// Next(n) returns 0 to n - 1, so the index is always a valid row.
				MediaInfo.CurrentSong = this.random.Next(this.Songs.Rows.Count);
				Play(this.codeBehind.GetRandomSong(MediaInfo.CurrentSong));
			}
		}

		/// <summary>
		/// Opens the window that finds a song of the playlist by its title (Ctrl+J).
		/// </summary>
		public void ShowSearchWindow()
		{
			new SearchForm().Show();
		}

		internal void AddFiles(string[] files)
		{
			foreach (string file in files)
			{
				this.codeBehind.AddItem(Path.GetFileName(file), Path.GetDirectoryName(file));
			}
		}

		internal void AddFolder(string folder)
		{
			this.codeBehind.AddFolders(folder);
		}

		private static void Play(string file)
		{
			MetalControl.Stop();
			MetalControl.Open(file);
		}

		private void ClearPlaylist()
		{
			// DeleteAll clears the grid's columns and rebinds, so the new Path column shows until
			// ShowTitleOnly hides it.
			this.codeBehind.DeleteAll(this.playlistView);
			this.ShowTitleOnly();
		}

		/// <summary>
		/// Hides the Path column and widens the Title.
		/// </summary>
		private void ShowTitleOnly()
		{
			this.playlistView.Columns[1].Visible = false;
			this.playlistView.Columns[0].Width = 500;
		}

		private string SelectedFile()
		{
			if (this.playlistView.CurrentRow == null)
			{
				return null;
			}
			// The grid is bound to Songs, so its current row index is used directly as the table
			// row index.
			return this.Songs.Rows[this.playlistView.CurrentRow.Index][1].ToString();
		}
		#endregion

		#region Events
		private void PlaylistView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			// RowIndex is -1 for a header cell, which the lower bound filters out.
			if (e.RowIndex >= 0 && e.RowIndex < this.Songs.Rows.Count)
			{
				this.PlayFile(e.RowIndex);
			}
		}

		private void CmdAddFiles_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFile = new OpenFileDialog();
			openFile.Multiselect = true;
			if (openFile.ShowDialog() == DialogResult.OK)
			{
				this.AddFiles(openFile.FileNames);
			}
			openFile.Dispose();
		}

		private void CmdAddFolder_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog folderBrowser = new FolderBrowserDialog();
			if (folderBrowser.ShowDialog() == DialogResult.OK)
			{
				this.AddFolder(folderBrowser.SelectedPath);
			}
			folderBrowser.Dispose();
		}

		private void CmdRemove_Click(object sender, EventArgs e)
		{
			if (this.playlistView.CurrentRow != null)
			{
				int index = this.playlistView.CurrentRow.Index;
				// Removing the playing row itself leaves CurrentSong unchanged, so it then points
				// at the row that followed.
				this.codeBehind.DeleteFile(index);
				// The playing song moves up a row when a row above it goes.
				if (index < MediaInfo.CurrentSong)
				{
					MediaInfo.CurrentSong--;
				}
			}
		}

		private void CmdClear_Click(object sender, EventArgs e)
		{
			this.ClearPlaylist();
		}

		private void CmdQueue_Click(object sender, EventArgs e)
		{
			string file = this.SelectedFile();
			if (file != null)
			{
				Main.StaticVar.codeBehind.queue.AddToQueue(file);
			}
		}

		private void CmdShowQueue_Click(object sender, EventArgs e)
		{
			Main.StaticVar.codeBehind.queue.ShowQueueForm();
		}

		private void CloseButton1_Click(object sender, EventArgs e)
		{
			// Hiding keeps the form and its data; the playlist is saved only when FormClosing
			// runs.
			this.Hide();
		}

		private void Playlist_Load(object sender, EventArgs e)
		{
			// The grid makes its columns again when the window is first shown.
			this.ShowTitleOnly();
		}

		private void Playlist_FormClosing(object sender, FormClosingEventArgs e)
		{
			this.codeBehind.SavePlaylist(Common.Utils.AppPath + PlaylistPath, this.playlistView);
		}
		#endregion

		#region Windows Form Designer generated code
		private MetalButton NewButton(string caption, int left, EventHandler click)
		{
			MetalButton button = new MetalButton();
			button.ButtonCaption.Text = caption;
			button.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			// Every button sits at y 266 on the bottom edge; callers space them 62 pixels apart
			// from left 12.
			button.Location = new System.Drawing.Point(left, 266);
			button.Click += click;
			this.Controls.Add(button);
			return button;
		}

		private void InitializeComponent()
		{
			this.formSkin1 = new Gui.FormSkin();
			this.closeButton1 = new CloseButton();
			this.playlistView = new System.Windows.Forms.DataGridView();
			((System.ComponentModel.ISupportInitialize)(this.playlistView)).BeginInit();
			this.SuspendLayout();
			// 
			// closeButton1
			// 
			this.closeButton1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.closeButton1.Location = new System.Drawing.Point(345, 2);
			this.closeButton1.Click += new System.EventHandler(this.CloseButton1_Click);
			// 
			// playlistView
			// 
			this.playlistView.AllowUserToAddRows = false;
			this.playlistView.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.playlistView.BackgroundColor = System.Drawing.Color.Black;
			this.playlistView.ColumnHeadersVisible = false;
			this.playlistView.DefaultCellStyle.BackColor = System.Drawing.Color.Black;
			this.playlistView.DefaultCellStyle.ForeColor = System.Drawing.Color.White;
			this.playlistView.Location = new System.Drawing.Point(12, 22);
			this.playlistView.MultiSelect = false;
			this.playlistView.Name = "playlistView";
			this.playlistView.ReadOnly = true;
			this.playlistView.RowHeadersVisible = false;
			this.playlistView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.playlistView.Size = new System.Drawing.Size(376, 238);
			this.playlistView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.PlaylistView_CellDoubleClick);
			// 
			// Playlist
			// 
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(400, 300);
			this.Controls.Add(this.closeButton1);
			this.Controls.Add(this.playlistView);
			this.cmdAddFiles = NewButton("Add", 12, new System.EventHandler(this.CmdAddFiles_Click));
			this.cmdAddFolder = NewButton("Folder", 74, new System.EventHandler(this.CmdAddFolder_Click));
			this.cmdRemove = NewButton("Remove", 136, new System.EventHandler(this.CmdRemove_Click));
			this.cmdClear = NewButton("Clear", 198, new System.EventHandler(this.CmdClear_Click));
			this.cmdQueue = NewButton("Queue", 260, new System.EventHandler(this.CmdQueue_Click));
			this.cmdShowQueue = NewButton("Queued", 322, new System.EventHandler(this.CmdShowQueue_Click));
			this.Controls.Add(this.formSkin1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "Playlist";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Playlist";
			this.Load += new System.EventHandler(this.Playlist_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Playlist_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.playlistView)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
