using System;
using System.Windows.Forms;

// 只换外观名称的控件: 各自沿用Windows Forms基类的全部功能

namespace ControlLibs.LabelEx
{
    public class LabelEx : Label { }
}

namespace ControlLibs.ButtonEx
{
    public class ButtonEx : Button { }
}

namespace ControlLibs.TextBoxEx
{
    public class TextBoxEx : TextBox { }
}

namespace ControlLibs.ComboBoxEx
{
    public class ComboBoxEx : ComboBox { }
}

namespace ControlLibs.CheckBoxEx
{
    public class CheckBoxEx : CheckBox { }
}

namespace ControlLibs.PanelEx
{
    public class PanelEx : Panel { }
}

namespace ControlLibs.GroupBoxEx
{
    public class GroupBoxEx : GroupBox { }
}

namespace ControlLibs.NumericUpDownEx
{
    public class NumericUpDownEx : NumericUpDown { }
}

namespace ControlLibs.TabControlEx
{
    public class TabControlEx : TabControl { }
}

namespace ControlLibs.StatusStripEx
{
    public class StatusStripEx : StatusStrip { }
}

namespace ControlLibs.LinkLabelEx
{
    public class LinkLabelEx : LinkLabel { }
}

namespace ControlLibs.WebBrowserEx
{
    /// <summary>
    /// 网页控件(Mono下的WebBrowser不显示网页, 这是宿主的限制)
    /// </summary>
    public class WebBrowserEx : WebBrowser { }
}

namespace ControlLibs.DataGridViewNiceEx
{
    public class DataGridViewNiceEx : DataGridView
    {
        /// <summary>
        /// Mono selects the first row while Rows.Add is still adding it, before its values are set:
        /// SelectionChanged is raised once more after the add, so handlers read the row's values.
        /// </summary>
        protected override void OnRowsAdded(DataGridViewRowsAddedEventArgs e)
        {
            base.OnRowsAdded(e);
            if (e.RowIndex == 0 && IsHandleCreated)
            {
                BeginInvoke(new MethodInvoker(() => OnSelectionChanged(EventArgs.Empty)));
            }
        }
    }
}

namespace ControlLibs.DateTimePickerEx
{
    /// <summary>
    /// 日期时间选择框
    /// </summary>
    public class DateTimePickerEx : DateTimePicker
    {
        private string valueType = "normal";

        /// <summary>
        /// 取值方式: 设计器只用"normal", 即Value按普通日期时间取值
        /// </summary>
        public string ValueType
        {
            get { return valueType; }
            set { valueType = value; }
        }
    }
}
