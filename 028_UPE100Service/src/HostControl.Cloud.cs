using System;

using SysInfo;
using XML_Command_Message;

namespace UPE100Service
{
    /// <summary>
    /// Cloud heartbeat and transaction report (UPE100.ini CloudHeartbeat, Info.CloudTrReport).
    /// </summary>
    public partial class HostControl
    {
        /// <summary>
        /// Heartbeat to the cloud (UPE100.ini CloudHeartbeat); HeartbeatType "01" is the start.
        /// </summary>
        public void SendCloud_Heartbeat(string HeartbeatType)
        {
            if (!Info.CloudHbReport)
            {
                return;
            }
            WriteLog("Cloud heartbeat " + HeartbeatType);
        }

        private void SendCloud_ReportTxn(Req Txn_Req, Resp Txn_Resp)
        {
        }
    }
}
