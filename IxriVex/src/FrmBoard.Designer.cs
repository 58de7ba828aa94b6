namespace IxriVex
{
    partial class FrmBoard
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBoard));
            this.groupBoxNiceEx1 = new ControlLibs.GroupBoxNiceEx.GroupBoxNiceEx();
            this.tcMain = new ControlLibs.TabControlEx.TabControlEx();
            this.tpRules = new System.Windows.Forms.TabPage();
            this.dgvList = new ControlLibs.DataGridViewNiceEx.DataGridViewNiceEx();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chkTrade = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ApiName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RuleTag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CheckPointPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CheckPointTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReinforceTimesName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CurrentPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BuyPriceName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.labMonetaryDetails = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PloyFollow = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PreProfitsAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProfitsAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LastMessage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StatusName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelEx5 = new ControlLibs.PanelEx.PanelEx();
            this.btnCheckCancel = new System.Windows.Forms.Button();
            this.btnInverse = new System.Windows.Forms.Button();
            this.btnCheckAll = new System.Windows.Forms.Button();
            this.lblProfits = new ControlLibs.LabelEx.LabelEx();
            this.panelEx2 = new ControlLibs.PanelEx.PanelEx();
            this.btnPloyFollow = new ControlLibs.ButtonEx.ButtonEx();
            this.btnBackTest = new ControlLibs.ButtonEx.ButtonEx();
            this.btnChangeBill = new ControlLibs.ButtonEx.ButtonEx();
            this.cboRuleTags = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.btnArchive = new ControlLibs.ButtonEx.ButtonEx();
            this.cboQuoteCoins = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.btntemplate = new ControlLibs.ButtonEx.ButtonEx();
            this.btnAdd = new ControlLibs.ButtonEx.ButtonEx();
            this.btnDelete = new ControlLibs.ButtonEx.ButtonEx();
            this.txtSearchKey = new ControlLibs.TextBoxEx.TextBoxEx();
            this.btnSaleOut = new ControlLibs.ButtonEx.ButtonEx();
            this.btnModifyReinforce = new ControlLibs.ButtonEx.ButtonEx();
            this.cboOpType = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.btnInitJob = new ControlLibs.ButtonEx.ButtonEx();
            this.btnStatusOP = new ControlLibs.ButtonEx.ButtonEx();
            this.btnSearch = new ControlLibs.ButtonEx.ButtonEx();
            this.cboAccount = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.cboApiCode = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.panelEx1 = new ControlLibs.PanelEx.PanelEx();
            this.groupBoxNiceEx2 = new ControlLibs.GroupBoxNiceEx.GroupBoxNiceEx();
            this.dgvListN = new ControlLibs.DataGridViewNiceEx.DataGridViewNiceEx();
            this.IDN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ApiNameN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AccountNameN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CoinsNameN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CurrentPriceN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RuleTypeN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BuyPriceN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BuyAmtN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BuyTimeN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LastMessageN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StatusNameN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelEx3 = new ControlLibs.PanelEx.PanelEx();
            this.btnModifyNormal = new ControlLibs.ButtonEx.ButtonEx();
            this.btnAddNormal = new ControlLibs.ButtonEx.ButtonEx();
            this.btnDeleteN = new ControlLibs.ButtonEx.ButtonEx();
            this.btnSearchN = new ControlLibs.ButtonEx.ButtonEx();
            this.cboAccountN = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.cboApiCodeN = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.panelEx4 = new ControlLibs.PanelEx.PanelEx();
            this.btnClearFinished = new ControlLibs.ButtonEx.ButtonEx();
            this.groupBoxNiceEx1.SuspendLayout();
            this.tcMain.SuspendLayout();
            this.tpRules.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            this.panelEx5.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.groupBoxNiceEx2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvListN)).BeginInit();
            this.panelEx3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxNiceEx1
            // 
            this.groupBoxNiceEx1.BackgroundColor = System.Drawing.Color.White;
            this.groupBoxNiceEx1.BackgroundGradientColor = System.Drawing.Color.White;
            this.groupBoxNiceEx1.BackgroundGradientMode = ControlLibs.GroupBoxNiceEx.GroupBoxNiceEx.GroupBoxGradientMode.None;
            this.groupBoxNiceEx1.BorderColor = System.Drawing.Color.Black;
            this.groupBoxNiceEx1.BorderThickness = 1F;
            this.groupBoxNiceEx1.Controls.Add(this.tcMain);
            this.groupBoxNiceEx1.Controls.Add(this.panelEx1);
            this.groupBoxNiceEx1.CustomGroupBoxColor = System.Drawing.Color.White;
            this.groupBoxNiceEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxNiceEx1.GroupImage = null;
            this.groupBoxNiceEx1.GroupTitle = "高频现货";
            this.groupBoxNiceEx1.Location = new System.Drawing.Point(0, 0);
            this.groupBoxNiceEx1.Margin = new System.Windows.Forms.Padding(2);
            this.groupBoxNiceEx1.Name = "groupBoxNiceEx1";
            this.groupBoxNiceEx1.Padding = new System.Windows.Forms.Padding(18);
            this.groupBoxNiceEx1.PaintGroupBox = false;
            this.groupBoxNiceEx1.RoundCorners = 10;
            this.groupBoxNiceEx1.ShadowColor = System.Drawing.Color.Transparent;
            this.groupBoxNiceEx1.ShadowControl = false;
            this.groupBoxNiceEx1.ShadowThickness = 3;
            this.groupBoxNiceEx1.Size = new System.Drawing.Size(2310, 493);
            this.groupBoxNiceEx1.TabIndex = 10;
            // 
            // tcMain
            // 
            this.tcMain.Controls.Add(this.tpRules);
            this.tcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcMain.Location = new System.Drawing.Point(18, 30);
            this.tcMain.Margin = new System.Windows.Forms.Padding(4);
            this.tcMain.Name = "tcMain";
            this.tcMain.SelectedIndex = 0;
            this.tcMain.Size = new System.Drawing.Size(2274, 445);
            this.tcMain.TabIndex = 1;
            // 
            // tpRules
            // 
            this.tpRules.Controls.Add(this.dgvList);
            this.tpRules.Controls.Add(this.panelEx5);
            this.tpRules.Controls.Add(this.panelEx2);
            this.tpRules.Location = new System.Drawing.Point(4, 31);
            this.tpRules.Margin = new System.Windows.Forms.Padding(4);
            this.tpRules.Name = "tpRules";
            this.tpRules.Padding = new System.Windows.Forms.Padding(4);
            this.tpRules.Size = new System.Drawing.Size(2266, 410);
            this.tpRules.TabIndex = 0;
            this.tpRules.Text = "策略";
            this.tpRules.UseVisualStyleBackColor = true;
            // 
            // dgvList
            // 
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.AllowUserToDeleteRows = false;
            this.dgvList.AllowUserToResizeRows = false;
            this.dgvList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvList.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(241)))), ((int)(((byte)(253)))));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.chkTrade,
            this.ApiName,
            this.RuleTag,
            this.CheckPointPrice,
            this.CheckPointTime,
            this.ReinforceTimesName,
            this.CurrentPrice,
            this.BuyPriceName,
            this.labMonetaryDetails,
            this.PloyFollow,
            this.PreProfitsAmt,
            this.ProfitsAmt,
            this.LastMessage,
            this.StatusName});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvList.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvList.Location = new System.Drawing.Point(4, 53);
            this.dgvList.Margin = new System.Windows.Forms.Padding(2);
            this.dgvList.MultiSelect = false;
            this.dgvList.Name = "dgvList";
            this.dgvList.ReadOnly = true;
            this.dgvList.RowHeadersVisible = false;
            this.dgvList.RowTemplate.Height = 23;
            this.dgvList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvList.Size = new System.Drawing.Size(2258, 311);
            this.dgvList.TabIndex = 9;
            this.dgvList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvList_CellClick);
            this.dgvList.SelectionChanged += new System.EventHandler(this.dgvList_SelectionChanged);
            this.dgvList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvList_KeyDown);
            // 
            // ID
            // 
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            this.ID.Visible = false;
            // 
            // chkTrade
            // 
            this.chkTrade.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.chkTrade.FillWeight = 20F;
            this.chkTrade.HeaderText = "选择";
            this.chkTrade.Name = "chkTrade";
            this.chkTrade.ReadOnly = true;
            this.chkTrade.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.chkTrade.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.chkTrade.Width = 60;
            // 
            // ApiName
            // 
            this.ApiName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ApiName.FillWeight = 30.45685F;
            this.ApiName.HeaderText = "币种";
            this.ApiName.Name = "ApiName";
            this.ApiName.ReadOnly = true;
            this.ApiName.Width = 80;
            // 
            // RuleTag
            // 
            this.RuleTag.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.RuleTag.HeaderText = "归类";
            this.RuleTag.Name = "RuleTag";
            this.RuleTag.ReadOnly = true;
            this.RuleTag.Width = 80;
            // 
            // CheckPointPrice
            // 
            this.CheckPointPrice.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.CheckPointPrice.FillWeight = 30.45685F;
            this.CheckPointPrice.HeaderText = "参照价格";
            this.CheckPointPrice.Name = "CheckPointPrice";
            this.CheckPointPrice.ReadOnly = true;
            this.CheckPointPrice.Width = 80;
            // 
            // CheckPointTime
            // 
            this.CheckPointTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.CheckPointTime.FillWeight = 30.45685F;
            this.CheckPointTime.HeaderText = "参照时间";
            this.CheckPointTime.Name = "CheckPointTime";
            this.CheckPointTime.ReadOnly = true;
            this.CheckPointTime.Width = 120;
            // 
            // ReinforceTimesName
            // 
            this.ReinforceTimesName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ReinforceTimesName.FillWeight = 30.45685F;
            this.ReinforceTimesName.HeaderText = "补仓情况";
            this.ReinforceTimesName.Name = "ReinforceTimesName";
            this.ReinforceTimesName.ReadOnly = true;
            this.ReinforceTimesName.Width = 80;
            // 
            // CurrentPrice
            // 
            this.CurrentPrice.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.CurrentPrice.FillWeight = 30.45685F;
            this.CurrentPrice.HeaderText = "最新价格";
            this.CurrentPrice.Name = "CurrentPrice";
            this.CurrentPrice.ReadOnly = true;
            this.CurrentPrice.Width = 80;
            // 
            // BuyPriceName
            // 
            this.BuyPriceName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.BuyPriceName.FillWeight = 30.45685F;
            this.BuyPriceName.HeaderText = "买入均价";
            this.BuyPriceName.Name = "BuyPriceName";
            this.BuyPriceName.ReadOnly = true;
            this.BuyPriceName.Width = 80;
            // 
            // labMonetaryDetails
            // 
            this.labMonetaryDetails.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.labMonetaryDetails.HeaderText = "购买详情";
            this.labMonetaryDetails.Name = "labMonetaryDetails";
            this.labMonetaryDetails.ReadOnly = true;
            this.labMonetaryDetails.Width = 150;
            // 
            // PloyFollow
            // 
            this.PloyFollow.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.PloyFollow.FillWeight = 30.45685F;
            this.PloyFollow.HeaderText = "策略跟随";
            this.PloyFollow.Name = "PloyFollow";
            this.PloyFollow.ReadOnly = true;
            this.PloyFollow.Width = 120;
            // 
            // PreProfitsAmt
            // 
            this.PreProfitsAmt.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.PreProfitsAmt.FillWeight = 30.45685F;
            this.PreProfitsAmt.HeaderText = "预期利润";
            this.PreProfitsAmt.Name = "PreProfitsAmt";
            this.PreProfitsAmt.ReadOnly = true;
            // 
            // ProfitsAmt
            // 
            this.ProfitsAmt.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ProfitsAmt.FillWeight = 30.45685F;
            this.ProfitsAmt.HeaderText = "累计利润";
            this.ProfitsAmt.Name = "ProfitsAmt";
            this.ProfitsAmt.ReadOnly = true;
            // 
            // LastMessage
            // 
            this.LastMessage.FillWeight = 30.45685F;
            this.LastMessage.HeaderText = "最后消息";
            this.LastMessage.Name = "LastMessage";
            this.LastMessage.ReadOnly = true;
            // 
            // StatusName
            // 
            this.StatusName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.StatusName.FillWeight = 30.45685F;
            this.StatusName.HeaderText = "规则状态";
            this.StatusName.Name = "StatusName";
            this.StatusName.ReadOnly = true;
            this.StatusName.Width = 80;
            // 
            // panelEx5
            // 
            this.panelEx5.Controls.Add(this.btnCheckCancel);
            this.panelEx5.Controls.Add(this.btnInverse);
            this.panelEx5.Controls.Add(this.btnCheckAll);
            this.panelEx5.Controls.Add(this.lblProfits);
            this.panelEx5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx5.Location = new System.Drawing.Point(4, 364);
            this.panelEx5.Margin = new System.Windows.Forms.Padding(2);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Size = new System.Drawing.Size(2258, 42);
            this.panelEx5.TabIndex = 11;
            // 
            // btnCheckCancel
            // 
            this.btnCheckCancel.Location = new System.Drawing.Point(226, 4);
            this.btnCheckCancel.Margin = new System.Windows.Forms.Padding(4);
            this.btnCheckCancel.Name = "btnCheckCancel";
            this.btnCheckCancel.Size = new System.Drawing.Size(101, 35);
            this.btnCheckCancel.TabIndex = 4;
            this.btnCheckCancel.Text = "取消";
            this.btnCheckCancel.UseVisualStyleBackColor = true;
            this.btnCheckCancel.Click += new System.EventHandler(this.btnCheckCancel_Click);
            // 
            // btnInverse
            // 
            this.btnInverse.Location = new System.Drawing.Point(117, 4);
            this.btnInverse.Margin = new System.Windows.Forms.Padding(4);
            this.btnInverse.Name = "btnInverse";
            this.btnInverse.Size = new System.Drawing.Size(101, 35);
            this.btnInverse.TabIndex = 3;
            this.btnInverse.Text = "反选";
            this.btnInverse.UseVisualStyleBackColor = true;
            this.btnInverse.Click += new System.EventHandler(this.btnInverse_Click);
            // 
            // btnCheckAll
            // 
            this.btnCheckAll.Location = new System.Drawing.Point(11, 4);
            this.btnCheckAll.Margin = new System.Windows.Forms.Padding(4);
            this.btnCheckAll.Name = "btnCheckAll";
            this.btnCheckAll.Size = new System.Drawing.Size(101, 35);
            this.btnCheckAll.TabIndex = 2;
            this.btnCheckAll.Text = "全选";
            this.btnCheckAll.UseVisualStyleBackColor = true;
            this.btnCheckAll.Click += new System.EventHandler(this.btnCheckAll_Click);
            // 
            // lblProfits
            // 
            this.lblProfits.AutoSize = true;
            this.lblProfits.Location = new System.Drawing.Point(334, 10);
            this.lblProfits.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblProfits.Name = "lblProfits";
            this.lblProfits.Size = new System.Drawing.Size(190, 21);
            this.lblProfits.TabIndex = 1;
            this.lblProfits.Text = "合计利润统计中...";
            // 
            // panelEx2
            // 
            this.panelEx2.Controls.Add(this.btnPloyFollow);
            this.panelEx2.Controls.Add(this.btnBackTest);
            this.panelEx2.Controls.Add(this.btnChangeBill);
            this.panelEx2.Controls.Add(this.cboRuleTags);
            this.panelEx2.Controls.Add(this.btnArchive);
            this.panelEx2.Controls.Add(this.cboQuoteCoins);
            this.panelEx2.Controls.Add(this.btntemplate);
            this.panelEx2.Controls.Add(this.btnAdd);
            this.panelEx2.Controls.Add(this.btnDelete);
            this.panelEx2.Controls.Add(this.txtSearchKey);
            this.panelEx2.Controls.Add(this.btnSaleOut);
            this.panelEx2.Controls.Add(this.btnModifyReinforce);
            this.panelEx2.Controls.Add(this.cboOpType);
            this.panelEx2.Controls.Add(this.btnInitJob);
            this.panelEx2.Controls.Add(this.btnStatusOP);
            this.panelEx2.Controls.Add(this.btnSearch);
            this.panelEx2.Controls.Add(this.cboAccount);
            this.panelEx2.Controls.Add(this.cboApiCode);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx2.Location = new System.Drawing.Point(4, 4);
            this.panelEx2.Margin = new System.Windows.Forms.Padding(2);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(2258, 49);
            this.panelEx2.TabIndex = 8;
            // 
            // btnPloyFollow
            // 
            this.btnPloyFollow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPloyFollow.Location = new System.Drawing.Point(2130, 9);
            this.btnPloyFollow.Margin = new System.Windows.Forms.Padding(2);
            this.btnPloyFollow.Name = "btnPloyFollow";
            this.btnPloyFollow.Size = new System.Drawing.Size(124, 37);
            this.btnPloyFollow.TabIndex = 22;
            this.btnPloyFollow.Text = "策略跟随&F";
            this.btnPloyFollow.UseVisualStyleBackColor = true;
            this.btnPloyFollow.Click += new System.EventHandler(this.btnPloyFollow_Click);
            // 
            // btnBackTest
            // 
            this.btnBackTest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBackTest.Location = new System.Drawing.Point(1289, 9);
            this.btnBackTest.Margin = new System.Windows.Forms.Padding(2);
            this.btnBackTest.Name = "btnBackTest";
            this.btnBackTest.Size = new System.Drawing.Size(94, 37);
            this.btnBackTest.TabIndex = 21;
            this.btnBackTest.Text = "回测&B";
            this.btnBackTest.UseVisualStyleBackColor = true;
            this.btnBackTest.Click += new System.EventHandler(this.btnBackTest_Click);
            // 
            // btnChangeBill
            // 
            this.btnChangeBill.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChangeBill.Location = new System.Drawing.Point(1784, 9);
            this.btnChangeBill.Margin = new System.Windows.Forms.Padding(2);
            this.btnChangeBill.Name = "btnChangeBill";
            this.btnChangeBill.Size = new System.Drawing.Size(114, 37);
            this.btnChangeBill.TabIndex = 20;
            this.btnChangeBill.Text = "调仓&C";
            this.btnChangeBill.UseVisualStyleBackColor = true;
            this.btnChangeBill.Click += new System.EventHandler(this.btnChangeBill_Click);
            // 
            // cboRuleTags
            // 
            this.cboRuleTags.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRuleTags.FormattingEnabled = true;
            this.cboRuleTags.Location = new System.Drawing.Point(469, 9);
            this.cboRuleTags.Margin = new System.Windows.Forms.Padding(2);
            this.cboRuleTags.Name = "cboRuleTags";
            this.cboRuleTags.Size = new System.Drawing.Size(131, 29);
            this.cboRuleTags.TabIndex = 19;
            this.cboRuleTags.SelectedIndexChanged += new System.EventHandler(this.cboRuleTags_SelectedIndexChanged);
            // 
            // btnArchive
            // 
            this.btnArchive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnArchive.Location = new System.Drawing.Point(1188, 9);
            this.btnArchive.Margin = new System.Windows.Forms.Padding(2);
            this.btnArchive.Name = "btnArchive";
            this.btnArchive.Size = new System.Drawing.Size(94, 37);
            this.btnArchive.TabIndex = 18;
            this.btnArchive.Text = "归类&L";
            this.btnArchive.UseVisualStyleBackColor = true;
            this.btnArchive.Click += new System.EventHandler(this.btnArchive_Click);
            // 
            // cboQuoteCoins
            // 
            this.cboQuoteCoins.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboQuoteCoins.FormattingEnabled = true;
            this.cboQuoteCoins.Location = new System.Drawing.Point(334, 9);
            this.cboQuoteCoins.Margin = new System.Windows.Forms.Padding(2);
            this.cboQuoteCoins.Name = "cboQuoteCoins";
            this.cboQuoteCoins.Size = new System.Drawing.Size(131, 29);
            this.cboQuoteCoins.TabIndex = 17;
            this.cboQuoteCoins.SelectedIndexChanged += new System.EventHandler(this.cboQuoteCoins_SelectedIndexChanged);
            // 
            // btntemplate
            // 
            this.btntemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btntemplate.Location = new System.Drawing.Point(1053, 9);
            this.btntemplate.Margin = new System.Windows.Forms.Padding(2);
            this.btntemplate.Name = "btntemplate";
            this.btntemplate.Size = new System.Drawing.Size(132, 37);
            this.btntemplate.TabIndex = 16;
            this.btntemplate.Text = "切换模板&S";
            this.btntemplate.UseVisualStyleBackColor = true;
            this.btntemplate.Click += new System.EventHandler(this.btntemplate_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.Location = new System.Drawing.Point(1388, 9);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(2);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(94, 37);
            this.btnAdd.TabIndex = 15;
            this.btnAdd.Text = "添加&A";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.Location = new System.Drawing.Point(1581, 9);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(2);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(94, 37);
            this.btnDelete.TabIndex = 14;
            this.btnDelete.Text = "删除&D";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // txtSearchKey
            // 
            this.txtSearchKey.Location = new System.Drawing.Point(605, 7);
            this.txtSearchKey.Margin = new System.Windows.Forms.Padding(2);
            this.txtSearchKey.Name = "txtSearchKey";
            this.txtSearchKey.Size = new System.Drawing.Size(105, 31);
            this.txtSearchKey.TabIndex = 13;
            // 
            // btnSaleOut
            // 
            this.btnSaleOut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaleOut.Location = new System.Drawing.Point(2020, 9);
            this.btnSaleOut.Margin = new System.Windows.Forms.Padding(2);
            this.btnSaleOut.Name = "btnSaleOut";
            this.btnSaleOut.Size = new System.Drawing.Size(106, 37);
            this.btnSaleOut.TabIndex = 12;
            this.btnSaleOut.Text = "卖出&O";
            this.btnSaleOut.UseVisualStyleBackColor = true;
            this.btnSaleOut.Click += new System.EventHandler(this.btnSaleOut_Click);
            // 
            // btnModifyReinforce
            // 
            this.btnModifyReinforce.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnModifyReinforce.Location = new System.Drawing.Point(1483, 9);
            this.btnModifyReinforce.Margin = new System.Windows.Forms.Padding(2);
            this.btnModifyReinforce.Name = "btnModifyReinforce";
            this.btnModifyReinforce.Size = new System.Drawing.Size(94, 37);
            this.btnModifyReinforce.TabIndex = 11;
            this.btnModifyReinforce.Text = "修改&M";
            this.btnModifyReinforce.UseVisualStyleBackColor = true;
            this.btnModifyReinforce.Click += new System.EventHandler(this.btnModifyReinforce_Click);
            // 
            // cboOpType
            // 
            this.cboOpType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cboOpType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOpType.FormattingEnabled = true;
            this.cboOpType.Location = new System.Drawing.Point(902, 10);
            this.cboOpType.Margin = new System.Windows.Forms.Padding(2);
            this.cboOpType.Name = "cboOpType";
            this.cboOpType.Size = new System.Drawing.Size(147, 29);
            this.cboOpType.TabIndex = 8;
            this.cboOpType.SelectedIndexChanged += new System.EventHandler(this.cboOpType_SelectedIndexChanged);
            // 
            // btnInitJob
            // 
            this.btnInitJob.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnInitJob.Location = new System.Drawing.Point(1901, 9);
            this.btnInitJob.Margin = new System.Windows.Forms.Padding(2);
            this.btnInitJob.Name = "btnInitJob";
            this.btnInitJob.Size = new System.Drawing.Size(114, 37);
            this.btnInitJob.TabIndex = 10;
            this.btnInitJob.Text = "初始化&I";
            this.btnInitJob.UseVisualStyleBackColor = true;
            this.btnInitJob.Click += new System.EventHandler(this.btnInitJob_Click);
            // 
            // btnStatusOP
            // 
            this.btnStatusOP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStatusOP.Location = new System.Drawing.Point(1678, 9);
            this.btnStatusOP.Margin = new System.Windows.Forms.Padding(2);
            this.btnStatusOP.Name = "btnStatusOP";
            this.btnStatusOP.Size = new System.Drawing.Size(103, 37);
            this.btnStatusOP.TabIndex = 9;
            this.btnStatusOP.Text = "暂停&T";
            this.btnStatusOP.UseVisualStyleBackColor = true;
            this.btnStatusOP.Click += new System.EventHandler(this.btnStatusOP_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(719, 5);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(2);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(106, 37);
            this.btnSearch.TabIndex = 5;
            this.btnSearch.Text = "检索";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // cboAccount
            // 
            this.cboAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAccount.FormattingEnabled = true;
            this.cboAccount.Location = new System.Drawing.Point(172, 9);
            this.cboAccount.Margin = new System.Windows.Forms.Padding(2);
            this.cboAccount.Name = "cboAccount";
            this.cboAccount.Size = new System.Drawing.Size(154, 29);
            this.cboAccount.TabIndex = 4;
            // 
            // cboApiCode
            // 
            this.cboApiCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboApiCode.FormattingEnabled = true;
            this.cboApiCode.Location = new System.Drawing.Point(11, 9);
            this.cboApiCode.Margin = new System.Windows.Forms.Padding(2);
            this.cboApiCode.Name = "cboApiCode";
            this.cboApiCode.Size = new System.Drawing.Size(154, 29);
            this.cboApiCode.TabIndex = 3;
            this.cboApiCode.SelectedIndexChanged += new System.EventHandler(this.cboApiCode_SelectedIndexChanged);
            // 
            // panelEx1
            // 
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(18, 18);
            this.panelEx1.Margin = new System.Windows.Forms.Padding(4);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(2274, 12);
            this.panelEx1.TabIndex = 0;
            // 
            // groupBoxNiceEx2
            // 
            this.groupBoxNiceEx2.BackgroundColor = System.Drawing.Color.White;
            this.groupBoxNiceEx2.BackgroundGradientColor = System.Drawing.Color.White;
            this.groupBoxNiceEx2.BackgroundGradientMode = ControlLibs.GroupBoxNiceEx.GroupBoxNiceEx.GroupBoxGradientMode.None;
            this.groupBoxNiceEx2.BorderColor = System.Drawing.Color.Black;
            this.groupBoxNiceEx2.BorderThickness = 1F;
            this.groupBoxNiceEx2.Controls.Add(this.dgvListN);
            this.groupBoxNiceEx2.Controls.Add(this.panelEx3);
            this.groupBoxNiceEx2.Controls.Add(this.panelEx4);
            this.groupBoxNiceEx2.CustomGroupBoxColor = System.Drawing.Color.White;
            this.groupBoxNiceEx2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBoxNiceEx2.GroupImage = null;
            this.groupBoxNiceEx2.GroupTitle = "常规买卖";
            this.groupBoxNiceEx2.Location = new System.Drawing.Point(0, 493);
            this.groupBoxNiceEx2.Margin = new System.Windows.Forms.Padding(2);
            this.groupBoxNiceEx2.Name = "groupBoxNiceEx2";
            this.groupBoxNiceEx2.Padding = new System.Windows.Forms.Padding(18);
            this.groupBoxNiceEx2.PaintGroupBox = false;
            this.groupBoxNiceEx2.RoundCorners = 10;
            this.groupBoxNiceEx2.ShadowColor = System.Drawing.Color.Transparent;
            this.groupBoxNiceEx2.ShadowControl = false;
            this.groupBoxNiceEx2.ShadowThickness = 3;
            this.groupBoxNiceEx2.Size = new System.Drawing.Size(2310, 357);
            this.groupBoxNiceEx2.TabIndex = 11;
            // 
            // dgvListN
            // 
            this.dgvListN.AllowUserToAddRows = false;
            this.dgvListN.AllowUserToDeleteRows = false;
            this.dgvListN.AllowUserToResizeRows = false;
            this.dgvListN.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvListN.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(241)))), ((int)(((byte)(253)))));
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvListN.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvListN.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvListN.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IDN,
            this.ApiNameN,
            this.AccountNameN,
            this.CoinsNameN,
            this.CurrentPriceN,
            this.RuleTypeN,
            this.BuyPriceN,
            this.BuyAmtN,
            this.BuyTimeN,
            this.LastMessageN,
            this.StatusNameN});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvListN.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgvListN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvListN.Location = new System.Drawing.Point(18, 85);
            this.dgvListN.Margin = new System.Windows.Forms.Padding(2);
            this.dgvListN.MultiSelect = false;
            this.dgvListN.Name = "dgvListN";
            this.dgvListN.ReadOnly = true;
            this.dgvListN.RowHeadersVisible = false;
            this.dgvListN.RowTemplate.Height = 23;
            this.dgvListN.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvListN.Size = new System.Drawing.Size(2274, 254);
            this.dgvListN.TabIndex = 9;
            // 
            // IDN
            // 
            this.IDN.HeaderText = "ID";
            this.IDN.Name = "IDN";
            this.IDN.ReadOnly = true;
            this.IDN.Visible = false;
            // 
            // ApiNameN
            // 
            this.ApiNameN.HeaderText = "交易所";
            this.ApiNameN.Name = "ApiNameN";
            this.ApiNameN.ReadOnly = true;
            // 
            // AccountNameN
            // 
            this.AccountNameN.HeaderText = "账户";
            this.AccountNameN.Name = "AccountNameN";
            this.AccountNameN.ReadOnly = true;
            // 
            // CoinsNameN
            // 
            this.CoinsNameN.HeaderText = "币种";
            this.CoinsNameN.Name = "CoinsNameN";
            this.CoinsNameN.ReadOnly = true;
            // 
            // CurrentPriceN
            // 
            this.CurrentPriceN.HeaderText = "最新价格";
            this.CurrentPriceN.Name = "CurrentPriceN";
            this.CurrentPriceN.ReadOnly = true;
            // 
            // RuleTypeN
            // 
            this.RuleTypeN.HeaderText = "下单类型";
            this.RuleTypeN.Name = "RuleTypeN";
            this.RuleTypeN.ReadOnly = true;
            // 
            // BuyPriceN
            // 
            this.BuyPriceN.HeaderText = "期望价格";
            this.BuyPriceN.Name = "BuyPriceN";
            this.BuyPriceN.ReadOnly = true;
            // 
            // BuyAmtN
            // 
            this.BuyAmtN.HeaderText = "数量";
            this.BuyAmtN.Name = "BuyAmtN";
            this.BuyAmtN.ReadOnly = true;
            // 
            // BuyTimeN
            // 
            this.BuyTimeN.HeaderText = "下单时间";
            this.BuyTimeN.Name = "BuyTimeN";
            this.BuyTimeN.ReadOnly = true;
            // 
            // LastMessageN
            // 
            this.LastMessageN.HeaderText = "最后消息";
            this.LastMessageN.Name = "LastMessageN";
            this.LastMessageN.ReadOnly = true;
            // 
            // StatusNameN
            // 
            this.StatusNameN.HeaderText = "规则状态";
            this.StatusNameN.Name = "StatusNameN";
            this.StatusNameN.ReadOnly = true;
            // 
            // panelEx3
            // 
            this.panelEx3.Controls.Add(this.btnClearFinished);
            this.panelEx3.Controls.Add(this.btnModifyNormal);
            this.panelEx3.Controls.Add(this.btnAddNormal);
            this.panelEx3.Controls.Add(this.btnDeleteN);
            this.panelEx3.Controls.Add(this.btnSearchN);
            this.panelEx3.Controls.Add(this.cboAccountN);
            this.panelEx3.Controls.Add(this.cboApiCodeN);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx3.Location = new System.Drawing.Point(18, 36);
            this.panelEx3.Margin = new System.Windows.Forms.Padding(2);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(2274, 49);
            this.panelEx3.TabIndex = 7;
            // 
            // btnModifyNormal
            // 
            this.btnModifyNormal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnModifyNormal.Location = new System.Drawing.Point(1809, 7);
            this.btnModifyNormal.Margin = new System.Windows.Forms.Padding(2);
            this.btnModifyNormal.Name = "btnModifyNormal";
            this.btnModifyNormal.Size = new System.Drawing.Size(145, 37);
            this.btnModifyNormal.TabIndex = 12;
            this.btnModifyNormal.Text = "修改选中";
            this.btnModifyNormal.UseVisualStyleBackColor = true;
            this.btnModifyNormal.Click += new System.EventHandler(this.btnModifyNormal_Click);
            // 
            // btnAddNormal
            // 
            this.btnAddNormal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddNormal.Location = new System.Drawing.Point(1710, 6);
            this.btnAddNormal.Margin = new System.Windows.Forms.Padding(2);
            this.btnAddNormal.Name = "btnAddNormal";
            this.btnAddNormal.Size = new System.Drawing.Size(88, 37);
            this.btnAddNormal.TabIndex = 11;
            this.btnAddNormal.Text = "新建";
            this.btnAddNormal.UseVisualStyleBackColor = true;
            this.btnAddNormal.Click += new System.EventHandler(this.btnAddNormal_Click);
            // 
            // btnDeleteN
            // 
            this.btnDeleteN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteN.Location = new System.Drawing.Point(1967, 6);
            this.btnDeleteN.Margin = new System.Windows.Forms.Padding(2);
            this.btnDeleteN.Name = "btnDeleteN";
            this.btnDeleteN.Size = new System.Drawing.Size(145, 37);
            this.btnDeleteN.TabIndex = 10;
            this.btnDeleteN.Text = "删除选中";
            this.btnDeleteN.UseVisualStyleBackColor = true;
            this.btnDeleteN.Click += new System.EventHandler(this.btnDeleteN_Click);
            // 
            // btnSearchN
            // 
            this.btnSearchN.Location = new System.Drawing.Point(334, 7);
            this.btnSearchN.Margin = new System.Windows.Forms.Padding(2);
            this.btnSearchN.Name = "btnSearchN";
            this.btnSearchN.Size = new System.Drawing.Size(106, 37);
            this.btnSearchN.TabIndex = 5;
            this.btnSearchN.Text = "检索";
            this.btnSearchN.UseVisualStyleBackColor = true;
            this.btnSearchN.Click += new System.EventHandler(this.btnSearchN_Click);
            // 
            // cboAccountN
            // 
            this.cboAccountN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAccountN.FormattingEnabled = true;
            this.cboAccountN.Location = new System.Drawing.Point(172, 9);
            this.cboAccountN.Margin = new System.Windows.Forms.Padding(2);
            this.cboAccountN.Name = "cboAccountN";
            this.cboAccountN.Size = new System.Drawing.Size(154, 29);
            this.cboAccountN.TabIndex = 4;
            // 
            // cboApiCodeN
            // 
            this.cboApiCodeN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboApiCodeN.FormattingEnabled = true;
            this.cboApiCodeN.Location = new System.Drawing.Point(11, 9);
            this.cboApiCodeN.Margin = new System.Windows.Forms.Padding(2);
            this.cboApiCodeN.Name = "cboApiCodeN";
            this.cboApiCodeN.Size = new System.Drawing.Size(154, 29);
            this.cboApiCodeN.TabIndex = 3;
            this.cboApiCodeN.SelectedIndexChanged += new System.EventHandler(this.cboApiCodeN_SelectedIndexChanged);
            // 
            // panelEx4
            // 
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx4.Location = new System.Drawing.Point(18, 18);
            this.panelEx4.Margin = new System.Windows.Forms.Padding(2);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(2274, 18);
            this.panelEx4.TabIndex = 8;
            // 
            // btnClearFinished
            // 
            this.btnClearFinished.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClearFinished.Location = new System.Drawing.Point(2121, 7);
            this.btnClearFinished.Margin = new System.Windows.Forms.Padding(2);
            this.btnClearFinished.Name = "btnClearFinished";
            this.btnClearFinished.Size = new System.Drawing.Size(145, 37);
            this.btnClearFinished.TabIndex = 13;
            this.btnClearFinished.Text = "清理已完成";
            this.btnClearFinished.UseVisualStyleBackColor = true;
            this.btnClearFinished.Click += new System.EventHandler(this.btnClearFinished_Click);
            // 
            // FrmBoard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(2310, 850);
            this.Controls.Add(this.groupBoxNiceEx1);
            this.Controls.Add(this.groupBoxNiceEx2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "FrmBoard";
            this.Text = "高频现货";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmBoard_FormClosing);
            this.Load += new System.EventHandler(this.FrmBoard_Load);
            this.groupBoxNiceEx1.ResumeLayout(false);
            this.tcMain.ResumeLayout(false);
            this.tpRules.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
            this.panelEx5.ResumeLayout(false);
            this.panelEx5.PerformLayout();
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            this.groupBoxNiceEx2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvListN)).EndInit();
            this.panelEx3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private ControlLibs.GroupBoxNiceEx.GroupBoxNiceEx groupBoxNiceEx1;
        private ControlLibs.GroupBoxNiceEx.GroupBoxNiceEx groupBoxNiceEx2;
        private ControlLibs.PanelEx.PanelEx panelEx3;
        private ControlLibs.ButtonEx.ButtonEx btnDeleteN;
        private ControlLibs.ButtonEx.ButtonEx btnSearchN;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboAccountN;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboApiCodeN;
        private ControlLibs.PanelEx.PanelEx panelEx4;
        private ControlLibs.DataGridViewNiceEx.DataGridViewNiceEx dgvListN;
        private ControlLibs.ButtonEx.ButtonEx btnModifyNormal;
        private ControlLibs.ButtonEx.ButtonEx btnAddNormal;
        private System.Windows.Forms.DataGridViewTextBoxColumn IDN;
        private System.Windows.Forms.DataGridViewTextBoxColumn ApiNameN;
        private System.Windows.Forms.DataGridViewTextBoxColumn AccountNameN;
        private System.Windows.Forms.DataGridViewTextBoxColumn CoinsNameN;
        private System.Windows.Forms.DataGridViewTextBoxColumn CurrentPriceN;
        private System.Windows.Forms.DataGridViewTextBoxColumn RuleTypeN;
        private System.Windows.Forms.DataGridViewTextBoxColumn BuyPriceN;
        private System.Windows.Forms.DataGridViewTextBoxColumn BuyAmtN;
        private System.Windows.Forms.DataGridViewTextBoxColumn BuyTimeN;
        private System.Windows.Forms.DataGridViewTextBoxColumn LastMessageN;
        private System.Windows.Forms.DataGridViewTextBoxColumn StatusNameN;
        private ControlLibs.PanelEx.PanelEx panelEx1;
        private ControlLibs.TabControlEx.TabControlEx tcMain;
        private System.Windows.Forms.TabPage tpRules;
        private ControlLibs.DataGridViewNiceEx.DataGridViewNiceEx dgvList;
        private ControlLibs.PanelEx.PanelEx panelEx5;
        private System.Windows.Forms.Button btnCheckCancel;
        private System.Windows.Forms.Button btnInverse;
        private System.Windows.Forms.Button btnCheckAll;
        private ControlLibs.LabelEx.LabelEx lblProfits;
        private ControlLibs.PanelEx.PanelEx panelEx2;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboQuoteCoins;
        private ControlLibs.ButtonEx.ButtonEx btntemplate;
        private ControlLibs.ButtonEx.ButtonEx btnAdd;
        private ControlLibs.ButtonEx.ButtonEx btnDelete;
        private ControlLibs.TextBoxEx.TextBoxEx txtSearchKey;
        private ControlLibs.ButtonEx.ButtonEx btnSaleOut;
        private ControlLibs.ButtonEx.ButtonEx btnModifyReinforce;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboOpType;
        private ControlLibs.ButtonEx.ButtonEx btnInitJob;
        private ControlLibs.ButtonEx.ButtonEx btnStatusOP;
        private ControlLibs.ButtonEx.ButtonEx btnSearch;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboAccount;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboApiCode;
        private ControlLibs.ButtonEx.ButtonEx btnArchive;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboRuleTags;
        private ControlLibs.ButtonEx.ButtonEx btnChangeBill;
        private ControlLibs.ButtonEx.ButtonEx btnBackTest;
        private ControlLibs.ButtonEx.ButtonEx btnPloyFollow;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewCheckBoxColumn chkTrade;
        private System.Windows.Forms.DataGridViewTextBoxColumn ApiName;
        private System.Windows.Forms.DataGridViewTextBoxColumn RuleTag;
        private System.Windows.Forms.DataGridViewTextBoxColumn CheckPointPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn CheckPointTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReinforceTimesName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CurrentPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn BuyPriceName;
        private System.Windows.Forms.DataGridViewTextBoxColumn labMonetaryDetails;
        private System.Windows.Forms.DataGridViewTextBoxColumn PloyFollow;
        private System.Windows.Forms.DataGridViewTextBoxColumn PreProfitsAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProfitsAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn LastMessage;
        private System.Windows.Forms.DataGridViewTextBoxColumn StatusName;
        private ControlLibs.ButtonEx.ButtonEx btnClearFinished;
    }
}
