namespace IntelligentPlayback
{
    /// <summary>
    /// This is for global variables used in the Intelligent Playback system
    /// This is to keep nescesitate the declaration of every parameter
    /// just when it is needed
    /// </summary>
    public static class Global
    {
        /// <summary>
        /// Starts at 0, the first item, until a selection is stored. Nothing here checks the value
        /// against the ListBox item count, so code reading it must do so before indexing.
        /// </summary>
        private static int mostPlayedSelectedIndex = 0;

        /// <summary>
        /// Gets or sets MostPlayedSelectedIndex.
        /// The index that is selected in the most played ListBox
        /// When this recieves the focus a blue rectangle apears under the
        /// selected item and remains even when it losses the focus.
        /// So we need to diferentiate in this case in wich ListBox is displayed
        /// the blue rectangle
        /// </summary>
        public static int MostPlayedSelectedIndex
        {
            get { return mostPlayedSelectedIndex; }
            set { mostPlayedSelectedIndex = value; }
        }
    }
}
