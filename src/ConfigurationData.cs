/*
 * Holds one 16-bit configuration word for the logger and exposes its bit fields as properties.
 * Each getter masks its bits out of m_value, and each setter clears those bits before ORing in the
 * masked new value, so no field disturbs another. The constructor builds a default word, SetValue
 * replaces the whole word with one read back from the device, and Value is the word that gets
 * sent. IdCode travels separately and is picked from a grade by SetIdCode.
 */
using System;

namespace VelviTra
{
    /// <summary>
    /// Field layout in m_value: b0–b3 edition, b4 comm error auto clear, b5 file error auto clear,
    /// b7 RTS flow control, b8–b11 rate code, b14 stop bits and b15 data bits. No property covers
    /// b6, b12 or b13.
    /// </summary>
    public class ConfigurationData
    {
        //PELDEVEXLogger のｺﾝﾌｨｷﾞｭﾚｰｼｮﾝﾃﾞｰﾀ１６ﾋﾞｯﾄのうち未使用であった２ビットを使用
        public const Int32 COMMAND_EDITION = 0x0001;    //コンフィグレーションデータ０のb0
        public const Int32 SCRIPT_EDITION = 0x0002;     //コンフィグレーションデータ０のb1

        //PELDEVEXLogger の機能コードから通信速度にフォーカスしてオリジナルから下位ビットを付加
        public const Int32 RATE_300     = 0x0000;
        public const Int32 RATE_1200    = 0x0100;
        public const Int32 RATE_2400    = 0x0200;
        public const Int32 RATE_4800    = 0x0300;
        public const Int32 RATE_9600    = 0x0400;
        public const Int32 RATE_19200   = 0x0500;
        public const Int32 RATE_38400   = 0x0600;
        public const Int32 RATE_57600   = 0x0700;
        public const Int32 RATE_115200  = 0x0800;
        public const Int32 RATE_230400  = 0x0900;

        /// <summary>
        /// STOPBITS_ and DATABITS_ values are the single bits b14 and b15, and the zero value means
        /// 1 stop bit and 8 data bits.
        /// </summary>
        public const Int32 STOPBITS_1   = 0x0000;
        public const Int32 STOPBITS_2   = 0x4000;

        public const Int32 DATABITS_8   = 0x0000;
        public const Int32 DATABITS_7   = 0x8000;

        //プライベート変数
        private Int32   m_value;
        
        /// <summary>
        /// ｺﾝﾌｨｷﾞｭﾚｰｼｮﾝﾃﾞｰﾀ
        /// </summary>
        public Int32 Value { get { return ( m_value ); } }

        /// <summary>
        /// エディションコード
        /// </summary>
        public Int32 Edition    // b0～b3 のフィールド
        {
            get 
            {
                // Returns the raw low nibble, so setting both edition flags together reads back as
                // 3.
                return ( ( m_value & 0x000F ) );
            }
            set
            {
                // Clearing first lets a new value turn bits off; without it, setting 1 after 2
                // would leave 3.
                m_value &= ~0x000F;
                m_value |= ( value & 0x000F );
            }
        }

        /// <summary>
        /// 通信エラー自動クリア
        /// </summary>
        public Boolean  CommErrorAutoClear  // b4 のフィールド
        {
            get 
            {
                return ( ( ( m_value & 0x0010 ) == 0x0010 ) ? true : false );
            }
            set
            {
                m_value &= ~0x0010;
                m_value |= ( value == true ? 0x0010 : 0x0000 );
            }
        }

        /// <summary>
        /// ファイルアクセスエラー自動クリア
        /// </summary>
        public Boolean  FileErrorAutoClear  // b5 のフィールド
        {
            get 
            {
                return ( ( ( m_value & 0x0020 ) == 0x0020 ) ? true : false );
            }
            set
            {
                m_value &= ~0x0020;
                m_value |= ( value == true ? 0x0020 : 0x0000 );
            }
        }

        /// <summary>
        /// ＲＴＳフロー制御
        /// </summary>
        public Boolean  RtsFlowControl      // b7 のフィールド
        {
            get 
            {
                return ( ( ( m_value & 0x0080 ) == 0x0080 ) ? true : false );
            }
            set
            {
                m_value &= ~0x0080;
                m_value |= ( value == true ? 0x0080 : 0x0000 );
            }
        }

        /// <summary>
        /// ボーレート
        /// </summary>
        public Int32    BitRate             // b8～b11 のフィールド
        {
            get 
            {
                // The code comes back still in place (for example 0x0400, not 4), so it compares
                // directly against the RATE_ constants.
                return ( ( m_value & 0x0F00 ) );
            }
            set
            {
                m_value &= ~0x0F00;
                m_value |= ( value & 0x0F00 );
            }
        }

        /// <summary>
        /// ストップビット幅
        /// </summary>
        public Int32    StopBits
        {
            get 
            {
                return ( ( m_value & 0x4000 ) );
            }
            set
            {
                m_value &= ~0x4000;
                m_value |= ( value & 0x4000 );
            }
        }

        /// <summary>
        /// データビット長
        /// </summary>
        public Int32    DataBits
        {
            get 
            {
                return ( ( m_value & 0x8000 ) );
            }
            set
            {
                m_value &= ~0x8000;
                m_value |= ( value & 0x8000 );
            }
        }

        /// <summary>
        /// ＩＤコード
        /// </summary>
        public String   IdCode { get; protected set; }

        /// <summary>
        /// グレードに応じてＩＤコード文字列のセット
        /// </summary>
        /// <param name="grade">グレード</param>
        public void SetIdCode( GRADE grade )
        {
            // Any grade other than BASIC or ADVANCED leaves IdCode as it was, which starts as the
            // constructor's value.
            switch ( grade ) 
            {
                case GRADE.BASIC:
                {
                    IdCode = IDCODE.DT_MC04X;
                    break;
                }
                case GRADE.ADVANCED:
                {
                    IdCode = IDCODE.DT_MC04A;
                    break;
                }
            }
        }

        /// <summary>
        /// ﾃﾞｰﾀ値を計算値に更新
        /// </summary>
        /// <param name="value">計算値</param>
        public void SetValue(Int32 value)
        {
            // Stores the word unmasked, so every bit is kept, including bits with no property;
            // this is what Value returns and what Set sends.
            m_value = value;
        }

        /// <summary>
        /// コンストラクター
        /// </summary>
        public ConfigurationData()
        {
            // Default word traced: edition 0x0002, b4 0x0010, rate 0x0400, stop and data bits 0,
            // so Value is 0x0412.
            IdCode                  = IDCODE.DT_MC04X;
            Edition                 = SCRIPT_EDITION;
            CommErrorAutoClear      = true;
            FileErrorAutoClear      = false;
            RtsFlowControl          = false;
            BitRate                 = RATE_9600;
            StopBits                = STOPBITS_1;
            DataBits                = DATABITS_8;
        }
    }
}
