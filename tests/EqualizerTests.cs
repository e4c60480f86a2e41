/*
 * Drives the equalizer control and the presets dialog with a real BASS stream and by pressing
 * their controls, then checks band parameters, saved slider positions and the presets file. xUnit
 * builds a new instance for each test, so the constructor clears Equalizer.xml and Presets.xml
 * before every test and no saved state carries over.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Equalizer;
using MB.Controls;
using Un4seen.Bass;
using Xunit;
using Utils = Common.Utils;

namespace Tests
{
	public class EqualizerTests : TestBase
	{
		/// <summary>
		/// Expected fCenter of each band in Hz, in slider order.
		/// </summary>
		private static readonly float[] Centers = { 80, 180, 310, 600, 1000, 3000, 6000, 10000, 12000, 15000 };

		public EqualizerTests()
		{
			File.Delete(Utils.AppPath + "User/Equalizer.xml");
			File.Delete(Utils.AppPath + "User/Presets.xml");
		}

		[Fact]
		public void TenBandsTakeMinusTheSliderValueOverTenAsTheirGain()
		{
			// A generated WAV is opened and played, so the control's effects are set on a playing
			// channel.
			string file = WriteWav(Path.Combine(NewFolder("bands"), "bands.wav"), 3);
			int stream = Bass.BASS_StreamCreateFile(file, 0, 0, BASSFlag.BASS_DEFAULT);
			Bass.BASS_ChannelPlay(stream, false);
			EqualizerCodeBehind.Init(stream, file);
			EqualizerControl control = new EqualizerControl();
			control.Init(stream, file);

			// Gain is minus the slider value over ten: -150 gives 15 dB, 0 gives 0, 150 gives -15
			// dB.
			control.SetValues(new[] { -150, -100, -50, -10, 0, 10, 50, 100, 120, 150 });
			// One BASS effect handle per band, in the same order as Centers.
			int[] effects = Field<int[]>(control, "fxEQ");
			BASS_DX8_PARAMEQ band = new BASS_DX8_PARAMEQ();
			for (int i = 0; i < 10; i++)
			{
				Assert.True(Bass.BASS_FXGetParameters(effects[i], band));
				Assert.Equal(Centers[i], band.fCenter);
				Assert.Equal(-control.GetEqValues[i] / 10f, band.fGain);
			}

			// A press at the top of a band, beside the "+15dB" label, raises it by 15 dB.
			ColorSlider slider = Field<ColorSlider>(control, "Eq3");
			// Eq3 is the fourth band, so its effect is effects[3]; after the press its value of
			// -150 traces to a gain of -(-150)/10 = 15.
			Fire(slider, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 6, 0, 0));
			Assert.Equal(-150, slider.Value);
			Bass.BASS_FXGetParameters(effects[3], band);
			Assert.Equal(15f, band.fGain);
			Bass.BASS_StreamFree(stream);
		}

		[Fact]
		public void SliderPositionsAreSavedWhenHiddenAndReadByTheNextControl()
		{
			// The control sits on a shown form so that setting Visible to false below is what
			// saves its values.
			Form form = new Form();
			EqualizerControl control = new EqualizerControl();
			form.Controls.Add(control);
			form.Show();
			control.SetValues(new[] { 10, 20, 30, 40, 50, -10, -20, -30, -40, -50 });
			control.Visible = false;
			form.Dispose();

			// A fresh control with no stream reads back the saved positions in the same order.
			Assert.Equal(new[] { 10, 20, 30, 40, 50, -10, -20, -30, -40, -50 }, new EqualizerControl().GetEqValues);
		}

		[Fact]
		public void PresetIsSavedListedLoadedAndDeleted()
		{
			// Saving turns the space in "My Rock" into a hyphen, giving the element <My-Rock>
			// asserted below.
			PresetsForm save = new PresetsForm(PresetsForm.Preset.Save, new[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 });
			save.Show();
			Field<TextBox>(save, "PresetName").Text = "My Rock";
			Field<Button>(save, "OkButton").PerformClick();
			Assert.Contains("<My-Rock>", File.ReadAllText(Utils.AppPath + "User/Presets.xml"));
			save.Dispose();
			// A name that is no XML element name is kept as given.
			PresetsForm digits = new PresetsForm(PresetsForm.Preset.Save, new[] { 10, 9, 8, 7, 6, 5, 4, 3, 2, 1 });
			digits.Show();
			Field<TextBox>(digits, "PresetName").Text = "80s";
			Field<Button>(digits, "OkButton").PerformClick();
			digits.Dispose();

			int[] loaded = new int[10];
			// The load dialog writes the selected preset's values into this same array, as the
			// assertions after each click show.
			PresetsForm load = new PresetsForm(PresetsForm.Preset.Load, loaded);
			load.Show();
			ListBox list = Field<ListBox>(load, "PresetsList");
			// Presets are listed in the order they were saved.
			Assert.Equal(new object[] { "My-Rock", "80s" }, list.Items.Cast<object>());
			list.SelectedIndex = 1;
			Raise(load, "PresetsList_Click", EventArgs.Empty);
			Assert.Equal(Enumerable.Range(1, 10).Reverse(), loaded);
			list.SelectedIndex = 0;
			Raise(load, "PresetsList_Click", EventArgs.Empty);
			Assert.Equal(Enumerable.Range(1, 10), loaded);
			Field<Button>(load, "OkButton").PerformClick();
			// OK after a selection tells the caller to apply the loaded values.
			Assert.True(load.MustLoadPreset);

			list.SelectedIndex = 0;
			// Deleting removes the selected preset from both the list and Presets.xml; a second
			// delete empties the list.
			Raise(load, "DeletePreset_Click", EventArgs.Empty);
			Assert.Equal(new object[] { "80s" }, list.Items.Cast<object>());
			Assert.DoesNotContain("My-Rock", File.ReadAllText(Utils.AppPath + "User/Presets.xml"));
			list.SelectedIndex = 0;
			Raise(load, "DeletePreset_Click", EventArgs.Empty);
			Assert.Empty(list.Items);
			load.Dispose();
		}
	}
}
