/*
 * Runs one programming session over a serial port. SetPort and OpenPort prepare the port,
 * StarProgram sends the handshake, CheckPassword and Connect follow, 64-byte blocks are read or
 * written by block index, and EndProgram sends 'E'. Each command discards pending input, writes a
 * frame and waits for the reply. Each command returns false on a bad reply, a timeout or any other
 * exception instead of throwing. Block frames are 69 bytes: 'W', the address high and low bytes,
 * the length 64, 64 data bytes and a one-byte sum.
 */
using System;
using System.IO.Ports;
using System.Text;

namespace VALDANO
{
    /// <summary>
    /// 串口通讯（电脑端）：握手、密码、连接、按64字节块读写、结束
    /// </summary>
    public class ZalriLinSerialPort
    {
        public const byte ACK = 0x06;
        public const byte NAK = 0x15;
        /// <summary>
        /// 每块数据字节数
        /// </summary>
        public const int BlockSize = 64;

        private SerialPort serialPort = new SerialPort();

        /// <summary>
        /// 读取模式
        /// </summary>
        public bool Read;
        /// <summary>
        /// 写入模式
        /// </summary>
        public bool Write;

        /// <summary>
        /// 设置串口参数
        /// </summary>
        public void SetPort(string portName, int baudRate, int dataBits, Parity parity, StopBits stopBits, int readTimeout, int writeTimeout)
        {
            // An empty or null name keeps the port name set earlier.
            if (!string.IsNullOrEmpty(portName))
            {
                serialPort.PortName = portName;
            }
            serialPort.BaudRate = baudRate;
            serialPort.DataBits = dataBits;
            serialPort.Parity = parity;
            serialPort.StopBits = stopBits;
            serialPort.ReadTimeout = readTimeout;
            serialPort.WriteTimeout = writeTimeout;
        }

        /// <summary>
        /// 打开串口，失败返回false
        /// </summary>
        public bool OpenPort()
        {
            try
            {
                serialPort.Open();
                // Any bytes received before the session are dropped so they are not read as
                // replies. Any exception from opening, such as a port already in use, returns
                // false.
                serialPort.DiscardInBuffer();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 关闭串口
        /// </summary>
        public void ClosePort()
        {
            if (serialPort.IsOpen)
            {
                serialPort.Close();
            }
        }

        /// <summary>
        /// 开始编程：发送握手字节，再发送'R'或'W'
        /// </summary>
        public bool StarProgram()
        {
            // handData is turned into bytes two hex digits at a time, so "A1B2" gives 0xA1, 0xB2
            // and then 'R' or 'W'. An odd last digit is dropped by the integer division, and 'W'
            // is sent whenever Read is false.
            string hand = Renvenex.DataLibrary.handData;
            byte[] frame = new byte[hand.Length / 2 + 1];
            for (int i = 0; i < hand.Length / 2; i++)
            {
                frame[i] = Convert.ToByte(hand.Substring(i * 2, 2), 16);
            }
            frame[frame.Length - 1] = (byte)(Read ? 'R' : 'W');
            return SendAndAck(frame);
        }

        /// <summary>
        /// 校验密码：'P'、高级模式标志、16字节ASCII密码（补零）
        /// </summary>
        public bool CheckPassword(string password, bool superMode)
        {
            byte[] frame = new byte[18];
            frame[0] = (byte)'P';
            frame[1] = (byte)(superMode ? 1 : 0);
            byte[] pwd = Encoding.ASCII.GetBytes(password ?? "");
            // A longer password is cut to 16 bytes, and unused bytes stay zero.
            Array.Copy(pwd, 0, frame, 2, Math.Min(pwd.Length, 16));
            return SendAndAck(frame);
        }

        /// <summary>
        /// 连接
        /// </summary>
        public bool Connect()
        {
            return SendAndAck(new byte[] { (byte)'C' });
        }

        /// <summary>
        /// 读取第index块：回复'W'、地址、64、数据、校验和共69字节，数据在4-67
        /// </summary>
        public bool ReadFrequency(byte[] buffer, byte index)
        {
            // Index 64 gives address 4096, sent as 0x10 and 0x00, because the byte cast keeps only
            // the low eight bits.
            int address = index * BlockSize;
            byte[] frame = { (byte)'R', (byte)(address >> 8), (byte)address, BlockSize };
            try
            {
                serialPort.DiscardInBuffer();
                serialPort.Write(frame, 0, frame.Length);
                byte[] reply = ReadBytes(BlockSize + 5);
                // The address echo, the length and the checksum over the first 68 bytes must all
                // match. On a mismatch or timeout the buffer is left untouched, and buffer must
                // hold at least 69 bytes.
                if (reply[0] != 'W' || reply[1] != frame[1] || reply[2] != frame[2] || reply[3] != BlockSize
                    || reply[BlockSize + 4] != CheckSum(reply, BlockSize + 4))
                {
                    return false;
                }
                Array.Copy(reply, buffer, reply.Length);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 写入：数据已在frame的4至length-2，补上'W'、地址、长度与校验和后发送length字节
        /// </summary>
        public bool WriteFrequency(byte[] frame, byte hi, byte lo, int length)
        {
            frame[0] = (byte)'W';
            frame[1] = hi;
            frame[2] = lo;
            frame[3] = (byte)(length - 5);
            // The checksum covers every byte before it, header included. The header and the
            // checksum are written into the caller's array itself.
            frame[length - 1] = CheckSum(frame, length - 1);
            // Copying exactly length bytes lets a larger array be passed while only the frame
            // itself is sent.
            byte[] send = new byte[length];
            Array.Copy(frame, send, length);
            return SendAndAck(send);
        }

        /// <summary>
        /// 写入第index块（69字节）
        /// </summary>
        public bool WriteFrequency(byte[] block, byte index)
        {
            int address = index * BlockSize;
            // BlockSize + 5 makes the length byte 64 and puts the checksum at index 68.
            return WriteFrequency(block, (byte)(address >> 8), (byte)address, BlockSize + 5);
        }

        /// <summary>
        /// 结束编程
        /// </summary>
        public bool EndProgram()
        {
            return SendAndAck(new byte[] { (byte)'E' });
        }

        /// <summary>
        /// 校验和：前count字节之和的低字节
        /// </summary>
        private static byte CheckSum(byte[] data, int count)
        {
            // For example, bytes that sum to 0x1234 give a checksum of 0x34.
            int sum = 0;
            for (int i = 0; i < count; i++)
            {
                sum += data[i];
            }
            return (byte)sum;
        }

        private bool SendAndAck(byte[] frame)
        {
            try
            {
                // Stale input is discarded first so an old byte cannot be taken as the answer. Any
                // byte other than ACK, NAK included, means failure.
                serialPort.DiscardInBuffer();
                serialPort.Write(frame, 0, frame.Length);
                return ReadBytes(1)[0] == ACK;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 读满count字节，超时抛出TimeoutException
        /// </summary>
        private byte[] ReadBytes(int count)
        {
            byte[] data = new byte[count];
            int read = 0;
            // SerialPort.Read may return fewer bytes than asked, so the loop runs until count
            // bytes arrive. A missing byte ends it with a TimeoutException after ReadTimeout.
            while (read < count)
            {
                read += serialPort.Read(data, read, count - read);
            }
            return data;
        }
    }
}
