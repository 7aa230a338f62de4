/*
 * Numbers one command group with high byte 0x0A, from 0x0A00 for APP_ENABLE up to 0x0A09 for
 * TRXN_DATA_CXL, one per member.
 */
namespace VALNOTIX
{
    enum SoftCardCmd_list : ushort
    {
        APP_ENABLE = 0x0A00,						//7.10.1
        APP_DISABLE,								//7.10.2
        READ_MANUAL,								//7.10.3
        MERCHANT_ID_GET,							//7.10.4
        MERCHANT_STORE_ID_GET,						//7.10.5
        VERSION_GET,								//7.10.6
        MERCHANT_CAP_GET,							//7.10.7
        START_MODE_GET,								//7.10.8
        TRXN_DATA_POST,								//7.10.9
        TRXN_DATA_CXL								//7.10.10
    };
}
