using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Common
{
	/// <summary>
	/// Helpers shared by every part: the program folder and the media type of a file.
	/// </summary>
	public static class Utils
	{
		private static Dictionary<string, string> extensionTypes;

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

			return ExtensionType(Path.GetExtension(file));
		}

		/// <summary>
		/// True when the extension (".mp3", any case) is a known audio or video type.
		/// </summary>
		public static bool FilterExt(string ext)
		{
			return ExtensionType(ext) != string.Empty;
		}

		/// <summary>
		/// "Audio" or "Video" for an extension of the extensions data file, in any case; otherwise
		/// string.Empty. The file is read once, at the first call.
		/// </summary>
		private static string ExtensionType(string ext)
		{
			if (extensionTypes == null)
			{
				Dictionary<string, string> types = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
				FileExtensions extensions = new FileExtensions();
				foreach (FileExtensions.DataType type in new[] { FileExtensions.DataType.Audio, FileExtensions.DataType.Video })
				{
					extensions.GetAllExtensions(type);
					foreach (XmlNode xmlNode in extensions.XmlExtensions)
					{
						types[xmlNode.FirstChild.InnerText] = type.ToString();
					}
				}
				extensionTypes = types;
			}
			string extensionType;
			return extensionTypes.TryGetValue(ext, out extensionType) ? extensionType : string.Empty;
		}
	}
}
