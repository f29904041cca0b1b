using System;
using System.IO;
using System.Windows.Forms;
using Common;
using DevExpress.XtraEditors;
using SEO.Seting;
using SEO.UserControls;
using Xunit;

namespace Tests
{
    /// <summary>The about panel: its figures, the update check and the rule-word restore.</summary>
    [Collection("stand-in")]
    public class AboutPanelTests
    {
        [Fact]
        public void LabelsShowTheConfiguredNameAndTheVersionByUserLevel()
        {
            ClientConfig.Instance.BaseConfig.SoftName = "SEO帮手";
            ClientConfig.Instance.BaseConfig.UserInfo.UserLevel = UserLevel.免费用户;
            using (UcAbout free = new UcAbout("2.1"))
            {
                Assert.Equal("SEO帮手", Ui.Get<LabelControl>(free, "lbl_resname").Text);
                Assert.Equal("   当前版本：免费版V2.1", Ui.Get<LabelControl>(free, "lbl_update").Text);
                Assert.Contains("1995-" + DateTime.Now.Year, Ui.Get<LabelControl>(free, "lbl_Msg").Text);
            }
            ClientConfig.Instance.BaseConfig.UserInfo.UserLevel = UserLevel.企业用户;
            using (UcAbout vip = new UcAbout("2.1"))
            {
                Assert.Equal("当前版本：VIP版V2.1", Ui.Get<LabelControl>(vip, "lbl_update").Text);
            }
            ClientConfig.Instance.BaseConfig.UserInfo.UserLevel = UserLevel.免费用户;
        }

        [Fact]
        public void CheckUpdateWithoutTheUpdaterSaysSoAndKeepsRunning()
        {
            Assert.False(File.Exists(Path.Combine(Application.StartupPath, "UpdateApp.exe")));
            using (UcAbout about = new UcAbout("2.1"))
            {
                Ui.Said.Clear();
                Ui.Click(about, "simpleButton1_Click");
                Assert.Contains("升级程序不存在！", Ui.Said);
            }
        }

        [Fact]
        public void RestoreDefaultDeletesTheRuleWordLibraryAndKeepsTheRules()
        {
            string library = Path.Combine(Application.StartupPath, "library.xml");
            File.WriteAllText(library, "<library />");
            using (UcAbout about = new UcAbout("2.1"))
            {
                Ui.Said.Clear();
                Ui.Click(about, "simpleButton2_Click");
                Assert.False(File.Exists(library));
                Assert.Contains("恢复成功！", Ui.Said);
                Assert.True(File.Exists(Path.Combine(Application.StartupPath, "Rule.xml")));

                Ui.Said.Clear();
                Ui.Click(about, "simpleButton2_Click");
                Assert.Empty(Ui.Said);
            }
        }
    }
}
