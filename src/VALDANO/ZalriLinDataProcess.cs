/*
 * Converts between the byte cache Renvenex.DataLibrary.RWCache and the library's typed fields.
 * ReadCoding runs after the cache is filled and decodes the password, the device strings and, when
 * Renvenex.helper.Channel is set, 200 channels. WriteCoding encodes the same fields back before a
 * write. Both directions use one fixed map of block, offset and length, with data starting after a
 * four-byte header, and only the mapped bytes are touched. Strings are zero-padded ASCII,
 * frequencies are uint counts of 10 Hz, and tones are 16-bit codes.
 */
using System;
using System.Globalization;
using System.Text;

namespace VALDANO
{
    /// <summary>
    /// 数据编解码：RWCache[块][4 + 偏移]与Renvenex.DataLibrary之间的转换
    /// </summary>
    public class ZalriLinDataProcess
    {
        /// <summary>
        /// 块内数据起始位置（前4字节为'W'、地址、长度）
        /// </summary>
        private const int Head = 4;
        /// <summary>
        /// 第一个频道块
        /// </summary>
        private const int ChannelBlock = 64;
        /// <summary>
        /// 每个频道的字节数，每块两个频道
        /// </summary>
        private const int ChannelSize = 32;

        /// <summary>
        /// This is read on every access, so a library that Renvenex replaces is picked up without
        /// recreating this object.
        /// </summary>
        private ZalriLinDataLib Data
        {
            get { return Renvenex.DataLibrary; }
        }

        /// <summary>
        /// 读取后解码全部数据
        /// </summary>
        public void ReadCoding()
        {
            Data.password = GetAscii(3, 48, 16);
            Data.deviceInfo.LastProgramDate = GetAscii(8, 0, 8);
            Data.deviceInfo.SerialNumber = GetAscii(16, 48, 16);
            // The serial number must be read before ReadDeviceInfo, because ReadDeviceInfo writes
            // the program's serial number back into block 16. In this order it writes back the
            // value just read rather than a stale one.
            ReadDeviceInfo();
            if (Renvenex.helper.Channel)
            {
                for (int ch = 0; ch < 200; ch++)
                {
                    // Two channels share a block. Channel 199 lies in block 64 + 99 = 163 at
                    // offset 4 + 32 = 36, and channel 0 lies in block 64 at offset 4.
                    byte[] block = Data.RWCache[ChannelBlock + ch / 2];
                    int p = Head + (ch % 2) * ChannelSize;
                    // Stored values count 10 Hz steps, so 47999375 / 100000 gives 479.99375 MHz.
                    Data.frequency[0, ch] = BitConverter.ToUInt32(block, p) / 100000M;
                    Data.frequency[1, ch] = BitConverter.ToUInt32(block, p + 4) / 100000M;
                    Data.subAudio[0, ch] = DecodeTone(BitConverter.ToUInt16(block, p + 8));
                    Data.subAudio[1, ch] = DecodeTone(BitConverter.ToUInt16(block, p + 10));
                    Data.scanAdd[ch] = block[p + 12];
                    Data.BCL[ch] = block[p + 13];
                    Data.bandWidth[ch] = block[p + 14];
                    Data.TxPower[ch] = block[p + 15];
                    // The name takes 16 bytes of UTF-16, so it holds at most eight characters, and
                    // zero bytes decode to '\0' characters that are trimmed.
                    Data.channelName[ch] = Encoding.Unicode.GetString(block, p + 16, 16).TrimEnd('\0');
                }
            }
        }

        /// <summary>
        /// 写入前编码全部数据，未定义的字节保持不变
        /// </summary>
        public void WriteCoding()
        {
            SetAscii(3, 48, 16, Data.password);
            SetAscii(8, 0, 8, Data.deviceInfo.LastProgramDate);
            SetAscii(16, 0, 16, Data.deviceInfo.ModelName);
            SetAscii(16, 16, 16, Data.deviceInfo.HWVersion);
            SetAscii(16, 32, 16, Data.deviceInfo.IMEI);
            SetAscii(16, 48, 16, Data.deviceInfo.SerialNumber);
            SetAscii(17, 0, 32, Data.deviceInfo.SWVersion);
            SetAscii(17, 32, 32, Data.deviceInfo.POCVersion);
            SetAscii(18, 0, 48, Data.deviceInfo.BasebandVersion);
            SetAscii(19, 0, 24, Data.deviceInfo.FrequencyRange);
            if (Renvenex.helper.Channel)
            {
                for (int ch = 0; ch < 200; ch++)
                {
                    byte[] block = Data.RWCache[ChannelBlock + ch / 2];
                    int p = Head + (ch % 2) * ChannelSize;
                    // The decimal-to-uint cast drops any fraction below 10 Hz, and a negative
                    // frequency throws OverflowException.
                    BitConverter.GetBytes((uint)(Data.frequency[0, ch] * 100000M)).CopyTo(block, p);
                    BitConverter.GetBytes((uint)(Data.frequency[1, ch] * 100000M)).CopyTo(block, p + 4);
                    BitConverter.GetBytes(EncodeTone(Data.subAudio[0, ch])).CopyTo(block, p + 8);
                    BitConverter.GetBytes(EncodeTone(Data.subAudio[1, ch])).CopyTo(block, p + 10);
                    block[p + 12] = Data.scanAdd[ch];
                    block[p + 13] = Data.BCL[ch];
                    block[p + 14] = Data.bandWidth[ch];
                    block[p + 15] = Data.TxPower[ch];
                    // A fresh zero-filled array cuts a long name to 16 bytes and pads a short one,
                    // so no bytes of the previous name remain. A null name is written as empty.
                    byte[] name = new byte[16];
                    byte[] src = Encoding.Unicode.GetBytes(Data.channelName[ch] ?? "");
                    Array.Copy(src, name, Math.Min(src.Length, name.Length));
                    name.CopyTo(block, p + 16);
                }
            }
        }

        /// <summary>
        /// 解码设备信息（块16-19），序列号保留程序中的值；并由频率范围设定上下限频率
        /// </summary>
        public void ReadDeviceInfo()
        {
            Data.deviceInfo.ModelName = GetAscii(16, 0, 16);
            Data.deviceInfo.HWVersion = GetAscii(16, 16, 16);
            Data.deviceInfo.IMEI = GetAscii(16, 32, 16);
            SetAscii(16, 48, 16, Data.deviceInfo.SerialNumber);
            Data.deviceInfo.SWVersion = GetAscii(17, 0, 32);
            Data.deviceInfo.POCVersion = GetAscii(17, 32, 32);
            Data.deviceInfo.BasebandVersion = GetAscii(18, 0, 48);
            Data.deviceInfo.FrequencyRange = GetAscii(19, 0, 24);

            // "400-480" 单位MHz；无法解析时上下限保持不变
            string[] range = Data.deviceInfo.FrequencyRange.Split('-');
            decimal min, max;
            // Both parts must parse under the invariant culture and min must be below max.
            // "400-480" sets 400 and 480, while "UHF" (one part) or "480-400" leaves both limits
            // unchanged.
            if (range.Length == 2
                && decimal.TryParse(range[0], NumberStyles.Number, CultureInfo.InvariantCulture, out min)
                && decimal.TryParse(range[1], NumberStyles.Number, CultureInfo.InvariantCulture, out max)
                && min < max)
            {
                Data.minFrequency = min;
                Data.maxFrequency = max;
            }
        }

        /// <summary>
        /// 亚音解码：0为OFF，CTCSS以0.1Hz为单位，DCS为0x8000加八进制码值，反相再加0x4000
        /// </summary>
        private static string DecodeTone(ushort value)
        {
            if (value == 0)
            {
                return Constant.OFF;
            }
            if ((value & 0x8000) != 0)
            {
                int code = Convert.ToInt32(Convert.ToString(value & 0x3FFF, 8));
                return Constant.D + code.ToString(Constant.DCS_CODE_FORMAT) + ((value & 0x4000) != 0 ? Constant.I : Constant.N);
            }
            // For example, 2541 becomes 254.1 before CTCSS_FORMAT is applied.
            return (value / 10.0).ToString(Constant.CTCSS_FORMAT, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 亚音编码，DecodeTone的反向
        /// </summary>
        private static ushort EncodeTone(string subAudio)
        {
            if (string.IsNullOrEmpty(subAudio) || subAudio == Constant.OFF)
            {
                return 0;
            }
            if (subAudio.StartsWith(Constant.D))
            {
                int value = 0x8000 + Convert.ToInt32(subAudio.Substring(1, subAudio.Length - 2), 8);
                return (ushort)(subAudio.EndsWith(Constant.I) ? value + 0x4000 : value);
            }
            // Rounding rather than casting keeps 254.1 * 10 at 2541 even if the double product
            // lands just below it.
            return (ushort)Math.Round(double.Parse(subAudio, CultureInfo.InvariantCulture) * 10);
        }

        private string GetAscii(int block, int offset, int length)
        {
            return Encoding.ASCII.GetString(Data.RWCache[block], Head + offset, length).TrimEnd('\0');
        }

        private void SetAscii(int block, int offset, int length, string text)
        {
            // Exactly length bytes are always written: text is cut or zero-padded, null counts as
            // empty, and Encoding.ASCII turns non-ASCII characters into '?'.
            byte[] field = new byte[length];
            byte[] src = Encoding.ASCII.GetBytes(text ?? "");
            Array.Copy(src, field, Math.Min(src.Length, length));
            field.CopyTo(Data.RWCache[block], Head + offset);
        }
    }
}
