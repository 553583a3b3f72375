/*
 * Runs Indicator.exe under mono as a separate process listening on a loopback port, and kills it
 * on Dispose. The port comes from a listener bound to port 0, which the OS gives a free number;
 * the listener is then stopped so the child process can take the port. The constructor waits until
 * a connection succeeds. The child's standard output is collected line by line under a lock,
 * because the output event fires on a different thread from the one that reads Output.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace indFace2x.Tests
{
    /// <summary>
    /// Starts the indicator stand-in on a free 127.0.0.1 port and stops it on Dispose.
    /// </summary>
    public sealed class IndicatorFixture : IDisposable
    {
        readonly Process process;
        readonly StringBuilder output = new StringBuilder();
        public int Port { get; }

        /// <summary>
        /// What the stand-in has printed so far.
        /// </summary>
        public string Output { get { lock (output) return output.ToString(); } }

        public IndicatorFixture() : this("") { }

        internal IndicatorFixture(string options)
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Indicator.exe");
            process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" --port " + Port + " " + options)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            process.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
            process.BeginOutputReadLine();
            // Tries up to 100 times at 100 ms, about ten seconds, and returns on the first
            // accepted connection.
            for (int i = 0; i < 100; i++)
            {
                try { new TcpClient("127.0.0.1", Port).Close(); return; }
                catch (SocketException) { Thread.Sleep(100); }
            }
        }

        public void Dispose()
        {
            // Kill throws InvalidOperationException when the process has already exited, and
            // ignoring it lets Dispose still release the Process.
            try { process.Kill(); } catch (InvalidOperationException) { }
            process.Dispose();
        }
    }
}
