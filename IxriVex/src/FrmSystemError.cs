/*
 * Error dialog that shows the full exception text and logs its message and stack trace to
 * error.log once, when constructed.
 */
using System;
using DataProcess;

namespace IxriVex
{
    /// <summary>
    /// 显示未处理的异常并写入error.log; 关闭后程序退出
    /// </summary>
    public partial class FrmSystemError : ControlLibs.BaseForm
    {
        public FrmSystemError(Exception ex)
        {
            InitializeComponent();
            txtError.Text = ex.ToString();
            BaseProcess.DebugLog("Message:" + ex.Message + ";trace:" + ex.StackTrace, "error.log");
        }
    }
}
