// Test helper: a pty pair made by socat, its near end linked as /dev/ttyUSB<n> for the tool; on the far end either
// the display stand-in (its stdout collected as the log) or the test itself (raw bytes), for the reply-rule tests.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

namespace SetupTool.Tests
{
    public sealed class DisplayLine : IDisposable
    {
        public readonly string PortName;
        public readonly string Storage;
        private readonly string farEnd;
        private readonly Process socat;
        private Process display;
        private FileStream far;
        private readonly List<string> log = new List<string>();
        private readonly List<byte> farBytes = new List<byte>();

        private DisplayLine()
        {
            Storage = Path.Combine(Path.GetTempPath(), "display-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Storage);
            int n = 60;
            while (File.Exists("/dev/ttyUSB" + n)) n++;
            PortName = "/dev/ttyUSB" + n;
            farEnd = Path.Combine(Storage, "display.tty");
            socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + PortName + " pty,raw,echo=0,link=" + farEnd)
                { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            Wait(() => File.Exists(PortName) && File.Exists(farEnd), 5000);
        }

        // The display stand-in on the far end, with its options (e.g. "--defaults", file).
        public static DisplayLine WithStandIn(params string[] options)
        {
            DisplayLine line = new DisplayLine();
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GraphicDisplay.exe");
            ProcessStartInfo start = new ProcessStartInfo("mono", string.Join(" ", new[] { exe, line.farEnd, line.Storage }.Concat(options).Select(a => "\"" + a + "\"")))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            line.display = new Process { StartInfo = start };
            line.display.OutputDataReceived += (s, e) => { if (e.Data != null) lock (line.log) line.log.Add(e.Data); };
            line.display.Start();
            line.display.BeginOutputReadLine();
            if (!line.WaitLog("ready", 10000)) throw new TimeoutException("the display stand-in did not start");
            return line;
        }

        // The far end left to the test: it reads what the tool sent and answers itself.
        public static DisplayLine Raw()
        {
            DisplayLine line = new DisplayLine();
            line.far = new FileStream(line.farEnd, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
            FileStream reader = new FileStream(line.farEnd, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
            new Thread(() =>
            {
                byte[] buffer = new byte[4096];
                int n;
                try
                {
                    while ((n = reader.Read(buffer, 0, buffer.Length)) > 0) lock (line.farBytes) line.farBytes.AddRange(buffer.Take(n));
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
            return line;
        }

        public string[] Log
        {
            get { lock (log) return log.ToArray(); }
        }

        // Log lines from the stand-in after the first `skip` ones, without their time stamps.
        public string[] LogSince(int skip)
        {
            return Log.Skip(skip).Select(l => l.Length > 13 ? l.Substring(13) : l).ToArray();
        }

        public bool WaitLog(string text, int milliseconds)
        {
            return Wait(() => Log.Any(l => l.Contains(text)), milliseconds);
        }

        public string StoredFile(string area, string name)
        {
            return Path.Combine(Storage, area, name);
        }

        // Raw far end: what the tool has sent, once `count` bytes have come or the time is up.
        public byte[] ReadFar(int count, int milliseconds)
        {
            Wait(() => { lock (farBytes) return farBytes.Count >= count; }, milliseconds);
            lock (farBytes)
            {
                byte[] got = farBytes.ToArray();
                farBytes.Clear();
                return got;
            }
        }

        public void WriteFar(params byte[] bytes)
        {
            far.Write(bytes, 0, bytes.Length);
            far.Flush();
        }

        public static bool Wait(Func<bool> condition, int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                Thread.Sleep(20);
            }
            return true;
        }

        public void Dispose()
        {
            foreach (Process p in new[] { display, socat })
            {
                if (p == null) continue;
                try { if (!p.HasExited) p.Kill(); p.WaitForExit(2000); } catch (Exception) { }
            }
            far?.Dispose();
            File.Delete(PortName); // socat, killed, leaves its links behind
            try { Directory.Delete(Storage, true); } catch (Exception) { }
        }
    }
}
