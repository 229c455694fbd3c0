namespace VALDANO
{
    /// <summary>
    /// 全局数据类
    /// </summary>
    public class Renvenex
    {
        /// <summary>
        /// 数据实例
        /// </summary>
        public static ZalriLinDataLib DataLibrary { get; set; } = new ZalriLinDataLib();

        /// <summary>
        /// 模式类型 出厂商家 普通用户
        /// </summary>
        public static OperatorMode THOperatorMode = OperatorMode.None;

        /// <summary>
        /// 出厂模式下密码
        /// </summary>
        public static string Factory = "000000";
        /// <summary>
        /// 管理模式下密码
        /// </summary>
        public static string Manage = "888888";
        /// <summary>
        /// 高级模式
        /// </summary>
        public static bool SuperMode = false;
        /// <summary>
        /// 高级模式密码
        /// </summary>
        public static string SuperPassword = "999999";

        /// <summary>
        /// 是否写入通讯录
        /// </summary>
        public static bool WriteTelphone = false;

        /// <summary>
        /// 是否一起刷密码
        /// </summary>
        public static bool WritePasswordTogether = false;

        /// <summary>
        /// 新密码
        /// </summary>
        public static string NewPassword = "";

        /// <summary>
        /// 是否刷硬件信息
        /// </summary>
        public static bool WriteHardInfo = false;

        /// <summary>
        /// 帮助
        /// </summary>
        public static Model.Helper helper = new Model.Helper();

        /// <summary>
        /// 菜单
        /// </summary>
        public static THItAdc.ItemConfig ThitemConfig = new THItAdc.ItemConfig();

        /// <summary>
        /// 是否自动增加频道名称
        /// </summary>
        public static bool AutoAdd = false;
        /// <summary>
        /// 频道名称自动加序列号
        /// </summary>
        public static string AutoAddAccount = "";
        /// <summary>
        /// 设备编号是否自动增加
        /// </summary>
        public static bool AutoAddSerialNo = false;
        /// <summary>
        /// 设备编号自动加序列号
        /// </summary>
        public static string AddSerialNo = "";
    }

}
