// Stand-in for the weighing indicator (a device, not rebuilt): a Modbus TCP server on 127.0.0.1
// that stores the register blocks written to it and answers what is read, with the live weight,
// status, commands, calibration and memory window that the program's jobs show.
// Usage: Indicator [--port 5020] [--model 147] [--module 0] [--multi] [--jumper] [--gross 12345]
//                  [--decimals 2] [--hw 1] [--fw 2.5]
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Indicator
{
    /// <summary>
    /// Answers Modbus TCP on the loopback address, starting one background thread for each client.
    /// Each thread reads a whole frame, answers it under one shared lock, and sends the reply back
    /// with the caller's transaction and unit fields. Only function 3 reads and function 16 writes
    /// are served, and a reference is the request address plus 40001. Most references are plain
    /// byte blocks: a write stores them and a read returns them, zero-filled to the asked length. A
    /// few references are computed from a simulated raw count, zero, tare and span, and writes to
    /// the command references change that state.
    /// </summary>
    class Program
    {
        static readonly object gate = new object();
        static readonly Dictionary<int, byte[]> blocks = new Dictionary<int, byte[]>();
        static readonly byte[] memory = new byte[70000];
        static int raw, zero, tare, scale, decimals = 2;
        static double span = 1;
        static int windowStart, windowLength;

        static void Main(string[] args)
        {
            int port = 5020, model = 147, module = 0, hardware = 1, major = 2, minor = 5;
            bool multi = false, jumper = false;
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[++i]); break;
                    case "--model": model = int.Parse(args[++i]); break;
                    case "--module": module = int.Parse(args[++i]); break;
                    case "--multi": multi = true; break;
                    case "--jumper": jumper = true; break;
                    case "--gross": raw = int.Parse(args[++i]); break;
                    case "--inputs": blocks[40041] = new byte[] { 0, 0, 0, byte.Parse(args[++i]) }; break;
                    case "--decimals": decimals = int.Parse(args[++i]); break;
                    case "--hw": hardware = int.Parse(args[++i]); break;
                    case "--fw":
                        string[] fw = args[++i].Split('.');
                        major = int.Parse(fw[0]); minor = int.Parse(fw[1]);
                        break;
                }
            }
            byte[] identity = new byte[18];
            identity[0] = (byte)model;
            identity[1] = (byte)hardware;
            identity[2] = (byte)minor;
            identity[3] = (byte)major;
            byte[] date = System.Text.Encoding.ASCII.GetBytes("150126");
            Array.Copy(date, 0, identity, 5, 6);
            identity[12] = (byte)((multi ? 2 : 0) | (jumper ? 1 : 0));
            identity[13] = (byte)module;
            identity[14] = 1; identity[15] = 0; identity[16] = 1; identity[17] = 2;
            blocks[47001] = identity;
            blocks[40153] = new byte[] { 0, 1, 0, 0 };
            int[,] layout = { { 35, 500 }, { 35, 500 }, { 5, 500 }, { 5, 500 }, { 28, 500 }, { 28, 500 }, { 1030, 5 } };
            byte[] table = new byte[56];
            int start = 0;
            for (int i = 0; i < 7; i++)
            {
                BitConverter.GetBytes(start).CopyTo(table, i * 8);
                BitConverter.GetBytes((ushort)layout[i, 0]).CopyTo(table, i * 8 + 4);
                BitConverter.GetBytes((ushort)layout[i, 1]).CopyTo(table, i * 8 + 6);
                start += i == 6 ? layout[i, 0] : layout[i, 0] * layout[i, 1];
            }
            blocks[47042] = table;

            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("Indicator stand-in: Modbus TCP on 127.0.0.1:" + port + ", model " + model + ", module " + module);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        static void Serve(TcpClient client)
        {
            using (client)
            {
                NetworkStream stream = client.GetStream();
                try
                {
                    while (true)
                    {
                        byte[] header = Read(stream, 7);
                        byte[] pdu = Read(stream, ((header[4] << 8) | header[5]) - 1);
                        byte[] answer;
                        lock (gate) answer = Answer(pdu);
                        byte[] frame = new byte[7 + answer.Length];
                        Array.Copy(header, frame, 4);
                        frame[4] = (byte)((answer.Length + 1) >> 8);
                        frame[5] = (byte)(answer.Length + 1);
                        frame[6] = header[6];
                        answer.CopyTo(frame, 7);
                        stream.Write(frame, 0, frame.Length);
                    }
                }
                catch (Exception) { }
            }
        }

        static byte[] Read(NetworkStream stream, int count)
        {
            byte[] buffer = new byte[count];
            for (int done = 0; done < count;)
            {
                int n = stream.Read(buffer, done, count - done);
                if (n <= 0) throw new System.IO.EndOfStreamException();
                done += n;
            }
            return buffer;
        }

        static byte[] Answer(byte[] pdu)
        {
            int reference = 40001 + ((pdu[1] << 8) | pdu[2]);
            int words = (pdu[3] << 8) | pdu[4];
            Console.WriteLine("function " + pdu[0] + " reference " + reference + " words " + words);
            if (pdu[0] == 16)
            {
                byte[] data = new byte[Math.Min(pdu[5], pdu.Length - 6)];
                Array.Copy(pdu, 6, data, 0, data.Length);
                Write(reference, data);
                return new byte[] { 16, pdu[1], pdu[2], pdu[3], pdu[4] };
            }
            if (pdu[0] != 3)
                return new byte[] { (byte)(pdu[0] | 0x80), 1 };
            byte[] block = Block(reference, words * 2);
            byte[] reply = new byte[2 + words * 2];
            reply[0] = 3;
            reply[1] = (byte)(words * 2);
            Array.Copy(block, 0, reply, 2, Math.Min(block.Length, words * 2));
            return reply;
        }

        static int Gross { get { return (int)Math.Round((raw - zero) * span); } }

        static byte[] Int32BigEndian(int value)
        {
            byte[] bytes = BitConverter.GetBytes(value);
            Array.Reverse(bytes);
            return bytes;
        }

        static byte[] Block(int reference, int length)
        {
            byte[] block;
            switch (reference)
            {
                case 40001: return Int32BigEndian(Gross - tare);
                case 40003: return Int32BigEndian(tare);
                case 40005: return Int32BigEndian(Gross);
                case 40007:
                    block = new byte[4];
                    if (decimals > 0 && decimals < 5) block[0] = (byte)(1 << (7 - decimals));
                    block[2] = (byte)((1 << scale) | (Gross - tare == 0 ? 0x10 : 0));
                    block[3] = (byte)(0x04 | (tare != 0 ? 0x08 : 0));
                    return block;
                case 40195: return new byte[] { 0, 0, 0, 1 };
                case 47043: return new byte[] { 0, 0, 0, 0, 0, 0, 4, 0 };
                case 47044:
                    block = new byte[Math.Max(length, 6)];
                    BitConverter.GetBytes(windowStart).CopyTo(block, 0);
                    BitConverter.GetBytes((ushort)windowLength).CopyTo(block, 4);
                    Array.Copy(memory, windowStart, block, 6, Math.Max(0, Math.Min(block.Length - 6, memory.Length - windowStart)));
                    return block;
            }
            return blocks.TryGetValue(reference, out block) ? block : new byte[0];
        }

        static void Write(int reference, byte[] data)
        {
            switch (reference)
            {
                case 40026:
                    int command = data.Length > 1 ? data[1] : 0;
                    if (command == 1) zero = raw;
                    else if (command == 2) tare = Gross;
                    else if (command == 3) tare = 0;
                    else if (command == 4) Console.WriteLine("print: gross " + Gross + " tare " + tare);
                    else if (command >= 0x13 && command < 0x16) scale = command - 0x13;
                    return;
                case 40186:
                    if (data[1] == 188) { zero = raw; tare = 0; }
                    else if (data[1] == 220)
                    {
                        byte[] test = Block(40187, 4);
                        int weight = (test[0] << 24) | (test[1] << 16) | (test[2] << 8) | test[3];
                        if (raw != zero) span = (double)weight / (raw - zero);
                        else { zero = raw - weight; span = 1; }
                    }
                    break;
                case 47043:
                    windowStart = BitConverter.ToInt32(data, 0);
                    windowLength = BitConverter.ToInt32(data, 4);
                    return;
                case 47044:
                    int at = BitConverter.ToInt32(data, 0);
                    int count = Math.Min(BitConverter.ToUInt16(data, 4), data.Length - 6);
                    Array.Copy(data, 6, memory, at, Math.Max(0, Math.Min(count, memory.Length - at)));
                    return;
            }
            byte[] block;
            if (!blocks.TryGetValue(reference, out block) || block.Length < data.Length)
            {
                byte[] grown = new byte[data.Length];
                if (block != null) block.CopyTo(grown, 0);
                block = grown;
            }
            data.CopyTo(block, 0);
            blocks[reference] = block;
        }
    }
}
