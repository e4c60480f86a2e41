/*
 * Holds the current stream handle, file path and file name as static state shared across the
 * program, so other code such as EqualizerControl can read them without being handed them. Init
 * sets all four values together.
 */
using System.IO;

namespace Equalizer
{
    public static class EqualizerCodeBehind
    {
		#region Private variables
        private static int intStream;
        private static string strFilePath;
        private static string strFilename;
        private static bool songChanged;
		#endregion
		#region Public properties
        public static int IntStream
        {
            get { return intStream; }
            set { intStream = value; }
        }

        public static string StrFilePath
        {
            get { return strFilePath; }
            set { strFilePath = value; }
        }
        public static string StrFilename
        {
            get { return strFilename; }
            set { strFilename = value; }
        }
        public static bool SongChanged
        {
            get { return songChanged; }
            set { songChanged = value; }
        }
		#endregion
		#region Methods
        /// <summary>
        /// Derives the bare file name from the full path, so a path ending in \music\song.mp3 gives
        /// song.mp3. It also raises SongChanged, which stays true until a caller sets it back.
        /// </summary>
        public static void Init(int stream, string filename)
        {
            intStream = stream;
            strFilePath = filename;
            strFilename = Path.GetFileName(EqualizerCodeBehind.StrFilePath);
			songChanged = true;
        }
		#endregion
    }
}
