using System;
using System.Linq;
using System.Threading;
using Xunit;

namespace indFace2x.Tests.ModBus
{
    public class ModBusDllTests : IClassFixture<IndicatorFixture>
    {
        readonly IndicatorFixture indicator;

        public ModBusDllTests(IndicatorFixture indicator)
        {
            this.indicator = indicator;
        }

        ModBusDll.ModBusDll Open(int port)
        {
            var link = new ModBusDll.ModBusDll { BaglantıTipi = global::ModBusDll.Baglantı.Ethernet, Ip_No = "127.0.0.1", Ip_Port = port, CihazAdresi = 1 };
            link.Open();
            return link;
        }

        [Fact]
        public void OpenSetsDurumAndCloseClearsIt()
        {
            var link = Open(indicator.Port);
            // Durum is 2 while the link is open and moves off 2 after Close, when reads return
            // null.
            Assert.Equal(2, link.Durum);
            link.Close();
            Assert.NotEqual(2, link.Durum);
            Assert.Null(link.CihazOkuByte(40001, 2));
        }

        [Fact]
        public void WriteThenReadGivesTheRtuFrameWithItsCrc()
        {
            var link = Open(indicator.Port);
            Assert.Equal("", link.CihazYaz(47018, 20, new byte[] { 0x41, 0x42, 0x43, 0x44 }));
            byte[] frame = link.CihazOkuByte(47018, 2);
            // A reply starts with address 1, function 3 and byte count 4 for two registers, then
            // the data; 3 header bytes, 4 data bytes and 2 CRC bytes give a length of 9.
            Assert.Equal(new byte[] { 1, 3, 4, 0x41, 0x42, 0x43, 0x44 }, frame.Take(7));
            Assert.Equal(9, frame.Length);
            // Dropping the address and the two CRC bytes and framing again with address 1 must
            // rebuild the same reply, so its CRC matches.
            Assert.Equal(frame, ModBusDll.ModBusDll.RtuFrame(1, frame.Skip(1).Take(frame.Length - 3).ToArray()));
            link.Close();
        }

        [Fact]
        public void CihazOkuDelegeFillsSzCevap()
        {
            var link = Open(indicator.Port);
            link.CihazOkuDelege(40007, 2);
            // The answer arrives asynchronously, so the test polls SzCevap up to 200 times at 10
            // ms.
            for (int i = 0; i < 200 && link.SzCevap == null; i++) Thread.Sleep(10);
            Assert.Equal(new byte[] { 1, 3, 4, 0x20 }, link.SzCevap.Take(4));
            link.Close();
        }

        [Fact]
        public void NoAnswerGivesNull()
        {
            var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            // A free port is taken and the listener stopped, so nothing accepts on it and Open
            // does not reach Durum 2.
            int port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var link = Open(port);
            Assert.NotEqual(2, link.Durum);
            Assert.Null(link.CihazOkuByte(40001, 2));
            Assert.Equal("No answer", link.CihazYaz(40026, 1, new byte[2]));
        }

        [Fact]
        public void MemoryWindowStoresAndGivesBackRecords()
        {
            var link = Open(indicator.Port);
            byte[] write = new byte[16];
            // Write layout: an int at offset 0, a ushort 10 at offset 4, then ten record bytes
            // from offset 6.
            BitConverter.GetBytes(100).CopyTo(write, 0);
            BitConverter.GetBytes((ushort)10).CopyTo(write, 4);
            for (int i = 0; i < 10; i++) write[6 + i] = (byte)(i + 1);
            link.CihazYaz(47044, 8, write);
            byte[] select = new byte[8];
            BitConverter.GetBytes(100).CopyTo(select, 0);
            BitConverter.GetBytes(10).CopyTo(select, 4);
            link.CihazYaz(47043, 4, select);
            Assert.Equal(4, link.CihazOkuByte(47043, 4)[9]);
            byte[] read = link.CihazOkuByte(47044, 8);
            // The reply's data starts after the 3-byte header, so the int written at 0 is at index
            // 3 and the record bytes start at index 9.
            Assert.Equal(100, BitConverter.ToInt32(read, 3));
            Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 }, read.Skip(9).Take(10));
            link.Close();
        }

        [Fact]
        public void RtuFrameOfAKnownRequest()
        {
            // Address 1 is put in front of the request bytes, and the two CRC bytes 0xC5 0xCD are
            // appended.
            Assert.Equal(new byte[] { 1, 3, 0, 0, 0, 0x0A, 0xC5, 0xCD }, ModBusDll.ModBusDll.RtuFrame(1, new byte[] { 3, 0, 0, 0, 0x0A }));
        }
    }
}
