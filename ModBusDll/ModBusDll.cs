/*
 * Opens one Modbus link, serial or TCP according to BaglantıTipi, and turns register reads and
 * writes into request PDUs sent through Request. Open, Close and every exchange share the link
 * lock, so only one request is on the wire at a time and the link cannot close in the middle of an
 * exchange. Requests need a successful Open (Durum 2) first; otherwise they return null. TCP
 * replies are rebuilt as RTU frames with a computed CRC, so callers parse one shape, and failures
 * on either link come back as null rather than as exceptions.
 */
using System;
using System.IO.Ports;
using System.Net.Sockets;
using System.Windows.Forms;

namespace ModBusDll
{
    /// <summary>
    /// The Modbus link to the indicator: RTU over a serial port or TCP over Ethernet. Replies come
    /// back as RTU frames [address, function, data..., CRC lo, CRC hi] on both links.
    /// </summary>
    public class ModBusDll : UserControl
    {
        readonly object link = new object();
        SerialPort serialPort;
        TcpClient tcpClient;
        NetworkStream stream;
        /// <summary>
        /// Incremented once per TCP request and matched against the reply header; as a ushort it
        /// wraps from 65535 to 0.
        /// </summary>
        ushort transactionId;
        /// <summary>
        /// The wait in milliseconds for opens and reads. One CihazYaz overload passes its own wait
        /// instead.
        /// </summary>
        int timeout = 1000;

        public Baglantı BaglantıTipi { get; set; }
        public string Ip_No { get; set; }
        public int Ip_Port { get; set; }
        public string ComPortName { get; set; }
        public int Baudrate { get; set; }
        public int CihazAdresi { get; set; }
        public int DataBit { get; set; }
        public Parity Paritys { get; set; }
        public StopBits StopBit { get; set; }
        public string Baslik { get; set; }
        public Cihaz_Tipi CihazTipi { get; set; }
        public double DeltaPV { get; set; }
        public double DeltaSV { get; set; }
        public nokta NoktaYeriÖzel { get; set; }

        /// <summary>
        /// 2 while the link is open, 0 otherwise.
        /// </summary>
        public int Durum { get; private set; }

        /// <summary>
        /// The reply frame of the last CihazOkuDelege read; null until it comes.
        /// </summary>
        public byte[] SzCevap { get; private set; }

        public void Open()
        {
            lock (link)
            {
                // Closing first lets Open be called again to reconnect, dropping any earlier port
                // or socket.
                CloseLink();
                try
                {
                    if (BaglantıTipi == Baglantı.SeriPort)
                    {
                        serialPort = new SerialPort(ComPortName, Baudrate, Paritys, DataBit, StopBit);
                        serialPort.ReadTimeout = timeout;
                        serialPort.WriteTimeout = timeout;
                        serialPort.Open();
                    }
                    else
                    {
                        tcpClient = new TcpClient();
                        IAsyncResult connecting = tcpClient.BeginConnect(Ip_No, Ip_Port, null, null);
                        // Waiting on BeginConnect caps the connect attempt at 3000 ms, and a
                        // timeout throws into the catch below.
                        if (!connecting.AsyncWaitHandle.WaitOne(3000)) throw new TimeoutException();
                        tcpClient.EndConnect(connecting);
                        stream = tcpClient.GetStream();
                        stream.ReadTimeout = timeout;
                    }
                    Durum = 2;
                }
                catch
                {
                    // Errors are swallowed, and CloseLink leaves Durum at 0, so callers learn the
                    // outcome only by reading Durum.
                    CloseLink();
                }
            }
        }

        public void Close()
        {
            lock (link)
            {
                CloseLink();
            }
        }

        void CloseLink()
        {
            // Each part is null-checked, so this can also run when nothing is open, as it does at
            // the start of Open.
            Durum = 0;
            if (serialPort != null) { try { serialPort.Close(); } catch { } serialPort = null; }
            if (tcpClient != null) { tcpClient.Close(); tcpClient = null; stream = null; }
        }

        public byte[] CihazOkuByte(int adres, int wordAdedi)
        {
            // Builds a function 3 PDU (read holding registers) with the 4xxxx register number made
            // zero-based. For example, 40001 becomes 0x0000 and 40257 becomes 0x0100, and both
            // fields go high byte first.
            return Request(new byte[] { 3, (byte)((adres - 40001) >> 8), (byte)(adres - 40001), (byte)(wordAdedi >> 8), (byte)wordAdedi }, timeout);
        }

        public void CihazOkuDelege(int adres, int wordAdedi)
        {
            // SzCevap is cleared first, so a caller polling it sees null until this read ends. The
            // read runs asynchronously through BeginInvoke with EndInvoke as the callback, and a
            // failed read leaves SzCevap null.
            SzCevap = null;
            DlgCihazSor read = (a, w) => SzCevap = CihazOkuByte(a, w);
            read.BeginInvoke(adres, wordAdedi, read.EndInvoke, null);
        }

        public string CihazYaz(int adres, int wordAdedi, byte[] data)
        {
            return CihazYaz(adres, wordAdedi, timeout, data);
        }

        public string CihazYaz(int adres, int wordAdedi, int timeout, byte[] data)
        {
            // Function 16 layout: function, start, count, byte count, then the data. For example,
            // 2 words give 6+4=10 bytes with a byte count of 4. Data past wordAdedi*2 bytes is
            // dropped, and short data leaves zeros.
            byte[] pdu = new byte[6 + wordAdedi * 2];
            pdu[0] = 16;
            pdu[1] = (byte)((adres - 40001) >> 8);
            pdu[2] = (byte)(adres - 40001);
            pdu[3] = (byte)(wordAdedi >> 8);
            pdu[4] = (byte)wordAdedi;
            pdu[5] = (byte)(wordAdedi * 2);
            Array.Copy(data, 0, pdu, 6, Math.Min(data.Length, wordAdedi * 2));
            byte[] reply = Request(pdu, timeout);
            // The result is empty on success and "No answer" when Request returns null. When the
            // function byte is not 16, it is "Exception" plus the next byte, which in a Modbus
            // exception reply is the exception code.
            if (reply == null) return "No answer";
            if (reply[1] != 16) return "Exception " + reply[2];
            return "";
        }

        /// <summary>
        /// Sends one request PDU and returns the reply as an RTU frame, or null.
        /// </summary>
        byte[] Request(byte[] pdu, int wait)
        {
            // The lock keeps requests apart from each other and from Open and Close, so one
            // request cannot read another's reply.
            lock (link)
            {
                try
                {
                    if (Durum != 2) return null;
                    return BaglantıTipi == Baglantı.SeriPort ? RtuRequest(pdu, wait) : TcpRequest(pdu, wait);
                }
                catch
                {
                    return null;
                }
            }
        }

        byte[] TcpRequest(byte[] pdu, int wait)
        {
            // Frame layout: the transaction id in bytes 0–1, the protocol id left at 0 in bytes
            // 2–3, then a length in bytes 4–5 that counts the unit id plus the PDU, then the unit
            // id in byte 6. For example, a 5-byte read PDU gives a length of 6 and a 12-byte
            // frame.
            transactionId++;
            byte[] frame = new byte[7 + pdu.Length];
            frame[0] = (byte)(transactionId >> 8);
            frame[1] = (byte)transactionId;
            frame[4] = (byte)((pdu.Length + 1) >> 8);
            frame[5] = (byte)(pdu.Length + 1);
            frame[6] = (byte)CihazAdresi;
            pdu.CopyTo(frame, 7);
            while (tcpClient.Available > 0) stream.ReadByte();
            stream.Write(frame, 0, frame.Length);
            stream.ReadTimeout = wait;
            byte[] header;
            do
            {
                // Reads headers until one carries this request's transaction id. A read timeout
                // throws out to Request, which then returns null.
                header = ReadExactly(stream.Read, 7);
            } while (header[0] != frame[0] || header[1] != frame[1]);
            // The length field includes the unit id already read, hence the minus one.
            byte[] body = ReadExactly(stream.Read, ((header[4] << 8) | header[5]) - 1);
            return RtuFrame(header[6], body);
        }

        byte[] RtuRequest(byte[] pdu, int wait)
        {
            byte[] frame = RtuFrame((byte)CihazAdresi, pdu);
            serialPort.DiscardInBuffer();
            serialPort.Write(frame, 0, frame.Length);
            serialPort.ReadTimeout = wait;
            byte[] head = ReadExactly(serialPort.Read, 3);
            // RTU has no length field, so the reply size comes from the function byte. An
            // exception reply (high bit set) has only its CRC left, 2 bytes. A function 3 reply
            // has its byte count plus 2 left, so 2 registers give 4+2=6 and a 9-byte frame.
            // Anything else, such as a function 16 echo, has 5 left.
            int rest = (head[1] & 0x80) != 0 ? 2 : head[1] == 3 ? head[2] + 2 : 5;
            byte[] reply = new byte[3 + rest];
            head.CopyTo(reply, 0);
            ReadExactly(serialPort.Read, rest).CopyTo(reply, 3);
            ushort crc = Crc(reply, reply.Length - 2);
            // A CRC mismatch returns null, the same as no answer.
            if (reply[reply.Length - 2] != (byte)crc || reply[reply.Length - 1] != (byte)(crc >> 8)) return null;
            return reply;
        }

        static byte[] ReadExactly(Func<byte[], int, int, int> read, int count)
        {
            byte[] buffer = new byte[count];
            int done = 0;
            while (done < count)
            {
                int n = read(buffer, done, count - done);
                // A return of zero or less means nothing more will come, so throwing ends what
                // would otherwise be an endless loop.
                if (n <= 0) throw new System.IO.EndOfStreamException();
                done += n;
            }
            return buffer;
        }

        /// <summary>
        /// The RTU frame of a PDU: address, PDU, then its CRC-16/Modbus, low byte first.
        /// </summary>
        public static byte[] RtuFrame(byte address, byte[] pdu)
        {
            byte[] frame = new byte[pdu.Length + 3];
            frame[0] = address;
            pdu.CopyTo(frame, 1);
            ushort crc = Crc(frame, frame.Length - 2);
            frame[frame.Length - 2] = (byte)crc;
            frame[frame.Length - 1] = (byte)(crc >> 8);
            return frame;
        }

        static ushort Crc(byte[] data, int length)
        {
            // CRC-16 with a start value of 0xFFFF and the reflected polynomial 0xA001, shifting
            // one bit per inner pass. The length argument lets callers leave out the two CRC bytes
            // at the end of a frame.
            ushort crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
            }
            return crc;
        }
    }
}
