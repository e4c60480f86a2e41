using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Common
{
	/// <summary>
	/// Registers media extensions to open with the player, for the current user.
	/// </summary>
	public static class FileAssociation
	{
		private const int SHCNE_ASSOCCHANGED = 0x08000000;

		[DllImport("shell32.dll")]
		private static extern void SHChangeNotify(int eventId, int flags, IntPtr item1, IntPtr item2);

		/// <summary>
		/// Points the extension (".mp3") at a "MetalPlayer.mp3" class whose open command runs the
		/// player with the file.
		/// </summary>
		public static void AssociateExtension(string extension, string ext, string description)
		{
			string className = "MetalPlayer." + extension;
			RegistryKey classes = Registry.CurrentUser.CreateSubKey(@"Software\Classes");
			classes.CreateSubKey(ext).SetValue(string.Empty, className);
			RegistryKey classKey = classes.CreateSubKey(className);
			classKey.SetValue(string.Empty, description);
			classKey.CreateSubKey(@"shell\open\command").SetValue(string.Empty, "\"" + Application.ExecutablePath + "\" \"%1\"");
			classes.Close();
		}

		/// <summary>
		/// Tells the Windows shell that associations changed; without a Windows shell it does
		/// nothing.
		/// </summary>
		public static void NotifyChanges()
		{
			if (Environment.OSVersion.Platform == PlatformID.Win32NT)
			{
				SHChangeNotify(SHCNE_ASSOCCHANGED, 0, IntPtr.Zero, IntPtr.Zero);
			}
		}
	}
}
