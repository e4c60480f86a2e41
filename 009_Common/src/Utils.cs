using System;
using System.IO;
using System.Xml;

namespace Common
{
	/// <summary>
	/// Helpers shared by every part: the program folder and the media type of a file.
	/// </summary>
	public static class Utils
	{
		/// <summary>
		/// The program folder, ending with a separator, so file names can be appended to it.
		/// </summary>
		public static string AppPath
		{
			get { return AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar; }
		}

		/// <summary>
		/// Tells an internet address ("Radio") from a local "Audio" or "Video" file, by the
		/// extensions data file; anything else gives string.Empty.
		/// </summary>
		/// <param name="file">Path or address of the media</param>
		public static string CheckFileType(string file)
		{
			string lowerFile = file.ToLower();
			if (lowerFile.StartsWith("http://") || lowerFile.StartsWith("https://") || lowerFile.StartsWith("mms://"))
			{
				return "Radio";
			}

			string ext = Path.GetExtension(file);
			if (HasExtension(FileExtensions.DataType.Audio, ext))
			{
				return "Audio";
			}
			if (HasExtension(FileExtensions.DataType.Video, ext))
			{
				return "Video";
			}
			return string.Empty;
		}

		/// <summary>
		/// True when the extension (".mp3", any case) is a known audio or video type.
		/// </summary>
		public static bool FilterExt(string ext)
		{
			return HasExtension(FileExtensions.DataType.Audio, ext) || HasExtension(FileExtensions.DataType.Video, ext);
		}

		private static bool HasExtension(FileExtensions.DataType type, string ext)
		{
			FileExtensions extensions = new FileExtensions();
			extensions.GetAllExtensions(type);
			foreach (XmlNode xmlNode in extensions.XmlExtensions)
			{
				if (string.Compare(xmlNode.FirstChild.InnerText, ext, StringComparison.OrdinalIgnoreCase) == 0)
				{
					return true;
				}
			}
			return false;
		}
	}
}
