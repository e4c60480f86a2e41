/*
 * Drives one shared BASS audio stream whose handle, path, volume and timing live in MediaInfo.
 * Play branches on the fileType string: "Local" frees the previous stream, opens the file, reads
 * its tags, applies the stored volume, starts playback, sets up visualisation and equalizer and
 * records the total length, while "Online" restarts the stream already held in MediaInfo.
 * UpdateTime turns the channel position into elapsed and remaining seconds, and EndBass stops
 * playback before releasing the library.
 */
using System.Linq;
using System.IO;
using Un4seen.Bass;
using Un4seen.Bass.AddOn.Tags;

using Equalizer;
using Visualisation;

using System.Windows.Forms;

namespace MetalFwk
{
    public static class MetalAudio
    {
        static int volume;
        public static int Volume
        {
            get
            {
                return volume;
            }
            set
            {
                volume = value;
            }
        }

        /// <summary>
        /// Any fileType other than "Local" or "Online" matches no case, so the call does nothing.
        /// </summary>
        public static void Play(string file, string fileType)
        {
            switch (fileType)
            {
                case "Local":
                    // -- Create a stream from a file, in place of the previous one
                    Bass.BASS_StreamFree(MediaInfo.MetalStream);
                    MediaInfo.MetalStream = Bass.BASS_StreamCreateFile(file, 0L, 0L, BASSFlag.BASS_DEFAULT);

                    MediaInfo.FilePath = file;
                    MediaInfo.FileName = Path.GetFileName(file);

                    IDTags.GetChannelInfo(MediaInfo.MetalStream, MediaInfo.FilePath);
                    // Volume is applied before playback starts so the first samples already play
                    // at the stored level.
                    SetVolume(MediaInfo.Volume);
                    Bass.BASS_ChannelPlay(MediaInfo.MetalStream, false);

                    VisualisationCodeBehind.Init(MediaInfo.MetalStream, MediaInfo.FilePath);
                    EqualizerCodeBehind.Init(MediaInfo.MetalStream, MediaInfo.FilePath);

                    // TotalTime is set only here, so UpdateTime's remaining time depends on Play
                    // having run for this file.
                    MediaInfo.TotalTimeInBytes = Bass.BASS_ChannelGetLength(MediaInfo.MetalStream);
                    MediaInfo.TotalTime = Bass.BASS_ChannelBytes2Seconds(MediaInfo.MetalStream, MediaInfo.TotalTimeInBytes);
                    break;
                case "Online":
                    // A station has no end, so the last file's elapsed time must not meet the
                    // end-of-song check.
                    MediaInfo.ElapsedTime = 0;
                    SetVolume(MediaInfo.Volume);
                    Bass.BASS_ChannelPlay(MediaInfo.MetalStream, false);
                    IDTags.GetChannelInfo(MediaInfo.MetalStream, MediaInfo.FilePath);
                    break;
            }
        }

        public static void Pause()
        {
            Bass.BASS_ChannelPause(MediaInfo.MetalStream);
        }

        public static void Stop()
        {
            Bass.BASS_ChannelStop(MediaInfo.MetalStream);
        }

        public static void Resume(string fileType)
        {
            switch (fileType)
            {
                case "Local":
                    Bass.BASS_ChannelPlay(MediaInfo.MetalStream, false);
                    break;
                case "Online":
                    Bass.BASS_ChannelPlay(MediaInfo.MetalStream, false);
                    VisualisationCodeBehind.Init(MediaInfo.MetalStream, MediaInfo.FilePath);
                    EqualizerCodeBehind.Init(MediaInfo.MetalStream, MediaInfo.FilePath);
                    MediaInfo.TotalTimeInBytes = Bass.BASS_ChannelGetLength(MediaInfo.MetalStream);
                    break;
            }
        }

        public static void SetVolume(int value)
        {
            MediaInfo.Volume = value;
            // Maps the 0–100 scale to BASS's 0.0–1.0 volume, so 75 becomes 0.75; the float cast
            // matters because integer 75 / 100 would give 0.
            float val = (float)value / 100;
            Bass.BASS_ChannelSetAttribute(MediaInfo.MetalStream, BASSAttribute.BASS_ATTRIB_VOL, val);
        }

        public static void Seek(int value)
        {
            // The value is in seconds and is converted to a byte offset, since the position is set
            // in byte mode.
            Bass.BASS_ChannelSetPosition(MediaInfo.MetalStream, Bass.BASS_ChannelSeconds2Bytes(MediaInfo.MetalStream, value), BASSMode.BASS_POS_BYTES);
        }

        public static void UpdateTime()
        {
            MediaInfo.PositionInBytes = Bass.BASS_ChannelGetPosition(MediaInfo.MetalStream);
            MediaInfo.ElapsedTime = Bass.BASS_ChannelBytes2Seconds(MediaInfo.MetalStream, MediaInfo.PositionInBytes);
            // With TotalTime 200 and elapsed 50, the remaining time is 150.
            MediaInfo.RemainingTime = MediaInfo.TotalTime - MediaInfo.ElapsedTime;
        }

        public static void EndBass()
        {
            Stop();
            Bass.BASS_Free();
        }
    }
}
