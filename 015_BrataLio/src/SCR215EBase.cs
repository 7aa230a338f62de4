/*
 * Holds serial connection settings for the MSR and EMV channels, such as port, baud rate, data
 * bits, parity and stop bits. It also gives a fixed list of supported USB VID/PID pairs and builds
 * a COM port name as ASCII bytes. The PID and firmware-version queries are not supported here:
 * each of them sets its output to null and returns -99. No method in this class reads the settings
 * properties.
 */
using System.Collections.Generic;
using System.IO.Ports;
using System.Management;
using System.Text;

namespace BrataLio
{
    public class SCR215EBase
    {
        #region 本機連線設定
        public UsbMode CommMode_MSR { get; set; }
        public UsbMode CommMode_EMV { get; set; }
        public string PortName_MSR { get; set; }
        public string PortName_EMV { get; set; }
        public string PortName_Contactless { get; set; }
        public int BaudRate_MSR { get; set; }
        public int BaudRate_EMV { get; set; }
        public int DataBits_MSR { get; set; }
        public int DataBits_EMV { get; set; }
        public int Parity_MSR { get; set; }
        public int Parity_EMV { get; set; }
        public int StopBits_MSR { get; set; }
        public int StopBits_EMV { get; set; }
        #endregion

        /// <summary>
        /// function:
        ///     取得支援設備的VID與PID清單
        /// input:
        ///     none.
        /// return:
        ///     VID,PID清單
        /// </summary>  
        #region GetVidPid()
        protected void GetDevByVidPid(out List<DevPair_VidTid> DevicePairList)
        {
            // A new list is built on each call, holding two pairs in a fixed order. The IDs are
            // kept as strings and are not parsed as numbers, so callers must compare them in the
            // same text form.
            DevicePairList = new List<DevPair_VidTid>();
            DevicePairList.Add(new DevPair_VidTid("6352", "C100"));
            DevicePairList.Add(new DevPair_VidTid("6352", "274A"));
        }
        #endregion

        /// <summary>
        /// fuction:
        ///     由Port No.得到對應COM port的PortName
        /// Input:
        ///     COM port NO.
        /// Output:
        ///     PortName
        /// </summary>
        #region GetPortNameByPortNo()
        protected byte[] GetPortNameByPortNo(int PortNo)
        {
            string PortName;
            // On Windows, port numbers above 9 must be opened through the `\\.\` device namespace.
            // For example, 12 gives `\\.\COM12`, while 3 gives `COM3`. Zero and negative numbers
            // are not checked and produce names such as "COM0".
            if (PortNo > 9)
            {
                PortName = "\\\\.\\COM" + PortNo.ToString();
            }
            else
            {
                PortName = "COM" + PortNo.ToString();
            }
            // The result is plain ASCII bytes with no terminating zero added, so a caller that
            // needs a C-style string must append one.
            return Encoding.ASCII.GetBytes(PortName);
        }
        #endregion

        /// <summary>
        /// function:
        ///     查詢PID，此處未支援
        /// input:
        ///     none.
        /// return:
        ///     -99
        /// </summary>
        #region GetReaderPID_MSR
        public int GetReaderPID_MSR(out byte[] PID)
        {
            // The caller must treat a return of -99 as "not supported" and must not use the null
            // `PID`.
            PID = null;
            return -99;
        }
        #endregion

        /// <summary>
        /// function:
        ///     查詢PID，此處未支援
        /// input:
        ///     none.
        /// return:
        ///     -99
        /// </summary>
        #region GetReaderPID_EMV
        public int GetReaderPID_EMV(out byte[] PID)
        {
            PID = null;
            return -99;
        }
        #endregion

        /// <summary>
        /// function:
        ///     查詢FW version，此處未支援
        /// input:
        ///     none.
        /// return:
        ///     -99
        /// </summary>
        #region GetFWVersion_MSR
        public int GetFWVersion_MSR(out byte[] version)
        {
            // Same convention as the PID queries: `version` is null and the return is -99.
            version = null;
            return -99;
        }
        #endregion

        /// <summary>
        /// function:
        ///     查詢FW version，此處未支援
        /// input:
        ///     none.
        /// return:
        ///     -99
        /// </summary>
        #region GetFWVersion_EMV
        public int GetFWVersion_EMV(out byte[] version)
        {
            version = null;
            return -99;
        }
        #endregion
    }
}
