/*
 * Turns report text keys into language-specific strings for the PDF report. Translate first
 * rewrites spreadsheet-style references such as "=Einheiten!A1" into ID keys through subDict. It
 * then looks the ID up in ListDict, which callers fill one entry at a time through FillDict;
 * Translate2 skips the rewrite step. Both give back the looked-up ID, or the input, whenever no
 * usable text exists, so a missing entry does not turn into null. The constructor reads language
 * numbers and element names from an XML file into the static Languages table, only while that
 * table is still empty. WordTranslate is a separate static lookup with fixed strings.
 */
using System.Xml;
using System.IO;
using System.Collections.Generic;
using LORLEVOSharedLib.Definitions;



namespace LibLORLEVOReport.PdfReport
{
    /// <summary>
    /// Each instance has its own ListDict, so entries filled into one instance are not visible to
    /// another; only Languages and the XML parser are shared between instances.
    /// </summary>
    class FastTranslate
    {
        /// <summary>
        /// FillDict overwrites this scratch value on each call before copying it into ListDict, so
        /// after any call it holds the last arguments passed, whether or not they were stored.
        /// </summary>
        public Dict DictStruct;
        /// <summary>
        /// Translate and Translate2 read the DEU, ENG, ESP and POR fields; a null there or the
        /// literal text "&lt;null&gt;" counts as no translation, and the key is returned instead.
        /// </summary>
        public struct Dict
        {
            public string DEU;
            public string ENG;
            public string ESP;
            public string POR;
            public string CHN;
            public string JPN;
        }

        /// <summary>
        /// Maps spreadsheet-style cell references to ListDict IDs. Several references share one ID:
        /// Einheiten D1 to D5 all give "ID_MS", and Text B0 and B1 both give "ID_DIGITAL1".
        /// "=Text!B-1" maps straight to a single space, which Translate returns as is unless
        /// ListDict has a key of one space.
        /// </summary>
        public Dictionary<string, string> subDict = new Dictionary<string, string>
        {
            //Units
            { "=Einheiten!A1", "ID_MM" },
            { "=Einheiten!A2", "ID_M" },
            { "=Einheiten!A3", "ID_GRAD" },
            { "=Einheiten!A4", "ID_UNIT_ROUND" },
            { "=Einheiten!A5", "ID_UNIT_ROUND" },
            { "=Einheiten!B1", "ID_MM/S" },
            { "=Einheiten!B2", "ID_M/S" },
            { "=Einheiten!B3", "ID_GRAD/S" },
            { "=Einheiten!B4", "ID_U/S" },
            { "=Einheiten!B5", "ID_UNIT_RPM" },
            { "=Einheiten!C1", "ID_MM/S/S" },
            { "=Einheiten!C2", "ID_M/S/S" },
            { "=Einheiten!C3", "ID_GRAD/S/S" },
            { "=Einheiten!C4", "ID_U/S/S" },
            { "=Einheiten!C5", "ID_U/MIN/S" },
            { "=Einheiten!D1", "ID_MS" },
            { "=Einheiten!D2", "ID_MS" },
            { "=Einheiten!D3", "ID_MS" },
            { "=Einheiten!D4", "ID_MS" },
            { "=Einheiten!D5", "ID_MS" },
            { "=Einheiten!E1", "ID_5V" },
            { "=Einheiten!E2", "ID_12V" },
            { "=Einheiten!E4", "ID_24V" },
            { "=Einheiten!E8", "ID_8V" },
            { "=Einheiten!E16", "ID_10V" },
            { "=Einheiten!E32", "ID_20V" },
            { "=Einheiten!F1", "ID_I/1000MM" },
            { "=Einheiten!F2", "ID_I/1000MM" },
            { "=Einheiten!F3", "ID_I/U" },
            { "=Einheiten!F4", "ID_I/U" },
            { "=Einheiten!F5", "ID_I/U" },
            { "=Einheiten!G1", "ID_NONE" },
            { "=Einheiten!G2", "ID_1/10" },
            { "=Einheiten!G3", "ID_1/100" },
            { "=Einheiten!G4", "ID_1/1000" },
            { "=Einheiten!G5", "ID_1/10000" },

            //some text
            { "=Text!A1", "ID_CURVE1" },
            { "=Text!A2", "ID_CURVE2" },
            { "=Text!A3", "ID_CURVE3" },
            { "=Text!B-1", " " },
            { "=Text!B0", "ID_DIGITAL1" },
            { "=Text!B1", "ID_DIGITAL1" },
            { "=Text!B2", "ID_DIGITAL2" },
            { "=Text!B3", "ID_DIGITAL3" },
            { "=Text!B4", "ID_DIGITAL4" },
            { "=Text!B5", "ID_DIGITAL5" },
            { "=Text!B6", "ID_DIGITAL6" },
            { "=Text!B7", "ID_DIGITAL7" },
            { "=Text!B8", "ID_DIGITAL8" },
            { "=Text!B9", "ID_DIGITAL9" },
            { "=Text!B10", "ID_DIGITAL10" },
            { "=Text!B11", "ID_DIGITAL11" },
            { "=Text!B12", "ID_DIGITAL12" },
            { "=Text!B13", "ID_DIGITAL13" },
            { "=Text!B14", "ID_DIGITAL14" },
            { "=Text!B15", "ID_DIGITAL15" },
            { "=Text!C1", "ID_DIAG_POS" },
            { "=Text!C2", "ID_DIAG_SPEED" },
            { "=Text!C3", "ID_DIAG_OLC" },
            { "=Text!C4", "ID_DIAG_ANALOGWERT" },
            { "=Text!C5", "ID_DIAG_AW_GEFILTERT" },
            { "=Text!C6", "ID_DIAG_AW_ADDIERER" },
            { "=Text!C7", "ID_DIAG_FEHLERCODE" },
            { "=Text!D1", "ID_8BIT" },
            { "=Text!D2", "ID_12BIT" },
            { "=Text!D3", "ID_16BIT" },
            { "=Text!D4", "ID_20BIT" },
            { "=Text!D5", "ID_24BIT" },
            { "=AxisCfg!D1", "ID_INC" },
            { "=AxisCfg!D2", "ID_INCEXT" },
            { "=AxisCfg!D3", "ID_SINCOS" },
            { "=AxisCfg!D4", "ID_SINCOSEXT" },
            { "=AxisCfg!D5", "ID_PSW1" },
            { "=AxisCfg!D6", "ID_PSW2" },
            { "=AxisCfg!D7", "ID_HTL" },
            { "=AxisCfg!D8", "ID_SSI" },
            { "=AxisCfg!D9", "ID_SSIEXT" },
            { "=AxisCfg!D10", "ID_RESOLVER" },
            { "=AxisCfg!D11", "ID_NC" },
            { "=AxisCfg!D12", "ID_ENDAT" },
            { "=AxisCfg!D120", "ID_EQI1131" },
            { "=AxisCfg!D13", "ID_HIPERFACE" },
            { "=AxisCfg!D130", "ID_EKM362KF0A018A" },
            { "=AxisCfg!D131", "ID_EKS362KF0A018A" },
            { "=AxisCfg!D132", "ID_EKM362KF0A020A" }
        };

        /// <summary>
        /// Translations keyed by ID, filled only through FillDict, where the first entry for an ID
        /// wins.
        /// </summary>
        public Dictionary<string, Dict> ListDict = new Dictionary<string, Dict>();
        /// <summary>
        /// Maps a language number to an XML element name and is shared by all instances. The
        /// constructor fills it once, and later instances skip the XML read while it holds any
        /// entry.
        /// </summary>
        public static Dictionary<int, string> Languages = new Dictionary<int, string>();

        /// <summary>
        /// This static parser is reused by every constructor call that still finds Languages empty;
        /// each Load or LoadXml call replaces its previous content.
        /// </summary>
        static XmlDocument xmldoc = new XmlDocument();
        /// <summary>
        /// Holds the path given to the constructor, even when the file did not exist or was not
        /// read because Languages was already filled.
        /// </summary>
        public string translatePath;

        /// <summary>
        /// Parses the file only while Languages is empty. When the file is missing, an empty
        /// Languages element is loaded instead, Languages stays empty, and the next instance checks
        /// the file again.
        /// </summary>
        public FastTranslate(string path)
        {
            translatePath = path;
            if (Languages.Count == 0)
            {
                // With XmlResolver set to null, XmlDocument does not resolve external resources,
                // such as a DTD, that the file refers to.
                xmldoc.XmlResolver = null;
                if (File.Exists(path))
                {
                    xmldoc.Load(path);
                }
                else
                {
                    xmldoc.LoadXml("<Translate>" +
                                        "<Languages>" +
                                        "</Languages>" +
                                    "</Translate>");
                }
                // Each child of a Languages element becomes one entry: its inner text, parsed as
                // an integer, is the key and its element name is the value. For example
                // <Name>2</Name> adds 2 → "Name". A child whose text is not an integer is skipped,
                // and a number that is already present makes Dictionary.Add throw.
                foreach (XmlNode node in xmldoc.GetElementsByTagName("Languages"))
                {
                    foreach (XmlNode childnode in node.ChildNodes)
                    {
                        int languageID = 0;
                        if (int.TryParse(childnode.InnerText, out languageID))
                            Languages.Add(languageID, childnode.Name);
                    }
                }
            }
        }

        /// <summary>
        /// Stores one ID with its six language strings. A repeated ID is ignored, so the first
        /// FillDict call for an ID decides its text; null arguments are accepted and later treated
        /// as missing by the Translate methods.
        /// </summary>
        public void FillDict(string DEU, string ENG, string ESP, string POR, string CHN, string JPN, string ID)
        {
            DictStruct.DEU = DEU;
            DictStruct.ENG = ENG;
            DictStruct.ESP = ESP;
            DictStruct.POR = POR;
            DictStruct.CHN = CHN;
            DictStruct.JPN = JPN;
            if (!ListDict.ContainsKey(ID))
            {
                // Dict is a struct, so Add stores a copy; later FillDict calls that overwrite
                // DictStruct do not change entries already in ListDict.
                ListDict.Add(ID, DictStruct);
            }
        }

        /// <summary>
        /// Looks text up in subDict first and, if found, continues with the mapped ID. The result
        /// is the field for the chosen language, or the current text when the ID is not in ListDict
        /// or its field is null or "&lt;null&gt;". Example: "=Einheiten!B1" becomes "ID_MM/S"; if
        /// ListDict has no entry for that ID, the caller gets "ID_MM/S" back, not the original
        /// reference.
        /// </summary>
        public string Translate(string text, int language)
        {
            switch (language)
            {
                case (int)Language.German:
                    {
                        if (subDict.ContainsKey(text))
                        {
                            text = subDict[text];
                        }
                        if (!ListDict.ContainsKey(text))
                            return text;
                        if (ListDict[text].DEU == "<null>" ||
                            ListDict[text].DEU == null)
                            return text;

                        return ListDict[text].DEU;
                    }

                case (int)Language.English:
                    {
                        if (subDict.ContainsKey(text))
                        {
                            text = subDict[text];
                        }
                        if (!ListDict.ContainsKey(text))
                            return text;
                        if (ListDict[text].ENG == "<null>" ||
                            ListDict[text].ENG == null)
                            return text;

                        return ListDict[text].ENG;
                    }

                case (int)Language.Spanish:
                    {
                        if (subDict.ContainsKey(text))
                        {
                            text = subDict[text];
                        }
                        if (!ListDict.ContainsKey(text))
                            return text;
                        if (ListDict[text].ESP == "<null>" ||
                            ListDict[text].ESP == null)
                            return text;

                        return ListDict[text].ESP;
                    }

                case (int)Language.Portuguese:
                    {
                        if (subDict.ContainsKey(text))
                        {
                            text = subDict[text];
                        }
                        if (!ListDict.ContainsKey(text))
                            return text;
                        if (ListDict[text].POR == "<null>" ||
                            ListDict[text].POR == null)
                            return text;

                        return ListDict[text].POR;
                    }

                // Any language value other than the four handled cases falls back to the ENG
                // field.
                default:
                    {
                        if (subDict.ContainsKey(text))
                        {
                            text = subDict[text];
                        }
                        if (!ListDict.ContainsKey(text))
                            return text;
                        if (ListDict[text].ENG == "<null>" ||
                            ListDict[text].ENG == null)
                            return text;

                        return ListDict[text].ENG;
                    }
            }
        }

        /// <summary>
        /// Same lookup as Translate without the subDict rewrite, so text must already be a ListDict
        /// ID; a cell reference such as "=Text!C1" comes back unchanged.
        /// </summary>
        public string Translate2(string text, int language)
        {
            switch (language)
            {
                case (int)Language.German:
                    {
                        if (!ListDict.ContainsKey(text))
                            return text;
                        if (ListDict[text].DEU == "<null>" ||
                            ListDict[text].DEU == null)
                            return text;

                        return ListDict[text].DEU;
                    }

                case (int)Language.English:
                    {
                        if (!ListDict.ContainsKey(text))
                            return text;
                        if (ListDict[text].ENG == "<null>" ||
                            ListDict[text].ENG == null)
                            return text;

                        return ListDict[text].ENG;
                    }

                case (int)Language.Spanish:
                    {
                        if (!ListDict.ContainsKey(text))
                            return text;
                        if (ListDict[text].ESP == "<null>" ||
                            ListDict[text].ESP == null)
                            return text;

                        return ListDict[text].ESP;
                    }

                case (int)Language.Portuguese:
                    {
                        if (!ListDict.ContainsKey(text))
                            return text;
                        if (ListDict[text].POR == "<null>" ||
                            ListDict[text].POR == null)
                            return text;

                        return ListDict[text].POR;
                    }

                // As in Translate, every unlisted language value reads ENG.
                default:
                    {
                        if (!ListDict.ContainsKey(text))
                            return text;
                        if (ListDict[text].ENG == "<null>" ||
                            ListDict[text].ENG == null)
                            return text;

                        return ListDict[text].ENG;
                    }
            }
        }

        #region WordTranslation
        /// <summary>
        /// Does not use ListDict or Languages. It returns fixed strings for the three keys
        /// "ID_PAGES", "ID_VON" and "Complete Report": the first form only when Lang is 1, the
        /// second for any other value, and null for every other word. The page strings keep their
        /// spaces, so WordTranslate("ID_PAGES", 0) + 3 + WordTranslate("ID_VON", 0) + 7 gives "Page
        /// 3 of 7".
        /// </summary>
        public static string WordTranslate(string Word, int Lang)
        {
            if (Word == "ID_PAGES")
            {
                if (Lang == 1)
                {
                    return "Seite ";
                }
                else
                {
                    return "Page ";
                }
            }
            if (Word == "ID_VON")
            {
                if (Lang == 1)
                {
                    return " von ";
                }
                else
                {
                    return " of ";
                }
            }
            if (Word == "Complete Report")
            {
                if (Lang == 1)
                {
                    return "Komplett Report";
                }
                else
                {
                    return "Complete Report";
                }
            }
            return null;
        }
        #endregion
    }

}
