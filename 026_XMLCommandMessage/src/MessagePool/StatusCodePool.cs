using System;

namespace MessagePool
{
    /// <summary>
    /// The status codes of StatusTextPool by name, for Resp.SetStatusCodeText and comparisons.
    /// </summary>
    public class StatusCodePool
    {
        public const string Successful_0000 = "0000";
        public const string Not_Ready_0001 = "0001";
        public const string Online_Auth_Request_0002 = "0002";
        public const string Signature_Request_0003 = "0003";
        public const string Txn_Cancel_0006 = "0006";
        public const string Txn_Terminate_0007 = "0007";
        public const string No_Record_0008 = "0008";
        public const string No_Terminal_Config_0009 = "0009";
        public const string No_App_Config_000A = "000A";
        public const string No_CA_Public_Key_000B = "000B";
        public const string Try_Another_Card_000C = "000C";
        public const string Swipe_Card_Again_000D = "000D";
        public const string Source_MAC_Not_Allow_000E = "000E";
        public const string Dest_MAC_Incorrect_000F = "000F";
        public const string Hash_Type_Not_Support_0010 = "0010";
        public const string MAC_Incorrect_0011 = "0011";
        public const string Txn_Type_Not_Support_0012 = "0012";
        public const string Acc_Type_Not_Support_0013 = "0013";
        public const string Currency_Code_Incorrect_0014 = "0014";
        public const string Amount_Incorrect_0015 = "0015";
        public const string Force_Online_Incorrect_0016 = "0016";
        public const string Cmd_Format_Incorrect_0017 = "0017";
        public const string LRC_Error_0018 = "0018";
        public const string Parameter_Error_0019 = "0019";
        public const string Unrecognized_Cmd_001A = "001A";
        public const string Internal_Server_Error_1000 = "1000";
        public const string Txn_Response_Error_1001 = "1001";
        public const string Comm_Timeout_1002 = "1002";
        public const string Comm_Error_1003 = "1003";
        public const string Peripheral_Comm_Problem_FF00 = "FF00";
        public const string Sys_Parameter_Incorrect_FF01 = "FF01";
        public const string Out_Of_Memory_FF02 = "FF02";
        public const string Buffer_Size_Error_FF03 = "FF03";
        public const string Timeout_Error_FF04 = "FF04";
        public const string Data_Error_FF05 = "FF05";
        public const string File_Create_Error_FF06 = "FF06";
        public const string Fatal_Error_FFFF = "FFFF";
    }
}
