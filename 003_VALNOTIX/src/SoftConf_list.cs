/*
 * Numbers one configuration group from 0x0B00 upward with high byte 0x0B, each member one above
 * the last.
 */
namespace VALNOTIX
{
    enum SoftConf_list : ushort
    {
        APP_ENABLE = 0x0B00,						//7.11.1
        APP_DISABLE,								//7.11.2
        MERCHANT_ID_SET,							//7.11.3
        MERCHANT_ID_GET,							//7.11.4
        MERCHANT_STORE_ID_SET,						//7.11.5
        MERCHANT_STORE_ID_GET,						//7.11.6
        LOYALTY_ID_SET,								//7.11.7
        LOYALTY_ID_GET,								//7.11.8
        LOYALTY_ID_ERASE,							//7.11.9
        OFFER_TYPE_CODE_SET,						//7.11.10
        OFFER_TYPE_CODE_GET,						//7.11.11
        OFFER_TYPE_CODE_ERASE,						//7.11.12
        VERSION_SET,								//7.11.13
        MERCHANT_CAP_SET,							//7.11.14
        START_MOD_SET,								//7.11.15
        AID_SET,									//7.11.16
        /// <summary>
        /// At seventeen members the group ends at 0x0B10, still within high byte 0x0B.
        /// </summary>
        AID_GET										//7.11.17
    };
}
