/*
 * Writes one tag, typed or picked from the existing tags, to the RuleTag column of every selected
 * rule, running one UPDATE per ID.
 */
using System;
using System.Windows.Forms;
using ControlLibs;
using DataProcess;

namespace IxriVex
{
    /// <summary>
    /// 给所选的现货规则设置归类(RuleTag); 归类为空即取消归类
    /// </summary>
    public partial class FrmSetRuleTag : BaseForm
    {
        private long[] RuleIDs;

        /// <param name="Pairs">所选规则的交易对, 以";"分隔</param>
        /// <param name="ruleIDs">所选规则的ID</param>
        public FrmSetRuleTag(string Pairs, long[] ruleIDs)
        {
            InitializeComponent();
            txtSymbol.Text = Pairs;
            RuleIDs = ruleIDs;
            cboRuleTag.Items.AddRange(new CoinsRule().GetRuleTagList());
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The trimmed text is stored as it is, so a blank entry writes an empty tag; an empty
            // RuleIDs array updates nothing but still returns OK.
            string ruleTag = cboRuleTag.Text.Trim();
            for (int i = 0; i < RuleIDs.Length; i++)
            {
                BaseProcess.ExecuteNonQuery("UPDATE CoinsRule SET RuleTag=@p0 WHERE ID=@p1", ruleTag, RuleIDs[i]);
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
