/*
 * Numbers two groups, commands from 0x0400 and configuration options from 0x0500, each counting up
 * by one per member.
 */
namespace VALNOTIX
{
    enum MifareCmd_list : ushort
    {
        ISO14443_TYPE_A = 0x0400,					//7.5.1
        ISO14443_TYPE_B,							//7.5.2
        ISO14443_TYPE_AB,							//7.5.3
        /// <summary>
        /// This explicit value leaves 0x0403 and 0x0404 unassigned and numbering resumes from
        /// 0x0405, so ANTICOLLISION is 0x0406 and DATA_EXCHANGE_APDU 0x0414.
        /// </summary>
        REQUEST = 0x0405,							//7.5.4
        ANTICOLLISION,								//7.5.5
        SELECT,										//7.5.6
        CLASSIC_AUTH,								//7.5.7
        CLASSIC_READ_BLK,							//7.5.8
        CLASSIC_WRITE_BLK,							//7.5.9
        CLASSIC_VAL_OP,								//7.5.10
        IDENTIFY_WITH_HEADER,						//7.5.11
        ISO14443_3_ACTIVATE,						//7.5.12
        CLASSIC_READ_SECTOR,						//7.5.13
        CLASSIC_WRITE_SECTOR,						//7.5.14
        ISO14443_4_ACTIVATE,						//7.5.15
        CLASSIC_LOAD_KEY,							//7.5.16
        IDENTIFY,									//7.5.17
        HALT,										//7.5.18
        DATA_EXCHANGE_APDU							//7.5.19
    };
    /// <summary>
    /// Separate type that keeps high byte 0x05.
    /// </summary>
    enum MifareConf_list : ushort
    {
        DETECT_OPT = 0x0500,						//7.6.1
        CLASSIC_KEY_INDEX							//7.6.2
    };
}
