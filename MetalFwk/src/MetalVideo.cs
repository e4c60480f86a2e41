/*
 * Routes video playback commands to the shared VideoFrame.StaticVar player and keeps MediaInfo in
 * step with the current file and volume.
 */
namespace MetalFwk
{
    public static class MetalVideo
    {
        /// <summary>
        /// Stored level that Play applies to each new file; SetVolume does not update it.
        /// </summary>
        static int volume;
        public static int Volume
        {
            set { volume = value; }
            get { return volume; }
        }

        public static void Play(string file)
        {
            // Totals are zeroed before playback starts so values from the previous file don't
            // carry over.
            MediaInfo.TotalTimeInBytes = 0;
            MediaInfo.TotalTime = 0;
            MediaInfo.FilePath = file;
            MediaInfo.FileName = System.IO.Path.GetFileName(file);
            VideoFrame.StaticVar.Play(file);
            SetVolume(Volume);
        }

        public static void Pause()
        {
            VideoFrame.StaticVar.PauseVideo();
        }

        public static void Stop()
        {
            VideoFrame.StaticVar.StopVideo();
        }

        public static void Resume()
        {
            VideoFrame.StaticVar.Resume();
        }

        public static void SetVolume(int value)
        {
            MediaInfo.Volume = value;
            VideoFrame.StaticVar.SetVolume(value);
        }

        public static void Seek(int value)
        {
            // Any exception from the player is swallowed, so a failed seek is invisible to the
            // caller.
            try { VideoFrame.StaticVar.Seek(value); }
            catch { }
        }

        public static void UpdateTime()
        {
            
        }

        public static void EndVideo()
        {
            Stop();
        }

    }
}
