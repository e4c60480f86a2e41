/*
 * Filters the playlist's song titles on every keystroke and plays the chosen one. The text box and
 * the result list share one KeyDown handler, so Enter works in either. rowIndexes maps each listed
 * title back to its playlist row, because the list box holds only the text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace MetalPlayer.Forms
{
	/// <summary>
	/// Finds songs of the playlist by title as the user types; Enter or a double-click plays one.
	/// </summary>
	public class SearchForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox txtSearch;
		private System.Windows.Forms.ListBox lstResults;
		/// <summary>
		/// The playlist row of each listed result, in list order.
		/// </summary>
		private List<int> rowIndexes = new List<int>();

		public SearchForm()
		{
			InitializeComponent();
		}

		private void TxtSearch_TextChanged(object sender, EventArgs e)
		{
			this.lstResults.Items.Clear();
			this.rowIndexes.Clear();
			DataTable songs = Playlist.StaticVar.Songs;
			for (int i = 0; i < songs.Rows.Count; i++)
			{
				string title = songs.Rows[i][0].ToString();
				// An empty search lists nothing; otherwise the text may match anywhere in the
				// title, ignoring case, so "me" finds "Metal".
				if (this.txtSearch.Text != string.Empty && title.IndexOf(this.txtSearch.Text, StringComparison.OrdinalIgnoreCase) >= 0)
				{
					this.lstResults.Items.Add(title);
					this.rowIndexes.Add(i);
				}
			}
			if (this.lstResults.Items.Count > 0)
			{
				// Preselecting the first result lets Enter in the text box play it without
				// touching the list.
				this.lstResults.SelectedIndex = 0;
			}
		}

		private void Search_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				this.PlaySelected();
			}
		}

		private void LstResults_DoubleClick(object sender, EventArgs e)
		{
			this.PlaySelected();
		}

		private void PlaySelected()
		{
			if (this.lstResults.SelectedIndex >= 0)
			{
				// A list position is not a playlist row: if only rows 2 and 5 match, list position
				// 1 plays row 5.
				Playlist.StaticVar.PlayFile(this.rowIndexes[this.lstResults.SelectedIndex]);
				this.Close();
			}
		}

		private void InitializeComponent()
		{
			this.txtSearch = new System.Windows.Forms.TextBox();
			this.lstResults = new System.Windows.Forms.ListBox();
			this.SuspendLayout();
			// 
			// txtSearch
			// 
			this.txtSearch.Location = new System.Drawing.Point(8, 8);
			this.txtSearch.Name = "txtSearch";
			this.txtSearch.Size = new System.Drawing.Size(284, 20);
			this.txtSearch.TextChanged += new System.EventHandler(this.TxtSearch_TextChanged);
			this.txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Search_KeyDown);
			// 
			// lstResults
			// 
			this.lstResults.Location = new System.Drawing.Point(8, 34);
			this.lstResults.Name = "lstResults";
			this.lstResults.Size = new System.Drawing.Size(284, 160);
			this.lstResults.DoubleClick += new System.EventHandler(this.LstResults_DoubleClick);
			this.lstResults.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Search_KeyDown);
			// 
			// SearchForm
			// 
			this.ClientSize = new System.Drawing.Size(300, 202);
			this.Controls.Add(this.txtSearch);
			this.Controls.Add(this.lstResults);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "SearchForm";
			this.ShowInTaskbar = false;
			this.Text = "Search playlist";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
