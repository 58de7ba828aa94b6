using System;
using ControlLibs;

namespace IxriVex
{
    partial class FrmBillCancel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBillCancel));
            this.groupBoxEx1 = new ControlLibs.GroupBoxEx.GroupBoxEx();
            this.lblCoinPrice = new ControlLibs.LabelEx.LabelEx();
            this.labelEx10 = new ControlLibs.LabelEx.LabelEx();
            this.lblCoinAmt = new ControlLibs.LabelEx.LabelEx();
            this.labelEx8 = new ControlLibs.LabelEx.LabelEx();
            this.lblBillType = new ControlLibs.LabelEx.LabelEx();
            this.labelEx6 = new ControlLibs.LabelEx.LabelEx();
            this.lblApiName = new ControlLibs.LabelEx.LabelEx();
            this.labelEx4 = new ControlLibs.LabelEx.LabelEx();
            this.lblPair = new ControlLibs.LabelEx.LabelEx();
            this.labelEx1 = new ControlLibs.LabelEx.LabelEx();
            this.groupBoxEx2 = new ControlLibs.GroupBoxEx.GroupBoxEx();
            this.btnClose = new ControlLibs.ButtonEx.ButtonEx();
            this.btnSubmitCancel = new ControlLibs.ButtonEx.ButtonEx();
            this.lblFilledPercent = new ControlLibs.LabelEx.LabelEx();
            this.lblFilledAmt = new ControlLibs.LabelEx.LabelEx();
            this.lblBillStatus = new ControlLibs.LabelEx.LabelEx();
            this.labelEx13 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx12 = new ControlLibs.LabelEx.LabelEx();
            this.labelEx11 = new ControlLibs.LabelEx.LabelEx();
            this.groupBoxEx1.SuspendLayout();
            this.groupBoxEx2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxEx1
            // 
            this.groupBoxEx1.Controls.Add(this.lblCoinPrice);
            this.groupBoxEx1.Controls.Add(this.labelEx10);
            this.groupBoxEx1.Controls.Add(this.lblCoinAmt);
            this.groupBoxEx1.Controls.Add(this.labelEx8);
            this.groupBoxEx1.Controls.Add(this.lblBillType);
            this.groupBoxEx1.Controls.Add(this.labelEx6);
            this.groupBoxEx1.Controls.Add(this.lblApiName);
            this.groupBoxEx1.Controls.Add(this.labelEx4);
            this.groupBoxEx1.Controls.Add(this.lblPair);
            this.groupBoxEx1.Controls.Add(this.labelEx1);
            this.groupBoxEx1.Location = new System.Drawing.Point(12, 13);
            this.groupBoxEx1.Name = "groupBoxEx1";
            this.groupBoxEx1.Size = new System.Drawing.Size(544, 330);
            this.groupBoxEx1.TabIndex = 0;
            this.groupBoxEx1.TabStop = false;
            this.groupBoxEx1.Text = "基本信息";
            // 
            // lblCoinPrice
            // 
            this.lblCoinPrice.AutoSize = true;
            this.lblCoinPrice.Location = new System.Drawing.Point(166, 269);
            this.lblCoinPrice.Name = "lblCoinPrice";
            this.lblCoinPrice.Size = new System.Drawing.Size(118, 24);
            this.lblCoinPrice.TabIndex = 19;
            this.lblCoinPrice.Text = "加载中...";
            // 
            // labelEx10
            // 
            this.labelEx10.Location = new System.Drawing.Point(6, 269);
            this.labelEx10.Name = "labelEx10";
            this.labelEx10.Size = new System.Drawing.Size(154, 24);
            this.labelEx10.TabIndex = 18;
            this.labelEx10.Text = "操作单价：";
            this.labelEx10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCoinAmt
            // 
            this.lblCoinAmt.AutoSize = true;
            this.lblCoinAmt.Location = new System.Drawing.Point(166, 214);
            this.lblCoinAmt.Name = "lblCoinAmt";
            this.lblCoinAmt.Size = new System.Drawing.Size(118, 24);
            this.lblCoinAmt.TabIndex = 17;
            this.lblCoinAmt.Text = "加载中...";
            // 
            // labelEx8
            // 
            this.labelEx8.Location = new System.Drawing.Point(6, 214);
            this.labelEx8.Name = "labelEx8";
            this.labelEx8.Size = new System.Drawing.Size(154, 24);
            this.labelEx8.TabIndex = 16;
            this.labelEx8.Text = "币的数量：";
            this.labelEx8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBillType
            // 
            this.lblBillType.AutoSize = true;
            this.lblBillType.Location = new System.Drawing.Point(166, 154);
            this.lblBillType.Name = "lblBillType";
            this.lblBillType.Size = new System.Drawing.Size(118, 24);
            this.lblBillType.TabIndex = 15;
            this.lblBillType.Text = "加载中...";
            // 
            // labelEx6
            // 
            this.labelEx6.Location = new System.Drawing.Point(10, 154);
            this.labelEx6.Name = "labelEx6";
            this.labelEx6.Size = new System.Drawing.Size(150, 24);
            this.labelEx6.TabIndex = 14;
            this.labelEx6.Text = "委托类型：";
            this.labelEx6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblApiName
            // 
            this.lblApiName.AutoSize = true;
            this.lblApiName.Location = new System.Drawing.Point(166, 99);
            this.lblApiName.Name = "lblApiName";
            this.lblApiName.Size = new System.Drawing.Size(118, 24);
            this.lblApiName.TabIndex = 13;
            this.lblApiName.Text = "加载中...";
            // 
            // labelEx4
            // 
            this.labelEx4.Location = new System.Drawing.Point(6, 99);
            this.labelEx4.Name = "labelEx4";
            this.labelEx4.Size = new System.Drawing.Size(154, 24);
            this.labelEx4.TabIndex = 12;
            this.labelEx4.Text = "交易所：";
            this.labelEx4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPair
            // 
            this.lblPair.AutoSize = true;
            this.lblPair.Location = new System.Drawing.Point(166, 46);
            this.lblPair.Name = "lblPair";
            this.lblPair.Size = new System.Drawing.Size(118, 24);
            this.lblPair.TabIndex = 11;
            this.lblPair.Text = "加载中...";
            // 
            // labelEx1
            // 
            this.labelEx1.Location = new System.Drawing.Point(6, 46);
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.Size = new System.Drawing.Size(154, 24);
            this.labelEx1.TabIndex = 10;
            this.labelEx1.Text = "交易对：";
            this.labelEx1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBoxEx2
            // 
            this.groupBoxEx2.Controls.Add(this.btnClose);
            this.groupBoxEx2.Controls.Add(this.btnSubmitCancel);
            this.groupBoxEx2.Controls.Add(this.lblFilledPercent);
            this.groupBoxEx2.Controls.Add(this.lblFilledAmt);
            this.groupBoxEx2.Controls.Add(this.lblBillStatus);
            this.groupBoxEx2.Controls.Add(this.labelEx13);
            this.groupBoxEx2.Controls.Add(this.labelEx12);
            this.groupBoxEx2.Controls.Add(this.labelEx11);
            this.groupBoxEx2.Location = new System.Drawing.Point(596, 13);
            this.groupBoxEx2.Name = "groupBoxEx2";
            this.groupBoxEx2.Size = new System.Drawing.Size(584, 330);
            this.groupBoxEx2.TabIndex = 1;
            this.groupBoxEx2.TabStop = false;
            this.groupBoxEx2.Text = "成交状态";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(336, 227);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(201, 66);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSubmitCancel
            // 
            this.btnSubmitCancel.Location = new System.Drawing.Point(52, 227);
            this.btnSubmitCancel.Name = "btnSubmitCancel";
            this.btnSubmitCancel.Size = new System.Drawing.Size(201, 66);
            this.btnSubmitCancel.TabIndex = 6;
            this.btnSubmitCancel.Text = "撤消委托";
            this.btnSubmitCancel.UseVisualStyleBackColor = true;
            this.btnSubmitCancel.Click += new System.EventHandler(this.btnSubmitCancel_Click);
            // 
            // lblFilledPercent
            // 
            this.lblFilledPercent.AutoSize = true;
            this.lblFilledPercent.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFilledPercent.Location = new System.Drawing.Point(210, 154);
            this.lblFilledPercent.Name = "lblFilledPercent";
            this.lblFilledPercent.Size = new System.Drawing.Size(165, 33);
            this.lblFilledPercent.TabIndex = 5;
            this.lblFilledPercent.Text = "加载中...";
            // 
            // lblFilledAmt
            // 
            this.lblFilledAmt.AutoSize = true;
            this.lblFilledAmt.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFilledAmt.Location = new System.Drawing.Point(210, 99);
            this.lblFilledAmt.Name = "lblFilledAmt";
            this.lblFilledAmt.Size = new System.Drawing.Size(165, 33);
            this.lblFilledAmt.TabIndex = 4;
            this.lblFilledAmt.Text = "加载中...";
            // 
            // lblBillStatus
            // 
            this.lblBillStatus.AutoSize = true;
            this.lblBillStatus.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBillStatus.Location = new System.Drawing.Point(210, 46);
            this.lblBillStatus.Name = "lblBillStatus";
            this.lblBillStatus.Size = new System.Drawing.Size(165, 33);
            this.lblBillStatus.TabIndex = 3;
            this.lblBillStatus.Text = "加载中...";
            // 
            // labelEx13
            // 
            this.labelEx13.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelEx13.Location = new System.Drawing.Point(6, 154);
            this.labelEx13.Name = "labelEx13";
            this.labelEx13.Size = new System.Drawing.Size(198, 33);
            this.labelEx13.TabIndex = 2;
            this.labelEx13.Text = "完成进度：";
            this.labelEx13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelEx12
            // 
            this.labelEx12.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelEx12.Location = new System.Drawing.Point(6, 99);
            this.labelEx12.Name = "labelEx12";
            this.labelEx12.Size = new System.Drawing.Size(198, 33);
            this.labelEx12.TabIndex = 1;
            this.labelEx12.Text = "完成总额：";
            this.labelEx12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelEx11
            // 
            this.labelEx11.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelEx11.Location = new System.Drawing.Point(6, 46);
            this.labelEx11.Name = "labelEx11";
            this.labelEx11.Size = new System.Drawing.Size(198, 33);
            this.labelEx11.TabIndex = 0;
            this.labelEx11.Text = "委托状态：";
            this.labelEx11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FrmBillCancel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1204, 371);
            this.Controls.Add(this.groupBoxEx2);
            this.Controls.Add(this.groupBoxEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmBillCancel";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "撤消委托单";
            this.Load += new System.EventHandler(this.FrmBillCancel_Load);
            this.groupBoxEx1.ResumeLayout(false);
            this.groupBoxEx1.PerformLayout();
            this.groupBoxEx2.ResumeLayout(false);
            this.groupBoxEx2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private ControlLibs.GroupBoxEx.GroupBoxEx groupBoxEx1;
        private ControlLibs.LabelEx.LabelEx lblCoinPrice;
        private ControlLibs.LabelEx.LabelEx labelEx10;
        private ControlLibs.LabelEx.LabelEx lblCoinAmt;
        private ControlLibs.LabelEx.LabelEx labelEx8;
        private ControlLibs.LabelEx.LabelEx lblBillType;
        private ControlLibs.LabelEx.LabelEx labelEx6;
        private ControlLibs.LabelEx.LabelEx lblApiName;
        private ControlLibs.LabelEx.LabelEx labelEx4;
        private ControlLibs.LabelEx.LabelEx lblPair;
        private ControlLibs.LabelEx.LabelEx labelEx1;
        private ControlLibs.GroupBoxEx.GroupBoxEx groupBoxEx2;
        private ControlLibs.LabelEx.LabelEx labelEx11;
        private ControlLibs.LabelEx.LabelEx lblFilledPercent;
        private ControlLibs.LabelEx.LabelEx lblFilledAmt;
        private ControlLibs.LabelEx.LabelEx lblBillStatus;
        private ControlLibs.LabelEx.LabelEx labelEx13;
        private ControlLibs.LabelEx.LabelEx labelEx12;
        private ControlLibs.ButtonEx.ButtonEx btnClose;
        private ControlLibs.ButtonEx.ButtonEx btnSubmitCancel;

    }
}
