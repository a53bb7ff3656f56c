/*
 * Saves the loaded project either as one package file, optionally password protected, or as loose
 * files that share one base name, and adds small file and structure helpers plus the Parameter
 * type that links a configuration field to its PeXml entry. SaveProject picks its flow from
 * Config.FormCase and reads the container and password choices from the Device.Exp dialog. It then
 * sets MyParentClass.outputFilename to a path without extension, marshals an original CRC table
 * when one exists, and writes Cfg, its _ORI copy, the program buffer, optional blobs and peXml.
 * Only after every write succeeds does it copy Cfg into BakCfg and clear DataIsDirty, which is
 * what the next plain save compares against. Parameter objects are built from XML nodes, call Load
 * on the configuration, and take their display text and limits from a PeXml document by matching
 * MIRENO_ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Xml;
using System.Runtime.InteropServices;

namespace LorbeRex
{
    using Diagnosis;

    public partial class DataClass : IDisposable
    {
        #region Save Project

        /// <summary>
        /// Two flows share the writing step: MIRENO mode recomputes checksums from the edited
        /// configuration, and Export mode takes the configuration as it already is. A plain save
        /// (Saveas false) returns true without writing when nothing has changed, so true does not
        /// always mean that a file was written.
        /// </summary>
        public bool SaveProject(out string error_message, 
            bool warn = true, 
            bool Saveas = false, 
            bool ForcedToSave = false)
        {
            // These Config values apply only when FormCase is neither MIRENO nor Export; both
            // branches below replace them with the export dialog's state.
            bool PackageContainer = Config.PackageContainer;
            bool PassProtect = Config.PassProtect;
            string password = Config.password;

            // error_message is still empty on every path that returns true, so callers can rely on
            // the bool alone.
            error_message = "";

            // Stays null unless the current device type has an original CRC table; while it is
            // null, no .CRC or .CRCM output is produced in either save mode.
            byte[] OriUnContent = null;


            // MIRENO flow, where checksums are recomputed. The Export test below is a separate if,
            // so only one of the two branches runs for a given FormCase.
            if (Config.FormCase == Config.ShowingCase.MIRENO)
            {
                // Without a loaded configuration there is nothing to save; warn only decides
                // whether the message box appears, and error_message is filled either way.
                if (MyParentClass.IsConfigLoaded == false)
                {
                    error_message = FastTranslate.Translate("No Project loaded !", MyParentClass.languageID);
                    if (warn) MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }

                // Runs before any dialog, so it has already happened even when the user cancels
                // the save later.
                ReBuildPEXML();

                // The options dialog is prepared in both cases but shown only for Save As. Its
                // controls are still read below, so a plain save reuses whatever options the
                // dialog currently holds.
                Device.Exp.LanguageID = MyParentClass.languageID;
                Device.Exp.Okbutton.Text = FastTranslate.Translate("Save", MyParentClass.languageID);

                if (Saveas)
                {
                    Device.Exp.ShowDialog();
                    if (Device.Exp.DialogResult == DialogResult.Cancel)  // Defined for security purpose
                    {
                        error_message = FastTranslate.Translate("Save Canceled !", MyParentClass.languageID);
                        // Cancelling the options dialog returns before the output name or any file
                        // is touched.
                        return false;
                    }
                }

                // From here on, the dialog's choices replace the Config values read at the top.
                PackageContainer = Device.Exp.PCradioButton.Checked;
                PassProtect = Device.Exp.EPcheckBox.Checked;
                password = Device.Exp.PasstextBox.Text;

                // This is only a warning and the save goes on. In loose-file mode the PasswordHash
                // is never written, because only the package path adds a .PSW entry.
                if (!PackageContainer && MyParentClass.IsValuesLocked)
                    MessageBox.Show(FastTranslate.Translate("Warning! The lock values functionality will be activated only when using file container.",
                        MyParentClass.languageID), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                if (Saveas)      // This case produces nothing specific for it, just a file name
                {
                    // The dialog opens in the current output directory with the bare name.
                    // DefaultExt and the filter follow the format chosen in the options dialog.
                    SaveFileDialog SaveFileD = new SaveFileDialog();
                    SaveFileD.InitialDirectory = Path.GetDirectoryName(MyParentClass.outputFilename);
                    SaveFileD.FileName = Path.GetFileNameWithoutExtension(MyParentClass.outputFilename);

                    if (PackageContainer)
                    {
                        SaveFileD.DefaultExt = "mireno";
                        SaveFileD.Filter = "All Files|*.*|Mireno Package Files|*.MIRENO";
                    }
                    else
                    {
                        SaveFileD.DefaultExt = "pexml";
                        SaveFileD.Filter = "All Files|*.*|PeXml Files|*.PEXML";
                    }

                    // FilterIndex is 1-based, so 2 preselects the format-specific entry instead of
                    // "All Files".
                    SaveFileD.FilterIndex = 2;
                    if (SaveFileD.ShowDialog() == DialogResult.Cancel)
                    {
                        error_message = FastTranslate.Translate("Save Canceled !", MyParentClass.languageID);
                        // Cancelling the file dialog also returns false, and outputFilename keeps
                        // its previous value.
                        return false;
                    }

                    // Only the directory and the bare name are kept, so "proj.mireno" and
                    // "proj.PeXml" both become "proj" plus that directory.
                    MyParentClass.outputFilename = MyParentClass.GetDirectoryNameX(SaveFileD.FileName) + Path.GetFileNameWithoutExtension(SaveFileD.FileName);
                }
                else
                {
                    // Save only if data have Changed
                    if (!ForcedToSave) if (ByteArrayCompare(Device.Cfg, Device.BakCfg) && !MyParentClass.DataIsDirty) return true;

                    // Rebuilds the name as GetDirectoryNameX of the current path followed by the
                    // name without extension. Every output below then appends its own extension to
                    // this base.
                    MyParentClass.outputFilename = MyParentClass.GetDirectoryNameX(MyParentClass.outputFilename) + Path.GetFileNameWithoutExtension(MyParentClass.outputFilename);
                }

                // Cfg must be at least HeaderLen bytes long; a shorter array makes this length
                // negative and throws. This line is outside the try block, so that exception
                // reaches the caller.
                byte[] content = new byte[Device.Cfg.Length - Config.HeaderLen]; // 500 is the header length
                Buffer.BlockCopy(Device.Cfg, Config.HeaderLen, content, 0, content.Length); // Reserved for MIRENO Protocol

                // Only Compact and Modular are handled. For any other type, content is not used
                // and OriUnContent stays null.
                switch (MyParentClass.Device_Type)
                {
                    case ConnectionClassLibrary.ConnectionConfig.Connected_Device_Type.Compact:
                        // The structure returned by SetCRC_Compact is turned back into bytes and
                        // copied over Cfg from HeaderLen onward, so the Cfg written below carries
                        // the recomputed checksums.
                        content = Device.StructureToByteArray(MyParentClass.SetCRC_Compact(content));
                        Buffer.BlockCopy(content, 0, Device.Cfg, Config.HeaderLen, content.Length); // Reserved for MIRENO Protocol
                        // The original table is marshalled to its raw unmanaged layout: allocate
                        // Marshal.SizeOf bytes, copy the structure in, copy the bytes out, then
                        // free the buffer.
                        if (MyParentClass.OriCRC_Table_Compact != null)
                        {
                            OriUnContent = new byte[Marshal.SizeOf(typeof(ConnectionClassLibrary.ConnectionConfig.MIRENO_CRC_Compact))];
                            IntPtr ObjBuffer = Marshal.AllocHGlobal(OriUnContent.Length);
                            Marshal.StructureToPtr(MyParentClass.OriCRC_Table_Compact, ObjBuffer, true);
                            Marshal.Copy(ObjBuffer, OriUnContent, 0, OriUnContent.Length);
                            Marshal.FreeHGlobal(ObjBuffer);
                        }
                        break;
                    case ConnectionClassLibrary.ConnectionConfig.Connected_Device_Type.Modular:
                        // Both arrays are passed by ref, so SetCRC_Modular may replace content or
                        // ProgBuffer. Unlike the Compact case, nothing is copied back into Cfg
                        // here; ProgBuffer is what gets written later.
                        MyParentClass.SetCRC_Modular(ref content, ref MyParentClass.ProgBuffer);
                        if (MyParentClass.OriCRC_Table_Modular != null)
                        {
                            OriUnContent = new byte[Marshal.SizeOf(typeof(ConnectionClassLibrary.ConnectionConfig.MIRENO_CRC_Modular))];
                            IntPtr ObjBuffer = Marshal.AllocHGlobal(OriUnContent.Length);
                            Marshal.StructureToPtr(MyParentClass.OriCRC_Table_Modular, ObjBuffer, true);
                            Marshal.Copy(ObjBuffer, OriUnContent, 0, OriUnContent.Length);
                            Marshal.FreeHGlobal(ObjBuffer);
                        }
                        break;
                }
            }


            // Export flow: the configuration is saved as it is, with no checksum recomputation.
            // When FormCase is neither MIRENO nor Export, both branches are skipped. The Config
            // options then stand, the name keeps its extension, and OriUnContent stays null.
            if (Config.FormCase == Config.ShowingCase.Export)
            {
                // The extension is stripped before the dialogs, because the Save As dialog below
                // seeds its directory and file name from this value.
                MyParentClass.outputFilename = MyParentClass.GetDirectoryNameX(MyParentClass.outputFilename) + Path.GetFileNameWithoutExtension(MyParentClass.outputFilename);
                // Here the XML is built from scratch, unlike the rebuild done in MIRENO mode.
                BuildPEXML();

                // Here the CRC tables are marshalled before the options dialog, so this work is
                // done even if the user then cancels.
                switch (MyParentClass.Device_Type)
                {
                    case ConnectionClassLibrary.ConnectionConfig.Connected_Device_Type.Compact:
                        if (MyParentClass.OriCRC_Table_Compact != null)
                        {
                            OriUnContent = new byte[Marshal.SizeOf(typeof(ConnectionClassLibrary.ConnectionConfig.MIRENO_CRC_Compact))];
                            IntPtr ObjBuffer = Marshal.AllocHGlobal(OriUnContent.Length);
                            Marshal.StructureToPtr(MyParentClass.OriCRC_Table_Compact, ObjBuffer, true);
                            Marshal.Copy(ObjBuffer, OriUnContent, 0, OriUnContent.Length);
                            Marshal.FreeHGlobal(ObjBuffer);
                        }
                        break;
                    case ConnectionClassLibrary.ConnectionConfig.Connected_Device_Type.Modular:
                        if (MyParentClass.OriCRC_Table_Modular != null)
                        {
                            OriUnContent = new byte[Marshal.SizeOf(typeof(ConnectionClassLibrary.ConnectionConfig.MIRENO_CRC_Modular))];
                            IntPtr ObjBuffer = Marshal.AllocHGlobal(OriUnContent.Length);
                            Marshal.StructureToPtr(MyParentClass.OriCRC_Table_Modular, ObjBuffer, true);
                            Marshal.Copy(ObjBuffer, OriUnContent, 0, OriUnContent.Length);
                            Marshal.FreeHGlobal(ObjBuffer);
                        }
                        break;
                }

                // The same options dialog handling as in MIRENO mode. Its controls are read
                // whether or not it is shown.
                Device.Exp.LanguageID = MyParentClass.languageID;
                Device.Exp.Okbutton.Text = FastTranslate.Translate("Save", MyParentClass.languageID);

                if (Saveas)
                {
                    Device.Exp.ShowDialog();

                    if (Device.Exp.DialogResult == DialogResult.Cancel)  // Defined for security purpose
                    {
                        error_message = FastTranslate.Translate("Save Canceled !", MyParentClass.languageID);
                        return false;
                    }
                }

                // These replace the Config values exactly as in the MIRENO branch.
                PackageContainer = Device.Exp.PCradioButton.Checked;
                PassProtect = Device.Exp.EPcheckBox.Checked;
                password = Device.Exp.PasstextBox.Text;


                if (!PackageContainer && MyParentClass.IsValuesLocked)
                    MessageBox.Show(FastTranslate.Translate("Warning! The lock values functionality will be activated only when using file container.", 
                        MyParentClass.languageID), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                // This takes the same file name path as MIRENO mode, so cancelling here also returns
                // false before anything is written.
                if (Saveas)      // This case produces nothing specific for it, just a file name
                {
                    SaveFileDialog SaveFileD = new SaveFileDialog();
                    SaveFileD.InitialDirectory = Path.GetDirectoryName(MyParentClass.outputFilename);
                    SaveFileD.FileName = Path.GetFileNameWithoutExtension(MyParentClass.outputFilename);

                    if (PackageContainer)
                    {
                        SaveFileD.DefaultExt = "mireno";
                        SaveFileD.Filter = "All Files|*.*|Mireno Package Files|*.MIRENO";
                    }
                    else
                    {
                        SaveFileD.DefaultExt = "pexml";
                        SaveFileD.Filter = "All Files|*.*|PeXml Files|*.PEXML";
                    }

                    SaveFileD.FilterIndex = 2;

                    if (SaveFileD.ShowDialog() == DialogResult.Cancel)
                    {
                        error_message = FastTranslate.Translate("Save Canceled !", MyParentClass.languageID);
                        return false;
                    }

                    // The same base-name derivation as in MIRENO mode: the chosen directory plus
                    // the name with its extension removed.
                    MyParentClass.outputFilename = MyParentClass.GetDirectoryNameX(SaveFileD.FileName) + Path.GetFileNameWithoutExtension(SaveFileD.FileName);
                }
            }

            // The try covers only the writing. Exceptions raised earlier, during marshalling or
            // the dialogs, are not caught here.
            try
            {
                // Package mode: every entry is named with Path.GetFileName, so only the part after
                // the last separator is kept. For example, a base "proj" gives entries
                // "proj.PEXML" and "proj.CFD".
                if (PackageContainer)
                {
                    SimplePackage.Package Spkg = new SimplePackage.Package();
                    Stream Pexmlstream = new MemoryStream();

                    // peXml is serialised into memory so it can be added to the package as a byte
                    // array.
                    MyParentClass.peXml.Save(Pexmlstream);

                    // The image entry is added only when a picture stream is present.
                    if (Picstream != null)
                        Spkg.AddFile(Path.GetFileName(MyParentClass.outputFilename + ".IMG"), StreamToByteArray(Picstream));
                    
                    // The PasswordHash string is stored as ASCII bytes, and only while values are
                    // locked.
                    if (MyParentClass.IsValuesLocked)
                        Spkg.AddFile(Path.GetFileName(MyParentClass.outputFilename + ".PSW"), System.Text.Encoding.ASCII.GetBytes(MyParentClass.PasswordHash));

                    Spkg.AddFile(Path.GetFileName(MyParentClass.outputFilename + ".PEXML"), StreamToByteArray(Pexmlstream));
                    // The CRC entry extension depends on the device: .CRC for Compact and .CRCM
                    // for Modular.
                    if (OriUnContent != null)
                    {
                        switch (MyParentClass.Device_Type)
                        {
                            case ConnectionClassLibrary.ConnectionConfig.Connected_Device_Type.Compact:
                                Spkg.AddFile(Path.GetFileName(MyParentClass.outputFilename + ".CRC"), OriUnContent);
                                break;
                            case ConnectionClassLibrary.ConnectionConfig.Connected_Device_Type.Modular:
                                Spkg.AddFile(Path.GetFileName(MyParentClass.outputFilename + ".CRCM"), OriUnContent);
                                break;
                        }
                    }
                    // Each optional blob is added only when its array is not null.
                    if (MyParentClass.PRF != null) Spkg.AddFile(Path.GetFileName(MyParentClass.outputFilename + ".PRF"), MyParentClass.PRF);
                    if (MyParentClass.PDF != null) Spkg.AddFile(Path.GetFileName(MyParentClass.outputFilename + ".PDFbin"), MyParentClass.PDF);
                    if (MyParentClass.SMF != null) Spkg.AddFile(Path.GetFileName(MyParentClass.outputFilename + ".SMF"), MyParentClass.SMF);

                    // Compact adds .CFD plus .CFD_ORI. Modular adds .CFD100CONF1, .CFD100PROG1 and
                    // .CFD100CONF1_ORI, with ProgBuffer as SetCRC_Modular left it in MIRENO mode.
                    switch (MyParentClass.Device_Type)
                    {
                        case ConnectionClassLibrary.ConnectionConfig.Connected_Device_Type.Compact:
                            Spkg.AddFile(Path.GetFileName(MyParentClass.outputFilename + ".CFD"), Device.Cfg);
                            // In MIRENO mode the _ORI entry keeps the configuration as first loaded;
                            // in Export mode it is a second copy of the current Cfg.
                            if (Config.FormCase == Config.ShowingCase.MIRENO) 
                                Spkg.AddFile(Path.GetFileName(MyParentClass.outputFilename + ".CFD_ORI"), Device.OrgCfg);
                            else 
                                Spkg.AddFile(Path.GetFileName(MyParentClass.outputFilename + ".CFD_ORI"), Device.Cfg);
                            break;
                        case ConnectionClassLibrary.ConnectionConfig.Connected_Device_Type.Modular:
                            Spkg.AddFile(Path.GetFileName(MyParentClass.outputFilename + ".CFD100CONF1"), Device.Cfg);
                            Spkg.AddFile(Path.GetFileName(MyParentClass.outputFilename + ".CFD100PROG1"), MyParentClass.ProgBuffer);
                            if (Config.FormCase == Config.ShowingCase.MIRENO) 
                                Spkg.AddFile(Path.GetFileName(MyParentClass.outputFilename + ".CFD100CONF1_ORI"), Device.OrgCfg);
                            else 
                                Spkg.AddFile(Path.GetFileName(MyParentClass.outputFilename + ".CFD100CONF1_ORI"), Device.Cfg);
                            break;
                    }
                    // Report entries take their own file names rather than the project base name.
                    if (MyParentClass.ValidationReport != null) Spkg.AddFile(Path.GetFileName(MyParentClass.ValidationReportFileName), MyParentClass.ValidationReport);
                    if (MyParentClass.ExportReport != null) Spkg.AddFile(Path.GetFileName(MyParentClass.ExportReportFileName), MyParentClass.ExportReport);

                    // A SavePackage result of 0 is treated as failure. The password is passed only
                    // when protection is chosen; otherwise null is passed. Both calls write to
                    // base + ".MIRENO".
                    if (PassProtect)
                    {
                        if (Spkg.SavePackage(MyParentClass.outputFilename + ".MIRENO", password) == 0)
                        {
                            error_message = FastTranslate.Translate("Cannot export Package File!", MyParentClass.languageID);
                            if (warn) MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            // This failure returns before BakCfg is updated, so a later plain save
                            // still sees the changes.
                            return false;
                        }
                    }
                    else
                    {
                        if (Spkg.SavePackage(MyParentClass.outputFilename + ".MIRENO", null) == 0)
                        {
                            error_message = FastTranslate.Translate("Cannot export Package File!", MyParentClass.languageID);
                            if (warn) MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                    }
                }
                else
                {
                    // Loose-file mode: each file is opened with FileMode.Create, which replaces an
                    // existing file of the same name.
                    BinaryWriter writer;
                    switch (MyParentClass.Device_Type)
                    {
                        case ConnectionClassLibrary.ConnectionConfig.Connected_Device_Type.Compact:
                            writer = new BinaryWriter(File.Open(MyParentClass.outputFilename + ".CFD", FileMode.Create));
                            writer.Write(Device.Cfg);
                            writer.Close();

                            // MIRENO mode writes the configuration as first loaded to _ORI; Export
                            // mode writes the current Cfg a second time.
                            if (Config.FormCase == Config.ShowingCase.MIRENO)
                            {
                                writer = new BinaryWriter(File.Open(MyParentClass.outputFilename + ".CFD_ORI", FileMode.Create));
                                writer.Write(Device.OrgCfg);
                                writer.Close();
                            }
                            else
                            {
                                writer = new BinaryWriter(File.Open(MyParentClass.outputFilename + ".CFD_ORI", FileMode.Create));
                                writer.Write(Device.Cfg);
                                writer.Close();
                            }
                            break;
                        case ConnectionClassLibrary.ConnectionConfig.Connected_Device_Type.Modular:
                            writer = new BinaryWriter(File.Open(MyParentClass.outputFilename + ".CFD100CONF1", FileMode.Create));
                            writer.Write(Device.Cfg);
                            writer.Close();

                            // The program buffer goes to its own file beside the configuration,
                            // written through a second writer.
                            BinaryWriter writer1 = new BinaryWriter(File.Open(MyParentClass.outputFilename + ".CFD100PROG1", FileMode.Create));
                            writer1.Write(MyParentClass.ProgBuffer);
                            writer1.Close();

                            if (Config.FormCase == Config.ShowingCase.MIRENO)
                            {
                                writer = new BinaryWriter(File.Open(MyParentClass.outputFilename + ".CFD100CONF1_ORI", FileMode.Create));
                                writer.Write(Device.OrgCfg);
                                writer.Close();
                            }
                            else
                            {
                                writer = new BinaryWriter(File.Open(MyParentClass.outputFilename + ".CFD100CONF1_ORI", FileMode.Create));
                                writer.Write(Device.Cfg);
                                writer.Close();
                            }
                            break;
                    }

                    // The CRC file is written only when an original table was marshalled above.
                    if (OriUnContent != null)
                    {
                        switch (MyParentClass.Device_Type)
                        {
                            case ConnectionClassLibrary.ConnectionConfig.Connected_Device_Type.Compact:
                                writer = new BinaryWriter(File.Open(MyParentClass.outputFilename + ".CRC", FileMode.Create));
                                writer.Write(OriUnContent);
                                writer.Close();
                                break;
                            case ConnectionClassLibrary.ConnectionConfig.Connected_Device_Type.Modular:
                                writer = new BinaryWriter(File.Open(MyParentClass.outputFilename + ".CRCM", FileMode.Create));
                                writer.Write(OriUnContent);
                                writer.Close();
                                break;
                        }
                    }

                    // Optional blobs are written only when present. File.WriteAllBytes overwrites
                    // any existing file.
                    if (MyParentClass.PRF != null) File.WriteAllBytes(MyParentClass.outputFilename + ".PRF", MyParentClass.PRF);
                    if (MyParentClass.PDF != null) File.WriteAllBytes(MyParentClass.outputFilename + ".PDFbin", MyParentClass.PDF);
                    if (MyParentClass.SMF != null) File.WriteAllBytes(MyParentClass.outputFilename + ".SMF", MyParentClass.SMF);

                    // Reports go to their own stored paths, which do not depend on outputFilename.
                    if (MyParentClass.ValidationReport != null) File.WriteAllBytes(MyParentClass.ValidationReportFileName, MyParentClass.ValidationReport);
                    if (MyParentClass.ExportReport != null) File.WriteAllBytes(MyParentClass.ExportReportFileName, MyParentClass.ExportReport);

                    // PEXML is written last, so a failure in an earlier write leaves no new PEXML
                    // behind.
                    MyParentClass.peXml.Save(MyParentClass.outputFilename + ".PEXML");
                }

                // Reached only after every write succeeded. Making BakCfg equal to Cfg is what
                // lets the next unforced plain save return early; BakCfg must be at least as long
                // as Cfg.
                Device.Cfg.CopyTo(Device.BakCfg, 0);
                MyParentClass.DataIsDirty = false;
            }
            catch (Exception exc)
            {
                // Any write failure ends as false with the exception text. Files already written
                // stay on disk, and BakCfg and DataIsDirty are left unchanged.
                error_message = exc.Message;
                if (warn) MessageBox.Show(error_message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        #endregion

        #region Tools

        #region SMF

        /// <summary>
        /// Serialises the structure, then keeps only its first 208 + Anzahl_Y * Anzahl_X bytes. For
        /// example, Anzahl_Y 4 and Anzahl_X 10 give a 248-byte array. The method returns null when
        /// serialisation gives null, when that size exceeds the serialised length, or when the size
        /// is negative, because BlockCopy and the array allocation throw and the catch turns every
        /// exception into null.
        /// </summary>
        public static byte[] SMFStructureToByteArray(smx_cfg.SMF_Transfer_Typ obj)
        {
            try
            {
                byte[] tmpbuffer = Device.StructureToByteArray(obj);
                if (tmpbuffer == null)
                    return null;

                int actualSmfSize = (208 + (obj.Anzahl_Y * obj.Anzahl_X));
                byte[] smfbuffer = new byte[actualSmfSize];
                Buffer.BlockCopy(tmpbuffer, 0, smfbuffer, 0, actualSmfSize);
                return smfbuffer;
            }
            catch
            {
                return null;
            }
        }

        #endregion

        /// <summary>
        /// Returns the chosen file's bytes with the first headerlength bytes skipped. For example,
        /// a 600-byte file with headerlength 500 yields the 100 bytes from offset 500. A cancelled
        /// dialog returns null. Exceptions from opening the file are not caught here.
        /// </summary>
        public byte[] LoadfileRequest(string Filter, int headerlength)
        {
            OpenFileDialog LoadFileD = new OpenFileDialog();
            LoadFileD.Filter = Filter;

            if (LoadFileD.ShowDialog() == DialogResult.Cancel)
                return null;

            FileStream fs = null;
            fs = new FileStream(LoadFileD.FileName, FileMode.Open);
            // The test uses <=, so a file exactly headerlength bytes long returns null rather than
            // an empty array.
            if (fs.Length <= headerlength)
            { 
                fs.Close();
                return null;
            }

            byte[] buffer = new byte[fs.Length - headerlength];
            fs.Position = headerlength;
            fs.Read(buffer, 0, buffer.Length);
            fs.Close();
            return buffer;
        }

        /// <summary>
        /// Does the reverse of LoadfileRequest: it writes headerlength zero bytes followed by
        /// buffer. For example, 100 bytes with headerlength 500 produce a 600-byte file whose first
        /// 500 bytes are zero. A null buffer or a cancelled dialog writes nothing.
        /// </summary>
        public void SavefileRequest(byte[] buffer, string filter, int headerlength, string DefaultFN = "")
        {
            if (buffer == null)
                return;

            SaveFileDialog SaveFileD = new SaveFileDialog();
            SaveFileD.Filter = filter;
            SaveFileD.FileName = DefaultFN;

            if (SaveFileD.ShowDialog() == DialogResult.Cancel)
                return;

            byte[] tmpbuffer = new byte[buffer.Length + headerlength];

            buffer.CopyTo(tmpbuffer, headerlength);

            FileStream fs = null;
            // Create truncates an existing file and CreateNew makes a new one, so either way the
            // file holds exactly tmpbuffer.
            if (File.Exists(SaveFileD.FileName))
            {
                fs = new FileStream(SaveFileD.FileName, FileMode.Create);
            }
            else
            {
                fs = new FileStream(SaveFileD.FileName, FileMode.CreateNew);
            }
            fs.Write(tmpbuffer, 0, tmpbuffer.Length);
            fs.Close();
        }
        #endregion

        #region Paramter Class

        public partial class Parameter : IDisposable
        {
            #region Var Declare

            /// <summary>
            /// Parameter Config
            /// </summary>
            /// 
            public string Name;
            /// <summary>
            /// Stays false when the constructor gets a null field node. In that case Name and
            /// XML_Category stay null and Load is never called.
            /// </summary>
            public bool IsUsed = false;
            public int NormFkt;
            public bool IsMinMaxUsed = true;
            public bool MinMaxShow = true;
            public string[] DataList;
            public string[] DataList_DE; // DataList in Deutsch
            public double DefVal;
            /// <summary>
            /// All the pass-through properties below read their values from this element.
            /// </summary>
            public DataClass.Element Parent = null;
            public XmlNode XML_Category = null;
            public XmlNode XML_FieldsWithID = null;

            /// <summary>
            /// Translated parameters
            /// </summary>
            public short PType = 0;
            /// <summary>
            /// PType picks the byte length reported by GetDataLen.
            /// </summary>
            public string NormStyle = null;
            public double NormConstFactor = 0;
            public int RoundFkt = -1;
            public int ByteOffs = 0;
            public int BitOffs = 0;
            public int BitLength = 0;
            /// <summary>
            /// Active is set to true by LoadPeXML when a PeXml entry matches this parameter.
            /// </summary>
            public bool Visible = false;
            public bool Editable = false;
            public bool Active = false;

            public string ParamType = "";
            public string DefParamName = "";
            /// <summary>
            /// A non-empty ParamName overrides the language texts in GetParamName. Reset clears it,
            /// and LoadPeXML fills it from DispTxt.
            /// </summary>
            public string ParamName = "";
            public string ParamText_EN = "";
            public string ParamText_DE = "";
            /// <summary>
            /// When false, CreateXML leaves out the Max element, so LoadPeXML keeps the current
            /// MaxVal for this entry.
            /// </summary>
            public bool RangeFlag = true;
            public double DefMinVal = 0;
            public double DefMaxVal = 0;
            public double MinVal = 0;
            public double MaxVal = 0;
            public string Unit = "";
            public string Descr = "";
            public string DefDescr = "";
            public double EncodedVal = 0;
            public double Val;
            public LibSMXReport.Handler.Tools.BinData bindata = null;
            public int RowID = -1;
            #endregion

            #region Constructor
            /// <summary>
            /// Parent and the field node are set before Load runs, so Load sees them. A null field
            /// node ends construction early, with IsUsed false.
            /// </summary>
            public Parameter(Element P, XmlNode Category, XmlNode FieldsWithID, byte[] Configuration)
            {
                Parent = P;
                XML_FieldsWithID = FieldsWithID;

                if (XML_FieldsWithID == null) return;
                
                IsUsed = true;
                Name = XML_FieldsWithID.Name;
                XML_Category = Category;
                NormFkt = 0;
                // main load function :
                Load(Configuration);
            }
            #endregion

            #region Property

            /// <summary>
            /// Function, FunctionID, ParameterCat and the axis IDs below are read straight from
            /// Parent on each access and hold no copy.
            /// </summary>
            public string Function
            {
                get
                {
                    return Parent.Name;
                }


            }
            public int FunctionID
            {
                get
                {
                    return Parent.ID;
                }


            }
            public string ParameterCat
            {
                get
                {
                    return Parent.MasterCategory;
                }
            }
            public int InternalAxisID
            {
                get
                {
                    return Parent.GetInternalAxisID;
                }
            }
            public int AxisID
            {
                get
                {
                    return Parent.GetAxisID;
                }
            }
            public int AchsBGID
            {
                get
                {
                    return Parent.GetAchsBGID;
                }
            }
            /// <summary>
            /// Builds the identifier that links a parameter to its PeXml entry, so LoadPeXML relies
            /// on this exact format. Example: category Supervision, AxisID -1, Function "F",
            /// FunctionID 3, Name "N" gives &lt;MIRENO/Supervision/F(Id="3")/N&gt;. An unknown
            /// category yields an empty string.
            /// </summary>
            public string MIRENO_ID
            {
                get
                {
                    string tmp = "";
                    // The category is upper-cased before the switch, so "Timer" and "TIMER" build
                    // the same identifier.
                    switch (ParameterCat.ToUpper())
                    {
                        case "SUPERVISION":
                            if (AxisID == -1)
                                tmp = "<MIRENO/Supervision/" + Function + "(Id=\"" + FunctionID + "\")/" + Name + ">";
                            else
                                tmp = "<MIRENO/Supervision(Axis=\"" + AxisID + "\")/" + Function + "(Id=\"" + FunctionID + "\")/" + Name + ">";
                            break;
                        // AchsBG with an axis: unless the function is itself named Axis, an Axis
                        // segment is added. For example, AchsBGID 2, InternalAxisID 1, Function
                        // "Brake", FunctionID 5 and Name "N" give
                        // <MIRENO/AchsBG(Id="2")/Axis(Id="1")/Brake(Id="5")/N>.
                        case "ACHSBG":
                            if (AxisID == -1)
                                tmp = "<MIRENO/AchsBG(Id=\"" + AchsBGID + "\")/" + Function + "(Id=\"" + FunctionID + "\")/" + Name + ">";
                            else
                            {
                                if (Function.ToUpper() == "Axis".ToUpper())
                                    tmp = "<MIRENO/AchsBG(Id=\"" + AchsBGID + "\")/" + Function + "(Id=\"" + FunctionID + "\")/" + Name + ">";
                                else
                                    tmp = "<MIRENO/AchsBG(Id=\"" + AchsBGID + "\")/Axis(Id=\"" + InternalAxisID + "\")/" + Function + "(Id=\"" + FunctionID + "\")/" + Name + ">";
                            }
                            break;
                        case "TIMER":
                            // Timer identifiers always include the Axis attribute, even when
                            // AxisID is -1.
                            tmp = "<MIRENO/Timer(Axis=\"" + AxisID + "\")/" + Name + ">";
                            break;
                        case "CONFIGURATION":
                            // Configuration identifiers use a fixed Axis of 0 and add the parent
                            // name as a path segment when there is a parent.
                            if (Parent == null)
                                tmp = "<MIRENO/Configuration(Axis=\"" + 0 + "\")/" + Name + ">";
                            else
                                tmp = "<MIRENO/Configuration(Axis=\"" + 0 + "\")/" + Parent.Name + "/" + Name + ">";
                            break;
                    }
                    return tmp;
                }
            }
            #endregion

            #region Behavour

            /// <summary>
            /// Builds a detached Parameter element numbered by refrence, with children MIRENO_ID,
            /// DispTxt, Descr, Min, an optional Max, Unit and IgnoreAttrb. Each child carries a
            /// Type attribute of "str" or "dbl". The caller must append the returned node to doc.
            /// </summary>
            public XmlNode CreateXML(XmlDocument doc, int refrence, int LangID)
            {
                XmlAttribute MIRENO_ID_Attr;

                XmlNode Parameter_Node = doc.CreateNode(XmlNodeType.Element, "Parameter", "");

                XmlAttribute tmpAttr = doc.CreateAttribute("Nbr");
                tmpAttr.Value = refrence.ToString();
                Parameter_Node.Attributes.Append(tmpAttr);

                /// MIRENO_ID
                XmlNode MIRENO_ID_Node = doc.CreateNode(XmlNodeType.Element, "MIRENO_ID", "");

                MIRENO_ID_Attr = doc.CreateAttribute("Type");
                MIRENO_ID_Attr.Value = "str";
                MIRENO_ID_Node.Attributes.Append(MIRENO_ID_Attr);
                MIRENO_ID_Node.InnerText = MIRENO_ID;
                Parameter_Node.AppendChild(MIRENO_ID_Node);

                /// DispTxt
                XmlNode DispTxt_Node = doc.CreateNode(XmlNodeType.Element, "DispTxt", "");

                MIRENO_ID_Attr = doc.CreateAttribute("Type");
                MIRENO_ID_Attr.Value = "str";
                DispTxt_Node.Attributes.Append(MIRENO_ID_Attr);
                // DispTxt holds ParamName as it stands, so a parameter that was never renamed
                // writes an empty display text.
                DispTxt_Node.InnerText = ParamName;
                Parameter_Node.AppendChild(DispTxt_Node);

                /// Descr
                XmlNode Desc_Node = doc.CreateNode(XmlNodeType.Element, "Descr", "");

                MIRENO_ID_Attr = doc.CreateAttribute("Type");
                MIRENO_ID_Attr.Value = "str";
                Desc_Node.Attributes.Append(MIRENO_ID_Attr);
                Desc_Node.InnerText = Descr;
                Parameter_Node.AppendChild(Desc_Node);

                /// Min
                System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo("en-GB");

                // Numbers are formatted with en-GB, so 1.5 is written as "1.5" whatever the
                // machine culture. LoadPeXML parses with the same culture, so the values read back
                // unchanged.
                XmlNode Min_Node = doc.CreateNode(XmlNodeType.Element, "Min", "");

                MIRENO_ID_Attr = doc.CreateAttribute("Type");
                MIRENO_ID_Attr.Value = "dbl";
                Min_Node.Attributes.Append(MIRENO_ID_Attr);
                Min_Node.InnerText = MinVal.ToString(culture.NumberFormat);
                Parameter_Node.AppendChild(Min_Node);

                /// Max
                if (RangeFlag)
                {
                    // Max is written only when RangeFlag is true; Min is written in every case.
                    XmlNode Max_Node = doc.CreateNode(XmlNodeType.Element, "Max", "");

                    MIRENO_ID_Attr = doc.CreateAttribute("Type");
                    MIRENO_ID_Attr.Value = "dbl";
                    Max_Node.Attributes.Append(MIRENO_ID_Attr);
                    Max_Node.InnerText = MaxVal.ToString(culture.NumberFormat);
                    Parameter_Node.AppendChild(Max_Node);
                }

                /// Unit
                XmlNode Unit_Node = doc.CreateNode(XmlNodeType.Element, "Unit", "");

                MIRENO_ID_Attr = doc.CreateAttribute("Type");
                MIRENO_ID_Attr.Value = "str";
                Unit_Node.Attributes.Append(MIRENO_ID_Attr);
                Unit_Node.InnerText = Unit;
                Parameter_Node.AppendChild(Unit_Node);

                XmlNode Ignore_Node = doc.CreateNode(XmlNodeType.Element, "IgnoreAttrb", "");

                MIRENO_ID_Attr = doc.CreateAttribute("Type");
                MIRENO_ID_Attr.Value = "str";
                Ignore_Node.Attributes.Append(MIRENO_ID_Attr);
                // The IgnoreAttrb value is the fixed text "Axis" for every parameter.
                Ignore_Node.InnerText = "Axis";
                Parameter_Node.AppendChild(Ignore_Node);


                return Parameter_Node;
            }

            /// <summary>
            /// Releases nothing; it only suppresses finalisation.
            /// </summary>
            public void Dispose()
            {
                GC.SuppressFinalize(this);
            }

            /// <summary>
            /// A user-set ParamName wins for every language. Otherwise LangID 1 gives the German
            /// text, 2 the English text and any other value DefParamName. For example, LangID 2
            /// with an empty ParamName returns ParamText_EN.
            /// </summary>
            public string GetParamName(int LangID)
            {
                if (ParamName.Length != 0)
                    return ParamName;
                switch (LangID)
                {
                    case 1:
                        return ParamText_DE;
                    case 2:
                        return ParamText_EN;
                    default:
                        return DefParamName;
                }
            }

            /// <summary>
            /// Only LangID 1 gets the German list, and only when it exists. Every other ID,
            /// including 2, gets DataList.
            /// </summary>
            public string[] GetParamDatalist(int LangID)
            {
                switch (LangID)
                {
                    case 1:
                        if (DataList_DE == null)
                            return DataList;
                        return DataList_DE;
                    default:
                        return DataList;
                }
            }

            /// <summary>
            /// Uses the same language mapping as GetParamName but ignores ParamName, so it returns
            /// the default text even after a rename.
            /// </summary>
            public string GetDefaultParamName(int LangID)
            {
                switch (LangID)
                {
                    case 1:
                        return ParamText_DE;
                    case 2:
                        return ParamText_EN;
                    default:
                        return DefParamName;
                }
            }

            /// <summary>
            /// Applies the first matching entry, and later matches overwrite it, comparing MIRENO_ID
            /// without regard to case. Active is set only when an entry matches.
            /// </summary>
            public void LoadPeXML(XmlNode PeXml)
            {
                // A null node or one with empty text leaves every field unchanged, including
                // Active.
                if (PeXml == null) return;

                XmlNode tmpNode;
                if (PeXml.InnerText == "") return; // Security

                tmpNode = PeXml["PEX"];

                System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo("en-GB");

                // Every child is scanned with no early exit, so when several entries share an
                // identifier, the last one's values remain.
                foreach (XmlNode valNode in tmpNode.ChildNodes)
                {
                    if (valNode.Name == "Parameter")
                    {
                        if (valNode["MIRENO_ID"] != null)
                            if (valNode["MIRENO_ID"].InnerText.ToUpper() == MIRENO_ID.ToUpper())
                            {
                                Active = true;
                                if (valNode["DispTxt"] != null) ParamName = valNode["DispTxt"].InnerText;
                                if (valNode["Descr"] != null) Descr = valNode["Descr"].InnerText;
                                if (valNode["Unit"] != null) Unit = valNode["Unit"].InnerText;
                                // A failed TryParse still assigns its out argument, so unparsable
                                // Min or Max text sets the value to 0. NumberStyles.Any with en-GB
                                // reads "1,000.5" as 1000.5.
                                if (valNode["Min"] != null) double.TryParse(valNode["Min"].InnerText, System.Globalization.NumberStyles.Any, culture, out MinVal);
                                if (valNode["Max"] != null) double.TryParse(valNode["Max"].InnerText, System.Globalization.NumberStyles.Any, culture, out MaxVal);
                            }
                    }
                }

            }
            #endregion

            #region Tools

            /// <summary>
            /// PType 0x04 gives 4 bytes; 0x01 and 0x07 give 2; 0x02, 0x03, 0x05, 0x06, 0x08, 0x09
            /// and 0x0A give 1. Any other value, including the default 0, gives 0.
            /// </summary>
            public byte GetDataLen
            {
                get
                {
                    byte vLen = 0;
                    switch (PType)
                    {
                        case 0x01:
                            vLen = 2;
                            break;
                        case 0x02:
                            vLen = 1;
                            break;
                        case 0x03:
                            vLen = 1;
                            break;
                        case 0x04:
                            vLen = 4;
                            break;
                        case 0x05:
                            vLen = 1;
                            break;
                        case 0x06:
                            vLen = 1;
                            break;
                        case 0x07:
                            vLen = 2;
                            break;
                        case 0x08:
                            vLen = 1;
                            break;
                        case 0x09:
                            vLen = 1;
                            break;
                        case 0x0A:
                            vLen = 1;
                            break;
                    }
                    return vLen;
                }
            }

            /// <summary>
            /// Change the display of the parameter in the datagrid list and Updates
            /// the Validation Drive for this case
            /// </summary>
            public void Reload(byte[] Configuration, bool ChangeDefault, bool ChangeMinMax)
            {
                // Load runs first so that DecodeParamValue works on the freshly loaded layout; the
                // two flags are passed through unchanged.
                Load(Configuration);
                DecodeParamValue(Configuration, ChangeDefault, ChangeMinMax);
            }

            /// <summary>
            /// ParamName is cleared after Load, so whatever Load left in it is discarded and
            /// GetParamName falls back to the language texts. Decoding then runs with both change
            /// flags set to true.
            /// </summary>
            public void Reset(byte[] Configuration)
            {
                Load(Configuration);
                ParamName = "";
                DecodeParamValue(Configuration, true, true);
            }
            #endregion
        }
        #endregion
    }
}
