/*
 * Designer layout for the mode chooser: two large buttons for demo and real mode stacked at the
 * top, with the remember checkbox beside the countdown label on the bottom row. Both clicks, the
 * checkbox change and the form Load event are wired to handlers in the code-behind.
 */
namespace IxriVex
{
    partial class FrmModelSelect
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmModelSelect));
            this.btnDemo = new ControlLibs.ButtonEx.ButtonEx();
            this.btnReal = new ControlLibs.ButtonEx.ButtonEx();
            this.chkRememberChoice = new ControlLibs.CheckBoxEx.CheckBoxEx();
            this.lblReport = new ControlLibs.LabelEx.LabelEx();
            this.SuspendLayout();
            // 
            // btnDemo
            // 
            this.btnDemo.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDemo.Location = new System.Drawing.Point(29, 25);
            this.btnDemo.Name = "btnDemo";
            this.btnDemo.Size = new System.Drawing.Size(435, 87);
            this.btnDemo.TabIndex = 0;
            this.btnDemo.Text = "模拟演示版";
            this.btnDemo.UseVisualStyleBackColor = true;
            this.btnDemo.Click += new System.EventHandler(this.btnDemo_Click);
            // 
            // btnReal
            // 
            this.btnReal.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnReal.Location = new System.Drawing.Point(29, 126);
            this.btnReal.Name = "btnReal";
            this.btnReal.Size = new System.Drawing.Size(435, 87);
            this.btnReal.TabIndex = 1;
            this.btnReal.Text = "实战正式版";
            this.btnReal.UseVisualStyleBackColor = true;
            this.btnReal.Click += new System.EventHandler(this.btnReal_Click);
            // 
            // chkRememberChoice
            // 
            this.chkRememberChoice.AutoSize = true;
            this.chkRememberChoice.Location = new System.Drawing.Point(29, 225);
            this.chkRememberChoice.Name = "chkRememberChoice";
            this.chkRememberChoice.Size = new System.Drawing.Size(162, 25);
            this.chkRememberChoice.TabIndex = 2;
            this.chkRememberChoice.Text = "记住本次选择";
            this.chkRememberChoice.UseVisualStyleBackColor = true;
            this.chkRememberChoice.CheckedChanged += new System.EventHandler(this.chkRememberChoice_CheckedChanged);
            // 
            // lblReport
            // 
            this.lblReport.Location = new System.Drawing.Point(210, 225);
            this.lblReport.Name = "lblReport";
            this.lblReport.Size = new System.Drawing.Size(256, 23);
            this.lblReport.TabIndex = 3;
            this.lblReport.Text = " ";
            this.lblReport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FrmModelSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(494, 262);
            this.Controls.Add(this.lblReport);
            this.Controls.Add(this.chkRememberChoice);
            this.Controls.Add(this.btnReal);
            this.Controls.Add(this.btnDemo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmModelSelect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择模式";
            this.Load += new System.EventHandler(this.FrmModelSelect_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ControlLibs.ButtonEx.ButtonEx btnDemo;
        private ControlLibs.ButtonEx.ButtonEx btnReal;
        private ControlLibs.CheckBoxEx.CheckBoxEx chkRememberChoice;
        private ControlLibs.LabelEx.LabelEx lblReport;
    }
}
