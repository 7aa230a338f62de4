/*
 * Static helpers that convert hex text to bytes and build 8-byte-block cipher operations from one
 * primitive. SingleDesBlock runs a single DES ECB block, TripleDes and TripleDes_3Key chain three
 * such calls, and TripleDes_CMAC and DesMac chain whole blocks into a MAC. TripleDes_CMAC also
 * uses LeftShift1bit and Exor to derive two subkeys from the encryption of a zero block. Apart
 * from the flag fields, the methods share no state and work only on arrays passed in by the
 * caller. sha_execute wraps SHA-256 in the same style of filling a buffer and returning a status
 * code.
 */
namespace SYLEDOR.CryptoAPI
{
    using System;
    using System.Configuration;
    using System.Security.Cryptography;
    using System.Globalization;

    public class DesCipher
    {
        /// <summary>
        /// Direction flag for the cipher methods. They compare only against ENCRYPT, so any value
        /// other than 1, not just DECRYPT, selects decryption.
        /// </summary>
        public static int ENCRYPT = 1;
        public static int DECRYPT = 0;
        public static int DUKPTPIN = 0;
        public static int DUKPTMACBOTH = 1;
        public static int DUKPTMAC = 2;
        public static int DUKPTDATABOTH = 3;
        public static int DUKPTDATA = 4;

        /// <summary>
        /// Reads the string two characters at a time and turns each pair into one byte. For
        /// example, "0A1F" becomes {0x0A, 0x1F}. binOutput must hold at least length/2 bytes. The
        /// method returns 0 on success and -1 for an odd length or a pair that is not hex. On that
        /// failure, bytes parsed before the bad pair stay written.
        /// </summary>
        public static int HexStrToBin(String strInput, byte[] binOutput)
        {
            int idx;
            int outIndex = 0;
            int length = Convert.ToInt32(strInput.Length.ToString());

            // A byte needs exactly two hex digits, so an odd length can't be split into pairs.
            if (length % 2 != 0)
            {
                return -1;
            }

            for (idx = 0; idx < length; idx += 2)
            {
                // 從字串讀取 2 個 bytes
                string lsString = strInput.Substring(idx, 2).ToString();
                Byte lbResult;

                if (!Byte.TryParse(lsString, NumberStyles.HexNumber, CultureInfo.InvariantCulture.NumberFormat, out lbResult))
                {
                    return -1;
                }
                // 加入轉成數值後的 byte 值到陣列中
                binOutput[outIndex] = lbResult;
                outIndex++;
            }
            return 0;
        }

        /// <summary>
        /// Forces a key string to exactly 16 characters. It right-pads with '0' or truncates, so
        /// "1234" becomes "1234000000000000". Null input returns null.
        /// </summary>
        private static string des_key(string strKey)
        {
            string DesKey = null;
            if (strKey == null)
            {
            }
            else
            {
                int length = Convert.ToInt32(strKey.Length.ToString());
                if (length < 0x10)
                {
                    DesKey = strKey.PadRight(0x10, '0');
                }
                else
                {
                    DesKey = strKey.Substring(0, 0x10).ToString();
                }
            }
            return DesKey;
        }

        /// <summary>
        /// Same 16-character normalisation as des_key, applied to text: padded with '0' or cut to
        /// 16, and null stays null.
        /// </summary>
        private static string plain_text_16(string inStr)
        {
            string Text = null;
            if (inStr == null)
            {
            }
            else
            {
                int length = Convert.ToInt32(inStr.Length.ToString());
                if (length < 0x10)
                {
                    Text = inStr.PadRight(0x10, '0');
                }
                else
                {
                    Text = inStr.Substring(0, 0x10).ToString();
                }
            }
            return Text;
        }

        /*
         * KEY:  8 Bytes
         * KeyData: 8 Bytes
         * Crypto Data: 8 Bytes
         */        
        public static void SingleDesBlock(int EncryFlag, byte[] key, byte[] data, byte[] edata)
        {
            byte[] buff = new byte[8];
            byte[] result = new byte[8];

            Array.Copy(key, buff, 8);
            AppSettingsReader settingsReader = new AppSettingsReader();
            DESCryptoServiceProvider provider = new DESCryptoServiceProvider();
            provider.Key = buff;
            // ECB with no padding means exactly one 8-byte block goes in and one comes out, with
            // no chaining or length change.
            provider.Mode = CipherMode.ECB;
            provider.Padding = PaddingMode.None;
            if (EncryFlag == ENCRYPT)
            {
                ICryptoTransform transform = provider.CreateEncryptor();//設置加密器 
                byte[] C = transform.TransformFinalBlock(data, 0, 8);
                Array.Copy(C, edata, 8);
            }
            else
            {
                ICryptoTransform transform = provider.CreateDecryptor();//設置解密器 
                byte[] P = transform.TransformFinalBlock(data, 0, 8);
                Array.Copy(P, edata, 8);
            }
        }

        /*
         * KEY:     16 Bytes
         * KeyData: 8 Bytes
         * Crypto Data: 8 Bytes
         */
        public static void TripleDes(int EncryFlag, byte[] Key, byte[] Data, byte[] CryptoData)
        {
            byte[] LeftKey = new byte[8];
            byte[] RightKey = new byte[8];
            Array.Copy(Key, 0, LeftKey, 0, 8);
            Array.Copy(Key, 8, RightKey, 0, 8);

            if (EncryFlag == ENCRYPT)
            {
                SingleDesBlock(1, LeftKey, Data, CryptoData);
                SingleDesBlock(0, RightKey, CryptoData, CryptoData);
                SingleDesBlock(1, LeftKey, CryptoData, CryptoData);
            }
            else
            {
                SingleDesBlock(0, LeftKey, Data, CryptoData);
                SingleDesBlock(1, RightKey, CryptoData, CryptoData);
                SingleDesBlock(0, LeftKey, CryptoData, CryptoData);
            }
        }

        /*
         * KEY:     24 Bytes
         * KeyData: 8 Bytes
         * Crypto Data: 8 Bytes
         */
        public static void TripleDes_3Key(int EncryFlag, byte[] Key, byte[] Data, byte[] CryptoData, int KeyLen)
        {
            byte[] LeftKey = new byte[8];
            byte[] RightKey = new byte[8];
            byte[] MidKey = new byte[8];

            Array.Copy(Key, 0, LeftKey, 0, 8);
            Array.Copy(Key, 8, RightKey, 0, 8);

            if (KeyLen == 24)
                Array.Copy(Key, 16, MidKey, 0, 8);
            else
                Array.Copy(Key, 0, MidKey, 0, 8);

            if (EncryFlag == ENCRYPT)
            {
                SingleDesBlock(1, LeftKey, Data, CryptoData);
                SingleDesBlock(0, RightKey, CryptoData, CryptoData);
                SingleDesBlock(1, MidKey, CryptoData, CryptoData);
            }
            else
            {
                // Decryption reverses the encryption order: decrypt with the third key, encrypt
                // with the second, then decrypt with the first.
                SingleDesBlock(0, MidKey, Data, CryptoData);
                SingleDesBlock(1, RightKey, CryptoData, CryptoData);
                SingleDesBlock(0, LeftKey, CryptoData, CryptoData);
            }
        }

        /// <summary>
        /// z starts at x and is multiplied by x y-1 more times. For example, Power(2,3) goes 2, 4,
        /// 8.
        /// </summary>
        public static int Power(int x, int y)
        {
            int z = x;

            if (x == 0 || y == 0)
                return 1;
            if (y == 1)
                return x;
            for (int i = 2; i <= y; i++)
            {
                z = z * x;
            }

            return z;
        }

        public static void byteFill(byte[] a, byte val)
        {
            for (int i = 0, n = a.Length; i < n; i++)
                a[i] = val;
        }

        /// <summary>
        /// Des is always written from index 0, while the source offsets only move the reads.
        /// In-place use with Des equal to Src1 at index 0 works, because each byte is read before
        /// it is written.
        /// </summary>
        public static void Exor(byte[] Src1, int Src1Index, byte[] Src2, int Src2Index, byte[] Des, int Len)
        {
            for (int a = 0; a < Len; a++)
                Des[a] = (byte)(Src1[a + Src1Index] ^ Src2[a + Src2Index]);
        }

        /// <summary>
        /// Shifts a big-endian Len-byte value left by one bit. It walks from the last byte to the
        /// first so that each byte's high bit can carry into the low bit of the byte before it, and
        /// the top bit of Src[0] is dropped. For example, {0x01, 0x80} becomes {0x03, 0x00}. Src
        /// and Des must be different arrays, because Src[i] is read again after Des[i] is written.
        /// </summary>
        public static void LeftShift1bit(byte[] Src, byte[] Des, int Len)
        {
            byte nextbit = 0;
            for (int i = Len - 1; i >= 0; i--)
            {
                Des[i] = (byte)(Src[i] << 1);
                Des[i] |= nextbit;
                if ((Src[i] & 0x80) == 0x80)
                {
                    nextbit = 1;
                }
                else
                {
                    nextbit = 0;
                }
            }
        }

        /*	Example : Cmac 作法
            TripleDES-CMAC(Input, Output , 8 Bytes Initialed Input Data(Input使用))
            {
                Rb = 0x000000000000001b (bit, 64bits)					
                TripleDes3Key(ENCRYPT, KEY, Input, L)							
                if(MSB1(L) == 1)
                    K1 = LeftShift1bit(L) Xor Rb							
                else	 
                    K1 = LeftShift1bit(L)									
                                                            
                if(MSB1(K1) == 1)
                    K2 = LeftShift1bit(K1) Xor Rb							
                else
                    K2 = LeftShift1bit(K1)									
                                                            
                if( )	Data不是8 Bytes整數倍時
                    補最高位是1，其餘補0，再TripleDES加密

                if( )	無Data時
                    Data為8 Byts, 且MSB 為1 的資料塊，再TripleDES加密

                else
                    For (i = 0; i < N; i ++)
                    {
                        Yi = Input[i];							
                        if(N is last block) //Datai被補0空間所需要做的執行
                        {
                            if(Datai沒被補)
                                Ci = K1 Xor Yi					
                            else
                                Ci = K2 Xor Yi
                        }
                        else
                            Ci = Yi									

                        C(i+1) = TripleDES_Encrypt( C(i) Xor Ci )	
                    }
            }
        */
        public static int TripleDes_CMAC(byte[] Input, int ilen, byte[] Output, byte[] KEY, int KeyLen)
        {
            byte[] Rb = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x1b };
            byte[] L = new byte[8];
            byte[] K1 = new byte[8];
            byte[] K2 = new byte[8];
            byte[] TmpOut = new byte[8];
            byte[] dataByte = new byte[8];

            byte[] dataConvert = null;
            Int32 len;
            Int32 i;

            Int32 k1k2Flag;


            TripleDes_3Key(1, KEY, TmpOut, L, KeyLen);

            // If the top bit of L is set, the shift drops it, and XOR with Rb changes only the
            // last byte (by 0x1b). K2 is derived from K1 by the same rule.
            if ((L[0] & 0x80) == 0x80)
            {
                LeftShift1bit(L, K1, 8);
                Exor(K1, 0, Rb, 0, K1, 8);
            }
            else
            {
                LeftShift1bit(L, K1, 8);
            }

            if ((K1[0] & 0x80) == 0x80)
            {
                LeftShift1bit(K1, K2, 8);
                Exor(K2, 0, Rb, 0, K2, 8);
            }
            else
            {
                LeftShift1bit(K1, K2, 8);
            }
            if ((ilen % 8) != 0)//如果data length不是8b的倍數，則在最後面補0x80，fill padding zero to the end of data.
            {
                // Rounds up to whole blocks. With ilen 5, len is 8, byte 5 is set to 0x80, bytes 6
                // and 7 stay 0, and the last block uses K2.
                len = (((ilen / 8) + 1) * 8);
                dataConvert = new byte[len];
                byteFill(dataConvert, (byte)0);
                Array.Copy(Input, 0, dataConvert, 0, ilen);
                dataConvert[ilen] = (byte)0x80;
                k1k2Flag = 1;
            }
            else
            {
                // A length that is a multiple of 8 needs no padding and uses K1, except zero,
                // which becomes one full padding block masked with K2.
                if (ilen == 0) //for empty input data (length 0), use padded 8b block and K2.
                {
                    len = 8;
                    dataConvert = new byte[len];
                    byteFill(dataConvert, (byte)0);
                    dataConvert[0] = 0x80;
                    k1k2Flag = 1;
                }
                else
                {
                    dataConvert = Input;
                    len = ilen;
                    k1k2Flag = 0;
                }
            }

            for (i = 0; i < len; i += 8)
            {
                // CBC chaining: each block is XORed with the previous triple-DES output before it
                // is encrypted.
                Exor(dataConvert, i, TmpOut, 0, dataByte, 8);

                if (i == (len - 8))//last data block
                {
                    if (k1k2Flag == 0)
                    {
                        Exor(dataByte, 0, K1, 0, dataByte, 8);//k1與原data
                    }
                    else
                    {
                        Exor(dataByte, 0, K2, 0, dataByte, 8);//k2與填充data  		
                    }
                }

                TripleDes_3Key(1, KEY, dataByte, TmpOut, KeyLen);
            }
            Array.Copy(TmpOut, 0, Output, 0, 8);
            return 0;
        }



        /*  
        Input param ICV = {0x0,0x0,0x0,0x0,0x0,0x0,0x0,0x0} , Len must is 8x
        */

        public static int DesMac(byte[] Key, byte[] Icv, byte[] Buf, int Len, byte[] Mac)
        {
            byte[] buff = new byte[8];
            if (Len % 8 != 0)
            {
                return 0;
            }
            Array.Copy(Icv, buff, 8);
            for (int j = 0; j < Len; j += 8)
            {
                for (int i = 0; i < 8; i++)
                    buff[i] ^= Buf[j + i];
                SingleDesBlock(1, Key, buff, buff);
            }
            Array.Copy(buff, Mac, 8);
            return 1;
        }

        /// <summary>
        /// Parses KeyData as a hex 32-bit value, then increments it until its binary form has at
        /// most ten 1 bits, and stores that value in val. For example, "000003FF" (ten bits set)
        /// moves to 0x400, which has one bit set.
        /// </summary>
        public static void GetNextCon(string KeyData, ref ulong val)
        {
            ulong num = Convert.ToUInt32(KeyData, 0x10);
            int num2;
            do
            {
                num2 = 0;
                num++;
                string str = Convert.ToString((long)num, 2);
                foreach (char ch in str)
                {
                    num2 += int.Parse(ch.ToString());
                }
            }
            while (num2 > 10);
            val = num;
        }

        /*  
        Output must is 32 bytes 
        */
        public static int sha_execute(byte[] input, int ilen, byte[] output)
        {
            SHA256 crypt = new SHA256CryptoServiceProvider();

            var crypto = crypt.ComputeHash(input, 0, ilen);

            Array.Copy(crypto, 0, output, 0, crypto.Length);

            return (0);
        }

        public static int RSA_sign(string publicKey, string privateKey, byte[] originalData, int ilen, byte[] output, int olen)
        {

            return 0;
        }

        public static int RSA_verify(string publicKey, string privateKey, byte[] originalData, int ilen, byte[] output, int olen)
        {
            return 0;
        }
    }
}
