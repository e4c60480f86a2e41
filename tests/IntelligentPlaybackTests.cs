/*
 * Tests AntiManele's matching of listed singers in file names and tags, and TheBrain's play
 * counting, its saving to Rankings.xml and its weighted choice of songs. Rating reads a song's
 * count from column 2 of the table GetTopListDataSet binds to a grid, found by the path as key.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Common;
using IntelligentPlayback;
using Xunit;

namespace Tests
{
	public class IntelligentPlaybackTests : TestBase
	{
		[Fact]
		public void AntiManeleCatchesListedSingerInTitleAndTag()
		{
			AntiManele manele = new AntiManele();
			// A listed singer in the file name is caught even when the tag is empty on both sides
			// of "|"; the next call catches one in the tag alone.
			manele.Verify("Florin Salam - Dragoste.mp3", "|");
			Assert.True(manele.IsManea);
			manele.Verify("track01.mp3", "Guta|Song");
			Assert.True(manele.IsManea);
			manele.Verify("Metallica - One.mp3", "Metallica|One");
			Assert.False(manele.IsManea);
			// A name that only shares letters with a listed one is not caught.
			manele.Verify("salam.mp3", "Salamander|Title");
			Assert.False(manele.IsManea);
		}

		[Fact]
		public void PlaysAreCountedAndKeptAcrossStarts()
		{
			File.Delete(Utils.AppPath + "User/Rankings.xml");
			TheBrain brain = new TheBrain();
			brain.UserPlaysFile("/music/one.mp3", "Metal");
			// The first play gives 0 and the second 1, so the count starts after the first play.
			Assert.Equal(0, Rating(brain, "/music/one.mp3"));
			brain.UserPlaysFile("/music/one.mp3", "Metal");
			Assert.Equal(1, Rating(brain, "/music/one.mp3"));
			brain.CloseIntelligentPlayback();

			TheBrain next = new TheBrain();
			// The new instance takes StaticVar and reloads the count that CloseIntelligentPlayback
			// saved.
			Assert.Same(next, TheBrain.StaticVar);
			Assert.Equal(1, Rating(next, "/music/one.mp3"));
			Assert.Equal("/music/one.mp3", next.ChooseSong());
		}

		[Fact]
		public void ChooseSongFavoursTheTopRatedSongsAndTheMostLikedGenre()
		{
			File.Delete(Utils.AppPath + "User/Rankings.xml");
			TheBrain brain = new TheBrain();
			// With no rankings ChooseSong returns an empty string.
			Assert.Equal(string.Empty, brain.ChooseSong());

			for (int i = 0; i < 29; i++)
			{
				brain.UserPlaysFile("/music/pop" + i + ".mp3", "Pop");
			}
			for (int i = 0; i < 20; i++)
			{
				brain.UserPlaysFile("/music/metal.mp3", "Metal");
			}
			// By chance alone the one Metal song of thirty would come about three times in ninety.
			int chosen = Enumerable.Range(0, 90).Count(i => brain.ChooseSong() == "/music/metal.mp3");
			// Metal ends at a count of 19 against 0 for each Pop song; chance alone gives 90 / 30
			// = 3, so a floor of 15 needs a clear preference.
			Assert.InRange(chosen, 15, 90);
		}

		private static int Rating(TheBrain brain, string path)
		{
			DataGridView grid = new DataGridView();
			brain.GetTopListDataSet(grid);
			DataTable table = (DataTable)grid.DataSource;
			return (int)table.Rows.Find(path)[2];
		}
	}
}
