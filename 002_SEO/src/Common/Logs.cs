/*
 * The error log over log4net: a file under the startup folder (Logs/error.log) that rolls over
 * each day, configured here in code. Logging never throws, as it is called from catch blocks and
 * worker threads.
 */
using System;
using System.IO;
using System.Windows.Forms;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Layout;

namespace Common
{
    public static class Logs
    {
        private static readonly object sync = new object();
        private static bool configured;

        public static void Error(Exception ex)
        {
            Error(typeof(Logs), ex == null ? null : ex.Message, ex);
        }

        public static void Error(string message, Exception ex)
        {
            Error(typeof(Logs), message, ex);
        }

        public static void Error(Type source, string message, Exception ex)
        {
            try
            {
                Configure();
                LogManager.GetLogger(source ?? typeof(Logs)).Error(message, ex);
            }
            catch (Exception)
            {
            }
        }

        private static void Configure()
        {
            // The lock lets only one thread set up log4net, and the configured flag makes every
            // later call return at once.
            lock (sync)
            {
                if (configured)
                    return;
                configured = true;
                PatternLayout layout = new PatternLayout("%date [%thread] %-5level %logger - %message%newline%exception");
                // log4net applies a layout's or appender's settings only once ActivateOptions is
                // called, so this must come after they are set.
                layout.ActivateOptions();
                // The file in use is always named error.log; when the date changes, the earlier
                // file is renamed with the day added in the DatePattern form. MinimalLock opens
                // the file only while writing, so others can read it between writes.
                RollingFileAppender appender = new RollingFileAppender
                {
                    File = Path.Combine(Path.Combine(Application.StartupPath, "Logs"), "error.log"),
                    AppendToFile = true,
                    RollingStyle = RollingFileAppender.RollingMode.Date,
                    DatePattern = ".yyyyMMdd",
                    StaticLogFileName = true,
                    LockingModel = new FileAppender.MinimalLock(),
                    Layout = layout
                };
                appender.ActivateOptions();
                // Attaches the appender to the repository of this assembly.
                BasicConfigurator.Configure(LogManager.GetRepository(typeof(Logs).Assembly), appender);
            }
        }
    }
}
