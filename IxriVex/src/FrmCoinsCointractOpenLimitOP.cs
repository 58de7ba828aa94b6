/*
 * Lets the user edit a price range and an open amount for one grid index, and returns them through
 * read-only properties. The four-argument constructor fills the fields and text boxes. The save
 * handler parses the boxes, checks them, and sets DialogResult.OK only when they pass, so the
 * dialog stays open otherwise. A rejected save still overwrites the fields, so callers should read
 * the properties only after ShowDialog returns OK.
 */
using ControlLibs;
using FuncUtility;
using ControlLibs.NumberTextBoxEx;
using ControlLibs.ButtonEx;
using ControlLibs.LabelEx;
using System;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.IO.Ports;
using System.Data.OleDb;
using System.Data;
using DataProcess;
using System.Drawing.Drawing2D;

namespace IxriVex
{
    /// <summary>
    /// 合约开仓限价范围设置对话框
    /// </summary>
    public partial class FrmCoinsCointractOpenLimitOP : BaseForm
    {
        #region 属性
        /// <summary>
        /// 当前格子索引
        /// </summary>
        public int GridIndex { get { return _GridIndex; } }
        /// <summary>
        /// 起始价格
        /// </summary>
        public decimal StartPrice { get { return _StartPrice; } }
        /// <summary>
        /// 截止价格
        /// </summary>
        public decimal EndPrice { get { return _EndPrice; } }
        /// <summary>
        /// 开仓数量
        /// </summary>
        public decimal OpenAmt { get { return _OpenAmt; } }
        #endregion

        #region 变量
        /// <summary>
        /// Stays -1 when the parameterless constructor is used, since only the four-argument
        /// constructor sets it.
        /// </summary>
        int _GridIndex = -1;
        decimal _StartPrice;
        decimal _EndPrice;
        decimal _OpenAmt;
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmCoinsCointractOpenLimitOP()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmCoinsCointractOpenLimitOP(int gridIndex,decimal startPrice,decimal endPrice,decimal openAmt)
        {
            InitializeComponent();
            _GridIndex = gridIndex;

            _StartPrice = startPrice;
            _EndPrice = endPrice;
            _OpenAmt = openAmt;

            // These writes must follow InitializeComponent, which creates the text boxes.
            txtStartPrice.Text = _StartPrice.ToString();
            txtEndPrice.Text = _EndPrice.ToString();
            txtOpenAmt.Text = _OpenAmt.ToString();
        }
        #endregion

        #region 窗口事件
        private void FrmCoinsCointractOpenLimitOP_Load(object sender, EventArgs e)
        {
            
        }
        #endregion

        #region 界面事件
        /// <summary>
        /// 取消退出
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Escape also reaches this, because the designer makes this button the form's
            // CancelButton.
            this.DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// 保存设置
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            _StartPrice = Utils.GetDecimal(txtStartPrice.Text);
            _EndPrice = Utils.GetDecimal(txtEndPrice.Text);
            _OpenAmt = Utils.GetDecimal(txtOpenAmt.Text);

            // Equal prices are rejected too, so a start of 10 with an end of 10 fails here.
            if (_EndPrice <= _StartPrice)
            {
                BaseProcess.Msg("截止价格必须比起始价格大");
                txtEndPrice.Focus();
                return;
            }

            // The amount must be strictly positive, so zero is rejected like a negative value.
            if(_OpenAmt<=0)
            {
                BaseProcess.Msg("请填写开仓数量");
                txtOpenAmt.Focus();
                return;
            }

            // On a modal form, setting DialogResult closes it and returns OK to the ShowDialog
            // caller.
            this.DialogResult = DialogResult.OK;
        }
        #endregion
    }
}
