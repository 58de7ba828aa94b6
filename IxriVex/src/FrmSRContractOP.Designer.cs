namespace IxriVex
{
    partial class FrmSRContractOP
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSRContractOP));
            this.labelEx2 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx1 = new ControlLibs.LabelEx.LabelEx();
            this.btnCancel = new ControlLibs.ButtonEx.ButtonEx();
            this.btnSave = new ControlLibs.ButtonEx.ButtonEx();
            this.labelEx34 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx33 = new ControlLibs.LabelEx.LabelEx();
            this.cboReinforceFeeType = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.txtReinforcePercentBack = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx25 = new ControlLibs.LabelEx.LabelEx();
            this.txtReinforcePercent = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx26 = new ControlLibs.LabelEx.LabelEx();
            this.txtReinforceRate = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx19 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx3 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx4 = new ControlLibs.LabelEx.LabelEx();
            this.txtDropMax = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx5 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx6 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx7 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx8 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx9 = new ControlLibs.LabelEx.LabelEx();
            this.txtDropMin = new ControlLibs.TextBoxEx.TextBoxEx();
            this.txtDropBack = new ControlLibs.TextBoxEx.TextBoxEx();
            this.SuspendLayout();
            // 
            // labelEx2
            // 
            this.labelEx2.AutoSize = true;
            this.labelEx2.Location = new System.Drawing.Point(262, 71);
            this.labelEx2.Name = "labelEx2";
            this.labelEx2.Size = new System.Drawing.Size(21, 21);
            this.labelEx2.TabIndex = 79;
            this.labelEx2.Text = "%";
            // 
            // labelEx1
            // 
            this.labelEx1.AutoSize = true;
            this.labelEx1.Location = new System.Drawing.Point(488, 73);
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.Size = new System.Drawing.Size(21, 21);
            this.labelEx1.TabIndex = 78;
            this.labelEx1.Text = "%";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(315, 258);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(152, 46);
            this.btnCancel.TabIndex = 77;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(92, 258);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(152, 46);
            this.btnSave.TabIndex = 76;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // labelEx34
            // 
            this.labelEx34.AutoSize = true;
            this.labelEx34.Location = new System.Drawing.Point(488, 26);
            this.labelEx34.Name = "labelEx34";
            this.labelEx34.Size = new System.Drawing.Size(21, 21);
            this.labelEx34.TabIndex = 75;
            this.labelEx34.Text = "%";
            // 
            // labelEx33
            // 
            this.labelEx33.AutoSize = true;
            this.labelEx33.Location = new System.Drawing.Point(347, 26);
            this.labelEx33.Name = "labelEx33";
            this.labelEx33.Size = new System.Drawing.Size(21, 21);
            this.labelEx33.TabIndex = 74;
            this.labelEx33.Text = "X";
            // 
            // cboReinforceFeeType
            // 
            this.cboReinforceFeeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboReinforceFeeType.FormattingEnabled = true;
            this.cboReinforceFeeType.Location = new System.Drawing.Point(175, 23);
            this.cboReinforceFeeType.Name = "cboReinforceFeeType";
            this.cboReinforceFeeType.Size = new System.Drawing.Size(167, 29);
            this.cboReinforceFeeType.TabIndex = 67;
            // 
            // txtReinforcePercentBack
            // 
            this.txtReinforcePercentBack.DecimalDigits = 2;
            this.txtReinforcePercentBack.Location = new System.Drawing.Point(404, 68);
            this.txtReinforcePercentBack.Name = "txtReinforcePercentBack";
            this.txtReinforcePercentBack.Size = new System.Drawing.Size(77, 31);
            this.txtReinforcePercentBack.TabIndex = 70;
            // 
            // labelEx25
            // 
            this.labelEx25.Location = new System.Drawing.Point(282, 73);
            this.labelEx25.Name = "labelEx25";
            this.labelEx25.Size = new System.Drawing.Size(119, 21);
            this.labelEx25.TabIndex = 73;
            this.labelEx25.Text = "回调：";
            this.labelEx25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtReinforcePercent
            // 
            this.txtReinforcePercent.DecimalDigits = 2;
            this.txtReinforcePercent.Location = new System.Drawing.Point(175, 66);
            this.txtReinforcePercent.Name = "txtReinforcePercent";
            this.txtReinforcePercent.Size = new System.Drawing.Size(82, 31);
            this.txtReinforcePercent.TabIndex = 69;
            // 
            // labelEx26
            // 
            this.labelEx26.Location = new System.Drawing.Point(8, 60);
            this.labelEx26.Name = "labelEx26";
            this.labelEx26.Size = new System.Drawing.Size(161, 44);
            this.labelEx26.TabIndex = 72;
            this.labelEx26.Text = "补仓振幅：";
            this.labelEx26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtReinforceRate
            // 
            this.txtReinforceRate.DecimalDigits = 2;
            this.txtReinforceRate.Location = new System.Drawing.Point(380, 21);
            this.txtReinforceRate.Name = "txtReinforceRate";
            this.txtReinforceRate.Size = new System.Drawing.Size(101, 31);
            this.txtReinforceRate.TabIndex = 68;
            // 
            // labelEx19
            // 
            this.labelEx19.Location = new System.Drawing.Point(8, 15);
            this.labelEx19.Name = "labelEx19";
            this.labelEx19.Size = new System.Drawing.Size(161, 44);
            this.labelEx19.TabIndex = 71;
            this.labelEx19.Text = "补仓倍率：";
            this.labelEx19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelEx3
            // 
            this.labelEx3.Location = new System.Drawing.Point(6, 104);
            this.labelEx3.Name = "labelEx3";
            this.labelEx3.Size = new System.Drawing.Size(161, 44);
            this.labelEx3.TabIndex = 80;
            this.labelEx3.Text = "止损上限：";
            this.labelEx3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelEx4
            // 
            this.labelEx4.AutoSize = true;
            this.labelEx4.Location = new System.Drawing.Point(260, 116);
            this.labelEx4.Name = "labelEx4";
            this.labelEx4.Size = new System.Drawing.Size(21, 21);
            this.labelEx4.TabIndex = 82;
            this.labelEx4.Text = "%";
            // 
            // txtDropMax
            // 
            this.txtDropMax.DecimalDigits = 2;
            this.txtDropMax.Location = new System.Drawing.Point(173, 111);
            this.txtDropMax.Name = "txtDropMax";
            this.txtDropMax.Size = new System.Drawing.Size(82, 31);
            this.txtDropMax.TabIndex = 81;
            // 
            // labelEx5
            // 
            this.labelEx5.AutoSize = true;
            this.labelEx5.Location = new System.Drawing.Point(260, 160);
            this.labelEx5.Name = "labelEx5";
            this.labelEx5.Size = new System.Drawing.Size(21, 21);
            this.labelEx5.TabIndex = 85;
            this.labelEx5.Text = "%";
            // 
            // labelEx6
            // 
            this.labelEx6.Location = new System.Drawing.Point(6, 148);
            this.labelEx6.Name = "labelEx6";
            this.labelEx6.Size = new System.Drawing.Size(161, 44);
            this.labelEx6.TabIndex = 83;
            this.labelEx6.Text = "止损下限：";
            this.labelEx6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelEx7
            // 
            this.labelEx7.AutoSize = true;
            this.labelEx7.Location = new System.Drawing.Point(488, 162);
            this.labelEx7.Name = "labelEx7";
            this.labelEx7.Size = new System.Drawing.Size(21, 21);
            this.labelEx7.TabIndex = 88;
            this.labelEx7.Text = "%";
            // 
            // labelEx8
            // 
            this.labelEx8.Location = new System.Drawing.Point(282, 162);
            this.labelEx8.Name = "labelEx8";
            this.labelEx8.Size = new System.Drawing.Size(119, 21);
            this.labelEx8.TabIndex = 87;
            this.labelEx8.Text = "回调：";
            this.labelEx8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelEx9
            // 
            this.labelEx9.AutoSize = true;
            this.labelEx9.ForeColor = System.Drawing.Color.Red;
            this.labelEx9.Location = new System.Drawing.Point(122, 217);
            this.labelEx9.Name = "labelEx9";
            this.labelEx9.Size = new System.Drawing.Size(325, 21);
            this.labelEx9.TabIndex = 89;
            this.labelEx9.Text = "注意：止损相关百分比均指浮亏率";
            // 
            // txtDropMin
            // 
            this.txtDropMin.Location = new System.Drawing.Point(173, 155);
            this.txtDropMin.Name = "txtDropMin";
            this.txtDropMin.Size = new System.Drawing.Size(81, 31);
            this.txtDropMin.TabIndex = 90;
            this.txtDropMin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDropMin_KeyPress);
            // 
            // txtDropBack
            // 
            this.txtDropBack.Location = new System.Drawing.Point(400, 157);
            this.txtDropBack.Name = "txtDropBack";
            this.txtDropBack.Size = new System.Drawing.Size(81, 31);
            this.txtDropBack.TabIndex = 91;
            this.txtDropBack.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDropBack_KeyPress);
            // 
            // FrmSRContractOP
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(536, 326);
            this.Controls.Add(this.txtDropBack);
            this.Controls.Add(this.txtDropMin);
            this.Controls.Add(this.labelEx9);
            this.Controls.Add(this.labelEx7);
            this.Controls.Add(this.labelEx8);
            this.Controls.Add(this.labelEx5);
            this.Controls.Add(this.labelEx6);
            this.Controls.Add(this.labelEx4);
            this.Controls.Add(this.txtDropMax);
            this.Controls.Add(this.labelEx3);
            this.Controls.Add(this.labelEx2);
            this.Controls.Add(this.labelEx1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.labelEx34);
            this.Controls.Add(this.labelEx33);
            this.Controls.Add(this.cboReinforceFeeType);
            this.Controls.Add(this.txtReinforcePercentBack);
            this.Controls.Add(this.labelEx25);
            this.Controls.Add(this.txtReinforcePercent);
            this.Controls.Add(this.labelEx26);
            this.Controls.Add(this.txtReinforceRate);
            this.Controls.Add(this.labelEx19);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSRContractOP";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "添加/修改补仓策略";
            this.Load += new System.EventHandler(this.FrmSRContractOP_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ControlLibs.LabelEx.LabelEx labelEx2;
        private ControlLibs.LabelEx.LabelEx labelEx1;
        private ControlLibs.ButtonEx.ButtonEx btnCancel;
        private ControlLibs.ButtonEx.ButtonEx btnSave;
        private ControlLibs.LabelEx.LabelEx labelEx34;
        private ControlLibs.LabelEx.LabelEx labelEx33;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboReinforceFeeType;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtReinforcePercentBack;
        private ControlLibs.LabelEx.LabelEx labelEx25;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtReinforcePercent;
        private ControlLibs.LabelEx.LabelEx labelEx26;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtReinforceRate;
        private ControlLibs.LabelEx.LabelEx labelEx19;
        private ControlLibs.LabelEx.LabelEx labelEx3;
        private ControlLibs.LabelEx.LabelEx labelEx4;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtDropMax;
        private ControlLibs.LabelEx.LabelEx labelEx5;
        private ControlLibs.LabelEx.LabelEx labelEx6;
        private ControlLibs.LabelEx.LabelEx labelEx7;
        private ControlLibs.LabelEx.LabelEx labelEx8;
        private ControlLibs.LabelEx.LabelEx labelEx9;
        private ControlLibs.TextBoxEx.TextBoxEx txtDropMin;
        private ControlLibs.TextBoxEx.TextBoxEx txtDropBack;
    }
}
