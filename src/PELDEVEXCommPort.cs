/*
 * Wraps one SerialPort. Open builds it from a COMM_PORT_CONFIGURATION with fixed timeouts and
 * empties its buffers, and Close releases it. The byte-level send, receive and purge calls forward
 * straight to the port, so calling them before a successful Open throws.
 */
using System;
using System.IO.Ports;

namespace VelviTra
{
    public class PELDEVEXCommPort
    {
        /// <summary>
        /// Plain holder whose fields Open passes, one by one, to the SerialPort constructor.
        /// </summary>
        public class COMM_PORT_CONFIGURATION
        {
            /// <summary>
            /// ポート名
            /// </summary>
            public String   PortName = "";

            /// <summary>
            /// ボーレート
            /// </summary>
            public Int32    BaudRate;

            /// <summary>
            /// データビット長
            /// </summary>
            public Int32    DataBits;

            /// <summary>
            /// Ｐａｒｉｔｙ
            /// </summary>
            public Parity   Parity;

            /// <summary>
            /// ストップビット幅
            /// </summary>
            public StopBits StopBits;
        }


        /// <summary>
        /// Values are in milliseconds: a read waits up to 10 s per byte before SerialPort throws
        /// TimeoutException, and a write waits up to 1 s.
        /// </summary>
        private const Int32 READ_TIMEOUT = 10000;
        private const Int32 WRITE_TIMEOUT = 1000;

        private SerialPort m_port;

        /// <summary>
        /// 通信ポートオープン
        /// </summary>
        public Boolean Open( COMM_PORT_CONFIGURATION cfg )
        {
            try
            {
                // Opening again with a new configuration closes the current port first.
                if( m_port != null )
                {
                    Close();
                }

                m_port = new SerialPort( cfg.PortName,
                                         cfg.BaudRate,
                                         cfg.Parity,
                                         cfg.DataBits,
                                         cfg.StopBits );

                //タイムアウト設定
                m_port.ReadTimeout  = READ_TIMEOUT;
                m_port.WriteTimeout = WRITE_TIMEOUT;

                //オープン
                m_port.Open();

                //clean buffer
                Purge();
            }
            catch
            {
                // The error reaches the caller, and m_port keeps the unopened port, so IsOpened
                // reports false.
                throw;
            }

            // Success always returns true; failures arrive only as exceptions.
            return( true );
        }

        public void Close()
        {
            try
            {
                if( IsOpened() == false )
                {
                    return;
                }

                // m_port is cleared before closing, so IsOpened reads false even if Close throws,
                // and that error is swallowed.
                SerialPort port = m_port;
                m_port = null;
                port.Close();
            }
            catch
            {
            }
        }

        public Boolean IsOpened()
        {
            try
            {
                if( m_port == null )
                {
                    return ( false );
                }

                return ( m_port.IsOpen );
            }
            catch
            {
                return ( false );
            }
        }

        /// <summary>
        /// 通信ポートへ送信
        /// </summary>
        public void SendBlock( Byte[] data )
        {
            m_port.Write( data, 0 , data.Length );
        }

        public Int32 ReceiveByte()
        {
            // Blocks until a byte arrives or READ_TIMEOUT passes.
            return ( m_port.ReadByte() );
        }

        /// <summary>
        /// バッファクリア
        /// </summary>
        public void Purge()
        {
            m_port.DiscardInBuffer();
            m_port.DiscardOutBuffer();
        }
    }
}
