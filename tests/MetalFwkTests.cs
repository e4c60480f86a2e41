/*
 * Drives the player framework directly against BASS: opening a tagged WAV and moving it with
 * pause, seek, resume, volume and stop; refusing files whose name or tags match a listed singer;
 * playing an ICY radio stream served from a local HTTP listener; and reading an AVI header's
 * codec. Each test reads its results from the static MediaInfo, IDTags and MetalControl members,
 * right after the call that fills them.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Common;
using IntelligentPlayback;
using MetalFwk;
using Un4seen.Bass;
using Xunit;
using Utils = Common.Utils;

namespace Tests
{
	public class MetalFwkTests : TestBase
	{
		public MetalFwkTests()
		{
			new TheBrain();
		}

		[Fact]
		public void OpenPlaysATaggedFileAndTheCommandsMoveTheStream()
		{
			// A 20 second stereo file at 11025 Hz, so the expected length, rate text and channel
			// text below follow from these arguments.
			string file = Tag(WriteWav(Path.Combine(NewFolder("open"), "tagged.wav"), 20, 11025, 2), "Metallica", "One");

			MetalControl.Open(file);
			int stream = MediaInfo.MetalStream;
			Assert.Equal("Audio", MetalControl.FileType);
			Assert.Equal(20, MediaInfo.TotalTime, 1);
			Assert.Equal("One", IDTags.Title);
			Assert.Equal("Metallica", IDTags.Artist);
			Assert.Equal("11025 Hz", IDTags.Hz);
			Assert.Equal("Stereo", IDTags.Channel);
			Assert.Equal(BASSActive.BASS_ACTIVE_PLAYING, Bass.BASS_ChannelIsActive(stream));

			MetalControl.Pause();
			Assert.Equal("paused", MediaInfo.MediaStatus);
			Assert.Equal(BASSActive.BASS_ACTIVE_PAUSED, Bass.BASS_ChannelIsActive(stream));
			// Seeks while paused to 12 s of a 20 s file; UpdateTime has to run before the fields
			// are refreshed, giving elapsed 12 and remaining 20 − 12 = 8.
			MetalControl.Seek(12);
			MetalControl.UpdateTime();
			Assert.Equal(12, MediaInfo.ElapsedTime, 1);
			Assert.Equal(8, MediaInfo.RemainingTime, 1);
			MetalControl.Resume();
			Assert.Equal("playing", MediaInfo.MediaStatus);
			Assert.Equal(BASSActive.BASS_ACTIVE_PLAYING, Bass.BASS_ChannelIsActive(stream));
			// Volume is given in percent and BASS keeps it as a fraction, so 40 reads back as 0.4.
			MetalControl.SetVolume(40);
			float volume = 0;
			Bass.BASS_ChannelGetAttribute(stream, BASSAttribute.BASS_ATTRIB_VOL, ref volume);
			Assert.Equal(0.4f, volume);
			MetalControl.Stop();
			Assert.Equal("stopped", MediaInfo.MediaStatus);
			Assert.Equal(BASSActive.BASS_ACTIVE_STOPPED, Bass.BASS_ChannelIsActive(stream));

			// The next file's stream takes the place of this one.
			MetalControl.Open(file);
			// BASS returns -1 for a handle that is no longer valid, which shows the first stream
			// was freed when the second opened.
			Assert.Equal(-1, Bass.BASS_ChannelGetLength(stream));
			MetalControl.Stop();
		}

		[Fact]
		public void AFileByAListedSingerInItsNameOrTagsIsRefusedWithAMessageAndTheNextCleanFilePlays()
		{
			string folder = NewFolder("manele");
			string clean = Tag(WriteWav(Path.Combine(folder, "clean.wav"), 5), "Metallica", "One");
			string byName = WriteWav(Path.Combine(folder, "Florin Salam - Hit.wav"), 5);
			string byTag = Tag(WriteWav(Path.Combine(folder, "hit.wav"), 5), "Florin Salam", "Hit");
			string message = null;
			// A Windows Forms timer ticks on the UI thread, so it still fires inside the modal
			// loop of the refusal dialog shown during Open; it records the dialog's text and
			// presses OK so Open can return.
			System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer();
			closer.Interval = 100;
			closer.Tick += (sender, e) =>
			{
				MessageDialog dialog = Application.OpenForms.OfType<MessageDialog>().FirstOrDefault();
				if (dialog != null)
				{
					message = Field<Label>(dialog, "lblMessage").Text;
					Field<Button>(dialog, "cmdOk").PerformClick();
				}
			};
			closer.Start();
			MetalControl.Open(clean);

			foreach (string refused in new[] { byName, byTag })
			{
				// Reset each round so the Contains check sees only the dialog raised by this Open.
				message = null;
				MetalControl.Open(refused);
				Assert.Contains("Manea detected", message);
				Assert.NotEqual(refused, MediaInfo.FilePath);
				Assert.Equal("stopped", MediaInfo.MediaStatus);
			}

			message = null;
			MetalControl.Open(clean);
			closer.Stop();
			Assert.Null(message);
			Assert.Equal(clean, MediaInfo.FilePath);
			Assert.Equal("One", IDTags.Title);
		}

		private static string Tag(string file, string artist, string title)
		{
			TagLib.File tagged = TagLib.File.Create(file);
			tagged.Tag.Performers = new[] { artist };
			tagged.Tag.Title = title;
			tagged.Save();
			return file;
		}

		[Fact]
		public void RadioPlaysAnAddressWithItsStationAndSongInformation()
		{
			// Binding port 0 lets the system pick a free port; the listener is stopped at once so
			// HttpListener can take that port.
			TcpListener free = new TcpListener(IPAddress.Loopback, 0);
			free.Start();
			int port = ((IPEndPoint)free.LocalEndpoint).Port;
			free.Stop();
			HttpListener server = new HttpListener();
			server.Prefixes.Add("http://127.0.0.1:" + port + "/");
			server.Start();
			// Serves one request as an ICY stream: with icy-metaint 16, every 16 audio bytes are
			// followed by a length byte counting 16-byte blocks, so 3 announces 48 bytes, which is
			// why the title is padded to 48 with zero bytes. Fifty rounds 50 ms apart keep it
			// alive for about 2.5 s.
			Thread station = new Thread(() =>
			{
				HttpListenerContext context = server.GetContext();
				context.Response.Headers.Add("icy-name", "Test Radio");
				context.Response.Headers.Add("icy-genre", "Metal");
				context.Response.Headers.Add("icy-metaint", "16");
				byte[] title = Encoding.ASCII.GetBytes("StreamTitle='Iron Maiden - Aces High';".PadRight(48, '\0'));
				for (int i = 0; i < 50; i++)
				{
					context.Response.OutputStream.Write(new byte[16], 0, 16);
					context.Response.OutputStream.WriteByte(3);
					context.Response.OutputStream.Write(title, 0, title.Length);
					context.Response.OutputStream.Flush();
					Thread.Sleep(50);
				}
				context.Response.Close();
			});
			station.Start();
			Form form = new Form();
			RadioFrame radio = new RadioFrame();
			form.Controls.Add(radio);
			form.Show();
			Label status = Field<Label>(radio, "StatusBar");
			string url = "http://127.0.0.1:" + port + "/live";

			// As a song that has just ended leaves them, which the player's end-of-song check reads.
			MediaInfo.ElapsedTime = 19;
			MediaInfo.TotalTime = 20;
			// PlayURL is expected to clear the elapsed time to 0 and fill the channel info from
			// the URL, the ICY headers and the stream title, with the title split into artist and
			// song.
			radio.PlayURL(url);
			Assert.Equal("Playing...", status.Text);
			Assert.Equal(0, MediaInfo.ElapsedTime);
			Assert.Equal("Radio", MetalControl.FileType);
			Assert.Contains("URL: " + url, MediaInfo.RadioChannelInfo);
			Assert.Contains("ICY: icy-name: Test Radio", MediaInfo.RadioChannelInfo);
			Assert.Contains("Meta: StreamTitle='Iron Maiden - Aces High';", MediaInfo.RadioChannelInfo);
			Assert.Equal("Iron Maiden", IDTags.Artist);
			Assert.Equal("Aces High", IDTags.Title);
			Assert.Equal(BASSActive.BASS_ACTIVE_PLAYING, Bass.BASS_ChannelIsActive(MediaInfo.MetalStream));

			// Nothing listens on port 1, so the connection fails and the status shows the error
			// text.
			radio.PlayURL("http://127.0.0.1:1/refused");
			Assert.Equal("ERROR...", status.Text);
			station.Join();
			server.Close();
			form.Dispose();
		}

		[Fact]
		public void FourCCReadsTheVideoCodecOfAnAviHeaderAndLeavesOtherFilesAlone()
		{
			string folder = NewFolder("fourcc");
			MediaInfo.ResetFields();
			FourCC.GetFourCC(WriteAvi(Path.Combine(folder, "clip.avi"), "XVID", 24));
			Assert.Equal("XVID", MediaInfo.FourCC);
			Assert.Equal(24, MediaInfo.BitsPerPixel);
			Assert.Equal(new Guid("44495658-0000-0010-8000-00aa00389b71"), MediaInfo.VideoSubType);

			MediaInfo.ResetFields();
			// A WAV has no AVI video header, so the fields keep the values ResetFields gave them.
			FourCC.GetFourCC(WriteWav(Path.Combine(folder, "sound.wav"), 1));
			Assert.Equal(string.Empty, MediaInfo.FourCC);
			Assert.Equal(0, MediaInfo.BitsPerPixel);
		}
	}
}
