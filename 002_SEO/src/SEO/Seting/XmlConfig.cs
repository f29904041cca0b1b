/*
 * Holds the application's AppConfig, a list of saved user accounts loaded from Config.xml in the
 * application folder, shared through a lazily created, lock-guarded single instance. AddUser and
 * RemoveUser change the list in memory and persist it through SaveConfig, which drops repeated
 * user names before serialising. Protect and Unprotect wrap passwords with DPAPI for the current
 * Windows user plus Base64; AppConfig.User and ClientConfig call them so passwords reach disk
 * encrypted. The rule-word part keeps a downloaded Rule.xml no more than about a week old and
 * tests keywords against its entries by substring.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Common;
using Newtonsoft.Json;

namespace SEO.Seting
{
    /// <summary>
    /// 客户端配置
    /// </summary>
    public class XmlConfig
    {
        private static XmlConfig _configSet;
        private static readonly object padLock = new object();
        /// <summary>
        /// 配置文件路径
        /// </summary>
        private readonly String configPath;

        /// <summary>
        /// 构造函数
        /// </summary>
        private XmlConfig()
        {
            this.configPath = Application.StartupPath + "\\Config.xml";
            try
            {
                var document = new XmlDocument();
                // An existing file is loaded and deserialised. A missing one is replaced by an
                // empty account list that is written at once, so the file exists after the first
                // run.
                if (File.Exists(this.configPath))
                {
                    document.Load(this.configPath);
                    this.Config = DbXml.DeserializeXml<AppConfig>(document.OuterXml);
                }
                else
                {
                    if (this.Config == null)
                    { 
                        this.Config = new AppConfig();
                        this.Config.Users = new List<AppConfig.User>();
                    }
                    this.SaveConfig();
                }
            }
            catch (Exception ex)
            {
                Logs.Error("初始化XmlConfig设置发生错误：", ex);
                // Any load failure, such as malformed XML, is logged and leaves an empty list in
                // memory. The unreadable file stays until the next SaveConfig overwrites it with
                // this list.
                this.Config = new AppConfig { Users = new List<AppConfig.User>() };
            }
        }

        #region 单点实现

        /// <summary>
        ///  单点实现-----确保整个系统中该类的唯一实例，并提供一个访问它的全局访问点。 
        /// </summary>
        /// <returns></returns>
        public static XmlConfig Instance()
        {
            if (_configSet == null)    //判断类是否有被实例化，如果没有则执行同步块
            {
                lock (padLock)     //线程互斥锁
                {
                    // The constructor, including its file read or first save, runs at most once.
                    if (_configSet == null)       //完成了偷跑的线程的操作的处理
                        _configSet = new XmlConfig();       //创建一个类的实例对象
                }
            }
            return _configSet;    //返回类的唯一实例
        }

        #endregion 单点实现

        #region 全局参数

        public AppConfig Config { get; set; }

        #endregion

        #region 本地用户帐户部分 => public void

        /// <summary>
        /// 移除用户
        /// </summary>
        /// <param name="username">用户名</param>
        public void RemoveUser(string username)
        {
            try
            {
                if (this.Config.Users != null)
                {
                    // Matching is exact and case-sensitive on UserName. Only the first match is
                    // removed, and the file is saved only when one was found.
                    var find = this.Config.Users.Find(m => m.UserName == username);
                    if (find != null)
                    {
                        this.Config.Users.Remove(find);
                        this.SaveConfig();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so callers cannot tell whether the removal
                // reached disk.
                Logs.Error("移除用户时发生错误：", ex);
            }
        }

        /// <summary>
        /// 添加用户（存在则修改）
        /// </summary>
        /// <param name="username">用户名</param>
        /// <param name="password">密码</param>
        public void AddUser(string username, string password)
        {
            try
            {
                if (this.Config.Users != null)
                {
                    var find = this.Config.Users.Find(m => m.UserName == username);
                    // A new name is appended. An existing name keeps its entry and only the
                    // password changes, since the name assigned equals the one matched.
                    if (find == null)
                    {
                        this.Config.Users.Add(new AppConfig.User { UserName = username, PassWord = password });
                    }
                    else
                    {
                        find.UserName = username;
                        find.PassWord = password;
                    }

                    // Saved on every call while the list exists; a null list makes the call do
                    // nothing.
                    this.SaveConfig();
                }
            }
            catch (Exception ex)
            {
                Logs.Error("添加用户时发生错误：", ex);
            }
        }

        /// <summary>
        /// 加密要保存的密码（当前Windows用户的DPAPI），空值原样返回
        /// </summary>
        public static string Protect(string password)
        {
            // Null or empty input comes back unchanged, so an empty password stays empty in the
            // file.
            if (string.IsNullOrEmpty(password)) return password;
            // The UTF-8 bytes are encrypted under the current Windows user's DPAPI key and
            // Base64-encoded, so the result can be decrypted only under that user's account.
            return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(password), null, DataProtectionScope.CurrentUser));
        }

        /// <summary>
        /// 解密保存的密码；无法解密的（旧版保存的明文）原样返回
        /// </summary>
        public static string Unprotect(string saved)
        {
            try
            {
                // Text that was never encrypted usually fails Base64 decoding with
                // FormatException. Text that happens to be valid Base64, such as abcd, decodes but
                // fails DPAPI with CryptographicException.
                return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(saved), null, DataProtectionScope.CurrentUser));
            }
            catch (Exception)
            {
                // In either case, and for null input, the input is returned as it is.
                return saved;
            }
        }

        /// <summary>
        /// 保存配置
        /// </summary>
        public void SaveConfig()
        {
            try
            {  
                if(this.Config.Users != null)
                {
                    //去除重复用户
                    List<AppConfig.User> users = new List<AppConfig.User>();
                    foreach (var user in this.Config.Users)
                    {
                        // Keeps the first entry for each user name in list order, e.g. users a, b,
                        // a become a, b, so a later duplicate's password is discarded.
                        if (!users.Exists(m => m.UserName == user.UserName))
                        {
                            users.Add(user);
                        }
                    }
                    this.Config.Users = users;
                }

                // Serialising reads SavedPassWord, so passwords are encrypted at this point.
                var xml = DbXml.SerializeXml<AppConfig>(this.Config);
                if (!Directory.Exists(Application.StartupPath + "\\Temp"))
                {
                    Directory.CreateDirectory(Application.StartupPath + "\\Temp");
                }

                // The file is written only once the Temp folder under the application folder
                // exists. If the folder cannot be created, CreateDirectory throws and the catch
                // logs it without writing.
                if (Directory.Exists(Application.StartupPath + "\\Temp"))
                {
                    var document = new XmlDocument();
                    // Reparsing the serialised text before Save means malformed output throws here
                    // instead of overwriting Config.xml.
                    document.LoadXml(xml);
                    document.Save(this.configPath);
                }
            }
            catch (Exception ex)
            {
                Logs.Error("保存配置文件时发生错误：", ex);
            }
        }

        #endregion

        #region 规则词
        public void InitRuleWords()
        {
            try
            {
                var ruleFile = Application.StartupPath + "\\Rule.xml";
                if (File.Exists(ruleFile))
                {
                    var fileInfo = new System.IO.FileInfo(ruleFile);
                    // TimeSpan.Days counts whole days, so a file 7 days and 23 hours old is kept,
                    // while one 8 days old is deleted and fetched again.
                    if ((DateTime.Now - fileInfo.LastWriteTime).Days > 7)
                    {
                        File.Delete(ruleFile);
                    }
                }
                if (!File.Exists(ruleFile))
                {
                    // 下载规则文件
                    HttpClient client = new HttpClient("https://rules.example/SeoRule.xml");
                    var xml = client.GetString();
                    XmlDocument document = new XmlDocument();
                    // The downloaded text is parsed before saving, so only well-formed XML reaches
                    // Rule.xml. On any failure nothing is written, and the next call tries again.
                    document.LoadXml(xml);
                    document.Save(ruleFile);
                }
            }
            catch (Exception ex)
            {
                Logs.Error("初始化规则词时发生错误：", ex);
            }
        }

        public bool CheckRuleKeyword(string key)
        {
            bool isRiskKeyword = false;
            try
            {
                // Reloads Rule.xml on every call and checks the child nodes of the document's
                // first node.
                var document = new XmlDocument();
                document.Load(Application.StartupPath + "\\Rule.xml");
                var xList = document.FirstChild.ChildNodes;
                foreach (XmlNode xmlNode in xList)
                {
                    // Matches in either direction: key buy cheap hits an entry cheap, and key
                    // cheap hits an entry cheapest. An empty entry, or an empty key, matches
                    // anything.
                    if (key.Contains(xmlNode.InnerText) || xmlNode.InnerText.Contains(key))
                    {
                        isRiskKeyword = true;
                        break;
                    }
                }
            }
            catch (Exception) { }
            // A missing or unreadable file, or a null key, ends in the empty catch and reports
            // false.
            return isRiskKeyword;
        }
        #endregion
    }

    /// <summary>
    /// 程序配置
    /// </summary>
    public class AppConfig {
        /// <summary>
        ///  用户账户信息
        /// </summary>
        public List<User> Users{ get; set; }

        public class User
        {
            public string UserName { get; set; }
            /// <summary>
            /// PassWord holds the clear text in memory and is left out of the XML. SavedPassWord
            /// carries it to and from the file under the element name PassWord.
            /// </summary>
            [XmlIgnore]
            public string PassWord { get; set; }
            /// <summary>
            /// 文件中的密码（加密保存）
            /// </summary>
            [XmlElement("PassWord")]
            public string SavedPassWord
            {
                // Serialising calls this getter, so each save writes the DPAPI-encrypted form.
                get { return XmlConfig.Protect(this.PassWord); }
                // Deserialising calls this setter. Text that cannot be decrypted, such as an
                // unencrypted password, is kept as it is, so the next save encrypts it.
                set { this.PassWord = XmlConfig.Unprotect(value); }
            }
        }
    }
}
