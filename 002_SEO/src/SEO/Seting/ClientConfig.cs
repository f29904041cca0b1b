/*
 * Keeps the per-machine client settings in an XML file whose location comes from the
 * Root/ConfigPath node of the embedded StaticConfig resource, and mirrors that file's text in
 * ConfigString. The constructor resolves the path and loads the text. Each getter then parses
 * ConfigString afresh. Each writer edits a parsed copy, saves it to ConfigPath and re-reads the
 * file, so the next getter sees the saved state. Besides the file, it checks and sets a start-up
 * entry under the HKLM Run key, tracks a hotkey marker file beside the executable, and exposes
 * user32/kernel32 imports for hotkeys and global atoms. Instance hands out one lazily built shared
 * object.
 */
using System;
using Microsoft.Win32;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using Common;
using Model.Client;
using System.Runtime.InteropServices;
using BLL.Client.Properties;

namespace SEO.Seting
{
    /// <summary>
    /// 客户端配置
    /// </summary>
    public class ClientConfig
    {
        /// <summary>
        /// 开机启动命令
        /// </summary>
        public static string RegStartUp;
        /// <summary>
        /// 更新接口
        /// </summary>
        public const string UpdateInterface = "http://update.updates.example/newupdate/";
        /// <summary>
        /// 接口地址
        /// </summary>
        public const string InterFace = "http://api.service.example/Interface.ashx";
        /// <summary>
        /// 快捷键占用文件
        /// </summary>
        public readonly string HotKeyPath;
        /// <summary>
        /// 获取或设置 基本配置信息
        /// </summary>
        public Model.Client.BaseConfigInfo BaseConfig { get; set; }
        /// <summary>
        /// Runs once before the class is first used, so RegStartUp is ready for both the instance
        /// AutoStartUp check and the static SetAutoStartUp.
        /// </summary>
        static ClientConfig()
        {
            // The command the Run entry must hold to count as this program's: the launcher next to
            // this executable, with a switch built from the enum member's name, e.g.
            // <StartupPath>\LaunchSEO.exe /startup. AutoStartUp and SetAutoStartUp compare the
            // registry value with this exact string, so changing it makes existing entries fail
            // that comparison.
            ClientConfig.RegStartUp = Application.StartupPath + @"\LaunchSEO.exe /" + AutoUpdateType.startup;
        }

        private static ClientConfig _config;
        public static ClientConfig Instance
        {
            get
            {
                // Built on first access and reused after that; no lock is taken here, unlike
                // XmlConfig.Instance.
                return ClientConfig._config ?? (ClientConfig._config = new ClientConfig());
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ClientConfig()
        {
            // Marker file beside the executable; whether it exists is all that HasHotKey reports.
            this.HotKeyPath = Application.StartupPath + @"\hotkey.lock";

            #region 初始化配置文件
            // Must run before the file read below. It yields an empty string when the resource
            // lacks Root/ConfigPath, and File.Exists on that is false.
            this.ConfigPath = this.InitStaticConfigPath();
            // When the file is missing, ConfigString stays empty. Members that call LoadXml on it
            // (AutoLogin, UserInfo, ReadConfig, the WriteConfig overloads, ClientType) then throw
            // an XmlException, because there is no root element.
            this.ConfigString = string.Empty;
            if (File.Exists(this.ConfigPath))
            {
                // Read once here. Later changes are picked up only through this class's own
                // writers, which reload the file after saving.
                this.ConfigString = FileBase.GetFileString(this.ConfigPath);
            }
            #endregion
        }

        public void WriteConfig(string xmlString) {
        }


        /// <summary> 判断是否安装了IE 
        /// <returns>返回IE版本号，没有安装IE时返回null</returns> 
        /// </summary> 
        public string GetIEversion()
        {
            RegistryKey key;
            string keyIE = @"SOFTWARE\Microsoft\Internet Explorer";
            // 打开HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Internet Explorer 
            key = Registry.LocalMachine.OpenSubKey(keyIE);
            // OpenSubKey returns null when the key does not exist, and that case is reported as
            // null (no IE).
            if (key != null)
            {
                object version = key.GetValue("Version");
                // The handle is released before either return below.
                key.Close();
                // A key without a Version value also yields null; otherwise the stored value's
                // ToString() is returned unchanged.
                if (version == null)
                    return null;
                else
                    return version.ToString();
            }
            else
                return null;
        }

        #region 开机启动
        /// <summary>
        /// 获取 开机启动状态
        /// </summary>
        public bool AutoStartUp
        {
            get
            {
                bool result = false;
                // Any failure lands in the catch and reads as not starting at boot. This includes
                // a null runKey when the Run key cannot be opened.
                try
                {
                    RegKey regKey = new RegKey();
                    // Opens the Run key read-only through RegKey, asking for the 64-bit registry
                    // view.
                    Microsoft.Win32.RegistryKey runKey = regKey.OpenSubKey(Registry.LocalMachine, @"Software\Microsoft\Windows\CurrentVersion\Run", false, RegKey.RegWow64Options.KEY_WOW64_64KEY);

                    // A missing \SEO.exe value defaults to an empty string. The result is true
                    // only when the value exists and equals RegStartUp character for character, so
                    // an entry pointing to another path counts as false.
                    result = runKey.GetValue(@"\SEO.exe", "").ToString() == RegStartUp;
                    runKey.Close();
                }
                catch (Exception)
                {
                    result = false;
                }
                return result;
            }
        }

        /// <summary>
        /// 设置开机启动
        /// </summary>
        /// <param name="value">是否开机启动</param>
        public static void SetAutoStartUp(bool value)
        {
            RegKey regKey = new RegKey();
            // A read-only handle is opened first only to compare the current value; a separate
            // writable handle is opened just for the change.
            Microsoft.Win32.RegistryKey runKey = regKey.OpenSubKey(Registry.LocalMachine, @"Software\Microsoft\Windows\CurrentVersion\Run", false, RegKey.RegWow64Options.KEY_WOW64_64KEY);
            if (runKey == null) return; // no start-up key to read (no Windows registry): nothing to set
            // Enabling writes the entry only when the current value differs from RegStartUp, so
            // calling this again with true rewrites nothing.
            if (value)
            {
                //首先检查自己是否已经是启动项，假如已经是， 则只写注册表项
                if (runKey.GetValue(@"\SEO.exe", "").ToString() != RegStartUp)
                {
                    try
                    {
                        // Opening for write needs rights on HKLM. If that or the write fails, the
                        // exception is logged and the method returns without rethrowing, so
                        // callers get no signal.
                        Microsoft.Win32.RegistryKey key = new RegKey().OpenSubKey(Registry.LocalMachine, @"Software\Microsoft\Windows\CurrentVersion\Run", true, RegKey.RegWow64Options.KEY_WOW64_64KEY);
                        key.SetValue(@"\SEO.exe", RegStartUp);
                        key.Close();
                    }
                    catch (Exception ex)
                    {
                        // The read handle is closed on the failure path too, before returning.
                        runKey.Close();
                        Logs.Error(ex);
                        return;
                    }
                }
                runKey.Close();
            }
            else
            {
                // Disabling removes the entry only when it holds this exact command, so a \SEO.exe
                // value pointing elsewhere is left in place.
                if (runKey.GetValue(@"\SEO.exe", "").ToString() == RegStartUp)
                {
                    try
                    {
                        Microsoft.Win32.RegistryKey key = new RegKey().OpenSubKey(Registry.LocalMachine, @"Software\Microsoft\Windows\CurrentVersion\Run", true, RegKey.RegWow64Options.KEY_WOW64_64KEY);
                        key.DeleteValue(@"\SEO.exe", false); //不存在的键不抛出异常 
                        key.Close();
                    }
                    catch (Exception ex)
                    {
                        runKey.Close();
                        Logs.Error(ex);
                        return;
                    }
                }
                runKey.Close();
            }
        }
        #endregion

        #region 自动登录

        /// <summary>
        /// 获取或设置自动登录状态
        /// </summary>
        public bool AutoLogin
        {
            get
            {
                // Parses the cached text, not the file, so it reflects the last load or save done
                // by this instance.
                XmlDocument doc = new XmlDocument(); doc.LoadXml(this.ConfigString);
                XmlNode node = doc.SelectSingleNode("Config/AutoLogin");
                if (node != null)
                {
                    // A missing node means false. Present text must be true or false in any letter
                    // case, or bool.Parse throws FormatException.
                    return bool.Parse(node.InnerText);
                }
                return false;
            }
            set
            {
                XmlDocument doc = new XmlDocument(); doc.LoadXml(this.ConfigString);
                XmlNode node = doc.SelectSingleNode("Config/AutoLogin");
                // If the node is absent nothing is added, but the document is still saved
                // unchanged.
                if (node != null)
                {
                    // Written lowercase, so the file holds true rather than True.
                    node.InnerText = value.ToString().ToLower();
                }
                doc.Save(ConfigPath);
                // Reloading from disk keeps ConfigString equal to what was written, which later
                // getters and writers start from.
                this.ConfigString = FileBase.GetFileString(ConfigPath);
            }
        }
        #endregion

        #region 快捷键

        /// <summary>
        /// 获取或设置是否存在快捷键
        /// </summary>
        public bool HasHotKey
        {
            get
            {
                // Reports only whether the marker file exists, not whether a hotkey is registered
                // with the system.
                return File.Exists(this.HotKeyPath);
            }
            set
            {
                try
                {
                    // Each branch acts only when the file's state differs from the requested one,
                    // so setting the same value twice does nothing.
                    if (!value && File.Exists(this.HotKeyPath))
                    {
                        //因为快捷键的启动方式为注册 而不是从配置文件中加载 所以不管实际上是否注册成功 都要去修改文件路径 避免重复注册形成冲突
                        File.Delete(this.HotKeyPath);
                    }
                    else if (value && !File.Exists(this.HotKeyPath))
                    {
                        // Close releases the stream File.Create returns, so the empty file is not
                        // left open and can later be deleted.
                        File.Create(this.HotKeyPath).Close();
                    }
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
        }

        #region Atom 快捷键
        /// <summary>
        /// 热键修饰键
        /// </summary>
        [Flags]
        public enum KeyModifiers
        {
            /// <summary>
            /// Values match the Win32 MOD_ALT, MOD_CONTROL, MOD_SHIFT and MOD_WIN bits that
            /// RegisterHotKey expects. The combined members are bitwise ORs, e.g. Alt_Ctrl is 1|2 =
            /// 3 and Alt_Ctrl_Shift is 1|2|4 = 7.
            /// </summary>
            None = 0,
            Alt = 1,
            Ctrl = 2,
            Shift = 4,
            WindowsKey = 8,
            Alt_Ctrl = Alt | Ctrl,
            Alt_Shift = Alt | Shift,
            Ctrl_Shift = Ctrl | Shift,
            Alt_Ctrl_Shift = Alt | Ctrl | Shift,
        }

        /// <summary>
        /// 注册热键
        /// </summary>
        /// <param name="hWnd">处理热键的窗口的句柄</param>
        /// <param name="id">定义热键ID（不能与其它ID重复）</param>
        /// <param name="fsModifiers">标识成对任何 WM_HOTKEY 消息的键是否必须一起按下</param>
        /// <param name="vk">定义热键的内容</param>
        /// <returns>如果函数成功，返回值为真。如果函数失败，返回值为假</returns>
        [DllImport("USER32.DLL", SetLastError = true)]
        public static extern bool RegisterHotKey(
            IntPtr hWnd,                //要定义热键的窗口的句柄
            int id,                     //定义热键ID（不能与其它ID重复）           
            KeyModifiers fsModifiers,   //标识热键是否在按Alt、Ctrl、Shift、Windows等键时才会生效
            int vk                      //定义热键的内容
            );

        /// <summary>
        /// 卸载快捷键
        /// </summary>
        /// <param name="hWnd">要取消热键的窗口的句柄</param>
        /// <param name="id">要取消热键的ID</param>
        /// <returns></returns>
        [DllImport("USER32.DLL", SetLastError = true)]
        public static extern bool UnregisterHotKey(
            IntPtr hWnd,                //要取消热键的窗口的句柄
            int id                      //要取消热键的ID
            );

        /// <summary>
        /// 定义GlobalAddAtom的API函数。
        /// 此函数为字符串申请唯一索引含义，如果申请成功，返回字符串的唯一索引；否则，返回0。
        /// </summary>
        /// <param name="lpString"></param>
        /// <returns></returns>
        [DllImport("kernel32", SetLastError = true)]
        public static extern short GlobalAddAtom(string lpString);

        /// <summary>
        /// 定义 GlobalDeleteAtom 函数。
        /// 此函数删除字符串的唯一索引含义，如果删除成功，返回值为0；如果失败，返回值非0。
        /// </summary>
        /// <param name="nAtom"></param>
        /// <returns></returns>
        [DllImport("kernel32", SetLastError = true)]
        public static extern short GlobalDeleteAtom(short nAtom);

        /// <summary>
        /// 获取惟一索引
        /// </summary>
        public short HotKey
        {
            get
            {
                // Each read calls GlobalAddAtom on the same fixed string. While the atom exists
                // every read returns the same value, but each read also raises its reference count
                // by one, so a GlobalDeleteAtom per read is needed to free it. Zero means failure.
                // String atoms lie in 0xC000–0xFFFF, so through this short signature the value
                // comes back negative, e.g. 0xC000 reads as -16384.
                return ClientConfig.GlobalAddAtom(@"2D8E4C98-1B20-443C-A1A3-3966426FF720-777");
            }
        }
        #endregion

        #endregion

        #region 用户信息
        /// <summary>
        /// 获取对象化的用户账户信息
        /// </summary>
        public UserInfo UserInfo
        {
            get
            {
                // Starts from a fresh UserInfo on each read; any of the three nodes that is
                // missing leaves that field at its default.
                UserInfo user = new UserInfo();
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(this.ConfigString);

                XmlNode userNameNode = doc.SelectSingleNode("Config/UserName");
                if (userNameNode != null)
                {
                    user.Username = userNameNode.InnerText;
                }

                XmlNode passwordNode = doc.SelectSingleNode("Config/UserPassword");
                if (passwordNode != null)
                {
                    // XmlConfig.Unprotect returns text it cannot decrypt unchanged, so a file
                    // holding an unencrypted password still yields it.
                    user.Password = XmlConfig.Unprotect(passwordNode.InnerText);
                }

                XmlNode siteIdNode = doc.SelectSingleNode("Config/SiteID");
                if (siteIdNode != null)
                {
                    user.SiteID = GuidPlus.StringToGuid(siteIdNode.InnerText);
                }

                return user;
            }
        }
        #endregion

        #region 读取固定配置
        /// <summary>
        /// 获取或设置 当前用户配置文件
        /// </summary>
        private string ConfigString { get; set; }

        /// <summary>
        /// 获取或设置当前PC的配置路径信息
        /// </summary>
        private string ConfigPath { get; set; }

        /// <summary>
        /// 获取配置文件路径
        /// </summary>
        /// <returns></returns>
        private string InitStaticConfigPath()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(Resources.StaticConfig);
            XmlNode node = doc.SelectSingleNode("Root/ConfigPath");
            if (node != null)
            {
                // The node text is taken as relative to the application folder, e.g. User.xml
                // gives <StartupPath>\User.xml. No check is made that the file exists.
                return string.Format("{0}\\{1}", Application.StartupPath, node.InnerText);
            }
            // An empty result makes the constructor skip loading.
            return string.Empty;
        }

        /// <summary>
        /// 写入配置
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        public void WriteConfig(string userName, string password)
        {
            // Edits the cached text rather than the file, then writes the whole document back,
            // replacing anything changed on disk since the last load.
            XmlDocument doc = new XmlDocument(); doc.LoadXml(this.ConfigString);
            XmlNode userNameNode = doc.SelectSingleNode("Config/UserName");
            // Only existing nodes are updated. A missing UserName or UserPassword node is not
            // created, so that value is dropped.
            if (userNameNode != null)
            {
                userNameNode.InnerText = userName;
            }

            XmlNode passwordNode = doc.SelectSingleNode("Config/UserPassword");
            if (passwordNode != null)
            {
                // Stored as the DPAPI-encrypted, Base64 form for the current Windows user, which
                // UserInfo reverses; an empty password stays empty.
                passwordNode.InnerText = XmlConfig.Protect(password);
            }
            doc.Save(ConfigPath);
            // Reloads so ConfigString matches the saved file.
            this.ConfigString = FileBase.GetFileString(ConfigPath);
        }

        /// <summary>
        /// 更新配置
        /// </summary>
        /// <param name="ui"></param>
        /// <param name="isFree"></param>
        public void WriteConfig(string ui, bool isFree)
        {
            XmlDocument doc = new XmlDocument(); doc.LoadXml(this.ConfigString);

            XmlNode uiNode = doc.SelectSingleNode("Config/UI");
            if (uiNode != null)
            {
                uiNode.InnerText = ui.ToString();
            }

            XmlNode isFreeNode = doc.SelectSingleNode("Config/IsFree");
            if (isFreeNode != null)
            {
                // bool.ToString() writes True or False capitalised, unlike the lowercase AutoLogin
                // setter; bool.Parse in ReadConfig accepts both.
                isFreeNode.InnerText = isFree.ToString();
            }
            doc.Save(ConfigPath);
            this.ConfigString = FileBase.GetFileString(ConfigPath);
        }

        /// <summary>
        /// 读取配置和皮肤
        /// </summary>
        public BaseConfigInfo ReadConfig()
        {
            BaseConfigInfo baseConfig = new BaseConfigInfo();

            XmlDocument doc = new XmlDocument(); doc.LoadXml(this.ConfigString);
            if (doc.DocumentElement != null)
            {
                // The stored UI ID is accepted only if the embedded StaticConfig lists it under
                // FixedSetting/UIs. An unknown ID leaves both UI and UIName unset.
                XmlNode node = doc.DocumentElement.SelectSingleNode("UI");
                if (node != null)
                {
                    string curUI = node.InnerText.Trim();
                    XmlDocument staticConfig = new XmlDocument();
                    staticConfig.LoadXml(Resources.StaticConfig);
                    if (staticConfig.DocumentElement != null)
                    {
                        XmlNode xmlNode = staticConfig.DocumentElement.SelectSingleNode(@"FixedSetting/UIs/UI[@ID='" + curUI + @"']");
                        if (xmlNode != null)
                        {
                            // UIName is taken from that entry's Name attribute.
                            if (xmlNode.Attributes != null) baseConfig.UIName = xmlNode.Attributes["Name"].Value;
                            baseConfig.UI = curUI;
                        }
                    }
                }
            }
            // Falls back to a fixed skin name when no listed UI was found. UIName is therefore
            // non-empty on return, while UI may still be unset.
            if (string.IsNullOrEmpty(baseConfig.UIName))
            {
                baseConfig.UIName = "DevExpress Style";
            }
            // IsFree, AutoLogin and ClientType are required here. A missing node throws
            // NullReferenceException and unparsable text throws, unlike the AutoLogin property,
            // which treats a missing node as false.
            baseConfig.IsFree = bool.Parse(doc.DocumentElement.SelectSingleNode("IsFree").InnerText.Trim());
            baseConfig.AutoLogin = bool.Parse(doc.DocumentElement.SelectSingleNode("AutoLogin").InnerText.Trim());
            // Enum.Parse accepts either a member name or its numeric value as text.
            baseConfig.ClientType = (ClientType)Enum.Parse(typeof(ClientType), doc.DocumentElement.SelectSingleNode("ClientType").InnerText.Trim());
            // The UserInfo property parses ConfigString again to fill the account fields.
            baseConfig.UserInfo = this.UserInfo;
            return baseConfig;
        }

        /// <summary>
        /// 客户端类型
        /// </summary>
        public ClientType ClientType
        {
            get
            {
                XmlDocument doc = new XmlDocument(); doc.LoadXml(this.ConfigString);
                // Parses the cached text on each read. A missing ClientType node, or text that is
                // neither a member name nor a number, throws.
                return (ClientType)Enum.Parse(typeof(ClientType), doc.DocumentElement.SelectSingleNode("ClientType").InnerText.Trim());
            }
        }

        #endregion
    }
}
