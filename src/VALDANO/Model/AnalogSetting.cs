/*
 * Two plain data holders with no logic. Every property is a byte, so each value ranges from 0 to
 * 255, and nothing here checks it against a narrower range.
 */
namespace VALDANO.Model
{
    public class AnalogSetting
    {
        public byte SquelchLevel { get; set; }
        public byte BatterySaveMode { get; set; }
        public byte TOT { get; set; }
        public byte SetpFrequency { get; set; }
        public byte TxRoger { get; set; }
        public byte ScanMode { get; set; }
        public byte ChannelMode { get; set; }
        public byte CurrentChannel { get; set; }
        public byte FrequencyMode { get; set; }
    }

    public class CloudSetting
    {
        public byte ClundEnable { get; set; }
        public byte KeepAliveCycle { get; set; }
        public byte ReportInterval { get; set; }
        public byte Qos { get; set; }
    }
}
