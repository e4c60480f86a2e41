namespace IntelligentPlayback
{
    /// <summary>
    /// Class to control the Equalizer
    /// </summary>
    internal class EqualizerCommander
    {
        /// <summary>
        /// Initializes a new instance of the EqualizerCommander class.
        /// </summary>
        public EqualizerCommander()
        {
        }
    }
}
