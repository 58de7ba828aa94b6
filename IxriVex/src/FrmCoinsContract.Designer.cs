namespace IxriVex
{
    partial class FrmCoinsContract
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCoinsContract));
            this.groupBoxNiceEx1 = new ControlLibs.GroupBoxNiceEx.GroupBoxNiceEx();
            this.dgvList = new ControlLibs.DataGridViewNiceEx.DataGridViewNiceEx();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chkTrade = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ApiName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AccountName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TimeTypeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PloyFollow = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CheckPointPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CheckPointTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CurrentPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PositionPriceName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PositionDetails = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CoinsAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PreProfitsAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PreProfitsPercent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProfitsAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LastMessage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StatusName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelEx5 = new ControlLibs.PanelEx.PanelEx();
            this.btnCheckCancel = new System.Windows.Forms.Button();
            this.btnInverse = new System.Windows.Forms.Button();
            this.btnCheckAll = new System.Windows.Forms.Button();
            this.lblProfits = new ControlLibs.LabelEx.LabelEx();
            this.panelEx1 = new ControlLibs.PanelEx.PanelEx();
            this.btnOpenRecord = new ControlLibs.ButtonEx.ButtonEx();
            this.btnPloyFollow = new ControlLibs.ButtonEx.ButtonEx();
            this.btnBackTest = new ControlLibs.ButtonEx.ButtonEx();
            this.btnPreOrderQuery = new ControlLibs.ButtonEx.ButtonEx();
            this.btnClosePosition = new ControlLibs.ButtonEx.ButtonEx();
            this.btnSwitchTemplate = new ControlLibs.ButtonEx.ButtonEx();
            this.cboQuoteCoins = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.btnAdd = new ControlLibs.ButtonEx.ButtonEx();
            this.btnDelete = new ControlLibs.ButtonEx.ButtonEx();
            this.txtSearchKey = new ControlLibs.TextBoxEx.TextBoxEx();
            this.btnModifyReinforce = new ControlLibs.ButtonEx.ButtonEx();
            this.btnInitJob = new ControlLibs.ButtonEx.ButtonEx();
            this.btnStatusOP = new ControlLibs.ButtonEx.ButtonEx();
            this.btnSearch = new ControlLibs.ButtonEx.ButtonEx();
            this.cboAccount = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.cboApiCode = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.panelEx2 = new ControlLibs.PanelEx.PanelEx();
            this.groupBoxNiceEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            this.panelEx5.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxNiceEx1
            // 
            this.groupBoxNiceEx1.BackgroundColor = System.Drawing.Color.White;
            this.groupBoxNiceEx1.BackgroundGradientColor = System.Drawing.Color.White;
            this.groupBoxNiceEx1.BackgroundGradientMode = ControlLibs.GroupBoxNiceEx.GroupBoxNiceEx.GroupBoxGradientMode.Vertical;
            this.groupBoxNiceEx1.BorderColor = System.Drawing.Color.Black;
            this.groupBoxNiceEx1.BorderThickness = 1F;
            this.groupBoxNiceEx1.Controls.Add(this.dgvList);
            this.groupBoxNiceEx1.Controls.Add(this.panelEx5);
            this.groupBoxNiceEx1.Controls.Add(this.panelEx1);
            this.groupBoxNiceEx1.Controls.Add(this.panelEx2);
            this.groupBoxNiceEx1.CustomGroupBoxColor = System.Drawing.Color.White;
            this.groupBoxNiceEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxNiceEx1.GroupImage = null;
            this.groupBoxNiceEx1.GroupTitle = "高频合约";
            this.groupBoxNiceEx1.Location = new System.Drawing.Point(0, 0);
            this.groupBoxNiceEx1.Margin = new System.Windows.Forms.Padding(2);
            this.groupBoxNiceEx1.Name = "groupBoxNiceEx1";
            this.groupBoxNiceEx1.Padding = new System.Windows.Forms.Padding(18);
            this.groupBoxNiceEx1.PaintGroupBox = false;
            this.groupBoxNiceEx1.RoundCorners = 10;
            this.groupBoxNiceEx1.ShadowColor = System.Drawing.Color.Transparent;
            this.groupBoxNiceEx1.ShadowControl = false;
            this.groupBoxNiceEx1.ShadowThickness = 3;
            this.groupBoxNiceEx1.Size = new System.Drawing.Size(2169, 915);
            this.groupBoxNiceEx1.TabIndex = 12;
            // 
            // dgvList
            // 
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.AllowUserToDeleteRows = false;
            this.dgvList.AllowUserToResizeRows = false;
            this.dgvList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvList.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(241)))), ((int)(((byte)(253)))));
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.chkTrade,
            this.ApiName,
            this.AccountName,
            this.TimeTypeName,
            this.PloyFollow,
            this.CheckPointPrice,
            this.CheckPointTime,
            this.CurrentPrice,
            this.PositionPriceName,
            this.PositionDetails,
            this.CoinsAmt,
            this.PreProfitsAmt,
            this.PreProfitsPercent,
            this.ProfitsAmt,
            this.LastMessage,
            this.StatusName});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvList.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgvList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvList.Location = new System.Drawing.Point(18, 85);
            this.dgvList.Margin = new System.Windows.Forms.Padding(2);
            this.dgvList.MultiSelect = false;
            this.dgvList.Name = "dgvList";
            this.dgvList.ReadOnly = true;
            this.dgvList.RowHeadersVisible = false;
            this.dgvList.RowTemplate.Height = 23;
            this.dgvList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvList.Size = new System.Drawing.Size(2133, 770);
            this.dgvList.TabIndex = 5;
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
            this.ApiName.Width = 120;
            // 
            // AccountName
            // 
            this.AccountName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.AccountName.HeaderText = "账户";
            this.AccountName.Name = "AccountName";
            this.AccountName.ReadOnly = true;
            this.AccountName.Width = 80;
            // 
            // TimeTypeName
            // 
            this.TimeTypeName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.TimeTypeName.HeaderText = "周期";
            this.TimeTypeName.Name = "TimeTypeName";
            this.TimeTypeName.ReadOnly = true;
            // 
            // PloyFollow
            // 
            this.PloyFollow.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.PloyFollow.HeaderText = "策略跟随";
            this.PloyFollow.Name = "PloyFollow";
            this.PloyFollow.ReadOnly = true;
            // 
            // CheckPointPrice
            // 
            this.CheckPointPrice.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.CheckPointPrice.HeaderText = "参照价格";
            this.CheckPointPrice.Name = "CheckPointPrice";
            this.CheckPointPrice.ReadOnly = true;
            this.CheckPointPrice.Width = 80;
            // 
            // CheckPointTime
            // 
            this.CheckPointTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.CheckPointTime.HeaderText = "参照时间";
            this.CheckPointTime.Name = "CheckPointTime";
            this.CheckPointTime.ReadOnly = true;
            this.CheckPointTime.Width = 80;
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
            // PositionPriceName
            // 
            this.PositionPriceName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.PositionPriceName.FillWeight = 30.45685F;
            this.PositionPriceName.HeaderText = "持仓均价";
            this.PositionPriceName.Name = "PositionPriceName";
            this.PositionPriceName.ReadOnly = true;
            this.PositionPriceName.Width = 80;
            // 
            // PositionDetails
            // 
            this.PositionDetails.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.PositionDetails.HeaderText = "持仓数量";
            this.PositionDetails.Name = "PositionDetails";
            this.PositionDetails.ReadOnly = true;
            this.PositionDetails.Width = 80;
            // 
            // CoinsAmt
            // 
            this.CoinsAmt.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.CoinsAmt.HeaderText = "合约张数";
            this.CoinsAmt.Name = "CoinsAmt";
            this.CoinsAmt.ReadOnly = true;
            this.CoinsAmt.Width = 80;
            // 
            // PreProfitsAmt
            // 
            this.PreProfitsAmt.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.PreProfitsAmt.FillWeight = 30.45685F;
            this.PreProfitsAmt.HeaderText = "预期利润";
            this.PreProfitsAmt.Name = "PreProfitsAmt";
            this.PreProfitsAmt.ReadOnly = true;
            this.PreProfitsAmt.Width = 90;
            // 
            // PreProfitsPercent
            // 
            this.PreProfitsPercent.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.PreProfitsPercent.HeaderText = "预期收益率";
            this.PreProfitsPercent.Name = "PreProfitsPercent";
            this.PreProfitsPercent.ReadOnly = true;
            this.PreProfitsPercent.Width = 90;
            // 
            // ProfitsAmt
            // 
            this.ProfitsAmt.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ProfitsAmt.FillWeight = 30.45685F;
            this.ProfitsAmt.HeaderText = "累计利润";
            this.ProfitsAmt.Name = "ProfitsAmt";
            this.ProfitsAmt.ReadOnly = true;
            this.ProfitsAmt.Width = 90;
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
            this.panelEx5.Location = new System.Drawing.Point(18, 855);
            this.panelEx5.Margin = new System.Windows.Forms.Padding(2);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Size = new System.Drawing.Size(2133, 42);
            this.panelEx5.TabIndex = 7;
            // 
            // btnCheckCancel
            // 
            this.btnCheckCancel.Location = new System.Drawing.Point(227, 4);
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
            this.btnInverse.Location = new System.Drawing.Point(119, 4);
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
            this.lblProfits.Location = new System.Drawing.Point(336, 10);
            this.lblProfits.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblProfits.Name = "lblProfits";
            this.lblProfits.Size = new System.Drawing.Size(190, 21);
            this.lblProfits.TabIndex = 1;
            this.lblProfits.Text = "合计利润统计中...";
            // 
            // panelEx1
            // 
            this.panelEx1.Controls.Add(this.btnOpenRecord);
            this.panelEx1.Controls.Add(this.btnPloyFollow);
            this.panelEx1.Controls.Add(this.btnBackTest);
            this.panelEx1.Controls.Add(this.btnPreOrderQuery);
            this.panelEx1.Controls.Add(this.btnClosePosition);
            this.panelEx1.Controls.Add(this.btnSwitchTemplate);
            this.panelEx1.Controls.Add(this.cboQuoteCoins);
            this.panelEx1.Controls.Add(this.btnAdd);
            this.panelEx1.Controls.Add(this.btnDelete);
            this.panelEx1.Controls.Add(this.txtSearchKey);
            this.panelEx1.Controls.Add(this.btnModifyReinforce);
            this.panelEx1.Controls.Add(this.btnInitJob);
            this.panelEx1.Controls.Add(this.btnStatusOP);
            this.panelEx1.Controls.Add(this.btnSearch);
            this.panelEx1.Controls.Add(this.cboAccount);
            this.panelEx1.Controls.Add(this.cboApiCode);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(18, 36);
            this.panelEx1.Margin = new System.Windows.Forms.Padding(2);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(2133, 49);
            this.panelEx1.TabIndex = 4;
            // 
            // btnOpenRecord
            // 
            this.btnOpenRecord.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOpenRecord.Location = new System.Drawing.Point(777, 6);
            this.btnOpenRecord.Margin = new System.Windows.Forms.Padding(2);
            this.btnOpenRecord.Name = "btnOpenRecord";
            this.btnOpenRecord.Size = new System.Drawing.Size(128, 37);
            this.btnOpenRecord.TabIndex = 23;
            this.btnOpenRecord.Text = "开仓记录";
            this.btnOpenRecord.UseVisualStyleBackColor = true;
            this.btnOpenRecord.Click += new System.EventHandler(this.btnOpenRecord_Click);
            // 
            // btnPloyFollow
            // 
            this.btnPloyFollow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPloyFollow.Location = new System.Drawing.Point(1977, 6);
            this.btnPloyFollow.Margin = new System.Windows.Forms.Padding(2);
            this.btnPloyFollow.Name = "btnPloyFollow";
            this.btnPloyFollow.Size = new System.Drawing.Size(145, 37);
            this.btnPloyFollow.TabIndex = 22;
            this.btnPloyFollow.Text = "策略跟随";
            this.btnPloyFollow.UseVisualStyleBackColor = true;
            this.btnPloyFollow.Click += new System.EventHandler(this.btnPloyFollow_Click);
            // 
            // btnBackTest
            // 
            this.btnBackTest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBackTest.Location = new System.Drawing.Point(688, 6);
            this.btnBackTest.Margin = new System.Windows.Forms.Padding(2);
            this.btnBackTest.Name = "btnBackTest";
            this.btnBackTest.Size = new System.Drawing.Size(83, 37);
            this.btnBackTest.TabIndex = 21;
            this.btnBackTest.Text = "回测";
            this.btnBackTest.UseVisualStyleBackColor = true;
            this.btnBackTest.Click += new System.EventHandler(this.btnBackTest_Click);
            // 
            // btnPreOrderQuery
            // 
            this.btnPreOrderQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPreOrderQuery.Location = new System.Drawing.Point(910, 6);
            this.btnPreOrderQuery.Margin = new System.Windows.Forms.Padding(2);
            this.btnPreOrderQuery.Name = "btnPreOrderQuery";
            this.btnPreOrderQuery.Size = new System.Drawing.Size(128, 37);
            this.btnPreOrderQuery.TabIndex = 20;
            this.btnPreOrderQuery.Text = "挂单查询";
            this.btnPreOrderQuery.UseVisualStyleBackColor = true;
            this.btnPreOrderQuery.Click += new System.EventHandler(this.btnPreOrderQuery_Click);
            // 
            // btnClosePosition
            // 
            this.btnClosePosition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClosePosition.Location = new System.Drawing.Point(1042, 6);
            this.btnClosePosition.Margin = new System.Windows.Forms.Padding(2);
            this.btnClosePosition.Name = "btnClosePosition";
            this.btnClosePosition.Size = new System.Drawing.Size(128, 37);
            this.btnClosePosition.TabIndex = 19;
            this.btnClosePosition.Text = "批量平仓";
            this.btnClosePosition.UseVisualStyleBackColor = true;
            this.btnClosePosition.Click += new System.EventHandler(this.btnClosePosition_Click);
            // 
            // btnSwitchTemplate
            // 
            this.btnSwitchTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSwitchTemplate.Location = new System.Drawing.Point(1174, 6);
            this.btnSwitchTemplate.Margin = new System.Windows.Forms.Padding(2);
            this.btnSwitchTemplate.Name = "btnSwitchTemplate";
            this.btnSwitchTemplate.Size = new System.Drawing.Size(128, 37);
            this.btnSwitchTemplate.TabIndex = 16;
            this.btnSwitchTemplate.Text = "切换模板";
            this.btnSwitchTemplate.UseVisualStyleBackColor = true;
            this.btnSwitchTemplate.Click += new System.EventHandler(this.btnSwitchTemplate_Click);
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
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.Location = new System.Drawing.Point(1307, 5);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(2);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(128, 37);
            this.btnAdd.TabIndex = 15;
            this.btnAdd.Text = "添加规则";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.Location = new System.Drawing.Point(1571, 6);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(2);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(128, 37);
            this.btnDelete.TabIndex = 14;
            this.btnDelete.Text = "删除选中";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // txtSearchKey
            // 
            this.txtSearchKey.Location = new System.Drawing.Point(471, 9);
            this.txtSearchKey.Margin = new System.Windows.Forms.Padding(2);
            this.txtSearchKey.Name = "txtSearchKey";
            this.txtSearchKey.Size = new System.Drawing.Size(105, 31);
            this.txtSearchKey.TabIndex = 13;
            // 
            // btnModifyReinforce
            // 
            this.btnModifyReinforce.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnModifyReinforce.Location = new System.Drawing.Point(1704, 6);
            this.btnModifyReinforce.Margin = new System.Windows.Forms.Padding(2);
            this.btnModifyReinforce.Name = "btnModifyReinforce";
            this.btnModifyReinforce.Size = new System.Drawing.Size(119, 37);
            this.btnModifyReinforce.TabIndex = 11;
            this.btnModifyReinforce.Text = "调整规则";
            this.btnModifyReinforce.UseVisualStyleBackColor = true;
            this.btnModifyReinforce.Click += new System.EventHandler(this.btnModifyReinforce_Click);
            // 
            // btnInitJob
            // 
            this.btnInitJob.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnInitJob.Location = new System.Drawing.Point(1828, 6);
            this.btnInitJob.Margin = new System.Windows.Forms.Padding(2);
            this.btnInitJob.Name = "btnInitJob";
            this.btnInitJob.Size = new System.Drawing.Size(145, 37);
            this.btnInitJob.TabIndex = 10;
            this.btnInitJob.Text = "初始化选中";
            this.btnInitJob.UseVisualStyleBackColor = true;
            this.btnInitJob.Click += new System.EventHandler(this.btnInitJob_Click);
            // 
            // btnStatusOP
            // 
            this.btnStatusOP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStatusOP.Location = new System.Drawing.Point(1439, 6);
            this.btnStatusOP.Margin = new System.Windows.Forms.Padding(2);
            this.btnStatusOP.Name = "btnStatusOP";
            this.btnStatusOP.Size = new System.Drawing.Size(128, 37);
            this.btnStatusOP.TabIndex = 9;
            this.btnStatusOP.Text = "停止选中";
            this.btnStatusOP.UseVisualStyleBackColor = true;
            this.btnStatusOP.Click += new System.EventHandler(this.btnStatusOP_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(583, 7);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(2);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(101, 37);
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
            // panelEx2
            // 
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx2.Location = new System.Drawing.Point(18, 18);
            this.panelEx2.Margin = new System.Windows.Forms.Padding(2);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(2133, 18);
            this.panelEx2.TabIndex = 6;
            // 
            // FrmCoinsContract
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(2169, 915);
            this.Controls.Add(this.groupBoxNiceEx1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmCoinsContract";
            this.Text = "高频合约";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmCoinsContract_FormClosing);
            this.Load += new System.EventHandler(this.FrmCoinsContract_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmCoinsContract_KeyDown);
            this.groupBoxNiceEx1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
            this.panelEx5.ResumeLayout(false);
            this.panelEx5.PerformLayout();
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private ControlLibs.GroupBoxNiceEx.GroupBoxNiceEx groupBoxNiceEx1;
        private ControlLibs.DataGridViewNiceEx.DataGridViewNiceEx dgvList;
        private ControlLibs.PanelEx.PanelEx panelEx5;
        private System.Windows.Forms.Button btnCheckCancel;
        private System.Windows.Forms.Button btnInverse;
        private System.Windows.Forms.Button btnCheckAll;
        private ControlLibs.LabelEx.LabelEx lblProfits;
        private ControlLibs.PanelEx.PanelEx panelEx1;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboQuoteCoins;
        private ControlLibs.ButtonEx.ButtonEx btnAdd;
        private ControlLibs.ButtonEx.ButtonEx btnDelete;
        private ControlLibs.TextBoxEx.TextBoxEx txtSearchKey;
        private ControlLibs.ButtonEx.ButtonEx btnModifyReinforce;
        private ControlLibs.ButtonEx.ButtonEx btnInitJob;
        private ControlLibs.ButtonEx.ButtonEx btnStatusOP;
        private ControlLibs.ButtonEx.ButtonEx btnSearch;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboAccount;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboApiCode;
        private ControlLibs.PanelEx.PanelEx panelEx2;
        private ControlLibs.ButtonEx.ButtonEx btnSwitchTemplate;
        private ControlLibs.ButtonEx.ButtonEx btnClosePosition;
        private ControlLibs.ButtonEx.ButtonEx btnPreOrderQuery;
        private ControlLibs.ButtonEx.ButtonEx btnBackTest;
        private ControlLibs.ButtonEx.ButtonEx btnPloyFollow;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewCheckBoxColumn chkTrade;
        private System.Windows.Forms.DataGridViewTextBoxColumn ApiName;
        private System.Windows.Forms.DataGridViewTextBoxColumn AccountName;
        private System.Windows.Forms.DataGridViewTextBoxColumn TimeTypeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn PloyFollow;
        private System.Windows.Forms.DataGridViewTextBoxColumn CheckPointPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn CheckPointTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn CurrentPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn PositionPriceName;
        private System.Windows.Forms.DataGridViewTextBoxColumn PositionDetails;
        private System.Windows.Forms.DataGridViewTextBoxColumn CoinsAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn PreProfitsAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn PreProfitsPercent;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProfitsAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn LastMessage;
        private System.Windows.Forms.DataGridViewTextBoxColumn StatusName;
        private ControlLibs.ButtonEx.ButtonEx btnOpenRecord;
    }
}
