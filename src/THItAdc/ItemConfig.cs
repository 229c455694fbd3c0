namespace THItAdc
{
    /// <summary>
    /// 界面项显示配置
    /// </summary>
    public class ItemConfig
    {
        /// <summary>
        /// 是否显示频率范围
        /// </summary>
        public bool ShowFrequencyRange { get; set; } = true;
    }
}
