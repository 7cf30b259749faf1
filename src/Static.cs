using System;
using System.IO;
using System.Globalization;

namespace VelviTra
{
    /// <summary>
    /// 個別クラスに割り当てにくいものはここに
    /// </summary>
    static class Static
    {
        /// <summary>
        /// バイナリからのリード
        /// </summary>
        /// <param name="reader">リード元</param>
        /// <param name="n">ASCII表記文字数</param>
        /// <returns>変換済み数値</returns>
        public static Int32 ReadHexChars( this BinaryReader reader, Int32 n )
        {
            return( Int32.Parse( new String( reader.ReadChars( n ) ), NumberStyles.AllowHexSpecifier ) );
        }

        /// <summary>
        /// バイナリからのリード
        /// </summary>
        /// <param name="reader">リード元</param>
        /// <returns>変換済み数値</returns>
        public static Int32 ReadHexChars( this BinaryReader reader )
        {
            // Parses the whole stream as hex, so the reader must be at its start and the stream
            // must hold only hex digits.
            return( reader.ReadHexChars( (Int32) reader.BaseStream.Length ) );
        }
    }
}
