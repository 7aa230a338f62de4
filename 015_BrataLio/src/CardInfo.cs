/*
 * Holds the state of one card read and of the attached reader as process-wide static
 * auto-properties: card data, EMV tag values, signature settings, device versions and port
 * buffers. The class has no logic. Any code can set or read any value at any time, and nothing
 * here ties one property to another. A value stays until some caller overwrites it, so the code
 * here carries no state from one transaction to the next except what callers leave behind.
 */
using System;
using BrataLio;

namespace BrataLio  
{    
    /// <summary>
    /// Every member is static, so an instance of this class gives no separate copy; all callers
    /// share one set of values.
    /// </summary>
    public class CardInfo
    {
        /// <summary>
        /// Until set, each Boolean here reads false and each string reads null.
        /// </summary>
        public static Boolean QuickChipMode { get; set; }
        /// <summary>
        /// Until set, this holds the enum value whose number is 0, as does Emv_Result.
        /// </summary>
        public static eCardInsertMode CardInsertMode { get; set; }
        public static Boolean ManualKeyIn { get; set; }
        public static eTrackDataType TrackDataType { get; set; }
        public static eEMVresult Emv_Result { get; set; }

        //EMV 7D3 Tag FF0C Card Data
        //Encryption flag 30 (0) or 31 (1)
        public static string CardID { get; set; }
        public static string CVV2 { get; set; }
        public static string ZipCode { get; set; }
        public static string StreetNo { get; set; }

        //Not Encrypted
        public static string MaskCardID { get; set; }
        /// <summary>
        /// Any string is accepted; nothing here checks its format or length.
        /// </summary>
        public static string ExpDate { get; set; }
        public static string ServiceCode { get; set; }

        //TDES DUKPT
        public static string Track1_2_Encrypted_Track { get; set; }
        public static string Track2_1_Obfuscated_Track { get; set; }
        public static string Track2_2_Encrypted_Track { get; set; }
        public static string Track2_3_Encrypted_PAN { get; set; }

        //Track Data T11 T34 T33 Tag FF15 FF32
        public static string Track1 { get; set; }
        public static string Track2 { get; set; }
        public static string Track3 { get; set; }

        //EMVX AID 7D1 T21 Tag 84 Tag 4F Default: ""
        public static string AID { get; set; }
        public static string AID_Full { get; set; }
        public static string ETB { get; set; }

        //EMVX IAD 7D1 T21 TAG 9F10 Default: ""
        public static string IAD { get; set; }

        //7D3 Tag 56
        public static string EmvData { get; set; }

        //Cloud POST Custom Reader
        public static string TagDF79_KernelVerNo { get; set; }
        public static string TagDF78_DevSerialNo { get; set; }
        public static string TcUploadTagData { get; set; }

        //File 50
        public static Boolean UseTrack1 { get; set; }

        //T05 R55 Reversal
        public static Boolean NeedReversal { get; set; }
        //Tag list for return Offline Data, Manual Online, Quick chip
        public static string RetTagData { get; set; }
        public static string CardType { get; set; }
        public static Boolean ClearTextData { get; set; }
        /// <summary>
        /// These tag values are stored as given; nothing here checks their hex form or length.
        /// </summary>
        public static string Tag8A_ARC { get; set; }
        public static string Tag95_TVR { get; set; }
        public static string Tag9B_TSI { get; set; }
        public static string Tag84_AID { get; set; }
        public static string Tag82_AIP { get; set; }
        public static string Tag9F10_IAD { get; set; }
        public static string Tag9F12_APPname { get; set; }
        //Signature
        public static Boolean IsSignature { get; set; }
        //  T07
        public static Boolean IsNoCvm { get; set; }
        public static string Tag9F34_CVM_Result { get; set; }

        public static string Tag5F34_PanSeqNo { get; set; }

        public static string SIG_AppList { get; set; }   //For Sigboard to save file
        public static string SIG_PacketNo { get; set; }  //For make it transparant in send file
        /// <summary>
        /// Defaults to 0 until set; the unit is fixed by whatever reads it.
        /// </summary>
        public static int    SIG_Timeout { get; set; }   //Timeout
        public static int SIG_SeqID { get; set; }   //Tag FF15 Barcode Info

        //for case 514 In-Onine processing tag 9F1E 9F40(ext), -Terminal info
        public static string Tag9F1E_IFD{ get; set; }

        public static string DeviceSn { get; set; }
        public static string DevFw { get; set; }
        public static string DevEmvFw { get; set; }
        public static string DevMSRFw { get; set; }
        public static string DevApp { get; set; }
        public static string DevKernel { get; set; }
        public static string DevRFS { get; set; }
        public static string DevSysMgr { get; set; }

        /// <summary>
        /// Separate from Tag95_TVR and the other TagXX properties; no code here copies values
        /// between the two sets.
        /// </summary>
        public static string Cloud_Emv_Tag95 { get; set; }
        public static string Cloud_Emv_Tag9B { get; set; }
        public static string Cloud_Emv_Tag9F34 { get; set; }
        public static string Cloud_Emv_Tag82 { get; set; }
        public static string Cloud_Emv_Tag84 { get; set; }
        public static string Cloud_Emv_Tag9F10 { get; set; }
        public static string Cloud_Contactless_Emv { get; set; }

        /// <summary>
        /// The setter keeps the array reference it is given, so later changes the caller makes to
        /// that array show up here. The value stays null until set.
        /// </summary>
        public static byte[] port { get; set; }
        public static byte[] port_MSR { get; set; }
        public static byte[] port_EMV { get; set; }
        public static byte[] port_Contactless { get; set; }

        // allow GIFT card
        public static Boolean Isgiftcard { get; set; }

        // Debug message for "Tag868E"
        public static string Debugmsg { get; set; }

        //T33: Multi-paket performed
        public static Boolean T33multipacket { get; set; }
 
        //TSYS Tag 57
        public static string TSYStag57 { get; set; }

        public static string CardholderName { get; set; }
        public static string ContactlessPOSEntry { get; set; }
        /// <summary>
        /// Separate from ManualKeyIn; setting either one leaves the other unchanged.
        /// </summary>
        public static Boolean ismanaual { get; set; }
        /// <summary>
        /// A 64-bit value that defaults to 0; its unit is not fixed here.
        /// </summary>
        public static Int64 transactiontime{ get; set; }
        public static string manualtype { get; set; }
        
        //PayPal cloud
        public static string CloudT33 { get; set; }
        public static string CloudT34 { get; set; }
        public static string CloudT21 { get; set; }

        public static string CloudC8 { get; set; }
        public static string cloudC9 { get; set; }
        public static string CloudCE { get; set; }

        /// <summary>
        /// The length and the data are kept as two independent strings, and nothing here checks
        /// that they agree.
        /// </summary>
        public static string DF8106len { get; set; }
        public static string DF8106data { get; set; }
    }
}
