namespace VALNOTIX
{
    /// <summary>
    /// Command codes whose data layout info_msg_show explains; each value is the code of the
    /// cmd_object of that name (MIFARE_DETECT_OPT is MifareConf_list.DETECT_OPT).
    /// </summary>
    enum value_type : ushort
    {
        RTC_DATE_SET = 0x0006,
        RTC_TIME_SET = 0x0007,
        MOD_VERSION = 0x000A,
        BUZZER_CONTROL = 0x000C,
        USB_MODE = 0x0109,
        AID_TYPE = 0x0201,
        CAPK_TYPE = 0x0202,
        LRC_ENABLE = 0x0203,
        LED_OPTION = 0x0205,
        CTL_TERMINAL_CONF = 0x0206,
        LOAD_CAPK = 0x0207,
        CONF_CHECKSUM_GET = 0x0208,
        CTL_APP_CONF = 0x0209,
        CTL_DRL = 0x020A,
        CTL_CONF_QRY = 0x020C,
        CTL_CONF_DEL = 0x020D,
        VISA_POLL_MODE = 0x020F,
        REQUEST = 0x0405,
        ANTICOLLISION = 0x0406,
        CLASSIC_AUTH = 0x0408,
        CLASSIC_READ_BLK = 0x0409,
        CLASSIC_WRITE_BLK = 0x040A,
        CLASSIC_VAL_OP = 0x040B,
        CLASSIC_READ_SECTOR = 0x040E,
        CLASSIC_WRITE_SECTOR = 0x040F,
        CLASSIC_LOAD_KEY = 0x0411,
        DATA_EXCHANGE_APDU = 0x0414,
        MIFARE_DETECT_OPT = 0x0500
    };
}
