/*
 * Entry point: enables visual styles, then runs FrmModelSelect as the main form, and the
 * application exits when that form closes.
 */
using System;
using System.Windows.Forms;

namespace IxriVex
{
    static class Program
    {
        /// <summary>
        /// 程序入口: 先选择模拟版或正式版, FrmModelSelect 再打开主窗口
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmModelSelect());
        }
    }
}
