/*
 * Drives ProgramForm against a radio process on a pty: a read decodes a prepared image into
 * Renvenex.DataLibrary, a write encodes the library into the radio's blocks, and each failure
 * shows one message. Each test calls App.Start first, so the shared data and roles start fresh.
 */
using System;
using System.Text;
using Xunit;

namespace VALDANO.Tests
{
    public class ProgramFormTests
    {
        [Fact]
        public void ReadDecodesTheRadiosChannelsAndDeviceInformation()
        {
            App.Start();
            // The image is 250 blocks of 64 bytes, and channels sit two to a block from block 64
            // on, 32 bytes each, so channel index 3 lands in the second half of block 65.
            byte[] image = new byte[250 * 64];
            // Channel 1 (block 64, first half): 145.00625 MHz RX, 145.5 MHz TX, 88.5 Hz, D023N.
            BitConverter.GetBytes(14500625u).CopyTo(image, 64 * 64);
            // Frequencies are stored in units of 10 Hz, so 14500625 reads back as 145.00625 MHz.
            BitConverter.GetBytes(14550000u).CopyTo(image, 64 * 64 + 4);
            BitConverter.GetBytes((ushort)885).CopyTo(image, 64 * 64 + 8);
            // The tone 885 is in tenths of a hertz and reads as 88.5; 0x8000 marks a digital code
            // whose number is octal, so 19 (2×8+3) reads as D023N.
            BitConverter.GetBytes((ushort)(0x8000 + 19)).CopyTo(image, 64 * 64 + 10);
            image[64 * 64 + 12] = 1;
            Encoding.Unicode.GetBytes("CALL").CopyTo(image, 64 * 64 + 16);
            // The range option sets the limits that are decoded into minFrequency and
            // maxFrequency.
            using (Radio radio = new Radio("--serial SN00042 --model R1 --range 136-174", image))
            {
                var messages = App.RunModal(new ProgramForm(true));
                Assert.Equal(new[] { "操作成功" }, messages);
            }
            ZalriLinDataLib data = Renvenex.DataLibrary;
            Assert.Equal("SN00042", data.deviceInfo.SerialNumber);
            Assert.Equal("R1", data.deviceInfo.ModelName);
            Assert.Equal(136m, data.minFrequency);
            Assert.Equal(174m, data.maxFrequency);
            Assert.Equal(145.00625m, data.frequency[0, 0]);
            Assert.Equal(145.5m, data.frequency[1, 0]);
            Assert.Equal("88.5", data.subAudio[0, 0]);
            Assert.Equal("D023N", data.subAudio[1, 0]);
            Assert.Equal("CALL", data.channelName[0]);
            Assert.Equal(0m, data.frequency[0, 1]);
        }
    
        [Fact]
        public void WriteSendsTheChannelsAndTodaysDateToTheRadio()
        {
            App.Start();
            ZalriLinDataLib data = Renvenex.DataLibrary;
            data.frequency[0, 3] = 435.0125m;
            data.frequency[1, 3] = 430m;
            data.subAudio[0, 3] = "D754I";
            data.channelName[3] = "Repeater";
            using (Radio radio = new Radio("--serial SN00001"))
            {
                Assert.Equal(new[] { "操作成功" }, App.RunModal(new ProgramForm(false)));
                byte[] block = radio.Block(65);
                Assert.Equal(43501250u, BitConverter.ToUInt32(block, 32));
                Assert.Equal(43000000u, BitConverter.ToUInt32(block, 36));
                // D754I encodes as 0x8000 for digital, 0x4000 for the trailing I, and 492, which
                // is 754 read in octal (7×64+5×8+4).
                Assert.Equal(0x8000 + 0x4000 + 492, BitConverter.ToUInt16(block, 40));
                Assert.Equal("Repeater", Encoding.Unicode.GetString(block, 48, 16));
                Assert.Equal(DateTime.Now.ToString("yyyyMMdd"), Encoding.ASCII.GetString(radio.Block(8), 0, 8));
                // Without a role the device information is not written: the radio keeps its own.
                Assert.Equal("SN00001", Encoding.ASCII.GetString(radio.Block(16), 48, 7));
            }
        }

        [Fact]
        public void EachFailureShowsItsMessage()
        {
            App.Start();
            // A port path that cannot be opened fails before any exchange; each Radio constructed
            // below sets the port back to its own.
            Renvenex.DataLibrary.portName = "/nonexistent/port";
            Assert.Equal(new[] { "Failed to open the serial port" }, App.RunModal(new ProgramForm(true)));

            // The program's password differs from the radio's, which the form reports as a wrong
            // password.
            Renvenex.DataLibrary.password = "0000";
            using (new Radio("--password 1234"))
            {
                Assert.Equal(new[] { "Wrong password" }, App.RunModal(new ProgramForm(true)));
            }
            using (new Radio("--stop-after 10"))
            {
                Assert.Equal(new[] { "Communication interrupted" }, App.RunModal(new ProgramForm(true)));
            }
            using (Radio radio = new Radio())
            {
                // SIGSTOP freezes the radio process while its pty stays open, so requests go
                // unanswered.
                radio.Pause();
                Assert.Equal(new[] { "No response from the radio" }, App.RunModal(new ProgramForm(true)));
            }
            // After a failed read the cache holds no blocks, so a write fails as well.
            using (new Radio())
            {
                Assert.Equal(new[] { "Communication interrupted" }, App.RunModal(new ProgramForm(false)));
            }

            // A fresh start clears the failed state; the model name set next shows whether a
            // failed write decodes anything over it.
            App.Start();
            Renvenex.DataLibrary.deviceInfo.ModelName = "R1";
            // A write first reads the device blocks back; when that fails nothing is decoded.
            using (new Radio("--stop-after 0"))
            {
                Assert.Equal(new[] { "Communication interrupted" }, App.RunModal(new ProgramForm(false)));
                Assert.Equal("R1", Renvenex.DataLibrary.deviceInfo.ModelName);
            }
        }
    }
}
