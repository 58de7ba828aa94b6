namespace IxriVex
{
    partial class FrmAgreeMent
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAgreeMent));
            this.panelEx1 = new ControlLibs.PanelEx.PanelEx();
            this.btnCancel = new ControlLibs.ButtonEx.ButtonEx();
            this.btnAgree = new ControlLibs.ButtonEx.ButtonEx();
            this.cboState = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.panelEx2 = new ControlLibs.PanelEx.PanelEx();
            this.wbAgreement = new ControlLibs.WebBrowserEx.WebBrowserEx();
            this.panelEx1.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.Controls.Add(this.btnCancel);
            this.panelEx1.Controls.Add(this.btnAgree);
            this.panelEx1.Controls.Add(this.cboState);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx1.Location = new System.Drawing.Point(0, 621);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(1396, 62);
            this.panelEx1.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(1247, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(138, 44);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "拒绝";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnAgree
            // 
            this.btnAgree.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAgree.Location = new System.Drawing.Point(1029, 8);
            this.btnAgree.Name = "btnAgree";
            this.btnAgree.Size = new System.Drawing.Size(213, 44);
            this.btnAgree.TabIndex = 1;
            this.btnAgree.Text = "同意并开始使用";
            this.btnAgree.UseVisualStyleBackColor = true;
            this.btnAgree.Click += new System.EventHandler(this.btnAgree_Click);
            // 
            // cboState
            // 
            this.cboState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboState.FormattingEnabled = true;
            this.cboState.Location = new System.Drawing.Point(23, 16);
            this.cboState.Name = "cboState";
            this.cboState.Size = new System.Drawing.Size(174, 29);
            this.cboState.TabIndex = 0;
            // 
            // panelEx2
            // 
            this.panelEx2.Controls.Add(this.wbAgreement);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Location = new System.Drawing.Point(0, 0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(1396, 621);
            this.panelEx2.TabIndex = 1;
            // 
            // wbAgreement
            // 
            this.wbAgreement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wbAgreement.Location = new System.Drawing.Point(0, 0);
            this.wbAgreement.MinimumSize = new System.Drawing.Size(18, 18);
            this.wbAgreement.Name = "wbAgreement";
            this.wbAgreement.Size = new System.Drawing.Size(1396, 621);
            this.wbAgreement.TabIndex = 0;
            this.wbAgreement.Url = new System.Uri("http://agreement.htm", System.UriKind.Absolute);
            // 
            // FrmAgreeMent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1396, 683);
            this.Controls.Add(this.panelEx2);
            this.Controls.Add(this.panelEx1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAgreeMent";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "最终用户许可协议";
            this.Load += new System.EventHandler(this.FrmAgreeMent_Load);
            this.panelEx1.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ControlLibs.PanelEx.PanelEx panelEx1;
        private ControlLibs.PanelEx.PanelEx panelEx2;
        private ControlLibs.WebBrowserEx.WebBrowserEx wbAgreement;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboState;
        private ControlLibs.ButtonEx.ButtonEx btnCancel;
        private ControlLibs.ButtonEx.ButtonEx btnAgree;


    }
}
