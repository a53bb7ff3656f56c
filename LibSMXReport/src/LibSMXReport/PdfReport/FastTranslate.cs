/*
 * Translates lexicon IDs into German or English text for the PDF report. Callers fill ListDict
 * through FillDict with one DEU/ENG pair per ID. Translate then looks a text up, first mapping
 * spreadsheet-style cell references such as "=Einheiten!B2" to an ID through subDict; Translate2
 * skips that mapping. The constructor reads the language list from an XML file into the static
 * Languages dictionary, which all instances share, so the file is parsed only until some instance
 * finds languages. WordTranslate is static and answers a few fixed page words without any
 * dictionary.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Windows.Forms;

namespace LibSMXReport.PdfReport
{
    /// <summary>
    /// Each instance keeps its own ListDict and subDict, but the XML document and the Languages
    /// table are static and shared by all instances.
    /// </summary>
    class FastTranslate
    {
        /// <summary>
        /// Struct to use the values of both languages
        /// </summary>
        public struct Dict
        {
            /// <summary>
            /// German text; Translate treats null or the literal "&lt;null&gt;" here as missing and
            /// falls back to the ID.
            /// </summary>
            public String DEU;
            /// <summary>
            /// English text, used for every language number other than 1, with the same
            /// "&lt;null&gt;" fallback.
            /// </summary>
            public String ENG;
        }

        /// <summary>
        /// instance of the Struct
        /// </summary>
        public Dict DictStruct;
        public String translatePath;
        /// <summary>
        /// creates struct out of both language values
        /// </summary>
        /// <param name="DEU"> DEU value</param>
        /// <param name="ENG">ENG value</param>
        /// <param name="ID">lexicon ID</param>
        public void FillDict(String DEU, String ENG, String ID)
        {
            // DictStruct is reused as scratch space; because Dict is a struct, Add stores a copy,
            // so overwriting DictStruct later leaves entries already in ListDict unchanged.
            DictStruct.DEU = DEU;
            DictStruct.ENG = ENG;
            // A repeated ID is ignored, so the first pair given for an ID is kept, while
            // DictStruct still holds the latest pair.
            if (!ListDict.ContainsKey(ID))
                ListDict.Add(ID, DictStruct);
        }
        #region Einheiten
        /// <summary>
        /// cell values that are no lexicon entries
        /// </summary>
        public Dictionary<String, String> subDict = new Dictionary<string, string>
        {
            { "=Einheiten!A1", "ID_MM"},
	        { "=Einheiten!A2", "ID_M"},
	        { "=Einheiten!A3", "ID_GRAD"},
	        { "=Einheiten!A4", "ID_UNIT_ROUND"},
	        { "=Einheiten!A5", "ID_UNIT_ROUND"},

            { "=Einheiten!B1", "ID_MM/S"},
	        { "=Einheiten!B2", "ID_M/S"},
	        { "=Einheiten!B3", "ID_GRAD/S"},
	        { "=Einheiten!B4", "ID_U/S"},
	        { "=Einheiten!B5", "ID_UNIT_RPM"},

            { "=Einheiten!C1", "ID_MM/S/S"},
	        { "=Einheiten!C2", "ID_M/S/S"},
	        { "=Einheiten!C3", "ID_GRAD/S/S"},
	        { "=Einheiten!C4", "ID_U/S/S"},
	        { "=Einheiten!C5", "ID_U/MIN/S"},

            { "=Einheiten!D1", "ID_MS"},
	        { "=Einheiten!D2", "ID_MS"},
	        { "=Einheiten!D3", "ID_MS"},
	        { "=Einheiten!D4", "ID_MS"},
	        { "=Einheiten!D5", "ID_MS"},

            { "=Einheiten!E1", "ID_5V"},
	        { "=Einheiten!E2", "ID_12V"},
	        { "=Einheiten!E4", "ID_24V"},
	        { "=Einheiten!E8", "ID_8V"},
	        { "=Einheiten!E16", "ID_10V"},
	        { "=Einheiten!E32", "ID_20V"},

            { "=Einheiten!F1", "ID_I/1000MM"},
	        { "=Einheiten!F2", "ID_I/1000MM"},
	        { "=Einheiten!F3", "ID_I/U"},
	        { "=Einheiten!F4", "ID_I/U"},
	        { "=Einheiten!F5", "ID_I/U"},

            { "=Einheiten!G1", "ID_NONE"},
	        { "=Einheiten!G2", "ID_1/10"},
	        { "=Einheiten!G3", "ID_1/100"},
	        { "=Einheiten!G4", "ID_1/1000"},
	        { "=Einheiten!G5", "ID_1/10000"},
            #endregion

            #region Text
            { "=Text!A1", "ID_CURVE1"},
	        { "=Text!A2", "ID_CURVE2"},
	        { "=Text!A3", "ID_CURVE3"},
            { "=Text!B-1", " "},
	        { "=Text!B0", "ID_DIGITAL1"},
	        { "=Text!B1", "ID_DIGITAL1"},
	        { "=Text!B2", "ID_DIGITAL2"},
	        { "=Text!B3", "ID_DIGITAL3"},
	        { "=Text!B4", "ID_DIGITAL4"},
	        { "=Text!B5", "ID_DIGITAL5"},
	        { "=Text!B6", "ID_DIGITAL6"},
	        { "=Text!B7", "ID_DIGITAL7"},
	        { "=Text!B8", "ID_DIGITAL8"},
	        { "=Text!B9", "ID_DIGITAL9"},
	        { "=Text!B10", "ID_DIGITAL10"},
	        { "=Text!B11", "ID_DIGITAL11"},
	        { "=Text!B12", "ID_DIGITAL12"},
	        { "=Text!B13", "ID_DIGITAL13"},
	        { "=Text!B14", "ID_DIGITAL14"},
	        { "=Text!B15", "ID_DIGITAL15"},
            { "=Text!C1", "ID_DIAG_POS"},
	        { "=Text!C2", "ID_DIAG_SPEED"},
	        { "=Text!C3", "ID_DIAG_OLC"},
	        { "=Text!C4", "ID_DIAG_ANALOGWERT"},
	        { "=Text!C5", "ID_DIAG_AW_GEFILTERT"},
	        { "=Text!C6", "ID_DIAG_AW_ADDIERER"},
	        { "=Text!C7", "ID_DIAG_FEHLERCODE"},
            { "=Text!D1", "ID_8BIT"},
	        { "=Text!D2", "ID_12BIT"},
	        { "=Text!D3", "ID_16BIT"},
	        { "=Text!D4", "ID_20BIT"},
	        { "=Text!D5", "ID_24BIT"},
            { "=AxisCfg!D1", "ID_INC"},
	        { "=AxisCfg!D2", "ID_INCEXT"},
	        { "=AxisCfg!D3", "ID_SINCOS"},
	        { "=AxisCfg!D4", "ID_SINCOSEXT"},
	        { "=AxisCfg!D5", "ID_PSW1"},
	        { "=AxisCfg!D6", "ID_PSW2"},
	        { "=AxisCfg!D7", "ID_HTL"},
	        { "=AxisCfg!D8", "ID_SSI"},
	        { "=AxisCfg!D9", "ID_SSIEXT"},
	        { "=AxisCfg!D10", "ID_RESOLVER"},
	        { "=AxisCfg!D11", "ID_NC"},
	        { "=AxisCfg!D12", "ID_ENDAT"},
            { "=AxisCfg!D120", "ID_EQI1131"},
	        { "=AxisCfg!D13", "ID_HIPERFACE"},
            { "=AxisCfg!D130", "ID_EKM362KF0A018A"},
	        { "=AxisCfg!D131", "ID_EKS362KF0A018A"},
	        { "=AxisCfg!D132", "ID_EKM362KF0A020A"},
            #endregion
        };
        /// <summary>
        /// dictionary of every Lexicon entry and its respective ID
        /// </summary>
        public Dictionary<String, Dict> ListDict = new Dictionary<string, Dict>();
        /// <summary>
        /// instance of XmlDocument for importing lexicon entries
        /// </summary>
        static XmlDocument xmldoc = new XmlDocument();
        /// <summary>
        /// avaliable languages
        /// </summary>
        public static Dictionary<int, String> Languages = new Dictionary<int, String>();

        /// <summary>
        /// read avaliable languages out of the translate file
        /// </summary>
        /// <param name="path">path of the translate file</param>
        public FastTranslate(String path)
        {
            translatePath = path;
            // Once any instance has filled the static Languages table, later instances only store
            // their path and skip the file.
            if (Languages.Count != 0)
                return;

            // A missing file loads an empty skeleton, leaving Languages empty, so the next
            // instance checks for the file again.
            if (File.Exists(path))
                xmldoc.Load(path);
            else
                xmldoc.LoadXml("<Translate><Languages></Languages></Translate>");

            // Every child of every Languages element counts: its element name becomes the language
            // name and its inner text the key, e.g. <ENG>2</ENG> gives Languages[2] = "ENG".
            foreach (XmlNode LangsNode in xmldoc.GetElementsByTagName("Languages"))
                foreach (XmlNode langNode in LangsNode.ChildNodes)
                {
                    int id = 0;
                    // Children whose text is not an integer are skipped; a number that appears
                    // twice makes Dictionary.Add throw.
                    if (int.TryParse(langNode.InnerText, out id))
                        Languages.Add(id, langNode.Name);
                }
        }
        /// <summary>
        /// Translate main function
        /// </summary>
        /// <param name="text">lexicon ID</param>
        /// <param name="language">language ID (1 = DEU, 2 = ENG) </param>
        /// <returns>translated language value</returns>
        public String Translate(String text, int language)
        {
            // Only 1 selects German; every other value, including 0 or an unknown language number,
            // falls through to English.
            if (language == 1)
            {
                // A cell reference is replaced by its ID before lookup, e.g. "=Einheiten!A1"
                // becomes "ID_MM" and the DEU text stored for ID_MM is returned.
                if (subDict.ContainsKey(text))
                    text = subDict[text];
                // When the ID has no entry, the mapped ID is returned rather than the original
                // reference, so "=Einheiten!A1" without an ID_MM entry yields "ID_MM".
                if (ListDict.ContainsKey(text))
                {
                    // An entry whose German text is null or "<null>" counts as untranslated and
                    // the ID itself is returned.
                    if (ListDict[text].DEU == "<null>" || ListDict[text].DEU == null)
                        return text;
                    else
                        return ListDict[text].DEU;
                }
                else
                    return text;
            }
            else
            {
                // Same mapping and fallbacks as the German branch, reading the ENG field instead.
                if (subDict.ContainsKey(text))
                    text = subDict[text];
                if (ListDict.ContainsKey(text))
                {
                    if (ListDict[text].ENG == "<null>" || ListDict[text].ENG == null)
                        return text;
                    else
                        return ListDict[text].ENG;
                }
                else
                    return text;
            }
        }
        /// <summary>
        /// Translate function without the dictionary of entries that are no lexicon-ID
        /// </summary>
        /// <param name="text">lexicon ID</param>
        /// <param name="language">language ID (1 = DEU, 2 = ENG) </param>
        /// <returns>translated language value</returns>
        public String Translate2(String text, int language)
        {
            // Unlike Translate, the text is looked up exactly as given, so a cell reference such
            // as "=Text!B1" comes back unchanged unless ListDict has that exact key.
            if (language == 1)
            {
                if (ListDict.ContainsKey(text))
                {
                    if (ListDict[text].DEU == "<null>" || ListDict[text].DEU == null)
                        return text;
                    else
                        return ListDict[text].DEU;
                }
                else
                    return text;
            }
            else
            {
                if (ListDict.ContainsKey(text))
                {
                    if (ListDict[text].ENG == "<null>" || ListDict[text].ENG == null)
                        return text;
                    else
                        return ListDict[text].ENG;
                }
                else
                    return text;
            }
        }

        /// <summary>
        /// Fixed words for page numbering and the report title; Lang 1 gives German and any other
        /// value English, e.g. "ID_PAGES" with Lang 2 gives "Page ".
        /// </summary>
        public static String WordTranslate(string Word, int Lang)
        {
            switch (Word)
            {
                case "ID_PAGES":
                    {
                        if (Lang == 1)
                            return "Seite ";
                        else
                            return "Page ";
                    }
                case "ID_VON":
                    {
                        if (Lang == 1)
                            return " von ";
                        else
                            return " of ";
                    }
                case "Complete Report":
                    {
                        if (Lang == 1)
                            return "Komplett Report";
                        else
                            return "Complete Report";
                    }
                default:
                    // Words not listed return null rather than the input, so callers must handle
                    // null.
                    return null;
            }
        }
    }
}
