/*
 * Checks that WriteCoding and ReadCoding agree on the cache layout. The test encodes sample
 * values, moves the cache into the library taken after a second App.Start, decodes, and compares
 * the results. A second test checks that a range string that cannot be parsed leaves the frequency
 * limits alone.
 */
using Xunit;

namespace VALDANO.Tests
{
    public class CodecTests
    {
        [Fact]
        public void ChannelsAndDeviceInformationRoundTripThroughTheCache()
        {
            App.Start();
            ZalriLinDataLib data = Renvenex.DataLibrary;
            // Channel 199 is the last channel and lies in the second half of block 163. 479.99375
            // MHz is 47999375 steps of 10 Hz, so it survives the decimal-uint round trip exactly.
            data.frequency[0, 199] = 479.99375m;
            data.frequency[1, 199] = 470.005m;
            data.subAudio[0, 199] = "254.1";
            data.subAudio[1, 199] = "D023I";
            data.scanAdd[199] = 0;
            data.BCL[199] = 2;
            data.bandWidth[199] = 1;
            data.TxPower[199] = 1;
            data.channelName[199] = "频道二百";
            data.password = "pass";
            data.deviceInfo.SerialNumber = "SN12345";
            data.deviceInfo.BasebandVersion = "BB-1.2";
            data.deviceInfo.FrequencyRange = "400-480";
            // Block 20 holds no mapped field, so this byte shows whether encoding leaves unmapped
            // bytes alone.
            data.RWCache[20][10] = 0xAB;
            new ZalriLinDataProcess().WriteCoding();

            byte[][] cache = data.RWCache;
            App.Start();
            data = Renvenex.DataLibrary;
            // The cache is moved into the new library so that decoding sees only what was encoded.
            data.RWCache = cache;
            new ZalriLinDataProcess().ReadCoding();

            Assert.Equal(479.99375m, data.frequency[0, 199]);
            Assert.Equal(470.005m, data.frequency[1, 199]);
            Assert.Equal("254.1", data.subAudio[0, 199]);
            Assert.Equal("D023I", data.subAudio[1, 199]);
            Assert.Equal(new byte[] { 0, 2, 1, 1 }, new[] { data.scanAdd[199], data.BCL[199], data.bandWidth[199], data.TxPower[199] });
            Assert.Equal("频道二百", data.channelName[199]);
            // Channel 0 was not set, and the test expects it to decode as 0 MHz and OFF, the
            // decoding of zero bytes.
            Assert.Equal(0m, data.frequency[0, 0]);
            Assert.Equal("OFF", data.subAudio[0, 0]);
            Assert.Equal("pass", data.password);
            Assert.Equal("SN12345", data.deviceInfo.SerialNumber);
            Assert.Equal("BB-1.2", data.deviceInfo.BasebandVersion);
            // 400 and 480 come from ReadDeviceInfo parsing "400-480" out of block 19.
            Assert.Equal(400m, data.minFrequency);
            Assert.Equal(480m, data.maxFrequency);
            // A byte that the memory map does not name stays as it was.
            Assert.Equal(0xAB, cache[20][10]);
        }

        [Fact]
        public void AnUnreadableFrequencyRangeKeepsTheLimits()
        {
            App.Start();
            ZalriLinDataLib data = Renvenex.DataLibrary;
            data.minFrequency = 136m;
            data.maxFrequency = 174m;
            data.deviceInfo.FrequencyRange = "UHF";
            // WriteCoding puts "UHF" into block 19, which ReadDeviceInfo then reads back and
            // cannot split into two numbers.
            new ZalriLinDataProcess().WriteCoding();
            new ZalriLinDataProcess().ReadDeviceInfo();
            Assert.Equal(136m, data.minFrequency);
            Assert.Equal(174m, data.maxFrequency);
        }
    }
}
