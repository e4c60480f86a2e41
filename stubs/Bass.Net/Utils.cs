// Stand-in for the Bass.Net library (Un4seen.Bass), written for this project; there is no sound device.
namespace Un4seen.Bass
{
    public static class Utils
    {
        /// <summary>Seconds as "mm:ss" for the format "MMSS", otherwise as "hh:mm:ss" ("HHMMSS").
        /// Negative or undefined times show as zero.</summary>
        public static string FixTimespan(double seconds, string format)
        {
            long total = seconds > 0 && seconds < long.MaxValue ? (long)seconds : 0;
            if (format == "MMSS")
                return string.Format("{0:00}:{1:00}", total / 60, total % 60);
            return string.Format("{0:00}:{1:00}:{2:00}", total / 3600, total / 60 % 60, total % 60);
        }
    }
}
