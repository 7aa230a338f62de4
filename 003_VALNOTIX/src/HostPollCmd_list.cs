/*
 * Numbers one command group with high byte 0x03, counting up by one per member from 0x0300.
 */
namespace VALNOTIX
{
    enum HostPollCmd_list : ushort
    {
        DET_DEK_SIGNAL = 0x0300,					//7.3.1
        CTL_TRXN_ACT,								//7.3.2
        CTL_TRXN_DEACT,								//7.3.3
        CTL_TRXN_CLEAN,								//7.3.4
        CTL_TRXN_STOP,								//7.3.5
        CTL_TRXN_RESP,								//7.3.6
        TRXN_ONLINE_CTRL,							//7.3.7
        TRXN_ONLINE_RESP,							//7.3.8
        TRXN_TAG_GET,								//7.3.9
        TK1_DATA,									//7.3.10
        TK2_DATA,									//7.3.11
        TK3_DATA,									//7.3.12
        /// <summary>
        /// Last code is 0x030C, the thirteenth member; new members go below it.
        /// </summary>
        TK4_DATA,									//7.3.13
    };
}
