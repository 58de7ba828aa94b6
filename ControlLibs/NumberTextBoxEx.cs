using System;
using System.Windows.Forms;

namespace ControlLibs.NumberTextBoxEx
{
    /// <summary>
    /// 只能输入数字的文本框: 最多DecimalDigits位小数(0为整数), CanMinus时才可输入负号.
    /// 键入和粘贴都会过滤, 程序给Text赋值不受限制
    /// </summary>
    public class NumberTextBoxEx : TextBox
    {
        private bool settingText;
        private string acceptedText = "";

        /// <summary>
        /// 小数位数, 0为只能输入整数
        /// </summary>
        public int DecimalDigits { get; set; }

        /// <summary>
        /// 是否允许输入负号
        /// </summary>
        public bool CanMinus { get; set; }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                settingText = true;
                try
                {
                    base.Text = value;
                }
                finally
                {
                    settingText = false;
                }
                acceptedText = base.Text;
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (NumberInput.Rejects(this, e.KeyChar, DecimalDigits, CanMinus))
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        /// <summary>
        /// 粘贴等非键入的修改: 结果不是数字时退回上一次的文本
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            if (!settingText && !NumberInput.IsNumber(base.Text, DecimalDigits, CanMinus))
            {
                Text = acceptedText;
                SelectionStart = acceptedText.Length;
                return;
            }
            acceptedText = base.Text;
            base.OnTextChanged(e);
        }
    }
}
