namespace IxriVex
{
    partial class FrmSROP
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
            this.labelEx19 = new ControlLibs.LabelEx.LabelEx();
            this.cboReinforceFeeType = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.labelEx33 = new ControlLibs.LabelEx.LabelEx();
            this.txtReinforceRate = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx34 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx26 = new ControlLibs.LabelEx.LabelEx();
            this.txtReinforcePercent = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx2 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx25 = new ControlLibs.LabelEx.LabelEx();
            this.txtReinforcePercentBack = new ControlLibs.NumberTextBoxEx.NumberTextBoxEx();
            this.labelEx1 = new ControlLibs.LabelEx.LabelEx();
            this.btnSave = new ControlLibs.ButtonEx.ButtonEx();
            this.btnCancel = new ControlLibs.ButtonEx.ButtonEx();
            this.SuspendLayout();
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
            // cboReinforceFeeType
            // 
            this.cboReinforceFeeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboReinforceFeeType.FormattingEnabled = true;
            this.cboReinforceFeeType.Location = new System.Drawing.Point(175, 23);
            this.cboReinforceFeeType.Name = "cboReinforceFeeType";
            this.cboReinforceFeeType.Size = new System.Drawing.Size(167, 29);
            this.cboReinforceFeeType.TabIndex = 67;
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
            // txtReinforceRate
            // 
            this.txtReinforceRate.DecimalDigits = 2;
            this.txtReinforceRate.Location = new System.Drawing.Point(380, 21);
            this.txtReinforceRate.Name = "txtReinforceRate";
            this.txtReinforceRate.Size = new System.Drawing.Size(101, 31);
            this.txtReinforceRate.TabIndex = 68;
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
            // labelEx26
            // 
            this.labelEx26.Location = new System.Drawing.Point(8, 60);
            this.labelEx26.Name = "labelEx26";
            this.labelEx26.Size = new System.Drawing.Size(161, 44);
            this.labelEx26.TabIndex = 72;
            this.labelEx26.Text = "补仓振幅：";
            this.labelEx26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtReinforcePercent
            // 
            this.txtReinforcePercent.DecimalDigits = 2;
            this.txtReinforcePercent.Location = new System.Drawing.Point(175, 66);
            this.txtReinforcePercent.Name = "txtReinforcePercent";
            this.txtReinforcePercent.Size = new System.Drawing.Size(82, 31);
            this.txtReinforcePercent.TabIndex = 69;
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
            // labelEx25
            // 
            this.labelEx25.Location = new System.Drawing.Point(282, 73);
            this.labelEx25.Name = "labelEx25";
            this.labelEx25.Size = new System.Drawing.Size(119, 21);
            this.labelEx25.TabIndex = 73;
            this.labelEx25.Text = "回调：";
            this.labelEx25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtReinforcePercentBack
            // 
            this.txtReinforcePercentBack.DecimalDigits = 2;
            this.txtReinforcePercentBack.Location = new System.Drawing.Point(404, 68);
            this.txtReinforcePercentBack.Name = "txtReinforcePercentBack";
            this.txtReinforcePercentBack.Size = new System.Drawing.Size(77, 31);
            this.txtReinforcePercentBack.TabIndex = 70;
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
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(92, 125);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(152, 46);
            this.btnSave.TabIndex = 76;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(315, 125);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(152, 46);
            this.btnCancel.TabIndex = 77;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FrmSROP
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(536, 196);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.labelEx1);
            this.Controls.Add(this.txtReinforcePercentBack);
            this.Controls.Add(this.labelEx25);
            this.Controls.Add(this.labelEx2);
            this.Controls.Add(this.txtReinforcePercent);
            this.Controls.Add(this.labelEx26);
            this.Controls.Add(this.labelEx34);
            this.Controls.Add(this.txtReinforceRate);
            this.Controls.Add(this.labelEx33);
            this.Controls.Add(this.cboReinforceFeeType);
            this.Controls.Add(this.labelEx19);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSROP";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "添加/修改补仓策略";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ControlLibs.LabelEx.LabelEx labelEx19;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboReinforceFeeType;
        private ControlLibs.LabelEx.LabelEx labelEx33;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtReinforceRate;
        private ControlLibs.LabelEx.LabelEx labelEx34;
        private ControlLibs.LabelEx.LabelEx labelEx26;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtReinforcePercent;
        private ControlLibs.LabelEx.LabelEx labelEx2;
        private ControlLibs.LabelEx.LabelEx labelEx25;
        private ControlLibs.NumberTextBoxEx.NumberTextBoxEx txtReinforcePercentBack;
        private ControlLibs.LabelEx.LabelEx labelEx1;
        private ControlLibs.ButtonEx.ButtonEx btnSave;
        private ControlLibs.ButtonEx.ButtonEx btnCancel;
    }
}
