/*
 * Collects import messages in a list and writes them as XML, one Message element per entry under a
 * Messages root with its type as an attribute; Load reads that format back.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.IO;

namespace ReportDesignerApp.Util
{
	/// <summary>
	/// レポートインポート時に発生したエラーの管理
	/// </summary>
	enum ImportMessageType
	{
		Information, Warning, Error
	}

	class ImportMessages : List<ImportMessage>
	{
		public ImportMessage Add(ImportMessageType type, string text)
		{
			ImportMessage msg = new ImportMessage(type, text);
			Add(msg);
			return msg;
		}

		public void Save(string fileName)
		{
			// With no messages nothing is written, so an older file stays.
			if (Count <= 0)
				return;

			XmlDocument doc = new XmlDocument();
			XmlElement root = (XmlElement)doc.AppendChild(doc.CreateElement("Messages"));

			foreach (ImportMessage msg in this)
			{
				XmlElement message = (XmlElement)root.AppendChild(doc.CreateElement("Message"));
				message.Attributes.Append(doc.CreateAttribute("type")).Value = msg.Type.ToString();
				message.InnerText = msg.Text;
			}
			doc.Save(fileName);
		}

		public void Load(string fileName)
		{
			// Clearing first means a missing file leaves an empty list.
			Clear();
			if (!File.Exists(fileName))
				return;

			XmlDocument doc = new XmlDocument();
			// A null resolver keeps external resources from being fetched while loading.
			doc.XmlResolver = null;
			doc.Load(fileName);

			XmlNodeList messages = doc.SelectNodes("Messages/Message");
			foreach (XmlNode message in messages)
			{
				// Takes the first attribute by position, matching Save's single type attribute;
				// Enum.Parse throws on an unknown name.
				Add((ImportMessageType)Enum.Parse(typeof(ImportMessageType), message.Attributes[ 0 ].Value ), message.InnerText);
			}
		}
	}
}
