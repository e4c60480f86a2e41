namespace IntelligentPlayback
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using System.IO;
    using System.Data;
    using Common;

    /// <summary>
    /// The intelligence of the intelligent playback
    /// </summary>
    public class TheBrain
    {
        #region global
        /// <summary>
        /// This class holds all the instance variables that are to be counted on
        /// </summary>
        private static TheBrain staticVar;
        #endregion

        /// <summary>
        /// Object to control the equalizer
        /// </summary>
        private EqualizerCommander equalizerControl;

        /// <summary>
        /// Object to control the Ranking
        /// </summary>
        private Rankings rankings;

        #region boolean enables set in Settings
        /// <summary>
        /// The boolean that tells if the IntelligentPlayback Gets enabled
        /// </summary>
        private bool enableIntelligentPlayback;
        
        /// <summary>
        /// The boolean that enables the Automatic EqualizerControl
        /// </summary>
        private bool enableEqualizerControl;

        /// <summary>
        /// The boolean that enables the Rankings
        /// </summary>
        private bool enableRankings;
        #endregion

        /// <summary>
        /// Holds the index for the selected song
        /// </summary>
        private int indexSelected;

        /// <summary>
        /// Initializes a new instance of the TheBrain class.
        /// </summary>
        public TheBrain()               // constructor
        {
            // Each new instance replaces the shared StaticVar, so other code reaches the one
            // constructed last.
            staticVar = this;                                            // IntelligentPlayback establishes the instance variables
            this.equalizerControl = new EqualizerCommander();            // that are to be counted on in the entire class
            this.rankings = new Rankings();
        }

        #region Properties
        /// <summary>
        /// Gets or sets StaticVar
        /// </summary>
        public static TheBrain StaticVar
        {
            get { return staticVar; }
            set { staticVar = value; }
        }

        /// <summary>
        /// Gets or sets IntelligentPlayback
        /// </summary>
        public bool EnableIntelligentPlayback
        {
            get { return this.enableIntelligentPlayback; }
            set { this.enableIntelligentPlayback = value; }
        }

        /// <summary>
        /// Gets or sets EqualizerControl
        /// </summary>
        public bool EnableEqualizerControl
        {
            get { return this.enableEqualizerControl; }
            set { this.enableEqualizerControl = value; }
        }

        /// <summary>
        /// Gets or sets Rankings
        /// </summary>
        public bool EnableRankings
        {
            get { return this.enableRankings; }
            set { this.enableRankings = value; }
        }
        #endregion

        /// <summary>
        /// Adds informations and statics about the song played to be used in the Intelligent Playback system
        /// </summary>
        /// <param name="song">Wich song (full path) was played</param>
        /// <param name="genre">Genre of the song</param>
        public void UserPlaysFile(string song, string genre)
        {
            // The ranking is keyed on the full path. The file name only fills the Title column.
            string fileName = Path.GetFileName(song);
            this.rankings.AddSong(song, fileName, genre);
        }

        /// <summary>
        /// This decides wich song to be added by the IntelligentMachine!!! Muhahaha
        /// </summary>
        /// <returns>The full Path of the selected song</returns>
        public string ChooseSong()
        {
            string pathSelected = string.Empty;
            // Column 1 of this table is Path, which is read below.
            DataTable table = this.rankings.Ds.Tables[0];

            // With nothing played yet there is nothing to choose.
            if (table.Rows.Count == 0)
            {
                return pathSelected;
            }

            // The upper bound is excluded, so each of the three ways below is taken by chance.
            int choose = this.RandomNumber(0, 3);

            // By Chance
            if (choose == 0)
            {
                // The upper bound is excluded, so the index runs from 0 to Count - 1 in table
                // order.
                this.indexSelected = this.RandomNumber(0, table.Rows.Count);
            }

            // By Top
            if (choose == 1)
            {
                // One of the ten songs with the highest Rating, or of all when there are fewer.
                DataRow[] top = table.Select(string.Empty, table.Columns[2].ColumnName + " DESC");
                this.indexSelected = table.Rows.IndexOf(top[this.RandomNumber(0, Math.Min(10, top.Length))]);
            }

            // By Genre
            if (choose == 2)
            {
                string genre = this.GetMostLikedGenre();
                DataRow[] liked = table.Rows.Cast<DataRow>().Where(row => row[3].ToString() == genre).ToArray();
                this.indexSelected = table.Rows.IndexOf(liked[this.RandomNumber(0, liked.Length)]);
            }

            pathSelected = table.Rows[this.indexSelected][1].ToString();
            table = null;
            return pathSelected;
        }

        private string GetMostLikedGenre()
        {
            // The genre whose songs have the highest Rating in all.
            return this.rankings.Ds.Tables[0].Rows.Cast<DataRow>().GroupBy(row => row[3].ToString()).OrderByDescending(songs => songs.Sum(row => Convert.ToInt32(row[2]))).First().Key;
        }

        /// <summary>
        /// Returns a random number
        /// </summary>
        /// <param name="min">Minimum value</param>
        /// <param name="max">Maximum value</param>
        /// <returns>The random value</returns>
        private int RandomNumber(int min, int max)
        {
            // Random.Next excludes max, so Next(0, 10) gives 0 to 9. A new Random is seeded from
            // the clock, so calls made close together can return the same number.
            Random random = new Random();
            return random.Next(min, max);
        }

        /// <summary>
        /// Sets the DataSource for the ListBox to be the DataSet
        /// </summary>
        /// <param name="dataView">DataView is the DataGridView</param>
        public void GetTopListDataSet(DataGridView dataView)
        {
            // The grid is bound to the live table, so plays added later show up without rebinding.
            // Edits made in the grid change the data written on close.
            dataView.DataSource = this.rankings.Ds.Tables[0];
        }

        /// <summary>
        /// When closes Update the datebase
        /// </summary>
        public void CloseIntelligentPlayback()
        {
            // Counts are held only in memory until this runs. Closing without calling it loses
            // every play since start-up.
            this.rankings.SaveData();
        }
    }
}
