/*
 * Startup chooser that opens the main window in demo or real mode, either when a button is clicked
 * or after a countdown that repeats the last choice. On load, a flag file holding "1" turns on
 * remembering; the last choice is then read from a second file and handed to a background thread.
 * That thread counts down and opens the main form unless the user clicks first. The IsUserSelected
 * flag is shared between that thread and the UI thread, and every UI update from the thread goes
 * through Invoke. Opening the main form hides this one and records the choice as "demo" or
 * "product" for the next start.
 */
using System;
using System.Windows.Forms;
using DataProcess;
using Entity;
using LocalizeUtils;
using FuncUtility;
using Newtonsoft.Json;
using System.Threading;


namespace IxriVex
{
    public partial class FrmModelSelect : ControlLibs.BaseForm
    {
        /// <summary>
        /// Relative name of the file storing the last mode opened, "demo" or "product"; it is
        /// resolved through Utils.GetMapPath before every read or write.
        /// </summary>
        private string LastAutoLoginConfigPath = "lastselect.dat";//上次手工进入软件的配置文件
        /// <summary>
        /// Relative name of the flag file; the checkbox writes "1" or "0" into it, and only "1"
        /// starts the countdown on load.
        /// </summary>
        private string ShoudAutoLoginConfigPath = "autoselect.dat";//是否记住选择判断文件

        public FrmModelSelect()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set true by either button or by the countdown just before the main form opens; the
        /// countdown thread polls it each second to know when to stop.
        /// </summary>
        private bool IsUserSelected = false;

        private void FrmModelSelect_Load(object sender, EventArgs e)
        {
            string LoginType = "";
            string LastLoginType = "";
            string ShouldAutoLoginConfigFilePath = Utils.GetMapPath(ShoudAutoLoginConfigPath);
            string LastAutoLoginConfigFilePath = Utils.GetMapPath(LastAutoLoginConfigPath);
            if (System.IO.File.Exists(ShouldAutoLoginConfigFilePath))
            {
                LoginType = BaseProcess.ReadStringFromFile(ShouldAutoLoginConfigFilePath);
            }

            // Only checked for the pgsql engine: if reading the base config throws, a repair hint
            // is shown, but loading still continues.
            if (BaseProcess.GetDbType == "pgsql" && !TestIsReady())
            {
                BaseProcess.Msg("检测到您的数据库引擎存在问题！您可以尝试如下修复方法：\n\n第一步：找到软件安装根目录，打开PgSQL目录，在unsetup.bat文件上“右击”使用“管理员身份”运行\n\n第二步：在第一步的PgSQL内找到setup.bat，同样以管理员身份运行\n\n部分杀毒软件会禁止软件某些操作，请放行\n\n如仍有问题请联系客服");
                
            }

            if (LoginType == "1")//需要自动登录
            {
                // Checking the box raises CheckedChanged, which writes "1" to the flag file again.
                chkRememberChoice.Checked = true;//勾选
                LastLoginType = BaseProcess.ReadStringFromFile(LastAutoLoginConfigFilePath);
                // An empty last choice leaves nothing to repeat, so no countdown starts.
                if (LastLoginType != null && LastLoginType != "")
                {
                    //开始自动跳进进入
                    Thread thr = new Thread(AutoSelectModel);
                    // A background thread does not keep the process alive if the application exits
                    // during the countdown.
                    thr.IsBackground = true;
                    thr.Start(LastLoginType);
                }
            }
        }

        /// <summary>
        /// Treats any exception while loading the base config as the database not being ready.
        /// </summary>
        private bool TestIsReady() {
            try {
                BaseConfig config = new BaseConfig();
                config.GetItem();

                return true;
            }
            catch {
                return false;
            }
        }

        /// <summary>
        /// 自动选择上一次选择的模式
        /// </summary>
        private void AutoSelectModel(object obj)
        {
            string LastSelect = (string)obj;
            bool IsDemo = true;//默认是模拟版
            string ModelStr = "模拟版";
            // Any value other than "demo", such as "product", selects the real mode.
            if (LastSelect != "demo")
            {
                IsDemo = false;
                ModelStr = "实战版";
            }
            // Trace: the label shows 10 down to 1, one second each; at 0 it shows the entering
            // message and waits one more second, so the main form opens about 11 seconds after
            // load.
            int i = 10;//默认10秒进入
            while (IsUserSelected == false)
            {
                if (this.IsUserSelected == true)
                {
                    break;
                }
                else if (i <= 0)//到点了
                {
                    UpdateReport("正在进入" + ModelStr);
                    Thread.Sleep(1000);
                    // Runs on the UI thread, where button clicks also run, and checks the flag
                    // again so that a click during the last second does not open a second main
                    // form.
                    this.Invoke(new MethodInvoker(delegate
                    {
                        if (!IsUserSelected)
                        {
                            IsUserSelected = true;
                            ShowMainForm(IsDemo);
                        }
                    }));
                    break;
                }
                else//未到点
                {
                    UpdateReport(i + "秒后自动进入" + ModelStr);
                    Thread.Sleep(1000);
                    i--;
                }
            }
        }

        private void btnDemo_Click(object sender, EventArgs e)
        {
            IsUserSelected = true;
            ShowMainForm(true);
        }

        private void btnReal_Click(object sender, EventArgs e)
        {
            IsUserSelected = true;
            ShowMainForm(false);
        }

        private delegate void ShowMainFormCallBack(bool IsDemo);
        /// <summary>
        /// 显示主窗体，IsDemo是否是模拟版
        /// </summary>
        /// <param name="IsDemo"></param>
        private void ShowMainForm(bool IsDemo)
        {
            // Also reached from the countdown thread, so the call is posted to the UI thread,
            // where controls may be touched.
            if (this.InvokeRequired)
            {
                ShowMainFormCallBack call = new ShowMainFormCallBack(ShowMainForm);
                this.Invoke(call, new object[] { IsDemo });
            }
            else
            {
                // The form is hidden, not closed, and the choice is saved before the main form is
                // created.
                this.Visible = false;
                //记录上次选择
                if (IsDemo)
                {
                    BaseProcess.WriteStringToFile(Utils.GetMapPath(LastAutoLoginConfigPath), "demo");
                }
                else
                {
                    BaseProcess.WriteStringToFile(Utils.GetMapPath(LastAutoLoginConfigPath), "product");
                }
                FrmMain frmMain = new FrmMain(IsDemo);
                frmMain.Show();
            }
        }

        private void chkRememberChoice_CheckedChanged(object sender, EventArgs e)
        {
            if (chkRememberChoice.Checked)//如果勾选
            {
                BaseProcess.WriteStringToFile(Utils.GetMapPath(ShoudAutoLoginConfigPath), "1");
            }
            else
            {
                BaseProcess.WriteStringToFile(Utils.GetMapPath(ShoudAutoLoginConfigPath), "0");
            }
        }

        private delegate void UpdateReportCallBack(string str);
        //更新报告
        private void UpdateReport(string str)
        {
            // Called each second from the countdown thread; Invoke blocks that thread until the
            // label is updated.
            if (this.InvokeRequired)
            {
                UpdateReportCallBack call = new UpdateReportCallBack(UpdateReport);
                this.Invoke(call, new object[] { str });
            }
            else
            {
                lblReport.Text = str;
            }
        }


    }
}
