/*
 * Loads the stored base configuration into a settings dialog, lets the user change the market-data
 * source, language, a no-trade hour window and a key pair, and saves them back. The constructor
 * fills the controls from the record held in old. Both save handlers copy every control back into
 * that same record and pass it to BaseConfig.Add, while the chosen language is written separately
 * to lng.dat. The trade-fee tab lists exchanges from CoinsApi. Editing one goes through
 * FrmConfigTradeFee, after which the grid and the fee settings are reloaded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ControlLibs;
using Entity;
using ControlLibs.LabelEx;
using ControlLibs.ButtonEx;
using ControlLibs.PanelEx;
using ControlLibs.DataGridViewEx;
using ControlLibs.TabControlEx;
using DataProcess;
using FuncUtility;
using ControlLibs.TextBoxEx;

namespace IxriVex
{
    public partial class FrmGBLConfig : ControlLibs.BaseForm
    {
        /// <summary>
        /// Record loaded at construction and reused by both save handlers, so any fields this form
        /// never touches keep their loaded values when it is saved again.
        /// </summary>
        BaseConfigInfo old = new BaseConfigInfo();
        public FrmGBLConfig()
        {
            InitializeComponent();

            BaseConfig bll = new BaseConfig();
            old = bll.GetItem();
            // The checkbox is set from NetworkType only when a public key value is present, even
            // an empty one; with a null key it stays at its designer default.
            if (old.PubliceKey != null)
            {
                if (old.NetworkType == 1)
                {
                    chkUseLocalNetwork.Checked = true;
                }
                else
                {
                    chkUseLocalNetwork.Checked = false;
                }
            }

            Dictionary<string, string> data = LocalizeUtils.LangUtils.GetLngList();
            string key = LocalizeUtils.LangUtils.GetCurrentLng();
            // A default pair has a null Key; it stays so when no language matches the current one,
            // and the check below then leaves the selection empty.
            KeyValuePair<string, string> crtl = new KeyValuePair<string,string>();
            cboLngList.Items.Clear();
            foreach (KeyValuePair<string, string> newItem in data)
            {
                if (newItem.Key == key)
                {
                    crtl = newItem;
                }
                cboLngList.Items.Add(newItem);
            }
            // The items are the pairs themselves, so the list shows each Value and the whole pair
            // is read back when saving.
            cboLngList.ValueMember = "Key";
            cboLngList.DisplayMember = "Value";

            if (crtl.Key != null)
            {
                // KeyValuePair compares by value, so this selects the matching entry added in the
                // loop.
                cboLngList.SelectedItem = crtl;
            }

            if (old.PubliceKey != null && old.PubliceKey != "")
            {
                txtPubliceKey.Text = old.PubliceKey;
            }
            if (old.PrivateKey != null && old.PrivateKey != "")
            {
                txtPrivateKey.Text = old.PrivateKey;
            }
            // Both spinners accept 0 to 23; a stored hour outside that range makes this assignment
            // throw.
            txtStopTradeStartTime.Value = old.StopTradeStartTime;
            txtStopTradeEndTime.Value = old.StopTradeEndTime;
        }

        private void FrmGBLConfig_Load(object sender, EventArgs e)
        {
            BindApiList();
        }


        private void BindApiList()
        {
            // GetList receives an empty string; each column entry joins a field name, a header
            // localized at bind time and a number, separated by colons.
            DataSet dataResult = BaseProcess.GetDataSet(new CoinsApi().GetList(""));
            string[] condition = new string[]{
                                        "ID:ID:80",
                                        "ApiName:"+BaseProcess.LocalizeString("交易所名称",new object[]{})+":120",
                                        "ApiCode:"+BaseProcess.LocalizeString("交易所代码",new object[]{})+":60",
                                        "TradeFee:"+BaseProcess.LocalizeString("手续费费率",new object[]{})+":260"
                                       };

            // ID is named as the key column, which btnConfigTradeFee_Click reads back from the
            // selected row.
            BaseProcess.FillDataGridView(dgvApiList, "ID", condition, dataResult);
        }

        /// <summary>
        /// Saves every setting on the form, not only the network source, and asks for a restart.
        /// </summary>
        private void btnConfigNetworkChg_Click(object sender, EventArgs e)
        {
            if (chkUseLocalNetwork.Checked)
            {
                old.NetworkType = 1;
            }
            else
            {
                old.NetworkType = 0;
            }
            old.PubliceKey = txtPubliceKey.Text;
            old.PrivateKey = txtPrivateKey.Text;
            old.StopTradeStartTime = Utils.GetInt(txtStopTradeStartTime.Value);
            old.StopTradeEndTime = Utils.GetInt(txtStopTradeEndTime.Value);
            if (old.StopTradeStartTime > 24 || old.StopTradeEndTime > 24)
            {
                BaseProcess.Msg("时间范围不能超过23点！" );
                return;
            }
            

            // The language file is written before the record is saved, so it changes even when Add
            // fails; the key is stored in lower case.
            if (cboLngList.SelectedItem != null)
            {
                KeyValuePair<string, string> crtl = (KeyValuePair<string, string>)cboLngList.SelectedItem;
                if (crtl.Key != null)
                {
                    BaseProcess.WriteStringToFile(Utils.GetMapPath("lng.dat"), crtl.Key.ToLower());
                }
            }
            BaseConfig bll = new BaseConfig();
            if (bll.Add(old))
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("保存成功，请重启软件以便生效",new object[]{}));
            }
            else
            {
                BaseProcess.Msg("保存失败，发生了系统故障");
            }
        }

        private void btnConfigTradeFee_Click(object sender, EventArgs e)
        {

            // A null result leaves the click with no effect.
            object item = BaseProcess.FindKeyValueFormGridSingle(dgvApiList, "ID");
            if (item != null)
            {
                long itemID = Utils.GetLong(item.ToString());
                CoinsApi bll = new CoinsApi();
                CoinsApiInfo itemEntity = bll.GetItem(itemID);
                // An ID of 0 or less is taken as no matching record, and no dialog opens.
                if (itemEntity.ID > 0)
                {
                    CoinsPrice priceObj = new CoinsPrice();
                    // The codes returned for this exchange code are passed to the dialog together
                    // with the record.
                    string[] equalObj = priceObj.GetEqualList(itemEntity.ApiCode);

                    FrmConfigTradeFee itemForm = new FrmConfigTradeFee(itemEntity, equalObj);
                    if (itemForm.ShowDialog() == DialogResult.OK)
                    {
                        if (bll.UpdateTradeFee(itemEntity.ID, itemForm.TradeFeeResult))
                        {
                            BaseProcess.Msg("保存成功");
                        }
                        else
                        {
                            BaseProcess.Msg("保存失败，发生了系统故障");
                        }
                        // The grid and the fee configuration are reloaded after any OK, whether
                        // the update succeeded or not.
                        BindApiList();
                        BaseProcess.InitTradeFeeConfig();
                    }
                }

            }
        }

        /// <summary>
        /// New keys exist only in the text boxes until one of the save buttons stores them;
        /// declining the prompt keeps the current pair.
        /// </summary>
        private void btnCreateRSAKey_Click(object sender, EventArgs e)
        {
            if (txtPubliceKey.Text != "")
            {
                if (!BaseProcess.Confirm("当前已有密钥，是否重置？"))
                {
                    return;
                }
            }
            RSAHelper.RSAKEY rsaKey = RSAHelper.GetKey();
            txtPubliceKey.Text = rsaKey.PublicKey;
            txtPrivateKey.Text = rsaKey.PrivateKey;
        }

        private void btnCopyPubliceKey_Click(object sender, EventArgs e)
        {
            // An empty box means no key has been generated or loaded, so the user is asked to
            // generate one instead.
            if (txtPubliceKey.Text != "")
            {
                System.Windows.Forms.Clipboard.SetDataObject(txtPubliceKey.Text);
                BaseProcess.Msg(BaseProcess.LocalizeString("复制成功",new object[]{}));
                return;
            }
            BaseProcess.Msg(BaseProcess.LocalizeString("请生成密钥！", new object[] { }));
        }

        /// <summary>
        /// Same save path as btnConfigNetworkChg_Click, but without the hour-range check and with a
        /// plain success message.
        /// </summary>
        private void btnSaveRsa_Click(object sender, EventArgs e)
        {
            if (chkUseLocalNetwork.Checked)
            {
                old.NetworkType = 1;
            }
            else
            {
                old.NetworkType = 0;
            }
            old.PubliceKey = txtPubliceKey.Text;
            old.PrivateKey = txtPrivateKey.Text;
            old.StopTradeStartTime = Utils.GetInt(txtStopTradeStartTime.Value);
            old.StopTradeEndTime = Utils.GetInt(txtStopTradeEndTime.Value);
            if (cboLngList.SelectedItem != null)
            {
                KeyValuePair<string, string> crtl = (KeyValuePair<string, string>)cboLngList.SelectedItem;
                if (crtl.Key != null)
                {
                    BaseProcess.WriteStringToFile(Utils.GetMapPath("lng.dat"), crtl.Key.ToLower());
                }
            }
            BaseConfig bll = new BaseConfig();
            if (bll.Add(old))
            {
                BaseProcess.Msg(BaseProcess.LocalizeString("保存成功",new object[]{}));
            }
            else
            {
                BaseProcess.Msg("保存失败，发生了系统故障");
            }
        }
    }
}
