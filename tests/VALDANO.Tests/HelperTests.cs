/*
 * Exercises the helper libraries one at a time: file encryption with its error codes, MD5 digests,
 * JSON and JSON–XML conversion, INI settings, hex and counter helpers, and the error logs.
 * File-based tests take a fresh folder from TempFile so no run sees another's output, and the log
 * test deletes the Log folder it fills under the startup path.
 */
using System;
using System.IO;
using System.Xml;
using Common;
using Evrinex.Core.DataUtils.EncryptUtils;
using Evrinex.Core.IOUtils.FileUtils;
using Util;
using Xunit;

namespace VALDANO.Tests
{
    public class HelperTests
    {
        /// <summary>
        /// Each call makes a new, uniquely named folder under the temp path but never creates the
        /// file itself, which the INI test relies on when it first checks that the file is absent.
        /// </summary>
        private static string TempFile(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), "valdano-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, name);
        }

        [Fact]
        public void FileEncryptionRoundTripsOnlyWithThePassword()
        {
            string plain = TempFile("plain.bin"), secret = plain + ".enc", back = plain + ".out";
            byte[] data = new byte[3000];
            new Random(7).NextBytes(data);
            File.WriteAllBytes(plain, data);

            Assert.True(FileEncryptTool.Encrypt(plain, secret, "pw") >= 0);
            Assert.Equal(1040 + 1040 + 960, new FileInfo(secret).Length);
            Assert.True(FileEncryptTool.Decrypt(secret, back, "pw") >= 0);
            Assert.Equal(data, File.ReadAllBytes(back));

            // A wrong password returns -404 and leaves no output file, even though the decrypt
            // above had written one at the same path.
            Assert.Equal(-404, FileEncryptTool.Decrypt(secret, back, "other"));
            Assert.False(File.Exists(back));
            Assert.Equal(-11, FileEncryptTool.Encrypt(plain + ".missing", secret, "pw"));
            // The five-argument overload with null and false, aimed at the existing plain file,
            // returns -12 instead of decrypting.
            Assert.Equal(-12, FileEncryptTool.Decrypt(secret, plain, "pw", null, false));
        }

        [Fact]
        public void Md5DigestsAreKnownValues()
        {
            Assert.Equal("900150983CD24FB0D6963F7D28E17F72", MD5Tool.Encrypt("abc"));
            // A null string digests to the empty string rather than throwing; toMD5 has its own
            // output form, checked against a fixed string.
            Assert.Equal("", MD5Tool.Encrypt((string)null));
            Assert.Equal("038253071188069084066010090177158114069085034202", MD5Tool.toMD5("secret"));
        }

        private class Sample
        {
            public string ModelName { get; set; }
            public DateTime Date { get; set; }
        }

        [Fact]
        public void JsonSerialisesCamelCaseAndConvertsToAndFromXml()
        {
            string json = JsonSerialization.JsonSerializationFun(new Sample { ModelName = "R1", Date = new DateTime(2026, 12, 14, 8, 5, 9) });
            // Property names come out camelCase, and the date uses year-month-day with 24-hour,
            // zero-padded time.
            Assert.Equal("{\"modelName\":\"R1\",\"date\":\"2026-12-14 08:05:09\"}", json);
            Assert.Equal("R1", JsonSerialization.JsonDeserializationFun<Sample>(json).ModelName);
            // Text that is not JSON yields null rather than an exception.
            Assert.Null(JsonSerialization.JsonDeserializationFun<Sample>("{not json"));

            XmlDocument xml = JsonSerialization.Json2Xml("{\"a\":\"1\",\"b\":{\"c\":\"2\"}}");
            // The object is wrapped in a Root element and each nested object becomes a nested
            // element; Xml2Json drops that wrapper, so the round trip returns the starting text.
            Assert.Equal("<Root><a>1</a><b><c>2</c></b></Root>", xml.OuterXml);
            Assert.Equal("{\"a\":\"1\",\"b\":{\"c\":\"2\"}}", JsonSerialization.Xml2Json(xml));
        }

        [Fact]
        public void IniValuesAreWrittenAndReadBack()
        {
            string ini = TempFile("settings.ini");
            Assert.False(SettingIni.IsFileExists(ini));
            SettingIni.SetValue("Port", "Name", "/dev/ttyS0", ini);
            SettingIni.SetValue("Radio", "Model", "R1", ini);
            // Setting an existing key again overwrites it, and the Radio section written in
            // between stays intact.
            SettingIni.SetValue("Port", "Name", "/tmp/radio", ini);
            Assert.True(SettingIni.IsFileExists(ini));
            Assert.Equal("/tmp/radio", SettingIni.ReadValue("Port", "Name", ini));
            Assert.Equal("R1", SettingIni.ReadValue("Radio", "Model", ini));
            Assert.Equal("", SettingIni.ReadValue("Radio", "Missing", ini));
        }

        [Fact]
        public void UtilsConvertHexAndCountOn()
        {
            Assert.Equal(new byte[] { 0x0A, 0xFF, 0x10 }, Utils.HexToBytes("0A FF 10"));
            // The five-digit tail counts on with its width kept, and 99999 rolls over to six
            // digits; the two-digit tail in AB12 is left as it is, and false leaves the number
            // unchanged.
            Assert.Equal("AB00100", Utils.AddSerialNo("AB00099", true));
            Assert.Equal("X100000", Utils.AddSerialNo("X99999", true));
            Assert.Equal("AB12", Utils.AddSerialNo("AB12", true));
            Assert.Equal("AB00099", Utils.AddSerialNo("AB00099", false));
            // AddCount keeps leading zeros (09 becomes 10), widens when needed (9 becomes 10) and
            // returns text without digits unchanged.
            Assert.Equal("A10", Utils.AddCount("A09", true));
            Assert.Equal("CH10", Utils.AddCount("CH9", true));
            Assert.Equal("CH", Utils.AddCount("CH", true));
        }

        [Fact]
        public void LogsAreWrittenToTheirFiles()
        {
            string log = Path.Combine(System.Windows.Forms.Application.StartupPath, "Log", DateTime.Now.ToString("yyyy-MM-dd") + "_ErorrLog.log");
            try
            {
                try
                {
                    throw new InvalidOperationException("radio gone");
                }
                catch (Exception ex)
                {
                    ExceptionWrite.WriteErorrLog(ex, "while reading");
                }
                ExceptionWrite.WriteServerErorrLog("server said no");
                string text = File.ReadAllText(log);
                Assert.Contains("radio gone", text);
                Assert.Contains("while reading", text);
                Assert.Contains("server said no", text);
            }
            finally
            {
                Directory.Delete(Path.GetDirectoryName(log), true);
            }

            string dir = Path.GetDirectoryName(TempFile("x")) + "\\logs\\";
            ExceptionWrite.WriteLog(dir, "tip");
            // WriteLog creates ErrLog.log in the folder it is given and appends the message as the
            // last text.
            Assert.EndsWith("tip", File.ReadAllText(dir + "ErrLog.log").TrimEnd());
        }
    }
}
