/*
 * Holds the current media's playback state, video-stream details and tag text in one static class,
 * so every part of the process reads and writes the same values. Most values sit behind public
 * get/set properties that store and return them unchanged, with no validation, derivation or
 * change notification. Three video values are internal fields that code in the same assembly
 * writes directly, while outside code gets read-only properties for them. ResetFields zeroes the
 * video values and blanks the IDTags strings before new media is described.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.ComponentModel;

namespace MetalFwk
{
    /// <summary>
    /// Being static, one copy of each value exists per process, and nothing here locks, so
    /// concurrent writers can interleave.
    /// </summary>
    public static class MediaInfo
    {
        /// <summary>
        /// Reference-type fields start as null, not empty, until something assigns them.
        /// </summary>
        private static String filePath, fileName;
        private static int metalStream, currentSong, volume;
        private static long totalTimeInBytes, positionInBytes;
        private static double totalTime, remainingTime, elapsedTime;
        private static string mediaStatus, commandAction, radioChannelInfo;
        private static int videoSourceWidth, videoSourceHeight, videoBitRate;
        private static double averageTimePerFrame;
        /// <summary>
        /// Internal rather than private so that code elsewhere in the assembly can set it directly;
        /// outside the assembly it can only be read through BitsPerPixel.
        /// </summary>
        internal static int bitsPerPixel;
        internal static string fourCC;
        private static string fourCCDescription;
        internal static Guid videoSubType;

        /// <summary>
        /// These System.ComponentModel attributes only describe the property to tools such as a
        /// property grid; the missing setter is what actually makes it read-only.
        /// </summary>
        [Category("Video"), ReadOnly(true),
        Description("Specifies the number of bits per pixel (bpp)")]
        public static int BitsPerPixel { get { return bitsPerPixel; } }

        [Description("The Video's FOURCC code"), ReadOnly(true), Category("Video")]
        public static string FourCC { get { return fourCC; } }

        [Description("Video subtype GUID"), ReadOnly(true), Category("Video")]
        public static Guid VideoSubType { get { return videoSubType; } }

        public static string FilePath
        {
            get { return MediaInfo.filePath; }
            set { MediaInfo.filePath = value; }
        }

        public static string FileName
        {
            get { return MediaInfo.fileName; }
            set { MediaInfo.fileName = value; }
        }

        /// <summary>
        /// Stored exactly as given; nothing in this class checks or uses the value.
        /// </summary>
        public static int MetalStream
        {
            get { return MediaInfo.metalStream; }
            set { MediaInfo.metalStream = value; }
        }

        public static int CurrentSong
        {
            get { return MediaInfo.currentSong; }
            set { MediaInfo.currentSong = value; }
        }

        /// <summary>
        /// No range is enforced, so any int, negative included, is kept.
        /// </summary>
        public static int Volume
        {
            get { return MediaInfo.volume; }
            set { MediaInfo.volume = value; }
        }

        public static long TotalTimeInBytes
        {
            get { return MediaInfo.totalTimeInBytes; }
            set { MediaInfo.totalTimeInBytes = value; }
        }

        public static long PositionInBytes
        {
            get { return MediaInfo.positionInBytes; }
            set { MediaInfo.positionInBytes = value; }
        }

        /// <summary>
        /// TotalTime, RemainingTime and ElapsedTime are independent: setting TotalTime to 200 and
        /// ElapsedTime to 50 leaves RemainingTime unchanged until a caller sets it to 150 itself.
        /// </summary>
        public static double TotalTime
        {
            get { return MediaInfo.totalTime; }
            set { MediaInfo.totalTime = value; }
        }

        public static double RemainingTime
        {
            get { return MediaInfo.remainingTime; }
            set { MediaInfo.remainingTime = value; }
        }

        public static double ElapsedTime
        {
            get { return MediaInfo.elapsedTime; }
            set { MediaInfo.elapsedTime = value; }
        }

        public static string MediaStatus
        {
            get { return MediaInfo.mediaStatus; }
            set { MediaInfo.mediaStatus = value; }
        }

        public static string CommandAction
        {
            get { return MediaInfo.commandAction; }
            set { MediaInfo.commandAction = value; }
        }

        public static string RadioChannelInfo
        {
            get { return MediaInfo.radioChannelInfo; }
            set { MediaInfo.radioChannelInfo = value; }
        }

        public static int VideoSourceWidth
        {
            get { return MediaInfo.videoSourceWidth; }
            set { MediaInfo.videoSourceWidth = value; }
        }

        public static int VideoSourceHeight
        {
            get { return MediaInfo.videoSourceHeight; }
            set { MediaInfo.videoSourceHeight = value; }
        }

        public static int VideoBitRate
        {
            get { return MediaInfo.videoBitRate; }
            set { MediaInfo.videoBitRate = value; }
        }

        public static double AverageTimePerFrame
        {
            get { return MediaInfo.averageTimePerFrame; }
            set { MediaInfo.averageTimePerFrame = value; }
        }

        public static string FourCCDescription
        {
            get { return MediaInfo.fourCCDescription; }
            set { MediaInfo.fourCCDescription = value; }
        }

        /// <summary>
        /// Clears only the video fields and the IDTags text; the file and playback values,
        /// FourCCDescription and VideoSubType keep whatever they held before.
        /// </summary>
        public static void ResetFields()
        {
            MediaInfo.videoSourceWidth = 0;
            MediaInfo.videoSourceHeight = 0;
            MediaInfo.videoBitRate = 0;
            MediaInfo.averageTimePerFrame = 0;
            MediaInfo.bitsPerPixel = 0;
            // After a reset this is empty rather than the initial null, so callers comparing
            // against null see different results before and after the first reset.
            MediaInfo.fourCC = string.Empty;
            // Each IDTags member is set to an empty string, not null.
            IDTags.Album = string.Empty;
            IDTags.Artist = string.Empty;
            IDTags.BitRate = string.Empty;
            IDTags.Bpm = string.Empty;
            IDTags.Bytes = string.Empty;
            IDTags.Channel = string.Empty;
            IDTags.Comment = string.Empty;
            IDTags.Genre = string.Empty;
            IDTags.Hz = string.Empty;
            IDTags.ImageDescription = string.Empty;
            IDTags.Rating = string.Empty;
            IDTags.Title = string.Empty;
            IDTags.Track = string.Empty;
            IDTags.Year = string.Empty;
        }
    }
}
