namespace IxriVex.Properties
{
    /// <summary>
    /// 强类型资源类: Resources.resx 中的功能区图片
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new System.Resources.ResourceManager("IxriVex.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap backup
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("backup", resourceCulture); }
        }

        internal static System.Drawing.Bitmap backup16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("backup16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap billlist
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("billlist", resourceCulture); }
        }

        internal static System.Drawing.Bitmap billlist16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("billlist16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap btc
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("btc", resourceCulture); }
        }

        internal static System.Drawing.Bitmap btc16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("btc16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap cancel
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("cancel", resourceCulture); }
        }

        internal static System.Drawing.Bitmap cancel16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("cancel16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap config
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("config", resourceCulture); }
        }

        internal static System.Drawing.Bitmap config16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("config16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap dc
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("dc", resourceCulture); }
        }

        internal static System.Drawing.Bitmap dc16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("dc16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap finance
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("finance", resourceCulture); }
        }

        internal static System.Drawing.Bitmap finance16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("finance16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap goldx
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("goldx", resourceCulture); }
        }

        internal static System.Drawing.Bitmap goldx16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("goldx16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap help
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("help", resourceCulture); }
        }

        internal static System.Drawing.Bitmap help16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("help16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap kline
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("kline", resourceCulture); }
        }

        internal static System.Drawing.Bitmap kline16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("kline16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap profits
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("profits", resourceCulture); }
        }

        internal static System.Drawing.Bitmap profits16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("profits16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap @record
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("record", resourceCulture); }
        }

        internal static System.Drawing.Bitmap record16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("record16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap reg
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("reg", resourceCulture); }
        }

        internal static System.Drawing.Bitmap reg16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("reg16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap robot
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("robot", resourceCulture); }
        }

        internal static System.Drawing.Bitmap robot16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("robot16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap template
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("template", resourceCulture); }
        }

        internal static System.Drawing.Bitmap template16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("template16", resourceCulture); }
        }
    }
}
