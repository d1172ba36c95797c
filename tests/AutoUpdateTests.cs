/*
 * Each test starts a copy of the built program as a separate process and watches what it does to
 * its own files. Dispose kills every process whose command line mentions the test's folder, then
 * deletes that folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

namespace Ascension.Tests
{
    /// <summary>
    /// Runs a copy of the built program, its config pointed at a server of the test's on localhost.
    /// </summary>
    public class AutoUpdateTests : IDisposable
    {
        private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        private readonly string program;
        private readonly int port;

        public AutoUpdateTests()
        {
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
                File.Copy(file, Path.Combine(dir, Path.GetFileName(file)));
            program = Path.Combine(dir, "Ascension.exe");

            // Binding port 0 lets the system choose a free port; the listener is stopped at once
            // so the test's server can take that port.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            File.WriteAllText(program + ".config", File.ReadAllText(program + ".config").Replace("localhost:8000", "localhost:" + port));
        }

        public void Dispose()
        {
            // Reading /proc works only on Linux; it finds programs that the tests started but
            // could not stop.
            foreach (string proc in Directory.GetDirectories("/proc"))
                if (File.Exists(proc + "/cmdline") && File.ReadAllText(proc + "/cmdline").Contains(dir))
                    Process.GetProcessById(int.Parse(Path.GetFileName(proc))).Kill();
            Directory.Delete(dir, true);
        }

        [Fact]
        public void OfferedANewerVersionItPutsItInPlaceAndStartsAgain()
        {
            byte[] newer = File.ReadAllBytes(program).Concat(new byte[16]).ToArray();
            // The program's requests are answered in this order: the version check gets 99.0, the
            // download gets newer (null selects it), and the restarted program's version check
            // gets 1.0.
            string[] answers = { "99.0", null, "1.0" };
            HttpListener server = new HttpListener();
            server.Prefixes.Add("http://localhost:" + port + "/");
            server.Start();
            Thread serving = new Thread(() =>
            {
                foreach (string answer in answers)
                {
                    HttpListenerContext context = server.GetContext();
                    byte[] body = answer == null ? newer : Encoding.ASCII.GetBytes(answer);
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            }) { IsBackground = true };
            serving.Start();

            Process.Start(program);

            // The join returns only after all three requests have been answered, which means the
            // restarted program has asked again.
            Assert.True(serving.Join(60000));
            Assert.Equal(newer, File.ReadAllBytes(program));
            server.Stop();
        }

        [Fact]
        public void WithNoServerAnsweringItStartsNormally()
        {
            Process started = Process.Start(program);

            // With no server answering, the program should keep running the map window for at
            // least 5 seconds and download nothing.
            Assert.False(started.WaitForExit(5000));
            Assert.False(File.Exists(program + ".new"));
        }
    }
}
