/*
 * Stand-in, not the real service: the local stand-in server for the program's web API
 * (api.example), its update pages (www.updates.example) and, added in other files, the outside
 * sites. Start: mono Server.exe PORT [--data DIR]; the program reaches it through
 * http_proxy=http://127.0.0.1:PORT. DIR (default stubs/Server/data) holds state.json, the
 * sms.log of phone codes and an optional version.xml; the Notices of state.json (title, text,
 * expiry date) make info.xml.
 */
using System;
using System.IO;

namespace Server
{
    public static class Program
    {
        public static string DataDir;

        static readonly object logLock = new object();

        public static int Main(string[] args)
        {
            int port;
            if (args.Length < 1 || !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: mono Server.exe PORT [--data DIR]");
                return 2;
            }
            string exeDir = AppDomain.CurrentDomain.BaseDirectory;
            DataDir = Path.GetFullPath(Path.Combine(exeDir, "..", "..", "data"));
            for (int i = 1; i + 1 < args.Length; i++)
            {
                if (args[i] == "--data") DataDir = Path.GetFullPath(args[i + 1]);
            }
            Directory.CreateDirectory(DataDir);
            Store.Load(Path.Combine(DataDir, "state.json"));
            HttpServer.Run(port);
            return 0;
        }

        public static void Log(string line)
        {
            lock (logLock)
            {
                Console.WriteLine(DateTime.Now.ToString("HH:mm:ss ") + line);
                Console.Out.Flush();
            }
        }

        /// <summary>Appends a line to a log file in the data folder.</summary>
        public static void Append(string file, string line)
        {
            lock (logLock)
            {
                File.AppendAllText(Path.Combine(DataDir, file), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + line + Environment.NewLine);
            }
        }
    }
}
