using System.Windows.Forms;

namespace ControlLibs
{
    /// <summary>
    /// 所有窗体的基类
    /// </summary>
    public class BaseForm : Form
    {
        /// <summary>
        /// 在MDI父窗体(调用方已设好child.MdiParent)内显示子窗体: 最大化铺满父窗体并激活
        /// </summary>
        public static void ShowMDI(Form child)
        {
            child.WindowState = FormWindowState.Maximized;
            child.Show();
            child.Activate();
        }
    }
}
