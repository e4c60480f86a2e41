namespace IntelligentPlayback
{
    using System;
    using System.Linq;
    using System.Data;
    using System.IO;
    using System.Xml;
    using Common;

    /// <summary>
    /// Ranking keeps all the songs played to compute
    /// not only witch is on the top for intelligent song selecting
    /// but also the list that is appearing in the ranking for
    /// counting this both files should be readed and closed instantly
    /// </summary>
    internal class Rankings
    {
        /// <summary>
        /// The path of the Rankings file
        /// </summary>
        private const string RankingsPath = @"User\Rankings.xml";

        /// <summary>
        /// The rankings data set
        /// </summary>
        private DataSet ds;

        /// <summary>
        /// Initializes a new instance of the Rankings class.
        /// </summary>
        public Rankings()
        {
            // Any failure while building the table or reading the file is swallowed, so a missing
            // or unreadable Rankings.xml leaves an empty table that keeps the same columns and
            // key.
            try
            {
                this.ds = null;

                this.ds = new DataSet();
                // Columns are used by position everywhere: 0 Title, 1 Path, 2 Rating, 3 Genre.
                // Changing the order of these lines changes what AddSong, UpdateEntry and
                // ChooseSong read and write.
                this.ds.Tables.Add().Namespace = "Rankings";
                this.ds.Tables[0].Columns.Add().Namespace = "Title";
                this.ds.Tables[0].Columns.Add().Namespace = "Path";
                this.ds.Tables[0].Columns.Add().Namespace = "Rating";
                this.ds.Tables[0].Columns.Add().Namespace = "Genre";
                this.ds.Tables[0].Columns[2].DataType = System.Type.GetType("System.Int32");
                DataColumn[] pk = new DataColumn[1];
                pk[0] = this.ds.Tables[0].Columns[1];                 // Primary key is the fullPath of the file
                // Rows.Find in AddSong works only because Path is the key, and the key is set
                // before ReadXml so loaded rows are indexed on it.
                this.ds.Tables[0].PrimaryKey = pk;
                this.ds.ReadXml(Utils.AppPath + RankingsPath);
            } catch {}
        }

        /// <summary>
        /// Gets or sets ds.
        /// 
        /// This is the DataSet where all the data will be kept in
        /// </summary>
        internal DataSet Ds
        {
            get { return this.ds; }
            set { this.ds = value; }
        }

        /// <summary>
        /// Method that saves the XMLTable to .xml file
        /// </summary>
        public void SaveData()
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.NewLineOnAttributes = true;
            // Rewrites the whole file each time. The User folder must already exist, and an
            // exception from Create or WriteXml is not caught here.
            XmlWriter writer = XmlWriter.Create(Utils.AppPath + RankingsPath, settings);
            this.ds.WriteXml(writer);
            writer.Close();
        }

        /// <summary>
        /// Method that adds a song to rankings.xml.
        /// Or if the song was added before it adds +1 to its rating.
        /// </summary>
        /// <param name="filePath">The fullPath of the file</param>
        /// <param name="fileName">The name of the file</param>
        /// <param name="genre">The genre of the file</param>
        public void AddSong(string filePath, string fileName, string genre)
        {
            // Every failure is ignored, so a play that cannot be recorded is dropped without
            // notice.
            try
            {
                // Checks to see if the song was played before
                DataRow row = this.ds.Tables[0].Rows.Find(filePath);

                // If the song was played before it just adds +1 to its rating
                if (row != null)
                {
                    // Find returns the row itself, but UpdateEntry takes a position, so the
                    // position is looked up again.
                    int index = this.ds.Tables[0].Rows.IndexOf(row);
                    int value = Convert.ToInt32(row[2]);
                    this.UpdateEntry(index, (value + 1), 2);              // Update the Rating value for that song (Rating row is 2)
                }
                else
                {
                    // If this is the first time the song is played we add the file parameters to rankings.xml
                    this.ds.Tables[0].Rows.Add(fileName, filePath, "0", genre);
                }
            }
            catch
            {
            }
        }
        
        /// <summary>
        /// Updates the value of an entry from the Rankings.xml.
        /// </summary>
        /// <param name="row">
        /// The index of the row that contains the entry wich has to be updated
        /// </param>
        /// <param name="value">
        /// The value you want it to set for the Rating row
        /// </param>
        /// <param name="column">
        /// Represents the colomn of the table Rankings.xml in wich the value has to be updated.
        /// For example if we need to change the rating of an entry the rating column has
        /// numbers as rows so numbers can not be letters, this would generate an error
        /// </param>
        private void UpdateEntry(int row, int value, int column)
        {
            // The column's data type decides whether the value is accepted, so only column 2 is
            // meant to take the int passed here.
            this.ds.Tables[0].Rows[row][column] = value;
        }
    }
}
