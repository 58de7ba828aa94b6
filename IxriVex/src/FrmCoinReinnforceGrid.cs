/*
 * Simulates an averaging-down plan for the rule passed to the constructor and lists each simulated
 * buy in the grid. A button click checks the start price, sets IsTest and starts a background
 * thread. That thread lowers the price in small steps and asks GetReinforceConfig for the next
 * trigger percentage. When a buy fires, it updates the rule's coin amount, investment and average
 * price, then posts a row through AddRows, which hands the work to the UI thread. IsTest,
 * StartPrice and the rule object are shared by both threads.
 */
using ControlLibs;
using System;
using System.Windows.Forms;

namespace IxriVex
{
    public partial class FrmCoinReinnforceGrid : BaseForm
    {
        public FrmCoinReinnforceGrid(Entity.CoinsRuleInfo _cri)
        {
            InitializeComponent();
            cri = _cri;
        }

        /// <summary>
        /// Rule whose counters (HasReinforceTimes, CoinsAmt, InvestAmt, BuyPrice) the simulation
        /// overwrites as it runs.
        /// </summary>
        private Entity.CoinsRuleInfo cri;

        
        private void FrmCoinReinnforceGrid_Load(object sender, EventArgs e)
        {

        } 

        private decimal StartPrice;
        /// <summary>
        /// Set on the UI thread in StartTest and cleared by the worker when it finishes, so clicks
        /// in between are turned away.
        /// </summary>
        private bool IsTest;
        private void btnStart_Click(object sender, EventArgs e)
        {
            if (IsTest)
            {
                DataProcess.BaseProcess.Msg("正在计算，请稍等...");
                return;
            }
            StartPrice = FuncUtility.Utils.GetDecimal(txtStartPrice.Text);
            // A zero or negative start price is rejected before any thread starts.
            if (StartPrice <= 0)
            {
                DataProcess.BaseProcess.Msg("请填写开始价格");
                txtStartPrice.Focus();
                return;
            }
            StartTest();
        }

        private void StartTest()
        {
            IsTest = true;
            dgvList.Rows.Clear();

            System.Threading.Thread td = new System.Threading.Thread(new System.Threading.ThreadStart(TestThread));
            // A background thread does not keep the process alive if the application exits
            // mid-run.
            td.IsBackground = true;
            td.Start();
        }
        private void TestThread()
        {
            var te = cri;

            var price = StartPrice;

            var AvgPrice = StartPrice;
            var buyfee = StartPrice;
            te.HasReinforceTimes = 0;
            te.InvestAmt = cri.BuyAmt;
            te.CoinsAmt = cri.BuyAmt / price;
            te.CurrentPrice = StartPrice;
            te.BuyPrice = StartPrice;
            // Row 0 is the first buy, e.g. BuyAmt 10 at StartPrice 100 gives 0.1 coins; its
            // average column gets buyfee, which equals StartPrice.
            AddRows(te.HasReinforceTimes, te.CoinsAmt, price, cri.BuyAmt, cri.BuyAmt,buyfee);


            while (te.HasReinforceTimes <= te.ReinforceTimes)
            {
                // Each step lowers the price by 0.05%; from 100, the 21st step is about 98.955.
                price = price * 0.9995m;
                //进行补仓
                if (price <= 0.0005m)
                { //价格太小不进行补仓
                    break;
                }
                //计算涨跌比率
                decimal PriceRate = FuncUtility.Utils.RoundDecimal((price - cri.BuyPrice) / cri.BuyPrice * 100, 2);
                // Types 0 and 2 measure the move from the price of the last simulated buy, type 3
                // from StartPrice, and others from the running average in cri.BuyPrice.
                if (cri.ReinforceType == 0 || cri.ReinforceType == 2)
                {
                    PriceRate = FuncUtility.Utils.RoundDecimal((price - AvgPrice) / AvgPrice * 100, 2);
                }
                if (cri.ReinforceType == 3)
                {
                    PriceRate = FuncUtility.Utils.RoundDecimal((price - StartPrice) / StartPrice * 100, 2);
                }
                Entity.CoinReinforceInfo crri = GetReinforceConfig(cri);
                decimal ReinPercent = crri.ReinforcePercent;
                // Only the size of the move counts, so a rise is treated the same as a fall.
                if (PriceRate <= 0)
                {
                    PriceRate = -PriceRate;
                }

                //开始补仓 
                //补仓判定
                if (cri.ReinforceTimes > 0 && PriceRate > ReinPercent && cri.HasReinforceTimes < cri.ReinforceTimes)
                {
                    //补仓次数
                    cri.HasReinforceTimes++;
                    //补仓数量
                    decimal ReinforceAmt = FuncUtility.Utils.RoundDecimal(cri.BuyAmt / price, 10) * ((100 + cri.BuyPercentLimit) / 100);
                    //设置首仓加仓倍率
                    if (crri.ReinforceRate > 0)
                    {
                        //加仓为USDT的情况
                        if (crri.ReinforceFeeType == 0)
                        {
                            // This replaces the default amount; a 150 rate with BuyAmt 10 at
                            // 98.955 buys about 0.1516 coins.
                            ReinforceAmt = FuncUtility.Utils.RoundDecimal((cri.BuyAmt / price), 10) * (crri.ReinforceRate / 100);
                        }
                        else //加仓为币的数量
                        {
                            // Here the rate scales the coins already held, so a 100 rate doubles
                            // the position.
                            ReinforceAmt = FuncUtility.Utils.RoundDecimal(cri.CoinsAmt * (crri.ReinforceRate / 100), 10);
                        }


                    }
                    //补仓跳出条件：补仓数量须大于0，且补仓数量和累计投入不超出上限
                    if (!(ReinforceAmt > 0 && ReinforceAmt < decimal.MaxValue / 10 && cri.InvestAmt < decimal.MaxValue / 10))
                    {
                        // Ends the run on a non-positive amount or on totals near decimal's range,
                        // before the additions below could overflow.
                        break;
                    }
                    //累计加仓币币数量
                    cri.CoinsAmt = cri.CoinsAmt + ReinforceAmt;
                    //累计持仓投入费用
                    cri.InvestAmt = cri.InvestAmt + price * ReinforceAmt;
                    //累计持仓均价
                    AvgPrice = price;
                    // AvgPrice holds only this buy's price, while cri.BuyPrice becomes the
                    // weighted cost, e.g. (10 + 98.955 × 0.1) / 0.2 ≈ 99.48.
                    cri.BuyPrice = cri.InvestAmt / cri.CoinsAmt;
                

                    if (buyfee < 0.000001m)
                    {
                        break;
                    }
                    AddRows(cri.HasReinforceTimes, ReinforceAmt, price,
                       price * ReinforceAmt, cri.InvestAmt, cri.BuyPrice);

                }
            }

            // Cleared only after the loop, so btnStart stays blocked for the whole run.
            IsTest = false;
        }

        /// <summary>
        /// Returns the trigger settings for the next buy, picked by how many buys have already
        /// happened.
        /// </summary>
        private static Entity.CoinReinforceInfo GetReinforceConfig(Entity.CoinsRuleInfo cri)
        {
            if (cri.ReinforceConfig == null || (cri.ReinforceConfig.Length == 0))
            {

                Entity.CoinReinforceInfo retc1 = new Entity.CoinReinforceInfo();
                retc1.ReinforceFeeType = cri.ReinforceFeeType;
                // A zero or negative ReinforcePercent falls back to BuyPercentLimit and
                // BuyPercentBack.
                if (cri.ReinforcePercent <= 0)
                {
                    retc1.ReinforcePercent = cri.BuyPercentLimit;
                    retc1.ReinforcePercentBack = cri.BuyPercentBack;
                }
                else
                {
                    retc1.ReinforcePercent = cri.ReinforcePercent;
                    retc1.ReinforcePercentBack = cri.ReinforcePercentBack;
                }
                //越亏越补
                if (cri.ReinforceType == 3)
                {
                    // Type 3 widens the trigger with each buy: a 1% base needs 1%, then 2%, then
                    // 3%.
                    retc1.ReinforcePercent = retc1.ReinforcePercent * (cri.HasReinforceTimes + 1);
                }
                retc1.ReinforceRate = cri.ReinforceRate;

                return retc1;
            }

            Entity.CoinReinforceInfo ret = null;
            // Once the buy count reaches the table length, the last entry is reused.
            if (cri.ReinforceConfig.Length <= cri.HasReinforceTimes)
            {
                ret = cri.ReinforceConfig[cri.ReinforceConfig.Length - 1];
            }
            else
            {
                ret = cri.ReinforceConfig[cri.HasReinforceTimes];
            }
            //越亏越补
            if (cri.ReinforceType == 3)
            {
                ret.ReinforcePercent = ret.ReinforcePercent * (cri.HasReinforceTimes + 1);
            }
            return ret;
        }


        delegate void AddRowsCallBack(int GridIndex, decimal BuyAmt, decimal BuyPrice,
            decimal BuyFee, decimal TotalFee, decimal AvgPrice);
        private void AddRows(int GridIndex, decimal BuyAmt, decimal BuyPrice,
            decimal BuyFee, decimal TotalFee, decimal AvgPrice)
        {
            // The worker may still post rows while the form closes, so this returns quietly.
            if (this.IsDisposed || this.Disposing)
            {
                return;
            }
            if (this.InvokeRequired)
            {
                AddRowsCallBack d = new AddRowsCallBack(AddRows);
                try
                {
                    // Invoke blocks the worker until the row is added; an
                    // InvalidOperationException, raised if the window handle is gone, is
                    // swallowed.
                    Invoke(d, new object[] { GridIndex, BuyAmt, BuyPrice, BuyFee, TotalFee, AvgPrice });
                }
                catch (InvalidOperationException)
                {
                }
            }
            else
            {
                //浮亏计算：如大于0则各减，如小于0则取反
                decimal pr = FuncUtility.Utils.RoundDecimal((AvgPrice - BuyPrice) / AvgPrice * 100, 4);
                // Loss is |AvgPrice − BuyPrice| / AvgPrice × 100 to four places; an average of
                // 99.4775 and a price of 98.955 give about 0.5253%.
                if (pr < 0) pr = -pr;
                dgvList.Rows.Add("第" + GridIndex + "仓", BuyAmt, BuyPrice,
                    BuyFee, TotalFee, AvgPrice, pr + "%");
            } 
        }
    }
}
