using System.Xml;

namespace Common
{
	/// <summary>
	/// Reads the media extensions data file (Data\Extensions.xml). Each extension node holds an
	/// element named "xx" + extension with the text ".ext", then its description.
	/// </summary>
	public class FileExtensions
	{
		private const string ExtensionsPath = @"Data\Extensions.xml";

		private XmlNodeList xmlExtensions;

		public enum DataType
		{
			Audio,
			Video
		}

		/// <summary>
		/// The extension nodes of the type last asked for by GetAllExtensions.
		/// </summary>
		public XmlNodeList XmlExtensions
		{
			get { return this.xmlExtensions; }
		}

		/// <summary>
		/// Loads the nodes of one media type into XmlExtensions and returns how many there are.
		/// </summary>
		public int GetAllExtensions(DataType type)
		{
			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.Load(Utils.AppPath + ExtensionsPath);
			this.xmlExtensions = xmlDocument.SelectNodes("extensions/" + type.ToString().ToLower() + "/extension");
			return this.xmlExtensions.Count;
		}
	}
}
