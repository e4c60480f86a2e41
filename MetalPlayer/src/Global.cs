namespace MetalPlayer
{
	/// <summary>
	/// Values handed from the program's start to the main window.
	/// </summary>
	public static class Global
	{
		private static string shellFile;

		/// <summary>
		/// The file given on the command line, played once the main window has started.
		/// </summary>
		public static string ShellFile
		{
			get { return shellFile; }
			set { shellFile = value; }
		}
	}
}
