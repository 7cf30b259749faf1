/*
 * Parses Motorola S-record text into an UpdateData image. Read passes each line to ParseLine,
 * which checks the 'S' mark and the type, hex-decodes the rest of the line, verifies the checksum
 * and byte count, and reads a big-endian address of 2, 3 or 4 bytes. Data records (S1 to S3) go to
 * OnSRecordData. That method puts a byte into the attribute array when its address is below the
 * array's length, or into the data array when the address lies in the window that starts at the
 * offset already stored in the attributes; it drops any other byte. Attribute records therefore
 * have to come before data records. A malformed line throws and ends the read.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;

namespace VelviTra
{
    class MotFile
    {
        /// <summary>
        /// motファイルをストリームから読み込む。
        /// </summary>
        /// <param name="file">モトファイルのストリーム。</param>
        /// <returns>ファームウェア情報。</returns>
        public static UpdateData Read(Stream file)
        {
            MotFile rs = new MotFile();

            // Disposing the StreamReader at the end also closes the stream the caller passed in.
            using (StreamReader reader = new StreamReader(file, Encoding.ASCII))
            {
                //1行読み込む
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    rs.ParseLine(line);
                }
            }

            return rs.m_data;
        }

        protected void ParseLine(string line)
        {
            int ch;
            int length;
            int type_size;
            long address;
            byte[] data;

            StringReader s = new StringReader(line);

            //レコードマーク
            if (s.Read() != 'S')
            {
                throw new Exception("Header Error");
            }

            //Sタイプ
            ch = s.Read();
            // The type sets the address width. Any other type, such as the S5 count record,
            // throws.
            switch (ch)
            {
                case '0':
                case '1':
                case '9':
                    type_size = 2;
                    break;
                case '2':
                case '8':
                    type_size = 3;
                    break;
                case '3':
                case '7':
                    type_size = 4;
                    break;
                default:
                    throw new Exception("Type Error");
            }

            //データの16進数デコード
            data = decode(s);
            //チェックサム
            if (sumcheck(new BinaryReader(new MemoryStream(data))) == false)
            {
                throw new Exception("Checksum Error");
            }

            // A new reader starts again at the count byte, because sumcheck has already read
            // through the whole array.
            BinaryReader p = new BinaryReader(new MemoryStream(data));

            //レングス
            length = getint(p, 1);
            // The count byte covers the address, the data and the checksum but not itself.
            // Example: an S1 line with 16 data bytes has count 0x13 = 19 (2 + 16 + 1) and decodes
            // to 20 bytes.
            if (length != data.Length - 1)
            {
                throw new Exception("Length Error");
            }

            //アドレス
            address = getlong(p, type_size);

            //タイプ別の処理
            switch (ch)
            {
                case '0':
                    OnSRecordHeader(p, length - 2);
                    break;
                case '1':
                case '2':
                case '3':
                    // Data length is count minus address width minus the checksum byte; for the S1
                    // example, 19 - 2 - 1 = 16.
                    OnSRecordData(address, p, length - type_size - 1);
                    break;
                case '7':
                case '8':
                case '9':
                    OnSRecordEnd(address);
                    break;
            }
        }

        /// <summary>
        /// Turns the characters after the type into bytes, two hex characters per byte.
        /// </summary>
        protected byte[] decode(StringReader s)
        {
            BinaryWriter writer = new BinaryWriter(new MemoryStream());
            // Reads until end of string (Peek returns -1). An odd number of hex digits fails in
            // hexadecimal.
            while (s.Peek() > 0)
            {
                int value; 
                if (hexadecimal(s, out value) == false)
                {
                    throw new Exception("Decord Error");
                }
                writer.Write((byte)value);
            }
            return ((MemoryStream)writer.BaseStream).ToArray();
        }

        /// <summary>
        /// 1バイト分の16進数を読み込む。
        /// </summary>
        /// <param name="s">文字列</param>
        /// <param name="ans">デコード結果。</param>
        /// <returns>成功すれば真。</returns>
        protected bool hexadecimal(StringReader s, out int ans)
        {
            int ch;
            ans = 0;
            // Builds the byte high digit first: "3F" gives 3 * 16 + 15 = 63. Upper- and lower-case
            // A to F are both accepted; any other character, including end of string (-1), fails.
            for (int length = 2; length > 0; length--)
            {
                ch = s.Read();
                ans *= 16;
                if ('0' <= ch && ch <= '9')
                {
                    ans += (ch - '0');
                }
                else if ('A' <= ch && ch <= 'F')
                {
                    ans += (ch - 'A') + 10;
                }
                else if ('a' <= ch && ch <= 'f')
                {
                    ans += (ch - 'a') + 10;
                }
                else
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Adds every byte except the last and compares the one's complement of the low 8 bits with
        /// that last byte. Example: bytes 03 00 00 FC sum to 3, and ~3 &amp; 0xFF = 0xFC, so the
        /// check passes.
        /// </summary>
        protected  bool sumcheck(BinaryReader data)
        {
            int sum = 0;
            // If the line has nothing after the type, the array is empty, this loop is skipped and
            // the final ReadByte throws EndOfStreamException.
            for (int i = 0; i < data.BaseStream.Length - 1; i++) 
            {
                sum += data.ReadByte();
            }
            return (0xFF & (~sum)) == data.ReadByte();
        }

        /// <summary>
        /// Reads the given number of bytes big-endian: 12 34 56 gives 0x123456.
        /// </summary>
        protected long getlong(BinaryReader p, int length)
        {
            long value = 0;
            for (; length > 0; length--)
            {
                value <<= 8;
                value += p.ReadByte();
            }
            return value;
        }

        protected int getint(BinaryReader p, int length)
        {
            return (int)getlong(p, length);
        }

        protected void OnSRecordHeader(BinaryReader p, int length)
        {
        }

        protected void OnSRecordData(long address, BinaryReader p, int length)
        {
            for (; length > 0; length--)
            {
                byte value = p.ReadByte();
                // Addresses 0 to 31 go straight to the attribute bytes, including the offset bytes
                // at 16 to 19.
                if (0 <= address && address < m_data.Attribute.Length)
                {
                    m_data.Attribute[address] = value;
                }
                else
                {
                    // The offset is read again for every byte, so it reflects attribute bytes
                    // written by earlier records. Example: with offset 0xFFFC0000, address
                    // 0xFFFC0010 lands in Data[0x10], and anything at or past 0xFFFE0000 is
                    // dropped.
                    long start = m_data.GetOffset();
                    long end = start + m_data.Data.Length;
                    if (start <= address && address < end)
                    {
                        m_data.Data[address - start] = value;
                    }
                }
                address++;
            }
        }

        protected void OnSRecordEnd(long address)
        {
        }

        /// <summary>
        /// ファームウェア情報
        /// </summary>
        private UpdateData m_data = new UpdateData();
    }
}
