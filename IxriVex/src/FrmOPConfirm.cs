/*
 * Shows the operation name in the red prompt; the designer's buttons close the dialog with OK or
 * Cancel.
 */
using DataProcess;

namespace IxriVex
{
    /// <summary>
    /// 批量操作前请用户确认所选的操作
    /// </summary>
    public partial class FrmOPConfirm : ControlLibs.BaseForm
    {
        public FrmOPConfirm(string OperationName)
        {
            InitializeComponent();
            lblOperation.Text = BaseProcess.LocalizeString("即将执行“{0}”，请确认！", OperationName);
        }
    }
}
