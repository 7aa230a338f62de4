using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading.Tasks;
using BrataLio;
using UPE_SPAD001;
using UPE_SCR215E_MITANIX2;
using UPE_SCR215E_PT;
using Xunit;

namespace UPE100.Tests
{
    public class ReaderLayerTests
    {
        // The demo reader reads Payment.ini [Main] DemoInsertMode/DemoCardType beside the program.
        private static CardReader_NoDevice DemoReader(int insertMode, int cardType)
        {
            File.WriteAllText(AppDomain.CurrentDomain.BaseDirectory + "Payment.ini",
                "[Main]\r\nDemoInsertMode=" + insertMode + "\r\nDemoCardType=" + cardType + "\r\n");
            return new CardReader_NoDevice();
        }

        // A reader device that takes every call: Answer may fill a call's result and out
        // arguments by method name, or throw; Sent keeps the first argument of each call.
        private class FakeDevice : RealProxy
        {
            public Func<string, object[], object> Answer = (Name, Args) => null;
            public Dictionary<string, object> Sent = new Dictionary<string, object>();

            public FakeDevice() : base(typeof(ISCR215E)) { }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                var method = (System.Reflection.MethodInfo)call.MethodBase;
                object[] args = call.Args;
                Sent[method.Name] = args.Length > 0 ? args[0] : null;
                try
                {
                    object ret = Answer(method.Name, args);
                    if (ret == null && method.ReturnType.IsValueType && method.ReturnType != typeof(void))
                        ret = Activator.CreateInstance(method.ReturnType);
                    return new ReturnMessage(ret, args, args.Length, call.LogicalCallContext, call);
                }
                catch (Exception ex)
                {
                    return new ReturnMessage(ex, call);
                }
            }
        }

        // The PT and SPAD001 drivers as the service builds them, with the device swapped.
        private class PtReader : CardReader_SCR215E_PT
        {
            public PtReader(FakeDevice device) : base("Heartland") { dev = (ISCR215E)device.GetTransparentProxy(); }
        }

        private class SpadReader : CardReader_SPAD001
        {
            public SpadReader() : base("Heartland", "HID") { }
            public void Swipe(string Data) { WaitInsertCard_handler(default(SYLEDOR.PacketCommand.ElementType), "E1", System.Text.Encoding.ASCII.GetBytes(Data)); }
        }

        private class TorlerixReader : BRALELIN.CardReader_TORLERIX
        {
            public TorlerixReader() : base("Heartland", "COM9", 115200) { dev = (ISCR215E)new FakeDevice().GetTransparentProxy(); }
            public void Tap(byte[] Packet) { WaitInsertCard_handler(SYLEDOR.PacketCommand.ElementType.PKT_USI2, "", Packet); }
        }

        // Tag 57 is read once into the track, its expiry month end goes to 5F24 and its service
        // code to 5F30, each once.
        [Fact]
        public void ChipTrack2GivesExpiryAndServiceCodeTagsOnce()
        {
            var device = new FakeDevice();
            device.Answer = (Name, Args) =>
            {
                if (Name == "EmvGetTagValues")
                    Args[1] = System.Text.Encoding.ASCII.GetBytes("T22\u001A57\u001C13\u001C4761530001111118D2512201100001234F");
                return null;
            };
            CardInfo.EmvData = CardInfo.Track2_2_Encrypted_Track = CardInfo.MaskCardID = CardInfo.CardID = "";
            Assert.True(new PtReader(device).T21_GetTagData_TA());
            Assert.Equal("4761530001111118", CardInfo.MaskCardID);
            Assert.Equal("5F24032512315F30020201", CardInfo.EmvData);
        }

        [Fact]
        public void SwipedCardKeepsItsExpiryAndAKeyedOneIsTurned()
        {
            var reader = new SpadReader();
            CardInfo.ManualKeyIn = false;
            reader.Swipe("%B4761530001111118^CARD/TEST^2512101?;4761530001111118=25121010000012345?");
            Assert.Equal("2512", CardInfo.ExpDate);
            reader.Swipe("MANUALLY %B4761530001111118^CARD/TEST^1225?;4761530001111118=1225?");
            Assert.Equal("2512", CardInfo.ExpDate);
        }

        // DF8106's length counts bytes: two bytes are four hex characters.
        [Fact]
        public void ContactlessC5ContainerKeepsAllOfDF8106()
        {
            new TorlerixReader().Tap(new byte[] { 0, 0, 0, 0, 0xC5, 0x07, 0xDF, 0x81, 0x06, 0x02, 0xAB, 0xCD, 0x00 });
            Assert.Equal("ABCD", CardInfo.DF8106data);
        }

        // The amount goes out as whole cents in BCD (0.29 is 28.999... times 100), a currency
        // outside the three named ones by its number, and a device failure is no activation.
        [Fact]
        public void ActivateReaderSendsTheAmountInCentsAndTheCurrencyNumber()
        {
            var device = new FakeDevice();
            ICardReader reader = new PtReader(device);
            Assert.True(reader.Activate_Reader(0.29, "CAD", false));
            string sent = BitConverter.ToString((byte[])device.Sent["active_reader"]).Replace("-", "");
            Assert.StartsWith("9F02060000000000295F2A020124", sent);

            device.Answer = (Name, Args) => { throw new IOException("port closed"); };
            Assert.False(reader.Activate_Reader(5.00, "USD", false));
        }

        // A reader that never answers the SIG select gives up after 10 s like T11 and T15.
        [Fact]
        public void SigSelectWithNoAnswerGivesUp()
        {
            var select = Task.Run(() => new PtReader(new FakeDevice()).SIG_SelectAP("VISA", false));
            Assert.True(select.Wait(20000));
            Assert.False(select.Result);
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
