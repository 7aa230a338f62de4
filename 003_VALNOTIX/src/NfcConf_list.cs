/*
 * Numbers two members of one group, 0x0600 and 0x0601.
 */
namespace VALNOTIX
{
    enum NfcConf_list : ushort
    {
        ACTIVATION = 0x0600,						//7.8.1
        POLL_NFC_TAG								//7.8.2
    };
}
