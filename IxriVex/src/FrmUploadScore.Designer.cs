using System;
using System.Drawing;
using System.Windows.Forms;
using Entity;
using FuncUtility;
using DataProcess;
using ControlLibs;
using ControlLibs.ComboBoxEx;
using ControlLibs.DataGridViewEx;
using ControlLibs.DateTimePickerEx;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using ControlLibs.LabelEx;
using System.Drawing.Imaging;
using System.Security.Permissions;

using System.Security.Authentication;
using System.ComponentModel;

namespace IxriVex
{
    partial class FrmUploadScore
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmUploadScore));
            this.labelEx1 = new ControlLibs.LabelEx.LabelEx();
            this.cboEqualCoinName = new ControlLibs.ComboBoxEx.ComboBoxEx();
            this.labelEx2 = new ControlLibs.LabelEx.LabelEx();
            this.dtpScoreDate = new ControlLibs.DateTimePickerEx.DateTimePickerEx();
            this.btnUpload = new ControlLibs.ButtonEx.ButtonEx();
            this.btnCancel = new ControlLibs.ButtonEx.ButtonEx();
            this.chkUploadAuto = new ControlLibs.CheckBoxEx.CheckBoxEx();
            this.lblViewHistory = new ControlLibs.LinkLabelEx.LinkLabelEx();
            this.SuspendLayout();
            // 
            // labelEx1
            // 
            this.labelEx1.AutoSize = true;
            this.labelEx1.Location = new System.Drawing.Point(66, 36);
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.Size = new System.Drawing.Size(154, 24);
            this.labelEx1.TabIndex = 0;
            this.labelEx1.Text = "选择计价币：";
            // 
            // cboEqualCoinName
            // 
            this.cboEqualCoinName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEqualCoinName.FormattingEnabled = true;
            this.cboEqualCoinName.Location = new System.Drawing.Point(226, 33);
            this.cboEqualCoinName.Name = "cboEqualCoinName";
            this.cboEqualCoinName.Size = new System.Drawing.Size(270, 32);
            this.cboEqualCoinName.TabIndex = 1;
            // 
            // labelEx2
            // 
            this.labelEx2.AutoSize = true;
            this.labelEx2.Location = new System.Drawing.Point(42, 91);
            this.labelEx2.Name = "labelEx2";
            this.labelEx2.Size = new System.Drawing.Size(178, 24);
            this.labelEx2.TabIndex = 2;
            this.labelEx2.Text = "选择下单日期：";
            // 
            // dtpScoreDate
            // 
            this.dtpScoreDate.CustomFormat = "yyyy-MM-dd";
            this.dtpScoreDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpScoreDate.Location = new System.Drawing.Point(226, 84);
            this.dtpScoreDate.Name = "dtpScoreDate";
            this.dtpScoreDate.Size = new System.Drawing.Size(270, 35);
            this.dtpScoreDate.TabIndex = 3;
            this.dtpScoreDate.Value = new System.DateTime(2018, 8, 21, 13, 25, 25, 355);
            this.dtpScoreDate.ValueType = "normal";
            // 
            // btnUpload
            // 
            this.btnUpload.Location = new System.Drawing.Point(70, 279);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(198, 66);
            this.btnUpload.TabIndex = 5;
            this.btnUpload.Text = "开始上传";
            this.btnUpload.UseVisualStyleBackColor = true;
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(341, 279);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(198, 66);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // chkUploadAuto
            // 
            this.chkUploadAuto.AutoSize = true;
            this.chkUploadAuto.Location = new System.Drawing.Point(226, 139);
            this.chkUploadAuto.Name = "chkUploadAuto";
            this.chkUploadAuto.Size = new System.Drawing.Size(186, 28);
            this.chkUploadAuto.TabIndex = 7;
            this.chkUploadAuto.Text = "自动上传战绩";
            this.chkUploadAuto.UseVisualStyleBackColor = true;
            this.chkUploadAuto.CheckedChanged += new System.EventHandler(this.chkUploadAuto_CheckedChanged);
            // 
            // lblViewHistory
            // 
            this.lblViewHistory.AutoSize = true;
            this.lblViewHistory.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblViewHistory.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Underline);
            this.lblViewHistory.ForeColor = System.Drawing.Color.Blue;
            this.lblViewHistory.Location = new System.Drawing.Point(226, 206);
            this.lblViewHistory.Name = "lblViewHistory";
            this.lblViewHistory.Size = new System.Drawing.Size(178, 24);
            this.lblViewHistory.TabIndex = 8;
            this.lblViewHistory.Text = "查看已上传战绩";
            this.lblViewHistory.Click += new System.EventHandler(this.lblViewHistory_Click);
            // 
            // FrmUploadScore
            // 
            this.AcceptButton = this.btnUpload;
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(607, 380);
            this.Controls.Add(this.lblViewHistory);
            this.Controls.Add(this.chkUploadAuto);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnUpload);
            this.Controls.Add(this.dtpScoreDate);
            this.Controls.Add(this.labelEx2);
            this.Controls.Add(this.cboEqualCoinName);
            this.Controls.Add(this.labelEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmUploadScore";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "上传战绩";
            this.Load += new System.EventHandler(this.FrmUploadScore_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ControlLibs.LabelEx.LabelEx labelEx1;
        private ControlLibs.ComboBoxEx.ComboBoxEx cboEqualCoinName;
        private ControlLibs.LabelEx.LabelEx labelEx2;
        private ControlLibs.DateTimePickerEx.DateTimePickerEx dtpScoreDate;
        private ControlLibs.ButtonEx.ButtonEx btnUpload;
        private ControlLibs.ButtonEx.ButtonEx btnCancel;
        private ControlLibs.CheckBoxEx.CheckBoxEx chkUploadAuto;
        private ControlLibs.LinkLabelEx.LinkLabelEx lblViewHistory;
    }
}
