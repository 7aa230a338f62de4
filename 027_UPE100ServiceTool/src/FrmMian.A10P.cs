/*
 * Drives firmware update and reboot of an A10P reader from the form's buttons, over a
 * packet-command serial link at 115200 baud, 8 data bits, no parity and one stop bit. The update
 * handler picks an update command from the firmware file name and sends it. Once the reader
 * answers U20, it closes the packet link, opens a plain SerialPort on the reader's port and
 * streams the file with 1K XMODEM. After a finished transfer it reopens the packet link and reads
 * one result packet to decide between SUCCESS and FAIL. Both button handlers open an optional IO
 * adapter first and close it afterwards, as chosen by the PL2303IO_Type entry in UPE100.ini. The
 * detectedport and port fields are shared with COM_Detection and GetReaderPID, and progress is
 * logged through write_log.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Management;
using System.Text;
using System.Windows.Forms;
using System.ServiceProcess;
using System.IO.Ports;

using FileIO;

namespace UPE100ServiceTool
{
	/// <summary>
	/// Summary description for FrmMian.
	/// </summary>
	public partial class FrmMian : System.Windows.Forms.Form
	{

        /// <summary>
        /// Opens a new packet-command connection on the port that COM_Detection leaves in
        /// detectedport and attaches Async_Handler for incoming data; on an open error it logs and
        /// returns. The connection is held only in the local dev.
        /// </summary>
        private void reOpenReadA10Command()
        {

            SYLEDOR.PacketCommand.A10 dev;

            dev = new SYLEDOR.PacketCommand.A10();

            // COM_Detection runs first because it sets detectedport, which the next line reads.
            COM_Detection();
            dev.PortName = detectedport;
            dev.BaudRate = 115200;
            dev.DataBits = 8;
            dev.Parity = (int)Parity.None;
            dev.StopBits = (int)StopBits.One;

            byte[] data;
            data = new byte[] { };
            try
            {
                dev.Open();
                
                write_log("dev open2 ? " + dev.IsOpen);
                // Data events are switched off while the delegate is assigned and switched back on
                // afterwards, so events are raised only once Async_Handler is attached.
                dev.DataEventEnabled = false;
                dev.DataReceived = new SYLEDOR.PacketCommand.ByteArrayDelegate(Async_Handler);
                dev.DataEventEnabled = true;
            }
            catch (Exception ex)
            {
                write_log("Error when Re-open " + dev.PortName + " in VirtualCom mode: " + ex.ToString());
                return;
            }
            write_log("dev open3 ? " + dev.IsOpen);
            try
            {
                write_log("dev open6 ? " + dev.IsOpen);

            }
            catch
            {
                dev.Close(true);
                write_log("dev open7 ? " + dev.IsOpen);
            }

        }

		/// <summary>
		/// Any exception escaping the inner steps is shown in a warning box titled ProgramName
		/// instead of leaving the handler.
		/// </summary>
		private void btn_A10P_update_Click(object sender, System.EventArgs e)
        {
            try {

            SerialPort xmodemPort = null; ;
            bool update_success = false;
           
            string rcvpkt, pkt_content;
            byte[] recv_data;
            // com_name and detectedport are both decoded as ASCII from GetReaderPID("A10P");
            // com_name is only logged, while detectedport is the port the packet link opens.
            String com_name = System.Text.Encoding.ASCII.GetString(GetReaderPID("A10P"));
            detectedport = System.Text.Encoding.ASCII.GetString(GetReaderPID("A10P"));
            write_log("port_name = " + com_name);
            byte[] cmd = new byte[0];
            string updatefw;
            // IO_Type comes from key PL2303IO_Type in section ServerPara of UPE100.ini beside the
            // executable, defaulting to 0. A value of 0 skips the adapter, 1 opens its channel 0
            // and any other value opens channel 1, followed by a 5-second pause; the finally block
            // closes the same channel.
            var IO_Type = new clsIniFile(AppDomain.CurrentDomain.BaseDirectory + "UPE100.ini", true).ReadInt("ServerPara", "PL2303IO_Type", 0);
            PL2303IO PL2303_IO = null;
            if(IO_Type !=0)
            {
                PL2303_IO = new PL2303IO();
                if (IO_Type == 1)
                    PL2303_IO.open(0);
                else
                    PL2303_IO.open(1);
                lbl_updatefwres.Text = "PL2303IO OPEN";
                System.Threading.Thread.Sleep(5000);
            }

            SYLEDOR.PacketCommand.A10 dev;
            try
            {

                dev = new SYLEDOR.PacketCommand.A10();
                
                
                dev.PortName = detectedport;
                dev.BaudRate = 115200;
                dev.DataBits = 8;
                dev.Parity = (int)Parity.None;
                dev.StopBits = (int)StopBits.One;


                dev.Open();
                dev.DataEventEnabled = false;
                dev.DataReceived = new SYLEDOR.PacketCommand.ByteArrayDelegate(Async_Handler);
                dev.DataEventEnabled = true;

            }
            catch (Exception ex1)
            {
                write_log("Error when open port " + detectedport + ": " + ex1.ToString());
                return;
            }

            // Both buffers are cleared so that the reply read after the update command is not
            // mixed with bytes left from earlier traffic.
            dev.DiscardInBuffer();
            dev.DiscardOutBuffer();
            string[] fw_element_list;
            // Only the last path segment after a backslash is tested, with case-sensitive
            // substring checks in this order, so the first match wins. For example,
            // "D:\fw\a10_kernel.bin" selects U121, a name containing both "rfs" and "kernel"
            // selects U122, and a name matching none of them selects U124.
            fw_element_list = txt_fwfilepath_A10P.Text.Split('\\');
            if (fw_element_list[fw_element_list.Length - 1].IndexOf("rfs") >= 0)
            {
                lbl_updatefwres_A10P.Text = "F/W Update Root File System";
                updatefw = "U122";
            }
            else if (fw_element_list[fw_element_list.Length - 1].IndexOf("sysmgr") >= 0)
            {
                lbl_updatefwres_A10P.Text = "F/W Update System Manager";
                updatefw = "U123";
            }
            else if (fw_element_list[fw_element_list.Length - 1].IndexOf("kernel") >= 0)
            {
                lbl_updatefwres_A10P.Text = "F/W Update Linux Kernel";
                updatefw = "U121";
            }
            else if (fw_element_list[fw_element_list.Length - 1].IndexOf("parameter") >= 0)
            {
                lbl_updatefwres_A10P.Text = "F/W Update Parameter";
                updatefw = "U120";
            }
            else
            {
                lbl_updatefwres_A10P.Text = "F/W Update Application";
                updatefw = "U124";
            }
            try
            {
                bool bFinished = false;
                // This check runs after the command choice; an empty path splits into one empty
                // segment, which falls to the application branch before the handler returns here.
                if (string.IsNullOrEmpty(txt_fwfilepath_A10P.Text))
                {
                    write_log("Error: F/W file not selected.");
                    return;
                }
                // A negative return from WritePacket ends the update. The 700 ms sleep and
                // DoEvents give the reader time to answer and keep the form repainting before the
                // reply is read.
                int ret = dev.WritePacket(true, SYLEDOR.PacketCommand.PktType.CMD_PACKET, Encoding.ASCII.GetBytes(updatefw));
                System.Threading.Thread.Sleep(700);
                System.Windows.Forms.Application.DoEvents();
                if (ret < 0)
                {
                    write_log("A10 does not response correctly, exit.");
                    return;
                }
                {
                    ret = dev.ReadPacket(out cmd, SYLEDOR.PacketCommand.PktType.CMD_PACKET);
                    pkt_content = Encoding.ASCII.GetString(cmd);
                    write_log("Packet data received: " + pkt_content + " (" + pkt_content.Length + " bytes.)");
                    // Only an exact "U20" reply lets the update go on. The packet link is then
                    // closed so the same port can be opened again as a plain SerialPort for
                    // XMODEM. Any other reply returns, and the finally block closes the link.
                    if (string.Compare(pkt_content, "U20") == 0)
                    {
                        String portName = dev.PortName;
                        write_log("dev open11 ? " + dev.IsOpen);
                        dev.Close(true);
                        write_log("dev open22 ? " + dev.IsOpen);
                        write_log("Packet command closed");
                    }
                    else
                    {
                        write_log("Update command not accepted, exit!");
                        return;
                    }

                    write_log("-------Please wait Xmodem connect 30 seconds-------");
                    System.Threading.Thread.Sleep(1000);
                    // dev keeps its port name after closing. When that name differs from
                    // detectedport, it is copied as ASCII bytes into the port field; otherwise
                    // COM_Detection runs again and the update stops if port is left null.
                    if (dev.PortName != detectedport)
                    {
                        write_log("dev.PortName != detectedport");
                        System.Threading.Thread.Sleep(2000);
                        port = new ASCIIEncoding().GetBytes(dev.PortName);
                        write_log("port = " + dev.PortName);
                    }
                    else
                    {
                        write_log("dev.PortName = detectedport");
                        COM_Detection();

                        if (port == null)
                            return;
                    }
                    System.Threading.Thread.Sleep(700);
                    write_log("-------Please wait Xmodem connect 28 seconds-------");
                    xmodemPort = new SerialPort();
                    // The XMODEM port name is queried again from GetReaderPID rather than taken
                    // from dev or detectedport.
                    xmodemPort.PortName = System.Text.Encoding.ASCII.GetString(GetReaderPID("A10P"));
                    write_log("XmodPort.PortName = " + xmodemPort.PortName);
                    xmodemPort.BaudRate = 115200;
                    xmodemPort.DataBits = 8;
                    xmodemPort.Parity = Parity.None;
                    xmodemPort.StopBits = StopBits.One;
                    try
                    {
                        xmodemPort.Open();
                    }
                    catch (Exception ex2)
                    {
                        write_log("Error when Re-open " + xmodemPort.PortName + " in Xmodem mode: " + ex2.ToString());
                        return;
                    }
                    if (!xmodemPort.IsOpen)
                    {
                        write_log("COM port is not opened for Xmodem!");
                        return;
                    }
                    xmodemPort.DiscardOutBuffer();
                    xmodemPort.DiscardInBuffer();

                    // The transfer uses the 1K XMODEM variant. The retry count, the cancellation
                    // byte count and the 10-second packet and 12-second inactivity timeouts are
                    // set before the first Send.
                    XMODEM_FullDotNET xm = new XMODEM_FullDotNET(xmodemPort, XMODEM_FullDotNET.Variants.XModem1K
                        , 0x1a, 4);
                    xm.MaxSenderRetries = 3;
                    xm.NumCancellationBytesRequired = 3;
                    xm.SenderPacketRetryTimeoutMillisec = 10000;
                    xm.SendInactivityTimeoutMillisec = 12000;

                    byte[] fwdata = File.ReadAllBytes(txt_fwfilepath_A10P.Text);
                    int FileLen = fwdata.Length;

                    int nSent = 0, nRemaining, nRet;
                    byte[] data;


                    nRemaining = FileLen;

                    data = new byte[1024];

                    // Each Send(null) attempt is counted as 7 seconds of the 28-second wait shown
                    // to the user. When the count reaches 28 without a handshake, the port is closed
                    // and FAIL is shown, so there are at most four attempts.
                    do
                    {
                        // Send(null) serves here only as the handshake, with a nonzero result
                        // meaning no connection yet; the log counts down 21, 14, 7 and 0 seconds.
                        nRet = xm.Send(null);
                        nSent += 7;
                        write_log("-------Please wait Xmodem connect " + (28 - nSent) + " seconds-------");
                        if (nRet != 0 && nSent >= 28)
                        {
                            xmodemPort.Close();
                            xmodemPort = null;
                            this.lbl_updatefwres_A10P.Text = "FAIL";
                            write_log("Waiting A10 Xmodem timeout, exit!");
                            return;
                        }
                    } while (nRet != 0 && nSent < 28);

                    write_log("Sending " + txt_fwfilepath_A10P.Text + " by 1K-Xmodem (total " + Convert.ToString(FileLen) + "bytes.)");
                    nSent = 0;
                    // The file goes out in 1024-byte blocks, and only a short last block shrinks
                    // the buffer. For a 2500-byte file, offsets 0 and 1024 copy full blocks,
                    // leaving 1476 and then 452 bytes; at offset 2048 the buffer is resized to 452
                    // and bFinished is set. For exactly 2048 bytes, the second full block leaves
                    // nRemaining at 1024, which is not above 1024, so bFinished is set without a
                    // resize. An empty file skips the loop and ends in FAIL.
                    for (; nSent < FileLen; nSent += 1024)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        if (nRemaining >= 1024)
                            Buffer.BlockCopy(fwdata, nSent, data, 0, 1024);
                        else
                        {
                            Array.Resize<byte>(ref data, nRemaining);
                            Buffer.BlockCopy(fwdata, nSent, data, 0, nRemaining);
                        }

                        nRet = xm.AddToOutboundPacket(data);
                        Array.Clear(data, 0, data.Length);
                        // AddToOutboundPacket must report the block's length. Array.Clear zeroes
                        // the buffer but keeps its length, so data.Length still equals the size
                        // just sent. Any other count stops the loop with bFinished false.
                        if (nRet != 1024 && nRet != data.Length)
                        {
                            write_log("Xmodem aborted!");
                            break;
                        }
                        else
                        {
                            if (nRemaining > 1024)
                                nRemaining -= 1024;
                            else
                                bFinished = true;
                        }

                    }//end of for
                    // EndFile's return value is only logged. The green OK marks the file as sent,
                    // while the reader's own verdict is read later.
                    if (bFinished)
                    {
                        int ret1;
                        ret1 = xm.EndFile();
                        write_log("Xmodem.EndFile returns " + Convert.ToString(ret1));
                        this.lbl_updatefwres_A10P.ForeColor = System.Drawing.Color.Green;

                        this.lbl_updatefwres_A10P.Text = "OK";
                        update_success = true;
                    }
                    else
                    {
                        this.lbl_updatefwres_A10P.Text = "FAIL";
                    }

                }
                // The XMODEM port is closed before the packet link is reopened on the reader's
                // port.
                write_log("XmodPort open1 ? " + xmodemPort.IsOpen);
                xmodemPort.Close();
                write_log("XmodPort open2 ? " + xmodemPort.IsOpen);

                System.Windows.Forms.Application.DoEvents();


                if (update_success)
                {
                    // After a finished transfer the port is detected again and the same dev object
                    // is reopened with the same settings, so that the reader's result packet can
                    // be read.
                    COM_Detection();
                    dev.PortName = detectedport;
                    dev.BaudRate = 115200;
                    dev.DataBits = 8;
                    dev.Parity = (int)Parity.None;
                    dev.StopBits = (int)StopBits.One;

                    recv_data = new byte[0];
                    try
                    {
                        write_log("dev open1 ? " + dev.IsOpen);
                        dev.Open();
                        write_log("dev open2 ? " + dev.IsOpen);
                        dev.DataEventEnabled = false;
                        dev.DataReceived = new SYLEDOR.PacketCommand.ByteArrayDelegate(Async_Handler);
                        dev.DataEventEnabled = true;
                    }
                    catch (Exception ex)
                    {
                        write_log("Error when Re-open " + dev.PortName + " in VirtualCom mode: " + ex.ToString());
                        return;
                    }
                    write_log("dev open3 ? " + dev.IsOpen);
                    try
                    {
                        // The read timeout is raised to 10 seconds for this one result packet and
                        // restored afterwards.
                        int old_timeout = dev.ReadTimeout;
                        dev.ReadTimeout = 10000;
                        ret = dev.ReadPacket(out recv_data);
                        dev.ReadTimeout = old_timeout;

                        write_log("ret = " + ret);
                        write_log("Encoding.ASCII.GetString(Recv) = " + Encoding.ASCII.GetString(recv_data));

                        System.Windows.Forms.Application.DoEvents();
                        System.Threading.Thread.Sleep(100);
                        if (recv_data != null)
                        {
                            rcvpkt = Encoding.ASCII.GetString(recv_data);
                            // "U70" anywhere in the reply counts as success. Failure codes match
                            // only as the whole reply: each known code gets its own log line, and
                            // unknown replies log a generic error. All of these show FAIL.
                            if (rcvpkt.IndexOf("U70") >= 0)
                            {
                                this.lbl_updatefwres_A10P.Text = "SUCCESS";
                            }
                            else
                            {
                                switch (rcvpkt)
                                {
                                    case "U71":
                                        write_log("Signature validation failed.");
                                        break;
                                    case "U74":
                                        write_log("Xmodem initialization fail.");
                                        break;
                                    case "U75":
                                        write_log("Xmodem transmission time out.");
                                        break;
                                    case "U76":
                                        write_log("User abort.");
                                        break;
                                    case "U7A":
                                        write_log("Internal errors.(such as path or untar failure)");
                                        break;
                                    default:
                                        write_log("Unknow Error.");
                                        break;
                                }
                                this.lbl_updatefwres_A10P.Text = "FAIL";
                            }
                        }
                        else
                        {
                            this.lbl_updatefwres_A10P.Text = "FAIL";
                        }
                        // On this path update_success is true, so dev is closed here and not again
                        // in the finally block. An exception during the read is caught instead,
                        // and that handler closes dev and also returns.
                        dev.Close(true);
                        write_log("dev open6 ? " + dev.IsOpen);

                        return;
                    }
                    catch
                    {
                        dev.Close(true);
                        write_log("dev open7 ? " + dev.IsOpen);

                        return;
                    }
                }
            }
            finally
            {
                write_log("dev open33 ? " + dev.IsOpen);
                write_log("Success =  " + update_success);
                // dev is closed here only when the update did not succeed, because the success
                // path closes it itself. The adapter channel opened at the start is then closed
                // with the same channel number.
                if (!update_success)
                {
                    dev.Close(true);

                    if (dev != null)
                    {
                        dev = null;
                    }
                }
                if(IO_Type !=0)
                {
                    if (IO_Type == 1)
                        PL2303_IO.close(0);
                    else
                        PL2303_IO.close(1);
                }

                xmodemPort = null;
            }
            } catch (Exception ex) { MessageBox.Show(ex.Message, ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Warning); }
        }

        /// <summary>
        /// Switches the IO adapter when one is configured, sends the "U8" command to the reader on
        /// detectedport and closes the port and the adapter channel without waiting for a reply,
        /// also when opening or writing throws.
        /// </summary>
        private void btn_A10P_reboot_Click(object sender, EventArgs e)
        {
            try {
            var IO_Type = new clsIniFile(AppDomain.CurrentDomain.BaseDirectory + "UPE100.ini", true).ReadInt("ServerPara", "PL2303IO_Type", 0);
            PL2303IO PL2303_IO = null;
            if (IO_Type != 0)
            {
                PL2303_IO = new PL2303IO();
                if (IO_Type == 1)
                    PL2303_IO.open(0);
                else
                    PL2303_IO.open(1);
                lbl_updatefwres.Text = "PL2303IO OPEN";
                // The same 5-second pause as in the update handler follows the adapter opening,
                // before the port is used.
                System.Threading.Thread.Sleep(5000);
            }
            SYLEDOR.PacketCommand.A10 dev = new SYLEDOR.PacketCommand.A10();
            try
            {
            dev.PortName = detectedport;
            dev.BaudRate = 115200;
            dev.DataBits = 8;
            dev.Parity = (int)Parity.None;
            dev.StopBits = (int)StopBits.One;
            dev.Open();
            write_log("dev.Open(); ");

            byte[] data = System.Text.Encoding.ASCII.GetBytes("U8");
            // The return value of WritePacket is not checked here, unlike in the update handler.
            dev.WritePacket(true, SYLEDOR.PacketCommand.PktType.CMD_PACKET, data);
            write_log("Getter");
            }
            finally
            {
            dev.Close(true);
            write_log("Close");
            if (IO_Type != 0)
            {
                if (IO_Type == 1)
                    PL2303_IO.close(0);
                else
                    PL2303_IO.close(1);
            }
            }
            } catch (Exception ex) { MessageBox.Show(ex.Message, ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Warning); }
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			// Only when disposing is true are the designer components disposed; base.Dispose runs
			// in both cases.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        #endregion

    }

	
}
