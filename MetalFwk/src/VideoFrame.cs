/*
 * Hosts DirectShow playback inside a WinForms control through DirectShowLib. Play builds a filter
 * graph for a file, casts that one graph to audio, video, window, event, position and control
 * interfaces, parents the video renderer to this control, copies source size, bit rate and
 * duration into MediaInfo, and starts a one-second timer that refreshes status. The other public
 * methods work on those shared interface fields, so they depend on a prior Play. CleanUp stops and
 * releases the graph at the start of Play, at the end of StopVideo and in Dispose.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace MetalFwk
{
	public class VideoFrame : System.Windows.Forms.UserControl
	{
		#region CONSTANTS
		const int WM_APP           = 0x8000; 
		/// <summary>
		/// Private application message id (0x8001) that Play registers with SetNotifyWindow for
		/// graph events.
		/// </summary>
		const int WM_GRAPHNOTIFY   = WM_APP + 1; 
		const int EC_COMPLETE     = 0x01; 
		/// <summary>
		/// WS_CHILD keeps the renderer window inside this control.
		/// </summary>
		const int WS_CHILD         = 0x40000000; 
		const int WS_CLIPCHILDREN  = 0x02000000; 
		#endregion

		#region DECLARATIONS
		/// <summary>
		/// Holds the most recently constructed VideoFrame, set in the constructor and exposed
		/// through StaticVar.
		/// </summary>
		static VideoFrame staticVar;
		private System.ComponentModel.IContainer components;
		public enum MediaStatus
		{
			None,
			Stopped,
			Paused,
			Playing 
		} 
		MediaStatus currentStatus = MediaStatus.None;
		private System.Windows.Forms.Timer VideoTimer;

        /// <summary>
        /// Every interface field below is a cast of objFilterGraph; all stay null until Play and
        /// are reset to null by CleanUp.
        /// </summary>
        private DirectShowLib.IGraphBuilder objFilterGraph = null;
        private DirectShowLib.IBasicAudio objBasicAudio = null;
        private DirectShowLib.IBasicVideo2 objBasicVideo = null;
        private DirectShowLib.IVideoWindow objVideoWindow = null;
        private DirectShowLib.IMediaEvent objMediaEvent = null;
        private DirectShowLib.IMediaEventEx objMediaEventEx = null;
        private DirectShowLib.IMediaPosition objMediaPosition = null;
        private DirectShowLib.IMediaControl objMediaControl = null;

		#endregion

        #region CONSTRUCTOR/DESTRUCTOR
		/// <summary>
		/// Registers itself as the static instance before InitializeComponent. CleanUp finds only
		/// null fields here, so its only effect is setting the status to Stopped.
		/// </summary>
		public VideoFrame()
		{
			try
			{
				staticVar = this;
				InitializeComponent();
            
                CleanUp();
			}
				
			catch
			{
			}
		}

		#endregion
		#region PROPERTIES
		public static VideoFrame StaticVar
		{
			get{return staticVar;}
			set{staticVar = value;}
		}
		#endregion

        #region SUPPORTING METHODS
		public void Play(string file)
		{
			try
			{
				// Drops any earlier graph first, so Play can be called repeatedly without leaking
				// the previous one.
				CleanUp();

                object comobj = null;
                Type t = null;
				// Creates the filter graph manager through COM from its CLSID; RenderFile then
				// builds the filter chain for the file.
				t = Type.GetTypeFromCLSID(DirectShowLib.Clsid.FilterGraph);
                comobj = Activator.CreateInstance(t);

				objFilterGraph = (DirectShowLib.IGraphBuilder) comobj; comobj = null;
				objFilterGraph.RenderFile(file, string.Empty);

				objBasicAudio  = objFilterGraph as DirectShowLib.IBasicAudio;
                objBasicVideo = objFilterGraph as DirectShowLib.IBasicVideo2;

				try
				{
					objVideoWindow = objFilterGraph as DirectShowLib.IVideoWindow;
					// Making the control the owner and giving the renderer the WS_CHILD style
					// embeds the video inside this control; SetWindowPosition then fills the
					// client area, as the Resize handler does later.
					objVideoWindow.put_Owner(this.Handle);
					objVideoWindow.put_WindowStyle((DirectShowLib.WindowStyle)WS_CHILD);
					objVideoWindow.SetWindowForeground(DirectShowLib.OABool.True);
					objVideoWindow.SetWindowPosition(this.ClientRectangle.Left,this.ClientRectangle.Top,this.ClientRectangle.Width,this.ClientRectangle.Height);
					objVideoWindow.put_Caption("Metal Player Video Window");
				}
				catch (System.Exception)
				{
					objVideoWindow = null;
				}
               
				int height, width;
				// Source size, bit rate and average frame time go into MediaInfo before Run, so
				// they are set even before the first timer tick.
				objBasicVideo.get_SourceHeight (out height);
				objBasicVideo.get_SourceWidth (out width);
				MediaInfo.VideoSourceHeight = height;
				MediaInfo.VideoSourceWidth = width;
                int bitr;
                objBasicVideo.get_BitRate(out bitr);
                double avgTimePerFrame;
                objBasicVideo.get_AvgTimePerFrame(out avgTimePerFrame);
                MediaInfo.VideoBitRate = bitr;
                MediaInfo.AverageTimePerFrame = avgTimePerFrame;
				objMediaEvent  = objFilterGraph as DirectShowLib.IMediaEvent;
				objMediaEventEx = objFilterGraph as DirectShowLib.IMediaEventEx;
				// Graph events arrive as WM_GRAPHNOTIFY on this handle, so CleanUp must clear this
				// before the graph goes away.
				objMediaEventEx.SetNotifyWindow(this.Handle, WM_GRAPHNOTIFY, IntPtr.Zero);
		
				objMediaPosition = objFilterGraph as DirectShowLib.IMediaPosition;
				objMediaControl = objFilterGraph as DirectShowLib.IMediaControl;
				// The timer is enabled only after Run succeeds, and from then on it calls
				// UpdateStatus every 1000 ms while the status is Playing.
				objMediaControl.Run();
				VideoTimer.Enabled = true;
				currentStatus = MediaStatus.Playing;
                double duration;
                objMediaPosition.get_Duration(out duration);
                int bitrate;
                objBasicVideo.get_BitRate(out bitrate);
                // Duration is in seconds and Convert.ToInt32 rounds it to the nearest whole
                // number, for example 183.6 becomes 184.
                MediaInfo.TotalTimeInBytes = Convert.ToInt32(duration);
                MediaInfo.VideoBitRate = bitrate;
                FourCC.GetFourCC(file);
				UpdateStatus();

			}
			catch
			{
			}

		}
		/// <summary>
		/// Has no try block, so calling it before Play or after StopVideo throws on the null
		/// objMediaControl.
		/// </summary>
		public void Resume()
		{
            
            objMediaControl.Run();
           
			currentStatus = MediaStatus.Playing;
		}
		/// <summary>
		/// Rewinds to zero, stops, then releases the graph, so playback can only restart through
		/// Play, not Resume.
		/// </summary>
		public void StopVideo()
		{
			try 
			{
				objMediaPosition.put_CurrentPosition(0);
				objMediaControl.Stop();
				CleanUp();
			}
			catch
			{
			}

		}
		/// <summary>
		/// Same precondition as Resume; the status becomes Paused before the call into the graph.
		/// </summary>
		public void PauseVideo()
		{
			
			currentStatus = MediaStatus.Paused;
			objMediaControl.Pause();
            
		}
		/// <summary>
		/// Maps a 0–100 slider value to IBasicAudio volume in hundredths of a decibel: v becomes
		/// -(100 - v) * 50, then is halved. For example, 60 gives -2000, then -1000, and 100 gives
		/// 0 (full volume). A value of 0 gives -5000, which is replaced by -10000 (silence).
		/// </summary>
		public void SetVolume(int value)
		{
			try
			{
				value = 100-value;
				int tem = value - value - value;
				value = tem*50;				

				if(value != -5000)
				{
					objBasicAudio.put_Volume(value/2);
				}
				else
				{
					objBasicAudio.put_Volume(-10000); 
				}
			}
			catch
			{
			}			
		}
		/// <summary>
		/// The position is in seconds; it is read back after setting so MediaInfo gets the position
		/// the graph actually reports.
		/// </summary>
		public void Seek(int value)
		{
			try
			{
                objMediaPosition.put_CurrentPosition(value);
                double valuenow;
                objMediaPosition.get_CurrentPosition(out valuenow);
                MediaInfo.ElapsedTime = valuenow;
			}
			catch
			{
			}

		}
		public void ToggleFullScreen()
		{
			try
			{
				if (objBasicVideo != null)
				{
					DirectShowLib.OABool pbEnabled;
					objVideoWindow.get_FullScreenMode(out pbEnabled);
					if (pbEnabled == DirectShowLib.OABool.False)
					{
						
						// Must be done first later fullscreen can send messages to this window
						objVideoWindow.put_MessageDrain (this.Handle);
						// With the drain set, a key press in full screen reaches
						// VideoFrame_KeyDown, which calls back here to leave full screen.
						objVideoWindow.put_Owner (this.Handle);
						objVideoWindow.put_FullScreenMode(DirectShowLib.OABool.True);
					}
					else
					{                       	
						objVideoWindow.put_FullScreenMode(DirectShowLib.OABool.False);
					}
				}	
			}
			catch
			{
			}
		}
		public void SetBrightness(float value)
		{

		}
		public void SetContrast(float value)
		{

		}
		public void SetHue(float value)
		{

		}
		public void SetSaturation(float value)
		{

		}
		/// <summary>
		/// Writes the status text, plus the duration and the position rounded to whole seconds,
		/// into MediaInfo; with no graph loaded, both times are zero.
		/// </summary>
		void UpdateStatus()
		{
			switch (currentStatus) 
			{
				case MediaStatus.None :
					MediaInfo.MediaStatus = ("Stopped");
					break;
				case MediaStatus.Paused :
					MediaInfo.MediaStatus = ("Paused ");
					break;
				case MediaStatus.Playing :
					MediaInfo.MediaStatus = ("Playing");
					break;
				case MediaStatus.Stopped :
					MediaInfo.MediaStatus = ("Stopped");
					break;
			}

			if (objMediaPosition != null) 
			{
                double d;
                objMediaPosition.get_Duration(out d);
                int secs = Convert.ToInt32(d); 
				int hours = secs / 3600;
				int mins = (secs - hours * 3600) / 60;
				secs -= (hours * 3600 + mins * 60);
                MediaInfo.TotalTime = d;
                double v;
				objMediaPosition.get_CurrentPosition(out v);
				secs = Convert.ToInt32(v); //position
				hours = secs / 3600;
				mins = (secs - hours * 3600) / 60;
				secs -= (hours * 3600 + mins * 60);
                MediaInfo.ElapsedTime = Convert.ToInt32(v);
			}
			else 
			{
                MediaInfo.TotalTime = 0;
                MediaInfo.ElapsedTime = 0;
			}
		}
		/// <summary>
		/// The order matters: stop the graph, detach event notification and the renderer window
		/// from this handle while the graph still exists, then drop the references and release the
		/// graph. Every step checks for null, so repeated calls are harmless.
		/// </summary>
		void CleanUp()
		{
			if (objMediaControl != null)
				objMediaControl.Stop();

			currentStatus = MediaStatus.Stopped;
			
			if (objMediaEventEx != null)
				objMediaEventEx.SetNotifyWindow(IntPtr.Zero, 0, IntPtr.Zero);
			if (objVideoWindow != null)
			{
				objVideoWindow.put_Visible(DirectShowLib.OABool.False);
				// Clearing the owner keeps the renderer window from staying parented to this
				// control's handle after release.
				objVideoWindow.put_Owner(IntPtr.Zero);
			}

			if(objMediaControl != null)
			{
				objMediaControl = null;
			}
			if(objMediaPosition != null)
			{
				objMediaPosition = null;
			}
			if(objMediaEventEx!= null)
			{
				objMediaEventEx = null;
			}
			if(objMediaEvent != null)
			{
				objMediaEvent = null;
			}
			if(objVideoWindow != null)
			{
				objVideoWindow = null;
			}
			if(objBasicAudio != null)
			{
				objBasicAudio = null;
			}
			if(objBasicVideo != null)
			{
				objBasicVideo = null;
			}
			if(objVideoWindow != null)
			{
				objVideoWindow = null;
			}
			if(objFilterGraph != null)
			{
				// The other interfaces above are casts of this one graph, so releasing it frees all.
				System.Runtime.InteropServices.Marshal.ReleaseComObject(objFilterGraph);
				objFilterGraph = null;
			}
			
		}
        #endregion
		#region HANDLERS
		/// <summary>
		/// Keeps the renderer filling the client area; does nothing when no video window is
		/// attached.
		/// </summary>
		private void VideoFrame_Resize(object sender, System.EventArgs e)
		{
			if (objVideoWindow != null)
				objVideoWindow.SetWindowPosition(this.ClientRectangle.Left,this.ClientRectangle.Top,
					this.ClientRectangle.Width, this.ClientRectangle.Height);		
		}
		
		/// <summary>
		/// Only refreshes while Playing, so a paused position stays at its last reported value.
		/// </summary>
		private void VideoTimer_Tick(object sender, System.EventArgs e)
		{
			if(currentStatus == MediaStatus.Playing)
			{
				UpdateStatus();
			}
		}

		/// <summary>
		/// Any key toggles full screen.
		/// </summary>
		private void VideoFrame_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			ToggleFullScreen();
		}
		#endregion
		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Stops a playing graph, so its window and notifications don't outlive this control.
				CleanUp();
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );

		}
		#region Component Designer generated code

		/// <summary>
		/// The timer is created disabled with a 1000 ms interval; Play enables it.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.VideoTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // VideoTimer
            // 
            this.VideoTimer.Interval = 1000;
            this.VideoTimer.Tick += new System.EventHandler(this.VideoTimer_Tick);
            // 
            // VideoFrame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "VideoFrame";
            this.Size = new System.Drawing.Size(328, 212);
            this.Resize += new System.EventHandler(this.VideoFrame_Resize);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VideoFrame_KeyDown);
            this.ResumeLayout(false);

		}
		#endregion
		#endregion  
        
	}
}
