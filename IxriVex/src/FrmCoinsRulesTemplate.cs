/*
 * Maintains three lists of trading parameter templates (spot, contract and trend), each on its own
 * tab with a grid and buttons for add, edit, delete, refresh, export and import. Each Load method
 * fetches the records through its template class, turns them into a DataSet and binds them to its
 * tab's grid with a column spec; every handler that changes data reloads only its own grid
 * afterwards. Edit, delete and export start the same way: read the ID of the single selected row,
 * reject zero or below, then fetch the record again and reload the grid if it is gone. Export
 * serializes the record to JSON, encrypts it with Utils.DesKey and writes a .ply file; import
 * reverses those steps and passes the result to Add with its ID cleared. The save and open dialogs
 * are shared by all three tabs.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DataProcess;
using Entity;
using System.Web.Script.Serialization;
using FuncUtility;
using System.IO;

namespace IxriVex
{
    /// <summary>
    /// 币交易规则模板维护界面
    /// </summary>
    public partial class FrmCoinsRulesTemplate : ControlLibs.BaseForm
    {
        #region 窗口初始化

        public FrmCoinsRulesTemplate()
        {
            // Builds the three tabs and wires the buttons and the Load event to the handlers
            // below; the grids stay empty until the Load event fills them.
            InitializeComponent();
        }

        #endregion

        #region 通用方法

        /// <summary>
        /// 窗口初始化
        /// </summary>
        private void FrmCoinsRulesTemplate_Load(object sender, EventArgs e)
        {
            // Each loader queries and binds only its own grid, so the three calls share no state
            // and any one can be rerun alone, as the refresh buttons do.
            LoadData();
            LoadDataC();
            LoadDataT();
        }

        /// <summary>
        /// 读取趋势交易参数
        /// </summary>
        private void LoadDataT()
        {
            CoinsTrendTemplate objTmp = new CoinsTrendTemplate();
            // GetList returns the records as an object array, which GetDataSet converts into a
            // DataSet that the grid can bind to.
            object[] objs = objTmp.GetList();
            DataSet ds = BaseProcess.GetDataSet(objs);

            // Each entry has three colon-separated parts: a field name, a header passed through
            // LocalizeString, and a number (80 for ID, 260 for the rest); the array is sized to
            // exactly the nine entries below.
            string[] cols = new string[9];
            cols[0] = "ID:ID:80";
            cols[1] = "TemplateName:" + BaseProcess.LocalizeString("模板名称") + ":260";
            cols[2] = "CoinsName:" + BaseProcess.LocalizeString("适用计价币") + ":260";
            cols[3] = "BuyIndicators:" + BaseProcess.LocalizeString("买入指标") + ":260";
            cols[4] = "SellIndicators:" + BaseProcess.LocalizeString("卖出指标") + ":260";
            cols[5] = "SellPercentLimit:" + BaseProcess.LocalizeString("止盈比例") + ":260";
            cols[6] = "SellPercentBack:" + BaseProcess.LocalizeString("止盈回调") + ":260";
            cols[7] = "ReinforceTimes:" + BaseProcess.LocalizeString("最大补仓次数") + ":260";
            cols[8] = "BuyAmt:" + BaseProcess.LocalizeString("买入金额") + ":260";

            // ID is named as the key column; the edit, delete and export handlers read it back
            // from the selected row through FindKeyValueFormGridSingle.
            BaseProcess.FillDataGridView(dgvListTrend, "ID", cols, ds);
        }

        /// <summary>
        /// 读取合约交易参数
        /// </summary>
        private void LoadDataC()
        {
            CoinsContractTemplate objTmp = new CoinsContractTemplate();
            object[] objs = objTmp.GetList();
            DataSet ds = BaseProcess.GetDataSet(objs);

            // Sized to exactly twelve entries, so adding a column means raising this size as well,
            // or the extra assignment throws IndexOutOfRangeException.
            string[] cols = new string[12];
            cols[0] = "ID:ID:80";
            cols[1] = "TemplateName:" + BaseProcess.LocalizeString("模板名称") + ":260";
            cols[2] = "CoinsName:" + BaseProcess.LocalizeString("适用计价币") + ":260";
            cols[3] = "LeverageType:" + BaseProcess.LocalizeString("适用杠杆") + ":260";
            cols[4] = "OpenTimeLimit:" + BaseProcess.LocalizeString("监视时长") + ":260";
            cols[5] = "OpenDirectName:" + BaseProcess.LocalizeString("开仓方式") + ":260";
            cols[6] = "OpenPercentLimit:" + BaseProcess.LocalizeString("开仓振幅") + ":260";
            cols[7] = "ClosePercentLimit:" + BaseProcess.LocalizeString("平仓振幅") + ":260";
            cols[8] = "OpenAmt:" + BaseProcess.LocalizeString("首次开仓数量") + ":260";
            cols[9] = "MaxReinforceAmount:" + BaseProcess.LocalizeString("最大持仓数量") + ":260";
            cols[10] = "DropPercent:" + BaseProcess.LocalizeString("止损比例") + ":260";
            cols[11] = "LoopStopName:" + BaseProcess.LocalizeString("循环机制") + ":260";

            BaseProcess.FillDataGridView(dgvListContract, "ID", cols, ds);
        }

        /// <summary>
        /// 读取现货交易参数
        /// </summary>
        private void LoadData()
        {
            CoinsRuleTemplate objTmp = new CoinsRuleTemplate();
            // This GetList takes false, unlike the parameterless GetList used for the contract and
            // trend templates.
            object[] objs = objTmp.GetList(false);
            DataSet ds = BaseProcess.GetDataSet(objs);

            // This grid uses CoinsTemplateName and EqualCoinName where the other two use
            // TemplateName and CoinsName, so column specs cannot be copied between loaders
            // unchanged.
            string[] cols = new string[11];
            cols[0] = "ID:ID:80";
            cols[1] = "CoinsTemplateName:" + BaseProcess.LocalizeString("模板名称") + ":260";
            cols[2] = "EqualCoinName:" + BaseProcess.LocalizeString("适用计价币") + ":260";
            cols[3] = "BuyTimeLimit:" + BaseProcess.LocalizeString("监视时长(分)") + ":260";
            cols[4] = "BuyPercentLimit:" + BaseProcess.LocalizeString("买入跌幅(%)") + ":260";
            cols[5] = "SellPercentLimit:" + BaseProcess.LocalizeString("卖出涨幅(%)") + ":260";
            cols[6] = "BuyAmt:" + BaseProcess.LocalizeString("买入金额") + ":260";
            cols[7] = "ReinforceTimes:" + BaseProcess.LocalizeString("最多补仓次数") + ":260";
            cols[8] = "PullUpRate:" + BaseProcess.LocalizeString("危险振幅检测") + ":260";
            cols[9] = "DropPercent:" + BaseProcess.LocalizeString("止损比例") + ":260";
            cols[10] = "LoopStopName:" + BaseProcess.LocalizeString("循环机制") + ":260";

            BaseProcess.FillDataGridView(dgvList, "ID", cols, ds);
        }
        #region 高频现货设置
        /// <summary>
        /// 新增高频现货
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The editor is constructed without a record; the grid reloads only when it closes
            // with OK, so cancelling leaves the current rows and selection as they were.
            FrmCoinsRuleTemplateOP frm = new FrmCoinsRuleTemplateOP();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                LoadData();
            }
        }
        /// <summary>
        /// 修改高频现货
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // Takes the key of the single selected row, converts its text with Utils.GetLong and
            // treats any result of zero or below as no selection.
            long lngID = FuncUtility.Utils.GetLong(BaseProcess.FindKeyValueFormGridSingle(dgvList).ToString());
            if (lngID <= 0)
            {
                BaseProcess.Msg("没有选择任何数据");
                return;
            }

            //检查数据
            CoinsRuleTemplate objMon = new CoinsRuleTemplate();
            // The record is fetched again rather than read from the grid, which may be stale; a
            // result with ID zero or below counts as gone, and the grid is reloaded so the row
            // disappears.
            CoinsRuleTemplateInfo info = objMon.GetItem(lngID);
            if (info.ID <= 0)
            {
                BaseProcess.Msg("记录已经不存在");

                LoadData();
                return;
            }

            // The editor receives the freshly fetched record, and the grid reloads only if the
            // edit is confirmed with OK.
            FrmCoinsRuleTemplateOP frm = new FrmCoinsRuleTemplateOP(info);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                LoadData();
            }
        }

        /// <summary>
        /// 删除高频现货
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Same selection and existence checks as editing, done before asking for confirmation
            // so a vanished row is reported instead of a failed delete.
            long lngID = FuncUtility.Utils.GetLong(BaseProcess.FindKeyValueFormGridSingle(dgvList).ToString());
            if (lngID <= 0)
            {
                BaseProcess.Msg("没有选择任何数据");
                return;
            }

            //检查数据
            CoinsRuleTemplate objMon = new CoinsRuleTemplate();
            CoinsRuleTemplateInfo info = objMon.GetItem(lngID);
            if (info.ID <= 0)
            {
                BaseProcess.Msg("记录已经不存在");

                LoadData();
                return;
            }

            // Nothing is deleted unless the user confirms; when Delete returns false the grid is
            // left unchanged.
            if (BaseProcess.Confirm("确认删除吗？"))
            {
                //删除数据库
                if (objMon.Delete(lngID))
                {
                    BaseProcess.Msg("操作成功");
                    LoadData();
                }
                else
                {
                    BaseProcess.Msg("操作失败");
                }
            }
        }
        /// <summary>
        /// 刷新记录
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Refresh reloads only the spot grid; the contract and trend tabs keep their rows.
            LoadData();
        }
        #endregion

        #region 高频合约设置

        private void btnSearchc_Click(object sender, EventArgs e)
        {
            // Reloads only the contract grid.
            LoadDataC();
        }
        /// <summary>
        /// 新增合约
        /// </summary>
        private void btnAddc_Click(object sender, EventArgs e)
        {
            // The contract editor opens without a record, and the contract grid reloads only after
            // it closes with OK.
            FrmCoinsContractTemplateOP frm = new FrmCoinsContractTemplateOP();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                LoadDataC();
            }
        }
        /// <summary>
        /// 修改合约
        /// </summary>
        private void btnUpdatec_Click(object sender, EventArgs e)
        {
            // Same selection check as the spot tab, reading the key from dgvListContract instead.
            long lngID = FuncUtility.Utils.GetLong(BaseProcess.FindKeyValueFormGridSingle(dgvListContract).ToString());
            if (lngID <= 0)
            {
                BaseProcess.Msg("没有选择任何数据");
                return;
            }

            //检查数据
            CoinsContractTemplate objMon = new CoinsContractTemplate();
            // Re-fetches the contract record; an ID of zero or below means it no longer exists, so
            // the contract grid is reloaded.
            CoinsContractTemplateInfo info = objMon.GetItem(lngID);
            if (info.ID <= 0)
            {
                BaseProcess.Msg("记录已经不存在");

                LoadDataC();
                return;
            }

            // The contract editor gets the freshly fetched record rather than the grid row.
            FrmCoinsContractTemplateOP frm = new FrmCoinsContractTemplateOP(info);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                LoadDataC();
            }
        }

        /// <summary>
        /// 删除合约
        /// </summary>
        private void btnDeletec_Click(object sender, EventArgs e)
        {
            long lngID = FuncUtility.Utils.GetLong(BaseProcess.FindKeyValueFormGridSingle(dgvListContract).ToString());
            if (lngID <= 0)
            {
                BaseProcess.Msg("没有选择任何数据");
                return;
            }

            //检查数据
            CoinsContractTemplate objMon = new CoinsContractTemplate();
            CoinsContractTemplateInfo info = objMon.GetItem(lngID);
            if (info.ID <= 0)
            {
                BaseProcess.Msg("记录已经不存在");

                LoadDataC();
                return;
            }

            // Deletion needs confirmation; only a true result from Delete triggers the success
            // message and reload.
            if (BaseProcess.Confirm("确认删除吗？"))
            {
                //删除数据库
                if (objMon.Delete(lngID))
                {
                    BaseProcess.Msg("操作成功");
                    LoadDataC();
                }
                else
                {
                    BaseProcess.Msg("操作失败");
                }
            }
        }


        #endregion

        #region 导出和导入模板
        /// <summary>
        /// 导出高频现货模板
        /// </summary>
        private void btnExportHFT_Click(object sender, EventArgs e)
        {
            // Export works on the single selected spot row and uses the same existence check as
            // editing.
            long lngID = FuncUtility.Utils.GetLong(BaseProcess.FindKeyValueFormGridSingle(dgvList).ToString());
            if (lngID <= 0)
            {
                BaseProcess.Msg("没有选择任何数据");
                return;
            }

            //检查数据
            CoinsRuleTemplate objMon = new CoinsRuleTemplate();
            CoinsRuleTemplateInfo info = objMon.GetItem(lngID);
            if (info.ID <= 0)
            {
                BaseProcess.Msg("记录已经不存在");

                LoadData();
                return;
            }

            // The suggested file name is the template name plus .ply, e.g. a template named A1
            // suggests A1.ply; the user can change it in the dialog.
            string fileName = info.CoinsTemplateName + ".ply";

            string plyTplCode = "";

            // MaxJsonLength is raised to Int32.MaxValue so a large record is not rejected by the
            // serializer's default length limit.
            JavaScriptSerializer objJs = new JavaScriptSerializer() { MaxJsonLength = Int32.MaxValue };
            plyTplCode = objJs.Serialize(info);
            // The whole record, ID included, is serialized and then encrypted with Utils.DesKey;
            // import needs the same key and the matching record type to read it back.
            plyTplCode = Utils.DesEncrypt(plyTplCode, Utils.DesKey);

            //生成备份的对象
            sfdSaveTpl.FileName = fileName;
            // Serializing and encrypting happen before the dialog opens, so cancelling just
            // discards the result and writes nothing.
            if (sfdSaveTpl.ShowDialog() == DialogResult.OK)
            {
                string fileToWrite = sfdSaveTpl.FileName;
                // A file already at the chosen path is deleted first, so the write starts from no
                // file rather than depending on how WriteStringToFile treats an existing one.
                if (File.Exists(fileToWrite))
                {
                    File.Delete(fileToWrite);
                }

                BaseProcess.WriteStringToFile(fileToWrite, plyTplCode);
                BaseProcess.Msg("导出成功");
                return;
            }

        }

        /// <summary>
        /// 导入高频现货模板
        /// </summary>
        private void btnImportHFT_Click(object sender, EventArgs e)
        {
            // The open dialog is shared by all three import buttons; cancelling it skips
            // everything.
            if (ofdImportTpl.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Steps run in reverse order of export: read the text, decrypt with the same
                    // key, then deserialize into the spot record type.
                    string plyTplCode = BaseProcess.ReadStringFromFile(ofdImportTpl.FileName);

                    plyTplCode = Utils.DesDecrypt(plyTplCode, Utils.DesKey);

                    JavaScriptSerializer objJs = new JavaScriptSerializer() { MaxJsonLength = Int32.MaxValue };
                    CoinsRuleTemplateInfo info = (CoinsRuleTemplateInfo)objJs.Deserialize(plyTplCode, typeof(CoinsRuleTemplateInfo));
                    // A record with a null or empty template name is rejected before anything is
                    // passed to Add.
                    if (info.CoinsTemplateName == null || info.CoinsTemplateName == "")
                    {
                        BaseProcess.Msg("无效的高频现货模板");
                        return;
                    }
                    // ID is cleared so the record from the file does not carry the ID it had where
                    // it was exported.
                    info.ID = 0;
                    //添加到服务器
                    CoinsRuleTemplate obj = new CoinsRuleTemplate();
                    // Add reports success as a bool; only success reloads the spot grid.
                    if (obj.Add(info))
                    {
                        BaseProcess.Msg("导入成功");
                        LoadData();
                        return;
                    }
                    else
                    {
                        BaseProcess.Msg("导入失败，发生系统错误");
                    }
                }
                catch
                {
                    // Any exception in the try block, whether from reading the file, decrypting,
                    // deserializing, Add or the reload, ends here with one generic message and no
                    // details.
                    BaseProcess.Msg("不可识别的模板文件");
                }
            }
        }
        /// <summary>
        /// 导出高频合约模板
        /// </summary>
        private void btnExportHCT_Click(object sender, EventArgs e)
        {
            // Contract export follows the spot export steps, reading the key from dgvListContract.
            long lngID = FuncUtility.Utils.GetLong(BaseProcess.FindKeyValueFormGridSingle(dgvListContract).ToString());
            if (lngID <= 0)
            {
                BaseProcess.Msg("没有选择任何数据");
                return;
            }

            //检查数据
            CoinsContractTemplate objMon = new CoinsContractTemplate();
            CoinsContractTemplateInfo info = objMon.GetItem(lngID);
            if (info.ID <= 0)
            {
                BaseProcess.Msg("记录已经不存在");

                LoadDataC();
                return;
            }

            // The suggested file name comes from TemplateName, the contract record's name field.
            string fileName = info.TemplateName + ".ply";

            string plyTplCode = "";

            JavaScriptSerializer objJs = new JavaScriptSerializer() { MaxJsonLength = Int32.MaxValue };
            plyTplCode = objJs.Serialize(info);
            // Encrypted with the same Utils.DesKey as the other exports, so all three tabs write
            // files in one shared format of encrypted JSON.
            plyTplCode = Utils.DesEncrypt(plyTplCode, Utils.DesKey);

            //生成备份的对象
            sfdSaveTpl.FileName = fileName;
            // Cancelling the dialog writes nothing; an existing file at the chosen path is deleted
            // before writing.
            if (sfdSaveTpl.ShowDialog() == DialogResult.OK)
            {
                string fileToWrite = sfdSaveTpl.FileName;
                if (File.Exists(fileToWrite))
                {
                    File.Delete(fileToWrite);
                }

                BaseProcess.WriteStringToFile(fileToWrite, plyTplCode);
                BaseProcess.Msg("导出成功");
                return;
            }

        }
        /// <summary>
        /// 导入高频合约模板
        /// </summary>
        private void btnImportHCT_Click(object sender, EventArgs e)
        {
            if (ofdImportTpl.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    string plyTplCode = BaseProcess.ReadStringFromFile(ofdImportTpl.FileName);

                    // Decrypts with the same key used by export before the JSON is parsed.
                    plyTplCode = Utils.DesDecrypt(plyTplCode, Utils.DesKey);

                    JavaScriptSerializer objJs = new JavaScriptSerializer() { MaxJsonLength = Int32.MaxValue };
                    // Deserializes into the contract record type; a failure here goes to the catch
                    // block below.
                    CoinsContractTemplateInfo info = (CoinsContractTemplateInfo)objJs.Deserialize(plyTplCode, typeof(CoinsContractTemplateInfo));
                    // An empty or missing TemplateName marks the file as not a valid contract
                    // template.
                    if (info.TemplateName == null || info.TemplateName == "")
                    {
                        BaseProcess.Msg("无效的高频合约模板");
                        return;
                    }
                    // ID is cleared before Add so the imported record does not keep the exported
                    // ID.
                    info.ID = 0;
                    //添加到服务器
                    CoinsContractTemplate obj = new CoinsContractTemplate();
                    if (obj.Add(info))
                    {
                        BaseProcess.Msg("导入成功");
                        LoadDataC();
                        return;
                    }
                    else
                    {
                        BaseProcess.Msg("导入失败，发生系统错误");
                    }
                }
                catch
                {
                    // Catches every exception from the import steps and shows the same
                    // unrecognized-file message as the other tabs.
                    BaseProcess.Msg("不可识别的模板文件");
                }
            }
        }

        #endregion

        #region 趋势交易参数
        private void btnAddt_Click(object sender, EventArgs e)
        {
            // The trend editor opens without a record; the trend grid reloads only after OK.
            FrmTrendTemplateOP frm = new FrmTrendTemplateOP();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                LoadDataT();
            }
        }

        private void btnUpdatet_Click(object sender, EventArgs e)
        {
            // Reads the selected trend row's key; zero or below means no selection.
            long lngID = FuncUtility.Utils.GetLong(BaseProcess.FindKeyValueFormGridSingle(dgvListTrend).ToString());
            if (lngID <= 0)
            {
                BaseProcess.Msg("没有选择任何数据");
                return;
            }

            //检查数据
            CoinsTrendTemplate objc = new CoinsTrendTemplate();
            // Re-fetches the trend record and reloads the trend grid if it no longer exists.
            CoinsTrendTemplateInfo info = objc.GetItem(lngID);
            if (info.ID <= 0)
            {
                BaseProcess.Msg("记录已经不存在");

                LoadDataT();
                return;
            }

            // The editor receives the freshly fetched trend record, and the grid reloads only on
            // OK.
            FrmTrendTemplateOP frm = new FrmTrendTemplateOP(info);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                LoadDataT();
            }
        }

        private void btnDeletet_Click(object sender, EventArgs e)
        {
            // Same selection and existence checks as editing, run before the confirmation prompt.
            long lngID = FuncUtility.Utils.GetLong(BaseProcess.FindKeyValueFormGridSingle(dgvListTrend).ToString());
            if (lngID <= 0)
            {
                BaseProcess.Msg("没有选择任何数据");
                return;
            }

            //检查数据
            CoinsTrendTemplate objMon = new CoinsTrendTemplate();
            CoinsTrendTemplateInfo info = objMon.GetItem(lngID);
            if (info.ID <= 0)
            {
                BaseProcess.Msg("记录已经不存在");

                LoadDataT();
                return;
            }

            // Deletion needs confirmation; the grid reloads only when Delete returns true.
            if (BaseProcess.Confirm("确认删除吗？"))
            {
                //删除数据库
                if (objMon.Delete(lngID))
                {
                    BaseProcess.Msg("操作成功");
                    LoadDataT();
                }
                else
                {
                    BaseProcess.Msg("操作失败");
                }
            }
        }

        private void btnSearcht_Click(object sender, EventArgs e)
        {
            // Reloads only the trend grid.
            LoadDataT();
        }

        private void btnExportt_Click(object sender, EventArgs e)
        {
            // Trend export follows the same steps as the other two exports, reading the key from
            // dgvListTrend.
            long lngID = FuncUtility.Utils.GetLong(BaseProcess.FindKeyValueFormGridSingle(dgvListTrend).ToString());
            if (lngID <= 0)
            {
                BaseProcess.Msg("没有选择任何数据");
                return;
            }

            //检查数据
            CoinsTrendTemplate objMon = new CoinsTrendTemplate();
            CoinsTrendTemplateInfo info = objMon.GetItem(lngID);
            if (info.ID <= 0)
            {
                BaseProcess.Msg("记录已经不存在");

                LoadDataT();
                return;
            }

            // Suggested file name is the trend template's TemplateName plus .ply.
            string fileName = info.TemplateName + ".ply";

            string plyTplCode = "";

            JavaScriptSerializer objJs = new JavaScriptSerializer() { MaxJsonLength = Int32.MaxValue };
            plyTplCode = objJs.Serialize(info);
            // Serialized with the raised JSON length limit and encrypted with Utils.DesKey, as in
            // the other exports.
            plyTplCode = Utils.DesEncrypt(plyTplCode, Utils.DesKey);

            //生成备份的对象
            sfdSaveTpl.FileName = fileName;
            // Cancelling writes nothing; an existing file at the chosen path is deleted before
            // writing.
            if (sfdSaveTpl.ShowDialog() == DialogResult.OK)
            {
                string fileToWrite = sfdSaveTpl.FileName;
                if (File.Exists(fileToWrite))
                {
                    File.Delete(fileToWrite);
                }

                BaseProcess.WriteStringToFile(fileToWrite, plyTplCode);
                BaseProcess.Msg("导出成功");
                return;
            }
        }

        private void btnImportt_Click(object sender, EventArgs e)
        {
            if (ofdImportTpl.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    string plyTplCode = BaseProcess.ReadStringFromFile(ofdImportTpl.FileName);

                    // Decrypts with the same key before parsing the JSON into the trend record
                    // type.
                    plyTplCode = Utils.DesDecrypt(plyTplCode, Utils.DesKey);

                    JavaScriptSerializer objJs = new JavaScriptSerializer() { MaxJsonLength = Int32.MaxValue };
                    CoinsTrendTemplateInfo info = (CoinsTrendTemplateInfo)objJs.Deserialize(plyTplCode, typeof(CoinsTrendTemplateInfo));
                    // A missing or empty TemplateName marks the file as not a valid trend
                    // template.
                    if (info.TemplateName == null || info.TemplateName == "")
                    {
                        BaseProcess.Msg("无效的趋势交易模板");
                        return;
                    }
                    // ID is cleared so the imported trend record does not keep the ID from the
                    // file.
                    info.ID = 0;
                    //添加到服务器
                    CoinsTrendTemplate obj = new CoinsTrendTemplate();
                    if (obj.Add(info))
                    {
                        BaseProcess.Msg("导入成功");
                        LoadDataT();
                        return;
                    }
                    else
                    {
                        BaseProcess.Msg("导入失败，发生系统错误");
                    }
                }
                catch
                {
                    // Any exception from reading, decrypting, parsing, adding or reloading ends
                    // here with the generic message.
                    BaseProcess.Msg("不可识别的模板文件");
                }
            }
        }




        #endregion

        #endregion
    }
}
