/*
 * Static UI helpers on the partial BaseProcess class: message and confirm boxes with localized
 * captions, filling a ComboBox from an object array, turning an entity array into a one-table
 * DataSet by reflection, and binding that table to a DataGridView built from "field:title:width"
 * specs. FillDataGridView records each grid's key column in a weak table keyed by the grid object.
 * The FindKeyValueFormGrid methods read that column from the selected rows, falling back to "ID"
 * for a grid that FillDataGridView never filled. The usual order is GetDataSet, then
 * FillDataGridView, then the Find methods.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Entity;
using FuncUtility;

namespace DataProcess
{
    /// <summary>
    /// 界面帮助: 消息框, 本地化, 下拉框与表格的填充和读取
    /// </summary>
    public partial class BaseProcess
    {
        /// <summary>
        /// 表格的主键列(FillDataGridView时记下)
        /// </summary>
        private static readonly ConditionalWeakTable<DataGridView, string> GridKeys = new ConditionalWeakTable<DataGridView, string>();

        /// <summary>
        /// 提示消息框
        /// </summary>
        public static void Msg(string message)
        {
            // The caption goes through LocalizeString, so it follows the current language like the
            // message text the caller passes in.
            MessageBox.Show(message, LocalizeString("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 确认框, 点确定时为true
        /// </summary>
        public static bool Confirm(string message)
        {
            return MessageBox.Show(message, LocalizeString("确认"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK;
        }

        /// <summary>
        /// 按当前语言的翻译表翻译, 再以参数格式化(同BaseEntity.LocalizeString)
        /// </summary>
        public static string LocalizeString(string orign, params object[] replaces)
        {
            return BaseEntity.LocalizeString(orign, replaces);
        }

        /// <summary>
        /// 填充下拉框: firstItem不为null时放在最前; 选中selectItem, 它为null或不在列表中时选中第一项
        /// </summary>
        public static void FillComboBox(ComboBox cbo, string displayMember, string valueMember, object[] list, object firstItem, object selectItem)
        {
            // BeginUpdate/EndUpdate stop repainting while items are rebuilt. DataSource is cleared
            // first because WinForms does not allow Items to be changed while a data source is
            // bound.
            cbo.BeginUpdate();
            cbo.DataSource = null;
            cbo.Items.Clear();
            // DisplayMember and ValueMember name properties of the added objects, which is how the
            // box shows and reads them once DataSource is null.
            cbo.DisplayMember = displayMember;
            cbo.ValueMember = valueMember;
            if (firstItem != null)
            {
                cbo.Items.Add(firstItem);
            }
            if (list != null)
            {
                cbo.Items.AddRange(list);
            }
            cbo.EndUpdate();
            // IndexOf uses Equals, so selectItem must equal one of the added objects. Example:
            // items [firstItem, a, b] with selectItem b gives index 2, while a value that is not
            // found gives -1 and falls back to 0.
            int index = selectItem == null ? -1 : cbo.Items.IndexOf(selectItem);
            // An empty box keeps index -1, which leaves nothing selected.
            if (index < 0 && cbo.Items.Count > 0)
            {
                index = 0;
            }
            cbo.SelectedIndex = index;
        }

        /// <summary>
        /// 实体数组转为DataSet: 一张表, 每个公共可读属性一列(按数组的元素类型)
        /// </summary>
        public static DataSet GetDataSet(object[] list)
        {
            // A DataSet with exactly one table is returned in every case; a null list gives an
            // empty table with no columns.
            DataSet ds = new DataSet();
            DataTable table = ds.Tables.Add();
            if (list == null)
            {
                return ds;
            }
            List<PropertyInfo> props = new List<PropertyInfo>();
            // Columns come from the array's declared element type, not from each item's runtime
            // type, so properties of derived item types are not added.
            foreach (PropertyInfo p in list.GetType().GetElementType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                // Indexed properties are skipped because GetValue with no index arguments cannot
                // read them.
                if (p.CanRead && p.GetIndexParameters().Length == 0)
                {
                    Type t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                    // Nullable types are unwrapped so that an int? becomes an int column. Types
                    // that are not simple (for example a list property) get an object column, and
                    // a decimal? property gives a decimal column.
                    table.Columns.Add(p.Name, (t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime)) ? t : typeof(object));
                    props.Add(p);
                }
            }
            foreach (object item in list)
            {
                DataRow row = table.NewRow();
                for (int i = 0; i < props.Count; i++)
                {
                    // Cells are filled by position, so props and the table's columns must stay in
                    // the same order. DBNull stands in for null because a DataRow does not take a
                    // plain null.
                    row[i] = props[i].GetValue(item, null) ?? DBNull.Value;
                }
                table.Rows.Add(row);
            }
            return ds;
        }

        /// <summary>
        /// 以DataSet的第一张表填充表格。columns每项为"字段:标题:宽度"; keyColumn为主键字段,
        /// 不在columns中时作为隐藏列加入
        /// </summary>
        public static void FillDataGridView(DataGridView dgv, string keyColumn, string[] columns, DataSet ds)
        {
            // With AutoGenerateColumns off, only the spec columns and the key column appear, even
            // though the bound table has more columns.
            dgv.AutoGenerateColumns = false;
            dgv.DataSource = null;
            dgv.Columns.Clear();
            foreach (string spec in columns)
            {
                string[] parts = spec.Split(':');
                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.Name = parts[0];
                col.DataPropertyName = parts[0];
                // The header is every part between the first and the last. "Name:Coin:120" gives
                // header "Coin" with width 120, and "P:Bid:Ask:80" gives "Bid:Ask" with width 80.
                // "Name:Coin" gives "Coin" with no width, and "Name" alone uses the field name.
                col.HeaderText = parts.Length > 1 ? string.Join(":", parts, 1, Math.Max(1, parts.Length - 2)) : parts[0];
                if (parts.Length > 2)
                {
                    col.Width = Utils.GetInt(parts[parts.Length - 1]);
                }
                dgv.Columns.Add(col);
            }
            // The check is by column Name, which is the field part of each spec.
            if (!dgv.Columns.Contains(keyColumn))
            {
                DataGridViewTextBoxColumn key = new DataGridViewTextBoxColumn();
                key.Name = keyColumn;
                key.DataPropertyName = keyColumn;
                key.Visible = false;
                dgv.Columns.Add(key);
            }
            // ConditionalWeakTable.Add throws when the key already exists, so an earlier entry for
            // a refilled grid is removed first.
            GridKeys.Remove(dgv);
            GridKeys.Add(dgv, keyColumn);
            // Binding happens last, after the columns exist, and only the first table is used;
            // GetDataSet always supplies one.
            dgv.DataSource = ds.Tables[0];
        }

        /// <summary>
        /// 选中行的主键值(FillDataGridView给的主键列, 默认ID); 没有选中行时为0
        /// </summary>
        public static object FindKeyValueFormGridSingle(DataGridView dgv)
        {
            // This uses the key column recorded for this grid, or "ID".
            return FindKeyValueFormGridSingle(dgv, GridKey(dgv));
        }

        /// <summary>
        /// 选中行某列的值; 没有选中行时为0
        /// </summary>
        public static object FindKeyValueFormGridSingle(DataGridView dgv, string columnName)
        {
            if (dgv.SelectedRows.Count == 0)
            {
                // A boxed int 0 is returned, not null, so callers must treat 0 as "no selection".
                return 0;
            }
            return dgv.SelectedRows[0].Cells[columnName].Value;
        }

        /// <summary>
        /// 所有选中行的主键值, 按行的顺序
        /// </summary>
        public static object[] FindKeyValueFormGridMuti(DataGridView dgv)
        {
            // All rows are read through the same key column name as the single-row overload.
            string key = GridKey(dgv);
            List<DataGridViewRow> rows = new List<DataGridViewRow>();
            foreach (DataGridViewRow row in dgv.SelectedRows)
            {
                rows.Add(row);
            }
            // SelectedRows need not be in grid order, so the rows are sorted by Index to return
            // the keys top to bottom.
            rows.Sort(delegate (DataGridViewRow a, DataGridViewRow b) { return a.Index.CompareTo(b.Index); });
            object[] values = new object[rows.Count];
            for (int i = 0; i < rows.Count; i++)
            {
                values[i] = rows[i].Cells[key].Value;
            }
            return values;
        }

        /// <summary>
        /// Returns the key column recorded by FillDataGridView, or "ID" for a grid that method
        /// never filled.
        /// </summary>
        private static string GridKey(DataGridView dgv)
        {
            string key;
            return GridKeys.TryGetValue(dgv, out key) ? key : "ID";
        }
    }
}
