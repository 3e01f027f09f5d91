/*
 * Builds the text of a CAN logger's config.ini from the user's settings and writes it to disk.
 * CreateConfigIniFile first fills six parallel per-channel lists: channel enable, filter enable,
 * extended-ID flag, down-sampling prescaler, message ID and mask. It fills them either from ranges
 * in a DataSet through SetFiltersUsingRanges or from an ID list through SetFilters. With more than
 * four IDs, SetFilters groups them into four channels by bit similarity and
 * SetOneFilterMultipleIDs reduces each group to one ID/mask pair. The values are then padded to
 * fixed widths, CreateConfigString joins them into INI sections, and SaveConfigFile writes the
 * file and reports the result in a message box. The channel lists are read by index 0–3, so every
 * filter path must leave at least four entries in each.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Data;

/// <summary>
/// Stateless static helper. All data moves through parameters, many passed by ref so the helpers
/// can append to, or replace, the caller's lists.
/// </summary>
static class CreateConfigurationFile
{
	/// <summary>
	/// Entry point. bNumberbase false means IDs and transmit values are decimal text; true means
	/// hex text, written as dataBase 1. lID, lDS and lSE are parallel lists of ID, prescaler and
	/// extended flag ("true"/"false"), used only when bUseRangesAsID is false. Otherwise table 0 of
	/// dsUseRanges supplies one row per channel. With bSetIDbits, only bIDlenBits bits starting at
	/// bit bIDfirstBit of each ID take part in the filters.
	/// </summary>
	public static void CreateConfigIniFile(string sFileOutPath, ref List<string> lID, ref List<string> lDS, ref List<string> lSE, bool bNumberbase,
		string sModel, string sRevision, bool bUseRangesAsID, ref DataSet dsUseRanges, ref DataSet dsTransmit, bool bLogAll = false,
		string sLogAllDS = "", byte bValueSeparator = 59, uint iFileSizeLimit = 100, bool bCyclicLogging = false, bool bTimeStamp = true,
		bool bLost = true, bool bType = true, bool bID = true, bool bDataLength = true, bool bData = true, uint iBitRate = 0, bool bSilent = false,
		bool bSetIDbits = false, byte bIDfirstBit = 0, byte bIDlenBits = 0, string sEpochTime = "0", string sAdjust = "0",
		bool bLoggingEnb = true, bool bHeartbeatEnb = false, bool bHeartbeatExtendedID = true, string sHeartbeatMsgID = "00435353",
		bool bControlEnb = false, bool bControlExtendedID = true, string sControlMsgID = "00435354",
		byte bTimestampFormat = 4, byte bTimestampTimeSeparator = 0, byte bTimestampTimeSeparatorMs = 0, byte bTimestampDateSeparator = 0,
		byte bTimestampTimeDateSeparator = 0, string sLoggerID = "")
	{
		// Per-channel output lists, appended in channel order 1–4 by the filter helpers and read
		// by index in CreateConfigString.
		List<string> lIDtype = new List<string>();
		List<string> lChEnb = new List<string>();
		List<string> lFilEnb = new List<string>();
		List<string> lDownSamp = new List<string>();
		List<string> lMsgID = new List<string>();
		List<string> lMsgMask = new List<string>();

		if (!bUseRangesAsID)
		{
			// bLogAll, sLogAllDS and the bit-field arguments only take effect in list mode.
			// SetFilters may also replace lID, lDS and lSE through ref with de-duplicated lists.
			SetFilters(ref lID, ref lDS, ref lSE, ref lIDtype, bNumberbase, bLogAll, sLogAllDS, ref lChEnb, ref lFilEnb, ref lDownSamp,
				ref lMsgID, ref lMsgMask, bSetIDbits, bIDfirstBit, bIDlenBits);
		}
		else
		{
			// Range mode ignores lID, lDS, lSE, the log-all settings and the bit-field settings;
			// each row's First/Last pair fully defines its channel.
			SetFiltersUsingRanges(ref dsUseRanges, bNumberbase, ref lIDtype, ref lChEnb, ref lFilEnb, ref lDownSamp,
				ref lMsgID, ref lMsgMask);
		}

		string sConfigIniFile = null;

		// The separator byte is written as decimal text padded on the right to 3 characters, so 9
		// becomes "9  " and the inline comment after it stays at the same column.
		string sValueSeparator = bValueSeparator.ToString();
		while (sValueSeparator.Length < 3) sValueSeparator += " ";

		// bool.ToString gives "True"/"False". Lower-casing and padding "true" with one space makes
		// both values 5 characters wide. The same pattern repeats for every flag below.
		string sCyclicLogging = bCyclicLogging.ToString().ToLower();
		if (sCyclicLogging.Length == 4) sCyclicLogging += " ";

		string sTimeStamp = bTimeStamp.ToString().ToLower();
		if (sTimeStamp.Length == 4) sTimeStamp += " ";

		string sLost = bLost.ToString().ToLower();
		if (sLost.Length == 4) sLost += " ";

		string sType = bType.ToString().ToLower();
		if (sType.Length == 4) sType += " ";

		string sID = bID.ToString().ToLower();
		if (sID.Length == 4) sID += " ";

		string sDataLength = bDataLength.ToString().ToLower();
		if (sDataLength.Length == 4) sDataLength += " ";

		string sData = bData.ToString().ToLower();
		if (sData.Length == 4) sData += " ";

		string sSilent = bSilent.ToString().ToLower();
		if (sSilent.Length == 4) sSilent += " ";

		string sLoggingEnb = bLoggingEnb.ToString().ToLower();
		if (sLoggingEnb.Length == 4) sLoggingEnb += " ";

		string sHeartbeatEnb = bHeartbeatEnb.ToString().ToLower();
		if (sHeartbeatEnb.Length == 4) sHeartbeatEnb += " ";

		string sHeartbeatExtendedID = bHeartbeatExtendedID.ToString().ToLower();
		if (sHeartbeatExtendedID.Length == 4) sHeartbeatExtendedID += " ";

		string sControlEnb = bControlEnb.ToString().ToLower();
		if (sControlEnb.Length == 4) sControlEnb += " ";

		string sControlExtendedID = bControlExtendedID.ToString().ToLower();
		if (sControlExtendedID.Length == 4) sControlExtendedID += " ";

		// This 0/1 string goes into the file and is checked again in CreateConfigString to decide
		// whether transmit IDs and data need converting from decimal.
		string sDataBase = "0";
		if (bNumberbase) sDataBase = "1";

		string sBitRate = iBitRate.ToString();
		while (sBitRate.Length < 8) sBitRate += " ";

		// Numbers are only padded on the right, never cut, so a value wider than the pad length is
		// written in full and shifts its inline comment to the right.
		string sFileSizeLimit = iFileSizeLimit.ToString();
		while (sFileSizeLimit.Length < 7) sFileSizeLimit += " ";

        // pad the RTC values with spaces on the right
        while (sEpochTime.Length < 16) sEpochTime += " ";
        while (sAdjust.Length < 8) sAdjust += " ";

        
        while (sHeartbeatMsgID.Length < 8) sHeartbeatMsgID += " ";
        while (sControlMsgID.Length < 8) sControlMsgID += " ";

		// SetSimpleFilters copies lSE text straight into lIDtype, so an entry may arrive as "true"
		// without the trailing space. This loop brings it to the same 5-character width as
		// "false".
		for (int iCnt = 0; iCnt < 4; iCnt++)
		{
			if (lIDtype[iCnt].Length == 4) lIDtype[iCnt] = lIDtype[iCnt] + " ";
		}

        // The timestamp format code is left unpadded, while the four separator codes are padded to
        // 3 characters and the logger ID to 10. A logger ID longer than 10 characters is written
        // as it is.
        string sTimestampFormat = bTimestampFormat.ToString();
        string sTimestampTimeSeparator = bTimestampTimeSeparator.ToString();
        string sTimestampTimeSeparatorMs = bTimestampTimeSeparatorMs.ToString();
        string sTimestampDateSeparator = bTimestampDateSeparator.ToString();
        string sTimestampTimeDateSeparator = bTimestampTimeDateSeparator.ToString();
        while (sTimestampTimeSeparator.Length < 3) sTimestampTimeSeparator += " ";
        while (sTimestampTimeSeparatorMs.Length < 3) sTimestampTimeSeparatorMs += " ";
        while (sTimestampDateSeparator.Length < 3) sTimestampDateSeparator += " ";
        while (sTimestampTimeDateSeparator.Length < 3) sTimestampTimeDateSeparator += " ";
        while (sLoggerID.Length < 10) sLoggerID += " ";

        // This is the temperary string
        string sTemp = null;
        // Message IDs are padded on the right to at least 3 characters in a new list that replaces
        // lMsgID. Entries already 8 wide from the filter helpers pass through unchanged, and only
        // the first four entries are copied.
        List<string> lPDS = new List<string>();
        for (int iCnt = 0; iCnt < 4; iCnt++)
		{
			sTemp = lMsgID[iCnt];
			while (sTemp.Length < 3) sTemp += " ";
			lPDS.Add(sTemp);
		}
		lMsgID.Clear();

		lMsgID = lPDS;

        // create config file string
		sConfigIniFile = CreateConfigString(ref lChEnb, ref lDownSamp, ref lFilEnb, ref lMsgID, ref lMsgMask, lIDtype, sValueSeparator, sFileSizeLimit,
			sCyclicLogging, sTimeStamp, sLost, sType, sID, sDataLength, sData, sBitRate, sSilent, sModel, sRevision, sEpochTime, sAdjust,
			sLoggingEnb, sDataBase, sHeartbeatEnb, sHeartbeatExtendedID, sHeartbeatMsgID, sControlEnb, sControlExtendedID, sControlMsgID,
			sTimestampFormat, sTimestampTimeSeparator, sTimestampTimeSeparatorMs, sTimestampDateSeparator, sTimestampTimeDateSeparator, sLoggerID, ref dsTransmit);
        // save config file
        SaveConfigFile(ref sConfigIniFile, sFileOutPath);
	}

	/// <summary>
	/// Turns each row of table 0 into one channel. Enable and Extended must hold bools,
	/// DownSampling is copied as text, and First/Last bound the ID range in the base given by
	/// bNumberbase. The mask keeps the leading bits on which First and Last agree and clears every
	/// bit from the first difference on, so the filter accepts at least the whole range. One entry
	/// is appended per row; later steps read channels 0–3, so the table needs at least four rows.
	/// </summary>
	private static void SetFiltersUsingRanges(ref DataSet dsUseRanges, bool bNumberbase, ref List<string> lIDtype, ref List<string> lChEnb, ref List<string> lFilEnb,
		ref List<string> lDownSamp, ref List<string> lMsgID, ref List<string> lMsgMask)
	{
		int iCntLimit = dsUseRanges.Tables[0].Rows.Count;
		for (int ii = 0; ii < iCntLimit; ii++)
		{
			// The cast requires Enable to hold a boolean; a DBNull or any other type throws
			// InvalidCastException.
			if ((bool)dsUseRanges.Tables[0].Rows[ii]["Enable"])
			{
				lChEnb.Add("true ");
				lFilEnb.Add("true ");
				lDownSamp.Add(dsUseRanges.Tables[0].Rows[ii]["DownSampling"].ToString());

				if ((bool)dsUseRanges.Tables[0].Rows[ii]["Extended"])
                {
                    lIDtype.Add("true ");

                    // extended (29 bit) identifier
                    string sFirstInvBin = "";
					string sLastInvBin = "";
					
					// In decimal mode, First and Last become 29-digit binary strings for the mask.
					// First is also converted to hex for msgID and left-padded with zeros to 8
					// digits.
					if (!bNumberbase)
					{
						sFirstInvBin = PublicFunctions.uintString2bin(dsUseRanges.Tables[0].Rows[ii]["First"].ToString(), 29);
                        sLastInvBin = PublicFunctions.uintString2bin(dsUseRanges.Tables[0].Rows[ii]["Last"].ToString(), 29);

                        string sPGN = PublicFunctions.uint2hex(PublicFunctions.uintString2uint(dsUseRanges.Tables[0].Rows[ii]["First"].ToString()));
                        while (sPGN.Length < 8) sPGN = "0" + sPGN;

                        lMsgID.Add(sPGN);
					}
					else
					{
						// hex2bin takes its argument by ref, and the same variable is reused for
						// First and then for Last.
						string sHexID = dsUseRanges.Tables[0].Rows[ii]["First"].ToString();
                        sFirstInvBin = PublicFunctions.hex2bin(ref sHexID, 29);
						sHexID = dsUseRanges.Tables[0].Rows[ii]["Last"].ToString();
                        sLastInvBin = PublicFunctions.hex2bin(ref sHexID, 29);

                        while (sHexID.Length < 8) sHexID = "0" + sHexID;
                        lMsgID.Add(sHexID);
					}

					// Common-prefix mask: each leading position where the two binary strings match
					// gives a 1. Once the first mismatch sets bStartAddZero, every later position
					// is 0, even where the digits match again.
					string sMask = "";
					bool bStartAddZero = false;
					for (int iIdx = 0; iIdx < sFirstInvBin.Length; iIdx++)
					{
						if (sFirstInvBin.Substring(iIdx, 1) == sLastInvBin.Substring(iIdx, 1) && bStartAddZero == false)
						{
							sMask += "1";
						}
						else
						{
							bStartAddZero = true;
							sMask += "0";
						}
					}

					// Extended masks are left-padded with zeros to 8 hex digits, the same width as
					// extended IDs.
					string sTempMask = PublicFunctions.bin2hex(sMask);
					while (sTempMask.Length < 8) sTempMask = "0" + sTempMask;
					lMsgMask.Add(sTempMask);
				}
				else
				{
                    // Standard IDs are written as at least 3 hex digits, zero-padded on the left
                    // and then space-padded on the right to 8 characters, so they fill the same
                    // column width as extended IDs.
                    lIDtype.Add("false");

                    //standard (11 bit) identifier
                    string sFirstInvBin = "";
					string sLastInvBin = "";
					if (!bNumberbase)
					{
						sFirstInvBin = PublicFunctions.uintString2bin(dsUseRanges.Tables[0].Rows[ii]["First"].ToString(), 11);
                        sLastInvBin = PublicFunctions.uintString2bin(dsUseRanges.Tables[0].Rows[ii]["Last"].ToString(), 11);

                        string sPGN = PublicFunctions.uint2hex(PublicFunctions.uintString2uint(dsUseRanges.Tables[0].Rows[ii]["First"].ToString()));
                        while (sPGN.Length < 3) sPGN = "0" + sPGN;
                        while (sPGN.Length < 8) sPGN = sPGN + " ";

                        lMsgID.Add(sPGN);
					}
					else
					{
						string sHexID = dsUseRanges.Tables[0].Rows[ii]["First"].ToString();
						sFirstInvBin = PublicFunctions.hex2bin(ref sHexID, 11);
						sHexID = dsUseRanges.Tables[0].Rows[ii]["Last"].ToString();
						sLastInvBin = PublicFunctions.hex2bin(ref sHexID, 11);

						while (sHexID.Length < 3) sHexID = "0" + sHexID;

						while (sHexID.Length < 8) sHexID = sHexID + " ";

						lMsgID.Add(sHexID);
					}

					// Example with standard IDs: First 0x100 is 00100000000 and Last 0x10F is
					// 00100001111. They agree in the first 7 digits, so sMask becomes 11111110000,
					// which is 0x7F0.
					string sMask = "";
					bool bStartAddZero = false;
					for (int iIdx = 0; iIdx < sFirstInvBin.Length; iIdx++)
					{
						if (sFirstInvBin.Substring(iIdx, 1) == sLastInvBin.Substring(iIdx, 1) && bStartAddZero == false)
						{
							sMask += "1";
						}
						else
						{
							bStartAddZero = true;
							sMask += "0";
						}
					}

					// The mask gets the same padding as the standard msgID above: zeros on the
					// left to 3 digits, then spaces to 8 characters.
					string sTempMask = PublicFunctions.bin2hex(sMask);
					while (sTempMask.Length < 3) sTempMask = "0" + sTempMask;
					while (sTempMask.Length < 8) sTempMask = sTempMask + " ";
					lMsgMask.Add(sTempMask);
				}
			}
			else
			{
                // A disabled row still takes a channel, with extended type, ID 0, mask 1FFFFFFF
                // and prescaler 1.
                lIDtype.Add("true "); // by default use extended id
				lChEnb.Add("false");
				lFilEnb.Add("false");
				lDownSamp.Add("1");
				lMsgID.Add("00000000");
				lMsgMask.Add("1FFFFFFF");
			}
		}
	}

	/// <summary>
	/// Fills the six channel lists from the parallel lists lID, lDS and lSE. Distinct prescalers
	/// are counted separately for standard and extended IDs, and their sum iTotNumFilters picks the
	/// grouping used for more than four IDs. Channel and filter enables depend only on the ID count
	/// and bLogAll, not on the branch that fills the IDs.
	/// </summary>
	private static void SetFilters(ref List<string> lID, ref List<string> lDS, ref List<string> lSE, ref List<string> lIDtype, bool bNumberbase, bool bLogAll,
		string sLogAllDS, ref List<string> lChEnb, ref List<string> lFilEnb, ref List<string> lDownSamp, ref List<string> lMsgID, ref List<string> lMsgMask,
		bool bSetIDbits, byte bIDfirstBit, byte bIDlenBits)
	{
        // remove duplicates from the list while preserving pairs values (ID;DS;SE)
        if (bSetIDbits == true)
        {
            // Duplicates are removed only when bSetIDbits is set. The ref parameters are replaced
            // here, so iCntLimit below and the caller both see the shortened lists.
            RemoveDuplicatePGNs(ref lID, ref lDS, ref lSE);
        }
        int iCnt;
		int iCntLimit = lID.Count;

		//extended (29 bit), standard (11 bit) and prescalers
		DataTable OrigTableSTD = new DataTable("TemporaryDataTableStandard");
		DataTable OrigTableEXT = new DataTable("TemporaryDataTableExtended");

		// colums
		OrigTableSTD.Columns.Add("DS_S");
		OrigTableEXT.Columns.Add("DS_E");

		// populate table with info
		for (iCnt = 0; iCnt < iCntLimit; iCnt++)
		{
			// Only the exact lower-case text "false" counts as standard; every other value goes to
			// the extended table.
			if (lSE[iCnt] == "false")
			{
				DataRow NewRow = OrigTableSTD.NewRow();
				NewRow[0] = lDS[iCnt];
				OrigTableSTD.Rows.Add(NewRow);
			}
			else
			{
				DataRow NewRow = OrigTableEXT.NewRow();
				NewRow[0] = lDS[iCnt];
				OrigTableEXT.Rows.Add(NewRow);
			}
		}

		// remove duplicates
		DataTable SelectedSTD = PublicFunctions.CreateDatatableWithUniqueColumn(ref OrigTableSTD, "DS_S");
		DataTable SelectedEXT = PublicFunctions.CreateDatatableWithUniqueColumn(ref OrigTableEXT, "DS_E");
		// Example: (standard, 5), (standard, 5), (extended, 1) give one distinct standard
		// prescaler and one distinct extended prescaler, so iTotNumFilters is 2 and the two-group
		// branch is used.
		int iNumFiltersSTD = SelectedSTD.Rows.Count;
		int iNumFiltersEXT = SelectedEXT.Rows.Count;
		int iTotNumFilters = iNumFiltersSTD + iNumFiltersEXT;

		List<string> lFiltersDS_STD = new List<string>();
		List<string> lFiltersDS_EXT = new List<string>();

		for (iCnt = 0; iCnt < SelectedSTD.Rows.Count; iCnt++)
		{
			lFiltersDS_STD.Add(SelectedSTD.Rows[iCnt]["DS_S"].ToString());
		}

		for (iCnt = 0; iCnt < SelectedEXT.Rows.Count; iCnt++)
		{
			lFiltersDS_EXT.Add(SelectedEXT.Rows[iCnt]["DS_E"].ToString());
		}

		// Without log-all, channel i is enabled with filtering when there are more than i IDs.
		// With 7 IDs all four channels are on; with 2 IDs only channels 1 and 2.
		if (!bLogAll)
		{
			// enable each filter
			for (iCnt = 0; iCnt < 4; iCnt++)
			{
				if (iCnt < iCntLimit)
				{
					lChEnb.Add("true "); //Channel enable
					lFilEnb.Add("true "); //Filter enable
				}
				else
				{
					lChEnb.Add("false"); //Channel disable
					lFilEnb.Add("false"); //Filter disable
				}
			}
		}
		else
		{
			// With log-all, channels 1 and 2 record without filtering. Channels 3 and 4 are
			// switched off while their filtering flag stays on.
			for (iCnt = 0; iCnt < 4; iCnt++)
			{
				if (iCnt < 2)
				{
					lChEnb.Add("true ");
					lFilEnb.Add("false");
				}
				else
				{
					lChEnb.Add("false"); //Channel disable
					lFilEnb.Add("true "); //Filter enable
				}
			}
		}

		// With no IDs, four default entries are written and the method returns before the
		// distribution code, which indexes at least one ID.
		if (iCntLimit == 0)
		{
			for (iCnt = 0; iCnt < 4; iCnt++)
			{
				// Without log-all, every channel gets an extended entry with ID 0, mask 1FFFFFFF
				// and prescaler 1.
				if (!bLogAll)
				{
                    // If empty, set all filters to 29 bit ID (set to Don't care)
                    lIDtype.Add("true ");
					lMsgID.Add("00000000");
					lMsgMask.Add("1FFFFFFF");

					// set all downsampling prescalers to '1'
					lDownSamp.Add("1");
				}
				else
				{
					// if 'log all' is enabled

					if (iCnt == 0)
					{
						// Log-all defaults: channel 1 is standard and channel 2 extended, both
						// with ID 0. Channels 3 and 4 get IDs 1 and 2 but are disabled above. All
						// four use the sLogAllDS prescaler.
						lIDtype.Add("false");
						lMsgID.Add("00000000");
						lMsgMask.Add("1FFFFFFF"); // broadcast
					}
					else if (iCnt == 1)
					{
						lIDtype.Add("true ");
						lMsgID.Add("00000000");
						lMsgMask.Add("1FFFFFFF"); // broadcast
					}
					else if (iCnt == 2)
					{
						lIDtype.Add("true ");
						lMsgID.Add("00000001");
						lMsgMask.Add("1FFFFFFF"); // random
					}
					else
					{
						lIDtype.Add("true ");
						lMsgID.Add("00000002");
						lMsgMask.Add("1FFFFFFF"); // random
					}

                    lDownSamp.Add(sLogAllDS);
                }
            }
            return;
        }
        // With one to four IDs, each ID gets its own channel and no grouping is needed.
        if ((0 < iCntLimit) && (iCntLimit < 5)) // per one extended ID / standard ID filter per one SID/EID data frames
		{
			//less than five, assign idividualy to each filter
			SetSimpleFilters(ref iCntLimit, ref lID, ref lDS, ref lSE, ref lIDtype, ref bNumberbase, ref lDownSamp,
				ref lMsgID, ref lMsgMask, ref bSetIDbits, ref bIDfirstBit, ref bIDlenBits);
		}
		else // Advanced filtering, ID > 4
		{
			// With more than four IDs, the IDs are split into four groups, one per channel, and
			// each group is later merged into one ID/mask pair. A mask can only cover bits that
			// all IDs in its group share, so the grouping tries to keep similar IDs together.
			List<string> lFilter1ID = new List<string>();
			List<string> lFilter2ID = new List<string>();
			List<string> lFilter3ID = new List<string>();
			List<string> lFilter4ID = new List<string>();

			// A single distinct prescaler means every ID has the same type and prescaler. All four
			// channels take them, and the IDs are spread over the four channels by similarity. The
			// type read from lSE[0] holds for all IDs.
			if (iTotNumFilters == 1)
			{
				// Only one type of prescaler have been used, we have 4 filters
				// just put this one prescaler to 4 filters
				for(iCnt = 0; iCnt < 4; iCnt++)
				{
					if(iNumFiltersSTD != 0)
					{
						lDownSamp.Add(lFiltersDS_STD[0]);
						lIDtype.Add("false");
					}
					else //EXT
					{
						lDownSamp.Add(lFiltersDS_EXT[0]);
						lIDtype.Add("true ");
					}
				}

				//Split IDs on 4 lists
				bool bIDtypeTemp = Convert.ToBoolean(lSE[0]);
				DistributeIDsTo4Filters(ref lFilter1ID, ref lFilter2ID, ref lFilter3ID, ref lFilter4ID, ref lID, bIDtypeTemp, bNumberbase, bSetIDbits, bIDfirstBit, bIDlenBits);
            }
			else if (iTotNumFilters == 2)
			{
				// Two types of prescalers have been used
				List<List<string>> lFilterIDs = new List<List<string>>();

				// Two groups get two channels each: channels 1–2 take the first group and channels
				// 3–4 the second. Standard groups come first both in lDownSamp/lIDtype and in
				// lFilterIDs, so the indexes line up.
				for (iCnt = 0; iCnt < iTotNumFilters; iCnt++)
				{
					List<string> lFilterIDx = new List<string>();
					lFilterIDs.Add(lFilterIDx);
				}
				
				List<bool> lFilterIDtype = new List<bool>();

				// put prescalers to filters
				for(iCnt=0; iCnt < iNumFiltersSTD; iCnt++)
				{
					lDownSamp.Add(lFiltersDS_STD[iCnt]); // Filter 1
					lDownSamp.Add(lFiltersDS_STD[iCnt]); // Filter 2
					lIDtype.Add("false");
					lIDtype.Add("false");
					lFilterIDtype.Add(false);
				}
				for (iCnt = iNumFiltersSTD; iCnt < iTotNumFilters; iCnt++)
				{
					lDownSamp.Add(lFiltersDS_EXT[iCnt-iNumFiltersSTD]); // Filter 1
					lDownSamp.Add(lFiltersDS_EXT[iCnt-iNumFiltersSTD]); // Filter 2
					lIDtype.Add("true "); // 2
					lIDtype.Add("true "); // 2
					lFilterIDtype.Add(true);
				}
				
				List<string> lTempID1 = new List<string>();
				List<string> lTempID2 = new List<string>();

				// put IDs into respective filters
				for(iCnt=0; iCnt < iCntLimit; iCnt++)
				{
					// An ID joins the group whose type matches its lSE and whose distinct
					// prescaler equals its lDS. iIdx runs over standard groups first, then over
					// extended groups offset by iNumFiltersSTD.
					if (Convert.ToBoolean(lSE[iCnt]) == false) // if not extended (add to standard IDs)
					{
						for (int iIdx = 0; iIdx < iNumFiltersSTD; iIdx++)
						{
							if (lFiltersDS_STD[iIdx] == lDS[iCnt]) // add this DS to this filter
							{
								lFilterIDs[iIdx].Add(lID[iCnt]);
							}
						}
					}
					else // if extended 
					{
						for (int iIdx = iNumFiltersSTD; iIdx < iTotNumFilters; iIdx++)
						{
							if (lFiltersDS_EXT[iIdx - iNumFiltersSTD] == lDS[iCnt]) // add this DS to this filter
							{
								lFilterIDs[iIdx].Add(lID[iCnt]);
							}
						}
					}
				}

				//Split IDs on 2 lists
				lTempID1 = lFilterIDs[0];
				lTempID2 = lFilterIDs[1];

				// Each group is split in two by similarity. The type passed comes from
				// lFilterIDtype, in the same standard-first order as the groups.
				DistributeIDsTo2Filters(ref lFilter1ID, ref lFilter2ID, ref lTempID1, lFilterIDtype[0], bNumberbase, bSetIDbits, bIDfirstBit, bIDlenBits);
				DistributeIDsTo2Filters(ref lFilter3ID, ref lFilter4ID, ref lTempID2, lFilterIDtype[1], bNumberbase, bSetIDbits, bIDfirstBit, bIDlenBits);
            }
			else if (iTotNumFilters == 3)
			{
				//Three types of prescalers have been used
				List<List<string>> lFilterIDs = new List<List<string>>();

				for (iCnt = 0; iCnt < iTotNumFilters; iCnt++)
				{
					List<string> lFilterIDx = new List<string>();
					lFilterIDs.Add(lFilterIDx);
				}

				// put IDs into respective filter lists
				for (iCnt = 0; iCnt < iCntLimit; iCnt++)
				{
					if (Convert.ToBoolean(lSE[iCnt]) == false) // standard
					{
						for (int iIdx = 0; iIdx < iNumFiltersSTD; iIdx++) // check these filters only
						{
							if (lFiltersDS_STD[iIdx] == lDS[iCnt])
							{
								lFilterIDs[iIdx].Add(lID[iCnt]);
							}
						}
					}
					else // extended
					{
						for (int iIdx = iNumFiltersSTD; iIdx < iTotNumFilters; iIdx++) // check these filters only
						{
							if (lFiltersDS_EXT[iIdx - iNumFiltersSTD] == lDS[iCnt])
							{
								lFilterIDs[iIdx].Add(lID[iCnt]);
							}
						}
					}
				}

				// Select one with most IDs
				List<string> lTemp1 = lFilterIDs[0];
				List<string> lTemp2 = lFilterIDs[1];
				List<string> lTemp3 = lFilterIDs[2];
				
				// With three groups, the largest gets channels 1 and 2 and is split by similarity;
				// the other two keep their relative order on channels 3 and 4. Ties follow the
				// strict > tests: counts 5, 5, 2 end in the second outer branch and split group 2,
				// while counts 4, 4, 4 split group 3.
				int temCntTemp1 = lTemp1.Count;
				int temCntTemp2 = lTemp2.Count;
				int temCntTemp3 = lTemp3.Count;

				// lFilterIDtype and lDSTemp give each group's type and prescaler in the same
				// standard-first order as lFilterIDs.
				List<bool> lFilterIDtype = new List<bool>();
				List<string> lDSTemp = new List<string>();

				for (int iIdx = 0; iIdx < iNumFiltersSTD; iIdx++)
				{
					lFilterIDtype.Add(false);
					lDSTemp.Add(lFiltersDS_STD[iIdx]);
				}
				for (int iIdx = iNumFiltersSTD; iIdx < iTotNumFilters; iIdx++)
				{
					lFilterIDtype.Add(true);
					lDSTemp.Add(lFiltersDS_EXT[iIdx - iNumFiltersSTD]);
				}
				if(temCntTemp1 > temCntTemp2) // temCntTemp1 > temCntTemp2
				{
					if (temCntTemp1 > temCntTemp3) // temCntTemp1 > temCntTemp2,temCntTemp3
					{
						lDownSamp.Add(lDSTemp[0]);
						lDownSamp.Add(lDSTemp[0]);
						// These lIDtype entries are "true"/"false" without the padding space;
						// CreateConfigIniFile pads them later.
						lIDtype.Add(lFilterIDtype[0].ToString().ToLower());
						lIDtype.Add(lFilterIDtype[0].ToString().ToLower());

						lDownSamp.Add(lDSTemp[1]);
						lIDtype.Add(lFilterIDtype[1].ToString().ToLower());
						lDownSamp.Add(lDSTemp[2]);
						lIDtype.Add(lFilterIDtype[2].ToString().ToLower());

						DistributeIDsTo2Filters(ref lFilter1ID, ref lFilter2ID, ref lTemp1, lFilterIDtype[0], bNumberbase, bSetIDbits, bIDfirstBit, bIDlenBits);
						// The two smaller groups are assigned as whole lists without splitting, so
						// each becomes one channel.
						lFilter3ID = lTemp2;
						lFilter4ID = lTemp3;
					}
					else // temCntTemp1 < (temCntTemp2,temCntTemp3)
					{
						lDownSamp.Add(lDSTemp[2]);
						lDownSamp.Add(lDSTemp[2]);
						lIDtype.Add(lFilterIDtype[2].ToString().ToLower());
						lIDtype.Add(lFilterIDtype[2].ToString().ToLower());

						lDownSamp.Add(lDSTemp[0]);
						lIDtype.Add(lFilterIDtype[0].ToString().ToLower());
						lDownSamp.Add(lDSTemp[1]);
						lIDtype.Add(lFilterIDtype[1].ToString().ToLower());

						DistributeIDsTo2Filters(ref lFilter1ID, ref lFilter2ID, ref lTemp3, lFilterIDtype[2], bNumberbase, bSetIDbits, bIDfirstBit, bIDlenBits);
						lFilter3ID = lTemp1;
						lFilter4ID = lTemp2;
					}
				}
				else // temCntTemp1 < temCntTemp2
				{
					if (temCntTemp2 > temCntTemp3) // temCntTemp2 > temCntTemp1,temCntTemp3
					{
						lDownSamp.Add(lDSTemp[1]);
						lDownSamp.Add(lDSTemp[1]);
						lIDtype.Add(lFilterIDtype[1].ToString().ToLower());
						lIDtype.Add(lFilterIDtype[1].ToString().ToLower());

						lDownSamp.Add(lDSTemp[0]);
						lIDtype.Add(lFilterIDtype[0].ToString().ToLower());
						lDownSamp.Add(lDSTemp[2]);
						lIDtype.Add(lFilterIDtype[2].ToString().ToLower());

						DistributeIDsTo2Filters(ref lFilter1ID, ref lFilter2ID, ref lTemp2, lFilterIDtype[1], bNumberbase, bSetIDbits, bIDfirstBit, bIDlenBits);
						lFilter3ID = lTemp1;
						lFilter4ID = lTemp3;
					}
					else // temCntTemp1 < (temCntTemp2 < temCntTemp3)
					{
						lDownSamp.Add(lDSTemp[2]);
						lDownSamp.Add(lDSTemp[2]);
						lIDtype.Add(lFilterIDtype[2].ToString().ToLower());
						lIDtype.Add(lFilterIDtype[2].ToString().ToLower());

						lDownSamp.Add(lDSTemp[0]);
						lIDtype.Add(lFilterIDtype[0].ToString().ToLower());
						lDownSamp.Add(lDSTemp[1]);
						lIDtype.Add(lFilterIDtype[1].ToString().ToLower());

						DistributeIDsTo2Filters(ref lFilter1ID, ref lFilter2ID, ref lTemp3, lFilterIDtype[2], bNumberbase, bSetIDbits, bIDfirstBit, bIDlenBits);
						lFilter3ID = lTemp1;
						lFilter4ID = lTemp2;
					}
				}
			}
			else //4 types of downsampling prescalers, then we already know which ID goes in each filter
			{
				// With four distinct groups, each group is one channel, in standard-first order,
				// and no similarity split is done.
				List<List<string>> lFilterIDs = new List<List<string>>();

				for (iCnt = 0; iCnt < iTotNumFilters; iCnt++)
				{
					List<string> lFilterIDx = new List<string>();
					lFilterIDs.Add(lFilterIDx);
				}

				for (iCnt = 0; iCnt < iNumFiltersSTD; iCnt++)
				{
					lDownSamp.Add(lFiltersDS_STD[iCnt]);
					lIDtype.Add("false");
				}
				for (iCnt = iNumFiltersSTD; iCnt < iTotNumFilters; iCnt++)
				{
					lDownSamp.Add(lFiltersDS_EXT[iCnt-iNumFiltersSTD]);
					lIDtype.Add("true ");
				}

				for (iCnt = 0; iCnt < iCntLimit; iCnt++)
				{
					if (Convert.ToBoolean(lSE[iCnt]) == false) // standard
					{
						for (int iIdx = 0; iIdx < iNumFiltersSTD; iIdx++)
						{
							if (lFiltersDS_STD[iIdx] == lDS[iCnt])
							{
								lFilterIDs[iIdx].Add(lID[iCnt]);
							}
						}
					}
					else // extended
					{
						for (int iIdx = iNumFiltersSTD; iIdx < iTotNumFilters; iIdx++)
						{
							if (lFiltersDS_EXT[iIdx- iNumFiltersSTD] == lDS[iCnt])
							{
								lFilterIDs[iIdx].Add(lID[iCnt]);
							}
						}
					}
				}
				lFilter1ID = lFilterIDs[0];
				lFilter2ID = lFilterIDs[1];
				lFilter3ID = lFilterIDs[2];
				lFilter4ID = lFilterIDs[3];
			}
			// Calculate Msg ID and Msg Mask
			SetOneFilterMultipleIDs(ref lFilter1ID, Convert.ToBoolean(lIDtype[0]), bNumberbase, ref lMsgID, ref lMsgMask, bSetIDbits, bIDfirstBit, bIDlenBits);
			// Channel types are read back from lIDtype. Convert.ToBoolean accepts the padded "true
			// " because Boolean.Parse trims surrounding white space. The calls run in channel
			// order, so each one appends the next lMsgID/lMsgMask entry.
			SetOneFilterMultipleIDs(ref lFilter2ID, Convert.ToBoolean(lIDtype[1]), bNumberbase, ref lMsgID, ref lMsgMask, bSetIDbits, bIDfirstBit, bIDlenBits);
			SetOneFilterMultipleIDs(ref lFilter3ID, Convert.ToBoolean(lIDtype[2]), bNumberbase, ref lMsgID, ref lMsgMask, bSetIDbits, bIDfirstBit, bIDlenBits);
			SetOneFilterMultipleIDs(ref lFilter4ID, Convert.ToBoolean(lIDtype[3]), bNumberbase, ref lMsgID, ref lMsgMask, bSetIDbits, bIDfirstBit, bIDlenBits);
		}
    }

	/// <summary>
	/// Reduces a group of IDs to one ID/mask pair that accepts all of them. iAND ends as the bits
	/// that are 1 in every ID and iOR as the bits that are 0 in every ID, both limited to the
	/// starting mask. The ID written is iAND and the mask is iAND | iOR, the bits on which all IDs
	/// agree. Example with standard IDs 0x100 and 0x101: iAND = 0x100, iOR = 0x6FE, so the mask is
	/// 0x7FE.
	/// </summary>
	private static void SetOneFilterMultipleIDs(ref List<string> lFilterIDs, bool bIDtype, bool bNumberbase, ref List<string> lMsgID, ref List<string> lMsgMask,
		bool bSetIDbits, byte bIDfirstBit, byte bIDlenBits)
	{
		int iCnt = 0;
		int iLimitCnt = lFilterIDs.Count;

		// A single ID goes through SetOneFilter, which appends its own ID and mask.
		if (iLimitCnt == 1) 
        {
            SetOneFilter(lFilterIDs[0], bIDtype, bNumberbase, ref lMsgID, ref lMsgMask, bSetIDbits, bIDfirstBit, bIDlenBits);
            return;
		}

		uint iTempID = 0;
		uint iAND = 0;
		uint iOR = 0;
		string sTempMask = null;
		string sTempMsgID = null;

		if (bSetIDbits == false)
		{
			if (bIDtype == false)
			{
				// 2047 and 536870911 are 11 and 29 one-bits (0x7FF and 0x1FFFFFFF). Every ID bit
				// therefore starts as a candidate for both the common-ones set and the
				// common-zeros set.
				iAND = 2047;
				iOR = 2047;
			}
			else
			{
				iAND = 536870911;
				iOR = 536870911;
			}
		}
		else
		{
			// With bSetIDbits, both sets start from the bit-field mask, so bits outside the field
			// are 0 in the written ID and the mask.
			if (bIDtype == false)
			{
				iAND = PublicFunctions.bin2uint(SetSimpleMaskMsgPartID(11, ref bIDfirstBit, ref bIDlenBits));
				iOR = iAND;
			}
			else
			{
				iAND = PublicFunctions.bin2uint(SetSimpleMaskMsgPartID(29, ref bIDfirstBit, ref bIDlenBits));
				iOR = iAND;
			}
		}

		for (iCnt = 0; iCnt < iLimitCnt; iCnt++)
		{
			// Each ID is converted through SetIDdec with the same type, base and bit-field
			// settings as the starting mask.
			iTempID = SetIDdec(lFilterIDs[iCnt], bIDtype, bNumberbase, bSetIDbits, bIDfirstBit, bIDlenBits);
			//AND
			iAND = iAND & iTempID;
			//AND NOT
			iOR = iOR & (~iTempID);
		}

		// The hex text is padded on the right to 8 characters. With zero IDs the loop does
		// nothing, and the starting mask is written as both ID and mask.
		sTempMsgID = PublicFunctions.uint2hex(iAND);
		sTempMask = PublicFunctions.uint2hex(iAND | iOR);

		while (sTempMsgID.Length < 8) sTempMsgID += " ";
		while (sTempMask.Length < 8) sTempMask += " ";

		lMsgID.Add(sTempMsgID);
		lMsgMask.Add(sTempMask);
	}

	/// <summary>
	/// Splits lID into two groups for two channels. Filters 1 and 2 are first seeded with the pair
	/// of IDs that share the fewest equal bits. Each remaining ID is then placed greedily, in list
	/// order. Each filter keeps the AND of its IDs and the AND of their complements. The OR of
	/// these two has one set bit for each position where all members agree, which is the mask width
	/// SetOneFilterMultipleIDs would produce.
	/// </summary>
	private static void DistributeIDsTo2Filters(ref List<string> lFilter1ID, ref List<string> lFilter2ID, ref List<string> lID, bool bIDtype, bool bNumberBase,
		bool bSetIDbits, byte bIDfirstBit, byte bIDlenBits)
	{
		int iCnt = lID.Count;
		
		List<uint> lIDdec = new List<uint>(iCnt);

		for (int ii = 0; ii < iCnt; ii++)
		{
			lIDdec.Add(SetIDdec(lID[ii], bIDtype, bNumberBase, bSetIDbits, bIDfirstBit, bIDlenBits));
		}

		int iRepCnt = iCnt-1;
		int iSelIDA = 0;
		int iSelIDB = 0;
		// 100 is above any bit count of an 11- or 29-bit value, so the first compared pair sets
		// the starting minimum. Because the test is strict, the earliest pair with the lowest
		// similarity is kept.
		uint iMin = 100;
		uint iTempMin = 100;

		for (int ii=0; ii < iRepCnt; ii++) // loop from first to second ant the last
		{
			for (int jj = ii + 1; jj < lIDdec.Count; jj++) // comapre ID to all IDs from the first to the last
			{
				iTempMin = GetBinarySimilarity(lIDdec[ii], lIDdec[jj], bIDtype); // number of equal bits, higher values = more similar

				if (iMin > iTempMin)
				{
					iMin = iTempMin;
					iSelIDA = ii;
					iSelIDB = jj;
				}
			}
			iCnt = iCnt - 1;
		}

		uint iTempID1;
		uint iTempID2;
		uint iTempID1and;
		uint iTempID2or;
		uint iTempID1and2;
		uint iTempID1or2;
		uint iMask;
		uint iMask2;

		// set default filters
		if (bSetIDbits == false)
		{
			if (bIDtype == false)
			{
				iMask = 2047;
				iMask2 = 2047;
			}
			else
			{
				iMask = 536870911;
				iMask2 = 536870911;
			}
		}
		else
		{
			if (bIDtype == false)
			{
				iMask = PublicFunctions.bin2uint(SetSimpleMaskMsgPartID(11, ref bIDfirstBit, ref bIDlenBits));
				iMask2 = iMask;
			}
			else
			{
				iMask = PublicFunctions.bin2uint(SetSimpleMaskMsgPartID(29, ref bIDfirstBit, ref bIDlenBits));
				iMask2 = iMask;
			}
		}

		// iTempID1/iTempID2 do for filter 2 what iMask/iMask2 do for filter 1: they hold the
		// common ones and the common zeros of that filter's members.
		iTempID1 = iMask;
		iTempID2 = iMask2;

		lFilter1ID.Add(lID[iSelIDA]);
		lFilter2ID.Add(lID[iSelIDB]);

		// simple filters
		iMask = iMask & lIDdec[iSelIDA];
		iMask2 = iMask2 & ~lIDdec[iSelIDA];

		iTempID1 = iTempID1 & lIDdec[iSelIDB];
		iTempID2 = iTempID2 & ~lIDdec[iSelIDB];

		// iTempID1and and iTempID2or hold the current mask widths of filters 1 and 2. With one
		// seed each, they equal the full width (11, 29 or the bit-field length).
		iTempID1and = GetNumBitOnesInID((iMask | iMask2), bIDtype);
		iTempID2or = GetNumBitOnesInID((iTempID1 | iTempID2), bIDtype);

		iCnt = lID.Count;

		for (int ii = 0; ii < iCnt; ii++) // for all IDs
		{
			if (ii != iSelIDA && ii != iSelIDB)
			{
				iTempID1and2 = GetNumBitOnesInID((iMask & lIDdec[ii]) | (iMask2 & ~lIDdec[ii]), bIDtype);
				iTempID1or2 = GetNumBitOnesInID((iTempID1 & lIDdec[ii]) | (iTempID2 & ~lIDdec[ii]), bIDtype);

				// An ID goes to filter 1 if that leaves the narrower of the two masks wider than
				// putting it in filter 2 would; ties go to filter 2. Example: filter 1 is 11 wide
				// and filter 2 is 9. Adding the ID to filter 1 gives 10, adding it to filter 2
				// gives 8. min(9, 10) = 9 beats min(11, 8) = 8, so the ID joins filter 1.
				if (Math.Min(iTempID2or, iTempID1and2) > Math.Min(iTempID1and, iTempID1or2))
				{
					iMask = iMask & lIDdec[ii];
					iMask2 = iMask2 & ~lIDdec[ii];
					iTempID1and = iTempID1and2;
					lFilter1ID.Add(lID[ii]);
				}
				else
				{
					iTempID1 = iTempID1 & lIDdec[ii];
					iTempID2 = iTempID2 & ~lIDdec[ii];
					iTempID2or = iTempID1or2;
					lFilter2ID.Add(lID[ii]);
				}
			}
		}
	}

	/// <summary>
	/// Four-channel version of DistributeIDsTo2Filters, used when all IDs share one type and one
	/// prescaler. The seeds come from the three least similar pairs found in the pair scan. Every
	/// other ID is then placed, in list order, on the channel that keeps the narrowest of the four
	/// masks as wide as possible.
	/// </summary>
	private static void DistributeIDsTo4Filters(ref List<string> lFilter1ID, ref List<string> lFilter2ID, ref List<string> lFilter3ID, ref List<string> lFilter4ID, 
		ref List<string> lID, bool bIDtype, bool bNumberBase, bool bSetIDbits, byte bIDfirstBit, byte bIDlenBits)
	{
		int iCnt = lID.Count;

		List<uint> lIDdec = new List<uint>(iCnt);

		for (int ii = 0; ii < iCnt; ii++)
		{
			lIDdec.Add(SetIDdec(lID[ii], bIDtype, bNumberBase, bSetIDbits, bIDfirstBit, bIDlenBits));
		}

		int iRepCnt = iCnt - 1;

		// 100 marks a seed slot not yet filled by a pair index. iIDC and iIDD end as the chosen
		// seeds for channels 3 and 4.
		int iIDA = 100;
		int iIDB = 100;
		int iIDC = 0;
		int iIDD = 0;

		int iSelIDA = 100;
		int iSelIDB = 100;
		int iSelIDC = 100;
		int iSelIDD = 100;

		uint iMinAB = 100;
		uint iMinCD = 100;
		uint iMinSpare = 100;
		uint iTempMin = 100;

		// iMinAB holds the lowest similarity seen with pair A,B, iMinCD the second lowest with
		// pair C,D and iMinSpare the third lowest with iIDA,iIDB, the spare seeds. A new value
		// shifts the slots down, so the pair pushed out of C,D becomes the spare pair.
		for (int ii = 0; ii < iRepCnt; ii++)
		{
			for (int jj = ii + 1; jj < lIDdec.Count; jj++)
			{
				iTempMin = GetBinarySimilarity(lIDdec[ii], lIDdec[jj], bIDtype);

				if (iMinCD > iTempMin) // (x) < (c,d)
				{
					iMinSpare = iMinCD;
					if (iMinAB > iTempMin) // (x) < (a,b) < (c,d)
					{
						iMinCD = iMinAB;
						iMinAB = iTempMin;
						iIDA = iSelIDC;
						iSelIDC = iSelIDA;
						iSelIDA = ii;
						iIDB = iSelIDD;
						iSelIDD = iSelIDB;
						iSelIDB = jj;
					}
					else
					{
						iMinCD = iTempMin;
						iIDA = iSelIDC;
						iSelIDC = ii;
						iIDB = iSelIDD;
						iSelIDD = jj;
					}
				}
				else if (iMinSpare > iTempMin) // (c,d) <= (x) < spare
				{
					iMinSpare = iTempMin;
					iIDA = ii;
					iIDB = jj;
				}
			}
			iCnt = iCnt - 1;
		}
		uint iMask;
		uint iMask2;
		uint iTempMask;
		uint iTempMask2;
		uint iTemMsgID1;
		uint iTemMsgID2;
		uint iTemMsgID3;
		uint iTemMsgID4;
		uint iTemMsgID1and;
		uint iTemMsgID2or;
		uint iTemMsgID1and2;
		uint iTemMsgID1or2;

		uint iTemMsgID1and3;
		uint iTemMsgID2or3;
		uint iTemMsgID1and4;
		uint iTemMsgID2or4;

		// set default filters
		if (bSetIDbits == false)
		{
			if (bIDtype == false)
			{
				iMask = 2047;
				iMask2 = 2047;
			}
			else
			{
				iMask = 536870911;
				iMask2 = 536870911;
			}
		}
		else
		{
			if (bIDtype == false)
			{
				iMask = PublicFunctions.bin2uint(SetSimpleMaskMsgPartID(11, ref bIDfirstBit, ref bIDlenBits));
				iMask2 = iMask;
			}
			else
			{
				iMask = PublicFunctions.bin2uint(SetSimpleMaskMsgPartID(29, ref bIDfirstBit, ref bIDlenBits));
				iMask2 = iMask;
			}
		}

		// set default filters
		iTemMsgID1 = iMask;
		// Variable pairs per channel: filter 1 uses iMask/iMask2 with width iTemMsgID1and, filter
		// 2 iTemMsgID1/iTemMsgID2 with iTemMsgID2or, filter 3 iTempMask/iTempMask2 with
		// iTemMsgID1and3, and filter 4 iTemMsgID3/iTemMsgID4 with iTemMsgID2or3.
		iTemMsgID2 = iMask2;
		iTempMask = iMask;
		iTempMask2 = iMask2;
		iTemMsgID3 = iMask;
		iTemMsgID4 = iMask2;
		iTemMsgID1and = 0;
		iTemMsgID2or = 0;
		iTemMsgID1and3 = 0;
		iTemMsgID2or3 = 0;

		lFilter1ID.Add(lID[iSelIDA]);
		lFilter2ID.Add(lID[iSelIDB]);

		// The seeds for channels 3 and 4 come from the second-lowest pair. The code falls back to
		// the spare pair where a compared index equals a channel 1 or 2 seed: C is checked against
		// A, D against B, and the spare members against A and B.
		if (iSelIDC != iSelIDA)
		{
			lFilter3ID.Add(lID[iSelIDC]);
			iIDC = iSelIDC;

			if (iSelIDD != iSelIDB)
			{
				lFilter4ID.Add(lID[iSelIDD]);
				iIDD = iSelIDD;
			}
			else if (iIDB != iSelIDB)
			{
				lFilter4ID.Add(lID[iIDB]);
				iIDD = iIDB;
			}
			else
			{
				lFilter4ID.Add(lID[iIDA]);
				iIDD = iIDA;
			}
		}
		else if (iIDA != iSelIDA)
		{
			lFilter3ID.Add(lID[iIDA]);

			lFilter4ID.Add(lID[iSelIDD]);
			iIDC = iIDA;
			iIDD = iSelIDD;
		}
		else
		{
			lFilter3ID.Add(lID[iSelIDD]);

			lFilter4ID.Add(lID[iIDB]);
			iIDC = iSelIDD;
			iIDD = iIDB;
		}

		// simple filters
		iMask = iMask & lIDdec[iSelIDA];
		iMask2 = iMask2 & ~lIDdec[iSelIDA];

		iTemMsgID1 = iTemMsgID1 & lIDdec[iSelIDB];
		iTemMsgID2 = iTemMsgID2 & ~lIDdec[iSelIDB];

		iTempMask = iTempMask & lIDdec[iIDC];
		iTempMask2 = iTempMask2 & ~lIDdec[iIDC];

		iTemMsgID3 = iTemMsgID3 & lIDdec[iIDD];
		iTemMsgID4 = iTemMsgID4 & ~lIDdec[iIDD];

		iTemMsgID1and = GetNumBitOnesInID((iMask | iMask2), bIDtype);
		iTemMsgID2or = GetNumBitOnesInID((iTemMsgID1 | iTemMsgID2), bIDtype);

		iTemMsgID1and3 = GetNumBitOnesInID((iTempMask | iTempMask2), bIDtype);
		iTemMsgID2or3 = GetNumBitOnesInID((iTemMsgID3 | iTemMsgID4), bIDtype);

		iCnt = lID.Count;

		for (int ii = 0; ii < iCnt; ii++)
		{
			// Seed indexes are skipped so that no seed is placed a second time.
			if (ii != iSelIDA && ii != iSelIDB && ii != iIDC && ii != iIDD)
			{
				iTemMsgID1and2 = GetNumBitOnesInID((iMask & lIDdec[ii]) | (iMask2 & ~lIDdec[ii]), bIDtype);
				iTemMsgID1or2 = GetNumBitOnesInID((iTemMsgID1 & lIDdec[ii]) | (iTemMsgID2 & ~lIDdec[ii]), bIDtype);

				iTemMsgID1and4 = GetNumBitOnesInID((iTempMask & lIDdec[ii]) | (iTempMask2 & ~lIDdec[ii]), bIDtype);
				iTemMsgID2or4 = GetNumBitOnesInID((iTemMsgID3 & lIDdec[ii]) | (iTemMsgID4 & ~lIDdec[ii]), bIDtype);

				//compare all four filters and decide where to put message ID
				uint iAND1 = Math.Min(Math.Min(iTemMsgID1and2, iTemMsgID2or), Math.Min(iTemMsgID1and3, iTemMsgID2or3)); //min of these values
				// iANDk is the narrowest of the four mask widths if the ID joins channel k and the
				// other three stay as they are. The ID goes to the channel with the largest iANDk.
				uint iAND2 = Math.Min(Math.Min(iTemMsgID1and, iTemMsgID1or2), Math.Min(iTemMsgID1and3, iTemMsgID2or3));
				uint iAND3 = Math.Min(Math.Min(iTemMsgID1and, iTemMsgID2or), Math.Min(iTemMsgID1and4, iTemMsgID2or3));
				uint iAND4 = Math.Min(Math.Min(iTemMsgID1and, iTemMsgID2or), Math.Min(iTemMsgID1and3, iTemMsgID2or4));

				// Ties follow the order of the strict comparisons, so a channel earlier than 4
				// wins only when it is strictly ahead. When all four values are equal, the ID is
				// placed on channel 4.
				if (iAND1 > iAND2)
				{
					if (iAND1 > iAND3)
					{
						if (iAND1 > iAND4) // iAND1 is greatest
						{
							iMask = iMask & lIDdec[ii];
							iMask2 = iMask2 & ~lIDdec[ii];
							iTemMsgID1and = iTemMsgID1and2;
							lFilter1ID.Add(lID[ii]);
						}
						else // iAND4 >= iAND1
						{
							iTemMsgID3 = iTemMsgID3 & lIDdec[ii];
							iTemMsgID4 = iTemMsgID4 & ~lIDdec[ii];
							iTemMsgID2or3 = iTemMsgID2or4;
							lFilter4ID.Add(lID[ii]);
						}
					}
					else if (iAND3 > iAND4) // iAND3 > iAND1, iAND4
					{
						iTempMask = iTempMask & lIDdec[ii];
						iTempMask2 = iTempMask2 & ~lIDdec[ii];
						iTemMsgID1and3 = iTemMsgID1and4;
						lFilter3ID.Add(lID[ii]);
					}
					else // iAND4 > iAND1, iAND3
					{
						iTemMsgID3 = iTemMsgID3 & lIDdec[ii];
						iTemMsgID4 = iTemMsgID4 & ~lIDdec[ii];
						iTemMsgID2or3 = iTemMsgID2or4;
						lFilter4ID.Add(lID[ii]);
					}
				}
				else if (iAND2 > iAND3)
				{
					if (iAND2 > iAND4)
					{
						iTemMsgID1 = iTemMsgID1 & lIDdec[ii];
						iTemMsgID2 = iTemMsgID2 & ~lIDdec[ii];
						iTemMsgID2or = iTemMsgID1or2;
						lFilter2ID.Add(lID[ii]);
					}
					else
					{
						iTemMsgID3 = iTemMsgID3 & lIDdec[ii];
						iTemMsgID4 = iTemMsgID4 & ~lIDdec[ii];
						iTemMsgID2or3 = iTemMsgID2or4;
						lFilter4ID.Add(lID[ii]);
					}
				}
				else if (iAND3 > iAND4)
				{
					iTempMask = iTempMask & lIDdec[ii];
					iTempMask2 = iTempMask2 & ~lIDdec[ii];
					iTemMsgID1and3 = iTemMsgID1and4;
					lFilter3ID.Add(lID[ii]);
				}
				else
				{
					iTemMsgID3 = iTemMsgID3 & lIDdec[ii];
					iTemMsgID4 = iTemMsgID4 & ~lIDdec[ii];
					iTemMsgID2or3 = iTemMsgID2or4;
					lFilter4ID.Add(lID[ii]);
				}
			}
		}
	}

	/// <summary>
	/// Used for one to four IDs. Channel i gets ID i, its prescaler and its lSE text as the type.
	/// The remaining channels get extended default entries with ID 0, mask 1FFFFFFF and prescaler
	/// 1.
	/// </summary>
	private static void SetSimpleFilters(ref int iNum, ref List<string> lID, ref List<string> lDS, ref List<string> lSE, ref List<string> lIDtype, ref bool bNumberbase,
		ref List<string> lDownSamp, ref List<string> lMsgID, ref List<string> lMsgMask, ref bool bSetIDbits, ref byte bIDfirstBit, ref byte bIDlenBits)
	{
		for (int iCnt = 0; iCnt < 4; iCnt++)
		{
			if (iCnt < iNum)
			{
				// lSE text must parse with Convert.ToBoolean here, while the same text is copied
				// unchanged into lIDtype.
				SetOneFilter(lID[iCnt], Convert.ToBoolean(lSE[iCnt]), bNumberbase, ref lMsgID, ref lMsgMask, bSetIDbits, bIDfirstBit, bIDlenBits);
				lDownSamp.Add(lDS[iCnt]);
				lIDtype.Add(lSE[iCnt]);
			}
			else
			{
                lIDtype.Add("true "); // by default use extended id
				lMsgID.Add("00000000");
				lMsgMask.Add("1FFFFFFF");
				lDownSamp.Add("1");
			}
		}
	}
	
	/// <summary>
	/// Appends one ID and one mask for a single-ID channel. The ID comes from SetIDhex, padded on
	/// the right to 8 characters. The mask is the full 11-bit or 29-bit value, or, with bSetIDbits,
	/// the bit-field mask from SetSimpleMaskMsgPartID in hex.
	/// </summary>
	private static void SetOneFilter(string sID, bool bIDtype, bool bNumberbase, ref List<string> lMsgID, ref List<string> lMsgMask,
		bool bSetIDbits, byte bIDfirstBit, byte bIDlenBits)
	{
        // set message ID base on the filter and masking setting
		string sTempMsg = SetIDhex(sID, bIDtype, bNumberbase, bSetIDbits, bIDfirstBit, bIDlenBits);
		while (sTempMsg.Length < 8) sTempMsg += " ";
		lMsgID.Add(sTempMsg);

		// set message mask base on the filter and masking setting
		if (bSetIDbits == false)
		{
			if (bIDtype == false)
			{
				// The mask text is 8 characters, the 3 hex digits followed by spaces, like the
				// padded IDs.
				lMsgMask.Add("7FF     ");
			}
			else
			{
				lMsgMask.Add("1FFFFFFF");
			}
		}
		else
		{
			if (bIDtype == false)
			{
				sTempMsg = PublicFunctions.bin2hex(SetSimpleMaskMsgPartID(11, ref bIDfirstBit, ref bIDlenBits));
                while (sTempMsg.Length < 8) sTempMsg += " ";
				lMsgMask.Add(sTempMsg);
			}
			else
			{
				sTempMsg = PublicFunctions.bin2hex(SetSimpleMaskMsgPartID(29, ref bIDfirstBit, ref bIDlenBits));
                while (sTempMsg.Length < 8) sTempMsg += " ";
				lMsgMask.Add(sTempMsg);
			}
		}
	}

	/// <summary>
	/// Returns the ID as hex text for the given input base and type. Without bSetIDbits, hex input
	/// is returned as given and decimal input goes through intString2hex. With bSetIDbits, the
	/// value first becomes a bIDlenBits-wide binary string, which goes to GetIDstringAsBin with the
	/// full ID width (11 or 29) and bIDfirstBit before the hex conversion.
	/// </summary>
	private static string SetIDhex(string sID, bool bIDtype, bool bNumberbase, bool bSetIDbits,
		byte bIDfirstBit, byte bIDlenBits)
	{
		if (bNumberbase == false) // if standard decimal number
		{
			if (bIDtype == false) // standard ID
			{
				if (bSetIDbits == false)
				{
					return PublicFunctions.intString2hex(sID);
				}
				else
				{
					return PublicFunctions.bin2hex(GetIDstringAsBin(PublicFunctions.uintString2bin(sID, bIDlenBits), 11, bIDfirstBit, bIDlenBits));
				}
			}
			else // extended ID
			{
				if (bSetIDbits == false)
				{
					return PublicFunctions.intString2hex(sID);
				}
				else
				{
					return PublicFunctions.bin2hex(GetIDstringAsBin(PublicFunctions.uintString2bin(sID, bIDlenBits), 29, bIDfirstBit, bIDlenBits));
				}
			}
		}
		else // if hex decimal number
		{
			if (bIDtype == false) // standard ID
			{
				if (bSetIDbits == false)
				{
					return sID;
				}
				else
				{
					return PublicFunctions.bin2hex(GetIDstringAsBin(PublicFunctions.hex2bin(ref sID, bIDlenBits), 11, bIDfirstBit, bIDlenBits));
				}
			}
			else // extended ID
			{
				if (bSetIDbits == false)
				{
					return sID;
				}
				else
				{
					return PublicFunctions.bin2hex(GetIDstringAsBin(PublicFunctions.hex2bin(ref sID, bIDlenBits), 29, bIDfirstBit, bIDlenBits));
				}
			}
		}
	}

	/// <summary>
	/// Numeric counterpart of SetIDhex, with the same eight cases. The grouping and merging methods
	/// do their bit arithmetic on these values, so both methods must treat an ID the same way.
	/// </summary>
	private static uint SetIDdec(string sID, bool bIDtype, bool bNumberbase, bool bSetIDbits,
		byte bIDfirstBit, byte bIDlenBits)
	{
		if (bNumberbase == false) // if standard decimal number
		{
			if (bIDtype == false) // standard ID
			{
				if (bSetIDbits == false)
				{
					return PublicFunctions.uintString2uint(sID);
				}
				else
				{
					return PublicFunctions.bin2uint(GetIDstringAsBin(PublicFunctions.uintString2bin(sID, bIDlenBits), 11, bIDfirstBit, bIDlenBits));
				}
			}
			else // extended ID
			{
				if (bSetIDbits == false)
				{
					return PublicFunctions.uintString2uint(sID);
				}
				else
				{
					return PublicFunctions.bin2uint(GetIDstringAsBin(PublicFunctions.uintString2bin(sID, bIDlenBits), 29, bIDfirstBit, bIDlenBits));
				}
			}
		}
		else // if hex decimal number
		{
			if (bIDtype == false) // standard ID
			{
				if (bSetIDbits == false)
				{
					return PublicFunctions.hex2uint(sID);
				}
				else
				{
					return PublicFunctions.bin2uint(GetIDstringAsBin(PublicFunctions.hex2bin(ref sID, bIDlenBits), 11, bIDfirstBit, bIDlenBits));
				}
			}
			else // extended ID
			{
				if (bSetIDbits == false)
				{
					return PublicFunctions.hex2uint(sID);
				}
				else
				{
					return PublicFunctions.bin2uint(GetIDstringAsBin(PublicFunctions.hex2bin(ref sID, bIDlenBits), 29, bIDfirstBit, bIDlenBits));
				}
			}
		}
	}


	/// <summary>
	/// Builds a bLenString-digit binary mask whose bits bIDfirstBit through
	/// bIDfirstBit+bIDlenBits-1, counted from 1 at the left, are 1. Example with length 11, first
	/// bit 3 and 4 bits: 2 zeros, 4 ones, then 11-4-3+1 = 5 zeros, giving 00111100000. The length
	/// equals bLenString only when bIDfirstBit is at least 1 and bIDfirstBit + bIDlenBits - 1 &lt;=
	/// bLenString.
	/// </summary>
	private static string SetSimpleMaskMsgPartID(byte bLenString, ref byte bIDfirstBit, ref byte bIDlenBits)
	{
		byte bTrailingZeros = (byte)(bLenString - bIDlenBits - bIDfirstBit + 1);
		string sMask = "";

		for (byte jj = 1; jj < bIDfirstBit; jj++)
		{
			sMask += "0";
		}
		for (byte jj = 1; jj <= bIDlenBits; jj++)
		{
			sMask += "1";
		}
		for (byte jj = 1; jj <= bTrailingZeros; jj++)
		{
			sMask += "0";
		}

		return sMask;
	}

	/// <summary>
	/// Assembles the whole file as one string with CRLF line ends. The sections are a header,
	/// [revision], [log], [heartbeat], [control], [dataFields], [can], four [channelN] sections,
	/// one [transmitN] per row of table 0 of dsTransmit, and [RTC] for some models. The values
	/// arrive already padded, which keeps the inline comments in fixed columns.
	/// </summary>
	private static string CreateConfigString(ref List<string> lChEnb, ref List<string> lDownSamp, ref List<string> lFilEnb, ref List<string> lMsgID, ref List<string> lMsgMask,
		List<string> lIDtype, string sValueSeparator, string sFileSizeLimit, string sCyclicLogging, string sTimeStamp, string sLost, string sType, string sID, 
		string sDataLength, string sData, string sBitRate, string sSilent, string sModel, string sRevision, string sEpochTime, string sAdjust,
        string sLoggingEnb, string sDataBase, string sHeartbeatEnb, string sHeartbeatExtendedID, string sHeartbeatMsgID, string sControlEnb, string sControlExtendedID, string sControlMsgID,
        string sTimestampFormat, string sTimestampTimeSeparator, string sTimestampTimeSeparatorMs, string sTimestampDateSeparator, string sTimestampTimeDateSeparator, string sLoggerID,
        ref DataSet dsTransmit)
    {
		// sModel is joined directly after the prefix. Its first four characters later decide
		// whether [RTC] is written, so it must be at least four characters long or Substring
		// throws ArgumentOutOfRangeException.
		string sConfigIniFile = "; CANLogger" + sModel + " configuration file\r\n\r\n";
		sConfigIniFile += "[revision]                     ; Configuration file revision (do not modify)\r\n";
		sConfigIniFile += "revision = " + sRevision + "                  ; Configuration revision number\r\n\r\n";

        sConfigIniFile += "[log]                          ; Log file configuration\r\n";
        sConfigIniFile += "loggerID = " + sLoggerID + "          ; Logger identification string (max 10 characters)\r\n";
        sConfigIniFile += "loggingEnb = " + sLoggingEnb + "             ; Default logging state\r\n";
		sConfigIniFile += "valueSeparator = " + sValueSeparator + "           ; Log file separator ASCII char (DEC)\r\n";
        sConfigIniFile += "timestampFormat = " + sTimestampFormat + "            ; Timestamp format ( 0 = kkk, 6 = YYYYMMDDhhmmsskkk)\r\n";
        sConfigIniFile += "timestampTimeSeparator = " + sTimestampTimeSeparator + "   ; Timestamp time separator ASCII char (DEC, 0 = none)\r\n";
        sConfigIniFile += "timestampTimeMsSeparator = " + sTimestampTimeSeparatorMs + " ; Timestamp millisecond separator ASCII char (DEC, 0 = none)\r\n";
        sConfigIniFile += "timestampDateSeparator = " + sTimestampDateSeparator + "   ; Timestamp date separator ASCII char (DEC, 0 = none)\r\n";
        sConfigIniFile += "timeTimeDateSeparator = " + sTimestampTimeDateSeparator + "    ; Timestamp date / time separator ASCII char (DEC, 0 = none)\r\n";
        sConfigIniFile += "fileSplitLimit = " + sFileSizeLimit + "       ; File split size in MB\r\n";
        sConfigIniFile += "cyclicLogging = " + sCyclicLogging + "          ; Delete oldest stored file when full\r\n\r\n";

        sConfigIniFile += "[heartbeat]\r\n";
        sConfigIniFile += "heartbeatEnb = " + sHeartbeatEnb + "           ; Enable heartbeat signal\r\n";
        sConfigIniFile += "extendedID = " + sHeartbeatExtendedID + "             ; Use Extended 29 bit message ID (2.0B)\r\n";
        sConfigIniFile += "msgID = " + sHeartbeatMsgID + "               ; CAN message ID of heartbeat signal (HEX)\r\n\r\n";

        sConfigIniFile += "[control]\r\n";
        sConfigIniFile += "controlEnb = " + sControlEnb + "             ; Enable control signal\r\n";
        sConfigIniFile += "extendedID = " + sControlExtendedID + "             ; Use extended 29 bit message ID (2.0B)\r\n";
        sConfigIniFile += "msgID = " + sControlMsgID + "               ; CAN message ID of control signal (HEX)\r\n\r\n";

        sConfigIniFile += "[dataFields]                   ; Data fields in log file\r\n";
		sConfigIniFile += "timestamp = " + sTimeStamp + "              ; Log message timestamp\r\n";
		sConfigIniFile += "lost = " + sLost + "                   ; Log if a message was lost\r\n";
		sConfigIniFile += "type = " + sType + "                   ; Log type of identifier\r\n";
		sConfigIniFile += "id = " + sID + "                     ; Log message ID\r\n";
		sConfigIniFile += "dataLength = " + sDataLength + "             ; Log number of message data bytes\r\n";
		sConfigIniFile += "data = " + sData + "                   ; Log message data\r\n\r\n";
		sConfigIniFile += "[can]                          ; CAN bus configuration\r\n";
		sConfigIniFile += "bitrate = " + sBitRate + "             ; CAN-bus bit rate (DECIMAL), 0 = auto-detect\r\n";
		sConfigIniFile += "silent = " + sSilent + "                 ; Listen-only mode";

		// Exactly four channel sections are written, reading indexes 0–3 of each list. Each
		// section ends without a line break, and the next section's leading blank lines supply it.
		for (int iCnt = 0; iCnt < 4; iCnt++)
		{
			sConfigIniFile += "\r\n\r\n[channel" + (iCnt + 1).ToString() + "]                     ; CAN channel " + (iCnt + 1).ToString() + " configuration\r\n";
			sConfigIniFile += "channelEnb = " + lChEnb[iCnt] + "             ; Enable CAN channel\r\n";
			sConfigIniFile += "destination = 3                ; 1 = Logger, 2 = Interface, 3 = Both\r\n";
			sConfigIniFile += "extendedID = " + lIDtype[iCnt] + "             ; Use extended 29 bit message IDs (2.0B)\r\n";
			sConfigIniFile += "downSamplePrescaler = " + lDownSamp[iCnt] + "      ; Down-sampling prescaler (DEC, range: 1-256)\r\n";
			sConfigIniFile += "filteringEnb = " + lFilEnb[iCnt] + "           ; Enable below message filtering\r\n";
			sConfigIniFile += "msgID = " + lMsgID[iCnt] + "               ; Message ID filter (HEX)\r\n";
			sConfigIniFile += "msgIDMask = " + lMsgMask[iCnt] + "           ; Message ID filter mask (HEX) (0 is invalid)";
		}

		// For each transmit row, Period and Delay are padded to 18 characters, and ExtendedID is
		// lower-cased and padded like the flags. MessageID is converted from decimal when dataBase
		// is 0, then zero-padded on the left to 8 digits.
		for (int iCnt = 0; iCnt < dsTransmit.Tables[0].Rows.Count; iCnt++)
		{
			DataRow dr = dsTransmit.Tables[0].Rows[iCnt];
            string sPeriod = dr["Period"].ToString();
            string sDelay = dr["Delay"].ToString();

            while (sPeriod.Length < 18) sPeriod += " ";
            while (sDelay.Length < 18) sDelay += " ";
            string sExtendedID = dr["ExtendedID"].ToString().ToLower();
            if (sExtendedID.Length == 4) sExtendedID += " ";

			string sMsgID = "";
			if (sDataBase == "0")
			{
				sMsgID = PublicFunctions.intString2hex(dr["MessageID"].ToString());
			}
			else
			{
				sMsgID = dr["MessageID"].ToString();
			}
			while (sMsgID.Length < 8)
			{
				sMsgID = "0" + sMsgID;
			}
			string sMsgData = "{";
			// Data bytes are read by column position, starting at column 7, for DataBytes columns.
			// Each is padded to 2 digits and concatenated inside braces; in hex mode "1" and "A0"
			// give {01A0}.
			for (int jj = 0; jj < Convert.ToInt32(dr["DataBytes"].ToString()); jj++)
			{
				if (sDataBase == "0")
				{
					sMsgData += PublicFunctions.intString2hex(dr[7 + jj].ToString()).PadLeft(2, '0');
				}
				else
				{
					sMsgData += dr[7 + jj].ToString().PadLeft(2, '0');
				}
			}
			sMsgData += "}";
			while (sMsgData.Length < 18) sMsgData += " ";

			sConfigIniFile += "\r\n\r\n[transmit" + (iCnt + 1).ToString() + "]\r\n";
			sConfigIniFile += "destination = " + convertTransmitDestination(dr["Destination"].ToString()) + "                ; 0 = None, 1 = Logger, 2 = Interface, 3 = Both\r\n";
			sConfigIniFile += "period = " + sPeriod + "    ; Period in ms (DEC, 10 ms resolution)\r\n";
			sConfigIniFile += "delay = " + sDelay + "     ; Delay in ms (DEC, 10 ms resolution)\r\n";
			sConfigIniFile += "extendedID = " + sExtendedID + "             ; Use extended 29 bit message IDs (2.0B)\r\n";
			sConfigIniFile += "msgID = " + sMsgID + "               ; Transmit message ID (HEX)\r\n";
			sConfigIniFile += "msgData = " + sMsgData + "   ; Message data (HEX)";
		}

        // the RTC section is written only for the 2000 model
        if (sModel.Substring(0,4) == "2000")
        {
            sConfigIniFile += "\r\n\r\n[RTC]                          ; Real Time Clock\r\n";
            sConfigIniFile += "epochTime = " + sEpochTime + "   ; Epoch time (0 to keep current time)\r\n";
            sConfigIniFile += "adjustment = " + sAdjust + "          ; Adjustment in sec to current time (max +-129600 sec)";
        }

		return sConfigIniFile;
	}

	/// <summary>
	/// Maps the Destination column text to its numeric code. Any other text, including an empty
	/// string, gives "0", the same as "None".
	/// </summary>
	private static string convertTransmitDestination(string sIn)
	{
		switch (sIn)
		{
			case "None":
				return "0";
			case "Logger":
				return "1";
			case "Interface":
				return "2";
			case "Both":
				return "3";
			default:
				return "0";
		}
	}

	/// <summary>
	/// Writes the text to config.ini in sFileOutPath, or in the application base directory when the
	/// path is null or empty. File.WriteAllText overwrites an existing file. Success and failure
	/// are both reported only through a message box, so the caller cannot tell whether the write
	/// worked.
	/// </summary>
	private static void SaveConfigFile(ref string sFile, string sFileOutPath)
	{
		if (string.IsNullOrEmpty(sFileOutPath))
		{
			sFileOutPath = AppDomain.CurrentDomain.BaseDirectory + "\\config.ini";

		}
		else
		{
			sFileOutPath += "\\config.ini";
		}

		try
		{
			System.IO.File.WriteAllText(sFileOutPath, sFile);
			System.Windows.Forms.MessageBox.Show("The 'config.ini' file was created successfully.\n\nFile path is: " + sFileOutPath);
		}
		catch (Exception ex)
		{
			System.Windows.Forms.MessageBox.Show("Error: " + ex.Message + "\n\nTry saving to the desktop or run program as adminstrator");
		}
	}

	/// <summary>
	/// Drops repeated IDs while keeping each remaining ID's SE and DS with it. Rows are keyed on ID
	/// in CreateDatatableWithUniqueColumnAddCols, with SE and DS carried as extra columns. The new
	/// lists replace the caller's through ref. SE is lower-cased so that the exact "false"
	/// comparison in SetFilters matches.
	/// </summary>
	private static void RemoveDuplicatePGNs(ref List<string> lID, ref List<string> lDS, ref List<string> lSE)
	{
        // remove non-unique entries from a list while preserving pairs of values (ID;DS;SE)
        DataTable dTable_orig = new DataTable("TemporaryDataTable");

        dTable_orig.Columns.Add("ID");
        dTable_orig.Columns.Add("SE");
        dTable_orig.Columns.Add("DS");

        for (int iIdx = 0; iIdx < lID.Count; iIdx++)
        {
            DataRow NewRow = dTable_orig.NewRow();
            NewRow[0] = lID[iIdx];
            NewRow[1] = lSE[iIdx];
            NewRow[2] = lDS[iIdx];
            dTable_orig.Rows.Add(NewRow);
        }

        string[] columns = new string[] { "SE", "DS" };
        DataTable dTable = PublicFunctions.CreateDatatableWithUniqueColumnAddCols(ref dTable_orig, "ID", columns);

        int iCntLimit = dTable.Rows.Count;
        List<string> lTempID = new List<string>(iCntLimit);
        List<string> lTempSE = new List<string>(iCntLimit);
        List<string> lTempDS = new List<string>(iCntLimit);

        for (int iCnt = 0; iCnt < iCntLimit; iCnt++)
        {
            lTempID.Add(dTable.Rows[iCnt]["ID"].ToString());
            lTempSE.Add(dTable.Rows[iCnt]["SE"].ToString().ToLower()); // to lower case
            lTempDS.Add(dTable.Rows[iCnt]["DS"].ToString());
        }

        lID.Clear();
        lSE.Clear();
        lDS.Clear();

        lID = lTempID;
        lSE = lTempSE;
        lDS = lTempDS;
    }

	/// <summary>
	/// XOR marks the bits where the IDs differ and the complement marks the bits where they agree;
	/// higher counts mean more alike. The count is taken through GetNumBitOnesInID at the 11- or
	/// 29-bit width. If that string is limited to 11 digits, standard IDs 0x100 and 0x101 differ
	/// only in bit 0 and give 10.
	/// </summary>
	private static UInt32 GetBinarySimilarity(uint iID1, uint iID2, bool bIDtype)
	{
		// number of bits that are equal in both IDs
		return GetNumBitOnesInID(~(iID1 ^ iID2), bIDtype);
	}

	/// <summary>
	/// Counts the '1' characters in the binary text that uintString2bin produces at width 11 or 29.
	/// The callers use this count as the number of bit positions a mask or a similarity value
	/// covers.
	/// </summary>
	private static UInt32 GetNumBitOnesInID(uint iVal, bool bIDtype)
	{
		string sIDbin = "";

		if (bIDtype == false) // standard ID
		{
			sIDbin = PublicFunctions.uintString2bin(iVal.ToString(), 11);
		}
		else // extended ID
		{
			sIDbin = PublicFunctions.uintString2bin(iVal.ToString(), 29);
		}

		int ilenIDbin = sIDbin.Length;

		// count the number of '1' bit in message id
		uint iNum1Bits = 0;
		for (int ii = 0; ii < ilenIDbin; ii++)
		{
			if (sIDbin[ii] == '1') 
			{
				iNum1Bits++;
			}
		}
		return iNum1Bits;
	}
};
