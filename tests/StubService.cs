/*
 * Runs rdservice_stub.exe under mono on a free loopback port and waits until it answers, then
 * kills it on Dispose. writeConfig produces the config file through which the program and
 * CallWebService find a service home.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace swc_tests
{
    /// <summary>
    /// The RD web service stand-in of stubs/, started on a free port of 127.0.0.1.
    /// </summary>
    public sealed class StubService : IDisposable
    {
        private readonly Process process;
        public readonly string Url;

        public StubService()
        {
            Url = "http://127.0.0.1:" + freePort();
            // The port is the only argument, and the executable is looked up beside the test
            // assemblies.
            process = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "rdservice_stub.exe") + "\" " + new Uri(Url).Port)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // Polls /rest/home up to 100 times, sleeping 100 ms after each failed request, so a
            // service that never starts raises TimeoutException after roughly ten seconds.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    using (WebClient client = new WebClient())
                    {
                        if (client.DownloadString(Url + "/rest/home") == "OK")
                            return;
                    }
                }
                catch (WebException)
                {
                    Thread.Sleep(100);
                }
            }
            throw new TimeoutException("The stand-in did not start.");
        }

        public static int freePort()
        {
            // Port 0 lets the system choose an unused port, and the listener is stopped at once so
            // the caller can use that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>
        /// A settings file like the program's config.xml, pointing at the given service home.
        /// </summary>
        public static string writeConfig(string folder, string home)
        {
            string path = Path.Combine(folder, "config.xml");
            // The home is written into pathWebServiceHome as given, with useSystemProxies set to
            // N.
            File.WriteAllText(path, "<config><pathWebServiceHome>" + home + "</pathWebServiceHome><useSystemProxies>N</useSystemProxies></config>");
            return path;
        }

        public void Dispose()
        {
            process.Kill();
            process.Dispose();
        }
    }
}
