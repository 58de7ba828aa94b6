namespace IxriVex
{
    partial class FrmContractBackTest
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmContractBackTest));
            this.labelEx1 = new ControlLibs.LabelEx.LabelEx();
            this.txtArchiveFolder = new ControlLibs.TextBoxEx.TextBoxEx();
            this.btnSelectFolder = new ControlLibs.ButtonEx.ButtonEx();
            this.groupBoxEx1 = new ControlLibs.GroupBoxEx.GroupBoxEx();
            this.txtSymbols = new ControlLibs.TextBoxEx.TextBoxEx();
            this.labelEx2 = new ControlLibs.LabelEx.LabelEx();
            this.lblReport = new ControlLibs.LabelEx.LabelEx();
            this.btnTestStart = new ControlLibs.ButtonEx.ButtonEx();
            this.fbdData = new System.Windows.Forms.FolderBrowserDialog();
            this.labelEx3 = new ControlLibs.LabelEx.LabelEx();
            this.dtpStartTime = new ControlLibs.DateTimePickerEx.DateTimePickerEx();
            this.labelEx4 = new ControlLibs.LabelEx.LabelEx();
            this.groupBoxEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelEx1
            // 
            this.labelEx1.AutoSize = true;
            this.labelEx1.Location = new System.Drawing.Point(23, 18);
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.Size = new System.Drawing.Size(115, 21);
            this.labelEx1.TabIndex = 0;
            this.labelEx1.Text = "数据目录：";
            // 
            // txtArchiveFolder
            // 
            this.txtArchiveFolder.Location = new System.Drawing.Point(148, 12);
            this.txtArchiveFolder.Name = "txtArchiveFolder";
            this.txtArchiveFolder.ReadOnly = true;
            this.txtArchiveFolder.Size = new System.Drawing.Size(617, 31);
            this.txtArchiveFolder.TabIndex = 1;
            this.txtArchiveFolder.TextChanged += new System.EventHandler(this.txtArchiveFolder_TextChanged);
            // 
            // btnSelectFolder
            // 
            this.btnSelectFolder.Location = new System.Drawing.Point(770, 7);
            this.btnSelectFolder.Name = "btnSelectFolder";
            this.btnSelectFolder.Size = new System.Drawing.Size(136, 42);
            this.btnSelectFolder.TabIndex = 2;
            this.btnSelectFolder.Text = "浏览...";
            this.btnSelectFolder.UseVisualStyleBackColor = true;
            this.btnSelectFolder.Click += new System.EventHandler(this.btnSelectFolder_Click);
            // 
            // groupBoxEx1
            // 
            this.groupBoxEx1.Controls.Add(this.txtSymbols);
            this.groupBoxEx1.Location = new System.Drawing.Point(26, 114);
            this.groupBoxEx1.Name = "groupBoxEx1";
            this.groupBoxEx1.Size = new System.Drawing.Size(879, 159);
            this.groupBoxEx1.TabIndex = 3;
            this.groupBoxEx1.TabStop = false;
            this.groupBoxEx1.Text = "测试交易对";
            // 
            // txtSymbols
            // 
            this.txtSymbols.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSymbols.Location = new System.Drawing.Point(3, 27);
            this.txtSymbols.Multiline = true;
            this.txtSymbols.Name = "txtSymbols";
            this.txtSymbols.ReadOnly = true;
            this.txtSymbols.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtSymbols.Size = new System.Drawing.Size(873, 129);
            this.txtSymbols.TabIndex = 0;
            // 
            // labelEx2
            // 
            this.labelEx2.AutoSize = true;
            this.labelEx2.Location = new System.Drawing.Point(35, 288);
            this.labelEx2.Name = "labelEx2";
            this.labelEx2.Size = new System.Drawing.Size(73, 21);
            this.labelEx2.TabIndex = 5;
            this.labelEx2.Text = "状态：";
            // 
            // lblReport
            // 
            this.lblReport.AutoSize = true;
            this.lblReport.Location = new System.Drawing.Point(106, 288);
            this.lblReport.Name = "lblReport";
            this.lblReport.Size = new System.Drawing.Size(106, 21);
            this.lblReport.TabIndex = 6;
            this.lblReport.Text = "未开始...";
            // 
            // btnTestStart
            // 
            this.btnTestStart.Location = new System.Drawing.Point(607, 314);
            this.btnTestStart.Name = "btnTestStart";
            this.btnTestStart.Size = new System.Drawing.Size(299, 46);
            this.btnTestStart.TabIndex = 7;
            this.btnTestStart.Text = "开始回测...";
            this.btnTestStart.UseVisualStyleBackColor = true;
            this.btnTestStart.Click += new System.EventHandler(this.btnTestStart_Click);
            // 
            // labelEx3
            // 
            this.labelEx3.AutoSize = true;
            this.labelEx3.Location = new System.Drawing.Point(24, 67);
            this.labelEx3.Name = "labelEx3";
            this.labelEx3.Size = new System.Drawing.Size(115, 21);
            this.labelEx3.TabIndex = 8;
            this.labelEx3.Text = "开始时间：";
            // 
            // dtpStartTime
            // 
            this.dtpStartTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStartTime.Location = new System.Drawing.Point(148, 62);
            this.dtpStartTime.Name = "dtpStartTime";
            this.dtpStartTime.Size = new System.Drawing.Size(273, 31);
            this.dtpStartTime.TabIndex = 9;
            this.dtpStartTime.Value = new System.DateTime(2019, 10, 8, 11, 23, 50, 740);
            this.dtpStartTime.ValueType = "normal";
            // 
            // labelEx4
            // 
            this.labelEx4.AutoSize = true;
            this.labelEx4.Location = new System.Drawing.Point(35, 327);
            this.labelEx4.Name = "labelEx4";
            this.labelEx4.Size = new System.Drawing.Size(461, 21);
            this.labelEx4.TabIndex = 10;
            this.labelEx4.Text = "汇总报告查看请打开back-test-report.txt文件";
            // 
            // FrmContractBackTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(917, 372);
            this.Controls.Add(this.labelEx4);
            this.Controls.Add(this.dtpStartTime);
            this.Controls.Add(this.labelEx3);
            this.Controls.Add(this.btnTestStart);
            this.Controls.Add(this.lblReport);
            this.Controls.Add(this.labelEx2);
            this.Controls.Add(this.groupBoxEx1);
            this.Controls.Add(this.btnSelectFolder);
            this.Controls.Add(this.txtArchiveFolder);
            this.Controls.Add(this.labelEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmContractBackTest";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "高频合约回测";
            this.Load += new System.EventHandler(this.FrmContractBackTest_Load);
            this.groupBoxEx1.ResumeLayout(false);
            this.groupBoxEx1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ControlLibs.LabelEx.LabelEx labelEx1;
        private ControlLibs.TextBoxEx.TextBoxEx txtArchiveFolder;
        private ControlLibs.ButtonEx.ButtonEx btnSelectFolder;
        private ControlLibs.GroupBoxEx.GroupBoxEx groupBoxEx1;
        private ControlLibs.LabelEx.LabelEx labelEx2;
        private ControlLibs.LabelEx.LabelEx lblReport;
        private ControlLibs.ButtonEx.ButtonEx btnTestStart;
        private ControlLibs.TextBoxEx.TextBoxEx txtSymbols;
        private System.Windows.Forms.FolderBrowserDialog fbdData;
        private ControlLibs.LabelEx.LabelEx labelEx3;
        private ControlLibs.DateTimePickerEx.DateTimePickerEx dtpStartTime;
        private ControlLibs.LabelEx.LabelEx labelEx4;
    }
}
