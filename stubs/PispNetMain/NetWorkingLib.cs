// Stand-in for the platform's NetWorkingLib: a TCP client to the teacher station. Each line it
// receives, "<MSGTYPE name> <text>", is one message.
using System;
using System.IO;
using System.Text;
using System.Net.Sockets;
using System.Windows.Forms;

namespace NetWorkingLib
{
    public enum MSGTYPE
    {
        TEXT_CMD,
        TEXT_MSG
    }

    public class ReceiveMessageEventArgs : EventArgs
    {
        public string Message;
        public MSGTYPE MsgType;
        public int Receiver_Station;
    }

    public delegate int MessageReceiveHandler(object sender, ReceiveMessageEventArgs e);

    public class NetClient
    {
        public bool m_bserverdrop = false;
        public event MessageReceiveHandler ReceiveMessage;
        private TcpClient m_tcp = new TcpClient();

        public void Connect(string ip, int port)
        {
            m_tcp.Connect(ip, port);
        }

        /// <summary>
        /// Reads until the far end closes, then marks the drop. Lines of no known type are skipped.
        /// </summary>
        public void Receive()
        {
            try
            {
                StreamReader sr = new StreamReader(m_tcp.GetStream(), Encoding.UTF8);
                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    int pos = line.IndexOf(' ');
                    ReceiveMessageEventArgs e = new ReceiveMessageEventArgs();
                    if (pos > 0 && Enum.TryParse(line.Substring(0, pos), out e.MsgType))
                    {
                        e.Message = line.Substring(pos + 1);
                        ReceiveMessage(this, e);
                    }
                }
            }
            catch (IOException)
            {
            }
            m_bserverdrop = true;
        }
    }

    /// <summary>
    /// The joint-operation settings dialog.
    /// </summary>
    public class FrmUnion : Form
    {
        public event MessageReceiveHandler ReceiveMessage;
        public int m_unionmode = 0;
        public string m_unionservername = "";

        public FrmUnion()
        {
            Text = "联合操作模式";
        }
    }
}
