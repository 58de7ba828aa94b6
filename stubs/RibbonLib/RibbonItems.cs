// Stand-in for the tabs, panels and buttons of the third-party ribbon control that FrmMain's menu is
// built with (no package registry serves that control). Only the members FrmMain uses; the Ribbon in
// Ribbon.cs lays them out and raises RibbonButton.Click.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace RibbonLib
{
    public enum RibbonButtonStyle
    {
        /// <summary>普通按钮: 点击即触发Click</summary>
        Normal
    }

    public enum RibbonArrowDirection
    {
        Down
    }

    /// <summary>
    /// 功能区的一项. 提示文字、快捷键、Value等只作为设置保存, 本替身不显示它们
    /// </summary>
    public class RibbonItem
    {
        public string AltKey { get; set; }
        /// <summary>
        /// 大图标(按32x32显示)
        /// </summary>
        public Image Image { get; set; }
        public bool ShowFlashImage { get; set; }
        public object Tag { get; set; }
        public string Text { get; set; }
        public string ToolTip { get; set; }
        public Image ToolTipImage { get; set; }
        public string ToolTipTitle { get; set; }
        public string Value { get; set; }
        /// <summary>
        /// 最近一次布局时在功能区中的位置
        /// </summary>
        internal Rectangle Bounds { get; set; }
    }

    /// <summary>
    /// 功能区按钮
    /// </summary>
    public class RibbonButton : RibbonItem
    {
        private bool visible = true;

        /// <summary>
        /// 最近一次布局它的功能区, 可见性改变时重画
        /// </summary>
        internal Ribbon Owner { get; set; }

        public RibbonArrowDirection DropDownArrowDirection { get; set; }
        public Size DropDownArrowSize { get; set; }
        /// <summary>
        /// 没有大图标时显示的小图标
        /// </summary>
        public Image SmallImage { get; set; }
        public RibbonButtonStyle Style { get; set; }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (Owner != null)
                {
                    Owner.Invalidate();
                }
            }
        }

        public event EventHandler Click;

        internal void PerformClick()
        {
            EventHandler handler = Click;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>
    /// 选项卡中的一组按钮, 标题显示在组的底部
    /// </summary>
    public class RibbonPanel
    {
        private readonly List<RibbonButton> items = new List<RibbonButton>();

        public List<RibbonButton> Items { get { return items; } }
        public object Tag { get; set; }
        public string Text { get; set; }
        internal Rectangle Bounds { get; set; }
    }

    /// <summary>
    /// 功能区的一个选项卡
    /// </summary>
    public class RibbonTab
    {
        private readonly List<RibbonPanel> panels = new List<RibbonPanel>();

        public List<RibbonPanel> Panels { get { return panels; } }
        public object Tag { get; set; }
        public string Text { get; set; }
        internal Rectangle Bounds { get; set; }
    }

    /// <summary>
    /// 圆形菜单按钮的下拉菜单: 只保存设置(FrmMain不显示圆形按钮)
    /// </summary>
    public class RibbonOrbDropDown
    {
        public int BorderRoundness { get; set; }
        public Point Location { get; set; }
        public string Name { get; set; }
        public Size Size { get; set; }
        public int TabIndex { get; set; }
    }
}
