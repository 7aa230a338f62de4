/*
 * Turns requests for named or numbered commands into frames for the reader and collects the
 * replies. Each public ...CMD method searches its own cmd_object table, by name or by 16-bit
 * value. It hands the command bytes, the caller's data and the entry's block partial flag to
 * libTORLERIX_PackSend. That method joins them, sends them through TORLERIX_CMDRW to the link
 * object MSG and stores the reply in out_data. A connect call has to run first: it closes any
 * earlier link, picks COM (connect_type 0) or HID (1) and reads the protocol. Unsolicited data
 * arrives either through libTORLERIX_EP1_READ, which polls on a timer into cx_data, or through
 * libTORLERIX_COM_ASYNC_READ, whose thread libTORLERIX_DevClose stops.
 */
using System;
using System.Reflection;
using VALNOTIX;
using System.Threading;
using System.Diagnostics;
using System.Text;


namespace VALNOTIX
{
    /// <summary>
    /// Sends named or numbered commands to the reader over the link in MSG. Each command is looked
    /// up in a per-feature table and packed with its data by libTORLERIX_PackSend. The reply
    /// lands in out_data, and polled card data lands in cx_data.
    /// </summary>
    public class TORLERIX_CMD_MODULE
    {

		//================================
		//Date:201700307 Add
		//Date:201705246 Add Set_SpecificCapk
		//Date:20170668  Add Nfc Read/CE mode
		//Date:20170602  Add HCE support
		//Date:20191002  Add AP on tag
		//Date:20170102   Add SoftCard
		//Date:20200321   Add Pure mifare api command
		//Date:20200605   power issue
		//================================
		private string ver_str = "Date:20200605"; 
        /// <summary>
        /// Static, so one setting covers every instance. Bit 0x01 turns on text traces, bit 0x02
        /// hex dumps and bit 0x80 the format hints of info_msg_show. libTORLERIX_PackSend logs only
        /// when the whole value is exactly 0x01, while TORLERIX_CMDRW prints its TX and RCV markers
        /// for any nonzero value.
        /// </summary>
        public static byte dbg_flag = 0;
        static Object _thisLock = new Object();
        /// <summary>
        /// Link-layer object used for all traffic. It holds the port or HID handle, the receive
        /// buffers async_data and EP1, and the detection and protocol results that the connect
        /// methods read back.
        /// </summary>
        private TORLERIX_COMMUNICATE MSG = new TORLERIX_COMMUNICATE();


        //============ all out data should append on buffer[2] and return length is include 2 ================
        public byte[] out_data = new byte[4145];
        /// <summary>
        /// Filled by cxr_polling. In COM mode the bytes are copied into this existing array, so
        /// only the first returned-length bytes are new and the rest is left over. In HID mode the
        /// array is replaced by a full-length copy of MSG.EP1.
        /// </summary>
        public byte[] cx_data = new byte[4145];
        /// <summary>
        /// Result passed from polling_callback, which runs on a timer thread, to cxr_polling. A
        /// positive value is a byte count; -1 means the tick count ran out with no data.
        /// </summary>
        int cxr_get = 0;
        /// <summary>
        /// Protocol value copied from MSG.TORLERIX_Protocol at connect time; the connect methods
        /// log it.
        /// </summary>
        byte protocol_type = 0;

        //0: com port, 1: HID
        public byte connect_type = 0;

        /// <summary>
        /// Background reader started by libTORLERIX_COM_ASYNC_READ. libTORLERIX_DevClose
        /// joins it before closing the port.
        /// </summary>
        Thread rcv_back = null;
        /// <summary>
        /// Stop signal for the thread started by libTORLERIX_COM_ASYNC_READ; libTORLERIX_DevClose
        /// is the method that sets and clears it.
        /// </summary>
        public bool dev_close = false;

        //format: CMD name, file value, cmd, block partial
        cmd_object[] ComCmd_table = new cmd_object[] {   	
			new cmd_object( "CLR_DATA",0x0000, new byte[1] {0x18} ,0),
			new cmd_object( "CONF_REQ", 0x0001, new byte[1] {0x23},0),
			new cmd_object( "DEV_STATE",0x0002, new byte[1] {0x24} ,0),
			new cmd_object( "RETRANSMIT", 0x0003, new byte[1] {0x25},0),
			new cmd_object( "RTC_DATE_GET", 0x0004, new byte[2] {0x35,0x31},0),
			new cmd_object( "RTC_TIME_GET", 0x0005, new byte[2] {0x35,0x32},0),
			new cmd_object( "RTC_DATE_SET", 0x0006, new byte[2] {0x35,0x34},0),
			new cmd_object( "RTC_TIME_SET", 0x0007, new byte[2] {0x35,0x35},0),
			new cmd_object( "SERIAL_NUM_GET", 0x0008, new byte[2] {0x37,0x30},0),
			new cmd_object( "FW_VERSION", 0x0009, new byte[2] {0x37,0x31},0),
			new cmd_object( "MOD_VERSION", 0x000A, new byte[2] {0x37,0x41},0),
			new cmd_object( "SEL_VERB", 0x000B, new byte[1] {0x3F},0),
			new cmd_object( "BUZZER_CONTROL", 0x000C, new byte[1] {0x42},0),
			new cmd_object( "WARM_RESET", 0x000D, new byte[1] {0x7F},0),
			//Date:20170307  Add
			new cmd_object( "SELFARM_MITANIX_ENABLE", 0x000E, new byte[2] {0x48,0x31},0),
			new cmd_object( "SELFARM_MITANIX_DISABLE", 0x000F, new byte[2] {0x48,0x30},0),
			new cmd_object( "ANT_POWER_ON", 0x0010, new byte[1] {0x4f},0),
			new cmd_object( "ANT_POWER_OFF", 0x0011, new byte[1] {0x6f},0),
			new cmd_object( "BUILD_VERSION", 0x0012, new byte[2] {0x37,0x53},0),
        };


        /// <summary>
        /// Every entry here has the block partial flag set to 1. libTORLERIX_CMDRW passes that
        /// flag to the link layer.
        /// </summary>
        cmd_object[] ComConfCmd_table = new cmd_object[] {
			new cmd_object( "COM_BAUDRATE",0x0100, new byte[2] {0x42,0x52},1),
			new cmd_object( "ERROR_BEEP_OPT", 0x0101, new byte[2] {0x42,0x45} ,1),
			new cmd_object( "MIFARE_BUZZER_CTRL", 0x0102, new byte[2] {0x42,0x46} ,1),
			new cmd_object( "LOAD_DEFAULT", 0x0103, new byte[2] {0x44,0x46},1 ),
			new cmd_object( "PROTOCOL_SET", 0x0104, new byte[2] {0x50,0x43} ,1),
			new cmd_object( "PROTOCOL_GET", 0x0105, new byte[2] {0x52,0x50} ,1),
			new cmd_object( "SERIAL_NUM_SET",0x0106,  new byte[2] {0x53,0x4E} ,1),
			new cmd_object( "TRXN_TRACK_OPT",0x0107,  new byte[2] {0x54,0x4B} ,1),
			new cmd_object( "TRXN_OUT_FMT_OPT", 0x0108, new byte[2] {0x54,0x4F} ,1),
			new cmd_object( "USB_MODE", 0x0109, new byte[3] {0x55,0x53,0x42} , 1),
			new cmd_object( "SELFARM_ENABLE", 0x010A, new byte[3] {0x53,0x41,0x45} , 1),
			new cmd_object( "SELEARM_DISABLE", 0x010B, new byte[3] {0x53,0x41,0x44}, 1 ),
			new cmd_object( "CARD_DETECT_STATE_SET", 0x010C, new byte[2] {0x4D,0x46},1),
			new cmd_object( "CARD_DETECT_STATE_GET", 0x010D, new byte[3] {0x4D,0x46,0x00},1),
			new cmd_object( "ERROR_BEEP_STYLE", 0x010E, new byte[2] {0x42,0x44},1),
			new cmd_object( "ERROR_BEEP",0x010F, new byte[2] {0x42,0x54},1),
			new cmd_object( "START_END_SENTINEL",0x0110,  new byte[2] {0x45,0x53},1)
        };

        /// <summary>
        /// These are block partial commands. Any of them starting with 0x54 ('T') is sent with the
        /// 2000 value passed to the link layer; see libTORLERIX_CMDRW.
        /// </summary>
        cmd_object[] TrxnConfCmd_table = new cmd_object[] {	
			new cmd_object( "NEW_TLV_MODE", 0x0200, new byte[2] {0x41,0x41} ,1),
			new cmd_object( "AID_TYPE", 0x0201, new byte[3] {0x41,0x44,0x30},1 ),
			new cmd_object( "CAPK_TYPE", 0x0202, new byte[2] {0x43,0x4b},1  ),
			new cmd_object( "LRC_ENABLE", 0x0203, new byte[3] {0x4C,0x43,0x45},1  ),
			new cmd_object( "LRC_DISABLE", 0x0204, new byte[3] {0x4C,0x43,0x44},1  ),
			new cmd_object( "LED_OPTION",0x0205, new byte[2] {0x52,0x49}  ,1),
			new cmd_object( "CTL_TERMINAL_CONF",0x0206,  new byte[3] {0x54,0x30,0x31},1  ),
			new cmd_object( "LOAD_CAPK", 0x0207, new byte[3] {0x54,0x30,0x33},1  ),
			new cmd_object( "CONF_CHECKSUM_GET",0x0208,  new byte[3] {0x54,0x30,0x43},1  ),
			new cmd_object( "CTL_APP_CONF", 0x0209, new byte[3] {0x54,0x31,0x35},1 ),
			new cmd_object( "CTL_DRL", 0x020A, new byte[3] {0x54,0x31,0x37} ,1),
			new cmd_object( "EXC_FILE", 0x020B, new byte[3] {0x54,0x31,0x38} ,1),
			new cmd_object( "CTL_CONF_QRY",0x020C,  new byte[3] {0x54,0x31,0x39} ,1),
			new cmd_object( "CTL_CONF_DEL", 0x020D, new byte[3] {0x54,0x31,0x42} ,1),
			new cmd_object( "CTL_DEFAULT_CONF", 0x020E, new byte[3] {0x54,0x31,0x43} ,1),
			new cmd_object( "VISA_POLL_MODE", 0x020F, new byte[2] {0x56,0x56} ,1),
        };

        /// <summary>
        /// Each table keeps its values in one high-byte range, from 0x00xx in ComCmd_table up to
        /// 0x0Bxx in SoftConf_table, so a value searched in the wrong table finds nothing. This
        /// table's numbering skips 0x0305 and 0x0307, and those values match no entry. Every entry
        /// has blp 0, so these go to the link layer without block partial.
        /// </summary>
        cmd_object[] HostPollCmd_table = new cmd_object[] {	
			new cmd_object( "DET_DEK_SIGNAL", 0x0300, new byte[1] {0xC5},0  ),
			new cmd_object( "CTL_TRXN_ACT", 0x0301, new byte[2] {0xC8,0x01} ,0 ),
			new cmd_object( "CTL_TRXN_DEACT", 0x0302, new byte[2] {0xC8,0x00},0   ),
			new cmd_object( "CTL_TRXN_CLEAN", 0x0303, new byte[2] {0xC8,0x02} ,0 ),
			new cmd_object( "CTL_TRXN_STOP", 0x0304, new byte[2] {0xC8,0x03}  ,0),
			new cmd_object( "TRXN_ONLINE_CTRL", 0x0306, new byte[1] {0xCC}  ,0),
			new cmd_object( "TRXN_TAG_GET",0x0308,  new byte[1] {0xCE},0 ),
			new cmd_object( "TK1_DATA", 0x0309, new byte[1] {0x51} ,0 ),
			new cmd_object( "TK2_DATA", 0x030A, new byte[1] {0x52} ,0),
			new cmd_object( "TK3_DATA", 0x030B, new byte[1] {0x53},0 ),
			new cmd_object("TK4_DATA", 0x030C, new byte[1] {0x55} ,0),
        };

        /// <summary>
        /// Values 0x0403 and 0x0404 are not used. Entries are searched in order and the first match
        /// wins. A name only has to be unique within its own table, which is why SELECT also
        /// appears in Iso15693_table with different bytes.
        /// </summary>
        cmd_object[] MifareCmd_table = new cmd_object[] {	
			new cmd_object( "ISO14443_TYPE_A", 0x0400, new byte[2] {0x47,0x30} ,0),
			new cmd_object( "ISO14443_TYPE_B",0x0401, new byte[2] {0x47,0x34},0   ),
			new cmd_object( "ISO14443_TYPE_AB", 0x0402, new byte[2] {0x47,0xFF},0   ),
			//Mifare security commands
			new cmd_object( "REQUEST", 0x0405, new byte[1] {0x62},0 ),
			new cmd_object( "ANTICOLLISION", 0x0406, new byte[1] {0x63},0  ),
			new cmd_object( "SELECT", 0x0407, new byte[1] {0x66},0  ),
			new cmd_object( "CLASSIC_AUTH", 0x0408, new byte[1] {0x67} ,0),
			new cmd_object( "CLASSIC_READ_BLK", 0x0409, new byte[1] {0x68},0 ),
			new cmd_object( "CLASSIC_WRITE_BLK",0x040A, new byte[1] {0x69},0   ),
			new cmd_object( "CLASSIC_VAL_OP", 0x040B, new byte[1] {0x74} ,0),
			new cmd_object( "IDENTIFY_WITH_HEADER",0x040C,  new byte[1] {0x57},0 ),
			new cmd_object( "ISO14443_3_ACTIVATE",0x040D,  new byte[1] {0x58} ,0),
			new cmd_object( "CLASSIC_READ_SECTOR", 0x040E, new byte[1] {0x75} ,0),
			new cmd_object( "CLASSIC_WRITE_SECTOR",0x040F,  new byte[1] {0x76} ,0),
			new cmd_object( "ISO14443_4_ACTIVATE",  0x0410, new byte[1] {0x4A},0 ),
			new cmd_object( "CLASSIC_LOAD_KEY", 0x0411, new byte[1] {0x6A} ,0),
			new cmd_object( "IDENTIFY", 0x0412, new byte[1] {0x46} ,0),
			new cmd_object( "HALT", 0x0413, new byte[1] {0x78}  ,0),
			new cmd_object( "DATA_EXCHANGE_APDU", 0x0414, new byte[1] {0x5A},0 )
        };





        /// <summary>
        /// Both entries set blp to 1, unlike the command table above, so these are sent as block
        /// partial frames.
        /// </summary>
        cmd_object[] MifareConf_table = new cmd_object[] {
			new cmd_object( "DETECT_OPT", 0x0500, new byte[2] {0x4D,0x35} ,1),
			new cmd_object("CLASSIC_KEY_INDEX", 0x0501, new byte[2] {0x4D,0x36} ,1)
		};

        /// <summary>
        /// Only the NFC methods search this table; blp is 0 for both entries.
        /// </summary>
        cmd_object[] NfcConf_table = new cmd_object[] {
			new cmd_object( "ACTIVATION", 0x0600, new byte[2] {0x4E,0x00} ,0 ),
			new cmd_object("POLL_NFC_TAG", 0x0601, new byte[2] {0x4E,0x20} ,0)
		};

        /// <summary>
        /// Every command here is two bytes with the same first byte, and the second byte picks the
        /// operation. libTORLERIX_PackSend appends the caller's data after those two bytes.
        /// </summary>
        cmd_object[] Iso15693_table = new cmd_object[] {
			new cmd_object( "INITIAL_FAST_MODE", 0x0700, new byte[2] {0x01,0x02} ,0),
			new cmd_object( "INVENTORY", 0x0701, new byte[2] {0x01,0x03},0 ),
			new cmd_object( "BLK_READ", 0x0702, new byte[2] {0x01,0x04} ,0),
			new cmd_object("BLK_WRITE", 0x0703, new byte[2] {0x01,0x05} ,0),
			new cmd_object( "STAY_QUIET", 0x0704, new byte[2] {0x01,0x06} ,0),
			new cmd_object( "BLK_LOCK", 0x0705, new byte[2] {0x01,0x07},0 ),
			new cmd_object( "SELECT", 0x0706, new byte[2] {0x01,0x08} ,0),
			new cmd_object( "RESET_READY",0x0707, new byte[2] {0x01,0x09} ,0),
			new cmd_object( "AFL_WRITE", 0x0708, new byte[2] {0x01,0x0A} ,0),
			new cmd_object("AFL_LOCK", 0x0709, new byte[2] {0x01,0x0B},0 ),
			new cmd_object( "DSFID_WRITE", 0x070A, new byte[2] {0x01,0x0C} ,0),
			new cmd_object( "DSFID_LOCK", 0x070B, new byte[2] {0x01,0x0D} ,0),
			new cmd_object( "SYSTEM_INFO", 0x070C, new byte[2] {0x01,0x0E} ,0),
			new cmd_object("BLK_SECURITY_GET",0x070D,  new byte[2] {0x01,0x0F} ,0),
			new cmd_object( "CUSTOM_CMD", 0x070E, new byte[2] {0x01,0xFF} ,0),
		};


        /// <summary>
        /// All entries use three-byte commands with blp 1. None of them starts with 0x54, so none
        /// gets the 2000 value in TORLERIX_CMDRW.
        /// </summary>
        cmd_object[] ApplePayConf_table = new cmd_object[] {
			new cmd_object( "VERSION_SET", 0x0800, new byte[3] {0x41,0x50,0x30} ,1),
			new cmd_object("VERSION_GET", 0x0801, new byte[3] {0x41,0x50,0x31},1 ),
			new cmd_object( "AID_SET", 0x0802, new byte[3] {0x41,0x50,0x41} ,1),
			new cmd_object( "AID_GET",0x0803,  new byte[3] {0x41,0x50,0x61} ,1),
			new cmd_object( "APP_ENABLE", 0x0804, new byte[3] {0x41,0x50,0x45} ,1),
			new cmd_object("APP_DISABLE", 0x0805, new byte[3] {0x41,0x50,0x44} ,1),
			new cmd_object("FILTER_SET",0x0806,  new byte[3] {0x41,0x50,0x46} ,1),
			new cmd_object( "FILTER_GET", 0x0807, new byte[3] {0x41,0x50,0x66} ,1),
			new cmd_object("PASS_ID_SET", 0x0808, new byte[3] {0x41,0x50,0x4D} ,1),
			new cmd_object( "PASS_ID_GET", 0x0809, new byte[3] {0x41,0x50,0x6d} ,1),
			new cmd_object( "1ST_CMD_SET", 0x080A, new byte[3] {0x41,0x50,0x4E},1 ),
			new cmd_object( "1ST_CMD_GET",0x080B,  new byte[3] {0x41,0x50,0x6e} ,1),
			new cmd_object( "GET_SETTING",0x080C,  new byte[3] {0x41,0x50,0x70} ,1),
			new cmd_object( "OP_MODE_SET", 0x080D, new byte[3] {0x41,0x50,0x54},1 ),
			new cmd_object( "OP_MODE_GET", 0x080E, new byte[3] {0x41,0x50,0x74} ,1 )
		};

        /// <summary>
        /// Same layout as the table above: three-byte commands, blp 1, values 0x0900 to 0x0907.
        /// </summary>
        cmd_object[] NemaConf_table = new cmd_object[] {
			new cmd_object( "AID_SET", 0x0900, new byte[3] {0x4E,0x43,0x31} ,1),
			new cmd_object( "AID_GET", 0x0901, new byte[3] {0x4E,0x43,0x32},1 ),
			new cmd_object( "AID_EVSE_ID_HASH_SETSET", 0x0902, new byte[3] {0x4E,0x43,0x33} ,1),
			new cmd_object( "EVSE_ID_HASH_GET", 0x0903, new byte[3] {0x4E,0x43,0x34},1 ),
			new cmd_object( "TIMES_RETRY_SET", 0x0904, new byte[3] {0x4E,0x43,0x35} ,1),
			new cmd_object( "TIMES_RETRY_GET", 0x0905, new byte[3] {0x4E,0x43,0x36},1 ),
			new cmd_object( "TIMES_DELAY_SET",0x0906, new byte[3] {0x4E,0x43,0x37}  ,1),
			new cmd_object( "TIMES_DELAY_GET",0x0907,  new byte[3] {0x4E,0x43,0x38} ,1),
		};

        //Date:201700310  Add Host Emulate
        cmd_object[] SoftCard_table = new cmd_object[] {
			new cmd_object( "APP_ENABLE", 0x0A00, new byte[2] {0x59,0x45},0 ),
			new cmd_object( "APP_DISABLE", 0x0A01, new byte[2] {0x59,0x44},0 ),
			new cmd_object( "READ_MANUAL", 0x0A02, new byte[2] {0x59,0x4D},0 ),
			new cmd_object( "MERCHANT_ID_GET", 0x0A03, new byte[2] {0x59,0x30},0 ),
			new cmd_object("MERCHANT_STORE_ID_GET", 0x0A04, new byte[2] {0x59,0x31},0 ),
			new cmd_object( "VERSION_GET", 0x0A05, new byte[2] {0x59,0x32} ,0),
			new cmd_object( "MERCHANT_CAP_GET", 0x0A06, new byte[2] {0x59,0x33} ,0),
			new cmd_object( "START_MODE_GET", 0x0A07, new byte[2] {0x59,0x34} ,0),
			new cmd_object( "TRXN_DATA_POST", 0x0A08, new byte[3] {0x59,0x50,0x53} ,0),
			new cmd_object( "TRXN_DATA_CXL", 0x0A09, new byte[3] {0x59,0x50,0x43} ,0),
		};

        /// <summary>
        /// LOYALTY_ID_ERASE and OFFER_TYPE_CODE_ERASE carry four command bytes.
        /// libTORLERIX_PackSend takes the full array length, so longer commands need no other
        /// change. Every entry here uses blp 1, while SoftCard_table uses 0 for its similarly named
        /// entries.
        /// </summary>
        cmd_object[] SoftConf_table = new cmd_object[] {
			new cmd_object( "APP_ENABLE", 0x0B00, new byte[3] {0x49,0x53,0x45} ,1),
			new cmd_object("APP_DISABLE", 0x0B01, new byte[3] {0x49,0x53,0x44},1 ),
			new cmd_object( "MERCHANT_ID_SET", 0x0B02, new byte[3] {0x49,0x53,0x4D} ,1),
			new cmd_object( "MERCHANT_ID_GET", 0x0B03, new byte[3] {0x49,0x53,0x6D},1 ),
			new cmd_object( "MERCHANT_STORE_ID_SET", 0x0B04, new byte[3] {0x49,0x53,0x53} ,1),
			new cmd_object("MERCHANT_STORE_ID_GET", 0x0B05, new byte[3] {0x49,0x53,0x73},1 ),
			new cmd_object( "LOYALTY_ID_SET", 0x0B06, new byte[3] {0x49,0x53,0x4C},1),
			new cmd_object( "LOYALTY_ID_GET", 0x0B07, new byte[3] {0x49,0x53,0x6C} ,1),
			new cmd_object( "LOYALTY_ID_ERASE", 0x0B08, new byte[4] {0x49,0x53,0x52,0x4C} ,1),
			new cmd_object("OFFER_TYPE_CODE_SET", 0x0B09, new byte[3] {0x49,0x53,0x4F} ,1),
			new cmd_object( "OFFER_TYPE_CODE_GET", 0x0B0A, new byte[3] {0x49,0x53,0x6F} ,1),
			new cmd_object( "OFFER_TYPE_CODE_ERASE", 0x0B0B, new byte[4] {0x49,0x53,0x52,0x4F} ,1),
			new cmd_object( "VERSION_SET", 0x0B0C, new byte[3] {0x49,0x53,0x30} ,1),
			new cmd_object("MERCHANT_CAP_SET", 0x0B0D, new byte[3] {0x49,0x53,0x31} ,1),
			new cmd_object( "START_MOD_SET", 0x0B0E, new byte[3] {0x49,0x53,0x32} ,1),
			new cmd_object( "AID_SET", 0x0B0F, new byte[3] {0x49,0x53,0x41} ,1),
			new cmd_object( "AID_GET", 0x0B10, new byte[3] {0x49,0x53,0x61} ,1),
		};

        /// <summary>
        /// Sets the shared dbg_flag, which affects every instance at once; a nonzero value also
        /// opens the standard output stream.
        /// </summary>
        public void libTORLERIX_DbgMsg(byte state)
        {
            dbg_flag = state;

            if (dbg_flag != 0)
                Console.OpenStandardOutput();
        }

        private void dbg_info_console(string show)
        {
            // Text traces need bit 0x01; the other bits don't enable this overload.
            if ((dbg_flag & 0x01) != 0x01) return;

            Console.WriteLine(show);
        }

        // hex dump, 16 bytes a line, len = 0 dumps the whole buffer
        private void dbg_info_console(byte[] data_in, int len)
        {
            byte[] dump_buf;

            // len must not exceed data_in.Length, because Array.Copy reads that many bytes from
            // data_in.
            if (len == 0)
                dump_buf = new byte[data_in.Length];
            else
                dump_buf = new byte[len];

            Array.Copy(data_in, dump_buf, dump_buf.Length);

            if ((dump_buf == null) || (dump_buf.Length == 0)) return;

            // The line count rounds up. Example: 20 bytes give 20 / 16 = 1, plus 1 for the
            // remainder of 4, so 2 lines.
            int lines = dump_buf.Length / 16;
            if ((dump_buf.Length % 16) > 0)
                lines++;

            // The buffer is copied and measured before this check, but nothing is printed unless
            // bit 0x02 is set.
            if ((dbg_flag & 0x02) != 0x02) return;

            byte[] line_buf = new byte[16];

            for (int line = 0; line < lines; line++)
            {
                // Only the last, partial line gets a shorter buffer; for 20 bytes the second line
                // holds 20 % 16 = 4 bytes.
                if (dump_buf.Length < (line + 1) * 16)
                    line_buf = new byte[dump_buf.Length % 16];

                Array.Copy(dump_buf, line * 16, line_buf, 0, line_buf.Length);
                Console.Write(BitConverter.ToString(line_buf).Replace("-", " "));

                // A short line is padded with three spaces per missing byte, so 12 missing bytes
                // give 36 spaces and the ASCII column lines up with full lines.
                for (int pad = 16 - line_buf.Length; pad > 0; pad--)
                    Console.Write("   ");

                Console.Write("        ");

                foreach (byte ch in line_buf)
                {
                    // Bytes outside printable ASCII, 0x20 to 0x7E, show as '.'.
                    if ((ch < 0x20) || (ch >= 0x7F))
                        Console.Write('.');
                    else
                        Console.Write((char)ch);
                }
                Console.WriteLine();
            }
        }

        /// <summary>
        /// Sends one complete frame and returns the reply length, or 0 when the link leaves input
        /// null. input is passed by ref, so the link layer can swap the caller's array for one
        /// sized to the reply. The returned length is then that array's length, not the size of the
        /// buffer first passed in.
        /// </summary>
        int TORLERIX_CMDRW(byte [] output, int len,ref byte [] input,int blp)
        {
            // The interface is set on the link before every exchange, so a reconnect that changes
            // connect_type takes effect on the next command.
            MSG.InterfaceSel = connect_type;
            bool blp_use = false;

            // Only blp equal to 1 counts as block partial; any other value sends without it.
            if (blp == 1) blp_use = true;

            if (dbg_flag > 0)
                Console.WriteLine("[TX_]");

            // Dumps the whole outgoing frame (len 0), and only when bit 0x02 is set.
            dbg_info_console(output, 0);

            // A block partial frame whose first byte is 0x54 uses the overload that also takes
            // 2000; every other frame uses the shorter call.
            if ((blp_use == true) && (output[0] == 0x54))
            {
                MSG.libTORLERIX_LINK_SendRcv(output, blp_use, false, ref input, 2000);
            }
            else
                MSG.libTORLERIX_LINK_SendRcv(output, blp_use, false, ref input);

            // A null reply means nothing was received, and callers treat the 0 as no reply.
            if (input == null) return 0;

            if (dbg_flag > 0)
                Console.WriteLine("[RCV]");
            // Dumps the whole reply array as returned by the link.
            dbg_info_console(input,0);

            return input.Length;
        }

		//===============
		/***************************************************************************************
		* Function: DevConnect
		* Description:
		Connect Device.
		Un-Encryption.
		
		Input Parameter:
		com_str
		input: "COM3"... etc

		return: 1, Connect OK. 0, Connect Fail
		****************************************************************************************/
		public int libTORLERIX_DevConnect(string com_str)
        {

            // Any earlier link, and the async reader thread, is shut down before a new port is
            // opened, so repeated connects do not stack open ports.
            libTORLERIX_DevClose();
            int dev_connect = 0xff;


            if (com_str != null )
            {
                MSG.COMStr = com_str;
                // Runs detection on the port named in COMStr; the result lands in
                // MSG.TORLERIX_Detect, which the next checks read.
                MSG.libTORLERIX_LINK_COMDetect(0);
                // A TORLERIX_Detect value of 0 or more means the COM port answered detection.
                if (MSG.TORLERIX_Detect >= 0)
                {
                    connect_type = 0;        // COM port mode
                }
                else
                {
                    // 0xff marks that no interface is usable. libTORLERIX_DevClose treats every
                    // value other than 0 as HID when it closes.
                    connect_type = 0xff;
                }
            }
            //==================
           
            if ((MSG.TORLERIX_Detect >= 0) )
            {
                // The protocol is read before any command is sent, and the value is kept in
                // protocol_type.
                MSG.libTORLERIX_LINK_ProtocolGet();
                protocol_type = MSG.TORLERIX_Protocol;
                dbg_info_console(string.Format("[CMD][libTORLERIX_DevConnect][COM]: {0}, Protocol {1}",com_str,protocol_type));

			    // The probe checks that the reader answers, not just that the port opened.
			    // out_data is passed as data with length 0, so only the two command bytes go out.
			    byte []cmd={0x39,0x31};
			    int rlen= libTORLERIX_PackSend(cmd, out_data, 0,0);
			    if (rlen == 0)          // no reply
			    {
				    return 0;
			    }
                // 1 means the probe got a non-empty reply.
                return 1;
            }
           

            dbg_info_console(string.Format("[CMD][libTORLERIX_DevConnect][COM]: {0} Fail",com_str));
            return 0;         // Connect fail
          
         }

          /// <summary>
          /// Connects over HID instead of COM. Unlike the COM overload it sends no probe command,
          /// so success depends only on MSG.libTORLERIX_LINK_USBDetect; the protocol read follows.
          /// </summary>
          public int libTORLERIX_DevConnect()
        {
            libTORLERIX_DevClose();
            int dev_connect = 0xff;

            if (MSG.libTORLERIX_LINK_USBDetect() == true)
                {
                    connect_type = 1;        // HID mode
                }
                else
                {
                    dbg_info_console(string.Format("[CMD][libTORLERIX_DevConnect][HID]: Fail"));
                    return 0;
                }
                //==================

                MSG.InterfaceSel = connect_type;
                // The protocol request goes out after MSG.InterfaceSel is set to HID, so it
                // travels over the interface just detected.
                MSG.libTORLERIX_LINK_ProtocolGet();
                protocol_type = MSG.TORLERIX_Protocol;
                dbg_info_console(string.Format("[CMD][libTORLERIX_DevConnect][HID]: Protocol {0}", protocol_type));
                return 1;
        }


        /// <summary>
        /// The order matters here. dev_close must be set before Join, because the async reader
        /// thread loops until it sees that flag. It is cleared again only after the close, so that
        /// a later libTORLERIX_COM_ASYNC_READ can run.
        /// </summary>
        public void libTORLERIX_DevClose()
        {
            dbg_info_console(string.Format("[CMD][libTORLERIX_DevClose]: Close type {0}",connect_type));

            dev_close = true;
            if (rcv_back != null)
                rcv_back.Join();

            // connect_type 0 closes the COM port. Any other value, 1 or 0xff, goes to the USB
            // close.
            if (connect_type == 0)
                MSG.libTORLERIX_LINK_COMClose();
            else
                MSG.libTORLERIX_LINK_USBClose();
            dev_close = false;
        }

        /// <summary>
        /// Ticks left before polling gives up; cxr_polling sets it and polling_callback counts it
        /// down.
        /// </summary>
        int poll_timers = 0;
        /// <summary>
        /// Timer callback for cxr_polling. Each tick makes one receive attempt. It signals the
        /// waiting thread when data arrives or the tick count runs out; otherwise it just returns
        /// until the next tick.
        /// </summary>
        void polling_callback(object stateInfo)
        {
            AutoResetEvent autoEvent = (AutoResetEvent)stateInfo;

            // The count is decremented before the receive, so the tick that reaches 0 still makes
            // one attempt.
            poll_timers--;

            int rcv=0;
            
            if (connect_type == 0)              // COM port need to process DATA_RCV_ONLY here
                rcv = DATA_RCV_ONLY();
            else
                rcv = MSG.libTORLERIX_LINK_StartUSBThread();

            // Example in COM mode with time_limit 3000: that gives 10 ticks. The first tick runs
            // at once and the tenth brings poll_timers to 0, so the wait ends about 2.7 seconds
            // later if nothing came.
            if ((rcv > 0) || (poll_timers <= 0))
            {
                cxr_get = rcv;
                // for com port mode
                if ((poll_timers <= 0) && (cxr_get <= 0))
                    cxr_get = -1;

                autoEvent.Set();
            }
           
        }


        /// <summary>
        /// Waits for unsolicited data and returns its length, or -1 when the ticks run out. A
        /// time_limit below one timer period gives 0 ticks, so the first callback both tries once
        /// and ends the wait.
        /// </summary>
        private int cxr_polling(int time_limit)
        {
            byte[] input = new byte[2];
            AutoResetEvent autoEvent = new AutoResetEvent(false);

            // Clears what an earlier poll left behind, meaning the result, the receive index and
            // the COM receive buffer, so old bytes are not taken for new data.
            cxr_get = 0;
            MSG.sp_ri_index = 0;

            Array.Clear(MSG.async_data, 0, MSG.async_data.Length);

            // Create an inferred delegate that invokes methods for the timer.

            Timer polling_timer;

            if (connect_type == 0)          // com port mode
            {
                // The tick count is time_limit divided by the period and rounded down. 1000 ms
                // gives 3 ticks at 300 ms in COM mode, or 2 ticks at 500 ms in HID mode.
                poll_timers = time_limit / 300;
                polling_timer = new Timer(polling_callback, autoEvent,0, 300);
             }
            else
             {
                 poll_timers = time_limit / 500;
                 polling_timer = new Timer(polling_callback, autoEvent, 0, 500);
            }

            // Blocks the calling thread until polling_callback calls Set. There is no separate
            // timeout here; the tick count is the only limit.
            autoEvent.WaitOne();
            // Stops further ticks before the result is read and copied.
            polling_timer.Dispose();
            if (cxr_get > 0)
            {
                // COM copies exactly cxr_get bytes into the existing cx_data. HID replaces cx_data
                // with a full copy of MSG.EP1 no matter what cxr_get says.
                if (connect_type == 0)
                    Array.Copy(MSG.async_data, cx_data, cxr_get);
                else
                {
                    cx_data = new byte[MSG.EP1.Length];
                    Array.Copy(MSG.EP1, cx_data, cx_data.Length);
                }
         
            }

            // The receive thread for the current interface is stopped on every path, whether data
            // came or the wait timed out.
            if (connect_type == 0)
                MSG.libTORLERIX_LINK_StopCOMThread();
            else
                MSG.libTORLERIX_LINK_StopUSBThread();


            return cxr_get;
        }



	 /*************************************************************************************
     * Function:      PackSend
     * Description: 
			Package cmd and Data and Send
		Both Encrypt/Un-Encrypt
     *
		Input Parameter:
		CMD(in), command
		data(in), data
		length(in), data length
		BLP(in), block partial
		Output:
		out_data, receive data
		return, receive length
     *************************************************************************************/
        public int libTORLERIX_PackSend(byte [] CMD, byte []data, int length,int BLP)
        {
            // Reply buffer for TORLERIX_CMDRW; because it is passed by ref, the link layer may
            // replace it with its own array.
            byte[] input = new byte[4145];
            byte[] input_data;
            byte rest_fmt = 0;
            int in_size;
            int Data_len = length;
            // cmd_len starts at Length - 1 only so that an empty CMD array returns 0 with nothing
            // sent; the increment below restores the full length.
            int cmd_len = CMD.Length - 1;
            int rtn=0;
            int real_len=0;

            if (cmd_len < 0) return 0;
            cmd_len++;


            // The frame length is the command plus the data, so a two-byte command with 3 data
            // bytes gives 5.
            real_len = cmd_len + Data_len;
          
            // Logs only when dbg_flag is exactly 0x01; any other mix of bits skips these lines.
            if (dbg_flag == 0x01)
            {
                dbg_info_console(string.Format("[CMD][libTORLERIX_PackSend]: BLP:{0}", BLP));
                dbg_info_console("[CMD][libTORLERIX_PackSend][CMD]:" + BitConverter.ToString(CMD));
                dbg_info_console("[CMD][libTORLERIX_PackSend][DATA]:" + ((data != null) ? BitConverter.ToString(data) : ""));
            }

            // The frame is the command bytes followed by the first length bytes of data. data must
            // hold at least length bytes, otherwise Array.Copy throws and the table wrappers
            // return -1.
            input_data = new byte[cmd_len + Data_len];
            
            System.Array.Copy(CMD, input_data, cmd_len);
            if ((data != null) && (Data_len > 0))
                System.Array.Copy(data, 0, input_data, cmd_len, Data_len);
            
            {
                if (CMD[0] == 0x7f && cmd_len == 1)  // if reset command
                {
                    rtn = TORLERIX_CMDRW(input_data,real_len, ref input,BLP);
                }
                rtn = TORLERIX_CMDRW(input_data, real_len, ref input,BLP);
                // A command whose first byte is 0x37 gets one retry with 0x39 in that place when
                // no reply came; for example {0x37,0x31} is resent as {0x39,0x31}. input_data is
                // changed in place, so the retry keeps the same data part.
                if (rtn == 0 && input_data[0] == 0x37)
                {
                    input_data[0] = 0x39;
                    rtn = TORLERIX_CMDRW(input_data, real_len, ref input,BLP);
                }
               // out_data is replaced, not filled. It is exactly rtn bytes long, or empty when
               // nothing came back, so callers must read the field again after every call instead
               // of keeping an old reference.
               out_data = new byte[rtn];

               if (rtn > 0)
                   Array.Copy(input, out_data, out_data.Length);
                return rtn;

            }
    }
		/***************************************************************************************
		* Function: TORLERIX_C8C9_PROCESS
		* Description:
		State Management
		Un-Encryption.
		
		Input Parameter:
			state:
			0: C9, Reset to IDLE
			1: C8, Process transaction
		
		data: only one data allowed


		Output: sw1_sw2
		****************************************************************************************/
         int C8_C9_PROCESS(byte state, byte[] data, int data_len)
        {
            // The frame is two header bytes followed by data, so data_len 3 gives a 5-byte frame.
            // data_len must not exceed data.Length.
            byte[] services_cmd = new byte[(data_len + 2)];

            services_cmd[0] = (0xC8);
            services_cmd[1] = state;         // C8/C9-> MODE
            System.Array.Copy(data, 0, services_cmd, 2, data_len);

            // The reply goes straight into out_data through the ref parameter and skips
            // libTORLERIX_PackSend, so there is no 0x37 retry here, and blp is fixed at 0.
            return TORLERIX_CMDRW(services_cmd, data_len + 2, ref out_data,0);
 
        }


        /// <summary>
        /// Receives a copy of one packet. It runs on the async reader thread, not on the thread
        /// that called libTORLERIX_COM_ASYNC_READ.
        /// </summary>
        public delegate void EP1_RCV_HANDLER(Byte [] buf);
        /// <summary>
        /// COM only; any other connect_type returns -1. It starts a thread that waits for a single
        /// packet, hands a copy of it to handler, and then ends. Packets whose first byte is 0 are
        /// skipped. libTORLERIX_DevClose stops the thread while it is still waiting.
        /// </summary>
        public int libTORLERIX_COM_ASYNC_READ(EP1_RCV_HANDLER handler)
        {
            if (connect_type != 0) return -1;		// only COM port mode

            // The lambda captures handler and reads the dev_close field on every pass, which is
            // how libTORLERIX_DevClose can end the loop.
            rcv_back = new Thread(() =>
                {
                    while (!dev_close)
                    {
                        // Each pass tries one receive. Empty results and packets that begin with 0
                        // are ignored, and the loop tries again at once with no delay.
                        int rcv = MSG.libTORLERIX_LINK_DataRcv();
                        if (rcv <= 0 || (MSG.async_data[0] == 0))
                        {

                        }
                        else
                        {
                            byte[] ep1 = new byte[rcv];
                            Array.Copy(MSG.async_data, ep1, ep1.Length);
                            handler(ep1);
                            // The consumed bytes are cleared so a later read does not find the
                            // same packet still in async_data.
                            Array.Clear(MSG.async_data, 0, rcv);
                            break;
                        }
                    }
                });
            // rcv_back is overwritten on each call, so libTORLERIX_DevClose joins only the most
            // recently started thread.
            rcv_back.Start();
            return 0;
        }

		/***************************************************************************************
		* Function: TORLERIX_EP1_READ
		* Description:
		Polling EP1 for Data Arrive

		timeout: in mini seconds

		Output Parameter: Global var, cx_data
		****************************************************************************************/
		public int libTORLERIX_EP1_READ(int time_out)
		{ 
			// Ends up as the polled length, or -1 when the poll ran out.
			int ep1_rcv=0;

			dbg_info_console(string.Format("[CMD][libTORLERIX_EP1_READ]: Start Polling"));
					 //time out polling	
			
			ep1_rcv=cxr_polling(time_out);

			// COM mode dumps only the received bytes. HID mode dumps all of cx_data, which at that
			// point is the full copy of MSG.EP1.
			if (ep1_rcv > 0)
			{
				dbg_info_console(string.Format("[CMD][libTORLERIX_EP1_READ]: Get"));
				if (connect_type == 0)      // COM mode
				    dbg_info_console(cx_data, ep1_rcv);
				else dbg_info_console(cx_data, 0);
			}
			else if (ep1_rcv < 0)
				dbg_info_console(string.Format("[CMD][libTORLERIX_EP1_READ]: Timeout"));

			return ep1_rcv;
		}

	//===============
	/***************************************************************************************
	* Function: DATA_RCV_ONLY
	* Description:
	Only Receive one packet raw data
	For Polling Process
	
	return:
	>0: data length, no issue
	0:  no data, polling never timeout
	< 0, communication error issue
	****************************************************************************************/
	int DATA_RCV_ONLY()
	{
		int rlen=0;
		
		// Sets the interface on MSG before each receive, as TORLERIX_CMDRW does before each send.
		MSG.InterfaceSel = connect_type;
		// The value is passed through unchanged; polling_callback counts only values above 0 as
		// data.
		rlen = MSG.libTORLERIX_LINK_DataRcv();
		
		return rlen; 
	}


		/*************************************************************************************
		* Function:  libTORLERIX_CommonCMD
		* Description: Common Command API Call
		*************************************************************************************/
		public int libTORLERIX_CommonCMD(string in_str, byte[] data, int len)
		{
			// The name match is exact and case-sensitive, and the first entry whose cmd_name
			// matches is used.
			byte[] command = null;
            int blp_flg = 0;


			try
			{
				foreach (cmd_object idx in ComCmd_table)
				{
                    if (idx.cmd_name == in_str)
                    {
                        command = idx.cmd;
                        blp_flg = idx.blp;
                        break;
                    }
				}

                // Exceptions raised during the search, this log line or the send are caught below
                // and turned into -1.
                dbg_info_console("[CMD][libTORLERIX_CommonCMD]:" + in_str + ", " + Encoding.Default.GetString(command));

				if (command == null) return 0;

                // The entry's blp goes along with the command, so callers need not know which
                // commands are block partial.
                return libTORLERIX_PackSend(command, data, len, blp_flg);

            }
			catch { 
				return -1;
			}
		}

		/// <summary>
		/// Same as the name overload, but it matches the cmd_object value; for example 0x0009 picks
		/// FW_VERSION and sends its two command bytes.
		/// </summary>
		public int libTORLERIX_CommonCMD(UInt16 type, byte[] data, int len)
		{
			byte[] command = null;
            int blp_flg = 0;

			try
			{
				foreach (cmd_object idx in ComCmd_table)
				{
                    if (idx.value == type)
                    {
                        command = idx.cmd;
                        blp_flg = idx.blp;
                        break;
                    }
				}
                dbg_info_console(string.Format("[CMD][libTORLERIX_CommonCMD]: {0}, {1}", type, Encoding.Default.GetString(command)));
                if (command == null) return 0;
				// FW_VERSION and the other commands starting with 0x37 can get the 0x39 retry
				// inside libTORLERIX_PackSend.
				return libTORLERIX_PackSend(command, data, len,blp_flg);
			}
			catch {
				return -1;
			}		
		}



		/*************************************************************************************
		* Function:  libTORLERIX_CommConfigCMD
		* Description: Config Command API Call
		*************************************************************************************/
		public int libTORLERIX_CommConfigCMD(string in_str, byte []data, int len)
		{
			// Searches ComConfCmd_table, so every command found here is sent with blp 1.
			byte[] command = null;
            int blp_flg = 0;


			try
			{
				foreach (cmd_object idx in ComConfCmd_table)
				{
                    if (idx.cmd_name == in_str)
                    {
                        command = idx.cmd;
                        blp_flg = idx.blp;
                        break;
                    }
				}

                dbg_info_console("[CMD][libTORLERIX_CommConfigCMD]:" + in_str + ", " + Encoding.Default.GetString(command));

                if (command == null) return 0;

				return  libTORLERIX_PackSend(command, data, len,blp_flg);
			}
			catch { 
				return -1;
			}
		}

        /// <summary>
        /// Values run from 0x0100 to 0x0110; for example 0x0109 selects USB_MODE and its three
        /// command bytes.
        /// </summary>
        public int libTORLERIX_CommConfigCMD(UInt16 type, byte[] data, int len)
		{	

			byte[] command = null;
            int blp_flg = 0;

			try
			{
				foreach (cmd_object idx in ComConfCmd_table)
				{
                    if (idx.value == type)
                    {
                        command = idx.cmd;
                        blp_flg = idx.blp;
                        break;
                    }
				}
                dbg_info_console(string.Format("[CMD][libTORLERIX_CommConfigCMD]: {0}, {1}", type, Encoding.Default.GetString(command)));
				if (command == null) return 0;
		       	return  libTORLERIX_PackSend(command, data, len,blp_flg);
			}
			catch {
				return -1;
			}		
		}


		/*************************************************************************************
		* Function:  libTORLERIX_TrxnConfigCMD
		* Description: Trxn Config Command API Call
		*************************************************************************************/
		public int libTORLERIX_TrxnConfigCMD(string in_str, byte[] data, int len)
		{
			// Searches TrxnConfCmd_table. Names such as LOAD_CAPK or CTL_DRL, whose command starts
			// with 0x54, reach the link layer with the 2000 value.
			byte[] command = null;
            int blp_flg = 0;

			try
			{
				foreach (cmd_object idx in TrxnConfCmd_table)
				{
                    if (idx.cmd_name == in_str)
                    {
                        command = idx.cmd;
                        blp_flg = idx.blp;
                        break;
                    }
				}

                dbg_info_console("[CMD][libTORLERIX_TrxnConfigCMD]:" + in_str + ", " + Encoding.Default.GetString(command));

				if (command == null) return 0;

				return libTORLERIX_PackSend(command, data, len,blp_flg);
			}
			catch { 
				return -1;
			}
		}

        /// <summary>
        /// Values run from 0x0200 to 0x020F; 0x0207 selects LOAD_CAPK.
        /// </summary>
        public int libTORLERIX_TrxnConfigCMD(UInt16 type, byte[] data, int len)
		{	

			byte[] command = null;
            int blp_flg = 0;

			try
			{
				foreach (cmd_object idx in TrxnConfCmd_table)
				{
                    if (idx.value == type)
                    {
                        command = idx.cmd;
                        blp_flg = idx.blp;
                        break;
                    }
				}
                dbg_info_console(string.Format("[CMD][libTORLERIX_TrxnConfigCMD]: {0}, {1}", type, Encoding.Default.GetString(command)));
				if (command == null) return 0;

				return  libTORLERIX_PackSend(command, data, len,blp_flg);
			}
			catch {
				return -1;
			}	
		}


		/*************************************************************************************
		* Function:  libTORLERIX_HostPollCMD
		* Description: Host Poll Command API Call
		*************************************************************************************/
		public int libTORLERIX_HostPollCMD(string in_str, byte[] data, int len)
		{
			// Searches HostPollCmd_table, where every entry has blp 0.
			byte[] command = null;
            int blp_flg = 0;

			try
			{
				foreach (cmd_object idx in HostPollCmd_table)
				{
                    if (idx.cmd_name == in_str)
                    {
                        command = idx.cmd;
                        blp_flg = idx.blp;
                        break;
                    }
				}
                dbg_info_console("[CMD][libTORLERIX_HostPollCMD]:" + in_str + ", " + Encoding.Default.GetString(command));

				if (command == null) return 0;

				return libTORLERIX_PackSend(command, data, len,blp_flg);
				
			}
			catch { 
				return -1;
			}
		}


        /// <summary>
        /// A value in the table's gaps, such as 0x0305, finds no entry, so no frame is sent.
        /// </summary>
        public int libTORLERIX_HostPollCMD(UInt16 type, byte[] data, int len)
		{	

			byte[] command = null;
            int blp_flg = 0;

			try
			{
				foreach (cmd_object idx in HostPollCmd_table)
				{
                    if (idx.value == type)
                    {
                        command = idx.cmd;
                        blp_flg = idx.blp;
                        break;
                    }
				}
                dbg_info_console(string.Format("[CMD][libTORLERIX_HostPollCMD]: {0}, {1}", type, Encoding.Default.GetString(command)));

				if (command == null) return 0;

				return  libTORLERIX_PackSend(command, data,len,blp_flg);
			}
			catch { 
				return -1;
			}
		}

        /*************************************************************************************
		* Function:  libTORLERIX_MifareCMD
		* Description: MIFARE Command API Call
		*************************************************************************************/
        public int libTORLERIX_MifareCMD(string in_str, byte[] data, int len)
		{
			// Matches only within MifareCmd_table, so SELECT here gives the one-byte command, not
			// the two-byte one from Iso15693_table.
			byte[] command = null;
            int blp_flg = 0;

			try
			{
				foreach (cmd_object idx in MifareCmd_table)
				{
                    if (idx.cmd_name == in_str)
                    {
                        command = idx.cmd;
                        blp_flg = idx.blp;
                        break;
                    }
				}
                dbg_info_console("[CMD][libTORLERIX_MifareCMD]:" + in_str + ", " + Encoding.Default.GetString(command));

				if (command == null) return 0;

				return libTORLERIX_PackSend(command, data, len,blp_flg);
				
			}
			catch { 
				return -1;
			}
		}

        /// <summary>
        /// Values run from 0x0400 to 0x0414, with 0x0403 and 0x0404 unused.
        /// </summary>
        public int libTORLERIX_MifareCMD(UInt16 type, byte[] data, int len)
		{	

			byte[] command = null;
            int blp_flg = 0;

			try
			{
				foreach (cmd_object idx in MifareCmd_table)
				{
                    if (idx.value == type)
                    {
                        command = idx.cmd;
                        blp_flg = idx.blp;
                        break;
                    }
				}
                dbg_info_console(string.Format("[CMD][libTORLERIX_MifareCMD]: {0}, {1}", type, Encoding.Default.GetString(command)));

				if (command == null) return 0;

				return  libTORLERIX_PackSend(command, data,len,blp_flg);
			}
			catch { 
				return -1;
			}
		}

		/*************************************************************************************
		* Function:  libTORLERIX_MifareConfigCMD
		* Description: Config Command API Call
		*************************************************************************************/
		public int libTORLERIX_MifareConfigCMD(string in_str, byte[] data, int len)
		{
			// Searches the two-entry MifareConf_table; both entries are sent with blp 1.
			byte[] command = null;
            int blp_flg = 0;

			try
			{
				foreach (cmd_object idx in MifareConf_table)
				{
                    if (idx.cmd_name == in_str)
                    {
                        command = idx.cmd;
                        blp_flg = idx.blp;
                        break;
                    }
				}

				dbg_info_console("[CMD][libTORLERIX_MifareConfigCMD]:" + in_str + ", " + Encoding.Default.GetString(command));
				if (command == null) return 0;

				return  libTORLERIX_PackSend(command, data, len,blp_flg);

			}
			catch {
                return -1;
			}
		}

		/// <summary>
		/// Only 0x0500 and 0x0501 match an entry.
		/// </summary>
		public int libTORLERIX_MifareConfigCMD(UInt16 type, byte[] data, int len)
		{	

			byte[] command = null;
            int blp_flg = 0;

			try
			{
				foreach (cmd_object idx in MifareConf_table)
				{
                    if (idx.value == type)
                    {
                        command = idx.cmd;
                        blp_flg = idx.blp;
                        break;
                    }
				}
                dbg_info_console(string.Format("[CMD][libTORLERIX_MifareConfigCMD]: {0}, {1}", type, Encoding.Default.GetString(command)));
                if (command == null) return 0;

                return libTORLERIX_PackSend(command, data, len, blp_flg);
            }
			catch {
				return -1;
			}
		}


		/*************************************************************************************
		* Function:  libTORLERIX_NfcCMD
		* Description: NFC Command API Call
		*************************************************************************************/
        public int libTORLERIX_NfcCMD(string in_str, byte[] data, int len)
		{
			// Searches NfcConf_table; any caller data is appended after the two command bytes.
			byte[] command = null;
            int blp_flg = 0;

			try
			{
				foreach (cmd_object idx in NfcConf_table)
				{
                    if (idx.cmd_name == in_str)
                    { 
                        command = idx.cmd;
                        blp_flg = idx.blp;
                        break;
                    }
				}

                dbg_info_console("[CMD][libTORLERIX_NfcCMD]:" + in_str + ", " + Encoding.Default.GetString(command));

				if (command == null) return 0;
					return libTORLERIX_PackSend(command, data, len,blp_flg);
					
			}
			catch { 
				return -1;
			}
		}

        /// <summary>
        /// Only 0x0600 and 0x0601 match an entry.
        /// </summary>
        public int libTORLERIX_NfcCMD(UInt16 type, byte[] data, int len)
		{	

			byte[] command = null;
            int blp_flg = 0;

			try
			{
				foreach (cmd_object idx in NfcConf_table)
				{
                    if (idx.value == type)
                    {
                        command = idx.cmd;
                        blp_flg = idx.blp;
                        break;
                    }
				}

                dbg_info_console(string.Format("[CMD][libTORLERIX_NfcCMD]: {0}, {1}", type, Encoding.Default.GetString(command)));

				if (command == null) return 0;

                return libTORLERIX_PackSend(command, data, len, blp_flg);
			}
			catch { 
				return -1;
			}
		}

		/*************************************************************************************
		* Function:  libTORLERIX_Iso15693CMD
		* Description: ISO15693 Command API Call
		*************************************************************************************/
        public int libTORLERIX_Iso15693CMD(string in_str, byte[] data, int len)
		{
			// Searches Iso15693_table. Some names also exist in other tables, so the same name
			// gives different bytes depending on which method is called.
			byte[] command = null;
            int blp_flg = 0;

			try
			{
				foreach (cmd_object idx in Iso15693_table)
				{
                    if (idx.cmd_name == in_str)
                    {
                        command = idx.cmd;
                        blp_flg = idx.blp;
                        break;
                    }
				}

                dbg_info_console("[CMD][libTORLERIX_Iso15693CMD]:" + in_str + ", " + Encoding.Default.GetString(command));

				if (command == null) return 0;
				return libTORLERIX_PackSend(command, data, len,blp_flg);
			}
			catch { 
				return -1;
			}
		}

        /// <summary>
        /// Values run from 0x0700 to 0x070E.
        /// </summary>
        public int libTORLERIX_Iso15693CMD(UInt16 type, byte[] data, int len)
		{	

			byte[] command = null;
            int blp_flg = 0;

			try
			{
				foreach (cmd_object idx in Iso15693_table)
				{
                    if (idx.value == type)
                    {
                        command = idx.cmd;
                        blp_flg = idx.blp;
                        break;
                    }
				}

                dbg_info_console(string.Format("[CMD][libTORLERIX_Iso15693CMD]: {0}, {1}", type, Encoding.Default.GetString(command)));

				if (command == null) return 0;

                return libTORLERIX_PackSend(command, data, len,blp_flg);
			}
			catch { 
				return -1;
			}	
		}

        /*************************************************************************************
		* Function:  libTORLERIX_ApplePayConfigCMD
		* Description: Config Command API Call
		*************************************************************************************/
        public int libTORLERIX_ApplePayConfigCMD(string in_str, byte[] data, int len)
        {
            // Searches ApplePayConf_table. Each _SET name has a _GET partner whose third command
            // byte differs, so mixing up the name sends the other operation.
            byte[] command = null;
            int blp_flg = 0;

            try
            {
                foreach (cmd_object idx in ApplePayConf_table)
                {
                    if (idx.cmd_name == in_str)
                    {
                        command = idx.cmd;
                        blp_flg = idx.blp;
                        break;
                    }
                }

                dbg_info_console("[CMD][libTORLERIX_ApplePayConfigCMD]:" + in_str + ", " + Encoding.Default.GetString(command));

                if (command == null) return 0;

                return libTORLERIX_PackSend(command, data, len, blp_flg);
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Values run from 0x0800 to 0x080E.
        /// </summary>
        public int libTORLERIX_ApplePayConfigCMD(UInt16 type, byte[] data, int len)
        {
            byte[] command = null;
            int blp_flg = 0;

            try
            {
                foreach (cmd_object idx in ApplePayConf_table)
                {
                    if (idx.value == type)
                    {
                        command = idx.cmd;
                        blp_flg = idx.blp;
                        break;
                    }
                }
                dbg_info_console(string.Format("[CMD][libTORLERIX_ApplePayConfigCMD]: {0}, {1}", type, Encoding.Default.GetString(command)));
                if (command == null) return 0;

                return libTORLERIX_PackSend(command, data, len, blp_flg);
            }
            catch
            {
                return -1;
            }
        }

        /*************************************************************************************
		* Function:  libTORLERIX_NemaConfigCMD
		* Description: Config Command API Call
		*************************************************************************************/
        public int libTORLERIX_NemaConfigCMD(string in_str, byte[] data, int len)
        {
            // Searches NemaConf_table, where every command is three bytes with blp 1.
            byte[] command = null;
            int blp_flg = 0;

            try
            {
                foreach (cmd_object idx in NemaConf_table)
                {
                    if (idx.cmd_name == in_str)
                    {
                        command = idx.cmd;
                        blp_flg = idx.blp;
                        break;
                    }
                }

                dbg_info_console("[CMD][libTORLERIX_NemaConfigCMD]:" + in_str + ", " + Encoding.Default.GetString(command));

                if (command == null) return 0;

                return libTORLERIX_PackSend(command, data, len, blp_flg);
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Values run from 0x0900 to 0x0907.
        /// </summary>
        public int libTORLERIX_NemaConfigCMD(UInt16 type, byte[] data, int len)
        {
            byte[] command = null;
            int blp_flg = 0;

            try
            {
                foreach (cmd_object idx in NemaConf_table)
                {
                    if (idx.value == type)
                    {
                        command = idx.cmd;
                        blp_flg = idx.blp;
                        break;
                    }
                }
                dbg_info_console(string.Format("[CMD][libTORLERIX_NemaConfigCMD]: {0}, {1}", type, Encoding.Default.GetString(command)));
                if (command == null) return 0;

                return libTORLERIX_PackSend(command, data, len, blp_flg);
            }
            catch
            {
                return -1;
            }
        }


        /*************************************************************************************
		* Function:  libTORLERIX_SoftCardCMD
		* Description: SoftCard Command API Call
		*************************************************************************************/
        public int libTORLERIX_SoftCardCMD(string in_str, byte[] data, int len)
        {
            // Searches SoftCard_table, whose commands use blp 0, unlike the similarly named
            // entries in SoftConf_table.
            byte[] command = null;
            int blp_flg = 0;

            try
            {
                foreach (cmd_object idx in SoftCard_table)
                {
                    if (idx.cmd_name == in_str)
                    {
                        command = idx.cmd;
                        blp_flg = idx.blp;
                        break;
                    }
                }

                dbg_info_console("[CMD][libTORLERIX_SoftCardCMD]:" + in_str + ", " + Encoding.Default.GetString(command));

                if (command == null) return 0;
                return libTORLERIX_PackSend(command, data, len, blp_flg);
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Values run from 0x0A00 to 0x0A09.
        /// </summary>
        public int libTORLERIX_SoftCardCMD(UInt16 type, byte[] data, int len)
        {

            byte[] command = null;
            int blp_flg = 0;

            try
            {
                foreach (cmd_object idx in SoftCard_table)
                {
                    if (idx.value == type)
                    {
                        command = idx.cmd;
                        blp_flg = idx.blp;
                        break;
                    }
                }

                dbg_info_console(string.Format("[CMD][libTORLERIX_SoftCardCMD]: {0}, {1}", type, Encoding.Default.GetString(command)));

                if (command == null) return 0;

                return libTORLERIX_PackSend(command, data, len, blp_flg);
            }
            catch
            {
                return -1;
            }
        }


        /*************************************************************************************
        * Function:  libTORLERIX_SoftCardConfigCMD
        * Description: Config Command API Call
        *************************************************************************************/
        public int libTORLERIX_SoftCardConfigCMD(string in_str, byte[] data, int len)
        {
            // Searches SoftConf_table; the two four-byte ERASE commands are sent at their full
            // length.
            byte[] command = null;
            int blp_flg = 0;

            try
            {
                foreach (cmd_object idx in SoftConf_table)
                {
                    if (idx.cmd_name == in_str)
                    {
                        command = idx.cmd;
                        blp_flg = idx.blp;
                        break;
                    }
                }

                dbg_info_console("[CMD][libTORLERIX_SoftCardConfigCMD]:" + in_str + ", " + Encoding.Default.GetString(command));

                if (command == null) return 0;

                return libTORLERIX_PackSend(command, data, len, blp_flg);
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Values run from 0x0B00 to 0x0B10.
        /// </summary>
        public int libTORLERIX_SoftCardConfigCMD(UInt16 type, byte[] data, int len)
        {
            byte[] command = null;
            int blp_flg = 0;

            try
            {
                foreach (cmd_object idx in SoftConf_table)
                {
                    if (idx.value == type)
                    {
                        command = idx.cmd;
                        blp_flg = idx.blp;
                        break;
                    }
                }
                dbg_info_console(string.Format("[CMD][libTORLERIX_SoftCardConfigCMD]: {0}, {1}", type, Encoding.Default.GetString(command)));
                if (command == null) return 0;

                return libTORLERIX_PackSend(command, data, len, blp_flg);
            }
            catch
            {
                return -1;
            }
        }

        
        /// <summary>
        /// Prints the expected data layout for a command value, and only when bit 0x80 of dbg_flag
        /// is set. A value with no case prints nothing. The method is static, so it reads the
        /// shared dbg_flag and no instance state.
        /// </summary>
        static void info_msg_show(UInt16 type)
        {
 
            if ( ( dbg_flag & 0x80) != 0x80 ) return;

            switch (type)
            {
                  // The RTC set cases expect 5 data bytes, with each field given as one binary
                  // byte, as the printed examples show.
                  case (UInt16)value_type.RTC_DATE_SET:
	                Console.WriteLine("5 bytes need");
		            Console.WriteLine("Example, 20160713 Monday");
		            Console.WriteLine("data[0]=0x14 data[1]=0x10 data[2]=0x07 data[3]=0x0d data[4]=0x01 ");
		            break;
   
	            case (UInt16)value_type.RTC_TIME_SET:
		            Console.WriteLine("5 bytes need");
		            Console.WriteLine("Example, 13:20:50.0010");
		            Console.WriteLine("data[0]=0x0D data[1]=0x14 data[2]=0x32 data[3]=0x00 data[4]=0x10 ");
		            break;

	            case (UInt16)value_type.MOD_VERSION:
		            Console.WriteLine("char '0'~'9' & A");
		            Console.WriteLine("HAL_VERSION 0 //PAYPASS_VERSION 1 //AMEX_VERSION 2 //VISA_VERSION	3 //DN_VERSION	4 ");
			        Console.WriteLine("L1_VERSION 5 //L2_VERSION	6 //MIFARE_VERSION 7 //NFC_VERSION 8 //Softcard_VERSION	A");
		            break;

                case (UInt16)value_type.BUZZER_CONTROL :	
			        Console.WriteLine("4byte only  (count, Tone, On Duration, Short Duration)");
			        Console.WriteLine("count=0x30 is long beep,count=0x30~0x39 or 'A'~'F'");
			        break;

		        //Mifare security commands
		        case (UInt16)value_type.REQUEST:
			        Console.WriteLine("== Type A: 1 byte == Type B: 2bytes ==");
			        Console.WriteLine("Type A: data[0]=0x26/0x52 (req command)");
			        Console.WriteLine("Type B: data[0]=AFI(option), data[0]=PARAM(option)");
			        Console.WriteLine("==Please refer to ISO 14443-3 for detailed information==");
			        break;
		
		        case (UInt16)value_type.ANTICOLLISION:
			        Console.WriteLine("== Type A: 0 byte == Type B: 1bytes ==");
			        Console.WriteLine("Type B: data[0]=APn (Anticollision Prefix byte)");
			        Console.WriteLine("==Please refer to ISO 14443-3 for detailed information==");
			        break;
		        // Two data layouts are accepted, both starting with the 3-byte block number; they
		        // differ in what follows it.
		        case (UInt16)value_type.CLASSIC_AUTH:
			        Console.WriteLine("== Format 1: 5 bytes == Format 2: 5~16 bytes ==");
			        Console.WriteLine("== Format 1: Block number (3 byte), Key NO. (1byte), Key type (1 byte)");
			        Console.WriteLine("== Format 2: Block number (3 byte), Key type (1byte), Key (1~12 bytes)");
			        Console.WriteLine("====== Block number(3 bytes) ======");
			        Console.WriteLine("======'0','0','0'~'2','5','5' or 'B',0x00,0x00~'B',0xff,0xff");
			        Console.WriteLine("====== Key NO. ======");
			        Console.WriteLine("====== 0x30~0x34");
			        Console.WriteLine("====== Key type ======");
			        Console.WriteLine("====== 'A' or 'B' ");
			        Console.WriteLine("====== Key ======");
			        Console.WriteLine("====== 0x30~0x39 or 0x41~0x45");
			        break;

		        case (UInt16)value_type.CLASSIC_READ_BLK:
			        Console.WriteLine("=== Block number(3 bytes) ======");
			        Console.WriteLine("======'0','0','0'~'2','5','5' or 'B',0x00,0x00~'B',0xff,0xff");
			        break;

		        case (UInt16)value_type.CLASSIC_WRITE_BLK: 
			        Console.WriteLine("== Block number (3 byte), Block Data (4 or 16 byte)");
			        Console.WriteLine("====== Block number(3 bytes) ======");
			        Console.WriteLine("======'0','0','0'~'2','5','5' or 'B',0x00,0x00~'B',0xff,0xff");
			        break;
		
		        case (UInt16)value_type.CLASSIC_VAL_OP:
			        Console.WriteLine("== Block number (3 bytes), Operation mode, Value (3 bytes), Transfer block (3 bytes)");
			        Console.WriteLine("====== Block number(3 bytes) ======");
			        Console.WriteLine("======'0','0','0'~'2','5','5' or 'B',0x00,0x00~'B',0xff,0xff");
			        Console.WriteLine("====== Operation mode(1 bytes) ======");
			        Console.WriteLine("====== 0x30 Decrement, 0x31 Increment, 0x32 RFU");
			        Console.WriteLine("====== 0x33 Decrement and transfer to the different block");
			        Console.WriteLine("====== 0x34 Create MIFARE Value in the block");
			        Console.WriteLine("====== Value (3 bytes) 0x00~0xff ======");
			        Console.WriteLine("====== Transfer block For Operation mode 3 only======");
			        Console.WriteLine("====== data format is the same as [Block number]");
			        break;

		        case (UInt16)value_type.CLASSIC_READ_SECTOR: 
			        Console.WriteLine("=== Block number(3 bytes) ======");
			        Console.WriteLine("======'0','0','0'~'2','5','5' or 'B',0x00,0x00~'B',0xff,0xff");
			        break;
		
		        case (UInt16)value_type.CLASSIC_WRITE_SECTOR: 
			        Console.WriteLine("== Sector number (3 bytes), Sector data (1~ bytes)");
			        Console.WriteLine("====== Sector number(3 bytes) ======");
			        Console.WriteLine("======'0','0','0'~'2','5','5' or 'B',0x00,0x00~'B',0xff,0xff");
			        Console.WriteLine("====== Sector data should be 64 bytes for MIFARE 1K card, 64/256 bytes for MIFARE 4K card");
			        break;

		        case (UInt16)value_type.CLASSIC_LOAD_KEY:
			        Console.WriteLine("== Key number (1 bytes), Key data (12 bytes)");
			        Console.WriteLine("====== Key number: 0x30~0x34======");
			        Console.WriteLine("====== Key data:each byte should 0x30~0x39 or 0x41~0x45");
			        break;

		        case (UInt16)value_type.DATA_EXCHANGE_APDU: 
			        Console.WriteLine("== Need APDU DATA");
			        Console.WriteLine("===APDU Format CLA,INS,P1,P2,P3,Lc (option),Data(option),Le(option) ======");
			        break;



                // From here on the cases cover transaction configuration values rather than card
                // commands.
                case (UInt16)value_type.CAPK_TYPE:
			        Console.WriteLine("====0x00 Use User Key, 0x01 use Default CA Public Key");
			        break;

                 case (UInt16)value_type.AID_TYPE:
			        Console.WriteLine("====0x00 User Defined AID, 0x01 Default AID");
			        break;

             	case (UInt16)value_type.VISA_POLL_MODE: 
			       Console.WriteLine("====0x02 Visa auto polling mode, 0x03 VCPS 2.1 only");
			       break;

	            case (UInt16)value_type.CTL_TERMINAL_CONF: 
			        Console.WriteLine("== 1~ byte need");
			        Console.WriteLine("==== TLV (Tag, Length, Value) format accept");
			        break;

	            case (UInt16)value_type.LOAD_CAPK:
			        Console.WriteLine("== 1~ byte need");
			        Console.WriteLine("==== Format RID(10), PKI(2),Hash algo(2),Hash(40),PK Algo(2),PK len(2), PK Exponent(40), PK Modulus(2*[PK len])");
			        break;

	            case (UInt16)value_type.CONF_CHECKSUM_GET:   
	                Console.WriteLine("==Format 1: data:'1', len=1, Query Terminal data checksum");
                    Console.WriteLine("==Format 2: data:'2'+AID len=1+strlen(AID), Query EMV Contactless application data checksum");
                    Console.WriteLine("==Format 3: data:'3'+RID+CAPKI, len=1+strlen(RID+CAPKI), Public key data checksum checksum");
                    break;
  
	            case (UInt16)value_type.CTL_APP_CONF:  
			        Console.WriteLine("== 1~ byte need");
			        Console.WriteLine("==== TLV (Tag, Length, Value) format accept");
			        break;
		
	            case (UInt16)value_type.CTL_DRL:
			        Console.WriteLine("== Data is Data object format");
			        Console.WriteLine("== Each <DO> shall include three data field: [Tag#] || [Length] || [Value]");
			        Console.WriteLine("== Note: The 1st Tag shall be Application Program ID");
			        break;
		
	            case (UInt16)value_type.CTL_CONF_QRY: 
			        Console.WriteLine("== data:'1', len=1, Read all RID+CAPKI public key");
			        Console.WriteLine("== data:'2', len=1, Read all sets of AID + Transaction Type");
			        Console.WriteLine("== data:'3'+AID+trans_type len=1+strlen(AID+trans_type), Read data by specified");
			        Console.WriteLine("== data:'4', len=1, Read data of terminal");
			        Console.WriteLine("== data:'5', len=1, Read all the APIDs of Paywave DRLS data");
			        Console.WriteLine("== data:'6'+APID len=1+strlen(APID), Read Paywave DRLS data");
			        break;
		
	            case (UInt16)value_type.CTL_CONF_DEL: 
			        Console.WriteLine("== data:'1'+0x1A+specified, len=1~, Delete the CA public key by ID");
			        Console.WriteLine("== data:'2'+0x1A+specified, len=1~, Delete specified application data by ID");
			        Console.WriteLine("== data:'3', len=1, Delete all CA public keys");
			        Console.WriteLine("== data:'4', len=1, Delete all EMV application data");
			        Console.WriteLine("== data:'5', len=1, Delete Terminal Setting");
			        Console.WriteLine("== data:'6', len=1, Reserve");
			        Console.WriteLine("== data:'7', len=1, Delete all Paywave DRLS data");
			        break;

                case (UInt16)value_type.LRC_ENABLE:
                    Console.WriteLine("== E: Enable, D: Disable, len=1");
                    break;

                case (UInt16)value_type.MIFARE_DETECT_OPT:
			        Console.WriteLine("== 2 bytes"); 
			        Console.WriteLine("== 1st byte: bit 0~7 is Ultralight,1K,4K,DESFire,+2K,mini,Gemplus,Innovision"); 
			        Console.WriteLine("== 2nd byte: bit 0 is JCOP31, others reserved"); 
			        break;

	            case (UInt16)value_type.USB_MODE:
		            Console.WriteLine("== 1 bytes, 0x00 Keybiard, 0x01 CDC, 0x02 MSR");
		            break;

                case (UInt16)value_type.LED_OPTION: 
			        Console.WriteLine("== 1 or more bytes");	
			        Console.WriteLine("== data:'E'+options(3 bytes), len=2~4, Enable");
			        Console.WriteLine("== data:'D', len=1, Disable");
			        Console.WriteLine("== data:'R', len=1, Read setting value");
			        break;

            }
        }

        /// <summary>
        /// Returns version text as bytes, comparing the argument case-sensitively. "SDK_USB_TEST_"
        /// sets a link-layer flag and then falls through to the module version. "LINK_LAYER"
        /// returns the link version. Anything else, null included, returns ver_str together with
        /// the assembly file version.
        /// </summary>
        public byte[] libTORLERIX_ModuleVer(string a)
        {
            if (String.Compare(a, "SDK_USB_TEST_") == 0 && MSG != null)
                MSG.libTORLERIX_SDK_USB_T = true;

            if (String.Compare(a, "LINK_LAYER") == 0 && MSG != null)
                return Encoding.Default.GetBytes(MSG.libTORLERIX_LINK_Version());
            else
            {
                Assembly assm = Assembly.GetExecutingAssembly();
                FileVersionInfo fileInfo = FileVersionInfo.GetVersionInfo(assm.Location);
                // A trailing NUL is appended to the module version; the LINK_LAYER branch adds
                // none. Encoding.Default decides how the characters become bytes.
                return Encoding.Default.GetBytes(ver_str + ", Ver:" + fileInfo.FileVersion + '\0');
            }
            

            
        }
    }
}
