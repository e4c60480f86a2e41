/*
 * Checks the named Settings store and the Utils file-type helpers against files under the
 * application folder. The assembly attribute makes every test in the project run one after
 * another, since the tests delete and rewrite the same files under User/ and share static objects.
 */
using System.IO;
using Common;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	public class CommonTests : TestBase
	{
		[Fact]
		public void SettingsAreReadBackUnderTheirNameWithDefaultsWhenAbsent()
		{
			// Removing the file first makes every key absent, so each default asserted below comes
			// from GetSetting's fallback.
			File.Delete(Utils.AppPath + "User/TestSettings.xml");
			// Made before the values are written, as the player's own settings are made at start
			// and then read what the Settings window writes.
			Settings reread = new Settings("TestSettings");
			Settings settings = new Settings("TestSettings");
			settings.PutSetting("Volume", 42);
			settings.PutSetting("PlayNext", false);
			settings.PutSetting("Theme", "Dark");

			// reread was built before any PutSetting, so these pass only if values written by
			// another instance are seen when read.
			Assert.Equal(42, reread.GetSetting("Volume", 50));
			Assert.False(reread.GetSetting("PlayNext", true));
			Assert.Equal("Dark", reread.GetSetting("Theme", "Default"));
			Assert.Equal(7, reread.GetSetting("Missing", 7));
			Assert.True(reread.GetSetting("MissingFlag", true));
			// A different settings name must not see keys stored under TestSettings.
			Assert.Equal(50, new Settings("OtherTestSettings").GetSetting("Volume", 50));
			Assert.EndsWith("/", System.AppDomain.CurrentDomain.BaseDirectory);
		}

		[Fact]
		public void FileTypesAreToldApartByExtensionAndAddress()
		{
			Assert.Equal("Audio", Utils.CheckFileType("/music/song.MP3"));
			Assert.Equal("Video", Utils.CheckFileType("/films/clip.avi"));
			Assert.Equal("Radio", Utils.CheckFileType("http://127.0.0.1:8000/stream"));
			Assert.Equal("Radio", Utils.CheckFileType("mms://example.org/live"));
			Assert.Equal(string.Empty, Utils.CheckFileType("/docs/notes.txt"));
			Assert.True(Utils.FilterExt(".Flac"));
			Assert.True(Utils.FilterExt(".wmv"));
			Assert.False(Utils.FilterExt(".txt"));
			Assert.False(Utils.FilterExt(string.Empty));
		}
	}
}
