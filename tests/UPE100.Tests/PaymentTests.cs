/*
 * Feeds hand-built Heartland gateway responses straight into the private GetResp_Sale_Auth mapper
 * through reflection. It checks how the gateway header and the issuer's transaction status are
 * copied into the Resp: transaction id, response code, error text and the TxnResult code.
 */
using System.Reflection;
using BrataLio;
using Hps.Exchange.PosGateway.Client;
using Payment;
using XML_Command_Message;
using Xunit;

namespace UPE100.Tests
{
    public class PaymentTests
    {
        private static Req SaleReq(string amt)
        {
            return new Req
            {
                Cmd = new Req_Cmd { CmdId = "Txn" },
                Param = new Req_Param { Txn = new Req_Txn { TxnType = "Sale", TxnAmt = amt } }
            };
        }

        /// <summary>
        /// Invokes the private instance method on a new Payment_Heartland. It reads the Resp back
        /// from args[2] because reflection copies ref or out results back into the argument array,
        /// so a replaced Resp would still be returned.
        /// </summary>
        private static Resp MapHeartlandSale(PosResponse gateway)
        {
            // CardInfo holds static fields that other tests also set, so they are cleared to keep
            // card data from earlier tests out of the mapped response.
            CardInfo.MaskCardID = null;
            CardInfo.CardholderName = null;
            Req req = SaleReq("10.00");
            Resp resp = new Resp(req);
            object[] args = { gateway, req, resp };
            typeof(Payment_Heartland).GetMethod("GetResp_Sale_Auth", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(new Payment_Heartland(), args);
            return (Resp)args[2];
        }

        /// <summary>
        /// The gateway header reports success (code 0), but the issuer answers 05 DECLINE. TxnId
        /// comes from the header's GatewayTxnId, RspCode comes from the transaction item, and the
        /// result is 03.
        /// </summary>
        [Fact]
        public void HeartlandMapsIssuerDeclineToDeclinedResult()
        {
            Resp resp = MapHeartlandSale(new PosResponse
            {
                Item = new PosResponseVer10
                {
                    Header = new PosResponseVer10Header { GatewayTxnId = 9001, GatewayRspCode = 0, GatewayRspMsg = "Success" },
                    Transaction = new PosResponseVer10Transaction
                    {
                        ItemElementName = ItemChoiceTypePosResponseVer10Transaction.CreditSale,
                        Item = new AuthRspStatusType { RspCode = "05", RspText = "DECLINE" }
                    }
                }
            });

            Assert.Equal("9001", resp.Data.Txn.TxnId);
            Assert.Equal("05", resp.Data.Txn.RspCode);
            Assert.Equal("03", resp.Data.Txn.TxnResult);
        }

        /// <summary>
        /// With a failing header (-2) and no Transaction element, the header code becomes RspCode,
        /// its message becomes ErrText, and the result is still 03.
        /// </summary>
        [Fact]
        public void HeartlandMapsGatewayErrorHeaderWithoutTransaction()
        {
            Resp resp = MapHeartlandSale(new PosResponse
            {
                Item = new PosResponseVer10
                {
                    Header = new PosResponseVer10Header { GatewayTxnId = 9002, GatewayRspCode = -2, GatewayRspMsg = "Authentication Error" }
                }
            });

            Assert.Equal("-2", resp.Data.Txn.RspCode);
            Assert.Equal("Authentication Error", resp.Error.ErrText);
            Assert.Equal("03", resp.Data.Txn.TxnResult);
        }
    }
}
