/*
 * Transport-application proxy section with one agent-name box, filled from TA_AGENT_NAME and saved
 * back trimmed; no required message is given, so it may stay empty.
 */
using CommonCtrls.BaseCtrls;
using PIS.Entities;

namespace CommonCtrls
{
    /// <summary>运输申请的授权委托：货主委托本单位办理时的委托代理人</summary>
    public class UCOwnerAgent : ApplySection
    {
        readonly BCTextBox txtAgent;

        public UCOwnerAgent() : base("授权委托书")
        {
            txtAgent = Add("委托代理人", new BCTextBox());
        }

        public void ShowForm(BS_TRALICENSE_APPLY ds)
        {
            txtAgent.Text = ds.TA_AGENT_NAME;
        }

        public void Save(BS_TRALICENSE_APPLY ds)
        {
            ds.TA_AGENT_NAME = txtAgent.Text.Trim();
        }
    }
}
