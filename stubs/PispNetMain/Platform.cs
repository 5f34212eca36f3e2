// Stand-ins for the training platform's windows and helper types that the frame calls: plain
// forms that show what they were handed, and the small types the frame reads.
using System;
using System.Data;
using System.Windows.Forms;
using AD500;
using NetWorkingLib;

namespace PispNetMain
{
    public delegate void CommandHandler(string cmsstr);

    public class KeyboardHook
    {
        public class KeyboardHookEventArgs : EventArgs
        {
            public string KeyName;
        }
    }

    public class Audio
    {
        public void Stop()
        {
            FrmMain.writeLog("Audio.Stop");
        }
    }

    /// <summary>
    /// Scoring messages; bNewFlag marks entries not yet read.
    /// </summary>
    public class PFInfoList : System.Collections.ArrayList
    {
        public bool bNewFlag = false;
    }

    public class FrmParent : Form
    {
        public void BeginClose()
        {
            Close();
        }
    }

    public class FrmInfomation : FrmParent
    {
        public FrmInfomation(string title, string text)
        {
            Text = title;
            Controls.Add(new Label() { Text = text, Dock = DockStyle.Fill });
        }

        public FrmInfomation(string title, string text, int n)
            : this(title, text)
        {
        }
    }

    /// <summary>
    /// The scoring window.
    /// </summary>
    public class FrmPingfen : Form
    {
        public bool isvisible = false;

        public FrmPingfen()
        {
            Text = "评分";
        }
    }

    /// <summary>
    /// The scoring hint window that 评分自动提示 shows and hides.
    /// </summary>
    public class TF : Form
    {
        public TF()
        {
            Text = "评分提示";
        }
    }

    /// <summary>
    /// The plant display, shown as an MDI child. It shows the display folder it was handed.
    /// </summary>
    public class Frm_PSDC : Form
    {
        public event MessageReceiveHandler ReceiveMessage;
        public DataSet m_Exchange_DataSet = null;
        public int m_state;

        public Frm_PSDC(PointLib pointlib, string path, int state)
        {
            m_state = state;
            Text = "流程图画面";
            Controls.Add(new Label() { Text = path, Dock = DockStyle.Fill });
        }

        public object GetHgeFrameDlg()
        {
            return this;
        }

        public void Unload_ESHgeView()
        {
            FrmMain.writeLog("Unload_ESHgeView");
        }
    }
}

namespace PispNetMain.Climbing
{
    public class Frm_Climbing : Form
    {
        public Frm_Climbing(FrmPingfen pingfen)
        {
            Text = "成绩爬升图";
        }
    }
}

namespace PispNetMain.History_Review
{
    public class HR_control_panel : Form
    {
        public HR_control_panel(PointLib pointlib)
        {
            Text = "历史回顾";
        }
    }
}

namespace PispNetMain.Paper_Factory
{
    /// <summary>
    /// The exam paper: m_curexam counts questions from 1, PaperData.Tables[0] holds one row a question.
    /// </summary>
    public class ExamPaper
    {
        public int m_examflag = 0;
        public int m_curexam = 1;
        public DataSet PaperData = new DataSet();
        public int m_curspendtime = 0;
    }
}
