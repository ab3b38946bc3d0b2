/*
 * Stand-in for the 800x480 graphic customer display that GraphicDisplay_SetupTool drives over a serial line.
 * A plain console program on the far end of a pty pair made by socat (start-display.sh), the near end linked as
 * /dev/ttyUSB<n> for the tool. It decodes the commands the tool sends, keeps the configuration as NAME = value lines
 * (starting from DefaultConfiguration.txt beside it), stores the images and firmware it receives under a folder of
 * its own and answers as the tool waits for: 06 (ACK) / 15 (NAK), '>' + text + 00 to a query, 'C' to start XMODEM.
 * Every decoded command and transfer step is logged to stdout.
 *
 *   mono GraphicDisplay.exe DEVICE STORAGE-FOLDER [--defaults FILE] [--memory BYTES]
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace GraphicDisplayStandIn
{
    internal class GraphicDisplay
    {
        private const byte ACK = 0x06, NAK = 0x15, EOT = 0x04, CAN = 0x18, STX = 0x02, SOH = 0x01;

        // the device's code page numbers (CODE_PAGE) and the code pages they stand for
        private static readonly Dictionary<int, int> CodePages = new Dictionary<int, int>
        {
            { 0, 437 }, { 2, 850 }, { 3, 860 }, { 4, 863 }, { 5, 865 }, { 6, 866 }, { 7, 864 }, { 16, 1252 },
            { 19, 858 }, { 21, 862 }, { 25, 1254 }, { 28, 1251 }, { 30, 775 }, { 33, 1255 }, { 36, 855 },
            { 37, 857 }, { 251, 852 }, { 253, 737 }, { 254, 1257 }, { 255, 1253 }
        };

        private readonly Stream input, output;
        private readonly string storage, defaultsFile;
        private readonly long memory;
        private readonly List<KeyValuePair<string, string>> config = new List<KeyValuePair<string, string>>();
        private readonly BlockingCollection<byte[]> chunks = new BlockingCollection<byte[]>();
        private readonly List<byte> pending = new List<byte>();
        private DateTime lastByte = DateTime.Now;

        // a file transfer in progress: its area and name, the bytes so far; XMODEM or direct (Remaining bytes)
        private enum Mode { Command, XModem, Direct }
        private Mode mode = Mode.Command;
        private string transferArea, transferName;
        private MemoryStream transfer;
        private byte expectedSequence;
        private int lastPacketLength, packets, remaining;

        public GraphicDisplay(string device, string storage, string defaultsFile, long memory)
        {
            input = new FileStream(device, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
            output = new FileStream(device, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 4096);
            this.storage = storage;
            this.defaultsFile = defaultsFile;
            this.memory = memory;
            LoadDefaults();
        }

        public static int Main(string[] args)
        {
            List<string> plain = new List<string>();
            string defaults = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DefaultConfiguration.txt");
            long memory = 16L * 1024 * 1024;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--defaults" && i + 1 < args.Length) defaults = args[++i];
                else if (args[i] == "--memory" && i + 1 < args.Length) memory = long.Parse(args[++i]);
                else plain.Add(args[i]);
            }
            if (plain.Count != 2)
            {
                Console.Error.WriteLine("usage: GraphicDisplay.exe DEVICE STORAGE-FOLDER [--defaults FILE] [--memory BYTES]");
                return 2;
            }
            Directory.CreateDirectory(plain[1]);
            new GraphicDisplay(plain[0], plain[1], defaults, memory).Run();
            return 0;
        }

        private static void Log(string text)
        {
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " " + text);
        }

        public void Run()
        {
            Log("display stand-in ready on " + ((FileStream)input).Name + ", storage " + Path.GetFullPath(storage)
                + ", free memory " + FreeMemory());
            new Thread(() =>
            {
                byte[] buffer = new byte[4096];
                int n;
                while ((n = input.Read(buffer, 0, buffer.Length)) > 0) chunks.Add(buffer.Take(n).ToArray());
                chunks.CompleteAdding();
            }) { IsBackground = true }.Start();

            while (!chunks.IsCompleted)
            {
                byte[] chunk;
                if (chunks.TryTake(out chunk, 500))
                {
                    pending.AddRange(chunk);
                    lastByte = DateTime.Now;
                    Process();
                }
                else
                {
                    CheckIdle();
                }
            }
        }

        private void Send(params byte[] bytes)
        {
            output.Write(bytes, 0, bytes.Length);
            output.Flush();
        }

        private void SendText(string text)
        {
            Send(new byte[] { (byte)'>' }.Concat(Encoding.ASCII.GetBytes(text)).Concat(new byte[] { 0 }).ToArray());
        }

        // A command or packet left unfinished is dropped after a while, as a device's receive timeout does.
        private void CheckIdle()
        {
            double idle = (DateTime.Now - lastByte).TotalSeconds;
            if (mode == Mode.XModem && pending.Count > 0 && idle > 3)
            {
                Log("XMODEM: incomplete packet (" + pending.Count + " bytes) -> NAK");
                pending.Clear();
                Send(NAK);
            }
            else if (mode != Mode.Command && idle > 20)
            {
                Log("transfer of " + transferName + " abandoned: nothing arrived for 20 s");
                mode = Mode.Command;
                pending.Clear();
            }
            else if (mode == Mode.Command && pending.Count > 0 && idle > 2)
            {
                Log("incomplete command dropped: " + Hex(pending, 0, pending.Count));
                pending.Clear();
            }
        }

        private void Process()
        {
            while (pending.Count > 0)
            {
                int used;
                if (mode == Mode.XModem) used = XModemPacket();
                else if (mode == Mode.Direct) used = DirectBytes();
                else used = Command();
                if (used == 0) return;
                pending.RemoveRange(0, used);
            }
        }

        #region commands

        // Decodes one command at the start of pending; returns the bytes it used, 0 when more must come first.
        private int Command()
        {
            List<byte> b = pending;
            switch (b[0])
            {
                case 0x1F: return b.Count < 2 ? 0 : EscapeCommand(b);
                case 0x05:
                    {
                        int end = b.IndexOf(0x0D);
                        if (end < 0) return 0;
                        Log("moving sign: \"" + DecodeText(b, 1, end - 1) + "\" [" + Hex(b, 1, end - 1) + "]");
                        return end + 1;
                    }
                // Cursor, clear and mode commands are only logged and change no state here,
                // whereas the display they imitate acts on its screen.
                case 0x15: Log("cursor on"); return 1;
                case 0x16: Log("cursor off"); return 1;
                case 0x0B: Log("cursor home"); return 1;
                case 0x0D: Log("cursor to left-most position"); return 1;
                case 0x0A: Log("cursor down"); return 1;
                case 0x08: Log("cursor left"); return 1;
                case 0x09: Log("cursor right"); return 1;
                case 0x0C: Log("clear screen"); return 1;
                case 0x18: Log("clear cursor line"); return 1;
            }
            if (b[0] >= 0x20)
            {
                int n = 0;
                while (n < b.Count && b[n] >= 0x20) n++;
                Log("text: \"" + DecodeText(b, 0, n) + "\" [" + Hex(b, 0, n) + "]");
                return n;
            }
            Log("unknown byte " + b[0].ToString("X2") + " ignored");
            return 1;
        }

        private int EscapeCommand(List<byte> b)
        {
            switch (b[1])
            {
                case 0x28:
                    if (b.Count < 3) return 0;
                    if (b[2] == 0x53) return b.Count < 4 ? 0 : SettingCommand(b);
                    if (b[2] == 0x52)
                    {
                        LoadDefaults();
                        Log("reset configuration to defaults (" + config.Count + " items)");
                        return 3;
                    }
                    if (b[2] == 0x47)
                    {
                        if (b.Count < 4) return 0;
                        if (b[3] == 0x73)
                        {
                            string text = string.Concat(config.Select(c => c.Key + " = " + c.Value + "\r\n"));
                            Log("read configuration: answering " + config.Count + " items (" + text.Length + " bytes)");
                            SendText(text);
                        }
                        else if (b[3] == 0x66)
                        {
                            Log("read free memory: answering " + FreeMemory());
                            SendText(FreeMemory().ToString());
                        }
                        else Log("unknown query 1F 28 47 " + b[3].ToString("X2"));
                        return 4;
                    }
                    Log("unknown command 1F 28 " + b[2].ToString("X2"));
                    return 3;

                case 0x78:
                case 0x7C:
                case 0x8C:
                    return StartImageTransfer(b);

                case 0x79:
                    if (b.Count < 3) return 0;
                    Show("logo", Get("DEFAULT_PICTURE_FILE"));
                    return 3;
                case 0x7D:
                case 0x8D:
                    {
                        int end = b.IndexOf(0, 3);
                        if (b.Count < 3 || end < 0) return 0;
                        Show(b[1] == 0x7D ? "poster" : "fullscreen", Ascii(b, 3, end - 3));
                        return end + 1;
                    }
                case 0x7A:
                    {
                        string name = Get("DEFAULT_PICTURE_FILE");
                        bool found = File.Exists(AreaFile("logo", name));
                        if (found) File.Delete(AreaFile("logo", name));
                        Log("delete logo " + name + (found ? ": deleted" : ": none stored") + " -> ACK, free memory " + FreeMemory());
                        Send(ACK);
                        return 2;
                    }
                case 0x77:
                case 0x87:
                    {
                        string area = b[1] == 0x77 ? "poster" : "fullscreen";
                        string[] files = AreaFiles(area);
                        foreach (string f in files) File.Delete(f);
                        Log("delete all " + area + " images: " + files.Length + " deleted -> ACK, free memory " + FreeMemory());
                        Send(ACK);
                        return 2;
                    }
                case 0x1C:
                    if (b.Count < 6) return 0;
                    if (b[2] == 0x1D && b[3] == 'I' && b[4] == 'S' && b[5] == 'P')
                    {
                        BeginXModem("firmware", "FIRMWARE.ISP");
                        return 6;
                    }
                    Log("unknown command " + Hex(b, 0, 6));
                    return 6;

                case 0x0D: Log("cursor to right-most position"); return 2;
                case 0x0A: Log("cursor up"); return 2;
                case 0x01: Log("overwrite mode"); return 2;
                case 0x02: Log("vertical scroll mode"); return 2;
                case 0x03: Log("horizontal scroll mode"); return 2;
                case 0x24:
                    if (b.Count < 4) return 0;
                    Log("cursor position x=" + b[2] + " y=" + b[3]);
                    return 4;
                case 0x61:
                case 0x62:
                    if (b.Count < 6) return 0;
                    Log("dynamic text " + (b[1] == 0x61 ? "background" : "font") + " colour "
                        + (b[2] == 1 ? "on R=" + b[3] + " G=" + b[4] + " B=" + b[5] : "off"));
                    return 6;
            }
            Log("unknown command 1F " + b[1].ToString("X2"));
            return 2;
        }

        // 1F 28 53 sub-command values: each changes the configuration items it names
        private int SettingCommand(List<byte> b)
        {
            byte sub = b[3];
            switch (sub)
            {
                case 0x01:
                    if (b.Count < 6) return 0;
                    Set("line and character count", "PD_LINE_COUNT", b[4].ToString(), "PD_CHAR_COUNT", b[5].ToString());
                    return 6;
                case 0x02: case 0x03: case 0x08: case 0x09: case 0x0D: case 0x0E: case 0x14: case 0x15:
                    {
                        if (b.Count < 5) return 0;
                        string[] names = { "COMMAND_MODE", "COM_MODE", "CODE_PAGE", "INTL_CHAR", "PICTURE_DISPLAY_MODE",
                                           "PICTURE_RUNNING_MODE", "SCREEN_SAVER_DISPLAY_MODE", "CHINESEFONT" };
                        string name = names[Array.IndexOf(new byte[] { 0x02, 0x03, 0x08, 0x09, 0x0D, 0x0E, 0x14, 0x15 }, sub)];
                        // Settings are only written into the configuration list and logged;
                        // colours, modes, areas and fonts take no effect on any screen here, as
                        // they would on the display.
                        Set("set", name, b[4].ToString());
                        return 5;
                    }
                case 0x04: case 0x05: case 0x06:
                    {
                        if (b.Count < 7) return 0;
                        string name = sub == 0x04 ? "BG_COLOR" : sub == 0x05 ? "PD_COLOR" : "FONT_COLOR";
                        Set("colour R=" + b[4] + " G=" + b[5] + " B=" + b[6], name, Color(b[4], b[5], b[6]));
                        return 7;
                    }
                case 0x0A:
                    if (b.Count < 12) return 0;
                    Set("text display area", "PD_POS_X", Word(b, 4).ToString(), "PD_POS_Y", Word(b, 6).ToString(),
                        "PD_SIZE_W", Word(b, 8).ToString(), "PD_SIZE_H", Word(b, 10).ToString());
                    return 12;
                case 0x0B: case 0x11:
                    {
                        if (b.Count < 6) return 0;
                        string kind = sub == 0x0B ? "_COLOR" : "_BGCOLOR";
                        if (b[4] == 0)
                        {
                            Set("clear line " + b[5] + (sub == 0x0B ? " font" : " background") + " colour", "LINE" + b[5] + kind, "1000000");
                            return 6;
                        }
                        if (b.Count < 8) return 0;
                        Set("line " + b[4] + (sub == 0x0B ? " font" : " background") + " colour R=" + b[5] + " G=" + b[6] + " B=" + b[7],
                            "LINE" + b[4] + kind, Color(b[5], b[6], b[7]));
                        return 8;
                    }
                case 0x0C: case 0x0F: case 0x13:
                    {
                        if (b.Count < 6) return 0;
                        string name = sub == 0x0C ? "SCREEN_SAVER_TIME" : sub == 0x0F ? "PICTURE_RUNNING_PERIOD" : "SCREEN_SAVER_PERIOD";
                        Set("set", name, Word(b, 4).ToString());
                        return 6;
                    }
                case 0x41:
                    {
                        if (b.Count < 6) return 0;
                        int length = Word(b, 4);
                        if (b.Count < 6 + length) return 0;
                        string text = Ascii(b, 6, length);
                        int items = 0;
                        foreach (string line in text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            int eq = line.IndexOf('=');
                            if (eq <= 0) continue;
                            SetItem(line.Substring(0, eq).Trim(), line.Substring(eq + 1).Trim());
                            items++;
                        }
                        Log("write whole configuration (" + length + " bytes, " + items + " items) -> ACK");
                        foreach (string line in text.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries)) Log("    " + line);
                        Send(ACK);
                        return 6 + length;
                    }
            }
            Log("unknown setting 1F 28 53 " + sub.ToString("X2"));
            return 4;
        }

        #endregion

        #region configuration

        private void LoadDefaults()
        {
            config.Clear();
            foreach (string line in File.ReadAllLines(defaultsFile))
            {
                int eq = line.IndexOf('=');
                if (eq > 0) SetItem(line.Substring(0, eq).Trim(), line.Substring(eq + 1).Trim());
            }
        }

        private string Get(string name)
        {
            return config.Where(c => c.Key == name).Select(c => c.Value).FirstOrDefault() ?? string.Empty;
        }

        private void SetItem(string name, string value)
        {
            int index = config.FindIndex(c => c.Key == name);
            if (index >= 0) config[index] = new KeyValuePair<string, string>(name, value);
            else config.Add(new KeyValuePair<string, string>(name, value));
        }

        // Sets name/value pairs and logs them after the command's description.
        private void Set(string what, params string[] pairs)
        {
            StringBuilder text = new StringBuilder(what + ":");
            for (int i = 0; i < pairs.Length; i += 2)
            {
                SetItem(pairs[i], pairs[i + 1]);
                text.Append(" " + pairs[i] + " = " + pairs[i + 1]);
            }
            Log(text.ToString());
        }

        private static string Color(byte r, byte g, byte b)
        {
            return ((r << 16) | (g << 8) | b).ToString("X6");
        }

        #endregion

        #region images and firmware

        private string AreaFile(string area, string name)
        {
            return Path.Combine(storage, area, name);
        }

        private string[] AreaFiles(string area)
        {
            string folder = Path.Combine(storage, area);
            return Directory.Exists(folder) ? Directory.GetFiles(folder) : new string[0];
        }

        // Images take the device's memory; the firmware goes to its own flash.
        private long FreeMemory()
        {
            long used = new[] { "logo", "poster", "fullscreen" }.SelectMany(AreaFiles).Sum(f => new FileInfo(f).Length);
            return Math.Max(0, memory - used);
        }

        private void Show(string area, string name)
        {
            string file = AreaFile(area, name);
            // Only whether the image file is stored, and its size, is logged; nothing is drawn,
            // where the display would show the image.
            if (File.Exists(file)) Log("show " + area + " image " + name + " (" + new FileInfo(file).Length + " bytes) on the screen");
            else Log("show " + area + " image " + name + ": not stored, nothing shown");
        }

        // 1F 78|7C|8C, then 01 (XMODEM) or 00 + 3 length bytes (direct), then the name + 00 (not for the logo)
        private int StartImageTransfer(List<byte> b)
        {
            if (b.Count < 3) return 0;
            string area = b[1] == 0x78 ? "logo" : b[1] == 0x7C ? "poster" : "fullscreen";
            int header = b[2] == 0x01 ? 3 : 6;
            if (b.Count < header) return 0;
            string name = Get("DEFAULT_PICTURE_FILE");
            int used = header;
            if (area != "logo")
            {
                int end = b.IndexOf(0, header);
                if (end < 0) return 0;
                name = Ascii(b, header, end - header);
                used = end + 1;
            }
            if (b[2] == 0x01)
            {
                BeginXModem(area, name);
            }
            else
            {
                remaining = b[3] | (b[4] << 8) | (b[5] << 16);
                transferArea = area;
                transferName = name;
                transfer = new MemoryStream();
                mode = Mode.Direct;
                Log("direct image transfer: " + area + " image " + name + ", " + remaining + " bytes announced");
            }
            return used;
        }

        private int DirectBytes()
        {
            int n = Math.Min(remaining, pending.Count);
            transfer.Write(pending.GetRange(0, n).ToArray(), 0, n);
            remaining -= n;
            if (remaining == 0)
            {
                mode = Mode.Command;
                Store();
                // on a serial line these last bytes take their time to arrive (10 bits each at 115200 baud), and the
                // tool starts waiting for the answer once it has written them: a pty hands them over at once
                Thread.Sleep(n * 10 * 1000 / 115200 + 1);
                Send(ACK);
                Log("direct image transfer done -> ACK");
            }
            return n;
        }

        private void BeginXModem(string area, string name)
        {
            transferArea = area;
            transferName = name;
            transfer = new MemoryStream();
            expectedSequence = 1;
            lastPacketLength = 0;
            packets = 0;
            mode = Mode.XModem;
            Log("XMODEM-1K receive of " + area + " " + name + " -> 'C'");
            Send((byte)'C');
        }

        // One XMODEM packet (STX/SOH, sequence, its complement, data, CRC high, CRC low), EOT or CAN.
        private int XModemPacket()
        {
            List<byte> b = pending;
            if (b[0] == EOT)
            {
                mode = Mode.Command;
                byte[] data = transfer.ToArray();
                int length = data.Length;
                // the last packet is padded (the tool pads with 00, XMODEM senders often with 1A): drop the padding
                if (lastPacketLength > 0)
                {
                    byte pad = data[length - 1];
                    while ((pad == 0x00 || pad == 0x1A) && length > data.Length - lastPacketLength && data[length - 1] == pad) length--;
                }
                transfer = new MemoryStream(data, 0, length);
                Log("XMODEM: EOT after " + packets + " packets, " + length + " bytes without the padding");
                Store();
                Send(ACK);
                return 1;
            }
            if (b[0] == CAN)
            {
                mode = Mode.Command;
                Log("XMODEM: CAN, transfer of " + transferName + " cancelled, nothing stored -> ACK");
                Send(ACK);
                return 1;
            }
            if (b[0] != STX && b[0] != SOH)
            {
                Log("XMODEM: unexpected byte " + b[0].ToString("X2") + " dropped");
                return 1;
            }
            int size = b[0] == STX ? 1024 : 128;
            if (b.Count < size + 5) return 0;
            byte sequence = b[1];
            byte[] payload = b.GetRange(3, size).ToArray();
            int crc = (b[size + 3] << 8) | b[size + 4];
            int computed = Crc16(payload);
            if (b[2] != (byte)(255 - sequence))
            {
                Log("XMODEM: packet " + sequence + " bad sequence complement " + b[2] + " -> NAK");
                Send(NAK);
            }
            else if (crc != computed)
            {
                Log("XMODEM: packet " + sequence + " CRC " + crc.ToString("X4") + " != " + computed.ToString("X4") + " -> NAK");
                Send(NAK);
            }
            else if (sequence == (byte)(expectedSequence - 1) && transfer.Length > 0)
            {
                Log("XMODEM: packet " + sequence + " repeated, already stored -> ACK");
                Send(ACK);
            }
            else if (sequence != expectedSequence)
            {
                Log("XMODEM: packet " + sequence + " out of order (expected " + expectedSequence + ") -> NAK");
                Send(NAK);
            }
            else
            {
                transfer.Write(payload, 0, size);
                lastPacketLength = size;
                packets++;
                expectedSequence++;
                Log("XMODEM: packet " + sequence + " (" + size + " bytes, CRC " + crc.ToString("X4") + " ok) -> ACK");
                Send(ACK);
            }
            return size + 5;
        }

        // CRC-16 as XMODEM-CRC: polynomial 0x1021, start 0
        private static int Crc16(byte[] data)
        {
            int crc = 0;
            foreach (byte d in data)
            {
                crc ^= d << 8;
                for (int i = 0; i < 8; i++) crc = (crc & 0x8000) != 0 ? ((crc << 1) ^ 0x1021) & 0xFFFF : (crc << 1) & 0xFFFF;
            }
            return crc;
        }

        private void Store()
        {
            string file = AreaFile(transferArea, transferName);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            byte[] data = transfer.ToArray();
            File.WriteAllBytes(file, data);
            Log("stored " + transferArea + " " + transferName + ": " + data.Length + " bytes in " + file + ", free memory " + FreeMemory());
        }

        #endregion

        #region bytes

        private static int Word(List<byte> b, int index)
        {
            return b[index] | (b[index + 1] << 8);
        }

        private static string Ascii(List<byte> b, int index, int count)
        {
            return Encoding.ASCII.GetString(b.GetRange(index, count).ToArray());
        }

        private static string Hex(List<byte> b, int index, int count)
        {
            return BitConverter.ToString(b.GetRange(index, count).ToArray()).Replace('-', ' ');
        }

        // text in the code page the configuration names
        private string DecodeText(List<byte> b, int index, int count)
        {
            int number, codePage;
            if (!int.TryParse(Get("CODE_PAGE"), out number) || !CodePages.TryGetValue(number, out codePage)) codePage = 437;
            try
            {
                return Encoding.GetEncoding(codePage).GetString(b.GetRange(index, count).ToArray());
            }
            catch (Exception)
            {
                return Ascii(b, index, count);
            }
        }

        #endregion
    }
}
