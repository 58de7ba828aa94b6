namespace IxriVex
{
    partial class FrmCoinsRuleOP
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCoinsRuleOP));
            this.labelEx1 = new ControlLibs.LabelEx.LabelEx();
            this.cboApiCode = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.labelEx2 = new ControlLibs.LabelEx.LabelEx();
            this.cboAccount = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.labelEx3 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx4 = new ControlLibs.LabelEx.LabelEx();
            this.txtBuyTimeLimit = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.txtBuyPercentLimit = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx5 = new ControlLibs.LabelEx.LabelEx();
            this.txtSellPercentLimit = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx6 = new ControlLibs.LabelEx.LabelEx();
            this.txtReinforceTimes = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx7 = new ControlLibs.LabelEx.LabelEx();
            this.btnCancel = new ControlLibs.ButtonEx.ButtonEx();
            this.btnSave = new ControlLibs.ButtonEx.ButtonEx();
            this.txtBuyAmt = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx8 = new ControlLibs.LabelEx.LabelEx();
            this.txtDropPercent = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx10 = new ControlLibs.LabelEx.LabelEx();
            this.txtSymbol = new ControlLibs.TextBoxEx.TextBoxEx();
            this.btnSelectCoins = new ControlLibs.ButtonEx.ButtonEx();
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
            this.txtPullUpRate = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx14 = new ControlLibs.LabelEx.LabelEx();
            this.groupBoxEx2 = new ControlLibs.GroupBoxEx.GroupBoxEx();
            this.labelEx41 = new ControlLibs.LabelEx.LabelEx();
            this.txtMinTradeAmt = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx31 = new ControlLibs.LabelEx.LabelEx();
            this.cboCancelExpireLenUnit = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.chkCloseGridProfit = new ControlLibs.CheckBoxEx.CheckBoxEx();
            this.chkEnableEQPriceCheck = new ControlLibs.CheckBoxEx.CheckBoxEx();
            this.labelEx27 = new ControlLibs.LabelEx.LabelEx();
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
            this.txtBuyPercentBack = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx20 = new ControlLibs.LabelEx.LabelEx();
            this.txtSellPercentBack = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx21 = new ControlLibs.LabelEx.LabelEx();
            this.txtReinforcePercentBack = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx25 = new ControlLibs.LabelEx.LabelEx();
            this.txtReinforcePercent = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx26 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx28 = new ControlLibs.LabelEx.LabelEx();
            this.cboReinforceType = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.cboReinforceSale = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.labelEx29 = new ControlLibs.LabelEx.LabelEx();
            this.cboReinforceFeeType = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.labelEx33 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx34 = new ControlLibs.LabelEx.LabelEx();
            this.btnFillWithTemp = new ControlLibs.ButtonEx.ButtonEx();
            this.labelEx9 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx12 = new ControlLibs.LabelEx.LabelEx();
            this.txtPullStopLen = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx13 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx15 = new ControlLibs.LabelEx.LabelEx();
            this.cboPullType = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.labelEx17 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx18 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx35 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx36 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx37 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx38 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx39 = new ControlLibs.LabelEx.LabelEx();
            this.btnReinforceCalc = new ControlLibs.ButtonEx.ButtonEx();
            this.groupBoxEx1.SuspendLayout();
            this.pnlSRDgv.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSRList)).BeginInit();
            this.pnlSRBar.SuspendLayout();
            this.groupBoxEx2.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelEx1
            // 
            this.labelEx1.Location = new System.Drawing.Point(5, 8);
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.Size = new System.Drawing.Size(186, 44);
            this.labelEx1.TabIndex = 0;
            this.labelEx1.Text = "交易所：";
            this.labelEx1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboApiCode
            // 
            this.cboApiCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboApiCode.FormattingEnabled = true;
            this.cboApiCode.Location = new System.Drawing.Point(200, 17);
            this.cboApiCode.Name = "cboApiCode";
            this.cboApiCode.Size = new System.Drawing.Size(325, 29);
            this.cboApiCode.TabIndex = 4;
            this.cboApiCode.SelectedIndexChanged += new System.EventHandler(this.cboApiCode_SelectedIndexChanged);
            // 
            // labelEx2
            // 
            this.labelEx2.Location = new System.Drawing.Point(8, 48);
            this.labelEx2.Name = "labelEx2";
            this.labelEx2.Size = new System.Drawing.Size(186, 44);
            this.labelEx2.TabIndex = 5;
            this.labelEx2.Text = "交易账户：";
            this.labelEx2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboAccount
            // 
            this.cboAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAccount.FormattingEnabled = true;
            this.cboAccount.Location = new System.Drawing.Point(200, 55);
            this.cboAccount.Name = "cboAccount";
            this.cboAccount.Size = new System.Drawing.Size(325, 29);
            this.cboAccount.TabIndex = 6;
            // 
            // labelEx3
            // 
            this.labelEx3.Location = new System.Drawing.Point(8, 88);
            this.labelEx3.Name = "labelEx3";
            this.labelEx3.Size = new System.Drawing.Size(186, 44);
            this.labelEx3.TabIndex = 7;
            this.labelEx3.Text = "交易币种：";
            this.labelEx3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelEx4
            // 
            this.labelEx4.Location = new System.Drawing.Point(5, 207);
            this.labelEx4.Name = "labelEx4";
            this.labelEx4.Size = new System.Drawing.Size(184, 42);
            this.labelEx4.TabIndex = 9;
            this.labelEx4.Text = "监视时长：";
            this.labelEx4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtBuyTimeLimit
            // 
            this.txtBuyTimeLimit.CanMinus = false;
            this.txtBuyTimeLimit.DecimalDigits = 0;
            this.txtBuyTimeLimit.Location = new System.Drawing.Point(200, 215);
            this.txtBuyTimeLimit.Name = "txtBuyTimeLimit";
            this.txtBuyTimeLimit.Size = new System.Drawing.Size(261, 31);
            this.txtBuyTimeLimit.TabIndex = 10;
            // 
            // txtBuyPercentLimit
            // 
            this.txtBuyPercentLimit.CanMinus = false;
            this.txtBuyPercentLimit.DecimalDigits = 2;
            this.txtBuyPercentLimit.Location = new System.Drawing.Point(200, 254);
            this.txtBuyPercentLimit.Name = "txtBuyPercentLimit";
            this.txtBuyPercentLimit.Size = new System.Drawing.Size(76, 31);
            this.txtBuyPercentLimit.TabIndex = 12;
            // 
            // labelEx5
            // 
            this.labelEx5.Location = new System.Drawing.Point(5, 248);
            this.labelEx5.Name = "labelEx5";
            this.labelEx5.Size = new System.Drawing.Size(184, 42);
            this.labelEx5.TabIndex = 11;
            this.labelEx5.Text = "买入跌幅：";
            this.labelEx5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSellPercentLimit
            // 
            this.txtSellPercentLimit.CanMinus = false;
            this.txtSellPercentLimit.DecimalDigits = 2;
            this.txtSellPercentLimit.Location = new System.Drawing.Point(200, 292);
            this.txtSellPercentLimit.Name = "txtSellPercentLimit";
            this.txtSellPercentLimit.Size = new System.Drawing.Size(76, 31);
            this.txtSellPercentLimit.TabIndex = 14;
            // 
            // labelEx6
            // 
            this.labelEx6.Location = new System.Drawing.Point(4, 286);
            this.labelEx6.Name = "labelEx6";
            this.labelEx6.Size = new System.Drawing.Size(184, 42);
            this.labelEx6.TabIndex = 13;
            this.labelEx6.Text = "卖出涨幅：";
            this.labelEx6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtReinforceTimes
            // 
            this.txtReinforceTimes.CanMinus = false;
            this.txtReinforceTimes.DecimalDigits = 0;
            this.txtReinforceTimes.Location = new System.Drawing.Point(200, 368);
            this.txtReinforceTimes.Name = "txtReinforceTimes";
            this.txtReinforceTimes.Size = new System.Drawing.Size(325, 31);
            this.txtReinforceTimes.TabIndex = 17;
            // 
            // labelEx7
            // 
            this.labelEx7.Location = new System.Drawing.Point(5, 363);
            this.labelEx7.Name = "labelEx7";
            this.labelEx7.Size = new System.Drawing.Size(183, 42);
            this.labelEx7.TabIndex = 15;
            this.labelEx7.Text = "最多补仓次数：";
            this.labelEx7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(690, 621);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(109, 46);
            this.btnCancel.TabIndex = 46;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(565, 621);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(119, 46);
            this.btnSave.TabIndex = 40;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtBuyAmt
            // 
            this.txtBuyAmt.CanMinus = false;
            this.txtBuyAmt.DecimalDigits = 8;
            this.txtBuyAmt.Location = new System.Drawing.Point(200, 331);
            this.txtBuyAmt.Name = "txtBuyAmt";
            this.txtBuyAmt.Size = new System.Drawing.Size(325, 31);
            this.txtBuyAmt.TabIndex = 16;
            // 
            // labelEx8
            // 
            this.labelEx8.Location = new System.Drawing.Point(5, 326);
            this.labelEx8.Name = "labelEx8";
            this.labelEx8.Size = new System.Drawing.Size(184, 42);
            this.labelEx8.TabIndex = 20;
            this.labelEx8.Text = "买入金额：";
            this.labelEx8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDropPercent
            // 
            this.txtDropPercent.CanMinus = false;
            this.txtDropPercent.DecimalDigits = 2;
            this.txtDropPercent.Location = new System.Drawing.Point(198, 640);
            this.txtDropPercent.Name = "txtDropPercent";
            this.txtDropPercent.Size = new System.Drawing.Size(325, 31);
            this.txtDropPercent.TabIndex = 26;
            // 
            // labelEx10
            // 
            this.labelEx10.Location = new System.Drawing.Point(6, 635);
            this.labelEx10.Name = "labelEx10";
            this.labelEx10.Size = new System.Drawing.Size(182, 42);
            this.labelEx10.TabIndex = 26;
            this.labelEx10.Text = "资产止损比例：";
            this.labelEx10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSymbol
            // 
            this.txtSymbol.Location = new System.Drawing.Point(200, 93);
            this.txtSymbol.Multiline = true;
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.ReadOnly = true;
            this.txtSymbol.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtSymbol.Size = new System.Drawing.Size(325, 70);
            this.txtSymbol.TabIndex = 8;
            // 
            // btnSelectCoins
            // 
            this.btnSelectCoins.Location = new System.Drawing.Point(367, 168);
            this.btnSelectCoins.Name = "btnSelectCoins";
            this.btnSelectCoins.Size = new System.Drawing.Size(156, 38);
            this.btnSelectCoins.TabIndex = 8;
            this.btnSelectCoins.Text = "自选查找&F";
            this.btnSelectCoins.UseVisualStyleBackColor = true;
            this.btnSelectCoins.Click += new System.EventHandler(this.btnSelectCoins_Click);
            // 
            // groupBoxEx1
            // 
            this.groupBoxEx1.Controls.Add(this.pnlSRDgv);
            this.groupBoxEx1.Controls.Add(this.pnlSRBar);
            this.groupBoxEx1.Controls.Add(this.chkEnableSuperReinforce);
            this.groupBoxEx1.Location = new System.Drawing.Point(539, 19);
            this.groupBoxEx1.Name = "groupBoxEx1";
            this.groupBoxEx1.Size = new System.Drawing.Size(642, 239);
            this.groupBoxEx1.TabIndex = 27;
            this.groupBoxEx1.TabStop = false;
            this.groupBoxEx1.Text = "                 ";
            // 
            // pnlSRDgv
            // 
            this.pnlSRDgv.Controls.Add(this.dgvSRList);
            this.pnlSRDgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSRDgv.Location = new System.Drawing.Point(3, 74);
            this.pnlSRDgv.Name = "pnlSRDgv";
            this.pnlSRDgv.Size = new System.Drawing.Size(636, 162);
            this.pnlSRDgv.TabIndex = 3;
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
            this.dgvSRList.Size = new System.Drawing.Size(636, 162);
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
            this.pnlSRBar.Size = new System.Drawing.Size(636, 47);
            this.pnlSRBar.TabIndex = 2;
            // 
            // btnDeleteSR
            // 
            this.btnDeleteSR.Location = new System.Drawing.Point(512, 4);
            this.btnDeleteSR.Name = "btnDeleteSR";
            this.btnDeleteSR.Size = new System.Drawing.Size(106, 40);
            this.btnDeleteSR.TabIndex = 3;
            this.btnDeleteSR.Text = "删除";
            this.btnDeleteSR.UseVisualStyleBackColor = true;
            this.btnDeleteSR.Click += new System.EventHandler(this.btnDeleteSR_Click);
            // 
            // btnMdySR
            // 
            this.btnMdySR.Location = new System.Drawing.Point(435, 4);
            this.btnMdySR.Name = "btnMdySR";
            this.btnMdySR.Size = new System.Drawing.Size(72, 40);
            this.btnMdySR.TabIndex = 2;
            this.btnMdySR.Text = "修改";
            this.btnMdySR.UseVisualStyleBackColor = true;
            this.btnMdySR.Click += new System.EventHandler(this.btnMdySR_Click);
            // 
            // btnAddSR
            // 
            this.btnAddSR.Location = new System.Drawing.Point(357, 4);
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
            this.chkEnableSuperReinforce.Location = new System.Drawing.Point(23, -1);
            this.chkEnableSuperReinforce.Name = "chkEnableSuperReinforce";
            this.chkEnableSuperReinforce.Size = new System.Drawing.Size(162, 25);
            this.chkEnableSuperReinforce.TabIndex = 27;
            this.chkEnableSuperReinforce.Text = "启用高级补仓";
            this.chkEnableSuperReinforce.UseVisualStyleBackColor = true;
            this.chkEnableSuperReinforce.CheckedChanged += new System.EventHandler(this.chkEnableSuperReinforce_CheckedChanged);
            // 
            // txtPullUpRate
            // 
            this.txtPullUpRate.CanMinus = false;
            this.txtPullUpRate.DecimalDigits = 0;
            this.txtPullUpRate.Location = new System.Drawing.Point(199, 564);
            this.txtPullUpRate.Name = "txtPullUpRate";
            this.txtPullUpRate.Size = new System.Drawing.Size(130, 31);
            this.txtPullUpRate.TabIndex = 24;
            // 
            // labelEx14
            // 
            this.labelEx14.Location = new System.Drawing.Point(9, 558);
            this.labelEx14.Name = "labelEx14";
            this.labelEx14.Size = new System.Drawing.Size(181, 42);
            this.labelEx14.TabIndex = 30;
            this.labelEx14.Text = "危险振幅检测：";
            this.labelEx14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBoxEx2
            // 
            this.groupBoxEx2.Controls.Add(this.labelEx41);
            this.groupBoxEx2.Controls.Add(this.txtMinTradeAmt);
            this.groupBoxEx2.Controls.Add(this.labelEx31);
            this.groupBoxEx2.Controls.Add(this.cboCancelExpireLenUnit);
            this.groupBoxEx2.Controls.Add(this.chkCloseGridProfit);
            this.groupBoxEx2.Controls.Add(this.chkEnableEQPriceCheck);
            this.groupBoxEx2.Controls.Add(this.labelEx27);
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
            this.groupBoxEx2.Location = new System.Drawing.Point(539, 264);
            this.groupBoxEx2.Name = "groupBoxEx2";
            this.groupBoxEx2.Size = new System.Drawing.Size(642, 336);
            this.groupBoxEx2.TabIndex = 32;
            this.groupBoxEx2.TabStop = false;
            this.groupBoxEx2.Text = "其他设置";
            // 
            // labelEx41
            // 
            this.labelEx41.AutoSize = true;
            this.labelEx41.Location = new System.Drawing.Point(342, 163);
            this.labelEx41.Name = "labelEx41";
            this.labelEx41.Size = new System.Drawing.Size(178, 21);
            this.labelEx41.TabIndex = 85;
            this.labelEx41.Text = "视为未成交并记录";
            // 
            // txtMinTradeAmt
            // 
            this.txtMinTradeAmt.CanMinus = false;
            this.txtMinTradeAmt.DecimalDigits = 8;
            this.txtMinTradeAmt.Location = new System.Drawing.Point(196, 158);
            this.txtMinTradeAmt.Name = "txtMinTradeAmt";
            this.txtMinTradeAmt.Size = new System.Drawing.Size(140, 31);
            this.txtMinTradeAmt.TabIndex = 84;
            // 
            // labelEx31
            // 
            this.labelEx31.Location = new System.Drawing.Point(9, 149);
            this.labelEx31.Name = "labelEx31";
            this.labelEx31.Size = new System.Drawing.Size(182, 44);
            this.labelEx31.TabIndex = 83;
            this.labelEx31.Text = "成交额少于：";
            this.labelEx31.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboCancelExpireLenUnit
            // 
            this.cboCancelExpireLenUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCancelExpireLenUnit.FormattingEnabled = true;
            this.cboCancelExpireLenUnit.Location = new System.Drawing.Point(559, 116);
            this.cboCancelExpireLenUnit.Name = "cboCancelExpireLenUnit";
            this.cboCancelExpireLenUnit.Size = new System.Drawing.Size(62, 29);
            this.cboCancelExpireLenUnit.TabIndex = 82;
            // 
            // chkCloseGridProfit
            // 
            this.chkCloseGridProfit.AutoSize = true;
            this.chkCloseGridProfit.Location = new System.Drawing.Point(402, 34);
            this.chkCloseGridProfit.Name = "chkCloseGridProfit";
            this.chkCloseGridProfit.Size = new System.Drawing.Size(225, 25);
            this.chkCloseGridProfit.TabIndex = 78;
            this.chkCloseGridProfit.Text = "盈利关闭补仓单套利";
            this.chkCloseGridProfit.UseVisualStyleBackColor = true;
            // 
            // chkEnableEQPriceCheck
            // 
            this.chkEnableEQPriceCheck.AutoSize = true;
            this.chkEnableEQPriceCheck.Location = new System.Drawing.Point(209, 34);
            this.chkEnableEQPriceCheck.Name = "chkEnableEQPriceCheck";
            this.chkEnableEQPriceCheck.Size = new System.Drawing.Size(183, 25);
            this.chkEnableEQPriceCheck.TabIndex = 77;
            this.chkEnableEQPriceCheck.Text = "计价币波动抵消";
            this.chkEnableEQPriceCheck.UseVisualStyleBackColor = true;
            // 
            // labelEx27
            // 
            this.labelEx27.AutoSize = true;
            this.labelEx27.Location = new System.Drawing.Point(341, 286);
            this.labelEx27.Name = "labelEx27";
            this.labelEx27.Size = new System.Drawing.Size(262, 21);
            this.labelEx27.TabIndex = 72;
            this.labelEx27.Text = "次补仓关闭补仓单参与套利";
            // 
            // txtCloseGridPosition
            // 
            this.txtCloseGridPosition.CanMinus = false;
            this.txtCloseGridPosition.DecimalDigits = 0;
            this.txtCloseGridPosition.Location = new System.Drawing.Point(196, 280);
            this.txtCloseGridPosition.Name = "txtCloseGridPosition";
            this.txtCloseGridPosition.Size = new System.Drawing.Size(140, 31);
            this.txtCloseGridPosition.TabIndex = 71;
            // 
            // labelEx40
            // 
            this.labelEx40.Location = new System.Drawing.Point(13, 274);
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
            this.txtAmendPercentBack.Location = new System.Drawing.Point(197, 236);
            this.txtAmendPercentBack.Name = "txtAmendPercentBack";
            this.txtAmendPercentBack.Size = new System.Drawing.Size(299, 31);
            this.txtAmendPercentBack.TabIndex = 44;
            // 
            // labelEx16
            // 
            this.labelEx16.Location = new System.Drawing.Point(6, 228);
            this.labelEx16.Name = "labelEx16";
            this.labelEx16.Size = new System.Drawing.Size(186, 44);
            this.labelEx16.TabIndex = 43;
            this.labelEx16.Text = "回调调整系数：";
            this.labelEx16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboCancelPartialType
            // 
            this.cboCancelPartialType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCancelPartialType.FormattingEnabled = true;
            this.cboCancelPartialType.Location = new System.Drawing.Point(197, 199);
            this.cboCancelPartialType.Name = "cboCancelPartialType";
            this.cboCancelPartialType.Size = new System.Drawing.Size(299, 29);
            this.cboCancelPartialType.TabIndex = 42;
            // 
            // labelEx32
            // 
            this.labelEx32.Location = new System.Drawing.Point(5, 189);
            this.labelEx32.Name = "labelEx32";
            this.labelEx32.Size = new System.Drawing.Size(187, 44);
            this.labelEx32.TabIndex = 41;
            this.labelEx32.Text = "部分完成撤单：";
            this.labelEx32.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCancelExpireLen
            // 
            this.txtCancelExpireLen.CanMinus = false;
            this.txtCancelExpireLen.DecimalDigits = 0;
            this.txtCancelExpireLen.Location = new System.Drawing.Point(485, 116);
            this.txtCancelExpireLen.Name = "txtCancelExpireLen";
            this.txtCancelExpireLen.Size = new System.Drawing.Size(60, 31);
            this.txtCancelExpireLen.TabIndex = 40;
            // 
            // labelEx30
            // 
            this.labelEx30.Location = new System.Drawing.Point(290, 109);
            this.labelEx30.Name = "labelEx30";
            this.labelEx30.Size = new System.Drawing.Size(190, 44);
            this.labelEx30.TabIndex = 38;
            this.labelEx30.Text = "下单超时时长：";
            this.labelEx30.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelEx24
            // 
            this.labelEx24.AutoSize = true;
            this.labelEx24.Location = new System.Drawing.Point(257, 120);
            this.labelEx24.Name = "labelEx24";
            this.labelEx24.Size = new System.Drawing.Size(31, 21);
            this.labelEx24.TabIndex = 17;
            this.labelEx24.Text = "倍";
            // 
            // txtCheckAmt
            // 
            this.txtCheckAmt.CanMinus = false;
            this.txtCheckAmt.DecimalDigits = 2;
            this.txtCheckAmt.Location = new System.Drawing.Point(197, 114);
            this.txtCheckAmt.Name = "txtCheckAmt";
            this.txtCheckAmt.Size = new System.Drawing.Size(54, 31);
            this.txtCheckAmt.TabIndex = 37;
            // 
            // labelEx23
            // 
            this.labelEx23.Location = new System.Drawing.Point(5, 105);
            this.labelEx23.Name = "labelEx23";
            this.labelEx23.Size = new System.Drawing.Size(188, 44);
            this.labelEx23.TabIndex = 3;
            this.labelEx23.Text = "买(卖)N价总量：";
            this.labelEx23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelEx22
            // 
            this.labelEx22.Location = new System.Drawing.Point(6, 65);
            this.labelEx22.Name = "labelEx22";
            this.labelEx22.Size = new System.Drawing.Size(188, 44);
            this.labelEx22.TabIndex = 2;
            this.labelEx22.Text = "行情价格采用：";
            this.labelEx22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboDepthType
            // 
            this.cboDepthType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDepthType.FormattingEnabled = true;
            this.cboDepthType.Location = new System.Drawing.Point(197, 74);
            this.cboDepthType.Name = "cboDepthType";
            this.cboDepthType.Size = new System.Drawing.Size(299, 29);
            this.cboDepthType.TabIndex = 36;
            // 
            // chkLoopStop
            // 
            this.chkLoopStop.AutoSize = true;
            this.chkLoopStop.Location = new System.Drawing.Point(12, 35);
            this.chkLoopStop.Name = "chkLoopStop";
            this.chkLoopStop.Size = new System.Drawing.Size(183, 25);
            this.chkLoopStop.TabIndex = 35;
            this.chkLoopStop.Text = "循环完成后停止";
            this.chkLoopStop.UseVisualStyleBackColor = true;
            // 
            // txtReinforceRate
            // 
            this.txtReinforceRate.CanMinus = false;
            this.txtReinforceRate.DecimalDigits = 2;
            this.txtReinforceRate.Location = new System.Drawing.Point(398, 408);
            this.txtReinforceRate.Name = "txtReinforceRate";
            this.txtReinforceRate.Size = new System.Drawing.Size(101, 31);
            this.txtReinforceRate.TabIndex = 19;
            // 
            // labelEx19
            // 
            this.labelEx19.Location = new System.Drawing.Point(4, 402);
            this.labelEx19.Name = "labelEx19";
            this.labelEx19.Size = new System.Drawing.Size(182, 42);
            this.labelEx19.TabIndex = 34;
            this.labelEx19.Text = "补仓倍率：";
            this.labelEx19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtBuyPercentBack
            // 
            this.txtBuyPercentBack.CanMinus = false;
            this.txtBuyPercentBack.DecimalDigits = 2;
            this.txtBuyPercentBack.Location = new System.Drawing.Point(422, 254);
            this.txtBuyPercentBack.Name = "txtBuyPercentBack";
            this.txtBuyPercentBack.Size = new System.Drawing.Size(76, 31);
            this.txtBuyPercentBack.TabIndex = 13;
            // 
            // labelEx20
            // 
            this.labelEx20.Location = new System.Drawing.Point(311, 257);
            this.labelEx20.Name = "labelEx20";
            this.labelEx20.Size = new System.Drawing.Size(108, 21);
            this.labelEx20.TabIndex = 35;
            this.labelEx20.Text = "回调：";
            this.labelEx20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSellPercentBack
            // 
            this.txtSellPercentBack.CanMinus = false;
            this.txtSellPercentBack.DecimalDigits = 2;
            this.txtSellPercentBack.Location = new System.Drawing.Point(422, 292);
            this.txtSellPercentBack.Name = "txtSellPercentBack";
            this.txtSellPercentBack.Size = new System.Drawing.Size(76, 31);
            this.txtSellPercentBack.TabIndex = 15;
            // 
            // labelEx21
            // 
            this.labelEx21.Location = new System.Drawing.Point(311, 297);
            this.labelEx21.Name = "labelEx21";
            this.labelEx21.Size = new System.Drawing.Size(108, 21);
            this.labelEx21.TabIndex = 37;
            this.labelEx21.Text = "回调：";
            this.labelEx21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtReinforcePercentBack
            // 
            this.txtReinforcePercentBack.CanMinus = false;
            this.txtReinforcePercentBack.DecimalDigits = 2;
            this.txtReinforcePercentBack.Location = new System.Drawing.Point(422, 449);
            this.txtReinforcePercentBack.Name = "txtReinforcePercentBack";
            this.txtReinforcePercentBack.Size = new System.Drawing.Size(76, 31);
            this.txtReinforcePercentBack.TabIndex = 21;
            // 
            // labelEx25
            // 
            this.labelEx25.Location = new System.Drawing.Point(311, 453);
            this.labelEx25.Name = "labelEx25";
            this.labelEx25.Size = new System.Drawing.Size(108, 21);
            this.labelEx25.TabIndex = 41;
            this.labelEx25.Text = "回调：";
            this.labelEx25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtReinforcePercent
            // 
            this.txtReinforcePercent.CanMinus = true;
            this.txtReinforcePercent.DecimalDigits = 2;
            this.txtReinforcePercent.Location = new System.Drawing.Point(200, 446);
            this.txtReinforcePercent.Name = "txtReinforcePercent";
            this.txtReinforcePercent.Size = new System.Drawing.Size(76, 31);
            this.txtReinforcePercent.TabIndex = 20;
            // 
            // labelEx26
            // 
            this.labelEx26.Location = new System.Drawing.Point(8, 441);
            this.labelEx26.Name = "labelEx26";
            this.labelEx26.Size = new System.Drawing.Size(184, 42);
            this.labelEx26.TabIndex = 38;
            this.labelEx26.Text = "补仓跌幅：";
            this.labelEx26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelEx28
            // 
            this.labelEx28.Location = new System.Drawing.Point(7, 481);
            this.labelEx28.Name = "labelEx28";
            this.labelEx28.Size = new System.Drawing.Size(182, 42);
            this.labelEx28.TabIndex = 48;
            this.labelEx28.Text = "补仓参考价：";
            this.labelEx28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboReinforceType
            // 
            this.cboReinforceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboReinforceType.FormattingEnabled = true;
            this.cboReinforceType.Location = new System.Drawing.Point(200, 488);
            this.cboReinforceType.Name = "cboReinforceType";
            this.cboReinforceType.Size = new System.Drawing.Size(325, 29);
            this.cboReinforceType.TabIndex = 22;
            // 
            // cboReinforceSale
            // 
            this.cboReinforceSale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboReinforceSale.FormattingEnabled = true;
            this.cboReinforceSale.Location = new System.Drawing.Point(199, 526);
            this.cboReinforceSale.Name = "cboReinforceSale";
            this.cboReinforceSale.Size = new System.Drawing.Size(325, 29);
            this.cboReinforceSale.TabIndex = 23;
            // 
            // labelEx29
            // 
            this.labelEx29.Location = new System.Drawing.Point(5, 520);
            this.labelEx29.Name = "labelEx29";
            this.labelEx29.Size = new System.Drawing.Size(185, 42);
            this.labelEx29.TabIndex = 50;
            this.labelEx29.Text = "补仓单套利出货：";
            this.labelEx29.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboReinforceFeeType
            // 
            this.cboReinforceFeeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboReinforceFeeType.FormattingEnabled = true;
            this.cboReinforceFeeType.Location = new System.Drawing.Point(200, 410);
            this.cboReinforceFeeType.Name = "cboReinforceFeeType";
            this.cboReinforceFeeType.Size = new System.Drawing.Size(167, 29);
            this.cboReinforceFeeType.TabIndex = 18;
            // 
            // labelEx33
            // 
            this.labelEx33.AutoSize = true;
            this.labelEx33.Location = new System.Drawing.Point(372, 413);
            this.labelEx33.Name = "labelEx33";
            this.labelEx33.Size = new System.Drawing.Size(21, 21);
            this.labelEx33.TabIndex = 52;
            this.labelEx33.Text = "X";
            // 
            // labelEx34
            // 
            this.labelEx34.AutoSize = true;
            this.labelEx34.Location = new System.Drawing.Point(502, 413);
            this.labelEx34.Name = "labelEx34";
            this.labelEx34.Size = new System.Drawing.Size(21, 21);
            this.labelEx34.TabIndex = 53;
            this.labelEx34.Text = "%";
            // 
            // btnFillWithTemp
            // 
            this.btnFillWithTemp.Location = new System.Drawing.Point(805, 621);
            this.btnFillWithTemp.Name = "btnFillWithTemp";
            this.btnFillWithTemp.Size = new System.Drawing.Size(180, 46);
            this.btnFillWithTemp.TabIndex = 54;
            this.btnFillWithTemp.Text = "使用模板填充";
            this.btnFillWithTemp.UseVisualStyleBackColor = true;
            this.btnFillWithTemp.Click += new System.EventHandler(this.btnFillWithTemp_Click);
            // 
            // labelEx9
            // 
            this.labelEx9.AutoSize = true;
            this.labelEx9.Location = new System.Drawing.Point(334, 569);
            this.labelEx9.Name = "labelEx9";
            this.labelEx9.Size = new System.Drawing.Size(21, 21);
            this.labelEx9.TabIndex = 55;
            this.labelEx9.Text = "%";
            // 
            // labelEx12
            // 
            this.labelEx12.Location = new System.Drawing.Point(6, 598);
            this.labelEx12.Name = "labelEx12";
            this.labelEx12.Size = new System.Drawing.Size(181, 42);
            this.labelEx12.TabIndex = 56;
            this.labelEx12.Text = "检测危险振幅：";
            this.labelEx12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPullStopLen
            // 
            this.txtPullStopLen.CanMinus = false;
            this.txtPullStopLen.DecimalDigits = 0;
            this.txtPullStopLen.Location = new System.Drawing.Point(200, 601);
            this.txtPullStopLen.Name = "txtPullStopLen";
            this.txtPullStopLen.Size = new System.Drawing.Size(130, 31);
            this.txtPullStopLen.TabIndex = 25;
            // 
            // labelEx13
            // 
            this.labelEx13.AutoSize = true;
            this.labelEx13.Location = new System.Drawing.Point(335, 606);
            this.labelEx13.Name = "labelEx13";
            this.labelEx13.Size = new System.Drawing.Size(136, 21);
            this.labelEx13.TabIndex = 58;
            this.labelEx13.Text = "分钟内不买入";
            // 
            // labelEx15
            // 
            this.labelEx15.AutoSize = true;
            this.labelEx15.Location = new System.Drawing.Point(363, 569);
            this.labelEx15.Name = "labelEx15";
            this.labelEx15.Size = new System.Drawing.Size(31, 21);
            this.labelEx15.TabIndex = 59;
            this.labelEx15.Text = "在";
            // 
            // cboPullType
            // 
            this.cboPullType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPullType.FormattingEnabled = true;
            this.cboPullType.Location = new System.Drawing.Point(400, 564);
            this.cboPullType.Name = "cboPullType";
            this.cboPullType.Size = new System.Drawing.Size(125, 29);
            this.cboPullType.TabIndex = 60;
            // 
            // labelEx17
            // 
            this.labelEx17.AutoSize = true;
            this.labelEx17.Location = new System.Drawing.Point(466, 220);
            this.labelEx17.Name = "labelEx17";
            this.labelEx17.Size = new System.Drawing.Size(52, 21);
            this.labelEx17.TabIndex = 96;
            this.labelEx17.Text = "分钟";
            // 
            // labelEx18
            // 
            this.labelEx18.AutoSize = true;
            this.labelEx18.Location = new System.Drawing.Point(281, 259);
            this.labelEx18.Name = "labelEx18";
            this.labelEx18.Size = new System.Drawing.Size(21, 21);
            this.labelEx18.TabIndex = 97;
            this.labelEx18.Text = "%";
            // 
            // labelEx35
            // 
            this.labelEx35.AutoSize = true;
            this.labelEx35.Location = new System.Drawing.Point(281, 298);
            this.labelEx35.Name = "labelEx35";
            this.labelEx35.Size = new System.Drawing.Size(21, 21);
            this.labelEx35.TabIndex = 98;
            this.labelEx35.Text = "%";
            // 
            // labelEx36
            // 
            this.labelEx36.AutoSize = true;
            this.labelEx36.Location = new System.Drawing.Point(501, 259);
            this.labelEx36.Name = "labelEx36";
            this.labelEx36.Size = new System.Drawing.Size(21, 21);
            this.labelEx36.TabIndex = 99;
            this.labelEx36.Text = "%";
            // 
            // labelEx37
            // 
            this.labelEx37.AutoSize = true;
            this.labelEx37.Location = new System.Drawing.Point(502, 298);
            this.labelEx37.Name = "labelEx37";
            this.labelEx37.Size = new System.Drawing.Size(21, 21);
            this.labelEx37.TabIndex = 100;
            this.labelEx37.Text = "%";
            // 
            // labelEx38
            // 
            this.labelEx38.AutoSize = true;
            this.labelEx38.Location = new System.Drawing.Point(501, 454);
            this.labelEx38.Name = "labelEx38";
            this.labelEx38.Size = new System.Drawing.Size(21, 21);
            this.labelEx38.TabIndex = 101;
            this.labelEx38.Text = "%";
            // 
            // labelEx39
            // 
            this.labelEx39.AutoSize = true;
            this.labelEx39.Location = new System.Drawing.Point(281, 452);
            this.labelEx39.Name = "labelEx39";
            this.labelEx39.Size = new System.Drawing.Size(21, 21);
            this.labelEx39.TabIndex = 102;
            this.labelEx39.Text = "%";
            // 
            // btnReinforceCalc
            // 
            this.btnReinforceCalc.Location = new System.Drawing.Point(998, 621);
            this.btnReinforceCalc.Name = "btnReinforceCalc";
            this.btnReinforceCalc.Size = new System.Drawing.Size(180, 46);
            this.btnReinforceCalc.TabIndex = 103;
            this.btnReinforceCalc.Text = "补仓计算器";
            this.btnReinforceCalc.UseVisualStyleBackColor = true;
            this.btnReinforceCalc.Click += new System.EventHandler(this.btnReinforceCalc_Click);
            // 
            // FrmCoinsRuleOP
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(241)))), ((int)(((byte)(253)))));
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(1193, 693);
            this.Controls.Add(this.btnReinforceCalc);
            this.Controls.Add(this.labelEx39);
            this.Controls.Add(this.labelEx38);
            this.Controls.Add(this.labelEx37);
            this.Controls.Add(this.labelEx36);
            this.Controls.Add(this.labelEx35);
            this.Controls.Add(this.labelEx18);
            this.Controls.Add(this.labelEx17);
            this.Controls.Add(this.cboPullType);
            this.Controls.Add(this.labelEx15);
            this.Controls.Add(this.labelEx13);
            this.Controls.Add(this.txtPullStopLen);
            this.Controls.Add(this.labelEx12);
            this.Controls.Add(this.labelEx9);
            this.Controls.Add(this.btnFillWithTemp);
            this.Controls.Add(this.labelEx34);
            this.Controls.Add(this.labelEx33);
            this.Controls.Add(this.cboReinforceFeeType);
            this.Controls.Add(this.cboReinforceSale);
            this.Controls.Add(this.labelEx29);
            this.Controls.Add(this.txtPullUpRate);
            this.Controls.Add(this.labelEx14);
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
            this.Controls.Add(this.btnSelectCoins);
            this.Controls.Add(this.txtSymbol);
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
            this.Name = "FrmCoinsRuleOP";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "高频交易规则设置";
            this.Load += new System.EventHandler(this.FrmCoinsRuleOP_Load);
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

        #endregion

        private ControlLibs.LabelEx.LabelEx labelEx1;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboApiCode;
        private ControlLibs.LabelEx.LabelEx labelEx2;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboAccount;
        private ControlLibs.LabelEx.LabelEx labelEx3;
        private ControlLibs.LabelEx.LabelEx labelEx4;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtBuyTimeLimit;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtBuyPercentLimit;
        private ControlLibs.LabelEx.LabelEx labelEx5;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtSellPercentLimit;
        private ControlLibs.LabelEx.LabelEx labelEx6;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtReinforceTimes;
        private ControlLibs.LabelEx.LabelEx labelEx7;
        private ControlLibs.ButtonEx.ButtonEx btnCancel;
        private ControlLibs.ButtonEx.ButtonEx btnSave;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtBuyAmt;
        private ControlLibs.LabelEx.LabelEx labelEx8;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtDropPercent;
        private ControlLibs.LabelEx.LabelEx labelEx10;
        private ControlLibs.TextBoxEx.TextBoxEx txtSymbol;
        private ControlLibs.ButtonEx.ButtonEx btnSelectCoins;
        private ControlLibs.GroupBoxEx.GroupBoxEx groupBoxEx1;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtPullUpRate;
        private ControlLibs.LabelEx.LabelEx labelEx14;
        private ControlLibs.GroupBoxEx.GroupBoxEx groupBoxEx2;
        private ControlLibs.CheckBoxEx.CheckBoxEx chkLoopStop;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtReinforceRate;
        private ControlLibs.LabelEx.LabelEx labelEx19;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtBuyPercentBack;
        private ControlLibs.LabelEx.LabelEx labelEx20;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtSellPercentBack;
        private ControlLibs.LabelEx.LabelEx labelEx21;
        private ControlLibs.LabelEx.LabelEx labelEx22;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboDepthType;
        private ControlLibs.LabelEx.LabelEx labelEx23;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtCheckAmt;
        private ControlLibs.LabelEx.LabelEx labelEx24;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtReinforcePercentBack;
        private ControlLibs.LabelEx.LabelEx labelEx25;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtReinforcePercent;
        private ControlLibs.LabelEx.LabelEx labelEx26;
        private ControlLibs.LabelEx.LabelEx labelEx28;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboReinforceType;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboReinforceSale;
        private ControlLibs.LabelEx.LabelEx labelEx29;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtCancelExpireLen;
        private ControlLibs.LabelEx.LabelEx labelEx30;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboCancelPartialType;
        private ControlLibs.LabelEx.LabelEx labelEx32;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboReinforceFeeType;
        private ControlLibs.LabelEx.LabelEx labelEx33;
        private ControlLibs.LabelEx.LabelEx labelEx34;
        private ControlLibs.ButtonEx.ButtonEx btnFillWithTemp;
        private ControlLibs.LabelEx.LabelEx labelEx9;
        private ControlLibs.CheckBoxEx.CheckBoxEx chkEnableSuperReinforce;
        private ControlLibs.PanelEx.PanelEx pnlSRDgv;
        private ControlLibs.DataGridViewEx.DataGridViewEx dgvSRList;
        private ControlLibs.PanelEx.PanelEx pnlSRBar;
        private ControlLibs.LabelEx.LabelEx labelEx11;
        private ControlLibs.ButtonEx.ButtonEx btnDeleteSR;
        private ControlLibs.ButtonEx.ButtonEx btnMdySR;
        private ControlLibs.ButtonEx.ButtonEx btnAddSR;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReinforceFeeTypeValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn sReinforceFeeType;
        private ControlLibs.DataGridViewEx.DigitColumn.DigitTextBoxColumn sReinforceRate;
        private ControlLibs.DataGridViewEx.DigitColumn.DigitTextBoxColumn sReinforcePercent;
        private ControlLibs.DataGridViewEx.DigitColumn.DigitTextBoxColumn sReinforcePercentBack;
        private ControlLibs.LabelEx.LabelEx labelEx12;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtPullStopLen;
        private ControlLibs.LabelEx.LabelEx labelEx13;
        private ControlLibs.LabelEx.LabelEx labelEx15;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboPullType;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtAmendPercentBack;
        private ControlLibs.LabelEx.LabelEx labelEx16;
        private ControlLibs.LabelEx.LabelEx labelEx17;
        private ControlLibs.LabelEx.LabelEx labelEx18;
        private ControlLibs.LabelEx.LabelEx labelEx35;
        private ControlLibs.LabelEx.LabelEx labelEx36;
        private ControlLibs.LabelEx.LabelEx labelEx37;
        private ControlLibs.LabelEx.LabelEx labelEx38;
        private ControlLibs.LabelEx.LabelEx labelEx39;
        private ControlLibs.LabelEx.LabelEx labelEx27;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtCloseGridPosition;
        private ControlLibs.LabelEx.LabelEx labelEx40;
        private ControlLibs.CheckBoxEx.CheckBoxEx chkEnableEQPriceCheck;
        private ControlLibs.CheckBoxEx.CheckBoxEx chkCloseGridProfit;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboCancelExpireLenUnit;
        private ControlLibs.LabelEx.LabelEx labelEx41;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtMinTradeAmt;
        private ControlLibs.LabelEx.LabelEx labelEx31;
        private ControlLibs.ButtonEx.ButtonEx btnReinforceCalc;
    }
}
