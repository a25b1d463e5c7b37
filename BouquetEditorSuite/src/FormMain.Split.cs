using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace BouquetEditorSuite
{
    public partial class FormMain : global::System.Windows.Forms.Form
    {
        /// <summary>
        /// Fields 0 to 3 (service id, namespace, transponder id, network id) are hex and stored as
        /// decimal text. Type and index are kept as written.
        /// </summary>
        public void SplitService(string[] Split)
        {
            try
            {
                S_ServiceID = "";
                S_Namespace = "";
                S_TransponderID = "";
                S_NetworkID = "";
                S_ServiceType = "";
                S_ServiceIndex = "";

                S_ServiceID = Conversions.ToString(Hex2Dec(Split[0]));
                S_Namespace = Conversions.ToString(Hex2Dec(Split[1]));
                S_TransponderID = Conversions.ToString(Hex2Dec(Split[2]));
                S_NetworkID = Conversions.ToString(Hex2Dec(Split[3]));
                S_ServiceType = Split[4];
                S_ServiceIndex = Split[5];
            }
            catch (Exception ex)
            {
                ErrorLog("ServiceSplitError", ex.ToString());
                Interaction.MsgBox(Language.GetString("ServiceSplitError"), MsgBoxStyle.Critical, Language.GetString("Error"));
                Environment.Exit(0);
            }
        }

        public void SplitBouquetIndex(string[] Split)
        {
            try
            {
                BI_FileName = "";
                BI_Path = "";
                BI_BouquetName = "";

                // Comparisons are case-sensitive. E1 entries also carry the bouquet path in field
                // 1.
                if (Operators.CompareString(BoxType, "E2", false) == 0)
                {
                    BI_FileName = BFileList[Split[0]];
                }
                else if (Operators.CompareString(BoxType, "E1", false) == 0)
                {
                    BI_FileName = BFileList[Split[0]];
                    BI_Path = Split[1];
                }

                // The bouquet file is opened next to lastservicefile, so that setting has to point
                // at the open folder.
                System.IO.StreamReader F = new System.IO.StreamReader(System.IO.Path.GetDirectoryName(My.MySettingsProperty.Settings.lastservicefile) + "/" + Split[0], System.Text.Encoding.UTF8);
                Line = F.ReadLine();
                // Only the first line is read. A bouquet without #NAME there gets an empty name.
                if (Line != null && Line.StartsWith("#NAME"))
                {
                    BI_BouquetName = Line.Replace("#NAME ", "");
                }
                F.Close();
            }
            catch (Exception ex)
            {
                ErrorLog("BouquetIndexSplitError", ex.ToString());
                Interaction.MsgBox(Language.GetString("BouquetIndexSplitError"), MsgBoxStyle.Critical, Language.GetString("Error"));
                Environment.Exit(0);
            }
        }

        public void SplitBouquet(string[] Split)
        {
            try
            {
                B_FileName = "";
                B_Name = "";
                B_ServiceIndex = "";
                B_Flags = "";
                B_ServiceType = "";
                B_ServiceID = "";
                B_TransponderID = "";
                B_NetworkID = "";
                B_Namespace = "";
                B_ChannelName = "";
                B_AlternativName = "";

                // Field 3 holds the flags, fields 4 to 8 hold type, sid, tsid, onid and namespace
                // in hex, 13 holds the alternative name and 14 the channel name.
                B_FileName = Split[0];
                B_Name = Split[1];
                B_ServiceIndex = "0";
                B_Flags = Split[3];
                B_ServiceType = Conversions.ToString(Hex2Dec(Split[4]));
                B_ServiceID = Conversions.ToString(Hex2Dec(Split[5]));
                B_TransponderID = Conversions.ToString(Hex2Dec(Split[6]));
                B_NetworkID = Conversions.ToString(Hex2Dec(Split[7]));
                B_Namespace = Conversions.ToString(Hex2Dec(Split[8]));

                if (Split.Length > 13)
                {
                    B_AlternativName = Split[13];
                }
                else
                {
                    B_AlternativName = "";
                }

                if (Split.Length > 14)
                {
                    // ':' is the field separator, so the channel name stores its colons as ';' and
                    // they are turned back here.
                    B_ChannelName = Split[14].Replace(";", ":");
                }
                else
                {
                    B_ChannelName = "";
                }
            }
            catch (Exception ex)
            {
                ErrorLog("BouquetSplitError", ex.ToString());
                Interaction.MsgBox(Language.GetString("BouquetSplitError"), MsgBoxStyle.Critical, Language.GetString("Error"));
                Environment.Exit(0);
            }
        }

        /// <summary>
        /// The entries are comma-separated. A single entry is read only as the provider, with "p:"
        /// removed.
        /// </summary>
        public void SplitOther(string[] Split)
        {
            try
            {
                F_Keep = Conversions.ToString(0);
                F_Hide = Conversions.ToString(0);
                F_PMT = Conversions.ToString(0);
                F_New = Conversions.ToString(0);
                F_Other = "";
                P_Video = 0;
                P_Audio = 0;
                P_Teletext = 0;
                P_PCR = 0;
                P_AC3 = 0;
                P_Bitstream = 0;
                P_PCMDelay = 0;

                if (Split.Length > 1)
                {
                    {
                        var withBlock = Split;
                        int loopTo = withBlock.Length - 1;
                        for (int i = 0; i <= loopTo; i++)
                        {
                            if (withBlock[i].StartsWith("p:"))
                            {
                                S_Provider = withBlock[i].Replace("p:", "");
                            }
                            if (withBlock[i].StartsWith("f:"))
                            {
                                F_Flag = withBlock[i].Replace("f:", "");
                                // The flag values act as bits: 1 keep, 2 hide, 4 PMT. For example,
                                // 0005 sets keep and PMT. Only these exact four-digit strings are
                                // matched.
                                if (Operators.CompareString(F_Flag, "0001", false) == 0)
                                {
                                    F_Keep = Language.GetString("Yes");
                                }
                                else if (Operators.CompareString(F_Flag, "0002", false) == 0)
                                {
                                    F_Hide = Language.GetString("Yes");
                                }
                                else if (Operators.CompareString(F_Flag, "0003", false) == 0)
                                {
                                    F_Keep = Language.GetString("Yes");
                                    F_Hide = Language.GetString("Yes");
                                }
                                else if (Operators.CompareString(F_Flag, "0004", false) == 0)
                                {
                                    F_PMT = Language.GetString("Yes");
                                }
                                else if (Operators.CompareString(F_Flag, "0005", false) == 0)
                                {
                                    F_Keep = Language.GetString("Yes");
                                    F_PMT = Language.GetString("Yes");
                                }
                                else if (Operators.CompareString(F_Flag, "0006", false) == 0)
                                {
                                    F_Hide = Language.GetString("Yes");
                                    F_PMT = Language.GetString("Yes");
                                }
                                else if (Operators.CompareString(F_Flag, "0007", false) == 0)
                                {
                                    F_Keep = Language.GetString("Yes");
                                    F_Hide = Language.GetString("Yes");
                                    F_PMT = Language.GetString("Yes");
                                }

                                // "40" marks a new service and is checked apart from the 0001 to
                                // 0007 values.
                                if (Operators.CompareString(F_Flag, "40", false) == 0)
                                {
                                    F_New = Language.GetString("Yes");
                                }
                            }
                            // The match is case-sensitive, so upper-case C: entries fall through
                            // to F_Other.
                            if (Operators.CompareString(withBlock[i].Contains("c:").ToString(), "True", false) == 0)
                            {
                                string C = withBlock[i].Replace("c:", "");
                                // The first two digits give the pid type and the rest is its hex
                                // value. For example, c:0101ff is an audio pid with value 01ff.
                                if (C.StartsWith("00"))
                                {
                                    P_Video = Conversions.ToInteger(Hex2Dec(C.Remove(0, 2)));
                                }
                                else if (C.StartsWith("01"))
                                {
                                    P_Audio = Conversions.ToInteger(Hex2Dec(C.Remove(0, 2)));
                                }
                                else if (C.StartsWith("02"))
                                {
                                    P_Teletext = Conversions.ToInteger(Hex2Dec(C.Remove(0, 2)));
                                }
                                else if (C.StartsWith("03"))
                                {
                                    P_PCR = Conversions.ToInteger(Hex2Dec(C.Remove(0, 2)));
                                }
                                else if (C.StartsWith("04"))
                                {
                                    P_AC3 = Conversions.ToInteger(Hex2Dec(C.Remove(0, 2)));
                                }
                                else if (C.StartsWith("05"))
                                {
                                    P_Bitstream = Conversions.ToInteger(Hex2Dec(C.Remove(0, 2)));
                                }
                                else if (C.StartsWith("06"))
                                {
                                    P_PCMDelay = Conversions.ToInteger(Hex2Dec(C.Remove(0, 2)));
                                }
                            }
                            // Entries that are not provider, flag or pid are collected
                            // comma-joined in F_Other.
                            if (withBlock[i].StartsWith("p:") == false && withBlock[i].StartsWith("f:") == false && withBlock[i].StartsWith("c:") == false)
                            {
                                F_Other += withBlock[i] + ",";
                            }
                        }
                    }
                }
                else
                {
                    S_Provider = Split[0].Replace("p:", "");
                }

                // The trailing comma from the last collected entry is removed.
                if (F_Other.Length > 1 && F_Other.EndsWith(","))
                {
                    F_Other = F_Other.Remove(F_Other.Length - 1, 1);
                }
            }
            catch (Exception ex)
            {
                ErrorLog("OtherSplitError", ex.ToString());
                Interaction.MsgBox(Language.GetString("OtherSplitError"), MsgBoxStyle.Critical, Language.GetString("Error"));
                Environment.Exit(0);
            }
        }
    }
}
