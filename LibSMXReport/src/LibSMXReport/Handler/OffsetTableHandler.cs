/*
 * Builds a tree of parameter nodes from an XML description and an offset table from a parameter
 * export, then answers lookups that turn byte offsets or table indices into parameter paths.
 * ReadParamDescription has to run first, because the export readers and SetOffsetBuffer hand
 * OffsetNodes to the table they build. SetOffsetBuffer also needs a table already loaded, since it
 * copies that table's PeXml entries into the new one. The hub passed to the constructor supplies
 * the NormilizedOffsetTable setting and the first binary file.
 */
using System;
using System.Text.RegularExpressions;
using System.Xml;
using LibSMXReport.Handler.OffsetTable;

namespace LibSMXReport.Handler
{
    class OffsetTableHandler
    {
        private UInt32 Count;
        private NodeOffsetBase OffsetNodes;
        private OffsetEntryTable Table;
        /// <summary>
        /// Must be set, through the second constructor, before ReadParamExport or SetOffsetBuffer,
        /// which read settings and binaries through it.
        /// </summary>
        public HandlerHub Tools;


        public OffsetTableHandler(UInt32 count)
        {
            this.Count = count;
            this.Table = null;
        }
        public OffsetTableHandler(UInt32 count, HandlerHub tools)
        {
            this.Count = count;
            this.Table = null;
            this.Tools = tools;
        }

        /// <summary>
        /// Keeps the old table's PeXml entries, builds a new table from the raw buffer, puts the
        /// entries back and then updates conditions; with no table loaded this throws.
        /// </summary>
        public void SetOffsetBuffer(UInt32[] buf)
        {

            System.Collections.Generic.List<PeXmlParam> xml = this.Table.EntriesPexml;
            bool normilized = this.Tools.Settings.Get("NormilizedOffsetTable").ToBool();
            this.Table = new OffsetEntryTable(buf, this.OffsetNodes, xml, normilized);
            this.Table.EntriesPexml = xml;
            this.Table.UpdateConditions();
        }

        public UInt32[] GetOffsetBuffer()
        {
            if (this.Table != null)
            {
                return this.Table.Table;
            }
            return null;
        }


        public void ReadParamDescription(string file)
        {
            NodeOffsetBase nodes = ReadFile(file);
            ReadParamDescription(nodes);
        }

        public void ReadParamDescription(byte[] buffer)
        {
            NodeOffsetBase nodes = ReadFile(buffer);
            ReadParamDescription(nodes);
        }

        /// <summary>
        /// Top-level nodes that have attributes are added first and the others are joined after
        /// them, so attributed nodes come first in OffsetNodes.
        /// </summary>
        public void ReadParamDescription(NodeOffsetBase Desc)
        {
            NodeOffsetBase Temp = Desc.GetBaseNode();
            this.OffsetNodes = new NodeOffsetBase("mireno", null, this);
            NodeOffsetBase rest = new NodeOffsetBase("mireno", null, this);

            foreach(NodeOffsetBase node in Temp.Nodes)
            {
                if(node.HasAttributes()) { this.OffsetNodes.Add(node); }
                else  { rest.Add(node); }
            }
            this.OffsetNodes.JoinTree(rest);
            
        }
        /// <summary>
        /// A failure is only printed, and Table keeps whatever it held before; Binary[0] must
        /// exist.
        /// </summary>
        public void ReadParamExport(string file)
        {
            
            OffsetEntryTable offs = null;
            
            try
            {

                bool normilized = this.Tools.Settings.Get("NormilizedOffsetTable").ToBool();
                offs = new OffsetEntryTable(file, this.OffsetNodes, this.Tools.Binary[0], normilized);
                Table = offs;
            }
            catch (Exception)
            {
                Console.WriteLine("Can not read file " + file);
            }
        }
        /// <summary>
        /// Same as the file variant, but builds the table from a buffer and does not use a binary
        /// file.
        /// </summary>
        public void ReadParamExport(byte[] buffer)
        {

            OffsetEntryTable offs = null;

            try
            {
                bool normilized = this.Tools.Settings.Get("NormilizedOffsetTable").ToBool();
                offs = new OffsetEntryTable(buffer, this.OffsetNodes, normilized);
                Table = offs;
            }
            catch (Exception)
            {
                Console.WriteLine("Can not read buffer for Offset table.");
            }
        }

        private NodeOffsetBase ReadFile(string file)
        {
            XmlTextReader reader = new XmlTextReader(file);
            return ReadFile(reader);
        }
        private NodeOffsetBase ReadFile(byte[] buffer)
        {
            System.IO.MemoryStream memory = new System.IO.MemoryStream(buffer);
            XmlTextReader reader = new XmlTextReader(memory);
            return ReadFile(reader);
        }
        /// <summary>
        /// Clearing XmlResolver stops the reader from loading external resources such as DTDs; the
        /// reader is closed once parsing ends.
        /// </summary>
        private NodeOffsetBase ReadFile(XmlTextReader Reader)
        {
            NodeOffsetBase nodes = new NodeOffsetBase("XML", null, this);
            Reader.XmlResolver = null;
            nodes.Parse(Reader);
            Reader.Close();
            return nodes;
        }

        public int GetCount()
        {
            if (Table != null)
            {
                return Table.GetCount();
            }
            return 0;
        }

        /// <summary>
        /// Maps the byte offset to a table index and then to a parameter; text messages are
        /// returned instead of null.
        /// </summary>
        public string GetTableString(int byteOffs)
        {
            int index = 0;
            LabelledOffsetEntry param = null;

            if (this.Table != null && this.OffsetNodes != null)
            {
                index = this.Table.GetOffsetTableIndexByAddress(byteOffs);
                param = this.Table.GetParam(index, this.OffsetNodes);
                if (param != null)
                {
                    return param.Path;
                }
                else
                {
                    return "Unknown parameter.";
                }
            }
            else
            {
                return "Table not initialised!";
            }

        }

        /// <summary>
        /// Searches the node tree directly, so only a description is needed, not a loaded table.
        /// </summary>
        public string GetConfigString(int byteOffs)
        {
            LabelledOffsetEntry param = null;


            if (this.OffsetNodes == null)
            {
                return "Offset Table not initialised.";
            }

            param = this.OffsetNodes.GetByOffset(byteOffs, 0, 0, true);
            if (param != null)
            {
                return param.Path;
            }
            else
            {
                return "Unknown parameter.";
            }
        }

        /// <summary>
        /// Returns -1 when no table is loaded, otherwise the table's result.
        /// </summary>
        public int SetModifiedFlag(BinFileHandler original, BinFileHandler copy)
        {
            if (this.Table != null)
            {
                return this.Table.SetModifyFlags(original, copy, this.OffsetNodes);
            }
            return -1;
        }

        public LabelledOffsetEntry GetParam(int index)
        {
            if (this.Table != null)
            {
                return this.Table.GetParam(index, this.OffsetNodes);
            }
            return null;
        }

        public PeXmlParam GetParamPeXml(string path)
        {
            if (this.Table != null)
            {
                return this.Table.GetParamPeXml(path);
            }
            return null;
        }

        /// <summary>
        /// Returns the first run of digits, e.g. "Axis12_3" gives "12", or null if there is none.
        /// </summary>
        public string MatchGetNumeric(string match)
        {
            Match m = Regex.Match(match, @"[\d]+", RegexOptions.IgnoreCase);
            if (m.Success)
            {
                return m.Groups[0].Value;
            }

            return null;
        }

    }
}
