/*
 * Numbers one group from 0x0900 to 0x0907; each SET takes an even code and its GET the next odd
 * one.
 */
namespace VALNOTIX
{
    enum NemaConfCmd_list : ushort
    {
        AID_SET = 0x0900,							//7.9.1
        AID_GET,									//7.9.2
        EVSE_ID_HASH_SET,							//7.9.3
        EVSE_ID_HASH_GET,							//7.9.4
        TIMES_RETRY_SET,							//7.9.5
        TIMES_RETRY_GET,							//7.9.6
        TIMES_DELAY_SET,							//7.9.7
        TIMES_DELAY_GET								//7.9.8
    };
}
