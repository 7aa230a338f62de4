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

        // Field 4 is minor units: twelve digits keep every cent.
        [Fact]
        public void AmountKeepsEveryDigit()
        {
            var msg = new clsISO8583();
            msg.Field[4] = "000123456789";
            Assert.Equal("1234567.89", msg.GetAmount());
        }
    }
}
