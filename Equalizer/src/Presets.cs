/*
 * Keeps equalizer presets in an XML document with a "presets" root, where each preset is an
 * element named by its encoded name and holds ten Eq children. GetPresets must run first because
 * it sets the file path and loads the document. SavePreset and DeletePreset write the changed
 * document back to that path, and LoadPreset copies a preset's values into the caller's array.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using Common;

namespace Equalizer
{
	/// <summary>
	/// Presets methods
	/// </summary>
	internal class Presets
	{
		private XmlDocument xmlDocument = new XmlDocument();
		
		private XmlNode xmlPresets;
		private XmlNode xmlPreset;
		private string documentPath;

		/// <summary>
		/// Saves the preset.
		/// </summary>
		public void SavePreset(int[] presetArray, string presetName)
		{
			// A name that is not a valid element name (such as "80s") is stored encoded.
			presetName = XmlConvert.EncodeLocalName(presetName);

			// obsolete node
			XmlNode oldPresetNode = xmlDocument.SelectSingleNode("presets/" + presetName);
			// Removing the existing element first makes saving under an existing name replace that
			// preset instead of adding a second one.
			if (oldPresetNode != null)
			{
				xmlDocument.DocumentElement.RemoveChild(oldPresetNode);
			}

			// recreate node
			XmlNode presetsParentNode = xmlDocument.SelectSingleNode("presets");
			XmlNode presetNode = xmlDocument.CreateNode(XmlNodeType.Element,presetName, null);
			// Exactly ten bands are written as Eq0 to Eq9, so presetArray needs at least ten
			// entries.
			for (int i = 0; i < 10;i++)
			{
				var presetEq = xmlDocument.CreateNode(XmlNodeType.Element, "Eq" + i, null);
				presetEq.InnerText = presetArray.GetValue(i).ToString();
				presetNode.AppendChild(presetEq);
			}
			presetsParentNode.AppendChild(presetNode);
			xmlDocument.Save(documentPath);
		}
		
		/// <summary>
		/// Loads the preset.
		/// </summary>
		public void LoadPreset(int[] presetArray,string selectedPreset)
		{
			xmlPreset = xmlDocument.SelectSingleNode("presets/" + XmlConvert.EncodeLocalName(selectedPreset));
			int count = 0;
			// Values are placed by position, so the i-th child element fills index i whatever its
			// name.
			foreach (XmlNode _ in xmlPreset.ChildNodes)
			{
				presetArray.SetValue(Convert.ToInt32(xmlPreset.ChildNodes[count].InnerText), count);
				count += 1;
			}
		}

		/// <summary>
		/// Deletes the preset.
		/// </summary>
		public void DeletePreset(string presetName)
		{
			XmlNode presetNode = xmlDocument.SelectSingleNode("presets/" + XmlConvert.EncodeLocalName(presetName));
			if (presetNode != null)
			{
				xmlDocument.DocumentElement.RemoveChild(presetNode);
			}
			xmlDocument.Save(documentPath);
		}

		/// <summary>
		/// Gets the presets.
		/// </summary>
		public void GetPresets(ListBox presetsList)
		{
			try
			{
				documentPath = Common.Utils.AppPath + @"User\Presets.xml";
				xmlDocument.Load(documentPath);
				xmlPresets = xmlDocument.SelectSingleNode("presets");
				foreach (XmlNode presetNode in xmlPresets)
				{
					// Decoding reverses the encoding from SavePreset, so the list shows the name
					// as typed.
					presetsList.Items.Add(XmlConvert.DecodeName(presetNode.Name));
				}
			}
			catch
			{
				// After a failed load, this empty root gives SavePreset a "presets" node to append
				// to.
				xmlDocument.LoadXml("<presets></presets>");
			}
        }
	}
}
