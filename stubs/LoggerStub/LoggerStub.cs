// LoggerStub: stand-in for the serial data logger, a device these machines lack.
// It opens the serial port named on its command line (one end of a socat pseudo-terminal
// pair, opened through stubs/ptyfix.so) and answers VelviTra's protocol as the program's
// callers define it (PELDEVEXCommand, ConfigurationSession, UpdateSession):
// a request is "command:param\r", "p:put" adds a 3-hex-digit length and that many bytes;
// the answer is a 4-character hex status, 0..512 being the number of data bytes that follow.
//
//   mono LoggerStub.exe PORT [--model X|A] [--word HEX] [--image FILE]
using System;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Text;

namespace LoggerStub
{
    class Logger
    {
        // The ID codes of the two models, held by the stand-in itself.
        const string ID_CODE_X = "454D4330345800000000000000000000";
        const string ID_CODE_A = "454D4330344100000000000000000000";

        // The one block the logger has (Block.cs): 01.
        const string BLOCK = "01";

        const string OK = "0000";
        const string ERROR = "FFFF";

        SerialPort m_port;
        string m_idCode;
        string m_imagePath;
        int m_word;
        int m_newWord;
        MemoryStream m_image = new MemoryStream();

        static void Main(string[] args)
        {
            var stub = new Logger { m_idCode = ID_CODE_X, m_word = 0x0412 };
            string portName = null;
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--model": stub.m_idCode = args[++i] == "A" ? ID_CODE_A : ID_CODE_X; break;
                    case "--word": stub.m_word = int.Parse(args[++i], NumberStyles.AllowHexSpecifier); break;
                    case "--image": stub.m_imagePath = args[++i]; break;
                    default: portName = args[i]; break;
                }
            }
            stub.m_newWord = stub.m_word;
            stub.m_port = new SerialPort(portName);
            stub.m_port.Open();
            Console.WriteLine("logger {0} on {1}, word {2:X4}", stub.m_idCode, portName, stub.m_word);
            while (true)
            {
                string request = stub.ReadRequest();
                Console.WriteLine(request);
                stub.m_port.Write(stub.Answer(request));
            }
        }

        string ReadRequest()
        {
            var line = new StringBuilder();
            for (int c = m_port.ReadByte(); c != '\r'; c = m_port.ReadByte())
            {
                line.Append((char)c);
            }
            return line.ToString();
        }

        string Answer(string request)
        {
            int colon = request.IndexOf(':');
            string command = colon < 0 ? request : request.Substring(0, colon);
            string param = colon < 0 ? "" : request.Substring(colon + 1);

            if (param.StartsWith("code"))
            {
                return param.Substring(4) == m_idCode ? OK : ERROR;
            }
            if (command == "f")
            {
                return Function(param);
            }
            if (command == "p")
            {
                return Program(param);
            }
            return ERROR;
        }

        // Function settings: s0 takes a new word, write stores it, g0 answers the stored word.
        string Function(string param)
        {
            if (param == "start" || param == "end")
            {
                return OK;
            }
            if (param.StartsWith("s0") && param.Length == 6)
            {
                m_newWord = int.Parse(param.Substring(2), NumberStyles.AllowHexSpecifier);
                return OK;
            }
            if (param == "write")
            {
                m_word = m_newWord;
                return OK;
            }
            if (param == "g0")
            {
                return string.Format("0004{0:X4}", m_word);
            }
            return ERROR;
        }

        // Firmware update: start, erase and write of the block, put data, close, end.
        string Program(string param)
        {
            switch (param)
            {
                case "start":
                    m_image = new MemoryStream();
                    return OK;
                case "erase" + BLOCK:
                case "write" + BLOCK:
                case "end":
                    return OK;
                case "close":
                    Console.WriteLine("image {0} bytes", m_image.Length);
                    if (m_imagePath != null)
                    {
                        File.WriteAllBytes(m_imagePath, m_image.ToArray());
                    }
                    return OK;
            }
            if (param.StartsWith("put") && param.Length == 6)
            {
                int length = int.Parse(param.Substring(3), NumberStyles.AllowHexSpecifier);
                for (int i = 0; i < length; i++)
                {
                    m_image.WriteByte((byte)m_port.ReadByte());
                }
                return OK;
            }
            return ERROR;
        }
    }
}
