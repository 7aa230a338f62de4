/*
 * Assigns 16-bit codes for one command group from 0x0000 upward, one per member, so the high byte
 * stays 0x00.
 */
namespace VALNOTIX
{
    enum ComCmd_list : ushort
    {
        CLR_DATA = 0x0000,							//7.1.1
        CONF_REQ,									//7.1.2
        DEV_STATE,									//7.1.3
        RETRANSMIT,									//7.1.4
        RTC_DATE_GET,								//7.1.5
        RTC_TIME_GET,								//7.1.6
        RTC_DATE_SET,								//7.1.7
        RTC_TIME_SET,								//7.1.8
        SERIAL_NUM_GET,								//7.1.9
        FW_VERSION,									//7.1.10
        MODU_VER_RE,								//7.1.11
        SEL_VERB,									//7.1.12
        BUZZER_CONTROL,								//7.1.13
        WARM_RESET,									//7.1.14
        SELFARM_MITANIX_ENABLE,							//7.1.15
        SELFARM_MITANIX_DISABLE,						//7.1.16
        ANT_POWER_ON,								//7.1.17
        ANT_POWER_OFF,								//7.1.18
        /// <summary>
        /// Gets 0x0012, the next value after ANT_POWER_OFF at 0x0011; adding members after it
        /// leaves existing codes unchanged.
        /// </summary>
        BUILD_VERSION,                              // v1.0.0.2 - New Command alignment of version numbering
    };
}
