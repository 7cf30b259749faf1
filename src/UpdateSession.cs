/*
 * Runs a firmware update over a port as a fixed series of "p" commands on a worker thread. The
 * order is start, then the 16-byte ID code in hex, erase and write for the block found from the
 * image's offset, the data array in put chunks of up to 512 bytes, and finally close and end. Each
 * step catches its own exception and returns a message that begins with a stage label, so Execute
 * returns null on success or text naming the step that failed. Progress is reported at set points
 * from 2 up to 100. Before each command, abortCheck throws SessionAbortException when m_active is
 * false, which stops the series at that step.
 */
using System;
using System.IO;
using System.Threading.Tasks;

namespace VelviTra
{
    class UpdateSession
    {
        /// <summary>
        /// putコマンドのデータ数最大
        /// </summary>
        const int PUT_SIZE_MAX = 512;

        private PELDEVEXCommPort m_port;

        private PELDEVEXCommand m_cmdSession;

        /// <summary>
        /// 進捗を伝える。
        /// </summary>
        private IProgress m_form;

        /// <summary>
        /// 処理を継続するなら、真。
        /// </summary>
        private bool m_active;


        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="port">使用するポート。</param>
        /// <param name="form">進捗を表示する窓。</param>
        public UpdateSession(PELDEVEXCommPort port, IProgress form)
        {
            m_port = port;
            m_cmdSession = new PELDEVEXCommand(m_port);
            m_form = form;
        }


        /// <summary>
        /// 実行する。
        /// </summary>
        /// <param name="data">更新するファームウェア情報。</param>
        /// <returns>結果。エラーが発生している場合はエラー内容。</returns>
        public async Task<string> Execute(UpdateData data)
        {
            // Set on every call, so each run starts active.
            m_active = true;
            string status = null;
            // ExecuteThread runs on the thread pool so the blocking port calls do not hold the
            // caller's thread; status is read only after the await finishes.
            await Task.Run(() =>
            {
                status = ExecuteThread(data);
            });
            return status;
        }


        /// <summary>
        /// 実行スレッド。
        /// </summary>
        /// <param name="data">更新するファームウェア情報。</param>
        /// <returns>結果。エラーが発生している場合はエラー内容。</returns>
        protected string ExecuteThread(UpdateData data)
        {
            try
            {
                try
                {
                    abortCheck();
                    sendCommand("p", "start");
                    showProgress(2);
                }
                catch (Exception err)
                {
                    return "開始時(1):" + err.Message;
                }
                try
                {
                    abortCheck();
                    var id = data.GetIdCode();
                    string code_param = "code";
                    for (int i = 0; i < UpdateData.IDCODE_LENGTH; i++)
                    {
                        // Each ID byte becomes two upper-case hex digits, so the parameter is
                        // "code" followed by 32 characters.
                        code_param += string.Format("{0:X2}", id[i]);
                    }
                    sendCommand("p", code_param);
                    showProgress(4);
                }
                catch (Exception err)
                {
                    return "開始時(2):" + err.Message;
                }
                try
                {
                    abortCheck();
                    // d2 pads the block number to two digits: block 1 gives "erase01".
                    sendCommand("p", string.Format("erase{0:d2}", data.GetBlock()));
                    showProgress(6);
                }
                catch (Exception err)
                {
                    return "消去時:" + err.Message;
                }
                try
                {
                    abortCheck();
                    sendCommand("p", string.Format("write{0:d2}", data.GetBlock()));
                    showProgress(8);
                }
                catch (Exception err)
                {
                    return "書き込み開始時:" + err.Message;
                }
                try
                {
                    BinaryReader reader = new BinaryReader(new MemoryStream(data.Data));
                    int total_size = data.Data.Length;
                    int rest_size = total_size;
                    while (rest_size > 0)
                    {
                        abortCheck();
                        // The 128 KiB data array is sent as 256 chunks of 512 bytes; a shorter
                        // final chunk would go out at its own size.
                        int req_size = rest_size > PUT_SIZE_MAX ? PUT_SIZE_MAX : rest_size;
                        sendCommand("p", "put", reader.ReadBytes(req_size));
                        // Progress is computed before rest_size drops. The first chunk reports 100
                        // - 131072 * 90 / 131072 = 10, and the chunk at rest 65536 reports 55.
                        showProgress(100 - rest_size * 90 / total_size);
                        rest_size -= req_size;
                    }
                }
                catch (Exception err)
                {
                    return "書き込み時:" + err.Message;
                }
                try
                {
                    abortCheck();
                    sendCommand("p", "close");
                    showProgress(99);
                }
                catch (Exception err)
                {
                    return "書き込み終了時:" + err.Message;
                }
                try
                {
                    abortCheck();
                    sendCommand("p", "end");
                    showProgress(100);
                }
                catch (Exception err)
                {
                    return "終了時:" + err.Message;
                }
            }
            catch (Exception err)
            {
                return err.Message;
            }
            return null;
        }

        /// <summary>
        /// Returns the reply data unless the status is an error. For an error it throws with the
        /// status as at least three hex digits, and the calling step adds its stage label to that
        /// message.
        /// </summary>
        protected byte[] sendCommand(string command, string param, byte[] data = null)
        {
            int status = m_cmdSession.SendCommand(command, param, data);
            if (m_cmdSession.IsStatusError(status))
            {
                throw new Exception(string.Format("ロガーがエラーを返しました:{0:X03}", status));
            }
            return m_cmdSession.GetReceiveData();
        }

        /// <summary>
        /// When no progress target was given, the value is dropped.
        /// </summary>
        protected void showProgress(int value)
        {
            if (m_form != null)
            {
                m_form.ShowProgress(value);
            }
        }

        protected void abortCheck()
        {
            if (m_active == false)
            {
                throw new SessionAbortException();
            }
        }
    }
}
