/*
 * Numbers one command group from 0x0700 upward, one per member, with high byte 0x07.
 */
namespace VALNOTIX
{
    enum Iso15693CMD_list : ushort
    {
        INITIAL_FAST_MODE = 0x0700,					//7.4.1
        INVENTORY,									//7.4.2
        BLK_READ,									//7.4.3
        BLK_WRITE,									//7.4.4
        STAY_QUIET,									//7.4.5
        BLK_LOCK,									//7.4.6
        /// <summary>
        /// Gets 0x0706; MifareCmd_list.SELECT is a separate member with code 0x0407.
        /// </summary>
        SELECT,										//7.4.7
        RESET_READY,								//7.4.8
        AFL_WRITE,									//7.4.9
        AFL_LOCK,									//7.4.10
        DSFID_WRITE,								//7.4.11
        DSFID_LOCK,									//7.4.12
        SYSTEM_INFO,								//7.4.13
        BLK_SECURITY_GET,							//7.4.14
        /// <summary>
        /// Ends at 0x070E.
        /// </summary>
        CUSTOM_CMD									//7.4.15
    };
}
