/*
 * Contract for running an EMV chip transaction on the reader and for loading its configuration.
 * Configuration goes in from files named by a path and comes back or is removed as raw bytes
 * selected by an int config. Transaction calls pass raw byte arrays in and out and report through
 * an int, and the interface itself enforces no order between them.
 */
namespace SYLEDOR.PacketCommand
{
    public interface PackageInterface_EMV2
    {
        int DelEmvConfData(int config, byte[] datain, out byte[] buffer);           //!< 删除机具内存中的EMV终端配置参数
        int EmvAbortTransaction();                                                  //!< 中止进行中的EMV交易
        int EmvGetTagValues(byte[] datain, out byte[] buffer);                      //!< 获取EMV交易流程过程中的交易参数
        int EmvGetTransactionData(byte[] datain, out byte[] buffer);                //!< 获取EMV交易完成后的传送批上送参数
        int EmvOnlineProc(byte[] datain);                      //!< 设置联机或离线方式
        int EmvSelectNextApp();                                                     //!< 候选应用列表中选择下一个应用
        int EmvSndIssuerScript(byte[] datain);                 //!< 设置EMV交易执行脚本命令后的交易状态
        int EmvSndRuntimeData(byte[] datain, out byte[] buffer);                    //!< 设置终端需要下传给IC卡的交易参数
        int EmvTransactionInit();                                                   //!< 交易初始化
        int EmvTransStart(byte[] datain);                      //!< 进行EMV交易启动操作
        int GetEmvConfList(int config, out byte[] buffer);                          //!< 获取机具内存中的EMV终端配置参数
        /// <summary>
        /// Unlike the other EMV setters, these four take a file path rather than bytes, yet they
        /// still return output in buffer.
        /// </summary>
        int SetEmvAppConf(string path, out byte[] buffer);                          //!< 传输EMV终端应用配置参数.ini文件到机具内存
        int SetEmvCapk(string path, out byte[] buffer);                             //!< 传输EMVCAPK表配置文件到机具内存
        int SetEmvDataFmtTbl(string path, out byte[] buffer);                       //!< 传输EMV数据转换格式表.ini文件到机具内存
        int SetEmvTermConf(string path, out byte[] buffer);                         //!< 传输EMV终端支持功能配置参数.ini文件到机具内存
    }
}
