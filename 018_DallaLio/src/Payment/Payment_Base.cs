/*
 * Base class for payment handlers. It logs plain text and XML-serialized objects, and reads the
 * transaction and tip amounts from a request. On a bad amount it sets a status code on the
 * response. It also loads X.509 certificates from PEM files, raw files or the machine's
 * certificate stores, and reads TLV tag values and hex-coded text from hex strings. It can fill a
 * response with a standard "not supported" result that echoes the request amounts and the masked
 * card number from `CardInfo`.
 */
using Hps.Exchange.PosGateway.Client;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using XML_Command_Message;
using BrataLio;

namespace Payment
{
    /// <summary>
    /// Derived handlers reach the response through `ref Resp` parameters. The helpers here create
    /// or fill nested response objects on it, so callers see the changes.
    /// </summary>
    public class Payment_Base
    {
        protected List<X509Certificate2> CertificateList;

        public ICardReader CardReader { get; set; }

        /// <summary>
        /// In BER-TLV, a first tag byte whose low five bits are all set means the tag is two bytes
        /// long. `GetTagData` tests each tag's first byte against this mask.
        /// </summary>
        private byte DoubleByteMask = 0x1F;
        /// <summary>
        /// 物件轉XML字串寫入Log
        /// </summary>
        /// <param name="UseObject">要轉的物件</param>
        protected void WriteLog_Object(object UseObject)
        {
            // Logging must not disturb the caller, so serialization failures are caught and sent
            // to the error log instead of thrown.
            try
            {
                if (UseObject == null)
                {
                    return;
                }

                System.IO.StringWriter stringWriter = new System.IO.StringWriter();
                System.Xml.Serialization.XmlSerializer xmlSerializer = new System.Xml.Serialization.XmlSerializer(UseObject.GetType());
                xmlSerializer.Serialize(stringWriter, UseObject);
                // 过滤特殊的转义字符
                string strXmlDetail = stringWriter.ToString().Replace("&gt;", ">").Replace("&lt;", "<").Replace("&amp;", "&");
                // `FormatXML` returns the exception text instead of throwing, so a formatting
                // failure still produces a log entry.
                WriteLog(FormatXML(strXmlDetail));
            }
            catch (Exception ex)
            {
                WriteLog_Error(ex.ToString());
            }
        }
        /// <summary>
        /// 將訊息寫入Log
        /// </summary>
        /// <param name="LogData">要寫的訊息</param>
        protected void WriteLog(string LogData)
        {
            if (LogData == null)
            {
                return;
            }
            
            LogLib.Log.Info(LogData);
        }

        protected void WriteLog_Error(string LogData)
        {
            if (LogData == null)
            {
                return;
            }

            // Errors are echoed to the console with an `HH:mm:ss` prefix as well as written to the
            // error log.
            System.Console.WriteLine(System.DateTime.Now.ToString("HH:mm:ss ") + LogData);

            LogLib.Log.Error(LogData);
        }

        /// <summary>
        /// 取得交易金額
        /// </summary>
        /// <param name="Txn_Req">交易要求電文內容</param>
        /// <param name="Txn_Resp">交易回覆電文內容</param>
        /// <param name="dTxnAmt">交易金額</param>
        /// <returns>true: 取得交易金額成功; false: 取得交易金額失敗</returns>
        protected bool GetTxnAmt(Req Txn_Req, ref Resp Txn_Resp, out double dTxnAmt)
        {
            // Both failure paths set status `0015`. A missing or empty amount returns false, while
            // a null `Param` or `Txn` throws, which is caught, stamped with the status and
            // rethrown to the caller. A value that parses, such as `"0"` or `"-5"`, returns true
            // with that number.
            dTxnAmt = 0;

            try
            {
                if (string.IsNullOrEmpty(Txn_Req.Param.Txn.TxnAmt) || !double.TryParse(Txn_Req.Param.Txn.TxnAmt, out dTxnAmt))  //交易金額
                {
                    Txn_Resp.SetStatusCodeText("0015");

                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception)
            {
                Txn_Resp.SetStatusCodeText("0015");

                throw;
            }
        }

        /// <summary>
        /// 取得小費金額
        /// </summary>
        /// <param name="Txn_Req">交易要求電文內容</param>
        /// <param name="Txn_Resp">交易回覆電文內容</param>
        /// <param name="dTipAmt">小費金額</param>
        protected void GetTipAmt(Req Txn_Req, ref Resp Txn_Resp, out double dTipAmt)
        {
            // The tip is optional, so this never sets a status. A missing, empty or unparsable tip
            // leaves `dTipAmt` at 0, and any exception, such as a null `Param`, is swallowed.
            dTipAmt = 0;

            try
            {
                if (!string.IsNullOrEmpty(Txn_Req.Param.Txn.TipAmt))
                {
                    double.TryParse(Txn_Req.Param.Txn.TipAmt, out dTipAmt);     //小費金額
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Puts each tag on its own line and indents by two spaces per level. For
        /// `&lt;a&gt;&lt;b&gt;x&lt;/b&gt;&lt;/a&gt;` the lines are `&lt;a&gt;` at 0,
        /// `&lt;b&gt;x&lt;/b&gt;` at 2 (it contains `&lt;/`, so no increase) and `&lt;/a&gt;` back
        /// at 0. Self-closing tags, declarations, `&lt;meta&gt;`, `&lt;link&gt;` and `&lt;!` lines
        /// add 2 and then take it back, so they do not open a level. A text line that does not
        /// start with `&lt;` nets zero the same way. On any error the exception text is returned
        /// instead.
        /// </summary>
        protected string FormatXML(string XmlData)
        {
            try
            {
                StringBuilder stringBuilder = new StringBuilder();
                string strXmlData = XmlData.Replace("><", ">\r<");
                string[] strLines = strXmlData.Split(new string[] { "\r", "\n", "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                int indent = 0;

                for (int i = 0; i < strLines.Count(); i++)
                {
                    // 去除多余的空格
                    strLines[i] = strLines[i].Trim();

                    // 如果出现了</，表示当前元素是关闭标签，所以就缩小一个单位
                    if (strLines[i].IndexOf("</") == 0)
                        indent -= 2;
                    // Clamps at zero so that unbalanced closing tags never produce a negative
                    // count for `new string(' ', indent)`.
                    if (indent < 0)
                        indent = 0;

                    // 输出缩进空格以及子元素
                    string value = new string(' ', indent) + strLines[i];

                    stringBuilder.Append(value + "\r\n");

                    // 如果没出现</，表示当前元素是开始标签，所以就放大一个单位
                    if (strLines[i].IndexOf("</") < 0)
                        indent += 2;

                    if (strLines[i].IndexOf("<") != 0)
                        indent -= 2;
                    if (strLines[i].IndexOf("/>") > 0)
                        indent -= 2;

                    if (strLines[i].ToUpper().IndexOf("<?XML") == 0 || strLines[i].ToUpper().IndexOf("<META") == 0 || strLines[i].ToUpper().IndexOf("<LINK") == 0 || strLines[i].ToUpper().IndexOf("<!") == 0)
                        indent -= 2;
                }

                return stringBuilder.ToString();
            }
            catch (Exception ex)
            {
                return ex.ToString();
            }
        }

        /// <summary>
        /// Reads a PEM file and builds the certificate from the Base64 body between the
        /// `CERTIFICATE` markers.
        /// </summary>
        protected X509Certificate2 GetCertificate(string FilePath)
        {
            string pemString = System.IO.File.ReadAllText(FilePath);
            return new X509Certificate2(GetBytesFromPEM(pemString, "CERTIFICATE"));
        }

        /// <summary>
        /// For `-----BEGIN CERTIFICATE-----\nMIIB...\n-----END CERTIFICATE-----`, `start` points
        /// just past the header and `end` is the length up to the footer.
        /// `Convert.FromBase64String` skips the line breaks inside. Returns null when the header is
        /// absent, and also when the footer is absent, since `IndexOf` then gives -1 and `end` goes
        /// negative.
        /// </summary>
        private byte[] GetBytesFromPEM(string pemString, string section)
        {
            string header = $"-----BEGIN {section}-----";
            string footer = $"-----END {section}-----";
            int headerIndex = pemString.IndexOf(header, StringComparison.Ordinal);

            if (headerIndex < 0)
            {
                return null;
            }

            int start = headerIndex + header.Length;
            int end = pemString.IndexOf(footer, start, StringComparison.Ordinal) - start;

            if (start < 0 || end < 0)
            {
                return null;
            }

            return Convert.FromBase64String(pemString.Substring(start, end));
        }


        /// <summary>
        /// Reads the whole file as bytes, decodes them as text, re-encodes that text as UTF-8 and
        /// hands the result to the `X509Certificate2` constructor.
        /// </summary>
        protected X509Certificate2 GetCertificate2(string FilePath)
        {
            using (System.IO.StreamReader streamReader = new System.IO.StreamReader(FilePath))
            {
                //取得證書Stream
                byte[] certificateMemeoryStreamBuffer = new byte[streamReader.BaseStream.Length];
                streamReader.BaseStream.Read(certificateMemeoryStreamBuffer, 0, certificateMemeoryStreamBuffer.Length);

                //轉為證書
                using (System.IO.TextReader textReader = new System.IO.StreamReader(new System.IO.MemoryStream(certificateMemeoryStreamBuffer)))
                {
                    //字串化證書
                    string certificateString = textReader.ReadToEnd();

                    //轉為證書
                    X509Certificate2 x509Certificate2 = new X509Certificate2(System.Text.Encoding.UTF8.GetBytes(certificateString));

                    return x509Certificate2;
                }
            }
        }

        /// <summary>
        /// Searches every store name in every store location. `KeyWordList[0]` selects candidates
        /// by subject name, with `validOnly` false so expired certificates count too. Each further
        /// keyword must appear, case-sensitively, in the subject's distinguished name. The first
        /// certificate that passes is returned, and null if none does. Stores that cannot be opened
        /// or searched are skipped silently.
        /// </summary>
        protected X509Certificate2 GetCertificateFromPC(List<string> KeyWordList)
        {
            if (KeyWordList == null || KeyWordList.Count == 0)
            {
                return null;
            }

            foreach (StoreLocation storeLocation in (StoreLocation[])Enum.GetValues(typeof(StoreLocation)))
            {
                //輪巡所有儲存區
                foreach (StoreName storeName in (StoreName[])Enum.GetValues(typeof(StoreName)))
                {
                    // 取得憑證存放區
                    X509Store X509Store = new X509Store(storeName, storeLocation);
                    try
                    {
                        //表示只有在現存時才開啟
                        X509Store.Open(OpenFlags.OpenExistingOnly);

                        // 找出在憑證存放區中名稱符合的憑證
                        X509Certificate2Collection certificateList = X509Store.Certificates.Find(X509FindType.FindBySubjectName, KeyWordList[0], false); 

                        for (int i = 0; i < certificateList.Count; i++)
                        {
                            bool FindCert = true;

                            for (int j = 1; j < KeyWordList.Count; j++)
                            {
                                if (!certificateList[i].SubjectName.Name.Contains(KeyWordList[j]))
                                {
                                    FindCert = false;

                                    break;
                                }
                            }

                            if (FindCert)
                            {
                                return certificateList[i];
                            }
                        }
                    }
                    catch (Exception)
                    {

                    }

                }
            }

            return null;
        }

        /// <summary>
        /// Get TLV Tag Data
        /// </summary>
        /// <param name="AllTagData">所有TLV Tag資料</param>
        /// <param name="FindTagName">要找的TLV Data Name</param>
        /// <returns></returns>
        public string GetTagData(string AllTagData, string FindTagName)
        {
            // Walks a hex string of TLV items, where tag and length are hex pairs and the value is
            // length × 2 hex characters. For `9F0206000000001000`: `9F & 1F` is `1F`, so the tag
            // is `9F02`, the length `06` gives 12 characters, and the value is `000000001000`.
            // Only one-byte lengths are read. Tag names are uppercased before the exact
            // comparison, so `FindTagName` must be uppercase to match. Returns `""` when the tag
            // is not found, and data that runs past the end throws from `Substring`.
            int DataPointer = 0;
            int TagLength;

            while (DataPointer < AllTagData.Length)
            {
                int DataLength = ((Convert.ToByte(AllTagData.Substring(DataPointer, 2).ToUpper(), 16) & DoubleByteMask) == DoubleByteMask ? 4 : 2);
                string TagName = AllTagData.Substring(DataPointer, DataLength).ToUpper();
                TagLength = Convert.ToInt32(AllTagData.Substring(DataPointer + DataLength, 2), 16) * 2;
                string TagData = AllTagData.Substring(DataPointer + DataLength + 2, TagLength);

                if (FindTagName == TagName)
                {
                    return TagData;
                }

                DataPointer = DataPointer + DataLength + 2 + TagLength;
            }

            return "";
        }

        /// <summary>
        /// Turns each hex pair into one character, so `414243` becomes `ABC`. A trailing odd
        /// character is ignored.
        /// </summary>
        public string GetData_ans(string OriData)
        {
            int dataLength = OriData.Length / 2;
            string tmpData;
            string NewData = "";

            for (int i = 0; i < dataLength; i++)
            {
                tmpData = OriData.Substring(i * 2, 2);
                NewData += Convert.ToChar(Convert.ToInt32(tmpData, 16));
            }

            return NewData;
        }

        /// <summary>
        /// Fills a response for an unsupported operation: result `01` with its pooled text, the
        /// request's amounts echoed when present, and the masked card number. The `finally` ensures
        /// status `0012` is set even when filling the data throws.
        /// </summary>
        protected void SetTxnResp_NoSupport(Req Txn_Req, ref Resp Txn_Resp)
        {
            try
            {
                if (Txn_Resp.Data == null)
                {
                    Txn_Resp.Data = new Resp_Data();
                }

                if (Txn_Resp.Data.Txn == null)
                {
                    Txn_Resp.Data.Txn = new Resp_Txn();
                }

                Txn_Resp.Data.Txn.TxnResult = "01";
                Txn_Resp.Data.Txn.TxnResultMsg = MessagePool.TxnResultTextPool.GetText(Txn_Resp.Data.Txn.TxnResult);

                if (Txn_Req.Param != null && Txn_Req.Param.Txn != null)
                {
                    if (!string.IsNullOrEmpty(Txn_Req.Param.Txn.TxnAmt))
                    {
                        Txn_Resp.Data.Txn.TxnAmt = Txn_Req.Param.Txn.TxnAmt;
                    }
                    if (!string.IsNullOrEmpty(Txn_Req.Param.Txn.TipAmt))
                    {
                        Txn_Resp.Data.Txn.TipAmt = Txn_Req.Param.Txn.TipAmt;
                    }
                }

                // Masking keeps the length and the last four digits. A 16-character `MaskCardID`
                // gives 6 stars + 6 stars + its last 4 digits, 16 characters in all.
                if (!string.IsNullOrEmpty(CardInfo.MaskCardID) && CardInfo.MaskCardID.Length > 10)
                {
                    Txn_Resp.Data.Txn.ObfuscatedPAN = "******" + "".PadLeft(CardInfo.MaskCardID.Length - 10, '*') + CardInfo.MaskCardID.Substring(CardInfo.MaskCardID.Length - 4);
                    Txn_Resp.Data.Txn.PAN = "******" + "".PadLeft(CardInfo.MaskCardID.Length - 10, '*') + CardInfo.MaskCardID.Substring(CardInfo.MaskCardID.Length - 4);
                }


            }
            catch (Exception ex)
            {
                WriteLog_Error("SetTxnResp_NoSupport() Error : " + ex.Message);
            }
            finally
            {
                Txn_Resp.SetStatusCodeText("0012");
            }


        }

        /// <summary>
        /// The order matters: a bad transaction amount returns false before the tip is read. A bad
        /// tip never fails the call and only yields 0.
        /// </summary>
        protected bool GetAmount(Req Txn_Req, ref Resp Txn_Resp, out double dTxnAmt, out double dTipAmt)
        {
            dTxnAmt = 0;
            dTipAmt = 0;

            if (!GetTxnAmt(Txn_Req, ref Txn_Resp, out dTxnAmt))
            {
                return false;
            }

            GetTipAmt(Txn_Req, ref Txn_Resp, out dTipAmt);

            return true;
        }

    }
}
