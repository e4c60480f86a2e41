// Stand-in for the Bass.Net library (Un4seen.Bass), written for this project; there is no sound device.
using System;

namespace Un4seen.Bass
{
    /// <summary>Raises Tick on the UI thread every interval milliseconds while started.</summary>
    public class BASSTimer
    {
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

        public event EventHandler Tick;

        public BASSTimer(int interval)
        {
            timer.Interval = interval;
            timer.Tick += (sender, e) =>
            {
                EventHandler handler = Tick;
                if (handler != null)
                    handler(this, e);
            };
        }

        public void Start() => timer.Start();

        public void Stop() => timer.Stop();
    }
}
