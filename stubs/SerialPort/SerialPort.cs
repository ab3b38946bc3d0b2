/*
 * Stand-in for System.IO.Ports.SerialPort on Mono (compiled into the setup tool only when not building on Windows).
 * Mono's Unix serial port takes the bytes in but never raises DataReceived, which the tool's replies depend on.
 * This one holds only the members the tool uses: it opens the port's device file (raw mode, the chosen baud rate),
 * writes to it, and a reader thread keeps what arrives and raises DataReceived. GetPortNames lists /dev/ttyS*,
 * /dev/ttyUSB* and /dev/ttyACM*.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;

namespace System.IO.Ports
{
    public delegate void SerialDataReceivedEventHandler(object sender, SerialDataReceivedEventArgs e);

    public class SerialDataReceivedEventArgs : EventArgs
    {
        internal SerialDataReceivedEventArgs(SerialData eventType)
        {
            EventType = eventType;
        }

        public SerialData EventType { get; private set; }
    }

    /// <summary>
    /// Not a Component and not IDisposable, unlike the .NET class, so it has no Dispose. Close is
    /// the only way to release the device file and stop the reader thread.
    /// </summary>
    public class SerialPort
    {
        private int fd = -1;
        private Thread reader;
        private volatile bool reading;
        private readonly Queue<byte> received = new Queue<byte>();

        public event SerialDataReceivedEventHandler DataReceived;

        public string PortName { get; set; } = "/dev/ttyS0";
        public int BaudRate { get; set; } = 9600;
        /// <summary>
        /// DataBits, StopBits, Parity, RtsEnable and DtrEnable are only kept. Open sets raw mode,
        /// CLOCAL, CREAD and the baud rate but none of these, whereas the .NET class applies them
        /// to the port.
        /// </summary>
        public int DataBits { get; set; } = 8;
        public StopBits StopBits { get; set; } = StopBits.One;
        public Parity Parity { get; set; } = Parity.None;
        public bool RtsEnable { get; set; }
        public bool DtrEnable { get; set; }
        public bool IsOpen { get { return fd >= 0; } }

        public int BytesToRead
        {
            get { lock (received) return received.Count; }
        }

        public static string[] GetPortNames()
        {
            List<string> names = new List<string>();
            foreach (string prefix in new[] { "ttyS", "ttyUSB", "ttyACM" })
            {
                names.AddRange(Directory.GetFileSystemEntries("/dev", prefix + "*")
                    .Where(n => n.Length > prefix.Length + 5 && n.Substring(prefix.Length + 5).All(char.IsDigit) && File.Exists(n))
                    .OrderBy(n => int.Parse(n.Substring(prefix.Length + 5))));
            }
            return names.ToArray();
        }

        public void Open()
        {
            if (IsOpen) throw new InvalidOperationException("The port is already open.");
            int handle = open(PortName, O_RDWR | O_NOCTTY | O_NONBLOCK);
            if (handle < 0) throw new IOException("Cannot open " + PortName + " (errno " + Marshal.GetLastWin32Error() + ")");
            fcntl(handle, F_SETFL, 0);
            byte[] termios = new byte[256];
            if (tcgetattr(handle, termios) == 0)
            {
                cfmakeraw(termios);
                uint speed;
                if (Speeds.TryGetValue(BaudRate, out speed)) cfsetspeed(termios, speed);
                BitConverter.GetBytes(BitConverter.ToUInt32(termios, 8) | CLOCAL | CREAD).CopyTo(termios, 8);
                tcsetattr(handle, 0, termios);
            }
            lock (received) received.Clear();
            fd = handle;
            reading = true;
            reader = new Thread(ReadLoop) { IsBackground = true, Name = "SerialPort " + PortName };
            reader.Start();
        }

        public void Close()
        {
            if (!IsOpen) return;
            reading = false;
            if (reader != Thread.CurrentThread) reader.Join(1000);
            close(fd);
            fd = -1;
        }

        /// <summary>
        /// Returns at once with 0 bytes when nothing is queued, whereas the .NET Read waits for at
        /// least one byte and throws TimeoutException once ReadTimeout passes.
        /// </summary>
        public int Read(byte[] buffer, int offset, int count)
        {
            if (!IsOpen) throw new InvalidOperationException("The port is closed.");
            int n = 0;
            lock (received)
            {
                while (n < count && received.Count > 0) buffer[offset + n++] = received.Dequeue();
            }
            return n;
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            if (!IsOpen) throw new InvalidOperationException("The port is closed.");
            byte[] data = new byte[count];
            Array.Copy(buffer, offset, data, 0, count);
            int done = 0;
            while (done < count)
            {
                byte[] rest = done == 0 ? data : data.Skip(done).ToArray();
                int n = write(fd, rest, (IntPtr)rest.Length).ToInt32();
                if (n < 0) throw new IOException("Write to " + PortName + " failed (errno " + Marshal.GetLastWin32Error() + ")");
                done += n;
            }
        }

        // Waits for bytes (0.1 s at a time, so Close stops it), keeps them and tells the subscribers.
        private void ReadLoop()
        {
            byte[] chunk = new byte[4096];
            PollFd[] fds = new PollFd[1];
            while (reading)
            {
                fds[0] = new PollFd { fd = fd, events = POLLIN };
                if (poll(fds, (UIntPtr)1, 100) <= 0 || !reading) continue;
                if ((fds[0].revents & POLLIN) == 0)
                {
                    Thread.Sleep(100); // the far end is gone (hang-up): wait until it comes back or the port is closed
                    continue;
                }
                int n = read(fd, chunk, (IntPtr)chunk.Length).ToInt32();
                if (n <= 0) { Thread.Sleep(100); continue; }
                lock (received)
                {
                    for (int i = 0; i < n; i++) received.Enqueue(chunk[i]);
                }
                try
                {
                    DataReceived?.Invoke(this, new SerialDataReceivedEventArgs(SerialData.Chars));
                }
                catch (Exception)
                {
                    // as on Windows, an exception in a subscriber does not stop the port
                }
            }
        }

        private const int O_RDWR = 2, O_NOCTTY = 0x100, O_NONBLOCK = 0x800, F_SETFL = 4;
        private const uint CLOCAL = 0x800, CREAD = 0x80;
        private const short POLLIN = 1;

        private static readonly Dictionary<int, uint> Speeds = new Dictionary<int, uint>
        {
            { 1200, 9 }, { 2400, 11 }, { 4800, 12 }, { 9600, 13 }, { 19200, 14 }, { 38400, 15 },
            { 57600, 0x1001 }, { 115200, 0x1002 }, { 230400, 0x1003 }
        };

        [StructLayout(LayoutKind.Sequential)]
        private struct PollFd
        {
            public int fd;
            public short events;
            public short revents;
        }

        [DllImport("libc", SetLastError = true)] private static extern int open(string path, int flags);
        [DllImport("libc", SetLastError = true)] private static extern int close(int fd);
        [DllImport("libc", SetLastError = true)] private static extern int fcntl(int fd, int cmd, int arg);
        [DllImport("libc", SetLastError = true)] private static extern IntPtr read(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc", SetLastError = true)] private static extern IntPtr write(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc", SetLastError = true)] private static extern int poll([In, Out] PollFd[] fds, UIntPtr nfds, int timeout);
        [DllImport("libc", SetLastError = true)] private static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc", SetLastError = true)] private static extern int tcsetattr(int fd, int actions, byte[] termios);
        [DllImport("libc")] private static extern void cfmakeraw(byte[] termios);
        [DllImport("libc")] private static extern int cfsetspeed(byte[] termios, uint speed);
    }
}
