namespace IxriVex
{
    partial class FrmGBLConfig
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ControlLibs.TabControlEx.TabControlEx tcMain;
        private System.Windows.Forms.TabPage tpGeneral;
        private System.Windows.Forms.TabPage tpApp;
        private ControlLibs.LabelEx.LabelEx labelEx2;
        private ControlLibs.CheckBoxEx.CheckBoxEx chkUseLocalNetwork;
        private ControlLibs.ButtonEx.ButtonEx btnConfigNetworkChg;
        private System.Windows.Forms.TabPage tpTradeFee;
        private ControlLibs.PanelEx.PanelEx panelEx1;
        private ControlLibs.LabelEx.LabelEx labelEx4;
        private ControlLibs.DataGridViewEx.DataGridViewEx dgvApiList;
        private ControlLibs.ButtonEx.ButtonEx btnConfigTradeFee;
        private ControlLibs.LabelEx.LabelEx labelEx3;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboLngList;
        private ControlLibs.LabelEx.LabelEx labelEx1;
        private ControlLibs.TextBoxEx.TextBoxEx txtPrivateKey;
        private ControlLibs.LabelEx.LabelEx labelEx5;
        private ControlLibs.TextBoxEx.TextBoxEx txtPubliceKey;
        private ControlLibs.ButtonEx.ButtonEx btnSaveRsa;
        private ControlLibs.ButtonEx.ButtonEx btnCopyPubliceKey;
        private ControlLibs.ButtonEx.ButtonEx btnCreateRSAKey;
        private ControlLibs.LabelEx.LabelEx labelEx6;
        private ControlLibs.NumericUpDownEx.NumericUpDownEx txtStopTradeStartTime;
        private ControlLibs.LabelEx.LabelEx labelEx7;
        private ControlLibs.LabelEx.LabelEx labelEx8;
        private ControlLibs.NumericUpDownEx.NumericUpDownEx txtStopTradeEndTime;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGBLConfig));
            this.tcMain = new ControlLibs.TabControlEx.TabControlEx();
            this.tpGeneral = new System.Windows.Forms.TabPage();
            this.labelEx8 = new ControlLibs.LabelEx.LabelEx();
            this.txtStopTradeEndTime = new ControlLibs.NumericUpDownEx.NumericUpDownEx();
            this.labelEx7 = new ControlLibs.LabelEx.LabelEx();
            this.txtStopTradeStartTime = new ControlLibs.NumericUpDownEx.NumericUpDownEx();
            this.labelEx6 = new ControlLibs.LabelEx.LabelEx();
            this.cboLngList = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.labelEx3 = new ControlLibs.LabelEx.LabelEx();
            this.btnConfigNetworkChg = new ControlLibs.ButtonEx.ButtonEx();
            this.chkUseLocalNetwork = new ControlLibs.CheckBoxEx.CheckBoxEx();
            this.labelEx2 = new ControlLibs.LabelEx.LabelEx();
            this.tpApp = new System.Windows.Forms.TabPage();
            this.btnSaveRsa = new ControlLibs.ButtonEx.ButtonEx();
            this.btnCopyPubliceKey = new ControlLibs.ButtonEx.ButtonEx();
            this.btnCreateRSAKey = new ControlLibs.ButtonEx.ButtonEx();
            this.txtPrivateKey = new ControlLibs.TextBoxEx.TextBoxEx();
            this.labelEx5 = new ControlLibs.LabelEx.LabelEx();
            this.txtPubliceKey = new ControlLibs.TextBoxEx.TextBoxEx();
            this.labelEx1 = new ControlLibs.LabelEx.LabelEx();
            this.tpTradeFee = new System.Windows.Forms.TabPage();
            this.dgvApiList = new ControlLibs.DataGridViewEx.DataGridViewEx();
            this.panelEx1 = new ControlLibs.PanelEx.PanelEx();
            this.btnConfigTradeFee = new ControlLibs.ButtonEx.ButtonEx();
            this.labelEx4 = new ControlLibs.LabelEx.LabelEx();
            this.tcMain.SuspendLayout();
            this.tpGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtStopTradeEndTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStopTradeStartTime)).BeginInit();
            this.tpApp.SuspendLayout();
            this.tpTradeFee.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvApiList)).BeginInit();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcMain
            // 
            this.tcMain.Controls.Add(this.tpGeneral);
            this.tcMain.Controls.Add(this.tpApp);
            this.tcMain.Controls.Add(this.tpTradeFee);
            this.tcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcMain.Location = new System.Drawing.Point(0, 0);
            this.tcMain.Name = "tcMain";
            this.tcMain.SelectedIndex = 0;
            this.tcMain.Size = new System.Drawing.Size(824, 472);
            this.tcMain.TabIndex = 0;
            // 
            // tpGeneral
            // 
            this.tpGeneral.Controls.Add(this.labelEx8);
            this.tpGeneral.Controls.Add(this.txtStopTradeEndTime);
            this.tpGeneral.Controls.Add(this.labelEx7);
            this.tpGeneral.Controls.Add(this.txtStopTradeStartTime);
            this.tpGeneral.Controls.Add(this.labelEx6);
            this.tpGeneral.Controls.Add(this.cboLngList);
            this.tpGeneral.Controls.Add(this.labelEx3);
            this.tpGeneral.Controls.Add(this.btnConfigNetworkChg);
            this.tpGeneral.Controls.Add(this.chkUseLocalNetwork);
            this.tpGeneral.Controls.Add(this.labelEx2);
            this.tpGeneral.Location = new System.Drawing.Point(4, 31);
            this.tpGeneral.Name = "tpGeneral";
            this.tpGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tpGeneral.Size = new System.Drawing.Size(816, 437);
            this.tpGeneral.TabIndex = 0;
            this.tpGeneral.Text = "通用设置";
            this.tpGeneral.UseVisualStyleBackColor = true;
            // 
            // labelEx8
            // 
            this.labelEx8.AutoSize = true;
            this.labelEx8.Location = new System.Drawing.Point(450, 113);
            this.labelEx8.Name = "labelEx8";
            this.labelEx8.Size = new System.Drawing.Size(363, 21);
            this.labelEx8.TabIndex = 9;
            this.labelEx8.Text = "点  如填写1-2表示1:00至2:00不交易";
            // 
            // txtStopTradeEndTime
            // 
            this.txtStopTradeEndTime.Location = new System.Drawing.Point(361, 107);
            this.txtStopTradeEndTime.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.txtStopTradeEndTime.Name = "txtStopTradeEndTime";
            this.txtStopTradeEndTime.Size = new System.Drawing.Size(83, 31);
            this.txtStopTradeEndTime.TabIndex = 8;
            // 
            // labelEx7
            // 
            this.labelEx7.AutoSize = true;
            this.labelEx7.Location = new System.Drawing.Point(284, 113);
            this.labelEx7.Name = "labelEx7";
            this.labelEx7.Size = new System.Drawing.Size(63, 21);
            this.labelEx7.TabIndex = 7;
            this.labelEx7.Text = "点 至";
            // 
            // txtStopTradeStartTime
            // 
            this.txtStopTradeStartTime.Location = new System.Drawing.Point(195, 107);
            this.txtStopTradeStartTime.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.txtStopTradeStartTime.Name = "txtStopTradeStartTime";
            this.txtStopTradeStartTime.Size = new System.Drawing.Size(83, 31);
            this.txtStopTradeStartTime.TabIndex = 6;
            // 
            // labelEx6
            // 
            this.labelEx6.Location = new System.Drawing.Point(3, 109);
            this.labelEx6.Name = "labelEx6";
            this.labelEx6.Size = new System.Drawing.Size(185, 25);
            this.labelEx6.TabIndex = 5;
            this.labelEx6.Text = "禁止交易时间段：";
            this.labelEx6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboLngList
            // 
            this.cboLngList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLngList.FormattingEnabled = true;
            this.cboLngList.Location = new System.Drawing.Point(194, 64);
            this.cboLngList.Name = "cboLngList";
            this.cboLngList.Size = new System.Drawing.Size(233, 29);
            this.cboLngList.TabIndex = 4;
            // 
            // labelEx3
            // 
            this.labelEx3.Location = new System.Drawing.Point(6, 66);
            this.labelEx3.Name = "labelEx3";
            this.labelEx3.Size = new System.Drawing.Size(182, 21);
            this.labelEx3.TabIndex = 3;
            this.labelEx3.Text = "语言：";
            this.labelEx3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnConfigNetworkChg
            // 
            this.btnConfigNetworkChg.Location = new System.Drawing.Point(604, 365);
            this.btnConfigNetworkChg.Name = "btnConfigNetworkChg";
            this.btnConfigNetworkChg.Size = new System.Drawing.Size(177, 45);
            this.btnConfigNetworkChg.TabIndex = 2;
            this.btnConfigNetworkChg.Text = "确认变更";
            this.btnConfigNetworkChg.UseVisualStyleBackColor = true;
            this.btnConfigNetworkChg.Click += new System.EventHandler(this.btnConfigNetworkChg_Click);
            // 
            // chkUseLocalNetwork
            // 
            this.chkUseLocalNetwork.AutoSize = true;
            this.chkUseLocalNetwork.Location = new System.Drawing.Point(194, 22);
            this.chkUseLocalNetwork.Name = "chkUseLocalNetwork";
            this.chkUseLocalNetwork.Size = new System.Drawing.Size(562, 25);
            this.chkUseLocalNetwork.TabIndex = 1;
            this.chkUseLocalNetwork.Text = "本机获取行情(不使用平台中转行情，电脑硬件要求较高)";
            this.chkUseLocalNetwork.UseVisualStyleBackColor = true;
            // 
            // labelEx2
            // 
            this.labelEx2.Location = new System.Drawing.Point(6, 22);
            this.labelEx2.Name = "labelEx2";
            this.labelEx2.Size = new System.Drawing.Size(182, 21);
            this.labelEx2.TabIndex = 0;
            this.labelEx2.Text = "行情数据来源：";
            this.labelEx2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tpApp
            // 
            this.tpApp.Controls.Add(this.btnSaveRsa);
            this.tpApp.Controls.Add(this.btnCopyPubliceKey);
            this.tpApp.Controls.Add(this.btnCreateRSAKey);
            this.tpApp.Controls.Add(this.txtPrivateKey);
            this.tpApp.Controls.Add(this.labelEx5);
            this.tpApp.Controls.Add(this.txtPubliceKey);
            this.tpApp.Controls.Add(this.labelEx1);
            this.tpApp.Location = new System.Drawing.Point(4, 31);
            this.tpApp.Name = "tpApp";
            this.tpApp.Padding = new System.Windows.Forms.Padding(3);
            this.tpApp.Size = new System.Drawing.Size(816, 437);
            this.tpApp.TabIndex = 1;
            this.tpApp.Text = "远程控制授权";
            this.tpApp.UseVisualStyleBackColor = true;
            // 
            // btnSaveRsa
            // 
            this.btnSaveRsa.Location = new System.Drawing.Point(639, 366);
            this.btnSaveRsa.Name = "btnSaveRsa";
            this.btnSaveRsa.Size = new System.Drawing.Size(148, 48);
            this.btnSaveRsa.TabIndex = 6;
            this.btnSaveRsa.Text = "保存配置";
            this.btnSaveRsa.UseVisualStyleBackColor = true;
            this.btnSaveRsa.Click += new System.EventHandler(this.btnSaveRsa_Click);
            // 
            // btnCopyPubliceKey
            // 
            this.btnCopyPubliceKey.Location = new System.Drawing.Point(485, 366);
            this.btnCopyPubliceKey.Name = "btnCopyPubliceKey";
            this.btnCopyPubliceKey.Size = new System.Drawing.Size(148, 48);
            this.btnCopyPubliceKey.TabIndex = 5;
            this.btnCopyPubliceKey.Text = "复制公钥";
            this.btnCopyPubliceKey.UseVisualStyleBackColor = true;
            this.btnCopyPubliceKey.Click += new System.EventHandler(this.btnCopyPubliceKey_Click);
            // 
            // btnCreateRSAKey
            // 
            this.btnCreateRSAKey.Location = new System.Drawing.Point(332, 366);
            this.btnCreateRSAKey.Name = "btnCreateRSAKey";
            this.btnCreateRSAKey.Size = new System.Drawing.Size(148, 48);
            this.btnCreateRSAKey.TabIndex = 4;
            this.btnCreateRSAKey.Text = "生成密钥";
            this.btnCreateRSAKey.UseVisualStyleBackColor = true;
            this.btnCreateRSAKey.Click += new System.EventHandler(this.btnCreateRSAKey_Click);
            // 
            // txtPrivateKey
            // 
            this.txtPrivateKey.Location = new System.Drawing.Point(162, 201);
            this.txtPrivateKey.Multiline = true;
            this.txtPrivateKey.Name = "txtPrivateKey";
            this.txtPrivateKey.ReadOnly = true;
            this.txtPrivateKey.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtPrivateKey.Size = new System.Drawing.Size(625, 157);
            this.txtPrivateKey.TabIndex = 3;
            // 
            // labelEx5
            // 
            this.labelEx5.AutoSize = true;
            this.labelEx5.Location = new System.Drawing.Point(28, 205);
            this.labelEx5.Name = "labelEx5";
            this.labelEx5.Size = new System.Drawing.Size(115, 42);
            this.labelEx5.TabIndex = 2;
            this.labelEx5.Text = "加密私钥：\r\n请不要泄露";
            // 
            // txtPubliceKey
            // 
            this.txtPubliceKey.Location = new System.Drawing.Point(162, 24);
            this.txtPubliceKey.Multiline = true;
            this.txtPubliceKey.Name = "txtPubliceKey";
            this.txtPubliceKey.ReadOnly = true;
            this.txtPubliceKey.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtPubliceKey.Size = new System.Drawing.Size(625, 157);
            this.txtPubliceKey.TabIndex = 1;
            // 
            // labelEx1
            // 
            this.labelEx1.AutoSize = true;
            this.labelEx1.Location = new System.Drawing.Point(28, 29);
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.Size = new System.Drawing.Size(115, 21);
            this.labelEx1.TabIndex = 0;
            this.labelEx1.Text = "加密公钥：";
            // 
            // tpTradeFee
            // 
            this.tpTradeFee.Controls.Add(this.dgvApiList);
            this.tpTradeFee.Controls.Add(this.panelEx1);
            this.tpTradeFee.Location = new System.Drawing.Point(4, 31);
            this.tpTradeFee.Name = "tpTradeFee";
            this.tpTradeFee.Padding = new System.Windows.Forms.Padding(3);
            this.tpTradeFee.Size = new System.Drawing.Size(816, 437);
            this.tpTradeFee.TabIndex = 2;
            this.tpTradeFee.Text = "交易手续费配置";
            this.tpTradeFee.UseVisualStyleBackColor = true;
            // 
            // dgvApiList
            // 
            this.dgvApiList.AllowUserToAddRows = false;
            this.dgvApiList.AllowUserToDeleteRows = false;
            this.dgvApiList.AllowUserToOrderColumns = true;
            this.dgvApiList.AllowUserToResizeRows = false;
            this.dgvApiList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvApiList.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(241)))), ((int)(((byte)(253)))));
            this.dgvApiList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvApiList.DisplaySumRowHeader = false;
            this.dgvApiList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvApiList.Location = new System.Drawing.Point(3, 49);
            this.dgvApiList.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("dgvApiList.MergeColumnNames")));
            this.dgvApiList.MultiSelect = false;
            this.dgvApiList.Name = "dgvApiList";
            this.dgvApiList.ReadOnly = true;
            this.dgvApiList.RowHeadersVisible = false;
            this.dgvApiList.RowTemplate.Height = 23;
            this.dgvApiList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvApiList.ShowEditingIcon = false;
            this.dgvApiList.Size = new System.Drawing.Size(810, 385);
            this.dgvApiList.SummaryColumns = new string[0];
            this.dgvApiList.SummaryRowBackColor = System.Drawing.Color.White;
            this.dgvApiList.SummaryRowSpace = 0;
            this.dgvApiList.SummaryRowVisible = false;
            this.dgvApiList.SumRowHeaderText = "合计";
            this.dgvApiList.SumRowHeaderTextBold = true;
            this.dgvApiList.TabIndex = 4;
            // 
            // panelEx1
            // 
            this.panelEx1.Controls.Add(this.btnConfigTradeFee);
            this.panelEx1.Controls.Add(this.labelEx4);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(3, 3);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(810, 46);
            this.panelEx1.TabIndex = 0;
            // 
            // btnConfigTradeFee
            // 
            this.btnConfigTradeFee.Location = new System.Drawing.Point(644, 4);
            this.btnConfigTradeFee.Name = "btnConfigTradeFee";
            this.btnConfigTradeFee.Size = new System.Drawing.Size(150, 38);
            this.btnConfigTradeFee.TabIndex = 1;
            this.btnConfigTradeFee.Text = "修改手续费";
            this.btnConfigTradeFee.UseVisualStyleBackColor = true;
            this.btnConfigTradeFee.Click += new System.EventHandler(this.btnConfigTradeFee_Click);
            // 
            // labelEx4
            // 
            this.labelEx4.AutoSize = true;
            this.labelEx4.Location = new System.Drawing.Point(17, 13);
            this.labelEx4.Name = "labelEx4";
            this.labelEx4.Size = new System.Drawing.Size(414, 21);
            this.labelEx4.TabIndex = 0;
            this.labelEx4.Text = "注意：未配置手续费的则默认为0.002*100%";
            // 
            // FrmGBLConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(824, 472);
            this.Controls.Add(this.tcMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmGBLConfig";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "基础配置";
            this.Load += new System.EventHandler(this.FrmGBLConfig_Load);
            this.tcMain.ResumeLayout(false);
            this.tpGeneral.ResumeLayout(false);
            this.tpGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtStopTradeEndTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStopTradeStartTime)).EndInit();
            this.tpApp.ResumeLayout(false);
            this.tpApp.PerformLayout();
            this.tpTradeFee.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvApiList)).EndInit();
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
