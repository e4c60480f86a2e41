using System;
using System.Data;
using System.Windows.Forms;
using IntelligentPlayback;
using MetalFwk;

namespace MediaLib
{
	/// <summary>
	/// The media library window: five tabs down the left side, each showing one page on the right.
	/// </summary>
	public class MediaLibrary : System.Windows.Forms.Form
	{
		#region Variables
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private Gui.FormSkin formSkin1;
		private MetalPlayer.Forms.Controls.Buttons.CloseButton closeButton1;
		private TabButton localMediaButton, playlistsButton, radioButton, mostPlayedButton, sugestionsButton;
		private System.Windows.Forms.Panel localMediaPage, playlistsPage, radioPage, mostPlayedPage, sugestionsPage;
		private System.Windows.Forms.DataGridView localMediaGrid, radioGrid, mostPlayedGrid;
		private System.Windows.Forms.Button addFolderButton, addRadioButton, removeRadioButton;
		private System.Windows.Forms.ListBox sugestionsList;

		private LocalMediaCodeBehind localMedia;
		private RadioCodeBehind radio;
		#endregion

		/// <summary>
		/// The one library window, set by the constructor.
		/// </summary>
		public static MediaLibrary StaticVar { get; private set; }

		/// <summary>
		/// The library pages, in the order of the tabs.
		/// </summary>
		public enum Window { LocalMedia, Playlists, Radio, Top10, Sugestions }

		#region Constructors/Destructors
		/// <summary>
		/// Builds the window, fills the local media and radio grids and shows the local media page.
		/// </summary>
		public MediaLibrary()
		{
			InitializeComponent();
			StaticVar = this;

			this.localMedia = new LocalMediaCodeBehind();
			this.localMedia.FillDataView(this.localMediaGrid);
			this.radio = new RadioCodeBehind();
			this.radio.FillDataView(this.radioGrid);

			// The playlists page hosts the Playlists form; it lists the files when it first loads.
			Playlists playlistsForm = new Playlists();
			playlistsForm.TopLevel = false;
			playlistsForm.Dock = DockStyle.Fill;
			this.playlistsPage.Controls.Add(playlistsForm);
			playlistsForm.Show();

			this.ShowWindow(Window.LocalMedia);
		}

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
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.formSkin1 = new Gui.FormSkin();
			this.closeButton1 = new MetalPlayer.Forms.Controls.Buttons.CloseButton();
			this.localMediaButton = new TabButton("localMediaButton");
			this.playlistsButton = new TabButton("playlistsButton");
			this.radioButton = new TabButton("radioButton");
			this.mostPlayedButton = new TabButton("mostPlayedButton");
			this.sugestionsButton = new TabButton("sugestionsButton");
			this.localMediaPage = new System.Windows.Forms.Panel();
			this.playlistsPage = new System.Windows.Forms.Panel();
			this.radioPage = new System.Windows.Forms.Panel();
			this.mostPlayedPage = new System.Windows.Forms.Panel();
			this.sugestionsPage = new System.Windows.Forms.Panel();
			this.localMediaGrid = new System.Windows.Forms.DataGridView();
			this.addFolderButton = new System.Windows.Forms.Button();
			this.radioGrid = new System.Windows.Forms.DataGridView();
			this.addRadioButton = new System.Windows.Forms.Button();
			this.removeRadioButton = new System.Windows.Forms.Button();
			this.mostPlayedGrid = new System.Windows.Forms.DataGridView();
			this.sugestionsList = new System.Windows.Forms.ListBox();
			this.SuspendLayout();
			// 
			// closeButton1
			// 
			this.closeButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.closeButton1.Location = new System.Drawing.Point(506, 2);
			this.closeButton1.Name = "closeButton1";
			this.closeButton1.Size = new System.Drawing.Size(43, 16);
			this.closeButton1.Click += new System.EventHandler(this.closeButton1_Click);
			// tab buttons
			this.localMediaButton.Location = new System.Drawing.Point(11, 25);
			this.localMediaButton.Name = "localMediaButton";
			this.localMediaButton.TabCaption = "Local media";
			this.playlistsButton.Location = new System.Drawing.Point(11, 61);
			this.playlistsButton.Name = "playlistsButton";
			this.playlistsButton.TabCaption = "Playlists";
			this.radioButton.Location = new System.Drawing.Point(11, 97);
			this.radioButton.Name = "radioButton";
			this.radioButton.TabCaption = "Radio";
			this.mostPlayedButton.Location = new System.Drawing.Point(11, 133);
			this.mostPlayedButton.Name = "mostPlayedButton";
			this.mostPlayedButton.TabCaption = "Most played";
			this.sugestionsButton.Location = new System.Drawing.Point(11, 169);
			this.sugestionsButton.Name = "sugestionsButton";
			this.sugestionsButton.TabCaption = "Suggestions";
			// pages
			foreach (Panel page in new Panel[] { this.localMediaPage, this.playlistsPage, this.radioPage, this.mostPlayedPage, this.sugestionsPage })
			{
				page.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
				page.BackColor = System.Drawing.Color.Black;
				page.ForeColor = System.Drawing.Color.White;
				page.Location = new System.Drawing.Point(144, 25);
				page.Size = new System.Drawing.Size(405, 342);
			}
			this.localMediaPage.Controls.AddRange(new System.Windows.Forms.Control[] { this.localMediaGrid, this.addFolderButton });
			this.localMediaPage.Name = "localMediaPage";
			this.localMediaPage.Padding = new System.Windows.Forms.Padding(0, 0, 0, 29);
			this.playlistsPage.Name = "playlistsPage";
			this.radioPage.Controls.AddRange(new System.Windows.Forms.Control[] { this.radioGrid, this.addRadioButton, this.removeRadioButton });
			this.radioPage.Name = "radioPage";
			this.radioPage.Padding = new System.Windows.Forms.Padding(0, 0, 0, 29);
			this.mostPlayedPage.Controls.Add(this.mostPlayedGrid);
			this.mostPlayedPage.Name = "mostPlayedPage";
			this.sugestionsPage.Controls.Add(this.sugestionsList);
			this.sugestionsPage.Name = "sugestionsPage";
			// grids
			foreach (DataGridView grid in new DataGridView[] { this.localMediaGrid, this.radioGrid, this.mostPlayedGrid })
			{
				grid.AllowUserToAddRows = false;
				grid.AllowUserToDeleteRows = false;
				grid.BackgroundColor = System.Drawing.Color.Black;
				grid.DefaultCellStyle.BackColor = System.Drawing.Color.Black;
				grid.DefaultCellStyle.ForeColor = System.Drawing.Color.White;
				grid.Dock = System.Windows.Forms.DockStyle.Fill;
				grid.MultiSelect = false;
				grid.ReadOnly = true;
				grid.RowHeadersVisible = false;
				grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
				grid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellDoubleClick);
			}
			this.localMediaGrid.Name = "localMediaGrid";
			this.radioGrid.Name = "radioGrid";
			this.mostPlayedGrid.Name = "mostPlayedGrid";
			this.mostPlayedGrid.SelectionChanged += new System.EventHandler(this.mostPlayedGrid_SelectionChanged);
			// page buttons
			foreach (Button button in new Button[] { this.addFolderButton, this.addRadioButton, this.removeRadioButton })
			{
				button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
				button.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
				button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
				button.Size = new System.Drawing.Size(90, 23);
			}
			this.addFolderButton.Location = new System.Drawing.Point(0, 317);
			this.addFolderButton.Name = "addFolderButton";
			this.addFolderButton.Text = "Add folder";
			this.addFolderButton.Click += new System.EventHandler(this.addFolderButton_Click);
			this.addRadioButton.Location = new System.Drawing.Point(0, 317);
			this.addRadioButton.Name = "addRadioButton";
			this.addRadioButton.Text = "Add";
			this.addRadioButton.Click += new System.EventHandler(this.addRadioButton_Click);
			this.removeRadioButton.Location = new System.Drawing.Point(96, 317);
			this.removeRadioButton.Name = "removeRadioButton";
			this.removeRadioButton.Text = "Remove";
			this.removeRadioButton.Click += new System.EventHandler(this.removeRadioButton_Click);
			// 
			// sugestionsList
			// 
			this.sugestionsList.BackColor = System.Drawing.Color.Black;
			this.sugestionsList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.sugestionsList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.sugestionsList.ForeColor = System.Drawing.Color.White;
			this.sugestionsList.Name = "sugestionsList";
			this.sugestionsList.DoubleClick += new System.EventHandler(this.sugestionsList_DoubleClick);
			// 
			// MediaLibrary
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(560, 380);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.closeButton1,
				this.localMediaButton, this.playlistsButton, this.radioButton, this.mostPlayedButton, this.sugestionsButton,
				this.localMediaPage, this.playlistsPage, this.radioPage, this.mostPlayedPage, this.sugestionsPage, this.formSkin1 });
			this.ForeColor = System.Drawing.Color.White;
			this.Name = "MediaLibrary";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Media Library";
			this.ResumeLayout(false);

		}
		#endregion

		#region Methods
		/// <summary>
		/// Selects the tab of the given page and shows that page, hiding the others. The most played
		/// grid and the suggestions are filled here, since TheBrain may be created after this form.
		/// </summary>
		public void ShowWindow(Window window)
		{
			TabButton[] tabs = { this.localMediaButton, this.playlistsButton, this.radioButton, this.mostPlayedButton, this.sugestionsButton };
			Panel[] pages = { this.localMediaPage, this.playlistsPage, this.radioPage, this.mostPlayedPage, this.sugestionsPage };
			for (int i = 0; i < tabs.Length; i++)
			{
				tabs[i].IsSelected = (i == (int)window);
				pages[i].Visible = (i == (int)window);
			}

			try
			{
				if (window == Window.Top10)
				{
					TheBrain.StaticVar.GetTopListDataSet(this.mostPlayedGrid);
				}
				if (window == Window.Sugestions)
				{
					this.FillSugestions();
				}
			}
			catch (Exception ex)
			{
				new Common.ErrorDialog("Media library error! Unable to fill the page", "MediaLibrary.ShowWindow", ex.ToString());
			}
		}

		/// <summary>
		/// Scans the folder and its subfolders for media files and adds them to the local media
		/// grid and file. The Add folder button calls this with the chosen folder.
		/// </summary>
		public void AddFolder(string path)
		{
			try
			{
				this.localMedia.GetFolders(path);
			}
			catch (Exception ex)
			{
				new Common.ErrorDialog("Media library error! Unable to add folder", "MediaLibrary.AddFolder", ex.ToString());
			}
		}

		/// <summary>
		/// Adds the station an AddRadioStationForm was closed with. A cancelled dialog has disposed
		/// itself and left RadioName and RadioUrl unset, so nothing is added then.
		/// </summary>
		private void AddRadioStation(AddRadioStationForm dialog)
		{
			try
			{
				if (!string.IsNullOrEmpty(dialog.RadioName) && !string.IsNullOrEmpty(dialog.RadioUrl))
				{
					this.radio.AddRadioStation(dialog.RadioName, dialog.RadioUrl);
				}
				dialog.Dispose();
			}
			catch (Exception ex)
			{
				new Common.ErrorDialog("Media library error! Unable to add radio station", "MediaLibrary.AddRadioStation", ex.ToString());
			}
		}

		/// <summary>
		/// Lists up to five distinct songs that TheBrain chooses; none when the rankings are empty,
		/// where ChooseSong gives an empty string.
		/// </summary>
		private void FillSugestions()
		{
			this.sugestionsList.Items.Clear();
			try
			{
				for (int i = 0; i < 10 && this.sugestionsList.Items.Count < 5; i++)
				{
					string song = TheBrain.StaticVar.ChooseSong();
					if (song != string.Empty && !this.sugestionsList.Items.Contains(song))
					{
						this.sugestionsList.Items.Add(song);
					}
					// ChooseSong seeds a new Random from the clock on each call, so calls within the
					// same tick pick the same song.
					System.Threading.Thread.Sleep(16);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Plays a station's URL through the radio frame, or a file through MetalControl. The most
		/// played and the suggestions hold the stations played too, told apart by their address.
		/// </summary>
		private void Play(string path, bool isRadio)
		{
			try
			{
				if (isRadio || Common.Utils.CheckFileType(path) == "Radio")
				{
					RadioFrame.StaticVar.PlayURL(path);
				}
				else
				{
					MetalControl.Stop();
					MetalControl.Open(path);
				}
			}
			catch (Exception ex)
			{
				new Common.ErrorDialog("Media library error! Unable to play", "MediaLibrary.Play", ex.ToString());
			}
		}
		#endregion

		#region Event Handlers
		private void closeButton1_Click(object sender, System.EventArgs e)
		{
			this.Hide();
		}

		private void addFolderButton_Click(object sender, System.EventArgs e)
		{
			FolderBrowserDialog dialog = new FolderBrowserDialog();
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				this.AddFolder(dialog.SelectedPath);
			}
			dialog.Dispose();
		}

		/// <summary>
		/// Plays the double-clicked row; a header double-click gives row -1. Path is column 3 of
		/// the local media table and column 1 of the rankings; column 1 of a station is its URL.
		/// </summary>
		private void grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex >= 0)
			{
				DataGridViewCellCollection cells = ((DataGridView)sender).Rows[e.RowIndex].Cells;
				this.Play(cells[sender == this.localMediaGrid ? 3 : 1].Value.ToString(), sender == this.radioGrid);
			}
		}

		/// <summary>
		/// The dialog ends by hiding itself. It is not shown as a modal dialog, because Mono leaves
		/// the other windows disabled when a modal dialog ends that way.
		/// </summary>
		private void addRadioButton_Click(object sender, System.EventArgs e)
		{
			AddRadioStationForm dialog = new AddRadioStationForm();
			dialog.VisibleChanged += new System.EventHandler(this.addRadioStationForm_VisibleChanged);
			dialog.Show(this);
		}

		private void addRadioStationForm_VisibleChanged(object sender, System.EventArgs e)
		{
			AddRadioStationForm dialog = (AddRadioStationForm)sender;
			if (!dialog.Visible)
			{
				this.AddRadioStation(dialog);
			}
		}

		private void removeRadioButton_Click(object sender, System.EventArgs e)
		{
			if (this.radioGrid.CurrentRow != null)
			{
				// The table index, which differs from the grid's once rows are sorted or deleted.
				DataRow row = ((DataRowView)this.radioGrid.CurrentRow.DataBoundItem).Row;
				this.radio.RemoveRadioStation(row.Table.Rows.IndexOf(row));
			}
		}

		private void mostPlayedGrid_SelectionChanged(object sender, System.EventArgs e)
		{
			if (this.mostPlayedGrid.CurrentRow != null)
			{
				Global.MostPlayedSelectedIndex = this.mostPlayedGrid.CurrentRow.Index;
			}
		}

		private void sugestionsList_DoubleClick(object sender, System.EventArgs e)
		{
			if (this.sugestionsList.SelectedItem != null)
			{
				this.Play(this.sugestionsList.SelectedItem.ToString(), false);
			}
		}
		#endregion
	}
}
