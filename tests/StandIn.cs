using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Common;
using SEO.Seting;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Starts the stand-in server (Server.exe, copied beside the tests) on a free loopback port with
    /// its own data folder, and points the test process's web proxy at it, as http_proxy does for the program.
    /// </summary>
    public class StandIn : IDisposable
    {
        public readonly int Port;
        public readonly string DataDir = Path.Combine(Path.GetTempPath(), "standin-" + Guid.NewGuid().ToString("N"));
        readonly Process process;

        public StandIn()
        {
            Port = FreePort();
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Server.exe");
            process = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" {1} --data \"{2}\"", exe, Port, DataDir))
            {
                UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true,
            });
            process.OutputDataReceived += delegate { };
            process.ErrorDataReceived += delegate { };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            Use(Port);
        }

        public static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>Waits until the server on the port answers, then points the process's web proxy at it and reads the client config.</summary>
        public static void Use(int port)
        {
            for (int i = 0; ; i++)
            {
                try { using (new TcpClient("127.0.0.1", port)) break; }
                catch (SocketException) { if (i > 100) throw; Thread.Sleep(100); }
            }
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
            ClientConfig.Instance.BaseConfig = ClientConfig.Instance.ReadConfig();
        }

        /// <summary>The last code the stand-in "sent" to the phone (its sms.log).</summary>
        public string Code(string phone)
        {
            return File.ReadAllLines(Path.Combine(DataDir, "sms.log")).Select(l => l.Split(' ')).Last(p => p[2] == phone)[3];
        }

        /// <summary>A new account, registered and logged in through the Dal; its UserInfo carries the MD5 password.</summary>
        public Model.Client.UserInfo NewUser(string password = "secret1", string phone = null)
        {
            string name = "u" + Guid.NewGuid().ToString("N").Substring(0, 10);
            phone = phone ?? "139" + new Random().Next(10000000, 99999999);
            Assert.True(new SEO.Dal.User().Reg(name, password, null, name + "@mail.example", phone, "", name, true, Guid.Empty, 2).IsReg);
            return new SEO.Dal.User().Login(name, password, Guid.Empty).BaseConfig.UserInfo;
        }

        public void Dispose()
        {
            ClientConfig.Instance.WriteConfig("", "");
            ClientConfig.Instance.AutoLogin = false;
            try { process.Kill(); } catch (InvalidOperationException) { }
            try { Directory.Delete(DataDir, true); } catch (IOException) { }
        }
    }

    [CollectionDefinition("stand-in")]
    public class StandInCollection : ICollectionFixture<StandIn> { }

    /// <summary>Drives the program's windows from a test: pumps messages, closes message boxes and reads what they and the hints said.</summary>
    public static class Ui
    {
        public static readonly List<string> Said = new List<string>();

        /// <summary>As Program.Main does, an exception that escapes a window's handler is logged (Mono would otherwise close every window).</summary>
        static Ui()
        {
            Application.ThreadException += delegate(object sender, ThreadExceptionEventArgs e) { Logs.Error(e.Exception); };
        }

        /// <summary>Pumps messages until the condition holds (closing and noting each message box); false on timeout.</summary>
        public static bool Pump(Func<bool> until, int seconds = 20)
        {
            using (BoxCloser())
            {
                for (DateTime end = DateTime.Now.AddSeconds(seconds); DateTime.Now < end;)
                {
                    CloseBoxes();
                    if (until()) return true;
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                return false;
            }
        }

        /// <summary>A timer that closes (and notes) message boxes, also inside a modal loop.</summary>
        static IDisposable BoxCloser()
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate { CloseBoxes(); };
            timer.Start();
            return timer;
        }

        /// <summary>Hides the main window and takes its name, so that the next login opens a new one without closing it (closing it ends the program).</summary>
        public static void PutAwayMain()
        {
            Form main = Application.OpenForms["Main"];
            main.Hide();
            main.Name = "";
        }

        static void CloseBoxes()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null && form.Visible)
                {
                    Said.Add((string)text.GetValue(form));
                    form.Close();
                }
            }
        }

        /// <summary>The texts of the hints (tool tips) now shown.</summary>
        public static IEnumerable<string> Hints()
        {
            return Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "HintWindow" && f.Visible)
                .Select(f => (string)f.GetType().GetField("text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
        }

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static void Set(object owner, string field, string text)
        {
            Get<Control>(owner, field).Text = text;
        }

        /// <summary>Calls a control's event handler as the click does.</summary>
        public static void Click(object owner, string handler)
        {
            Type type = owner.GetType();
            MethodInfo method = null;
            for (; method == null && type != null; type = type.BaseType)
                method = type.GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            ParameterInfo[] args = method.GetParameters();
            using (BoxCloser()) method.Invoke(owner, new object[] { null, args[1].ParameterType == typeof(EventArgs) ? EventArgs.Empty : Activator.CreateInstance(args[1].ParameterType, new object[] { null }) });
        }
    }
}
