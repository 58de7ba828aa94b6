/*
 * Simulates an averaging-down ("reinforce") plan for a contract against a steadily moving price,
 * then rates how much price swing the plan can absorb. The constructor loads the contract's price
 * record and fills the parameter labels. Clicking the test button checks the start price and runs
 * TeskRiskThread on a background thread. That thread steps the price, asks
 * GetContractReinforceConfig for the current trigger, and snaps each order to the exchange's lot
 * size through GetRealOpenAmt. Grid rows and result labels are written through Invoke-based
 * helpers, because the worker thread cannot touch controls directly. StartPrice and cpi are the
 * state shared between the click handler and the worker.
 */
using ControlLibs;
using DataProcess;
using Entity;
using FuncUtility;
using System;
using System.Threading;
using System.Windows.Forms;

namespace IxriVex
{
    public partial class FrmContractRiskTest : BaseForm
    {
        /// <summary>
        /// Contract settings under test; the simulation changes HasReinforceTimes and InvestAmt on
        /// the object it reads from this field.
        /// </summary>
        public CoinsContractInfo cci = new CoinsContractInfo();
        /// <summary>
        /// Coin name appended to every displayed amount: the contract's own coin, or the price
        /// record's settle coin when that differs.
        /// </summary>
        string SettleCoinName = "";
        /// <summary>
        /// 开仓价格
        /// </summary>
        private decimal StartPrice = 0.00m;
        /// <summary>
        /// Price record for the trading pair; ID greater than zero means it was found, and its
        /// MinAmt, PriceStep and PricePrecision drive lot rounding.
        /// </summary>
        public CoinsPriceInfo cpi = new CoinsPriceInfo();
        public FrmContractRiskTest(CoinsContractInfo _cci)
        {
            InitializeComponent();
            cci = _cci;
            lblOpenType.Text = cci.OpenTypeName;
            lblLeverageType.Text = "X" + cci.LeverageType.ToString();
            CoinsPrice cpBLL = new CoinsPrice();
            // The pair key is the coin name joined directly to the quote coin name.
            cpi = cpBLL.GetItem(cci.ApiCode, cci.CoinsName + cci.EqualCoinName);
            if (cpi.ID > 0)
            {
                // A settle coin equal to the coin itself, or an empty one, means amounts are
                // counted in the contract's own coin.
                if (cpi.CoinName == cpi.SettleCoin || cpi.SettleCoin == "")
                {
                    SettleCoinName = cci.CoinsName;
                }
                else
                {
                    SettleCoinName = cpi.SettleCoin;
                }
            }
            else
            {
                SettleCoinName = cci.CoinsName;
            }
            lblOpenAmt.Text = Utils.RoundDecimal(cci.OpenAmt,4) + SettleCoinName;
            lblMaxReinforceAmount.Text = Utils.RoundDecimal(cci.MaxReinforceAmount, 4) + SettleCoinName;
        }

        private void FrmContractRiskTest_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 测试风险的成数
        /// </summary>
        private void TestRisk()
        {

            // Show the busy state and disable the button first, so a second click cannot start
            // another worker while one is running.
            UpdateReport("评估中...", "评估中...", "评估中...");
            UpdateTestButton("评估中...", false);
            Thread testThread = new Thread(new ThreadStart(TeskRiskThread));
            // A background thread does not keep the process alive if the form closes mid-run.
            testThread.IsBackground = true;
            testThread.Start();
        }

        /// <summary>
        /// Converts a wanted amount into one that fits the exchange's minimum unit. Example for a
        /// same-coin pair: price 100, amount 0.26, MinAmt 10 gives count round(2.6)=3 and shares
        /// 10*3/100=0.3. Without a usable price record, the input amount is returned unchanged.
        /// </summary>
        private decimal GetRealOpenAmt(decimal inputAmt, ref decimal inputPrice)
        {
            decimal VolumeShares = inputAmt;
            decimal realPrice = inputPrice;
            if (cpi.ID > 0 && cpi.MinAmt > 0 && cpi.PricePrecision > 0)
            {
                // Aligns the price to the PriceStep grid by dividing, rounding to PricePrecision
                // with RoundDecimalDrop, then multiplying back.
                realPrice = Utils.RoundDecimalDrop(inputPrice / cpi.PriceStep, cpi.PricePrecision) * cpi.PriceStep;
                if (realPrice <= 0)
                {
                    return 0;
                }
                decimal VolumeCount = 0;
                if (cpi.CoinName == cpi.SettleCoin || cpi.SettleCoin == "")
                {
                    VolumeCount = Convert.ToInt64(Utils.RoundDecimal(realPrice * inputAmt / cpi.MinAmt, 0));
                    VolumeShares = Utils.RoundDecimalDrop(cpi.MinAmt * VolumeCount / realPrice, 8);
                }
                else
                {
                    // For the other settle coin, count is amount/(MinAmt*price) and shares is
                    // MinAmt*count*price, the inverse form of the branch above.
                    VolumeCount = Convert.ToInt64(Utils.RoundDecimal(inputAmt / (cpi.MinAmt * realPrice), 0));
                    VolumeShares = Utils.RoundDecimalDrop(cpi.MinAmt * VolumeCount * realPrice, 8);
                }
            }
            else
            {
                VolumeShares = inputAmt;
            }
            // If the count rounds to zero, the original amount is used instead of returning zero.
            // Only a non-positive price returns 0, which the caller treats as a stop signal.
            if (VolumeShares <= 0)
            {
                return inputAmt;
            }
            return VolumeShares;
        }

        private delegate void ClearDataGridCallBack();
        private void ClearDataGrid()
        {
            // Called from the worker thread, so it re-enters itself on the UI thread.
            // InvalidOperationException from Invoke is ignored, so the worker keeps going.
            if (this.InvokeRequired)
            {
                ClearDataGridCallBack d =
                    new ClearDataGridCallBack(ClearDataGrid);
                try
                {
                    this.Invoke(d, new object[] { });
                }
                catch (InvalidOperationException)
                {
                }
                return;
            }
            dgvList.Rows.Clear();
        }


        private delegate void AddRowsCallBack(int GridIndex, decimal OpenPrice, decimal OpenAmt, decimal PercentScale, decimal HoldAmt, decimal HoldPrice);
        private void AddRows(int GridIndex, decimal OpenPrice, decimal OpenAmt, decimal PercentScale, decimal HoldAmt, decimal HoldPrice)
        {
            if (this.InvokeRequired)
            {
                AddRowsCallBack d =
                    new AddRowsCallBack(AddRows);
                try
                {
                    this.Invoke(d, new object[] { GridIndex, OpenPrice, OpenAmt, PercentScale, HoldAmt, HoldPrice });
                }
                catch (InvalidOperationException)
                {
                }
                return;
            }
            // Floating loss is the absolute move of the order price from the average hold price,
            // times leverage. Example: order 95, average 97.5, leverage 10 gives 2.5641% then
            // 25.64%.
            decimal loss = Utils.RoundDecimal((OpenPrice - HoldPrice) / HoldPrice * 100, 4);
            if (loss < 0)
            {
                loss = 0 - loss;
            }
            loss = Utils.RoundDecimal(loss * cci.LeverageType, 2);
            dgvList.Rows.Add(new object[]
            {
                "第" + GridIndex + "仓",
                OpenPrice,
                OpenAmt,
                PercentScale,
                HoldAmt,
                HoldPrice,
                loss + "%"
            });
        }

        /// <summary>
        /// Each loop pass moves the simulated price by 0.05% and adds an order only when the move
        /// since the chosen reference reaches the configured percent. It ends when the next order
        /// would reach MaxReinforceAmount, the order rounds to zero, no trigger percent is set, or
        /// the price falls to 0.001 or below.
        /// </summary>
        private void TeskRiskThread()
        {
            CoinsContractInfo cciTest = cci;
            decimal HoldPrice = StartPrice;//持仓均价
            decimal preHoldPrice = StartPrice;//上一次的持仓均价，用于计算振幅的
            decimal FirstInPrice = StartPrice;//首次的开仓价格，计算固定的追仓
            // Resets the counters on the shared contract object so each run starts from the first
            // order.
            cciTest.HasReinforceTimes = 0;
            cciTest.InvestAmt = cci.OpenAmt;
            ClearDataGrid();
            decimal realInPrice = StartPrice;
            decimal realOpenAmt = GetRealOpenAmt(cci.OpenAmt, ref realInPrice);
            cciTest.HasReinforceTimes = 0;
            cciTest.InvestAmt = realOpenAmt;
            HoldPrice = realInPrice;
            preHoldPrice = HoldPrice;
            // Row 0 is the opening order, so its average price equals its own price.
            AddRows(cciTest.HasReinforceTimes, realInPrice, realOpenAmt, 0, realOpenAmt, realInPrice);

            while (cciTest.InvestAmt < cciTest.MaxReinforceAmount)
            {
                //追仓下一次的价格
                CoinReinforceInfo reinfoTest = GetContractReinforceConfig(cciTest);
                decimal TestReinforcePercent = reinfoTest.ReinforcePercent;
                if (TestReinforcePercent > 0)
                {
                    // Price falls for OpenType other than 1 and rises for OpenType 1. After n
                    // passes it is the start price times 0.9995^n or 1.0005^n, rounded to 8
                    // places.
                    decimal diffStep = 0 - 0.0005M;
                    if (cciTest.OpenType == 1)
                    {
                        diffStep = 0.0005M;
                    }
                    FirstInPrice = Utils.RoundDecimal(FirstInPrice * (1 + diffStep), 8);
                    if (FirstInPrice <= 0.001M)
                    {
                        break;
                    }
                    // Reference for the trigger: by default the current average hold price; for
                    // ReinforceType 0 the price of the last added order; for ReinforceType 2 the
                    // start price.
                    decimal diffPercent = Utils.RoundDecimal((FirstInPrice - HoldPrice) / HoldPrice * 100, 2);
                    if (cciTest.ReinforceType == 0)
                    {
                        diffPercent = Utils.RoundDecimal((FirstInPrice - preHoldPrice) / preHoldPrice * 100, 2);
                    }
                    if (cciTest.ReinforceType == 2)
                    {
                        diffPercent = Utils.RoundDecimal((FirstInPrice - StartPrice) / StartPrice * 100, 2);
                    }
                    if (diffPercent < 0)
                    {
                        diffPercent = 0 - diffPercent;//计算正幅度
                    }
                    if (diffPercent >= TestReinforcePercent)
                    {
                        // The trigger price becomes the new reference for ReinforceType 0. It is
                        // recorded before the size check, so a stopped run still updates it.
                        preHoldPrice = FirstInPrice;
                        cciTest.HasReinforceTimes += 1;
                        //计算下次补仓金额
                        decimal testNextOpenAmtBase = cciTest.OpenAmt;
                        // Order size is OpenAmt by default. A positive ReinforceRate makes it a
                        // percentage of OpenAmt (fee type 0) or of the amount already invested
                        // (any other fee type).
                        if (reinfoTest.ReinforceRate > 0)
                        {
                            if (reinfoTest.ReinforceFeeType == 0)
                            {
                                testNextOpenAmtBase = Utils.RoundDecimal(cciTest.OpenAmt * (reinfoTest.ReinforceRate / 100), 4);
                            }
                            else
                            {
                                testNextOpenAmtBase = Utils.RoundDecimal(cciTest.InvestAmt * (reinfoTest.ReinforceRate / 100), 4);
                            }
                        }
                        decimal realSecondOpenPrice = FirstInPrice;
                        decimal secondRealOpenAmt = GetRealOpenAmt(testNextOpenAmtBase, ref realSecondOpenPrice);
                        //第二次开仓
                        if (cciTest.InvestAmt + secondRealOpenAmt >= cciTest.MaxReinforceAmount || secondRealOpenAmt == 0)
                        {
                            break;
                        }

                        // New average hold price is the amount-weighted mean of the old position
                        // and the new order, rounded to 4 places.
                        HoldPrice = Utils.RoundDecimal((HoldPrice * cciTest.InvestAmt + FirstInPrice * secondRealOpenAmt) / (cciTest.InvestAmt + secondRealOpenAmt), 4);
                        cciTest.InvestAmt = cciTest.InvestAmt + secondRealOpenAmt;

                        AddRows(cciTest.HasReinforceTimes, FirstInPrice, secondRealOpenAmt, diffPercent, cciTest.InvestAmt, HoldPrice);
                    }
                }
                else
                {
                    break;
                }
            }
            decimal lastDiffPercent = Utils.RoundDecimal((StartPrice - HoldPrice) / StartPrice * 100, 2);
            if (lastDiffPercent < 0)
            {
                lastDiffPercent = 0 - lastDiffPercent;
            }
            // Estimated tolerable swing is 80/leverage plus how far the average has moved from the
            // start. Example: leverage 10 with average 95 from start 100 gives 8+5=13, rated in
            // the 12 to 18 band.
            decimal TestCanBeArrangePercent = 80 / cciTest.LeverageType + lastDiffPercent;
            string retReport = "极差";
            // Bands: up to 12, above 12 up to 18, above 18 up to 25, and above 25.
            if (TestCanBeArrangePercent <= 12)
            {
                retReport = "极差";
            }
            else if (TestCanBeArrangePercent > 12 && TestCanBeArrangePercent <= 18)
            {
                retReport = "一般";
            }
            else if (TestCanBeArrangePercent > 18 && TestCanBeArrangePercent <= 25)
            {
                retReport = "较好";
            }
            else
            {
                retReport = "极好";
            }
            UpdateReport(TestCanBeArrangePercent.ToString() + "%", retReport, Utils.RoundDecimal(cciTest.InvestAmt, 4).ToString() + SettleCoinName);
            UpdateTestButton("重新评估", true);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            // StartPrice is set here before the worker starts, and the worker reads it from the
            // field.
            StartPrice = Utils.GetDecimal(txtStartPrice.Text);
            if (StartPrice <= 0)
            {
                BaseProcess.Msg("请填写开始价格");
                txtStartPrice.Focus();
                return;
            }
            // The simulation needs the price record for lot rounding, so it refuses to run without
            // one.
            if (cpi.ID <= 0)
            {
                BaseProcess.Msg("错误：没有在本地找到相差币种记录");
                return;
            }
            TestRisk();
        }

        private delegate void UpdateTestButtonCallBack(string text, bool IsEnabled);
        private void UpdateTestButton(string text, bool IsEnabled)
        {
            // Marshals to the UI thread when called from the worker; all exceptions are ignored,
            // so a closing form does not crash the worker.
            try
            {
                if (this.InvokeRequired)
                {
                    UpdateTestButtonCallBack d =
                        new UpdateTestButtonCallBack(UpdateTestButton);
                    this.Invoke(d, new object[] { text, IsEnabled });
                    return;
                }
                btnTest.Text = text;
                btnTest.Enabled = IsEnabled;
            }
            catch
            {
            }
        }

        private delegate void UpdateReportCallBack(string percent, string report, string realAmt);
        private void UpdateReport(string percent, string report, string realAmt)
        {
            try
            {
                // Same marshalling as UpdateTestButton; the three labels are filled in one
                // UI-thread call.
                if (this.InvokeRequired)
                {
                    UpdateReportCallBack d =
                        new UpdateReportCallBack(UpdateReport);
                    this.Invoke(d, new object[] { percent, report, realAmt });
                    return;
                }
                lblMaxPercent.Text = percent;
                lblReport.Text = report;
                lblRealMaxAmt.Text = realAmt;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Picks the trigger settings for the next order. Without a per-step list, it builds one
        /// from the contract fields, falling back to OpenPercentLimit when ReinforcePercent is not
        /// positive. With a list, it indexes by HasReinforceTimes and reuses the last entry when
        /// the count passes the end. For example, 3 entries and 5 orders done give entry 2.
        /// </summary>
        private static CoinReinforceInfo GetContractReinforceConfig(CoinsContractInfo cri)
        {
            if (cri.ReinforceConfig == null || cri.ReinforceConfig.Length <= 0)
            {
                CoinReinforceInfo rconfig0 = new CoinReinforceInfo();
                rconfig0.ReinforceFeeType = cri.ReinforceFeeType;
                if (cri.ReinforcePercent <= 0)
                {
                    rconfig0.ReinforcePercent = cri.OpenPercentLimit;
                    rconfig0.ReinforcePercentBack = cri.OpenPercentBack;
                }
                else
                {
                    rconfig0.ReinforcePercent = cri.ReinforcePercent;
                    rconfig0.ReinforcePercentBack = cri.ReinforcePercentBack;
                }
                if (cri.ReinforceType == 2)//固定开仓间隔
                {
                    // Fixed spacing: the percent grows with each order, so 2% becomes 2%, 4%, 6%
                    // measured from the start price.
                    rconfig0.ReinforcePercent = rconfig0.ReinforcePercent * (cri.HasReinforceTimes + 1);
                }
                rconfig0.ReinforceRate = cri.ReinforceRate;
                return rconfig0;
            }
            int nextIndex = cri.HasReinforceTimes;
            if (cri.ReinforceConfig.Length <= nextIndex)
            {
                return cri.ReinforceConfig[cri.ReinforceConfig.Length - 1];//返回最后一条
            }
            return cri.ReinforceConfig[nextIndex];
        }
    }
}
