/*
 * Shows the exchange account records in a read-only grid and lets the user add, edit or delete
 * them. Every successful change ends in LoadData, which reads the whole list again from
 * DataProcess.CoinsAccount and refills the grid instead of patching single rows. Edit and delete
 * first read the ID key of the selected row and stop before any data-layer call when it is not
 * above zero.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ControlLibs;
using DataProcess;
using FuncUtility;

namespace IxriVex
{
    public class FrmCoinsAccounts : BaseForm
    {
        private IContainer components;
        private ControlLibs.PanelEx.PanelEx panelEx1;
        private ControlLibs.ButtonEx.ButtonEx btnAdd;
        private ControlLibs.PanelEx.PanelEx panelEx2;
        private ControlLibs.DataGridViewEx.DataGridViewEx dgvList;
        private ControlLibs.ButtonEx.ButtonEx btnDelete;
        private ControlLibs.ButtonEx.ButtonEx btnUpdate;

        public FrmCoinsAccounts()
        {
            this.InitializeComponent();
        }

        private void FrmCoinsAccounts_Load(object sender, EventArgs e)
        {
            this.LoadData();
        }

        private void LoadData()
        {
            // Each header string has three colon-separated parts: a data column name, a caption
            // (localized for most columns) and a number. FillDataGridView consumes these strings.
            // The secret column binds DisplayApiSecret under the ApiSecret caption.
            object[] list = new DataProcess.CoinsAccount().GetList();
            var dataSet = DataProcess.BaseProcess.GetDataSet(list);
            string[] headerInfo = new string[7];
            headerInfo[0] = "ID:ID:80";
            headerInfo[1] = "ApiCode:" + BaseProcess.LocalizeString("交易所代码") + ":260";
            headerInfo[2] = "ApiName:" + BaseProcess.LocalizeString("交易所名称") + ":260";
            headerInfo[3] = "AccountName:" + BaseProcess.LocalizeString("账户") + ":260";
            headerInfo[4] = "ApiKey:ApiKey:260";
            headerInfo[5] = "DisplayApiSecret:ApiSecret:260";
            headerInfo[6] = "CreateTime:" + BaseProcess.LocalizeString("最后更新") + ":260";
            // "ID" is passed as the key column, and FindKeyValueFormGridSingle reads this key back
            // in the update and delete handlers.
            BaseProcess.FillDataGridView(dgvList, "ID", headerInfo, dataSet);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            var frm = new FrmCoinsAccountOP();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                this.LoadData();
            }
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // The key value is parsed to a long, and any result of zero or below is treated as no
            // selection.
            var id = FuncUtility.Utils.GetLong(DataProcess.BaseProcess.FindKeyValueFormGridSingle(this.dgvList).ToString());
            if (id <= 0L)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("没有选择任何记录"));
            } else
            {
                DataProcess.CoinsAccount coinsAccount = new DataProcess.CoinsAccount();
                Entity.CoinsAccountInfo model = coinsAccount.GetItem(id);
                // A returned model with ID at or below zero means the record is gone. The grid is
                // reloaded so that the stale row disappears.
                if (model.ID <= 0L)
                {
                    BaseProcess.Msg(BaseProcess.LocalizeString("记录不存在"));
                    this.LoadData();
                }
                else
                {
                    FrmCoinsAccountOP frmCoinsAccount = new FrmCoinsAccountOP(model);
                    if (frmCoinsAccount.ShowDialog() == DialogResult.OK)
                    {
                        this.LoadData();
                    }
                }
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            var id = FuncUtility.Utils.GetLong(DataProcess.BaseProcess.FindKeyValueFormGridSingle(this.dgvList).ToString());
            if (id <= 0L)
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("没有选择任何记录"));
            } else
            {
                DataProcess.CoinsAccount account = new DataProcess.CoinsAccount();
                // An account that rules still use cannot be deleted, and this check runs before
                // the user is asked to confirm.
                if (account.HasRule(id))
                {
                    BaseProcess.Msg(BaseProcess.LocalizeString("当前账户下有规则，请先删除规则"));
                } else if (BaseProcess.Confirm(BaseProcess.LocalizeString("确认删除吗？")))
                {
                    // Delete reports its outcome as a bool. The grid is refreshed only on success,
                    // so on failure the old list stays shown.
                    if (account.Delete(id))
                    {
                        BaseProcess.Msg(BaseProcess.LocalizeString("操作成功"));
                        this.LoadData();
                    } else
                    {
                        BaseProcess.Msg(BaseProcess.LocalizeString("操作失败，发生了系统错误"));
                    }
                }
            }


        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid is read-only, with MultiSelect off and FullRowSelect on, so at most one whole
        /// row can be selected for the key lookup.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmCoinsAccounts));
            this.panelEx1 = new ControlLibs.PanelEx.PanelEx();
            this.btnDelete = new ControlLibs.ButtonEx.ButtonEx();
            this.btnUpdate = new ControlLibs.ButtonEx.ButtonEx();
            this.btnAdd = new ControlLibs.ButtonEx.ButtonEx();
            this.panelEx2 = new ControlLibs.PanelEx.PanelEx();
            this.dgvList = new ControlLibs.DataGridViewEx.DataGridViewEx();
            this.panelEx1.SuspendLayout();
            this.panelEx2.SuspendLayout();
            ((ISupportInitialize)this.dgvList).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.Controls.Add(this.btnDelete);
            this.panelEx1.Controls.Add(this.btnUpdate);
            this.panelEx1.Controls.Add(this.btnAdd);
            this.panelEx1.Dock = DockStyle.Top;
            this.panelEx1.Location = new Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new Size(830, 56);
            this.panelEx1.TabIndex = 0;
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnDelete.Location = new Point(715, 6);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(102, 42);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnUpdate.Location = new Point(627, 6);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new Size(82, 42);
            this.btnUpdate.TabIndex = 1;
            this.btnUpdate.Text = "修改";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new EventHandler(this.btnUpdate_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnAdd.Location = new Point(538, 6);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(82, 42);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.Text = "添加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = SystemColors.ControlLightLight;
            this.panelEx2.Controls.Add(this.dgvList);
            this.panelEx2.Dock = DockStyle.Fill;
            this.panelEx2.Location = new Point(0, 56);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new Size(830, 459);
            this.panelEx2.TabIndex = 1;
            // 
            // dgvList
            // 
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.AllowUserToDeleteRows = false;
            this.dgvList.AllowUserToOrderColumns = true;
            this.dgvList.AllowUserToResizeRows = false;
            this.dgvList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvList.BackgroundColor = Color.FromArgb(231, 241, 253);
            this.dgvList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvList.DisplaySumRowHeader = false;
            this.dgvList.Dock = DockStyle.Fill;
            this.dgvList.Location = new Point(0, 0);
            this.dgvList.MergeColumnNames = (System.Collections.Generic.List<string>)resources.GetObject("dgvList.MergeColumnNames");
            this.dgvList.MultiSelect = false;
            this.dgvList.Name = "dgvList";
            this.dgvList.ReadOnly = true;
            this.dgvList.RowHeadersVisible = false;
            this.dgvList.RowTemplate.Height = 23;
            this.dgvList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvList.ShowEditingIcon = false;
            this.dgvList.Size = new Size(830, 459);
            this.dgvList.SummaryColumns = new string[0];
            this.dgvList.SummaryRowBackColor = Color.White;
            this.dgvList.SummaryRowSpace = 0;
            this.dgvList.SummaryRowVisible = false;
            this.dgvList.SumRowHeaderText = "合计";
            this.dgvList.SumRowHeaderTextBold = true;
            this.dgvList.TabIndex = 0;
            // 
            // FrmCoinsAccounts
            // 
            this.AutoScaleDimensions = new SizeF(12f, 24f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(830, 515);
            this.Controls.Add(this.panelEx2);
            this.Controls.Add(this.panelEx1);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "FrmCoinsAccounts";
            this.Text = "交易所账户配置";
            this.Load += new EventHandler(this.FrmCoinsAccounts_Load);
            this.panelEx1.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            ((ISupportInitialize)this.dgvList).EndInit();
            this.ResumeLayout(false);
        }

    }
}
