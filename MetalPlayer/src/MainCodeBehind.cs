/*
 * Drives the main player window: it restores saved window geometry and settings at startup, saves
 * them and closes the extra windows on exit, and on every timer tick pushes playback state into
 * the audio or video panel. LoadMetal must run first, because it creates the settings objects and
 * the queue that the timer path uses. From there MetalTimer watches the shared MetalControl and
 * MediaInfo state, calls SongChangedEvent when a new file starts and PlayWhenDone when one ends.
 * Behaviour branches throughout on the strings "Audio", "Video" and "Radio" in
 * MetalControl.FileType. A message filter separately opens the search window on Ctrl+J.
 */
using System;
using Common;
using Utils = Common.Utils;
using Settings = Common.Settings;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using MetalFwk;
using Gui;
using MediaLib;
using MetalPlayer.Forms;

namespace MetalPlayer
{
  /// <summary>
  /// Stores the window state and settings objects that its methods share; it acts on the main form
  /// through Main.StaticVar instead of holding a form reference.
  /// </summary>
  public class MainCodeBehind
  {
    /// <summary>
    /// Created in LoadMetal; PlayWhenDone reads it before falling back to intelligent playback or
    /// the playlist.
    /// </summary>
    internal QueueCodeBehind queue;

    /// <summary>
    /// Holds window geometry and visibility keys; genSettings holds playback and theme options.
    /// </summary>
    private Settings mainSettings;
    private Settings genSettings;

    /// <summary>
    /// These three are 0 or 1 as read by LoadMetal; this class only stores them, and the properties
    /// expose them to other code.
    /// </summary>
    private int plVisible;
    private int mlVisible;
    private int eqVisible;

    public int PlVisible
    {
      get
      {
        return plVisible;
      }
      set
      {
        plVisible = value;
      }
    }

    public int MlVisible
    {
      get 
      {
        return mlVisible; 
      }
      set
      {
        mlVisible = value;
      }
    }

    public int EqVisible
    {
      get 
      {
        return eqVisible; 
      }
      set
      {
        eqVisible = value;
      }
    }

    public void LoadMetal()
    {
      try
      {
        // The theme must be read before the menu image, because the image path is built from
        // Interface.ThemeName.
        genSettings = new Settings("Settings");
        Interface.ThemeName             = genSettings.GetSetting("Theme", "Default");     
        Main.StaticVar.menuStrip1.BackgroundImage = Image.FromFile(Utils.AppPath + "/Themes/" + Interface.ThemeName + "/menu.png");

        mainSettings = new Settings("Main");
        
        queue          = new QueueCodeBehind();

        // The form is hidden and made borderless before its geometry is applied.
        Main.StaticVar.Visible         = false;
        Main.StaticVar.formSkin1.Enabled = false;
        Main.StaticVar.FormBorderStyle = FormBorderStyle.None;
        /* LOAD METAL DIMENSIONS AND POSITION */
        Main.StaticVar.Top             = mainSettings.GetSetting("MainTop", 250);
        Main.StaticVar.Left            = mainSettings.GetSetting("MainLeft", 250);
        Main.StaticVar.Width           = mainSettings.GetSetting("MainWidth", 347);
        Main.StaticVar.Height          = mainSettings.GetSetting("MainHeight", 155);

        /* SHOW PLAYLIST, MEDIA LIBRARY OR EQUALIZER WHEN NEEDED ------------------*/
        Main.StaticVar.objAudioPanel.Top  = 20;
        Main.StaticVar.objAudioPanel.Left = 4;

        Main.StaticVar.objVideoPanel.Top  = 20;
        Main.StaticVar.objVideoPanel.Left = 4;

        // Missing keys read as 0, so the extra windows start hidden on a first run.
        plVisible = mainSettings.GetSetting("PlaylistVisible", 0);
        mlVisible = mainSettings.GetSetting("MediaLibVisible", 0);
        eqVisible = mainSettings.GetSetting("EqualizerVisible", 0);
      }
      catch (Exception er)
      {
        // Any failure stops loading at that step; later fields such as queue may stay null, and
        // other methods will then throw.
        new ErrorDialog("Error!", "Main.Logic.LoadMetal", er.ToString());
      }
    }
        
    /// <summary>
    /// Stops playback first, then saves state while the windows still exist, and only then closes
    /// and disposes them.
    /// </summary>
    public void CloseMetal()
    {
      try
      {
        MetalControl.EndPlayback();

        Main.StaticVar.TheBrain.CloseIntelligentPlayback();

        // This local Settings shadows the field, so saving does not depend on LoadMetal having
        // succeeded.
        Settings mainSettings = new Settings("Main");

        /* SAVE METAL DIMENSIONS AND POSITION */
        mainSettings.PutSetting("MainTop", Main.StaticVar.Top);
        mainSettings.PutSetting("MainLeft", Main.StaticVar.Left);
        // Audio, Radio and no file type all save to MainWidth/MainHeight; only video keeps its own
        // pair, so a video window size never overwrites the audio size.
        if (MetalControl.FileType == "Audio" || MetalControl.FileType == null)
        {
          mainSettings.PutSetting("MainHeight", Main.StaticVar.Height);
          mainSettings.PutSetting("MainWidth", Main.StaticVar.Width);
        }

        if (MetalControl.FileType == "Radio")
        {
          mainSettings.PutSetting("MainHeight", Main.StaticVar.Height);
          mainSettings.PutSetting("MainWidth", Main.StaticVar.Width);
        }

        if (MetalControl.FileType == "Video")
        {
          mainSettings.PutSetting("MainVideoHeight", Main.StaticVar.Height);
          mainSettings.PutSetting("MainVideoWidth", Main.StaticVar.Width);
        }

        /* SAVE ADDITIONAL WINDOWS VISIBILITY */
        try
        {
          // Playlist
          if (Playlist.StaticVar.Visible)
            mainSettings.PutSetting("PlaylistVisible", 1);
          else
            mainSettings.PutSetting("PlaylistVisible", 0);
        }
        catch { }
        try
        {
          // Media Library
          if (MediaLibrary.StaticVar.Visible)
            mainSettings.PutSetting("MediaLibVisible", 1);
          else
            mainSettings.PutSetting("MediaLibVisible", 0);
        }
        catch { }
        try
        {
          // Equalizer
          if (Main.StaticVar.Eq.Visible)
            mainSettings.PutSetting("EqualizerVisible", 1);
          else
            mainSettings.PutSetting("EqualizerVisible", 0);
        }
        catch { }
        // Save the volume
        mainSettings.PutSetting("Volume", MediaInfo.Volume);

        // Close Additional Metal Windows
        if (Playlist.StaticVar != null)
        {
          Playlist.StaticVar.Close();
          Playlist.StaticVar.Dispose();
        }
        if (MediaLib.MediaLibrary.StaticVar != null)
        {
          MediaLib.MediaLibrary.StaticVar.Close();
          MediaLib.MediaLibrary.StaticVar.Dispose();
        }
        if (Main.StaticVar.Eq != null)
        {
          Main.StaticVar.Eq.Close();
          Main.StaticVar.Eq.Dispose();
        }
        Main.StaticVar.Dispose();
      }
      catch (Exception er)
      {
        new ErrorDialog("Error closing Metal Player", "Main.Logic.CloseMetal", er.ToString() + "Metal Player could was not closed properly");
      }
    }
        
    /// <summary>
    /// Three independent try blocks, so a failure in event handling does not stop the time display
    /// or the end-of-file check on the same tick.
    /// </summary>
    public void MetalTimer()
    {
      // GET PLAYSTATE AT REGULAR INTERVAL AND RUN EVENTS ON EVENTS (songchanged etc)
      try
      {
        // SongChanged stays true until SongChangedEvent reaches its last step, so a failed event
        // is tried again on the next tick.
        if (MetalControl.SongChanged)
          { SongChangedEvent(); }

        // A non-empty CommandAction makes the visible panel refresh its status display.
        if (MediaInfo.CommandAction != string.Empty)
        {
          if (MetalControl.FileType == "Audio")
          {
            Main.StaticVar.objAudioPanel.StatusChanged();
          }

          if (MetalControl.FileType == "Video")
          {
            Main.StaticVar.objVideoPanel.StatusChanged();
          }
        }
      }
      catch { }
      // UPDATE TIME AND TRACKBAR
      try
      {
        if (MetalControl.FileType == "Audio")
        {
          MainAudioPanel.StaticVar.UpdateTime();
          MainAudioPanel.StaticVar.UpdateTrackBar();
          MainAudioPanel.StaticVar.ScrollSongTitle();
        }
        
        if (MetalControl.FileType == "Video")
        {
          MainVideoPanel.StaticVar.UpdateTime();
          MainVideoPanel.StaticVar.UpdateTrackBar();
          MainVideoPanel.StaticVar.ScrollSongTitle();
        }

        // Radio has no length, so only the stream info and scrolling title are updated.
        if (MetalControl.FileType == "Radio")
        {
          MainAudioPanel.StaticVar.UpdateRadioInfo();
          MainAudioPanel.StaticVar.ScrollSongTitle();
        }
      }
      catch { }
      // Find out when the current file is done
      try
      {
        // Both times are converted to whole numbers before comparing; with a total of 180 the next
        // file starts when elapsed reaches 179, one step before the end.
        double elapsedTime = Convert.ToInt32(MediaInfo.ElapsedTime);
        double totalTime   = Convert.ToInt32(MediaInfo.TotalTime);

        // The ElapsedTime > 0 test stops this from firing at the start, when both values may still
        // be zero.
        if (elapsedTime == (totalTime - 1) && MediaInfo.ElapsedTime > 0)
          PlayWhenDone();
        
        // An elapsed time of -1 also counts as finished.
        if (elapsedTime == -1)
          PlayWhenDone();

      }
      catch { }

    }
    
    /// <summary>
    /// Picks the next file in a fixed priority: the queue, then intelligent playback if enabled,
    /// otherwise the playlist options.
    /// </summary>
    public void PlayWhenDone()
    {
      // Play From the Queue if not empty
      if (queue.CheckIfEmpty() == false)
      {
        MetalControl.Stop();
        MetalControl.Open(queue.GetNextItem());
      }
      else
      {
        // Play From Intelligent Playback if Boolean set to true
        if (genSettings.GetSetting("IntelligentPlayback", false) == true)
        {
          // An empty choice falls back to a random playlist file, while a null choice plays
          // nothing because every step below checks for null.
          string fileToPlayFromIntelligent = Main.StaticVar.TheBrain.ChooseSong();
          if (fileToPlayFromIntelligent == string.Empty)
          {
            Playlist.StaticVar.PlayRandomFile();
          }
          else
          {
            try
            {
              if (fileToPlayFromIntelligent != null)
                MetalControl.Stop();

              // A station in the rankings connects through the radio frame, as the library's do.
              if (fileToPlayFromIntelligent != null && Utils.CheckFileType(fileToPlayFromIntelligent) == "Radio")
                RadioFrame.StaticVar.PlayURL(fileToPlayFromIntelligent);
              else if (fileToPlayFromIntelligent != null)
                MetalControl.Open(fileToPlayFromIntelligent);
            }
            catch { }
          }
        }
        else
        {
          // Play from Playlist
          if (genSettings.GetSetting("PlayNext", true) == true)
            Playlist.StaticVar.PlayNext();
          if (genSettings.GetSetting("PlayRandom", false) == true)
            Playlist.StaticVar.PlayRandomFile();
          if (genSettings.GetSetting("PlayAndClose", false) == true)
            Main.StaticVar.Close();
        }
      }
    }

    // Change the Title in the TaskBar
    public void TitleInTaskbar(bool showTitle)
    {
      if (showTitle == true)
      {
        Main.StaticVar.Text = MediaInfo.FileName;
      }
      else
      {
        Main.StaticVar.Text = "Metal Player";
      }
    }
    
    // What happens when song changes
    public void SongChangedEvent()
    {
      // Initialize Equalizer
      Main.StaticVar.Eq.Init(MediaInfo.MetalStream, MediaInfo.FilePath);
      try
      {
        // Switch Window Mode here
        if ( MetalControl.PreviousMode != null)
        {
          if (MetalControl.PreviousMode == "Audio" && MetalControl.CurrentMode == "Video")
            Main.StaticVar.SwitchTo("Video");

          if (MetalControl.PreviousMode == "Video" && MetalControl.CurrentMode == "Audio")
            Main.StaticVar.SwitchTo("Audio");
        }

        if (Main.StaticVar.objVideoPanel.Visible == true)
        {
          Main.StaticVar.objVideoPanel.Hide();
          Main.StaticVar.objVideoPanel.Visible = true;
        }

      }
      catch (Exception er)
      {
        new ErrorDialog("Error changing window mode!", "Main.SongChanged.Switch", er.ToString());
      }

      try
      {
        // Resize Dimensions here
        if (MetalControl.FileType == "Audio")
        {
          // Audio and Radio both use the skin's main size limits and the saved main size, and both
          // record "Audio" as the previous mode.
          Main.StaticVar.MinimumSize = new Size(Main.StaticVar.formSkin1.MainMinimumWidth, Main.StaticVar.formSkin1.MainMinimumHeight);
          Main.StaticVar.MaximumSize = new Size(Main.StaticVar.formSkin1.MainMaximumWidth, Main.StaticVar.formSkin1.MainMaximumHeight);
          Main.StaticVar.Width = mainSettings.GetSetting("MainWidth", 100);
          Main.StaticVar.Height = mainSettings.GetSetting("MainHeight", 100);
          MetalControl.PreviousMode = "Audio";
        }
        if (MetalControl.FileType == "Radio")
        {
          Main.StaticVar.MinimumSize = new Size(Main.StaticVar.formSkin1.MainMinimumWidth, Main.StaticVar.formSkin1.MainMinimumHeight);
          Main.StaticVar.MaximumSize = new Size(Main.StaticVar.formSkin1.MainMaximumWidth, Main.StaticVar.formSkin1.MainMaximumHeight);
          Main.StaticVar.Width       = mainSettings.GetSetting("MainWidth", 100);
          Main.StaticVar.Height      = mainSettings.GetSetting("MainHeight", 100);
          MetalControl.PreviousMode  = "Audio";
        }

        if (MetalControl.FileType == "Video")
        {
          // In full screen the window size is left alone, but the previous mode is still set to
          // Video.
          if (Main.StaticVar.objVideoPanel.FullScreen == false)
          {
            Main.StaticVar.MinimumSize = new Size(Main.StaticVar.formSkin1.VideoMinimumWidth, Main.StaticVar.formSkin1.VideoMinimumHeight);
            // A maximum size of 0 x 0 removes the upper limit so the video window can grow.
            Main.StaticVar.MaximumSize = new Size(0,0);          
            
            /* Video Playback Windows Size */
            if (genSettings.GetSetting("VideoSizeFit", true) == true)
            {
              Main.StaticVar.Width = mainSettings.GetSetting("MainVideoWidth", 500);
              Main.StaticVar.Height = mainSettings.GetSetting("MainVideoHeight", 400);
            }
            if (genSettings.GetSetting("VideoSizeOriginal", false) == true)
            {
              Main.StaticVar.objVideoPanel.ShowOriginalSize();
            }
            if (genSettings.GetSetting("VideoSizeOriginalX2", false) == true)
            {
              Main.StaticVar.objVideoPanel.ShowDoubleSize();
            }
            /*  Video Playback Windows Size */
          }

          MetalControl.PreviousMode = "Video";

        }
      }
      catch (Exception er)
      {
        new ErrorDialog("Error!", "Main.SongChanged.WindowsDimensions", er.ToString());
      }

      try
      {
        // Make song title scroll if {Artist} {Title} tags
        if (MetalControl.FileType == "Audio")
        {
          /* Set the Volume */
          MetalControl.SetVolume(MainAudioPanel.StaticVar.Volume.Value);
          
          /* Create New Song Scroller */
          MainAudioPanel.StaticVar.txtFileName.Text    = MediaInfo.FileName;
          // The trackbar maximum is set from the total time so its range matches the file's
          // length.
          MainAudioPanel.StaticVar.TrackBar.Maximum    = System.Convert.ToInt32(MediaInfo.TotalTime);
          MainAudioPanel.StaticVar.txtKbps.Text        = IDTags.BitRate + " Kbps";
          MainAudioPanel.StaticVar.txtFrequency.Text   = IDTags.Hz;
          // Artist - Title is used only when both tags are non-empty; otherwise the file name is
          // shown. The trailing spaces are part of the text the panel scrolls.
          if (IDTags.Artist != string.Empty)
          {
            if (IDTags.Title != string.Empty)
              { MainAudioPanel.StaticVar.TempFileName = IDTags.Artist + " - " + IDTags.Title + "       "; }
            else
              { MainAudioPanel.StaticVar.TempFileName = MediaInfo.FileName + "       "; }
          }
          else
          {
            MainAudioPanel.StaticVar.TempFileName      = MediaInfo.FileName + "       ";
          }
        }
        
        if (MetalControl.FileType == "Video")
        {
          /* Set the Volume */
          MetalControl.SetVolume(MainVideoPanel.StaticVar.Volume.Value);
          
          /* Create New Song Scroller */
          MainVideoPanel.StaticVar.txtFileName.Text    = MediaInfo.FileName;
          MainVideoPanel.StaticVar.TrackBar.Maximum    = System.Convert.ToInt32(MediaInfo.TotalTime);
          // The video bit rate is divided by 1024 before display.
          MainVideoPanel.StaticVar.txtKbps.Text        = ( MediaInfo.VideoBitRate / 1024) + " Kbps";
          MainVideoPanel.StaticVar.txtVideoSourceSize.Text = MediaInfo.VideoSourceWidth.ToString() + " x " + MediaInfo.VideoSourceHeight.ToString();
          MainVideoPanel.StaticVar.TempFileName        = MediaInfo.FileName + "       ";
        }
      
        if (MetalControl.FileType == "Radio")
        {
          
          // Seeking is disabled for radio and enabled again for every other type in the else
          // branch.
          MainAudioPanel.StaticVar.TrackBar.Enabled    = false;
          /* Create New Song Scroller */
          MainAudioPanel.StaticVar.txtFileName.Text    = IDTags.Artist + " - " + IDTags.Title;
          if (IDTags.Artist != string.Empty)
          {
            if (IDTags.Title != string.Empty)
              { MainAudioPanel.StaticVar.TempFileName = IDTags.Artist + " - " + IDTags.Title + "       "; }
            else
              { MainAudioPanel.StaticVar.TempFileName = MediaInfo.FileName + "       "; }
          }
          else
          {
            MainAudioPanel.StaticVar.TempFileName      = MediaInfo.FileName + "       ";
          }
        }
        else
        {
          MainAudioPanel.StaticVar.TrackBar.Enabled    = true;
        }
        // Clearing the flag last means any exception in this block makes MetalTimer run the event
        // again.
        MetalControl.SongChanged = false;
      }
      catch (Exception er)
      {
        new ErrorDialog("Error!", "Main.SongChanged", er.ToString());
      }
    }
  }

  /// <summary>
  /// Installed as an application message filter, it sees keyboard messages before any control does.
  /// </summary>
  public class MessageFilter : IMessageFilter
  {
    public MessageFilter()
    {
    }

    public bool PreFilterMessage(ref Message m)
    {
      // 0x0100 is the Windows WM_KEYDOWN message.
      if (m.Msg == 0x0100)
      {
        // The key code from WParam is combined with the current modifier state so it can be
        // compared with a Keys combination such as Control|J.
        int keyPressed = (int)m.WParam| (int)Control.ModifierKeys;
        // Search ( Ctrl+J Key )
        if ( keyPressed == (int)(Keys.Control|Keys.J))
        {
          Main.StaticVar.formList.ShowSearchWindow();
        }
      }
      // Returning false lets the message continue to its control, so Ctrl+J is also seen by the
      // focused control.
      return false;
    }
  }     
}
