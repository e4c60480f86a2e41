/*
 * Routes the player's commands to the audio or video engine that matches the media last opened.
 * Open clears MediaInfo, reads the file's tags and screens them with AntiManele, logs the play
 * with TheBrain, then stores the type in fileType and starts MetalAudio or MetalVideo. Every later
 * command switches on that stored fileType, so Open must run before Pause, Resume, Stop, Seek and
 * the others can reach an engine. MediaInfo.MediaStatus and CommandAction are updated before a
 * command is dispatched. Internet radio plays through the audio engine, with RadioFrame supplying
 * its stream.
 */
using System.Windows.Forms;
using System.IO;

using Equalizer;
using Visualisation;
using Common;
using Utils = Common.Utils;
using IntelligentPlayback;
using Un4seen.Bass;

namespace MetalFwk
{
    public static class MetalControl
    {




        #region Fields

        /// <summary>
        /// Starts as Audio, so the first Open copies Audio into previousMode. Open changes it only
        /// to Audio, for local files and radio alike, or to Video.
        /// </summary>
        private static string currentMode = "Audio";
        /// <summary>
        /// Null until the first Open, so every command before then falls to its default case and
        /// does nothing beyond the MediaInfo updates. It holds the string from Utils.CheckFileType,
        /// which the switches compare with Audio, Video and Radio.
        /// </summary>
        private static string fileType;
        /// <summary>
        /// Set to true by each Open that gets past the tag check and never cleared in this class;
        /// it stays true until something resets it through SongChanged.
        /// </summary>
        private static bool songChanged;
        /// <summary>
        /// Mode that was current before the latest Open, e.g. Video when a video is followed by an
        /// audio file.
        /// </summary>
        private static string previousMode;
        #endregion

        #region Properties

        /// <summary>
        /// Media file type Audio/Video/Radio
        /// </summary>
        public static string FileType
        {
            get
            {
                return fileType;
            }
            set
            {
                fileType = value;
            }
        }

        public static bool SongChanged
        {
            get { return songChanged; }
            set { songChanged = value; }
        }

        public static string PreviousMode
        {
            get
            {
                return previousMode;
            }
            set
            {
                previousMode = value;
            }
        }

        public static string CurrentMode
        {
            get
            {
                return currentMode;
            }
            set
            {
                currentMode = value;
            }
        }

        #endregion
        #region Methods

        /// <summary>
        /// Open the media file
        /// </summary>
        /// <param name="file"></param>
        public static void Open(string file)
        {
            // Clears the previous media's details before this file's tags are read into the shared
            // state.
            MediaInfo.ResetFields();

            // VERIFY FOR MANELE || START
            var manele = new AntiManele();
            // A station's stream is made by RadioFrame.PlayURL before it calls Open; a file's stream
            // is made later by its player, so its tags are read from a stream of their own.
            int tagStream = Utils.CheckFileType(file) == "Radio" ? MediaInfo.MetalStream : Bass.BASS_StreamCreateFile(file, 0L, 0L, BASSFlag.BASS_DEFAULT);
            IDTags.GetChannelInfo(tagStream, MediaInfo.FilePath);
            // Only the temporary tag stream is freed; the radio stream belongs to RadioFrame and
            // stays open for playback.
            if (tagStream != MediaInfo.MetalStream) Bass.BASS_StreamFree(tagStream);
            string fileName = Path.GetFileName(file);
            // Artist and title are joined with a bar, so artist A and title B are checked as A|B,
            // together with the bare file name.
            string combinedIdTag = IDTags.Artist + "|" + IDTags.Title;
            manele.Verify(fileName, combinedIdTag);

            if (manele.IsManea)
            {
                var frm = new MessageDialog("Manea detected! Metal Player does not support manele.", MessageDialog.MessageType.Question);
                frm.ShowDialog();

                // fileType still holds the previous file's type at this point, so this stops
                // whatever was already playing, and the rejected file never reaches a player.
                Stop();
                
                manele = null;
                return;
            }
            manele = null;
            // VERIFY FOR MANELE || END
            
            //Put user event for analisis
            TheBrain.StaticVar.UserPlaysFile(file, IDTags.Genre);

            // currentMode starts as Audio and Open only assigns non-null values, so this check
            // matters only if a caller sets CurrentMode to null.
            if (currentMode != null)
            {
                previousMode = currentMode;
            }

            fileType = Utils.CheckFileType(file);

            // Flags the new media for code that polls SongChanged.
            songChanged = true;

            // Status is set to playing before dispatch, even when the type matches no case and
            // nothing starts.
            MediaInfo.CommandAction = "play";
            MediaInfo.MediaStatus = "playing";

            switch (fileType)
            {
                case "Audio":
                    {
                        MetalAudio.Play(file, "Local");
                        currentMode = "Audio";
                        break;
                    }
                case "Video":
                    {
                        MetalVideo.Play(file);
                        currentMode = "Video";
                        break;
                    }
                case "Radio":
                    {
                        // Radio goes through the audio engine in Online mode, using the stream
                        // RadioFrame.PlayURL has already created, and is reported as Audio mode.
                        MetalAudio.Play(file, "Online");
                        currentMode = "Audio";
                        break;
                    }
                // An unknown type leaves currentMode unchanged and starts no playback.
                default:
                    break;
            }

        }

        /// <summary>
        /// Pause the media
        /// </summary>
        public static void Pause()
        {
            MediaInfo.MediaStatus = "paused";
            MediaInfo.CommandAction = "pause";

            switch (fileType)
            {
                case "Audio":
                    {
                        MetalAudio.Pause();
                        break;
                    }
                case "Video":
                    {
                        MetalVideo.Pause();
                        break;
                    }
                // A live stream is stopped rather than paused; Resume reconnects by calling
                // PlayURL again.
                case "Radio":
                    {
                        MetalAudio.Stop();
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// Resume the media
        /// </summary>
        public static void Resume()
        {

            MediaInfo.MediaStatus = "playing";
            MediaInfo.CommandAction = "play";

            switch (fileType)
            {
                case "Audio":
                    {
                        MetalAudio.Resume("Local");
                        break;
                    }
                case "Video":
                    {
                        MetalVideo.Resume();
                        break;
                    }
                case "Radio":
                    {
                        // Rebuilds the station stream from the saved URL. PlayURL frees the old
                        // handle and ends by calling Open again, which resets MediaInfo and
                        // rereads the tags.
                        RadioFrame.StaticVar.PlayURL(MediaInfo.FilePath);
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// Stop the media
        /// </summary>
        public static void Stop()
        {
            MediaInfo.MediaStatus = "stopped";
            MediaInfo.CommandAction = "stop";

            switch (fileType)
            {
                case "Audio":
                    {
                        MetalAudio.Stop();
                        break;
                    }
                case "Video":
                    {
                        MetalVideo.Stop();
                        break;
                    }
                case "Radio":
                    {
                        MetalAudio.Stop();
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// Update the time for the curent media
        /// </summary>
        public static void UpdateTime()
        {
            // Radio uses the audio engine's position update, like local audio.
            switch (fileType)
            {
                case "Audio":
                    {
                        MetalAudio.UpdateTime();

                        break;
                    }
                case "Video":
                    {
                        MetalVideo.UpdateTime();
                        break;
                    }
                case "Radio":
                    {
                        MetalAudio.UpdateTime();
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// End the playback
        /// </summary>
        public static void EndPlayback()
        {
            // Local audio and radio both run on BASS, so both release it through
            // MetalAudio.EndBass.
            switch (fileType)
            {
                case "Audio":
                    {
                        MetalAudio.EndBass();
                        break;

                    }
                // Video holds no BASS resources here, so nothing is released.
                case "Video":
                    {
                        break;
                    }
                case "Radio":
                    {
                        MetalAudio.EndBass();
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// Set the volume value for the current playback
        /// </summary>
        /// <param name="value"></param>
        public static void SetVolume(int value)
        {
            // The value is stored in MediaInfo even when no media is open, then passed unchanged
            // to the active engine.
            MediaInfo.Volume = value;

            switch (fileType)
            {
                case "Audio":
                    {
                        MetalAudio.SetVolume(value);
                        break;
                    }
                case "Video":
                    {
                        MetalVideo.SetVolume(value);
                        break;
                    }
                case "Radio":
                    {
                        MetalAudio.SetVolume(value);
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// Seek the media to a given value
        /// </summary>
        /// <param name="value"></param>
        public static void Seek(int value)
        {
            switch (fileType)
            {
                case "Audio":
                    {
                        MetalAudio.Seek(value);
                        break;
                    }
                case "Video":
                    {
                        MetalVideo.Seek(value);
                        break;
                    }
                // A live stream has no seekable position, so seeking radio is ignored.
                case "Radio":
                    {
                        break;
                    }
                default:
                    break;
            }
        }
        #endregion
    }
}
