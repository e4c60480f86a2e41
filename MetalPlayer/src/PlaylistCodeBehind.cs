using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using Common;
using Gui;
namespace MetalPlayer
{
	/// <summary>
	/// This class is used to manage the playlist. 
	/// It allows you to add, remove, load and save songs,
	/// and add folders.
	/// </summary>
	public class PlaylistCodeBehind
	{
		#region Variables
		private DataSet ds = null; // DataSet for playlist
		private int totalItems = 0;
		#endregion
		#region Constructor
		public PlaylistCodeBehind(){}
		#endregion
		#region Getters And Setters
		public System.Data.DataSet Ds
		{
			get{return ds;}
			set{ds = value;}
		}

		public int TotalItems
		{
			get {return totalItems;}
			set{totalItems = value;}
		}
		
		#endregion		
		#region Functions
		/// <summary>
		/// Load playlist
		/// </summary>
		/// <param name="playlistPath">Playlist path</param>
		/// <param name="dataView">Playlist DataView</param>
		public void LoadPlaylist(string playlistPath, DataGridView dataView)
		{
			try
			{
				// Empty DataSet
				ds = null;
				ds = new DataSet();

				// Create Tables in DataSet
				ds.Tables.Add().Namespace = "Playlist";
				// Every method here indexes the table as Tables[0] and reads the path from column
				// 1.
				ds.Tables[0].Columns.Add().Namespace = "Title";
				ds.Tables[0].Columns.Add().Namespace = "Path";

				// Read playlist file into DataSet
				ds.ReadXml(playlistPath);
				dataView.DataSource = ds.Tables[0];

				// Hide path
				dataView.Columns[1].Visible = false;

				// Resize columns
				dataView.Columns[0].Width = 500;

				Interface.PlaylistLoaded = true;
				this.TotalItems = ds.Tables[0].Rows.Count;
			}
			catch(Exception ex)
			{
				new ErrorDialog("Unable to load playlist!", "PlaylistLogic.Load", ex.ToString());
			}
		}

		/// <summary>
		/// Save playlist
		/// </summary>
		/// <param name="playlistPath">Playlist path</param>
		/// <param name="dataView">Playlist DataView</param>
		public void SavePlaylist(string playlistPath, DataGridView dataView)
		{
			try
			{
				// Save playlist Dataset to xml file
				XmlWriterSettings s = new XmlWriterSettings();
				s.Indent=true;
				s.NewLineOnAttributes=true;
				// The writer is closed even when writing fails.
				using (XmlWriter w = XmlWriter.Create(playlistPath, s))
				{
					ds.WriteXml(w);
				}
				s=null;
			}
			catch(Exception ex)
			{
				new ErrorDialog("Unable to save playlist!", "PlaylistLogic.Save", ex.ToString());
			}
		}

		/// <summary>
		/// Add item to playlist
		/// </summary>
		/// <param name="fileName">File name</param>
		/// <param name="folderPath">Folder path</param>
		public void AddItem(string fileName, string folderPath)
		{
			FileInfo fi = new FileInfo(fileName);
			string fileExt = fi.Extension;

			if (Utils.FilterExt(fileExt))
			{
				// Add row to datatable and dataset
				ds.Tables[0].Rows.Add(new object[]{fileName, folderPath + @"\" + fileName});		
				this.TotalItems = ds.Tables[0].Rows.Count;
			}
		}

		/// <summary>
		/// Add folders
		/// </summary>
		/// <param name="folderPath">Folder path</param>
		public void AddFolders(string folderPath)
		{
			GetFilesRecursively(folderPath);
			this.TotalItems = ds.Tables[0].Rows.Count;
		}

		/// <summary>
		/// Delete file item from playlist
		/// </summary>
		/// <param name="fileIndex">File Index</param>
		public void DeleteFile(int fileIndex)
		{
			try
			{
				// Remove row in dataset, whatever its state, so it leaves Rows at once
				ds.Tables[0].Rows.RemoveAt(fileIndex);
				this.TotalItems = ds.Tables[0].Rows.Count;
			}
			catch{}
		}
		/// <summary>
		/// Delete all items from playlist
		/// </summary>
		/// <param name="dataView">Playlist DataView</param>
		public void DeleteAll(DataGridView dataView)
		{
			// Clear out all the items in playlist
			dataView.Columns.Clear();
			ds.Clear();
			ds.Tables.Clear();
			ds.Tables.Add().Namespace = "Playlist";
			ds.Tables[0].Columns.Add().Namespace = "Title";
			ds.Tables[0].Columns.Add().Namespace = "Path";
			// Rebuilds the same two-column layout as LoadPlaylist so that later adds and lookups
			// still find column 1, and shows the new table.
			dataView.DataSource = ds.Tables[0];
			this.TotalItems = ds.Tables[0].Rows.Count;
		}
		
		/// <summary>
		/// Get next song
		/// </summary>
		/// <param name="currentSong">Current song</param>
		public string GetNextSong(int currentSong)
		{
			// Return next song, if there isnt one return beginning
			if (ds.Tables[0].Rows.Count > currentSong+1)
			{
				return ds.Tables[0].Rows[currentSong+1][1].ToString();
			}
			else
			{
				// Rows past the last one wrap to row 0, so the next song after the final entry is
				// the first, and an empty table throws here.
				return ds.Tables[0].Rows[0][1].ToString();
			}
		}
				
		/// <summary>
		/// Get previous song
		/// </summary>
		/// <param name="currentSong">Current song</param>
		public string GetPreviousSong(int currentSong)
		{
			// No wrap here, so a currentSong of 0 or less throws instead of returning a song.
			return ds.Tables[0].Rows[currentSong-1][1].ToString();
		}

		/// <summary>
		/// Get random song
		/// </summary>
		/// <param name="randomNumber">Random song number</param>
		/// <returns>Returns random song</returns>
		public string GetRandomSong(int randomNumber)
		{
			return ds.Tables[0].Rows[randomNumber][1].ToString();
		}

		/// <summary>
		/// Recursively get files from folder
		/// </summary>
		/// <param name="folderPath">Folder Path</param>
		private void GetFilesRecursively(string folderPath)
		{
			try
			{
				// Get all folders of current folder
				String[] folders = Directory.GetDirectories(folderPath);
				
				// A missing folder already throws from GetDirectories above, and the empty catch
				// drops it, so Exists is rarely false here.
				DirectoryInfo di = new DirectoryInfo(folderPath);

				if (di.Exists)
				{
					// Get all files of current directory
					String[] files = Directory.GetFiles(folderPath);

					// Get the information about the file
					FileInfo fi;
					string fileExt;
					// Files of the current folder are added before its subfolders, so playlist
					// order follows the tree depth first.
					foreach(string file in files)
					{
						fi = new FileInfo(file);
						fileExt = fi.Extension;
						
						if (Utils.FilterExt(fileExt))
						{
							// Add to playlist
							ds.Tables[0].Rows.Add(new object[]{fi.Name, folderPath + @"\" + fi.Name});
						}
					}

					// Recursively call function
					foreach(string folder in folders)
					{
						GetFilesRecursively(folder);
					}

					// Reassigning the parameter has no effect outside this call.
					folderPath = di.FullName;
				}
			}
			catch{}
		}
		#endregion
	}
}
