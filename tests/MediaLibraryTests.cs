/*
 * Opens MediaLibrary forms and drives them through their buttons, grids and dialogs, checking tab
 * switching, folder scans saved in LocalMedia.xml, stations saved in Radio.xml, most-played rows
 * and suggestions from TheBrain's rankings, the saved playlists and playback from a row. Open
 * shows a library and pumps messages so its controls are built; Find searches the whole control
 * tree by name; AssertShown checks that only the tab and page at one index are selected and
 * visible. Tests that need rankings make a TheBrain first, since a new one sets
 * TheBrain.StaticVar.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Common;
using IntelligentPlayback;
using MediaLib;
using MetalFwk;
using Xunit;

namespace Tests
{
	public class MediaLibraryTests : TestBase
	{
		/// <summary>
		/// Tabs and Pages are parallel, and index i must equal the int value of the matching
		/// MediaLibrary.Window, as AssertShown((int)window) relies on.
		/// </summary>
		private static readonly string[] Tabs = { "localMediaButton", "playlistsButton", "radioButton", "mostPlayedButton", "sugestionsButton" };
		private static readonly string[] Pages = { "localMediaPage", "playlistsPage", "radioPage", "mostPlayedPage", "sugestionsPage" };

		[Fact]
		public void EachTabSelectsItselfAndShowsItsPageAndCloseHides()
		{
			new TheBrain();
			MediaLibrary library = Open();
			Assert.Same(library, MediaLibrary.StaticVar);
			Assert.Equal(FormBorderStyle.None, library.FormBorderStyle);
			// A newly opened library shows the first tab, local media.
			AssertShown(library, 0);
			foreach (MediaLibrary.Window window in Enum.GetValues(typeof(MediaLibrary.Window)))
			{
				library.ShowWindow(window);
				AssertShown(library, (int)window);
			}
			Raise(Find<TabButton>(library, "radioButton"), "TabButton_Click", EventArgs.Empty);
			AssertShown(library, (int)MediaLibrary.Window.Radio);
			// Closing only hides the form, so it is still disposed afterwards.
			Raise(library, "closeButton1_Click", EventArgs.Empty);
			Assert.False(library.Visible);
			library.Dispose();
		}

		[Fact]
		public void ScanningAFolderListsItsMediaFilesOnlyAndKeepsThem()
		{
			File.Delete(Utils.AppPath + "User/LocalMedia.xml");
			string folder = MediaFolder();
			MediaLibrary library = Open();
			library.AddFolder(folder);

			DataGridView grid = Find<DataGridView>(library, "localMediaGrid");
			// Column 3 holds the file path; the paths are sorted because the scan order is not
			// asserted.
			string[] listed = grid.Rows.Cast<DataGridViewRow>().Select(row => Normal(row.Cells[3].Value)).OrderBy(p => p).ToArray();
			// Files in the subfolder are found too, and notes.txt is left out.
			Assert.Equal(new[] { folder + "/a.wav", folder + "/b.mp3", folder + "/sub/a.wav", folder + "/sub/b.mp3" }, listed);
			string saved = File.ReadAllText(Utils.AppPath + "User/LocalMedia.xml");
			Assert.Contains("b.mp3", saved);
			Assert.DoesNotContain("notes.txt", saved);
			library.Dispose();
			MediaLibrary reopened = Open();
			// The reopened library reads the four rows back from LocalMedia.xml.
			Assert.Equal(4, Find<DataGridView>(reopened, "localMediaGrid").Rows.Count);
			reopened.Dispose();
		}

		[Fact]
		public void StationsAreAddedThroughTheDialogAndRemoved()
		{
			File.Delete(Utils.AppPath + "User/Radio.xml");
			MediaLibrary library = Open();
			library.ShowWindow(MediaLibrary.Window.Radio);
			AddStation(library, "Metal FM", "http://127.0.0.1:8000/metal");
			AddStation(library, "Rock FM", "http://127.0.0.1:8000/rock");

			DataGridView grid = Find<DataGridView>(library, "radioGrid");
			Assert.Equal(2, grid.Rows.Count);
			// Stations are appended, so the second one added is row 1.
			Assert.Equal("Rock FM", grid.Rows[1].Cells[0].Value);
			string saved = File.ReadAllText(Utils.AppPath + "User/Radio.xml");
			Assert.Contains("Metal FM", saved);
			Assert.Contains("http://127.0.0.1:8000/rock", saved);

			// The current cell picks the row that the remove button deletes.
			grid.CurrentCell = grid.Rows[0].Cells[0];
			Find<Button>(library, "removeRadioButton").PerformClick();
			Assert.Equal(1, grid.Rows.Count);
			Assert.Equal("Rock FM", grid.Rows[0].Cells[0].Value);
			Assert.DoesNotContain("Metal FM", File.ReadAllText(Utils.AppPath + "User/Radio.xml"));
			library.Dispose();
		}

		[Fact]
		public void MostPlayedAndSuggestionsComeFromTheRankings()
		{
			File.Delete(Utils.AppPath + "User/Rankings.xml");
			TheBrain brain = new TheBrain();
			MediaLibrary library = Open();
			library.ShowWindow(MediaLibrary.Window.Sugestions);
			ListBox suggestions = Find<ListBox>(library, "sugestionsList");
			// No rankings exist yet, so there is nothing to suggest.
			Assert.Empty(suggestions.Items);

			brain.UserPlaysFile("/music/one.mp3", "Metal");
			brain.UserPlaysFile("/music/two.mp3", "Rock");
			brain.UserPlaysFile("http://127.0.0.1:1/station", "Metal");
			brain.CloseIntelligentPlayback();
			// A new TheBrain reloads the rankings that CloseIntelligentPlayback saved.
			new TheBrain();
			string[] played = { "/music/one.mp3", "/music/two.mp3", "http://127.0.0.1:1/station" };
			library.ShowWindow(MediaLibrary.Window.Top10);
			DataGridView grid = Find<DataGridView>(library, "mostPlayedGrid");
			// Column 1 holds the path; each song was played once and the rows follow the order of
			// play.
			Assert.Equal(played, grid.Rows.Cast<DataGridViewRow>().Select(row => (string)row.Cells[1].Value));
			grid.CurrentCell = grid.Rows[1].Cells[0];
			// Moving the current cell updates the shared selected index.
			Assert.Equal(1, Global.MostPlayedSelectedIndex);

			// A station among the most played is played through the radio frame, which connects.
			RadioFrame radio = new RadioFrame();
			// Reading Handle creates the frame's window before the double click plays the station
			// through it.
			IntPtr handle = radio.Handle;
			// Column 1 of row 2 is the station address; the test expects the attempt to end in the
			// frame's error status.
			Fire(grid, "OnCellDoubleClick", new DataGridViewCellEventArgs(1, 2));
			Assert.Equal("ERROR...", Field<Label>(radio, "StatusBar").Text);

			library.ShowWindow(MediaLibrary.Window.Sugestions);
			Assert.NotEmpty(suggestions.Items);
			// Suggestions are drawn only from songs that were played.
			Assert.All(suggestions.Items.Cast<string>(), song => Assert.Contains(song, played));
			radio.Dispose();
			library.Dispose();
		}

		[Fact]
		public void PlaylistsPageListsTheSavedPlaylists()
		{
			File.WriteAllText(Utils.AppPath + "Playlists/LibraryTest.xml", "<Playlist />");
			File.WriteAllText(Utils.AppPath + "Playlists/LibraryTest.txt", "not a playlist");
			MediaLibrary library = Open();
			library.ShowWindow(MediaLibrary.Window.Playlists);
			ListBox lists = Find<ListBox>(library, "savedLists");
			Assert.Contains("LibraryTest.xml", lists.Items.Cast<string>());
			// Only .xml files in Playlists are listed.
			Assert.DoesNotContain("LibraryTest.txt", lists.Items.Cast<string>());
			library.Dispose();
			File.Delete(Utils.AppPath + "Playlists/LibraryTest.xml");
			File.Delete(Utils.AppPath + "Playlists/LibraryTest.txt");
		}

		[Fact]
		public void DoubleClickingALocalMediaRowPlaysIt()
		{
			File.Delete(Utils.AppPath + "User/LocalMedia.xml");
			new TheBrain();
			string folder = NewFolder("library-play");
			WriteWav(folder + "/tone.wav", 1);
			MediaLibrary library = Open();
			library.AddFolder(folder);

			// Row 0 is the single tone.wav, which must start playing as audio without opening an
			// error dialog.
			Fire(Find<DataGridView>(library, "localMediaGrid"), "OnCellDoubleClick", new DataGridViewCellEventArgs(0, 0));
			Assert.Equal(folder + "/tone.wav", Normal(MediaInfo.FilePath));
			Assert.Equal("Audio", MetalControl.FileType);
			Assert.Empty(Application.OpenForms.OfType<ErrorDialog>());
			// Playback is stopped so it does not run on into the next test.
			MetalControl.Stop();
			library.Dispose();
		}

		private static MediaLibrary Open()
		{
			MediaLibrary library = new MediaLibrary();
			library.Show();
			Application.DoEvents();
			return library;
		}

		private static void AssertShown(MediaLibrary library, int index)
		{
			for (int i = 0; i < Tabs.Length; i++)
			{
				Assert.Equal(i == index, Find<TabButton>(library, Tabs[i]).IsSelected);
				Assert.Equal(i == index, Find<Panel>(library, Pages[i]).Visible);
			}
		}

		/// <summary>
		/// Fills the dialog as a user would: OK without a name keeps it open, with both it hides.
		/// </summary>
		private static void AddStation(MediaLibrary library, string name, string url)
		{
			Find<Button>(library, "addRadioButton").PerformClick();
			// Single fails if the add button opened no dialog or more than one.
			AddRadioStationForm dialog = Application.OpenForms.OfType<AddRadioStationForm>().Single();
			Find<TextBox>(dialog, "txtUrlRadio").Text = url;
			Find<Button>(dialog, "CmdOk").PerformClick();
			Assert.True(dialog.Visible);
			Find<TextBox>(dialog, "txtRadioName").Text = name;
			Find<Button>(dialog, "CmdOk").PerformClick();
			Assert.True(dialog.IsDisposed);
		}

		private static string MediaFolder()
		{
			string folder = NewFolder("library-scan");
			foreach (string dir in new[] { folder, folder + "/sub" })
			{
				Directory.CreateDirectory(dir);
				File.WriteAllText(dir + "/a.wav", string.Empty);
				// A file of 2 GB, holding no data on disk.
				using (FileStream large = File.Create(dir + "/b.mp3"))
				{
					// 2L << 30 is 2,147,483,648 bytes, one more than int.MaxValue, so the scan
					// meets a length that only fits a long.
					large.SetLength(2L << 30);
				}
				File.WriteAllText(dir + "/notes.txt", "not media");
			}
			return folder;
		}

		private static T Find<T>(Control parent, string name) where T : Control
		{
			// Searches all nested children; Single throws unless exactly one control has the name.
			return (T)parent.Controls.Find(name, true).Single();
		}
	}
}
