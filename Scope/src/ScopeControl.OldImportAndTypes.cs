/*
 * Imports a legacy scope package (.ScpXml) into the control's plots and declares the control's
 * scope-type enum, event delegates and an interpolation helper. ImportOldFile_Click reads the file
 * with a forward-only XmlReader and maps its type code onto ScopeType and the schema combo box. It
 * rebuilds the main channels from the stored descriptions and samples, routes the fifth sample
 * column to the matching output channel, and copies everything into the full-scope view while
 * computing axis limits and per-channel minima and maxima. ExpandScopeData inserts three linearly
 * interpolated points between each pair of samples.
 */
using System;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace Scope
{
    public partial class ScopeControl : System.Windows.Forms.UserControl, System.IDisposable
    {
        private void ImportOldFile_Click(object sender, System.EventArgs e)
        {
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            OpenFileDialog Dialog = new OpenFileDialog();
            Dialog.DefaultExt = "scpxml";
            Dialog.Filter = "Scope Package Files|*.ScpXml";
            if (Dialog.ShowDialog() == DialogResult.Cancel)
                return;
            try
            {
                using (XmlReader Reader = XmlReader.Create(Dialog.FileName))
                {
                    Reader.MoveToContent();

                    // The reader only moves forward, so the elements must appear in the file in
                    // the order read here: ScpType, GraphDescr_1 to GraphDescr_4, TicksBegin,
                    // TicksEnd, OutPortBit, then Data.
                    Reader.ReadToFollowing("ScpType");
                    int SchemaCount = Int32.Parse(Reader.ReadElementString("ScpType"));
                    // Stored codes differ from enum positions: code 2 gives eSpeedEncoder
                    // (position 1) and code 1 gives eESS1 (position 2). Unknown codes fall back to
                    // eEncoder.
                    switch (SchemaCount)
                    {
                        case 0:
                            CurrentSchemaValue = ScopeControl.ScopeType.eEncoder;
                            break;
                        case 2:
                            CurrentSchemaValue = ScopeControl.ScopeType.eSpeedEncoder;
                            break;
                        case 1:
                            CurrentSchemaValue = ScopeControl.ScopeType.eESS1;
                            break;
                        case 9:
                            CurrentSchemaValue = ScopeControl.ScopeType.eESS2;
                            break;
                        case 10:
                            CurrentSchemaValue = ScopeControl.ScopeType.eESS3;
                            break;
                        case 11:
                            CurrentSchemaValue = ScopeControl.ScopeType.eESS4;
                            break;
                        case 4:
                            CurrentSchemaValue = ScopeControl.ScopeType.eELC2;
                            break;
                        case 12:
                            CurrentSchemaValue = ScopeControl.ScopeType.eMsc1Filter;
                            break;
                        case 13:
                            CurrentSchemaValue = ScopeControl.ScopeType.ePsc1Filter;
                            break;
                        default:
                            CurrentSchemaValue = ScopeControl.ScopeType.eEncoder;
                            break;
                    }
                    // Relies on the combo box listing schemas in ScopeType order.
                    this.SchemacomboBox.SelectedIndex = (int)CurrentSchemaValue;
                    
                    MitovScope.Channels.Clear();

                    // The first three descriptions always create channels 0 to 2, and " 0" is
                    // removed from each name, so "Speed 0" becomes "Speed".
                    Reader.ReadToFollowing("GraphDescr_1");
                    String channelname = Reader.ReadElementString("GraphDescr_1");
                    int index = MitovScope.Channels.Count;
                    MitovScope.Channels.Add();
                    MitovScope.Channels[index].Name = channelname.Replace(" 0", "");
                   
                    Reader.ReadToFollowing("GraphDescr_2");
                    channelname = Reader.ReadElementString("GraphDescr_2");
                    index = MitovScope.Channels.Count;
                    MitovScope.Channels.Add();
                    MitovScope.Channels[index].Name = channelname.Replace(" 0", "");
                    
                    Reader.ReadToFollowing("GraphDescr_3");
                    channelname = Reader.ReadElementString("GraphDescr_3");
                    index = MitovScope.Channels.Count;
                    MitovScope.Channels.Add();
                    MitovScope.Channels[index].Name = channelname.Replace(" 0", "");
                    
                    Reader.ReadToFollowing("GraphDescr_4");
                    channelname = Reader.ReadElementString("GraphDescr_4");
                    // A fourth description of "-" means there is no fourth graph, so channel 3 is
                    // not created.
                    if (channelname != "-")
                    {
                        index = MitovScope.Channels.Count;
                        MitovScope.Channels.Add();
                        MitovScope.Channels[index].Name = channelname.Replace(" 0", "");
                    }

                    Reader.ReadToFollowing("TicksBegin");
                    int Ticks_Begin = int.Parse(Reader.ReadElementString("TicksBegin"));
                    Reader.ReadToFollowing("TicksEnd");
                    int Ticks_End = int.Parse(Reader.ReadElementString("TicksEnd"));
                    Reader.ReadToFollowing("OutPortBit");
                    int OutportBit = int.Parse(Reader.ReadElementString("OutPortBit"));

                    // inital variables
                    double[] Ticks = new double[(Ticks_End - Ticks_Begin - 1) / 4 + 1];
                    // Ticks holds one x value per kept sample, spaced 80 apart. For example,
                    // TicksBegin 0 and TicksEnd 9 give (9-0-1)/4+1 = 3 entries: 0, 80 and 160.
                    Ticks[0] = 0;
                    for(int i = 1 ; i < Ticks.Length ; i++)
                    {
                        Ticks[i] = Ticks[i - 1] + 80;
                    }
                    double[] icChannel0 = new double[Ticks.Length], icChannel1 = new double[Ticks.Length], icChannel2 = new double[Ticks.Length], icChannel3 = new double[Ticks.Length], icChannel4 = new double[Ticks.Length];
                    
                    Reader.ReadToFollowing("Data");
                    int j = 0;
                    // Walks (Ticks.Length-1)*4+1 raw records but parses only those at multiples of
                    // four. With 3 ticks, records 0, 4 and 8 fill j = 0, 1 and 2.
                    for (int i = 0 ; i < (Ticks.Length - 1) * 4 + 1 ; i++) 
                    {
                        if (((i % 4) == 0) || (i == ((Ticks.Length - 1) * 4)))
                        {
                            string Data;
                            string icChannel0_str, icChannel1_str, icChannel2_str, icChannel3_str, icChannel4_str;

                            Reader.Read();

                            Data = Reader.ReadElementString();
                            // Each record holds five values separated by a comma and one space.
                            // Each Remove drops the field just read plus those two characters, so
                            // "1.5, 2, 0, 3, 1" yields 1.5, 2, 0, 3 and 1.
                            icChannel0_str = Data.Remove(Data.IndexOf(","));
                            Data = Data.Remove(0 , Data.IndexOf(",") + 2);
                            icChannel1_str = Data.Remove(Data.IndexOf(","));
                            Data = Data.Remove(0 , Data.IndexOf(",") + 2);
                            icChannel2_str = Data.Remove(Data.IndexOf(","));
                            Data = Data.Remove(0 , Data.IndexOf(",") + 2);
                            icChannel3_str = Data.Remove(Data.IndexOf(","));
                            Data = Data.Remove(0 , Data.IndexOf(",") + 2);
                            icChannel4_str = Data;
                            icChannel0[j] = Convert.ToDouble(icChannel0_str);
                            icChannel1[j] = Convert.ToDouble(icChannel1_str);
                            icChannel2[j] = Convert.ToDouble(icChannel2_str);
                            icChannel3[j] = Convert.ToDouble(icChannel3_str);
                            icChannel4[j] = Convert.ToDouble(icChannel4_str);
                            j++;
                        }
                        // Every record, parsed or not, is passed over with three fixed Read calls.
                        // The Data section must keep this exact node layout, or the reader lands
                        // on the wrong nodes.
                        Reader.Read();
                        Reader.Read();
                        Reader.Read();
                    }
                    MitovScope.Channels[0].Data.SetXYData(Ticks, icChannel0);
                    MitovScope.Channels[1].Data.SetXYData(Ticks, icChannel1);
                    MitovScope.Channels[2].Data.SetXYData(Ticks, icChannel2);
                    // channelname still holds the GraphDescr_4 text here, so channel 3 is filled
                    // only when it was created above.
                    if (channelname != "-")
                        MitovScope.Channels[3].Data.SetXYData(Ticks, icChannel3);
                    
                    // ick Channel 4 is the output channel
                    String Outchannel;
                    // OutPortBit is a single-bit mask naming the output that the fifth column
                    // belongs to. Any value other than these eight powers of two leaves Outchannel
                    // empty.
                    switch (OutportBit)
                    {
                        case 1:
                            Outchannel = "AD0.0_P";
                            break;
                        case 2:
                            Outchannel = "AD0.0_M";
                            break;
                        case 4:
                            Outchannel = "AD0.1_P";
                            break;
                        case 8:
                            Outchannel = "AD0.1_M";
                            break;
                        case 16:
                            Outchannel = "AK0.1";
                            break;
                        case 32:
                            Outchannel = "AK0.2";
                            break;
                        case 64:
                            Outchannel = "A0.1";
                            break;
                        case 128:
                            Outchannel = "A0.2";
                            break;
                        default:
                            Outchannel = "";
                            break;
                    }
                    // Channels 
                    foreach (Mitov.PlotLab.ScopeChannel _Channel in Outputsscope.Channels)
                    {
                        _Channel.Data.Clear();
                    }
                    // The matching output channel gets the fifth column and every other output
                    // channel gets a zero line of the same length, so all output plots share the
                    // Ticks x axis.
                    foreach (Mitov.PlotLab.ScopeChannel _Channel in Outputsscope.Channels)
                    {
                        if (Outchannel == GetOutputName(_Channel.Index))
                        {
                            _Channel.Data.SetXYData(Ticks, icChannel4);
                        }
                        else
                        {
                            double [] Data = new double[Ticks.Length];
                            for (j = 0; j < Ticks.Length ; j++)
                            {
                                Data[j] = 0;
                            }
                            _Channel.Data.SetXYData(Ticks, Data);
                        }
                    }
                    Reader.Close();

                    // Initial full scope view compoment
                    XDistance = (int)(Fullscope.Zooming.XMax - Fullscope.Zooming.XMin);
                    // XDistance takes the full-scope zoom range, capped at MinXDistance.
                    if (XDistance > MinXDistance)
                    {
                        XDistance = MinXDistance;
                    }

                    // Starting points for the scan below: MaxYAxis never drops under 100 and
                    // MaxYAxis_Ori never under 1. The main Y axis is set symmetric from the
                    // starting 100.
                    this.MaxYAxis = 100;
                    this.MaxYAxis_Ori = 1;
                    this.YAxisPanvScrollBar.Value = 0;
                    this.YAxisZoomvScrollBar.Maximum = 1;

                    this.MitovScope.YAxis.Max.Value = this.MaxYAxis;
                    this.MitovScope.YAxis.Min.Value = -this.MaxYAxis;

                    // The full-scope view is rebuilt with one channel per main channel, each given
                    // the same x and y data.
                    Fullscope.Channels.Clear();
                    Fullscope.Channels.Add(MitovScope.Channels.Count);
                    this.MinValues = new double[MitovScope.Channels.Count];
                    this.MaxValues = new double[MitovScope.Channels.Count];

                    foreach (Mitov.PlotLab.ScopeChannel Channel in MitovScope.Channels)
                    {
                        Fullscope.Channels[Channel.Index].Data.SetXYData(Channel.Data.GetXData(), Channel.Data.GetYData());
                        double[] Data = Channel.Data.GetYData();
                        // MaxYAxis and MaxYAxis_Ori track the largest absolute sample. Samples
                        // -250 and 30 raise both to 250, while 0.5 and -0.2 leave them at 100 and
                        // 1. The scan stops before the last sample.
                        for (int i = 0; i < (Data.Length - 1); i++)
                        {
                            if (Data[i] > this.MaxYAxis)
                            {
                                this.MaxYAxis = Data[i];
                            }

                            if (-Data[i] > this.MaxYAxis)
                            {
                                this.MaxYAxis = -Data[i];
                            }

                            if (Data[i] > this.MaxYAxis_Ori)
                            {
                                this.MaxYAxis_Ori = Data[i];
                            }

                            if (-Data[i] > this.MaxYAxis_Ori)
                            {
                                this.MaxYAxis_Ori = -Data[i];
                            }
                            // The arrays start at zero, so the i == 0 test seeds each channel's
                            // minimum and maximum with its first sample.
                            if (this.MinValues[Channel.Index] > Data[i] || i == 0)
                            {
                                this.MinValues[Channel.Index] = Data[i];
                            }
                            if (this.MaxValues[Channel.Index] < Data[i] || i == 0)
                            {
                                this.MaxValues[Channel.Index] = Data[i];
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any failure, such as a missing element, a bad number or a short record, lands
                // here. Channels already cleared or filled before the failure stay as they are.
                MessageBox.Show("Cannot load scope file!");
            }
        }

        /// <summary>
        /// Replaces Data with (n-1)*4+1 values. Each original sample sits at a multiple of four,
        /// with points a quarter, half and three quarters of the way to the next sample in between,
        /// so {0, 8} becomes {0, 2, 4, 6, 8}. Both branches give the same linear steps.
        /// </summary>
        private void ExpandScopeData(ref double[] Data)
        {
            double[] newdata = new double[(Data.Length - 1) * 4 + 1];
            for (int i = 0; i < (Data.Length - 1); i++)
            {
                if (Data[i] > Data[i + 1])
                {
                    double distance = Data[i] - Data[i + 1];
                    newdata[i * 4] = Data[i];
                    newdata[i * 4 + 1] = Data[i] - distance * 0.25;
                    newdata[i * 4 + 2] = Data[i] - distance * 0.5;
                    newdata[i * 4 + 3] = Data[i] - distance * 0.75;
                }
                else
                {
                    double distance = Data[i + 1] - Data[i];
                    newdata[i * 4] = Data[i];
                    newdata[i * 4 + 1] = Data[i] + distance * 0.25;
                    newdata[i * 4 + 2] = Data[i] + distance * 0.5;
                    newdata[i * 4 + 3] = Data[i] + distance * 0.75;
                }
            }
            // The loop stops one pair short, so the last original sample is copied separately.
            newdata[(Data.Length - 1) * 4] = Data[Data.Length - 1];
            Data = newdata;
        }

        private static Color CurrentCursorColor = Color.Black;

        public delegate void AccessIDEventHandler(ScopeControl.ScopeType Function, byte AccessID);
        public delegate void AxisEventHandler(byte AxisNo);
        public delegate void DeviceEventHandler(byte DeviceNo);
        public enum IDCase
        {
            None,
            Axis,
            AccessID
        }

        /// <summary>
        /// The schema combo index follows these positions, not the file codes. The last four types
        /// have no code in the import.
        /// </summary>
        public enum ScopeType
        {
            eEncoder,
            eSpeedEncoder,
            eESS1,
            eESS2,
            eESS3,
            eESS4,
            eELC2,
            eMsc1Filter,
            ePsc1Filter,
            eSensorPass,
            eEncoderPosition,
            eAnalogFilter,
            eAnalogAdder
        }
    }
}
