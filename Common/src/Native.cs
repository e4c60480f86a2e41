namespace Common
{
	/// <summary>
	/// Window message and hit-test codes used by the borderless windows to move by dragging.
	/// </summary>
	public static class Native
	{
		public static class Msg
		{
			public const int WM_NCHITTEST = 0x84;
		}

		public static class HitTest
		{
			public const int HTCLIENT = 1;
			public const int HTCAPTION = 2;
		}
	}
}
