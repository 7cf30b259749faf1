/*
 * Maps an address to a block number by searching a fixed table of ranges, each covering address up
 * to address + length; UpdateData.GetBlock passes it the offset stored in the attributes.
 */
namespace VelviTra
{
    /// <summary>
    /// ブロックとオフセットの変換表。
    /// </summary>
    class Block
    {
        private int block;
        private long address;
        private long length;
        private Block(int _block, long _address, long _length)
        {
            block = _block;
            address = _address;
            length = _length;
        }

        /// <summary>
        /// ブロックとオフセットの変換表。
        /// </summary>
        static readonly Block[] table =
        { 
            new Block(01,         0xFFFC0000, 0x20000), 
        };

        /// <summary>
        /// ブロック番号を取得する。
        /// </summary>
        /// <param name="address">アドレス。</param>
        /// <returns>ブロック番号。</returns>
        public static int Get(long address)
        {
            foreach (var tbl in table)
            {
                // The upper bound is exclusive: with the one entry shown, 0xFFFC0000 through
                // 0xFFFDFFFF give block 1 and 0xFFFE0000 does not.
                if (tbl.address <= address && address < tbl.address + tbl.length)
                {
                    return tbl.block;
                }
            }
            // Reached when no range contains the address.
            return -1;
        }
    }
}
