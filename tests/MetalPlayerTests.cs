/*
 * Starts the whole player window as a user would, with Start setting the command-line file and
 * pumping the window loop, then drives it through private handlers and fields reached by
 * reflection: command-line playback, saved window state, playlist, queue and intelligent playback
 * order, Ctrl+J search, equalizer presets, settings with file associations, file information and
 * the video panel. Each test ends with Close, which checks the main window is disposed so a later
 * start reads what it saved.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Common;
using Equalizer;
using MediaLib;
using MetalFwk;
using MetalPlayer;
using MetalPlayer.Forms;
using Microsoft.Win32;
using Un4seen.Bass;
using Xunit;
using Settings = Common.Settings;
using Utils = Common.Utils;

namespace Tests
{
	/// <summary>
	/// The player as its start builds it: the main window with its playlist, queue, equalizer,
	/// settings and file information windows.
	/// </summary>
	public class MetalPlayerTests : TestBase
	{
		/// <summary>
		/// Deleting the user XML files and resetting the static mode fields gives every test the
		/// player's defaults, whatever an earlier test saved.
		/// </summary>
		public MetalPlayerTests()
		{
			foreach (string name in new[] { "Main", "Settings", "CurrentPlaylist", "Equalizer", "Presets", "FileAssociations" })
			{
				File.Delete(Utils.AppPath + "User/" + name + ".xml");
			}
			MetalControl.FileType = null;
			MetalControl.CurrentMode = "Audio";
		}

		[Fact]
		public void FileGivenOnTheCommandLinePlaysOnTheAudioPanel()
		{
			string file = WriteWav(Path.Combine(NewFolder("shell"), "shell.wav"), 3, 22050, 2);
			Main main = Start(file);

			// Loading runs from the window loop, so the test pumps until the 3 second length shows
			// as 00:03, for up to 3 s.
			Assert.True(PumpUntil(() => MainAudioPanel.StaticVar.txtTotal.Text == "00:03", 3000));
			Assert.Equal("shell.wav", MainAudioPanel.StaticVar.txtFileName.Text);
			Assert.Equal("22050 Hz", MainAudioPanel.StaticVar.txtFrequency.Text);
			Assert.Equal(BASSActive.BASS_ACTIVE_PLAYING, Bass.BASS_ChannelIsActive(MediaInfo.MetalStream));
			Close(main);
		}

		[Fact]
		public void ClosingKeepsPositionSizeVolumeAndOpenWindowsForTheNextStart()
		{
			Main main = Start(null);
			main.Location = new Point(120, 80);
			main.Width = 500;
			main.TogglePlaylist();
			MainAudioPanel.StaticVar.Volume.Value = 30;
			// Setting the slider's value raises no scroll event, so the handler is called directly
			// to make the player take the new volume.
			Raise(MainAudioPanel.StaticVar, "Volume_Scroll", new ScrollEventArgs(ScrollEventType.ThumbPosition, 30));
			Close(main);

			Settings saved = new Settings("Main");
			Assert.Equal(120, saved.GetSetting("MainLeft", 0));
			Assert.Equal(500, saved.GetSetting("MainWidth", 0));
			Assert.Equal(30, saved.GetSetting("Volume", 0));

			Main next = Start(null);
			Assert.Equal(new Point(120, 80), next.Location);
			// Only the width was changed, so the expected height of 155 is the window's own; the
			// track bar is expected to be 8 pixels narrower than the audio panel.
			Assert.Equal(new Size(500, 155), next.Size);
			Assert.Equal(next.objAudioPanel.Width - 8, MainAudioPanel.StaticVar.TrackBar.Width);
			Assert.True(Playlist.StaticVar.Visible);
			Assert.False(MediaLibrary.StaticVar.Visible);
			Assert.False(next.Eq.Visible);
			Assert.Equal(30, MainAudioPanel.StaticVar.Volume.Value);
			Close(next);
		}

		[Fact]
		public void PlaylistAddsMediaPlaysRowsInOrderAndIsKeptAcrossStarts()
		{
			string folder = NewFolder("playlist");
			string first = WriteWav(Path.Combine(folder, "first.wav"), 2);
			Directory.CreateDirectory(Path.Combine(folder, "more"));
			string second = WriteWav(Path.Combine(folder, "more", "second.wav"), 2);
			File.WriteAllText(Path.Combine(folder, "notes.txt"), "not media");
			File.WriteAllText(Path.Combine(folder, "more", "cover.txt"), "not media");
			Main main = Start(null);
			Playlist playlist = Playlist.StaticVar;
			main.TogglePlaylist();

			// The text files, whether given directly or found in the folder, are left out, so only
			// the two WAV names appear in column 0.
			playlist.AddFiles(new[] { first, Path.Combine(folder, "notes.txt") });
			playlist.AddFolder(Path.Combine(folder, "more"));
			Assert.Equal(new[] { "first.wav", "second.wav" }, playlist.Songs.Rows.Cast<System.Data.DataRow>().Select(row => row[0].ToString()));

			Raise(playlist, "PlaylistView_CellDoubleClick", new DataGridViewCellEventArgs(0, 0));
			Assert.Equal(first, Playing());
			// Previous from the first row stays on it, and next from the last row wraps to the
			// first, leaving CurrentSong at 0.
			playlist.PlayPrevious();
			Assert.Equal(first, Playing());
			playlist.PlayNext();
			Assert.Equal(second, Playing());
			playlist.PlayNext();
			Assert.Equal(first, Playing());
			Assert.Equal(0, MediaInfo.CurrentSong);
			Close(main);

			Main next = Start(null);
			Assert.Equal(2, Playlist.StaticVar.Songs.Rows.Count);
			Assert.Equal(second, Normal(Playlist.StaticVar.Songs.Rows[1][1]));
			// The second column holds the full path, which is kept across starts but hidden in the
			// view.
			Assert.False(Field<DataGridView>(Playlist.StaticVar, "playlistView").Columns[1].Visible);

			// A playlist is written where it is asked to be.
			Field<PlaylistCodeBehind>(Playlist.StaticVar, "codeBehind").SavePlaylist(Path.Combine(folder, "saved.xml"), null);
			Assert.Contains("second.wav", File.ReadAllText(Path.Combine(folder, "saved.xml")));
			// Cleared, the playlist shows what is added next.
			Raise(Playlist.StaticVar, "CmdClear_Click", EventArgs.Empty);
			Playlist.StaticVar.AddFiles(new[] { first });
			Assert.Equal(1, Field<DataGridView>(Playlist.StaticVar, "playlistView").Rows.Count);
			Close(next);
		}

		[Fact]
		public void RemovingARowAboveThePlayingOneKeepsNextOnTheRowAfterIt()
		{
			string folder = NewFolder("remove");
			string[] files = new[] { "a", "b", "c", "d" }.Select(name => WriteWav(Path.Combine(folder, name + ".wav"), 2)).ToArray();
			Main main = Start(null);
			Playlist playlist = Playlist.StaticVar;
			main.TogglePlaylist();
			playlist.AddFiles(files);
			Raise(playlist, "PlaylistView_CellDoubleClick", new DataGridViewCellEventArgs(0, 2));

			DataGridView view = Field<DataGridView>(playlist, "playlistView");
			// Row 2 (c) is playing; removing a above it moves c to row 1, and next must still be
			// d, files[3], so the playing position has to follow the removal.
			view.CurrentCell = view.Rows[0].Cells[0];
			Raise(playlist, "CmdRemove_Click", EventArgs.Empty);
			playlist.PlayNext();
			Assert.Equal(files[3], Playing());
			Close(main);
		}

		[Fact]
		public void AtTheEndOfASongTheQueueComesBeforeThePlaylist()
		{
			string folder = NewFolder("queue");
			string first = WriteWav(Path.Combine(folder, "first.wav"), 2);
			string second = WriteWav(Path.Combine(folder, "second.wav"), 2);
			string queued = WriteWav(Path.Combine(folder, "queued.wav"), 2);
			Main main = Start(null);
			Playlist playlist = Playlist.StaticVar;
			main.TogglePlaylist();
			playlist.AddFiles(new[] { first, second, queued });

			DataGridView view = Field<DataGridView>(playlist, "playlistView");
			view.CurrentCell = view.Rows[2].Cells[0];
			// Row 2 is queued and row 0 played; with 2 second files, each wait of up to 4 s covers
			// one song ending, so the order seen is first, queued, then second.
			Raise(playlist, "CmdQueue_Click", EventArgs.Empty);
			Raise(playlist, "PlaylistView_CellDoubleClick", new DataGridViewCellEventArgs(0, 0));

			Assert.True(PumpUntil(() => Playing() == queued, 4000));
			Assert.True(PumpUntil(() => Playing() == second, 4000));
			Close(main);
		}

		[Fact]
		public void WithIntelligentPlaybackOnTheNextSongIsTheOneTheBrainChooses()
		{
			string folder = NewFolder("intelligent");
			string chosen = WriteWav(Path.Combine(folder, "chosen.wav"), 2);
			// Removing the rankings and turning the setting on before Start means the brain knows
			// only the file given on the command line.
			File.Delete(Utils.AppPath + "User/Rankings.xml");
			new Settings("Settings").PutSetting("IntelligentPlayback", true);
			Main main = Start(chosen);
			Playlist.StaticVar.AddFiles(new[] { WriteWav(Path.Combine(folder, "playlist.wav"), 2) });
			DataGridView rankings = new DataGridView();
			main.TheBrain.GetTopListDataSet(rankings);

			// The rankings hold only the song playing, so the brain can only choose it again.
			Assert.True(PumpUntil(() => (int)((System.Data.DataTable)rankings.DataSource).Rows.Find(chosen)[2] == 1, 4000));
			Assert.Equal(chosen, Playing());
			Close(main);

			// A station in the rankings is played through the radio frame, which connects.
			File.Delete(Utils.AppPath + "User/Rankings.xml");
			Main next = Start(null);
			// The station is recorded with a genre, and PlayWhenDone is called directly instead of
			// waiting for a song to end.
			next.TheBrain.UserPlaysFile("http://127.0.0.1:1/station", "Metal");
			next.codeBehind.PlayWhenDone();
			Assert.Equal("ERROR...", Field<Label>(next.RadioControl, "StatusBar").Text);
			Close(next);
		}

		[Fact]
		public void CtrlJOpensTheSearchWindowWhoseMatchPlays()
		{
			string folder = NewFolder("search");
			string anthem = WriteWav(Path.Combine(folder, "Rock Anthem.wav"), 2);
			Main main = Start(null);
			Playlist.StaticVar.AddFiles(new[] { WriteWav(Path.Combine(folder, "Quiet.wav"), 2), anthem });

			// 0x0100 is the Win32 key-down message; passing it through Application.FilterMessage
			// reaches the message filters as a real key press would, with Control and J in its key
			// data.
			Message key = Message.Create(main.Handle, 0x0100, (IntPtr)(int)(Keys.Control | Keys.J), IntPtr.Zero);
			Application.FilterMessage(ref key);
			SearchForm search = Application.OpenForms.OfType<SearchForm>().Single();
			Field<TextBox>(search, "txtSearch").Text = "anthem";
			// The search is expected to match the file name without regard to case, so only one of
			// the two rows is listed, and Enter plays it as row 1.
			Assert.Equal(new object[] { "Rock Anthem.wav" }, Field<ListBox>(search, "lstResults").Items.Cast<object>());
			Raise(search, "Search_KeyDown", new KeyEventArgs(Keys.Enter));

			Assert.Equal(anthem, Playing());
			Assert.Equal(1, MediaInfo.CurrentSong);
			Close(main);
		}

		[Fact]
		public void EqualizerWindowAppliesALoadedPresetToThePlayingStream()
		{
			// The preset sets band i to i × 10 − 40, so band 0 holds −40 and band 9 holds 50.
			File.WriteAllText(Utils.AppPath + "User/Presets.xml", "<presets><Loud>" + string.Concat(Enumerable.Range(0, 10).Select(i => "<Eq" + i + ">" + (i * 10 - 40) + "</Eq" + i + ">")) + "</Loud></presets>");
			Main main = Start(WriteWav(Path.Combine(NewFolder("equalizer"), "eq.wav"), 5));
			// Waits until the player clears SongChanged before the preset is loaded.
			Assert.True(PumpUntil(() => !MetalControl.SongChanged, 2000));

			Raise(main.Eq, "CmdLoadPreset_Click", EventArgs.Empty);
			PresetsForm presets = Application.OpenForms.OfType<PresetsForm>().Single();
			Field<ListBox>(presets, "PresetsList").SelectedIndex = 0;
			Raise(presets, "PresetsList_Click", EventArgs.Empty);
			Field<Button>(presets, "OkButton").PerformClick();

			// fxEQ holds the BASS effect handles of the bands; each gain is expected to be the
			// stored value divided by −10, so −40 gives 4 and 50 gives −5, with the last band
			// centred on 15000 Hz, while closing saves the raw 50.
			int[] effects = Field<int[]>(Field<EqualizerControl>(main.Eq, "equalizerControl1"), "fxEQ");
			BASS_DX8_PARAMEQ band = new BASS_DX8_PARAMEQ();
			Assert.True(Bass.BASS_FXGetParameters(effects[0], band));
			Assert.Equal(4f, band.fGain);
			Assert.True(Bass.BASS_FXGetParameters(effects[9], band));
			Assert.Equal(-5f, band.fGain);
			Assert.Equal(15000f, band.fCenter);
			Close(main);
			Assert.Equal(50, new Settings("Equalizer").GetSetting("Eq9", 0));
		}

		[Fact]
		public void SettingsOkSavesTheChoicesAndRegistersTheFileTypes()
		{
			Main main = Start(null);
			Raise(main, "SettingsMenuItem_Click", EventArgs.Empty);
			MetalPlayer.Forms.Settings settings = Application.OpenForms.OfType<MetalPlayer.Forms.Settings>().Single();
			// Play next is the default choice; enabling intelligent playback clears it, so
			// PlayNext is saved as false.
			Assert.True(Field<RadioButton>(settings, "optPlayNext").Checked);
			Field<CheckBox>(settings, "chkShowTitleInTaskbar").Checked = false;
			Field<RadioButton>(settings, "optEnableIP").Checked = true;
			Field<ListView>(settings, "AudioExt").Items[0].Checked = true;
			Field<Button>(settings, "cmdOk").PerformClick();

			Settings saved = new Settings("Settings");
			Assert.False(saved.GetSetting("TitleInTaskbar", true));
			Assert.True(saved.GetSetting("IntelligentPlayback", false));
			Assert.False(saved.GetSetting("PlayNext", true));
			Assert.Equal("True", new Settings("FileAssociations").GetSetting("filetypeaudio0", "False"));
			// Checking the first audio extension is expected to register .mp3 under the current
			// user's classes key with the player's own prog ID.
			Assert.Equal("MetalPlayer.mp3", Registry.CurrentUser.OpenSubKey(@"Software\Classes\.mp3").GetValue(string.Empty));
			Assert.True(settings.IsDisposed);
			Close(main);
		}

		[Fact]
		public void FileInformationShowsThePlayingFile()
		{
			// A 5 second mono file at 11025 Hz, titled through TagLib, gives the frequency,
			// channel and title the window must show.
			string file = WriteWav(Path.Combine(NewFolder("info"), "info.wav"), 5, 11025);
			TagLib.File tagged = TagLib.File.Create(file);
			tagged.Tag.Title = "Master of Puppets";
			tagged.Save();
			Main main = Start(file);
			Raise(main, "FileInfoMenuItem_Click", EventArgs.Empty);
			MetalFwk.FileInfo info = Application.OpenForms.OfType<MetalFwk.FileInfo>().Single();

			// The window fills in from the window loop, so the test pumps until the file name
			// label shows the path.
			Assert.True(PumpUntil(() => Field<Label>(info, "txtFileName").Text == file, 3000));
			Assert.Equal("Master of Puppets", Field<TextBox>(info, "txtTitle").Text);
			Assert.Equal("11025 Hz", Field<Label>(info, "fldFrequency").Text);
			Assert.Equal("Mono", Field<Label>(info, "fldChannel").Text);
			info.Dispose();
			Close(main);
		}

		[Fact]
		public void AVideoFileSwitchesToTheVideoPanelWithItsSizeMenu()
		{
			string clip = WriteAvi(Path.Combine(NewFolder("video"), "clip.avi"), "XVID", 24);
			Main first = Start(null);
			MetalControl.Open(clip);
			Assert.True(PumpUntil(() => first.objVideoPanel.Visible, 2000));
			// The first video of a fresh start opens the window at 500 × 400; the 600 × 450 set
			// before closing is what the next start must reuse.
			Assert.Equal(new Size(500, 400), first.Size);
			first.Size = new Size(600, 450);
			Close(first);

			// The video window's size is kept for the next start's first video.
			MetalControl.CurrentMode = "Audio";
			Main main = Start(null);
			MetalControl.Open(clip);
			Assert.True(PumpUntil(() => main.objVideoPanel.Visible, 2000));
			Assert.False(main.objAudioPanel.Visible);
			Assert.Equal("Video", MetalControl.CurrentMode);
			Assert.Equal(new Size(600, 450), main.Size);
			// The video track bar must sit inside the main panel, and after a resize the main
			// panel must end 10 pixels left of the right panel.
			Assert.InRange(Field<Control>(main.objVideoPanel, "TrackBar").Bottom, 0, Field<Panel>(main.objVideoPanel, "MainPanel").Height);
			main.Width = 640;
			Assert.Equal(Field<Panel>(main.objVideoPanel, "RightPanel").Left - 10, Field<Panel>(main.objVideoPanel, "MainPanel").Width);

			// Before a video is rendered its size is 0 x 0, and the window keeps its minimum.
			MediaInfo.VideoSourceWidth = 0;
			MediaInfo.VideoSourceHeight = 0;
			Raise(main.objVideoPanel, "originalSizeToolStripMenuItem_Click", EventArgs.Empty);
			// With a 0 × 0 source, original size falls back to 400 × 300.
			Assert.Equal(new Size(400, 300), main.Size);

			MediaInfo.VideoSourceWidth = 320;
			MediaInfo.VideoSourceHeight = 240;
			Raise(main.objVideoPanel, "doubleSizeToolStripMenuItem_Click", EventArgs.Empty);
			Assert.True(new Settings("Settings").GetSetting("VideoSizeOriginalX2", false));
			Assert.True(Field<ToolStripMenuItem>(main.objVideoPanel, "doubleSizeToolStripMenuItem").Checked);
			// Double size of 320 × 240 is 640 × 480; the window is expected 10 wider and 100
			// taller, 650 × 580, with the choice saved and ticked.
			Assert.Equal(new Size(650, 580), main.Size);
			Close(main);
		}

		private static Main Start(string shellFile)
		{
			// Global.ShellFile takes the place of a command-line file; null starts with nothing
			// playing.
			Global.ShellFile = shellFile;
			Main main = new Main();
			main.Show();
			// Pumping 300 ms lets the window's load work and first timer ticks run before the test
			// acts.
			Pump(300);
			return main;
		}

		private static void Close(Main main)
		{
			main.Close();
			Pump(200);
			Assert.True(main.IsDisposed);
		}

		private static string Playing()
		{
			// Backslashes become slashes so the player's paths compare equal with the ones the
			// test built.
			return Normal(MediaInfo.FilePath);
		}
	}
}
