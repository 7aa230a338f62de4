/*
 * Talks to a card reader over the base class's packet protocol and turns the track data it reports
 * into a second encrypted form. Each command is sent with WritePacket as a two-character code. The
 * reader answers either with a single EOT byte, meaning it refused the command, or with a reply
 * packet whose status character decides success; some exchanges then wait for a trailing EOT.
 * Track output is split by ParseTrkData into a TrackData. TAtoE3 then RSA-decrypts tracks 1 and 2
 * with an embedded private key and hands the plaintext, with a parameter file, to a native entry
 * point that returns new ciphertext and an ETB buffer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.Management;
using System.Diagnostics;
using System.Security.Cryptography;
using System.IO;
namespace SYLEDOR.PacketCommand
{
    public class MCH200 : PackageBase_Protocol, PackageInterface_Basic
    {

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct VpPosDate
        {
            public Int32 year;
            public Int32 month;
            public Int32 day;
        }

        /// <summary>
        /// Sequential layout with inline arrays, so each Byte[] must be allocated at exactly its
        /// SizeConst length before the struct is marshalled to the native call.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct PosDataEntryImportStruct
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 200)]
            public Byte[] originalTrack1;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 150)]
            public Byte[] originalTrack2;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 150)]
            public Byte[] originalTrack3;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
            public Byte[] identityString;
            public VpPosDate identityDate;
            public UInt32 gIBEParamsSize;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2000)]
            public Byte[] gIBEParams;
        };

        /// <summary>
        /// Filled by the native call; each Length field gives how many leading bytes of the
        /// matching buffer are valid, and the rest of the buffer is ignored.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct PosDataEntryExportStruct
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 200)]
            public Byte[] encryptedTrack1;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 150)]
            public Byte[] encryptedTrack2;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 150)]
            public Byte[] encryptedTrack3;
            public UInt32 encryptedTrack1Length;
            public UInt32 encryptedTrack2Length;
            public UInt32 encryptedTrack3Length;
            public UInt32 etbLength;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3000)]
            public Byte[] staticEtbBuffer;
            public Int32 status;
        };

        /// <summary>
        /// Cdecl entry point: the import struct is passed by value and the export struct is written
        /// back through the out parameter.
        /// </summary>
        [DllImport("Pos.dll", EntryPoint = "VpPosMainEntry", CallingConvention = CallingConvention.Cdecl)]
        public extern static void VpPosMainEntry(PosDataEntryImportStruct PosDataEntryImport, out PosDataEntryExportStruct posDataEntryExport);

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct testStruct
        {
            public Int32 year;
            public Int32 month;
            public Int32 day;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2000)]
            public Byte[] gIBEParams;
            public string[] originalTrack1;
        }
         
        public static Byte[] gTestIBEParams = new Byte[]
        {
            0x00 // IBE_PARAMS_PLACEHOLDER
        };
        //TELLENEX API
        public MCH200()
        {
            InitInstanceof();
        }

        public override int GetReaderPID(out byte[] PID)
        {
            PID = null;
            int commport;
            // GetReaderPort looks up the port for these two identifiers; on success a port number
            // of 3 yields the ASCII bytes of "COM3", and on failure PID stays null.
            int result = GetReaderPort("6352", "201C", out commport);
            if (result != OpStatus.OP_OK)
                return result;
            PID = Encoding.ASCII.GetBytes("COM" + commport.ToString());
            return result;
        }

        public virtual int GetFWVersion(out Byte[] version)
        {
            // Command "19" on an SI packet with an empty parameter block; the reply bytes come
            // back through version.
            return Getter(PktType.SI, Encoding.ASCII.GetBytes("19"), Encoding.ASCII.GetBytes(""), out version);
        }

        public virtual int GetReaderSN(out byte[] SN)
        {
            // Same request shape as GetFWVersion, using command "06".
            return Getter(PktType.SI, Encoding.ASCII.GetBytes("06"), Encoding.ASCII.GetBytes(""), out SN);
        }

        //Compose a packet
        public int SetUsbMode(PackageBase_Protocol.UsbMode mode)
        {
            // The mode's numeric value is sent as decimal text, so a mode with value 1 becomes the
            // single byte '1'.
            int result = WritePacket(true, PktType.SI, Encoding.ASCII.GetBytes("1S"), Encoding.ASCII.GetBytes(((int)mode).ToString()));
            if (result != OpStatus.OP_OK)
                return result;
            //Read by 1 byte
            result = ReadByte();
            // A lone EOT in place of a reply packet means the reader rejected the command.
            if (result == EOT)
            {
                return PackageBase_Protocol.PacketNotAccepted;
            }
            Byte[] buf = null;
            //Read packet, check the 3th byte is 0(SET:0)
            result = ReadPacket(out buf, PktType.SI);
            if (result < 0)
                return result;
            // The reply is complete only after the trailing EOT arrives within the CheckEOT(2000)
            // wait.
            if (!this.CheckEOT(2000))
                return PackageBase_Protocol.ReadEOTTimeOut;
            buf = new List<Byte>(buf).GetRange(0, 3).ToArray();

            if (buf == null || buf.Length != 3)
                return PackageBase_Protocol.ExecFail;

            // The third reply byte is the status character, and '0' is the only accepted value. A
            // non-positive ReadPacket result is passed back unchanged even when the status is '0'.
            if (buf[2] == (Byte)'0')
                return result > 0 ? OpStatus.OP_OK : result;
            else
                return PackageBase_Protocol.ExecFail;

        }

        /// <summary>
        /// Shared write/acknowledge/read exchange for setting commands. It returns either a
        /// negative error code or the raw status byte from the reply, so callers compare it against
        /// a character such as '1'.
        /// </summary>
        protected int SetParameters(PktType type, byte[] cmd, byte[] parameters)
        {
            int Error_Code = WritePacket(true, type, cmd, parameters);
            if (Error_Code != OpStatus.OP_OK)
                return Error_Code;

            Error_Code = ReadByte();
            if (Error_Code == EOT)
                return PacketNotAccepted;

            Byte[] buf = null;
            Error_Code = ReadPacket(out buf, type);

            if (Error_Code < 0)
                return Error_Code;

            // Only STX packets end with a trailing EOT, so other packet types skip this wait.
            if (type == PktType.STX && !CheckEOT(2000))
                return PackageBase_Protocol.ReadEOTTimeOut;

            // The status byte follows the command code: with a two-byte command it sits at index
            // 2, otherwise at index 3.
            return cmd.Length == 2 ? buf[2] : buf[3];
        }

        public int SetBinExceptionTbl(byte[] signatureBuf, byte[] tableBuf)
        {
            // The payload is '.', the signature text, a 0x1C separator, then the table text; all
            // of it is taken as ASCII.
            string data = "." + System.Text.Encoding.ASCII.GetString(signatureBuf) +
               "\u001C" + System.Text.Encoding.ASCII.GetString(tableBuf);

            int Error_Code = SetParameters(PktType.STX, System.Text.Encoding.ASCII.GetBytes("ED"), Encoding.ASCII.GetBytes(data));
            if (Error_Code < 0)
                return Error_Code;

            // The reader reports success with the status character '1'; any other non-negative
            // status maps to ExecFail.
            return Error_Code == (byte)'1' ? (OpStatus.OP_OK) : PackageBase_Protocol.ExecFail;
        }
        public int ClearBinExceptionTbl()
        {
            // The "ED" command with only the leading '.' and no signature or table is what this
            // method sends to clear the table.
            string data = "."; 
            int Error_Code = SetParameters(PktType.STX, System.Text.Encoding.ASCII.GetBytes("ED"), Encoding.ASCII.GetBytes(data));
            if (Error_Code < 0)
                return Error_Code;

            return Error_Code == (byte)'1' ? (OpStatus.OP_OK) : PackageBase_Protocol.ExecFail;
        }

        public void ParseTrkData(byte[] data, out TrackData a)
        {
            int i;

            // Every field is set to an empty array or empty string first, so on a format mismatch
            // callers get an empty TrackData instead of nulls.
            a = new TrackData();

            a.TrkDataLayout = new byte[2];
            a.TrkDecodeResult = new byte[3];
            a.TrkLuhnResult = new byte[3];
            a.ObfuscatedTrks = new string[3];
            a.EncryptedTrks = new string[3];
            a.TrkMACs = new string[3];
            a.KSN = "";
            a.DualTrk = "";
            a.DualTrkMAC = "";

            for (i = 0; i < 3; i++)
            {
                a.ObfuscatedTrks[i] = "";
                a.EncryptedTrks[i] = "";
                a.TrkMACs[i] = "";
            }

            string[] dataArr = System.Text.Encoding.ASCII.GetString(data).Split('|');
            //data=<@@@000000~@2@000000>|2052E97D8768|@@|@@|@@|2C15CA51B1F5D035B875E86AE52129F9>
            if (dataArr.Length == 6 && dataArr[0][0] == '<' && dataArr[5].EndsWith(">"))
            {
                if (dataArr[0].Length != 0)
                {
                    a.TrkDataLayout[0] = System.Convert.ToByte(dataArr[0][1]);
                    a.TrkDataLayout[1] = System.Convert.ToByte(dataArr[0][2]);
                    a.TrkDecodeResult[0] = System.Convert.ToByte(dataArr[0][7]);
                    a.TrkLuhnResult[0] = System.Convert.ToByte(dataArr[0][8]);
                    a.ObfuscatedTrks[0] = dataArr[0].Substring(9);
                }

                a.EncryptedTrks[0] = dataArr[1];

                if (dataArr[2].Length != 0)
                {
                    a.TrkDecodeResult[1] = System.Convert.ToByte(dataArr[2][0]);
                    a.TrkLuhnResult[1] = System.Convert.ToByte(dataArr[2][1]);
                    a.ObfuscatedTrks[1] = dataArr[2].Substring(2);
                }

                a.EncryptedTrks[1] = dataArr[3];

                if (dataArr[4].Length != 0)
                {
                    a.TrkDecodeResult[2] = System.Convert.ToByte(dataArr[4][0]);
                    a.TrkLuhnResult[2] = System.Convert.ToByte(dataArr[4][1]);
                    a.ObfuscatedTrks[2] = dataArr[4].Substring(2);
                }

            }
            else
            {
                if (_DebugMode)
                    Debug.WriteLine("ParseTrkData: MSRDataType.Format2: " + "Format Error");
            }
        }

        private string RSADecryption(string strText)
        {
            string privateKeyString = "<RSAKeyValue><Modulus>RSA_MODULUS_PLACEHOLDER</Modulus><Exponent>RSA_EXPONENT_PLACEHOLDER</Exponent><P>RSA_P_PLACEHOLDER</P><Q>RSA_Q_PLACEHOLDER</Q><DP>RSA_DP_PLACEHOLDER</DP><DQ>RSA_DQ_PLACEHOLDER</DQ><InverseQ>RSA_INVERSEQ_PLACEHOLDER</InverseQ><D>RSA_D_PLACEHOLDER</D></RSAKeyValue>";
            byte[] dataToEncrypt = Encoding.UTF8.GetBytes(strText);
            // The input must be Base64. Decrypt(..., true) uses OAEP padding, so a bad Base64
            // string or a ciphertext that does not match the key throws out of this method.
            using (var rsa = new RSACryptoServiceProvider(2048))
            {
                try
                {
                    string roundTrip = strText;
                    rsa.FromXmlString(privateKeyString);
                    // decrypting data with private key

                    byte[] encryptedData = Convert.FromBase64String(roundTrip);
                    byte[] decryptedData = rsa.Decrypt(encryptedData, true);
                    string decryptedString = Encoding.UTF8.GetString(decryptedData);

                    return decryptedString.ToString();
                }
                finally
                {
                    // Set the KeyContainerInfo to not store the key
                    rsa.PersistKeyInCsp = false;
                }
            }
        }

        /// <summary>
        /// Copies the text's UTF-8 bytes to the start of the fixed buffer and leaves the rest zero.
        /// An empty string leaves the whole buffer zero. The text must fit in the destination (200,
        /// 150 or 100 bytes), or Array.Copy throws.
        /// </summary>
        private void String2byteArray(string text, ref byte[] data)
        {
            if (text == "")
                return;
            Byte[] txtbyte = Encoding.UTF8.GetBytes(text);
            // Copy the arrays element into the original buffer.
            Array.Copy(txtbyte, 0, data, 0, text.Length);
        }

        /// <summary>
        /// Returns false with an empty PTdata for an absent track, so callers can decrypt tracks 1
        /// and 2 unconditionally.
        /// </summary>
        private bool TAtoPT(string TAdata, out string PTdata)
        {
            if (TAdata == "")
            {
                PTdata = "";
                return false;
            }

            PTdata = RSADecryption(TAdata);
            return true;
        }

        private bool PTtoE3 (string BBpramsPath, string track1, string track2, ref TrackData a)
        {
            PosDataEntryImportStruct PosDataEntryImport = new PosDataEntryImportStruct();
            PosDataEntryExportStruct posDataEntryExport = new PosDataEntryExportStruct();

            // Every array is sized to its SizeConst to match the native struct layout, and the
            // identity date is today's local date.
            PosDataEntryImport.identityDate = new VpPosDate();
            PosDataEntryImport.originalTrack1 = new Byte[200];
            PosDataEntryImport.originalTrack2 = new Byte[150];
            PosDataEntryImport.originalTrack3 = new Byte[150];
            PosDataEntryImport.identityString = new Byte[100];
            PosDataEntryImport.gIBEParams = new Byte[2000];
            posDataEntryExport.encryptedTrack1 = new Byte[200];
            posDataEntryExport.encryptedTrack2 = new Byte[150];
            posDataEntryExport.encryptedTrack3 = new Byte[150];
            posDataEntryExport.staticEtbBuffer = new Byte[3000];
            PosDataEntryImport.identityDate.year = DateTime.Now.Year;
            PosDataEntryImport.identityDate.month = DateTime.Now.Month;
            PosDataEntryImport.identityDate.day = DateTime.Now.Day;
            byte[] fileData;
            fileData = File.ReadAllBytes(BBpramsPath); //"BBparams" 

            // The whole parameter file goes into the 2000-byte gIBEParams buffer with its real
            // length in gIBEParamsSize, so a larger file makes Array.Copy throw.
            PosDataEntryImport.gIBEParamsSize = (UInt32)fileData.Length;
            Array.Copy(fileData, 0, PosDataEntryImport.gIBEParams, 0, PosDataEntryImport.gIBEParamsSize);

            
            string emaladdr = "pos@paygate.example";
            String2byteArray(track1, ref PosDataEntryImport.originalTrack1);
            String2byteArray(track2, ref PosDataEntryImport.originalTrack2);
            // originalTrack3 is never filled, so the native call always sees an all-zero track 3.
            String2byteArray(emaladdr, ref PosDataEntryImport.identityString);

            VpPosMainEntry(PosDataEntryImport, out posDataEntryExport);

            // Each output is cut to the length the native side reported; the encrypted track 3
            // output is not read back. The method returns true whenever no exception was thrown.
            a.EncryptedTrks[0] = System.Text.Encoding.UTF8.GetString(posDataEntryExport.encryptedTrack1).Substring(0, Convert.ToInt32(posDataEntryExport.encryptedTrack1Length));
            a.EncryptedTrks[1] = System.Text.Encoding.UTF8.GetString(posDataEntryExport.encryptedTrack2).Substring(0, Convert.ToInt32(posDataEntryExport.encryptedTrack2Length));
            a.EtbData = System.Text.Encoding.UTF8.GetString(posDataEntryExport.staticEtbBuffer).Substring(0, Convert.ToInt32(posDataEntryExport.etbLength));
            return true;
        }

        /// <summary>
        /// Parses the reader's buffer, then replaces EncryptedTrks[0] and [1] with newly encrypted
        /// values and sets EtbData. If neither track 1 nor track 2 carries ciphertext, the parsed
        /// result is left as it is.
        /// </summary>
        public void TAtoE3(string BBpramsPath,byte[] BufferData, ref TrackData a)
        {
            ParseTrkData(BufferData, out a);

            if (a.EncryptedTrks[0] != "" || a.EncryptedTrks[1] != "") //20181219
            {
                string track1, track2;
                TAtoPT(a.EncryptedTrks[0], out track1);
                TAtoPT(a.EncryptedTrks[1], out track2);
                // The first eight characters of each decrypted track are dropped, so 20 characters
                // become 12; text of eight characters or fewer is passed on unchanged.
                if (track1.Length > 8) { track1 = track1.Substring(8); }
                if (track2.Length > 8) { track2 = track2.Substring(8); }
                PTtoE3(BBpramsPath, track1, track2,ref a);
            }

        }
    }
}
