using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ControlLibs.TabbedMDIEx
{
    /// <summary>
    /// MDI主窗体顶部的标签栏: MDIForm每个打开的子窗体一个标签(标题随窗体), 当前子窗体的标签按下显示,
    /// 点击标签切换到该子窗体, 子窗体关闭时去掉其标签
    /// </summary>
    public class TabbedMDI : Component
    {
        /// <summary>
        /// 标签的绘制方式
        /// </summary>
        public enum TabStyle
        {
            /// <summary>用ImageNormal/ImageOver/ImagePressed绘制标签(图片为null时按普通按钮绘制)</summary>
            Image
        }

        private readonly ToolStrip strip = new ToolStrip();
        private readonly Dictionary<Form, ToolStripButton> tabs = new Dictionary<Form, ToolStripButton>();
        /// <summary>
        /// 已关闭但还未释放的子窗体, 不再给它们建标签
        /// </summary>
        private readonly List<Form> closed = new List<Form>();
        private Form mdiForm;

        public TabbedMDI(IContainer container)
        {
            container.Add(this);
            strip.Dock = DockStyle.Top;
            strip.GripStyle = ToolStripGripStyle.Hidden;
            strip.Renderer = new TabRenderer(this);
            Alignment = ContentAlignment.MiddleCenter;
            Style = TabStyle.Image;
        }

        /// <summary>
        /// 标签上文字的对齐方式
        /// </summary>
        public ContentAlignment Alignment { get; set; }
        /// <summary>
        /// 标签栏的背景图(拉伸铺满)
        /// </summary>
        public Image ImageBackGround { get; set; }
        public Image ImageNormal { get; set; }
        /// <summary>
        /// 鼠标悬停时的标签图
        /// </summary>
        public Image ImageOver { get; set; }
        /// <summary>
        /// 当前子窗体及按下时的标签图
        /// </summary>
        public Image ImagePressed { get; set; }
        /// <summary>
        /// 标签图左端不拉伸的宽度
        /// </summary>
        public int PicLeftWidth { get; set; }
        /// <summary>
        /// 标签图右端不拉伸的宽度
        /// </summary>
        public int PicRightWidth { get; set; }
        public TabStyle Style { get; set; }
        /// <summary>
        /// 标签文字两侧(不拉伸部分以内)留出的宽度
        /// </summary>
        public int WrapWidth { get; set; }

        /// <summary>
        /// 显示标签栏的MDI主窗体
        /// </summary>
        public Form MDIForm
        {
            get { return mdiForm; }
            set
            {
                if (mdiForm != null)
                {
                    mdiForm.MdiChildActivate -= OnChildChanged;
                    mdiForm.Controls.Remove(strip);
                }
                mdiForm = value;
                if (mdiForm != null)
                {
                    mdiForm.Controls.Add(strip);
                    mdiForm.MdiChildActivate += OnChildChanged;
                }
                Sync();
            }
        }

        private void OnChildChanged(object sender, EventArgs e)
        {
            Sync();
        }

        /// <summary>
        /// 给新打开的子窗体加标签, 更新各标签的标题、样式和按下状态
        /// </summary>
        private void Sync()
        {
            if (mdiForm == null)
            {
                return;
            }
            foreach (Form child in mdiForm.MdiChildren)
            {
                if (!tabs.ContainsKey(child) && !closed.Contains(child) && !child.IsDisposed)
                {
                    ToolStripButton tab = new ToolStripButton();
                    tab.Tag = child;
                    tab.Click += OnTabClick;
                    tabs.Add(child, tab);
                    strip.Items.Add(tab);
                    child.TextChanged += OnChildChanged;
                    child.FormClosed += OnChildClosed;
                    child.Disposed += OnChildDisposed;
                }
            }
            foreach (KeyValuePair<Form, ToolStripButton> pair in tabs)
            {
                pair.Value.Text = pair.Key.Text;
                pair.Value.TextAlign = Alignment;
                pair.Value.Padding = new Padding(PicLeftWidth + WrapWidth, 2, PicRightWidth + WrapWidth, 2);
                pair.Value.Checked = pair.Key == mdiForm.ActiveMdiChild;
            }
        }

        private void OnTabClick(object sender, EventArgs e)
        {
            ((Form)((ToolStripItem)sender).Tag).Activate();
        }

        private void OnChildClosed(object sender, FormClosedEventArgs e)
        {
            Form child = (Form)sender;
            closed.Add(child);
            RemoveTab(child);
            Sync();
        }

        private void OnChildDisposed(object sender, EventArgs e)
        {
            Form child = (Form)sender;
            child.Disposed -= OnChildDisposed;
            closed.Remove(child);
            RemoveTab(child);
        }

        private void RemoveTab(Form child)
        {
            ToolStripButton tab;
            if (!tabs.TryGetValue(child, out tab))
            {
                return;
            }
            tabs.Remove(child);
            strip.Items.Remove(tab);
            tab.Dispose();
            child.TextChanged -= OnChildChanged;
            child.FormClosed -= OnChildClosed;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                MDIForm = null;
                strip.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 按TabbedMDI的图片绘制标签栏与标签
        /// </summary>
        private class TabRenderer : ToolStripProfessionalRenderer
        {
            private readonly TabbedMDI owner;

            public TabRenderer(TabbedMDI owner)
            {
                this.owner = owner;
            }

            protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
            {
                if (owner.ImageBackGround == null)
                {
                    base.OnRenderToolStripBackground(e);
                    return;
                }
                e.Graphics.DrawImage(owner.ImageBackGround, new Rectangle(Point.Empty, e.ToolStrip.Size));
            }

            protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
            {
                ToolStripButton tab = (ToolStripButton)e.Item;
                Image image = tab.Pressed || tab.Checked ? owner.ImagePressed : tab.Selected ? owner.ImageOver : owner.ImageNormal;
                if (image == null)
                {
                    base.OnRenderButtonBackground(e);
                    return;
                }
                // 左右两端按原宽度画, 中间部分横向拉伸
                int w = tab.Width, h = tab.Height;
                int left = Math.Min(owner.PicLeftWidth, image.Width), right = Math.Min(owner.PicRightWidth, image.Width - left);
                Graphics g = e.Graphics;
                g.DrawImage(image, new Rectangle(0, 0, left, h), new Rectangle(0, 0, left, image.Height), GraphicsUnit.Pixel);
                g.DrawImage(image, new Rectangle(left, 0, w - left - right, h), new Rectangle(left, 0, image.Width - left - right, image.Height), GraphicsUnit.Pixel);
                g.DrawImage(image, new Rectangle(w - right, 0, right, h), new Rectangle(image.Width - right, 0, right, image.Height), GraphicsUnit.Pixel);
            }
        }
    }
}
