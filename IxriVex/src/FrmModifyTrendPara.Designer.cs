namespace IxriVex
{
    partial class FrmModifyTrendPara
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmModifyTrendPara));
            this.txtSymbol = new ControlLibs.TextBoxEx.TextBoxEx();
            this.txtApiName = new ControlLibs.TextBoxEx.TextBoxEx();
            this.labelEx2 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx1 = new ControlLibs.LabelEx.LabelEx();
            this.txtReinforcePercentBack = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx25 = new ControlLibs.LabelEx.LabelEx();
            this.txtReinforcePercent = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx26 = new ControlLibs.LabelEx.LabelEx();
            this.btnCancel = new ControlLibs.ButtonEx.ButtonEx();
            this.btnSave = new ControlLibs.ButtonEx.ButtonEx();
            this.txtDropPercent = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx10 = new ControlLibs.LabelEx.LabelEx();
            this.txtReinforceRate = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx19 = new ControlLibs.LabelEx.LabelEx();
            this.txtReinforceTimes = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx7 = new ControlLibs.LabelEx.LabelEx();
            this.groupBoxEx1 = new ControlLibs.GroupBoxEx.GroupBoxEx();
            this.chkMarketOrderEnabled = new ControlLibs.CheckBoxEx.CheckBoxEx();
            this.labelEx23 = new ControlLibs.LabelEx.LabelEx();
            this.cboKLineType = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.labelEx17 = new ControlLibs.LabelEx.LabelEx();
            this.cboCancelPartialType = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.labelEx32 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx31 = new ControlLibs.LabelEx.LabelEx();
            this.txtCancelExpireLen = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx30 = new ControlLibs.LabelEx.LabelEx();
            this.cboDepthType = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.labelEx3 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx14 = new ControlLibs.LabelEx.LabelEx();
            this.txtCheckAmt = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx15 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx34 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx33 = new ControlLibs.LabelEx.LabelEx();
            this.cboReinforceFeeType = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.cboReinforceType = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.labelEx28 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx16 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx18 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx22 = new ControlLibs.LabelEx.LabelEx();
            this.groupBoxEx2 = new ControlLibs.GroupBoxEx.GroupBoxEx();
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
            this.labelEx27 = new ControlLibs.LabelEx.LabelEx();
            this.chkEnableSuperReinforce = new ControlLibs.CheckBoxEx.CheckBoxEx();
            this.btnFillWithTemp = new ControlLibs.ButtonEx.ButtonEx();
            this.chkSellPercentEnabled = new ControlLibs.CheckBoxEx.CheckBoxEx();
            this.labelEx13 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx4 = new ControlLibs.LabelEx.LabelEx();
            this.txtSellPercentBack = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx20 = new ControlLibs.LabelEx.LabelEx();
            this.txtSellPercentLimit = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.txtSellIndicatorAmt = new ControlLibs.NumericUpDownEx.NumericUpDownEx();
            this.labelEx9 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx11 = new ControlLibs.LabelEx.LabelEx();
            this.chkSellIndicatorsEMA = new ControlLibs.CheckBoxEx.CheckBoxEx();
            this.chkSellIndicatorsKDJ = new ControlLibs.CheckBoxEx.CheckBoxEx();
            this.chkSellIndicatorsRSI = new ControlLibs.CheckBoxEx.CheckBoxEx();
            this.chkSellIndicatorsBOLL = new ControlLibs.CheckBoxEx.CheckBoxEx();
            this.chkSellIndicatorsMACD = new ControlLibs.CheckBoxEx.CheckBoxEx();
            this.labelEx12 = new ControlLibs.LabelEx.LabelEx();
            this.txtBuyIndicatorAmt = new ControlLibs.NumericUpDownEx.NumericUpDownEx();
            this.labelEx6 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx5 = new ControlLibs.LabelEx.LabelEx();
            this.chkBuyIndicatorsEMA = new ControlLibs.CheckBoxEx.CheckBoxEx();
            this.chkBuyIndicatorsKDJ = new ControlLibs.CheckBoxEx.CheckBoxEx();
            this.chkBuyIndicatorsRSI = new ControlLibs.CheckBoxEx.CheckBoxEx();
            this.chkBuyIndicatorsBOLL = new ControlLibs.CheckBoxEx.CheckBoxEx();
            this.chkBuyIndicatorsMACD = new ControlLibs.CheckBoxEx.CheckBoxEx();
            this.labelEx8 = new ControlLibs.LabelEx.LabelEx();
            this.txtBuyAmt = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx21 = new ControlLibs.LabelEx.LabelEx();
            this.chkSellIndicatorsTD = new ControlLibs.CheckBoxEx.CheckBoxEx();
            this.chkBuyIndicatorsTD = new ControlLibs.CheckBoxEx.CheckBoxEx();
            this.groupBoxEx1.SuspendLayout();
            this.groupBoxEx2.SuspendLayout();
            this.pnlSRDgv.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSRList)).BeginInit();
            this.pnlSRBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSellIndicatorAmt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBuyIndicatorAmt)).BeginInit();
            this.SuspendLayout();
            // 
            // txtSymbol
            // 
            this.txtSymbol.Location = new System.Drawing.Point(214, 66);
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.ReadOnly = true;
            this.txtSymbol.Size = new System.Drawing.Size(326, 31);
            this.txtSymbol.TabIndex = 8;
            // 
            // txtApiName
            // 
            this.txtApiName.Location = new System.Drawing.Point(214, 23);
            this.txtApiName.Name = "txtApiName";
            this.txtApiName.ReadOnly = true;
            this.txtApiName.Size = new System.Drawing.Size(325, 31);
            this.txtApiName.TabIndex = 7;
            // 
            // labelEx2
            // 
            this.labelEx2.Location = new System.Drawing.Point(0, 60);
            this.labelEx2.Name = "labelEx2";
            this.labelEx2.Size = new System.Drawing.Size(209, 42);
            this.labelEx2.TabIndex = 6;
            this.labelEx2.Text = "交易对：";
            this.labelEx2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelEx1
            // 
            this.labelEx1.Location = new System.Drawing.Point(4, 14);
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.Size = new System.Drawing.Size(204, 42);
            this.labelEx1.TabIndex = 5;
            this.labelEx1.Text = "交易所：";
            this.labelEx1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtReinforcePercentBack
            // 
            this.txtReinforcePercentBack.DecimalDigits = 2;
            this.txtReinforcePercentBack.Location = new System.Drawing.Point(439, 493);
            this.txtReinforcePercentBack.Name = "txtReinforcePercentBack";
            this.txtReinforcePercentBack.Size = new System.Drawing.Size(66, 31);
            this.txtReinforcePercentBack.TabIndex = 74;
            // 
            // labelEx25
            // 
            this.labelEx25.Location = new System.Drawing.Point(328, 498);
            this.labelEx25.Name = "labelEx25";
            this.labelEx25.Size = new System.Drawing.Size(108, 21);
            this.labelEx25.TabIndex = 89;
            this.labelEx25.Text = "回调：";
            this.labelEx25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtReinforcePercent
            // 
            this.txtReinforcePercent.DecimalDigits = 2;
            this.txtReinforcePercent.Location = new System.Drawing.Point(217, 490);
            this.txtReinforcePercent.Name = "txtReinforcePercent";
            this.txtReinforcePercent.Size = new System.Drawing.Size(76, 31);
            this.txtReinforcePercent.TabIndex = 73;
            // 
            // labelEx26
            // 
            this.labelEx26.Location = new System.Drawing.Point(4, 483);
            this.labelEx26.Name = "labelEx26";
            this.labelEx26.Size = new System.Drawing.Size(203, 42);
            this.labelEx26.TabIndex = 88;
            this.labelEx26.Text = "补仓跌幅：";
            this.labelEx26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(767, 615);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(152, 46);
            this.btnCancel.TabIndex = 82;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(597, 615);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(152, 46);
            this.btnSave.TabIndex = 81;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtDropPercent
            // 
            this.txtDropPercent.DecimalDigits = 2;
            this.txtDropPercent.Location = new System.Drawing.Point(214, 237);
            this.txtDropPercent.Name = "txtDropPercent";
            this.txtDropPercent.Size = new System.Drawing.Size(241, 31);
            this.txtDropPercent.TabIndex = 120;
            // 
            // labelEx10
            // 
            this.labelEx10.Location = new System.Drawing.Point(6, 229);
            this.labelEx10.Name = "labelEx10";
            this.labelEx10.Size = new System.Drawing.Size(202, 42);
            this.labelEx10.TabIndex = 76;
            this.labelEx10.Text = "资产止损比例：";
            this.labelEx10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtReinforceRate
            // 
            this.txtReinforceRate.DecimalDigits = 2;
            this.txtReinforceRate.Location = new System.Drawing.Point(411, 450);
            this.txtReinforceRate.Name = "txtReinforceRate";
            this.txtReinforceRate.Size = new System.Drawing.Size(95, 31);
            this.txtReinforceRate.TabIndex = 72;
            // 
            // labelEx19
            // 
            this.labelEx19.Location = new System.Drawing.Point(9, 445);
            this.labelEx19.Name = "labelEx19";
            this.labelEx19.Size = new System.Drawing.Size(199, 42);
            this.labelEx19.TabIndex = 73;
            this.labelEx19.Text = "补仓倍率：";
            this.labelEx19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtReinforceTimes
            // 
            this.txtReinforceTimes.DecimalDigits = 0;
            this.txtReinforceTimes.Location = new System.Drawing.Point(217, 411);
            this.txtReinforceTimes.Name = "txtReinforceTimes";
            this.txtReinforceTimes.Size = new System.Drawing.Size(288, 31);
            this.txtReinforceTimes.TabIndex = 70;
            // 
            // labelEx7
            // 
            this.labelEx7.Location = new System.Drawing.Point(13, 403);
            this.labelEx7.Name = "labelEx7";
            this.labelEx7.Size = new System.Drawing.Size(198, 42);
            this.labelEx7.TabIndex = 69;
            this.labelEx7.Text = "最多补仓次数：";
            this.labelEx7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBoxEx1
            // 
            this.groupBoxEx1.Controls.Add(this.chkMarketOrderEnabled);
            this.groupBoxEx1.Controls.Add(this.labelEx23);
            this.groupBoxEx1.Controls.Add(this.cboKLineType);
            this.groupBoxEx1.Controls.Add(this.labelEx17);
            this.groupBoxEx1.Controls.Add(this.cboCancelPartialType);
            this.groupBoxEx1.Controls.Add(this.labelEx32);
            this.groupBoxEx1.Controls.Add(this.labelEx31);
            this.groupBoxEx1.Controls.Add(this.txtCancelExpireLen);
            this.groupBoxEx1.Controls.Add(this.labelEx30);
            this.groupBoxEx1.Controls.Add(this.cboDepthType);
            this.groupBoxEx1.Controls.Add(this.labelEx3);
            this.groupBoxEx1.Controls.Add(this.labelEx14);
            this.groupBoxEx1.Controls.Add(this.txtCheckAmt);
            this.groupBoxEx1.Controls.Add(this.labelEx15);
            this.groupBoxEx1.Controls.Add(this.txtDropPercent);
            this.groupBoxEx1.Controls.Add(this.labelEx10);
            this.groupBoxEx1.Location = new System.Drawing.Point(578, 268);
            this.groupBoxEx1.Name = "groupBoxEx1";
            this.groupBoxEx1.Size = new System.Drawing.Size(622, 328);
            this.groupBoxEx1.TabIndex = 90;
            this.groupBoxEx1.TabStop = false;
            this.groupBoxEx1.Text = "其他设置";
            // 
            // chkMarketOrderEnabled
            // 
            this.chkMarketOrderEnabled.AutoSize = true;
            this.chkMarketOrderEnabled.Location = new System.Drawing.Point(46, 287);
            this.chkMarketOrderEnabled.Name = "chkMarketOrderEnabled";
            this.chkMarketOrderEnabled.Size = new System.Drawing.Size(162, 25);
            this.chkMarketOrderEnabled.TabIndex = 160;
            this.chkMarketOrderEnabled.Text = "采用市价下单";
            this.chkMarketOrderEnabled.UseVisualStyleBackColor = true;
            // 
            // labelEx23
            // 
            this.labelEx23.AutoSize = true;
            this.labelEx23.Location = new System.Drawing.Point(461, 243);
            this.labelEx23.Name = "labelEx23";
            this.labelEx23.Size = new System.Drawing.Size(21, 21);
            this.labelEx23.TabIndex = 121;
            this.labelEx23.Text = "%";
            // 
            // cboKLineType
            // 
            this.cboKLineType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboKLineType.FormattingEnabled = true;
            this.cboKLineType.Location = new System.Drawing.Point(214, 197);
            this.cboKLineType.Name = "cboKLineType";
            this.cboKLineType.Size = new System.Drawing.Size(299, 29);
            this.cboKLineType.TabIndex = 119;
            // 
            // labelEx17
            // 
            this.labelEx17.Location = new System.Drawing.Point(6, 189);
            this.labelEx17.Name = "labelEx17";
            this.labelEx17.Size = new System.Drawing.Size(202, 42);
            this.labelEx17.TabIndex = 118;
            this.labelEx17.Text = "选择K线类型：";
            this.labelEx17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboCancelPartialType
            // 
            this.cboCancelPartialType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCancelPartialType.FormattingEnabled = true;
            this.cboCancelPartialType.Location = new System.Drawing.Point(214, 159);
            this.cboCancelPartialType.Name = "cboCancelPartialType";
            this.cboCancelPartialType.Size = new System.Drawing.Size(299, 29);
            this.cboCancelPartialType.TabIndex = 80;
            // 
            // labelEx32
            // 
            this.labelEx32.Location = new System.Drawing.Point(6, 151);
            this.labelEx32.Name = "labelEx32";
            this.labelEx32.Size = new System.Drawing.Size(202, 42);
            this.labelEx32.TabIndex = 41;
            this.labelEx32.Text = "部分完成撤单：";
            this.labelEx32.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelEx31
            // 
            this.labelEx31.AutoSize = true;
            this.labelEx31.Location = new System.Drawing.Point(459, 124);
            this.labelEx31.Name = "labelEx31";
            this.labelEx31.Size = new System.Drawing.Size(52, 21);
            this.labelEx31.TabIndex = 39;
            this.labelEx31.Text = "分钟";
            // 
            // txtCancelExpireLen
            // 
            this.txtCancelExpireLen.DecimalDigits = 0;
            this.txtCancelExpireLen.Location = new System.Drawing.Point(214, 118);
            this.txtCancelExpireLen.Name = "txtCancelExpireLen";
            this.txtCancelExpireLen.Size = new System.Drawing.Size(241, 31);
            this.txtCancelExpireLen.TabIndex = 40;
            // 
            // labelEx30
            // 
            this.labelEx30.Location = new System.Drawing.Point(11, 111);
            this.labelEx30.Name = "labelEx30";
            this.labelEx30.Size = new System.Drawing.Size(197, 42);
            this.labelEx30.TabIndex = 38;
            this.labelEx30.Text = "下单超时时长：";
            this.labelEx30.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboDepthType
            // 
            this.cboDepthType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDepthType.FormattingEnabled = true;
            this.cboDepthType.Location = new System.Drawing.Point(214, 41);
            this.cboDepthType.Name = "cboDepthType";
            this.cboDepthType.Size = new System.Drawing.Size(236, 29);
            this.cboDepthType.TabIndex = 78;
            // 
            // labelEx3
            // 
            this.labelEx3.Location = new System.Drawing.Point(6, 31);
            this.labelEx3.Name = "labelEx3";
            this.labelEx3.Size = new System.Drawing.Size(202, 42);
            this.labelEx3.TabIndex = 49;
            this.labelEx3.Text = "行情价格采用：";
            this.labelEx3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelEx14
            // 
            this.labelEx14.Location = new System.Drawing.Point(7, 72);
            this.labelEx14.Name = "labelEx14";
            this.labelEx14.Size = new System.Drawing.Size(201, 42);
            this.labelEx14.TabIndex = 51;
            this.labelEx14.Text = "买(卖)N价总量：";
            this.labelEx14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCheckAmt
            // 
            this.txtCheckAmt.DecimalDigits = 2;
            this.txtCheckAmt.Location = new System.Drawing.Point(214, 79);
            this.txtCheckAmt.Name = "txtCheckAmt";
            this.txtCheckAmt.Size = new System.Drawing.Size(241, 31);
            this.txtCheckAmt.TabIndex = 79;
            // 
            // labelEx15
            // 
            this.labelEx15.AutoSize = true;
            this.labelEx15.Location = new System.Drawing.Point(462, 82);
            this.labelEx15.Name = "labelEx15";
            this.labelEx15.Size = new System.Drawing.Size(31, 21);
            this.labelEx15.TabIndex = 52;
            this.labelEx15.Text = "倍";
            // 
            // labelEx34
            // 
            this.labelEx34.AutoSize = true;
            this.labelEx34.Location = new System.Drawing.Point(511, 456);
            this.labelEx34.Name = "labelEx34";
            this.labelEx34.Size = new System.Drawing.Size(21, 21);
            this.labelEx34.TabIndex = 91;
            this.labelEx34.Text = "%";
            // 
            // labelEx33
            // 
            this.labelEx33.AutoSize = true;
            this.labelEx33.Location = new System.Drawing.Point(388, 456);
            this.labelEx33.Name = "labelEx33";
            this.labelEx33.Size = new System.Drawing.Size(21, 21);
            this.labelEx33.TabIndex = 93;
            this.labelEx33.Text = "X";
            // 
            // cboReinforceFeeType
            // 
            this.cboReinforceFeeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboReinforceFeeType.FormattingEnabled = true;
            this.cboReinforceFeeType.Location = new System.Drawing.Point(216, 453);
            this.cboReinforceFeeType.Name = "cboReinforceFeeType";
            this.cboReinforceFeeType.Size = new System.Drawing.Size(167, 29);
            this.cboReinforceFeeType.TabIndex = 71;
            // 
            // cboReinforceType
            // 
            this.cboReinforceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboReinforceType.FormattingEnabled = true;
            this.cboReinforceType.Location = new System.Drawing.Point(217, 534);
            this.cboReinforceType.Name = "cboReinforceType";
            this.cboReinforceType.Size = new System.Drawing.Size(325, 29);
            this.cboReinforceType.TabIndex = 75;
            // 
            // labelEx28
            // 
            this.labelEx28.Location = new System.Drawing.Point(10, 526);
            this.labelEx28.Name = "labelEx28";
            this.labelEx28.Size = new System.Drawing.Size(199, 42);
            this.labelEx28.TabIndex = 96;
            this.labelEx28.Text = "补仓参考价：";
            this.labelEx28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelEx16
            // 
            this.labelEx16.AutoSize = true;
            this.labelEx16.Location = new System.Drawing.Point(511, 498);
            this.labelEx16.Name = "labelEx16";
            this.labelEx16.Size = new System.Drawing.Size(21, 21);
            this.labelEx16.TabIndex = 100;
            this.labelEx16.Text = "%";
            // 
            // labelEx18
            // 
            this.labelEx18.AutoSize = true;
            this.labelEx18.Location = new System.Drawing.Point(298, 496);
            this.labelEx18.Name = "labelEx18";
            this.labelEx18.Size = new System.Drawing.Size(21, 21);
            this.labelEx18.TabIndex = 101;
            this.labelEx18.Text = "%";
            // 
            // labelEx22
            // 
            this.labelEx22.AutoSize = true;
            this.labelEx22.Location = new System.Drawing.Point(509, 417);
            this.labelEx22.Name = "labelEx22";
            this.labelEx22.Size = new System.Drawing.Size(31, 21);
            this.labelEx22.TabIndex = 144;
            this.labelEx22.Text = "次";
            // 
            // groupBoxEx2
            // 
            this.groupBoxEx2.Controls.Add(this.pnlSRDgv);
            this.groupBoxEx2.Controls.Add(this.pnlSRBar);
            this.groupBoxEx2.Controls.Add(this.chkEnableSuperReinforce);
            this.groupBoxEx2.Location = new System.Drawing.Point(578, 23);
            this.groupBoxEx2.Name = "groupBoxEx2";
            this.groupBoxEx2.Size = new System.Drawing.Size(627, 239);
            this.groupBoxEx2.TabIndex = 148;
            this.groupBoxEx2.TabStop = false;
            this.groupBoxEx2.Text = "                 ";
            // 
            // pnlSRDgv
            // 
            this.pnlSRDgv.Controls.Add(this.dgvSRList);
            this.pnlSRDgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSRDgv.Location = new System.Drawing.Point(3, 74);
            this.pnlSRDgv.Name = "pnlSRDgv";
            this.pnlSRDgv.Size = new System.Drawing.Size(621, 162);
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
            this.dgvSRList.Size = new System.Drawing.Size(621, 162);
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
            this.pnlSRBar.Controls.Add(this.labelEx27);
            this.pnlSRBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSRBar.Location = new System.Drawing.Point(3, 27);
            this.pnlSRBar.Name = "pnlSRBar";
            this.pnlSRBar.Size = new System.Drawing.Size(621, 47);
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
            // labelEx27
            // 
            this.labelEx27.AutoSize = true;
            this.labelEx27.Location = new System.Drawing.Point(10, 16);
            this.labelEx27.Name = "labelEx27";
            this.labelEx27.Size = new System.Drawing.Size(178, 21);
            this.labelEx27.TabIndex = 0;
            this.labelEx27.Text = "按行顺序表示仓次";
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
            // btnFillWithTemp
            // 
            this.btnFillWithTemp.Location = new System.Drawing.Point(938, 615);
            this.btnFillWithTemp.Name = "btnFillWithTemp";
            this.btnFillWithTemp.Size = new System.Drawing.Size(245, 46);
            this.btnFillWithTemp.TabIndex = 149;
            this.btnFillWithTemp.Text = "使用模板填充";
            this.btnFillWithTemp.UseVisualStyleBackColor = true;
            this.btnFillWithTemp.Click += new System.EventHandler(this.btnFillWithTemp_Click);
            // 
            // chkSellPercentEnabled
            // 
            this.chkSellPercentEnabled.AutoSize = true;
            this.chkSellPercentEnabled.Location = new System.Drawing.Point(39, 370);
            this.chkSellPercentEnabled.Name = "chkSellPercentEnabled";
            this.chkSellPercentEnabled.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkSellPercentEnabled.Size = new System.Drawing.Size(162, 25);
            this.chkSellPercentEnabled.TabIndex = 175;
            this.chkSellPercentEnabled.Text = "启用止盈涨幅";
            this.chkSellPercentEnabled.UseVisualStyleBackColor = true;
            this.chkSellPercentEnabled.CheckedChanged += new System.EventHandler(this.chkSellPercentEnabled_CheckedChanged);
            // 
            // labelEx13
            // 
            this.labelEx13.AutoSize = true;
            this.labelEx13.Location = new System.Drawing.Point(294, 374);
            this.labelEx13.Name = "labelEx13";
            this.labelEx13.Size = new System.Drawing.Size(21, 21);
            this.labelEx13.TabIndex = 174;
            this.labelEx13.Text = "%";
            // 
            // labelEx4
            // 
            this.labelEx4.AutoSize = true;
            this.labelEx4.Location = new System.Drawing.Point(515, 376);
            this.labelEx4.Name = "labelEx4";
            this.labelEx4.Size = new System.Drawing.Size(21, 21);
            this.labelEx4.TabIndex = 173;
            this.labelEx4.Text = "%";
            // 
            // txtSellPercentBack
            // 
            this.txtSellPercentBack.DecimalDigits = 2;
            this.txtSellPercentBack.Location = new System.Drawing.Point(435, 371);
            this.txtSellPercentBack.Name = "txtSellPercentBack";
            this.txtSellPercentBack.Size = new System.Drawing.Size(75, 31);
            this.txtSellPercentBack.TabIndex = 171;
            // 
            // labelEx20
            // 
            this.labelEx20.Location = new System.Drawing.Point(325, 375);
            this.labelEx20.Name = "labelEx20";
            this.labelEx20.Size = new System.Drawing.Size(108, 21);
            this.labelEx20.TabIndex = 172;
            this.labelEx20.Text = "回调：";
            this.labelEx20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSellPercentLimit
            // 
            this.txtSellPercentLimit.DecimalDigits = 2;
            this.txtSellPercentLimit.Location = new System.Drawing.Point(214, 368);
            this.txtSellPercentLimit.Name = "txtSellPercentLimit";
            this.txtSellPercentLimit.Size = new System.Drawing.Size(76, 31);
            this.txtSellPercentLimit.TabIndex = 170;
            // 
            // txtSellIndicatorAmt
            // 
            this.txtSellIndicatorAmt.Location = new System.Drawing.Point(216, 329);
            this.txtSellIndicatorAmt.Maximum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.txtSellIndicatorAmt.Name = "txtSellIndicatorAmt";
            this.txtSellIndicatorAmt.Size = new System.Drawing.Size(120, 31);
            this.txtSellIndicatorAmt.TabIndex = 169;
            this.txtSellIndicatorAmt.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // labelEx9
            // 
            this.labelEx9.AutoSize = true;
            this.labelEx9.Location = new System.Drawing.Point(343, 334);
            this.labelEx9.Name = "labelEx9";
            this.labelEx9.Size = new System.Drawing.Size(199, 21);
            this.labelEx9.TabIndex = 168;
            this.labelEx9.Text = "个指标发生卖出信号";
            // 
            // labelEx11
            // 
            this.labelEx11.Location = new System.Drawing.Point(17, 321);
            this.labelEx11.Name = "labelEx11";
            this.labelEx11.Size = new System.Drawing.Size(191, 42);
            this.labelEx11.TabIndex = 167;
            this.labelEx11.Text = "同时满足：";
            this.labelEx11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkSellIndicatorsEMA
            // 
            this.chkSellIndicatorsEMA.AutoSize = true;
            this.chkSellIndicatorsEMA.Location = new System.Drawing.Point(314, 294);
            this.chkSellIndicatorsEMA.Name = "chkSellIndicatorsEMA";
            this.chkSellIndicatorsEMA.Size = new System.Drawing.Size(69, 25);
            this.chkSellIndicatorsEMA.TabIndex = 166;
            this.chkSellIndicatorsEMA.Text = "EMA";
            this.chkSellIndicatorsEMA.UseVisualStyleBackColor = true;
            // 
            // chkSellIndicatorsKDJ
            // 
            this.chkSellIndicatorsKDJ.AutoSize = true;
            this.chkSellIndicatorsKDJ.Location = new System.Drawing.Point(216, 294);
            this.chkSellIndicatorsKDJ.Name = "chkSellIndicatorsKDJ";
            this.chkSellIndicatorsKDJ.Size = new System.Drawing.Size(69, 25);
            this.chkSellIndicatorsKDJ.TabIndex = 165;
            this.chkSellIndicatorsKDJ.Text = "KDJ";
            this.chkSellIndicatorsKDJ.UseVisualStyleBackColor = true;
            // 
            // chkSellIndicatorsRSI
            // 
            this.chkSellIndicatorsRSI.AutoSize = true;
            this.chkSellIndicatorsRSI.Location = new System.Drawing.Point(410, 263);
            this.chkSellIndicatorsRSI.Name = "chkSellIndicatorsRSI";
            this.chkSellIndicatorsRSI.Size = new System.Drawing.Size(69, 25);
            this.chkSellIndicatorsRSI.TabIndex = 164;
            this.chkSellIndicatorsRSI.Text = "RSI";
            this.chkSellIndicatorsRSI.UseVisualStyleBackColor = true;
            // 
            // chkSellIndicatorsBOLL
            // 
            this.chkSellIndicatorsBOLL.AutoSize = true;
            this.chkSellIndicatorsBOLL.Location = new System.Drawing.Point(314, 263);
            this.chkSellIndicatorsBOLL.Name = "chkSellIndicatorsBOLL";
            this.chkSellIndicatorsBOLL.Size = new System.Drawing.Size(80, 25);
            this.chkSellIndicatorsBOLL.TabIndex = 163;
            this.chkSellIndicatorsBOLL.Text = "BOLL";
            this.chkSellIndicatorsBOLL.UseVisualStyleBackColor = true;
            // 
            // chkSellIndicatorsMACD
            // 
            this.chkSellIndicatorsMACD.AutoSize = true;
            this.chkSellIndicatorsMACD.Location = new System.Drawing.Point(216, 263);
            this.chkSellIndicatorsMACD.Name = "chkSellIndicatorsMACD";
            this.chkSellIndicatorsMACD.Size = new System.Drawing.Size(80, 25);
            this.chkSellIndicatorsMACD.TabIndex = 162;
            this.chkSellIndicatorsMACD.Text = "MACD";
            this.chkSellIndicatorsMACD.UseVisualStyleBackColor = true;
            // 
            // labelEx12
            // 
            this.labelEx12.Location = new System.Drawing.Point(16, 254);
            this.labelEx12.Name = "labelEx12";
            this.labelEx12.Size = new System.Drawing.Size(193, 42);
            this.labelEx12.TabIndex = 161;
            this.labelEx12.Text = "卖出技术指标：";
            this.labelEx12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtBuyIndicatorAmt
            // 
            this.txtBuyIndicatorAmt.Location = new System.Drawing.Point(214, 220);
            this.txtBuyIndicatorAmt.Maximum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.txtBuyIndicatorAmt.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtBuyIndicatorAmt.Name = "txtBuyIndicatorAmt";
            this.txtBuyIndicatorAmt.Size = new System.Drawing.Size(120, 31);
            this.txtBuyIndicatorAmt.TabIndex = 160;
            this.txtBuyIndicatorAmt.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // labelEx6
            // 
            this.labelEx6.AutoSize = true;
            this.labelEx6.Location = new System.Drawing.Point(341, 225);
            this.labelEx6.Name = "labelEx6";
            this.labelEx6.Size = new System.Drawing.Size(199, 21);
            this.labelEx6.TabIndex = 159;
            this.labelEx6.Text = "个指标发生买入信号";
            // 
            // labelEx5
            // 
            this.labelEx5.Location = new System.Drawing.Point(15, 212);
            this.labelEx5.Name = "labelEx5";
            this.labelEx5.Size = new System.Drawing.Size(193, 42);
            this.labelEx5.TabIndex = 158;
            this.labelEx5.Text = "同时满足：";
            this.labelEx5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkBuyIndicatorsEMA
            // 
            this.chkBuyIndicatorsEMA.AutoSize = true;
            this.chkBuyIndicatorsEMA.Location = new System.Drawing.Point(312, 185);
            this.chkBuyIndicatorsEMA.Name = "chkBuyIndicatorsEMA";
            this.chkBuyIndicatorsEMA.Size = new System.Drawing.Size(69, 25);
            this.chkBuyIndicatorsEMA.TabIndex = 157;
            this.chkBuyIndicatorsEMA.Text = "EMA";
            this.chkBuyIndicatorsEMA.UseVisualStyleBackColor = true;
            // 
            // chkBuyIndicatorsKDJ
            // 
            this.chkBuyIndicatorsKDJ.AutoSize = true;
            this.chkBuyIndicatorsKDJ.Location = new System.Drawing.Point(214, 185);
            this.chkBuyIndicatorsKDJ.Name = "chkBuyIndicatorsKDJ";
            this.chkBuyIndicatorsKDJ.Size = new System.Drawing.Size(69, 25);
            this.chkBuyIndicatorsKDJ.TabIndex = 156;
            this.chkBuyIndicatorsKDJ.Text = "KDJ";
            this.chkBuyIndicatorsKDJ.UseVisualStyleBackColor = true;
            // 
            // chkBuyIndicatorsRSI
            // 
            this.chkBuyIndicatorsRSI.AutoSize = true;
            this.chkBuyIndicatorsRSI.Location = new System.Drawing.Point(408, 154);
            this.chkBuyIndicatorsRSI.Name = "chkBuyIndicatorsRSI";
            this.chkBuyIndicatorsRSI.Size = new System.Drawing.Size(69, 25);
            this.chkBuyIndicatorsRSI.TabIndex = 155;
            this.chkBuyIndicatorsRSI.Text = "RSI";
            this.chkBuyIndicatorsRSI.UseVisualStyleBackColor = true;
            // 
            // chkBuyIndicatorsBOLL
            // 
            this.chkBuyIndicatorsBOLL.AutoSize = true;
            this.chkBuyIndicatorsBOLL.Location = new System.Drawing.Point(312, 154);
            this.chkBuyIndicatorsBOLL.Name = "chkBuyIndicatorsBOLL";
            this.chkBuyIndicatorsBOLL.Size = new System.Drawing.Size(80, 25);
            this.chkBuyIndicatorsBOLL.TabIndex = 154;
            this.chkBuyIndicatorsBOLL.Text = "BOLL";
            this.chkBuyIndicatorsBOLL.UseVisualStyleBackColor = true;
            // 
            // chkBuyIndicatorsMACD
            // 
            this.chkBuyIndicatorsMACD.AutoSize = true;
            this.chkBuyIndicatorsMACD.Location = new System.Drawing.Point(214, 154);
            this.chkBuyIndicatorsMACD.Name = "chkBuyIndicatorsMACD";
            this.chkBuyIndicatorsMACD.Size = new System.Drawing.Size(80, 25);
            this.chkBuyIndicatorsMACD.TabIndex = 153;
            this.chkBuyIndicatorsMACD.Text = "MACD";
            this.chkBuyIndicatorsMACD.UseVisualStyleBackColor = true;
            // 
            // labelEx8
            // 
            this.labelEx8.Location = new System.Drawing.Point(14, 145);
            this.labelEx8.Name = "labelEx8";
            this.labelEx8.Size = new System.Drawing.Size(195, 42);
            this.labelEx8.TabIndex = 152;
            this.labelEx8.Text = "买入技术指标：";
            this.labelEx8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtBuyAmt
            // 
            this.txtBuyAmt.DecimalDigits = 8;
            this.txtBuyAmt.Location = new System.Drawing.Point(214, 112);
            this.txtBuyAmt.Name = "txtBuyAmt";
            this.txtBuyAmt.Size = new System.Drawing.Size(325, 31);
            this.txtBuyAmt.TabIndex = 150;
            // 
            // labelEx21
            // 
            this.labelEx21.Location = new System.Drawing.Point(16, 102);
            this.labelEx21.Name = "labelEx21";
            this.labelEx21.Size = new System.Drawing.Size(193, 42);
            this.labelEx21.TabIndex = 151;
            this.labelEx21.Text = "买入金额：";
            this.labelEx21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkSellIndicatorsTD
            // 
            this.chkSellIndicatorsTD.AutoSize = true;
            this.chkSellIndicatorsTD.Location = new System.Drawing.Point(408, 294);
            this.chkSellIndicatorsTD.Name = "chkSellIndicatorsTD";
            this.chkSellIndicatorsTD.Size = new System.Drawing.Size(58, 25);
            this.chkSellIndicatorsTD.TabIndex = 176;
            this.chkSellIndicatorsTD.Text = "TD";
            this.chkSellIndicatorsTD.UseVisualStyleBackColor = true;
            // 
            // chkBuyIndicatorsTD
            // 
            this.chkBuyIndicatorsTD.AutoSize = true;
            this.chkBuyIndicatorsTD.Location = new System.Drawing.Point(408, 185);
            this.chkBuyIndicatorsTD.Name = "chkBuyIndicatorsTD";
            this.chkBuyIndicatorsTD.Size = new System.Drawing.Size(58, 25);
            this.chkBuyIndicatorsTD.TabIndex = 177;
            this.chkBuyIndicatorsTD.Text = "TD";
            this.chkBuyIndicatorsTD.UseVisualStyleBackColor = true;
            // 
            // FrmModifyTrendPara
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(241)))), ((int)(((byte)(253)))));
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(1237, 682);
            this.Controls.Add(this.chkBuyIndicatorsTD);
            this.Controls.Add(this.chkSellIndicatorsTD);
            this.Controls.Add(this.chkSellPercentEnabled);
            this.Controls.Add(this.labelEx13);
            this.Controls.Add(this.labelEx4);
            this.Controls.Add(this.txtSellPercentBack);
            this.Controls.Add(this.labelEx20);
            this.Controls.Add(this.txtSellPercentLimit);
            this.Controls.Add(this.txtSellIndicatorAmt);
            this.Controls.Add(this.labelEx9);
            this.Controls.Add(this.labelEx11);
            this.Controls.Add(this.chkSellIndicatorsEMA);
            this.Controls.Add(this.chkSellIndicatorsKDJ);
            this.Controls.Add(this.chkSellIndicatorsRSI);
            this.Controls.Add(this.chkSellIndicatorsBOLL);
            this.Controls.Add(this.chkSellIndicatorsMACD);
            this.Controls.Add(this.labelEx12);
            this.Controls.Add(this.txtBuyIndicatorAmt);
            this.Controls.Add(this.labelEx6);
            this.Controls.Add(this.labelEx5);
            this.Controls.Add(this.chkBuyIndicatorsEMA);
            this.Controls.Add(this.chkBuyIndicatorsKDJ);
            this.Controls.Add(this.chkBuyIndicatorsRSI);
            this.Controls.Add(this.chkBuyIndicatorsBOLL);
            this.Controls.Add(this.chkBuyIndicatorsMACD);
            this.Controls.Add(this.labelEx8);
            this.Controls.Add(this.txtBuyAmt);
            this.Controls.Add(this.labelEx21);
            this.Controls.Add(this.btnFillWithTemp);
            this.Controls.Add(this.groupBoxEx2);
            this.Controls.Add(this.labelEx22);
            this.Controls.Add(this.labelEx18);
            this.Controls.Add(this.labelEx16);
            this.Controls.Add(this.cboReinforceType);
            this.Controls.Add(this.labelEx28);
            this.Controls.Add(this.labelEx33);
            this.Controls.Add(this.cboReinforceFeeType);
            this.Controls.Add(this.labelEx34);
            this.Controls.Add(this.groupBoxEx1);
            this.Controls.Add(this.txtReinforcePercentBack);
            this.Controls.Add(this.labelEx25);
            this.Controls.Add(this.txtReinforcePercent);
            this.Controls.Add(this.labelEx26);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtReinforceRate);
            this.Controls.Add(this.labelEx19);
            this.Controls.Add(this.txtReinforceTimes);
            this.Controls.Add(this.labelEx7);
            this.Controls.Add(this.txtSymbol);
            this.Controls.Add(this.txtApiName);
            this.Controls.Add(this.labelEx2);
            this.Controls.Add(this.labelEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmModifyTrendPara";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "临时调整趋势交易规则";
            this.Load += new System.EventHandler(this.FrmModifyTrendPara_Load);
            this.groupBoxEx1.ResumeLayout(false);
            this.groupBoxEx1.PerformLayout();
            this.groupBoxEx2.ResumeLayout(false);
            this.groupBoxEx2.PerformLayout();
            this.pnlSRDgv.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSRList)).EndInit();
            this.pnlSRBar.ResumeLayout(false);
            this.pnlSRBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSellIndicatorAmt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBuyIndicatorAmt)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private ControlLibs.TextBoxEx.TextBoxEx txtSymbol;
        private ControlLibs.TextBoxEx.TextBoxEx txtApiName;
        private ControlLibs.LabelEx.LabelEx labelEx2;
        private ControlLibs.LabelEx.LabelEx labelEx1;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtReinforcePercentBack;
        private ControlLibs.LabelEx.LabelEx labelEx25;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtReinforcePercent;
        private ControlLibs.LabelEx.LabelEx labelEx26;
        private ControlLibs.ButtonEx.ButtonEx btnCancel;
        private ControlLibs.ButtonEx.ButtonEx btnSave;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtDropPercent;
        private ControlLibs.LabelEx.LabelEx labelEx10;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtReinforceRate;
        private ControlLibs.LabelEx.LabelEx labelEx19;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtReinforceTimes;
        private ControlLibs.LabelEx.LabelEx labelEx7;
        private ControlLibs.GroupBoxEx.GroupBoxEx groupBoxEx1;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboCancelPartialType;
        private ControlLibs.LabelEx.LabelEx labelEx32;
        private ControlLibs.LabelEx.LabelEx labelEx31;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtCancelExpireLen;
        private ControlLibs.LabelEx.LabelEx labelEx30;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboDepthType;
        private ControlLibs.LabelEx.LabelEx labelEx3;
        private ControlLibs.LabelEx.LabelEx labelEx14;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtCheckAmt;
        private ControlLibs.LabelEx.LabelEx labelEx15;
        private ControlLibs.LabelEx.LabelEx labelEx34;
        private ControlLibs.LabelEx.LabelEx labelEx33;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboReinforceFeeType;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboReinforceType;
        private ControlLibs.LabelEx.LabelEx labelEx28;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboKLineType;
        private ControlLibs.LabelEx.LabelEx labelEx17;
        private ControlLibs.LabelEx.LabelEx labelEx16;
        private ControlLibs.LabelEx.LabelEx labelEx18;
        private ControlLibs.LabelEx.LabelEx labelEx22;
        private ControlLibs.GroupBoxEx.GroupBoxEx groupBoxEx2;
        private ControlLibs.PanelEx.PanelEx pnlSRDgv;
        private ControlLibs.DataGridViewEx.DataGridViewEx dgvSRList;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReinforceFeeTypeValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn sReinforceFeeType;
        private ControlLibs.DataGridViewEx.DigitColumn.DigitTextBoxColumn sReinforceRate;
        private ControlLibs.DataGridViewEx.DigitColumn.DigitTextBoxColumn sReinforcePercent;
        private ControlLibs.DataGridViewEx.DigitColumn.DigitTextBoxColumn sReinforcePercentBack;
        private ControlLibs.PanelEx.PanelEx pnlSRBar;
        private ControlLibs.ButtonEx.ButtonEx btnDeleteSR;
        private ControlLibs.ButtonEx.ButtonEx btnMdySR;
        private ControlLibs.ButtonEx.ButtonEx btnAddSR;
        private ControlLibs.LabelEx.LabelEx labelEx27;
        private ControlLibs.CheckBoxEx.CheckBoxEx chkEnableSuperReinforce;
        private ControlLibs.ButtonEx.ButtonEx btnFillWithTemp;
        private ControlLibs.CheckBoxEx.CheckBoxEx chkSellPercentEnabled;
        private ControlLibs.LabelEx.LabelEx labelEx13;
        private ControlLibs.LabelEx.LabelEx labelEx4;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtSellPercentBack;
        private ControlLibs.LabelEx.LabelEx labelEx20;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtSellPercentLimit;
        private ControlLibs.NumericUpDownEx.NumericUpDownEx txtSellIndicatorAmt;
        private ControlLibs.LabelEx.LabelEx labelEx9;
        private ControlLibs.LabelEx.LabelEx labelEx11;
        private ControlLibs.CheckBoxEx.CheckBoxEx chkSellIndicatorsEMA;
        private ControlLibs.CheckBoxEx.CheckBoxEx chkSellIndicatorsKDJ;
        private ControlLibs.CheckBoxEx.CheckBoxEx chkSellIndicatorsRSI;
        private ControlLibs.CheckBoxEx.CheckBoxEx chkSellIndicatorsBOLL;
        private ControlLibs.CheckBoxEx.CheckBoxEx chkSellIndicatorsMACD;
        private ControlLibs.LabelEx.LabelEx labelEx12;
        private ControlLibs.NumericUpDownEx.NumericUpDownEx txtBuyIndicatorAmt;
        private ControlLibs.LabelEx.LabelEx labelEx6;
        private ControlLibs.LabelEx.LabelEx labelEx5;
        private ControlLibs.CheckBoxEx.CheckBoxEx chkBuyIndicatorsEMA;
        private ControlLibs.CheckBoxEx.CheckBoxEx chkBuyIndicatorsKDJ;
        private ControlLibs.CheckBoxEx.CheckBoxEx chkBuyIndicatorsRSI;
        private ControlLibs.CheckBoxEx.CheckBoxEx chkBuyIndicatorsBOLL;
        private ControlLibs.CheckBoxEx.CheckBoxEx chkBuyIndicatorsMACD;
        private ControlLibs.LabelEx.LabelEx labelEx8;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtBuyAmt;
        private ControlLibs.LabelEx.LabelEx labelEx21;
        private ControlLibs.LabelEx.LabelEx labelEx23;
        private ControlLibs.CheckBoxEx.CheckBoxEx chkMarketOrderEnabled;
        private ControlLibs.CheckBoxEx.CheckBoxEx chkSellIndicatorsTD;
        private ControlLibs.CheckBoxEx.CheckBoxEx chkBuyIndicatorsTD;
    }
}
