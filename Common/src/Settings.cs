using System;
using System.IO;
using System.Xml;

namespace Common
{
	/// <summary>
	/// Named settings kept in User\[name].xml, one element per key. Every PutSetting writes the
	/// file at once.
	/// </summary>
	public class Settings
	{
		private string documentPath;

		public Settings(string name)
		{
			this.documentPath = Utils.AppPath + @"User\" + name + ".xml";
		}

		/// <summary>
		/// Reads the file on every call, so a value written through another Settings of the same
		/// name (the Settings window) is seen at once.
		/// </summary>
		private XmlDocument Load()
		{
			XmlDocument xmlDocument = new XmlDocument();
			try
			{
				xmlDocument.Load(this.documentPath);
			}
			catch
			{
				// A missing or unreadable file starts an empty set of settings.
				xmlDocument.LoadXml("<settings></settings>");
			}
			return xmlDocument;
		}

		public string GetSetting(string key, string defaultValue)
		{
			XmlNode xmlNode = this.Load().DocumentElement.SelectSingleNode(key);
			if (xmlNode == null)
			{
				return defaultValue;
			}
			return xmlNode.InnerText;
		}

		public int GetSetting(string key, int defaultValue)
		{
			return Convert.ToInt32(this.GetSetting(key, defaultValue.ToString()));
		}

		public bool GetSetting(string key, bool defaultValue)
		{
			return Convert.ToBoolean(this.GetSetting(key, defaultValue.ToString()));
		}

		public void PutSetting(string key, object value)
		{
			XmlDocument xmlDocument = this.Load();
			XmlNode xmlNode = xmlDocument.DocumentElement.SelectSingleNode(key);
			if (xmlNode == null)
			{
				xmlNode = xmlDocument.CreateElement(key);
				xmlDocument.DocumentElement.AppendChild(xmlNode);
			}
			xmlNode.InnerText = value.ToString();
			xmlDocument.Save(this.documentPath);
		}
	}
}
