/*
 * Window helpers: a wait that keeps the window responsive, memory release, opening a link and
 * starting a program of the startup folder (neither throws when it can't start), and
 * ThreadProgress, one background job whose end is reported on the UI thread.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Common
{
    public class UIPlus
    {
        /// <summary>Waits ms milliseconds; on the UI thread the windows keep responding meanwhile.</summary>
        public static void Delay(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                if (SynchronizationContext.Current is WindowsFormsSynchronizationContext)
                    Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static void ClearMemory()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }

        /// <summary>Opens the address in the default browser.</summary>
        public static void LinkUrl(string url)
        {
            try
            {
                Process.Start(url);
            }
            catch (Exception ex)
            {
                Logs.Error("无法打开链接：" + url, ex);
            }
        }

        /// <summary>Starts exeName from the startup folder unless count copies of it already run.</summary>
        public void ProcessApp(string exeName, int count)
        {
            try
            {
                if (Process.GetProcessesByName(Path.GetFileNameWithoutExtension(exeName)).Length >= count)
                    return;
                Process.Start(Path.Combine(Application.StartupPath, exeName));
            }
            catch (Exception ex)
            {
                Logs.Error("无法启动程序：" + exeName, ex);
            }
        }
    }

    /// <summary>Runs one job on a background thread; the job calls End, which raises OnCompleted on the UI thread.</summary>
    public class ThreadProgress
    {
        public delegate void Function();
        public delegate void CompletedDelegate(object sender, EventArgs e);

        public event CompletedDelegate OnCompleted;

        public void Progress(Function work)
        {
            Thread thread = new Thread(() =>
            {
                try
                {
                    work();
                }
                catch (Exception ex)
                {
                    Logs.Error(ex);
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>Raises OnCompleted through invoker's thread when it has a window, else directly.</summary>
        public void End(Control invoker, EventArgs e)
        {
            CompletedDelegate handler = OnCompleted;
            if (handler == null)
                return;
            e = e ?? EventArgs.Empty;
            if (invoker != null && invoker.IsHandleCreated && invoker.InvokeRequired)
                invoker.BeginInvoke(handler, this, e);
            else
                handler(this, e);
        }
    }
}
