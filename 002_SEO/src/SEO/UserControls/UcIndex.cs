/*
 * Fills the welcome and account labels once from BaseConfig when the panel is built. SetScore
 * rewrites only the score and money labels, so callers can refresh them after the account's
 * balance changes without building the panel again.
 */
using System.Drawing;
using DevExpress.XtraEditors;

namespace SEO.UserControls
{
    /// <summary>The home panel: the account, its level, and its score and money (SetScore shows them anew).</summary>
    public class UcIndex : BaseClientControl
    {
        private readonly LabelControl lblWelcome = new LabelControl { Location = new Point(30, 30) };
        private readonly LabelControl lblUser = new LabelControl { Location = new Point(30, 70) };
        private readonly LabelControl lblScore = new LabelControl { Location = new Point(30, 100) };
        private readonly LabelControl lblMoney = new LabelControl { Location = new Point(30, 130) };

        public UcIndex()
        {
            // Keeps the label's font family and makes it 14 pt bold.
            lblWelcome.Font = new Font(lblWelcome.Font.FontFamily, 14f, FontStyle.Bold);
            lblWelcome.Text = string.Format("欢迎使用{0}", BaseConfig.SoftName);
            lblUser.Text = string.Format("账号：{0}（{1}）", BaseConfig.UserInfo.Username, BaseConfig.UserInfo.UserLevel);
            base.Name = "UcIndex";
            base.Controls.AddRange(new System.Windows.Forms.Control[] { lblWelcome, lblUser, lblScore, lblMoney });
            SetScore();
        }

        /// <summary>
        /// Reads BaseConfig.UserInfo again on each call, so the labels show its current values.
        /// </summary>
        public void SetScore()
        {
            lblScore.Text = string.Format("积分：{0}", BaseConfig.UserInfo.Score);
            lblMoney.Text = string.Format("余额：{0} 元", BaseConfig.UserInfo.Money);
        }
    }
}
