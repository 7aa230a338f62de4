/*
 * Stands in for a physical card reader so the payment flow can run without hardware. The
 * constructor reads demo settings from Payment.ini. WaitInsertCard clears the shared CardInfo
 * fields and refills them with the insert mode, track data, AID and masked card ID from fixed
 * tables, chosen by payment type and reader type. T15_StartTxn (or T33_StartTxn_QuickChip) then
 * approves or declines by amount, and T2H1_GetOnlineAuthData proceeds only after an approval; for
 * NCCC it fills EMV data from tables indexed by the same CardIdx. Most other members return
 * constant values and leave no state behind.
 */
using System;

using BrataLio;

namespace UPE_SCR215E_MITANIX2
{
    public class CardReader_NoDevice : ICardReader
    {
        /// <summary>
        /// Moves through three values here: removed after construction, waiting-for-swipe after
        /// ResetPara, and swiped or ICC-inserted once WaitInsertCard picks the insert mode.
        /// </summary>
        public eCardFlow CardFlowStatus
        {
            get;
            set;
        }

        public eT12_Status T12_Status
        {
            get;
            set;
        }

        /// <summary>
        /// This class creates the pool in the constructor and empties it in ResetPara; it never
        /// adds entries itself.
        /// </summary>
        public System.Collections.Concurrent.ConcurrentDictionary<String, TagFormat> T22_TagPool_TC_Upload
        {
            get;
            set;
        }

        /// <summary>
        /// Created and cleared the same way as T22_TagPool_TC_Upload.
        /// </summary>
        public System.Collections.Concurrent.ConcurrentDictionary<String, TagFormat> T2I_TagPool_Txn
        {
            get;
            set;
        }

        /// <summary>
        /// Set from the DemoInsertMode key: any nonzero value makes WaitInsertCard report an ICC
        /// insert, and zero reports a swipe.
        /// </summary>
        bool Use_ICC_Card { get; set; }

        /// <summary>
        /// Holds DemoCardType minus one. The value -1 tells each lookup to pick a random entry; any
        /// other value is used directly as the table index.
        /// </summary>
        int CardType { get; set; }
        /// <summary>
        /// Index of the last card picked, shared between the track readers and
        /// T2H1_GetOnlineAuthData so that the AID, track and EMV entries come from the same row.
        /// </summary>
        int CardIdx { get; set; }

        /// <summary>
        /// Parallel to the card tables: entry i is copied into CardInfo.AID when card i is chosen,
        /// so its order must match theirs.
        /// </summary>
        private string[] AIDList = new string[] { "A000000003", "A000000004", "A000000065", "A000000025", "A000000152", "A000000152" };

        /// <summary>
        /// Holds the combined transaction and tip amount as a 12-digit zero-padded string, set by
        /// T15_StartTxn.
        /// </summary>
        private string Tag_9F02 = "";

        #region " ====== ICardReader Support ====== "

        public string ModuleName
        {
            get
            {
                return "NoDevice";
            }
        }

        public string DLLMode
        {
            get
            {
                return "NoDevice";
            }
        }

        public string DeviceType
        {
            get
            {
                return "NoDevice";
            }
        }

        public string FeatureList
        {
            get
            {
                return "NoDevice";
            }
        }
        #endregion

        public CardReader_NoDevice()
        {
            // The reader variant is forced to TA on construction. In WaitInsertCard, this picks
            // the TA track set for NCCC and for any payment type other than MITANIX.
            SysInfo.Info.NoDevice_CardReaderType = SysInfo.eCardReaderType.TA;
            CardFlowStatus = eCardFlow.T13_EMV_Card_Removed;
            T22_TagPool_TC_Upload = new System.Collections.Concurrent.ConcurrentDictionary<String, TagFormat>();
            T2I_TagPool_Txn = new System.Collections.Concurrent.ConcurrentDictionary<String, TagFormat>();

            // The file is looked up in the application base directory, so the demo settings follow
            // the executable rather than the working directory.
            FileIO.clsIniFile mIniFile = new FileIO.clsIniFile(AppDomain.CurrentDomain.BaseDirectory + "Payment.ini", reload: true);

            if (mIniFile.ReadInt("Main", "DemoInsertMode", 0) == 0)
            {
                Use_ICC_Card = false;
            }
            else
            {
                Use_ICC_Card = true;
            }

            // A missing key reads as 0, which makes CardType -1 and therefore random.
            int mcardtype = mIniFile.ReadInt("Main", "DemoCardType", 0);

            // Example: DemoCardType 3 gives CardType 2, the third entry of each table;
            // DemoCardType 0 gives -1 and a random pick. The readers do not bound the index, so
            // the value has to stay within the table sizes.
            CardType = mcardtype - 1;
        }

        /// <summary>
        /// Like the other hardware members below, this one does no device work and returns a fixed
        /// result, so callers always see the same outcome.
        /// </summary>
        public bool UpdateFw(String filename)
        {
            return true;
        }

        public int Reboot()
        {
            return 1;
        }

        public bool Get_TAG_Data()
        {
            return true;
        }

        public bool send_C5_command() { return true; }

        /// <summary>
        /// Puts every CardInfo field the demo touches back to a fixed baseline before each read, so
        /// values from an earlier card cannot leak into the next one. The expiry date is always
        /// reset to the same fixed string.
        /// </summary>
        void ResetPara()
        {
            CardInfo.CardInsertMode = eCardInsertMode.RESERVED;
            CardInfo.MaskCardID = "";
            CardInfo.TrackDataType = eTrackDataType.EncTrack;
            CardInfo.ExpDate = "1230";
            CardInfo.ServiceCode = "";
            CardInfo.Track2_1_Obfuscated_Track = "";
            CardInfo.Track2_2_Encrypted_Track = "";
            CardInfo.Track2_3_Encrypted_PAN = "";
            CardInfo.AID = "";
            CardInfo.AID_Full = "";
            CardInfo.SIG_AppList = "";
            CardInfo.SIG_PacketNo = "0";
            CardInfo.SIG_SeqID = 0;
            CardInfo.SIG_Timeout = 60;
            CardInfo.ETB = "";
            CardInfo.EmvData = "";
            CardInfo.TcUploadTagData = "";
            CardInfo.UseTrack1 = false;
            CardInfo.ClearTextData = false;
            CardInfo.Track1_2_Encrypted_Track = "";
            CardInfo.Tag8A_ARC = "";
            CardInfo.Tag9B_TSI = "";
            CardInfo.Tag95_TVR = "";
            CardInfo.IsSignature = false;
            CardInfo.IsNoCvm = false;
            CardInfo.Tag9F34_CVM_Result = "";
            CardInfo.Tag5F34_PanSeqNo = "";
            CardInfo.Tag82_AIP = "";
            CardInfo.Tag84_AID = "";
            CardInfo.Tag9F10_IAD = "";
            CardInfo.Cloud_Emv_Tag95 = "";
            CardInfo.Cloud_Emv_Tag9B = "";
            CardInfo.Cloud_Emv_Tag9F34 = "";
            CardInfo.Cloud_Emv_Tag82 = "";
            CardInfo.Cloud_Emv_Tag84 = "";
            CardInfo.Cloud_Emv_Tag9F10 = "";
            CardInfo.Cloud_Contactless_Emv = "";
            // WaitInsertCard overwrites this status right after the reset, so it only holds
            // between the two calls.
            CardFlowStatus = eCardFlow.T18_Waiting_Swipe_Card;
            T22_TagPool_TC_Upload.Clear();
            T2I_TagPool_Txn.Clear();
        }

        public bool T330_Txn_QuickChip()
        {
            return true;
        }

        /// <summary>
        /// Always reports no card present, whatever the insert mode.
        /// </summary>
        public bool EmvCheckCardPresence()
        {
            return false;
        }

        /// <summary>
        /// Returns at once: EnableMsr, EnableIcc and Timeout_Sec are ignored, and the result is
        /// always true.
        /// </summary>
        public bool WaitInsertCard(bool EnableMsr, bool EnableIcc, int Timeout_Sec)
        {
            // Must run first, because the track readers below set only some fields and would
            // otherwise leave stale ones from the previous card.
            ResetPara();

            if (Use_ICC_Card == true)
            {
                CardInfo.CardInsertMode = eCardInsertMode.ICC;
                CardFlowStatus = eCardFlow.T31_ICC_Card_Inserted;
            }
            else
            {
                CardInfo.CardInsertMode = eCardInsertMode.MSD;
                CardFlowStatus = eCardFlow.T21_Card_Swiped;
            }

            // MITANIX always uses the MITANIX2 data set. NCCC uses PT data for a PT reader and TA data
            // otherwise. For any other payment type a reader type outside PT, TA and MITANIX2 leaves
            // the track fields empty.
            if (SysInfo.Info.PaymentType == SysInfo.ePaymentType.NCCC)
            {
                if (SysInfo.Info.NoDevice_CardReaderType == SysInfo.eCardReaderType.PT)
                {
                    GetData_Track2_PT();
                }
                else
                {
                    GetData_Track2_TA();
                }
            }
            else if (SysInfo.Info.PaymentType == SysInfo.ePaymentType.MITANIX)
            {
                GetData_Track2_MITANIX2();
            }
            else
            {
                if (SysInfo.Info.NoDevice_CardReaderType == SysInfo.eCardReaderType.PT)
                {
                    GetData_Track2_PT();
                }
                else if (SysInfo.Info.NoDevice_CardReaderType == SysInfo.eCardReaderType.TA)
                {
                    GetData_Track2_TA();
                }
                else if (SysInfo.Info.NoDevice_CardReaderType == SysInfo.eCardReaderType.MITANIX2)
                {
                    GetData_Track2_MITANIX2();
                }
            }

            return true;
        }

        public bool WaitRemoveCard()
        {
            return true;
        }

        /// <summary>
        /// Plain track strings: the chosen string goes into the track field as it is, and the
        /// masked ID is derived from it.
        /// </summary>
        private void GetData_Track2_PT()
        {
            string[] mCards = new string[] {
                "4761530001111118=20121015432112345678",
                "5137221111116668=19121015432112345678",
                "3566002345432153=19121015432112345678",
                "371030089111338=19121015432112345678",
                "6011208701117775=20121015432112345678",
                "36185900011112=20121015432112345678"};

            // Example: with CardType -1 the index is random from 0 to 5; with CardType 1 the
            // second card and the second AID are used.
            if (CardType == -1)
            {
                CardIdx = GetRandomData(0, mCards.Length);
            }
            else
            {
                CardIdx = CardType;
            }

            CardInfo.Track2_2_Encrypted_Track = mCards[CardIdx];
            CardInfo.AID = AIDList[CardIdx];
            CardInfo.AID_Full = AIDList[CardIdx];
            // Takes the text before '='; for the first entry that gives "4761530001111118". A
            // string with no '=' would yield the whole string.
            CardInfo.MaskCardID = CardInfo.Track2_2_Encrypted_Track.Split('=')[0];
        }

        /// <summary>
        /// The track strings here are opaque, so the masked ID cannot be split out of them and
        /// comes from the parallel MaskCards array instead.
        /// </summary>
        private void GetData_Track2_TA()
        {
            string[] mCards = new string[] {
                "KTImnZNK4RO2ne7hxGKbt+6r3ruZQ9KehYPE3Gm1+XmE6Muss4WSWSSy05RaeLFNO9pYUdqBhFrS8RLCYQYI9fy/9Lj5+LHvhmEAtbhljv42zXd1182PILpmrBQKAVezH0t4BAnZronJ76JV9jiT8hfF4qFTfA4XbR9qFcwNRCrZge1A9J2RcGEs20z2RpQ6nAWN1eMVEkfCTHG+/2znO/oAIBq/dkEe7V2Di35i0I3VJEcadwUkerCp7gz2Ofh320CmIC2P6hMVzwSew9CuzbaYOv9quTdSNs8DW+Uf449TNeXrpb9wko0fTG1a3lC91V+PsvBytB0u56Kba9SRww==",
                "UzBsUBqmDwp2486J43RrAivJWtXllnyFDtBTyxRhfPwC/Ypqmo5VwnHlXLWWyX1hmpcZ4Vrw1K7pLjqSEcxclt0C4nCh4293meb1aJkHvGYYvN59nr8+pToLrdpnoOVuf7ar9tF6gtgYXy6DDY3LXrryMFcYbhMGK5RxcEl0MfFHD7B1yI/5vakAuRdbTXpOCSxiFEW01sF1/ibTnIcrJQpt7ns2bmYljP7hZDyTCUFW/x1O6beAff4vpktXIicSNmBsZVhlQu0jjII6PMG0nnF5y7EDAEt/CTSCDTo3I/8Nmey79jcVZTk4F+m6mTxDa5a3g5gOcmKQFZ2j1AfzxQ==",
                "cmEya7LLAQij6lapUE24Zf9mPTNtb5sxz2aPwKW26YewpJ3VmnSIj8aQL8r+n9QtD9B22bkyg1OI8VHE4C5gpLp+b4LfhZgf/8GJmYFszWimsQmKW7LYwfmdN+S58tp4jhd0klGyMyPOY4G74RC4cst4+SKdLEZzEwiUyRZiLRO1aEjmD7C18vih5uWBWRCr0T2Tni4VJEtrzkDezSlE5HiCNeYkRd3rLbFxP3HAahDDL7gvIqEEfV8eKouodWSp1BFa4kKs0oq9aoSkr7IC4YTO8UKcFNTMazbv7jRa2xAuC/Wq4TtNNCo4OmFUlRoNhe6NWTvRZi2Xnlb3UwLxcQ==",
                "J3kDn7jyAoRmx7PJxtU/cJN1z8D9Y7Ns+SBYo/e2KD7Ungd74U1QpRlw40AfNvfigMgESrnN4mNmXZY73+O0TiGiwKQNWq20ltKs2dZhHXO4TA3e7P30RlFGyusHTNbGPKOvf6BObAcMK2qv1CT8hfS27q3SCGSssy5EMs4liMqfohhzp5Fw/nkuK/tY332hXnbXwgzU+gtT/9UIauVdBkRkzYQ1h67bb+7mD8R6Lawj6uJc6osNDuFlUNYExXmTw00j3Du+KJtZpAapEYxACRgLY//c9e+Q0fVB1aqi5hiYf5sEHPx7hM6NaRAam/GSivymMN83ogh5xaeAcJ8aMQ==",
                "lq+e5zEvpj5ZdhKkTJVKRqsTwc+oj2F5NEGXHSBPuSKPOpr25+17x8si+HMjTgPA68GmaG6dQ0DB0raA5NDGEiQwz62W8unA6rM+Wzmrc1NmYAxTR2XzZEcBfRXAarenqMZ48s1eaM9lHdR4N0NM8upvKgSU+oVsRQB5Uj/j1Ok3sG0DUoW4qyef/RMaVZz717Y3jE1zzX4UCQLM8SBGeyGPJTcx9aOyCxkud+ZetMc6KOUNoKwijJzi+xtTBRUwajGfWRlkjquMSJVcaE3mhbFj40bOjIp3BCQDzzy3VNnDU0wwlfRgqYmXGSKx4oYaJmUiMrcBAIXt6wY0Cpw7lw==",
                "JozFJIPq1BFoOXgmxqMaod78gUTt95Sslbhqt2CXFkkDWLJyu6ozbj3P2vDd9QWghVRiaYNcopj1AHRX7sYj0B8pauZZRdDT3850d+DxtjERWrDpOxwRg0FuZw92k9913AmucAGheVAdbCrgYwC60oK9vemO5S+ZUeHTsBTaaNJaIl4RH8X4EI5vR4yyDMy9pqVzL/a6tf2nllQI1yH5fUvOfWPOY6+5DANk6uXY+Xu46686bBpPwbBnzzC8TccwbFvU7NFgNnVJYKlkXnypna2OjhU0tmcWiqn5w4JYcxroN9b07cx35dYGpT/M0tKv381n3IW2ZC0iStEY/LdN3w==" };

            string[] MaskCards = new string[]
            {
                "4761530001111118",
                "5137221111116668",
                "3566002345432153",
                "371030089111338",
                "6011208701117775",
                "36185900011112"
            };

            if (CardType == -1)
            {
                CardIdx = GetRandomData(0, mCards.Length);
            }
            else
            {
                CardIdx = CardType;
            }

            CardInfo.Track2_2_Encrypted_Track = mCards[CardIdx];
            CardInfo.AID = AIDList[CardIdx];
            CardInfo.AID_Full = AIDList[CardIdx];
            // Relies on MaskCards keeping the same order and length as mCards.
            CardInfo.MaskCardID = MaskCards[CardIdx];
        }

        /// <summary>
        /// In the MITANIX2 set the part before '=' is used as the masked card ID. Every read also gets
        /// the same fixed ETB string, whichever card is picked.
        /// </summary>
        private void GetData_Track2_MITANIX2()
        {
            string[] mCards = new string[] {
                "4761533061118=3012101bmxKNjOJFk4KqZ45",
                "5137223066668=30121010eTGZkEnRbL3gytJ",
                "3566002062153=3012101FM+c8cGfgwtoY51b",
                "371030671338=3012101azCYZ4I1VTH+q12T",
                "6011201067775=3012101QQzAWVREz/TLnZ6r",
                "361859841112=3012101ZExI9eAxQS7iOvw"};

            // Uses the same index rule as the other track readers.
            if (CardType == -1)
            {
                CardIdx = GetRandomData(0, mCards.Length);
            }
            else
            {
                CardIdx = CardType;
            }

            CardInfo.Track2_2_Encrypted_Track = mCards[CardIdx];
            CardInfo.AID = AIDList[CardIdx];
            CardInfo.AID_Full = AIDList[CardIdx];
            CardInfo.MaskCardID = CardInfo.Track2_2_Encrypted_Track.Split('=')[0];
            CardInfo.ETB = "/wECAQEEAoFGAgEH4QoCTDT6jRZwb3NAc2VjdXJlZXhjaGFuZ2UubmV0Wy6dTFVI7UE/Sz91qaQQD/mSRuBdWz6zoQoDIDKR9ogEZfT7SQD2t9dQc16OnMYb9KZZ/kTvIaaGxo97Wgn1M2sLi2zaBt+JtwAjP5AJsLGfnG2JVtWRykXnYINp1hyg7BNKbx4LQp/iMIKZpA7sVA+AoRtjrrPavCQzXG6K0yMA4dlwO3t+m+reCnO86ctt5HzG5p3hbe6SrOiiN7VT9U5oBllQ";
        }

        /// <summary>
        /// Max is exclusive, so GetRandomData(0, 6) yields 0 through 5 and can serve directly as an
        /// array index.
        /// </summary>
        private int GetRandomData(int Min, int Max)
        {
            // A new generator is built on each call with a seed taken from a fresh GUID hash, so
            // consecutive calls get different seeds.
            Random random = new Random(Guid.NewGuid().GetHashCode());

            return random.Next(Min, Max);
        }

        /// <summary>
        /// Nothing needs opening, so both flags are ignored and success is always reported.
        /// </summary>
        public bool Open(bool ForceInit = false, bool ServiceStart = false)
        {
            return true;
        }

        public void Close()
        {
        }

        /// <summary>
        /// Returns a constant; there is no transaction state to abort.
        /// </summary>
        public int EmvAbortTransaction()
        {
            return 0;
        }

        #region " ===== ICardReader Functions ===== "
        public bool AbortTransaction()
        {
            return true;
        }

        /// <summary>
        /// Application selection is skipped; the AID was already set by WaitInsertCard.
        /// </summary>
        public bool T11_SelectAP()
        {
            return true;
        }

        /// <summary>
        /// Only the combined amount matters; currency code and transaction type are ignored.
        /// </summary>
        public bool T15_StartTxn(String TxnAmt, String TxnCurrCode, String TipAmt, String TranType)
        {
            double mTxnAmt, mTipAmt;

            // A failed parse leaves the value at 0, so an empty tip simply adds nothing.
            Double.TryParse(TxnAmt, out mTxnAmt);
            Double.TryParse(TipAmt, out mTipAmt);

            // Each amount is scaled to cents and truncated separately. Example: TxnAmt "3" and
            // TipAmt "2" give 300 + 200 = 500, padded to "000000000500"; TxnAmt "4.999" gives 499.
            Tag_9F02 = ((int)(mTxnAmt * 100) + (int)(mTipAmt * 100)).ToString().PadLeft(12, '0');

            // Only this exact amount is approved with an authorization request cryptogram; any
            // other amount is declined as a blocked card.
            if (Tag_9F02 == "000000000500")
            {
                CardInfo.Emv_Result = eEMVresult.Emv_Authorization_Request_Cryptogram;
                return true;
            }
            else
            {
                CardInfo.Emv_Result = eEMVresult.Emv_Card_Blocked;
                // The declined result also makes T2H1_GetOnlineAuthData return false later.
                return false;
            }
        }

        /// <summary>
        /// The quick chip start takes the amounts as T15_StartTxn does, so the same demo amount is
        /// approved.
        /// </summary>
        public bool T33_StartTxn_QuickChip(String TxnAmt, String TxnCurrCode, String TipAmt, String TranType, String DataObecjts)
        {
            return T15_StartTxn(TxnAmt, TxnCurrCode, TipAmt, TranType);
        }

        /// <summary>
        /// Host responses are accepted without being checked, so the online outcome never changes
        /// the demo result.
        /// </summary>
        public bool T17_SendOnlineAuthCodeToReader(bool OnlineOK, string ARC_F39, string Tag91, string resstatus, string hoststatus)
        {
            return true;
        }

        public bool T71_SendOnlineAuthCodeToReader(bool OnlineOK, string ARC_F39)
        {
            return true;
        }

        public bool T21_GetOutcomeData()
        {
            return true;
        }

        /// <summary>
        /// Depends on T15_StartTxn having run first: without an approved result it fails at once
        /// and leaves ErrMsg untouched.
        /// </summary>
        public bool T2H1_GetOnlineAuthData(ref String ErrMsg)
        {
            if (CardInfo.Emv_Result != eEMVresult.Emv_Authorization_Request_Cryptogram)
            {
                return false;
            }

            // Only NCCC gets EMV data and replacement track data here; for other payment types the
            // fields set by WaitInsertCard stay as they are.
            if (SysInfo.Info.PaymentType == SysInfo.ePaymentType.NCCC)
            {
                // Uses its own five-entry table, so the index here can differ from the six-entry
                // tables used by the track readers.
                string[] MaskedPanTest4761730000000432 = new string[]
            {
            "4761730000000432",
            "5413330000000011",
            "",
            "374245000001007",
            "6510000000000422"
            };

                string[] mEMVDataTest4761730000000432 = new string[]
                {
                "9F34031E030057114761730000000432D221220100000000009F0F05F0400098009F03060000000000009F3303E028C89F0802008D9F0D05F0400088009F4104000002309F21030917519F0702FF005F280208409F2701809A031710039F37049B0B22789C01009F1A0208408407A00000000310109F3501225F2A0208409F0E0500100000009F02060000000005009F0902008C9F3901054F07A00000000310109F4005FF800080019F100706010A03A000009F0607A000000003101082025C009F2608FFBC382E279117FF9F3602000295050280008000",
                "9F34031E030057115413330000000011D2512601000000000F9F0F05F870A498009F03060000000000005F3401039F3303E028C89F080200029F0D05FC50A000009F4104000002339F21030940349F0702FF005F280200569F2701809F3704E19555EB9A031710039C01009F1A0208408407A00000000410109F3501225F2A0208409F0E0500000000009F02060000000005009F090200029F3901054F07A00000000410109F4005FF800080019F10120210A0800F240000000000000000000000FF9F0607A0000000041010820230009F26083D0C4EF2C3E6B19A9F3602002795050000008000",
                "",
                "9F34035E03005713374245000001007D200120100000000000000F9F0F05BC78FCF8009F03060000000000005F3401009F3303E028C89F080200019F0D05BC50ECA8009F4104000002349F21030946269F0702FF005F280208269F2701809F3704362C23AA9A031710039C01009F1A0208408408A0000000250108019F3501225F2A0208409F0E0500000000009F02060000000005009F090200019F3901054F08A0000000250108019F4005FF800080019F100706020103A020009F0606A0000000250182023C009F260874F8B8FF662656379F3602010195050800008000",
                "9F34035E030057136510000000000422D17122010000000000000F9F0F05F068DCF8009F03060000000000005F3401019F3303E028C89F080200019F0D05F040C428009F4104000002369F21030957219F0702FFC05F280208409F2701809F370439C6C6979A031710039C01009F1A0208408407A00000015230109F3501225F2A0208409F0E0500100000009F02060000000005009F090200019F3901054F07A00000015230109F4005FF800080019F10080105A000030000009F0607A0000001523010820219009F2608F87C433131E079789F3602000295050400008000"
                };

                string[] mTrackDataTest4761730000000432 = new string[]
                {
                "Fg2FlGWBjayBmAckG2kO/0e+zpSKdUvSDrcb+GIieglYtI8uMN8e3JkQJEbPINBKgZcxHyZ25kKdkwGiGle0fMSylEN3NsjiCzG4LYIHQqz5P12bD1edIfV72/HIpvU9nNry0x77VhZgZmTcSFoSIyoJ82ebVmV/zBiAl1ZBP4+rrMu5USaeE79mW18UoODza7mEce5teC/59F/Yic7TcL38ywTjsQJ6utvuJJgfUVDi4uuyv+LqLiLKkbYar9mk1HedZf7ABG9g+6tj4Nr7n4qyrEirxKhrNTlLduLBM3HaWmiKu4Z1KrbCBeVn+TefxLTE/4XExbuGvxtjHypK+A==",
                "Cx3Se7D6826xksIYBKzQuj2lMKVBnegtIpAFVIggmVL9K+1qHgCx9Swl57B+qvCvxBWKgeGKriOOXGcgl7RmS0cflmxAUP6eV+VoxC8vgGxUoB9fxOj3H6AQLnAgurXHtY49xKBW5qEw6b6evEJoKRvu6Jn12PBp9kCxpqsNEdW0W1hPfIejHo6mp7VrJWNQW1/TKaMMZX9ErkrGObgBKTpb63P52VFMabrtCKW+ppbiZro3Pkmkai4l8kQP7XkmkKAi1LqvOsBBsvGyejiu7XMNEhQacXdY1SYs6SGCXH2xIr7HNVhhvu8J6OnYfTKIfU0OiMyHQjISKTgsl6tGfw==",
                "",
                "g6AjWh89LU5l3pRINhdzXujdmpq6NeAbzVZz6xF7NlIB1j1d+umpxYLjKwDGMA6jiU1itW8Qi7fQsyQ1y7isLcabhi85B0qep0Cnnjz+XfNLtqp7MBznHC/FFhQXUOWK4w23Le0nUGIGUr9JpW/A8oM7xs7jLmzQ/8PqO/CKVQOpE9Z46wc8QnQsRlYsduMisv5s0KLdprLK7QgQmA5w65l4o5YfOpCPjxhi85q/4qcX7sSQQorpz/50kDX2g9Ob12nlhijtxbOP96P0W3Z9ci0y0JhZL0/5+iaOQ/6glYchto61rmqm5homSkDbnv7D+9W0OEQ4jw+YhqaxYjVnEw==",
                "Gye71sJ3NXJoLTbEMNxr2lrDxpN2BGkjQLURBLn8wjfWN/oMPdQXXdXuaX/5mvTxu5m0JPfso7jT8lWHLPgjT6eFR5h0Pcs3j1wAsKF94R0zzQxKfmg7JygmqzCR+sSgO0t7kcleponyCsCjJVgp21cQqxlk3VuZYbZJHgXH+0EUNQA5zzpfdKPs3awiQ5FJG2MkJJ4tB9AKMBrsTDvRl/bJqTrVo5rVyE4QCxBzRY3rzOqDlAZuvKEj5ujIAh/r7qRBP0jKDlUi1Jn071MozZFPPE6YrFW93Ze5p16ep+U4jFWyFzppEQpP2OCs1bdVUXMi4ULWWli0xsJSmVCaTw=="
                };

                if (CardType == -1)
                {
                    // The random pick spans 0 to 4, matching the five rows of these tables.
                    CardIdx = GetRandomData(0, mEMVDataTest4761730000000432.Length);
                }
                else
                {
                    CardIdx = CardType;
                }

                // Folds an index one past the end back onto the last row. Example: DemoCardType 6
                // gives CardType 5, which becomes 4. Larger values are not folded.
                if (CardIdx == MaskedPanTest4761730000000432.Length)
                {
                    CardIdx = CardIdx - 1;
                }

                // The AID still comes from the six-entry list, so AID and card stay paired only
                // for indexes 0 to 4.
                CardInfo.AID = AIDList[CardIdx];
                CardInfo.AID_Full = AIDList[CardIdx];
                CardInfo.MaskCardID = MaskedPanTest4761730000000432[CardIdx];
                CardInfo.Track2_2_Encrypted_Track = mTrackDataTest4761730000000432[CardIdx];
                CardInfo.EmvData = mEMVDataTest4761730000000432[CardIdx];
            }
            // Outside NCCC this copies whatever EmvData holds at that point; ResetPara clears it
            // at the start of each WaitInsertCard.
            CardInfo.TcUploadTagData = CardInfo.EmvData;
            return true;
        }

        public bool T41_GetLastETB()
        {
            return true;
        }

        /// <summary>
        /// Returns the host's local clock, since there is no reader clock to read.
        /// </summary>
        public DateTime GetReaderTime()
        {
            return DateTime.Now;
        }

        /// <summary>
        /// The new time is discarded and a constant is returned.
        /// </summary>
        public int SetReaderTime(DateTime NewTime)
        {
            return 0;
        }

        /// <summary>
        /// A fixed version string, reported the same way on every call.
        /// </summary>
        public string GetVersion()
        {
            return "Demo Reader 1.001";
        }
        #endregion

        /// <summary>
        /// Configuration loaders do nothing here because there is no reader to configure; they can
        /// be called in any order.
        /// </summary>
        public void Load_Data_Format()
        {

        }

        public void Load_Terminal_Data()
        {

        }

        public void Load_Application_Data()
        {

        }

        public void Load_Public_Key(String FilePath)
        {

        }

        /// <summary>
        /// The script data is ignored and a constant is returned.
        /// </summary>
        public int EmvSndIssuerScript(String RetTagData)
        {
            return 1;
        }

        /// <summary>
        /// Both buffers are ignored; the same constant is returned as for Load_Exception_tbl.
        /// </summary>
        public int Load_bbprams(byte[] SignatureBuf, byte[] bbParamBuf)
        {
            return 0;
        }

        public int Load_Exception_tbl(byte[] SignatureBuf, byte[] bbParamBuf)
        {
            return 0;
        }

        public bool Activate_Reader(double amount, string curr, bool tryagain)
        {
            return true;
        }

        /// <summary>
        /// Configuration data passed to these loaders is discarded and success is always reported.
        /// </summary>
        public bool Load_TORLERIX_Termianl(byte[] datain)
        {
            return true;
        }

        public bool Load_TORLERIX_CAPK(byte[] datain)
        {
            return true;
        }

        public bool Load_TORLERIX_CAC(byte[] datain)
        {
            return true;
        }

        public void Delete_TORLERIX_ALLConfig()
        {
        }

        public void Load_TORLERIX_CAC_Data()
        {
        }

        public void Load_TORLERIX_CAPK_Data()
        {
        }

        public void Load_TORLERIX_Terminal_Data()
        {
        }

        public void Load_A10P_Terminal_Data()
        {
        }

        public void Load_A10P_CAC_Data()
        {
        }

        /// <summary>
        /// Selection by name is skipped; both arguments are ignored.
        /// </summary>
        public bool SIG_SelectAP(string ApName, bool Use_T33)
        {
            return true;
        }

        /// <summary>
        /// The certificate is not stored anywhere.
        /// </summary>
        public int SetCerts(int CertType, byte[] x509CertBuf)
        {
            return 0;
        }

        public bool Transaction_Complete()
        {
            return true;
        }

        public bool initTORLERIX()
        {
            return true;
        }

        /// <summary>
        /// The display methods print nothing and all return the same constant.
        /// </summary>
        public int DisplayLinePrompts(string data)
        {
            return 1;
        }

        public int DisplayLine(String data)
        {
            return 1;
        }

        public int DisplayLinePrompts_MAC(String data, int count)
        {
            return 1;
        }

        /// <summary>
        /// The out parameter must be assigned, so input is always the empty string and the entry
        /// arguments are ignored.
        /// </summary>
        public int EntryRequest(string echo, string timeout, string maxEntry, out string input)
        {
            input = "";

            return 1;
        }

        /// <summary>
        /// Never assigned in this class, so it keeps its default until a caller sets it.
        /// </summary>
        public eT34_Status T34_Status { get; set; }
    }
}
