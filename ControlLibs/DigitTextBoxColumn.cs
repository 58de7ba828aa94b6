using System.Windows.Forms;

namespace ControlLibs.DataGridViewEx.DigitColumn
{
    /// <summary>
    /// 数字文本列: 编辑时只能键入数字(可带小数点和负号)
    /// </summary>
    public class DigitTextBoxColumn : DataGridViewTextBoxColumn
    {
        public DigitTextBoxColumn()
        {
            CellTemplate = new DigitTextBoxCell();
        }
    }

    /// <summary>
    /// 数字文本列的单元格: 开始编辑时给表格的文本编辑框挂上按键过滤
    /// (Mono的文本单元格总用自己的编辑框, 不看EditType, 所以不另建编辑框类型)
    /// </summary>
    public class DigitTextBoxCell : DataGridViewTextBoxCell
    {
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            TextBox box = DataGridView.EditingControl as TextBox;
            if (box != null)
            {
                box.KeyPress -= FilterKey;
                box.KeyPress += FilterKey;
            }
        }

        /// <summary>
        /// 编辑框可能被同一表格的其他文本列共用, 只在当前单元格是数字单元格时过滤
        /// </summary>
        private static void FilterKey(object sender, KeyPressEventArgs e)
        {
            TextBox box = (TextBox)sender;
            DataGridView grid = ((IDataGridViewEditingControl)box).EditingControlDataGridView;
            if (grid != null && grid.CurrentCell is DigitTextBoxCell && NumberInput.Rejects(box, e.KeyChar, int.MaxValue, true))
            {
                e.Handled = true;
            }
        }
    }
}
