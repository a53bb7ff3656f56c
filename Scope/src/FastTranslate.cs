/*
 * Loads a German/English text table from DITranslate.xml beside the executable once, on first use
 * of the class, and answers lookups by ID. The static constructor reads each child of
 * /Translate/Scope as three nodes (German, English, ID) and hands them to FillDict. Translate then
 * returns the German text for language 1 or the English text for any other value, falling back to
 * the ID itself. If the file is missing, the table stays empty and every lookup returns its input.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Scope
{
    internal static class FastTranslate
    {
        public static FastTranslate.Dict DictStruct;
        public static Dictionary<string, FastTranslate.Dict> ListDict;

        static FastTranslate()
        {
            DictStruct = new FastTranslate.Dict();
            ListDict = new Dictionary<string, FastTranslate.Dict>();

            XmlDocument xDoc = new XmlDocument();
            xDoc.XmlResolver = null;
            if (File.Exists(System.AppDomain.CurrentDomain.BaseDirectory + "DITranslate.xml"))
            {
                xDoc.Load(System.AppDomain.CurrentDomain.BaseDirectory + "DITranslate.xml");
                XmlNode xNode = xDoc.SelectSingleNode("/Translate/Scope");
                foreach (XmlNode xNode2 in xNode.ChildNodes)
                {
                    XmlNodeList nodeList = xNode2.ChildNodes;
                    // Position matters: the first three child nodes are taken as German, English
                    // and ID, whatever their element names.
                    FillDict(nodeList[0].InnerText, nodeList[1].InnerText, nodeList[2].InnerText);
                }
            }
        }

        /// <summary>
        /// The shared DictStruct is overwritten and then copied into the dictionary, because Dict
        /// is a struct. The first entry for an ID wins and later duplicates are ignored.
        /// </summary>
        public static void FillDict(string DEU, string ENG, string ID)
        {
            DictStruct.DEU = DEU;
            DictStruct.ENG = ENG;
            if (!ListDict.ContainsKey(ID))
                ListDict.Add(ID, DictStruct);
        }

        public static string Translate(string text, int language)
        {
            switch (language)
            {
                case 1:
                    if (ListDict.ContainsKey(text))
                    {
                        // A "<null>" or null translation counts as missing, so the key is shown
                        // unchanged.
                        if ((ListDict[text].DEU != "<null>") && (ListDict[text].DEU != null))
                            return ListDict[text].DEU;
                        return text;
                    }
                    return text;

                default:
                    if (ListDict.ContainsKey(text))
                    {
                        if ((ListDict[text].ENG != "<null>") && (ListDict[text].ENG != null))
                            return ListDict[text].ENG;
                        return text;
                    }
                    return text;
            }
        }

        public struct Dict
        {
            public string DEU;
            public string ENG;
        }
    }
}
