using System;
using System.Xml;
using Common;

namespace Gui
{
	/// <summary>
	/// Reads a configuration file of the current theme, Themes\[ThemeName]\[name].xml. A setting
	/// is the element at path + key under the root, e.g. "Main/Controls/PlayButton/" + "Width".
	/// </summary>
	public class FormConfiguration
	{
		private XmlDocument xmlDocument = new XmlDocument();

		public FormConfiguration(string name)
		{
			try
			{
				this.xmlDocument.Load(Utils.AppPath + @"Themes\" + Interface.ThemeName + @"\" + name + ".xml");
			}
			catch
			{
				// A theme without this file gives the defaults everywhere.
				this.xmlDocument.LoadXml("<config></config>");
			}
		}

		public string GetSetting(string path, string key, string defaultValue)
		{
			if (path != string.Empty && !path.EndsWith("/"))
			{
				path = path + "/";
			}
			XmlNode xmlNode = this.xmlDocument.DocumentElement.SelectSingleNode(path + key);
			if (xmlNode == null)
			{
				return defaultValue;
			}
			return xmlNode.InnerText;
		}

		public int GetSetting(string path, string key, int defaultValue)
		{
			return Convert.ToInt32(this.GetSetting(path, key, defaultValue.ToString()));
		}
	}
}
