/*
 * Drives a contract back-test over archived data. Picking a folder indexes its coin subfolders and
 * hands that index to FrmCoinsContract through static fields. Starting the test resets every
 * enabled strategy and flags FrmCoinsContract as back-testing. Two background threads then loop
 * while Working is true: one shows the current data time in the status label every second, and the
 * other every two minutes folds each enabled strategy's position and profit figures into running
 * extremes and rewrites back-test-report.txt.
 */
using ControlLibs;
using DataProcess;
using Entity;
using FuncUtility;
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;

namespace IxriVex
{
    public partial class FrmContractBackTest : BaseForm
    {
        /// <summary>
        /// Set on start; it blocks a second start and keeps both worker loops running.
        /// </summary>
        private bool Working = false;
        /// <summary>
        /// Static, so report items outlive this form instance; it is cleared at each start so a
        /// report covers one run.
        /// </summary>
        private static Hashtable hashreport = new Hashtable();
        /// <summary>
        /// Lets UpdateReport re-invoke itself on the UI thread.
        /// </summary>
        private delegate void UpdateReportCallBack(string str);
        public FrmContractBackTest()
        {
            InitializeComponent();

            // Replaces the picker's designer value with a fixed early default start.
            dtpStartTime.Value = new DateTime(2000, 1, 1);
        }

        private void FrmContractBackTest_Load(object sender, EventArgs e)
        {

        }

        private void btnSelectFolder_Click(object sender, EventArgs e)
        {
            // On cancel the text is not touched, so no rescan happens.
            var ret = fbdData.ShowDialog();
            if (ret == DialogResult.OK)
            {
                txtArchiveFolder.Text = fbdData.SelectedPath;
            }
        }

        /// <summary>
        /// Builds the back-test index from a two-level layout: each first-level folder and each of
        /// its subfolders form a lowercase key, e.g. "a_b" for folder A/B, whose value lists that
        /// subfolder's file names with ".dat" removed and passed through GetLong. First-level
        /// folders without subfolders add nothing, a repeated key keeps its first list, and
        /// txtSymbols shows each key followed by a comma. The text box is read-only, so here its
        /// text is set only by the browse button.
        /// </summary>
        private void txtArchiveFolder_TextChanged(object sender, EventArgs e)
        {
            if (txtArchiveFolder.Text != "")
            {
                var endir = Directory.GetDirectories(txtArchiveFolder.Text);
                Dictionary<string, ArrayList> hashlist = new Dictionary<string, ArrayList>();
                string str = "";
                for (int i=0; i< endir.Length; i ++)
                {
                    var enName = endir[i];
                    string[] sbListdirName = Directory.GetDirectories(enName);
                    FileSystemInfo dir = new DirectoryInfo(enName);
                    var enStr = dir.Name;
                    if (sbListdirName.Length != 0)
                    {
                        for (int j = 0; j < sbListdirName.Length; j++)
                        {
                            FileSystemInfo subdir = new DirectoryInfo(sbListdirName[j]);
                            var coinStr = subdir.Name;
                            var key = enStr.ToLower() + "_" + coinStr.ToLower();
                            var fileList = Directory.GetFiles(sbListdirName[j]);
                            ArrayList arrUnix = new ArrayList();
                            for (int x = 0; x < fileList.Length; x++)
                            {
                                FileInfo f = new FileInfo(fileList[x]);
                                arrUnix.Add(f.Name.ToLower().Replace(".dat", "").GetLong());
                            }
                            // Puts each file list in ascending order.
                            arrUnix.Sort();
                            if (!hashlist.ContainsKey(key))
                            {
                                hashlist.Add(key, arrUnix);
                                str = str + key + ",";
                            }
                        }
                    }   
                }

                // Both static fields are assigned after the scan completes, so a scan that throws
                // leaves the previous folder and index in place.
                FrmCoinsContract.BackTestDataFolder = txtArchiveFolder.Text;
                FrmCoinsContract.BackTestDataIndex = hashlist;
                txtSymbols.Text = str;
            }
        }

        /// <summary>
        /// Needs a scanned data folder; a click while Working is already set does nothing.
        /// </summary>
        private void btnTestStart_Click(object sender, EventArgs e)
        {
            if (txtArchiveFolder.Text == "")
            {
                BaseProcess.Msg("请选择数据目录");return;
            }
            if (Working) { return; }
            Working = true;
            // The picker holds local time, so it is converted to UTC before the timestamp is
            // taken. It is set before BackTestWorking, so no data call runs on the last run's.
            FrmCoinsContract.BackTestStartTime = dtpStartTime.Value.ToUniversalTime().Unix_TimeStamp();
            FrmCoinsContract.BackTestWorking = true;
            CoinsContract coinMgr = new CoinsContract();
            var coinList = coinMgr.GetEnableList();
            // Every enabled strategy is reset and given the chosen start time before the worker
            // threads begin.
            for (int i = 0; i < coinList.Length; i ++)
            {
                coinMgr.Reset(coinList[i].ID, 0);
                coinMgr.UpdateForbiddenEndTime(coinList[i].ID, dtpStartTime.Value);
            }

            // Profit totals and the report table are cleared so figures from a previous run do not
            // carry over.
            coinMgr.ClearProfitTotal();
            hashreport.Clear();
            btnTestStart.Text = "回测中...勿关闭本窗口";
            // Disabling browse keeps the folder and its index fixed while the run reads them.
            btnTestStart.Enabled = false;
            btnSelectFolder.Enabled = false;

            // Both threads are background threads, so they do not keep the process alive once the
            // foreground threads end.
            Thread dataWatch = new Thread(new ThreadStart(WorkStatusThread));
            dataWatch.IsBackground = true;
            dataWatch.Start();

            Thread sumReport = new Thread(new ThreadStart(SumReportData));
            sumReport.IsBackground = true;
            sumReport.Start();
        }

        /// <summary>
        /// Uses its own CoinsContract instance and sleeps before doing any work, so the first
        /// report is written two minutes after start.
        /// </summary>
        private void SumReportData()
        {
            CoinsContract coinMgr = new CoinsContract();
            while (Working)
            {
                // 每隔2分钟存储结果
                Thread.Sleep(120000);
                try
                {
                    var coinList = coinMgr.GetEnableList();
                    for (int i = 0; i < coinList.Length; i++)
                    {
                        // The bracketed ID keeps strategies with equal names, accounts and types
                        // apart.
                        var key = coinList[i].CoinDisplayNameSimple + "|" + coinList[i].AccountName + "|" + coinList[i].TimeTypeName + coinList[i].OpenTypeName + "|[" + coinList[i].ID + "]";

                        if (hashreport.ContainsKey(key))
                        {
                            if (coinList[i].Status == 3)
                            {
                                // 只统计开仓阶段
                                var reportItem = (BackTestReportItemInfo)hashreport[key];

                                // A non-positive MinHoldPrice is treated as unset, so the next
                                // position price seen replaces it.
                                if (coinList[i].PositionPrice < reportItem.MinHoldPrice || reportItem.MinHoldPrice<=0)
                                {
                                    reportItem.MinHoldPrice = coinList[i].PositionPrice;
                                }

                                if (coinList[i].PositionPrice > reportItem.MaxHoldPrice)
                                {
                                    reportItem.MaxHoldPrice = coinList[i].PositionPrice;
                                }
                                
                                if (coinList[i].InvestAmt > reportItem.MaxHoldAmt)
                                {
                                    reportItem.MaxHoldAmt = coinList[i].InvestAmt;
                                }

                                if (coinList[i].CoinsAmt > reportItem.MaxHoldSize)
                                {
                                    reportItem.MaxHoldSize = coinList[i].CoinsAmt;
                                }

                                // Loss fields keep the smallest reading and profit fields the
                                // largest; if an item starts at 0, readings -5, 3 and -8 leave
                                // MaxUnrealizedLoss at -8 and MaxUnrealizedProfit at 3.
                                if (coinList[i].PreProfitsAmt < reportItem.MaxUnrealizedLoss)
                                {
                                    reportItem.MaxUnrealizedLoss = coinList[i].PreProfitsAmt;
                                }

                                if (coinList[i].PreProfitsAmt > reportItem.MaxUnrealizedProfit)
                                {
                                    reportItem.MaxUnrealizedProfit = coinList[i].PreProfitsAmt;
                                }

                                if (coinList[i].PreProfitsPercent < reportItem.MaxUnrealizedLossPercent)
                                {
                                    reportItem.MaxUnrealizedLossPercent = coinList[i].PreProfitsPercent;
                                }

                                if (coinList[i].PreProfitsPercent > reportItem.MaxUnrealizedProfitPercent)
                                {
                                    reportItem.MaxUnrealizedProfitPercent = coinList[i].PreProfitsPercent;
                                }

                                if (coinList[i].ProfitsAmt < reportItem.MaxLoss)
                                {
                                    reportItem.MaxLoss = coinList[i].ProfitsAmt;
                                }

                                if (coinList[i].ProfitsAmt > reportItem.MaxProfit)
                                {
                                    reportItem.MaxProfit = coinList[i].ProfitsAmt;
                                }
                                hashreport[key] = reportItem;
                            }
                        }
                        else
                        {
                            // A key seen for the first time only gets an empty item, so its
                            // figures are tracked from the next cycle on.
                            var model = new BackTestReportItemInfo();
                            model.TitleName = key;
                            hashreport.Add(key, model);
                        }
                    }

                    // The whole text is rebuilt from the table each cycle; keys stay until the
                    // next start even if a strategy is no longer enabled, and entries come in
                    // Hashtable order, which is not insertion order.
                    string reportText = "报告生成时间："+DateTime.Now+"\r\n";
                    foreach (DictionaryEntry item in hashreport)
                    {
                        BackTestReportItemInfo reportModel = (BackTestReportItemInfo)item.Value;
                        reportText += "标题：" + reportModel.TitleName + "\r\n";
                        reportText += "      最小持仓均价:" + reportModel.MinHoldPrice + "\r\n";
                        reportText += "      最大持仓均价:" + reportModel.MaxHoldPrice + "\r\n";
                        reportText += "      最大持仓数量:" + reportModel.MaxHoldAmt + "\r\n";
                        reportText += "      最大持仓张数:" + reportModel.MaxHoldSize + "\r\n";
                        reportText += "      最大浮亏:" + reportModel.MaxUnrealizedLoss + "\r\n";
                        reportText += "      最大浮盈:" + reportModel.MaxUnrealizedProfit + "\r\n";
                        reportText += "      最大浮亏率:" + reportModel.MaxUnrealizedLossPercent + "%\r\n";
                        reportText += "      最大浮盈率:" + reportModel.MaxUnrealizedProfitPercent + "%\r\n";
                        reportText += "      最大累计盈利:" + reportModel.MaxProfit + "\r\n";
                        reportText += "      最大累计亏损:" + reportModel.MaxLoss + "\r\n";
                        reportText += "\r\n\r\n" ;
                    }

                    // Deleting first makes each write replace the previous report.
                    string reportStorePath = Utils.GetMapPath("back-test-report.txt");
                    if (File.Exists(reportStorePath))
                    {
                        File.Delete(reportStorePath);
                    }
                    BaseProcess.WriteStringToFile(reportStorePath, reportText);
                }
                catch
                {
                    // A failure skips this cycle's report and the loop tries again after the next
                    // sleep.
                    continue;
                }
            }
        }

        /// <summary>
        /// Shows BaseProcess.DateTimeNow once a second so the user can follow the data time during
        /// the run.
        /// </summary>
        private void WorkStatusThread()
        {
            while (Working)
            {
                UpdateReport("当前数据:" + BaseProcess.DateTimeNow);
                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// Called from the watcher thread; when off the UI thread it re-enters itself through
        /// Invoke, which waits until the label is set. Errors, such as the form having been closed,
        /// are swallowed so the watcher loop keeps running.
        /// </summary>
        private void UpdateReport(string str)
        {
            try
            {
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
            catch { }
        }
    }
}
