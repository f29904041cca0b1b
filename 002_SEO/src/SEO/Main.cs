/*
 * Builds the tool tree from the account's configuration, with each tool node's Tag holding its
 * type string and group nodes left without one. Selecting a node runs ShowTool, which looks the
 * type up in Panels, creates its panel once, caches it in panels, and switches between cached
 * panels by visibility. FindControl, OnlyShowPannel and UpdateUserInfo let other code reach those
 * cached panels. The window owns a notification icon and a global hot key: the hot key is
 * registered on Load and released on close, together with the static alert handler, before the
 * application exits.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Common;
using DevExpress.XtraBars.Alerter;
using Model.Client;
using SEO.Dal;
using SEO.Seting;
using SEO.UserControls;

namespace SEO
{
    /// <summary>
    /// The main window shown after login: on the left the tools the server granted (BaseConfig.HomeTools, then
    /// each group of BaseConfig.ToolBoxGrops) and About; a click shows that tool's panel, created once, docked on
    /// the right. The first panel shown starts the account, site-list and message checks. Closing it ends the program.
    /// </summary>
    public class Main : BaseForm
    {
        /// <summary>The panel of each StaticConfig tool type, and of About.</summary>
        private static readonly Dictionary<string, Func<Control>> Panels = new Dictionary<string, Func<Control>>
        {
            { "Index", () => new UcIndex() },
            { "KeywordsManage", () => new UcKeywords(new UcKeywordsManage(KeywordsType.全部状态)) },
            { "CaseQuery", () => new UcKeywordsManage(KeywordsType.案例查询) },
            { "DigFromSite", () => new UcKeywordsDig(KeywordsDigType.FromSite) },
            { "DigBatch", () => new UcKeywordsDig(KeywordsDigType.Batch) },
            { "DigFromWeb", () => new UcKeywordsDig(KeywordsDigType.FromWeb) },
            { "DigKeyword", () => new UcKeywordsDig(KeywordsDigType.Keyword) },
            { "DigIndependent", () => new UcKeywordsDig(KeywordsDigType.Independent) },
            { "DigBatchCache", () => new UcKeywordsDig(KeywordsDigType.BatchCache) },
            { "DigBatchCacheImport", () => new UcKeywordsDig(KeywordsDigType.BatchCacheImport) },
            { "KeywordsSort", () => new UcKeywordsSort() },
            { "SiteContrast", () => new UcSiteContrast() },
            { "Whois", () => new UcWhois() },
            { "About", () => new UcAbout(System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString()) },
        };

        /// <summary>
        /// The Windows message posted when a registered hot key is pressed; WndProc reacts to it.
        /// </summary>
        private const int WM_HOTKEY = 0x312;
        /// <summary>
        /// Each node's image index points into this shared ImageList; AddTool appends exactly one
        /// image per node, so the indexes follow insertion order.
        /// </summary>
        private readonly TreeView treeTools = new TreeView { Dock = DockStyle.Left, Width = 190, HideSelection = false, ItemHeight = 36, ImageList = new ImageList { ImageSize = new Size(32, 32), ColorDepth = ColorDepth.Depth32Bit } };
        private readonly Panel panelContent = new Panel { Dock = DockStyle.Fill };
        private readonly NotifyIcon notifyIcon = new NotifyIcon { Icon = SystemIcons.Application };
        /// <summary>
        /// Panels created so far, keyed by tool type; a panel stays in panelContent once added and
        /// is only hidden, so its state survives switching tools.
        /// </summary>
        private readonly Dictionary<string, Control> panels = new Dictionary<string, Control>();
        private BaseClientControl firstPanel;
        /// <summary>
        /// Set only when registration succeeded, so UnregisterHotKey skips its calls otherwise.
        /// </summary>
        private bool hotKeyRegistered;

        public Main()
        {
            base.Name = "Main";
            this.Text = BaseConfig.SoftName;
            this.Size = new Size(1200, 760);
            this.StartPosition = FormStartPosition.CenterScreen;
            foreach (ToolInfo tool in BaseConfig.HomeTools)
            {
                AddTool(treeTools.Nodes, tool.Type, tool.Name, tool.Image);
            }
            foreach (ToolboxGroupInfo group in BaseConfig.ToolBoxGrops)
            {
                TreeNode node = treeTools.Nodes.Add(group.GroupName);
                foreach (ToolInfo tool in group.Tools)
                {
                    AddTool(node.Nodes, tool.Type, tool.Name, tool.Image);
                }
            }
            // About is appended last, with a blank image, after all granted tools; its Tag maps to
            // UcAbout in Panels.
            AddTool(treeTools.Nodes, "About", "关于", new Bitmap(32, 32));
            treeTools.ExpandAll();
            // Group nodes have no Tag, so selecting one passes null and ShowTool returns without
            // changing the panel.
            treeTools.AfterSelect += delegate(object sender, TreeViewEventArgs e) { ShowTool(e.Node.Tag as string, e.Node.Text); };
            this.Controls.Add(panelContent);
            this.Controls.Add(treeTools);
            notifyIcon.Text = BaseConfig.SoftName;
            notifyIcon.DoubleClick += delegate { MiniForm(true); };
            notifyIcon.Visible = true;
            // The event is static, so the handler is removed again on close; otherwise the event
            // would keep this window referenced.
            BaseClientControl.OnAlertClick += Main_OnAlertClick;
            this.Load += delegate { RegisterHotKey(); };
            // Setting SelectedNode raises AfterSelect, which shows that tool's panel.
            this.Shown += delegate { if (treeTools.Nodes.Count > 0) SelectFirstTool(treeTools.Nodes[0]); };
            this.FormClosed += delegate
            {
                BaseClientControl.OnAlertClick -= Main_OnAlertClick;
                UnregisterHotKey();
                notifyIcon.Dispose();
                Application.Exit();
            };
        }

        private void AddTool(TreeNodeCollection nodes, string type, string name, Image image)
        {
            // A missing image becomes a blank 32x32 bitmap so every node still adds one image and
            // the indexes stay aligned.
            treeTools.ImageList.Images.Add(image ?? new Bitmap(32, 32));
            int index = treeTools.ImageList.Images.Count - 1;
            nodes.Add(new TreeNode(name, index, index) { Tag = type });
        }

        private void SelectFirstTool(TreeNode node)
        {
            // A tool node, or a node without children, is selected itself; a group is replaced by
            // its first child. For example, with no HomeTools the first node is a group and its
            // first tool is shown, while an empty group selects the group and shows nothing.
            treeTools.SelectedNode = node.Tag != null || node.Nodes.Count == 0 ? node : node.Nodes[0];
        }

        /// <summary>Shows the panel of a tool type, created on its first showing; a type without a panel shows nothing.</summary>
        private Control ShowTool(string type, string name)
        {
            Control panel;
            if (type == null)
            {
                return null;
            }
            // A cached panel is reused; otherwise the factory in Panels builds it, and a granted
            // type with no entry there returns null.
            if (!panels.TryGetValue(type, out panel))
            {
                Func<Control> create;
                if (!Panels.TryGetValue(type, out create))
                {
                    return null;
                }
                panel = create();
                panel.Dock = DockStyle.Fill;
                panels[type] = panel;
                panelContent.Controls.Add(panel);
            }
            foreach (Control other in panelContent.Controls)
            {
                other.Visible = other == panel;
            }
            this.Text = BaseConfig.SoftName + " - " + name;
            // Only the first BaseClientControl shown starts the checks; panels of other types do
            // not count, and later ones never replace it.
            if (firstPanel == null && panel is BaseClientControl)
            {
                firstPanel = (BaseClientControl)panel;
                // BeginInvoke queues ReLogin(true) to run after the current selection handling
                // finishes instead of inside it.
                firstPanel.BeginInvoke(new MethodInvoker(delegate { firstPanel.ReLogin(true); }));
            }
            return panel;
        }

        /// <summary>The hosted control of the given type (and name, unless it is empty), searched in every panel shown so far.</summary>
        public Control FindControl(Type controlType, string controlName)
        {
            return Find(panelContent.Controls, controlType, controlName);
        }

        private static Control Find(Control.ControlCollection controls, Type controlType, string controlName)
        {
            foreach (Control control in controls)
            {
                // The search is depth first in control order: a control that matches is returned
                // before its children are searched, and an empty name accepts any control of the
                // type.
                if (controlType.IsInstanceOfType(control) && (string.IsNullOrEmpty(controlName) || control.Name == controlName))
                {
                    return control;
                }
                Control found = Find(control.Controls, controlType, controlName);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>Shows one panel, if its tool is granted; index is the tab of Keywords and the KeywordsDigType of KeywordsDig.</summary>
        public void OnlyShowPannel(ClientPannelName pannel, int index)
        {
            // Keywords maps to KeywordsManage, and KeywordsDig maps to "Dig" plus the enum name of
            // index, so the value of KeywordsDigType.Batch gives DigBatch; an undefined index
            // gives a numeric name that matches no node.
            string type = pannel == ClientPannelName.Keywords ? "KeywordsManage" : pannel == ClientPannelName.KeywordsDig ? "Dig" + (KeywordsDigType)index : pannel.ToString();
            TreeNode node = FindNode(treeTools.Nodes, type);
            if (node != null)
            {
                treeTools.SelectedNode = node;
                // When the node was already selected, AfterSelect does not fire, so this direct
                // call shows the panel; otherwise it returns the panel already cached, so the tab
                // can be set.
                UcKeywords keywords = ShowTool(type, node.Text) as UcKeywords;
                if (keywords != null)
                {
                    keywords.SelectTabIndex(index);
                }
            }
        }

        private static TreeNode FindNode(TreeNodeCollection nodes, string type)
        {
            foreach (TreeNode node in nodes)
            {
                // type.Equals makes a null Tag on a group node simply fail to match, and the
                // group's children are searched next.
                TreeNode found = type.Equals(node.Tag) ? node : FindNode(node.Nodes, type);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>Fetches the account's score and money again (a new login) and shows them on the home panel.</summary>
        public void UpdateUserInfo()
        {
            // Only Score and Money are copied from the reply, so the rest of the stored account is
            // unchanged; a null reply leaves both values as they were, but the home panel is still
            // refreshed.
            DataType.Send_Login.Get get = new User().Login(BaseConfig.UserInfo.Username, BaseConfig.UserInfo.Password, BaseConfig.UserInfo.SiteID);
            if (get != null && get.BaseConfig != null && get.BaseConfig.UserInfo != null)
            {
                BaseConfig.UserInfo.Score = get.BaseConfig.UserInfo.Score;
                BaseConfig.UserInfo.Money = get.BaseConfig.UserInfo.Money;
            }
            // Gives null when the home panel has never been shown, and nothing is refreshed then.
            UcIndex index = FindControl(typeof(UcIndex), "") as UcIndex;
            if (index != null)
            {
                index.SetScore();
            }
        }

        /// <summary>A link in an alert: openSite fetches the authorised sites again, any other opens in the browser.</summary>
        private void Main_OnAlertClick(object sender, AlertClickEventArgs e)
        {
            // While firstPanel is still null, an openSite link falls to the second branch and is
            // handed to LinkUrl like any other link.
            if (e.Link == "openSite" && firstPanel != null)
            {
                firstPanel.ReLogin(false);
            }
            else if (!string.IsNullOrEmpty(e.Link))
            {
                Common.UIPlus.LinkUrl(e.Link);
            }
        }

        public void HideNotifyIcon()
        {
            notifyIcon.Visible = false;
        }

        /// <summary>Shows the window (true), or keeps it in the notification area only (false).</summary>
        public void MiniForm(bool show)
        {
            if (show)
            {
                this.ShowInTaskbar = true;
                this.Show();
                // Normal restores a minimized window before Activate brings it to the front.
                this.WindowState = FormWindowState.Normal;
                this.Activate();
            }
            else
            {
                // Hiding also drops the taskbar button, and the notification icon, which stays
                // visible, brings the window back on a double-click.
                this.Hide();
            }
        }

        /// <summary>Ctrl+Alt+S shows or hides the window (Windows only: the calls fail elsewhere, which is logged).</summary>
        private void RegisterHotKey()
        {
            try
            {
                // ClientConfig.Instance.HotKey is the id used both here and in UnregisterHotKey;
                // HasHotKey records whether registration worked.
                hotKeyRegistered = ClientConfig.RegisterHotKey(this.Handle, ClientConfig.Instance.HotKey, ClientConfig.KeyModifiers.Alt_Ctrl, (int)Keys.S);
                ClientConfig.Instance.HasHotKey = hotKeyRegistered;
            }
            catch (Exception ex)
            {
                Logs.Error("注册快捷键失败", ex);
            }
        }

        private void UnregisterHotKey()
        {
            if (!hotKeyRegistered)
            {
                return;
            }
            try
            {
                short hotKey = ClientConfig.Instance.HotKey;
                ClientConfig.UnregisterHotKey(this.Handle, hotKey);
                // The same id is also released as a global atom once the key is unregistered.
                ClientConfig.GlobalDeleteAtom(hotKey);
                ClientConfig.Instance.HasHotKey = false;
            }
            catch (Exception ex)
            {
                Logs.Error("注销快捷键失败", ex);
            }
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_HOTKEY)
            {
                // Any hot-key message sent to this window toggles it, with no check of which id
                // was pressed, and the message is still passed on to the base handler.
                MiniForm(!this.Visible);
            }
            base.WndProc(ref m);
        }
    }
}
