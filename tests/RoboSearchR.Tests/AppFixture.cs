/*
 * Runs the Python stub server for the whole test collection and gives each test its own
 * configuration home under one temporary root. Start launches the stub on the port of the
 * RakutenApiUrl setting, and Dispose kills it and deletes the root.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RoboSearchR.Tests
{
    /// <summary>
    /// 試験の間、stubs/stub_server.py（ライセンスサーバと楽天商品検索APIの代役）を
    /// 試験の設定（App.config）が指すポートで起動します。
    /// </summary>
    public class AppFixture : IDisposable
    {
        private Process stub;
        private readonly string root = Path.Combine(Path.GetTempPath(), "robosearchr-tests-" + Guid.NewGuid().ToString("N"));

        public AppFixture()
        {
            Start();
        }

        public void Start()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs", "stub_server.py"))) dir = Path.GetDirectoryName(dir);
            int port = new Uri(ConfigurationManager.AppSettings["RakutenApiUrl"]).Port;
            stub = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(dir, "stubs", "stub_server.py") + "\" " + port) { UseShellExecute = false });
            // Polls the port with 51 connection attempts and 100 ms sleeps between them, about
            // five seconds in all, then rethrows the last SocketException.
            for (int i = 0; ; i++)
            {
                try { using (new TcpClient("127.0.0.1", port)) return; }
                catch (SocketException) { if (i == 50) throw; Thread.Sleep(100); }
            }
        }

        /// <summary>
        /// 利用者のデータに触れないよう、試験ごとに新しいXDG_CONFIG_HOME（データベースの置き場）を使います。
        /// </summary>
        public void NewHome()
        {
            string home = Path.Combine(root, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(home);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(home, "config"));
        }

        public void Stop()
        {
            stub.Kill();
            // Blocks until the process has exited, so a Start called right after begins from a
            // stopped stub.
            stub.WaitForExit();
        }

        public void Dispose()
        {
            Stop();
            Directory.Delete(root, true);
        }
    }
}
