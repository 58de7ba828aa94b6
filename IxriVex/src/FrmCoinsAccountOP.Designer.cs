namespace IxriVex
{
    partial class FrmCoinsAccountOP
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCoinsAccountOP));
            this.labelEx1 = new ControlLibs.LabelEx.LabelEx();
            this.cboApiCode = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.labelEx2 = new ControlLibs.LabelEx.LabelEx();
            this.txtAccountName = new ControlLibs.TextBoxEx.TextBoxEx();
            this.txtApiKey = new ControlLibs.TextBoxEx.TextBoxEx();
            this.labelEx3 = new ControlLibs.LabelEx.LabelEx();
            this.txtApiSecret = new ControlLibs.TextBoxEx.TextBoxEx();
            this.labelEx4 = new ControlLibs.LabelEx.LabelEx();
            this.btnSave = new ControlLibs.ButtonEx.ButtonEx();
            this.btnCancel = new ControlLibs.ButtonEx.ButtonEx();
            this.btnTestAccount = new ControlLibs.ButtonEx.ButtonEx();
            this.labelEx5 = new ControlLibs.LabelEx.LabelEx();
            this.lblReport = new ControlLibs.LabelEx.LabelEx();
            this.lblInvokeCodeTitle = new ControlLibs.LabelEx.LabelEx();
            this.lblInviteID = new ControlLibs.LabelEx.LabelEx();
            this.lblInvokeLinkTitle = new ControlLibs.LabelEx.LabelEx();
            this.txtRegLink = new ControlLibs.TextBoxEx.TextBoxEx();
            this.btnCopyBaLink = new ControlLibs.ButtonEx.ButtonEx();
            this.btnBaReg = new ControlLibs.ButtonEx.ButtonEx();
            this.txtPubliceKey = new ControlLibs.TextBoxEx.TextBoxEx();
            this.labelEx6 = new ControlLibs.LabelEx.LabelEx();
            this.SuspendLayout();
            // 
            // labelEx1
            // 
            this.labelEx1.Location = new System.Drawing.Point(8, 24);
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.Size = new System.Drawing.Size(168, 24);
            this.labelEx1.TabIndex = 0;
            this.labelEx1.Text = "交易所：";
            this.labelEx1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboApiCode
            // 
            this.cboApiCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboApiCode.FormattingEnabled = true;
            this.cboApiCode.Location = new System.Drawing.Point(185, 19);
            this.cboApiCode.Name = "cboApiCode";
            this.cboApiCode.Size = new System.Drawing.Size(598, 32);
            this.cboApiCode.TabIndex = 1;
            this.cboApiCode.SelectedIndexChanged += new System.EventHandler(this.cboApiCode_SelectedIndexChanged);
            // 
            // labelEx2
            // 
            this.labelEx2.Location = new System.Drawing.Point(4, 70);
            this.labelEx2.Name = "labelEx2";
            this.labelEx2.Size = new System.Drawing.Size(172, 24);
            this.labelEx2.TabIndex = 2;
            this.labelEx2.Text = "账户名称：";
            this.labelEx2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtAccountName
            // 
            this.txtAccountName.Location = new System.Drawing.Point(185, 66);
            this.txtAccountName.MaxLength = 100;
            this.txtAccountName.Name = "txtAccountName";
            this.txtAccountName.Size = new System.Drawing.Size(598, 35);
            this.txtAccountName.TabIndex = 3;
            // 
            // txtApiKey
            // 
            this.txtApiKey.Location = new System.Drawing.Point(185, 115);
            this.txtApiKey.MaxLength = 100;
            this.txtApiKey.Name = "txtApiKey";
            this.txtApiKey.Size = new System.Drawing.Size(598, 35);
            this.txtApiKey.TabIndex = 5;
            // 
            // labelEx3
            // 
            this.labelEx3.Location = new System.Drawing.Point(16, 122);
            this.labelEx3.Name = "labelEx3";
            this.labelEx3.Size = new System.Drawing.Size(160, 24);
            this.labelEx3.TabIndex = 4;
            this.labelEx3.Text = "ApiKey：";
            this.labelEx3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtApiSecret
            // 
            this.txtApiSecret.Location = new System.Drawing.Point(185, 168);
            this.txtApiSecret.MaxLength = 100;
            this.txtApiSecret.Name = "txtApiSecret";
            this.txtApiSecret.Size = new System.Drawing.Size(598, 35);
            this.txtApiSecret.TabIndex = 7;
            // 
            // labelEx4
            // 
            this.labelEx4.Location = new System.Drawing.Point(12, 173);
            this.labelEx4.Name = "labelEx4";
            this.labelEx4.Size = new System.Drawing.Size(164, 24);
            this.labelEx4.TabIndex = 6;
            this.labelEx4.Text = "ApiSecret：";
            this.labelEx4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(321, 544);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(166, 53);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(513, 544);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(166, 53);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnTestAccount
            // 
            this.btnTestAccount.Location = new System.Drawing.Point(143, 544);
            this.btnTestAccount.Name = "btnTestAccount";
            this.btnTestAccount.Size = new System.Drawing.Size(156, 53);
            this.btnTestAccount.TabIndex = 19;
            this.btnTestAccount.Text = "测试API";
            this.btnTestAccount.UseVisualStyleBackColor = true;
            this.btnTestAccount.Click += new System.EventHandler(this.btnTestAccount_Click);
            // 
            // labelEx5
            // 
            this.labelEx5.AutoSize = true;
            this.labelEx5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelEx5.ForeColor = System.Drawing.Color.Red;
            this.labelEx5.Location = new System.Drawing.Point(83, 270);
            this.labelEx5.Name = "labelEx5";
            this.labelEx5.Size = new System.Drawing.Size(660, 72);
            this.labelEx5.TabIndex = 20;
            this.labelEx5.Text = "注意事项：\r\n本免费软件仅服务于本公司邀请注册的和无任何邀请关系的\r\n交易所用户，不满足条件的用户需要重新注册交易所账户！";
            // 
            // lblReport
            // 
            this.lblReport.AutoSize = true;
            this.lblReport.ForeColor = System.Drawing.Color.Blue;
            this.lblReport.Location = new System.Drawing.Point(66, 508);
            this.lblReport.Name = "lblReport";
            this.lblReport.Size = new System.Drawing.Size(34, 24);
            this.lblReport.TabIndex = 21;
            this.lblReport.Text = "  ";
            // 
            // lblInvokeCodeTitle
            // 
            this.lblInvokeCodeTitle.Location = new System.Drawing.Point(17, 368);
            this.lblInvokeCodeTitle.Name = "lblInvokeCodeTitle";
            this.lblInvokeCodeTitle.Size = new System.Drawing.Size(224, 24);
            this.lblInvokeCodeTitle.TabIndex = 22;
            this.lblInvokeCodeTitle.Text = "币安邀请码：";
            this.lblInvokeCodeTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblInviteID
            // 
            this.lblInviteID.AutoSize = true;
            this.lblInviteID.Location = new System.Drawing.Point(247, 368);
            this.lblInviteID.Name = "lblInviteID";
            this.lblInviteID.Size = new System.Drawing.Size(118, 24);
            this.lblInviteID.TabIndex = 24;
            this.lblInviteID.Text = "加载中...";
            // 
            // lblInvokeLinkTitle
            // 
            this.lblInvokeLinkTitle.Location = new System.Drawing.Point(9, 413);
            this.lblInvokeLinkTitle.Name = "lblInvokeLinkTitle";
            this.lblInvokeLinkTitle.Size = new System.Drawing.Size(232, 24);
            this.lblInvokeLinkTitle.TabIndex = 25;
            this.lblInvokeLinkTitle.Text = "币安注册链接：";
            this.lblInvokeLinkTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtRegLink
            // 
            this.txtRegLink.Location = new System.Drawing.Point(250, 408);
            this.txtRegLink.Name = "txtRegLink";
            this.txtRegLink.ReadOnly = true;
            this.txtRegLink.Size = new System.Drawing.Size(534, 35);
            this.txtRegLink.TabIndex = 26;
            this.txtRegLink.Text = "https://www.binancezh.com/cn/register?ref=INVITE_CODE";
            // 
            // btnCopyBaLink
            // 
            this.btnCopyBaLink.Location = new System.Drawing.Point(545, 458);
            this.btnCopyBaLink.Name = "btnCopyBaLink";
            this.btnCopyBaLink.Size = new System.Drawing.Size(113, 43);
            this.btnCopyBaLink.TabIndex = 27;
            this.btnCopyBaLink.Text = "复制";
            this.btnCopyBaLink.UseVisualStyleBackColor = true;
            this.btnCopyBaLink.Click += new System.EventHandler(this.btnCopyBaLink_Click);
            // 
            // btnBaReg
            // 
            this.btnBaReg.Location = new System.Drawing.Point(664, 458);
            this.btnBaReg.Name = "btnBaReg";
            this.btnBaReg.Size = new System.Drawing.Size(120, 43);
            this.btnBaReg.TabIndex = 28;
            this.btnBaReg.Text = "去注册";
            this.btnBaReg.UseVisualStyleBackColor = true;
            this.btnBaReg.Click += new System.EventHandler(this.btnBaReg_Click);
            // 
            // txtPubliceKey
            // 
            this.txtPubliceKey.Location = new System.Drawing.Point(185, 219);
            this.txtPubliceKey.MaxLength = 100;
            this.txtPubliceKey.Name = "txtPubliceKey";
            this.txtPubliceKey.Size = new System.Drawing.Size(598, 35);
            this.txtPubliceKey.TabIndex = 30;
            // 
            // labelEx6
            // 
            this.labelEx6.Location = new System.Drawing.Point(12, 224);
            this.labelEx6.Name = "labelEx6";
            this.labelEx6.Size = new System.Drawing.Size(164, 24);
            this.labelEx6.TabIndex = 29;
            this.labelEx6.Text = "Passphrase：";
            this.labelEx6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FrmCoinsAccountOP
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(241)))), ((int)(((byte)(253)))));
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(795, 620);
            this.Controls.Add(this.txtPubliceKey);
            this.Controls.Add(this.labelEx6);
            this.Controls.Add(this.btnBaReg);
            this.Controls.Add(this.btnCopyBaLink);
            this.Controls.Add(this.txtRegLink);
            this.Controls.Add(this.lblInvokeLinkTitle);
            this.Controls.Add(this.lblInviteID);
            this.Controls.Add(this.lblInvokeCodeTitle);
            this.Controls.Add(this.lblReport);
            this.Controls.Add(this.labelEx5);
            this.Controls.Add(this.btnTestAccount);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtApiSecret);
            this.Controls.Add(this.labelEx4);
            this.Controls.Add(this.txtApiKey);
            this.Controls.Add(this.labelEx3);
            this.Controls.Add(this.txtAccountName);
            this.Controls.Add(this.labelEx2);
            this.Controls.Add(this.cboApiCode);
            this.Controls.Add(this.labelEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCoinsAccountOP";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "账户设置";
            this.Load += new System.EventHandler(this.FrmCoinsAccountOP_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ControlLibs.LabelEx.LabelEx labelEx1;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboApiCode;
        private ControlLibs.LabelEx.LabelEx labelEx2;
        private ControlLibs.TextBoxEx.TextBoxEx txtAccountName;
        private ControlLibs.TextBoxEx.TextBoxEx txtApiKey;
        private ControlLibs.LabelEx.LabelEx labelEx3;
        private ControlLibs.TextBoxEx.TextBoxEx txtApiSecret;
        private ControlLibs.LabelEx.LabelEx labelEx4;
        private ControlLibs.ButtonEx.ButtonEx btnSave;
        private ControlLibs.ButtonEx.ButtonEx btnCancel;
        private ControlLibs.ButtonEx.ButtonEx btnTestAccount;
        private ControlLibs.LabelEx.LabelEx labelEx5;
        private ControlLibs.LabelEx.LabelEx lblReport;
        private ControlLibs.LabelEx.LabelEx lblInvokeCodeTitle;
        private ControlLibs.LabelEx.LabelEx lblInviteID;
        private ControlLibs.LabelEx.LabelEx lblInvokeLinkTitle;
        private ControlLibs.TextBoxEx.TextBoxEx txtRegLink;
        private ControlLibs.ButtonEx.ButtonEx btnCopyBaLink;
        private ControlLibs.ButtonEx.ButtonEx btnBaReg;
        private ControlLibs.TextBoxEx.TextBoxEx txtPubliceKey;
        private ControlLibs.LabelEx.LabelEx labelEx6;
    }
}
