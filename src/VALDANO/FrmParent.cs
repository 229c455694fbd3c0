using WeifenLuo.WinFormsUI.Docking;

namespace VALDANO
{
    /// <summary>
    /// 窗体基类
    /// </summary>
    public class FrmParent : DockContent
    {
        /// <summary>
        /// 窗体已加载完成
        /// </summary>
        public bool hasNew = false;

        /// <summary>
        /// 窗体正在填充数据，控件变更不回写
        /// </summary>
        public bool isLoad = false;
    }
}
