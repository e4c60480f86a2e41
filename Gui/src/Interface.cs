namespace Gui
{
	/// <summary>
	/// State shared by the windows: the theme in use and whether the playlist has been loaded.
	/// </summary>
	public static class Interface
	{
		private static string themeName;
		private static bool playlistLoaded;

		public static string ThemeName
		{
			get { return themeName; }
			set { themeName = value; }
		}

		public static bool PlaylistLoaded
		{
			get { return playlistLoaded; }
			set { playlistLoaded = value; }
		}
	}
}
