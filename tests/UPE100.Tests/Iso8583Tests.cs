using System.Collections.Generic;
using ISO8583;
using Xunit;

namespace UPE100.Tests
{
    public class Iso8583Tests
    {
        // clsISO8583 reads BaseDirectory + "DataField"; xunit's AppDomain under Mono gives a
        // BaseDirectory without the trailing separator, so the shared rules are loaded from the
        // test folder once here (every clsISO8583 then uses them).
        static Iso8583Tests()
        {
            new clsParsingParameter(System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "DataField.xml")).GetRuleSource();
        }

        // A 0800 as TMS_Control builds it for ParameterDownload, plus the F39/F62 a TMS answer
        // carries, through the byte conversion TMS sends and receives with (DataField.xml rules).
        [Fact]
        public void TmsParameterDownloadMessageSurvivesTheWire()
        {
            var req = new clsISO8583 { MessageType = "0800" };
            req.Field[3] = "930000";
            req.Field[11] = "123456";
            req.Field[12] = "123456";
            req.Field[13] = "1213";
            req.Field[24] = "0800";
            req.Field[39] = "00";
            req.Field[41] = "TERM0001";
            req.Field[61] = "0010" + "0000000000" + "0000000000";
            req.Field[62] = "0004" + "0a0b0c0d";

            var parser = new clsStringParser_Client();
            byte[] wire = parser.StringToByte(req.FieldToRaw());
            List<string> recv = parser.ByteToString(wire, wire.Length, "");
            Assert.Single(recv);

            var resp = new clsISO8583(recv[0]);
            Assert.Null(resp.Msg);
            Assert.Equal("0800", resp.MessageType);
            Assert.Equal("930000", resp.Field[3]);
            Assert.Equal("123456", resp.Field[11]);
            Assert.Equal("1213", resp.Field[13]);
            Assert.Equal("0800", resp.Field[24]);
            Assert.Equal("00", resp.Field[39]);
            Assert.Equal("TERM0001", resp.Field[41]);
            Assert.Equal("001000000000000000000000", resp.Field[61]);
            Assert.Equal("00040a0b0c0d", resp.Field[62]);
        }

        // Field 17 sets the top bit of the fifth bitmap digit, which the secondary-bitmap check
        // must not take for bit 1.
        [Fact]
        public void MessageWithField17Parses()
        {
            var req = new clsISO8583 { MessageType = "0800" };
            req.ParsingRules = new List<strcParsingParameter>(req.ParsingRules)
            {
                new strcParsingParameter { KeyName = "F17", DataType = "n", FixedLength = true, DataLength = 4 }
            };
            req.Field[3] = "930000";
            req.Field[17] = "1213";

            var resp = new clsISO8583 { ParsingRules = req.ParsingRules };
            Assert.True(resp.RawToField(req.FieldToRaw()), resp.Msg);
            Assert.Equal("1213", resp.Field[17]);
        }
    }
}
