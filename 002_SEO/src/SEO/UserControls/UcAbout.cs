/*
 * An About panel that fills three labels from the configuration and the given version string, then
 * reacts to two buttons. One button looks for the updater beside the executable, launches it and
 * ends the UI thread's message loop. The other deletes the saved rule-word library and
 * re-initialises the rule words.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace SEO.UserControls
{
    public class UcAbout : BaseClientControl
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl lbl_update;
        private DevExpress.XtraEditors.LabelControl lbl_resname;
        private DevExpress.XtraEditors.LabelControl lbl_Msg;
        private DevExpress.XtraEditors.SimpleButton btn_checkUpdate;
        private DevExpress.XtraEditors.SimpleButton btn_restore;

        public UcAbout(string version)
        {
            InitializeComponent();
            this.lbl_resname.Text = BaseConfig.SoftName;
            // Only the free user level gets the leading-space free text. Any other level shows the
            // VIP text, e.g. version "2.1" gives "当前版本：VIP版V2.1".
            this.lbl_update.Text = BaseConfig.UserInfo.UserLevel == Common.UserLevel.免费用户 ? "   当前版本：免费版V" + version : "当前版本：VIP版V" + version;
            // The end year is read from the clock when the panel is built.
            this.lbl_Msg.Text = "COPYRIGHT© 1995-" + System.DateTime.Now.Year + " TalsaTo Corporation ALL RIGHTS RESERVED.";
        }

        private void btn_checkUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                // The updater must sit in the startup folder. Otherwise only a prompt is shown and
                // the program keeps running.
                if (File.Exists(System.Windows.Forms.Application.StartupPath + @"\UpdateApp.exe"))
                {
                    new Common.UIPlus().ProcessApp(@"UpdateApp.exe", 1);
                    // This runs only after the updater has been launched, so the program does not
                    // quit without one.
                    Application.ExitThread();
                }
                else
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("升级程序不存在！", "系统提示");
                }
            }
            catch (Exception ex)
            {
                // Failures here are logged only, with no message to the user.
                Common.Logs.Error(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType, "软件升级", ex);
            }
        }

        private void btn_restore_Click(object sender, EventArgs e)
        {
            try
            {
                // If there is no library file, nothing happens and no message appears.
                if (File.Exists(System.Windows.Forms.Application.StartupPath + @"\library.xml"))
                {
                    System.IO.File.Delete(System.Windows.Forms.Application.StartupPath + @"\library.xml");
                    // Runs only after the file has been deleted.
                    Seting.XmlConfig.Instance().InitRuleWords();
                    DevExpress.XtraEditors.XtraMessageBox.Show("恢复成功！");
                }
            }
            catch (Exception)
            {
                // A failed delete or re-initialisation gives only this generic message, and the
                // exception is discarded.
                DevExpress.XtraEditors.XtraMessageBox.Show("恢复失败！");
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The click handlers for both buttons are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl_update = new DevExpress.XtraEditors.LabelControl();
            this.lbl_resname = new DevExpress.XtraEditors.LabelControl();
            this.lbl_Msg = new DevExpress.XtraEditors.LabelControl();
            this.btn_checkUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.btn_restore = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lbl_update
            // 
            this.lbl_update.Location = new System.Drawing.Point(38, 66);
            this.lbl_update.Name = "lbl_update";
            this.lbl_update.Size = new System.Drawing.Size(106, 14);
            this.lbl_update.TabIndex = 0;
            this.lbl_update.Text = "当前版本：";
            // 
            // lbl_resname
            // 
            this.lbl_resname.Location = new System.Drawing.Point(38, 28);
            this.lbl_resname.Name = "lbl_resname";
            this.lbl_resname.Size = new System.Drawing.Size(84, 14);
            this.lbl_resname.TabIndex = 1;
            this.lbl_resname.Text = "软件名称";
            // 
            // lbl_Msg
            // 
            this.lbl_Msg.Location = new System.Drawing.Point(38, 106);
            this.lbl_Msg.Name = "lbl_Msg";
            this.lbl_Msg.Size = new System.Drawing.Size(236, 14);
            this.lbl_Msg.TabIndex = 2;
            this.lbl_Msg.Text = "COPYRIGHT";
            // 
            // btn_checkUpdate
            // 
            this.btn_checkUpdate.Location = new System.Drawing.Point(179, 144);
            this.btn_checkUpdate.Name = "simpleButton1";
            this.btn_checkUpdate.Size = new System.Drawing.Size(95, 23);
            this.btn_checkUpdate.TabIndex = 3;
            this.btn_checkUpdate.Text = "检查更新";
            this.btn_checkUpdate.Click += new System.EventHandler(this.btn_checkUpdate_Click);
            // 
            // btn_restore
            // 
            this.btn_restore.Location = new System.Drawing.Point(38, 144);
            this.btn_restore.Name = "simpleButton2";
            this.btn_restore.Size = new System.Drawing.Size(84, 23);
            this.btn_restore.TabIndex = 4;
            this.btn_restore.Text = "恢复默认";
            this.btn_restore.Click += new System.EventHandler(this.btn_restore_Click);
            // 
            // UcAbout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btn_restore);
            this.Controls.Add(this.btn_checkUpdate);
            this.Controls.Add(this.lbl_Msg);
            this.Controls.Add(this.lbl_resname);
            this.Controls.Add(this.lbl_update);
            this.Name = "UcAbout";
            this.Size = new System.Drawing.Size(330, 230);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
