/*
 * Contract for starting card reads and for the tables, certificates and identity string the reader
 * keeps. SetBbParam and SetBinExceptionTbl each take a signature buffer next to the table data,
 * and the two hash getters return digests of those tables.
 */
namespace SYLEDOR.PacketCommand
{
    public interface PackageInterface_MSR
    {
        bool AbortTransaction();        //!< 中止进行中的刷卡过程
        int GetBbParamHash(out byte[] buffer);                      //!< 返回机具内存中的Bin范围表摘要
        int GetBinExceptionTblHash(out byte[] buffer);              //!< 返回机具内存中的特殊卡段设置文件的摘要
        int GetIdentityStr(out byte[] buffer);                      //!< 返回机具内存存储的身份识别码
        int GetMitanixStatus(out byte[] buffer);                        //!< 返回机具的摆动状态
        int InsertCard(bool EnableMsr, bool EnableIcc);                                //!< 启动磁卡、IC卡判断、
        /// <summary>
        /// Overload that adds a TimeOut, whose unit the interface does not fix.
        /// </summary>
        int InsertCard(bool EnableMsr, bool EnableIcc, int TimeOut);
        int SetBbParam(byte[] signatureBuf, byte[] bbParamBuf);     //!< 传输Bin范围表到机具内存保存
        int SetBinExceptionTbl(byte[] signatureBuf, byte[] tableBuf);          //!< 传输特殊卡段设置文件到机具内存保存
        int SetCerts(int CertType, byte[] x509CertBuf);                        //!< 传输证书到机具内存
        int SetIdentityStr(byte[] identityBuf);        //!< 传输身份识别码到机具内存
    }
}
