using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using CANvas.Utilities.PublicFunctions;
using CANvas.Utilities.Enumerations;

namespace CANvas.Utilities.ConfigFile
{
    using Convert = System.Convert;

    /// <summary>
    /// Filter algorithms to be used by the various ConfigFile subclasses to set filter values.
    /// The class is implemented in Generic mode so as to be able to be used by any hardware
    /// without depending on the specific hardware filter characteristics
    /// </summary>
    public static class FilterAlgorithm
    {

        #region Set Filters For Message Header Range

        /// <summary>
        /// Sets the filters values from the values collected by the dialog for the message header range
        /// </summary>
        /// <param name="dsUseRanges">Dataset containing filter values</param>
        /// <param name="inputBase">Input base</param>
        /// <param name="lIDtype">List-type variable containing the ID type which is extended (true) or standard (false) of the measurement channel filter</param>
        /// <param name="lChEnb">List-type variable containing the value whether or not the measurement channel is enabled in the configuration, on top of whether filter is enabled</param>
        /// <param name="lFilEnb">List-type variable containing the value whether or not the specific filter is enabled in the configuration</param>
        /// <param name="lDownSamp">List-type variable containing the value of down sampling factor</param>
        /// <param name="lMsgID">List-type variable containing the message identifier</param>
        /// <param name="lMsgMask">List-type variable containing the filter mask</param>
        public static void SetFiltersUsingRanges(DataSet dsUseRanges, INPUT_BASE inputBase, List<bool> lIDtype, List<bool> lChEnb, List<bool> lFilEnb, List<int> lDownSamp, List<string> lMsgID, List<string> lMsgMask)
        {
            // Each row of table 0 produces exactly one entry in every output list, so all six
            // lists stay index-aligned per filter.
            int iNum = dsUseRanges.Tables[0].Rows.Count;

            for (int i = 0; i < iNum; i++)
            {
                // The Enable, Extended, First, Last and DownSampling columns are read by name; a
                // missing column or a DBNull value throws here or in the cast.
                if ((bool)dsUseRanges.Tables[0].Rows[i]["Enable"])
                {
                    lChEnb.Add(true); //Enable Filter
                    lFilEnb.Add(true);
                    lDownSamp.Add(int.Parse(dsUseRanges.Tables[0].Rows[i]["DownSampling"].ToString()));

                    string sMaskFirst = string.Empty;
                    string sMaskLast = string.Empty;
                    if ((bool)dsUseRanges.Tables[0].Rows[i]["Extended"])
                    {
                        lIDtype.Add(true);

                        if (inputBase == INPUT_BASE.DEC)
                        {
                            sMaskFirst = PublicFunctions.PublicFunctions.UintString2bin(dsUseRanges.Tables[0].Rows[i]["First"].ToString(), 29);
                            sMaskLast = PublicFunctions.PublicFunctions.UintString2bin(dsUseRanges.Tables[0].Rows[i]["Last"].ToString(), 29);
                            // The extended ID is left-padded with zeros to eight hex digits.
                            // Standard IDs instead get three digits followed by trailing spaces.
                            string sAux1 = PublicFunctions.PublicFunctions.Uint2hex(PublicFunctions.PublicFunctions.UintString2uint(dsUseRanges.Tables[0].Rows[i]["First"].ToString()));
                            while (sAux1.Length < 8) sAux1 = "0" + sAux1;
                            lMsgID.Add(sAux1);
                        }
                        else
                        {
                            string sAux = dsUseRanges.Tables[0].Rows[i]["First"].ToString();
                            sMaskFirst = PublicFunctions.PublicFunctions.Hex2bin(sAux, 29);
                            sMaskLast = PublicFunctions.PublicFunctions.Hex2bin(dsUseRanges.Tables[0].Rows[i]["Last"].ToString(), 29);
                            while (sAux.Length < 8) sAux = "0" + sAux;
                            lMsgID.Add(sAux);
                        }

                        // The mask keeps ones from the most significant bit down to the first bit
                        // where First and Last differ, then zeros after it. Example (11 bit):
                        // First 0x100, Last 0x10F agree on the top 7 bits, so the mask is 0x7F0.
                        // The ID written out is First, so First should have zeros in the
                        // masked-off bits for the range to line up.
                        string msgMaskAux = string.Empty;
                        bool bContinue = false;
                        for (int j = 0; j < sMaskFirst.Length; j++)
                        {
                            if (sMaskFirst.Substring(j, 1) == sMaskLast.Substring(j, 1) && !bContinue)
                                msgMaskAux = msgMaskAux + "1";
                            else
                            {
                                // Once a difference is found, every lower bit is cleared,
                                // including bits that happen to match again. This keeps the mask a
                                // contiguous prefix.
                                bContinue = true;
                                msgMaskAux = msgMaskAux + "0";
                            }
                        }
                        string sAux2 = PublicFunctions.PublicFunctions.Bin2hex(msgMaskAux);
                        while (sAux2.Length < 8) sAux2 = "0" + sAux2;
                        lMsgMask.Add(sAux2);
                    }
                    else
                    {
                        lIDtype.Add(false);

                        if (inputBase == INPUT_BASE.DEC)
                        {
                            sMaskFirst = PublicFunctions.PublicFunctions.UintString2bin(dsUseRanges.Tables[0].Rows[i]["First"].ToString(), 11);
                            sMaskLast = PublicFunctions.PublicFunctions.UintString2bin(dsUseRanges.Tables[0].Rows[i]["Last"].ToString(), 11);
                            // Standard values are written as three hex digits padded with spaces
                            // to eight characters. The output strings are fixed width whatever the
                            // ID type.
                            string sAux3 = PublicFunctions.PublicFunctions.Uint2hex(PublicFunctions.PublicFunctions.UintString2uint(dsUseRanges.Tables[0].Rows[i]["First"].ToString()));
                            while (sAux3.Length < 3) sAux3 = "0" + sAux3;
                            while (sAux3.Length < 8) sAux3 = sAux3 + " ";
                            lMsgID.Add(sAux3);
                        }
                        else
                        {
                            string sAux = dsUseRanges.Tables[0].Rows[i]["First"].ToString();
                            sMaskFirst = PublicFunctions.PublicFunctions.Hex2bin(sAux, 11);
                            sMaskLast = PublicFunctions.PublicFunctions.Hex2bin(dsUseRanges.Tables[0].Rows[i]["Last"].ToString(), 11);
                            while (sAux.Length < 3) sAux = "0" + sAux;
                            while (sAux.Length < 8) sAux = sAux + " ";
                            lMsgID.Add(sAux);
                        }

                        string msgMaskAux = string.Empty;
                        bool bContinue = false;
                        for (int j = 0; j < sMaskFirst.Length; j++)
                        {
                            if (sMaskFirst.Substring(j, 1) == sMaskLast.Substring(j, 1) && !bContinue)
                                msgMaskAux = msgMaskAux + "1";
                            else
                            {
                                bContinue = true;
                                msgMaskAux = msgMaskAux + "0";
                            }
                        }
                        string sAux4 = PublicFunctions.PublicFunctions.Bin2hex(msgMaskAux);
                        while (sAux4.Length < 3) sAux4 = "0" + sAux4;
                        while (sAux4.Length < 8) sAux4 = sAux4 + " ";
                        lMsgMask.Add(sAux4);
                    }
                }
                else
                {
                    // A disabled row still takes a slot in every list, with an extended pass-all
                    // ID and mask, so later filters keep their positions.
                    lIDtype.Add(true); //Extended ID Filter
                    lChEnb.Add(false);
                    lFilEnb.Add(false);
                    lDownSamp.Add(1); //Fake value
                    lMsgID.Add("00000000"); //Fake value
                    lMsgMask.Add("1FFFFFFF"); //Fake value
                }
            }
        }
        #endregion

        #region Set Filters Message ID List

        /// <summary>
        /// Sets the filters values from the values collected by the dialog for the message ID list
        /// </summary>
        /// <param name="lID">Variables containing the ID list</param>
        /// <param name="lDS">Variables containing the down sampling</param>
        /// <param name="lSE">Variables containing the flag whether the ID is standard or extended</param>
        /// <param name="lIDtype">List-type variable to store the flag if the ID type is extended (true) or standard (false)</param>
        /// <param name="inputBase">Input base</param>
        /// <param name="bLogAll">Flag if the configuration ignores all filters and logs everything (true) or not (false)</param>
        /// <param name="sLogAllDS">down sampling to use if log all IDs flag is true</param>
        /// <param name="lChEnb">List-type variable containing the value whether or not the measurement channel is enabled in the configuration, on top of whether filter is enabled</param>
        /// <param name="lFilEnb">List-type variable containing the value whether or not the specific filter is enabled in the configuration</param>
        /// <param name="lDownSamp">List-type variable containing the value of down sampling factor</param>
        /// <param name="lMsgID">List-type variable containing the message identifier</param>
        /// <param name="lMsgMask">List-type variable containing the filter mask</param>
        public static void SetFilters(List<string> lID, List<string> lDS, List<string> lSE, ref List<bool> lIDtype, INPUT_BASE inputBase, bool bLogAll, string sLogAllDS, ref List<bool> lChEnb, ref List<bool> lFilEnb, ref List<int> lDownSamp, ref List<string> lMsgID, ref List<string> lMsgMask, bool bSetIDbits, byte bIDfirstBit, byte bIDlenBits)
        {
            // Deduplication runs only in bSetIDbits mode, where distinct full IDs can reduce to
            // the same selected bits. pgnSize is read after this call, so it counts the
            // deduplicated list.
            if(bSetIDbits)
            {
                //Some PGNs may be repeated but have a different down sampling factor
                //In order to be able to distribute all IDs between the 4 filters we shall remove from the list those repeated IDs going for the most conservative down sampling factor
                RemoveDuplicatePGNs(ref lID, ref lDS, ref lSE);
            }
            
            int pgnSize = lID.Count; //Number of IDs
            // Dummy table to get the unique down sampling entries in the Listview
            DataTable dtTempStandard = new DataTable("TemporaryDataTableStandard");
            DataTable dtTempExtended = new DataTable("TemporaryDataTableExtended");
            dtTempStandard.Columns.Add("DS_S");
            dtTempExtended.Columns.Add("DS_E");

            for (int i = 0; i < pgnSize; i++)
            {
                // Type flags are compared as the lowercase string "false" here, while
                // Convert.ToBoolean is used elsewhere. Any other spelling of false is counted as
                // extended.
                if (lSE[i] == "false")
                {
                    DataRow row = dtTempStandard.NewRow();

                    row[0] = lDS[i];

                    dtTempStandard.Rows.Add(row);
                }
                else
                {
                    DataRow row = dtTempExtended.NewRow();
                    row[0] = lDS[i];
                    dtTempExtended.Rows.Add(row);
                }
            }

            //Obtain unique down sampling entries
            DataTable dtUniqueTempStandard = PublicFunctions.PublicFunctions.CreateDatatableWithUniqueColumn(dtTempStandard, "DS_S");
            DataTable dtUniqueTempExtended = PublicFunctions.PublicFunctions.CreateDatatableWithUniqueColumn(dtTempExtended, "DS_E");
            
            //Obtain the number of nunique down sampling factor to determine how many filters per channel shall be set.
            int iNumUniqueStandard = dtUniqueTempStandard.Rows.Count;
            int iNumUniqueExtended = dtUniqueTempExtended.Rows.Count;
            // The number of distinct down-sampling values, counted separately per ID type, picks
            // the distribution branch. The same factor used by both standard and extended IDs
            // counts twice.
            int iNumUnique = iNumUniqueStandard + iNumUniqueExtended;

            List<string> lDSStandard =new List<string>();
            List<string> lDSExtended = new List<string>();
            //Setting up list with down sampling factors
            for (int i = 0; i < dtUniqueTempStandard.Rows.Count; i++)
            {
                lDSStandard.Add(dtUniqueTempStandard.Rows[i]["DS_S"].ToString());
            }
            for (int i = 0; i < dtUniqueTempExtended.Rows.Count; i++)
            {
                lDSExtended.Add(dtUniqueTempExtended.Rows[i]["DS_E"].ToString());
            }

            // For the filter path, filters are enabled only for as many slots as there are IDs. In
            // the grouped branch pgnSize is at least 5, so all four are enabled.
            if (!bLogAll)
            {
                for (int i = 0; i < 4; i++)
                {
                    if (i < pgnSize)
                    {
                        lChEnb.Add(true); //Enable Filter
                        lFilEnb.Add(true);
                    }
                    else
                    {
                        lChEnb.Add(false); //Disable non-required filters.
                        lFilEnb.Add(false);
                    }
                }
            }
            else
            {
                // In log-all mode the first two channel flags are enabled and filters 3 and 4 are
                // flagged as filter-enabled. The four ID and mask entries below match this layout.
                for (int i = 0; i < 4; i++)
                {
                    if (i < 2)
                    {
                        lChEnb.Add(true); //Enable Filter
                        lFilEnb.Add(false);
                    }
                    else
                    {
                        lChEnb.Add(false); 
                        lFilEnb.Add(true);
                    }
                }
            }

            // With no IDs every slot gets an extended pass-all ID and mask. In log-all mode the
            // slots use different type/ID combinations with the log-all down sampling.
            if (pgnSize == 0) //Pass everything through the filters, i.e. Log all IDs
            {
                for (int i = 0; i < 4; i++)
                {

                    if (!bLogAll)
                    {
                        lIDtype.Add(true); //Extended ID
                        lMsgID.Add("00000000");
                        lMsgMask.Add("1FFFFFFF");
                        lDownSamp.Add(1);
                    }
                    else
                    {
                        if (i == 0)
                        {
                            lIDtype.Add(false); //Standard
                            lMsgID.Add("00000000");
                            lMsgMask.Add("1FFFFFFF");
                        }
                        else if (i == 1)
                        {
                            lIDtype.Add(true); //Extended ID
                            lMsgID.Add("00000000");
                            lMsgMask.Add("1FFFFFFF");
                        }
                        else if (i == 2)
                        {
                            lIDtype.Add(true); //Extended ID
                            lMsgID.Add("00000001");
                            lMsgMask.Add("1FFFFFFF");
                        }
                        else
                        {
                            lIDtype.Add(true); //Extended ID
                            lMsgID.Add("00000002");
                            lMsgMask.Add("1FFFFFFF");
                        }

                        // In log-all mode sLogAllDS must parse as an int, or int.Parse throws.
                        lDownSamp.Add(int.Parse(sLogAllDS));
                    }
                }
            }
            else if (pgnSize > 0 && pgnSize < 5)
            {
                // Up to four IDs each get their own filter with an exact mask; no grouping is
                // needed.
                SetSimpleFilters(ref pgnSize, ref lID, ref lDS, ref lSE, ref lIDtype, inputBase, ref lDownSamp, ref lMsgID, ref lMsgMask, ref bSetIDbits,ref bIDfirstBit,ref bIDlenBits);
            }
            else //Apply sorting algorithm to filter IDs
            {
                //Preparing the 4 new lists
                List<string> lFilter1ID = new List<string>();
                List<string> lFilter2ID = new List<string>();
                List<string> lFilter3ID = new List<string>();
                List<string> lFilter4ID = new List<string>();

                //Set parameters from sort algorithm.
                if (iNumUnique == 1)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        if (iNumUniqueStandard != 0)
                        {
                            lDownSamp.Add(int.Parse(lDSStandard[0]));
                            lIDtype.Add(false);
                        }
                        else
                        {
                            lDownSamp.Add(int.Parse(lDSExtended[0]));
                            lIDtype.Add(true);
                        }
                    }
                    DistributeIDsTo4Filters(ref lFilter1ID, ref lFilter2ID, ref lFilter3ID, ref lFilter4ID, ref lID, Convert.ToBoolean(lSE[0]), inputBase, bSetIDbits, bIDfirstBit, bIDlenBits);
                }
                else if (iNumUnique == 2)
                {
                    List<List<string>> lFilterTypes = new List<List<string>>(iNumUnique);
                    for (int i = 0; i < iNumUnique; i++)
                    {
                        List<string> lAux = new List<string>();
                        lFilterTypes.Add(lAux);
                    }

                    List<bool> bLDS = new List<bool>();

                    for (int i = 0; i < iNumUniqueStandard; i++)
                    {
                        lDownSamp.Add(int.Parse(lDSStandard[i]));
                        lDownSamp.Add(int.Parse(lDSStandard[i]));
                        lIDtype.Add(false);
                        lIDtype.Add(false);
                        bLDS.Add(false);
                    }

                    for (int i = iNumUniqueStandard; i < iNumUnique; i++)
                    {
                        lDownSamp.Add(int.Parse(lDSExtended[i - iNumUniqueStandard]));
                        lDownSamp.Add(int.Parse(lDSExtended[i - iNumUniqueStandard]));
                        lIDtype.Add(true);
                        lIDtype.Add(true);
                        bLDS.Add(true);
                    }
                    List<string> lFilterType1 = new List<string>();
                    List<string> lFilterType2 = new List<string>();
                    for (int i=0; i< pgnSize; i++)
                    {
                        // An ID goes to the group whose down-sampling string matches exactly. A
                        // standard group is checked against standard values only, and likewise for
                        // extended. Strings such as "2" and "02" are different groups.
                        if (!Convert.ToBoolean(lSE[i])) //If it is a standard type
                        {
                            for(int j=0;j< iNumUniqueStandard; j++) //Check the DS to see the filter type to assgin it
                            {
                                if (lDSStandard[j] == lDS[i]) //Then assign the PGN to the corresponding filter type list
                                {
                                    lFilterTypes[j].Add(lID[i]);
                                }
                            }
                        }
                        else //Same for the extended type
                        {
                            for (int j = iNumUniqueStandard; j < iNumUnique; j++)
                            {
                                if (lDSExtended[j- iNumUniqueStandard] == lDS[i])
                                {
                                    lFilterTypes[j].Add(lID[i]);
                                }
                            }
                        }
                    }

                    lFilterType1 = lFilterTypes[0];
                    lFilterType2 = lFilterTypes[1];

                    DistributeIDsTo2Filters(ref lFilter1ID, ref lFilter2ID, ref lFilterType1, bLDS[0], inputBase, bSetIDbits, bIDfirstBit, bIDlenBits);
                    DistributeIDsTo2Filters(ref lFilter3ID, ref lFilter4ID, ref lFilterType2, bLDS[1], inputBase, bSetIDbits, bIDfirstBit, bIDlenBits);
                }
                else if (iNumUnique == 3)
                {
                    List<List<string>> lFilterTypes = new List<List<string>>(iNumUnique);
                    for (int i = 0; i < iNumUnique; i++)
                    {
                        List<string> lAux = new List<string>();
                        lFilterTypes.Add(lAux);
                    }

                    for(int i = 0; i < pgnSize; i++)
                    {
                        if (!Convert.ToBoolean(lSE[i])) //If it is a standard type
                        {
                            for (int j = 0; j < iNumUniqueStandard; j++) //Check the DS to see the filter type to assgin it
                            {
                                if (lDSStandard[j] == lDS[i]) //Then assign the PGN to the corresponding filter type list
                                {
                                    lFilterTypes[j].Add(lID[i]);
                                }
                            }
                        }
                        else //Same for the extended type
                        {
                            for (int j = iNumUniqueStandard; j < iNumUnique; j++)
                            {
                                if (lDSExtended[j - iNumUniqueStandard] == lDS[i])
                                {
                                    lFilterTypes[j].Add(lID[i]);
                                }
                            }
                        }
                    }
                    List<string> lFilterType1 = lFilterTypes[0];
                    List<string> lFilterType2 = lFilterTypes[1];
                    List<string> lFilterType3 = lFilterTypes[2];

                    int iFilterType1Qty = lFilterType1.Count;
                    int iFilterType2Qty = lFilterType2.Count;
                    int iFilterType3Qty = lFilterType3.Count;

                    List<bool> bLDS = new List<bool>();
                    List<string> lDSUnique = new List<string>();
                    //1-> standard and 2-> extended
                    for (int i = 0; i < iNumUniqueStandard; i++)
                    {
                        bLDS.Add(false);
                        lDSUnique.Add(lDSStandard[i]);
                    }
                    for (int i = iNumUniqueStandard; i < iNumUnique; i++)
                    {
                        bLDS.Add(true);
                        lDSUnique.Add(lDSExtended[i- iNumUniqueStandard]);
                    }

                    // Ties fall to the later branches. For example, if groups 1 and 2 are equal
                    // and larger than group 3, the last else splits group 3 even though it is
                    // smallest.
                    if (iFilterType1Qty > iFilterType2Qty && iFilterType1Qty > iFilterType3Qty)
                    {
                        lDownSamp.Add(int.Parse(lDSUnique[0]));
                        lDownSamp.Add(int.Parse(lDSUnique[0]));
                        lIDtype.Add(bLDS[0]);
                        lIDtype.Add(bLDS[0]);
                        lDownSamp.Add(int.Parse(lDSUnique[1]));
                        lIDtype.Add(bLDS[1]);
                        lDownSamp.Add(int.Parse(lDSUnique[2]));
                        lIDtype.Add(bLDS[2]);

                        DistributeIDsTo2Filters(ref lFilter1ID, ref lFilter2ID, ref lFilterType1, bLDS[0], inputBase, bSetIDbits, bIDfirstBit, bIDlenBits);
                        lFilter3ID = lFilterType2;
                        lFilter4ID = lFilterType3;
                    }
                    else if (iFilterType1Qty > iFilterType2Qty)
                    {
                        lDownSamp.Add(int.Parse(lDSUnique[2]));
                        lDownSamp.Add(int.Parse(lDSUnique[2]));
                        lIDtype.Add(bLDS[2]);
                        lIDtype.Add(bLDS[2]);
                        lDownSamp.Add(int.Parse(lDSUnique[0]));
                        lIDtype.Add(bLDS[0]);
                        lDownSamp.Add(int.Parse(lDSUnique[1]));
                        lIDtype.Add(bLDS[1]);

                        DistributeIDsTo2Filters(ref lFilter1ID, ref lFilter2ID, ref lFilterType3, bLDS[2], inputBase, bSetIDbits, bIDfirstBit, bIDlenBits);
                        lFilter3ID = lFilterType1;
                        lFilter4ID = lFilterType2;
                    }
                    else if(iFilterType2Qty > iFilterType3Qty)
                    {
                        lDownSamp.Add(int.Parse(lDSUnique[1]));
                        lDownSamp.Add(int.Parse(lDSUnique[1]));
                        lIDtype.Add(bLDS[1]);
                        lIDtype.Add(bLDS[1]);
                        lDownSamp.Add(int.Parse(lDSUnique[0]));
                        lIDtype.Add(bLDS[0]);
                        lDownSamp.Add(int.Parse(lDSUnique[2]));
                        lIDtype.Add(bLDS[2]);

                        DistributeIDsTo2Filters(ref lFilter1ID, ref lFilter2ID, ref lFilterType2, bLDS[1], inputBase, bSetIDbits, bIDfirstBit, bIDlenBits);
                        lFilter3ID = lFilterType1;
                        lFilter4ID = lFilterType3;
                    }
                    else
                    {
                        lDownSamp.Add(int.Parse(lDSUnique[2]));
                        lDownSamp.Add(int.Parse(lDSUnique[2]));
                        lIDtype.Add(bLDS[2]);
                        lIDtype.Add(bLDS[2]);
                        lDownSamp.Add(int.Parse(lDSUnique[0]));
                        lIDtype.Add(bLDS[0]);
                        lDownSamp.Add(int.Parse(lDSUnique[1]));
                        lIDtype.Add(bLDS[1]);

                        DistributeIDsTo2Filters(ref lFilter1ID, ref lFilter2ID, ref lFilterType3, bLDS[2], inputBase, bSetIDbits, bIDfirstBit, bIDlenBits);
                        lFilter3ID = lFilterType1;
                        lFilter4ID = lFilterType2;
                    }
                    
                    
                }
                else
                {
                    List<List<string>> lFilterTypes = new List<List<string>>(iNumUnique);
                    for (int i = 0; i < iNumUnique; i++)
                    {
                        List<string> lAux = new List<string>();
                        lFilterTypes.Add(lAux);
                    }

                    for (int i = 0; i < iNumUniqueStandard; i++)
                    {
                        lDownSamp.Add(int.Parse(lDSStandard[i]));
                        lIDtype.Add(false);
                    }

                    for (int i = iNumUniqueStandard; i < iNumUnique; i++)
                    {
                        lDownSamp.Add(int.Parse(lDSExtended[i - iNumUniqueStandard]));
                        lIDtype.Add(true);
                    }

                    for (int i = 0; i < pgnSize; i++)
                    {
                        if (!Convert.ToBoolean(lSE[i]))
                        {
                            for (int j = 0; j < iNumUniqueStandard; j++)
                            {
                                if (lDSStandard[j] == lDS[i])
                                {
                                    lFilterTypes[j].Add(lID[i]);
                                }
                            }
                        }
                        else
                        {
                            for (int j = iNumUniqueStandard; j < iNumUnique; j++)
                            {
                                if (lDSExtended[j - iNumUniqueStandard] == lDS[i])
                                {
                                    lFilterTypes[j].Add(lID[i]);
                                }
                            }
                        }
                    }
                    lFilter1ID = lFilterTypes[0];
                    lFilter2ID = lFilterTypes[1];
                    lFilter3ID = lFilterTypes[2];
                    lFilter4ID = lFilterTypes[3];
                }

                // The ID type for each filter is read back from lIDtype, which must already hold
                // this call's four entries in slot order. Entries from earlier use of the same
                // list would shift these indexes.
                SetOneFilterMultipleIDs(ref lFilter1ID, Convert.ToBoolean(lIDtype[0]), inputBase, ref lMsgID, ref lMsgMask, bSetIDbits, bIDfirstBit, bIDlenBits);
                SetOneFilterMultipleIDs(ref lFilter2ID, Convert.ToBoolean(lIDtype[1]), inputBase, ref lMsgID, ref lMsgMask, bSetIDbits, bIDfirstBit, bIDlenBits);
                SetOneFilterMultipleIDs(ref lFilter3ID, Convert.ToBoolean(lIDtype[2]), inputBase, ref lMsgID, ref lMsgMask, bSetIDbits, bIDfirstBit, bIDlenBits);
                SetOneFilterMultipleIDs(ref lFilter4ID, Convert.ToBoolean(lIDtype[3]), inputBase, ref lMsgID, ref lMsgMask, bSetIDbits, bIDfirstBit, bIDlenBits);
            }
        }

        /// <summary>
        /// Sets the filter value when more than one message ID is assigned to it
        /// </summary>
        /// <param name="lFilterIDs">List-type variable containing the assigned ID list</param>
        /// <param name="bIDtype">Flag whether the ID type is extended (true) or standard (false)</param>
        /// <param name="inputBase">Input base</param>
        /// <param name="lMsgID">List-type variable containing the message identifier</param>
        /// <param name="lMsgMask">List-type variable containing the filter mask</param>
        private static void SetOneFilterMultipleIDs(ref List<string> lFilterIDs, bool bIDtype, INPUT_BASE inputBase, ref List<string> lMsgID, ref List<string> lMsgMask, bool bSetIDbits, byte bIDfirstBit, byte bIDlenBits)
        {
            int i = 0;
            int iNum = lFilterIDs.Count;
            // A lone ID uses the exact-match path, so its mask is the full field and not an
            // agreement mask of one element.
            if (iNum == 1)
            {
                SetOneFilter(lFilterIDs[0], bIDtype, inputBase, ref lMsgID, ref lMsgMask,bSetIDbits,bIDfirstBit,bIDlenBits);
                return;
            }

            uint ID;
            
            uint sum1;
            uint sum2;

            // Both accumulators start at all ones over the compared bits: the full 11 or 29 bit
            // field, or only the selected ID bits when bSetIDbits is set. Bits outside this range
            // never reach the mask.
            if(!bSetIDbits)
            {
                if (!bIDtype)
                {
                    sum1 = 2047;
                    sum2 = 2047;
                }
                else
                {
                    sum1 = 536870911;
                    sum2 = 536870911;
                }

            }
            else
            {
                if (!bIDtype)
                {
                    sum1 = PublicFunctions.PublicFunctions.Bin2uint(SetSimpleMaskMsgPartID(11, ref bIDfirstBit, ref bIDlenBits));
                    sum2 = sum1;
                }
                else
                {
                    sum1 = PublicFunctions.PublicFunctions.Bin2uint(SetSimpleMaskMsgPartID(29, ref bIDfirstBit, ref bIDlenBits));
                    sum2 = sum1;
                }
            }

            for (i = 0; i < iNum; i++)
            {
                ID = SetIDdec(lFilterIDs[i], bIDtype, inputBase,bSetIDbits,bIDfirstBit,bIDlenBits);
                // sum1 keeps only the bits that are 1 in every ID, and sum2 keeps only the bits
                // that are 0 in every ID. Their OR is the mask of positions where all IDs agree,
                // and sum1 is the common value on those positions. Example: 0x100 and 0x101 give
                // ID 0x100 and mask 0x7FE.
                sum1 = sum1 & ID;
                sum2 = sum2 & ~ID;
            }

            // The mask is built from the agreement bits, so the filter also passes every other ID
            // that matches on those bits. Grouping dissimilar IDs together widens what gets
            // logged.
            string msgID = PublicFunctions.PublicFunctions.Uint2hex(sum1);
            string msgMask = PublicFunctions.PublicFunctions.Uint2hex(sum1 | sum2);

            while (msgID.Length < 8) msgID = msgID + " ";
            while (msgMask.Length < 8) msgMask = msgMask + " ";

            lMsgID.Add(msgID);
            lMsgMask.Add(msgMask);
        }

        /// <summary>
        /// Distribute the ID list between the 2 filters available for a channel and sets the filter value
        /// </summary>
        /// <param name="lFilter1ID">List-type variable containing the ID list for filter 1</param>
        /// <param name="lFilter2ID">List-type variable containing the ID list for filter 2</param>
        /// <param name="lID">List-type variable containing the ID list to be distributed</param>
        /// <param name="bIDtype">Flag if the ID type is extended (true) or stadard (false)</param>
        /// <param name="inputBase">Input base</param>
        private static void DistributeIDsTo2Filters(ref List<string> lFilter1ID, ref List<string> lFilter2ID, ref List<string> lID, bool bIDtype, INPUT_BASE inputBase, bool bSetIDbits, byte bIDfirstBit, byte bIDlenBits)
        {
            int r1 = 0; //First ID of least similar couple
            int r2 = 0; //Second ID of least similar couple

            // nompar is decremented in the search loop, whose inner loop runs over all IDs. It is
            // reset from lID.Count before assignment.
            int nompar = lID.Count;
            List<uint> iID = new List<uint>(nompar); //Convert list of IDs to their equivalent decimal.
            for (int i = 0; i < nompar; i++)
            {
                iID.Add(SetIDdec(lID[i], bIDtype, inputBase,bSetIDbits,bIDfirstBit,bIDlenBits));
            }
            int k = nompar - 1;

            uint sim;
            // The start value 100 is above the largest possible similarity (29), so the first pair
            // always replaces it. r1 and r2 stay 0 when there are fewer than two IDs, and then
            // both filters are seeded with the same ID.
            uint minsim = 100;

            // Seeds are the least similar pair, so the two filters start from the most different
            // bit patterns. On ties the first pair found is kept.
            for (int i = 0; i < k; i++) //loop to decide which couple of IDs are the least similar
            {
                for (int j = i + 1; j < iID.Count; j++)
                {
                    sim = GetBinarySimilarity(iID[i], iID[j], bIDtype);
                    if (minsim > sim)
                    {
                        minsim = sim;
                        r1 = i;
                        r2 = j;
                    }
                }
                nompar--;
            }

            uint agg1;
            uint agg2;

            if (!bSetIDbits)
            {
                if (!bIDtype)
                {
                    agg1 = 2047;
                    agg2 = 2047;
                }
                else
                {
                    agg1 = 536870911;
                    agg2 = 536870911;
                }
            }
            else
            {
                if (!bIDtype)
                {
                    agg1 = PublicFunctions.PublicFunctions.Bin2uint(SetSimpleMaskMsgPartID(11, ref bIDfirstBit, ref bIDlenBits));
                    agg2 = agg1;
                }
                else
                {
                    agg1 = PublicFunctions.PublicFunctions.Bin2uint(SetSimpleMaskMsgPartID(29, ref bIDfirstBit, ref bIDlenBits));
                    agg2 = agg1;
                }
            }

            uint agg1x = agg1;
            uint agg2x = agg2;

            uint crit1;
            uint crit2;
            uint minc1 = 0;
            uint minc2 = 0;

            lFilter1ID.Add(lID[r1]);
            lFilter2ID.Add(lID[r2]);

            agg1 = agg1 & iID[r1];
            agg2 = agg2 & ~iID[r1];
            agg1x = agg1x & iID[r2];
            agg2x = agg2x & ~iID[r2];

            // minc values count the agreement bits left in each filter mask. More ones means a
            // narrower filter that lets fewer unwanted IDs through.
            minc1 = GetNumBitOnesInID(agg1 | agg2, bIDtype);
            minc2 = GetNumBitOnesInID(agg1x | agg2x, bIDtype);

            nompar = lID.Count;

            for (int i = 0; i < nompar; i++)
            {
                if (i != r1 && i != r2)
                {

                    crit1 = GetNumBitOnesInID((agg1 & iID[i]) | (agg2 & ~iID[i]), bIDtype);
                    crit2 = GetNumBitOnesInID((agg1x & iID[i]) | (agg2x & ~iID[i]), bIDtype);
                    //the maximize the highest value of the minimum criteria value
                    if (Math.Min(minc2, crit1) > Math.Min(minc1, crit2))
                    {
                        agg1 = agg1 & iID[i];
                        agg2 = agg2 & ~iID[i];
                        minc1 = crit1;
                        lFilter1ID.Add(lID[i]);
                    }
                    else
                    {
                        agg1x = agg1x & iID[i];
                        agg2x = agg2x & ~iID[i];
                        minc2 = crit2;
                        lFilter2ID.Add(lID[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Distribute the ID list between the 4 filters available for a measurement channel and sets the filter value
        /// </summary>
        /// <param name="lFilter1ID">List-type variable containing the ID list for filter 1</param>
        /// <param name="lFilter2ID">List-type variable containing the ID list for filter 2</param>
        /// <param name="lFilter3ID">List-type variable containing the ID list for filter 3</param>
        /// <param name="lFilter4ID">List-type variable containing the ID list for filter 4</param>
        /// <param name="lID">List-type variable containing the ID list to be distributed</param>
        /// <param name="bIDtype">Flag if the ID type is extended (true) or standard (false)</param>
        /// <param name="inputBase">Input base</param>
        private static void DistributeIDsTo4Filters(ref List<string> lFilter1ID, ref List<string> lFilter2ID, ref List<string> lFilter3ID, ref List<string> lFilter4ID, ref List<string> lID, bool bIDtype, INPUT_BASE inputBase, bool bSetIDbits, byte bIDfirstBit, byte bIDlenBits)
        {
            int nompar = lID.Count;
            List<uint> iID = new List<uint>(nompar); //Convert list of IDs to their equivalent decimal.
            for (int i = 0; i < nompar; i++)
            {
                iID.Add(SetIDdec(lID[i], bIDtype, inputBase, bSetIDbits, bIDfirstBit, bIDlenBits));
            }
            int k = nompar - 1;

            // Index 100 means "not yet found"; the three pairs are all found once three pairs are
            // compared, which the five or more IDs that reach here give.
            int r1 = 100; //First ID of least similar couple
            int r2 = 100; //Second ID of least similar couple
            int r3 = 100; //First ID of second least similar couple
            int r4 = 100; //Second ID of second least similar couple
            int r5 = 100; //First ID of third least similar couple
            int r6 = 100; //Second ID of third least similar couple

            uint sim;
            uint minsim1 = 100; //Lowest similarity found
            uint minsim2 = 100; //Second lowest similarity found
            uint minsim3 = 100; //Third lowest similarity found

            for (int i = 0; i < k; i++) //loop to decide which couples of IDs are the least similar
            {
                for (int j = i + 1; j < iID.Count; j++)
                {
                    sim = GetBinarySimilarity(iID[i], iID[j], bIDtype);

                    // Keeps the three lowest similarities. When a lower one is found, older pairs
                    // shift down from (r1,r2) to (r3,r4) to (r5,r6), so three candidate pairs are
                    // kept for seeding four filters.
                    if (minsim2 > sim)
                    {
                        minsim3 = minsim2;
                        if (minsim1 > sim)
                        {
                            minsim2 = minsim1;
                            minsim1 = sim;
                            r5 = r3;
                            r3 = r1;
                            r1 = i;
                            r6 = r4;
                            r4 = r2;
                            r2 = j;
                        }
                        else
                        {
                            minsim2 = sim;
                            r5 = r3;
                            r3 = i;
                            r6 = r4;
                            r4 = j;
                        }
                    }
                    else if (minsim3 > sim)
                    {
                        minsim3 = sim;
                        r5 = i;
                        r6 = j;
                    }
                }
                nompar--;
            }

            uint agg1;
            uint agg2;

            if (!bSetIDbits)
            {
                if (!bIDtype)
                {
                    agg1 = 2047;
                    agg2 = 2047;
                }
                else
                {
                    agg1 = 536870911;
                    agg2 = 536870911;
                }
            }
            else
            {
                if (!bIDtype)
                {
                    agg1 = PublicFunctions.PublicFunctions.Bin2uint(SetSimpleMaskMsgPartID(11, ref bIDfirstBit, ref bIDlenBits));
                    agg2 = agg1;
                }
                else
                {
                    agg1 = PublicFunctions.PublicFunctions.Bin2uint(SetSimpleMaskMsgPartID(29, ref bIDfirstBit, ref bIDlenBits));
                    agg2 = agg1;
                }
            }
            uint agg1x = agg1;
            uint agg2x = agg2;
            uint agg1y = agg1;
            uint agg2y = agg2;
            uint agg1z = agg1;
            uint agg2z = agg2;

            int iSeed3; //Index of the first ID assigned to filter 3
            int iSeed4; //Index of the first ID assigned to filter 4

            lFilter1ID.Add(lID[r1]);
            lFilter2ID.Add(lID[r2]);

            // Seeds for filters 3 and 4 are taken from the candidate pairs while trying to avoid
            // reusing r1 or r2 as a first element. Only some index clashes are checked, so a seed
            // can repeat an ID already placed in filters 1 or 2.
            if (r3 != r1)
            {
                lFilter3ID.Add(lID[r3]);
                iSeed3 = r3;
                if (r4 != r2)
                {
                    lFilter4ID.Add(lID[r4]);
                    iSeed4 = r4;
                }
                else if (r6 != r2)
                {
                    lFilter4ID.Add(lID[r6]);
                    iSeed4 = r6;
                }
                else
                {
                    lFilter4ID.Add(lID[r5]);
                    iSeed4 = r5;
                }
            }
            else if (r5 != r1)
            {
                lFilter3ID.Add(lID[r5]);
                lFilter4ID.Add(lID[r4]);
                iSeed3 = r5;
                iSeed4 = r4;
            }
            else
            {
                lFilter3ID.Add(lID[r4]);
                lFilter4ID.Add(lID[r6]);
                iSeed3 = r4;
                iSeed4 = r6;
            }

            agg1 = agg1 & iID[r1];
            agg2 = agg2 & ~iID[r1];
            agg1x = agg1x & iID[r2];
            agg2x = agg2x & ~iID[r2];
            agg1y = agg1y & iID[iSeed3];
            agg2y = agg2y & ~iID[iSeed3];
            agg1z = agg1z & iID[iSeed4];
            agg2z = agg2z & ~iID[iSeed4];

            uint minc1 = GetNumBitOnesInID(agg1 | agg2, bIDtype);
            uint minc2 = GetNumBitOnesInID(agg1x | agg2x, bIDtype);
            uint minc3 = GetNumBitOnesInID(agg1y | agg2y, bIDtype);
            uint minc4 = GetNumBitOnesInID(agg1z | agg2z, bIDtype);

            nompar = lID.Count;

            uint crit1;
            uint crit2;
            uint crit3;
            uint crit4;
            uint cand1;
            uint cand2;
            uint cand3;
            uint cand4;

            // Seed indexes are skipped, and each other ID is placed once where the smallest mask
            // width over all four filters stays highest. Ties go to the later filter, which is
            // filter 4 in most ties.
            for (int i = 0; i < nompar; i++)
            {
                if (i != r1 && i != r2 && i != iSeed3 && i != iSeed4)
                {
                    crit1 = GetNumBitOnesInID((agg1 & iID[i]) | (agg2 & ~iID[i]), bIDtype);
                    crit2 = GetNumBitOnesInID((agg1x & iID[i]) | (agg2x & ~iID[i]), bIDtype);
                    crit3 = GetNumBitOnesInID((agg1y & iID[i]) | (agg2y & ~iID[i]), bIDtype);
                    crit4 = GetNumBitOnesInID((agg1z & iID[i]) | (agg2z & ~iID[i]), bIDtype);

                    //Minimum criteria value of all filters if the ID is assigned to each of them
                    cand1 = Math.Min(Math.Min(crit1, minc2), Math.Min(minc3, minc4));
                    cand2 = Math.Min(Math.Min(minc1, crit2), Math.Min(minc3, minc4));
                    cand3 = Math.Min(Math.Min(minc1, minc2), Math.Min(crit3, minc4));
                    cand4 = Math.Min(Math.Min(minc1, minc2), Math.Min(minc3, crit4));

                    //fix the index that has the highest minimum,
                    if (cand1 > cand2)
                    {
                        if (cand1 > cand3)
                        {
                            if (cand1 > cand4)
                            {
                                agg1 = agg1 & iID[i];
                                agg2 = agg2 & ~iID[i];
                                minc1 = crit1;
                                lFilter1ID.Add(lID[i]);
                            }
                            else
                            {
                                agg1z = agg1z & iID[i];
                                agg2z = agg2z & ~iID[i];
                                minc4 = crit4;
                                lFilter4ID.Add(lID[i]);
                            }
                        }
                        else if (cand3 > cand4)
                        {
                            agg1y = agg1y & iID[i];
                            agg2y = agg2y & ~iID[i];
                            minc3 = crit3;
                            lFilter3ID.Add(lID[i]);
                        }
                        else
                        {
                            agg1z = agg1z & iID[i];
                            agg2z = agg2z & ~iID[i];
                            minc4 = crit4;
                            lFilter4ID.Add(lID[i]);
                        }
                    }
                    else if (cand2 > cand3)
                    {
                        if (cand2 > cand4)
                        {
                            agg1x = agg1x & iID[i];
                            agg2x = agg2x & ~iID[i];
                            minc2 = crit2;
                            lFilter2ID.Add(lID[i]);
                        }
                        else
                        {
                            agg1z = agg1z & iID[i];
                            agg2z = agg2z & ~iID[i];
                            minc4 = crit4;
                            lFilter4ID.Add(lID[i]);
                        }
                    }
                    else if (cand3 > cand4)
                    {
                        agg1y = agg1y & iID[i];
                        agg2y = agg2y & ~iID[i];
                        minc3 = crit3;
                        lFilter3ID.Add(lID[i]);
                    }
                    else
                    {
                        agg1z = agg1z & iID[i];
                        agg2z = agg2z & ~iID[i];
                        minc4 = crit4;
                        lFilter4ID.Add(lID[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the filter value when only 1 to 4 message IDs are specified.
        /// </summary>
        /// <param name="iNum">Number of IDs</param>
        /// <param name="lID">List-type variable containing the ID list</param>
        /// <param name="lDS">List-type variable containing the down sampling factor for the IDs</param>
        /// <param name="lSE">List-type variable containing the type of IDs, extended (true) or standard (false)</param>
        /// <param name="lIDtype">List-type variable containing the flag if the type of ID is extended (true) or standard (false)</param>
        /// <param name="inputBase">Input base</param>
        /// <param name="lDownSamp">List-type variable containing the value of down sampling factor</param>
        /// <param name="lMsgID">List-type variable containing the message identifier</param>
        /// <param name="lMsgMask">List-type variable containing the filter mask</param>
        private static void SetSimpleFilters(ref int iNum, ref List<string> lID, ref List<string> lDS, ref List<string> lSE, ref List<bool> lIDtype, INPUT_BASE inputBase, ref List<int> lDownSamp, ref List<string> lMsgID, ref List<string> lMsgMask, ref bool bSetIDbits, ref byte bIDfirstBit, ref byte bIDlenBits)
        {
            // Always four entries per list, with unused slots set to an extended pass-all ID and
            // mask and down sampling 1.
            for (int i = 0; i < 4; i++)
            {
                if (i < iNum)
                {
                    SetOneFilter(lID[i], Convert.ToBoolean(lSE[i]), inputBase, ref lMsgID, ref lMsgMask,bSetIDbits, bIDfirstBit,bIDlenBits);
                    lDownSamp.Add(int.Parse(lDS[i]));
                    lIDtype.Add(Convert.ToBoolean(lSE[i]));
                }
                else
                {
                    lIDtype.Add(true);
                    lMsgID.Add("00000000");
                    lMsgMask.Add("1FFFFFFF");
                    lDownSamp.Add(1);
                }
            }
        }

        /// <summary>
        /// Method to set the message ID and mask for a filter that has only one ID
        /// </summary>
        /// <param name="sID">String variable containing the ID</param>
        /// <param name="bIDtype">Flag if the ID type is extended (true) or standard (false)</param>
        /// <param name="inputBase">Input base</param>
        /// <param name="lMsgID">List-type variable containing the message identifier</param>
        /// <param name="lMsgMask">List-type variable containing the filter mask</param>
        private static void SetOneFilter(string sID, bool bIDtype, INPUT_BASE inputBase, ref List<string> lMsgID, ref List<string> lMsgMask, bool bSetIDbits, byte bIDfirstBit, byte bIDlenBits)
        {
            string msgID = SetIDhex(sID, bIDtype, inputBase, bSetIDbits, bIDfirstBit, bIDlenBits);
            while (msgID.Length < 8) msgID = msgID + " ";
            lMsgID.Add(msgID);

            // A single ID matches exactly over the whole field, or only over the selected bit
            // range when bSetIDbits is set.
            if(!bSetIDbits)
            {
                if (!bIDtype)
                {
                    lMsgMask.Add("7FF     ");
                }
                else
                {
                    lMsgMask.Add("1FFFFFFF");
                }
            }
            else
            {
                if (!bIDtype)
                {
                    string sAux = PublicFunctions.PublicFunctions.Bin2hex(SetSimpleMaskMsgPartID(11, ref bIDfirstBit, ref bIDlenBits));
                    while (sAux.Length < 8) sAux = sAux + " ";
                    lMsgMask.Add(sAux);
                }
                else
                {
                    string sAux = PublicFunctions.PublicFunctions.Bin2hex(SetSimpleMaskMsgPartID(29, ref bIDfirstBit, ref bIDlenBits));
                    while (sAux.Length < 8) sAux = sAux + " ";
                    lMsgMask.Add(sAux);
                }
            }
        }

        /// <summary>
        /// Sets the message ID to be placed in the message identifier filter value
        /// </summary>
        /// <param name="sID">String variable containing the ID</param>
        /// <param name="bIDtype">Flag if the ID type is extended (true) or standard (false)</param>
        /// <param name="inputBase">Input base</param>
        /// <returns></returns>
        private static string SetIDhex(string sID, bool bIDtype, INPUT_BASE inputBase, bool bSetIDbits, byte bIDfirstBit, byte bIDlenBits)
        {
            // Without bSetIDbits a hex input is returned as given, so its width comes straight
            // from the user's text. Decimal input is converted to hex.
            if (inputBase == INPUT_BASE.DEC)
            {
                if (!bIDtype) //Standard view in decimal
                {
                    if (!bSetIDbits)
                    {
                        return PublicFunctions.PublicFunctions.IntString2hex(sID);
                    }
                    else
                    {
                        // In bSetIDbits mode the value is read with bIDlenBits bits and placed
                        // into an 11 or 29 bit field starting at bIDfirstBit.
                        return PublicFunctions.PublicFunctions.Bin2hex(PublicFunctions.PublicFunctions.GetIDstringAsBin(PublicFunctions.PublicFunctions.UintString2bin(sID, bIDlenBits), 11, bIDfirstBit, bIDlenBits));
                    }
                }
                else
                {
                    if (!bSetIDbits)
                    {
                        return PublicFunctions.PublicFunctions.IntString2hex(sID);
                    }
                    else
                    {
                        return PublicFunctions.PublicFunctions.Bin2hex(PublicFunctions.PublicFunctions.GetIDstringAsBin(PublicFunctions.PublicFunctions.UintString2bin(sID, bIDlenBits), 29, bIDfirstBit, bIDlenBits));
                    }
                }
            }
            else
            {
                if (!bIDtype)
                {
                    if (!bSetIDbits)
                    {
                        return sID;
                    }
                    else
                    {
                        return PublicFunctions.PublicFunctions.Bin2hex(PublicFunctions.PublicFunctions.GetIDstringAsBin(PublicFunctions.PublicFunctions.Hex2bin(sID, bIDlenBits), 11, bIDfirstBit, bIDlenBits));
                    }
                }
                else
                {
                    if (!bSetIDbits)
                    {
                        return sID;
                    }
                    else
                    {
                        return PublicFunctions.PublicFunctions.Bin2hex(PublicFunctions.PublicFunctions.GetIDstringAsBin(PublicFunctions.PublicFunctions.Hex2bin(sID, bIDlenBits), 29, bIDfirstBit, bIDlenBits));
                    }
                }
            }
        }

        /// <summary>
        /// Sets the message ID to be placed in the message identifier filter value
        /// </summary>
        /// <param name="sID">String variable containing the ID</param>
        /// <param name="bIDtype">Flag if the ID type is extended (true) or standard (false)</param>
        /// <param name="inputBase">Input base</param>
        /// <returns></returns>
        private static uint SetIDdec(string sID, bool bIDtype, INPUT_BASE inputBase, bool bSetIDbits, byte bIDfirstBit, byte bIDlenBits)
        {
            // Must convert the same way as SetIDhex, because the masks built from these values are
            // applied to IDs written by SetIDhex.
            if (inputBase == INPUT_BASE.DEC)
            {
                if (!bIDtype)
                {
                    if (!bSetIDbits)
                    {
                        return PublicFunctions.PublicFunctions.UintString2uint(sID);
                    }
                    else
                    {
                        return PublicFunctions.PublicFunctions.Bin2uint(PublicFunctions.PublicFunctions.GetIDstringAsBin(PublicFunctions.PublicFunctions.UintString2bin(sID, bIDlenBits), 11, bIDfirstBit, bIDlenBits));
                    }
                }
                else
                {
                    if (!bSetIDbits)
                    {
                        return PublicFunctions.PublicFunctions.UintString2uint(sID);
                    }
                    else
                    {
                        return PublicFunctions.PublicFunctions.Bin2uint(PublicFunctions.PublicFunctions.GetIDstringAsBin(PublicFunctions.PublicFunctions.UintString2bin(sID, bIDlenBits), 29, bIDfirstBit, bIDlenBits));
                    }
                }
            }
            else
            {
                if (!bIDtype)
                {
                    if (!bSetIDbits)
                    {
                        return PublicFunctions.PublicFunctions.Hex2uint(sID);
                    }
                    else
                    {
                        return PublicFunctions.PublicFunctions.Bin2uint(PublicFunctions.PublicFunctions.GetIDstringAsBin(PublicFunctions.PublicFunctions.Hex2bin(sID, bIDlenBits), 11, bIDfirstBit, bIDlenBits));
                    }
                }
                else
                {
                    if (!bSetIDbits)
                    {
                        return PublicFunctions.PublicFunctions.Hex2uint(sID);
                    }
                    else
                    {
                        return PublicFunctions.PublicFunctions.Bin2uint(PublicFunctions.PublicFunctions.GetIDstringAsBin(PublicFunctions.PublicFunctions.Hex2bin(sID, bIDlenBits), 29, bIDfirstBit, bIDlenBits));
                    }
                }
            }
        }

        /// <summary>
        /// Set up the mask for the ID part of the ID field. The least significnat bits matter.
        /// </summary>
        /// <param name="bLenString">Number of bits that the ID field has, either 11 for standard or 29 for extended</param>
        /// <param name="bIDfirstBit">integer variable containing the least significant bit position</param>
        /// <param name="bIDlenBits">integer variable containing the number of bits</param>
        /// <returns></returns>
        private static string SetSimpleMaskMsgPartID(byte bLenString, ref byte bIDfirstBit, ref byte bIDlenBits)
        {
            // Number of zeros placed after the ones. With bIDfirstBit counted from 1, the string
            // is (bIDfirstBit - 1) zeros, then bIDlenBits ones, then these zeros, for a total of
            // bLenString characters. Example: length 29, first bit 9, 18 bits gives 8 zeros, 18
            // ones and 3 zeros. The byte arithmetic wraps if bIDfirstBit + bIDlenBits exceeds
            // bLenString + 1.
            byte iNumLeadZeros = (byte)(bLenString - bIDlenBits - bIDfirstBit + 1);
            StringBuilder sBmask = new StringBuilder();
            // The loops start at 1, so a first bit of 1 adds no zeros before the ones.
            for (byte i = 1; i < bIDfirstBit; i++)
            {
                sBmask.Append("0");
            }
            for (byte i = 1; i <= bIDlenBits; i++)
            {
                sBmask.Append("1");
            }
            for (byte i = 1; i <= iNumLeadZeros; i++)
            {
                sBmask.Append("0");
            }

            return sBmask.ToString();
        }

        /// <summary>
        /// Removes duplicates in the ID list and assign the most conservative values for those repeated IDs.
        /// </summary>
        /// <param name="lID">List-type variable containing the ID list</param>
        /// <param name="lDS">List-type variable containing the down sampling factor for the IDs</param>
        /// <param name="lSE">List-type variable containing the type of IDs, extended (true) or standard (false)</param>
        private static void RemoveDuplicatePGNs(ref List<string> lID, ref List<string> lDS, ref List<string> lSE)
        {
            //Create temporary table with all IDs and the relevant parameters to keep most conservative down sampling.
            DataTable dtTemp = new DataTable("TemporaryDataTable");
            dtTemp.Columns.Add("ID");
            dtTemp.Columns.Add("SE");
            dtTemp.Columns.Add("DS");

            for (int i = 0; i < lID.Count; i++)
            {
                DataRow row = dtTemp.NewRow();
                row[0] = lID[i];
                row[1] = lSE[i];
                row[2] = lDS[i];
                dtTemp.Rows.Add(row);
            }

            // Duplicates are merged by ID. Which SE and DS values survive depends on
            // CreateDatatableWithUniqueColumnAddCols.
            string[] aArrayColDel = new string[] { "SE", "DS" };

            DataTable dtUniqueTemp = PublicFunctions.PublicFunctions.CreateDatatableWithUniqueColumnAddCols(dtTemp, "ID", aArrayColDel);

            int iRows = dtUniqueTemp.Rows.Count;

            List<string> lUniqueID = new List<string>(iRows);
            List<string> lUniqueSE = new List<string>(iRows);
            List<string> lUniqueDS = new List<string>(iRows);

            for (int i = 0; i < iRows; i++)
            {
                lUniqueID.Add(dtUniqueTemp.Rows[i]["ID"].ToString());
                // Lowercasing matches the "false" string test in SetFilters.
                lUniqueSE.Add(dtUniqueTemp.Rows[i]["SE"].ToString().ToLower()); //Flag is presented in all lower case when the unique function is executed
                lUniqueDS.Add(dtUniqueTemp.Rows[i]["DS"].ToString());

            }
            // The caller's lists are cleared and refilled in place, so the caller sees the
            // deduplicated lists through the ref arguments.
            lID.Clear();
            lSE.Clear();
            lDS.Clear();

            lID.AddRange(lUniqueID.ToArray());
            lSE.AddRange(lUniqueSE.ToArray());
            lDS.AddRange(lUniqueDS.ToArray());
        }

        /// <summary>
        /// Obtains the similarity between 2 IDs
        /// </summary>
        /// <param name="iID1">integer variable containing the first ID</param>
        /// <param name="iID2">integer variable containing the second ID</param>
        /// <param name="bIDtype">Flag if the ID type is extended (true) or standard (false)</param>
        /// <returns></returns>
        private static uint GetBinarySimilarity(uint iID1, uint iID2, bool bIDtype)
        {
            // Similarity counts equal bit positions: XNOR of the two IDs, then counting ones only
            // within the 11 or 29 ID bits. Example (standard): 0x100 and 0x101 differ in one bit,
            // so the similarity is 10.
            return GetNumBitOnesInID(~(iID1 ^ iID2), bIDtype);
        }

        /// <summary>
        /// Returns the number of bits with value 1 within an ID
        /// </summary>
        /// <param name="iVal">integer variable with the ID</param>
        /// <param name="bIDtype">Flag if the ID type is extended (true) or standard (false)</param>
        /// <returns></returns>
        private static uint GetNumBitOnesInID(uint iVal, bool bIDtype)
        {
            string sBox = string.Empty;

            // The bit string is built at the ID width, so the upper bits of a complemented value
            // should fall outside the counted range.
            if (!bIDtype)
            {
                sBox = PublicFunctions.PublicFunctions.UintString2bin(iVal.ToString(), 11);
            }
            else
            {
                sBox = PublicFunctions.PublicFunctions.UintString2bin(iVal.ToString(), 29);
            }

            int iBLen = sBox.Length;
            uint w = 0;

            for (int i = 0; i < iBLen; i++)
            {
                if (sBox[i] == '1') w++;
            }
            return w;
        }
        #endregion
    }
}
