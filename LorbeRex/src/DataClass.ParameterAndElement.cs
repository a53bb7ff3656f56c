/*
 * Decodes and encodes configuration parameters stored at byte and bit offsets in a binary device
 * configuration, and builds the tree of elements that groups them. An Element is built from two
 * XML nodes: one holds category metadata, the other holds IDs and offsets. Its constructor
 * recurses into nested elements, creates a Parameter for each leaf node, keeps only the parameters
 * that are in use, and then attaches itself to its parent's child list and tree node.
 * Parameter.Load reads metadata and offsets from XML and then calls LoadValue to decode Val; Save
 * writes EncodedVal back into Device.Cfg. Elements find their module, axis, cycle time and
 * parameter counts by walking up or down this tree.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using System.Threading;
using LorbeRex.Tools;
using System.Runtime.InteropServices;

namespace LorbeRex
{
    /// <summary>
    /// Tool classe
    /// </summary>
    public partial class DataClass : IDisposable
    {
        /// <summary>
        /// Parameter class
        /// </summary>
        public partial class Parameter : IDisposable
        {
            /// <summary>
            /// Decodes this parameter's raw value from Configuration into Val. BitLength 0 selects
            /// a whole-field read at ByteOffs, with PType choosing the width and signedness; any
            /// other BitLength selects a bit-field read. After decoding, the XML condition
            /// attribute and the Timer rule can change IsUsed. PType values not listed leave Val
            /// unchanged on the byte path.
            /// </summary>
            public void LoadValue(byte[] Configuration)
            {
                BinFileHandler bindata = new BinFileHandler(Configuration);
                if (BitLength == 0)                
                {
                    // Keeps the slice at ByteOffs in the field this.bindata, so the reads below
                    // use the slice. Case 3 instead uses the local bindata over the whole
                    // configuration.
                    this.bindata = bindata.GetOffset(ByteOffs, GetDataLen);
                    switch (PType)
                    {
                        case 1://int
                            Int16 intval = this.bindata.ToShort();
                            Val = Convert.ToDouble(intval);                                       
                            break;
                        case 2://bool
                            bool boolval = this.bindata.ToBool();                            
                            Val = Convert.ToDouble(boolval);
                            break;
                        case 3:
                            // Type 3 ignores GetDataLen and reads the low 4 bits of the byte at
                            // ByteOffs as a number.
                            Val = bindata.GetOffsetBit(ByteOffs, 0, 4).ToDouble();
                            break;
                        case 4://int
                            int int32val = this.bindata.ToInt();                                                        
                            Val = Convert.ToDouble(int32val);
                            break;
                        case 5://byte
                            byte byteval = this.bindata.ToByte();                            
                            Val = Convert.ToDouble(byteval);
                            break;
                        case 6://byte
                            byte byte6val = this.bindata.ToByte();                           
                            Val = Convert.ToDouble(byte6val);
                            break;
                        case 7:
                            ushort intvaluintval = this.bindata.ToUShort();                            
                            Val = Convert.ToDouble(intvaluintval);
                            break;
                        case 8://bitfield index
                        case 10://bitfield index
                            byte byte8val = this.bindata.ToByte();                            
                            Val = Convert.ToDouble(byte8val);
                            // Bitfield index stored as a one-hot byte: the index is the number of
                            // the set bit, e.g. 0x08 gives 3 for type 10 and 4 for type 8, which
                            // counts from 1. A zero byte stays 0 so that Log is never taken of 0.
                            if (Val != 0)
                            {
                                Val = Math.Log(Val, 2); //Index berechnen
                                if (PType == 8)
                                    Val = Val + 1;
                            }
                            break;
                        case 9://bitfield value
                            byte bytebitval = this.bindata.ToByte();                            
                            Val = Convert.ToDouble(bytebitval);
                            break;
                    }
                }
                else //bitoffs
                {
                    // Extracts BitLength bits starting at BitOffs inside the byte at ByteOffs.
                    // Types 8 and 10 treat the extracted bits as one-hot and turn them into an
                    // index below.
                    Val = bindata.GetOffsetBit(ByteOffs, BitOffs, BitLength).ToDouble();
                    if (PType == 8 || PType == 10)
                    {
                        // Finds the lowest set bit and counts from 1 for type 8 and from 0 for
                        // type 10. Example: extracted value 4 (binary 100) is shifted twice before
                        // bit 0 is set, so Index is 2 for type 10 and 3 for type 8. A zero value
                        // skips the loop and gives 0.
                        int Index = 0;
                        int val = (int)Val;
                        int first = 1;
                        if (PType == 10)
                            first = 0;
                        for (int i = first; val > 0; i++)
                        {
                            if ((val & 1) == 1) { Index = i; break; }
                            val >>= 1;
                        }
                        Val = Index;
                    }                                        
                }

                if (XML_FieldsWithID != null)
                    if (XML_FieldsWithID.Attributes["condition"] != null) //Spezielle Bedingung an Paramter gebunden
                    {
                        // The condition has the form "byte#bit=value". For example "12#3=1" tests
                        // bit 3 of byte 12 against 1. The parameter is used only when that bit
                        // matches. If either number fails to parse, IsUsed is left as it was. A
                        // text without '#' or '=' makes the indexing below throw.
                        string condition1 = XML_FieldsWithID.Attributes["condition"].InnerText;
                        string[] data1 = condition1.Split('#');
                        string[] data2 = data1[1].Split('=');
                        int tmp_byteoffs, tmp_bitoffs;

                        if (int.TryParse(data1[0], out tmp_byteoffs))
                            if (int.TryParse(data2[0], out tmp_bitoffs))
                            {
                                // Only the first character after '=' counts: '0' means clear, and
                                // any other character means set.
                                bool bit = (data2[1][0] == '0' ? false : true);

                                if (bit == bindata.GetOffsetBit(tmp_byteoffs, tmp_bitoffs, 1).ToBool())
                                    IsUsed = true;
                                else
                                    IsUsed = false;
                            }
                    }
                // A Timer parameter whose value is 0 is hidden. This runs after the condition
                // check, so it overrides a true result from that check.
                if (Function.ToUpper() == "Timer".ToUpper())
                    if (Val == 0) IsUsed = false;
            }

            /// <summary>
            /// Reads metadata from the child elements of XML_Category, then the offsets and data
            /// lists from XML_FieldsWithID, and finally decodes the value. The order matters
            /// because LoadValue needs PType, ByteOffs, BitOffs and BitLength to be set first.
            /// </summary>
            public void Load(byte[] Configuration)
            {
                //Abfrage auf vorhdensein von FurDaten
                if (XML_Category == null) return;

                if (XML_Category["NormFkt"] != null)
                {
                    // int.TryParse writes 0 on failure, so a malformed NormFkt turns off
                    // normalisation instead of keeping the earlier value. The same applies to
                    // RoundFkt and PType below.
                    int.TryParse(XML_Category["NormFkt"].InnerText, out NormFkt);                    
                }
                if (XML_Category["NormStyle"] != null)
                    NormStyle = XML_Category["NormStyle"].InnerText;
                if (XML_Category["NormConstFactor"] != null)
                {
                    // Parses with an English culture so that '.' is the decimal separator
                    // regardless of the user's locale. For example, "0.5" reads as one half.
                    System.Globalization.CultureInfo cI = new System.Globalization.CultureInfo("en-GB");
                    if (!double.TryParse(XML_Category["NormConstFactor"].InnerText, System.Globalization.NumberStyles.Any, cI.NumberFormat, out NormConstFactor))
                        MessageBox.Show("Error converting NormConstFactor to double");                    
                }
                if (XML_Category["RoundFkt"] != null)
                {
                    int.TryParse(XML_Category["RoundFkt"].InnerText, out RoundFkt);                    
                }
                if (XML_Category["Typ"] != null)
                {
                    short.TryParse(XML_Category["Typ"].InnerText, out PType);                    
                }
                // PType 0 returns here, before the texts, offsets and value are loaded. Such a
                // parameter keeps its default fields and never runs LoadValue.
                if (PType == 0)//Typ NICHT aktiv
                    return;                
                if (XML_Category["DispText"] != null)
                    DefParamName = XML_Category["DispText"].InnerText;
                if (XML_Category["DispText_EN"] != null)
                    ParamText_EN = XML_Category["DispText_EN"].InnerText;
                if (XML_Category["DispText_DE"] != null)
                    ParamText_DE = XML_Category["DispText_DE"].InnerText;
                if (XML_Category["Descr"] != null)
                    Descr = DefDescr = XML_Category["Descr"].InnerText;                
                if (XML_Category["Unit"] != null)
                    Unit = XML_Category["Unit"].InnerText;
                if (XML_Category["ParamType"] != null)
                    ParamType = XML_Category["ParamType"].InnerText;                
                if (XML_Category["Visible"] != null)
                    Visible = (XML_Category["Visible"].InnerText == "1" ? true : false);
                if (XML_Category["Editable"] != null)
                    Editable = (XML_Category["Editable"].InnerText == "1" ? true : false);


                // The first layout: the ID node is itself the parameter's node, and its own
                // children carry the offsets. The offset children are indexed without a null
                // check, so they must exist in this layout.
                if (XML_FieldsWithID.Name == Name)
                {
                    int.TryParse(XML_FieldsWithID["ByteOffs"].InnerText, out ByteOffs);
                    int.TryParse(XML_FieldsWithID["BitOffs"].InnerText, out BitOffs);
                    int.TryParse(XML_FieldsWithID["BitLength"].InnerText, out BitLength);                   
                    if (XML_FieldsWithID["DataList"] != null)
                        if (XML_FieldsWithID["DataList"].InnerText != "")
                        {
                            // Splits entries on '|' and trims each one. For example, "Off | On"
                            // gives {"Off", "On"}. An empty text leaves any earlier list
                            // untouched.
                            DataList = XML_FieldsWithID["DataList"].InnerText.Split('|');
                            for (int i = 0; i < DataList.Length; i++)
                                DataList[i] = DataList[i].Trim();
                        }
                    if (XML_FieldsWithID["DataList_DE"] != null)
                        if (XML_FieldsWithID["DataList_DE"].InnerText != "")
                        {
                            DataList_DE = XML_FieldsWithID["DataList_DE"].InnerText.Split('|');
                            for (int i = 0; i < DataList_DE.Length; i++)
                                DataList_DE[i] = DataList_DE[i].Trim();
                        }
                }


                // The second layout: the ID node has a child named after the parameter that holds
                // the offsets. When both layouts match, this block runs last and its values win.
                if (XML_FieldsWithID[Name] != null)
                {
                    int.TryParse(XML_FieldsWithID[Name]["ByteOffs"].InnerText, out ByteOffs);
                    int.TryParse(XML_FieldsWithID[Name]["BitOffs"].InnerText, out BitOffs);
                    int.TryParse(XML_FieldsWithID[Name]["BitLength"].InnerText, out BitLength);
                    if (XML_FieldsWithID[Name]["DataList"] != null)
                        if (XML_FieldsWithID[Name]["DataList"].InnerText != "")
                        {
                            DataList = XML_FieldsWithID[Name]["DataList"].InnerText.Split('|');
                            for (int i = 0; i < DataList.Length; i++)
                                DataList[i] = DataList[i].Trim();
                        }
                    if (XML_FieldsWithID[Name]["DataList_DE"] != null)
                        if (XML_FieldsWithID[Name]["DataList_DE"].InnerText != "")
                        {
                            DataList_DE = XML_FieldsWithID[Name]["DataList_DE"].InnerText.Split('|');
                            for (int i = 0; i < DataList_DE.Length; i++)
                                DataList_DE[i] = DataList_DE[i].Trim();
                        }
                }
                LoadValue(Configuration);                
            }

            #region
            /// <summary>
            /// The three methods in this region hand the work to the owning element, passing this
            /// parameter along. Without a parent, NormParamValue and EncodeParamValue return 0 and
            /// DecodeParamValue does nothing.
            /// </summary>
            public void DecodeParamValue(byte[] Configuration, bool ChangeDefault, bool ChangeMinMax)
            {
                if (Parent != null)
                    Parent.DecodeParamValue(this, Configuration, ChangeDefault, ChangeMinMax);
            }
            public double NormParamValue(byte[] Configuration)
            {
                if (Parent != null)
                    return Parent.NormParameterValue(this, Configuration);
                return 0;
            }
            public double EncodeParamValue()
            {
                if (Parent != null)
                    return Parent.EncodeParamValue(this);
                return 0;
            }
            #endregion
            #region Save
            /// <summary>
            /// Writes EncodedVal into Device.Cfg at ByteOffs shifted by Config.HeaderLen. The
            /// return values of EncodeParamValue and NormParamValue are discarded here; the bytes
            /// written come from EncodedVal. Multi-byte values use BitConverter, so they follow the
            /// platform byte order.
            /// </summary>
            public void Save()
            {
                if (NormFkt == 0)			// no measurement unit is used
                    EncodeParamValue();
                else                        // convert display value (unit) to internal scaled integer representation
                    NormParamValue(Device.Cfg);

                // Whole-field write: the number of bytes written depends on PType. For example,
                // type 4 writes 4 bytes and type 5 writes 1.
                if (BitLength == 0) //ByteOffs
                {
                    byte[] tempArray = null;
                    switch (PType)
                    {
                        case 1:
                            tempArray = BitConverter.GetBytes(Convert.ToInt16(EncodedVal));                            
                            break;
                        case 2:
                            // BitConverter turns a bool into a single byte, 1 or 0.
                            tempArray = BitConverter.GetBytes(Convert.ToBoolean(EncodedVal));                                
                            break;
                        case 3:
                            // Type 3 leaves tempArray null, so only the message is shown and
                            // nothing is written.
                            MessageBox.Show("This kind value is not supported to save!");
                            break;
                        case 4:
                            tempArray = BitConverter.GetBytes(Convert.ToInt32(EncodedVal));                            
                            break;
                        case 5:
                        case 6:
                            tempArray = new byte[1];
                            tempArray[0] = Convert.ToByte(EncodedVal);                            
                            break;
                        case 7:
                            tempArray = BitConverter.GetBytes(Convert.ToUInt16(EncodedVal));
                            break;
                        case 8:
                        case 10:
                            tempArray = new byte[1];
                            // Starts from the byte currently in the configuration, then rebuilds
                            // all 8 bits so that exactly one is set.
                            tempArray[0] = Device.Cfg[ByteOffs + Config.HeaderLen];
                            BitArray inpData = new BitArray(tempArray);
                            
                            // Turns the 1-based type 8 index into a bit number. This changes the
                            // field EncodedVal itself, so it holds the 0-based value after Save.
                            // Example: type 8 value 3 sets bit 2, so the byte becomes 0x04.
                            if (PType == 8)
                                EncodedVal--;
                            for (int i = 0; i < 8; i++)
                            {
                                if (i == EncodedVal)
                                    inpData[i] = true;
                                else
                                    inpData[i] = false;
                            }
                            // make copy of return result, elsewhere the val are wrong
                            BitArray temp1 = new BitArray(inpData);

                            // Copies the rebuilt bits back into inpData shifted by BitOffs. With
                            // BitOffs 0 this copy leaves every bit as it was.
                            if (inpData != null && temp1 != null)
                            {
                                // move temp bit data to original array in buffer at bitoffset
                                for (int i = 0; i < 8; i++)
                                    inpData[i + BitOffs] = temp1[i];
                            }
                            inpData.CopyTo(tempArray, 0);
                            break;
                        case 9:
                            // Writes two bytes: the value as a byte widened to Int16.
                            tempArray = BitConverter.GetBytes((Int16)Convert.ToByte(EncodedVal));                            
                            break;
                    }
                    if (tempArray != null)
                    {
                        // Overwrites tempArray.Length bytes starting at ByteOffs plus the header.
                        // Nothing is written when tempArray stayed null.
                        for (int i = 0; i < tempArray.Length; i++)
                            Device.Cfg[ByteOffs + i + Config.HeaderLen] = tempArray[i];                        
                    }
                }
                else // BitOffset
                {
                    // Bit-field write: inpData holds the current bytes of the field and temp1
                    // holds the new value. The low BitLength bits of temp1 replace the bits at
                    // BitOffs, and all other bits keep their current values.
                    BitArray inpData = null;
                    BitArray temp1   = null;
                    byte[] destByte = new byte[1];    //create byte for the bitarray
                    switch (PType)
                    {
                        case 1:
                            // Types 1 and 7 take two bytes and type 4 takes four. The remaining
                            // types listed take the single byte at ByteOffs.
                            inpData = new BitArray(BitConverter.GetBytes(BitConverter.ToInt16(Device.Cfg, ByteOffs + Config.HeaderLen)));
                            temp1 = new BitArray(BitConverter.GetBytes(Convert.ToInt16(EncodedVal)));                            
                            break;
                        case 7:
                            inpData = new BitArray(BitConverter.GetBytes(BitConverter.ToUInt16(Device.Cfg, ByteOffs + Config.HeaderLen)));
                            temp1 = new BitArray(BitConverter.GetBytes(Convert.ToUInt16(EncodedVal)));
                            break;
                        case 2:
                        case 3:
                        case 5:
                        case 6:
                        case 9:                            
                            destByte[0] = Device.Cfg[ByteOffs + Config.HeaderLen];
                            inpData = new BitArray(destByte);
                            destByte[0] = Convert.ToByte(EncodedVal);
                            temp1 = new BitArray(destByte);                            
                            break;
                        case 4:
                            inpData = new BitArray(BitConverter.GetBytes(BitConverter.ToInt32(Device.Cfg, ByteOffs + Config.HeaderLen)));
                            temp1 = new BitArray(BitConverter.GetBytes(Convert.ToInt32(EncodedVal)));       
                            break;
                        case 8:
                        case 10:
                            // One-hot bit field: the index is moved to an absolute bit number
                            // inside the byte. Only bits from BitOffs to BitOffs+BitLength-1 are
                            // touched. Example: BitOffs 4, BitLength 4, type 8 value 2 gives
                            // EncodedVal 5, so bit 5 is set and bits 4, 6 and 7 are cleared.
                            // EncodedVal itself is changed.
                            destByte[0] = Device.Cfg[ByteOffs + Config.HeaderLen];
                            inpData = new BitArray(destByte);                            

                            if (PType == 8)
                                EncodedVal = EncodedVal + BitOffs - 1;
                            else
                                EncodedVal = EncodedVal + BitOffs;
                            for (int i = BitOffs; i < BitLength + BitOffs; i++)
                            {
                                if (i == EncodedVal)
                                    inpData[i] = true;
                                else
                                    inpData[i] = false;
                            }
                            // temp1 stays null, so the generic bit copy below is skipped for the
                            // one-hot types.
                            temp1 = null;
                            break;
                    }
                    // Example: BitOffs 2, BitLength 3, current byte 0xE3 and value 5 (binary 101).
                    // Bits 2 to 4 become 1, 0, 1, so the byte becomes 0xF7.
                    if (inpData != null && temp1 != null)
                      {
                        // move temp bit data to original array in buffer at bitoffset
                        for (int i = 0; i < BitLength; i++)
                            inpData[i + BitOffs] = temp1[i];
                      }
                    // BitArray.CopyTo packs the bits back into bytes at the field's position in
                    // Device.Cfg, including the bits it did not change.
                    inpData.CopyTo(Device.Cfg, ByteOffs + Config.HeaderLen);                                      
                }
            }
            #endregion

            #region
            /// <summary>
            /// Returns the partner of a K1/K2 pair (K2 for K1 and K1 for K2) from the parent's
            /// visible parameters. It returns null for any other name, or when the partner is not
            /// visible or not present.
            /// </summary>
            public Parameter GetDependAddiererFactorParameter()
            {
                Parameter dependParam = null;                

                if (Name == "K1")
                {
                    string P_InvName = "K2";
                    dependParam = Parent.ActiveParameters.Find(item => item.Name == P_InvName);                                        
                }
                else if (Name == "K2")
                {
                    string P_InvName = "K1";
                    dependParam = Parent.ActiveParameters.Find(item => item.Name == P_InvName);
                }
                else
                    return null;

                return dependParam;
            }
            /// <summary>
            /// For an "Addierer" parameter, keeps the pair summing to 100. For example, setting K1
            /// to 30 makes K2 70. The partner is written into Device.Cfg, read back, and decoded
            /// again without resetting its default or min/max.
            /// </summary>
            public void SetDependAddiererFactorValue()
            {                
                if (Function == "Addierer")
                {
                    Parameter dependParam = GetDependAddiererFactorParameter();
                    if (null == dependParam)
                        return;

                    // Updates only when the partner is out of step, so a pair that already sums to
                    // 100 is not rewritten.
                    if (dependParam.Val != (100-Val))
                    {
                        dependParam.Val = 100 - Val;
                        dependParam.Save();
                        dependParam.LoadValue(Device.Cfg);                        
                        dependParam.DecodeParamValue(Device.Cfg, false, false);
                    }                    
                }
                
            }
            #endregion
        }

        public partial class Element : IDisposable
        {    
            /// <summary>
            /// Node shown in the tree view. Its Name holds the ID as text and its ImageKey holds
            /// the element name.
            /// </summary>
            public TreeNode Tree_Node;
            /// <summary>
            /// Nested elements. Each child adds itself here at the end of its own constructor,
            /// after its own subtree is complete.
            /// </summary>
            public List<Element> Childs = new List<Element>();
            public Element Parent = null;
            public bool General_flags = false;
            /// <summary>
            /// Set once at least one parameter of this element passed its IsUsed check during
            /// construction.
            /// </summary>
            public bool Active = false;
            public DataClass ParentClass = null;
            /// <summary>
            /// Taken from the parent when there is one. It decides the Timer and SUPERVISION rules
            /// in the axis and module lookups.
            /// </summary>
            public string MasterCategory = "";
            /// <summary>
            /// When true, titles get "-" and the 1-based ID appended.
            /// </summary>
            public bool NameID = true; //soll ID noch zum Namen hizugefügt werden?
            /// <summary>
            /// Holds only Parameter objects. Only parameters that were in use when built are kept.
            /// </summary>
            public ArrayList Parameters = new ArrayList();
            public XmlNode XML_FieldsWithID;
            public XmlNode XML_Category;

            /// <summary>
            /// Returns the raw peripheral bytes only for an ACHSBG element; every other element
            /// gets null. The comparison is against an upper-case literal, so name case does not
            /// matter.
            /// </summary>
            public byte[] Achs_PeripherieStruct(byte[] Configuration)
            {
                BinFileHandler bindata = new BinFileHandler(Configuration);
                if (Name.ToUpper() == "ACHSBG")
                    return bindata.Getbytes(PeripherieByteOffset, PeripherieByteLength);
                else
                    return null;
            }

            /// <summary>
            /// Depth-first search starting with this element. After a match, the remaining children
            /// are not searched. Returns null when no element owns TNode.
            /// </summary>
            public Element Find(TreeNode TNode)
            {
                Element ret = null;
                if (Tree_Node == TNode)
                    ret = this;
                else
                {
                    foreach (Element elem in Childs)
                    {
                        if (ret == null)
                            ret = elem.Find(TNode);
                    }
                }
                return ret;
            }
            /// <summary>
            /// Disposes this element's parameters but not its child elements.
            /// </summary>
            public void Dispose()
            {
                foreach (Parameter child in Parameters)
                    child.Dispose();
                GC.SuppressFinalize(this);
            }
            /// <summary>
            /// Read from the "Id" attribute. A missing attribute gives -1, while text that cannot
            /// be parsed gives 0 because TryParse writes 0 on failure.
            /// </summary>
            public int ID
            {
                get
                {
                    int val = -1;
                    if (XML_FieldsWithID.Attributes["Id"] != null)
                        int.TryParse(XML_FieldsWithID.Attributes["Id"].InnerText, out val);
                    return val;
                }
            }
            /// <summary>
            /// Display title. For example, an "Axis" element with ID 0 reads "Axis-1", while Timer
            /// elements never get the number. Sensors also get the encoder name from each
            /// combination record that matches the axis's AxisCfgId: encoder A for ID 0 and encoder
            /// B for ID 1.
            /// </summary>
            public string Title
            {
                get
                {
                    string ret = Name;
                    if (Name.ToUpper() != "Timer".ToUpper())
                        if (NameID)
                            ret = ret + "-" + (ID + 1).ToString();
                    if (Name.ToUpper() == "Sensor".ToUpper())
                        if (MyAxis != null)
                        {
                            double cfgid = 0;
                            if (MyAxis.GetParameterValue("AxisCfgId", out cfgid))
                            {
                                for (int i = 0; i < Device.encCombTable.m_NbrOfCombinations; i++)
                                {
                                    if (cfgid == Device.encCombTable.m_CombRecords[i].m_AxisCfgID)
                                    {
                                        Config.IF_PARAMETER_TABLE_CSharp enc = new Config.IF_PARAMETER_TABLE_CSharp();
                                        // For IDs other than 0 and 1, enc keeps its default value,
                                        // and its encoder name is appended as it is.
                                        if (ID == 0)
                                            enc = Config.GetParamTable(Device.encCombTable.m_CombRecords[i].m_EncA);
                                        if (ID == 1)
                                            enc = Config.GetParamTable(Device.encCombTable.m_CombRecords[i].m_EncB);
                                        ret = ret + " (" + enc.m_pEncoderName + ")";
                                    }
                                }                                
                            }
                        }
                    return ret;
                }
            }
            public string Name {
                get {
                    if (XML_FieldsWithID != null)
                        return XML_FieldsWithID.Name;
                    return null;
                }
            }
            /// <summary>
            /// Two axes share one ACHSBG module. For example, axis index 5 gives module 2 and
            /// internal axis 1. An unresolved index of -1 gives module 0 and internal axis -1
            /// because C# division truncates toward zero.
            /// </summary>
            public int GetAchsBGID
            {
                get
                {
                    return GetAxisID / 2;
                }
            }
            public int GetInternalAxisID
            {
                get { return GetAxisID % 2; }
            }
            /// <summary>
            /// Device number as the diagnosis and scope count it (from 0): the ACHSBG module.
            /// </summary>
            public int GetDevID
            {
                get { return GetAchsBGID; }
            }
            /// <summary>
            /// Axis number within the device as the diagnosis and scope hand it to their listeners (from 0).
            /// </summary>
            public int GetDevAxisID
            {
                get { return GetInternalAxisID; }
            }
            /// <summary>
            /// Global axis index, taken from the first source that applies. An Axis element
            /// computes it from its module and its own ID (module 1, ID 1 gives 3). Otherwise it
            /// comes from an "Axis" parameter value, then from an "Axis" attribute (ignored on
            /// ACHSBG), then from the parent. Elements in the Timer category always give 0, and -1
            /// means unresolved.
            /// </summary>
            public int GetAxisID
            {
                get
                {
                    double val;
                    int index = -1;
                    if (Name.ToUpper() == "Axis".ToUpper())
                    {
                        // Needs MyAchsBG to be non-null, which holds when the axis sits below an
                        // ACHSBG element or falls under the lookup rules in MyAchsBG.
                        index = MyAchsBG.ID * 2 + ID;
                    }
                    else if (ParameterExists("Axis"))
                    {
                        if (GetParameterValue("Axis", out val))
                            index = (int)val;
                    }
                    else if (XML_FieldsWithID != null && XML_FieldsWithID.Attributes["Axis"] != null)
                    {
                        if (Name.ToUpper() != "ACHSBG".ToUpper())
                            int.TryParse(XML_FieldsWithID.Attributes["Axis"].InnerText, out index);
                    }
                    else if (HasParent)
                        index = Parent.GetAxisID;
                    if (MasterCategory.ToUpper() == "Timer".ToUpper())
                        index = 0;
                    return index;
                }
            }
            public bool HasParent {
                get {
                    return !(Parent == null);
                }
            }
            /// <summary>
            /// Linear search by exact, case-sensitive name.
            /// </summary>
            public bool ParameterExists(string ParamName)
            {
                foreach (Parameter child in Parameters)
                {
                    if (ParamName == child.Name)
                        return true;
                }
                return false;
            }
            /// <summary>
            /// Returns the encoded, raw form of the first parameter with that name. When none
            /// exists, it returns 0 and false.
            /// </summary>
            public bool GetParameterConfigurationValue(string ParamName, out double value)
            {
                if (ParameterExists(ParamName))
                {
                    foreach (Parameter child in Parameters)
                    {
                        if (ParamName == child.Name)
                        {
                            value = child.EncodedVal;
                            return true;
                        }
                    }
                }
                value = 0;
                return false;
            }
            /// <summary>
            /// Same lookup as the method above, but returns the decoded value Val instead of
            /// EncodedVal.
            /// </summary>
            public bool GetParameterValue(string ParamName, out double value)
            {
                if (ParameterExists(ParamName))
                {
                    foreach (Parameter child in Parameters)
                    {
                        if (ParamName == child.Name)
                        {
                            value = child.Val;
                            return true;
                        }
                    }
                }
                value = 0;
                return false;
            }
            /// <summary>
            /// An ACHSBG element reads its own attribute. Any other element takes the value from
            /// its module. The result is 0 when the attribute is missing or cannot be parsed, or
            /// when there is no module.
            /// </summary>
            public int PeripherieByteOffset
            {
                get
                {
                    //entweder eigenes I.O oder I.O des Parenten
                    int ret = 0;
                    if (Name.ToUpper() == "ACHSBG")
                    {
                        if (XML_FieldsWithID.Attributes["PeripherieByteOffset"] != null)
                            int.TryParse(XML_FieldsWithID.Attributes["PeripherieByteOffset"].InnerText, out ret);
                    }
                    else
                    {
                        if (MyAchsBG != null)
                            ret = MyAchsBG.PeripherieByteOffset;
                    }
                    return ret;
                }
            }
            public int PeripherieByteLength
            {
                get
                {                    //entweder eigenes I.O oder I.O des Parenten
                    int ret = 0;
                    if (Name.ToUpper() == "ACHSBG")
                    {
                        if (XML_FieldsWithID.Attributes["PeripherieByteLength"] != null)
                            int.TryParse(XML_FieldsWithID.Attributes["PeripherieByteLength"].InnerText, out ret);
                    }
                    else
                    {
                        if (MyAchsBG != null)
                            ret = MyAchsBG.PeripherieByteLength;
                    }
                    return ret;
                }
            }
            /// <summary>
            /// Cycle time in seconds. A compact device uses a fixed 8 ms (0.008). Timer elements
            /// use device slot 0. Other elements use the slot one above their module ID. Without a
            /// module, the result falls back to 0.008.
            /// </summary>
            public double Cycletime //s
            {
                get {
                    if(ParentClass.CompactCase)
                        return 8/1000.0;
                    else
                        if (MasterCategory.ToUpper() == "Timer".ToUpper())
                        return Device.SMX100.device[0].Cycle_Time / 1000.0;
                     else
	                    if (MyAchsBG != null)
                            return Device.SMX100.device[MyAchsBG.ID+1].Cycle_Time / 1000.0;
                    
                    return 8 / 1000.0; }
                
            }

            /// <summary>
            /// Unit code of this element's axis, read from the compact or the modular configuration
            /// depending on the case flags. The result is 0 when neither applies or when no module
            /// or axis is found.
            /// </summary>
            public Int16 Einheit
            {
                get
                {
                    if (ParentClass.CompactCase)
                    {
                        if (MyAchsBG != null && MyAxis != null)
                            return Device.SMX.Config.AchsBG[MyAchsBG.ID].Peripherie.Axis[MyAxis.ID].Einheit;
                    }
                    if (ParentClass.ModularCase)
                    {
                        if (MyAchsBG != null && MyAxis != null)
                            return Device.SMX100.AchsBG[MyAchsBG.ID].Axis[MyAxis.ID].Einheit;
                    }
                    return 0;
                }
                
            }

            /// <summary>
            /// Finds the owning ACHSBG by walking up the parents. A SUPERVISION element instead
            /// looks up the module whose ID matches its computed module number. A Timer element
            /// uses module 0. When none matches, the result of the walk up the tree is kept.
            /// </summary>
            public Element MyAchsBG
            {
                get
                {
                    Element ret = null;
                    if (Name.ToUpper() == "ACHSBG".ToUpper())
                        ret = this;
                    else if (HasParent)
                        ret = Parent.MyAchsBG;
                    if (MasterCategory.ToUpper() == "SUPERVISION")
                    {
                        if (ParentClass.AchsBG.AchsBGs.Exists(item => item.ID == this.GetAchsBGID))
                        {
                            ret = ParentClass.AchsBG.AchsBGs.Find(item => item.ID == this.GetAchsBGID);
                        }
                    }
                    if (MasterCategory.ToUpper() == "Timer".ToUpper())
                    {
                        if (ParentClass.AchsBG.AchsBGs.Exists(item => item.ID == 0))
                            ret = ParentClass.AchsBG.AchsBGs.Find(item => item.ID == 0);
                    }
                    return ret;
                }
            }
            /// <summary>
            /// Finds the owning Axis element like MyAchsBG. SUPERVISION elements look up the axis
            /// under the matching module using the internal axis number. Timer elements use axis 0
            /// of module 0.
            /// </summary>
            public Element MyAxis
            {
                get
                {
                    Element ret = null;
                    if (Name.ToUpper() == "Axis".ToUpper())
                        ret = this;
                    else if (HasParent)
                        ret = Parent.MyAxis;
                    if (MasterCategory.ToUpper() == "SUPERVISION")
                    {
                        if (ParentClass.AchsBG.AchsBGs.Exists(item => item.ID == this.GetAchsBGID))
                        {
                            Element my = ParentClass.AchsBG.AchsBGs.Find(item => item.ID == this.GetAchsBGID);
                            if (my.Childs.Exists(item => item.ID == GetInternalAxisID && item.Name == "Axis"))
                                ret = my.Childs.Find(item => item.ID == GetInternalAxisID && item.Name == "Axis");
                        }
                    }
                    if (MasterCategory.ToUpper() == "Timer".ToUpper())
                    {
                        if (ParentClass.AchsBG.AchsBGs.Exists(item => item.ID == 0))
                        {
                            Element my = ParentClass.AchsBG.AchsBGs.Find(item => item.ID == 0);
                            if (my.Childs.Exists(item => item.ID == 0 && item.Name == "Axis"))
                                ret = my.Childs.Find(item => item.ID == 0 && item.Name == "Axis");
                        }
                    }
                    return ret;
                }
            }
            /// <summary>
            /// Builds a new list of visible parameters on each call. For Sensor elements, a
            /// parameter is kept only if the encoder table for the axis's configuration lists it as
            /// visible. It is added once for each matching visible record, so several matches add
            /// it more than once.
            /// </summary>
            public List<Parameter> ActiveParameters
            {
                get {                    
                    List<Parameter> ret = new List<Parameter>();
                    foreach (Parameter child in Parameters)
                    {
                        //NUR encoder visibility abhängig von axiscfgid
                        if (Name.ToUpper() == "Sensor".ToUpper() && MyAxis != null)
                        {
                            double cfgid = 0;
                            if (MyAxis.GetParameterValue("AxisCfgId", out cfgid))
                            {
                                for (int i = 0; i < Device.encCombTable.m_NbrOfCombinations; i++)
                                {
                                    if (cfgid == Device.encCombTable.m_CombRecords[i].m_AxisCfgID)
                                    {
                                        Config.IF_PARAMETER_TABLE_CSharp enc = new Config.IF_PARAMETER_TABLE_CSharp();
                                        if (ID == 0)
                                            enc = Config.GetParamTable(Device.encCombTable.m_CombRecords[i].m_EncA);
                                        if (ID == 1)
                                            enc = Config.GetParamTable(Device.encCombTable.m_CombRecords[i].m_EncB);
                                        foreach (Config.IF_PARAMETER_RECORD_CSharp p in enc.m_Records)
                                        {
                                            if (p.m_Visibility == true && child.DefParamName == p.m_pParName)
                                                if (child.Visible)
                                                    ret.Add(child);
                                        }
                                    }
                                }
                            }
                        }
                        else
                            if (child.Visible)
                                ret.Add(child);
                    }
                    return ret;
                }
            }

            /// <summary>
            /// Counts visible parameters in this element and all its descendants. With
            /// SelectedOnly, only those whose Active flag is set are counted.
            /// </summary>
            public int ParametersCounter(bool SelectedOnly = false)
            {
                int ret = 0;
                if (SelectedOnly)
                    ret = ActiveParameters.FindAll(item => item.Active == true).Count;
                else
                    ret = ActiveParameters.Count;
                foreach (Element child in Childs)
                    ret = ret + child.ParametersCounter(SelectedOnly);
                return ret;
            }

            /// <summary>
            /// Every kept parameter in the subtree, including hidden ones. This element's
            /// parameters come first, followed by each child's in order.
            /// </summary>
            public List<Parameter> TotalParameters
            {
                get
                {
                    List<Parameter> ret = new List<Parameter>();
                    foreach (Parameter child in Parameters)
                        ret.Add(child);
                    foreach (Element child in Childs)
                        ret.AddRange(child.TotalParameters);
                    return ret;
                }
            }

            /// <summary>
            /// Same order as TotalParameters, but limited to the visible parameters from
            /// ActiveParameters at each level.
            /// </summary>
            public List<Parameter> TotalActiveParameters
            {
                get
                {

                    List<Parameter> ret = new List<Parameter>();
                    ret.AddRange(ActiveParameters);
                    foreach (Element child in Childs)
                        ret.AddRange(child.TotalActiveParameters);
                    return ret;
                }
            }
            
            /// <summary>
            /// 
            /// </summary>
            /// <param name="XMLCategory"></param>
            /// <param name="Xml_node"></param>
            /// <param name="MyParent"></param>
            /// <param name="Configuration"></param>
            /// <param name="P"></param>
            /// <param name="MasterCat"></param>
            /// <param name="addNameID"></param>                        
            public Element(XmlNode XMLCategory, XmlNode Xml_node, Element MyParent, byte[] Configuration, DataClass P, string MasterCat = "", bool addNameID = true)
            {
                // Builds the element and its subtree in this order: inherit the category, create
                // the tree node, check the general flag, create children and parameters, decode
                // the values, refresh the scope data, and finally attach to the parent.
                NameID = addNameID;
                ParentClass = P;

                if (MyParent != null)
                {
                    Parent = MyParent;
                    MasterCategory = MyParent.MasterCategory;
                }
                else
                    MasterCategory = MasterCat;
                XML_FieldsWithID = Xml_node;
                XML_Category = XMLCategory;
                {
                    string my_title = Name;
                    if (NameID)
                        my_title = my_title + "-" + (ID + 1).ToString();
                    Tree_Node = new TreeNode(my_title);
                    Tree_Node.Name = ID.ToString();
                    Tree_Node.ImageKey = Name;
                    // When the general flag bit is clear, the element is disposed and returns
                    // before it is attached to a parent. The exception is when the MasterCat
                    // argument is ACHSBG. Nested elements are created with an empty MasterCat, so
                    // a clear flag always drops them.
                    if (!GetGeneral_flags(Configuration))
                    {
                        if (!(MasterCat.ToUpper() == "ACHSBG"))
                        {
                            this.Dispose();
                            return;
                        }
                        General_flags = true;
                    }                    
                    else
                        General_flags = true;
                }
                // Only XML children that have their own children are used. When the first
                // grandchild has more than one child, the node is treated as a nested element;
                // otherwise it becomes a parameter.
                foreach (XmlNode node in XML_FieldsWithID.ChildNodes)
                {
                    if (node.ChildNodes.Count > 0)
                    {
                        if (node.ChildNodes[0].ChildNodes.Count > 1)//>1 weil String und Int ist schon 2 child nodes
                        {
                            // A nested node without a matching category entry is skipped.
                            if (XML_Category[node.Name] != null)
                                new Element(XML_Category[node.Name], node, this, Configuration, ParentClass);
                        }
                        else
                        {
                            Parameter param = new Parameter(this, XML_Category[node.Name], node, Configuration);
                            param.LoadPeXML(ParentClass.MyParentClass.peXml);
                            // Unused parameters are disposed at once, and the Parameters list
                            // never holds them.
                            if (param.IsUsed)
                            {
                                Parameters.Add(param);
                                Active = true;
                            }
                            else
                                param.Dispose();
                        }
                    }
                }
                // Decodes every kept parameter, allowing both its default and its min/max to be
                // set from the configuration.
                DecodeParamValue(Configuration, true, true);

                //die peXml muss ym am ende aktualisiert werden, damit man gleich das Scope aufmachen kann
                foreach (Parameter param in Parameters)
                    param.LoadPeXML(ParentClass.MyParentClass.peXml);

                // Attaching happens last, so a parent never lists a child that was dropped or only
                // half built.
                if (Parent != null)
                {
                    Parent.Childs.Add(this);
                    Parent.Tree_Node.Nodes.Add(Tree_Node);
                }
            }
            /// <summary>
            /// Re-reads values from Configuration: child elements first, then this element's own
            /// parameters. The tree structure is left unchanged.
            /// </summary>
            public void Reload(byte[] Configuration)
            {
                foreach (Element child in Childs)
                    child.Reload(Configuration);
                foreach (Parameter param in Parameters)
                    param.Reset(Configuration);
            }
            
            /// <summary>
            /// Hands each parameter to the per-parameter overload with the same flags, in list
            /// order.
            /// </summary>
            public void DecodeParamValue(byte[] Configuration, bool ChangeDefault, bool ChangeMinMax)
            {
                foreach (Parameter param in Parameters)
                    DecodeParamValue(param, Configuration, ChangeDefault, ChangeMinMax);
            }

            /// <summary>
            /// Reads bit 0 of the byte named by General_flags/ByteOffs. A missing node, a missing
            /// ByteOffs or unparsable text all count as a clear flag.
            /// </summary>
            public bool GetGeneral_flags(byte[] Configuration)
            {
                if (XML_FieldsWithID["General_flags"] == null)
                    return false;
                if (XML_FieldsWithID["General_flags"]["ByteOffs"] == null)
                    return false;
                int offs;
                if (int.TryParse(XML_FieldsWithID["General_flags"]["ByteOffs"].InnerText, out offs))
                {
                    BinFileHandler bindata = new BinFileHandler(Configuration);
                    bool ret = bindata.GetOffsetBit(offs, 0, 1).ToBool();
                    return ret;
                }
                return false;
            }            

            /// <summary>
            /// Scaling factors read from the owning axis. Each is 0 when there is no axis or no
            /// such parameter.
            /// </summary>
            public double FaktorPos
            {
                get
                {
                    double val = 0;
                    if (MyAxis != null)
                        MyAxis.GetParameterValue("FaktorPos", out val);
                    return val;
                }
            }            
            public double FaktorSpeed
            {
                get
                {
                    double val = 0;
                    if (MyAxis != null)
                        MyAxis.GetParameterValue("FaktorSpeed", out val);
                    return val;
                }
            }

            /// <summary>
            /// True when any descendant or any own parameter has Active set. Every child is
            /// evaluated, with no early exit, because evaluating each child also updates its tree
            /// node.
            /// </summary>
            public bool IsMIRENOActive
            {
                get {
                    bool ret = false;                    
                    foreach (Element child in Childs)
                        if (child.IsMIRENOActive)
                            ret = true;
                    foreach (Parameter child in Parameters)
                        if (child.Active == true) 
                            ret = true;
                    bool oldBoldFont;
                    if (Tree_Node != null)
                    {
                        if (Tree_Node.NodeFont == null)
                            Tree_Node.NodeFont = new System.Drawing.Font(ParentClass.DefaultTreeviewFont, System.Drawing.FontStyle.Regular);
                        // In Export mode, the node turns bold when active and regular when not. In
                        // any other mode, an inactive node is removed from the tree.
                        if (Config.FormCase == Config.ShowingCase.Export)
                        {
                            oldBoldFont = Tree_Node.NodeFont.Bold;
                            if (ret)
                                Tree_Node.NodeFont = new System.Drawing.Font(Tree_Node.NodeFont, System.Drawing.FontStyle.Bold);
                            else
                                Tree_Node.NodeFont = new System.Drawing.Font(Tree_Node.NodeFont, System.Drawing.FontStyle.Regular);
                            // Reassigns the same text when the boldness changes so that the tree
                            // view lays the node out again for the new font.
                            if (Tree_Node.NodeFont.Bold != oldBoldFont) Tree_Node.Text = Tree_Node.Text;  
                        }
                        else if (!ret)
                        {
                            Tree_Node.Remove();
                        }
                    }

                    return ret;
                }
            }
            
            /// <summary>
            /// Pins obj so it cannot move, reads its memory as a T structure through marshalling,
            /// then frees the handle. Pinning requires obj to be a blittable object.
            /// </summary>
            private static T CopyStruct<T>(object obj)
            {

                GCHandle gcH = GCHandle.Alloc(obj, GCHandleType.Pinned);

                T ret = (T)Marshal.PtrToStructure(gcH.AddrOfPinnedObject(), typeof(T));

                gcH.Free();

                return ret;



            }
        }
    }
}
