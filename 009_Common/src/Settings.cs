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
		private XmlDocument xmlDocument = new XmlDocument();
		private string documentPath;

		public Settings(string name)
		{
			this.documentPath = Utils.AppPath + @"User\" + name + ".xml";
			try
			{
				this.xmlDocument.Load(this.documentPath);
			}
			catch
			{
				// A missing or unreadable file starts an empty set of settings.
				this.xmlDocument.LoadXml("<settings></settings>");
			}
		}

		public string GetSetting(string key, string defaultValue)
		{
			XmlNode xmlNode = this.xmlDocument.DocumentElement.SelectSingleNode(key);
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
			XmlNode xmlNode = this.xmlDocument.DocumentElement.SelectSingleNode(key);
			if (xmlNode == null)
			{
				xmlNode = this.xmlDocument.CreateElement(key);
				this.xmlDocument.DocumentElement.AppendChild(xmlNode);
			}
			xmlNode.InnerText = value.ToString();
			this.xmlDocument.Save(this.documentPath);
		}
	}
}
