// Stand-in for the training platform's base frame PispNetMain.FrmMain. It reads the login,
// loads the points, links to the teacher station and runs the frame's load and close steps.
// Calls that reach the platform's own windows only write a line to the log.
using System;
using System.IO;
using System.Data;
using System.Reflection;
using System.Threading;
using System.Net.Sockets;
using System.Windows.Forms;
using AD500;
using NetWorkingLib;
using PispNetMain.Climbing;
using PispNetMain.History_Review;
using PispNetMain.Paper_Factory;

namespace PispNetMain
{
    public class FrmMain : Form
    {
        //****************登录信息*******************************
        public string StudentName = "";
        public string StudentClass = "";
        public string StudentNumber = "";
        public DateTime ExpDate = DateTime.Now;
        public string PeixunName = "";
        public string GongyiName = "";
        public string ShujuName = "";
        public string ShiBiao = "";
        public string MathName = "";
        public string Shouquan = "";
        public string TeacherIP = "";
        public int TeacherPort = 0;
        public string m_strProjectPath = "";
        public string m_strProjectName = "";
        public int m_runmode = 1;
        public bool m_bchangemode2 = false;

        //****************平台状态*******************************
        public int m_brunmode = 0;
        public string m_strWorkPath;
        public string m_strFormName = "";
        public bool m_bconnectserver = false;
        public NetClient m_client = null;
        public int m_unionmode = 0;
        public string m_unionservername = "";
        public int m_idogtype = 0;
        public bool m_bwaitactive = false;
        public bool m_bdogok = false;
        public string m_acdesc = "";
        public bool m_bactivefromteacher = false;
        public bool alarm_color = false;
        public bool alarm_color1 = false;
        public PFInfoList m_pfinfolist = new PFInfoList();
        public int add_time = 0;
        public int add_time_min = 0;
        public int add_time_sec = 0;
        public bool Is_Load = false;
        public string m_curalamstr = null;
        public HR_control_panel hr_panel = null;
        public TF TF = null;
        public Frm_Climbing Frm_Climb = null;
        public FrmPingfen m_pingfenfrm = new FrmPingfen();
        public ExamPaper m_exampaer = null;
        public bool showagent = false;
        public bool BChosened = false;
        public bool m_bCompleteDownSikaoti = false;
        public FrmInfomation m_frminfo = null;
        public bool is_main_closing = false;
        public DataSet m_sikaoti_pointdata = new DataSet();
        public System.Windows.Forms.Timer mathtimer = new System.Windows.Forms.Timer();
        public PointLib m_pointlib = null;
        private static string m_strLogFile;

        public FrmMain()
        {
            m_strWorkPath = Path.GetDirectoryName(GetType().Assembly.Location) + "\\";
            m_strLogFile = m_strWorkPath + "pisp.log";
            mathtimer.Interval = 1000;
            mathtimer.Tick += new EventHandler(mathtimer_Tick);
            this.KeyPreview = true;
        }

        public string ProjectPath
        {
            get { return m_strProjectPath; }
        }

        public string ProjectName
        {
            get { return m_strProjectName; }
        }

        public int RunMode
        {
            get { return m_runmode; }
        }

        /// <summary>
        /// The login is key=value lines. Paths resolve from the login file's folder.
        /// </summary>
        public void ReadLogin(string filename)
        {
            string dir = Path.GetDirectoryName(Path.GetFullPath(filename));
            int examflag = 0;
            string paper = null;
            foreach (string line in File.ReadAllLines(filename))
            {
                int pos = line.IndexOf('=');
                if (pos < 0)
                {
                    continue;
                }
                string key = line.Substring(0, pos).Trim();
                string val = line.Substring(pos + 1).Trim();
                switch (key)
                {
                    case "ProjectPath":
                        m_strProjectPath = Path.GetFullPath(Path.Combine(dir, val)) + "\\";
                        break;
                    case "ProjectName":
                        m_strProjectName = val;
                        break;
                    case "RunMode":
                        m_runmode = Convert.ToInt32(val);
                        break;
                    case "ExamFlag":
                        examflag = Convert.ToInt32(val);
                        break;
                    case "ExamPaper":
                        paper = Path.Combine(dir, val);
                        break;
                    case "DogType":
                        m_idogtype = Convert.ToInt32(val);
                        break;
                    case "ChangeMode2":
                        m_bchangemode2 = val == "1";
                        break;
                    default:
                        FieldInfo field = typeof(FrmMain).GetField(key);
                        field.SetValue(this, Convert.ChangeType(val, field.FieldType));
                        break;
                }
            }
            if (m_runmode == 3 || m_runmode == 4)
            {
                m_exampaer = new ExamPaper();
                m_exampaer.m_examflag = examflag;
                if (paper != null)
                {
                    m_exampaer.PaperData.ReadXml(paper);
                }
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            InitATLibObj(ProjectPath, ShiBiao, ProjectName, ShujuName, MathName);
            mathtimer.Enabled = true;
            if (TeacherIP != "")
            {
                ConnectTeacher();
            }
            DCSForm_Init();
            ChangeMode();
            shouquan(Shouquan);
            if (showagent)
            {
                TF = new TF();
                TF.Show();
            }
            if (m_bchangemode2)
            {
                ChangeMode2();
            }
            Is_Load = true;
            base.OnLoad(e);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            is_main_closing = true;
            base.OnFormClosing(e);
            Unload_MainFrm();
            DCSForm_Exit();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            KeyboardHook.KeyboardHookEventArgs args = new KeyboardHook.KeyboardHookEventArgs();
            args.KeyName = e.Modifiers.ToString().Replace(", ", "+") + "+" + e.KeyCode;
            Onkh_KeyIntercepted(args);
            base.OnKeyDown(e);
        }

        /// <summary>
        /// TCP link to the teacher station on a background thread. The flags stay set after a drop,
        /// so the status bar can tell the drop apart from no link.
        /// </summary>
        private void ConnectTeacher()
        {
            m_client = new NetClient();
            m_client.ReceiveMessage += new MessageReceiveHandler(event_ReceiveMessage);
            Thread thread = new Thread(delegate ()
            {
                try
                {
                    m_client.Connect(TeacherIP, TeacherPort);
                }
                catch (SocketException)
                {
                    return;
                }
                m_bconnectserver = true;
                m_client.Receive();
            });
            thread.IsBackground = true;
            thread.Start();
        }

        private void mathtimer_Tick(object sender, EventArgs e)
        {
            if (m_exampaer != null)
            {
                m_exampaer.m_curspendtime = m_exampaer.m_curspendtime + 1;
            }
        }

        //****************派生窗体的钩子*************************
        public virtual void Unload_MainFrm()
        {
            writeLog("Unload_MainFrm");
        }

        protected virtual void DCSForm_Init()
        {
        }

        protected virtual void DCSForm_Exit()
        {
        }

        protected virtual void Onkh_KeyIntercepted(KeyboardHook.KeyboardHookEventArgs e)
        {
        }

        public virtual int event_ReceiveMessage(object sender, ReceiveMessageEventArgs e)
        {
            return e.Receiver_Station;
        }

        public virtual void OnCommand(string cmsstr)
        {
        }

        public virtual void ChangeMode()
        {
        }

        public virtual void shouquan(string shouquancanshu)
        {
        }

        public virtual void ChangeMode2()
        {
        }

        public virtual void OnSikaotiInitComplete()
        {
        }

        /// <summary>
        /// Progress file: one NAME=VALUE line a point.
        /// </summary>
        public virtual void Main_SaveKM2(string filename, bool savels)
        {
            using (StreamWriter sw = new StreamWriter(filename))
            {
                for (int i = 0; i < m_pointlib.m_names.Count; i++)
                {
                    sw.WriteLine(m_pointlib.m_names[i] + "=" + m_pointlib.m_values[i]);
                }
            }
        }

        public virtual void Main_ReadKM2(string filename)
        {
            foreach (string line in File.ReadAllLines(filename))
            {
                OnNetChangePointMessage(line);
            }
        }

        //****************平台功能*******************************
        public static void writeLog(string str)
        {
            File.AppendAllText(m_strLogFile, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + str + Environment.NewLine);
        }

        /// <summary>
        /// Shift the page order down one slot, dropping the last.
        /// </summary>
        public void CopyPO(string[] pageorder)
        {
            for (int i = pageorder.Length - 1; i > 0; i--)
            {
                pageorder[i] = pageorder[i - 1];
            }
        }

        /// <summary>
        /// Split on ',' into the buffer and return how many fields were stored.
        /// </summary>
        public int splitsring(string[] splitbuffer, string str)
        {
            string[] fields = str.Split(',');
            int len = Math.Min(fields.Length, splitbuffer.Length);
            Array.Copy(fields, splitbuffer, len);
            return len;
        }

        /// <summary>
        /// "NAME=VALUE" sets the point's value.
        /// </summary>
        public void OnNetChangePointMessage(string str)
        {
            string[] words = str.Split('=');
            short pointindex = -1;
            m_pointlib.PointIndex(words[0], ref pointindex);
            m_pointlib.SetPointValue(pointindex, Convert.ToSingle(words[1]));
        }

        /// <summary>
        /// Loads the points file of the project's data folder. False when it is missing.
        /// </summary>
        public bool InitATLibObj(string projectpath, string shibiao, string projectname, string shujuname, string mathname)
        {
            string filename = projectpath + projectname + "Data_1\\" + shibiao;
            if (!File.Exists(filename))
            {
                return false;
            }
            m_pointlib = new PointLib(filename);
            return true;
        }

        public void ChangeChosenMode()
        {
            BChosened = !BChosened;
            mathtimer.Enabled = !BChosened;
        }

        public void GotoNextExam()
        {
            m_exampaer.m_curexam = m_exampaer.m_curexam + 1;
            shouquan(Shouquan);
        }

        public void Main_SaveKM()
        {
            SaveFileDialog dlg = new SaveFileDialog();
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                Main_SaveKM2(dlg.FileName, true);
            }
        }

        public void Main_ReadKM()
        {
            OpenFileDialog dlg = new OpenFileDialog();
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                Main_ReadKM2(dlg.FileName);
            }
        }

        //****************平台窗口（只记日志）*******************
        public void Main_RefreshHistory(object sender, ReceiveMessageEventArgs e)
        {
            writeLog("Main_RefreshHistory " + e.MsgType + " " + e.Message);
        }

        public void OnMainCommand(string cmsstr)
        {
            writeLog("OnMainCommand " + cmsstr);
        }

        public void OnMenuMessage(string name)
        {
            writeLog("OnMenuMessage " + name);
        }

        public void ReSelectGongyi()
        {
            writeLog("ReSelectGongyi");
        }

        public void ShowCurrentStatus()
        {
            writeLog("ShowCurrentStatus");
        }

        public void show_vmlist()
        {
            writeLog("show_vmlist");
        }

        public void ShowAbout()
        {
            writeLog("ShowAbout");
        }

        public void ShowHelp()
        {
            writeLog("ShowHelp");
        }

        public void ShowSetClock()
        {
            writeLog("ShowSetClock");
        }

        public void ShowFrmAlam(Form owner)
        {
            writeLog("ShowFrmAlam " + owner.Name);
        }

        public void SikaotiPanfen(Form owner)
        {
            writeLog("SikaotiPanfen " + owner.Name);
        }

        public void ShowAcitveInfoDig()
        {
            writeLog("ShowAcitveInfoDig");
        }

        public void ShowPFStepInfo()
        {
            writeLog("ShowPFStepInfo");
        }

        public void EndCurrentExam()
        {
            writeLog("EndCurrentExam");
        }

        public void GetHgeFrameDlg(object dlg)
        {
            writeLog("GetHgeFrameDlg " + dlg);
        }
    }
}
