using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using RibbonLib;
using Xunit;

namespace IxriVex.Tests
{
    /// <summary>
    /// The ribbon stand-in built as FrmMain builds its menu.
    /// </summary>
    public class RibbonTests
    {
        private class ClickRibbon : Ribbon
        {
            public void ClickAt(int x, int y)
            {
                OnMouseClick(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
            }
        }

        [Fact]
        public void ClickOnAButtonReachesItsHandlerAndATabHeaderSwitchesTabs()
        {
            List<string> clicked = new List<string>();
            ClickRibbon ribbon = new ClickRibbon();
            ribbon.Size = new Size(900, 120);
            RibbonTab start = new RibbonTab();
            start.Text = "开始";
            RibbonTab more = new RibbonTab();
            more.Text = "更多";
            ribbon.Tabs.Add(start);
            ribbon.Tabs.Add(more);
            string[][] panels = { new[] { "基础配置", "隐藏", "账户配置" }, new[] { "资产" } };
            foreach (string[] names in panels)
            {
                RibbonPanel panel = new RibbonPanel();
                panel.Text = "组";
                foreach (string name in names)
                {
                    RibbonButton button = new RibbonButton();
                    button.Text = name;
                    button.Click += (s, e) => clicked.Add(((RibbonButton)s).Text);
                    panel.Items.Add(button);
                }
                start.Panels.Add(panel);
            }
            start.Panels[0].Items[1].Visible = false;
            RibbonPanel other = new RibbonPanel();
            RibbonButton help = new RibbonButton();
            help.Text = "帮助中心";
            help.Click += (s, e) => clicked.Add("帮助中心");
            other.Items.Add(help);
            more.Panels.Add(other);

            using (Form form = new Form())
            {
                form.Controls.Add(ribbon);
                Assert.Equal(new[] { "基础配置", "账户配置", "资产" }, Sweep(ribbon, 60, clicked));
                Sweep(ribbon, ribbon.TabsMargin.Top + 4, clicked);
                Assert.Equal(new[] { "帮助中心" }, Sweep(ribbon, 60, clicked));
            }
        }

        /// <summary>
        /// Clicks along one row of the ribbon and returns the buttons reached, each once, left to right.
        /// </summary>
        private static List<string> Sweep(ClickRibbon ribbon, int y, List<string> clicked)
        {
            clicked.Clear();
            for (int x = 0; x < ribbon.Width; x += 2)
            {
                ribbon.ClickAt(x, y);
            }
            List<string> reached = new List<string>();
            foreach (string name in clicked)
            {
                if (reached.Count == 0 || reached[reached.Count - 1] != name)
                {
                    reached.Add(name);
                }
            }
            return reached;
        }
    }
}
