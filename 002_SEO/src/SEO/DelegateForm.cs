/*
 * Builds its whole layout in code and routes every server call through Run, which turns any
 * exception into a log entry and one error box, so a failed call never escapes an event handler.
 * The submit, renew and extend calls pass their reply to Done, which shows one message and reports
 * success. The list and record calls fall back to an empty list when the reply or its list is
 * null. The row actions share SelectedKey to find the keyword they act on, and it prompts the user
 * when no row is chosen.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common;
using DevExpress.XtraEditors;
using Model.Client;
using SEO.Dal;

namespace SEO
{
    /// <summary>
    /// The managed-optimisation window, opened by Login instead of Main for delegate accounts: the account's
    /// delegated keywords of one status (Dal.DelegateSeo.GetList), with their renewal, extension and daily ranks,
    /// and new keywords of one site handed over for optimisation at a price (SendList). Closing it ends the program.
    /// </summary>
    public class DelegateForm : BaseForm
    {
        /// <summary>
        /// Filled with the enum's names, which GetNames orders by value; LoadKeys casts the
        /// selected index straight back to KeyDelegateStatus, so the two agree only while the
        /// values run 0, 1, 2 and onward.
        /// </summary>
        private readonly ComboBoxEdit cmbStatus = new ComboBoxEdit { Width = 100 };
        private readonly DataGridView gridKeys = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
        private readonly ComboBoxEdit cmbUrl = new ComboBoxEdit { Width = 200 };
        private readonly MemoEdit txtKeywords = new MemoEdit { Width = 260, Height = 60 };
        private readonly SpinEdit txtPrice = new SpinEdit { Width = 70 };

        public DelegateForm()
        {
            this.Text = "托管优化 - " + BaseConfig.UserInfo.Username;
            this.Size = new Size(900, 600);
            this.StartPosition = FormStartPosition.CenterScreen;
            foreach (string status in Enum.GetNames(typeof(KeyDelegateStatus)))
            {
                cmbStatus.Properties.Items.Add(status);
            }
            // The index is set before the handler is attached on the next line, so this first
            // selection loads nothing; the Load event does the first load.
            cmbStatus.SelectedIndex = 0;
            cmbStatus.SelectedIndexChanged += delegate { LoadKeys(); };
            foreach (UrlInfo url in BaseConfig.UrlList)
            {
                cmbUrl.Properties.Items.Add(url.Url);
            }
            txtPrice.Maximum = 100000;
            FlowLayoutPanel top = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
            top.Controls.AddRange(new Control[] { new LabelControl { Text = "状态", Padding = new Padding(0, 6, 0, 0) }, cmbStatus,
                Button("刷新", delegate { LoadKeys(); }), Button("续费", RenewalKey), Button("延长期限", AddEndDayKey), Button("排名记录", ShowRecord) });
            FlowLayoutPanel bottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 70 };
            bottom.Controls.AddRange(new Control[] { new LabelControl { Text = "网站" }, cmbUrl, new LabelControl { Text = "关键词（一行一个）" }, txtKeywords,
                new LabelControl { Text = "价格" }, txtPrice, Button("提交托管", SendKeys) });
            // The grid is added before the docked bars: WinForms lays out docking from the
            // last-added control back, so the top and bottom bars claim their edges first and the
            // grid fills what remains.
            this.Controls.Add(gridKeys);
            this.Controls.Add(top);
            this.Controls.Add(bottom);
            this.Load += delegate { LoadKeys(); };
            this.FormClosed += delegate { Application.Exit(); };
        }

        private static SimpleButton Button(string text, EventHandler click)
        {
            SimpleButton button = new SimpleButton { Text = text, AutoSize = true };
            button.Click += click;
            return button;
        }

        private void LoadKeys()
        {
            Run(delegate
            {
                DataType.Get_DelegateSeo.Get get = DelegateSeo.GetList(BaseConfig.UserInfo, (KeyDelegateStatus)cmbStatus.SelectedIndex);
                // Binding an empty List of Model still generates one column per property, so the
                // column lookups below find their columns even when the server sent nothing.
                gridKeys.DataSource = get == null || get.List == null ? new List<DataType.Get_DelegateSeo.Model>() : get.List;
                gridKeys.Columns["KeyId"].Visible = false;
                gridKeys.Columns["Keyword"].HeaderText = "关键词";
                gridKeys.Columns["Status"].HeaderText = "状态";
            });
        }

        private void SendKeys(object sender, EventArgs e)
        {
            // Each line is trimmed and blank lines are dropped; for example, the lines "seo ", ""
            // and " tools" give two keys, "seo" and "tools". Duplicate lines are kept.
            List<CheckKey> keys = txtKeywords.Lines.Select(k => k.Trim()).Where(k => k != "").Select(k => new CheckKey { Keyword = k }).ToList();
            if (cmbUrl.Text.Trim() == "" || keys.Count == 0)
            {
                XtraMessageBox.Show("请选择网站并填写关键词！", "提示");
                return;
            }
            Run(delegate
            {
                // The price is truncated to int, so 12.9 is sent as 12; the box is cleared and the
                // list reloaded only when Done reports success.
                if (Done(DelegateSeo.SendList(BaseConfig.UserInfo, cmbUrl.Text.Trim(), keys, (int)txtPrice.Value)))
                {
                    txtKeywords.Text = "";
                    LoadKeys();
                }
            });
        }

        private void RenewalKey(object sender, EventArgs e)
        {
            DataType.Get_DelegateSeo.Model key = SelectedKey();
            // A null key means SelectedKey has already shown its prompt, so nothing more is done.
            if (key != null) Run(delegate { Done(DelegateSeo.RenewalKey(BaseConfig.UserInfo, key.KeyId)); });
        }

        private void AddEndDayKey(object sender, EventArgs e)
        {
            DataType.Get_DelegateSeo.Model key = SelectedKey();
            if (key != null) Run(delegate { Done(DelegateSeo.AddEndDayKey(BaseConfig.UserInfo, key.KeyId)); });
        }

        private void ShowRecord(object sender, EventArgs e)
        {
            DataType.Get_DelegateSeo.Model key = SelectedKey();
            if (key == null) return;
            Run(delegate
            {
                DataType.Get_KeyDelegateRecord.Get get = DelegateSeo.GetKeyDelegateRecord(BaseConfig.UserInfo, key.KeyId);
                List<DataType.Get_KeyDelegateRecord.Model> days = get == null || get.List == null ? new List<DataType.Get_KeyDelegateRecord.Model>() : get.List;
                // Each day becomes one line holding its date as yyyy-MM-dd and its rank, and the
                // keyword is the box's caption.
                XtraMessageBox.Show(days.Count == 0 ? "暂无排名记录" : string.Join(Environment.NewLine, days.Select(d => string.Format("{0:yyyy-MM-dd}  第 {1} 名", d.DayTime, d.Rank))), key.Keyword);
            });
        }

        private DataType.Get_DelegateSeo.Model SelectedKey()
        {
            // DataBoundItem is the row's bound Model; the as-cast gives null for a row without
            // one, so both null cases lead to the prompt.
            DataType.Get_DelegateSeo.Model key = gridKeys.CurrentRow == null ? null : gridKeys.CurrentRow.DataBoundItem as DataType.Get_DelegateSeo.Model;
            if (key == null)
            {
                XtraMessageBox.Show("请先选择关键词！", "提示");
            }
            return key;
        }

        /// <summary>Shows the server's answer; true when it did the work.</summary>
        private static bool Done(DataType.ReplyBase reply)
        {
            XtraMessageBox.Show(reply == null ? "服务器没有回应，请稍后再试！" : reply.IsError ? reply.Error : "操作成功！", "提示");
            return reply != null && !reply.IsError;
        }

        private static void Run(MethodInvoker action)
        {
            try
            {
                // The action runs synchronously on the UI thread, so the window does not respond
                // until the server call returns.
                action();
            }
            catch (Exception ex)
            {
                Logs.Error("托管优化", ex);
                XtraMessageBox.Show("连接服务器失败，请检查网络后重试！", "错误");
            }
        }
    }
}
