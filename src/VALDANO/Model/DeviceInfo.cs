/*
 * Holds the radio's identity strings. ZalriLinDataProcess reads and writes them as fixed ASCII
 * fields in cache blocks 8 and 16–19. Every property starts as an empty string rather than null.
 */
namespace VALDANO.Model
{
    /// <summary>
    /// 设备信息；FrmDeviceInfo按文本框名称（去掉txt）反射设置这些属性
    /// </summary>
    public class DeviceInfo
    {
        public string SerialNumber { get; set; } = "";
        public string ModelName { get; set; } = "";
        public string HWVersion { get; set; } = "";
        public string SWVersion { get; set; } = "";
        public string FrequencyRange { get; set; } = "";
        public string BasebandVersion { get; set; } = "";
        public string POCVersion { get; set; } = "";
        public string LastProgramDate { get; set; } = "";
        public string IMEI { get; set; } = "";
    }
}
