/*
 * Base class for client controls that, after login, refreshes the shared account state from the
 * server on background threads and shows status, message, notice and update alerts. ReLogin drives
 * it: it starts a thread that runs GetLocalList and then GetUrlList, and when checkall is set it
 * runs checkTimer_Elapsed once on a separate thread and then every three minutes through a timer.
 * Work done off the UI thread reaches controls only through BeginInvoke. Shared state is the
 * single BaseConfig held by ClientConfig.Instance, plus the static tooltip, lock and alert-click
 * members. Calls to the host form go through reflection, so the form only needs public methods
 * with matching names.
 */
using BLL.Client;
using Common;
using DevExpress.Utils;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraEditors;
using Model.Client;
using SEO.Dal;
using SEO.Seting;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Timers;
using System.Windows.Forms;
using System.Xml;

namespace SEO.UserControls
{
	public class BaseClientControl : ControlBase
	{
		/// <summary>
		/// Static, so every instance shares it: GetLocalList holds it around the login call, and
		/// only one control at a time can copy login results into the shared UserInfo.
		/// </summary>
		private static readonly object removeLock = new object();

		/// <summary>How often the checks of checkTimer_Elapsed run again after login.</summary>
		private const double CheckInterval = 180000.0;

		/// <summary>
		/// Created by the first ReLogin call that has checkall set, reused by later calls on the
		/// same control, and disposed together with the control.
		/// </summary>
		private System.Timers.Timer checkTimer;

		/// <summary>The controller of the last hint ShowToolTip showed, which ShowToolTip(null, null) hides.</summary>
		private static ToolTipController lastToolTip;

		public delegate void AlertClickEventHandler(object sender, AlertClickEventArgs e);

		/// <summary>
		/// Static, so one handler set serves every alert that AlertMessage creates in the process.
		/// </summary>
		public static event AlertClickEventHandler OnAlertClick;

		/// <summary>
		/// Does nothing here; derived controls may override it.
		/// </summary>
		public virtual void FocusUrl(string url)
		{
		}

		/// <summary>
		/// Returns null when there is no parent form, when the form has no public FindControl
		/// method, when the result is not a BaseClientControl, or when an exception occurs, which
		/// is logged and reported.
		/// </summary>
		protected internal BaseClientControl FindControl(Type controlType, string controlName = "")
		{
			BaseClientControl baseClientControl = null;
			try
			{
				if (base.ParentForm != null)
				{
					Type type = base.ParentForm.GetType();
					// Looks the method up by name only, so if the form declared overloads,
					// GetMethod would throw AmbiguousMatchException and land in the catch below.
					MethodInfo method = type.GetMethod("FindControl");
					if (method != null)
					{
						object obj = method.Invoke(base.ParentForm, new object[]
						{
							controlType,
							controlName
						});
						if (obj != null)
						{
							baseClientControl = obj as BaseClientControl;
						}
					}
				}
			}
			catch (Exception ex)
			{
				Logs.Error("FindControl", ex);
				OprBugs.Error("FindControl", ex, BugProduct.客户端, BaseConfig.UserInfo.Username, new string[]
				{
					controlType.FullName,
					controlName
				});
			}
			return baseClientControl;
		}

		/// <summary>
		/// Unlike FindControl, this matches the (ClientPannelName, int) signature exactly and has
		/// no try/catch, so an exception from the form's method reaches the caller wrapped in
		/// TargetInvocationException.
		/// </summary>
		protected internal void OnlyShowPannel(ClientPannelName pannel, int index)
		{
			if (base.ParentForm != null)
			{
				Type type = base.ParentForm.GetType();
				MethodInfo method = type.GetMethod("OnlyShowPannel", new Type[]
				{
					typeof(ClientPannelName),
					typeof(int)
				});
				if (method != null)
				{
					method.Invoke(base.ParentForm, new object[]
					{
						pannel,
						index
					});
				}
			}
		}

		/// <summary>
		/// The getter is protected and the setter public; every instance reads and writes the same
		/// ClientConfig.Instance object, so a change made through one control is seen by all of
		/// them.
		/// </summary>
		public BaseConfigInfo BaseConfig
		{
			protected get
			{
				return ClientConfig.Instance.BaseConfig;
			}
			set
			{
				ClientConfig.Instance.BaseConfig = value;
			}
		}

		protected internal void ReLogin(bool checkall = true)
		{
			try
			{
				UIPlus.Delay(3000);
				// Both calls run one after the other on the same thread, so the URL list is
				// fetched only after the login refresh has updated Score, Money and Password.
				new System.Threading.Thread(delegate()
				{
					this.GetLocalList();
					this.GetUrlList();
				}).Start();
				if (checkall)
				{
					UIPlus.Delay(5000);
					// Running the checks once here means the first round happens right away,
					// without waiting the full 180000 ms (three minutes) for the first Elapsed
					// event.
					new System.Threading.Thread(delegate()
					{
						this.checkTimer_Elapsed(null, null);
					}).Start();
					// The null check keeps each control to one timer, however many times ReLogin
					// is called.
					if (this.checkTimer == null)
					{
						this.checkTimer = new System.Timers.Timer(CheckInterval);
						this.checkTimer.Elapsed += this.checkTimer_Elapsed;
						// Disposing the timer with the control stops later Elapsed callbacks from
						// running against a disposed control.
						base.Disposed += delegate { this.checkTimer.Dispose(); };
						this.checkTimer.Start();
					}
				}
			}
			catch (Exception ex)
			{
				OprBugs.Error("ReLogin出错", ex, BugProduct.客户端, BaseConfig.UserInfo.Username, new string[0]);
			}
		}

		/// <summary>
		/// Called from a worker thread, either the one ReLogin starts or the timer's, so every UI
		/// update below is queued with BeginInvoke. Order is CheckInfo, CheckUpdate, CheckMessage,
		/// then UpdateUserInfo for 免费用户 accounts only.
		/// </summary>
		private void checkTimer_Elapsed(object sender, ElapsedEventArgs e)
		{
			try
			{
				this.CheckInfo();
				this.CheckUpdate();
				this.CheckMessage();
				if (BaseConfig.UserInfo.UserLevel == UserLevel.免费用户)
				{
					this.UpdateUserInfo();
				}
				// Next(0, 3) returns 0, 1 or 2, so about one run in three shows this alert.
				if (new Random().Next(0, 3) == 0 && base.IsHandleCreated)
				{
					base.BeginInvoke(new System.Threading.ThreadStart(delegate
					{
						BaseClientControl.AlertMessage(base.FindForm(), "免费会员广告", "<size=10>如果觉得本软件对您有用，请联系客服QQ:12345678</size>", 10);
					}));
				}
			}
			catch (Exception exception)
			{
				Logs.Error(exception);
			}
		}

		/// <summary>
		/// Logs in again with the stored credentials and copies Score, Money and Password back into
		/// the shared UserInfo; other fields are left unchanged.
		/// </summary>
		private void GetLocalList()
		{
			Loading loading = new Loading();
			loading.ShowLoading(base.FindForm());
			try
			{
				object removeLock;
				// Monitor.Enter with a matching Exit in finally works like a lock statement, so
				// the lock is released even if the login call throws.
				System.Threading.Monitor.Enter(removeLock = BaseClientControl.removeLock);
				try
				{
					loading.SetText("获取本地网站列表……");
					User user = new User();
					DataType.Send_Login.Get get = user.Login(BaseConfig.UserInfo.Username, BaseConfig.UserInfo.Password, BaseConfig.UserInfo.SiteID);
					// If the response is missing at any level, nothing is copied, but the score
					// refresh below still runs.
					if (get != null && get.BaseConfig != null && get.BaseConfig.UserInfo != null)
					{
						BaseConfig.UserInfo.Score = get.BaseConfig.UserInfo.Score;
						BaseConfig.UserInfo.Money = get.BaseConfig.UserInfo.Money;
						BaseConfig.UserInfo.Password = get.BaseConfig.UserInfo.Password;
					}
				}
				finally
				{
					System.Threading.Monitor.Exit(removeLock);
				}
				// UcIndex is located through the host form, and SetScore is queued onto the UI
				// thread because this method runs on a worker thread.
				UcIndex ucIndex = this.FindControl(typeof(UcIndex), "") as UcIndex;
				if (ucIndex != null && base.IsHandleCreated)
				{
					base.BeginInvoke(new System.Threading.ThreadStart(delegate
					{
						ucIndex.SetScore();
					}));
				}
				UIPlus.ClearMemory();
			}
			catch (Exception ex)
			{
				Logs.Error("GetLocalList", ex);
				// Failures are told apart by the exception's full type name: network failures and
				// SoapHeaderException each get a message box, and every other type is sent to
				// OprBugs.
				if (ex.GetType().FullName == "System.Net.WebException" || ex.GetType().FullName == "System.Net.Sockets.SocketException")
				{
					XtraMessageBox.Show("本地网站列表获取出错，请检查网络", "错误");
				}
				else
				{
					if (ex.GetType().FullName == "System.Net.Sockets.SocketException")
					{
						XtraMessageBox.Show("本地网站列表获取出错！\r\n网络异常，请检查网络或重启软件尝试", "错误");
					}
					else
					{
						if (ex.GetType().FullName == "System.Web.Services.Protocols.SoapHeaderException")
						{
							XtraMessageBox.Show("本地网站列表获取出错！\r\n密码不正确或账号在别处登陆", "错误");
						}
						else
						{
							OprBugs.Error("GetLocalList", ex, BugProduct.客户端, BaseConfig.UserInfo.Username, new string[0]);
						}
					}
				}
			}
			// Being outside the try, this runs both after success and after a caught failure.
			loading.HideLoading(base.FindForm());
		}

		/// <summary>
		/// Passing null for both control and text hides the most recently shown hint and shows
		/// nothing. A null or disposed control shows the hint without attaching it to a control.
		/// Calls from another thread are run synchronously on the control's thread with Invoke.
		/// Each call creates a new controller, and only the latest one is kept for hiding.
		/// </summary>
		public static void ShowToolTip(Control control, string text, int autoPopDelay = 5000, string title = "<b>提示</b>")
		{
			ToolTipControllerShowEventArgs e = new ToolTipControllerShowEventArgs
			{
				AllowHtmlText = DefaultBoolean.True,
				Title = title,
				ToolTip = text == null ? "" : text,
				ShowBeak = true,
				Rounded = true,
				RoundRadius = 7,
				ToolTipType = ToolTipType.Standard,
				IconType = ToolTipIconType.Information,
				IconSize = ToolTipIconSize.Small
			};
			ToolTipController tool = new ToolTipController
			{
				AutoPopDelay = autoPopDelay
			};
			if (control == null && text == null)
			{
				if (lastToolTip != null)
				{
					lastToolTip.HideHint();
				}
				return;
			}
			lastToolTip = tool;
			if (control == null)
			{
				tool.ShowHint(e);
				return;
			}
			if (control.IsDisposed)
			{
				tool.ShowHint(e);
				return;
			}
			if (control.InvokeRequired)
			{
				control.Invoke(new System.Threading.ThreadStart(delegate
				{
					tool.ShowHint(e, control);
				}));
				return;
			}
			tool.ShowHint(e, control);
		}

		/// <summary>
		/// Places the hint at the current mouse position in screen coordinates.
		/// </summary>
		public static void ShowToolTip(string text, int autoPopDelay = 5000)
		{
			BaseClientControl.ShowToolTip(text, Control.MousePosition, autoPopDelay);
		}

		/// <summary>
		/// Uses a fixed title and a screen point, and is not stored in lastToolTip, so
		/// ShowToolTip(null, null) cannot hide it.
		/// </summary>
		protected static void ShowToolTip(string text, Point point, int autoPopDelay = 5000)
		{
			ToolTipControllerShowEventArgs e = new ToolTipControllerShowEventArgs
			{
				AllowHtmlText = DefaultBoolean.True,
				Title = "<b>提示</b>",
				ToolTip = text == null ? "" : text,
				ShowBeak = true,
				Rounded = true,
				RoundRadius = 7,
				ToolTipType = ToolTipType.Standard,
				IconType = ToolTipIconType.Information,
				IconSize = ToolTipIconSize.Small
			};
			ToolTipController toolTipController = new ToolTipController
			{
				AutoPopDelay = autoPopDelay
			};
			toolTipController.ShowHint(e, point);
		}

		/// <summary>
		/// Returns true when the message matches one of the keywords, whether the user then picks
		/// OK or Cancel, and false otherwise so the caller can handle the error itself. For
		/// example, "Internet connection lost" matches because its lower-cased form contains "net".
		/// </summary>
		public static bool NetWorkErrorMessage(string title, Exception ex)
		{
			Logs.Error(title, ex);
			string text = ex.Message;
			// The replacement text still contains 超时, so a timeout message always passes the
			// keyword test below.
			if (text.Contains("操作超时"))
			{
				text = text.Replace("操作超时", "网站提交验证超时");
			}
			if (text.Contains("异常") || text.Contains("错误") || text.Contains("服务器") || text.ToLower().Contains("net") || text.Contains("forbidden") || text.Contains("页面") || text.Contains("Web") || text.Contains("Socket") || text.Contains("接不") || text.Contains("超时") || text.Contains("DNS"))
			{
				// {0} is the possibly rewritten exception message and {1} the caller's title.
				DialogResult dialogResult = XtraMessageBox.Show(string.Format("因【{0}】" + Environment.NewLine + "导致【{1}】发生异常" + Environment.NewLine + Environment.NewLine + "此问题是与", text, title), "提示", MessageBoxButtons.OKCancel);
				if (DialogResult.OK == dialogResult)
				{
					try
					{
						XtraMessageBox.Show("接下来我们会设置为DNS为阿里的值！", "提示");
						// Runs only when the user picks OK; a failure is logged and does not
						// change the return value.
						NetworkSetting.SetDNS(new string[]
						{
							"223.5.5.5",
							"223.6.6.6"
						});
					}
					catch (Exception ex2)
					{
						Logs.Error(null, ex2);
					}
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// autoFormDelay is in seconds and is converted to milliseconds, so the default 10 keeps
		/// the alert open for 10000 ms. Each call creates its own AlertControl, and any exception
		/// is logged rather than thrown.
		/// </summary>
		public static void AlertMessage(Form owner, string title, string content, int autoFormDelay = 10)
		{
			try
			{
				AlertControl alertControl = new AlertControl
				{
					AllowHtmlText = true,
					AutoFormDelay = autoFormDelay * 1000,
					AutoHeight = true
				};
				alertControl.Show(owner, title, content);
				alertControl.AlertClick += delegate(object x, AlertClickEventArgs z)
				{
					BaseClientControl.OnAlertClick(x, z);
				};
			}
			catch (Exception ex)
			{
				Logs.Error("AlertMessage", ex);
			}
		}

		/// <summary>
		/// Returns early when the control is disposed, has no handle, or has no form, because the
		/// alerts need a live form to post to.
		/// </summary>
		protected void CheckMessage()
		{
			try
			{
				if (base.IsDisposed || !base.IsHandleCreated)
				{
					return;
				}
				Form form = base.FindForm();
				if (form == null)
				{
					return;
				}
				DataType.Get_Message.Get messageList = new MessageInfo().GetMessageList(BaseConfig.UserInfo.Username, BaseConfig.UserInfo.Password);
				if (messageList != null && messageList.List != null && messageList.List.Count > 0)
				{
					// Each item with a non-null Title gets its own alert; since C# 5 a foreach
					// variable is fresh on every pass, so each queued lambda shows its own item.
					foreach (DataType.Get_Message.Model item in messageList.List)
					{
						if (item.Title != null && form.IsHandleCreated)
						{
							form.BeginInvoke(new System.Threading.ThreadStart(delegate
							{
								BaseClientControl.AlertMessage(this.FindForm(), "站内信", string.Format("<size=10>消息：{0}</size>", item.Title), 10);
							}));
						}
					}
				}
				// The unread-count alert is separate from the per-item alerts and appears whenever
				// NoReadCount is above zero.
				if (messageList != null && messageList.NoReadCount > 0 && form.IsHandleCreated)
				{
					form.BeginInvoke(new System.Threading.ThreadStart(delegate
					{
						BaseClientControl.AlertMessage(form, "站内信", string.Format("<size=10>您有<a style=\"color:red\">【{0}】</a>条未读站内信，请尽快处理！</size>", messageList.NoReadCount), 10);
					}));
				}
			}
			catch (Exception ex)
			{
				// A WebException is ignored silently, a SocketException also shows an alert, and
				// every other type is logged and reported.
				if (ex.GetType().FullName == "System.Net.WebException")
				{
					return;
				}
				if (ex.GetType().FullName == "System.Net.Sockets.SocketException")
				{
					BaseClientControl.AlertMessage(base.FindForm(), "提示", "广告信息获取失败，请检查您的网络！", 10);
				}
				Logs.Error("广告类函数异常", ex);
				OprBugs.Error("广告类函数异常", ex, BugProduct.客户端, BaseConfig.UserInfo.Username, new string[0]);
			}
		}

		/// <summary>
		/// Returns true once a mismatch is found and queues one alert for it, even when the control
		/// has no handle yet. Any exception, including a missing exeVersion or md5 attribute, is
		/// swallowed, so a failed download returns false.
		/// </summary>
		protected bool CheckUpdate()
		{
			bool result = false;
			try
			{
				XmlDocument xmlDocument = new XmlDocument();
				xmlDocument.XmlResolver = null;
				// The random number gives each request a different URL, and with XmlResolver set
				// to null and DtdProcessing.Ignore, loading does not resolve a DTD or external
				// entities.
				using (XmlReader reader = XmlReader.Create("http://www.updates.example/register/version.xml?" + new Random().NextDouble().ToString(), new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore }))
				{
					xmlDocument.Load(reader);
				}
				XmlNodeList xmlNodeList = xmlDocument.SelectNodes("/seo/version");
				if (xmlNodeList != null)
				{
					foreach (XmlNode xmlNode in xmlNodeList)
					{
						if (xmlNode != null)
						{
							if (xmlNode.InnerText == ProductType.原创蜘蛛池.ToString())
							{
								string version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
								if (xmlNode.Attributes != null && xmlNode.Attributes["exeVersion"].Value != version)
								{
									result = true;
									if (base.IsHandleCreated)
									{
										base.BeginInvoke(new System.Threading.ThreadStart(delegate
										{
											BaseClientControl.AlertMessage(base.FindForm(), "版本更新", string.Format("<size=10>检测到新版本 <a href=\"{1}\">【{0}】</a>，请尽快更新您的版本！<br />更新步骤：关闭本软件 → 关闭本软件所有进程 → 点击更新版本链接 → 安装更新版本 → 重启软件运行。如果没有变化请更多次重启软件！</size>", xmlNode.Attributes["exeVersion"].Value, xmlNode.Attributes["exeVersion"].Value), 10);
										}));
										break;
									}
									break;
								}
							}
							else
							{
								// Any other node is taken as a path relative to the startup
								// folder, and the file's MD5 is compared with the node's md5
								// attribute.
								string path = string.Format("{0}/{1}", Application.StartupPath, xmlNode.InnerText);
								if (File.Exists(path))
								{
									string md5HashFromFile = Security.GetMD5HashFromFile(path);
									if (!string.IsNullOrEmpty(md5HashFromFile))
									{
										if (xmlNode.Attributes != null && xmlNode.Attributes["md5"].Value != md5HashFromFile)
										{
											result = true;
											if (base.IsHandleCreated)
											{
												base.BeginInvoke(new System.Threading.ThreadStart(delegate
												{
													BaseClientControl.AlertMessage(base.FindForm(), "版本更新", string.Format("<size=10>检测到新版本 <a href=\"{1}\">【{0}】</a>，请尽快更新您的版本！<br />更新步骤：关闭本软件 → 关闭本软件所有进程 → 点击更新版本链接 → 安装更新版本 → 重启软件运行。如果没有变化请更多次重启软件！</size>", md5HashFromFile, xmlNode.Attributes["md5"].Value), 10);
												}));
												break;
											}
											break;
										}
									}
								}
								else if (xmlNode.Attributes != null && xmlNode.Attributes["md5"].Value != null)
								{
									result = true;
									if (base.IsHandleCreated)
									{
										base.BeginInvoke(new System.Threading.ThreadStart(delegate
										{
											BaseClientControl.AlertMessage(base.FindForm(), "版本更新", string.Format("<size=10>检测到新版本 <a href=\"{0}\">【安装文件不存在】</a>，请尽快更新您的版本！<br />更新步骤：关闭本软件 → 关闭本软件所有进程 → 点击更新版本链接 → 安装更新版本 → 重启软件运行。如果没有变化请更多次重启软件！</size>", xmlNode.Attributes["md5"].Value), 10);
										}));
										break;
									}
									break;
								}
							}
						}
					}
				}
			}
			catch (Exception)
			{
			}
			return result;
		}

		/// <summary>
		/// Shows one alert for each /seo/info node whose expiryDate is still in the future, using
		/// its title attribute and its inner text. An expiryDate that DateTime.Parse rejects
		/// throws, which ends the whole loop and is only logged.
		/// </summary>
		protected void CheckInfo()
		{
			try
			{
				XmlDocument xmlDocument = new XmlDocument();
				xmlDocument.XmlResolver = null;
				using (XmlReader reader = XmlReader.Create("http://www.updates.example/register/info.xml?" + new Random().NextDouble().ToString(), new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore }))
				{
					xmlDocument.Load(reader);
				}
				XmlNodeList xmlNodeList = xmlDocument.SelectNodes("/seo/info");
				if (xmlNodeList == null)
				{
					return;
				}
				// The enumerator and the finally that disposes it do the same as a foreach loop.
				IEnumerator enumerator = xmlNodeList.GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						XmlNode xmlNode = (XmlNode)enumerator.Current;
						if (xmlNode.Attributes != null && DateTime.Parse(xmlNode.Attributes["expiryDate"].Value) > DateTime.Now && base.IsHandleCreated)
						{
							base.BeginInvoke(new System.Threading.ThreadStart(delegate
							{
								BaseClientControl.AlertMessage(base.FindForm(), xmlNode.Attributes["title"].Value, xmlNode.InnerText, 10);
							}));
						}
					}
				}
				finally
				{
					IDisposable disposable = enumerator as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
			}
			catch (Exception e)
			{
				Logs.Error(null, e);
			}
		}

		/// <summary>
		/// Fetches the authorised site list, refreshes the shared UrlList, then queues a welcome
		/// alert or an empty-list alert on the UI thread.
		/// </summary>
		protected void GetUrlList()
		{
			Loading loading = new Loading();
			try
			{
				loading.ShowLoading(base.FindForm());
				loading.SetText("获取授权网站列表……");
				DataType.Get_UrlList.Get urlList = new Urls().GetUrlList(BaseConfig.UserInfo);
				loading.HideLoading(base.FindForm());
				// The shared list is replaced only when the counts differ; if the counts are
				// equal, the existing entries and their icons are kept.
				if (urlList != null && BaseConfig.UrlList.Count != urlList.List.Count)
				{
					BaseConfig.UrlList.Clear();
					BaseConfig.UrlList.AddRange(urlList.List);
					foreach (UrlInfo urlInfo in BaseConfig.UrlList)
					{
						urlInfo.BaiduRefresh = Properties.Resources.refresh;
						urlInfo.GoogleRefresh = Properties.Resources.refresh;
						urlInfo.SogouRefresh = Properties.Resources.refresh;
						// 独立网站 entries get star2 and all other site types get star1.
						urlInfo.BindImg = urlInfo.UrlType == SiteType.独立网站 ? Properties.Resources.star2 : Properties.Resources.star1;
					}
				}
				string alertUserInfo = "";
				// Only 企业用户 accounts see their score, balance and site count; every other level
				// gets the free-account notice.
				if (BaseConfig.UserInfo.UserLevel == UserLevel.企业用户)
				{
					alertUserInfo = string.Format("<size=10>【SEO帮手】您还剩【{0}】条文章 | 余额【{1}】 | 【{2}】个网站</size>", BaseConfig.UserInfo.Score, BaseConfig.UserInfo.Money, BaseConfig.UrlList.Count);
				}
				else
				{
					alertUserInfo = "<size=10>此为【免费账号】，想增加网站和微站个数请填报账户、领取账号激活码！详情请联系客服</size>";
				}
				base.BeginInvoke(new System.Threading.ThreadStart(delegate()
				{
					// An empty list shows a 20-second alert with an openSite link instead of the
					// normal 10-second welcome.
					if (this.BaseConfig.UrlList.Count == 0)
					{
						BaseClientControl.AlertMessage(this.FindForm(), string.Format("<size=10>账号【{0}】您还未添加网站文章，快去添加吧！</size>", this.BaseConfig.UserInfo.Username), "<size=10>如果您已添加网站，可点击下方链接！<br /><a href=\"openSite\">重新获取】已授权网站信息</a></size>", 20);
						return;
					}
					BaseClientControl.AlertMessage(this.FindForm(), string.Format("<size=10>欢迎使用【{0}】！</size>", this.BaseConfig.SoftName), alertUserInfo, 10);
				}));
			}
			catch (Exception ex)
			{
				// The loading form is hidden here as well, because a failure skips the HideLoading
				// call inside the try.
				loading.HideLoading(base.FindForm());
				Logs.Error(ex);
				XtraMessageBox.Show("授权网站列表获取出错！" + Environment.NewLine + Environment.NewLine + "请点此验证账号或联系我们！");
			}
		}

		/// <summary>
		/// Sends the shared UserInfo to the server; a failure is only logged, so the next timer run
		/// simply tries again.
		/// </summary>
		protected void UpdateUserInfo()
		{
			try
			{
				new User().UpdateUser(BaseConfig.UserInfo);
			}
			catch (Exception ex)
			{
				Logs.Error(ex);
			}
		}
	}
}
