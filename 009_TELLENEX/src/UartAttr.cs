using System;

namespace SYLEDOR.PacketCommand
{
    /// <summary>
    /// Values start at 1; none of these options uses flow control.
    /// </summary>
    public enum UartAttr : Int32
    {
        /// <summary>
        /// 8数据，无校验，1停止，无流控
        /// </summary>
        N81 = 1,
        /// <summary>
        /// 7数据， Even校验， 1停止， 无流控
        /// </summary>
        E71 = 2,
        /// <summary>
        /// 7数据， Odd校验， 1停止， 无流控
        /// </summary>
        O71 = 3
    }
}
