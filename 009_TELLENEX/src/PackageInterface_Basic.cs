/*
 * Contract for basic reader functions: liveness and link tests, identity and clock access, and
 * beeper and LED control. Getters fill an out byte array and return an int, and the two tests
 * return bool.
 */
using System;

namespace SYLEDOR.PacketCommand
{
    public interface PackageInterface_Basic
    {
        bool AliveTest();                 //!< 接口功能测试函数
        int GetFWVersion(out byte[] version);                    //!< 获取机具的软件版本
        int GetReaderSN(out byte[] SN);                        //!< 获取机具的序列号
        int GetReaderTime(out byte[] time);                    //!< 获取机具的日期时间
        int GetTamperEvidence(out byte[] buffer);                 //!< 获取机具的Tamper Evidence
        bool PktCommTest();                   //!< 机具通信功能测试
        int SendBeeperCmd(byte[] cmdbuffer);           //!< 机具蜂鸣器控制
        int SendLedCmd(byte[] cmdbuffer);              //!< 机具指示灯控制
        int SetBeeperBehavior(bool EnableDefaultUIBehavior);        //!< 设置机具蜂鸣器默认行为
        int SetLedBehavior(bool EnableDefaultUIBehavior);           //!< 设置机具指示灯默认行为
        int SetReaderSN(byte[] SN);                          //!< 设置机具的序列号
        /// <summary>
        /// Takes a DateTime, while GetReaderTime hands back raw bytes, so the read and write forms
        /// of the clock differ.
        /// </summary>
        int SetReaderTime(DateTime time);                      //!< 设置机具的日期时间
        int SetResetTime(byte[] cmdbuffer);         //!< 设置机具重启的延时时间
    }
}
