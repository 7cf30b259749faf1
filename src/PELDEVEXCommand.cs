/*
 * Frames one ASCII command over the port and reads the reply: a status of up to four hex
 * characters ended by a carriage return, then as many data bytes as that status gives. SendCommand
 * returns the status as a number and keeps the payload for GetReceiveData. Each call first purges
 * the port and clears the previous payload, so results belong only to the latest command.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Globalization;

namespace VelviTra
{
    public class PELDEVEXCommand
    {

        private const Int32 MAX_DATA_LENGTH = 512;
        private const Int32 STATUS_LENGTH = 4;

        private PELDEVEXCommPort    m_port;
        private String          m_status;
        private Byte[]          m_data;

        public PELDEVEXCommand( PELDEVEXCommPort port )
        {
            m_port = port;
        }

        public Int32 SendCommand( String command, String param, Byte[] data = null )
        {
            // 前回の残りデータを破棄
            Purge();

            // リセット
            m_data = null;

            //コマンド送信
            String commandString = MakeCommand( command, param, data );
            m_port.SendBlock( Encoding.ASCII.GetBytes( commandString ) );
            if( data != null )
            {
                m_port.SendBlock( data );
            }

            return ( ReceiveSession() );
        }

        public String GetStatus()
        {
            return ( m_status );
        }

        public Byte[] GetReceiveData()
        {
            return ( m_data );
        }

        public Boolean IsStatusError( Int32 status )
        {
            // A status from 0 to 512 counts as success; 0 means no payload, so GetReceiveData
            // stays null.
            return ( status < 0 || status > MAX_DATA_LENGTH );
        }

        protected void Purge()
        {
            m_port.Purge();
        }

        protected String MakeCommand( String command, String param, Byte[] data )
        {
            // Examples: ("f", "start") gives "f:start\r", and a 10-byte payload gives
            // "f:param00A\r" followed by the bytes.
            return( data == null
                ? String.Format( "{0}:{1}\r", command, param )
                : String.Format( "{0}:{1}{2:X3}\r", command, param, data.Length ) );
        }

        protected Int32 ReceiveSession()
        {
            m_status = ReceiveStatus();
            // A status "0004" parses to 4, and 4 bytes are read; an empty status (carriage return
            // first) makes Parse throw FormatException.
            Int32 length = Int32.Parse( m_status, NumberStyles.AllowHexSpecifier );
            if( length > 0 && length <= MAX_DATA_LENGTH )
            {
                m_data = ReceiveData( length );
            }
            return( length );
        }

        protected String ReceiveStatus()
        {
            StringBuilder status = new StringBuilder();
            // Stops at the first carriage return, which is not kept, or after four characters.
            for( Int32 i = 0; i < STATUS_LENGTH; i++ )
            {
                Int32 c = m_port.ReceiveByte();
                if( c == '\r' )
                {
                    break;
                }
                status.Append( (Char) c );
            }
            return ( status.ToString() );
        }

        protected Byte[] ReceiveData( Int32 length )
        {
            BinaryWriter writer = new BinaryWriter( new MemoryStream( length ) );
            for( Int32 i = 0; i < length; i++ )
            {
                writer.Write( (Byte) m_port.ReceiveByte() );
            }
            return( ((MemoryStream) writer.BaseStream).ToArray() );
        }
        
   }
}
