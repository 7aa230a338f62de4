using System;
using System.IO;
using BrataLio;
using UPE_SCR215E_MITANIX2;
using UPE_SCR215E_PT;
using Xunit;

namespace UPE100.Tests
{
    /// <summary>
    /// CardInfo is static. The assertions read the card left by the last WaitInsertCard in the
    /// process, not a value held by this reader.
    /// </summary>
    public class ReaderLayerTests
    {
        // The demo reader reads Payment.ini [Main] DemoInsertMode/DemoCardType beside the program.
        private static CardReader_NoDevice DemoReader(int insertMode, int cardType)
        {
            // The file is written before the reader is created and is overwritten on every call,
            // so each test sets both values itself.
            File.WriteAllText(AppDomain.CurrentDomain.BaseDirectory + "Payment.ini",
                "[Main]\r\nDemoInsertMode=" + insertMode + "\r\nDemoCardType=" + cardType + "\r\n");
            return new CardReader_NoDevice();
        }

        [Fact]
        public void DemoReaderTakesASwipedCardAsConfigured()
        {
            ICardReader reader = DemoReader(0, 2);
            Assert.True(reader.Open());
            Assert.True(reader.WaitInsertCard(true, true, 30));
            Assert.Equal(eCardInsertMode.MSR, CardInfo.CardInsertMode);
            Assert.Equal("5137221111116668", CardInfo.MaskCardID);
            Assert.Equal(eCardFlow.GetMSR, reader.CardFlowStatus);
        }

        [Fact]
        public void DemoReaderTakesAChipCardAndApprovesOnlyItsOwnAmount()
        {
            ICardReader reader = DemoReader(1, 1);
            Assert.True(reader.WaitInsertCard(true, true, 30));
            Assert.Equal(eCardInsertMode.EMV, CardInfo.CardInsertMode);
            Assert.Equal("4761530001111118", CardInfo.MaskCardID);

            // Only the demo card's own amount passes. 4.00 with 0.00 other is refused, and the
            // online auth data after it fails as well. 4.50 with 0.50 other is approved.
            Assert.False(reader.T15_StartTxn("4.00", "840", "0.00", "00"));
            string err = "";
            Assert.False(reader.T2H1_GetOnlineAuthData(ref err));
            Assert.True(reader.T15_StartTxn("4.50", "840", "0.50", "00"));
            Assert.True(reader.T2H1_GetOnlineAuthData(ref err));
        }

        [Fact]
        public void RealDriverWithNoDeviceFailsOpenWithoutThrowing()
        {
            ICardReader reader = new CardReader_SCR215E_PT("Demo");
            // As the service opens it at start: the reader's port is looked up first.
            Assert.False(reader.Open(false, true));
        }
    }
}
