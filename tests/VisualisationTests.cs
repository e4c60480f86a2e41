/*
 * Plays a 5 second 1000 Hz stereo tone through BASS, hands the stream to the visualisation code
 * and shows the spectrum control on a form, then checks drawing, style stepping and clearing by
 * pumping the window loop.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Un4seen.Bass;
using Visualisation;
using Xunit;

namespace Tests
{
	public class VisualisationTests : TestBase
	{
		[Fact]
		public void SpectrumShowsWhilePlayingAndAClickStepsToTheNextStyle()
		{
			string file = WriteWav(Path.Combine(NewFolder("spectrum"), "spectrum.wav"), 5, 22050, 2, 1000);
			int stream = Bass.BASS_StreamCreateFile(file, 0, 0, BASSFlag.BASS_DEFAULT);
			Bass.BASS_ChannelPlay(stream, false);
			VisualisationCodeBehind.Init(stream, file);
			Form form = new Form();
			VisualisationControl spectrum = new VisualisationControl();
			form.Controls.Add(spectrum);
			form.Show();
			PictureBox picture = Field<PictureBox>(spectrum, "pictureBoxSpectrum");

			Assert.True(PumpUntil(() => picture.Image != null, 2000));
			// The style index starts at 15, and a click wraps it to 0.
			Assert.Equal(15, Field<int>(spectrum, "specIdx"));
			// Each drawing releases the one it replaces.
			System.Drawing.Image first = picture.Image;
			Assert.True(PumpUntil(() => picture.Image != first, 2000));
			// GDI+ throws ArgumentException on a disposed image's properties, which shows the
			// replaced drawing was released.
			Assert.Throws<ArgumentException>(() => first.Width);
			Fire(picture, "OnClick", EventArgs.Empty);
			Assert.Equal(0, Field<int>(spectrum, "specIdx"));
			Assert.True(PumpUntil(() => picture.Image != null, 2000));

			Bass.BASS_ChannelStop(stream);
			// Once the stream stops, the picture is expected to be cleared.
			Assert.True(PumpUntil(() => picture.Image == null, 2000));
			form.Dispose();
			Bass.BASS_StreamFree(stream);
		}
	}
}
