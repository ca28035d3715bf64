// Stand-in for the seven-segment LED display module on its serial line: not the module's
// firmware, a plain program that lets mellelin's serial jobs run. It opens its end of a pty pair
// and answers from its own state (registers, display text, firmware image): Modbus RTU 0x03,
// 0x06 and 0x10 with CRC-16/Modbus, the ASCII frames $AAA,<text># and $AAA,NN&, and Intel HEX
// firmware records (0x06 accepted, 0x15 rejected). It answers at any baud rate and parity, since
// a pty carries neither. Every frame it handles is printed as one line.
// Usage: LedModule <pty> <address> <model> <baud index> <brightness>
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

class LedModule
{
    static readonly int[] BaudRates = { 1200, 2400, 4800, 9600, 19200, 38400, 57600, 115200 };
    const string Version = "1.00";

    readonly ushort[] regs = new ushort[0x100];
    string display = "";
    readonly SortedDictionary<int, byte> image = new SortedDictionary<int, byte>();
    int upper;
    readonly FileStream line;

    LedModule(FileStream line, string[] args)
    {
        this.line = line;
        regs[0x02] = ushort.Parse(args[1]);
        regs[0x01] = ushort.Parse(args[2]);
        regs[0x03] = ushort.Parse(args[3]);
        regs[0x05] = ushort.Parse(args[4]);
    }

    static void Main(string[] args)
    {
        using var line = new FileStream(args[0], FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
        var module = new LedModule(line, args);
        Console.WriteLine($"ready: address {args[1]}, model {args[2]}, baud {BaudRates[module.regs[3]]}, brightness {args[4]}");
        module.Run();
    }

    void Run()
    {
        var buf = new List<byte>();
        var chunk = new byte[512];
        DateTime last = DateTime.Now;
        int n;
        while ((n = line.Read(chunk, 0, chunk.Length)) > 0)
        {
            // A frame is sent at once; bytes left over from an earlier, broken frame are dropped.
            if ((DateTime.Now - last).TotalMilliseconds > 100 && buf.Count > 0)
            {
                Console.WriteLine("dropped: " + Hex(buf.ToArray()));
                buf.Clear();
            }
            last = DateTime.Now;
            buf.AddRange(chunk.Take(n));
            int used;
            while (buf.Count > 0 && (used = Handle(buf.ToArray())) > 0)
            {
                buf.RemoveRange(0, used);
            }
        }
    }

    // Returns the length of the frame handled at the start of buf, or 0 while it is incomplete.
    int Handle(byte[] buf)
    {
        if (buf[0] == '$')
        {
            int end = Array.FindIndex(buf, b => b == '#' || b == '&');
            if (end < 0) return 0;
            Ascii(Encoding.ASCII.GetString(buf, 0, end + 1));
            return end + 1;
        }
        if (buf[0] == ':')
        {
            int end = Array.IndexOf(buf, (byte)'\n');
            if (end < 0) return 0;
            Record(Encoding.ASCII.GetString(buf, 0, end).TrimEnd('\r'));
            return end + 1;
        }
        if (buf.Length < 2) return 0;
        int length = buf[1] == 0x10 ? (buf.Length < 7 ? int.MaxValue : 9 + buf[6]) : 8;
        if (buf[1] != 0x03 && buf[1] != 0x06 && buf[1] != 0x10)
        {
            Console.WriteLine("unknown: " + Hex(buf));
            return buf.Length;
        }
        if (buf.Length < length) return 0;
        Modbus(buf.Take(length).ToArray());
        return length;
    }

    void Modbus(byte[] f)
    {
        int address = f[0];
        string seen = "rtu " + Hex(f) + ": ";
        if (address != 0 && address != regs[0x02])
        {
            Console.WriteLine(seen + "not this module's address");
            return;
        }
        if (Crc16(f, f.Length - 2) != (f[f.Length - 2] | f[f.Length - 1] << 8))
        {
            Console.WriteLine(seen + "bad CRC, no answer");
            return;
        }
        int start = f[2] << 8 | f[3];
        int count = f[4] << 8 | f[5];
        byte[] reply;
        if (f[1] == 0x03)
        {
            reply = new byte[3 + 2 * count];
            reply[0] = (byte)regs[0x02];
            reply[1] = 0x03;
            reply[2] = (byte)(2 * count);
            for (int i = 0; i < count; i++)
            {
                reply[3 + 2 * i] = (byte)(regs[(start + i) & 0xFF] >> 8);
                reply[4 + 2 * i] = (byte)regs[(start + i) & 0xFF];
            }
            Console.WriteLine(seen + $"read 0x{start:X4} x{count}");
            Send(reply, address);
            return;
        }
        if (f[1] == 0x06)
        {
            regs[start & 0xFF] = (ushort)count;
            Console.WriteLine(seen + $"write 0x{start:X4} = 0x{count:X4}" + Show(start, 1));
            if (address != 0) Send(f.Take(6).ToArray(), address);
            return;
        }
        for (int i = 0; i < count; i++)
        {
            regs[(start + i) & 0xFF] = (ushort)(f[7 + 2 * i] << 8 | f[8 + 2 * i]);
        }
        Console.WriteLine(seen + $"write 0x{start:X4} x{count}" + Show(start, count));
        Send(f.Take(6).ToArray(), address);
    }

    // What the module shows after a write of count registers from reg, as its display text.
    string Show(int reg, int count)
    {
        if (reg == 0x00 || reg == 0x04)
        {
            display = Point((short)regs[0x00], regs[0x04]);
        }
        else if (reg == 0x70)
        {
            var text = new List<byte>();
            for (int i = 0x70; i < 0x80; i++) text.AddRange(new[] { (byte)(regs[i] >> 8), (byte)regs[i] });
            display = Encoding.ASCII.GetString(text.ToArray()).Split('\0')[0];
        }
        else if (reg == 0x90)
        {
            // Two registers carry a signed 16-bit value, three a 32-bit one.
            display = Point(count < 3 ? (short)regs[0x91] : regs[0x91] | regs[0x92] << 16, regs[0x90]);
        }
        else
        {
            return "";
        }
        return $", display \"{display}\"";
    }

    static string Point(int value, int point)
    {
        if (point == 0) return value.ToString();
        string digits = Math.Abs(value).ToString().PadLeft(point + 1, '0');
        return (value < 0 ? "-" : "") + digits.Insert(digits.Length - point, ".");
    }

    void Send(byte[] body, int address)
    {
        // Writes at broadcast address 0 are applied and not answered.
        if (address == 0 && body[1] != 0x03) return;
        uint crc = Crc16(body, body.Length);
        byte[] reply = body.Concat(new[] { (byte)crc, (byte)(crc >> 8) }).ToArray();
        line.Write(reply, 0, reply.Length);
        line.Flush();
    }

    void Ascii(string frame)
    {
        int comma = frame.IndexOf(',');
        int address;
        if (comma != 4 || !int.TryParse(frame.Substring(1, 3), out address) || (address != 0 && address != regs[0x02]))
        {
            Console.WriteLine($"ascii {frame}: not this module's address");
            return;
        }
        string body = frame.Substring(5, frame.Length - 6);
        if (frame.EndsWith("#"))
        {
            display = body;
            Console.WriteLine($"ascii {frame}: display \"{display}\"");
            return;
        }
        string answer = body switch
        {
            "01" => BaudRates[regs[0x03]].ToString(),
            "02" => regs[0x01].ToString(),
            "03" => Version,
            "04" => regs[0x05].ToString(),
            _ => null
        };
        Console.WriteLine($"ascii {frame}: answer \"{answer}\"");
        if (answer == null) return;
        byte[] bytes = Encoding.ASCII.GetBytes(answer);
        line.Write(bytes, 0, bytes.Length);
        line.Flush();
    }

    void Record(string record)
    {
        byte[] bytes = null;
        try
        {
            bytes = Convert.FromHexString(record.Substring(1));
        }
        catch (FormatException)
        {
        }
        bool ok = bytes != null && bytes.Length >= 5 && bytes.Length == bytes[0] + 5 &&
                  bytes.Sum(b => b) % 256 == 0;
        Console.WriteLine($"record {record}: " + (ok ? "accepted" : "rejected"));
        line.WriteByte(ok ? (byte)0x06 : (byte)0x15);
        line.Flush();
        if (!ok) return;
        int offset = bytes[1] << 8 | bytes[2];
        if (bytes[3] == 0x00)
        {
            for (int i = 0; i < bytes[0]; i++) image[(upper << 16) + offset + i] = bytes[4 + i];
        }
        else if (bytes[3] == 0x04)
        {
            upper = bytes[4] << 8 | bytes[5];
        }
        else if (bytes[3] == 0x01)
        {
            Console.WriteLine(image.Count == 0 ? "firmware: 0 bytes" :
                $"firmware: {image.Count} bytes, 0x{image.Keys.First():X8}..0x{image.Keys.Last():X8}, sum 0x{image.Values.Sum(b => b):X}");
            image.Clear();
            upper = 0;
        }
    }

    static uint Crc16(byte[] msg, int length)
    {
        uint crc = 0xFFFF;
        for (int i = 0; i < length; i++)
        {
            crc ^= msg[i];
            for (int j = 0; j < 8; j++)
                crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1;
        }
        return crc;
    }

    static string Hex(byte[] bytes) => BitConverter.ToString(bytes).Replace('-', ' ');
}
