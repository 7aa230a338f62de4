/*
 * Numbers one configuration group with high byte 0x02, sixteen members from 0x0200 to 0x020F.
 */
namespace VALNOTIX
{
    enum TrxnCofCmd_list : ushort
    {
        NEW_TLV_MODE = 0x0200,
        AID_TYPE,
        CAPK_TYPE,
        LRC_ENABLE,
        LRC_DISABLE,
        LED_OPTION,
        CTL_TERMINAL_CONF,
        LOAD_CAPK,
        CONF_CHECKSUM_GET,
        CTL_APP_CONF,
        CTL_DRL,
        EXC_FILE,
        CTL_CONF_QRY,
        CTL_CONF_DEL,
        CTL_DEFAULT_CONF,
        /// <summary>
        /// Holds 0x020F.
        /// </summary>
        VISA_POLL_MODE
    };
}
