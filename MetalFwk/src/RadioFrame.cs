/*
 * User control that plays an internet radio station through BASS and shows its status. PlayURL
 * sets the network options and opens the URL as a normal stream or, failing that, as WMA. It then
 * waits for the buffer to fill, gathers ICY, HTTP, META or OGG tags into
 * MediaInfo.RadioChannelInfo and the tag fields, installs metadata syncs, and hands the stream to
 * MetalControl.Open for playback. BASS callbacks for download status and metadata changes go
 * through Invoke to update the shared tag state on the UI thread. The constructor publishes the
 * instance through StaticVar, which MetalControl uses to reconnect a station on Resume.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Un4seen.Bass;
using Un4seen.Bass.Misc;
using Un4seen.Bass.AddOn.Tags;
using Un4seen.Bass.AddOn.Wma;

namespace MetalFwk
{
	public class RadioFrame : UserControl
	{

		#region Internal delegates

		public delegate void UpdateStatusDelegate(string txt);
		public delegate void UpdateMessageDelegate(string txt);
		public delegate void UpdateTagDelegate();

		#endregion

		#region Fields

        /// <summary>
        /// The most recently constructed instance; set in the constructor.
        /// </summary>
        private static RadioFrame staticVar;

        bool songChanged;

        private string myUserAgent = "RADIO42";
        /// <summary>
        /// ANSI copy of the user agent in unmanaged memory. It is allocated once in the constructor
        /// and freed in Dispose, and BASS is handed this pointer through BASS_CONFIG_NET_AGENT.
        /// </summary>
        [FixedAddressValueType]
        private IntPtr myUserAgentPtr;

        private string radioUrl = string.Empty;
        private const int StreamBuffer = 1048510; // buffer of 1048510 bytes
        /// <summary>
        /// Each recording callback overwrites this buffer from offset 0, so it holds only the
        /// latest chunk.
        /// </summary>
        private byte[] recbuffer = new byte[StreamBuffer]; // local buffer to hold the recorded data
        /// <summary>
        /// The callbacks are kept in fields so that the delegates handed to native BASS are not
        /// collected by the garbage collector while a stream or recording still uses them.
        /// </summary>
        private DOWNLOADPROC myStreamCreateURL; // callback for the URL stream download
        private TAG_INFO tagInfo;
        private SYNCPROC mySync;
        private RECORDPROC myRecProc;
        private int aacPlugIn;
        /// <summary>
        /// Running total counted by MyRecording; PlayURL resets it before each recording starts.
        /// </summary>
        private int byteswritten = 0;

        private IContainer components;
        private Label StatusBar;
        private Label Info;
        public Label txtFileName;

		#endregion

		#region Properties

        public static RadioFrame StaticVar
        {
            get
            {
                return staticVar;
            }
            set
            {
                staticVar = value;
            }
        }

        public bool SongChanged
        {
            get { return songChanged; }
            set { songChanged = value; }
        }

        public IntPtr MyUserAgentPtr
        {
            get
            {
                return myUserAgentPtr;
            }
            set
            {
                myUserAgentPtr = value;
            }
        }

		#endregion

		#region Methods

        /// <summary>
        /// Exceptions here are swallowed, so a failure in setup leaves StaticVar or the agent
        /// pointer unset.
        /// </summary>
        public RadioFrame()
		{
			try
			{

				InitializeComponent();
                staticVar = this;
				myUserAgentPtr = Marshal.StringToHGlobalAnsi(myUserAgent);

			}
			catch
			{
			}
		}

		// Play an internet stream URL
		public void PlayURL(string url)
		{
            // The file name is the last path segment of the URL, e.g. live.mp3 for a URL ending in
            // /live.mp3.
            MediaInfo.FileName = System.IO.Path.GetFileName(url);
            MediaInfo.FilePath = url;
            MediaInfo.RadioChannelInfo = string.Empty;

            // These settings apply to streams created afterwards: the agent string, no
            // pre-buffering before playback (the loop below waits instead), and playlist URLs
            // followed to the stream they list.
            Bass.BASS_SetConfigPtr(BASSConfig.BASS_CONFIG_NET_AGENT, myUserAgentPtr);
            Bass.BASS_SetConfig(BASSConfig.BASS_CONFIG_NET_PREBUF, 0);
            Bass.BASS_SetConfig(BASSConfig.BASS_CONFIG_NET_PLAYLIST, 1);


            // Loads the AAC decoder plugin on every call and keeps its handle in aacPlugIn.
            aacPlugIn = Bass.BASS_PluginLoad("bass_aac.dll");
            Bass.BASS_SetConfig(BASSConfig.BASS_CONFIG_WMA_PREBUF, 0);
            // A new delegate is made on each call and held in a field for the life of the stream.
            myStreamCreateURL = new DOWNLOADPROC(MyDownloadProc);
            // Frees the previous station's stream before its handle is replaced.
            Bass.BASS_StreamFree(MediaInfo.MetalStream);

            radioUrl = url;

            bool isWma = false;

            // With an empty URL no stream is opened, but the visualisation and equalizer at the
            // end are still initialised.
            if (url != string.Empty )
			{
                MediaInfo.RadioChannelInfo = MediaInfo.RadioChannelInfo + "URL: " + url + Environment.NewLine;
				// Try to open as a stream via Internet and download the file while playing
                MediaInfo.MetalStream = Bass.BASS_StreamCreateURL(url, 0, BASSFlag.BASS_STREAM_STATUS, myStreamCreateURL, IntPtr.Zero);

                // BASS_STREAM_STATUS makes BASS pass the server headers to MyDownloadProc. A zero
                // handle means BASS could not open the URL this way.
                if (MediaInfo.MetalStream == 0)
				{
                    // Try to open as WMA stream
                    MediaInfo.MetalStream = BassWma.BASS_WMA_StreamCreateFile(url, 0, 0, BASSFlag.BASS_DEFAULT);

                    // If the WMA attempt also fails, the status shows an error and the method
                    // returns before tags, playback and the visualisation setup.
                    if (MediaInfo.MetalStream != 0)
					{
						isWma = true;
					}
					else
					{
						StatusBar.Text = "ERROR...";

						return;
					}
				}

				tagInfo = new TAG_INFO(url);
                BASS_CHANNELINFO info = Bass.BASS_ChannelGetInfo(MediaInfo.MetalStream);
				// A stream opened by BASS_StreamCreateURL can still be WMA, so the channel type
				// decides which buffer loop runs.
				if (info.ctype == BASSChannelType.BASS_CTYPE_STREAM_WMA) isWma = true; // wma channel

				// Let's go for few seconds to fill the buffer to avoid stuttering
				StatusBar.Text = "Buffering...";

				// Wait a moment to get some data
				if (!isWma)
				{
					// Polls without sleeping, holding the calling thread, until the data buffered
					// ahead of playback exceeds 75% of the stream length. For example, 800,000
					// bytes downloaded minus 0 played, out of 1,000,000, gives 80 and ends the
					// wait; a stream with no known length ends it at once.
					while (true)
					{
                        long fileSize = Bass.BASS_StreamGetFilePosition(MediaInfo.MetalStream, BASSStreamFilePosition.BASS_FILEPOS_END);
                        if (fileSize == -1) break; // failed to retrieve file length, must be an internet stream
                        float bytebuff = (float)(Bass.BASS_StreamGetFilePosition(MediaInfo.MetalStream, BASSStreamFilePosition.BASS_FILEPOS_DOWNLOAD) - Bass.BASS_StreamGetFilePosition(MediaInfo.MetalStream, BASSStreamFilePosition.BASS_FILEPOS_CURRENT)) * 100 / fileSize; // % downloaded
						if (bytebuff > 75f) break; // buffering completed
						StatusBar.Text = string.Format("Buffering... {0}%", bytebuff);
					}
				}
				else
				{
					// The WMA buffer position is already a percentage, so the loop ends above 75
					// or when BASS reports -1.
					while (true)
					{
                        long bytebuff = Bass.BASS_StreamGetFilePosition(MediaInfo.MetalStream, BASSStreamFilePosition.BASS_FILEPOS_WMA_BUFFER);
						if (bytebuff == -1 || bytebuff > 75L) break; // buffering completed
						StatusBar.Text = string.Format("Buffering... {0}%", bytebuff);
					}
				}


				// See if there are any connection info
                string[] tags = Bass.BASS_ChannelGetTagsICY(MediaInfo.MetalStream);
				// ICY headers are tried first and HTTP headers otherwise; either set is listed
				// with an ICY prefix.
				if (tags == null) // no ICY tags
				{
                    tags = Bass.BASS_ChannelGetTagsHTTP(MediaInfo.MetalStream); // try HTTP
				}

				if (tags != null)
				{
					foreach (String t in tags)
					{
                        MediaInfo.RadioChannelInfo = MediaInfo.RadioChannelInfo + "ICY: " + t + Environment.NewLine;
					}
				}

                // META tags are used if present, otherwise OGG comments; both are listed with a
                // Meta prefix.
                tags = Bass.BASS_ChannelGetTagsMETA(MediaInfo.MetalStream); // get META tags
				if (tags != null)
				{
					foreach (String t in tags)
					{
                        MediaInfo.RadioChannelInfo = MediaInfo.RadioChannelInfo + "Meta: " + t + Environment.NewLine;
					}
				}
				else
				{
                    tags = Bass.BASS_ChannelGetTagsOGG(MediaInfo.MetalStream);

					if (tags != null)
					{
						foreach (String t in tags)
						{
                            MediaInfo.RadioChannelInfo = MediaInfo.RadioChannelInfo + "Meta: " + t + Environment.NewLine;
						}
					}
				}
				// read the stream tags
                if (BassTags.BASS_TAG_GetFromURL(MediaInfo.MetalStream, tagInfo))
				{
                    // When the tag reader succeeds, the shared IDTags fields are filled from the
                    // station's tags.
                    IDTags.Album = tagInfo.album;
                    IDTags.Artist = tagInfo.artist;
                    IDTags.Title = tagInfo.title;
                    IDTags.Comment = tagInfo.comment;
                    IDTags.Genre = tagInfo.genre;
                    IDTags.Year = tagInfo.year;
				}

				// setup synchronizer for metadata
				this.mySync = new SYNCPROC(MetaSync);
                // One sync delegate covers both Shoutcast metadata and WMA tag changes, calling
                // MetaSync each time either fires.
                Bass.BASS_ChannelSetSync(MediaInfo.MetalStream, BASSSync.BASS_SYNC_META, 0, this.mySync, IntPtr.Zero); // Shoutcast
                Bass.BASS_ChannelSetSync(MediaInfo.MetalStream, BASSSync.BASS_SYNC_WMA_CHANGE, 0, this.mySync, IntPtr.Zero); // WMA

				// Record radio stream 
				int recHandle = 0;

				// Recording opens the default device (-1) only if it initialises; otherwise
				// recHandle stays 0. The channel starts paused at 44100 Hz stereo.
				if (Bass.BASS_RecordInit(-1))
				{
					this.byteswritten = 0;

					// start recording (stereo, paused)
					this.myRecProc = new RECORDPROC(MyRecording);
					recHandle = Bass.BASS_RecordStart(44100, 2, BASSFlag.BASS_RECORD_PAUSE, this.myRecProc, IntPtr.Zero);
				}

                // Open reads the tags from MediaInfo.MetalStream and starts playback through
                // MetalAudio in Online mode. If the tag check rejects the station, Open returns
                // without playing, and the status below still reads Playing.
                MetalControl.Open(url);
                StatusBar.Text = "Playing...";

				// start playback
				Bass.BASS_ChannelPlay(recHandle, false);

                // Shows the URL's last segment as the title.
                txtFileName.Text = MediaInfo.FileName;
				
			}

            // Both add-ons are bound to the station's stream handle and URL.
            Visualisation.VisualisationCodeBehind.Init(MediaInfo.MetalStream, MediaInfo.FilePath);
            Equalizer.EqualizerCodeBehind.Init(MediaInfo.MetalStream, MediaInfo.FilePath);
		}

		#region Child form closing

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Releases the unmanaged user-agent string allocated in the constructor.
				if (this.myUserAgentPtr != IntPtr.Zero)
				{
					Marshal.FreeHGlobal(this.myUserAgentPtr);
				}

				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}


		#endregion

		#region Record procedure from BASS.NET

		// Save data to buffer
		private bool MyRecording(int handle, IntPtr buffer, int length, IntPtr user)
		{
			// Each chunk is copied into recbuffer and its length added to the total. Returning
			// false once 800000 bytes are counted stops the recording; chunks of 17640 bytes, for
			// instance, give 793800 after 45 calls and 811440 on the 46th, which ends it.
			if (length > 0 && buffer != IntPtr.Zero)
			{
				Marshal.Copy(buffer, this.recbuffer, 0, length);
				this.byteswritten += length;
				Console.WriteLine("Bytes written = {0}", this.byteswritten);
				// stop recording once 800000 bytes have been captured
				if (this.byteswritten < 800000)
					return true; // continue recording
				else
					return false;
			}

			// Empty or null chunks keep the recording going.
			return true; // continue recording
		}

		#endregion

		#region Get some internet channel information

		// Update the internet info
		private void MyDownloadProc(IntPtr buffer, int length, IntPtr user)
		{
			// With BASS_STREAM_STATUS, a zero length with a non-null buffer carries the server's
			// header text rather than audio. It is read as ANSI and appended to RadioChannelInfo
			// on the UI thread through Invoke.
			if (buffer != IntPtr.Zero && length == 0)
			{
				String msg = Marshal.PtrToStringAnsi(buffer);
				UpdateMessageDelegate updMsg = new UpdateMessageDelegate(this.UpdateMessageDisplay);
				this.Invoke(updMsg, new object[1] { msg });
			}
		}

		// Get any icy info
		private void MetaSync(int handle, int channel, int data, IntPtr user)
		{
            // UpdateFromMETA reports whether the tags changed, so the display is refreshed only on
            // new metadata. Invoke moves that work onto the control's UI thread.
            if (this.tagInfo.UpdateFromMETA(Bass.BASS_ChannelGetTags(channel, BASSTag.BASS_TAG_META), false, true))
			{
				this.Invoke(new UpdateTagDelegate(this.UpdateTagDisplay));
			}
		}

		// Update the information about the song
		private void UpdateTagDisplay()
		{
            IDTags.Album = tagInfo.album;
            IDTags.Artist = tagInfo.artist;
            IDTags.Title = tagInfo.title;
            IDTags.Comment = tagInfo.comment;
            IDTags.Genre = tagInfo.genre;
            IDTags.Year = tagInfo.year;

            // Flags the new song for code that polls SongChanged.
            SongChanged = true;
		}

		// Update the info status
		private void UpdateStatusDisplay(String txt)
		{
			StatusBar.Text = txt;
		}

		private void UpdateMessageDisplay(String txt)
		{
            // Lines accumulate after the text PlayURL started with, each prefixed with Tags.
            MediaInfo.RadioChannelInfo = MediaInfo.RadioChannelInfo + "Tags: " + txt + Environment.NewLine;
		}

		#endregion

        /// <summary>
        /// Reparenting the labels to this control lets their transparent backgrounds show its black
        /// background; errors are ignored.
        /// </summary>
        private void RadioFrame_Load(object sender, EventArgs e)
        {
            try
            {
                // Make transparent labels
                StatusBar.Parent = this;
                Info.Parent = this;
            }
            catch
            {
            }
        }

		#region Component Designer generated code

		/// <summary>
		/// Designer layout: three transparent labels on a 339 by 40 black control, with Load wired
		/// to RadioFrame_Load.
		/// </summary>
		private void InitializeComponent()
		{
			this.StatusBar = new Label();
			this.Info = new Label();
			this.txtFileName = new Label();
			this.SuspendLayout();
			// 
			// StatusBar
			// 
			this.StatusBar.BackColor = Color.Transparent;
			this.StatusBar.Location = new Point(3, 21);
			this.StatusBar.Name = "StatusBar";
			this.StatusBar.Size = new Size(86, 19);
			this.StatusBar.TabIndex = 0;
			this.StatusBar.Text = "Status";
			// 
			// Info
			// 
			this.Info.BackColor = Color.Transparent;
			this.Info.Location = new Point(95, 21);
			this.Info.Name = "Info";
			this.Info.Size = new Size(241, 19);
			this.Info.TabIndex = 1;
			this.Info.Text = "Channel info";
			// 
			// txtFileName
			// 
			this.txtFileName.BackColor = Color.Transparent;
			this.txtFileName.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.txtFileName.ForeColor = Color.FromArgb(224, 224, 224);
			this.txtFileName.Location = new Point(6, 0);
			this.txtFileName.Name = "txtFileName";
			this.txtFileName.Size = new Size(330, 17);
			this.txtFileName.TabIndex = 21;
			this.txtFileName.Text = "Metal Player";
			// 
			// RadioFrame
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.Black;
			this.Controls.Add(this.txtFileName);
			this.Controls.Add(this.Info);
			this.Controls.Add(this.StatusBar);
			this.ForeColor = Color.White;
			this.Name = "RadioFrame";
			this.Size = new Size(339, 40);
			this.Load += new EventHandler(this.RadioFrame_Load);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
#endregion
