namespace IxriVex
{
    partial class FrmCoinsContractOP
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows 窗体设计器生成的代码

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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCoinsContractOP));
            this.labelEx3 = new ControlLibs.LabelEx.LabelEx();
            this.cboAccount = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.labelEx2 = new ControlLibs.LabelEx.LabelEx();
            this.cboApiCode = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.labelEx1 = new ControlLibs.LabelEx.LabelEx();
            this.cboOpenType = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.labelEx4 = new ControlLibs.LabelEx.LabelEx();
            this.cboLeverageType = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.labelEx5 = new ControlLibs.LabelEx.LabelEx();
            this.cboCoinsName = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.cboTimeType = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.labelEx39 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx38 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx37 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx36 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx35 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx18 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx34 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx33 = new ControlLibs.LabelEx.LabelEx();
            this.cboReinforceFeeType = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.cboReinforceType = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.labelEx28 = new ControlLibs.LabelEx.LabelEx();
            this.txtReinforcePercentBack = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx25 = new ControlLibs.LabelEx.LabelEx();
            this.txtReinforcePercent = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx26 = new ControlLibs.LabelEx.LabelEx();
            this.txtClosePercentBack = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx21 = new ControlLibs.LabelEx.LabelEx();
            this.txtOpenPercentBack = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx20 = new ControlLibs.LabelEx.LabelEx();
            this.txtReinforceRate = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx19 = new ControlLibs.LabelEx.LabelEx();
            this.txtOpenAmt = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx8 = new ControlLibs.LabelEx.LabelEx();
            this.txtMaxReinforceAmount = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx7 = new ControlLibs.LabelEx.LabelEx();
            this.txtClosePercentLimit = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx6 = new ControlLibs.LabelEx.LabelEx();
            this.txtOpenPercentLimit = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx9 = new ControlLibs.LabelEx.LabelEx();
            this.txtOpenTimeLimit = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx10 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx17 = new ControlLibs.LabelEx.LabelEx();
            this.lblCoinsName = new ControlLibs.LabelEx.LabelEx();
            this.txtDropPercent = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx12 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx13 = new ControlLibs.LabelEx.LabelEx();
            this.groupBoxEx1 = new ControlLibs.GroupBoxEx.GroupBoxEx();
            this.pnlSRDgv = new ControlLibs.PanelEx.PanelEx();
            this.dgvSRList = new ControlLibs.DataGridViewEx.DataGridViewEx();
            this.ReinforceFeeTypeValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sReinforceFeeType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sReinforceRate = new ControlLibs.DataGridViewEx.DigitColumn.DigitTextBoxColumn();
            this.sReinforcePercent = new ControlLibs.DataGridViewEx.DigitColumn.DigitTextBoxColumn();
            this.sReinforcePercentBack = new ControlLibs.DataGridViewEx.DigitColumn.DigitTextBoxColumn();
            this.sDropMax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sDropMin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sDropBack = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlSRBar = new ControlLibs.PanelEx.PanelEx();
            this.btnDeleteSR = new ControlLibs.ButtonEx.ButtonEx();
            this.btnMdySR = new ControlLibs.ButtonEx.ButtonEx();
            this.btnAddSR = new ControlLibs.ButtonEx.ButtonEx();
            this.labelEx14 = new ControlLibs.LabelEx.LabelEx();
            this.chkEnableSuperReinforce = new ControlLibs.CheckBoxEx.CheckBoxEx();
            this.groupBoxEx2 = new ControlLibs.GroupBoxEx.GroupBoxEx();
            this.txtOpenGridPosition = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx54 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx53 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx52 = new ControlLibs.LabelEx.LabelEx();
            this.txtOrderPriceFloat = new ControlLibs.TextBoxEx.TextBoxEx();
            this.labelEx51 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx46 = new ControlLibs.LabelEx.LabelEx();
            this.txtStopOpenTimeAfterLoss = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx49 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx48 = new ControlLibs.LabelEx.LabelEx();
            this.cboMarketOrderEnabled = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.labelEx47 = new ControlLibs.LabelEx.LabelEx();
            this.txtChangeLeverageLoss = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx45 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx44 = new ControlLibs.LabelEx.LabelEx();
            this.txtPreClosePositionAmt = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx43 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx41 = new ControlLibs.LabelEx.LabelEx();
            this.txtPreClosePriceDiff = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx42 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx40 = new ControlLibs.LabelEx.LabelEx();
            this.txtPreOpenPriceDiff = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx32 = new ControlLibs.LabelEx.LabelEx();
            this.chkEnablePreClose = new ControlLibs.CheckBoxEx.CheckBoxEx();
            this.labelEx31 = new ControlLibs.LabelEx.LabelEx();
            this.chkEnablePreOpen = new ControlLibs.CheckBoxEx.CheckBoxEx();
            this.labelEx29 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx27 = new ControlLibs.LabelEx.LabelEx();
            this.txtStopOpen = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx24 = new ControlLibs.LabelEx.LabelEx();
            this.cboKlineType = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.labelEx11 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx15 = new ControlLibs.LabelEx.LabelEx();
            this.txtAmendPercentBack = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx16 = new ControlLibs.LabelEx.LabelEx();
            this.txtCancelExpireLen = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx30 = new ControlLibs.LabelEx.LabelEx();
            this.chkLoopStop = new ControlLibs.CheckBoxEx.CheckBoxEx();
            this.btnCancel = new ControlLibs.ButtonEx.ButtonEx();
            this.btnSave = new ControlLibs.ButtonEx.ButtonEx();
            this.lblMaxAmt = new ControlLibs.LabelEx.LabelEx();
            this.btnRiskTest = new ControlLibs.ButtonEx.ButtonEx();
            this.lblDropAmt = new ControlLibs.LabelEx.LabelEx();
            this.txtDropAmt = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx23 = new ControlLibs.LabelEx.LabelEx();
            this.cboOpenDirect = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.labelEx22 = new ControlLibs.LabelEx.LabelEx();
            this.btnFillWithTemp = new ControlLibs.ButtonEx.ButtonEx();
            this.chkStopLoopAfterLoss = new ControlLibs.CheckBoxEx.CheckBoxEx();
            this.btnLimitOpenAmt = new ControlLibs.ButtonEx.ButtonEx();
            this.chkDynamicTimeEnable = new ControlLibs.CheckBoxEx.CheckBoxEx();
            this.labelEx50 = new ControlLibs.LabelEx.LabelEx();
            this.cboIndicatorName = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.cboIndicatorKline = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.labelEx55 = new ControlLibs.LabelEx.LabelEx();
            this.txtRevTrendAmtRate = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx56 = new ControlLibs.LabelEx.LabelEx();
            this.groupBoxEx1.SuspendLayout();
            this.pnlSRDgv.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSRList)).BeginInit();
            this.pnlSRBar.SuspendLayout();
            this.groupBoxEx2.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelEx3
            // 
            this.labelEx3.Location = new System.Drawing.Point(11, 123);
            this.labelEx3.Name = "labelEx3";
            this.labelEx3.Size = new System.Drawing.Size(186, 44);
            this.labelEx3.TabIndex = 13;
            this.labelEx3.Text = "交易币种：";
            this.labelEx3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboAccount
            // 
            this.cboAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAccount.FormattingEnabled = true;
            this.cboAccount.Location = new System.Drawing.Point(202, 49);
            this.cboAccount.Name = "cboAccount";
            this.cboAccount.Size = new System.Drawing.Size(325, 29);
            this.cboAccount.TabIndex = 12;
            // 
            // labelEx2
            // 
            this.labelEx2.Location = new System.Drawing.Point(10, 42);
            this.labelEx2.Name = "labelEx2";
            this.labelEx2.Size = new System.Drawing.Size(186, 44);
            this.labelEx2.TabIndex = 11;
            this.labelEx2.Text = "交易账户：";
            this.labelEx2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboApiCode
            // 
            this.cboApiCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboApiCode.FormattingEnabled = true;
            this.cboApiCode.Location = new System.Drawing.Point(202, 10);
            this.cboApiCode.Name = "cboApiCode";
            this.cboApiCode.Size = new System.Drawing.Size(325, 29);
            this.cboApiCode.TabIndex = 10;
            this.cboApiCode.SelectedIndexChanged += new System.EventHandler(this.cboApiCode_SelectedIndexChanged);
            // 
            // labelEx1
            // 
            this.labelEx1.Location = new System.Drawing.Point(6, 2);
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.Size = new System.Drawing.Size(186, 44);
            this.labelEx1.TabIndex = 9;
            this.labelEx1.Text = "交易所：";
            this.labelEx1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboOpenType
            // 
            this.cboOpenType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOpenType.FormattingEnabled = true;
            this.cboOpenType.Location = new System.Drawing.Point(202, 88);
            this.cboOpenType.Name = "cboOpenType";
            this.cboOpenType.Size = new System.Drawing.Size(144, 29);
            this.cboOpenType.TabIndex = 17;
            // 
            // labelEx4
            // 
            this.labelEx4.Location = new System.Drawing.Point(10, 81);
            this.labelEx4.Name = "labelEx4";
            this.labelEx4.Size = new System.Drawing.Size(186, 44);
            this.labelEx4.TabIndex = 16;
            this.labelEx4.Text = "开仓类型：";
            this.labelEx4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboLeverageType
            // 
            this.cboLeverageType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLeverageType.FormattingEnabled = true;
            this.cboLeverageType.Location = new System.Drawing.Point(384, 88);
            this.cboLeverageType.Name = "cboLeverageType";
            this.cboLeverageType.Size = new System.Drawing.Size(144, 29);
            this.cboLeverageType.TabIndex = 18;
            // 
            // labelEx5
            // 
            this.labelEx5.Location = new System.Drawing.Point(349, 85);
            this.labelEx5.Name = "labelEx5";
            this.labelEx5.Size = new System.Drawing.Size(28, 37);
            this.labelEx5.TabIndex = 19;
            this.labelEx5.Text = "X";
            this.labelEx5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboCoinsName
            // 
            this.cboCoinsName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCoinsName.FormattingEnabled = true;
            this.cboCoinsName.Location = new System.Drawing.Point(202, 132);
            this.cboCoinsName.Name = "cboCoinsName";
            this.cboCoinsName.Size = new System.Drawing.Size(144, 29);
            this.cboCoinsName.TabIndex = 20;
            this.cboCoinsName.SelectedIndexChanged += new System.EventHandler(this.cboCoinsName_SelectedIndexChanged);
            // 
            // cboTimeType
            // 
            this.cboTimeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTimeType.FormattingEnabled = true;
            this.cboTimeType.Location = new System.Drawing.Point(382, 132);
            this.cboTimeType.Name = "cboTimeType";
            this.cboTimeType.Size = new System.Drawing.Size(144, 29);
            this.cboTimeType.TabIndex = 21;
            this.cboTimeType.SelectedIndexChanged += new System.EventHandler(this.cboTimeType_SelectedIndexChanged);
            // 
            // labelEx39
            // 
            this.labelEx39.AutoSize = true;
            this.labelEx39.Location = new System.Drawing.Point(285, 494);
            this.labelEx39.Name = "labelEx39";
            this.labelEx39.Size = new System.Drawing.Size(21, 21);
            this.labelEx39.TabIndex = 133;
            this.labelEx39.Text = "%";
            // 
            // labelEx38
            // 
            this.labelEx38.AutoSize = true;
            this.labelEx38.Location = new System.Drawing.Point(505, 495);
            this.labelEx38.Name = "labelEx38";
            this.labelEx38.Size = new System.Drawing.Size(21, 21);
            this.labelEx38.TabIndex = 132;
            this.labelEx38.Text = "%";
            // 
            // labelEx37
            // 
            this.labelEx37.AutoSize = true;
            this.labelEx37.Location = new System.Drawing.Point(506, 339);
            this.labelEx37.Name = "labelEx37";
            this.labelEx37.Size = new System.Drawing.Size(21, 21);
            this.labelEx37.TabIndex = 131;
            this.labelEx37.Text = "%";
            // 
            // labelEx36
            // 
            this.labelEx36.AutoSize = true;
            this.labelEx36.Location = new System.Drawing.Point(505, 300);
            this.labelEx36.Name = "labelEx36";
            this.labelEx36.Size = new System.Drawing.Size(21, 21);
            this.labelEx36.TabIndex = 130;
            this.labelEx36.Text = "%";
            // 
            // labelEx35
            // 
            this.labelEx35.AutoSize = true;
            this.labelEx35.Location = new System.Drawing.Point(285, 339);
            this.labelEx35.Name = "labelEx35";
            this.labelEx35.Size = new System.Drawing.Size(21, 21);
            this.labelEx35.TabIndex = 129;
            this.labelEx35.Text = "%";
            // 
            // labelEx18
            // 
            this.labelEx18.AutoSize = true;
            this.labelEx18.Location = new System.Drawing.Point(284, 300);
            this.labelEx18.Name = "labelEx18";
            this.labelEx18.Size = new System.Drawing.Size(21, 21);
            this.labelEx18.TabIndex = 128;
            this.labelEx18.Text = "%";
            // 
            // labelEx34
            // 
            this.labelEx34.AutoSize = true;
            this.labelEx34.Location = new System.Drawing.Point(506, 454);
            this.labelEx34.Name = "labelEx34";
            this.labelEx34.Size = new System.Drawing.Size(21, 21);
            this.labelEx34.TabIndex = 127;
            this.labelEx34.Text = "%";
            // 
            // labelEx33
            // 
            this.labelEx33.AutoSize = true;
            this.labelEx33.Location = new System.Drawing.Point(376, 454);
            this.labelEx33.Name = "labelEx33";
            this.labelEx33.Size = new System.Drawing.Size(21, 21);
            this.labelEx33.TabIndex = 126;
            this.labelEx33.Text = "X";
            // 
            // cboReinforceFeeType
            // 
            this.cboReinforceFeeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboReinforceFeeType.FormattingEnabled = true;
            this.cboReinforceFeeType.Location = new System.Drawing.Point(204, 451);
            this.cboReinforceFeeType.Name = "cboReinforceFeeType";
            this.cboReinforceFeeType.Size = new System.Drawing.Size(167, 29);
            this.cboReinforceFeeType.TabIndex = 114;
            // 
            // cboReinforceType
            // 
            this.cboReinforceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboReinforceType.FormattingEnabled = true;
            this.cboReinforceType.Location = new System.Drawing.Point(204, 529);
            this.cboReinforceType.Name = "cboReinforceType";
            this.cboReinforceType.Size = new System.Drawing.Size(325, 29);
            this.cboReinforceType.TabIndex = 119;
            // 
            // labelEx28
            // 
            this.labelEx28.Location = new System.Drawing.Point(11, 523);
            this.labelEx28.Name = "labelEx28";
            this.labelEx28.Size = new System.Drawing.Size(182, 42);
            this.labelEx28.TabIndex = 125;
            this.labelEx28.Text = "补仓参考价：";
            this.labelEx28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtReinforcePercentBack
            // 
            this.txtReinforcePercentBack.DecimalDigits = 2;
            this.txtReinforcePercentBack.Location = new System.Drawing.Point(425, 490);
            this.txtReinforcePercentBack.Name = "txtReinforcePercentBack";
            this.txtReinforcePercentBack.Size = new System.Drawing.Size(76, 31);
            this.txtReinforcePercentBack.TabIndex = 118;
            // 
            // labelEx25
            // 
            this.labelEx25.Location = new System.Drawing.Point(314, 495);
            this.labelEx25.Name = "labelEx25";
            this.labelEx25.Size = new System.Drawing.Size(108, 21);
            this.labelEx25.TabIndex = 124;
            this.labelEx25.Text = "回调：";
            this.labelEx25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtReinforcePercent
            // 
            this.txtReinforcePercent.DecimalDigits = 2;
            this.txtReinforcePercent.Location = new System.Drawing.Point(204, 487);
            this.txtReinforcePercent.Name = "txtReinforcePercent";
            this.txtReinforcePercent.Size = new System.Drawing.Size(76, 31);
            this.txtReinforcePercent.TabIndex = 117;
            // 
            // labelEx26
            // 
            this.labelEx26.Location = new System.Drawing.Point(12, 482);
            this.labelEx26.Name = "labelEx26";
            this.labelEx26.Size = new System.Drawing.Size(184, 42);
            this.labelEx26.TabIndex = 123;
            this.labelEx26.Text = "补仓振幅：";
            this.labelEx26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtClosePercentBack
            // 
            this.txtClosePercentBack.DecimalDigits = 2;
            this.txtClosePercentBack.Location = new System.Drawing.Point(425, 333);
            this.txtClosePercentBack.Name = "txtClosePercentBack";
            this.txtClosePercentBack.Size = new System.Drawing.Size(76, 31);
            this.txtClosePercentBack.TabIndex = 111;
            // 
            // labelEx21
            // 
            this.labelEx21.Location = new System.Drawing.Point(314, 338);
            this.labelEx21.Name = "labelEx21";
            this.labelEx21.Size = new System.Drawing.Size(108, 21);
            this.labelEx21.TabIndex = 122;
            this.labelEx21.Text = "回调：";
            this.labelEx21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtOpenPercentBack
            // 
            this.txtOpenPercentBack.DecimalDigits = 2;
            this.txtOpenPercentBack.Location = new System.Drawing.Point(425, 295);
            this.txtOpenPercentBack.Name = "txtOpenPercentBack";
            this.txtOpenPercentBack.Size = new System.Drawing.Size(76, 31);
            this.txtOpenPercentBack.TabIndex = 108;
            // 
            // labelEx20
            // 
            this.labelEx20.Location = new System.Drawing.Point(314, 299);
            this.labelEx20.Name = "labelEx20";
            this.labelEx20.Size = new System.Drawing.Size(108, 21);
            this.labelEx20.TabIndex = 121;
            this.labelEx20.Text = "回调：";
            this.labelEx20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtReinforceRate
            // 
            this.txtReinforceRate.DecimalDigits = 2;
            this.txtReinforceRate.Location = new System.Drawing.Point(402, 449);
            this.txtReinforceRate.Name = "txtReinforceRate";
            this.txtReinforceRate.Size = new System.Drawing.Size(101, 31);
            this.txtReinforceRate.TabIndex = 115;
            // 
            // labelEx19
            // 
            this.labelEx19.Location = new System.Drawing.Point(7, 444);
            this.labelEx19.Name = "labelEx19";
            this.labelEx19.Size = new System.Drawing.Size(182, 42);
            this.labelEx19.TabIndex = 120;
            this.labelEx19.Text = "补仓倍率：";
            this.labelEx19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtOpenAmt
            // 
            this.txtOpenAmt.DecimalDigits = 8;
            this.txtOpenAmt.Location = new System.Drawing.Point(204, 372);
            this.txtOpenAmt.Name = "txtOpenAmt";
            this.txtOpenAmt.Size = new System.Drawing.Size(142, 31);
            this.txtOpenAmt.TabIndex = 112;
            // 
            // labelEx8
            // 
            this.labelEx8.Location = new System.Drawing.Point(8, 367);
            this.labelEx8.Name = "labelEx8";
            this.labelEx8.Size = new System.Drawing.Size(184, 42);
            this.labelEx8.TabIndex = 116;
            this.labelEx8.Text = "首次开仓数量：";
            this.labelEx8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMaxReinforceAmount
            // 
            this.txtMaxReinforceAmount.DecimalDigits = 8;
            this.txtMaxReinforceAmount.Location = new System.Drawing.Point(204, 410);
            this.txtMaxReinforceAmount.Name = "txtMaxReinforceAmount";
            this.txtMaxReinforceAmount.Size = new System.Drawing.Size(142, 31);
            this.txtMaxReinforceAmount.TabIndex = 113;
            // 
            // labelEx7
            // 
            this.labelEx7.Location = new System.Drawing.Point(8, 404);
            this.labelEx7.Name = "labelEx7";
            this.labelEx7.Size = new System.Drawing.Size(183, 42);
            this.labelEx7.TabIndex = 110;
            this.labelEx7.Text = "最大持仓数量：";
            this.labelEx7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtClosePercentLimit
            // 
            this.txtClosePercentLimit.DecimalDigits = 2;
            this.txtClosePercentLimit.Location = new System.Drawing.Point(204, 333);
            this.txtClosePercentLimit.Name = "txtClosePercentLimit";
            this.txtClosePercentLimit.Size = new System.Drawing.Size(76, 31);
            this.txtClosePercentLimit.TabIndex = 109;
            // 
            // labelEx6
            // 
            this.labelEx6.Location = new System.Drawing.Point(7, 327);
            this.labelEx6.Name = "labelEx6";
            this.labelEx6.Size = new System.Drawing.Size(184, 42);
            this.labelEx6.TabIndex = 107;
            this.labelEx6.Text = "平仓振幅：";
            this.labelEx6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtOpenPercentLimit
            // 
            this.txtOpenPercentLimit.DecimalDigits = 2;
            this.txtOpenPercentLimit.Location = new System.Drawing.Point(204, 295);
            this.txtOpenPercentLimit.Name = "txtOpenPercentLimit";
            this.txtOpenPercentLimit.Size = new System.Drawing.Size(76, 31);
            this.txtOpenPercentLimit.TabIndex = 106;
            // 
            // labelEx9
            // 
            this.labelEx9.Location = new System.Drawing.Point(8, 290);
            this.labelEx9.Name = "labelEx9";
            this.labelEx9.Size = new System.Drawing.Size(184, 42);
            this.labelEx9.TabIndex = 105;
            this.labelEx9.Text = "开仓振幅：";
            this.labelEx9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtOpenTimeLimit
            // 
            this.txtOpenTimeLimit.DecimalDigits = 0;
            this.txtOpenTimeLimit.Location = new System.Drawing.Point(204, 171);
            this.txtOpenTimeLimit.Name = "txtOpenTimeLimit";
            this.txtOpenTimeLimit.Size = new System.Drawing.Size(142, 31);
            this.txtOpenTimeLimit.TabIndex = 104;
            // 
            // labelEx10
            // 
            this.labelEx10.Location = new System.Drawing.Point(8, 163);
            this.labelEx10.Name = "labelEx10";
            this.labelEx10.Size = new System.Drawing.Size(184, 42);
            this.labelEx10.TabIndex = 103;
            this.labelEx10.Text = "监视时长：";
            this.labelEx10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelEx17
            // 
            this.labelEx17.AutoSize = true;
            this.labelEx17.Location = new System.Drawing.Point(354, 176);
            this.labelEx17.Name = "labelEx17";
            this.labelEx17.Size = new System.Drawing.Size(31, 21);
            this.labelEx17.TabIndex = 134;
            this.labelEx17.Text = "秒";
            // 
            // lblCoinsName
            // 
            this.lblCoinsName.AutoSize = true;
            this.lblCoinsName.Location = new System.Drawing.Point(351, 416);
            this.lblCoinsName.Name = "lblCoinsName";
            this.lblCoinsName.Size = new System.Drawing.Size(54, 21);
            this.lblCoinsName.TabIndex = 135;
            this.lblCoinsName.Text = "    ";
            // 
            // txtDropPercent
            // 
            this.txtDropPercent.DecimalDigits = 2;
            this.txtDropPercent.Location = new System.Drawing.Point(204, 570);
            this.txtDropPercent.Name = "txtDropPercent";
            this.txtDropPercent.Size = new System.Drawing.Size(65, 31);
            this.txtDropPercent.TabIndex = 136;
            // 
            // labelEx12
            // 
            this.labelEx12.Location = new System.Drawing.Point(12, 565);
            this.labelEx12.Name = "labelEx12";
            this.labelEx12.Size = new System.Drawing.Size(182, 42);
            this.labelEx12.TabIndex = 137;
            this.labelEx12.Text = "止损振幅：";
            this.labelEx12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelEx13
            // 
            this.labelEx13.AutoSize = true;
            this.labelEx13.Location = new System.Drawing.Point(273, 575);
            this.labelEx13.Name = "labelEx13";
            this.labelEx13.Size = new System.Drawing.Size(21, 21);
            this.labelEx13.TabIndex = 138;
            this.labelEx13.Text = "%";
            // 
            // groupBoxEx1
            // 
            this.groupBoxEx1.Controls.Add(this.pnlSRDgv);
            this.groupBoxEx1.Controls.Add(this.pnlSRBar);
            this.groupBoxEx1.Controls.Add(this.chkEnableSuperReinforce);
            this.groupBoxEx1.Location = new System.Drawing.Point(545, 10);
            this.groupBoxEx1.Name = "groupBoxEx1";
            this.groupBoxEx1.Size = new System.Drawing.Size(627, 203);
            this.groupBoxEx1.TabIndex = 139;
            this.groupBoxEx1.TabStop = false;
            this.groupBoxEx1.Text = "                 ";
            // 
            // pnlSRDgv
            // 
            this.pnlSRDgv.Controls.Add(this.dgvSRList);
            this.pnlSRDgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSRDgv.Location = new System.Drawing.Point(3, 74);
            this.pnlSRDgv.Name = "pnlSRDgv";
            this.pnlSRDgv.Size = new System.Drawing.Size(621, 126);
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
            this.sReinforcePercentBack,
            this.sDropMax,
            this.sDropMin,
            this.sDropBack});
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
            this.dgvSRList.Size = new System.Drawing.Size(621, 126);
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
            this.sReinforcePercent.HeaderText = "补仓振幅";
            this.sReinforcePercent.Name = "sReinforcePercent";
            this.sReinforcePercent.ReadOnly = true;
            // 
            // sReinforcePercentBack
            // 
            this.sReinforcePercentBack.HeaderText = "回调比例";
            this.sReinforcePercentBack.Name = "sReinforcePercentBack";
            this.sReinforcePercentBack.ReadOnly = true;
            // 
            // sDropMax
            // 
            this.sDropMax.HeaderText = "止损上限";
            this.sDropMax.Name = "sDropMax";
            this.sDropMax.ReadOnly = true;
            this.sDropMax.Visible = false;
            // 
            // sDropMin
            // 
            this.sDropMin.HeaderText = "止损下限";
            this.sDropMin.Name = "sDropMin";
            this.sDropMin.ReadOnly = true;
            this.sDropMin.Visible = false;
            // 
            // sDropBack
            // 
            this.sDropBack.HeaderText = "止损回调";
            this.sDropBack.Name = "sDropBack";
            this.sDropBack.ReadOnly = true;
            this.sDropBack.Visible = false;
            // 
            // pnlSRBar
            // 
            this.pnlSRBar.Controls.Add(this.btnDeleteSR);
            this.pnlSRBar.Controls.Add(this.btnMdySR);
            this.pnlSRBar.Controls.Add(this.btnAddSR);
            this.pnlSRBar.Controls.Add(this.labelEx14);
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
            // labelEx14
            // 
            this.labelEx14.AutoSize = true;
            this.labelEx14.Location = new System.Drawing.Point(10, 16);
            this.labelEx14.Name = "labelEx14";
            this.labelEx14.Size = new System.Drawing.Size(178, 21);
            this.labelEx14.TabIndex = 0;
            this.labelEx14.Text = "按行顺序表示仓次";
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
            // groupBoxEx2
            // 
            this.groupBoxEx2.Controls.Add(this.labelEx55);
            this.groupBoxEx2.Controls.Add(this.txtRevTrendAmtRate);
            this.groupBoxEx2.Controls.Add(this.labelEx56);
            this.groupBoxEx2.Controls.Add(this.txtOpenGridPosition);
            this.groupBoxEx2.Controls.Add(this.labelEx54);
            this.groupBoxEx2.Controls.Add(this.labelEx53);
            this.groupBoxEx2.Controls.Add(this.labelEx52);
            this.groupBoxEx2.Controls.Add(this.txtOrderPriceFloat);
            this.groupBoxEx2.Controls.Add(this.labelEx51);
            this.groupBoxEx2.Controls.Add(this.labelEx46);
            this.groupBoxEx2.Controls.Add(this.txtStopOpenTimeAfterLoss);
            this.groupBoxEx2.Controls.Add(this.labelEx49);
            this.groupBoxEx2.Controls.Add(this.labelEx48);
            this.groupBoxEx2.Controls.Add(this.cboMarketOrderEnabled);
            this.groupBoxEx2.Controls.Add(this.labelEx47);
            this.groupBoxEx2.Controls.Add(this.txtChangeLeverageLoss);
            this.groupBoxEx2.Controls.Add(this.labelEx45);
            this.groupBoxEx2.Controls.Add(this.labelEx44);
            this.groupBoxEx2.Controls.Add(this.txtPreClosePositionAmt);
            this.groupBoxEx2.Controls.Add(this.labelEx43);
            this.groupBoxEx2.Controls.Add(this.labelEx41);
            this.groupBoxEx2.Controls.Add(this.txtPreClosePriceDiff);
            this.groupBoxEx2.Controls.Add(this.labelEx42);
            this.groupBoxEx2.Controls.Add(this.labelEx40);
            this.groupBoxEx2.Controls.Add(this.txtPreOpenPriceDiff);
            this.groupBoxEx2.Controls.Add(this.labelEx32);
            this.groupBoxEx2.Controls.Add(this.chkEnablePreClose);
            this.groupBoxEx2.Controls.Add(this.labelEx31);
            this.groupBoxEx2.Controls.Add(this.chkEnablePreOpen);
            this.groupBoxEx2.Controls.Add(this.labelEx29);
            this.groupBoxEx2.Controls.Add(this.labelEx27);
            this.groupBoxEx2.Controls.Add(this.txtStopOpen);
            this.groupBoxEx2.Controls.Add(this.labelEx24);
            this.groupBoxEx2.Controls.Add(this.cboKlineType);
            this.groupBoxEx2.Controls.Add(this.labelEx11);
            this.groupBoxEx2.Controls.Add(this.labelEx15);
            this.groupBoxEx2.Controls.Add(this.txtAmendPercentBack);
            this.groupBoxEx2.Controls.Add(this.labelEx16);
            this.groupBoxEx2.Controls.Add(this.txtCancelExpireLen);
            this.groupBoxEx2.Controls.Add(this.labelEx30);
            this.groupBoxEx2.Controls.Add(this.chkLoopStop);
            this.groupBoxEx2.Location = new System.Drawing.Point(545, 219);
            this.groupBoxEx2.Name = "groupBoxEx2";
            this.groupBoxEx2.Size = new System.Drawing.Size(627, 488);
            this.groupBoxEx2.TabIndex = 140;
            this.groupBoxEx2.TabStop = false;
            this.groupBoxEx2.Text = "其他设置";
            // 
            // txtOpenGridPosition
            // 
            this.txtOpenGridPosition.DecimalDigits = 0;
            this.txtOpenGridPosition.Location = new System.Drawing.Point(381, 438);
            this.txtOpenGridPosition.Name = "txtOpenGridPosition";
            this.txtOpenGridPosition.Size = new System.Drawing.Size(51, 31);
            this.txtOpenGridPosition.TabIndex = 170;
            // 
            // labelEx54
            // 
            this.labelEx54.AutoSize = true;
            this.labelEx54.Location = new System.Drawing.Point(438, 443);
            this.labelEx54.Name = "labelEx54";
            this.labelEx54.Size = new System.Drawing.Size(136, 21);
            this.labelEx54.TabIndex = 169;
            this.labelEx54.Text = "启动单仓套利";
            // 
            // labelEx53
            // 
            this.labelEx53.AutoSize = true;
            this.labelEx53.Location = new System.Drawing.Point(344, 442);
            this.labelEx53.Name = "labelEx53";
            this.labelEx53.Size = new System.Drawing.Size(31, 21);
            this.labelEx53.TabIndex = 167;
            this.labelEx53.Text = "第";
            // 
            // labelEx52
            // 
            this.labelEx52.AutoSize = true;
            this.labelEx52.Location = new System.Drawing.Point(311, 442);
            this.labelEx52.Name = "labelEx52";
            this.labelEx52.Size = new System.Drawing.Size(21, 21);
            this.labelEx52.TabIndex = 166;
            this.labelEx52.Text = "%";
            // 
            // txtOrderPriceFloat
            // 
            this.txtOrderPriceFloat.Location = new System.Drawing.Point(203, 438);
            this.txtOrderPriceFloat.Name = "txtOrderPriceFloat";
            this.txtOrderPriceFloat.Size = new System.Drawing.Size(102, 31);
            this.txtOrderPriceFloat.TabIndex = 165;
            this.txtOrderPriceFloat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOrderPriceFloat_KeyPress);
            // 
            // labelEx51
            // 
            this.labelEx51.Location = new System.Drawing.Point(8, 433);
            this.labelEx51.Name = "labelEx51";
            this.labelEx51.Size = new System.Drawing.Size(183, 42);
            this.labelEx51.TabIndex = 164;
            this.labelEx51.Text = "下单价格滑点：";
            this.labelEx51.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelEx46
            // 
            this.labelEx46.Location = new System.Drawing.Point(310, 349);
            this.labelEx46.Name = "labelEx46";
            this.labelEx46.Size = new System.Drawing.Size(174, 44);
            this.labelEx46.TabIndex = 163;
            this.labelEx46.Text = "分钟内禁止开仓";
            this.labelEx46.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtStopOpenTimeAfterLoss
            // 
            this.txtStopOpenTimeAfterLoss.DecimalDigits = 0;
            this.txtStopOpenTimeAfterLoss.Location = new System.Drawing.Point(202, 354);
            this.txtStopOpenTimeAfterLoss.Name = "txtStopOpenTimeAfterLoss";
            this.txtStopOpenTimeAfterLoss.Size = new System.Drawing.Size(103, 31);
            this.txtStopOpenTimeAfterLoss.TabIndex = 162;
            // 
            // labelEx49
            // 
            this.labelEx49.Location = new System.Drawing.Point(6, 349);
            this.labelEx49.Name = "labelEx49";
            this.labelEx49.Size = new System.Drawing.Size(183, 42);
            this.labelEx49.TabIndex = 161;
            this.labelEx49.Text = "发生止损后：";
            this.labelEx49.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelEx48
            // 
            this.labelEx48.Location = new System.Drawing.Point(268, 19);
            this.labelEx48.Name = "labelEx48";
            this.labelEx48.Size = new System.Drawing.Size(164, 44);
            this.labelEx48.TabIndex = 160;
            this.labelEx48.Text = "下单类型：";
            this.labelEx48.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboMarketOrderEnabled
            // 
            this.cboMarketOrderEnabled.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMarketOrderEnabled.FormattingEnabled = true;
            this.cboMarketOrderEnabled.Location = new System.Drawing.Point(438, 26);
            this.cboMarketOrderEnabled.Name = "cboMarketOrderEnabled";
            this.cboMarketOrderEnabled.Size = new System.Drawing.Size(170, 29);
            this.cboMarketOrderEnabled.TabIndex = 159;
            // 
            // labelEx47
            // 
            this.labelEx47.AutoSize = true;
            this.labelEx47.Location = new System.Drawing.Point(311, 400);
            this.labelEx47.Name = "labelEx47";
            this.labelEx47.Size = new System.Drawing.Size(284, 21);
            this.labelEx47.TabIndex = 158;
            this.labelEx47.Text = "%时自动降低杠杆，0表示不降";
            // 
            // txtChangeLeverageLoss
            // 
            this.txtChangeLeverageLoss.DecimalDigits = 2;
            this.txtChangeLeverageLoss.Location = new System.Drawing.Point(201, 394);
            this.txtChangeLeverageLoss.Name = "txtChangeLeverageLoss";
            this.txtChangeLeverageLoss.Size = new System.Drawing.Size(104, 31);
            this.txtChangeLeverageLoss.TabIndex = 157;
            // 
            // labelEx45
            // 
            this.labelEx45.Location = new System.Drawing.Point(9, 388);
            this.labelEx45.Name = "labelEx45";
            this.labelEx45.Size = new System.Drawing.Size(183, 44);
            this.labelEx45.TabIndex = 156;
            this.labelEx45.Text = "浮亏大于：";
            this.labelEx45.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelEx44
            // 
            this.labelEx44.Location = new System.Drawing.Point(310, 307);
            this.labelEx44.Name = "labelEx44";
            this.labelEx44.Size = new System.Drawing.Size(174, 44);
            this.labelEx44.TabIndex = 149;
            this.labelEx44.Text = "平仓预挂单生效";
            this.labelEx44.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPreClosePositionAmt
            // 
            this.txtPreClosePositionAmt.DecimalDigits = 8;
            this.txtPreClosePositionAmt.Location = new System.Drawing.Point(202, 312);
            this.txtPreClosePositionAmt.Name = "txtPreClosePositionAmt";
            this.txtPreClosePositionAmt.Size = new System.Drawing.Size(103, 31);
            this.txtPreClosePositionAmt.TabIndex = 148;
            // 
            // labelEx43
            // 
            this.labelEx43.Location = new System.Drawing.Point(6, 307);
            this.labelEx43.Name = "labelEx43";
            this.labelEx43.Size = new System.Drawing.Size(183, 42);
            this.labelEx43.TabIndex = 147;
            this.labelEx43.Text = "持仓数量大于：";
            this.labelEx43.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelEx41
            // 
            this.labelEx41.AutoSize = true;
            this.labelEx41.Location = new System.Drawing.Point(540, 273);
            this.labelEx41.Name = "labelEx41";
            this.labelEx41.Size = new System.Drawing.Size(21, 21);
            this.labelEx41.TabIndex = 135;
            this.labelEx41.Text = "%";
            // 
            // txtPreClosePriceDiff
            // 
            this.txtPreClosePriceDiff.DecimalDigits = 2;
            this.txtPreClosePriceDiff.Location = new System.Drawing.Point(465, 269);
            this.txtPreClosePriceDiff.Name = "txtPreClosePriceDiff";
            this.txtPreClosePriceDiff.Size = new System.Drawing.Size(70, 31);
            this.txtPreClosePriceDiff.TabIndex = 134;
            // 
            // labelEx42
            // 
            this.labelEx42.Location = new System.Drawing.Point(285, 264);
            this.labelEx42.Name = "labelEx42";
            this.labelEx42.Size = new System.Drawing.Size(174, 44);
            this.labelEx42.TabIndex = 133;
            this.labelEx42.Text = "挂单价差比例:";
            this.labelEx42.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelEx40
            // 
            this.labelEx40.AutoSize = true;
            this.labelEx40.Location = new System.Drawing.Point(539, 229);
            this.labelEx40.Name = "labelEx40";
            this.labelEx40.Size = new System.Drawing.Size(21, 21);
            this.labelEx40.TabIndex = 132;
            this.labelEx40.Text = "%";
            // 
            // txtPreOpenPriceDiff
            // 
            this.txtPreOpenPriceDiff.DecimalDigits = 2;
            this.txtPreOpenPriceDiff.Location = new System.Drawing.Point(464, 225);
            this.txtPreOpenPriceDiff.Name = "txtPreOpenPriceDiff";
            this.txtPreOpenPriceDiff.Size = new System.Drawing.Size(70, 31);
            this.txtPreOpenPriceDiff.TabIndex = 56;
            // 
            // labelEx32
            // 
            this.labelEx32.Location = new System.Drawing.Point(284, 220);
            this.labelEx32.Name = "labelEx32";
            this.labelEx32.Size = new System.Drawing.Size(174, 44);
            this.labelEx32.TabIndex = 55;
            this.labelEx32.Text = "挂单价差比例:";
            this.labelEx32.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkEnablePreClose
            // 
            this.chkEnablePreClose.AutoSize = true;
            this.chkEnablePreClose.Location = new System.Drawing.Point(201, 273);
            this.chkEnablePreClose.Name = "chkEnablePreClose";
            this.chkEnablePreClose.Size = new System.Drawing.Size(78, 25);
            this.chkEnablePreClose.TabIndex = 54;
            this.chkEnablePreClose.Text = "启用";
            this.chkEnablePreClose.UseVisualStyleBackColor = true;
            this.chkEnablePreClose.CheckedChanged += new System.EventHandler(this.chkEnablePreClose_CheckedChanged);
            // 
            // labelEx31
            // 
            this.labelEx31.Location = new System.Drawing.Point(9, 262);
            this.labelEx31.Name = "labelEx31";
            this.labelEx31.Size = new System.Drawing.Size(186, 44);
            this.labelEx31.TabIndex = 53;
            this.labelEx31.Text = "平仓预挂单：";
            this.labelEx31.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkEnablePreOpen
            // 
            this.chkEnablePreOpen.AutoSize = true;
            this.chkEnablePreOpen.Location = new System.Drawing.Point(202, 230);
            this.chkEnablePreOpen.Name = "chkEnablePreOpen";
            this.chkEnablePreOpen.Size = new System.Drawing.Size(78, 25);
            this.chkEnablePreOpen.TabIndex = 52;
            this.chkEnablePreOpen.Text = "启用";
            this.chkEnablePreOpen.UseVisualStyleBackColor = true;
            this.chkEnablePreOpen.CheckedChanged += new System.EventHandler(this.chkEnablePreOpen_CheckedChanged);
            // 
            // labelEx29
            // 
            this.labelEx29.Location = new System.Drawing.Point(10, 220);
            this.labelEx29.Name = "labelEx29";
            this.labelEx29.Size = new System.Drawing.Size(186, 44);
            this.labelEx29.TabIndex = 51;
            this.labelEx29.Text = "防急振补仓挂单：";
            this.labelEx29.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelEx27
            // 
            this.labelEx27.AutoSize = true;
            this.labelEx27.Location = new System.Drawing.Point(448, 186);
            this.labelEx27.Name = "labelEx27";
            this.labelEx27.Size = new System.Drawing.Size(52, 21);
            this.labelEx27.TabIndex = 50;
            this.labelEx27.Text = "分钟";
            // 
            // txtStopOpen
            // 
            this.txtStopOpen.DecimalDigits = 0;
            this.txtStopOpen.Location = new System.Drawing.Point(201, 181);
            this.txtStopOpen.Name = "txtStopOpen";
            this.txtStopOpen.Size = new System.Drawing.Size(241, 31);
            this.txtStopOpen.TabIndex = 49;
            // 
            // labelEx24
            // 
            this.labelEx24.Location = new System.Drawing.Point(9, 176);
            this.labelEx24.Name = "labelEx24";
            this.labelEx24.Size = new System.Drawing.Size(186, 44);
            this.labelEx24.TabIndex = 48;
            this.labelEx24.Text = "交割前停止开仓：";
            this.labelEx24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboKlineType
            // 
            this.cboKlineType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboKlineType.FormattingEnabled = true;
            this.cboKlineType.Location = new System.Drawing.Point(201, 144);
            this.cboKlineType.Name = "cboKlineType";
            this.cboKlineType.Size = new System.Drawing.Size(104, 29);
            this.cboKlineType.TabIndex = 47;
            this.cboKlineType.SelectedIndexChanged += new System.EventHandler(this.cboKlineType_SelectedIndexChanged);
            // 
            // labelEx11
            // 
            this.labelEx11.Location = new System.Drawing.Point(10, 135);
            this.labelEx11.Name = "labelEx11";
            this.labelEx11.Size = new System.Drawing.Size(186, 44);
            this.labelEx11.TabIndex = 46;
            this.labelEx11.Text = "趋势约束：";
            this.labelEx11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelEx15
            // 
            this.labelEx15.AutoSize = true;
            this.labelEx15.Location = new System.Drawing.Point(448, 73);
            this.labelEx15.Name = "labelEx15";
            this.labelEx15.Size = new System.Drawing.Size(31, 21);
            this.labelEx15.TabIndex = 45;
            this.labelEx15.Text = "秒";
            // 
            // txtAmendPercentBack
            // 
            this.txtAmendPercentBack.DecimalDigits = 2;
            this.txtAmendPercentBack.Location = new System.Drawing.Point(201, 105);
            this.txtAmendPercentBack.Name = "txtAmendPercentBack";
            this.txtAmendPercentBack.Size = new System.Drawing.Size(299, 31);
            this.txtAmendPercentBack.TabIndex = 44;
            // 
            // labelEx16
            // 
            this.labelEx16.Location = new System.Drawing.Point(9, 100);
            this.labelEx16.Name = "labelEx16";
            this.labelEx16.Size = new System.Drawing.Size(186, 44);
            this.labelEx16.TabIndex = 43;
            this.labelEx16.Text = "回调调整系数：";
            this.labelEx16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCancelExpireLen
            // 
            this.txtCancelExpireLen.DecimalDigits = 0;
            this.txtCancelExpireLen.Location = new System.Drawing.Point(201, 68);
            this.txtCancelExpireLen.Name = "txtCancelExpireLen";
            this.txtCancelExpireLen.Size = new System.Drawing.Size(241, 31);
            this.txtCancelExpireLen.TabIndex = 40;
            // 
            // labelEx30
            // 
            this.labelEx30.Location = new System.Drawing.Point(6, 59);
            this.labelEx30.Name = "labelEx30";
            this.labelEx30.Size = new System.Drawing.Size(190, 44);
            this.labelEx30.TabIndex = 38;
            this.labelEx30.Text = "下单超时时长：";
            this.labelEx30.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkLoopStop
            // 
            this.chkLoopStop.AutoSize = true;
            this.chkLoopStop.Location = new System.Drawing.Point(22, 32);
            this.chkLoopStop.Name = "chkLoopStop";
            this.chkLoopStop.Size = new System.Drawing.Size(225, 25);
            this.chkLoopStop.TabIndex = 35;
            this.chkLoopStop.Text = "循环完成后立即停止";
            this.chkLoopStop.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(149, 661);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(96, 46);
            this.btnCancel.TabIndex = 142;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(38, 661);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(99, 46);
            this.btnSave.TabIndex = 141;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblMaxAmt
            // 
            this.lblMaxAmt.AutoSize = true;
            this.lblMaxAmt.Location = new System.Drawing.Point(352, 374);
            this.lblMaxAmt.Name = "lblMaxAmt";
            this.lblMaxAmt.Size = new System.Drawing.Size(54, 21);
            this.lblMaxAmt.TabIndex = 143;
            this.lblMaxAmt.Text = "    ";
            // 
            // btnRiskTest
            // 
            this.btnRiskTest.Location = new System.Drawing.Point(260, 661);
            this.btnRiskTest.Name = "btnRiskTest";
            this.btnRiskTest.Size = new System.Drawing.Size(88, 46);
            this.btnRiskTest.TabIndex = 144;
            this.btnRiskTest.Text = "风评";
            this.btnRiskTest.UseVisualStyleBackColor = true;
            this.btnRiskTest.Click += new System.EventHandler(this.btnRiskTest_Click);
            // 
            // lblDropAmt
            // 
            this.lblDropAmt.AutoSize = true;
            this.lblDropAmt.Location = new System.Drawing.Point(471, 620);
            this.lblDropAmt.Name = "lblDropAmt";
            this.lblDropAmt.Size = new System.Drawing.Size(54, 21);
            this.lblDropAmt.TabIndex = 147;
            this.lblDropAmt.Text = "    ";
            // 
            // txtDropAmt
            // 
            this.txtDropAmt.DecimalDigits = 8;
            this.txtDropAmt.Location = new System.Drawing.Point(204, 614);
            this.txtDropAmt.Name = "txtDropAmt";
            this.txtDropAmt.Size = new System.Drawing.Size(261, 31);
            this.txtDropAmt.TabIndex = 146;
            // 
            // labelEx23
            // 
            this.labelEx23.Location = new System.Drawing.Point(8, 609);
            this.labelEx23.Name = "labelEx23";
            this.labelEx23.Size = new System.Drawing.Size(183, 42);
            this.labelEx23.TabIndex = 145;
            this.labelEx23.Text = "止损持仓数量：";
            this.labelEx23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboOpenDirect
            // 
            this.cboOpenDirect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOpenDirect.FormattingEnabled = true;
            this.cboOpenDirect.Location = new System.Drawing.Point(202, 212);
            this.cboOpenDirect.Name = "cboOpenDirect";
            this.cboOpenDirect.Size = new System.Drawing.Size(323, 29);
            this.cboOpenDirect.TabIndex = 149;
            this.cboOpenDirect.SelectedIndexChanged += new System.EventHandler(this.cboOpenDirect_SelectedIndexChanged);
            // 
            // labelEx22
            // 
            this.labelEx22.Location = new System.Drawing.Point(6, 203);
            this.labelEx22.Name = "labelEx22";
            this.labelEx22.Size = new System.Drawing.Size(186, 44);
            this.labelEx22.TabIndex = 148;
            this.labelEx22.Text = "开仓方式：";
            this.labelEx22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnFillWithTemp
            // 
            this.btnFillWithTemp.Location = new System.Drawing.Point(360, 661);
            this.btnFillWithTemp.Name = "btnFillWithTemp";
            this.btnFillWithTemp.Size = new System.Drawing.Size(169, 46);
            this.btnFillWithTemp.TabIndex = 150;
            this.btnFillWithTemp.Text = "使用模板填充";
            this.btnFillWithTemp.UseVisualStyleBackColor = true;
            this.btnFillWithTemp.Click += new System.EventHandler(this.btnFillWithTemp_Click);
            // 
            // chkStopLoopAfterLoss
            // 
            this.chkStopLoopAfterLoss.AutoSize = true;
            this.chkStopLoopAfterLoss.Location = new System.Drawing.Point(314, 575);
            this.chkStopLoopAfterLoss.Name = "chkStopLoopAfterLoss";
            this.chkStopLoopAfterLoss.Size = new System.Drawing.Size(183, 25);
            this.chkStopLoopAfterLoss.TabIndex = 151;
            this.chkStopLoopAfterLoss.Text = "止损后停止循环";
            this.chkStopLoopAfterLoss.UseVisualStyleBackColor = true;
            // 
            // btnLimitOpenAmt
            // 
            this.btnLimitOpenAmt.Location = new System.Drawing.Point(425, 375);
            this.btnLimitOpenAmt.Name = "btnLimitOpenAmt";
            this.btnLimitOpenAmt.Size = new System.Drawing.Size(102, 63);
            this.btnLimitOpenAmt.TabIndex = 152;
            this.btnLimitOpenAmt.Text = "限价\r\n首仓";
            this.btnLimitOpenAmt.UseVisualStyleBackColor = true;
            this.btnLimitOpenAmt.Click += new System.EventHandler(this.btnLimitOpenAmt_Click);
            // 
            // chkDynamicTimeEnable
            // 
            this.chkDynamicTimeEnable.AutoSize = true;
            this.chkDynamicTimeEnable.Location = new System.Drawing.Point(402, 176);
            this.chkDynamicTimeEnable.Name = "chkDynamicTimeEnable";
            this.chkDynamicTimeEnable.Size = new System.Drawing.Size(120, 25);
            this.chkDynamicTimeEnable.TabIndex = 153;
            this.chkDynamicTimeEnable.Text = "动态监视";
            this.chkDynamicTimeEnable.UseVisualStyleBackColor = true;
            // 
            // labelEx50
            // 
            this.labelEx50.Location = new System.Drawing.Point(3, 245);
            this.labelEx50.Name = "labelEx50";
            this.labelEx50.Size = new System.Drawing.Size(186, 44);
            this.labelEx50.TabIndex = 154;
            this.labelEx50.Text = "技术指标：";
            this.labelEx50.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboIndicatorName
            // 
            this.cboIndicatorName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboIndicatorName.FormattingEnabled = true;
            this.cboIndicatorName.Location = new System.Drawing.Point(202, 254);
            this.cboIndicatorName.Name = "cboIndicatorName";
            this.cboIndicatorName.Size = new System.Drawing.Size(144, 29);
            this.cboIndicatorName.TabIndex = 155;
            // 
            // cboIndicatorKline
            // 
            this.cboIndicatorKline.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboIndicatorKline.FormattingEnabled = true;
            this.cboIndicatorKline.Location = new System.Drawing.Point(380, 254);
            this.cboIndicatorKline.Name = "cboIndicatorKline";
            this.cboIndicatorKline.Size = new System.Drawing.Size(144, 29);
            this.cboIndicatorKline.TabIndex = 156;
            // 
            // labelEx55
            // 
            this.labelEx55.AutoSize = true;
            this.labelEx55.Location = new System.Drawing.Point(566, 149);
            this.labelEx55.Name = "labelEx55";
            this.labelEx55.Size = new System.Drawing.Size(21, 21);
            this.labelEx55.TabIndex = 179;
            this.labelEx55.Text = "%";
            // 
            // txtRevTrendAmtRate
            // 
            this.txtRevTrendAmtRate.DecimalDigits = 2;
            this.txtRevTrendAmtRate.Location = new System.Drawing.Point(483, 143);
            this.txtRevTrendAmtRate.Name = "txtRevTrendAmtRate";
            this.txtRevTrendAmtRate.Size = new System.Drawing.Size(77, 31);
            this.txtRevTrendAmtRate.TabIndex = 178;
            // 
            // labelEx56
            // 
            this.labelEx56.AutoSize = true;
            this.labelEx56.Location = new System.Drawing.Point(320, 148);
            this.labelEx56.Name = "labelEx56";
            this.labelEx56.Size = new System.Drawing.Size(157, 21);
            this.labelEx56.TabIndex = 177;
            this.labelEx56.Text = "开仓数量浮动：";
            // 
            // FrmCoinsContractOP
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(241)))), ((int)(((byte)(253)))));
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(1192, 719);
            this.Controls.Add(this.cboIndicatorKline);
            this.Controls.Add(this.cboIndicatorName);
            this.Controls.Add(this.labelEx50);
            this.Controls.Add(this.chkDynamicTimeEnable);
            this.Controls.Add(this.btnLimitOpenAmt);
            this.Controls.Add(this.chkStopLoopAfterLoss);
            this.Controls.Add(this.btnFillWithTemp);
            this.Controls.Add(this.cboOpenDirect);
            this.Controls.Add(this.labelEx22);
            this.Controls.Add(this.lblDropAmt);
            this.Controls.Add(this.txtDropAmt);
            this.Controls.Add(this.labelEx23);
            this.Controls.Add(this.btnRiskTest);
            this.Controls.Add(this.lblMaxAmt);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.groupBoxEx2);
            this.Controls.Add(this.groupBoxEx1);
            this.Controls.Add(this.labelEx13);
            this.Controls.Add(this.txtDropPercent);
            this.Controls.Add(this.labelEx12);
            this.Controls.Add(this.lblCoinsName);
            this.Controls.Add(this.labelEx17);
            this.Controls.Add(this.labelEx39);
            this.Controls.Add(this.labelEx38);
            this.Controls.Add(this.labelEx37);
            this.Controls.Add(this.labelEx36);
            this.Controls.Add(this.labelEx35);
            this.Controls.Add(this.labelEx18);
            this.Controls.Add(this.labelEx34);
            this.Controls.Add(this.labelEx33);
            this.Controls.Add(this.cboReinforceFeeType);
            this.Controls.Add(this.cboReinforceType);
            this.Controls.Add(this.labelEx28);
            this.Controls.Add(this.txtReinforcePercentBack);
            this.Controls.Add(this.labelEx25);
            this.Controls.Add(this.txtReinforcePercent);
            this.Controls.Add(this.labelEx26);
            this.Controls.Add(this.txtClosePercentBack);
            this.Controls.Add(this.labelEx21);
            this.Controls.Add(this.txtOpenPercentBack);
            this.Controls.Add(this.labelEx20);
            this.Controls.Add(this.txtReinforceRate);
            this.Controls.Add(this.labelEx19);
            this.Controls.Add(this.txtOpenAmt);
            this.Controls.Add(this.labelEx8);
            this.Controls.Add(this.txtMaxReinforceAmount);
            this.Controls.Add(this.labelEx7);
            this.Controls.Add(this.txtClosePercentLimit);
            this.Controls.Add(this.labelEx6);
            this.Controls.Add(this.txtOpenPercentLimit);
            this.Controls.Add(this.labelEx9);
            this.Controls.Add(this.txtOpenTimeLimit);
            this.Controls.Add(this.labelEx10);
            this.Controls.Add(this.cboTimeType);
            this.Controls.Add(this.cboCoinsName);
            this.Controls.Add(this.labelEx5);
            this.Controls.Add(this.cboLeverageType);
            this.Controls.Add(this.cboOpenType);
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
            this.Name = "FrmCoinsContractOP";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "添加高频合约规则";
            this.Load += new System.EventHandler(this.FrmCoinsContractOP_Load);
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

        private ControlLibs.LabelEx.LabelEx labelEx3;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboAccount;
        private ControlLibs.LabelEx.LabelEx labelEx2;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboApiCode;
        private ControlLibs.LabelEx.LabelEx labelEx1;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboOpenType;
        private ControlLibs.LabelEx.LabelEx labelEx4;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboLeverageType;
        private ControlLibs.LabelEx.LabelEx labelEx5;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboCoinsName;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboTimeType;
        private ControlLibs.LabelEx.LabelEx labelEx39;
        private ControlLibs.LabelEx.LabelEx labelEx38;
        private ControlLibs.LabelEx.LabelEx labelEx37;
        private ControlLibs.LabelEx.LabelEx labelEx36;
        private ControlLibs.LabelEx.LabelEx labelEx35;
        private ControlLibs.LabelEx.LabelEx labelEx18;
        private ControlLibs.LabelEx.LabelEx labelEx34;
        private ControlLibs.LabelEx.LabelEx labelEx33;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboReinforceFeeType;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboReinforceType;
        private ControlLibs.LabelEx.LabelEx labelEx28;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtReinforcePercentBack;
        private ControlLibs.LabelEx.LabelEx labelEx25;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtReinforcePercent;
        private ControlLibs.LabelEx.LabelEx labelEx26;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtClosePercentBack;
        private ControlLibs.LabelEx.LabelEx labelEx21;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtOpenPercentBack;
        private ControlLibs.LabelEx.LabelEx labelEx20;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtReinforceRate;
        private ControlLibs.LabelEx.LabelEx labelEx19;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtOpenAmt;
        private ControlLibs.LabelEx.LabelEx labelEx8;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtMaxReinforceAmount;
        private ControlLibs.LabelEx.LabelEx labelEx7;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtClosePercentLimit;
        private ControlLibs.LabelEx.LabelEx labelEx6;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtOpenPercentLimit;
        private ControlLibs.LabelEx.LabelEx labelEx9;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtOpenTimeLimit;
        private ControlLibs.LabelEx.LabelEx labelEx10;
        private ControlLibs.LabelEx.LabelEx labelEx17;
        private ControlLibs.LabelEx.LabelEx lblCoinsName;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtDropPercent;
        private ControlLibs.LabelEx.LabelEx labelEx12;
        private ControlLibs.LabelEx.LabelEx labelEx13;
        private ControlLibs.GroupBoxEx.GroupBoxEx groupBoxEx1;
        private ControlLibs.PanelEx.PanelEx pnlSRDgv;
        private ControlLibs.DataGridViewEx.DataGridViewEx dgvSRList;
        private ControlLibs.PanelEx.PanelEx pnlSRBar;
        private ControlLibs.ButtonEx.ButtonEx btnDeleteSR;
        private ControlLibs.ButtonEx.ButtonEx btnMdySR;
        private ControlLibs.ButtonEx.ButtonEx btnAddSR;
        private ControlLibs.LabelEx.LabelEx labelEx14;
        private ControlLibs.CheckBoxEx.CheckBoxEx chkEnableSuperReinforce;
        private ControlLibs.GroupBoxEx.GroupBoxEx groupBoxEx2;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtAmendPercentBack;
        private ControlLibs.LabelEx.LabelEx labelEx16;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtCancelExpireLen;
        private ControlLibs.LabelEx.LabelEx labelEx30;
        private ControlLibs.CheckBoxEx.CheckBoxEx chkLoopStop;
        private ControlLibs.LabelEx.LabelEx labelEx15;
        private ControlLibs.ButtonEx.ButtonEx btnCancel;
        private ControlLibs.ButtonEx.ButtonEx btnSave;
        private ControlLibs.LabelEx.LabelEx lblMaxAmt;
        private ControlLibs.ButtonEx.ButtonEx btnRiskTest;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboKlineType;
        private ControlLibs.LabelEx.LabelEx labelEx11;
        private ControlLibs.LabelEx.LabelEx lblDropAmt;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtDropAmt;
        private ControlLibs.LabelEx.LabelEx labelEx23;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtStopOpen;
        private ControlLibs.LabelEx.LabelEx labelEx24;
        private ControlLibs.LabelEx.LabelEx labelEx27;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboOpenDirect;
        private ControlLibs.LabelEx.LabelEx labelEx22;
        private ControlLibs.LabelEx.LabelEx labelEx29;
        private ControlLibs.CheckBoxEx.CheckBoxEx chkEnablePreOpen;
        private ControlLibs.CheckBoxEx.CheckBoxEx chkEnablePreClose;
        private ControlLibs.LabelEx.LabelEx labelEx31;
        private ControlLibs.LabelEx.LabelEx labelEx40;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtPreOpenPriceDiff;
        private ControlLibs.LabelEx.LabelEx labelEx32;
        private ControlLibs.LabelEx.LabelEx labelEx41;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtPreClosePriceDiff;
        private ControlLibs.LabelEx.LabelEx labelEx42;
        private ControlLibs.LabelEx.LabelEx labelEx44;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtPreClosePositionAmt;
        private ControlLibs.LabelEx.LabelEx labelEx43;
        private ControlLibs.ButtonEx.ButtonEx btnFillWithTemp;
        private ControlLibs.LabelEx.LabelEx labelEx47;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtChangeLeverageLoss;
        private ControlLibs.LabelEx.LabelEx labelEx45;
        private ControlLibs.CheckBoxEx.CheckBoxEx chkStopLoopAfterLoss;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReinforceFeeTypeValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn sReinforceFeeType;
        private ControlLibs.DataGridViewEx.DigitColumn.DigitTextBoxColumn sReinforceRate;
        private ControlLibs.DataGridViewEx.DigitColumn.DigitTextBoxColumn sReinforcePercent;
        private ControlLibs.DataGridViewEx.DigitColumn.DigitTextBoxColumn sReinforcePercentBack;
        private System.Windows.Forms.DataGridViewTextBoxColumn sDropMax;
        private System.Windows.Forms.DataGridViewTextBoxColumn sDropMin;
        private System.Windows.Forms.DataGridViewTextBoxColumn sDropBack;
        private ControlLibs.ButtonEx.ButtonEx btnLimitOpenAmt;
        private ControlLibs.CheckBoxEx.CheckBoxEx chkDynamicTimeEnable;
        private ControlLibs.LabelEx.LabelEx labelEx48;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboMarketOrderEnabled;
        private ControlLibs.LabelEx.LabelEx labelEx46;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtStopOpenTimeAfterLoss;
        private ControlLibs.LabelEx.LabelEx labelEx49;
        private ControlLibs.LabelEx.LabelEx labelEx50;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboIndicatorName;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboIndicatorKline;
        private ControlLibs.LabelEx.LabelEx labelEx51;
        private ControlLibs.TextBoxEx.TextBoxEx txtOrderPriceFloat;
        private ControlLibs.LabelEx.LabelEx labelEx52;
        private ControlLibs.LabelEx.LabelEx labelEx53;
        private ControlLibs.LabelEx.LabelEx labelEx54;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtOpenGridPosition;
        private ControlLibs.LabelEx.LabelEx labelEx55;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtRevTrendAmtRate;
        private ControlLibs.LabelEx.LabelEx labelEx56;

    }
}
