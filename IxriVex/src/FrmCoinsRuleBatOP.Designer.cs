namespace IxriVex
{
    partial class FrmCoinsRuleBatOP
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCoinsRuleBatOP));
            this.txtDropPercent = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx10 = new ControlLibs.LabelEx.LabelEx();
            this.txtBuyAmt = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx8 = new ControlLibs.LabelEx.LabelEx();
            this.btnCancel = new ControlLibs.ButtonEx.ButtonEx();
            this.btnSave = new ControlLibs.ButtonEx.ButtonEx();
            this.txtReinforceTimes = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx7 = new ControlLibs.LabelEx.LabelEx();
            this.txtSellPercentLimit = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx6 = new ControlLibs.LabelEx.LabelEx();
            this.txtBuyPercentLimit = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx5 = new ControlLibs.LabelEx.LabelEx();
            this.txtBuyTimeLimit = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx4 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx3 = new ControlLibs.LabelEx.LabelEx();
            this.cboAccount = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.labelEx2 = new ControlLibs.LabelEx.LabelEx();
            this.cboApiCode = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.labelEx1 = new ControlLibs.LabelEx.LabelEx();
            this.cboEqualCoin = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.groupBoxEx1 = new ControlLibs.GroupBoxEx.GroupBoxEx();
            this.pnlSRDgv = new ControlLibs.PanelEx.PanelEx();
            this.dgvSRList = new ControlLibs.DataGridViewEx.DataGridViewEx();
            this.ReinforceFeeTypeValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sReinforceFeeType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sReinforceRate = new ControlLibs.DataGridViewEx.DigitColumn.DigitTextBoxColumn();
            this.sReinforcePercent = new ControlLibs.DataGridViewEx.DigitColumn.DigitTextBoxColumn();
            this.sReinforcePercentBack = new ControlLibs.DataGridViewEx.DigitColumn.DigitTextBoxColumn();
            this.pnlSRBar = new ControlLibs.PanelEx.PanelEx();
            this.btnDeleteSR = new ControlLibs.ButtonEx.ButtonEx();
            this.btnMdySR = new ControlLibs.ButtonEx.ButtonEx();
            this.btnAddSR = new ControlLibs.ButtonEx.ButtonEx();
            this.labelEx11 = new ControlLibs.LabelEx.LabelEx();
            this.chkEnableSuperReinforce = new ControlLibs.CheckBoxEx.CheckBoxEx();
            this.groupBoxEx2 = new ControlLibs.GroupBoxEx.GroupBoxEx();
            this.labelEx41 = new ControlLibs.LabelEx.LabelEx();
            this.txtMinTradeAmt = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx31 = new ControlLibs.LabelEx.LabelEx();
            this.cboCancelExpireLenUnit = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.chkCloseGridProfit = new ControlLibs.CheckBoxEx.CheckBoxEx();
            this.chkEnableEQPriceCheck = new ControlLibs.CheckBoxEx.CheckBoxEx();
            this.labelEx39 = new ControlLibs.LabelEx.LabelEx();
            this.txtCloseGridPosition = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx40 = new ControlLibs.LabelEx.LabelEx();
            this.txtAmendPercentBack = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx16 = new ControlLibs.LabelEx.LabelEx();
            this.cboCancelPartialType = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.labelEx32 = new ControlLibs.LabelEx.LabelEx();
            this.txtCancelExpireLen = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx30 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx24 = new ControlLibs.LabelEx.LabelEx();
            this.txtCheckAmt = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx23 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx22 = new ControlLibs.LabelEx.LabelEx();
            this.cboDepthType = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.chkLoopStop = new ControlLibs.CheckBoxEx.CheckBoxEx();
            this.txtReinforceRate = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx19 = new ControlLibs.LabelEx.LabelEx();
            this.txtSellPercentBack = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx21 = new ControlLibs.LabelEx.LabelEx();
            this.txtBuyPercentBack = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx20 = new ControlLibs.LabelEx.LabelEx();
            this.txtReinforcePercentBack = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx25 = new ControlLibs.LabelEx.LabelEx();
            this.txtReinforcePercent = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx26 = new ControlLibs.LabelEx.LabelEx();
            this.cboReinforceType = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.labelEx28 = new ControlLibs.LabelEx.LabelEx();
            this.cboReinforceSale = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.labelEx29 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx34 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx33 = new ControlLibs.LabelEx.LabelEx();
            this.cboReinforceFeeType = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.btnFillWithTemp = new ControlLibs.ButtonEx.ButtonEx();
            this.txtPullUpRate = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx14 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx13 = new ControlLibs.LabelEx.LabelEx();
            this.txtPullStopLen = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx12 = new ControlLibs.LabelEx.LabelEx();
            this.cboPullType = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.labelEx15 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx9 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx17 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx36 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx18 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx27 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx35 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx37 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx38 = new ControlLibs.LabelEx.LabelEx();
            this.groupBoxEx1.SuspendLayout();
            this.pnlSRDgv.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSRList)).BeginInit();
            this.pnlSRBar.SuspendLayout();
            this.groupBoxEx2.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtDropPercent
            // 
            this.txtDropPercent.CanMinus = false;
            this.txtDropPercent.DecimalDigits = 2;
            this.txtDropPercent.Location = new System.Drawing.Point(194, 580);
            this.txtDropPercent.Name = "txtDropPercent";
            this.txtDropPercent.Size = new System.Drawing.Size(325, 31);
            this.txtDropPercent.TabIndex = 51;
            // 
            // labelEx10
            // 
            this.labelEx10.Location = new System.Drawing.Point(0, 576);
            this.labelEx10.Name = "labelEx10";
            this.labelEx10.Size = new System.Drawing.Size(180, 42);
            this.labelEx10.TabIndex = 50;
            this.labelEx10.Text = "资产止损比例：";
            this.labelEx10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtBuyAmt
            // 
            this.txtBuyAmt.CanMinus = false;
            this.txtBuyAmt.DecimalDigits = 8;
            this.txtBuyAmt.Location = new System.Drawing.Point(194, 262);
            this.txtBuyAmt.Name = "txtBuyAmt";
            this.txtBuyAmt.Size = new System.Drawing.Size(325, 31);
            this.txtBuyAmt.TabIndex = 41;
            // 
            // labelEx8
            // 
            this.labelEx8.Location = new System.Drawing.Point(4, 254);
            this.labelEx8.Name = "labelEx8";
            this.labelEx8.Size = new System.Drawing.Size(180, 42);
            this.labelEx8.TabIndex = 46;
            this.labelEx8.Text = "买入金额：";
            this.labelEx8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(772, 607);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(152, 46);
            this.btnCancel.TabIndex = 69;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(604, 607);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(152, 46);
            this.btnSave.TabIndex = 68;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtReinforceTimes
            // 
            this.txtReinforceTimes.CanMinus = false;
            this.txtReinforceTimes.DecimalDigits = 0;
            this.txtReinforceTimes.Location = new System.Drawing.Point(194, 303);
            this.txtReinforceTimes.Name = "txtReinforceTimes";
            this.txtReinforceTimes.Size = new System.Drawing.Size(325, 31);
            this.txtReinforceTimes.TabIndex = 42;
            // 
            // labelEx7
            // 
            this.labelEx7.Location = new System.Drawing.Point(4, 294);
            this.labelEx7.Name = "labelEx7";
            this.labelEx7.Size = new System.Drawing.Size(180, 42);
            this.labelEx7.TabIndex = 40;
            this.labelEx7.Text = "最多补仓次数：";
            this.labelEx7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSellPercentLimit
            // 
            this.txtSellPercentLimit.CanMinus = false;
            this.txtSellPercentLimit.DecimalDigits = 2;
            this.txtSellPercentLimit.Location = new System.Drawing.Point(194, 223);
            this.txtSellPercentLimit.Name = "txtSellPercentLimit";
            this.txtSellPercentLimit.Size = new System.Drawing.Size(76, 31);
            this.txtSellPercentLimit.TabIndex = 39;
            // 
            // labelEx6
            // 
            this.labelEx6.Location = new System.Drawing.Point(4, 215);
            this.labelEx6.Name = "labelEx6";
            this.labelEx6.Size = new System.Drawing.Size(180, 42);
            this.labelEx6.TabIndex = 38;
            this.labelEx6.Text = "卖出涨幅：";
            this.labelEx6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtBuyPercentLimit
            // 
            this.txtBuyPercentLimit.CanMinus = false;
            this.txtBuyPercentLimit.DecimalDigits = 2;
            this.txtBuyPercentLimit.Location = new System.Drawing.Point(194, 183);
            this.txtBuyPercentLimit.Name = "txtBuyPercentLimit";
            this.txtBuyPercentLimit.Size = new System.Drawing.Size(76, 31);
            this.txtBuyPercentLimit.TabIndex = 37;
            // 
            // labelEx5
            // 
            this.labelEx5.Location = new System.Drawing.Point(4, 174);
            this.labelEx5.Name = "labelEx5";
            this.labelEx5.Size = new System.Drawing.Size(180, 42);
            this.labelEx5.TabIndex = 36;
            this.labelEx5.Text = "买入跌幅：";
            this.labelEx5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtBuyTimeLimit
            // 
            this.txtBuyTimeLimit.CanMinus = false;
            this.txtBuyTimeLimit.DecimalDigits = 0;
            this.txtBuyTimeLimit.Location = new System.Drawing.Point(194, 141);
            this.txtBuyTimeLimit.Name = "txtBuyTimeLimit";
            this.txtBuyTimeLimit.Size = new System.Drawing.Size(259, 31);
            this.txtBuyTimeLimit.TabIndex = 35;
            // 
            // labelEx4
            // 
            this.labelEx4.Location = new System.Drawing.Point(22, 132);
            this.labelEx4.Name = "labelEx4";
            this.labelEx4.Size = new System.Drawing.Size(163, 42);
            this.labelEx4.TabIndex = 34;
            this.labelEx4.Text = "监视时长：";
            this.labelEx4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelEx3
            // 
            this.labelEx3.Location = new System.Drawing.Point(0, 93);
            this.labelEx3.Name = "labelEx3";
            this.labelEx3.Size = new System.Drawing.Size(187, 42);
            this.labelEx3.TabIndex = 31;
            this.labelEx3.Text = "计价币：";
            this.labelEx3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboAccount
            // 
            this.cboAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAccount.FormattingEnabled = true;
            this.cboAccount.Location = new System.Drawing.Point(194, 61);
            this.cboAccount.Name = "cboAccount";
            this.cboAccount.Size = new System.Drawing.Size(325, 29);
            this.cboAccount.TabIndex = 30;
            // 
            // labelEx2
            // 
            this.labelEx2.Location = new System.Drawing.Point(4, 52);
            this.labelEx2.Name = "labelEx2";
            this.labelEx2.Size = new System.Drawing.Size(183, 42);
            this.labelEx2.TabIndex = 29;
            this.labelEx2.Text = "交易账户：";
            this.labelEx2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboApiCode
            // 
            this.cboApiCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboApiCode.FormattingEnabled = true;
            this.cboApiCode.Location = new System.Drawing.Point(194, 23);
            this.cboApiCode.Name = "cboApiCode";
            this.cboApiCode.Size = new System.Drawing.Size(325, 29);
            this.cboApiCode.TabIndex = 28;
            this.cboApiCode.SelectedIndexChanged += new System.EventHandler(this.cboApiCode_SelectedIndexChanged);
            // 
            // labelEx1
            // 
            this.labelEx1.Location = new System.Drawing.Point(0, 12);
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.Size = new System.Drawing.Size(187, 42);
            this.labelEx1.TabIndex = 27;
            this.labelEx1.Text = "交易所：";
            this.labelEx1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboEqualCoin
            // 
            this.cboEqualCoin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEqualCoin.FormattingEnabled = true;
            this.cboEqualCoin.Location = new System.Drawing.Point(194, 102);
            this.cboEqualCoin.Name = "cboEqualCoin";
            this.cboEqualCoin.Size = new System.Drawing.Size(325, 29);
            this.cboEqualCoin.TabIndex = 31;
            // 
            // groupBoxEx1
            // 
            this.groupBoxEx1.Controls.Add(this.pnlSRDgv);
            this.groupBoxEx1.Controls.Add(this.pnlSRBar);
            this.groupBoxEx1.Controls.Add(this.chkEnableSuperReinforce);
            this.groupBoxEx1.Location = new System.Drawing.Point(543, 25);
            this.groupBoxEx1.Name = "groupBoxEx1";
            this.groupBoxEx1.Size = new System.Drawing.Size(633, 221);
            this.groupBoxEx1.TabIndex = 52;
            this.groupBoxEx1.TabStop = false;
            // 
            // pnlSRDgv
            // 
            this.pnlSRDgv.Controls.Add(this.dgvSRList);
            this.pnlSRDgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSRDgv.Location = new System.Drawing.Point(3, 74);
            this.pnlSRDgv.Name = "pnlSRDgv";
            this.pnlSRDgv.Size = new System.Drawing.Size(627, 144);
            this.pnlSRDgv.TabIndex = 4;
            // 
            // dgvSRList
            // 
            this.dgvSRList.AllowUserToAddRows = false;
            this.dgvSRList.AllowUserToDeleteRows = false;
            this.dgvSRList.AllowUserToResizeRows = false;
            this.dgvSRList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvSRList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSRList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ReinforceFeeTypeValue,
            this.sReinforceFeeType,
            this.sReinforceRate,
            this.sReinforcePercent,
            this.sReinforcePercentBack});
            this.dgvSRList.DisplaySumRowHeader = false;
            this.dgvSRList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSRList.Location = new System.Drawing.Point(0, 0);
            this.dgvSRList.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("dgvSRList.MergeColumnNames")));
            this.dgvSRList.MultiSelect = false;
            this.dgvSRList.Name = "dgvSRList";
            this.dgvSRList.ReadOnly = true;
            this.dgvSRList.RowHeadersVisible = false;
            this.dgvSRList.RowHeadersWidth = 20;
            this.dgvSRList.RowTemplate.Height = 23;
            this.dgvSRList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSRList.Size = new System.Drawing.Size(627, 144);
            this.dgvSRList.SummaryColumns = new string[0];
            this.dgvSRList.SummaryRowBackColor = System.Drawing.Color.White;
            this.dgvSRList.SummaryRowSpace = 0;
            this.dgvSRList.SummaryRowVisible = false;
            this.dgvSRList.SumRowHeaderText = "合计";
            this.dgvSRList.SumRowHeaderTextBold = true;
            this.dgvSRList.TabIndex = 1;
            // 
            // ReinforceFeeTypeValue
            // 
            this.ReinforceFeeTypeValue.HeaderText = "ReinforceFeeTypeValue";
            this.ReinforceFeeTypeValue.Name = "ReinforceFeeTypeValue";
            this.ReinforceFeeTypeValue.ReadOnly = true;
            this.ReinforceFeeTypeValue.Visible = false;
            // 
            // sReinforceFeeType
            // 
            this.sReinforceFeeType.HeaderText = "补仓方式";
            this.sReinforceFeeType.Name = "sReinforceFeeType";
            this.sReinforceFeeType.ReadOnly = true;
            this.sReinforceFeeType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.sReinforceFeeType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // sReinforceRate
            // 
            this.sReinforceRate.HeaderText = "补仓倍率";
            this.sReinforceRate.Name = "sReinforceRate";
            this.sReinforceRate.ReadOnly = true;
            // 
            // sReinforcePercent
            // 
            this.sReinforcePercent.HeaderText = "补仓跌幅";
            this.sReinforcePercent.Name = "sReinforcePercent";
            this.sReinforcePercent.ReadOnly = true;
            // 
            // sReinforcePercentBack
            // 
            this.sReinforcePercentBack.HeaderText = "回调比例";
            this.sReinforcePercentBack.Name = "sReinforcePercentBack";
            this.sReinforcePercentBack.ReadOnly = true;
            // 
            // pnlSRBar
            // 
            this.pnlSRBar.Controls.Add(this.btnDeleteSR);
            this.pnlSRBar.Controls.Add(this.btnMdySR);
            this.pnlSRBar.Controls.Add(this.btnAddSR);
            this.pnlSRBar.Controls.Add(this.labelEx11);
            this.pnlSRBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSRBar.Location = new System.Drawing.Point(3, 27);
            this.pnlSRBar.Name = "pnlSRBar";
            this.pnlSRBar.Size = new System.Drawing.Size(627, 47);
            this.pnlSRBar.TabIndex = 3;
            // 
            // btnDeleteSR
            // 
            this.btnDeleteSR.Location = new System.Drawing.Point(546, 4);
            this.btnDeleteSR.Name = "btnDeleteSR";
            this.btnDeleteSR.Size = new System.Drawing.Size(72, 40);
            this.btnDeleteSR.TabIndex = 3;
            this.btnDeleteSR.Text = "删除";
            this.btnDeleteSR.UseVisualStyleBackColor = true;
            this.btnDeleteSR.Click += new System.EventHandler(this.btnDeleteSR_Click);
            // 
            // btnMdySR
            // 
            this.btnMdySR.Location = new System.Drawing.Point(468, 4);
            this.btnMdySR.Name = "btnMdySR";
            this.btnMdySR.Size = new System.Drawing.Size(72, 40);
            this.btnMdySR.TabIndex = 2;
            this.btnMdySR.Text = "修改";
            this.btnMdySR.UseVisualStyleBackColor = true;
            this.btnMdySR.Click += new System.EventHandler(this.btnMdySR_Click);
            // 
            // btnAddSR
            // 
            this.btnAddSR.Location = new System.Drawing.Point(391, 4);
            this.btnAddSR.Name = "btnAddSR";
            this.btnAddSR.Size = new System.Drawing.Size(72, 40);
            this.btnAddSR.TabIndex = 1;
            this.btnAddSR.Text = "添加";
            this.btnAddSR.UseVisualStyleBackColor = true;
            this.btnAddSR.Click += new System.EventHandler(this.btnAddSR_Click);
            // 
            // labelEx11
            // 
            this.labelEx11.AutoSize = true;
            this.labelEx11.Location = new System.Drawing.Point(10, 16);
            this.labelEx11.Name = "labelEx11";
            this.labelEx11.Size = new System.Drawing.Size(178, 21);
            this.labelEx11.TabIndex = 0;
            this.labelEx11.Text = "按行顺序表示仓次";
            // 
            // chkEnableSuperReinforce
            // 
            this.chkEnableSuperReinforce.AutoSize = true;
            this.chkEnableSuperReinforce.Location = new System.Drawing.Point(22, 1);
            this.chkEnableSuperReinforce.Name = "chkEnableSuperReinforce";
            this.chkEnableSuperReinforce.Size = new System.Drawing.Size(162, 25);
            this.chkEnableSuperReinforce.TabIndex = 52;
            this.chkEnableSuperReinforce.Text = "启用高级补仓";
            this.chkEnableSuperReinforce.UseVisualStyleBackColor = true;
            this.chkEnableSuperReinforce.CheckedChanged += new System.EventHandler(this.chkEnableSuperReinforce_CheckedChanged);
            // 
            // groupBoxEx2
            // 
            this.groupBoxEx2.Controls.Add(this.labelEx41);
            this.groupBoxEx2.Controls.Add(this.txtMinTradeAmt);
            this.groupBoxEx2.Controls.Add(this.labelEx31);
            this.groupBoxEx2.Controls.Add(this.cboCancelExpireLenUnit);
            this.groupBoxEx2.Controls.Add(this.chkCloseGridProfit);
            this.groupBoxEx2.Controls.Add(this.chkEnableEQPriceCheck);
            this.groupBoxEx2.Controls.Add(this.labelEx39);
            this.groupBoxEx2.Controls.Add(this.txtCloseGridPosition);
            this.groupBoxEx2.Controls.Add(this.labelEx40);
            this.groupBoxEx2.Controls.Add(this.txtAmendPercentBack);
            this.groupBoxEx2.Controls.Add(this.labelEx16);
            this.groupBoxEx2.Controls.Add(this.cboCancelPartialType);
            this.groupBoxEx2.Controls.Add(this.labelEx32);
            this.groupBoxEx2.Controls.Add(this.txtCancelExpireLen);
            this.groupBoxEx2.Controls.Add(this.labelEx30);
            this.groupBoxEx2.Controls.Add(this.labelEx24);
            this.groupBoxEx2.Controls.Add(this.txtCheckAmt);
            this.groupBoxEx2.Controls.Add(this.labelEx23);
            this.groupBoxEx2.Controls.Add(this.labelEx22);
            this.groupBoxEx2.Controls.Add(this.cboDepthType);
            this.groupBoxEx2.Controls.Add(this.chkLoopStop);
            this.groupBoxEx2.Location = new System.Drawing.Point(543, 262);
            this.groupBoxEx2.Name = "groupBoxEx2";
            this.groupBoxEx2.Size = new System.Drawing.Size(633, 328);
            this.groupBoxEx2.TabIndex = 57;
            this.groupBoxEx2.TabStop = false;
            this.groupBoxEx2.Text = "其他设置";
            // 
            // labelEx41
            // 
            this.labelEx41.AutoSize = true;
            this.labelEx41.Location = new System.Drawing.Point(336, 156);
            this.labelEx41.Name = "labelEx41";
            this.labelEx41.Size = new System.Drawing.Size(178, 21);
            this.labelEx41.TabIndex = 88;
            this.labelEx41.Text = "视为未成交并记录";
            // 
            // txtMinTradeAmt
            // 
            this.txtMinTradeAmt.CanMinus = false;
            this.txtMinTradeAmt.DecimalDigits = 8;
            this.txtMinTradeAmt.Location = new System.Drawing.Point(190, 151);
            this.txtMinTradeAmt.Name = "txtMinTradeAmt";
            this.txtMinTradeAmt.Size = new System.Drawing.Size(140, 31);
            this.txtMinTradeAmt.TabIndex = 87;
            // 
            // labelEx31
            // 
            this.labelEx31.Location = new System.Drawing.Point(3, 142);
            this.labelEx31.Name = "labelEx31";
            this.labelEx31.Size = new System.Drawing.Size(182, 44);
            this.labelEx31.TabIndex = 86;
            this.labelEx31.Text = "成交额少于：";
            this.labelEx31.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboCancelExpireLenUnit
            // 
            this.cboCancelExpireLenUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCancelExpireLenUnit.FormattingEnabled = true;
            this.cboCancelExpireLenUnit.Location = new System.Drawing.Point(549, 109);
            this.cboCancelExpireLenUnit.Name = "cboCancelExpireLenUnit";
            this.cboCancelExpireLenUnit.Size = new System.Drawing.Size(49, 29);
            this.cboCancelExpireLenUnit.TabIndex = 82;
            // 
            // chkCloseGridProfit
            // 
            this.chkCloseGridProfit.AutoSize = true;
            this.chkCloseGridProfit.Location = new System.Drawing.Point(398, 32);
            this.chkCloseGridProfit.Name = "chkCloseGridProfit";
            this.chkCloseGridProfit.Size = new System.Drawing.Size(225, 25);
            this.chkCloseGridProfit.TabIndex = 79;
            this.chkCloseGridProfit.Text = "盈利关闭补仓单套利";
            this.chkCloseGridProfit.UseVisualStyleBackColor = true;
            // 
            // chkEnableEQPriceCheck
            // 
            this.chkEnableEQPriceCheck.AutoSize = true;
            this.chkEnableEQPriceCheck.Location = new System.Drawing.Point(202, 32);
            this.chkEnableEQPriceCheck.Name = "chkEnableEQPriceCheck";
            this.chkEnableEQPriceCheck.Size = new System.Drawing.Size(183, 25);
            this.chkEnableEQPriceCheck.TabIndex = 77;
            this.chkEnableEQPriceCheck.Text = "计价币波动抵消";
            this.chkEnableEQPriceCheck.UseVisualStyleBackColor = true;
            // 
            // labelEx39
            // 
            this.labelEx39.AutoSize = true;
            this.labelEx39.Location = new System.Drawing.Point(335, 282);
            this.labelEx39.Name = "labelEx39";
            this.labelEx39.Size = new System.Drawing.Size(262, 21);
            this.labelEx39.TabIndex = 72;
            this.labelEx39.Text = "次补仓关闭补仓单参与套利";
            // 
            // txtCloseGridPosition
            // 
            this.txtCloseGridPosition.CanMinus = false;
            this.txtCloseGridPosition.DecimalDigits = 0;
            this.txtCloseGridPosition.Location = new System.Drawing.Point(190, 276);
            this.txtCloseGridPosition.Name = "txtCloseGridPosition";
            this.txtCloseGridPosition.Size = new System.Drawing.Size(140, 31);
            this.txtCloseGridPosition.TabIndex = 71;
            // 
            // labelEx40
            // 
            this.labelEx40.Location = new System.Drawing.Point(6, 270);
            this.labelEx40.Name = "labelEx40";
            this.labelEx40.Size = new System.Drawing.Size(178, 42);
            this.labelEx40.TabIndex = 70;
            this.labelEx40.Text = "在第：";
            this.labelEx40.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtAmendPercentBack
            // 
            this.txtAmendPercentBack.CanMinus = false;
            this.txtAmendPercentBack.DecimalDigits = 2;
            this.txtAmendPercentBack.Location = new System.Drawing.Point(193, 236);
            this.txtAmendPercentBack.Name = "txtAmendPercentBack";
            this.txtAmendPercentBack.Size = new System.Drawing.Size(299, 31);
            this.txtAmendPercentBack.TabIndex = 69;
            // 
            // labelEx16
            // 
            this.labelEx16.Location = new System.Drawing.Point(6, 230);
            this.labelEx16.Name = "labelEx16";
            this.labelEx16.Size = new System.Drawing.Size(182, 42);
            this.labelEx16.TabIndex = 68;
            this.labelEx16.Text = "回调调整系数：";
            this.labelEx16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboCancelPartialType
            // 
            this.cboCancelPartialType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCancelPartialType.FormattingEnabled = true;
            this.cboCancelPartialType.Location = new System.Drawing.Point(193, 195);
            this.cboCancelPartialType.Name = "cboCancelPartialType";
            this.cboCancelPartialType.Size = new System.Drawing.Size(306, 29);
            this.cboCancelPartialType.TabIndex = 67;
            // 
            // labelEx32
            // 
            this.labelEx32.Location = new System.Drawing.Point(6, 187);
            this.labelEx32.Name = "labelEx32";
            this.labelEx32.Size = new System.Drawing.Size(182, 42);
            this.labelEx32.TabIndex = 59;
            this.labelEx32.Text = "部分完成撤单：";
            this.labelEx32.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCancelExpireLen
            // 
            this.txtCancelExpireLen.CanMinus = false;
            this.txtCancelExpireLen.DecimalDigits = 0;
            this.txtCancelExpireLen.Location = new System.Drawing.Point(487, 108);
            this.txtCancelExpireLen.Name = "txtCancelExpireLen";
            this.txtCancelExpireLen.Size = new System.Drawing.Size(56, 31);
            this.txtCancelExpireLen.TabIndex = 66;
            // 
            // labelEx30
            // 
            this.labelEx30.Location = new System.Drawing.Point(297, 102);
            this.labelEx30.Name = "labelEx30";
            this.labelEx30.Size = new System.Drawing.Size(185, 42);
            this.labelEx30.TabIndex = 56;
            this.labelEx30.Text = "下单超时时长：";
            this.labelEx30.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelEx24
            // 
            this.labelEx24.AutoSize = true;
            this.labelEx24.Location = new System.Drawing.Point(255, 113);
            this.labelEx24.Name = "labelEx24";
            this.labelEx24.Size = new System.Drawing.Size(31, 21);
            this.labelEx24.TabIndex = 22;
            this.labelEx24.Text = "倍";
            // 
            // txtCheckAmt
            // 
            this.txtCheckAmt.CanMinus = false;
            this.txtCheckAmt.DecimalDigits = 2;
            this.txtCheckAmt.Location = new System.Drawing.Point(193, 110);
            this.txtCheckAmt.Name = "txtCheckAmt";
            this.txtCheckAmt.Size = new System.Drawing.Size(56, 31);
            this.txtCheckAmt.TabIndex = 65;
            // 
            // labelEx23
            // 
            this.labelEx23.Location = new System.Drawing.Point(3, 102);
            this.labelEx23.Name = "labelEx23";
            this.labelEx23.Size = new System.Drawing.Size(184, 42);
            this.labelEx23.TabIndex = 20;
            this.labelEx23.Text = "买(卖)N价总量：";
            this.labelEx23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelEx22
            // 
            this.labelEx22.Location = new System.Drawing.Point(3, 62);
            this.labelEx22.Name = "labelEx22";
            this.labelEx22.Size = new System.Drawing.Size(184, 42);
            this.labelEx22.TabIndex = 19;
            this.labelEx22.Text = "行情价格采用：";
            this.labelEx22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboDepthType
            // 
            this.cboDepthType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDepthType.FormattingEnabled = true;
            this.cboDepthType.Location = new System.Drawing.Point(193, 70);
            this.cboDepthType.Name = "cboDepthType";
            this.cboDepthType.Size = new System.Drawing.Size(306, 29);
            this.cboDepthType.TabIndex = 64;
            // 
            // chkLoopStop
            // 
            this.chkLoopStop.AutoSize = true;
            this.chkLoopStop.Location = new System.Drawing.Point(9, 34);
            this.chkLoopStop.Name = "chkLoopStop";
            this.chkLoopStop.Size = new System.Drawing.Size(183, 25);
            this.chkLoopStop.TabIndex = 63;
            this.chkLoopStop.Text = "循环完成后停止";
            this.chkLoopStop.UseVisualStyleBackColor = true;
            // 
            // txtReinforceRate
            // 
            this.txtReinforceRate.CanMinus = false;
            this.txtReinforceRate.DecimalDigits = 2;
            this.txtReinforceRate.Location = new System.Drawing.Point(396, 342);
            this.txtReinforceRate.Name = "txtReinforceRate";
            this.txtReinforceRate.Size = new System.Drawing.Size(92, 31);
            this.txtReinforceRate.TabIndex = 44;
            // 
            // labelEx19
            // 
            this.labelEx19.Location = new System.Drawing.Point(0, 336);
            this.labelEx19.Name = "labelEx19";
            this.labelEx19.Size = new System.Drawing.Size(180, 42);
            this.labelEx19.TabIndex = 59;
            this.labelEx19.Text = "补仓倍率：";
            this.labelEx19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSellPercentBack
            // 
            this.txtSellPercentBack.CanMinus = false;
            this.txtSellPercentBack.DecimalDigits = 2;
            this.txtSellPercentBack.Location = new System.Drawing.Point(416, 223);
            this.txtSellPercentBack.Name = "txtSellPercentBack";
            this.txtSellPercentBack.Size = new System.Drawing.Size(76, 31);
            this.txtSellPercentBack.TabIndex = 40;
            // 
            // labelEx21
            // 
            this.labelEx21.Location = new System.Drawing.Point(299, 228);
            this.labelEx21.Name = "labelEx21";
            this.labelEx21.Size = new System.Drawing.Size(108, 21);
            this.labelEx21.TabIndex = 63;
            this.labelEx21.Text = "回调：";
            this.labelEx21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtBuyPercentBack
            // 
            this.txtBuyPercentBack.CanMinus = false;
            this.txtBuyPercentBack.DecimalDigits = 2;
            this.txtBuyPercentBack.Location = new System.Drawing.Point(416, 184);
            this.txtBuyPercentBack.Name = "txtBuyPercentBack";
            this.txtBuyPercentBack.Size = new System.Drawing.Size(76, 31);
            this.txtBuyPercentBack.TabIndex = 38;
            // 
            // labelEx20
            // 
            this.labelEx20.Location = new System.Drawing.Point(299, 186);
            this.labelEx20.Name = "labelEx20";
            this.labelEx20.Size = new System.Drawing.Size(108, 21);
            this.labelEx20.TabIndex = 62;
            this.labelEx20.Text = "回调：";
            this.labelEx20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtReinforcePercentBack
            // 
            this.txtReinforcePercentBack.CanMinus = false;
            this.txtReinforcePercentBack.DecimalDigits = 2;
            this.txtReinforcePercentBack.Location = new System.Drawing.Point(416, 381);
            this.txtReinforcePercentBack.Name = "txtReinforcePercentBack";
            this.txtReinforcePercentBack.Size = new System.Drawing.Size(72, 31);
            this.txtReinforcePercentBack.TabIndex = 46;
            // 
            // labelEx25
            // 
            this.labelEx25.Location = new System.Drawing.Point(299, 387);
            this.labelEx25.Name = "labelEx25";
            this.labelEx25.Size = new System.Drawing.Size(108, 21);
            this.labelEx25.TabIndex = 67;
            this.labelEx25.Text = "回调：";
            this.labelEx25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtReinforcePercent
            // 
            this.txtReinforcePercent.CanMinus = true;
            this.txtReinforcePercent.DecimalDigits = 2;
            this.txtReinforcePercent.Location = new System.Drawing.Point(194, 382);
            this.txtReinforcePercent.Name = "txtReinforcePercent";
            this.txtReinforcePercent.Size = new System.Drawing.Size(76, 31);
            this.txtReinforcePercent.TabIndex = 45;
            // 
            // labelEx26
            // 
            this.labelEx26.Location = new System.Drawing.Point(4, 373);
            this.labelEx26.Name = "labelEx26";
            this.labelEx26.Size = new System.Drawing.Size(178, 42);
            this.labelEx26.TabIndex = 64;
            this.labelEx26.Text = "补仓跌幅：";
            this.labelEx26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboReinforceType
            // 
            this.cboReinforceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboReinforceType.FormattingEnabled = true;
            this.cboReinforceType.Location = new System.Drawing.Point(194, 422);
            this.cboReinforceType.Name = "cboReinforceType";
            this.cboReinforceType.Size = new System.Drawing.Size(325, 29);
            this.cboReinforceType.TabIndex = 47;
            // 
            // labelEx28
            // 
            this.labelEx28.Location = new System.Drawing.Point(11, 413);
            this.labelEx28.Name = "labelEx28";
            this.labelEx28.Size = new System.Drawing.Size(170, 42);
            this.labelEx28.TabIndex = 69;
            this.labelEx28.Text = "补仓参考价：";
            this.labelEx28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboReinforceSale
            // 
            this.cboReinforceSale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboReinforceSale.FormattingEnabled = true;
            this.cboReinforceSale.Location = new System.Drawing.Point(194, 460);
            this.cboReinforceSale.Name = "cboReinforceSale";
            this.cboReinforceSale.Size = new System.Drawing.Size(325, 29);
            this.cboReinforceSale.TabIndex = 48;
            // 
            // labelEx29
            // 
            this.labelEx29.Location = new System.Drawing.Point(-4, 452);
            this.labelEx29.Name = "labelEx29";
            this.labelEx29.Size = new System.Drawing.Size(185, 42);
            this.labelEx29.TabIndex = 71;
            this.labelEx29.Text = "补仓单套利出货：";
            this.labelEx29.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelEx34
            // 
            this.labelEx34.AutoSize = true;
            this.labelEx34.Location = new System.Drawing.Point(495, 346);
            this.labelEx34.Name = "labelEx34";
            this.labelEx34.Size = new System.Drawing.Size(21, 21);
            this.labelEx34.TabIndex = 72;
            this.labelEx34.Text = "%";
            // 
            // labelEx33
            // 
            this.labelEx33.AutoSize = true;
            this.labelEx33.Location = new System.Drawing.Point(370, 348);
            this.labelEx33.Name = "labelEx33";
            this.labelEx33.Size = new System.Drawing.Size(21, 21);
            this.labelEx33.TabIndex = 74;
            this.labelEx33.Text = "X";
            // 
            // cboReinforceFeeType
            // 
            this.cboReinforceFeeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboReinforceFeeType.FormattingEnabled = true;
            this.cboReinforceFeeType.Location = new System.Drawing.Point(194, 345);
            this.cboReinforceFeeType.Name = "cboReinforceFeeType";
            this.cboReinforceFeeType.Size = new System.Drawing.Size(167, 29);
            this.cboReinforceFeeType.TabIndex = 43;
            // 
            // btnFillWithTemp
            // 
            this.btnFillWithTemp.Location = new System.Drawing.Point(939, 607);
            this.btnFillWithTemp.Name = "btnFillWithTemp";
            this.btnFillWithTemp.Size = new System.Drawing.Size(237, 46);
            this.btnFillWithTemp.TabIndex = 75;
            this.btnFillWithTemp.Text = "使用模板填充";
            this.btnFillWithTemp.UseVisualStyleBackColor = true;
            this.btnFillWithTemp.Click += new System.EventHandler(this.btnFillWithTemp_Click);
            // 
            // txtPullUpRate
            // 
            this.txtPullUpRate.CanMinus = false;
            this.txtPullUpRate.DecimalDigits = 0;
            this.txtPullUpRate.Location = new System.Drawing.Point(193, 499);
            this.txtPullUpRate.Name = "txtPullUpRate";
            this.txtPullUpRate.Size = new System.Drawing.Size(130, 31);
            this.txtPullUpRate.TabIndex = 49;
            // 
            // labelEx14
            // 
            this.labelEx14.Location = new System.Drawing.Point(0, 491);
            this.labelEx14.Name = "labelEx14";
            this.labelEx14.Size = new System.Drawing.Size(179, 42);
            this.labelEx14.TabIndex = 77;
            this.labelEx14.Text = "危险振幅检测：";
            this.labelEx14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelEx13
            // 
            this.labelEx13.AutoSize = true;
            this.labelEx13.Location = new System.Drawing.Point(328, 544);
            this.labelEx13.Name = "labelEx13";
            this.labelEx13.Size = new System.Drawing.Size(136, 21);
            this.labelEx13.TabIndex = 81;
            this.labelEx13.Text = "分钟内不买入";
            // 
            // txtPullStopLen
            // 
            this.txtPullStopLen.CanMinus = false;
            this.txtPullStopLen.DecimalDigits = 0;
            this.txtPullStopLen.Location = new System.Drawing.Point(193, 540);
            this.txtPullStopLen.Name = "txtPullStopLen";
            this.txtPullStopLen.Size = new System.Drawing.Size(130, 31);
            this.txtPullStopLen.TabIndex = 50;
            // 
            // labelEx12
            // 
            this.labelEx12.Location = new System.Drawing.Point(0, 534);
            this.labelEx12.Name = "labelEx12";
            this.labelEx12.Size = new System.Drawing.Size(179, 42);
            this.labelEx12.TabIndex = 80;
            this.labelEx12.Text = "检测危险振幅：";
            this.labelEx12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboPullType
            // 
            this.cboPullType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPullType.FormattingEnabled = true;
            this.cboPullType.Location = new System.Drawing.Point(396, 499);
            this.cboPullType.Name = "cboPullType";
            this.cboPullType.Size = new System.Drawing.Size(125, 29);
            this.cboPullType.TabIndex = 84;
            // 
            // labelEx15
            // 
            this.labelEx15.AutoSize = true;
            this.labelEx15.Location = new System.Drawing.Point(359, 504);
            this.labelEx15.Name = "labelEx15";
            this.labelEx15.Size = new System.Drawing.Size(31, 21);
            this.labelEx15.TabIndex = 83;
            this.labelEx15.Text = "在";
            // 
            // labelEx9
            // 
            this.labelEx9.AutoSize = true;
            this.labelEx9.Location = new System.Drawing.Point(330, 504);
            this.labelEx9.Name = "labelEx9";
            this.labelEx9.Size = new System.Drawing.Size(21, 21);
            this.labelEx9.TabIndex = 82;
            this.labelEx9.Text = "%";
            // 
            // labelEx17
            // 
            this.labelEx17.AutoSize = true;
            this.labelEx17.Location = new System.Drawing.Point(459, 145);
            this.labelEx17.Name = "labelEx17";
            this.labelEx17.Size = new System.Drawing.Size(52, 21);
            this.labelEx17.TabIndex = 97;
            this.labelEx17.Text = "分钟";
            // 
            // labelEx36
            // 
            this.labelEx36.AutoSize = true;
            this.labelEx36.Location = new System.Drawing.Point(495, 189);
            this.labelEx36.Name = "labelEx36";
            this.labelEx36.Size = new System.Drawing.Size(21, 21);
            this.labelEx36.TabIndex = 100;
            this.labelEx36.Text = "%";
            // 
            // labelEx18
            // 
            this.labelEx18.AutoSize = true;
            this.labelEx18.Location = new System.Drawing.Point(497, 228);
            this.labelEx18.Name = "labelEx18";
            this.labelEx18.Size = new System.Drawing.Size(21, 21);
            this.labelEx18.TabIndex = 101;
            this.labelEx18.Text = "%";
            // 
            // labelEx27
            // 
            this.labelEx27.AutoSize = true;
            this.labelEx27.Location = new System.Drawing.Point(273, 189);
            this.labelEx27.Name = "labelEx27";
            this.labelEx27.Size = new System.Drawing.Size(21, 21);
            this.labelEx27.TabIndex = 102;
            this.labelEx27.Text = "%";
            // 
            // labelEx35
            // 
            this.labelEx35.AutoSize = true;
            this.labelEx35.Location = new System.Drawing.Point(276, 228);
            this.labelEx35.Name = "labelEx35";
            this.labelEx35.Size = new System.Drawing.Size(21, 21);
            this.labelEx35.TabIndex = 103;
            this.labelEx35.Text = "%";
            // 
            // labelEx37
            // 
            this.labelEx37.AutoSize = true;
            this.labelEx37.Location = new System.Drawing.Point(493, 386);
            this.labelEx37.Name = "labelEx37";
            this.labelEx37.Size = new System.Drawing.Size(21, 21);
            this.labelEx37.TabIndex = 104;
            this.labelEx37.Text = "%";
            // 
            // labelEx38
            // 
            this.labelEx38.AutoSize = true;
            this.labelEx38.Location = new System.Drawing.Point(276, 388);
            this.labelEx38.Name = "labelEx38";
            this.labelEx38.Size = new System.Drawing.Size(21, 21);
            this.labelEx38.TabIndex = 105;
            this.labelEx38.Text = "%";
            // 
            // FrmCoinsRuleBatOP
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(241)))), ((int)(((byte)(253)))));
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(1186, 668);
            this.Controls.Add(this.labelEx38);
            this.Controls.Add(this.labelEx37);
            this.Controls.Add(this.labelEx35);
            this.Controls.Add(this.labelEx27);
            this.Controls.Add(this.labelEx18);
            this.Controls.Add(this.labelEx36);
            this.Controls.Add(this.labelEx17);
            this.Controls.Add(this.cboPullType);
            this.Controls.Add(this.labelEx15);
            this.Controls.Add(this.labelEx9);
            this.Controls.Add(this.labelEx13);
            this.Controls.Add(this.txtPullStopLen);
            this.Controls.Add(this.labelEx12);
            this.Controls.Add(this.txtPullUpRate);
            this.Controls.Add(this.labelEx14);
            this.Controls.Add(this.btnFillWithTemp);
            this.Controls.Add(this.labelEx33);
            this.Controls.Add(this.cboReinforceFeeType);
            this.Controls.Add(this.labelEx34);
            this.Controls.Add(this.cboReinforceSale);
            this.Controls.Add(this.labelEx29);
            this.Controls.Add(this.cboReinforceType);
            this.Controls.Add(this.labelEx28);
            this.Controls.Add(this.txtReinforcePercentBack);
            this.Controls.Add(this.labelEx25);
            this.Controls.Add(this.txtReinforcePercent);
            this.Controls.Add(this.labelEx26);
            this.Controls.Add(this.txtSellPercentBack);
            this.Controls.Add(this.labelEx21);
            this.Controls.Add(this.txtBuyPercentBack);
            this.Controls.Add(this.labelEx20);
            this.Controls.Add(this.txtReinforceRate);
            this.Controls.Add(this.labelEx19);
            this.Controls.Add(this.groupBoxEx2);
            this.Controls.Add(this.groupBoxEx1);
            this.Controls.Add(this.cboEqualCoin);
            this.Controls.Add(this.txtDropPercent);
            this.Controls.Add(this.labelEx10);
            this.Controls.Add(this.txtBuyAmt);
            this.Controls.Add(this.labelEx8);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtReinforceTimes);
            this.Controls.Add(this.labelEx7);
            this.Controls.Add(this.txtSellPercentLimit);
            this.Controls.Add(this.labelEx6);
            this.Controls.Add(this.txtBuyPercentLimit);
            this.Controls.Add(this.labelEx5);
            this.Controls.Add(this.txtBuyTimeLimit);
            this.Controls.Add(this.labelEx4);
            this.Controls.Add(this.labelEx3);
            this.Controls.Add(this.cboAccount);
            this.Controls.Add(this.labelEx2);
            this.Controls.Add(this.cboApiCode);
            this.Controls.Add(this.labelEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCoinsRuleBatOP";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "批量修改高频交易规则";
            this.Load += new System.EventHandler(this.FrmCoinsRuleBatOP_Load);
            this.groupBoxEx1.ResumeLayout(false);
            this.groupBoxEx1.PerformLayout();
            this.pnlSRDgv.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSRList)).EndInit();
            this.pnlSRBar.ResumeLayout(false);
            this.pnlSRBar.PerformLayout();
            this.groupBoxEx2.ResumeLayout(false);
            this.groupBoxEx2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtDropPercent;
        private ControlLibs.LabelEx.LabelEx labelEx10;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtBuyAmt;
        private ControlLibs.LabelEx.LabelEx labelEx8;
        private ControlLibs.ButtonEx.ButtonEx btnCancel;
        private ControlLibs.ButtonEx.ButtonEx btnSave;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtReinforceTimes;
        private ControlLibs.LabelEx.LabelEx labelEx7;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtSellPercentLimit;
        private ControlLibs.LabelEx.LabelEx labelEx6;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtBuyPercentLimit;
        private ControlLibs.LabelEx.LabelEx labelEx5;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtBuyTimeLimit;
        private ControlLibs.LabelEx.LabelEx labelEx4;
        private ControlLibs.LabelEx.LabelEx labelEx3;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboAccount;
        private ControlLibs.LabelEx.LabelEx labelEx2;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboApiCode;
        private ControlLibs.LabelEx.LabelEx labelEx1;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboEqualCoin;
        private ControlLibs.GroupBoxEx.GroupBoxEx groupBoxEx1;
        private ControlLibs.GroupBoxEx.GroupBoxEx groupBoxEx2;
        private ControlLibs.CheckBoxEx.CheckBoxEx chkLoopStop;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtReinforceRate;
        private ControlLibs.LabelEx.LabelEx labelEx19;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtSellPercentBack;
        private ControlLibs.LabelEx.LabelEx labelEx21;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtBuyPercentBack;
        private ControlLibs.LabelEx.LabelEx labelEx20;
        private ControlLibs.LabelEx.LabelEx labelEx24;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtCheckAmt;
        private ControlLibs.LabelEx.LabelEx labelEx23;
        private ControlLibs.LabelEx.LabelEx labelEx22;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboDepthType;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtReinforcePercentBack;
        private ControlLibs.LabelEx.LabelEx labelEx25;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtReinforcePercent;
        private ControlLibs.LabelEx.LabelEx labelEx26;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboReinforceType;
        private ControlLibs.LabelEx.LabelEx labelEx28;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboReinforceSale;
        private ControlLibs.LabelEx.LabelEx labelEx29;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboCancelPartialType;
        private ControlLibs.LabelEx.LabelEx labelEx32;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtCancelExpireLen;
        private ControlLibs.LabelEx.LabelEx labelEx30;
        private ControlLibs.LabelEx.LabelEx labelEx34;
        private ControlLibs.LabelEx.LabelEx labelEx33;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboReinforceFeeType;
        private ControlLibs.ButtonEx.ButtonEx btnFillWithTemp;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtPullUpRate;
        private ControlLibs.LabelEx.LabelEx labelEx14;
        private ControlLibs.CheckBoxEx.CheckBoxEx chkEnableSuperReinforce;
        private ControlLibs.PanelEx.PanelEx pnlSRBar;
        private ControlLibs.ButtonEx.ButtonEx btnDeleteSR;
        private ControlLibs.ButtonEx.ButtonEx btnMdySR;
        private ControlLibs.ButtonEx.ButtonEx btnAddSR;
        private ControlLibs.LabelEx.LabelEx labelEx11;
        private ControlLibs.PanelEx.PanelEx pnlSRDgv;
        private ControlLibs.DataGridViewEx.DataGridViewEx dgvSRList;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReinforceFeeTypeValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn sReinforceFeeType;
        private ControlLibs.DataGridViewEx.DigitColumn.DigitTextBoxColumn sReinforceRate;
        private ControlLibs.DataGridViewEx.DigitColumn.DigitTextBoxColumn sReinforcePercent;
        private ControlLibs.DataGridViewEx.DigitColumn.DigitTextBoxColumn sReinforcePercentBack;
        private ControlLibs.LabelEx.LabelEx labelEx13;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtPullStopLen;
        private ControlLibs.LabelEx.LabelEx labelEx12;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtAmendPercentBack;
        private ControlLibs.LabelEx.LabelEx labelEx16;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboPullType;
        private ControlLibs.LabelEx.LabelEx labelEx15;
        private ControlLibs.LabelEx.LabelEx labelEx9;
        private ControlLibs.LabelEx.LabelEx labelEx17;
        private ControlLibs.LabelEx.LabelEx labelEx36;
        private ControlLibs.LabelEx.LabelEx labelEx18;
        private ControlLibs.LabelEx.LabelEx labelEx27;
        private ControlLibs.LabelEx.LabelEx labelEx35;
        private ControlLibs.LabelEx.LabelEx labelEx37;
        private ControlLibs.LabelEx.LabelEx labelEx38;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtCloseGridPosition;
        private ControlLibs.LabelEx.LabelEx labelEx39;
        private ControlLibs.LabelEx.LabelEx labelEx40;
        private ControlLibs.CheckBoxEx.CheckBoxEx chkEnableEQPriceCheck;
        private ControlLibs.CheckBoxEx.CheckBoxEx chkCloseGridProfit;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboCancelExpireLenUnit;
        private ControlLibs.LabelEx.LabelEx labelEx41;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtMinTradeAmt;
        private ControlLibs.LabelEx.LabelEx labelEx31;
    }
}
