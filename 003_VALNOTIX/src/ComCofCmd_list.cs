/*
 * Numbers one configuration command group from 0x0100 upward, each implicit member one more than
 * the last, so the high byte stays 0x01.
 */
namespace VALNOTIX
{
    enum ComCofCmd_list : ushort
    {
        COM_BAUDRATE = 0x0100,						//7.2.1
        ERROR_BEEP_OPT,								//7.2.2
        MIFARE_BUZZER_CTRL,							//7.2.3
        LOAD_DEFAULT,								//7.2.4
        PROTOCOL_SET,								//7.2.5
        PROTOCOL_GET,								//7.2.6
        SERIAL_NUM_SET,								//7.2.7
        TRXN_TRACK_OPT,                             //7.2.8
        TRXN_OUT_FMT_OPT,							//7.2.9
        USB_MODE,									//7.2.10
        SELFARM_ENABLE,								//7.2.11
        SELEARM_DISABLE,							//7.2.12
        CARD_DETECT_STATE_SET,						//7.2.13
        CARD_DETECT_STATE_GET,						//7.2.14
        ERROR_BEEP_STYLE,							//7.2.15
        ERROR_BEEP,									//7.2.16
        /// <summary>
        /// Holds 0x0110, the seventeenth value; reordering lines above changes their codes.
        /// </summary>
        START_END_SENTINEL							//7.2.17
    };
}
