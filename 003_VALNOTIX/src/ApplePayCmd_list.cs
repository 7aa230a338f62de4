/*
 * Assigns 16-bit codes for one command group, all with high byte 0x08, counting up by one from
 * 0x0800.
 */
namespace VALNOTIX
{
    enum ApplePayCmd_list : ushort
    {
        VERSION_SET = 0x0800,						//7.7.1
        VERSION_GET,								//7.7.2
        AID_SET,									//7.7.3
        AID_GET,									//7.7.4
        APP_ENABLE,									//7.7.5
        APP_DISABLE,								//7.7.6
        FILTER_SET,									//7.7.7
        FILTER_GET,									//7.7.8
        PASS_ID_SET,								//7.7.9
        PASS_ID_GET,								//7.7.10
        First_CMD_SET,								//7.7.11
        First_CMD_GET,								//7.7.12
        GET_SETTING,								//7.7.13
        OP_MODE_SET,								//7.7.14
        /// <summary>
        /// Ends at 0x080E; inserting a member anywhere above shifts every later code.
        /// </summary>
        OP_MODE_GET									//7.7.15
    }
}
