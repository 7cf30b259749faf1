/*
 * Runs the configuration exchange with the logger through a PELDEVEXCommand on the given port: Set
 * writes a ConfigurationData word, and Get reads one back into it. Each public call sets m_active,
 * hands the blocking exchange to a thread-pool task, and returns its status string, which is null
 * on success or an error text naming the failed step. Every step checks m_active, sends one "f"
 * command through sendCommand (which turns a device error status into an exception), and reports
 * progress to the IProgress target. Steps run strictly in order (start, code, payload, end), and
 * the first failure stops the sequence.
 */
using System;
using System.IO;
using System.Threading.Tasks;

namespace VelviTra
{
    public class ConfigurationSession
    {
        private PELDEVEXCommPort    m_port;
        private PELDEVEXCommand     m_cmdSession;
        private IProgress       m_form;
        private Boolean         m_active;

        /// <summary>
        /// コンストラクター
        /// </summary>
        public ConfigurationSession( PELDEVEXCommPort port, IProgress form )
        {
            m_port          = port;
            // The command helper is made once and shares this port, so the port has to be open by
            // the time Set or Get runs; otherwise sending throws and the step returns its error
            // text.
            m_cmdSession    = new PELDEVEXCommand( m_port );
            m_form          = form;
        }

        /// <summary>
        /// セットコンフィグレーション
        /// </summary>
        /// <param name="data">設定対象データ</param>
        public async Task<string> Set( ConfigurationData data )
        {
            m_active = true;

            String status = null;

            // The exchange blocks on serial reads of up to ten seconds per byte, so it runs off
            // the calling thread; status is written inside the task and read only after the await.
            await Task.Run( () => { status = SetThread( data ); } );

            return ( status );
        }

        /// <summary>
        /// セット処理
        /// </summary>
        /// <param name="data">設定対象データ</param>
        protected String SetThread( ConfigurationData data )
        {
            try
            {
                try
                {
                    // 中断しているか？
                    abortCheck();
                    sendCommand( "f", "start" );
                    // Progress goes up in steps of 20, giving 20–100 over the five steps of Set;
                    // Get uses steps of 25 for its four.
                    showProgress( 20 );
                }
                catch( Exception e )
                {
                    // Each step returns its own prefix, so the caller can tell which stage failed;
                    // an abort from abortCheck is reported the same way.
                    return ( "開始時(1):" + e.Message );
                }

                try
                {
                    // 中断しているか？
                    abortCheck();
                    sendCommand( "f", "code" + data.IdCode );
                    showProgress( 40 );
                }
                catch( Exception e )
                {
                    return ( "開始時(2):" + e.Message );
                }

                try
                {
                    // 中断しているか？
                    abortCheck();
                    // The word goes out as "s0" plus at least four uppercase hex digits, so the
                    // default 0x0412 is sent as "s00412".
                    sendCommand( "f", String.Format( "s0{0:X04}", data.Value ) );
                    showProgress( 60 );
                }
                catch( Exception e )
                {
                    return ( "値送信時:" + e.Message );
                }

                try
                {
                    // 中断しているか？
                    abortCheck();
                    sendCommand( "f", "write" );
                    showProgress( 80 );
                }
                catch( Exception e )
                {
                    return ( "書き込み時:" + e.Message );
                }

                try
                {
                    // 中断しているか？
                    abortCheck();
                    sendCommand( "f", "end" );
                    showProgress( 100 );
                }
                catch( Exception e )
                {
                    return ( "終了時:" + e.Message );
                }
            }
            catch( Exception e )
            {
                return ( e.Message );
            }
            // Null tells the caller every step succeeded.
            return ( null );
        }

        /// <summary>
        /// ゲットコンフィグレーション
        /// </summary>
        /// <param name="data">設定対象データ</param>
        public async Task<string> Get( ConfigurationData data )
        {
            m_active = true;

            String status = null;

            await Task.Run( () => { status = GetThread( data ); } );

            return ( status );
        }

        /// <summary>
        /// ゲット処理
        /// </summary>
        /// <param name="data">設定対象データ</param>
        protected String GetThread( ConfigurationData data )
        {
            try
            {
                try
                {
                    // 中断しているか？
                    abortCheck();
                    sendCommand( "f", "start" );
                    showProgress( 25 );
                }
                catch( Exception e )
                {
                    return ( "開始時(1):" + e.Message );
                }

                try
                {
                    // 中断しているか？
                    abortCheck();
                    sendCommand( "f", "code" + data.IdCode );
                    showProgress( 50 );
                }
                catch( Exception e )
                {
                    return ( "開始時(2):" + e.Message );
                }

                try
                {
                    // 中断しているか？
                    abortCheck();
                    // ReadHexChars parses the whole g0 payload as hex text, so a reply "0412"
                    // becomes 0x0412 in data. A zero-length reply leaves result null, the
                    // MemoryStream constructor then throws, and this step returns its error text.
                    Byte[] result = sendCommand( "f", "g0" );
                    BinaryReader reader = new BinaryReader( new MemoryStream( result ) );
                    data.SetValue( reader.ReadHexChars() );
                    showProgress( 75 );
                }
                catch( Exception e )
                {
                    return ( "値受信時:" + e.Message );
                }

                try
                {
                    // 中断しているか？
                    abortCheck();
                    sendCommand( "f", "end" );
                    showProgress( 100 );
                }
                catch( Exception e )
                {
                    return ( "終了時:" + e.Message );
                }
            }
            catch( Exception e )
            {
                return ( e.Message );
            }
            return ( null );
        }

        /// <summary>
        /// 内部ﾒｿｯﾄﾞ：ｺﾏﾝﾄﾞｾｯｼｮﾝの送信をと受信結果判定
        /// </summary>
        /// <param name="command">ＤＴＭＣ共通ｺﾏﾝﾄﾞ</param>
        /// <param name="param">ｺﾏﾝﾄﾞが要する引数</param>
        /// <param name="data">ｺﾏﾝﾄﾞ送信ﾊﾞｲﾅﾘｰ(ﾌｧｲﾙ更新時必要)</param>
        /// <returns>ｺﾏﾝﾄﾞｾｯｼｮﾝの結果(ﾊﾞｲﾅﾘｰ形式ﾃﾞｰﾀ)</returns>
        protected Byte[] sendCommand( String command, String param, Byte[] data = null )
        {
            //コマンドセッション送信
            Int32 status = m_cmdSession.SendCommand( command, param, data );

            //エラー終了
            if( m_cmdSession.IsStatusError( status ) == true )
            {
                // The status here is the parsed reply length: a negative value or one above 512
                // counts as a device error and is shown as at least three hex digits. On success,
                // the returned payload is null when the length was 0.
                throw new Exception( String.Format( "ロガーがエラーを返しました:{0:X03}", status ) );
            }

            //コマンドセッションの結果
            return ( m_cmdSession.GetReceiveData() );
        }

        /// <summary>
        /// 経過表示更新
        /// </summary>
        protected void showProgress( Int32 value )
        {
            // A null target just skips reporting, so a session can run without a form.
            if( m_form != null )
            {
                m_form.ShowProgress( value );
            }
        }

        /// <summary>
        /// 中断チェック
        /// </summary>
        protected void abortCheck()
        {
            // Set and Get set m_active to true before any work starts; whenever it reads false,
            // the next step throws SessionAbortException, which that step's catch turns into its
            // prefixed message.
            if( m_active == false )
            {
                throw ( new SessionAbortException() );
            }
        }
    }

    /// <summary>
    /// Signals the abort raised by abortCheck; it carries no data of its own.
    /// </summary>
    class SessionAbortException : Exception
    {
    }

}
