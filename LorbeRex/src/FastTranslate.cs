/*
 * Builds, once in the static constructor, an ID-to-German/English table from DITranslate.xml in
 * the application base directory, and Translate looks text up by that ID; without the file the
 * table stays empty and every text comes back unchanged.
 */
using System;
using System.IO;
using System.Xml;

namespace LorbeRex
{
	internal static class FastTranslate
	{
		public struct Dict
		{
			//Deklaration Deutsch - Englisch
			public string DEU;
			public string ENG;
		}
		
		public static Dict DictStruct;
		public static System.Collections.Generic.Dictionary<string, Dict> ListDict;

		static FastTranslate()
		{
			#region Translate_DI 
			DictStruct = new Dict();
			ListDict = new System.Collections.Generic.Dictionary<string, Dict>();
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.XmlResolver = null;
			if (File.Exists(System.AppDomain.CurrentDomain.BaseDirectory+"DITranslate.xml"))
			{
				xmlDoc.Load(System.AppDomain.CurrentDomain.BaseDirectory+"DITranslate.xml");
				XmlNode xmlNode = xmlDoc.SelectSingleNode("/Translate/DeviceInterface");
				XmlNodeList nodeList;
				foreach (XmlNode xmlTranslate in xmlNode.ChildNodes)
				{
					nodeList = xmlTranslate.ChildNodes;
					// Children are read by position: German, English, then ID.
					FillDict(nodeList[0].InnerText, nodeList[1].InnerText, nodeList[2].InnerText);
				}
			}
			#endregion
		}

		public static void FillDict(string DEU, string ENG, string ID)
		{ 
			DictStruct.DEU = DEU;
			DictStruct.ENG = ENG;
			// The first entry per ID wins; Add stores a copy of the struct, so reusing DictStruct
			// leaves earlier entries intact.
			if (!ListDict.ContainsKey(ID)) {
				ListDict.Add(ID, DictStruct);
			}
		}
		
		public static string Translate(string text, int language)
		{
			// Language 1 means German, anything else English; unknown IDs and null or "<null>"
			// texts return the input.
			switch (language) {
				case 1: //deutsch
					if (!ListDict.ContainsKey(text)) {
						return text;
					}
					if (ListDict[text].DEU == "<null>" || (ListDict[text].DEU == null)) return text;
					return ListDict[text].DEU;
				default: //englisch
					if (!ListDict.ContainsKey(text)) {
						return text;
					}
					if (ListDict[text].ENG == "<null>" || (ListDict[text].ENG == null)) return text;
					return ListDict[text].ENG;
			}
		}
	}
}
