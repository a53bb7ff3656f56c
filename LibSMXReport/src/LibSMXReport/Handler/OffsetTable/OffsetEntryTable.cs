/*
 * Keeps a table of up to NUM_ENTRIES packed offset words alongside a list of labelled entries and
 * converts between them. From parameter XML it resolves each parameter to an offset node, appends
 * dependency labels whose conditions hold in Bin, optionally splits and pads entries, sorts them
 * and packs the table. From words it decodes and labels each word, optionally merges duplicates
 * and repacks. SetModifyFlags later flags and repacks entries whose bits differ between two
 * binaries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using LibSMXReport.Handler.Tools;

namespace LibSMXReport.Handler.OffsetTable
{
    class OffsetEntryTable
    {
        /// <summary>
        /// Each word is one entry packed by SerializeLong, and a zero word decodes to ByteOffset 0,
        /// which is treated as an empty slot; it is set to null when more than NUM_ENTRIES entries
        /// would need packing.
        /// </summary>
        public uint[] Table;
        public List<LabelledOffsetEntry> Entries;
        /// <summary>
        /// When true, reading XML splits and pads entries and reading words merges duplicates; the
        /// constructor without a flag leaves it true.
        /// </summary>
        public bool Normalization = true;
        public const int NUM_ENTRIES = 1000;
        /// <summary>
        /// Binary used to evaluate label conditions; of the constructors only one assigns it, so
        /// otherwise it stays null and ReadTable keeps every resolved dependency label.
        /// </summary>
        public BinFileHandler Bin;
        public List<PeXmlParam> EntriesPexml;

        public OffsetEntryTable(string file, NodeOffsetBase nodes)
        {
            XmlTextReader reader = new XmlTextReader(file);
            ReadTable(reader, nodes);
        }

        public OffsetEntryTable(string file, NodeOffsetBase nodes, BinFileHandler bin, bool Norm)
        {
            XmlTextReader reader = new XmlTextReader(file);
            this.Bin = bin;
            this.Normalization = Norm;
            ReadTable(reader, nodes);
        }

        public OffsetEntryTable(byte[] buffer, NodeOffsetBase nodes, bool Norm)
        {
            XmlTextReader reader = new XmlTextReader(new MemoryStream(buffer));
            this.Normalization = Norm;
            ReadTable(reader, nodes);
        }

        /// <summary>
        /// Words are decoded in order through GetParam, which also searches the entries decoded
        /// earlier in this loop; empty or unresolved words are skipped, and a null buffer yields no
        /// entries and a zero-filled table.
        /// </summary>
        public OffsetEntryTable(uint[] buffer, NodeOffsetBase nodes, List<PeXmlParam> peXml, bool Norm)
        {
            this.EntriesPexml = peXml;
            this.Normalization = Norm;
            LabelledOffsetEntry outObj = null;

            this.Entries = new List<LabelledOffsetEntry>();

            this.Table = buffer;
            if (Table != null)
            {
                for (int i = 0; i < Table.Length; i++)
                {
                    outObj = GetParam(i, nodes);
                    if (outObj != null)
                        Entries.Add(outObj);
                }
            }

            if (Normalization)
                DeNormalizeTable();

            TableFromEntries();
        }

        /// <summary>
        /// Find a label by its byte and bit offset.
        /// </summary>
        public LabelledOffsetEntry FindByByteOffset(int offset, int bitOffset)
        {
            foreach (LabelledOffsetEntry obj in Entries)
            {
                // Entries without a condition are never returned here, even on an exact offset
                // match; a conditional one is returned only while its display condition evaluates
                // true against Bin.
                if (obj.ByteOffset == offset && obj.BitOffset == bitOffset && obj.HasCondition)
                {
                    if (obj.GetDisplayCondition(ref Bin).ToBool())
                        return obj;
                }
            }
            return null;
        }

        public int GetCount()
        {
            int retVal = 0;
            for (int i = 0; i < Table.Length; i++)
            {
                // Only zero words are skipped, so a word with ByteOffset 0 but other bits set,
                // such as a padding entry with BitLen 8, still counts.
                if (Table[i] != 0)
                    retVal++;
            }
            return retVal;
        }

        public PeXmlParam GetParamPeXml(String path)
        {
            if (this.EntriesPexml == null) return null;
            if (path == null) return null;

            foreach (PeXmlParam param in EntriesPexml)
            {
                // Paths match case-insensitively; when the path contains "Assist" (a
                // case-sensitive check), it also matches after dropping the path's first 7
                // characters and the parameter path's first 4.
                if ((path.Contains("Assist") && path.ToLower().Remove(0, 7).Equals(param.Path.ToLower().Remove(0, 4))) || path.ToLower().Equals(param.Path.ToLower()))
                    return param;
            }
            return null;
        }

        public LabelledOffsetEntry GetParam(int index, NodeOffsetBase nodes)
        {
            OffsetEntry offset = new OffsetEntry();
            LabelledOffsetEntry label = new LabelledOffsetEntry();
            LabelledOffsetEntry labelByOffset = new LabelledOffsetEntry();

            if (index < Table.Length)
            {
                offset.DeserializeLong(Table[index]);

                // A zero byte offset marks an empty slot, so no label is made for it.
                if (offset.ByteOffset == 0) return null;
                // A conditional entry already in Entries is reused as the same object, so setting
                // Modified below also changes that entry; otherwise the node tree resolves the
                // offset.
                labelByOffset = FindByByteOffset(offset.ByteOffset, offset.BitOffset);
                if (labelByOffset != null)
                    label = labelByOffset;
                else
                    label = nodes.GetByOffset(offset.ByteOffset, offset.BitOffset, offset.BitLen, false);

                if (label != null)
                    label.Modified = offset.Modified;
                else return null;

                return label;
            }
            else return null;
        }

        public int GetOffsetTableIndexByAddress(int address)
        {
            // Rounds the address down to a multiple of 4 and divides, e.g. 13 gives (13 - 1) / 4 =
            // 3.
            return (address - (address % 4)) / 4;
        }

        /// <summary>
        /// Unlike GetParam this ignores Entries and conditions and does not copy Modified; words
        /// that resolve to no node are dropped.
        /// </summary>
        public List<LabelledOffsetEntry> GetTable(NodeOffsetBase nodes)
        {
            List<LabelledOffsetEntry> retVal = new List<LabelledOffsetEntry>();
            LabelledOffsetEntry lOE = null;
            OffsetEntry offset = null;
            foreach (uint u in Table)
            {
                offset = new OffsetEntry();
                if (u != 0)
                {
                    offset.DeserializeLong(u);
                    lOE = nodes.GetByOffset(offset.ByteOffset, offset.BitOffset, offset.BitLen, false);
                    if (lOE != null)
                        retVal.Add(lOE);
                }
            }
            return retVal;
        }

        /// <summary>
        /// A null list returns 0 without reading; otherwise the whole document is parsed under a
        /// root named Base and the count comes from GetParamList.
        /// </summary>
        public int ReadPeXml(XmlTextReader Reader, List<PeXmlParam> paramList)
        {
            int count = 0;
            NodePeXml root = new NodePeXml("Base", null);
            if (paramList == null) count = 0;
            else
            {
                root.Parse(Reader);
                count = root.GetParamList(paramList);
            }
            return count;
        }

        /// <summary>
        /// Replaces Table, Entries and EntriesPexml, and closes the reader at the end.
        /// </summary>
        private void ReadTable(XmlTextReader Reader, NodeOffsetBase nodes)
        {
            Table = new uint[NUM_ENTRIES];
            Entries = new List<LabelledOffsetEntry>();
            List<LabelledOffsetEntry> dependencyObjs = new List<LabelledOffsetEntry>();

            //Filling the list of PEXmlParams from the file
            EntriesPexml = new List<PeXmlParam>();
            ReadPeXml(Reader, EntriesPexml);
            foreach (PeXmlParam pxpar in EntriesPexml)
            {
                NodeOffsetBase obj;
                LabelledOffsetEntry label = new LabelledOffsetEntry();

                // Parameters whose ID resolves to no node, or to a node that is not an offset
                // node, are dropped; equal labels are added once.
                obj = nodes.GetByPath(pxpar.ID);
                if (obj != null && label.IsOffsetNode(obj))
                {
                    label.FillOffset(obj);
                    // Override DispText
                    if (pxpar.DispText != null) label.DispText = pxpar.DispText;
                    if (!Entries.Contains(label))
                        Entries.Add(label);
                }
            }

            // Get Dependencies
            for (int i = 0; i < Entries.Count; i++)
            {
                // Only entries built from the XML are scanned, since dependency labels are
                // collected separately and appended after this loop without any duplicate check.
                if (Entries[i].HasDependencies)
                {
                    foreach (Dependency dep in Entries[i].Dependencies)
                    {
                        foreach (int byteOffset in dep.Value)
                        {
                            LabelledOffsetEntry condition;
                            // Get the label
                            condition = nodes.GetByOffset(byteOffset, 0, 0, false);

                            if (condition != null)
                            {
                                // Attach the condition to the label
                                condition.Condition = dep.Condition;

                                Variant var = null;
                                // Condition.Len is in bits and is divided by 8 for a byte count,
                                // e.g. 16 bits reads 2 bytes; without Bin or a condition the label
                                // is kept unconditionally.
                                if (Bin != null && condition.Condition != null)
                                    var = Bin.GetOffsetV(condition.Condition.Offset, condition.Condition.Len / 8, false);

                                // Some labels have no condition
                                if (var != null)
                                {
                                    // The condition is met
                                    if (var.ToInt() == condition.Condition.Expected)
                                        dependencyObjs.Add(condition);
                                }
                                else dependencyObjs.Add(condition);
                            }
                        }
                    }
                }
            }

            // Add the conditions in order
            foreach (LabelledOffsetEntry obj in dependencyObjs)
                Entries.Add(obj);

            // Normalizing before sorting means segments and padding are sorted too, and the packed
            // table follows that order.
            if (Normalization)
                NormalizeTable();

            Entries.Sort();
            TableFromEntries();
            Reader.Close();
        }

        /// <summary>
        /// Aborts if there are more items than NUM_ENTRIES.
        /// </summary>
        public void TableFromEntries()
        {
            Table = new uint[NUM_ENTRIES];
            if (Entries.Count > NUM_ENTRIES)
            {
                Table = null;
                return;
            }

            for (int i = 0; i < Entries.Count; i++)
            {
                Table[i] = Entries[i].SerializeLong();
            }
        }

        /// <summary>
        /// Returns how many list items differ between the two binaries, duplicates included,
        /// counted before duplicates are dropped. Modified is only set here, never cleared, and
        /// Entries is left unchanged, so only Table reflects the deduplication.
        /// </summary>
        public int SetModifyFlags(BinFileHandler original, BinFileHandler send, NodeOffsetBase offsets)
        {
            Variant owValue = null,
                    osValue = null;
            int numDiffs = 0;

            sbyte iOK = 0;
            List<LabelledOffsetEntry> sortedEntries = new List<LabelledOffsetEntry>();
            int i = 0;

            foreach (LabelledOffsetEntry param in Entries)
            {
                iOK = 1;

                // Check if modified by comparing the values
                owValue = original.GetOffsetBit(param.ByteOffset, param.BitOffset, param.BitLen);
                osValue = send.GetOffsetBit(param.ByteOffset, param.BitOffset, param.BitLen);

                if (owValue != osValue)
                {
                    param.Modified = true;
                    numDiffs++;
                }

                #region OffsetTableValidation
                /* Check if we already have the same offset in the table(duplicate) */
                if (iOK > 0)
                {
                    // Entries with ByteOffset 0, such as padding, are all kept; other equal
                    // entries are kept once.
                    if (sortedEntries.Contains(param) == false || param.ByteOffset == 0)
                        sortedEntries.Add(param);
                }

                i += 1;
                #endregion
            }

            /* Rewrite offset table */
            this.Table = new uint[NUM_ENTRIES];
            sortedEntries.Sort();
            if (sortedEntries.Count > NUM_ENTRIES)
            {
                // On overflow the difference count is still returned but Table is left null.
                this.Table = null;
                return numDiffs;
            }
            for (i = 0; i < sortedEntries.Count; i++)
            {
                this.Table[i] = sortedEntries[i].SerializeLong();
            }

            return numDiffs;
        }

        /// <summary>
        /// Each call appends to DisplayCondition again and nothing here clears earlier conditions,
        /// so repeated calls add them twice.
        /// </summary>
        public void UpdateConditions()
        {
            // Traverse Entries and get only the ones with "Condition"
            foreach (LabelledOffsetEntry entry in Entries)
            {
                if (entry.HasDependencies)
                {
                    foreach (Dependency condition in entry.Dependencies)
                    {
                        if (condition.Condition != null)
                        {
                            foreach (int i in condition.Value)
                                AddCondition(i, condition.Condition);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds the condition to every entry at byte offset i, whatever its bit offset.
        /// </summary>
        private void AddCondition(int i, ValueResult valueResult)
        {
            foreach (LabelledOffsetEntry entry in Entries)
            {
                if (entry.ByteOffset == i)
                {
                    entry.DisplayCondition.AddLast(valueResult);
                }
            }
        }

        /// <summary>
        /// Removes empty and duplicate entries. A duplicate passes
        /// its Modified flag on to the entry that is kept.
        /// </summary>
        private void DeNormalizeTable()
        {
            // Segments made by NormalizeTable are not rejoined; they have distinct byte offsets
            // and stay separate entries.
            List<LabelledOffsetEntry> swap = new List<LabelledOffsetEntry>();

            foreach (LabelledOffsetEntry param in Entries)
            {
                if (param.ByteOffset != 0)
                {
                    // No duplicate
                    if (!swap.Contains(param))
                        swap.Add(param);
                    // Double entry
                    else
                    {
                        LabelledOffsetEntry oldParam = swap.Find(e => e.Equals(param));
                        if (oldParam != null)
                            if (param.Modified)
                                oldParam.Modified = true;
                    }
                }
            }

            this.Entries = swap;
        }

        /// <summary>
        /// Additional fields for bit lengths larger than 8.
        /// </summary>
        private void NormalizeTable()
        {
            List<LabelledOffsetEntry> normalized = new List<LabelledOffsetEntry>();

            foreach (LabelledOffsetEntry entry in Entries)
            {
                // Normalize labels with ByteLen different than one
                if (entry.ByteLen > 1)
                {
                    // Example: BitLen 20 gives ByteLen ((20 - 1) >> 3) + 1 = 3, so offset 100
                    // becomes byte-wide copies at 100, 101 and 102.
                    for (int segment = 0; segment < entry.ByteLen; segment++)
                    {
                        LabelledOffsetEntry segLabel = new LabelledOffsetEntry(entry);
                        segLabel.BitLen = 8;
                        segLabel.BitOffset = 0;
                        segLabel.ByteOffset = (ushort)(entry.ByteOffset + segment);
                        normalized.Add(segLabel);
                    }
                }
                else
                {
                    // Single-byte entries keep their bit offset but are widened to 8 bits,
                    // changing the original object in place.
                    entry.BitLen = 8;
                    normalized.Add(entry);
                }
            }

            // Fill empty slots with empty entries
            for (int i = normalized.Count; i < NUM_ENTRIES; i++)
            {
                // Padding brings a shorter list to exactly NUM_ENTRIES; a longer list is not
                // trimmed, and TableFromEntries then sets Table to null.
                LabelledOffsetEntry lOE = new LabelledOffsetEntry();
                lOE.BitOffset = 0;
                lOE.BitLen = 8;
                lOE.Modified = false;
                normalized.Add(lOE);
            }

            this.Entries = normalized;
        }
    }
}
