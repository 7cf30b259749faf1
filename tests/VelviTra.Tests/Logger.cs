using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;

namespace VelviTra.Tests
{
    /// <summary>
    /// Starts the logger stand-in as start.sh does: a socat pseudo-terminal pair, LoggerStub.exe on
    /// one end (under mono, with the LD_PRELOAD the test run has), the program's port on the other.
    /// </summary>
    sealed class Logger : IDisposable
    {
        readonly string m_dir = Path.Combine(Path.GetTempPath(), "velvitra-test-" + Guid.NewGuid().ToString("N"));
        readonly Process m_socat;
        readonly Process m_stub;
        readonly StringBuilder m_output = new StringBuilder();

        public string Port => Path.Combine(m_dir, "pc");
        public string ImagePath => Path.Combine(m_dir, "image.bin");

        /// <summary>Every request the stand-in has printed so far.</summary>
        public string Output { get { lock (m_output) return m_output.ToString(); } }

        public Logger(string args = "")
        {
            Directory.CreateDirectory(m_dir);
            m_socat = Start("socat", $"pty,raw,echo=0,link={m_dir}/logger pty,raw,echo=0,link={Port}");
            while (!File.Exists(Port)) Thread.Sleep(50);
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LoggerStub.exe");
            m_stub = Start("mono", $"{exe} {m_dir}/logger --image {ImagePath} {args}");
            m_stub.OutputDataReceived += (s, e) => { lock (m_output) m_output.AppendLine(e.Data); };
            m_stub.BeginOutputReadLine();
            // The stand-in prints its first line once its port is open.
            for (int i = 0; i < 200 && Output.Length == 0; i++) Thread.Sleep(50);
        }

        static Process Start(string file, string args)
        {
            return Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true });
        }

        public void Dispose()
        {
            m_stub.Kill();
            m_socat.Kill();
            m_socat.WaitForExit();
            Directory.Delete(m_dir, true);
        }
    }
}
