namespace IxriVex
{
    partial class FrmImportCoin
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmImportCoin));
            this.labelEx1 = new ControlLibs.LabelEx.LabelEx();
            this.cboQuoteCoins = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.groupBoxEx1 = new ControlLibs.GroupBoxEx.GroupBoxEx();
            this.txtCoins = new ControlLibs.TextBoxEx.TextBoxEx();
            this.btnCoinfirm = new ControlLibs.ButtonEx.ButtonEx();
            this.groupBoxEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelEx1
            // 
            this.labelEx1.AutoSize = true;
            this.labelEx1.Location = new System.Drawing.Point(32, 28);
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.Size = new System.Drawing.Size(154, 24);
            this.labelEx1.TabIndex = 0;
            this.labelEx1.Text = "选择计价币：";
            // 
            // cboQuoteCoins
            // 
            this.cboQuoteCoins.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboQuoteCoins.FormattingEnabled = true;
            this.cboQuoteCoins.Location = new System.Drawing.Point(192, 25);
            this.cboQuoteCoins.Name = "cboQuoteCoins";
            this.cboQuoteCoins.Size = new System.Drawing.Size(197, 32);
            this.cboQuoteCoins.TabIndex = 5;
            // 
            // groupBoxEx1
            // 
            this.groupBoxEx1.Controls.Add(this.txtCoins);
            this.groupBoxEx1.Location = new System.Drawing.Point(36, 73);
            this.groupBoxEx1.Name = "groupBoxEx1";
            this.groupBoxEx1.Size = new System.Drawing.Size(686, 198);
            this.groupBoxEx1.TabIndex = 6;
            this.groupBoxEx1.TabStop = false;
            this.groupBoxEx1.Text = "在下面粘贴币种，多个币种以英文逗号隔开，不区分大小写";
            // 
            // txtCoins
            // 
            this.txtCoins.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCoins.Location = new System.Drawing.Point(3, 31);
            this.txtCoins.MaxLength = 32767000;
            this.txtCoins.Multiline = true;
            this.txtCoins.Name = "txtCoins";
            this.txtCoins.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtCoins.Size = new System.Drawing.Size(680, 164);
            this.txtCoins.TabIndex = 0;
            // 
            // btnCoinfirm
            // 
            this.btnCoinfirm.Location = new System.Drawing.Point(508, 278);
            this.btnCoinfirm.Name = "btnCoinfirm";
            this.btnCoinfirm.Size = new System.Drawing.Size(211, 59);
            this.btnCoinfirm.TabIndex = 7;
            this.btnCoinfirm.Text = "确认导入";
            this.btnCoinfirm.UseVisualStyleBackColor = true;
            this.btnCoinfirm.Click += new System.EventHandler(this.btnCoinfirm_Click);
            // 
            // FrmImportCoin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(749, 349);
            this.Controls.Add(this.btnCoinfirm);
            this.Controls.Add(this.groupBoxEx1);
            this.Controls.Add(this.cboQuoteCoins);
            this.Controls.Add(this.labelEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmImportCoin";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "导入币种";
            this.Load += new System.EventHandler(this.FrmImportCoin_Load);
            this.groupBoxEx1.ResumeLayout(false);
            this.groupBoxEx1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ControlLibs.LabelEx.LabelEx labelEx1;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboQuoteCoins;
        private ControlLibs.GroupBoxEx.GroupBoxEx groupBoxEx1;
        private ControlLibs.TextBoxEx.TextBoxEx txtCoins;
        private ControlLibs.ButtonEx.ButtonEx btnCoinfirm;
    }
}
