/*
 * Tests for the custom WinForms controls: the grid's summary row, the number box's key and paste
 * filter, the tabbed MDI bar and the nice grid's selection event. Each test builds its controls in
 * code, sets properties in the same order a designer would, and then drives them. Key presses go
 * through a subclass that can reach the protected OnKeyPress, and clicks go through PerformClick.
 * Application.DoEvents pumps queued window messages so that activation and selection events have
 * fired before the assertions read state.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using ControlLibs;
using ControlLibs.DataGridViewEx;
using ControlLibs.NumberTextBoxEx;
using ControlLibs.TabbedMDIEx;
using Xunit;

namespace IxriVex.Tests
{
    /// <summary>
    /// The grid's summary row, the number box's input filter and the MDI tab bar, set up the way the forms' designers do.
    /// </summary>
    public class ControlLibsTests
    {
        /// <summary>
        /// Types one character the way a key press does: the box's filter first, then the insertion.
        /// </summary>
        private class TypedBox : NumberTextBoxEx
        {
            /// <summary>
            /// Each character gets a fresh KeyPressEventArgs, so one rejected character does not
            /// affect the next. A character the filter marks Handled is dropped. Any other
            /// character goes in at the caret through SelectedText. For example, "1a2" gives "12"
            /// when the filter rejects 'a'.
            /// </summary>
            public string Type(string chars)
            {
                foreach (char c in chars)
                {
                    KeyPressEventArgs e = new KeyPressEventArgs(c);
                    OnKeyPress(e);
                    if (!e.Handled)
                    {
                        // With no selection, assigning SelectedText inserts at the caret and moves
                        // the caret past the insert, so the characters end up in typing order.
                        SelectedText = c.ToString();
                    }
                }
                return Text;
            }
        }

        [Fact]
        public void SummaryRowSumsTheNamedColumnsAndFollowsTheRows()
        {
            using (Form form = new Form())
            {
                DataGridViewEx grid = new DataGridViewEx();
                // With the new-row placeholder turned off, only the three added rows count towards
                // the sums.
                grid.AllowUserToAddRows = false;
                grid.Columns.Add("Coin", "Coin");
                grid.Columns.Add("Amt", "Amt");
                grid.Columns.Add("Price", "Price");
                grid.Dock = DockStyle.Fill;
                grid.DisplaySumRowHeader = true;
                // "Missing" names no column; the asserts below show it is skipped without an
                // error.
                grid.SummaryColumns = new[] { "Amt", "Missing" };
                grid.SummaryRowVisible = true;
                grid.SumRowHeaderText = "合计";
                form.Controls.Add(grid);
                grid.Rows.Add("BTC", 1.5m, 100);
                // Amt is mixed on purpose: a decimal, a numeric string and an empty string. The
                // sum is 1.5 + 2.25 = 3.75, which shows the string is parsed and the empty cell
                // adds nothing.
                grid.Rows.Add("ETH", "2.25", 200);
                grid.Rows.Add("EOS", "", 300);

                // the grid now sits in a container that took its place, the summary row below it
                Assert.DoesNotContain(grid, form.Controls.Cast<Control>());
                // grid.Parent is the container that replaced the grid on the form; the summary
                // grid is the only DataGridView inside the only Panel in it.
                DataGridView sum = grid.Parent.Controls.OfType<Panel>().Single().Controls.OfType<DataGridView>().Single();
                DataGridViewRow row = sum.Rows[0];
                Assert.Equal(3.75m, row.Cells["Amt"].Value);
                // Columns that are not listed in SummaryColumns stay null rather than 0.
                Assert.Null(row.Cells["Price"].Value);
                Assert.Null(row.Cells["Coin"].Value);
                Assert.Equal("合计", row.HeaderCell.Value);

                grid.Rows[0].Cells["Amt"].Value = 10m;
                grid.Rows.RemoveAt(1);
                // The sum is recalculated after both the cell edit and the row removal: 10 from
                // BTC plus nothing from the empty EOS cell gives 10.
                Assert.Equal(10m, row.Cells["Amt"].Value);

                grid.SummaryRowVisible = false;
                // Hiding the summary hides the panel that holds the summary grid.
                Assert.False(sum.Parent.Visible);
            }
        }

        [Fact]
        public void NumberBoxRejectsWhatIsNotANumberOfItsKind()
        {
            TypedBox box = new TypedBox();
            box.DecimalDigits = 2;
            // DecimalDigits is 2 and CanMinus is still off. 'a' and '-' are rejected, and the
            // third decimal digit '5' is rejected too, so only "12.34" goes in.
            Assert.Equal("12.34", box.Type("1a2.3-45"));
            box.Text = "";
            // The leading '-' and the second '.' are rejected, which leaves "5.1".
            Assert.Equal("5.1", box.Type("-5..1"));

            box.Text = "";
            box.CanMinus = true;
            // With CanMinus on, the leading '-' is accepted, but a '-' typed after the digits is
            // rejected.
            Assert.Equal("-3", box.Type("-3-"));

            box.Text = "";
            box.DecimalDigits = 0;
            // With zero decimal digits allowed, the '.' itself is rejected, so the digits run
            // together as "42".
            Assert.Equal("42", box.Type("4.2"));

            // pasted text is checked as a whole; text the program sets is not
            box.Text = "0.125";
            // Setting Text directly bypasses the filter: three decimals stay even though
            // DecimalDigits is later set to 2.
            Assert.Equal("0.125", box.Text);
            box.DecimalDigits = 2;
            box.CanMinus = false;
            box.SelectAll();
            // SelectAll makes each paste replace the whole text, so the filter judges the pasted
            // string as a complete value. A rejected paste leaves the previous text as it was.
            box.Paste("x1");
            Assert.Equal("0.125", box.Text);
            box.SelectAll();
            box.Paste("-2");
            // "-2" is refused because CanMinus is now off.
            Assert.Equal("0.125", box.Text);
            box.SelectAll();
            box.Paste("7.25");
            // "7.25" fits the two allowed decimals and replaces the text.
            Assert.Equal("7.25", box.Text);
        }

        [Fact]
        public void TabbedMdiKeepsATabPerOpenChildAndSwitchesOnClick()
        {
            using (Container components = new Container())
            using (Form main = new Form())
            {
                // The tab bar is created with the component container, the same way designer code
                // creates components.
                TabbedMDI tabs = new TabbedMDI(components);
                tabs.MDIForm = main;
                // The MDI host is attached, made an MDI container and shown before any child
                // exists, so every child opens into a live container.
                main.IsMdiContainer = true;
                main.Show();
                Form a = new Form();
                a.Text = "A";
                a.MdiParent = main;
                BaseForm.ShowMDI(a);
                Form b = new Form();
                b.Text = "B";
                b.MdiParent = main;
                BaseForm.ShowMDI(b);
                // Pumps the activation messages so the tab bar has reacted to both children before
                // it is inspected.
                Application.DoEvents();

                ToolStrip strip = main.Controls.OfType<ToolStrip>().Single();
                // There is one button per open child, in the order they were shown, and the child
                // shown last (B) is the checked one.
                Assert.Equal(new[] { "A", "B" }, strip.Items.Cast<ToolStripButton>().Select(t => t.Text));
                Assert.True(((ToolStripButton)strip.Items[1]).Checked);

                // PerformClick raises the button's Click event the way a mouse click does, which
                // activates A and moves the check mark to it.
                strip.Items[0].PerformClick();
                Application.DoEvents();
                Assert.Same(a, main.ActiveMdiChild);
                Assert.True(((ToolStripButton)strip.Items[0]).Checked);

                // A's title changes after its tab was made, and closing A still removes its
                // button. Only B's button is left, and it is checked.
                a.Text = "A2";
                a.Close();
                Application.DoEvents();
                Assert.Equal(new[] { "B" }, strip.Items.Cast<ToolStripButton>().Select(t => t.Text));
                Assert.True(((ToolStripButton)strip.Items[0]).Checked);
            }
        }

        [Fact]
        public void NiceGridTellsSelectionAfterTheFirstRowsValuesAreSet()
        {
            using (Form form = new Form())
            {
                ControlLibs.DataGridViewNiceEx.DataGridViewNiceEx grid = new ControlLibs.DataGridViewNiceEx.DataGridViewNiceEx();
                grid.Columns.Add("ID", "ID");
                // With full-row selection, SelectedRows is filled whenever a cell is selected.
                grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                form.Controls.Add(grid);
                form.Show();
                // seen stays null if SelectionChanged only fires while the new row's cells are
                // still empty.
                object seen = null;
                // The Count check skips SelectionChanged events raised while nothing is selected.
                grid.SelectionChanged += delegate { if (grid.SelectedRows.Count > 0) seen = grid.SelectedRows[0].Cells["ID"].Value; };
                grid.Rows.Add(new object[] { 42L });
                Application.DoEvents();
                // The handler must have read the 42 that was added, so the selection event came
                // after the row's values were set.
                Assert.Equal(42L, seen);
            }
        }
    }
}
