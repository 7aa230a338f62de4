using System;

namespace SysInfo
{
    /// <summary>
    /// Card reader types. The numbers 0-12 are the indices of the service tool's Cbo_CardReader
    /// list, because the tool writes the index to UPE100.ini [ServerPara] CardReaderType and the
    /// service casts it back. Older reader names used by the payment code follow from 13.
    /// </summary>
    public enum eCardReaderType
    {
        None = 0,                   // No Device (Demo Only)
        MITANIX2 = 1,               // SCR215E(MITANIX2)
        TA = 2,                     // SCR215E(TA)
        PT = 3,                     // SCR215E(PT)
        SPAD001 = 4,                // SPAD001(PT)
        MCH200 = 5,                 // DRAVENO + MCH200(MITANIX2)
        MCH200_TORLERIX = 6,        // DRAVENO + MCH200 + TORLERIX(PT)
        DRAVENO_PT_MCH200 = 7,      // DRAVENO + MCH200(PT)
        SPAD001_TA = 8,             // SPAD001(TA)
        A10P = 9,                   // A10P
        TORLERIX = 10,              // TORLERIX
        BEZEL8 = 11,                // BEZEL8
        SCR215E_PT_A10P = 12,       // SCR215E(PT) + A10P

        SCR215_PT = 13,
        SPAD001_MSR,
        ACR22F,
        ACR122U,
        ACR128,
        UpaySwiper,
        IDTECH_USBHID_External_Induction,
        IDTECH_USBHID_External_Induction_AJ110,
        IDTECH_USBHID_Internal_BuildIn,
        IDTECH_USBHID_Internal_BuildIn_AR3P,
        IDTECH_UniPOS,
        IPad,
        KTC_MDI200_200,
        KTC_Reader_Series,
        UX310AAA_RUA,
        UX310AAA_RUA_NA,
        ESM,
        Augard_TSW,
    }

    /// <summary>
    /// Payment hosts. 0-3 are the indices of the service tool's Cbo_Payment list
    /// (UPE100.ini [ServerPara] PaymentType).
    /// </summary>
    public enum ePaymentType
    {
        SYLEDOR = 0,                // No Payment Gateway (Demo Only)
        Heartland = 1,
        FirstData = 2,
        TSYS = 3,
        NCCC = 4,
        MITANIX = 5,
    }

    /// <summary>
    /// Payment.ini IndustryType: 0 Retail, 1 Restaurant, 2 Lodging.
    /// </summary>
    public enum eMerchantMode
    {
        Retail = 0,
        Restaurant = 1,
        Lodging = 2,
    }

    /// <summary>
    /// Payment.ini [FirstData_Main] SettlementMethod, written by the service tool as its list
    /// index + 1: 1 HostCapture, 2 TerminalCapture (authorizations settled by the terminal).
    /// </summary>
    public enum eSettlementMethod
    {
        HostCapture = 1,
        Authorization = 2,
    }

    public enum eTrackMode
    {
        Enable,
    }

    /// <summary>
    /// System state shared by the service, the readers and the payment hosts.
    /// </summary>
    public static partial class Info
    {
        public static bool SystemBusy { get; set; }
        public static string SystemBusy_FuncName { get; set; }
        public static string SystemBusy_Desc { get; set; }

        public static eCardReaderType CardReaderType { get; set; }
        public static eCardReaderType NoDevice_CardReaderType { get; set; }
        public static ePaymentType PaymentType { get; set; }
        public static eMerchantMode MerchantMode { get; set; }
        public static eSettlementMethod SettlementMethod { get; set; }
        public static eTrackMode TrackMode { get; set; }

        public static bool CloudTrReport { get; set; }
        public static bool CloudHbReport { get; set; }
        public static int Cloudhbhour { get; set; }
        public static int Cloudhbmin { get; set; }
        public static int Cloudhbintervalsec { get; set; }

        public static int PL2303IO_Type { get; set; }
        public static string SYLEDOR680ComPortName { get; set; }
        public static int SYLEDOR680Baudrate { get; set; }

        public static bool EnablePendingMode { get; set; }
        public static double DA_AmtLimit { get; set; }
        public static int DA_TxnCntLimit { get; set; }
        public static bool CheckCardPresent { get; set; }
        public static bool FirstDataEmvKeyDownload { get; set; }

        public static string SysVer { get; set; }
        public static string PaymentEngineVer { get; set; }
        public static string PaymentAppVer { get; set; }
    }
}
