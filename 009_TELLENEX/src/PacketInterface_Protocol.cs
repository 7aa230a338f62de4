/*
 * Contract for the serial link that carries framed packets to the reader and reads them back. It
 * covers port settings, opening and closing, byte and packet I/O, and notice of incoming data
 * through a ByteArrayDelegate tagged with an ElementType.
 */
namespace SYLEDOR.PacketCommand
{
    public interface PacketInterface_Protocol
    {
        int BytesToRead { get; }

        bool DataEventEnabled { get; set; }

        /// <summary>
        /// Write-only, so a caller can install the callback but cannot read it back.
        /// </summary>
        ByteArrayDelegate DataReceived { set; }

        ElementType DataTypeInQueue { get; }

        bool IsOpen { get; }

        int LastError { get; }

        int ReadTimeout { get; set; }

        int WriteTimeout { get; set; }

        int BaudRate
        {
            get;
            set;
        }

        int DataBits
        {
            get;
            set;
        }

        int Parity
        {
            get;
            set;
        }

        string PortName
        {
            get;
            set;
        }

        int StopBits
        {
            get;
            set;
        }

        /// <summary>
        /// Takes the BaudRate and UartAttr codes, whereas the BaudRate, DataBits, Parity and
        /// StopBits properties are plain ints.
        /// </summary>
        int SetCOMparam(BaudRate baudrate, UartAttr uartpara);

        void Write(byte[] buffer, int offset, int count);

        #region Common

        void Close(bool cleanup = true);

        void DiscardInBuffer();

        void DiscardOutBuffer();

        int GetReaderPID(out byte[] PID);

        void InitInstanceof();

        int Open(BaudRate baudrate, UartAttr uartattr);

        int Open();

        int ReadByte();

        int ReadPacket(out byte[] data);

        int WritePacket(bool IsSync, PktType type, byte[] DataIn);

        #endregion Common

        int Getter(PktType type, byte[] cmd, byte[] parameters, out byte[] dataout);
    }
}
