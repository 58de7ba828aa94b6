/*
 * Shows the saved registration: account, member level, expiry and point balance, all read once in
 * the constructor from the stored token and BaseProcess values. The transfer button opens
 * FrmTransferPoint and, on OK, refreshes only the balance label.
 */
using System;
using System.Windows.Forms;
using Entity;
using DataProcess;
using FuncUtility;

namespace IxriVex
{
    /// <summary>
    /// 注册信息: 账户、会员等级、到期时间、点卡余额; 可转让点卡
    /// </summary>
    public partial class FrmRegisterInfo : ControlLibs.BaseForm
    {
        public FrmRegisterInfo()
        {
            InitializeComponent();
            SoftBindInfo sbi = BaseProcess.GetAccessToken();
            // 令牌以"|"分隔, 第二段为登录账户
            string[] tokenItems = sbi.TokenString.Split('|');
            // A token with fewer than two segments leaves the account blank.
            lblLoginAccount.Text = tokenItems.Length > 1 ? tokenItems[1] : "";
            // A level above 0 shows as "VIP" plus the number; for example, 2 gives "VIP2".
            lblVIPLevel.Text = sbi.VIPLevel > 0 ? "VIP" + sbi.VIPLevel : BaseProcess.LocalizeString("普通会员");
            // An expiry of 0 or less leaves the label at "--", though the expired suffix can still
            // be appended.
            if (BaseProcess.TALLETORExpireTime > 0)
            {
                lblExpireTime.Text = Utils.From_UnixTime(BaseProcess.TALLETORExpireTime).ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss");
            }
            if (BaseProcess.IsExpired)
            {
                lblExpireTime.Text += " " + BaseProcess.LocalizeString("已过期");
            }
            lblPointBalance.Text = BaseProcess.TALLETORPoint + "点";
        }

        private void btnTransferPoint_Click(object sender, EventArgs e)
        {
            FrmTransferPoint frmTransferPoint = new FrmTransferPoint();
            if (frmTransferPoint.ShowDialog() == DialogResult.OK)
            {
                lblPointBalance.Text = frmTransferPoint.NewPointBalance + "点";
            }
        }
    }
}
