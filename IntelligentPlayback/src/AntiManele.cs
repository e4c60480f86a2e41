namespace IntelligentPlayback
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using Common;

    /// <summary>
    /// This class is to identify & treat manele
    /// </summary>
    public class AntiManele
    {
        /// <summary>
        /// Name of the antimanele file
        /// </summary>
        private const string ManelistiFile = "intpbam.txt";

        /// <summary>
        /// The boolean that is to be returned at the end of verifing
        /// Is True if the song we are adding is manea and False otherwise
        /// </summary>
        private bool isManea;

        /// <summary>
        /// The list that holds all the singers name
        /// </summary>
        private List<string> manelisti;

        /// <summary>
        /// Initializes a new instance of the AntiManele class.
        /// </summary>
        public AntiManele()
        {
            // The list file must exist under Data. Unlike Rankings, nothing here catches the
            // exception when the file is missing.
            StreamReader sr = new StreamReader(Utils.AppPath + @"Data\" + ManelistiFile);
            string singerName = string.Empty;
            this.manelisti = new List<string>();

            // singerName starts empty rather than null so the loop runs at least once. It ends at
            // the first null from ReadLine, which is end of file. Blank lines are kept as entries.
            while (singerName != null)
            {
                singerName = sr.ReadLine();

                if (singerName != null)
                {
                    manelisti.Add(singerName);
                }
            }

            sr.Close();
        }

        /// <summary>
        /// Gets or sets IsManea
        /// </summary>
        public bool IsManea
        {
            get { return this.isManea; }
            set { this.isManea = value; }
        }

        /// <summary>
        /// Checks if the song is manea
        /// </summary>
        /// <param name="song">The Title of the song that is added</param>
        /// <param name="idTag">ID3 tag of the song, info stored in the file itself</param>
        public void Verify(string song, string idTag)
        {
            char[] separators = new char[] { ' ' };

            // Title words are split on single spaces and compared whole and case-sensitive. An
            // entry holding a space therefore never matches a title. For example, "A B - C" gives
            // the parts A, B, -, C.
            foreach (string part in song.Split(separators))
            {
                // Empty parts come from consecutive spaces and are skipped.
                if (part != string.Empty)
                {
                    foreach (string singer in this.manelisti)
                    {
                        if (singer == part)
                        {
                            this.isManea = true;
                            return;
                        }
                    }
                }
            }

            separators = new char[] { '|' };

            // Tag values are separated by '|', and each value must equal a list entry exactly.
            foreach (string part in idTag.Split(separators))
            {
                if (part != string.Empty)
                {
                    foreach (string singer in this.manelisti)
                    {
                        if (singer == part)
                        {
                            this.isManea = true;
                            return;
                        }
                    }
                }
            }

            // Reached only when no part matched. Every call overwrites the result of the previous
            // one.
            this.isManea = false;
        }
    }
}
