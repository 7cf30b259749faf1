using System;

namespace VelviTra
{
    /// <summary>
    /// ファームウェアのデータを持つ。
    /// </summary>
    public class UpdateData
    {
        /// <summary>
        /// アトリビュートのデータ数
        /// </summary>
        private const int ATTRIBUTE_SIZE = 32;
        /// <summary>
        /// データのデータ数
        /// </summary>
        private const int DATA_SIZE = 128 * 1024;

        /// <summary>
        /// ＩＤコードの場所
        /// </summary>
        private const int IDCODE_POSITION = 0;

        /// <summary>
        /// ＩＤコードの長さ
        /// </summary>
        public const int IDCODE_LENGTH = 16;

        /// <summary>
        /// オフセットの場所。アトリビュートデータの起点からの座標。
        /// </summary>
        private const int OFFSET_POSITION = IDCODE_POSITION + IDCODE_LENGTH;

        /// <summary>
        /// オフセットの長さ
        /// </summary>
        private const int OFFSET_LENGTH = 4;

        /// <summary>
        /// アトリビュートのデータ
        /// </summary>
        public byte[] Attribute = new byte[ATTRIBUTE_SIZE];

        /// <summary>
        /// ファームウェアのプログラムデータ
        /// </summary>
        public byte[] Data = new byte[DATA_SIZE];

        /// <summary>
        /// コンストラクタ。初期化を行う。
        /// </summary>
        public UpdateData()
        {
            Initialize();
        }

        /// <summary>
        /// 初期化する。
        /// </summary>
        public void Initialize()
        {
            // Both areas start at 0xFF, so bytes not covered by any record stay 0xFF.
            for (int i = 0; i < Attribute.Length; i++)
            {
                Attribute[i] = 0xFF;
            }
            for (int i = 0; i < Data.Length; i++)
            {
                Data[i] = 0xFF;
            }
        }

        /// <summary>
        /// アトリビュートのオフセットからファームウェアの置き場を特定してブロック番号を返す。
        /// </summary>
        /// <returns>ファームウェア置き場のブロック番号。</returns>
        public int GetBlock()
        {
            return Block.Get(GetOffset());
        }

        /// <summary>
        /// アトリビュートに保存されたオフセットを取得する。
        /// </summary>
        /// <returns>オフセット</returns>
        public long GetOffset()
        {
            long value = 0;
            // For example, bytes 00 00 FC FF give 0xFFFC0000.
            for (int index = OFFSET_POSITION + OFFSET_LENGTH; index > OFFSET_POSITION;)
            {
                index --;
                value *= 256;
                value += Attribute[index];
            }
            return value;
        }

        /// <summary>
        /// アトリビュートに保存されたＩＤコードを取得する。
        /// </summary>
        /// <returns>ＩＤコード−１６バイトデータ。</returns>
        public byte[] GetIdCode()
        {
            byte[] idCode = new byte[IDCODE_LENGTH];
            int length = 0;
            for (int index = IDCODE_POSITION; length < IDCODE_LENGTH; index++)
            {
                idCode[length++] = Attribute[index];
            }
            return idCode;
        }

        //ストリーム
        public static UpdateData Load(System.IO.Stream file)
        {
            UpdateData rs = new UpdateData();
            // The layout is 32 attribute bytes followed by 131072 data bytes, matching Save. A
            // read may return fewer bytes than asked for, so each area is read until it is full
            // or the stream ends; a short stream leaves the tail as 0xFF.
            for (int length = 0, read = 1; length < rs.Attribute.Length && read > 0; length += read)
            {
                read = file.Read(rs.Attribute, length, rs.Attribute.Length - length);
            }
            for (int length = 0, read = 1; length < rs.Data.Length && read > 0; length += read)
            {
                read = file.Read(rs.Data, length, rs.Data.Length - length);
            }
            return rs;
        }

        //ストリーム
        public void Save(System.IO.Stream file)
        {
            file.Write(this.Attribute, 0, this.Attribute.Length);
            file.Write(this.Data, 0, this.Data.Length);
        }
    }
}
