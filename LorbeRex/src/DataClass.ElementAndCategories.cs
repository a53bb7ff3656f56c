/*
 * Converts device peripheral configuration between the compact (smx_cfg) and modular (smx100_cfg)
 * struct layouts by marshalling byte buffers. It also scales parameter values between stored and
 * displayed units, and builds the tree-view categories that hold the device elements.
 * DecodeParamValue and NormParameterValue each prepare a buffer in the compact layout, converting
 * with ModularToCompact_Cfg when ParentClass.ModularCase is set, and pass it to dllsp100NormCheck.
 * DecodeParamValue uses the result for limits, and NormParameterValue uses it for the integer
 * encoding. For sensor parameters, NormParameterValue also writes the buffer back into Device.Cfg,
 * going through CompactToModularAxis_Cfg in the modular case. The category classes need their XML
 * nodes assigned before LoadCategoryInfo, which creates Elements from Device.Cfg and their tree
 * nodes; their Reload, counters and parameter lists then aggregate over those Elements.
 */
namespace LorbeRex
{
    using System;
    using System.Windows.Forms;
    using System.Xml;
    using System.Runtime.InteropServices;
    using System.Collections.Generic;


    using ConnectionClassLibrary;

    /// <summary>
    /// Hold all device related data
    /// Can load or save an device config file
    /// </summary>
    public partial class DataClass : IDisposable
    {
        #region SubClass

        /// <summary>
        /// Holds a device related data element like a axis or such
        /// </summary>
        public partial class Element : IDisposable
        {
            #region Private related functions
            /// <summary>
            /// Builds a compact-layout buffer from a modular-layout one. Only the first adder, the
            /// four analog entries and the two axes with their two encoders each are copied. Every
            /// other field of the compact struct stays zero, because the struct starts as an image
            /// of an all-zero buffer.
            /// </summary>
            public byte[] ModularToCompact_Cfg(byte[] peripherieStruct_buf)
            {
                smx_cfg.SMXConfigPeripherie_TYP V1Struct = new smx_cfg.SMXConfigPeripherie_TYP();

                // The compact struct is obtained by marshalling a zeroed buffer of its exact size,
                // so fields not copied below stay zero. The same buffer is later reused to hold
                // the result.
                byte[] cfg_buf = new byte[Marshal.SizeOf(typeof(smx_cfg.SMXConfigPeripherie_TYP))];
                for (int i = 0; i < cfg_buf.Length; i++) cfg_buf[i] = 0;
                GCHandle gc = GCHandle.Alloc(cfg_buf, GCHandleType.Pinned);
                V1Struct = (smx_cfg.SMXConfigPeripherie_TYP)Marshal.PtrToStructure(gc.AddrOfPinnedObject(),
                                                                                   typeof(smx_cfg.SMXConfigPeripherie_TYP));
                gc.Free();

                smx100_cfg.SMXAchsbaugruppe_TYP V2Struct = new smx100_cfg.SMXAchsbaugruppe_TYP();
                // The input buffer is read as the modular struct, so it is expected to be at least
                // as large as SMXAchsbaugruppe_TYP.
                gc = GCHandle.Alloc(peripherieStruct_buf, GCHandleType.Pinned);
                V2Struct = (smx100_cfg.SMXAchsbaugruppe_TYP)Marshal.PtrToStructure(gc.AddrOfPinnedObject(),
                                                                                   typeof(smx100_cfg.SMXAchsbaugruppe_TYP));
                gc.Free();

                //Addierer
                for (int j = 0; j < 1; j++)
                {
                    // The loop runs only once, for j = 0, so only the first adder entry is carried
                    // over.
                    V1Struct.Addierer[j].General_flags = V2Struct.Addierer[j].General_flags;
                    V1Struct.Addierer[j].KlassenID = V2Struct.Addierer[j].KlassenID;
                    V1Struct.Addierer[j].K1 = V2Struct.Addierer[j].K1;
                    V1Struct.Addierer[j].K2 = V2Struct.Addierer[j].K2;
                }

                //Analog
                for (int j = 0; j < 4; j++)
                    V1Struct.Analog[j] = CopyStruct<smx_cfg.ANALOG_TYP>(V2Struct.Analog[j]);

                //Achse
                for (int j = 0; j < 2; j++)
                {
                    // The two layouts are declared as distinct types in smx_cfg and smx100_cfg, so
                    // axis fields are assigned one by one. Encoder records go through CopyStruct
                    // to get the target type.
                    V1Struct.Axis[j].KlassenID = V2Struct.Axis[j].KlassenID;
                    V1Struct.Axis[j].General_flags = V2Struct.Axis[j].General_flags;
                    V1Struct.Axis[j].Modes = V2Struct.Axis[j].Modes;
                    V1Struct.Axis[j].AxisCfgId = V2Struct.Axis[j].AxisCfgId;
                    V1Struct.Axis[j].Messlaenge = V2Struct.Axis[j].Messlaenge;
                    V1Struct.Axis[j].Mittel_Filter = V2Struct.Axis[j].Mittel_Filter;
                    V1Struct.Axis[j].free1 = V2Struct.Axis[j].free1;
                    V1Struct.Axis[j].free2 = V2Struct.Axis[j].free2;
                    V1Struct.Axis[j].free3 = V2Struct.Axis[j].free3;
                    V1Struct.Axis[j].FaktorPos = V2Struct.Axis[j].FaktorPos;
                    V1Struct.Axis[j].FaktorSpeed = V2Struct.Axis[j].FaktorSpeed;
                    V1Struct.Axis[j].MaxSpeed = V2Struct.Axis[j].MaxSpeed;
                    V1Struct.Axis[j].Abschaltschwelle_Pos = V2Struct.Axis[j].Abschaltschwelle_Pos;
                    V1Struct.Axis[j].Abschaltschwelle_Speed = V2Struct.Axis[j].Abschaltschwelle_Speed;
                    V1Struct.Axis[j].Einheit = V2Struct.Axis[j].Einheit;

                    //Geber
                    for (int k = 0; k < 2; k++)
                        V1Struct.Axis[j].Geber[k] = CopyStruct<smx_cfg.GEBER_TYP>(V2Struct.Axis[j].Geber[k]);
                }
                // Marshals the filled compact struct to unmanaged memory and copies it back over
                // cfg_buf. The returned array therefore has exactly the compact struct size.
                int size = Marshal.SizeOf(typeof(smx_cfg.SMXConfigPeripherie_TYP));
                IntPtr retPtr = Marshal.AllocHGlobal(size);

                Marshal.StructureToPtr(V1Struct, retPtr, true);
                Marshal.Copy(retPtr, cfg_buf, 0, cfg_buf.Length);
                Marshal.FreeHGlobal(retPtr);

                return cfg_buf;
            }


            /// <summary>
            /// Merges the axis part of a compact-layout buffer into an existing modular buffer. The
            /// modular struct is read from peripherieStruct_Ori first, so everything except the two
            /// axes and their encoders keeps its original value. The result is written back into
            /// peripherieStruct_Ori, and that same array is returned, so the caller's array is
            /// modified in place.
            /// </summary>
            public byte[] CompactToModularAxis_Cfg(byte[] peripherieStruct_buf, byte[] peripherieStruct_Ori)
            {
                smx100_cfg.SMXAchsbaugruppe_TYP modularStruct = new smx100_cfg.SMXAchsbaugruppe_TYP();
                GCHandle gc = GCHandle.Alloc(peripherieStruct_Ori, GCHandleType.Pinned);
                modularStruct = (smx100_cfg.SMXAchsbaugruppe_TYP)Marshal.PtrToStructure(gc.AddrOfPinnedObject(),
                                                                                        typeof(smx100_cfg.SMXAchsbaugruppe_TYP));
                gc.Free();

                byte[] modularStruct_buf = new byte[peripherieStruct_Ori.Length];
                peripherieStruct_Ori.CopyTo(modularStruct_buf, 0);

                smx_cfg.SMXConfigPeripherie_TYP compactStruct = new smx_cfg.SMXConfigPeripherie_TYP();
                gc = GCHandle.Alloc(peripherieStruct_buf, GCHandleType.Pinned);
                compactStruct = (smx_cfg.SMXConfigPeripherie_TYP)Marshal.PtrToStructure(gc.AddrOfPinnedObject(),
                                                                                        typeof(smx_cfg.SMXConfigPeripherie_TYP));
                gc.Free();

                //Achse
                for (int i = 0; i < 2; i++)
                {
                    // Mirrors the axis copy in ModularToCompact_Cfg in the opposite direction,
                    // with the same fields and the same two encoders per axis.
                    modularStruct.Axis[i].KlassenID = compactStruct.Axis[i].KlassenID;
                    modularStruct.Axis[i].General_flags = compactStruct.Axis[i].General_flags;
                    modularStruct.Axis[i].Modes = compactStruct.Axis[i].Modes;
                    modularStruct.Axis[i].AxisCfgId = compactStruct.Axis[i].AxisCfgId;
                    modularStruct.Axis[i].Messlaenge = compactStruct.Axis[i].Messlaenge;
                    modularStruct.Axis[i].Mittel_Filter = compactStruct.Axis[i].Mittel_Filter;
                    modularStruct.Axis[i].free1 = compactStruct.Axis[i].free1;
                    modularStruct.Axis[i].free2 = compactStruct.Axis[i].free2;
                    modularStruct.Axis[i].free3 = compactStruct.Axis[i].free3;
                    modularStruct.Axis[i].FaktorPos = compactStruct.Axis[i].FaktorPos;
                    modularStruct.Axis[i].FaktorSpeed = compactStruct.Axis[i].FaktorSpeed;
                    modularStruct.Axis[i].MaxSpeed = compactStruct.Axis[i].MaxSpeed;
                    modularStruct.Axis[i].Abschaltschwelle_Pos = compactStruct.Axis[i].Abschaltschwelle_Pos;
                    modularStruct.Axis[i].Abschaltschwelle_Speed = compactStruct.Axis[i].Abschaltschwelle_Speed;
                    modularStruct.Axis[i].Einheit = compactStruct.Axis[i].Einheit;

                    //Geber
                    for (int k = 0; k < 2; k++)
                        modularStruct.Axis[i].Geber[k] = CopyStruct<smx100_cfg.GEBER_TYP>(compactStruct.Axis[i].Geber[k]);
                }
                // The unmanaged block and the copy-back both use the length of
                // peripherieStruct_Ori, so the struct image lands in the original array.
                IntPtr retPtr = Marshal.AllocHGlobal(peripherieStruct_Ori.Length);

                Marshal.StructureToPtr(modularStruct, retPtr, true);
                Marshal.Copy(retPtr, peripherieStruct_Ori, 0, peripherieStruct_Ori.Length);
                Marshal.FreeHGlobal(retPtr);

                return peripherieStruct_Ori;
            }
            #endregion

            #region Parameter related functions



            /// <summary>
            /// Decode the value of a parameter
            /// </summary>
            /// <param name="P">The child reference</param>
            /// <param name="Configuration">The current configuration</param>
            /// <param name="ChangeDefault">return if the default value is changed</param>
            public void DecodeParamValue(Parameter P, byte[] Configuration, bool ChangeDefault, bool ChangeMinMax)
            {
                // Converts P.Val from its stored form to its displayed form. It first scales by
                // the axis factors, the cycle time or AccMax depending on NormStyle, then
                // multiplies by NormConstFactor and rounds. It then asks dllsp100NormCheck for the
                // allowed range, using a compact-layout copy of the peripheral configuration. For
                // a MULTIPLY_SMX_ZYKLUSZEIT_MS timer, a stored 5 becomes 40; for other functions
                // it becomes 5 * Cycletime * 1000.
                Config.Range_typ minMaxTmp;
                minMaxTmp.def = minMaxTmp.min = minMaxTmp.max = 0;
                int encodingTmp = 0;
                // Fast-channel argument for dllsp100NormCheck. It defaults to 1 and may be
                // overridden below by the Acc parameter, by FastChannel for SOS/ZSC LimitSpeed, or
                // by FunctionID for sensors.
                short nSchnellerKanal = 1;
                double dtmp;

                // SpeedFaktor
                if (P.NormStyle != null)
                {
                    // Position
                    if (P.NormStyle.ToUpper() == @"FaktorPos".ToUpper() && MyAxis != null)
                    {
                        // Divides by the owning axis's FaktorPos; for example, 1000 with FaktorPos
                        // 10 gives 100. If the axis has no such value, Val is left unchanged.
                        // EncodeParamValue multiplies by the same factor.
                        double dtmp2;

                        if (MyAxis.GetParameterValue(@"FaktorPos", out dtmp2))
                            P.Val = P.Val / dtmp2;
                    }

                    // Speed
                    if (P.NormStyle.ToUpper() == @"FaktorSpeed".ToUpper() && MyAxis != null)
                    {
                        double dtmp1;

                        if (MyAxis.GetParameterValue(@"FaktorSpeed", out dtmp1))
                            P.Val = P.Val / dtmp1;
                    }

                    // SMX_ZYKLUSZEIT_MS
                    if (P.NormStyle.ToUpper() == @"MULTIPLY_SMX_ZYKLUSZEIT_MS".ToUpper())
                    {
                        // Timer
                        if (P.Function.ToUpper() == @"Timer".ToUpper())
                            P.Val = P.Val * 8;
                        else
                            P.Val = P.Val * Cycletime * 1000;
                    }

                    //Killcmd
                    if (P.NormStyle.ToUpper() == @"NormAccMax".ToUpper() && ParameterExists(@"AccMax"))
                    {
                        // The value is replaced by AccMax / Val, so a stored 4 with AccMax 100
                        // shows as 25. Because this is a reciprocal, encoding applies the same
                        // formula and a shown 25 goes back to 4. A Val of 0 yields an infinite
                        // double rather than an exception.
                        double dtmpAccMax;

                        if (GetParameterConfigurationValue(@"AccMax", out dtmpAccMax))
                            P.Val = dtmpAccMax / P.Val;
                    }
                }

                // ConstFactor
                if (P.NormConstFactor != 0)
                    P.Val = P.Val * P.NormConstFactor;

                // (Math.Round)
                if (P.RoundFkt != -1)
                    P.Val = Math.Round(P.Val, P.RoundFkt, MidpointRounding.AwayFromZero);


                // If this element has an Acc parameter, its value becomes the fast channel,
                // truncated to short; 2.7 becomes 2.
                double acceptedValue;

                if (ParameterExists(@"Acc"))
                {
                    if (GetParameterValue(@"Acc", out acceptedValue))
                        nSchnellerKanal = (short)acceptedValue;
                }
                double dFastChannel;

                // For a LimitSpeed parameter under an SOS or ZSC parent, a nonzero FastChannel
                // selects channel 0. The later SENSOR rule wins over both this and the Acc rule.
                if ((P.Parent != null) && ((@"SOS" == P.Parent.Name.ToUpper()) || (@"ZSC" == P.Parent.Name.ToUpper())))
                {
                    if (P.Name.ToUpper() == @"LimitSpeed".ToUpper())
                    {
                        dFastChannel = 0;
                        P.Parent.GetParameterValue(@"FastChannel", out dFastChannel);
                        if (dFastChannel != 0) nSchnellerKanal = 0;
                    }
                }
                //Einheit Sensoren ungültig, wird auf Schnellsten gesetzt, je nach Sensortype
                if (P.Parent != null && @"SENSOR" == P.Parent.Name.ToUpper())
                    nSchnellerKanal = (short)P.FunctionID;

                // MinMax
                minMaxTmp.def = P.Val;
                byte[] pCfgBuffer;
                // Default zeroed compact buffer. It is passed unchanged to dllsp100NormCheck when
                // neither CompactCase nor ModularCase is set, or when no axis group exists and the
                // offset or length is zero.
                smx_cfg.SMXConfigPeripherie_TYP V1Struct = new smx_cfg.SMXConfigPeripherie_TYP();
                byte[] cfg_buf = new byte[Marshal.SizeOf(typeof(smx_cfg.SMXConfigPeripherie_TYP))];
                for (int i = 0; i < cfg_buf.Length; i++) cfg_buf[i] = 0;
                GCHandle gc = GCHandle.Alloc(cfg_buf, GCHandleType.Pinned);
                V1Struct = (smx_cfg.SMXConfigPeripherie_TYP)Marshal.PtrToStructure(gc.AddrOfPinnedObject(),
                                                                                   typeof(smx_cfg.SMXConfigPeripherie_TYP));
                gc.Free();

                try
                {
                    BinFileHandler fileHandler = new BinFileHandler(Configuration);

                    // In case of compact only configuration
                    if (ParentClass.CompactCase == true)
                    {
                        // Without an axis group, the peripheral bytes are taken straight from the
                        // configuration at PeripherieByteOffset and PeripherieByteLength, but only
                        // if both are nonzero. Otherwise the group's peripheral struct is copied
                        // into the zeroed buffer and must fit inside it.
                        if (MyAchsBG == null)
                        {
                            if (PeripherieByteOffset != 0 && 0 != PeripherieByteLength)
                                cfg_buf = fileHandler.Getbytes(PeripherieByteOffset, PeripherieByteLength);
                        }
                        else
                            MyAchsBG.Achs_PeripherieStruct(Configuration).CopyTo(cfg_buf, 0);
                    }

                    // in case of modular configuration
                    if (ParentClass.ModularCase == true)
                    {
                        // In the modular case, the data is first gathered in a zeroed buffer of
                        // modular size, then converted to the compact layout that
                        // dllsp100NormCheck receives.
                        byte[] modularStruct_buf = new byte[Marshal.SizeOf(typeof(smx100_cfg.SMXAchsbaugruppe_TYP))];
                        for (int i = 0; i < modularStruct_buf.Length; i++) modularStruct_buf[i] = 0;

                        if (MyAchsBG == null)
                        {
                            if (PeripherieByteOffset != 0 && 0 != PeripherieByteLength)
                                modularStruct_buf = fileHandler.Getbytes(PeripherieByteOffset, PeripherieByteLength);
                        }
                        else
                            MyAchsBG.Achs_PeripherieStruct(Configuration).CopyTo(modularStruct_buf, 0);

                        cfg_buf = ModularToCompact_Cfg(modularStruct_buf);
                    }
                    pCfgBuffer = cfg_buf;
                    // Only the returned range is used here. The value passed in comes from
                    // P.NormParamValue(Configuration), not from the freshly scaled P.Val.
                    dllsp100NormCheck(P.NormFkt, pCfgBuffer, P.NormParamValue(Configuration),
                                     out minMaxTmp, out encodingTmp, Cycletime, GetInternalAxisID, nSchnellerKanal);
                }
                catch (Exception ex)
                {
                    // Failures are shown to the user and decoding continues. If the failure
                    // happens before the call, min and max are still 0, which leads the final
                    // check to hide the range.
                    MessageBox.Show(ex.Message);
                }

                // When limits are requested, the range from dllsp100NormCheck is taken first. It
                // is then overridden per P.Function; the match is case-sensitive, so only the
                // exact spellings Timer, Sensor, Addierer and Analog apply.
                if (ChangeMinMax)
                {
                    P.MinVal = P.DefMinVal = minMaxTmp.min;
                    P.MaxVal = P.DefMaxVal = minMaxTmp.max;

                    switch (P.Function)
                    {
                        case @"Timer":
                            // The minimum is Cycletime * 1000, and the maximum is 8 * 3999999 =
                            // 31999992, which uses the same factor 8 as the timer scaling above.
                            P.MinVal = P.DefMinVal = Cycletime * 1000;
                            P.MaxVal = P.DefMaxVal = 8 * 3999999;
                            break;
                        case @"Sensor":
                            // Sensor limits come from the encoder parameter table. The axis's
                            // AxisCfgId is looked up in Device.encCombTable, and the first encoder
                            // table is used for element ID 0, the second for ID 1. The record
                            // whose name equals DefParamName supplies min and max.
                            if (MyAxis != null)
                            {
                                dtmp = 0;

                                if (MyAxis.GetParameterValue(@"AxisCfgId", out dtmp))
                                {
                                    for (int i = 0; i < Device.encCombTable.m_NbrOfCombinations; i++)
                                    {
                                        if (dtmp == Device.encCombTable.m_CombRecords[i].m_AxisCfgID)
                                        {
                                            Config.IF_PARAMETER_TABLE_CSharp aParTbl = new Config.IF_PARAMETER_TABLE_CSharp();

                                            if (ID == 0) aParTbl = Config.GetParamTable(Device.encCombTable.m_CombRecords[i].m_EncA);
                                            if (ID == 1) aParTbl = Config.GetParamTable(Device.encCombTable.m_CombRecords[i].m_EncB);

                                            foreach (Config.IF_PARAMETER_RECORD_CSharp rec in aParTbl.m_Records)
                                            {
                                                if (P.DefParamName == rec.m_pParName)
                                                {
                                                    P.MinVal = P.DefMinVal = rec.m_numMin;
                                                    P.MaxVal = P.DefMaxVal = rec.m_numMax;

                                                    // A record with differing limits turns the range
                                                    // check and its display on.
                                                    if (P.DefMaxVal != P.DefMinVal)
                                                        P.IsMinMaxUsed = P.MinMaxShow = true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                        case @"Addierer":
                            // Adder parameters get the fixed range 0..100 with the range check
                            // switched off.
                            P.MinVal = P.DefMinVal = 0;
                            P.MaxVal = P.DefMaxVal = 100;

                            // MinMaxUsed
                            P.IsMinMaxUsed = false;
                            break;
                        case @"Analog":
                            switch (P.Name.ToUpper())
                            {
                                // Analog parameters are matched by upper-cased name. INMIN and
                                // INMAX get -10000..10000; USCHWELLE gets 0..100, and both filters
                                // get 1..8 with the range check off. Any other name keeps the
                                // range from dllsp100NormCheck.
                                case @"INMIN":
                                    P.MaxVal = P.DefMaxVal = 10000;
                                    P.MinVal = P.DefMinVal = -10000;
                                    break;
                                case @"INMAX":
                                    P.MaxVal = P.DefMaxVal = 10000;
                                    P.MinVal = P.DefMinVal = -10000;
                                    break;
                                case @"USCHWELLE":
                                    P.MaxVal = P.DefMaxVal = 100;
                                    P.MinVal = P.DefMinVal = 0;

                                    // MinMaxUsed
                                    P.IsMinMaxUsed = false;
                                    break;
                                case @"FILTER_IN":
                                    P.MaxVal = P.DefMaxVal = 8;
                                    P.MinVal = P.DefMinVal = 1;

                                    // MinMaxUsed
                                    P.IsMinMaxUsed = false;
                                    break;
                                case @"FILTER_OUT":
                                    P.MaxVal = P.DefMaxVal = 8;
                                    P.MinVal = P.DefMinVal = 1;

                                    // MinMaxUsed
                                    P.IsMinMaxUsed = false;
                                    break;
                            }
                            break;
                    }
                }

                // Applies whether or not limits were changed above: an empty range, such as 0..0
                // after a failed check, hides the limits and disables the range check.
                if (P.DefMaxVal == P.DefMinVal)
                    P.IsMinMaxUsed = P.MinMaxShow = false;

                // Only when requested does the decoded value also become the default value.
                if (ChangeDefault == true) P.DefVal = P.Val;
            }

            /// <summary>
            /// Testing all parameter of this item to encode the input values
            /// </summary>
            public void EncodeParamValue()
            {
                // The return values are discarded; each parameter's result stays in its
                // EncodedVal.
                foreach (Parameter p in Parameters)
                    EncodeParamValue(p);
            }

            /// <summary>
            /// !!!You must use this for global encoding (gets also called from DecodeValue sometimes)
            /// </summary>
            public double NormParameterValue(Parameter P, byte[] Configuration)
            {
                // Computes the device's integer encoding of P.Val through dllsp100NormCheck, using
                // the peripheral struct of the parameter's parent axis group. Without that group
                // or struct, EncodedVal is simply P.Val.
                Config.Range_typ minMaxTmp;
                minMaxTmp.min = minMaxTmp.max = 0;

                P.EncodedVal = P.Val;

                if (P.Parent.MyAchsBG == null || P.Parent.MyAchsBG.Achs_PeripherieStruct(Configuration) == null)
                    return P.EncodedVal;

                byte[] cfg_buf = new byte[Marshal.SizeOf(typeof(smx_cfg.SMXConfigPeripherie_TYP))];

                // Builds the compact-layout buffer for dllsp100NormCheck. This happens outside the
                // try block, so a conversion failure or a struct longer than the compact size
                // propagates to the caller instead of showing a message.
                if (ParentClass.ModularCase == true)
                {
                    cfg_buf = ModularToCompact_Cfg(P.Parent.MyAchsBG.Achs_PeripherieStruct(Configuration));
                }
                else
                {
                    P.Parent.MyAchsBG.Achs_PeripherieStruct(Configuration).CopyTo(cfg_buf, 0);
                }

                // Minimum and Maximum don't need to be calculated
                minMaxTmp.min = 0;
                minMaxTmp.max = 0;
                int encodedTmp = 0;

                // GetParameter value
                double nSchnellerKanal = 1;

                // Picks the fast-channel argument from the parent's upper-cased name; any name not
                // listed keeps 1. For example, FehlerDist under SLS or MSC uses 2, and a sensor
                // uses its FunctionID.
                switch (P.Parent.Name.ToUpper())
                {
                    case @"SEL":
                    case @"ELC":
                    case @"SLP":
                    case @"OLC":
                        // AccDiffMax under SEL, ELC, SLP or OLC passes the parent's AccMax value
                        // as the channel argument. The value is truncated when cast to short, so
                        // 12.7 becomes 12.
                        if (P.Name.ToUpper() == "AccDiffMax".ToUpper())
                            P.Parent.GetParameterValue(@"AccMax", out nSchnellerKanal);
                        break;
                    case @"SLS":
                    case @"MSC":
                        if (P.Name.ToUpper() == "FehlerDist".ToUpper())
                            nSchnellerKanal = 2;
                        break;
                    case @"SOS":
                    case @"ZSC":
                        if (P.Name.ToUpper() == "LimitSpeed".ToUpper())
                        {
                            double tmpFastChannel = 0;
                            P.Parent.GetParameterValue(@"FastChannel", out tmpFastChannel);
                            if (tmpFastChannel != 0) nSchnellerKanal = 0;
                        }
                        break;
                    case @"SENSOR":
                        nSchnellerKanal = P.FunctionID;
                        break;
                }

                // Wrapping N-Style
                try
                {
                    // Net normalization
                    dllsp100NormCheck(P.NormFkt, cfg_buf, P.Val,
                        out minMaxTmp, out encodedTmp, P.Parent.Cycletime,
                        P.InternalAxisID, (short)nSchnellerKanal);
                    // The integer from dllsp100NormCheck replaces the plain value. For sensor
                    // functions, the compact buffer is also written into Device.Cfg at
                    // PeripherieByteOffset + Config.HeaderLen. In the modular case it is first
                    // merged back into the modular layout, which also overwrites the array
                    // returned by Achs_PeripherieStruct.
                    P.EncodedVal = encodedTmp;

                    // in case of a sensor -> write also the structure directly into the device
                    if (P.Function.ToUpper() == @"SENSOR")
                    {
                        //modular buffer in this must be built
                        if (ParentClass.ModularCase == true)
                            cfg_buf = CompactToModularAxis_Cfg(cfg_buf, P.Parent.MyAchsBG.Achs_PeripherieStruct(Configuration));

                        // Configuration und Offsets
                        Array.Copy(cfg_buf, 0, Device.Cfg, PeripherieByteOffset + Config.HeaderLen, cfg_buf.Length);
                    }
                }
                catch (Exception ex)
                {
                    // After an error, EncodedVal holds either P.Val or the integer already
                    // obtained, depending on where the failure happened.
                    MessageBox.Show(ex.Message);
                }

                return P.EncodedVal;
            }

            /// <summary>
            /// Inverse of the scaling in DecodeParamValue: factors that decoding divides by are
            /// multiplied here, and multipliers are divided out. For example, a shown timer value
            /// of 40 becomes 40 / 8 = 5, and NormConstFactor is divided out before rounding. Unlike
            /// NormParameterValue, it does not call dllsp100NormCheck. The result is stored in
            /// P.EncodedVal and also returned.
            /// </summary>
            public double EncodeParamValue(Parameter P)
            {
                double dtmp;
                P.EncodedVal = P.Val;

                if (!(P.NormStyle is null))
                {
                    // FAKTORPOS
                    if ((P.NormStyle.ToUpper() == @"FaktorPos".ToUpper()) && !(MyAxis is null))
                    {
                        // Multiplies by the axis's FaktorPos, undoing the division in
                        // DecodeParamValue; 100 with FaktorPos 10 gives 1000.
                        if (MyAxis.GetParameterValue("FaktorPos", out dtmp))
                            P.EncodedVal = P.EncodedVal * dtmp;
                    }

                    // FAKTORSPEED
                    if ((P.NormStyle.ToUpper() == @"FaktorSpeed".ToUpper()) && !(MyAxis is null))
                    {
                        if (MyAxis.GetParameterValue("FaktorSpeed", out dtmp))
                            P.EncodedVal = P.EncodedVal * dtmp;
                    }

                    // SMX_ZYKLUSZEIT_MS
                    if (P.NormStyle.ToUpper() == @"MULTIPLY_SMX_ZYKLUSZEIT_MS".ToUpper())
                    {
                        // Timer
                        if (P.Function.ToUpper() == @"TIMER")
                            P.EncodedVal = P.EncodedVal / 8;
                        else
                            P.EncodedVal = P.EncodedVal / (Cycletime * 1000);
                    }


                    //Killcmd
                    if (P.NormStyle.ToUpper() == @"NormAccMax".ToUpper() && ParameterExists(@"AccMax"))
                    {
                        // Uses the same reciprocal as decoding, so applying it twice restores the
                        // value: AccMax 100 and 25 give 4.
                        double dtmpAccMax;

                        if (GetParameterConfigurationValue(@"AccMax", out dtmpAccMax))
                            P.EncodedVal = dtmpAccMax / P.EncodedVal;
                    }
                }

                // ConstFactor
                if (P.NormConstFactor != 0)
                    P.EncodedVal = P.EncodedVal / P.NormConstFactor;

                // round
                if (P.RoundFkt != -1)
                    P.EncodedVal = Math.Round(P.EncodedVal, P.RoundFkt, MidpointRounding.AwayFromZero);

                //ResSL2000
                double dRes;

                // Function-specific adjustments happen after rounding and match P.Function
                // case-sensitively. For SSX or ESS, AccMax is divided by 12.5, so 250 gives 20.
                switch (P.Function)
                {
                    case @"SSX":
                    case @"ESS":
                        if (P.Name.ToUpper() == "AccMax".ToUpper())
                            P.EncodedVal = P.EncodedVal / 12.5;
                        break;
                    case "SAC":
                    case "AMC":
                        // For SAC or AMC, a nonzero Resolution parameter on this element
                        // multiplies every parameter except Quelle by 10.
                        if (GetParameterValue("Resolution", out dRes))
                        {
                            if ((P.Name.ToUpper() != "Quelle".ToUpper()) && Convert.ToBoolean(dRes))
                                P.EncodedVal = P.EncodedVal * 10;
                        }
                        break;
                    case @"Addierer":
                        // For adder parameters, P.SetDependAddiererFactorValue() is called, and
                        // EncodedVal is returned as it stands after rounding.
                        P.SetDependAddiererFactorValue();
                        break;
                }

                return P.EncodedVal;
            }
            #endregion
        }

        /// <summary>
        /// Groups the Elements of one supervision category and builds its tree node. Elements are
        /// grouped by axis and then by element name.
        /// </summary>
        public class SupervisionCategory : IDisposable
        {
            public TreeNode Tree_Node = null;
            public XmlNode XML_Category = null;
            public XmlNode XML_FieldsWithID = null;
            public List<Element> Elements = new List<Element>();
            /// <summary>
            /// Passed to each Element created in LoadCategoryInfo.
            /// </summary>
            private DataClass ParentClass = null;
            public bool Visiblity = false;

            public SupervisionCategory(DataClass P)
            {
                ParentClass = P;
            }

            public void Dispose()
            {
                // Disposes every held Element; the list itself is not cleared.
                foreach (Element item in Elements) item.Dispose();
                GC.SuppressFinalize(this);
            }

            /// <summary>
            /// Returns the total parameterscounter
            /// </summary>
            /// <returns>Amount of Parameters</returns>
            public int ParametersCounter(bool SelectedOnly = false)
            {
                // Sum over all held Elements. SelectedOnly is passed through unchanged.
                int ret = 0;

                foreach (Element item in Elements)
                    ret += item.ParametersCounter(SelectedOnly);

                return ret;
            }

            /// <summary>
            /// Property TotalParameters
            /// </summary>
            public List<Parameter> TotalParameters
            {
                get
                {
                    // A new list is built on every access, so changes to it do not affect the
                    // Elements.
                    List<Parameter> ret = new List<Parameter>();

                    // Adding own parameter
                    foreach (Element item in Elements)
                        ret.AddRange(item.TotalParameters);

                    return ret;
                }
            }


            /// <summary>
            /// Sorts axis nodes by their integer Tag in descending order. Every Tag must be a boxed
            /// int, or the cast throws. The == test compares boxes by reference, so equal ints in
            /// separate boxes reach the final else and still give 0.
            /// </summary>
            private static int CompareByTagId(TreeNode x, TreeNode y)
            {
                if ((int)x.Tag < (int)y.Tag)
                    return 1;
                else if (x.Tag == y.Tag)
                    return 0;
                else if ((int)x.Tag > (int)y.Tag)
                    return -1;
                else
                    return 0;
            }

            /// <summary>
            /// Requires XML_Category and XML_FieldsWithID to be set. Each call appends to Elements
            /// without clearing it. Elements are kept even when they get no tree node in MIRENO
            /// view.
            /// </summary>
            public void LoadCategoryInfo()
            {
                Tree_Node = new TreeNode(XML_Category.Name);
                Tree_Node.Name = XML_Category.Name;
                Tree_Node.ImageKey = XML_Category.Name;

                // Add used Elements
                Element newItem;
                foreach (XmlNode dNode in XML_FieldsWithID.ChildNodes)
                {
                    newItem = null;
                    // The XmlNode indexer returns the first child element of the category with the
                    // field's name, or null. Fields with no matching definition are skipped.
                    if (XML_Category[dNode.Name] != null)
                        newItem = new Element(XML_Category[dNode.Name], dNode, null, Device.Cfg, ParentClass, XML_Category.Name, true);


                    // Only elements whose General_flags is true are kept.
                    if (newItem != null)
                        if (newItem.General_flags)
                            Elements.Add(newItem);
                }

                // Add for each Elements a Main Node there the corresponding Elements are generated
                var MainNodes = new List<TreeNode>();
                foreach (var item in Elements)
                {
                    newItem = item;

                    // In MIRENO view, elements that are not active there get no tree node.
                    if (newItem.IsMIRENOActive == false && Config.FormCase == Config.ShowingCase.MIRENO) continue;

                    TreeNode pNodeTmp = null;
                    // Elements with an axis ID get a shared group node named after the ID plus
                    // one, so ID 0 gives Axis-1; each group node is created once. Elements with ID
                    // -1 hang directly under the category node.
                    if (newItem.GetAxisID != -1)
                    {
                        var AxisNameTmp = @"Axis-" + (newItem.GetAxisID + 1).ToString();
                        if (!MainNodes.Exists(node => node.Name == AxisNameTmp))
                        {
                            var tempNode = new TreeNode(AxisNameTmp);
                            tempNode.Tag = newItem.GetAxisID;
                            tempNode.Name = AxisNameTmp;
                            tempNode.ImageKey = @"Axis";
                            MainNodes.Add(tempNode);
                        }
                        pNodeTmp = MainNodes.Find(node => node.Name == AxisNameTmp);
                    }
                    else
                    {
                        pNodeTmp = Tree_Node;
                    }
                    // Below the axis or category node, one node per element name is created once
                    // and reused. Each element's own Tree_Node is then added under it.
                    if (pNodeTmp.Nodes.Find(newItem.Name, false).Length == 0)
                    {
                        var tempNode = new TreeNode(newItem.Name);
                        tempNode.Name = newItem.Name;
                        tempNode.ImageKey = newItem.Name;
                        pNodeTmp.Nodes.Add(tempNode);
                    }
                    pNodeTmp = pNodeTmp.Nodes.Find(newItem.Name, false)[0];
                    pNodeTmp.Nodes.Add(newItem.Tree_Node);
                    // The category becomes visible as soon as any element receives a tree node.
                    Visiblity = true;
                }
                // Sorting descending and inserting each node at index 0 leaves the axis groups in
                // ascending order ahead of the other nodes. For example, IDs 2 and 0 are sorted to
                // Axis-3, Axis-1, and inserting them gives Axis-1, Axis-3.
                MainNodes.Sort(CompareByTagId);
                foreach (var item in MainNodes)
                {
                    Tree_Node.Nodes.Insert(0, item);
                }

            }

            public void Reload()
            {
                // Each Element reloads its data from the shared Device.Cfg buffer.
                foreach (Element Elem in Elements)
                    Elem.Reload(Device.Cfg);
            }

            public void RefreshUsedParameters()
            {
                bool tmp = false;
                foreach (Element Elem in Elements)
                    tmp = Elem.IsMIRENOActive;
            }
        }


        /// <summary>
        /// Holds the axis-group Elements of one category. Each group is built from the whole
        /// category definition plus one ID node, and keeps only groups with active children.
        /// </summary>
        public class AchsBGCategory : IDisposable
        {
            /// <summary>
            /// Reference to the tree node
            /// </summary>
            public TreeNode Tree_Node = null;

            /// <summary>
            /// Reference to the XML SMXConfiguration category
            /// </summary>
            public XmlNode XML_Category = null;

            /// <summary>
            /// Reference to the XML SMXConfiguration category with ID tags (In fact, this can only Modular)
            /// </summary>
            public List<XmlNode> XML_FieldsWithID = new List<XmlNode>();

            /// <summary>
            /// All AchsBG of this category
            /// </summary>
            public List<Element> AchsBGs = new List<Element>();

            /// <summary>
            /// Passed to each axis-group Element created in LoadCategoryInfo.
            /// </summary>
            private DataClass ParentClass = null;

            public bool Visiblity = false;

            public AchsBGCategory(DataClass P)
            {
                ParentClass = P;
            }

            public void Dispose()
            {
                // Disposes each held axis group; the list is not cleared.
                foreach (Element item in AchsBGs) item.Dispose();
                GC.SuppressFinalize(this);
            }

            /// <summary>
            /// Requires XML_Category and the ID nodes to be set beforehand. Each call appends
            /// further groups without clearing AchsBGs.
            /// </summary>
            public void LoadCategoryInfo()
            {
                Tree_Node = new TreeNode(XML_Category.Name);
                Tree_Node.Name = XML_Category.Name;
                Tree_Node.ImageKey = XML_Category.Name;

                // Add used Elements
                Element newItem;
                foreach (XmlNode dNode in XML_FieldsWithID)
                {
                    // The same category definition is combined with each ID node, so the ID node
                    // determines what differs between groups.
                    newItem = new Element(XML_Category, dNode, null, Device.Cfg, ParentClass, XML_Category.Name, true);

                    // Axis children without children of their own are deactivated. The group is
                    // then active only if at least one child is still active; a group whose
                    // children are all inactive axes is dropped.
                    if (newItem != null && newItem.Childs.Count != 0)
                    {
                        // Must have Axis Childs with Elements
                        foreach (Element child in newItem.Childs)
                            if (child.Name.ToUpper() == @"Axis".ToUpper() && child.Childs.Count == 0)
                                child.Active = false;

                        // Aktuell ist immer noch sichtbar
                        newItem.Active = false;
                        foreach (Element child in newItem.Childs)
                            if (child.Active == true)
                                newItem.Active = true;
                    }

                    // Only groups that have children and are active are stored and added under the
                    // category node.
                    if (newItem != null && (newItem.Childs.Count != 0 && newItem.Active))
                    {
                        AchsBGs.Add(newItem);
                        Tree_Node.Nodes.Add(newItem.Tree_Node);
                    }
                }

                // In Export view any listed group shows the category. In other views only a
                // MIRENO-active group does.
                if (AchsBGs.Count > 0 && Config.FormCase == Config.ShowingCase.Export) Visiblity = true;
                foreach (var item in AchsBGs)
                {
                    newItem = item;
                    if (newItem.IsMIRENOActive)
                        Visiblity = true;
                }
            }

            /// <summary>
            /// Amount of Axis based directly on achsbaugruppe
            /// </summary>
            public int AxisCount
            {
                get
                {
                    // Counts children named Axis, ignoring case, across all groups. This includes
                    // axes deactivated during loading, so it equals TotalAxis.Count.
                    int ret = 0;
                    foreach (Element item in AchsBGs)
                        foreach (Element child in item.Childs)
                            if (child.Name.ToUpper() == @"Axis".ToUpper())
                                ret++;

                    return ret;
                }
            }

            /// <summary>
            /// Returns List of all axis
            /// </summary>
            public List<Element> TotalAxis
            {
                get
                {
                    // Returns the same Axis children that AxisCount counts, in group order, as a
                    // new list.
                    var ret = new List<Element>();
                    foreach (Element item in AchsBGs)
                        foreach (Element child in item.Childs)
                            if (child.Name.ToUpper() == @"Axis".ToUpper())
                                ret.Add(child);

                    return ret;
                }
            }

            public void Reload()
            {
                // Each axis group reloads from Device.Cfg.
                foreach (Element aAchsBG in AchsBGs)
                    aAchsBG.Reload(Device.Cfg);
            }

            /// <summary>
            /// Returns the total parameterscounter
            /// </summary>
            /// <returns>Amount of Parameters</returns>
            public int ParametersCounter(bool SelectedOnly = false)
            {
                // Sum over all axis groups, with SelectedOnly passed through.
                int ret = 0;

                foreach (Element item in AchsBGs)
                    ret += item.ParametersCounter(SelectedOnly);

                return ret;
            }

            /// <summary>
            /// Property TotalParameters
            /// </summary>
            public List<Parameter> TotalParameters
            {
                get
                {
                    // A new list is built on every access, concatenating each group's parameters.
                    List<Parameter> ret = new List<Parameter>();

                    // Adding own parameter
                    foreach (Element aAchsBG in AchsBGs)
                        ret.AddRange(aAchsBG.TotalParameters);

                    return ret;
                }
            }

            /// <summary>
            /// Property TotalActiveParameters
            /// </summary>
            public List<Parameter> TotalActiveParameters
            {
                get
                {
                    // Same as TotalParameters, but with each group's active parameters only.
                    List<Parameter> ret = new List<Parameter>();

                    foreach (Element item in AchsBGs)
                        ret.AddRange(item.TotalActiveParameters);

                    return ret;
                }
            }

            /// <summary>
            /// The flag is computed before the null check. Without a tree node, the method returns
            /// without changing anything.
            /// </summary>
            public void RefreshUsedParameters()
            {
                bool used = false;
                foreach (Element item in AchsBGs)
                    if (item.IsMIRENOActive) used = true;

                if (Tree_Node == null) return;
                // A missing font is first set from ParentClass.DefaultTreeviewFont, so the bold
                // and regular variants below always have a base font.
                if (Tree_Node.NodeFont == null) Tree_Node.NodeFont = new System.Drawing.Font(ParentClass.DefaultTreeviewFont, System.Drawing.FontStyle.Regular);
                // The category text is shown bold only in Export view and only while some group is
                // MIRENO-active.
                if (Config.FormCase == Config.ShowingCase.Export)
                {
                    if (used)
                        Tree_Node.NodeFont = new System.Drawing.Font(Tree_Node.NodeFont, System.Drawing.FontStyle.Bold);
                    else
                        Tree_Node.NodeFont = new System.Drawing.Font(Tree_Node.NodeFont, System.Drawing.FontStyle.Regular);
                    // Assigns the text to itself after the font change so the tree view lays the
                    // node out again with the new font.
                    Tree_Node.Text = Tree_Node.Text;
                }
            }
        }


        public partial class PlcTimerCategory : IDisposable
        {
            /// <summary>
            /// Reference to the tree node
            /// </summary>
            public TreeNode Tree_Node = null;

            /// <summary>
            /// Reference to the XML SMXConfiguration category
            /// </summary>
            public XmlNode XML_Category = null;

            /// <summary>
            /// Reference to the XML SMXConfiguration category with ID tags (In fact, this can only Modular)
            /// </summary>
            public XmlNode XML_FieldsWithID = null;

            /// <summary>
            /// Contains the PLC timer element
            /// </summary>
            public Element TimerElement = null;

            /// <summary>
            /// Stored from the constructor argument.
            /// </summary>
            private DataClass ParentClass = null;

            public bool Visiblity = false;

            public PlcTimerCategory(DataClass P)
            {
                ParentClass = P;
            }

            /// <summary>
            /// TimerElement starts as null and is disposed without a check, so it must be assigned
            /// before Dispose is called.
            /// </summary>
            public void Dispose()
            {
                TimerElement.Dispose();
                GC.SuppressFinalize(this);
            }
        }




        #endregion
    }
}
