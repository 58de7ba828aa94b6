namespace IxriVex
{
    partial class FrmCoinsRulesTemplate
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCoinsRulesTemplate));
            this.sfdSaveTpl = new System.Windows.Forms.SaveFileDialog();
            this.ofdImportTpl = new System.Windows.Forms.OpenFileDialog();
            this.tcTemplate = new ControlLibs.TabControlEx.TabControlEx();
            this.tpHFT = new System.Windows.Forms.TabPage();
            this.tpHCT = new System.Windows.Forms.TabPage();
            this.panelEx1 = new ControlLibs.PanelEx.PanelEx();
            this.btnImportHFT = new ControlLibs.ButtonEx.ButtonEx();
            this.btnExportHFT = new ControlLibs.ButtonEx.ButtonEx();
            this.btnSearch = new ControlLibs.ButtonEx.ButtonEx();
            this.btnDelete = new ControlLibs.ButtonEx.ButtonEx();
            this.btnUpdate = new ControlLibs.ButtonEx.ButtonEx();
            this.btnAdd = new ControlLibs.ButtonEx.ButtonEx();
            this.dgvList = new ControlLibs.DataGridViewEx.DataGridViewEx();
            this.panelEx2 = new ControlLibs.PanelEx.PanelEx();
            this.btnImportHCT = new ControlLibs.ButtonEx.ButtonEx();
            this.btnExportHCT = new ControlLibs.ButtonEx.ButtonEx();
            this.btnSearchc = new ControlLibs.ButtonEx.ButtonEx();
            this.btnDeletec = new ControlLibs.ButtonEx.ButtonEx();
            this.btnUpdatec = new ControlLibs.ButtonEx.ButtonEx();
            this.btnAddc = new ControlLibs.ButtonEx.ButtonEx();
            this.dgvListContract = new ControlLibs.DataGridViewEx.DataGridViewEx();
            this.tpTTT = new System.Windows.Forms.TabPage();
            this.panelEx3 = new ControlLibs.PanelEx.PanelEx();
            this.btnImportt = new ControlLibs.ButtonEx.ButtonEx();
            this.btnExportt = new ControlLibs.ButtonEx.ButtonEx();
            this.btnSearcht = new ControlLibs.ButtonEx.ButtonEx();
            this.btnDeletet = new ControlLibs.ButtonEx.ButtonEx();
            this.btnUpdatet = new ControlLibs.ButtonEx.ButtonEx();
            this.btnAddt = new ControlLibs.ButtonEx.ButtonEx();
            this.dgvListTrend = new ControlLibs.DataGridViewEx.DataGridViewEx();
            this.tcTemplate.SuspendLayout();
            this.tpHFT.SuspendLayout();
            this.tpHCT.SuspendLayout();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            this.panelEx2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvListContract)).BeginInit();
            this.tpTTT.SuspendLayout();
            this.panelEx3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvListTrend)).BeginInit();
            this.SuspendLayout();
            // 
            // sfdSaveTpl
            // 
            this.sfdSaveTpl.Filter = "策略文件 (*.ply)|*.ply";
            // 
            // ofdImportTpl
            // 
            this.ofdImportTpl.Filter = "策略文件 (*.ply)|*.ply";
            // 
            // tcTemplate
            // 
            this.tcTemplate.Controls.Add(this.tpHFT);
            this.tcTemplate.Controls.Add(this.tpHCT);
            this.tcTemplate.Controls.Add(this.tpTTT);
            this.tcTemplate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcTemplate.Location = new System.Drawing.Point(0, 0);
            this.tcTemplate.Name = "tcTemplate";
            this.tcTemplate.SelectedIndex = 0;
            this.tcTemplate.Size = new System.Drawing.Size(1494, 814);
            this.tcTemplate.TabIndex = 7;
            // 
            // tpHFT
            // 
            this.tpHFT.Controls.Add(this.dgvList);
            this.tpHFT.Controls.Add(this.panelEx1);
            this.tpHFT.Location = new System.Drawing.Point(4, 31);
            this.tpHFT.Name = "tpHFT";
            this.tpHFT.Padding = new System.Windows.Forms.Padding(3);
            this.tpHFT.Size = new System.Drawing.Size(1486, 779);
            this.tpHFT.TabIndex = 0;
            this.tpHFT.Text = "高频现货参数模板";
            this.tpHFT.UseVisualStyleBackColor = true;
            // 
            // tpHCT
            // 
            this.tpHCT.Controls.Add(this.dgvListContract);
            this.tpHCT.Controls.Add(this.panelEx2);
            this.tpHCT.Location = new System.Drawing.Point(4, 31);
            this.tpHCT.Name = "tpHCT";
            this.tpHCT.Padding = new System.Windows.Forms.Padding(3);
            this.tpHCT.Size = new System.Drawing.Size(1486, 779);
            this.tpHCT.TabIndex = 1;
            this.tpHCT.Text = "高频合约参数模板";
            this.tpHCT.UseVisualStyleBackColor = true;
            // 
            // panelEx1
            // 
            this.panelEx1.Controls.Add(this.btnImportHFT);
            this.panelEx1.Controls.Add(this.btnExportHFT);
            this.panelEx1.Controls.Add(this.btnSearch);
            this.panelEx1.Controls.Add(this.btnDelete);
            this.panelEx1.Controls.Add(this.btnUpdate);
            this.panelEx1.Controls.Add(this.btnAdd);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(3, 3);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(1480, 49);
            this.panelEx1.TabIndex = 6;
            // 
            // btnImportHFT
            // 
            this.btnImportHFT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImportHFT.Location = new System.Drawing.Point(1370, 5);
            this.btnImportHFT.Name = "btnImportHFT";
            this.btnImportHFT.Size = new System.Drawing.Size(101, 37);
            this.btnImportHFT.TabIndex = 7;
            this.btnImportHFT.Text = "导入";
            this.btnImportHFT.UseVisualStyleBackColor = true;
            this.btnImportHFT.Click += new System.EventHandler(this.btnImportHFT_Click);
            // 
            // btnExportHFT
            // 
            this.btnExportHFT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExportHFT.Location = new System.Drawing.Point(1265, 6);
            this.btnExportHFT.Name = "btnExportHFT";
            this.btnExportHFT.Size = new System.Drawing.Size(101, 37);
            this.btnExportHFT.TabIndex = 6;
            this.btnExportHFT.Text = "导出";
            this.btnExportHFT.UseVisualStyleBackColor = true;
            this.btnExportHFT.Click += new System.EventHandler(this.btnExportHFT_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearch.Location = new System.Drawing.Point(1160, 6);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(101, 37);
            this.btnSearch.TabIndex = 5;
            this.btnSearch.Text = "刷新";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.Location = new System.Drawing.Point(1059, 6);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(95, 37);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpdate.Location = new System.Drawing.Point(979, 6);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(75, 37);
            this.btnUpdate.TabIndex = 1;
            this.btnUpdate.Text = "修改";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.Location = new System.Drawing.Point(897, 6);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 37);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.Text = "添加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // dgvList
            // 
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.AllowUserToDeleteRows = false;
            this.dgvList.AllowUserToOrderColumns = true;
            this.dgvList.AllowUserToResizeRows = false;
            this.dgvList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvList.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(241)))), ((int)(((byte)(253)))));
            this.dgvList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvList.DisplaySumRowHeader = false;
            this.dgvList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvList.Location = new System.Drawing.Point(3, 52);
            this.dgvList.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("dgvList.MergeColumnNames")));
            this.dgvList.MultiSelect = false;
            this.dgvList.Name = "dgvList";
            this.dgvList.ReadOnly = true;
            this.dgvList.RowHeadersVisible = false;
            this.dgvList.RowTemplate.Height = 23;
            this.dgvList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvList.ShowEditingIcon = false;
            this.dgvList.Size = new System.Drawing.Size(1480, 724);
            this.dgvList.SummaryColumns = new string[0];
            this.dgvList.SummaryRowBackColor = System.Drawing.Color.White;
            this.dgvList.SummaryRowSpace = 0;
            this.dgvList.SummaryRowVisible = false;
            this.dgvList.SumRowHeaderText = "合计";
            this.dgvList.SumRowHeaderTextBold = true;
            this.dgvList.TabIndex = 7;
            // 
            // panelEx2
            // 
            this.panelEx2.Controls.Add(this.btnImportHCT);
            this.panelEx2.Controls.Add(this.btnExportHCT);
            this.panelEx2.Controls.Add(this.btnSearchc);
            this.panelEx2.Controls.Add(this.btnDeletec);
            this.panelEx2.Controls.Add(this.btnUpdatec);
            this.panelEx2.Controls.Add(this.btnAddc);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx2.Location = new System.Drawing.Point(3, 3);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(1480, 49);
            this.panelEx2.TabIndex = 7;
            // 
            // btnImportHCT
            // 
            this.btnImportHCT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImportHCT.Location = new System.Drawing.Point(1370, 5);
            this.btnImportHCT.Name = "btnImportHCT";
            this.btnImportHCT.Size = new System.Drawing.Size(101, 37);
            this.btnImportHCT.TabIndex = 9;
            this.btnImportHCT.Text = "导入";
            this.btnImportHCT.UseVisualStyleBackColor = true;
            this.btnImportHCT.Click += new System.EventHandler(this.btnImportHCT_Click);
            // 
            // btnExportHCT
            // 
            this.btnExportHCT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExportHCT.Location = new System.Drawing.Point(1265, 6);
            this.btnExportHCT.Name = "btnExportHCT";
            this.btnExportHCT.Size = new System.Drawing.Size(101, 37);
            this.btnExportHCT.TabIndex = 8;
            this.btnExportHCT.Text = "导出";
            this.btnExportHCT.UseVisualStyleBackColor = true;
            this.btnExportHCT.Click += new System.EventHandler(this.btnExportHCT_Click);
            // 
            // btnSearchc
            // 
            this.btnSearchc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearchc.Location = new System.Drawing.Point(1160, 7);
            this.btnSearchc.Name = "btnSearchc";
            this.btnSearchc.Size = new System.Drawing.Size(101, 37);
            this.btnSearchc.TabIndex = 5;
            this.btnSearchc.Text = "刷新";
            this.btnSearchc.UseVisualStyleBackColor = true;
            this.btnSearchc.Click += new System.EventHandler(this.btnSearchc_Click);
            // 
            // btnDeletec
            // 
            this.btnDeletec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeletec.Location = new System.Drawing.Point(1059, 7);
            this.btnDeletec.Name = "btnDeletec";
            this.btnDeletec.Size = new System.Drawing.Size(95, 37);
            this.btnDeletec.TabIndex = 2;
            this.btnDeletec.Text = "删除";
            this.btnDeletec.UseVisualStyleBackColor = true;
            this.btnDeletec.Click += new System.EventHandler(this.btnDeletec_Click);
            // 
            // btnUpdatec
            // 
            this.btnUpdatec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpdatec.Location = new System.Drawing.Point(979, 7);
            this.btnUpdatec.Name = "btnUpdatec";
            this.btnUpdatec.Size = new System.Drawing.Size(75, 37);
            this.btnUpdatec.TabIndex = 1;
            this.btnUpdatec.Text = "修改";
            this.btnUpdatec.UseVisualStyleBackColor = true;
            this.btnUpdatec.Click += new System.EventHandler(this.btnUpdatec_Click);
            // 
            // btnAddc
            // 
            this.btnAddc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddc.Location = new System.Drawing.Point(897, 7);
            this.btnAddc.Name = "btnAddc";
            this.btnAddc.Size = new System.Drawing.Size(75, 37);
            this.btnAddc.TabIndex = 0;
            this.btnAddc.Text = "添加";
            this.btnAddc.UseVisualStyleBackColor = true;
            this.btnAddc.Click += new System.EventHandler(this.btnAddc_Click);
            // 
            // dgvListContract
            // 
            this.dgvListContract.AllowUserToAddRows = false;
            this.dgvListContract.AllowUserToDeleteRows = false;
            this.dgvListContract.AllowUserToOrderColumns = true;
            this.dgvListContract.AllowUserToResizeRows = false;
            this.dgvListContract.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvListContract.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(241)))), ((int)(((byte)(253)))));
            this.dgvListContract.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvListContract.DisplaySumRowHeader = false;
            this.dgvListContract.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvListContract.Location = new System.Drawing.Point(3, 52);
            this.dgvListContract.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("dgvListContract.MergeColumnNames")));
            this.dgvListContract.MultiSelect = false;
            this.dgvListContract.Name = "dgvListContract";
            this.dgvListContract.ReadOnly = true;
            this.dgvListContract.RowHeadersVisible = false;
            this.dgvListContract.RowTemplate.Height = 23;
            this.dgvListContract.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvListContract.ShowEditingIcon = false;
            this.dgvListContract.Size = new System.Drawing.Size(1480, 724);
            this.dgvListContract.SummaryColumns = new string[0];
            this.dgvListContract.SummaryRowBackColor = System.Drawing.Color.White;
            this.dgvListContract.SummaryRowSpace = 0;
            this.dgvListContract.SummaryRowVisible = false;
            this.dgvListContract.SumRowHeaderText = "合计";
            this.dgvListContract.SumRowHeaderTextBold = true;
            this.dgvListContract.TabIndex = 8;
            // 
            // tpTTT
            // 
            this.tpTTT.Controls.Add(this.dgvListTrend);
            this.tpTTT.Controls.Add(this.panelEx3);
            this.tpTTT.Location = new System.Drawing.Point(4, 31);
            this.tpTTT.Name = "tpTTT";
            this.tpTTT.Size = new System.Drawing.Size(1486, 779);
            this.tpTTT.TabIndex = 2;
            this.tpTTT.Text = "趋势交易参数模板";
            this.tpTTT.UseVisualStyleBackColor = true;
            // 
            // panelEx3
            // 
            this.panelEx3.Controls.Add(this.btnImportt);
            this.panelEx3.Controls.Add(this.btnExportt);
            this.panelEx3.Controls.Add(this.btnSearcht);
            this.panelEx3.Controls.Add(this.btnDeletet);
            this.panelEx3.Controls.Add(this.btnUpdatet);
            this.panelEx3.Controls.Add(this.btnAddt);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx3.Location = new System.Drawing.Point(0, 0);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(1486, 49);
            this.panelEx3.TabIndex = 8;
            // 
            // btnImportt
            // 
            this.btnImportt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImportt.Location = new System.Drawing.Point(1376, 5);
            this.btnImportt.Name = "btnImportt";
            this.btnImportt.Size = new System.Drawing.Size(101, 37);
            this.btnImportt.TabIndex = 9;
            this.btnImportt.Text = "导入";
            this.btnImportt.UseVisualStyleBackColor = true;
            this.btnImportt.Click += new System.EventHandler(this.btnImportt_Click);
            // 
            // btnExportt
            // 
            this.btnExportt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExportt.Location = new System.Drawing.Point(1271, 6);
            this.btnExportt.Name = "btnExportt";
            this.btnExportt.Size = new System.Drawing.Size(101, 37);
            this.btnExportt.TabIndex = 8;
            this.btnExportt.Text = "导出";
            this.btnExportt.UseVisualStyleBackColor = true;
            this.btnExportt.Click += new System.EventHandler(this.btnExportt_Click);
            // 
            // btnSearcht
            // 
            this.btnSearcht.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearcht.Location = new System.Drawing.Point(1166, 7);
            this.btnSearcht.Name = "btnSearcht";
            this.btnSearcht.Size = new System.Drawing.Size(101, 37);
            this.btnSearcht.TabIndex = 5;
            this.btnSearcht.Text = "刷新";
            this.btnSearcht.UseVisualStyleBackColor = true;
            this.btnSearcht.Click += new System.EventHandler(this.btnSearcht_Click);
            // 
            // btnDeletet
            // 
            this.btnDeletet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeletet.Location = new System.Drawing.Point(1065, 7);
            this.btnDeletet.Name = "btnDeletet";
            this.btnDeletet.Size = new System.Drawing.Size(95, 37);
            this.btnDeletet.TabIndex = 2;
            this.btnDeletet.Text = "删除";
            this.btnDeletet.UseVisualStyleBackColor = true;
            this.btnDeletet.Click += new System.EventHandler(this.btnDeletet_Click);
            // 
            // btnUpdatet
            // 
            this.btnUpdatet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpdatet.Location = new System.Drawing.Point(985, 7);
            this.btnUpdatet.Name = "btnUpdatet";
            this.btnUpdatet.Size = new System.Drawing.Size(75, 37);
            this.btnUpdatet.TabIndex = 1;
            this.btnUpdatet.Text = "修改";
            this.btnUpdatet.UseVisualStyleBackColor = true;
            this.btnUpdatet.Click += new System.EventHandler(this.btnUpdatet_Click);
            // 
            // btnAddt
            // 
            this.btnAddt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddt.Location = new System.Drawing.Point(903, 7);
            this.btnAddt.Name = "btnAddt";
            this.btnAddt.Size = new System.Drawing.Size(75, 37);
            this.btnAddt.TabIndex = 0;
            this.btnAddt.Text = "添加";
            this.btnAddt.UseVisualStyleBackColor = true;
            this.btnAddt.Click += new System.EventHandler(this.btnAddt_Click);
            // 
            // dgvListTrend
            // 
            this.dgvListTrend.AllowUserToAddRows = false;
            this.dgvListTrend.AllowUserToDeleteRows = false;
            this.dgvListTrend.AllowUserToOrderColumns = true;
            this.dgvListTrend.AllowUserToResizeRows = false;
            this.dgvListTrend.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvListTrend.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(241)))), ((int)(((byte)(253)))));
            this.dgvListTrend.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvListTrend.DisplaySumRowHeader = false;
            this.dgvListTrend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvListTrend.Location = new System.Drawing.Point(0, 49);
            this.dgvListTrend.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("dgvListTrend.MergeColumnNames")));
            this.dgvListTrend.MultiSelect = false;
            this.dgvListTrend.Name = "dgvListTrend";
            this.dgvListTrend.ReadOnly = true;
            this.dgvListTrend.RowHeadersVisible = false;
            this.dgvListTrend.RowTemplate.Height = 23;
            this.dgvListTrend.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvListTrend.ShowEditingIcon = false;
            this.dgvListTrend.Size = new System.Drawing.Size(1486, 730);
            this.dgvListTrend.SummaryColumns = new string[0];
            this.dgvListTrend.SummaryRowBackColor = System.Drawing.Color.White;
            this.dgvListTrend.SummaryRowSpace = 0;
            this.dgvListTrend.SummaryRowVisible = false;
            this.dgvListTrend.SumRowHeaderText = "合计";
            this.dgvListTrend.SumRowHeaderTextBold = true;
            this.dgvListTrend.TabIndex = 9;
            // 
            // FrmCoinsRulesTemplate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1494, 814);
            this.Controls.Add(this.tcTemplate);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmCoinsRulesTemplate";
            this.Text = "参数模板";
            this.Load += new System.EventHandler(this.FrmCoinsRulesTemplate_Load);
            this.tcTemplate.ResumeLayout(false);
            this.tpHFT.ResumeLayout(false);
            this.tpHCT.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
            this.panelEx2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvListContract)).EndInit();
            this.tpTTT.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvListTrend)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SaveFileDialog sfdSaveTpl;
        private System.Windows.Forms.OpenFileDialog ofdImportTpl;
        private ControlLibs.TabControlEx.TabControlEx tcTemplate;
        private System.Windows.Forms.TabPage tpHFT;
        private System.Windows.Forms.TabPage tpHCT;
        private ControlLibs.DataGridViewEx.DataGridViewEx dgvList;
        private ControlLibs.PanelEx.PanelEx panelEx1;
        private ControlLibs.ButtonEx.ButtonEx btnImportHFT;
        private ControlLibs.ButtonEx.ButtonEx btnExportHFT;
        private ControlLibs.ButtonEx.ButtonEx btnSearch;
        private ControlLibs.ButtonEx.ButtonEx btnDelete;
        private ControlLibs.ButtonEx.ButtonEx btnUpdate;
        private ControlLibs.ButtonEx.ButtonEx btnAdd;
        private ControlLibs.PanelEx.PanelEx panelEx2;
        private ControlLibs.ButtonEx.ButtonEx btnImportHCT;
        private ControlLibs.ButtonEx.ButtonEx btnExportHCT;
        private ControlLibs.ButtonEx.ButtonEx btnSearchc;
        private ControlLibs.ButtonEx.ButtonEx btnDeletec;
        private ControlLibs.ButtonEx.ButtonEx btnUpdatec;
        private ControlLibs.ButtonEx.ButtonEx btnAddc;
        private ControlLibs.DataGridViewEx.DataGridViewEx dgvListContract;
        private System.Windows.Forms.TabPage tpTTT;
        private ControlLibs.PanelEx.PanelEx panelEx3;
        private ControlLibs.ButtonEx.ButtonEx btnImportt;
        private ControlLibs.ButtonEx.ButtonEx btnExportt;
        private ControlLibs.ButtonEx.ButtonEx btnSearcht;
        private ControlLibs.ButtonEx.ButtonEx btnDeletet;
        private ControlLibs.ButtonEx.ButtonEx btnUpdatet;
        private ControlLibs.ButtonEx.ButtonEx btnAddt;
        private ControlLibs.DataGridViewEx.DataGridViewEx dgvListTrend;
    }
}
