using System.IO;

namespace Equalizer
{
    /// <summary>
    /// Static state shared by every EqualizerControl. The control reads the stream and track path
    /// from here in its constructor and in Init.
    /// </summary>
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
            get { return Equalizer.EqualizerCodeBehind.intStream; }
            set { Equalizer.EqualizerCodeBehind.intStream = value; }
        }

        public static string StrFilePath
        {
            get { return Equalizer.EqualizerCodeBehind.strFilePath; }
            set { Equalizer.EqualizerCodeBehind.strFilePath = value; }
        }
        public static string StrFilename
        {
            get { return Equalizer.EqualizerCodeBehind.strFilename; }
            set { Equalizer.EqualizerCodeBehind.strFilename = value; }
        }
        public static bool SongChanged
        {
            get { return Equalizer.EqualizerCodeBehind.songChanged; }
            set { Equalizer.EqualizerCodeBehind.songChanged = value; }
        }
		#endregion
		#region Methods
        /// <summary>
        /// Call this before creating the panel or calling EqualizerControl.Init for a new track.
        /// </summary>
        public static void Init(int stream, string filename)
        {
            Equalizer.EqualizerCodeBehind.intStream = stream;
            Equalizer.EqualizerCodeBehind.strFilePath = filename;
            // Derived only here, so setting StrFilePath later leaves StrFilename unchanged. A path
            // ending in \song.mp3 gives song.mp3.
            Equalizer.EqualizerCodeBehind.strFilename = Path.GetFileName(EqualizerCodeBehind.StrFilePath);
			// Set to true on every call. Nothing in this class clears it.
			Equalizer.EqualizerCodeBehind.songChanged = true;
        }
		#endregion
    }
}
