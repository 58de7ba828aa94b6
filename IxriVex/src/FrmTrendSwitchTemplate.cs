/*
 * A modal dialog that shows a trading-pair string read-only and lets the user pick a trend
 * template from a drop-down list, returning the chosen template's ID. The constructor builds the
 * controls, stores the string, fills the list from CoinsTrendTemplate.GetList with a placeholder
 * whose ID is 0, then shows the string. Save rejects the placeholder; otherwise it sets
 * _TemplateID and closes with OK, which is when callers should read TemplateID.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ControlLibs;
using ControlLibs.ButtonEx;
using ControlLibs.ComboBoxEx;
using ControlLibs.LabelEx;
using ControlLibs.PanelEx;
using ControlLibs.TextBoxEx;
using DataProcess;
using Entity;

namespace IxriVex
{
    public class FrmTrendSwitchTemplate : BaseForm
    {
        public string strID = "";
        /// <summary>
        /// Stays 0 unless Save accepts a real template.
        /// </summary>
        public long _TemplateID;
        private IContainer components;
        private TextBoxEx txtSymbol;
        private LabelEx labelEx2;
        private ButtonEx btnCancel;
        private ButtonEx btnSave;
        private ComboBoxEx cbxSwitchTemplate;
        private LabelEx labelEx1;

        public FrmTrendSwitchTemplate(string coinsStrID)
        {
            this.InitializeComponent();
            this.strID = coinsStrID;
            // Must follow InitializeComponent, since it fills cbxSwitchTemplate, which is created
            // there.
            this.BindApiCode();
            this.txtSymbol.Text = this.strID;
        }

        public long TemplateID
        {
            get {
                return this._TemplateID;
            }
            set {
                this._TemplateID = value;
            }
        }

        private void BindApiCode()
        {
            CoinsTrendTemplateInfo[] list = new CoinsTrendTemplate().GetList();
            CoinsTrendTemplateInfo trendTemplateInfo = new CoinsTrendTemplateInfo();
            // ID 0 marks this entry as the placeholder that Save refuses.
            trendTemplateInfo.ID = 0L;
            trendTemplateInfo.TemplateName = BaseProcess.LocalizeString("选择模板");
            BaseProcess.FillComboBox(this.cbxSwitchTemplate, "TemplateName", "ID", (object[]) list, (object) trendTemplateInfo, (object) trendTemplateInfo);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (this.cbxSwitchTemplate.SelectedItem == null) {
                BaseProcess.Msg("没有选择任何模板");
            } else {
                CoinsTrendTemplateInfo selectedItem = (CoinsTrendTemplateInfo) this.cbxSwitchTemplate.SelectedItem;
                // The placeholder is still a CoinsTrendTemplateInfo, so it is caught by its ID,
                // not by a null check.
                if (selectedItem.ID == 0L) {
                    BaseProcess.Msg(BaseProcess.LocalizeString("请先选择模板"));
                    this.cbxSwitchTemplate.Focus();
                } else {
                    this._TemplateID = selectedItem.ID;
                    // Setting DialogResult closes the modal dialog.
                    this.DialogResult = DialogResult.OK;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// btnCancel is also the form's CancelButton, so Esc closes the dialog with Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FrmTrendSwitchTemplate));
            this.txtSymbol = new TextBoxEx();
            this.labelEx2 = new LabelEx();
            this.btnCancel = new ButtonEx();
            this.btnSave = new ButtonEx();
            this.cbxSwitchTemplate = new ComboBoxEx();
            this.labelEx1 = new LabelEx();
            this.SuspendLayout();
            this.txtSymbol.Location = new System.Drawing.Point(175, 27);
            this.txtSymbol.Multiline = true;
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.ReadOnly = true;
            this.txtSymbol.ScrollBars = ScrollBars.Vertical;
            this.txtSymbol.Size = new System.Drawing.Size(406, 162);
            this.txtSymbol.TabIndex = 15;
            this.labelEx2.Location = new System.Drawing.Point(39, 28);
            this.labelEx2.Margin = new Padding(4, 0, 4, 0);
            this.labelEx2.Name = "labelEx2";
            this.labelEx2.Size = new System.Drawing.Size(129, 33);
            this.labelEx2.TabIndex = 14;
            this.labelEx2.Text = "交易对：";
            this.labelEx2.TextAlign = ContentAlignment.MiddleRight;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(401, 279);
            this.btnCancel.Margin = new Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(141, 47);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnSave.Location = new System.Drawing.Point(149, 279);
            this.btnSave.Margin = new Padding(4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(141, 47);
            this.btnSave.TabIndex = 12;
            this.btnSave.Text = "确定";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.cbxSwitchTemplate.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxSwitchTemplate.FormattingEnabled = true;
            this.cbxSwitchTemplate.Location = new System.Drawing.Point(175, 212);
            this.cbxSwitchTemplate.Margin = new Padding(4);
            this.cbxSwitchTemplate.Name = "cbxSwitchTemplate";
            this.cbxSwitchTemplate.Size = new System.Drawing.Size(404, 29);
            this.cbxSwitchTemplate.TabIndex = 11;
            this.labelEx1.Location = new System.Drawing.Point(39, 209);
            this.labelEx1.Margin = new Padding(4, 0, 4, 0);
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.Size = new System.Drawing.Size(128, 33);
            this.labelEx1.TabIndex = 10;
            this.labelEx1.Text = "规则模板：";
            this.labelEx1.TextAlign = ContentAlignment.MiddleRight;
            this.AutoScaleDimensions = new System.Drawing.SizeF(11f, 21f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(231, 241, 253);
            this.CancelButton = (IButtonControl) this.btnCancel;
            this.ClientSize = new System.Drawing.Size(621, 353);
            this.Controls.Add((Control) this.txtSymbol);
            this.Controls.Add((Control) this.labelEx2);
            this.Controls.Add((Control) this.btnCancel);
            this.Controls.Add((Control) this.btnSave);
            this.Controls.Add((Control) this.cbxSwitchTemplate);
            this.Controls.Add((Control) this.labelEx1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = (System.Drawing.Icon) componentResourceManager.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmTrendSwitchTemplate";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "切换趋势交易参数模板";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
