using System.Windows.Forms;

namespace ControlLibs
{
    /// <summary>
    /// 数字输入的判断, NumberTextBoxEx与数字单元格共用
    /// </summary>
    internal static class NumberInput
    {
        /// <summary>
        /// 文本是否为可接受的数字(含输入途中的"", "-", "12."): 最多digits位小数(0为整数), canMinus时才可有负号
        /// </summary>
        internal static bool IsNumber(string text, int digits, bool canMinus)
        {
            int start = text.StartsWith("-") ? 1 : 0;
            if (start == 1 && !canMinus)
            {
                return false;
            }
            int dot = text.IndexOf('.');
            if (dot >= 0 && (digits <= 0 || text.Length - dot - 1 > digits))
            {
                return false;
            }
            for (int i = start; i < text.Length; i++)
            {
                if (i != dot && (text[i] < '0' || text[i] > '9'))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 在文本框当前选区处键入c后是否不再是数字(控制键如退格不拦)
        /// </summary>
        internal static bool Rejects(TextBoxBase box, char c, int digits, bool canMinus)
        {
            if (char.IsControl(c))
            {
                return false;
            }
            string text = box.Text;
            int start = box.SelectionStart;
            string next = text.Substring(0, start) + c + text.Substring(start + box.SelectionLength);
            return !IsNumber(next, digits, canMinus);
        }
    }
}
