/*
 * Checks, without FormMain, the rules the screens rest on: the status range, the block table, what
 * an update session does with an image outside it, and the .mot reader. The reader is fed
 * S-records built here, and its result is compared with the .fu2 bytes that Save writes. Images
 * and ShortReads are shared with FormMainTests.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace VelviTra.Tests
{
    static class Images
    {
        /// <summary>A firmware image: the ID code and address in the attribute area, random data.</summary>
        public static UpdateData Make(string idCode, long address)
        {
            var image = new UpdateData();
            for (int i = 0; i < UpdateData.IDCODE_LENGTH; i++)
            {
                // Each pair of hex digits of the ID code becomes one attribute byte, so a pair
                // such as 1F gives 0x1F; the address follows as four bytes in BitConverter's
                // order.
                image.Attribute[i] = Convert.ToByte(idCode.Substring(i * 2, 2), 16);
            }
            BitConverter.GetBytes((uint)address).CopyTo(image.Attribute, UpdateData.IDCODE_LENGTH);
            // A fixed seed gives the same data on every run.
            new Random(7).NextBytes(image.Data);
            return image;
        }
    }

    /// <summary>A stream that hands out at most 4096 bytes a read, as a pipe does.</summary>
    class ShortReads : MemoryStream
    {
        public ShortReads(byte[] data) : base(data) { }

        public override int Read(byte[] buffer, int offset, int count)
        {
            // With the count capped, a request for 10000 bytes returns at most 4096, so a reader
            // has to loop until it has everything it needs.
            return base.Read(buffer, offset, Math.Min(count, 4096));
        }
    }

    /// <summary>
    /// The rules the screens rest on: the status check, the block table and the .mot reader.
    /// </summary>
    public class RuleTests
    {
        [Fact]
        public void StatusAbove512IsAnError()
        {
            var command = new PELDEVEXCommand(null);
            Assert.False(command.IsStatusError(0));
            // 512, the largest data length a status may announce, is still a status and not an
            // error.
            Assert.False(command.IsStatusError(512));
            Assert.True(command.IsStatusError(513));
        }

        [Fact]
        public async System.Threading.Tasks.Task AnImageOutsideTheBlocksFailsAtErase()
        {
            Assert.Equal(1, Block.Get(0xFFFC0000));
            Assert.Equal(1, Block.Get(0xFFFDFFFF));
            // Block 1 spans 0xFFFC0000 to 0xFFFDFFFF; one byte below or one byte above maps to -1.
            Assert.Equal(-1, Block.Get(0xFFFBFFFF));
            Assert.Equal(-1, Block.Get(0xFFFE0000));

            using (var logger = new Logger())
            {
                var port = new PELDEVEXCommPort();
                port.Open(new PELDEVEXCommPort.COMM_PORT_CONFIGURATION
                {
                    PortName = logger.Port, BaudRate = 9600, Parity = System.IO.Ports.Parity.None,
                    DataBits = 8, StopBits = System.IO.Ports.StopBits.One
                });
                string error = await new UpdateSession(port, null).Execute(Images.Make(IDCODE.DT_MC04X, 0xFFFBFFFF));
                port.Close();
                Assert.Equal("消去時:ロガーがエラーを返しました:FFFF", error);
            }
        }

        /// <summary>One S-record of the given type and address size, with its checksum.</summary>
        static string Record(char type, int addressSize, long address, byte[] data)
        {
            // The record is the count byte, then the address's low addressSize bytes reversed so
            // the most significant byte comes first, then the data.
            var bytes = new[] { (byte)(addressSize + data.Length + 1) }
                .Concat(BitConverter.GetBytes(address).Take(addressSize).Reverse())
                .Concat(data).ToList();
            // The checksum is the one's complement of the low byte of the sum. For S3 at
            // 0xFFFC0000 with data 1, 2, 3, the count is 8, the sum is 0x209 and the checksum is
            // 0xF6.
            bytes.Add((byte)~bytes.Sum(b => b));
            return "S" + type + string.Concat(bytes.Select(b => b.ToString("X2")));
        }

        static string Mot(UpdateData image)
        {
            var mot = new StringBuilder();
            mot.AppendLine(Record('0', 2, 0, Encoding.ASCII.GetBytes("fw")));
            // The attribute area goes in as a record at address 0 and the data as 32-byte records
            // starting at GetOffset(), ending with an S7.
            mot.AppendLine(Record('3', 4, 0, image.Attribute));
            for (int offset = 0; offset < image.Data.Length; offset += 32)
            {
                mot.AppendLine(Record('3', 4, image.GetOffset() + offset, image.Data.Skip(offset).Take(32).ToArray()));
            }
            mot.AppendLine(Record('7', 4, 0, new byte[0]));
            return mot.ToString();
        }

        static byte[] Fu2(UpdateData image)
        {
            var file = new MemoryStream();
            image.Save(file);
            return file.ToArray();
        }

        [Fact]
        public void MotFileReadsTheImageThatSaveWritesAsFu2()
        {
            var image = Images.Make(IDCODE.DT_MC04X, 0xFFFC0000);
            var read = MotFile.Read(new MemoryStream(Encoding.ASCII.GetBytes(Mot(image))));
            Assert.Equal(Fu2(image), Fu2(read));
        }

        [Fact]
        public void MotFileRejectsABadChecksum()
        {
            string line = Record('3', 4, 0xFFFC0000, new byte[] { 1, 2, 3 });
            // Replaces the last two hex digits, the checksum, with 00, so it no longer matches; in
            // the example above, F6 becomes 00.
            line = line.Substring(0, line.Length - 2) + "00";
            var error = Assert.Throws<Exception>(() => MotFile.Read(new MemoryStream(Encoding.ASCII.GetBytes(line))));
            Assert.Equal("Checksum Error", error.Message);
        }
    }
}
