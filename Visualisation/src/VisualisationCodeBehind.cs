/*
 * Keeps the current stream handle and file path in static fields, so a visualisation control can
 * read them without a reference to the player. Init stores both, derives the bare file name and
 * raises SongChanged. A control's polling timer reads that flag, re-initialises itself and clears
 * it.
 */
using System.Windows.Forms;
using Un4seen.Bass;
using Un4seen.Bass.AddOn.Fx;
using Un4seen.Bass.Misc;
using Un4seen.Bass.AddOn.DSD;
using Un4seen.Bass.AddOn.Midi;
using Un4seen.Bass.AddOn.Mix;
using System.IO;

namespace Visualisation
{
    public static class VisualisationCodeBehind
    {
        static int intStream;
        static string strFilePath;
        static string strFilename;
        static bool songChanged;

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

        public static void Init(int stream, string filename)
        {
            intStream = stream;
            strFilePath = filename;
            // Path.GetFileName keeps only the part after the last directory separator; this name
            // is shown by the text style.
            strFilename = Path.GetFileName(strFilePath);
            songChanged = true;
        }
    }
}
