/*
 * Turns raw card-reader responses into fields on CardInfo and a step value in CardFlowStatus.
 * Swipe and manual-entry handlers pull the PAN, expiry, CVV2, service code and cardholder name out
 * of track text, using one of three routes: regexes over the whole ASCII buffer, length bytes in a
 * binary frame, or dev.ParseTrkData. The T12, T16 and T28 handlers read replies from the chip
 * application: select-app, start-transaction, final result and online-auth data. They also update
 * T12_Status, Emv_Result and the T2I_TagPool_Txn pool. Callers read CardFlowStatus after each
 * handler runs to choose the next step, and most handlers set it to Error when parsing throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections.Concurrent;

using BrataLio;




namespace BrataLio
{
    public partial class CardReaderBase
    {
        // =================================================================
        // WaitInsertCard
        // =================================================================
        protected void WaitInsertCard_handler_SPAD001(string HeaderData, byte[] BufferData)
        {
            // Every slice and substring below assumes a well-formed message. Any exception from a
            // short or odd buffer lands in the catch, which sets Error and logs it, so nothing
            // reaches the caller.
            try
            {
                // A header of "I00" means a chip card was inserted. The flow moves on to EMV
                // handling and the buffer is not parsed.
                if (HeaderData.Equals("I00"))
                {
                    this.CardFlowStatus = eCardFlow.GetEMV;
                    CardInfo.CardInsertMode = eCardInsertMode.EMV;
                }
                else if ((HeaderData == "E1") || (HeaderData == "X1"))
                {
                    // E1 and X1 both start out as a swipe. The X1 branch further down replaces
                    // GetMSR with Unknown after the tracks are extracted.
                    this.CardFlowStatus = eCardFlow.GetMSR;
                    CardInfo.CardInsertMode = eCardInsertMode.MSR;
                    string Track1 = "";
                    string Track2 = "";
                    // Both patterns take everything after the start character up to a following
                    // '?'. Because .+ is greedy, the match runs to the last '?' in the decoded
                    // text, not the first one.
                    string tTrack1 = @"(?<=[\%]).+(?=[\?])";
                    string tTrack2 = @"(?<=[\;]).+(?=[\?])";
                    // The whole buffer is decoded, header bytes included, so the regexes and the
                    // "MANUALLY" search scan the entire message.
                    string aa = System.Text.Encoding.ASCII.GetString(BufferData);

                    // ManualKeyIn is only ever set to true here, never cleared. Later it decides
                    // whether the expiry digits are swapped.
                    if (aa.IndexOf("MANUALLY") != -1)    // manually keyin case
                    {
                        CardInfo.ManualKeyIn = true;
                    }

                    Match m1 = Regex.Match(aa, tTrack1, RegexOptions.IgnoreCase);

                    if (m1.Success)
                    {
                        Track1 = m1.Value;
                    }

                    Match m2 = Regex.Match(aa, tTrack2, RegexOptions.IgnoreCase);

                    if (m2.Success)
                    {
                        Track2 = m2.Value;
                    }

                    // Only E1 fills in card fields. X1 and any other header leave CardInfo as the
                    // earlier steps set it.
                    if (HeaderData == "E1")
                    {
                        // The name is the text between '^' characters in Track1. For example,
                        // "B4111^DOE/JOHN^2512..." gives "DOE/JOHN"; with more than two '^', the
                        // greedy match runs to the last one.
                        string pat18 = @"(?<=[\^]).+(?=[\^])";
                        Match m5 = Regex.Match(Track1, pat18, RegexOptions.IgnoreCase);

                        if (m5.Success)
                        {
                            CardInfo.CardholderName = m5.Value;
                        }

                        // Splitting on '=' with RemoveEmptyEntries turns "4111=2512101" into
                        // ["4111", "2512101"]. PAN comes first, then expiry and the data after it;
                        // a third piece, if present, is read as CVV2.
                        string[] tmpTrk2 = Track2.Split(new string[] { "=" }, StringSplitOptions.RemoveEmptyEntries);

                        // With fewer than two pieces nothing below runs, so the flow stays GetMSR
                        // with no card number stored.
                        if (tmpTrk2.Length > 1)
                        {
                            CardInfo.Track2_1_Obfuscated_Track = tmpTrk2[0];
                            CardInfo.Track1_2_Encrypted_Track = "";
                            CardInfo.Track2_2_Encrypted_Track = tmpTrk2[0];

                            this.WriteLog("ClearText : " + MaskForLog(CardInfo.Track2_1_Obfuscated_Track));

                            // Raw Track1 and Track2 are copied, and TrackDataType and
                            // ClearTextData are set, only when DLLMode is "SPAD001". In other
                            // modes those fields keep their earlier values.
                            if (DLLMode == "SPAD001")
                            {
                                CardInfo.Track1 = Track1;
                                CardInfo.Track2 = Track2;
                            }

                            CardInfo.Track2_3_Encrypted_PAN = "";
                            CardInfo.MaskCardID = tmpTrk2[0];
                            CardInfo.CardID = tmpTrk2[0];
                            // A swipe keeps the first four digits as they are: "2512101" gives
                            // "2512". Manual entry swaps the two halves: "1225" gives "2512". A
                            // piece shorter than four characters throws and ends in Error.
                            CardInfo.ExpDate = CardInfo.ManualKeyIn ? tmpTrk2[1].Substring(2, 2) + tmpTrk2[1].Substring(0, 2) : tmpTrk2[1].Substring(0, 4);

                            // The third piece fills CVV2 only when it has at least three
                            // characters: four or more are cut to four, exactly three are kept. A
                            // shorter piece leaves the earlier CVV2 value, and the Replace then
                            // strips any NUL characters.
                            if ((tmpTrk2.Length > 2) && (!string.IsNullOrEmpty(tmpTrk2[2])))
                            {
                                if (tmpTrk2[2].Length > 3)
                                {
                                    CardInfo.CVV2 = tmpTrk2[2].Substring(0, 4);
                                }
                                else if (tmpTrk2[2].Length > 2)
                                {
                                    CardInfo.CVV2 = tmpTrk2[2].Substring(0, 3);
                                }

                                CardInfo.CVV2 = CardInfo.CVV2.Replace("\0", "");
                            }

                            CardInfo.ServiceCode = "";

                            if (DLLMode == "SPAD001")
                            {
                                CardInfo.TrackDataType = eTrackDataType.ClearText_CardIDAndExpireDate;
                                CardInfo.ClearTextData = true;
                            }
                        }
                    }
                    else if (HeaderData == "X1")
                    {
                        // The Track1 regex result goes through MaskForLog before logging. The
                        // Unknown status replaces the GetMSR set above.
                        WriteLog("SPAD001 X1 Error");
                        WriteLog("Error data Message" + MaskForLog(Track1));
                        this.CardFlowStatus = eCardFlow.Unknown;
                    }
                    else
                    {
                        this.CardFlowStatus = eCardFlow.Unknown;
                    }
                }
                else
                {
                    this.CardFlowStatus = eCardFlow.Unknown;
                }
            }
            catch (Exception ex)
            {
                // This covers failed regex input and substring ranges, such as an expiry piece
                // shorter than four characters.
                this.CardFlowStatus = eCardFlow.Error;
                WriteLog(ex.ToString());
            }
        }
        /// <summary>
        /// Reads either a binary frame whose type is in byte 3, or a text frame with a
        /// two-character header at offset 11. There is no try/catch here, so a short buffer or a
        /// missing track piece throws to the caller.
        /// </summary>
        protected void WaitInsertCard_handler_SPAD001_TRK(byte[] BufferData)
        {
            string HeaderData = "";

            // The header is read only when the buffer has more than 13 bytes. Otherwise it stays
            // empty and cannot match E1 or X1.
            if (BufferData.Length > 13)
                HeaderData = System.Text.Encoding.ASCII.GetString(BufferData, 11, 2);

            Console.WriteLine("HeaderData = " + HeaderData);

            // Byte 3 is checked before the text header, so a frame with byte 3 equal to 131 or 192
            // is never treated as E1/X1. Reading byte 3 throws if the buffer has fewer than four
            // bytes.
            if (BufferData[3] == 131)
            {
                this.CardFlowStatus = eCardFlow.GetMSR;
                CardInfo.CardInsertMode = eCardInsertMode.MSR;

                // Bytes 5 and 6 are lengths. The Track2 text starts at offset 10 + count1 and is
                // count2 bytes long; with count1 = 32 and count2 = 37 it covers bytes 42 to 78.
                int count1 = BufferData[5];
                int count2 = BufferData[6];

                string data = System.Text.Encoding.ASCII.GetString(BufferData, 10 + count1, count2);

                // When a '?' appears but is not the last character, exactly one trailing character
                // is dropped. For example, ";4111=2512101?X" becomes ";4111=2512101?"; a string
                // with more than one extra character after the '?' keeps the rest.
                if (data.Contains(@"?") && !data.EndsWith(@"?"))
                    data = data.Substring(0, data.Length - 1);

                CardInfo.Track2_1_Obfuscated_Track = data;
                CardInfo.Track1_2_Encrypted_Track = "";
                CardInfo.Track2_2_Encrypted_Track = data;
                CardInfo.Track2_3_Encrypted_PAN = "";
                CardInfo.ClearTextData = true;

                WriteLog("ClearText : " + MaskForLog(CardInfo.Track2_1_Obfuscated_Track));

                // Splitting on ';' and '=' turns ";4111=2512101?" into ["4111", "2512101?"]. That
                // gives ExpDate "2512" and ServiceCode "101", and the second piece must have at
                // least seven characters.
                string[] tmpTrk2 = data.Split(new string[] { ";", "=" }, StringSplitOptions.RemoveEmptyEntries);
                                
                CardInfo.MaskCardID = tmpTrk2[0];
                CardInfo.CardID = tmpTrk2[0];
                CardInfo.ExpDate = tmpTrk2[1].Substring(0, 4);
                CardInfo.ServiceCode = tmpTrk2[1].Substring(4, 3);
                CardInfo.TrackDataType = eTrackDataType.ClearText_Track2;
            }
            else if (BufferData[3] == 192)
            {
                // The 192 frame is manual entry. Byte 7 gives the length of a third section that
                // holds extra fields after the Track2 text.
                this.CardFlowStatus = eCardFlow.GetMSR;
                CardInfo.CardInsertMode = eCardInsertMode.MSR;
                CardInfo.ManualKeyIn = true;
                int count1 = BufferData[5];
                int count2 = BufferData[6];
                int count3 = BufferData[7];

                // The Track2 text sits at the same offset and length as in the 131 case. The extra
                // section follows right after it.
                string data = System.Text.Encoding.ASCII.GetString(BufferData, 10 + count1, count2);

                if (data.Contains(@"?") && !data.EndsWith(@"?"))
                    data = data.Substring(0, data.Length - 1);

                // Adding ':' and '?' as separators drops the start and end markers.
                // ";4111=1225=123?" gives ["4111", "1225", "123"]: the PAN, the expiry as entered,
                // and an optional CVV2.
                string[] tmpTrk2 = data.Split(new string[] { ";", "=",":","?" }, StringSplitOptions.RemoveEmptyEntries);

                CardInfo.Track2_1_Obfuscated_Track = tmpTrk2[0];
                CardInfo.Track1_2_Encrypted_Track = "";
                CardInfo.Track2_2_Encrypted_Track = tmpTrk2[0];
                CardInfo.Track2_3_Encrypted_PAN = "";
                CardInfo.ClearTextData = true;

                WriteLog("ClearText : " + MaskForLog(CardInfo.Track2_1_Obfuscated_Track));

                CardInfo.MaskCardID = tmpTrk2[0];
                CardInfo.CardID = tmpTrk2[0];
                WriteLog("CardInfo.CardID : " + MaskForLog(CardInfo.CardID));
                // The entered expiry is reordered by swapping its two-character halves: "1225"
                // becomes "2512". This matches the swipe field order used elsewhere.
                CardInfo.ExpDate = tmpTrk2[1].Substring(2, 2) + tmpTrk2[1].Substring(0, 2);
                WriteLog("CardInfo.ExpDate : " + CardInfo.ExpDate);

                // The CVV2 rules are the same as for E1: four or more characters are cut to four,
                // exactly three are kept, shorter ones leave CVV2 as it was, and NULs are removed.
                if ((tmpTrk2.Length > 2) && (!string.IsNullOrEmpty(tmpTrk2[2])))
                {
                    if (tmpTrk2[2].Length > 3)
                    {
                        CardInfo.CVV2 = tmpTrk2[2].Substring(0, 4);
                    }
                    else if (tmpTrk2[2].Length > 2)
                    {
                        CardInfo.CVV2 = tmpTrk2[2].Substring(0, 3);
                    }

                    CardInfo.CVV2 = CardInfo.CVV2.Replace("\0", "");
                }

                CardInfo.ServiceCode = "";


                // The extra section is read only when its length byte is non-zero. It starts at
                // offset 10 + count1 + count2.
                if (count3 > 0)
                {
                    string data1 = System.Text.Encoding.ASCII.GetString(BufferData, 10 + count1 + count2, count3);
                    // Each '='-separated piece is tagged by its first character: '0' sets ZipCode
                    // and '1' sets StreetNo, each to the rest of the piece. For example,
                    // "012345=1100" gives ZipCode "12345" and StreetNo "100"; other tags are
                    // ignored.
                    string[] tmpTrk3 = data1.Split(new string[] { "=" }, StringSplitOptions.RemoveEmptyEntries);

                    for (int i = 0; i < tmpTrk3.Count(); i++)
                    {
                        if (tmpTrk3[i].Length == 0)
                            continue;

                        if (tmpTrk3[i][0] == '0')
                            CardInfo.ZipCode = tmpTrk3[i].Substring(1);
                        else if (tmpTrk3[i][0] == '1')
                            CardInfo.StreetNo = tmpTrk3[i].Substring(1);
                    }
                }

                // The 131 frame sets ClearText_Track2, but manual entry marks only the card number
                // and expiry as clear text.
                CardInfo.TrackDataType = eTrackDataType.ClearText_CardIDAndExpireDate;
            }
            else if ((HeaderData == "E1") || (HeaderData == "X1"))
            {
                // The text-header path below follows the SPAD001 handler but uses different
                // patterns. Unlike that handler, it writes Track2 itself for manual entry.
                this.CardFlowStatus = eCardFlow.GetMSR;
                CardInfo.CardInsertMode = eCardInsertMode.MSR;
                string Track1 = "";
                string Track2 = "";
                // Between the start character and a '?', these patterns accept only word
                // characters, '/', '^' and '='. Any other character, a space for example, makes
                // the match fail and leaves that track empty. The '?' is part of the match, so it
                // is removed right after.
                string tTrack1 = @"(?<=[\%])[\w\/\^\=]+[\?]";
                string tTrack2 = @"(?<=[\;])[\w\/\^\=]+[\?]";
                string aa = System.Text.Encoding.ASCII.GetString(BufferData);

                if (aa.IndexOf("MANUALLY") != -1)    // manually keyin case
                {
                    CardInfo.ManualKeyIn = true;
                }

                Match m1 = Regex.Match(aa, tTrack1, RegexOptions.IgnoreCase);

                if (m1.Success)
                {
                    Track1 = m1.Value;
                    Track1 = Track1.Replace("?", "");
                }

                Match m2 = Regex.Match(aa, tTrack2, RegexOptions.IgnoreCase);

                if (m2.Success)
                {
                    Track2 = m2.Value;
                    Track2 = Track2.Replace("?", "");
                }

                if (HeaderData == "E1")
                {
                    string pat18 = @"(?<=[\^]).+(?=[\^])";
                    Match m5 = Regex.Match(Track1, pat18, RegexOptions.IgnoreCase);

                    if (m5.Success)
                    {
                        CardInfo.CardholderName = m5.Value;
                    }

                    // Here Track2 has already lost its '?', so "4111=2512101" splits into ["4111",
                    // "2512101"]. It needs at least two pieces to go on.
                    string[] tmpTrk2 = Track2.Split(new string[] { "=" }, StringSplitOptions.RemoveEmptyEntries);

                    if (tmpTrk2.Length > 1)
                    {
                        CardInfo.Track2_1_Obfuscated_Track = tmpTrk2[0];
                        CardInfo.Track1_2_Encrypted_Track = "";
                        CardInfo.Track2_2_Encrypted_Track = tmpTrk2[0];

                        // These copies happen before the manual-entry branch, which can replace
                        // Track2 afterwards.
                        if (DLLMode == "SPAD001")
                        {
                            CardInfo.Track1 = Track1;
                            CardInfo.Track2 = Track2;
                        }

                        this.WriteLog("ClearText : " + MaskForLog(CardInfo.Track2_1_Obfuscated_Track));

                        CardInfo.Track2_3_Encrypted_PAN = "";
                        CardInfo.MaskCardID = tmpTrk2[0];
                        CardInfo.CardID = tmpTrk2[0];

                        // Manual entry swaps the halves, so "1225" becomes "2512". It then
                        // rebuilds Track2 as PAN=YYMM, "4111=2512", replacing the raw copy made
                        // above.
                        if (CardInfo.ManualKeyIn)
                        {
                            CardInfo.ExpDate = tmpTrk2[1].Substring(2, 2) + tmpTrk2[1].Substring(0, 2);
                            CardInfo.Track2 = tmpTrk2[0] + "=" + CardInfo.ExpDate;
                        }
                        else
                        {
                            // This joins the first two characters with the next two, which equals
                            // the first four characters of the piece.
                            CardInfo.ExpDate = tmpTrk2[1].Substring(0, 2) + tmpTrk2[1].Substring(2, 2);
                        }

                        if ((tmpTrk2.Length > 2) && (!string.IsNullOrEmpty(tmpTrk2[2])))
                        {
                            if (tmpTrk2[2].Length > 3)
                            {
                                CardInfo.CVV2 = tmpTrk2[2].Substring(0, 4);
                            }
                            else if (tmpTrk2[2].Length > 2)
                            {
                                CardInfo.CVV2 = tmpTrk2[2].Substring(0, 3);
                            }

                            CardInfo.CVV2 = CardInfo.CVV2.Replace("\0", "");
                        }

                        // The name is cleared for manual entry, even if Track1 held one.
                        if (CardInfo.ManualKeyIn)
                        {
                            CardInfo.CardholderName = "";
                        }

                        CardInfo.ServiceCode = "";

                        if (DLLMode == "SPAD001")
                        {
                            CardInfo.TrackDataType = eTrackDataType.ClearText_CardIDAndExpireDate;
                            CardInfo.ClearTextData = true;
                        }
                    }
                }
                else if (HeaderData == "X1")
                {
                    // An X1 frame ends as Unknown. Its Track1 text is logged through MaskForLog.
                    WriteLog("SPAD001 X1 Error");
                    WriteLog("Error data Message" + MaskForLog(Track1));
                    this.CardFlowStatus = eCardFlow.Unknown;
                }
                else
                {
                    this.CardFlowStatus = eCardFlow.Unknown;
                }
            }
            else
            {
                // This catches frames whose byte 3 is neither 131 nor 192 and whose header is not
                // E1 or X1, including buffers of 13 bytes or fewer.
                this.CardFlowStatus = eCardFlow.Unknown;
            }
        }
        /// <summary>
        /// Leaves frame parsing to dev.ParseTrkData, then fills CardInfo from the TrackData arrays
        /// by DLLMode. Mode-specific steps come first; the common steps at the end recompute the
        /// card number, expiry and service code from the Track2_1 field.
        /// </summary>
        protected void WaitInsertCard_TRK_handler(byte[] BufferData)
        {
            WriteLog("WaitInsertCard_TRK_handler");
            try
            {
                TrackData TD;
                // ParseTrkData fills TD, which is read as arrays indexed 0 to 2 for tracks 1 to 3.
                // Index 1 is Track2 throughout this method.
                dev.ParseTrkData(false, MSRDataType.Format1, BufferData, out TD);
                this.CardFlowStatus = eCardFlow.GetMSR;
                CardInfo.CardInsertMode = eCardInsertMode.MSR;

                CardInfo.Isgiftcard = TD.IsGiftCard;
                CardInfo.ETB = TD.EtbData;//ETB for Easy card

                // In these three modes, the Track2_1 and Track2_2 fields come from separate TD
                // arrays, and ClearTextData starts out false.
                if ((DLLMode == "TELLENEX") || (DLLMode == "TELLENEX_TORLERIX") || (DLLMode == "DRAVENO_PT_MCH200"))
                {
                    CardInfo.Track2_1_Obfuscated_Track = TD.ObfuscatedTrks[1];
                    CardInfo.Track1_2_Encrypted_Track = "";
                    CardInfo.Track2_2_Encrypted_Track = TD.EncryptedTrks[1];
                    CardInfo.Track2_3_Encrypted_PAN = "";
                    CardInfo.ClearTextData = false;

                    if (TD.IsGiftCard && CardInfo.Track2_2_Encrypted_Track == "")
                    {
                        CardInfo.Track1 = TD.ObfuscatedTrks[0];
                        CardInfo.Track2 = TD.ObfuscatedTrks[1];
                        CardInfo.Track3 = TD.ObfuscatedTrks[2];
                    }
                    
                    // The condition lists the same three modes as the outer branch, so it always
                    // runs here. Track1 to Track3 come from the same array as the Track2_1 field,
                    // and Track2 has its ';' and '?' stripped.
                    if((DLLMode == "DRAVENO_PT_MCH200") || (DLLMode == "TELLENEX_TORLERIX") || (DLLMode == "TELLENEX"))
                    {
                        CardInfo.Track1 = TD.ObfuscatedTrks[0] ;
                        CardInfo.Track2 = TD.ObfuscatedTrks[1].Replace(";", "").Replace("?", "");
                        CardInfo.Track3 = TD.ObfuscatedTrks[2];
                    }

                    // The cardholder name is looked for in the first array's Track1 first, then in
                    // the encrypted Track1. The name stays unchanged when neither has a
                    // '^'-delimited field.
                    if (!string.IsNullOrEmpty(TD.ObfuscatedTrks[0]))
                    {
                        string pat15 = @"(?<=[\^]).+(?=[\^])";
                        Match m = Regex.Match(TD.ObfuscatedTrks[0], pat15, RegexOptions.IgnoreCase);

                        if (m.Success)
                        {
                            CardInfo.CardholderName = m.Value;
                        }
                    }
                    else if (!string.IsNullOrEmpty(TD.EncryptedTrks[0]))
                    {
                        string pat15 = @"(?<=[\^]).+(?=[\^])";
                        Match m = Regex.Match(TD.EncryptedTrks[0], pat15, RegexOptions.IgnoreCase);

                        if (m.Success)
                        {
                            CardInfo.CardholderName = m.Value;
                        }
                    }

                    this.WriteLog("Encrypted  Track2 : " + MaskForLog(CardInfo.Track2_2_Encrypted_Track));
                    this.WriteLog("Obfuscated Track2 : " + MaskForLog(CardInfo.Track2_1_Obfuscated_Track));

                    // The split on ';' and '=' needs a PAN piece and a second piece of at least
                    // seven characters. The common step after the branches derives these same
                    // fields again.
                    string[] tmpTrk2 = CardInfo.Track2_1_Obfuscated_Track.Split(new string[] { ";", "=" }, StringSplitOptions.RemoveEmptyEntries);
                    CardInfo.MaskCardID = tmpTrk2[0];
                    CardInfo.CardID = tmpTrk2[0];
                    CardInfo.ExpDate = tmpTrk2[1].Substring(0, 4);
                    CardInfo.ServiceCode = tmpTrk2[1].Substring(4, 3);
                    // TrackDataType is set only in this branch. In the PT and default modes it
                    // keeps whatever value it had before.
                    CardInfo.TrackDataType = eTrackDataType.Encrypted_Track2;
                }
                else if (DLLMode == "PT")
                {
                    // PT puts the same TrkContents Track2 into both Track2 fields and leaves the
                    // Track1_2 field unchanged.
                    CardInfo.Track2_1_Obfuscated_Track = TD.TrkContents[1];
                    CardInfo.Track2_2_Encrypted_Track = TD.TrkContents[1];
                    CardInfo.ClearTextData = false;

                    if (!string.IsNullOrEmpty(TD.ObfuscatedTrks[0]))
                    {
                        string pat15 = @"(?<=[\^]).+(?=[\^])";
                        Match m = Regex.Match(TD.ObfuscatedTrks[0], pat15, RegexOptions.IgnoreCase);

                        if (m.Success)
                        {
                            CardInfo.CardholderName = m.Value;
                        }
                    }
                    else if (!string.IsNullOrEmpty(TD.EncryptedTrks[0]))
                    {
                        string pat15 = @"(?<=[\^]).+(?=[\^])";
                        Match m = Regex.Match(TD.EncryptedTrks[0], pat15, RegexOptions.IgnoreCase);

                        if (m.Success)
                        {
                            CardInfo.CardholderName = m.Value;
                        }
                    }
                }
                else
                {
                    // The default mode takes encrypted Track1 and Track2 from EncryptedTrks.
                    // ClearTextData is not changed here unless the fallback below applies.
                    CardInfo.Track2_1_Obfuscated_Track = TD.ObfuscatedTrks[1];
                    Console.WriteLine("TD.ObfuscatedTrks[1] = " + MaskForLog(TD.ObfuscatedTrks[1]));
                    CardInfo.Track1_2_Encrypted_Track = TD.EncryptedTrks[0];
                    CardInfo.Track2_2_Encrypted_Track = TD.EncryptedTrks[1];

                    if (!string.IsNullOrEmpty(TD.ObfuscatedTrks[0]))
                    {
                        string pat15 = @"(?<=[\^]).+(?=[\^])";
                        Match m = Regex.Match(TD.ObfuscatedTrks[0], pat15, RegexOptions.IgnoreCase);

                        if (m.Success)
                        {
                            CardInfo.CardholderName = m.Value;
                        }
                    }
                    else if (!string.IsNullOrEmpty(TD.EncryptedTrks[0]))
                    {
                        string pat15 = @"(?<=[\^]).+(?=[\^])";
                        Match m = Regex.Match(TD.EncryptedTrks[0], pat15, RegexOptions.IgnoreCase);

                        if (m.Success)
                        {
                            CardInfo.CardholderName = m.Value;
                        }
                    }
                    Console.WriteLine("CardInfo.CardholderName = " + MaskForLog(CardInfo.CardholderName));
                }

                // When no encrypted Track2 is present, an encrypted Track1 sets UseTrack1.
                // Otherwise the data is marked clear text and Track2_2 takes a copy of Track2_1,
                // so later steps still have a Track2 value.
                if (string.IsNullOrEmpty(CardInfo.Track2_2_Encrypted_Track))
                {
                    if (!string.IsNullOrEmpty(CardInfo.Track1_2_Encrypted_Track))
                    {
                        if (!string.IsNullOrEmpty(CardInfo.Track1_2_Encrypted_Track))
                        {
                            CardInfo.UseTrack1 = true;
                        }                        
                    }
                    else
                    {
                        CardInfo.ClearTextData = true;
                        CardInfo.Track2_2_Encrypted_Track = CardInfo.Track2_1_Obfuscated_Track;
                    }
                }

                // The Track2 encrypted PAN comes from EncryptedPans in every mode.
                CardInfo.Track2_3_Encrypted_PAN = TD.EncryptedPans[1];
                // Substring(1) assumes the first character is the ';' start marker.
                // ";4111=2512101?" becomes "4111=2512101?", which splits into ["4111",
                // "2512101?"]. That gives ExpDate "2512" and ServiceCode "101", replacing the
                // values set in the branches.
                string[] tmpTrk2_1 = CardInfo.Track2_1_Obfuscated_Track.Substring(1).Split(new char[] { '=' });
                CardInfo.MaskCardID = tmpTrk2_1[0];
                Console.WriteLine("CardInfo.MaskCardID = " + MaskForLog(CardInfo.MaskCardID));
                CardInfo.CardID = tmpTrk2_1[0];
                Console.WriteLine("CardInfo.CardID = " + MaskForLog(CardInfo.CardID));
                CardInfo.ExpDate = tmpTrk2_1[1].Substring(0, 4);
                CardInfo.ServiceCode = tmpTrk2_1[1].Substring(4, 3);
            }
            catch (Exception ex)
            {
                // A missing array entry, or a Track2 without '=' or with fewer than seven
                // characters after it, ends here with status Error.
                this.CardFlowStatus = eCardFlow.Error;
                this.WriteLog(ex.ToString());
            }
        }

        /// <summary>
        /// Handles messages while the reader waits for the card to be removed. It signals
        /// ManualReset_WaitRemove for most messages; on an exact "I00F" reply it beeps and issues a
        /// new InsertCard command. Exceptions are swallowed without logging, so a failed beep or
        /// command leaves no trace.
        /// </summary>
        protected void WaitRemoveCard_handler(string HeaderData, byte[] BufferData)
        {
            try
            {
                // The header is ignored. Only the decoded buffer is compared, and it must equal
                // "I00F" exactly.
                string txt2 = Encoding.ASCII.GetString(BufferData);

                if (string.Compare(txt2, "I00F") == 0)
                {
                    // The beeper command is sent with an empty payload.
                    byte[] cmdData = Encoding.ASCII.GetBytes("");
                    dev.SendBeeperCmd(cmdData);
                    // Only in MITANIX2 mode does this wait up to 500 ms on the handle before
                    // re-arming. WaitOne returns at once if the handle is already signalled.
                    if (DLLMode == "MITANIX2")
                        ManualReset_WaitRemove.WaitOne(500);
                    // LastDetectRemoveCardTime is stamped after the command is issued.
                    dev.InsertCard(false, true, 1);
                    LastDetectRemoveCardTime = DateTime.Now;
                }
                else if (txt2.IndexOf("1P") != 0)
                {
                    // Any text that does not start with "1P" releases waiters, including text that
                    // contains "1P" later on. Text starting with "1P" is ignored.
                    ManualReset_WaitRemove.Set();
                }
            }
            catch (Exception)
            {
            }
        }

        // =================================================================
        // T12
        // =================================================================
        protected void T12_SelectApp_handler(string HeaderData, byte[] BufferData)
        {
            // Handles the reader's reply to application selection. It sets CardFlowStatus to a
            // pass or fail value and T12_Status to the matching outcome, and stores the AID on
            // success.
            try
            {
                if (HeaderData.Equals("I00"))
                {
                    return;     // Swallow this message, and keep waiting for rigth response
                }

                // A successful reply has '0' in byte 3 and the AID from offset 4. A reply of
                // exactly four characters, or one whose fifth character is not 'A', counts as "not
                // supported" and is set to no-retry fallback.
                if (HeaderData.Equals("T12"))
                {
                    WriteLog("^^^^^ T12 Response (Select App) :");
                    string Response = System.Text.Encoding.ASCII.GetString(BufferData, 0, BufferData.Length);

                    if (BufferData[3] == '0')
                    {
                        // The length check comes first so that Substring(4, 1) is never called on
                        // a four-character reply. A shorter reply throws when byte 3 is read and
                        // ends as Error.
                        if (Response.Length == 4 || Response.Substring(4, 1) != "A")
                        {
                            this.CardFlowStatus = eCardFlow.Emv_T12_SelectAP_Fail;
                            T12_Status = eT12_Status.ICC_Error_Fallback_NoRetry;
                            WriteLog("Select AP Failed, Application Not Support\r\n");
                        }
                        else
                        {
                            this.CardFlowStatus = eCardFlow.Emv_T12_SelectAP_Pass;
                            T12_Status = eT12_Status.Pass;
                            // Everything from offset 4 is the AID. For example,
                            // "T120A1234567890AB" gives AID_Full "A1234567890AB", and AID is cut
                            // to its first ten characters, "A123456789".
                            CardInfo.AID = System.Text.Encoding.ASCII.GetString(BufferData, 4, BufferData.Length - 4);
                            CardInfo.AID_Full = CardInfo.AID;
                            WriteLog("EMV Application Selected, AID = " + CardInfo.AID + "\r\n");
                            if (CardInfo.AID.Length > 10)
                            {
                                CardInfo.AID = CardInfo.AID.Substring(0, 10);
                            }
                        }
                    }
                    else
                    {
                        // On failure the error code is the single character at offset 4. Reading
                        // it throws on a four-byte reply.
                        this.CardFlowStatus = eCardFlow.Emv_T12_SelectAP_Fail;
                        string ErrCode = System.Text.Encoding.ASCII.GetString(BufferData, 4, 1);
                        string ErrMsg = "";
                        string AP = "";
                        // Only replies longer than eight characters are checked. A
                        // case-insensitive match of their last eight characters against "A0000003"
                        // takes priority over the error code and gives NoMatchAID fallback.
                        if (Response.Length > 8)
                        {
                            AP = Response.Substring(Response.Length - 8, 8);
                        }
                        if (string.Compare(AP, "A0000003", true) == 0)
                        {
                            ErrMsg = "Application Not Support";
                            T12_Status = eT12_Status.ICC_Error_Fallback_NoMatchAID;
                        }
                        else if (ErrCode == "1")
                        {
                            ErrMsg = "Fatal Error";
                            T12_Status = eT12_Status.Fatal_Error;
                        }
                        else if (ErrCode == "2")
                        {
                            ErrMsg = "Command Format Error";
                            T12_Status = eT12_Status.Command_Format_Error;
                        }
                        else if (ErrCode == "3")
                        {
                            ErrMsg = "Transaction Canceled";
                            T12_Status = eT12_Status.Transaction_Canceled;
                        }
                        else if (ErrCode == "4")
                        {
                            ErrMsg = "ICC error, fallback to MSR processing";
                            T12_Status = eT12_Status.ICC_Error_Fallback;
                        }
                        else
                        {
                            // For an unlisted code, T12_Status keeps its previous value; only the
                            // log text changes.
                            ErrMsg = "Unknown Error";
                        }

                        this.WriteLog("Select AP Failed, ErrCode = " + ErrCode + ", ErrMsg = " + ErrMsg + "\r\n");
                    }
                }
                else if (HeaderData.Equals("SIG"))
                {
                    // A SIG packet can arrive in place of the T12 reply. ShowData_SIG decodes and
                    // logs it, and may set T12_Status.
                    string Response = System.Text.Encoding.ASCII.GetString(BufferData, 0, BufferData.Length);

                    string DataType;
                    ShowData_SIG(Response, out DataType);
                    // The status is Emv_SIG_Select_AP for every SIG data type. Callers have to
                    // check T12_Status to tell an app list from an error.
                    CardFlowStatus = eCardFlow.Emv_SIG_Select_AP;
                }
                else
                {
                    this.CardFlowStatus = eCardFlow.Unknown;
                }
            }
            catch (Exception ex)
            {
                this.CardFlowStatus = eCardFlow.Error;
                this.WriteLog(ex.ToString());
            }
        }

        /// <summary>
        /// Decodes a SIG packet after its three-character header, writes a readable summary to the
        /// log, and records PacketNo, SeqID and any app list on CardInfo. Short fields throw from
        /// Substring, and the exception reaches the calling handler's catch.
        /// </summary>
        private void ShowData_SIG(string RetData, out string DataType)
        {
            DataType = "";
            // Fields are separated by character 26. The first field holds the packet header and
            // the second holds the data, such as the app list.
            string[] SigField = RetData.Substring(3).Split(new char[] { (char)26 });

            // With fewer than two fields, nothing is logged or stored, and DataType stays empty.
            if (SigField.Length < 2) return;

            string ShowStr = "SIG Parameter :\r\n";
            // The first field is laid out as control (1 char), packet number (1), sequence ID (2
            // hex), data type (2) and an optional timeout (2 hex). For example, "1105071E" gives
            // control 1, packet 1, SeqID 05, type 07 and a 30-second timeout.
            string strControl = SigField[0].Substring(0, 1);
            ShowStr += "Control  = " + strControl + "  ( ";
            switch (strControl)
            {
                case "0":
                    ShowStr += "More packets follow";
                    break;
                case "1":
                    ShowStr += "The last packet";
                    break;
                case "2":
                    ShowStr += "Ready for the next packet";
                    break;
                case "3":
                    ShowStr += "Acknowledge the last packet";
                    break;
                default:
                    ShowStr += "Unknown";
                    break;
            }
            ShowStr += " )\r\n";

            string strPacketNo = SigField[0].Substring(1, 1);
            ShowStr += "PacketNo = " + strPacketNo + "\r\n";
            CardInfo.SIG_PacketNo = strPacketNo;

            string strSeqID = SigField[0].Substring(2, 2);
            ShowStr += "SeqID    = " + strSeqID + "\r\n";
            try
            {
                // The SeqID is stored as one more than the received hex value, so "0F" becomes 16.
                // When the text is not hex, SIG_SeqID is left unchanged.
                CardInfo.SIG_SeqID = Convert.ToInt32(strSeqID, 0x10) + 1;
            }
            catch (Exception)
            {
            }

            DataType = SigField[0].Substring(4, 2);
            ShowStr += "DataType = " + DataType + " ( ";
            switch (DataType)
            {
                case "00":
                    ShowStr += "Clear screen";
                    break;
                case "03":
                    ShowStr += "Display text and get function key";
                    break;
                case "04":
                    ShowStr += "Function key input";
                    break;
                case "07":
                    WriteLog("^^^^^ SIG Response (App List to the Terminal) :");
                    // Only type "07" (app list) and "FF" (error) change T12_Status. Every other
                    // type only adds text to the log.
                    T12_Status = eT12_Status.ReturnAppList;
                    ShowStr += "Display and select Application ID";
                    break;
                case "08":
                    ShowStr += "Selected AID";
                    break;
                case "09":
                    ShowStr += "Display and select language";
                    break;
                case "0A":
                    ShowStr += "Selected language";
                    break;
                case "FF":
                    WriteLog("^^^^^ SIG Response (Select App Error) :");
                    T12_Status = eT12_Status.Unknown;
                    ShowStr += "Host error or timed out";
                    break;
                default:
                    ShowStr += "Unknown";
                    break;
            }
            ShowStr += " )\r\n";

            string strTimeout = "";
            // The timeout is read only when the first field has more than seven characters.
            if (SigField[0].Length > 7)
            {
                strTimeout = SigField[0].Substring(6, 2);
                ShowStr += "Timeout  = " + strTimeout + " ( ";
                switch (strTimeout)
                {
                    case "00":
                        ShowStr += "No waiting time and no need response SIG packet";
                        break;
                    case "FF":
                        ShowStr += "Wait forever for response";
                        break;
                    default:
                        // Any timeout other than "00" or "FF" is parsed as hex seconds, so "1E"
                        // logs 30. Non-hex text throws.
                        ShowStr += Convert.ToInt32(strTimeout, 0x10) + " seconds";
                        break;
                }
                ShowStr += " )\r\n";
            }

            this.WriteLog(ShowStr);

            if (DataType == "07")   // APPList
            {
                // Entries in the app list are separated by character 28. SIG_AppList keeps them
                // one per line, and the log numbers them from 1.
                CardInfo.SIG_AppList = SigField[1].Replace("\x1C", "\r\n");

                string[] AppList = SigField[1].Split(new char[] { '\x1C' });

                string ShowStr2 = "App List :\r\n";

                for (int i = 0; i < AppList.Length; i++)
                {
                    ShowStr2 += "   (" + (i + 1).ToString() + ") " + AppList[i] + "\r\n";
                }

                this.WriteLog(ShowStr2);
            }
            
        }

        // =================================================================
        // T16
        // =================================================================
        protected void T16_StartTxnResult_handler(string HeaderData, byte[] BufferData)
        {
            // Reads the reply to the start-transaction step. Two status characters at offset 4 map
            // to offline approve, offline decline or go-online, and a failed reply logs its error
            // code.
            try
            {
                // Any header other than T16 sets Unknown and stops without reading the buffer.
                if (!HeaderData.Equals("T16"))
                {
                    this.CardFlowStatus = eCardFlow.Unknown;
                    return;
                }

                WriteLog("^^^^^ T16 Response (Start Txn Result) :");
                // A '0' in byte 3 means success. Y1 and A1 both count as a pass; only Emv_Result
                // tells offline approval (Y1) from the need to go online (A1).
                if (BufferData[3] == '0')
                {
                    string Tag_DF_08 = System.Text.Encoding.ASCII.GetString(BufferData, 4, 2);
                    if (Tag_DF_08.Equals("Y1"))
                    {
                        this.CardFlowStatus = eCardFlow.Emv_T16_StartTxn_Pass;
                        CardInfo.Emv_Result = eEMVresult.Offline_Approved;
                        this.WriteLog("====> Offline Approved\r\n");
                    }
                    else if (Tag_DF_08.Equals("Z1"))
                    {
                        this.CardFlowStatus = eCardFlow.Emv_T16_StartTxn_Fail;
                        CardInfo.Emv_Result = eEMVresult.Offline_Declined;
                        this.WriteLog("====> Offline Declined\r\n");
                    }
                    else if (Tag_DF_08.Equals("A1"))
                    {
                        this.CardFlowStatus = eCardFlow.Emv_T16_StartTxn_Pass;
                        CardInfo.Emv_Result = eEMVresult.Online_Auth_Required;
                        this.WriteLog("====> Need to Go-Online\r\n");
                    }
                    else
                    {
                        // An unrecognised pair sets Unknown and leaves Emv_Result unchanged.
                        this.CardFlowStatus = eCardFlow.Unknown;
                    }
                }
                else
                {
                    // For a failed reply, codes other than "1" and "2" are logged as unknown.
                    // CardFlowStatus is set to Fail either way.
                    this.CardFlowStatus = eCardFlow.Emv_T16_StartTxn_Fail;
                    string ErrCode = System.Text.Encoding.ASCII.GetString(BufferData, 4, 1);
                    string ErrMsg = "";
                    if (ErrCode == "1")
                    {
                        ErrMsg = "Fatal Error";
                    }
                    else if (ErrCode == "2")
                    {
                        ErrMsg = "Command Format Error";
                    }
                    else
                    {
                        ErrMsg = "Unknown Error";
                    }
                    this.WriteLog("EMV Start Transaction Failed, ErrCode = " + ErrCode + ", ErrMsg = " + ErrMsg + "\r\n");
                }
            }
            catch (Exception ex)
            {
                this.CardFlowStatus = eCardFlow.Error;
                this.WriteLog(ex.ToString() + "\r\n");
            }
        }
        /// <summary>
        /// Handles replies that follow the online-authorisation step. A SIG packet received in the
        /// Emv_T17_ResponseAuthCode state is answered directly; any other message is read as the
        /// final result.
        /// </summary>
        protected void T16_GetEmvResult_handler(string HeaderData, byte[] BufferData)
        {
            try
            {
                if (HeaderData.Equals("SIG") && (this.CardFlowStatus == eCardFlow.Emv_T17_ResponseAuthCode))
                {
                    // The two hex characters at offset 5 are the incoming sequence ID, which
                    // ShowData_SIG reads at offset 2 of the field after the header. The value is
                    // incremented and wraps from 256 back to 0.
                    int Value = (int)Int16.Parse(System.Text.Encoding.ASCII.GetString(BufferData, 5, 2), System.Globalization.NumberStyles.HexNumber);
                    Value++;
                    if (Value > 255)
                    {
                        Value = 0;
                    }
                    // The reply packet has control '3', the incoming packet number, the next
                    // sequence ID as two uppercase hex digits, data type "04" and timeout "00",
                    // then character 26 and "1". For example, a packet number of 1 and a sequence
                    // ID of "0A" give "310B0400" followed by the separator and "1".
                    string SigMsg = "3" + System.Text.Encoding.ASCII.GetString(BufferData, 4, 1) + Value.ToString("x2").ToUpper() + "0400" + (char)26 + "1";

                    this.WriteLog("T16 SIG command : " + SigMsg);
                    // The method returns right after sending and leaves CardFlowStatus unchanged,
                    // so the caller keeps waiting for the result.
                    SendSignalCmd(SigMsg);  // Send SIG Message
                    return;
                }
                else
                {
                    WriteLog("^^^^^ T16 Response (Payment Gateway Approve Result) :");
                    // This branch runs for any message that does not meet the SIG condition,
                    // whatever its header.
                    if (BufferData[3] == '0')
                    {
                        string tagDF02 = System.Text.Encoding.ASCII.GetString(BufferData, 4, 2);
                        // Pass is the default. Only Z4, Z3 without Quick Chip, and an unknown tag
                        // replace it.
                        this.CardFlowStatus = eCardFlow.Emv_T16_ResponseAuthCode_Pass;
                        if (tagDF02.Equals("Y3"))
                        {
                            CardInfo.Emv_Result = eEMVresult.Offline_Approved_Unable_Online;
                            this.WriteLog("====> Y3 - Offline Approved (Unable Online)");
                        }
                        else if (tagDF02.Equals("Z3"))
                        {
                            // In Quick Chip mode a Z3 decline keeps the Pass status. Emv_Result
                            // still records the decline.
                            if (CardInfo.QuickChipMode)
                            {
                                this.WriteLog("Quick Chip Mode");
                            }
                            else
                            {
                                this.CardFlowStatus = eCardFlow.Emv_T16_ResponseAuthCode_Fail;
                            }
                            CardInfo.Emv_Result = eEMVresult.Offline_Declined_Unable_Online;
                            this.WriteLog("====> Z3 - Offline Declined (Unable Online)");
                        }
                        else if (tagDF02.Equals("Y4"))
                        {
                            CardInfo.Emv_Result = eEMVresult.Online_Approved;
                            this.WriteLog("====> Y4 - Online Approved");
                        }
                        else if (tagDF02.Equals("Z4"))
                        {
                            this.CardFlowStatus = eCardFlow.Emv_T16_ResponseAuthCode_Fail;
                            CardInfo.Emv_Result = eEMVresult.Online_Declined;
                            this.WriteLog("====> Z4 - Online Declined");
                        }
                        else
                        {
                            this.CardFlowStatus = eCardFlow.Unknown;
                            this.WriteLog("====> " + tagDF02 + " - Unknown");
                        }

                        // Byte 6 set to '1' means a reversal is needed. Because this check runs
                        // after the tag check, it can turn a Y3 or Y4 pass into Fail, unless Quick
                        // Chip mode is on.
                        if ((BufferData.Count() > 6) && (System.Text.Encoding.ASCII.GetString(BufferData, 6, 1) == "1"))
                        {
                            WriteLog("");
                            if (CardInfo.QuickChipMode)
                            {
                                WriteLog("*****************************************************");
                                WriteLog("* Need Reversal = True, but Quick Chip Mode skip it *");
                                WriteLog("*****************************************************");
                            }
                            else
                            {
                                CardInfo.NeedReversal = true;
                                this.CardFlowStatus = eCardFlow.Emv_T16_ResponseAuthCode_Fail;
                                WriteLog("***********************************************");
                                WriteLog("* Need Reversal = True, Transaction canceled  *");
                                WriteLog("***********************************************");
                            }
                            WriteLog("");
                        }
                    }
                    else
                    {
                        // The reason logged is the single character at offset 4.
                        this.CardFlowStatus = eCardFlow.Emv_T16_ResponseAuthCode_Fail;
                        this.WriteLog("EMV Transaction Failed, Reason = " + System.Text.Encoding.ASCII.GetString(BufferData, 4, 1));
                    }
                }
            }
            catch (Exception ex)
            {
                this.CardFlowStatus = eCardFlow.Error;
                this.WriteLog(ex.ToString());
            }
        }

        /// <summary>
        /// Collects the tag data for online authorisation from a T28 reply. It clears
        /// T2I_TagPool_Txn, then hands each field of the reply to ParsingEmv.
        /// </summary>
        protected void T28_GetOnlineAuthData_handler(string HeaderData, byte[] BufferData)
        {
            try
            {
                // Any header other than T28 sets Unknown and leaves the tag pool untouched.
                if (!HeaderData.Equals("T28"))
                {
                    this.CardFlowStatus = eCardFlow.Unknown;
                    return;
                }
                
                WriteLog("^^^^^ T28 Response (Online Auth Data) :");
                // The pool is cleared first so that only the tags parsed from this reply are held
                // in it.
                T2I_TagPool_Txn.Clear();
                // The first three characters are the header and are dropped. The rest is split
                // into fields on character 26.
                string timestamp = System.Text.Encoding.ASCII.GetString(BufferData).Substring(3);
                string[] n = timestamp.Split(new char[] { (char)0x1a });
                for (int x = 0; x < n.Length; x++)
                {
                    // Fields are passed in the order received, empty ones included. An exception
                    // from any field stops the loop and sets Error, leaving only the fields parsed
                    // so far in the pool.
                    ParsingEmv(n[x]);
                }
                // Pass is set only after every field has been parsed without an exception.
                this.CardFlowStatus = eCardFlow.Emv_T28_GetOnlineAuthData_Pass;
            }
            catch (Exception ex)
            {
                this.CardFlowStatus = eCardFlow.Error;
                this.WriteLog(ex.ToString());
            }
        }
    }
}
