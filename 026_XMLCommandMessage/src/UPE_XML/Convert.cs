/*
 * Converts between objects and the XML strings of Req, Resp, Event and EventResp messages using
 * XmlSerializer. The two ToXML methods serialize without namespace declarations and strip the
 * declaration line and indentation. ToObject parses such a string back into a typed object, and
 * FormatXML re-indents a compact string for display. SplitXML cuts a buffer of back-to-back
 * messages into single messages.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace UPE_XML
{
    public class Convert
    {
        //Serialize Object to XML
        public string ToXML(object ObjectData)
        {
            XmlSerializerNamespaces Xns = new XmlSerializerNamespaces();
            // Mapping an empty prefix to the empty namespace stops XmlSerializer from adding its
            // default xmlns:xsi and xmlns:xsd attributes to the root element.
            Xns.Add(string.Empty, string.Empty);

            XmlSerializer serializer = new XmlSerializer(ObjectData.GetType());
            StringBuilder xml = new StringBuilder();

            using (StringWriter OS = new StringWriter(xml))
            {
                serializer.Serialize(OS, ObjectData, Xns);
            }

            string[] List = xml.ToString().Split(Splitor, StringSplitOptions.RemoveEmptyEntries);
            string XML_Data = "";

            // Starting at 1 drops the XML declaration that XmlSerializer writes on the first line.
            // Trimming the other lines removes indentation, giving one line such as
            // <Req><Cmd>X</Cmd></Req>.
            for (int i = 1; i < List.Count(); i++)
            {
                XML_Data += List[i].Trim();
            }

            return XML_Data;
        }

        public string ToXML_Keep0D0A(object ObjectData)
        {
            XmlSerializerNamespaces Xns = new XmlSerializerNamespaces();
            Xns.Add(string.Empty, string.Empty);

            XmlSerializer serializer = new XmlSerializer(ObjectData.GetType());
            StringBuilder xml = new StringBuilder();

            using (StringWriter OS = new StringWriter(xml))
            {
                serializer.Serialize(OS, ObjectData, Xns);
            }

            string[] List = xml.ToString().Split(Splitor, StringSplitOptions.RemoveEmptyEntries);
            string XML_Data = List[1].Trim();

            for (int i = 2; i < List.Count(); i++)
            {
                // A line not ending in ">" was broken inside element text, so the break is
                // restored as CRLF. For example, "a" and "b" on two lines inside <Msg> give
                // <Msg>a\r\nb</Msg>.
                if (List[i - 1].EndsWith(">"))
                {
                    XML_Data += List[i].Trim();
                }
                else
                {
                    XML_Data += ("\r\n" + List[i].Trim());
                }

            }

            return XML_Data;
        }

        //Deserialize XML to Object
        public T ToObject<T>(string StringData)
        {
            XmlDocument doc = new XmlDocument();
            // Clearing the resolver keeps LoadXml from fetching external DTDs or entities that the
            // input refers to.
            doc.XmlResolver = null;
            try
            {
                doc.LoadXml(StringData);
                XmlNodeReader OS = new XmlNodeReader(doc.DocumentElement);

                var ser = new XmlSerializer(typeof(T));

                return (T)ser.Deserialize(OS);
            }
            catch (Exception ex)
            {
                // Any parse or deserialize failure is written to the console and returns
                // default(T), which is null for class types, so callers must check the result.
                Console.WriteLine("Abnormal transaction format.");
                Console.WriteLine(ex.ToString());
                return default(T);
            }
        }

        //Format XML 格式化
        public string FormatXML(string XmlData)
        {
            try
            {
                StringBuilder S_Builder = new StringBuilder();
                // Inserting a carriage return between adjacent tags and splitting on it gives one
                // tag or element per entry. A CRLF already in the input leaves a leading "\n" on
                // the next entry.
                string[] List = XmlData.Replace("><", ">\r<").Split('\r');
                string S;
                int LV = 0;

                for (int i = 0; i < List.Count(); i++)
                {
                    if (List[i].StartsWith("\n"))
                    {
                        List[i] = List[i].Substring(1);
                        LV -= 2;
                    }

                    // For <Req><A>1</A><B/></Req>, "<Req>" prints at 0 and raises LV to 2.
                    // "<A>1</A>" has "</" past position 0, so LV stays unchanged. "<B/>" adds 2
                    // and removes it again, and "</Req>" drops LV to 0 before printing.
                    int Loca_Start = List[i].IndexOf("</");
                    if (Loca_Start == 0)
                    {
                        LV -= 2;
                    }
                    if (LV < 0)
                    {
                        LV = 0;
                    }

                    S = "".PadLeft(LV, ' ') + List[i];
                    S_Builder.Append(S + "\r\n");

                    if (Loca_Start < 0)
                    {
                        LV += 2;
                    }

                    if (List[i].IndexOf("/>") > 0)
                    {
                        LV -= 2;
                    }
                }

                return S_Builder.ToString();
            }
            catch (Exception ex)
            {
                // On failure the exception text is returned in place of formatted XML.
                return ex.ToString();
            }
        }

        //切XML 
        public List<string> SplitXML(string StringData)
        {
            string T_Source = StringData;
            List<string> OutList = new List<string>();

            while (true)
            {
                string CheckStr;

                // Only exact root tags without attributes are recognised. The cut happens at the
                // first matching closing tag, and leading whitespace stays on the piece.
                if (T_Source.Trim().IndexOf("<Req>") == 0)
                {
                    CheckStr = "</Req>";
                }
                else if (T_Source.Trim().IndexOf("<Resp>") == 0)
                {
                    CheckStr = "</Resp>";
                }
                else if (T_Source.Trim().IndexOf("<Event>") == 0)
                {
                    CheckStr = "</Event>";
                }
                else if (T_Source.Trim().IndexOf("<EventResp>") == 0)
                {
                    CheckStr = "</EventResp>";
                }
                else break;

                int Loca = T_Source.IndexOf(CheckStr);
                if (Loca < 0) break;

                int CutLen = Loca + CheckStr.Length;
                OutList.Add(T_Source.Substring(0, CutLen));
                T_Source = T_Source.Substring(CutLen);
            }

            // Text after the last complete message, such as one whose closing tag is absent, is
            // not returned. Empty input gives an empty list.
            return OutList;
        }

        /// <summary>
        /// Listing "\r\n" first makes Split treat a CRLF pair as one break.
        /// </summary>
        private string[] Splitor = new string[3] { "\r\n", "\r", "\n" };
    }




}
