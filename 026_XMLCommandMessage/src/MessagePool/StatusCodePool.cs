/*
 * Gives the hex-style status codes that responses carry constant names, so Resp.SetStatusCodeText
 * calls and comparisons read by name; the digits at the end of each name repeat its code.
 */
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
        public const string Txn_Terminate_0007 = "0007";
        public const string Txn_Type_Not_Support_0012 = "0012";
        public const string Amount_Incorrect_0015 = "0015";
        public const string Cmd_Format_Incorrect_0017 = "0017";
        public const string Parameter_Error_0019 = "0019";
        public const string Unrecognized_Cmd_001A = "001A";
        /// <summary>
        /// Comm_Timeout_1002 and Comm_Error_1003 are the two codes HostUnreached tests for, and
        /// only these let DeferTxn store a transaction in pending mode.
        /// </summary>
        public const string Comm_Timeout_1002 = "1002";
        public const string Comm_Error_1003 = "1003";
        public const string Peripheral_Comm_Problem_FF00 = "FF00";
        public const string Timeout_Error_FF04 = "FF04";
        public const string Fatal_Error_FFFF = "FFFF";
    }
}
