/*
 * Main MDI window of a simulation client built on PispNetMain.FrmMain. It builds the flowsheet
 * menu from a text file and turns text commands into pop-up instrument, movie and flash windows, a
 * workstation component loaded by reflection, or the main display. It also shows or hides menu
 * items by run mode and by an authorization string. InitAD500Project, reached through DCSForm_Init
 * or a restart, fills the shared exchange DataSet and starts First_loadTimer, whose ticks open the
 * main display. Menu clicks, network messages and display events all pass through OnCommand, which
 * moves to the UI thread before OnCommand_ex parses them. A one-second timer keeps the status bar
 * current.
 */
using System;
using System.IO;
using System.Text;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using AxWMPLib;
using System.Diagnostics;
using System.Reflection;
using PispNetMain;
using PispNetMain.Climbing;
using PispNetMain.History_Review;
using PispNetMain.Paper_Factory;
using NetWorkingLib;
using AD500;
using System.Threading;

namespace FenXi
{
    /// <summary>
    /// FenXi_GC_Main 的摘要说明。
    /// </summary>
    public class FenXi_GC_Main : PispNetMain.FrmMain
    {
        //****************菜单***********************************
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ToolMenuGongyi;
        private System.Windows.Forms.ToolStripMenuItem gongyi_zonglan;
        private System.Windows.Forms.ToolStripSeparator gongyi_line1;
        private System.Windows.Forms.ToolStripMenuItem gongyi_restart;
        private System.Windows.Forms.ToolStripMenuItem gongyi_selectpeixun;
        private System.Windows.Forms.ToolStripMenuItem gongyi_selectgongyi;
        private System.Windows.Forms.ToolStripSeparator gongyi_line2;
        private System.Windows.Forms.ToolStripMenuItem gongyi_savekm;
        private System.Windows.Forms.ToolStripMenuItem gongyi_readkm;
        private System.Windows.Forms.ToolStripSeparator gongyi_line3;
        private System.Windows.Forms.ToolStripMenuItem gongyi_block;
        private System.Windows.Forms.ToolStripSeparator gongyi_line4;
        private System.Windows.Forms.ToolStripMenuItem gongyi_xiayiti;   //进入下一道题
        private System.Windows.Forms.ToolStripMenuItem gongyi_jiaojuan;		//提前交卷
        private System.Windows.Forms.ToolStripMenuItem gongyi_exit;
        private System.Windows.Forms.ToolStripMenuItem huamian;
        private System.Windows.Forms.ToolStripMenuItem huamian_liuchengtu;
        private System.Windows.Forms.ToolStripMenuItem huamian_kongzhizu;
        private System.Windows.Forms.ToolStripMenuItem huamian_qushi;
        private System.Windows.Forms.ToolStripMenuItem huamian_baojing;
        private System.Windows.Forms.ToolStripSeparator huamian_line1;
        private System.Windows.Forms.ToolStripMenuItem huamian_fuzhu;
        private System.Windows.Forms.ToolStripMenuItem shezhi;
        private System.Windows.Forms.ToolStripMenuItem shezhi_lianhe;
        private System.Windows.Forms.ToolStripMenuItem shezhi_qushi;
        private System.Windows.Forms.ToolStripMenuItem shezhi_baojing;
        private System.Windows.Forms.ToolStripMenuItem shezhi_yunxubj;
        private System.Windows.Forms.ToolStripMenuItem setting_fuzhu;
        private System.Windows.Forms.ToolStripMenuItem gongju;
        private System.Windows.Forms.ToolStripMenuItem gongju_duqu;
        private System.Windows.Forms.ToolStripMenuItem gongju_bianliang;
        private System.Windows.Forms.ToolStripMenuItem gongju_tongxun;
        private System.Windows.Forms.ToolStripMenuItem bangzhu;
        private System.Windows.Forms.ToolStripMenuItem help_context;
        private System.Windows.Forms.ToolStripMenuItem bangzhu_fankui;
        private System.Windows.Forms.ToolStripSeparator bangzhu_line2;
        private System.Windows.Forms.ToolStripMenuItem help_about;

        //****************状态条*********************************
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;

        //******************************************************
        private System.Windows.Forms.Timer First_loadTimer;
        private System.Windows.Forms.ToolStripMenuItem setting_Timer;

        private System.Windows.Forms.ToolStripMenuItem gongju_sikaotisumit;
        private System.Windows.Forms.Timer state_timer;
        private System.Windows.Forms.ToolStripMenuItem help_active_manage;
        private ToolStripStatusLabel toolStripStatusLabel5;
        private ToolStripStatusLabel toolStripStatusLabel6;
        private ToolStripStatusLabel StatusLa_pingfen;
        private ToolStripMenuItem is_pingfen_out;

        private ToolStripStatusLabel StatusLa_time_add;

        private ToolStripMenuItem score_line;

        private ToolStripMenuItem huamian_alarmhelp;

        private ToolStripMenuItem history_review;

        //一标仪------------------
        Frm_movie m_movie = null;

        /// <summary>
        /// Counts First_loadTimer ticks since the last init: tick 1 opens the main display, tick 2
        /// stops the timer and sets this back to 0.
        /// </summary>
        private int m_firstloadflag = 0;
        /// <summary>
        /// Flash pop-up window; the previous one is closed before a new F command replaces it.
        /// </summary>
        private FrmFlash flash = null;
        /// <summary>
        /// Text instrument pop-up opened by a DIALOG command whose third field is txtyibiao; only
        /// one is kept open at a time.
        /// </summary>
        private yibiao_text yibiao_txt = null;
        /// <summary>
        /// Instance of the workstation type created through reflection by Load_Work_Station; it
        /// stays null until the first SHOWWORKSTATION command finds and initializes the type.
        /// </summary>
        private object m_WorkStation = null;
        /// <summary>
        /// Reflected InitStation, Run and Stop of the workstation type; Stop is cached so
        /// DCSForm_Exit can call it without reloading the assembly.
        /// </summary>
        private MethodInfo MethodInfo_WorkStation_Init = null;
        private MethodInfo MethodInfo_WorkStation_Run = null;
        private MethodInfo MethodInfo_WorkStation_Stop = null;
        /// <summary>
        /// Main display form, created once by Load_Main_PSDC and shown again on later requests.
        /// </summary>
        private Frm_PSDC m_PSDC = null;

        /// <summary>
        /// Screen position for the next pop-up: the point library's cursor position offset by the
        /// form's origin, then limited by yibiaoweizhi.
        /// </summary>
        int yibiao_xx = 0;
        int yibiao_yy = 0;
        /// <summary>
        /// Ten-slot list of recent page commands; RefreshHistory passes it to CopyPO and then
        /// writes the newest text command into slot 0 with a ",TEXT_CMD" suffix.
        /// </summary>
        string[] m_strPageOrder = new string[10];
        /// <summary>
        /// Alarm sound; DCSForm_Exit stops it and clears the reference.
        /// </summary>
        private Audio sound = null;//报警音效
        /// <summary>
        /// Current alarms as pointname and alamstyle rows, filled by CurAlarmDatatable.
        /// </summary>
        DataTable curalarmtable = new DataTable("curalarmlist");
        DataTable serveralarmtable = new DataTable();
        DataSet datasetx = new DataSet();
        List<string> list = new List<string>();
        string path = string.Empty;

        /// <summary>
        /// DataSet shared by reference with the main display and the workstation component; it is
        /// reset on every init and saved and restored next to progress files.
        /// </summary>
        public DataSet m_Exchange_DataSet = new DataSet("exchange_data");
        /// <summary>
        /// Raw contents of the experiment XML; its tables are copied into the exchange set and the
        /// whole set is also passed to the workstation.
        /// </summary>
        private DataSet m_exp_data = new DataSet();

        /// <summary>
        /// Hidden helper form, created again on each init and handed to the workstation's
        /// InitStation; Unload_MainFrm calls its unload_fresh.
        /// </summary>
        private Form1 fresh_form = null;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the designer controls; project setup runs later, when the base class calls
        /// DCSForm_Init.
        /// </summary>
        public FenXi_GC_Main()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }
        #region 初始化工艺---------------------------------------
        /// <summary>
        /// Closes this form's own auxiliary windows before the base unload. Restart, the alarm
        /// screen, think-question scoring and the score chart all call it before they switch views.
        /// </summary>
        public override void Unload_MainFrm()
        {
            // fresh_form is null before the first init, and a disposed form must not be called
            // into, so both cases are skipped.
            if (fresh_form != null)
            {
                if (!fresh_form.IsDisposed)
                {
                    fresh_form.unload_fresh();
                }
            }
            // closeyibiao accepts null and disposed forms and swallows exceptions, so each pop-up
            // can be closed here whether or not it was ever opened.
            closeyibiao(m_movie);
            closeyibiao(flash);
            closeyibiao(yibiao_txt);
            base.Unload_MainFrm();
        }

        /// <summary>
        /// Null-tolerant wrapper that asks a child form to begin closing; ShowInfomation uses it to
        /// replace the previous info window.
        /// </summary>
        public void CloseFrm(PispNetMain.FrmParent frm)
        {
            if (frm != null)
            {
                frm.BeginClose();
            }
        }
        /// <summary>
        /// Height is the gap between the menu's bottom and the status bar's top; width is the form
        /// width minus DefaultMargin left and right. With the designer layout, 24 and 719 give a
        /// height of 695.
        /// </summary>
        private Size GetClientSize()
        {
            Size sz = new Size();
            int pic_Top = menuStrip1.Bottom;
            int pic_Bottom = statusStrip1.Top;
            sz.Height = pic_Bottom - pic_Top;
            sz.Width = Width - this.DefaultMargin.Left - this.DefaultMargin.Right;
            return sz;
        }
        /// <summary>
        /// Base-class hook for project start-up; all of the work is in InitAD500Project.
        /// </summary>
        protected override void DCSForm_Init()
        {
            ///工艺初始化工艺过程
            InitAD500Project();
        }
        /// <summary>
        /// Shutdown hook: stops the alarm sound, then calls the workstation's Stop, but only if the
        /// component was loaded and exposes a Stop method.
        /// </summary>
        protected override void DCSForm_Exit()
        {
            if (sound != null)
            {
                sound.Stop();
                sound = null;
            }
            if (m_WorkStation != null)
            {
                if (MethodInfo_WorkStation_Stop != null)
                {
                    MethodInfo_WorkStation_Stop.Invoke(m_WorkStation, new object[] { });
                }
            }
        }
        /// <summary>
        /// Every listed key combination has an empty case, and no other key is handled, so
        /// intercepted keys cause no action in this form.
        /// </summary>
        protected override void Onkh_KeyIntercepted(KeyboardHook.KeyboardHookEventArgs e)
        {
            switch (e.KeyName)
            {
                case "Control+D1":
                    break;
                case "Control+D2":
                    break;
                case "Shift+F1":
                    break;
                case "Shift+F2":
                    break;
                case "Control+Q":
                    break;
                case "Control+W":
                    break;
                case "Control+E":
                    break;
                case "Control+R":
                    break;
            }
        }
        /// <summary>
        /// Also used by restart. The menu is rebuilt first so that its first flowsheet item exists
        /// when the timer Tag is set. Both DataSets are reset so that re-adding student_info and
        /// the copied tables does not clash with names already in the collection.
        /// </summary>
        private void InitAD500Project()
        {

            AddHuamianMenu();
            m_Exchange_DataSet.Reset();
            m_exp_data.Reset();
            m_brunmode = 1;
            // The think-question submit item stays hidden after every init.
            this.gongju_sikaotisumit.Visible = false;
            // Resetting the tick counter makes the timer sequence start again at tick 1, so the
            // main display opens even after a restart.
            m_firstloadflag = 0;

            //设置第一个流程图------------------------------------------------------------
            if (huamian_liuchengtu.DropDownItems.Count > 0)
            {
                // The first flowsheet entry's command string, taken from the menu file, travels in
                // the timer's Tag.
                ToolStripDropDownItem item1 = (ToolStripDropDownItem)huamian_liuchengtu.DropDownItems[0];
                First_loadTimer.Tag = item1.Tag;
                First_loadTimer.Enabled = true;
            }
            // The window is maximized before the main display opens as an MDI child, so the child
            // fills the full client area.
            this.WindowState = FormWindowState.Maximized;

            //读实验数据-----------------------
            string exp_path = "";
            // Path built from project fields, e.g. ProjectPath "D:\P\", ProjectName "A\",
            // ShujuName "X" give D:\P\A\Data_1\new\CDtX1_exp.xml.
            exp_path = this.ProjectPath + this.ProjectName + "Data_1\\new\\CDt" + this.ShujuName + "1_exp.xml";
            if (File.Exists(exp_path))
            {
                // The file must contain the tables shiyansheji and zufen. Copies are added because
                // a DataTable can belong to only one DataSet, and the originals stay in
                // m_exp_data.
                m_exp_data.ReadXml(exp_path);
                m_Exchange_DataSet.Tables.Add(m_exp_data.Tables["shiyansheji"].Copy());
                m_Exchange_DataSet.Tables.Add(m_exp_data.Tables["zufen"].Copy());
            }
            // The student_info table is always added with one row of the student's name and
            // number, even when no experiment file exists.
            m_Exchange_DataSet.Tables.Add("student_info");
            m_Exchange_DataSet.Tables["student_info"].Columns.Add("name");
            m_Exchange_DataSet.Tables["student_info"].Columns.Add("number");
            m_Exchange_DataSet.Tables["student_info"].Rows.Add(new object[] { this.StudentName, this.StudentNumber });

            // The timer starts even when the flowsheet menu is empty, so the main display still
            // opens on the first tick.
            this.First_loadTimer.Enabled = true;

            // A fresh hidden helper form each init; the previous one was released through
            // unload_fresh during Unload_MainFrm.
            fresh_form = new Form1();
            fresh_form.Visible = false;
        }
        /// <summary>
        /// Rebuilds the flowsheet submenu from env\huamiancaidan.anc, read as GB2312. Each entry
        /// takes three lines: the caption, the command string stored in the item's Tag, and a third
        /// line that only completes the record. An incomplete group at the end of the file adds no
        /// item. A missing file leaves the submenu empty.
        /// </summary>
        private void AddHuamianMenu()
        {
            huamian_liuchengtu.DropDownItems.Clear();
            // This local path hides the field of the same name.
            string path = m_strWorkPath + "env\\huamiancaidan.anc";
            if (File.Exists(path))
            {
                using (StreamReader sr = new StreamReader(path, Encoding.GetEncoding("GB2312")))
                {
                    string sname = "";
                    string sop = "";
                    string singfile = "";
                    while ((sname = sr.ReadLine()) != null)
                    {
                        if ((sop = sr.ReadLine()) != null)
                        {
                            if ((singfile = sr.ReadLine()) != null)
                            {
                                // Each item shares one click handler, which sends its Tag through
                                // OnCommand, so a menu pick behaves exactly like a received text
                                // command.
                                ToolStripMenuItem item1 = new ToolStripMenuItem(sname, null, new System.EventHandler(OnClick_HuamianCaidan));
                                item1.Tag = sop;
                                huamian_liuchengtu.DropDownItems.Add(item1);
                            }
                        }
                    }
                }
            }
        }
        public void OnClick_HuamianCaidan(object obj, System.EventArgs e)
        {
            ToolStripDropDownItem item1 = (ToolStripDropDownItem)obj;
            string str = item1.Tag.ToString();
            OnCommand(str);
        }
        /// <summary>
        /// Network messages may arrive on another thread; Invoke runs RefreshHistory on the UI
        /// thread and waits for it. Any exception from Invoke or the handler is swallowed, and the
        /// receiving station is returned in both paths.
        /// </summary>
        public override int event_ReceiveMessage(object sender, ReceiveMessageEventArgs e)  //OnReceiveMessage
        {
            if (this.InvokeRequired)
            {
                MessageReceiveHandler call = new MessageReceiveHandler(RefreshHistory);
                try
                {
                    this.Invoke(call, new object[] { sender, e });
                }
                catch { }
            }
            else
            {
                RefreshHistory(sender, e);
            }
            return e.Receiver_Station;
        }
        /// <summary>
        /// Logs every message. Text commands are recorded in the page-order list and executed. All
        /// other message types go to the base class.
        /// </summary>
        public int RefreshHistory(object sender, ReceiveMessageEventArgs e)
        {
            writeLog(e.Message);
            if (e.MsgType == MSGTYPE.TEXT_CMD)  //text_cmd
            {
                CopyPO(m_strPageOrder);
                m_strPageOrder[0] = e.Message + ",TEXT_CMD";
                OnCommand(e.Message);
            }
            else
            {
                Main_RefreshHistory(sender, e);
            }
            return e.Receiver_Station;
        }

        /// <summary>
        /// Runs the command on the UI thread. Invoke is synchronous, so a caller on another thread
        /// waits until the command has finished.
        /// </summary>
        public override void OnCommand(string cmsstr)
        {
            if (this.InvokeRequired)
            {
                CommandHandler call = new CommandHandler(OnCommand_ex);
                this.Invoke(call, new object[] { cmsstr });
            }
            else
            {

                OnCommand_ex(cmsstr);
            }
            return;
        }

        /// <summary>
        /// Parses a command by comma-separated fields in upper case and sends it to a handler:
        /// pop-ups, media windows, network point changes or the base class. Keywords are matched in
        /// upper case, while the original string with its case kept is what reaches OnMainCommand.
        /// </summary>
        public void OnCommand_ex(string cmsstr)
        {
            string[] splitbuffer;
            short itype = 0;

            // Without a point library there is no cursor position or point lookup, so the command
            // is dropped.
            if (m_pointlib == null)
                return;
            yibiao_xx = Convert.ToInt32(m_pointlib.CurXDia) + this.Left;
            yibiao_yy = Convert.ToInt32(m_pointlib.CurYDia) + this.Top;
            // Pop-ups open 25 pixels below the cursor so they do not cover the clicked spot.
            yibiao_yy = yibiao_yy + 25;

            // Ten placeholder entries; splitsring fills them from the upper-cased command and
            // returns the field count that selects the branch below.
            splitbuffer = new string[10] { "aa", "aa", "aa", "aa", "aa", "aa", "aa", "aa", "aa", "aa" };
            int len = 0;
            string upperstr = cmsstr.ToUpper();
            len = splitsring(splitbuffer, upperstr);
            if (len >= 2)
            {
                // Page-display commands go to the base class unchanged.
                if (splitbuffer[0] == "G" || splitbuffer[0] == "SHOWFILE") //shwofile 
                {
                    OnMainCommand(cmsstr);
                }
                else if (splitbuffer[0] == "SHOWDIALOG" || splitbuffer[0] == "DIALOG")     //showdialog
                {
                    string newpointname = "";
                    string[] words = new string[2] { "", "" };
                    string[] fullname;
                    int arrLen;
                    // A point reference such as FIC101.PV gives FIC101 and PV; a bare FIC101
                    // defaults to the OP field. Segments after the second are ignored.
                    fullname = splitbuffer[1].Split('.');
                    arrLen = fullname.Length;
                    if (arrLen >= 2)
                    {
                        words[0] = fullname[0];
                        words[1] = fullname[1];
                    }
                    else if (arrLen == 1)
                    {
                        words[0] = fullname[0];
                        words[1] = "OP";
                    }
                    else
                    {
                        return;
                    }

                    newpointname = words[0] + "." + words[1];
                    short pointindex;
                    pointindex = -1;
                    // pointindex starts at -1 and is filled by PointIndex; PointType then gives
                    // the point's type for the instrument window.
                    m_pointlib.PointIndex(words[0], ref pointindex);
                    m_pointlib.PointType(pointindex, ref itype);
                    // The buffer is upper case, so ToLower makes the match case-insensitive. Only
                    // the txtyibiao dialog type opens a window; other dialog names do nothing.
                    if (splitbuffer[2].ToLower() == "txtyibiao")
                    {

                        if (yibiao_txt != null)
                            yibiao_txt.Close();
                        m_strFormName = splitbuffer[2];
                        yibiao_txt = new yibiao_text();
                        yibiao_txt.m_pointlib = m_pointlib;
                        yibiao_txt.pointindex = pointindex;
                        yibiao_txt.itype = itype;
                        yibiao_txt.Text = splitbuffer[3];

                        // The text instrument opens centered and topmost rather than at the cursor
                        // position used by movie and flash windows.
                        yibiao_txt.StartPosition = FormStartPosition.CenterScreen;
                        yibiao_txt.TopMost = true;
                        yibiao_txt.Show();
                    }
                }
                else if (splitbuffer[0] == "NETCMD")     //NetCmd
                {
                    OnNetChangePointMessage(splitbuffer[1]);
                }
                else if (splitbuffer[0] == "MOV")    //mov
                {
                    // Fields: 1 file name, 2 title, 3 width, 4 height. The form grows by 6 and 25
                    // pixels for its frame, e.g. MOV,A.AVI,T,320,240 gives a 326 by 265 window.
                    // Convert.ToInt16 throws on a non-numeric size.
                    if (m_movie != null)
                        m_movie.Close();
                    m_movie = new Frm_movie();
                    m_movie.Text = splitbuffer[2];
                    m_movie.Width = Convert.ToInt16(splitbuffer[3]) + 6;
                    m_movie.Height = Convert.ToInt16(splitbuffer[4]) + 25;
                    // The work folder's Mov directory is tried first and the project's Mov
                    // directory second; the second path is used even if it does not exist either.
                    string movpath = m_strWorkPath + "Mov\\" + splitbuffer[1];
                    if (!File.Exists(movpath))
                    {
                        movpath = ProjectPath + "Mov\\" + splitbuffer[1];
                    }
                    m_movie.axWindowsMediaPlayer1.URL = movpath;
                    yibiaoweizhi(m_movie);
                    m_movie.Show();
                }
                else if (splitbuffer[0] == "F")     //flash
                {
                    // Same field layout as MOV, but the sizes go to the flash control and the form
                    // is then grown by the same 6 and 25 pixel frame allowances.
                    if (flash != null)
                        flash.Close();
                    flash = new FrmFlash();
                    flash.Text = splitbuffer[2];
                    flash.axShockwaveFlash1.Width = Convert.ToInt16(splitbuffer[3]);
                    flash.Width = flash.axShockwaveFlash1.Width + 6;
                    flash.axShockwaveFlash1.Height = Convert.ToInt16(splitbuffer[4]);
                    flash.Height = flash.axShockwaveFlash1.Height + 25;
                    string flashpath = m_strWorkPath + "Mov\\" + splitbuffer[1];
                    if (!File.Exists(flashpath))
                    {
                        flashpath = ProjectPath + "Mov\\" + splitbuffer[1];
                    }
                    flash.axShockwaveFlash1.Movie = flashpath;
                    yibiaoweizhi(flash);
                    flash.Show();
                }
                else
                    if (splitbuffer[0] == "FUNCKEY")
                    {
                    }
                    else   //all else command
                    {
                        // Any other keyword with at least two fields, FUNCKEY aside, passes
                        // unchanged to the base command handler.
                        OnMainCommand(cmsstr);
                    }
            }
            else if (len == 1)
            {
                // Single-field commands are compared in upper case, so showworkstation and
                // ShowPSDC match too. An empty command, with zero fields, does nothing.
                if (upperstr == "SHOWWORKSTATION")   //显示工作站
                {
                    Load_Work_Station();
                }
                else if (upperstr == "SHOWPSDC")   //显示主界面
                {
                    Load_Main_PSDC();
                }
                else
                {
                    OnMainCommand(cmsstr);
                }
            }
            return;
        }
        #endregion
        #region 菜单函数--------------------------------------------------

        /// <summary>
        /// Each top-level menu also reports the clicked item's Name to the base class; this runs
        /// alongside the item's own Click handler.
        /// </summary>
        private void ToolMenuGongyi_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            base.OnMenuMessage(e.ClickedItem.Name);
        }

        private void ToolMenuHuamian_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            base.OnMenuMessage(e.ClickedItem.Name);
        }

        private void ToolMenuSetting_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            base.OnMenuMessage(e.ClickedItem.Name);
        }

        private void ToolMenuTool_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            base.OnMenuMessage(e.ClickedItem.Name);
        }

        private void ToolMenuHelp_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            base.OnMenuMessage(e.ClickedItem.Name);
        }


        /// <summary>
        /// Closing raises FormClosing, which unloads the main display view when the base marks the
        /// main form as closing.
        /// </summary>
        private void gongyi_exit_Click(object sender, System.EventArgs e)
        {
            base.Close();
        }


        /// <summary>
        /// At the 300 ms interval, tick 1 opens the main display. Tick 2 stops the timer and
        /// minimizes and then maximizes the window again, so it is laid out at full size with the
        /// child in place.
        /// </summary>
        private void First_loadTimer_Tick(object sender, System.EventArgs e)
        {
            m_firstloadflag = m_firstloadflag + 1;
            if (m_firstloadflag == 1)
            {
                //触发默认流程界面
                Load_Main_PSDC();
            }
            if (m_firstloadflag == 2)
            {
                this.First_loadTimer.Enabled = false;
                m_firstloadflag = 0;
                this.WindowState = FormWindowState.Minimized;
                this.WindowState = FormWindowState.Maximized;
            }
        }

        /// <summary>
        /// Pop-ups are closed first. The calculation timer is paused while the point library
        /// reloads and is started again even if the reload fails, after a message. The project is
        /// then initialized again from scratch.
        /// </summary>
        private void gongyi_restart_Click(object sender, System.EventArgs e)
        {
            Unload_MainFrm();
            mathtimer.Enabled = false;
            if (!InitATLibObj(ProjectPath, ShiBiao, ProjectName, ShujuName, MathName))
            {
                MessageBox.Show("Can not load point lib!");
            }
            mathtimer.Enabled = true;
            InitAD500Project();
        }

        /// <summary>
        /// Choosing a training item and switching process both call the same base selection
        /// routine.
        /// </summary>
        private void gongyi_selectgongyi_Click(object sender, System.EventArgs e)
        {
            base.ReSelectGongyi();
        }

        private void gongyi_selectpeixun_Click(object sender, System.EventArgs e)
        {
            base.ReSelectGongyi();
        }

        private void gongyi_savekm_Click(object sender, System.EventArgs e)
        {
            Main_SaveKM();
        }

        private void gongyi_readkm_Click(object sender, System.EventArgs e)
        {
            Main_ReadKM();
        }



        /// <summary>
        /// The base class toggles the freeze state. The caption then offers the opposite action:
        /// unfreeze (系统解冻) while frozen, freeze (系统冻结) otherwise.
        /// </summary>
        private void gongyi_block_Click(object sender, System.EventArgs e)
        {
            //封锁和解封菜单功能
            base.ChangeChosenMode();
            if (BChosened == true)
            {
                gongyi_block.Text = "系统解冻";
            }
            else
            {
                gongyi_block.Text = "系统冻结";
            }
        }
        private void gongju_bianliang_Click(object sender, System.EventArgs e)
        {
            base.show_vmlist();
        }

        private void gongyi_zonglan_Click(object sender, System.EventArgs e)
        {
            base.ShowCurrentStatus();
        }

        private void help_about_Click(object sender, System.EventArgs e)
        {
            base.ShowAbout();
        }

        /// <summary>
        /// Opens the joint-operation dialog modally with the current union mode and server name;
        /// its messages go to the same receive handler as network traffic.
        /// </summary>
        private void shezhi_lianhe_Click(object sender, System.EventArgs e)
        {
            FrmUnion frmunion = new FrmUnion();
            frmunion.ReceiveMessage += new NetWorkingLib.MessageReceiveHandler(event_ReceiveMessage);
            frmunion.m_unionmode = m_unionmode;
            frmunion.m_unionservername = m_unionservername;
            frmunion.ShowDialog();
        }


        /// <summary>
        /// Auxiliary windows are closed before the alarm screen takes over.
        /// </summary>
        private void huamian_baojing_Click(object sender, System.EventArgs e)
        {
            Unload_MainFrm();
            ShowFrmAlam(this);
        }

        private void bangzhu_fankui_Click(object sender, System.EventArgs e)
        {
            Process.Start("mailto:support@dorvifen.com");
        }

        private void setting_Timer_Click(object sender, System.EventArgs e)
        {
            ShowSetClock();
        }
        //一表仪位置设置
        private void yibiaoweizhi(System.Windows.Forms.Form yibiaofrm)
        {
            if (yibiao_xx > this.Width - 10 - yibiaofrm.Width)
                yibiao_xx = this.Width - 10 - yibiaofrm.Width;
            if (yibiao_yy > this.Height - 54 - 22 - 10 - yibiaofrm.Height)
                yibiao_yy = this.Height - 54 - 22 - 10 - yibiaofrm.Height;
            yibiaofrm.Left = yibiao_xx;
            yibiaofrm.Top = yibiao_yy;
        }

        /// <summary>
        /// Auxiliary windows are closed before the base class scores the think questions.
        /// </summary>
        private void gongju_sikaotisumit_Click(object sender, System.EventArgs e)
        {
            Unload_MainFrm();
            this.SikaotiPanfen(this);
        }

        /// <summary>
        /// Sets Process-menu visibility by RunMode: 1 standalone, 2 networked, and 3 or 4 split by
        /// the exam flag (1 exam, 0 training, 2 free practice, 3 joint). Any other combination uses
        /// the full standalone menu. Items a branch does not mention keep their previous
        /// visibility.
        /// </summary>
        public override void ChangeMode()
        {
            if (this.RunMode == 1)   //单机
            {
                this.gongyi_xiayiti.Visible = false;
                this.gongyi_jiaojuan.Visible = false;

                this.gongyi_restart.Visible = true;
                this.gongyi_selectpeixun.Visible = true;
                this.gongyi_selectgongyi.Visible = true;
                this.gongyi_line2.Visible = true;
                this.gongyi_savekm.Visible = true;
                this.gongyi_readkm.Visible = true;
                this.gongyi_line3.Visible = true;
                this.gongyi_block.Visible = true;
                this.gongyi_line4.Visible = true;
            }
            else if (this.RunMode == 2)//联机
            {
                this.gongyi_xiayiti.Visible = false;
                this.gongyi_jiaojuan.Visible = false;

                this.gongyi_restart.Visible = false;
                this.gongyi_selectpeixun.Visible = false;
                this.gongyi_selectgongyi.Visible = false;
                this.gongyi_line2.Visible = false;
                this.gongyi_savekm.Visible = true;
                this.gongyi_readkm.Visible = true;
                this.gongyi_line3.Visible = true;
                this.gongyi_block.Visible = false;
                this.gongyi_line4.Visible = false;
            }
            else if ((RunMode == 3 || RunMode == 4) && this.m_exampaer.m_examflag == 1)//考核
            {
                this.gongyi_xiayiti.Visible = true;
                this.gongyi_jiaojuan.Visible = true;

                this.gongyi_restart.Visible = false;
                this.gongyi_selectpeixun.Visible = false;
                this.gongyi_selectgongyi.Visible = false;
                this.gongyi_line2.Visible = false;
                this.gongyi_savekm.Visible = false;
                this.gongyi_readkm.Visible = false;
                this.gongyi_line3.Visible = false;
                this.gongyi_block.Visible = true;
                this.gongyi_line4.Visible = false;
                this.gongyi_exit.Visible = false;
                this.m_pingfenfrm.Visible = false;
                this.m_pingfenfrm.isvisible = false;
                this.setting_Timer.Visible = false;
            }
            else if ((RunMode == 3 || RunMode == 4) && this.m_exampaer.m_examflag == 0)//培训
            {
                this.gongyi_xiayiti.Visible = false;
                this.gongyi_jiaojuan.Visible = false;

                this.gongyi_restart.Visible = true;
                this.gongyi_selectpeixun.Visible = true;
                this.gongyi_selectgongyi.Visible = false;
                this.gongyi_line2.Visible = true;
                this.gongyi_savekm.Visible = true;
                this.gongyi_readkm.Visible = true;
                this.gongyi_line3.Visible = true;
                this.gongyi_block.Visible = true;
                this.gongyi_line4.Visible = true;
            }
            else if ((RunMode == 3 || RunMode == 4) && this.m_exampaer.m_examflag == 2)//自由练习
            {
                this.gongyi_xiayiti.Visible = false;
                this.gongyi_jiaojuan.Visible = false;

                this.gongyi_restart.Visible = true;
                this.gongyi_selectpeixun.Visible = true;
                this.gongyi_selectgongyi.Visible = true;
                this.gongyi_line2.Visible = true;
                this.gongyi_savekm.Visible = true;
                this.gongyi_readkm.Visible = true;
                this.gongyi_line3.Visible = true;
                this.gongyi_block.Visible = true;
                this.gongyi_line4.Visible = true;
            }
            else if ((RunMode == 3 || RunMode == 4) && this.m_exampaer.m_examflag == 3)//联合
            {
                this.gongyi_xiayiti.Visible = false;
                this.gongyi_jiaojuan.Visible = false;

                this.gongyi_restart.Visible = false;
                this.gongyi_selectpeixun.Visible = false;
                this.gongyi_selectgongyi.Visible = false;
                this.gongyi_line2.Visible = false;
                this.gongyi_savekm.Visible = false;
                this.gongyi_readkm.Visible = false;
                this.gongyi_line3.Visible = false;
                this.gongyi_block.Visible = false;
                this.gongyi_line4.Visible = false;
                this.m_pingfenfrm.Visible = false;
                this.m_pingfenfrm.isvisible = false;
                this.setting_Timer.Visible = false;
            }

            else
            {
                this.gongyi_xiayiti.Visible = false;
                this.gongyi_jiaojuan.Visible = false;

                this.gongyi_restart.Visible = true;
                this.gongyi_selectpeixun.Visible = true;
                this.gongyi_selectgongyi.Visible = true;
                this.gongyi_line2.Visible = true;
                this.gongyi_savekm.Visible = true;
                this.gongyi_readkm.Visible = true;
                this.gongyi_line3.Visible = true;
                this.gongyi_block.Visible = true;
                this.gongyi_line4.Visible = true;
            }
        }

        /// <summary>
        /// Each character of the string switches one menu group, '1' meaning shown. Positions 0 to
        /// 13 are save/replay, process switch, training switch, an inert slot, control group,
        /// alarm, trend, variable watch, comm variables, scoring, clock, freeze, trend settings and
        /// alarm settings. A blank string is treated as fourteen 1s.
        /// </summary>
        public override void shouquan(string shouquancanshu)
        {
            if (shouquancanshu.Trim() == "")
            {
                shouquancanshu = "11111111111111";
            }
            // Substring throws when the string is too short, and the catch ends the parsing: for
            // "101" the first three groups are set and every later item keeps its state. The
            // separator and exam logic below still run.
            try
            {
                int i = 0;
                //１-1-1-1保存有效
                if (shouquancanshu.Substring(i, 1) == "1")
                {
                    this.gongyi_savekm.Visible = true;
                    this.gongyi_readkm.Visible = true;
                }
                else
                {
                    this.gongyi_savekm.Visible = false;
                    this.gongyi_readkm.Visible = false;
                }
                i = i + 1;
                //１-1-1-1-2切换工艺
                if (shouquancanshu.Substring(i, 1) == "1")
                {
                    this.gongyi_selectgongyi.Visible = true;
                }
                else
                {
                    this.gongyi_selectgongyi.Visible = false;
                }
                i = i + 1;
                //１-1-1-1-3切换培训
                if (shouquancanshu.Substring(i, 1) == "1")
                {
                    this.gongyi_selectpeixun.Visible = true;
                }
                else
                {
                    this.gongyi_selectpeixun.Visible = false;
                }
                i = i + 1;
                //－-1-1-1-7考试判分
                if (shouquancanshu.Substring(i, 1) == "1")
                {
                }
                else
                {
                }
                i = i + 1;
                //画面操作组
                if (shouquancanshu.Substring(i, 1) == "1")
                {
                    this.huamian_kongzhizu.Visible = true;
                }
                else
                {
                    this.huamian_kongzhizu.Visible = false;
                }
                i = i + 1;
                //报警
                if (shouquancanshu.Substring(i, 1) == "1")
                {
                    this.huamian_baojing.Visible = true;
                }
                else
                {
                    this.huamian_baojing.Visible = false;
                }
                i = i + 1;
                //趋势
                if (shouquancanshu.Substring(i, 1) == "1")
                {
                    this.huamian_qushi.Visible = true;
                }
                else
                {
                    this.huamian_qushi.Visible = false;
                }
                i = i + 1;
                //工具组的变量窗口
                if (shouquancanshu.Substring(i, 1) == "1")
                {
                    this.gongju_bianliang.Visible = true;
                }
                else
                {
                    this.gongju_bianliang.Visible = false;
                }
                i = i + 1;
                //显示数据库
                if (shouquancanshu.Substring(i, 1) == "1")
                {
                    this.gongju_tongxun.Visible = true;
                }
                else
                {
                    this.gongju_tongxun.Visible = false;
                }
                i = i + 1;
                // Scoring flag: it switches the score chart item, the score window and showagent,
                // while the auto-prompt toggle is hidden in both cases.
                if (shouquancanshu.Substring(i, 1) == "1")
                {
                    showagent = true;
                    is_pingfen_out.Visible = false;
                    score_line.Visible = true;
                    if (m_pingfenfrm != null)
                    {
                        m_pingfenfrm.Visible = true;
                        m_pingfenfrm.isvisible = true;
                    }
                }
                else
                {
                    showagent = false;
                    is_pingfen_out.Visible = false;
                    score_line.Visible = false;
                    if (m_pingfenfrm != null)
                    {
                        m_pingfenfrm.Visible = false;
                        m_pingfenfrm.isvisible = false;
                    }
                }
                i = i + 1;
                //允许系统对时
                if (shouquancanshu.Substring(i, 1) == "1")
                {
                    this.setting_Timer.Visible = true;
                }
                else
                {
                    this.setting_Timer.Visible = false;
                }
                i = i + 1;
                //允许系统冻结
                if (shouquancanshu.Substring(i, 1) == "1")
                {
                    this.gongyi_block.Visible = true;
                }
                else
                {
                    this.gongyi_block.Visible = false;
                }
                i = i + 1;
                //允许趋势定义
                if (shouquancanshu.Substring(i, 1) == "1")
                {
                    this.shezhi_qushi.Visible = true;
                }
                else
                {
                    this.shezhi_qushi.Visible = false;
                }
                i = i + 1;
                //允许报警定义
                if (shouquancanshu.Substring(i, 1) == "1")
                {
                    this.shezhi_baojing.Visible = true;
                }
                else
                {
                    this.shezhi_baojing.Visible = false;
                }
                i = i + 1;
            }
            catch
            {
            }
            // Each separator follows the group it divides, so a fully hidden group leaves no
            // separator behind.
            if (this.gongyi_zonglan.Visible == false)
            {
                this.gongyi_line1.Visible = false;
            }
            else
            {
                this.gongyi_line1.Visible = true;
            }
            if (this.gongyi_restart.Visible == false && this.gongyi_selectgongyi.Visible == false && this.gongyi_selectpeixun.Visible == false)
            {
                this.gongyi_line2.Visible = false;
            }
            else
            {
                this.gongyi_line2.Visible = true;
            }
            if (this.gongyi_savekm.Visible == false & this.gongyi_readkm.Visible == false)
            {
                this.gongyi_line3.Visible = false;
            }
            else
            {
                this.gongyi_line3.Visible = true;
            }
            if (this.gongyi_block.Visible == false)
            {
                this.gongyi_line4.Visible = false;
            }
            else
            {
                this.gongyi_line4.Visible = true;
            }
            // During an exam, next question shows while m_curexam is below the first paper table's
            // row count, otherwise submit shows. With 5 rows, 4 gives next and 5 gives submit.
            if (this.m_exampaer != null)
            {
                if (this.m_exampaer.m_examflag == 1)
                {
                    if (this.m_exampaer.m_curexam < this.m_exampaer.PaperData.Tables[0].Rows.Count)
                    {
                        this.gongyi_xiayiti.Visible = true;
                        this.gongyi_jiaojuan.Visible = false;
                    }
                    else
                    {
                        this.gongyi_xiayiti.Visible = false;
                        this.gongyi_jiaojuan.Visible = true;
                    }
                }
            }
            // Mode 4 always hides restart and both selection items, whatever the authorization
            // string allowed.
            if (this.RunMode == 4)
            {
                this.gongyi_restart.Visible = false;
                this.gongyi_selectgongyi.Visible = false;
                this.gongyi_selectpeixun.Visible = false;
            }
        }

        /// <summary>
        /// Further lock-down on top of ChangeMode: alarm screen and score chart are disabled and
        /// restart hidden in every mode. The exam also hides the score window and its toggle, and
        /// joint mode hides freeze and clock. The last three lines hide save, replay and their
        /// separator whatever the mode.
        /// </summary>
        public override void ChangeMode2()
        {
            this.huamian_baojing.Enabled = false;
            this.score_line.Enabled = false;
            this.gongyi_restart.Visible = false;
            if ((this.RunMode == 3 || this.RunMode == 4) && this.m_exampaer.m_examflag == 1)
            {
                this.gongyi_selectpeixun.Visible = false;
                this.gongyi_selectgongyi.Visible = false;
                this.gongyi_line2.Visible = false;
                this.gongyi_savekm.Visible = false;
                this.gongyi_readkm.Visible = false;
                this.gongyi_line3.Visible = false;

                if (TF != null)
                {
                    if (!TF.IsDisposed)
                    {
                        TF.Visible = false;
                    }
                }
                this.is_pingfen_out.Enabled = false;
            }
            else if ((this.RunMode == 3 || this.RunMode == 4) && this.m_exampaer.m_examflag == 3)
            {
                this.gongyi_selectpeixun.Visible = false;
                this.gongyi_selectgongyi.Visible = false;
                this.gongyi_line2.Visible = false;
                this.gongyi_savekm.Visible = false;
                this.gongyi_readkm.Visible = false;
                this.gongyi_line3.Visible = false;
                this.gongyi_block.Visible = false;
                this.setting_Timer.Visible = false;
            }

            this.gongyi_line2.Visible = false;
            this.gongyi_savekm.Visible = false;
            this.gongyi_readkm.Visible = false;
        }
        /// <summary>
        /// Default button is No and Cancel does nothing, so only an explicit Yes moves to the next
        /// question.
        /// </summary>
        private void gongyi_xiayiti_Click(object sender, System.EventArgs e)
        {
            DialogResult result = MessageBox.Show("确定要进入下一道题?", "警告", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (result == DialogResult.Yes)
            {
                base.GotoNextExam();
            }
        }

        /// <summary>
        /// Same confirmation rule as next question; only Yes ends the exam.
        /// </summary>
        private void gongyi_jiaojuan_Click(object sender, System.EventArgs e)
        {
            DialogResult result = MessageBox.Show("您确认要交卷吗？考试只能进行一次，不能重考！", "警告", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (result == DialogResult.Yes)
            {
                base.EndCurrentExam();
            }
        }


        private void help_context_Click(object sender, System.EventArgs e)
        {
            ShowHelp();
        }

        #endregion
        //关闭一表
        private void closeyibiao(Form yibiaofrm)
        {
            try
            {
                if (yibiaofrm != null)
                {
                    if (!yibiaofrm.IsDisposed)
                    {
                        yibiaofrm.Close();
                        yibiaofrm = null;
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Base callback; records that the think-question download has finished.
        /// </summary>
        public override void OnSikaotiInitComplete()
        {
            m_bCompleteDownSikaoti = true;
        }
        #region 报警窗口处理-------------------------------------
        //报警弹出框
        private void ShowInfomation(string title, string str_text)
        {
            if (m_frminfo != null)
            {
                CloseFrm(m_frminfo);
                m_frminfo = null;
            }
            m_frminfo = new FrmInfomation(title, str_text);
            m_frminfo.Show();
        }
        #endregion
        #region 系统杂项--------------------
        #endregion

        /// <summary>
        /// Runs every second from construction: title, run mode with teacher-station link, teacher
        /// IP, date and time, activation state, scoring prompt and operation timer.
        /// </summary>
        private void state_timer_Tick(object sender, System.EventArgs e)
        {
            //********车次信息******************
            toolStripStatusLabel1.Text = "DCS集散控制系统" + "--" + GongyiName;
            //**********运行信息*****************
            string run_str;
            switch (this.RunMode)
            {
                case 1:
                    run_str = "单机运行";
                    break;

                case 2:
                    run_str = "联合操作";
                    break;

                // Modes 3 and 4 read m_exampaer without a null check, so the exam paper must exist
                // before either mode is set. Flags outside 0 to 3 keep "考核模式".
                case 3:
                case 4:
                    run_str = "考核模式";
                    if (this.m_exampaer.m_examflag == 1)
                    {
                        run_str = "考核模式";
                    }
                    else if (this.m_exampaer.m_examflag == 0)
                    {
                        run_str = "培训模式";
                    }
                    else if (this.m_exampaer.m_examflag == 2)
                    {
                        run_str = "自由练习模式";
                    }
                    else if (this.m_exampaer.m_examflag == 3)
                    {
                        run_str = "联合操作";
                    }
                    break;

                default:
                    run_str = "单机运行";
                    break;

            }
            string connect_str;
            if (m_bconnectserver == true)
            {
                connect_str = "（已连接教师站）";
                // m_client is read only while connected; a dropped server replaces the connected
                // text.
                if (this.m_client.m_bserverdrop == true)
                {
                    connect_str = "（教师站异常退出）";
                }
                this.toolStripStatusLabel5.Text = "教师站IP:" + TeacherIP.ToString();
                this.toolStripStatusLabel5.Visible = true;
            }
            else
            {
                connect_str = "（未连接教师站）";
                this.toolStripStatusLabel5.Visible = false;
            }
            toolStripStatusLabel2.Text = run_str + connect_str;
            //***********系统时钟****************
            toolStripStatusLabel3.Text = DateTime.Now.Year + "-" + DateTime.Now.Month + "-" + DateTime.Now.Day;
            toolStripStatusLabel4.Text = DateTime.Now.Hour + ":" + DateTime.Now.Minute.ToString("00");
            //***********加密锁****************
            if (this.m_idogtype == 4)
            {
                toolStripStatusLabel6.Visible = true;
                if (this.m_bwaitactive)
                {
                    toolStripStatusLabel6.Text = "正在激活...";
                }
                else
                {
                    if (this.m_bdogok)
                    {
                        toolStripStatusLabel6.Text = this.m_acdesc + "！";
                    }
                    else
                    {
                        toolStripStatusLabel6.Text = "激活失败！";
                        // Flipping alarm_color on every 1 s tick alternates red and normal, a
                        // two-second blink while activation has failed.
                        if (this.alarm_color)
                        {
                            toolStripStatusLabel6.BackColor = Color.FromArgb(255, 0, 0);
                            this.alarm_color = false;
                        }
                        else
                        {
                            toolStripStatusLabel6.BackColor = this.toolStripStatusLabel1.BackColor;
                            this.alarm_color = true;
                        }
                    }
                }
            }
            else if (this.m_idogtype == 5)
            {
                toolStripStatusLabel6.Visible = true;
                if (!this.m_bwaitactive)
                {
                    if (this.m_bactivefromteacher)
                    {
                        toolStripStatusLabel6.Text = "激活成功！";
                    }
                    else
                    {
                        toolStripStatusLabel6.Text = "激活失败！";
                        if (this.alarm_color)
                        {
                            toolStripStatusLabel6.BackColor = Color.FromArgb(255, 0, 0);
                            this.alarm_color = false;
                        }
                        else
                        {
                            toolStripStatusLabel6.BackColor = this.toolStripStatusLabel1.BackColor;
                            this.alarm_color = true;
                        }
                    }
                }
                else
                {
                    toolStripStatusLabel6.Text = "正在获取加密锁信息...";
                }
            }
            else
            {
                toolStripStatusLabel6.Visible = false;
            }

            //add for 实训评分系统
            if (m_pfinfolist != null)
            {
                if (m_pfinfolist.Count > 0)
                {
                    StatusLa_pingfen.Visible = true;
                    if (m_pfinfolist.bNewFlag == true)
                    {
                        if (this.is_pingfen_out.Checked)
                        {
                        }
                        else
                        {
                            if (this.alarm_color1)
                            {
                                StatusLa_pingfen.BackColor = Color.FromArgb(255, 0, 0);
                                this.alarm_color1 = false;
                            }
                            else
                            {
                                StatusLa_pingfen.BackColor = this.toolStripStatusLabel1.BackColor;
                                this.alarm_color1 = true;
                            }
                        }
                    }
                }
            }

            //****操作总时间-------------------------
            if (this.m_exampaer != null && this.m_exampaer.m_examflag == 1)
            {
                add_time = Convert.ToInt32(m_exampaer.m_curspendtime);
            }
            else
            {
                add_time = add_time + 1;
            }
            if (add_time > 9000000)
            {
                add_time = 9000000;
            }
            add_time_min = add_time / 60;
            add_time_sec = add_time - add_time_min * 60;
            if (add_time_min > 0)
            {
                StatusLa_time_add.Text = "操作计时: " + add_time_min + " 分 " + add_time_sec + " 秒";
            }
            else
            {
                StatusLa_time_add.Text = "操作计时: " + add_time_sec + " 秒";
            }
        }

        /// <summary>
        /// Parses m_curalamstr: records split by '@', fields by '|'. A record needs at least six
        /// fields and a non-empty field 2, which becomes the trimmed upper-case point name, with
        /// field 5 as the style. Row i is overwritten or appended, so rows beyond the current
        /// record count stay.
        /// </summary>
        private void CurAlarmDatatable()
        {
            if (!Is_Load)
            {
                return;
            }
            // A new DataTable has no columns, so the two columns are added on the first call only.
            if (curalarmtable.Columns.Count <= 1)
            {
                curalarmtable.Columns.Add("pointname");
                curalarmtable.Columns.Add("alamstyle");
            }
            if (m_curalamstr == null)
            {
                return;
            }
            string[] sArray = m_curalamstr.Split('@');
            for (int i = 0; i < sArray.Length; i++)
            {
                // Record i always maps to row i; an empty or short record leaves its row
                // unchanged. E.g. "a|b| fic101 |c|d|HI@" fills row 0 with FIC101 and HI, and the
                // empty text after '@' is skipped.
                if (sArray[i] != string.Empty)
                {
                    string[] strArray = sArray[i].Split('|');
                    if (strArray.Length > 5)
                    {
                        string pointname = strArray[2].Trim().ToUpper();
                        if (pointname != string.Empty)
                        {
                            string alamstyle = strArray[5];
                            if (i < curalarmtable.Rows.Count)
                            {
                                curalarmtable.Rows[i]["pointname"] = pointname;
                                curalarmtable.Rows[i]["alamstyle"] = alamstyle;
                            }
                            else
                            {
                                curalarmtable.Rows.Add(new object[] { pointname, alamstyle });
                            }
                        }
                    }
                }

            }
        }
        private void help_active_manage_Click(object sender, System.EventArgs e)
        {
            ShowAcitveInfoDig();
        }

        /// <summary>
        /// The launcher name is the first line of fuzhu.txt, read as GB2312 from the project's mov
        /// folder or, failing that, the work folder's. The program itself is then looked for in the
        /// project folder first and the work folder second, whichever file supplied the name.
        /// </summary>
        private void huamian_fuzhu_Click(object sender, EventArgs e)
        {
            string projectpath1 = ProjectPath + "\\mov\\";
            string exepath1 = m_strWorkPath + "\\mov\\";
            string filepath1 = projectpath1 + "fuzhu.txt";
            string filepath2 = exepath1 + "fuzhu.txt";
            string execute_name = "";

            if (File.Exists(filepath1))
            {
                StreamReader str = new StreamReader(filepath1, Encoding.GetEncoding("GB2312"));
                execute_name = str.ReadLine();
                str.Close();
            }
            else if (File.Exists(filepath2))
            {
                StreamReader str = new StreamReader(filepath2, Encoding.GetEncoding("GB2312"));
                execute_name = str.ReadLine();
                str.Close();
            }
            // With no fuzhu.txt the name stays empty, the path is a folder, File.Exists is false
            // for it, and nothing starts.
            if (File.Exists(projectpath1 + execute_name))
            {
                Process p1 = new Process();
                p1.StartInfo.FileName = projectpath1 + execute_name;
                p1.StartInfo.Verb = "Open";
                p1.StartInfo.CreateNoWindow = true;
                p1.Start();
            }
            else if (File.Exists(exepath1 + execute_name))
            {
                Process p1 = new Process();
                p1.StartInfo.FileName = exepath1 + execute_name;
                p1.StartInfo.Verb = "Open";
                p1.StartInfo.CreateNoWindow = true;
                p1.Start();
            }
        }


        /// <summary>
        /// Reuses the history panel while it is alive; a null or disposed panel is replaced by a
        /// new one bound to the current point library.
        /// </summary>
        private void history_review_Click(object sender, EventArgs e)
        {
            if (hr_panel == null)
            {
                hr_panel = new HR_control_panel(m_pointlib);
                hr_panel.Show();
            }
            else if (hr_panel.IsDisposed)
            {
                hr_panel = new HR_control_panel(m_pointlib);
                hr_panel.Show();
            }
            else
            {
                hr_panel.Show();
            }
        }

        private void StatusLa_pingfen_Click(object sender, EventArgs e)
        {
            ShowPFStepInfo();
        }

        /// <summary>
        /// CheckOnClick flips Checked before Click fires, so the new state shows or hides the score
        /// window. Nothing happens if the window does not exist.
        /// </summary>
        private void is_pingfen_out_Click(object sender, EventArgs e)
        {
            if (TF == null)
            {
                return;
            }
            if (TF.IsDisposed)
            {
                return;
            }
            ToolStripMenuItem m = (ToolStripMenuItem)sender;
            if (m.Checked == true)
            {
                TF.Visible = true;
            }
            else
            {
                TF.Visible = false;
            }
        }

        /// <summary>
        /// When the Tools menu opens, the auto-prompt toggle is brought in line with the score
        /// window: hidden and cleared if there is no window, otherwise checked to match its
        /// visibility.
        /// </summary>
        private void gongju_DropDownOpened(object sender, EventArgs e)
        {
            if (TF == null)
            {
                this.is_pingfen_out.Checked = false;
                this.is_pingfen_out.Visible = false;
            }
            else
            {
                if (TF.IsDisposed)
                {
                    this.is_pingfen_out.Checked = false;
                    this.is_pingfen_out.Visible = false;
                }
                else
                {
                    if (TF.Visible == true)
                    {
                        this.is_pingfen_out.Checked = true;
                    }
                    else
                    {
                        this.is_pingfen_out.Checked = false;
                    }
                }
            }
        }

        /// <summary>
        /// Auxiliary windows are closed first. The score chart is a maximized MDI child, reused
        /// while alive and rebuilt around the current score window otherwise.
        /// </summary>
        private void score_line_Click(object sender, EventArgs e)
        {
            Unload_MainFrm();
            if (Frm_Climb == null)
            {
                Frm_Climb = new Frm_Climbing(this.m_pingfenfrm);
                Frm_Climb.MdiParent = this;
                Frm_Climb.StartPosition = FormStartPosition.CenterParent;
                Frm_Climb.WindowState = FormWindowState.Maximized;
                Frm_Climb.Show();
            }
            else if (Frm_Climb.IsDisposed)
            {
                Frm_Climb = new Frm_Climbing(this.m_pingfenfrm);
                Frm_Climb.MdiParent = this;
                Frm_Climb.StartPosition = FormStartPosition.CenterParent;
                Frm_Climb.WindowState = FormWindowState.Maximized;
                Frm_Climb.Show();
            }
            else
            {
                Frm_Climb.MdiParent = this;
                Frm_Climb.StartPosition = FormStartPosition.CenterParent;
                Frm_Climb.WindowState = FormWindowState.Maximized;
                Frm_Climb.Show();
            }

        }
        
        #region 工作站和主显示画面的处理函数
        /// <summary>
        /// The first call loads Analysis.dll from the project's WorkStation\通用 folder, finds
        /// Analysis.WorkStation_Base and runs it. Later calls only invoke Run on the cached
        /// instance.
        /// </summary>
        private void Load_Work_Station()
        {
            if (m_WorkStation != null)
            {
                if (MethodInfo_WorkStation_Run != null)
                {
                    MethodInfo_WorkStation_Run.Invoke(m_WorkStation, new object[] { });
                }
            }
            else
            {
                string sPath = ProjectPath + ProjectName + "WorkStation\\通用\\";
                string sdllname = sPath + "Analysis.dll";
                if (File.Exists(sdllname))
                {
                    Assembly dllassembly = Assembly.LoadFrom(sdllname);
                    Type[] types = dllassembly.GetTypes();
                    foreach (Type t in types)
                    {
                        // The instance is created only when InitStation exists; it receives the
                        // point library, folder, exchange set, experiment data and helper form.
                        // Run is then called and Stop is cached for exit.
                        if (t.Namespace == "Analysis" && t.Name == "WorkStation_Base")
                        {
                            MethodInfo_WorkStation_Init = t.GetMethod("InitStation");
                            if (MethodInfo_WorkStation_Init != null)
                            {
                                m_WorkStation = Activator.CreateInstance(t);
                                MethodInfo_WorkStation_Init.Invoke(m_WorkStation,
                                    new object[] { m_pointlib, sPath, m_Exchange_DataSet, m_exp_data, fresh_form });
                            }
                            MethodInfo_WorkStation_Run = t.GetMethod("Run");
                            if (MethodInfo_WorkStation_Run != null)
                            {
                                MethodInfo_WorkStation_Run.Invoke(m_WorkStation, new object[] { });
                            }
                            MethodInfo_WorkStation_Stop = t.GetMethod("Stop");
                            // If no matching type is found, m_WorkStation stays null, so the next
                            // call searches the assembly again.
                            break;
                        }
                    }
                }
                else
                {
                    FrmInfomation frminfo = new FrmInfomation("警告", "没有发现工作站组件", 3);
                    frminfo.Show();
                }
            }
        }
        /// <summary>
        /// Shows the existing main display when it is alive. Otherwise it builds one from the
        /// project's PSDC\通用 folder with state 1 in joint mode and 0 otherwise.
        /// </summary>
        private void Load_Main_PSDC()
        {
            if (m_PSDC != null)
            {
                if (!m_PSDC.IsDisposed)
                {
                    m_PSDC.WindowState = FormWindowState.Maximized;
                    m_PSDC.Show();
                }
            }
            else
            {
                String psdcPath = m_strProjectPath + m_strProjectName + "PSDC\\通用\\";
                int state = 0;
                if ((this.m_runmode == 3 || this.m_runmode == 4) && this.m_exampaer.m_examflag == 3)
                {
                    state = 1;
                }
                // The display is a borderless, maximized MDI child that shares the exchange
                // DataSet by reference and sends its messages to the same receive handler. Its
                // frame dialog is then passed to the base class.
                m_PSDC = new Frm_PSDC(m_pointlib, psdcPath, state);
                m_PSDC.ReceiveMessage += new NetWorkingLib.MessageReceiveHandler(event_ReceiveMessage);
                m_PSDC.ControlBox = false;
                m_PSDC.FormBorderStyle = FormBorderStyle.None;
                m_PSDC.WindowState = FormWindowState.Maximized;
                m_PSDC.MdiParent = this;
                m_PSDC.StartPosition = FormStartPosition.CenterParent;
                m_PSDC.m_Exchange_DataSet = m_Exchange_DataSet;
                m_PSDC.Show();
                base.GetHgeFrameDlg(m_PSDC.GetHgeFrameDlg());
            }
        }
        #endregion

        /// <summary>
        /// After the base save, the exchange DataSet is written beside the progress file, e.g. run1
        /// gives run1.exchange.xml.
        /// </summary>
        public override void Main_SaveKM2(string filename, bool savels)
        {
            base.Main_SaveKM2(filename, savels);

            if (m_Exchange_DataSet != null)
            {
                m_Exchange_DataSet.WriteXml(filename + ".exchange.xml");
            }
        }
        /// <summary>
        /// After the base read, exchange data is loaded from the matching .exchange.xml when it
        /// exists; without it the current set is left as is.
        /// </summary>
        public override void Main_ReadKM2(string filename)
        {
            base.Main_ReadKM2(filename);

            if (File.Exists(filename + ".exchange.xml"))
            {
                m_Exchange_DataSet.ReadXml(filename + ".exchange.xml");
            }

        }

        /// <summary>
        /// The main display's view is unloaded only when the base class has marked the main form as
        /// closing.
        /// </summary>
        private void FenXi_GC_Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.is_main_closing)
            {
                if (this.m_PSDC != null)
                {
                    if (!this.m_PSDC.IsDisposed)
                    {
                        this.m_PSDC.Unload_ESHgeView();
                    }
                }
            }

        }

        /// <summary>
        /// Disposes the designer components, including both timers, before the base class disposes
        /// the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// Designer layout. Items have their own Click handlers in addition to each menu's
        /// DropDownItemClicked. First_loadTimer is created disabled at 300 ms until init, while
        /// state_timer is enabled at 1000 ms and ticks from construction onward.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FenXi_GC_Main));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.ToolMenuGongyi = new System.Windows.Forms.ToolStripMenuItem();
            this.gongyi_zonglan = new System.Windows.Forms.ToolStripMenuItem();
            this.gongyi_line1 = new System.Windows.Forms.ToolStripSeparator();
            this.gongyi_restart = new System.Windows.Forms.ToolStripMenuItem();
            this.gongyi_selectpeixun = new System.Windows.Forms.ToolStripMenuItem();
            this.gongyi_selectgongyi = new System.Windows.Forms.ToolStripMenuItem();
            this.gongyi_line2 = new System.Windows.Forms.ToolStripSeparator();
            this.gongyi_savekm = new System.Windows.Forms.ToolStripMenuItem();
            this.gongyi_readkm = new System.Windows.Forms.ToolStripMenuItem();
            this.gongyi_line3 = new System.Windows.Forms.ToolStripSeparator();
            this.gongyi_block = new System.Windows.Forms.ToolStripMenuItem();
            this.gongyi_line4 = new System.Windows.Forms.ToolStripSeparator();
            this.gongyi_xiayiti = new System.Windows.Forms.ToolStripMenuItem();
            this.gongyi_jiaojuan = new System.Windows.Forms.ToolStripMenuItem();
            this.gongyi_exit = new System.Windows.Forms.ToolStripMenuItem();
            this.huamian = new System.Windows.Forms.ToolStripMenuItem();
            this.huamian_liuchengtu = new System.Windows.Forms.ToolStripMenuItem();
            this.huamian_kongzhizu = new System.Windows.Forms.ToolStripMenuItem();
            this.huamian_qushi = new System.Windows.Forms.ToolStripMenuItem();
            this.huamian_alarmhelp = new System.Windows.Forms.ToolStripMenuItem();
            this.huamian_baojing = new System.Windows.Forms.ToolStripMenuItem();
            this.huamian_line1 = new System.Windows.Forms.ToolStripSeparator();
            this.huamian_fuzhu = new System.Windows.Forms.ToolStripMenuItem();
            this.shezhi = new System.Windows.Forms.ToolStripMenuItem();
            this.shezhi_lianhe = new System.Windows.Forms.ToolStripMenuItem();
            this.shezhi_qushi = new System.Windows.Forms.ToolStripMenuItem();
            this.shezhi_baojing = new System.Windows.Forms.ToolStripMenuItem();
            this.shezhi_yunxubj = new System.Windows.Forms.ToolStripMenuItem();
            this.setting_fuzhu = new System.Windows.Forms.ToolStripMenuItem();
            this.gongju = new System.Windows.Forms.ToolStripMenuItem();
            this.gongju_duqu = new System.Windows.Forms.ToolStripMenuItem();
            this.gongju_bianliang = new System.Windows.Forms.ToolStripMenuItem();
            this.gongju_tongxun = new System.Windows.Forms.ToolStripMenuItem();
            this.setting_Timer = new System.Windows.Forms.ToolStripMenuItem();
            this.gongju_sikaotisumit = new System.Windows.Forms.ToolStripMenuItem();
            this.is_pingfen_out = new System.Windows.Forms.ToolStripMenuItem();
            this.score_line = new System.Windows.Forms.ToolStripMenuItem();
            this.history_review = new System.Windows.Forms.ToolStripMenuItem();
            this.bangzhu = new System.Windows.Forms.ToolStripMenuItem();
            this.help_context = new System.Windows.Forms.ToolStripMenuItem();
            this.bangzhu_fankui = new System.Windows.Forms.ToolStripMenuItem();
            this.bangzhu_line2 = new System.Windows.Forms.ToolStripSeparator();
            this.help_active_manage = new System.Windows.Forms.ToolStripMenuItem();
            this.help_about = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel5 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel6 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLa_time_add = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLa_pingfen = new System.Windows.Forms.ToolStripStatusLabel();
            this.First_loadTimer = new System.Windows.Forms.Timer(this.components);
            this.state_timer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.m_sikaoti_pointdata)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolMenuGongyi,
            this.huamian,
            this.shezhi,
            this.gongju,
            this.bangzhu});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1016, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // ToolMenuGongyi
            // 
            this.ToolMenuGongyi.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gongyi_zonglan,
            this.gongyi_line1,
            this.gongyi_restart,
            this.gongyi_selectpeixun,
            this.gongyi_selectgongyi,
            this.gongyi_line2,
            this.gongyi_savekm,
            this.gongyi_readkm,
            this.gongyi_line3,
            this.gongyi_block,
            this.gongyi_line4,
            this.gongyi_xiayiti,
            this.gongyi_jiaojuan,
            this.gongyi_exit});
            this.ToolMenuGongyi.Name = "ToolMenuGongyi";
            this.ToolMenuGongyi.Size = new System.Drawing.Size(43, 20);
            this.ToolMenuGongyi.Text = "工艺";
            this.ToolMenuGongyi.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ToolMenuGongyi_DropDownItemClicked);
            // 
            // gongyi_zonglan
            // 
            this.gongyi_zonglan.Name = "gongyi_zonglan";
            this.gongyi_zonglan.Size = new System.Drawing.Size(152, 22);
            this.gongyi_zonglan.Text = "当前信息总览";
            this.gongyi_zonglan.Click += new System.EventHandler(this.gongyi_zonglan_Click);
            // 
            // gongyi_line1
            // 
            this.gongyi_line1.Name = "gongyi_line1";
            this.gongyi_line1.Size = new System.Drawing.Size(149, 6);
            // 
            // gongyi_restart
            // 
            this.gongyi_restart.Name = "gongyi_restart";
            this.gongyi_restart.Size = new System.Drawing.Size(152, 22);
            this.gongyi_restart.Text = "重做当前任务";
            this.gongyi_restart.Visible = false;
            this.gongyi_restart.Click += new System.EventHandler(this.gongyi_restart_Click);
            // 
            // gongyi_selectpeixun
            // 
            this.gongyi_selectpeixun.Name = "gongyi_selectpeixun";
            this.gongyi_selectpeixun.Size = new System.Drawing.Size(152, 22);
            this.gongyi_selectpeixun.Text = "培训项目选择";
            this.gongyi_selectpeixun.Click += new System.EventHandler(this.gongyi_selectpeixun_Click);
            // 
            // gongyi_selectgongyi
            // 
            this.gongyi_selectgongyi.Name = "gongyi_selectgongyi";
            this.gongyi_selectgongyi.Size = new System.Drawing.Size(152, 22);
            this.gongyi_selectgongyi.Text = "切换工艺内容";
            this.gongyi_selectgongyi.Click += new System.EventHandler(this.gongyi_selectgongyi_Click);
            // 
            // gongyi_line2
            // 
            this.gongyi_line2.Name = "gongyi_line2";
            this.gongyi_line2.Size = new System.Drawing.Size(149, 6);
            // 
            // gongyi_savekm
            // 
            this.gongyi_savekm.Name = "gongyi_savekm";
            this.gongyi_savekm.Size = new System.Drawing.Size(152, 22);
            this.gongyi_savekm.Text = "进度存盘";
            this.gongyi_savekm.Click += new System.EventHandler(this.gongyi_savekm_Click);
            // 
            // gongyi_readkm
            // 
            this.gongyi_readkm.Name = "gongyi_readkm";
            this.gongyi_readkm.Size = new System.Drawing.Size(152, 22);
            this.gongyi_readkm.Text = "进度重演";
            this.gongyi_readkm.Click += new System.EventHandler(this.gongyi_readkm_Click);
            // 
            // gongyi_line3
            // 
            this.gongyi_line3.Name = "gongyi_line3";
            this.gongyi_line3.Size = new System.Drawing.Size(149, 6);
            // 
            // gongyi_block
            // 
            this.gongyi_block.Name = "gongyi_block";
            this.gongyi_block.Size = new System.Drawing.Size(152, 22);
            this.gongyi_block.Text = "系统冻结";
            this.gongyi_block.Click += new System.EventHandler(this.gongyi_block_Click);
            // 
            // gongyi_line4
            // 
            this.gongyi_line4.Name = "gongyi_line4";
            this.gongyi_line4.Size = new System.Drawing.Size(149, 6);
            // 
            // gongyi_xiayiti
            // 
            this.gongyi_xiayiti.Name = "gongyi_xiayiti";
            this.gongyi_xiayiti.Size = new System.Drawing.Size(152, 22);
            this.gongyi_xiayiti.Text = "进入下一题";
            this.gongyi_xiayiti.Visible = false;
            this.gongyi_xiayiti.Click += new System.EventHandler(this.gongyi_xiayiti_Click);
            // 
            // gongyi_jiaojuan
            // 
            this.gongyi_jiaojuan.Name = "gongyi_jiaojuan";
            this.gongyi_jiaojuan.Size = new System.Drawing.Size(152, 22);
            this.gongyi_jiaojuan.Text = "提前交卷";
            this.gongyi_jiaojuan.Visible = false;
            this.gongyi_jiaojuan.Click += new System.EventHandler(this.gongyi_jiaojuan_Click);
            // 
            // gongyi_exit
            // 
            this.gongyi_exit.Name = "gongyi_exit";
            this.gongyi_exit.Size = new System.Drawing.Size(152, 22);
            this.gongyi_exit.Text = "系统退出";
            this.gongyi_exit.Click += new System.EventHandler(this.gongyi_exit_Click);
            // 
            // huamian
            // 
            this.huamian.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.huamian_liuchengtu,
            this.huamian_kongzhizu,
            this.huamian_qushi,
            this.huamian_alarmhelp,
            this.huamian_baojing,
            this.huamian_line1,
            this.huamian_fuzhu});
            this.huamian.Name = "huamian";
            this.huamian.Size = new System.Drawing.Size(43, 20);
            this.huamian.Text = "画面";
            this.huamian.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ToolMenuHuamian_DropDownItemClicked);
            // 
            // huamian_liuchengtu
            // 
            this.huamian_liuchengtu.Name = "huamian_liuchengtu";
            this.huamian_liuchengtu.Size = new System.Drawing.Size(134, 22);
            this.huamian_liuchengtu.Text = "流程图画面";
            // 
            // huamian_kongzhizu
            // 
            this.huamian_kongzhizu.Name = "huamian_kongzhizu";
            this.huamian_kongzhizu.Size = new System.Drawing.Size(134, 22);
            this.huamian_kongzhizu.Text = "控制组画面";
            this.huamian_kongzhizu.Visible = false;
            // 
            // huamian_qushi
            // 
            this.huamian_qushi.Name = "huamian_qushi";
            this.huamian_qushi.Size = new System.Drawing.Size(134, 22);
            this.huamian_qushi.Text = "趋势画面";
            this.huamian_qushi.Visible = false;
            // 
            // huamian_alarmhelp
            // 
            this.huamian_alarmhelp.Name = "huamian_alarmhelp";
            this.huamian_alarmhelp.Size = new System.Drawing.Size(134, 22);
            this.huamian_alarmhelp.Text = "报警帮助";
            // 
            // huamian_baojing
            // 
            this.huamian_baojing.Name = "huamian_baojing";
            this.huamian_baojing.Size = new System.Drawing.Size(134, 22);
            this.huamian_baojing.Text = "报警画面";
            this.huamian_baojing.Visible = false;
            this.huamian_baojing.Click += new System.EventHandler(this.huamian_baojing_Click);
            // 
            // huamian_line1
            // 
            this.huamian_line1.Name = "huamian_line1";
            this.huamian_line1.Size = new System.Drawing.Size(131, 6);
            // 
            // huamian_fuzhu
            // 
            this.huamian_fuzhu.Name = "huamian_fuzhu";
            this.huamian_fuzhu.Size = new System.Drawing.Size(134, 22);
            this.huamian_fuzhu.Text = "辅助界面";
            this.huamian_fuzhu.Click += new System.EventHandler(this.huamian_fuzhu_Click);
            // 
            // shezhi
            // 
            this.shezhi.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.shezhi_lianhe,
            this.shezhi_qushi,
            this.shezhi_baojing,
            this.shezhi_yunxubj,
            this.setting_fuzhu});
            this.shezhi.Name = "shezhi";
            this.shezhi.Size = new System.Drawing.Size(43, 20);
            this.shezhi.Text = "设置";
            this.shezhi.Visible = false;
            this.shezhi.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ToolMenuSetting_DropDownItemClicked);
            // 
            // shezhi_lianhe
            // 
            this.shezhi_lianhe.Name = "shezhi_lianhe";
            this.shezhi_lianhe.Size = new System.Drawing.Size(146, 22);
            this.shezhi_lianhe.Text = "联合操作模式";
            this.shezhi_lianhe.Visible = false;
            this.shezhi_lianhe.Click += new System.EventHandler(this.shezhi_lianhe_Click);
            // 
            // shezhi_qushi
            // 
            this.shezhi_qushi.Name = "shezhi_qushi";
            this.shezhi_qushi.Size = new System.Drawing.Size(146, 22);
            this.shezhi_qushi.Text = "趋势设置";
            this.shezhi_qushi.Visible = false;
            // 
            // shezhi_baojing
            // 
            this.shezhi_baojing.Name = "shezhi_baojing";
            this.shezhi_baojing.Size = new System.Drawing.Size(146, 22);
            this.shezhi_baojing.Text = "报警设置";
            this.shezhi_baojing.Visible = false;
            // 
            // shezhi_yunxubj
            // 
            this.shezhi_yunxubj.Name = "shezhi_yunxubj";
            this.shezhi_yunxubj.Size = new System.Drawing.Size(146, 22);
            this.shezhi_yunxubj.Text = "允许报警提示";
            this.shezhi_yunxubj.Visible = false;
            // 
            // setting_fuzhu
            // 
            this.setting_fuzhu.Name = "setting_fuzhu";
            this.setting_fuzhu.Size = new System.Drawing.Size(146, 22);
            this.setting_fuzhu.Text = "辅助界面设置";
            this.setting_fuzhu.Visible = false;
            // 
            // gongju
            // 
            this.gongju.DoubleClickEnabled = true;
            this.gongju.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gongju_duqu,
            this.gongju_bianliang,
            this.gongju_tongxun,
            this.setting_Timer,
            this.gongju_sikaotisumit,
            this.is_pingfen_out,
            this.score_line,
            this.history_review});
            this.gongju.Name = "gongju";
            this.gongju.Size = new System.Drawing.Size(43, 20);
            this.gongju.Text = "工具";
            this.gongju.DropDownOpened += new System.EventHandler(this.gongju_DropDownOpened);
            this.gongju.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ToolMenuTool_DropDownItemClicked);
            // 
            // gongju_duqu
            // 
            this.gongju_duqu.Name = "gongju_duqu";
            this.gongju_duqu.Size = new System.Drawing.Size(170, 22);
            this.gongju_duqu.Text = "读取监控系统数据";
            this.gongju_duqu.Visible = false;
            // 
            // gongju_bianliang
            // 
            this.gongju_bianliang.Name = "gongju_bianliang";
            this.gongju_bianliang.Size = new System.Drawing.Size(170, 22);
            this.gongju_bianliang.Text = "变量监视";
            this.gongju_bianliang.Click += new System.EventHandler(this.gongju_bianliang_Click);
            // 
            // gongju_tongxun
            // 
            this.gongju_tongxun.Name = "gongju_tongxun";
            this.gongju_tongxun.Size = new System.Drawing.Size(170, 22);
            this.gongju_tongxun.Text = "通讯变量";
            this.gongju_tongxun.Visible = false;
            // 
            // setting_Timer
            // 
            this.setting_Timer.Name = "setting_Timer";
            this.setting_Timer.Size = new System.Drawing.Size(170, 22);
            this.setting_Timer.Text = "仿真时钟设置";
            this.setting_Timer.Click += new System.EventHandler(this.setting_Timer_Click);
            // 
            // gongju_sikaotisumit
            // 
            this.gongju_sikaotisumit.Name = "gongju_sikaotisumit";
            this.gongju_sikaotisumit.Size = new System.Drawing.Size(170, 22);
            this.gongju_sikaotisumit.Text = "思考题判分";
            this.gongju_sikaotisumit.Click += new System.EventHandler(this.gongju_sikaotisumit_Click);
            // 
            // is_pingfen_out
            // 
            this.is_pingfen_out.Checked = true;
            this.is_pingfen_out.CheckOnClick = true;
            this.is_pingfen_out.CheckState = System.Windows.Forms.CheckState.Checked;
            this.is_pingfen_out.Name = "is_pingfen_out";
            this.is_pingfen_out.Size = new System.Drawing.Size(170, 22);
            this.is_pingfen_out.Text = "评分自动提示";
            this.is_pingfen_out.Click += new System.EventHandler(this.is_pingfen_out_Click);
            // 
            // score_line
            // 
            this.score_line.Name = "score_line";
            this.score_line.Size = new System.Drawing.Size(170, 22);
            this.score_line.Text = "成绩爬升图";
            this.score_line.Visible = false;
            this.score_line.Click += new System.EventHandler(this.score_line_Click);
            // 
            // history_review
            // 
            this.history_review.Name = "history_review";
            this.history_review.Size = new System.Drawing.Size(170, 22);
            this.history_review.Text = "历史回顾";
            this.history_review.Click += new System.EventHandler(this.history_review_Click);
            // 
            // bangzhu
            // 
            this.bangzhu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.help_context,
            this.bangzhu_fankui,
            this.bangzhu_line2,
            this.help_active_manage,
            this.help_about});
            this.bangzhu.Name = "bangzhu";
            this.bangzhu.Size = new System.Drawing.Size(43, 20);
            this.bangzhu.Text = "帮助";
            this.bangzhu.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ToolMenuHelp_DropDownItemClicked);
            // 
            // help_context
            // 
            this.help_context.Name = "help_context";
            this.help_context.Size = new System.Drawing.Size(134, 22);
            this.help_context.Text = "帮助主题";
            this.help_context.Click += new System.EventHandler(this.help_context_Click);
            // 
            // bangzhu_fankui
            // 
            this.bangzhu_fankui.Name = "bangzhu_fankui";
            this.bangzhu_fankui.Size = new System.Drawing.Size(134, 22);
            this.bangzhu_fankui.Text = "产品反馈";
            this.bangzhu_fankui.Click += new System.EventHandler(this.bangzhu_fankui_Click);
            // 
            // bangzhu_line2
            // 
            this.bangzhu_line2.Name = "bangzhu_line2";
            this.bangzhu_line2.Size = new System.Drawing.Size(131, 6);
            // 
            // help_active_manage
            // 
            this.help_active_manage.Name = "help_active_manage";
            this.help_active_manage.Size = new System.Drawing.Size(134, 22);
            this.help_active_manage.Text = "激活管理...";
            this.help_active_manage.Visible = false;
            this.help_active_manage.Click += new System.EventHandler(this.help_active_manage_Click);
            // 
            // help_about
            // 
            this.help_about.Name = "help_about";
            this.help_about.Size = new System.Drawing.Size(134, 22);
            this.help_about.Text = "关于";
            this.help_about.Click += new System.EventHandler(this.help_about_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel5,
            this.toolStripStatusLabel6,
            this.toolStripStatusLabel3,
            this.toolStripStatusLabel4,
            this.StatusLa_time_add,
            this.StatusLa_pingfen});
            this.statusStrip1.Location = new System.Drawing.Point(0, 719);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1016, 22);
            this.statusStrip1.Stretch = false;
            this.statusStrip1.TabIndex = 4;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.AutoSize = false;
            this.toolStripStatusLabel1.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabel1.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(300, 17);
            this.toolStripStatusLabel1.Text = "DCS集散控制系统";
            this.toolStripStatusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabel2.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(155, 17);
            this.toolStripStatusLabel2.Text = "单机运行（未连接教师站）";
            // 
            // toolStripStatusLabel5
            // 
            this.toolStripStatusLabel5.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabel5.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.toolStripStatusLabel5.Name = "toolStripStatusLabel5";
            this.toolStripStatusLabel5.Size = new System.Drawing.Size(61, 17);
            this.toolStripStatusLabel5.Text = "教师站IP:";
            this.toolStripStatusLabel5.Visible = false;
            // 
            // toolStripStatusLabel6
            // 
            this.toolStripStatusLabel6.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabel6.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.toolStripStatusLabel6.Name = "toolStripStatusLabel6";
            this.toolStripStatusLabel6.Size = new System.Drawing.Size(59, 17);
            this.toolStripStatusLabel6.Text = "激活状态";
            this.toolStripStatusLabel6.Visible = false;
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.toolStripStatusLabel3.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabel3.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(67, 17);
            this.toolStripStatusLabel3.Text = "2006-07-27";
            // 
            // toolStripStatusLabel4
            // 
            this.toolStripStatusLabel4.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabel4.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            this.toolStripStatusLabel4.Size = new System.Drawing.Size(39, 17);
            this.toolStripStatusLabel4.Text = "15:12";
            // 
            // StatusLa_time_add
            // 
            this.StatusLa_time_add.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.StatusLa_time_add.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.StatusLa_time_add.Name = "StatusLa_time_add";
            this.StatusLa_time_add.Size = new System.Drawing.Size(99, 17);
            this.StatusLa_time_add.Text = "操作计时: 888 秒";
            // 
            // StatusLa_pingfen
            // 
            this.StatusLa_pingfen.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.StatusLa_pingfen.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.StatusLa_pingfen.LinkColor = System.Drawing.SystemColors.Control;
            this.StatusLa_pingfen.Name = "StatusLa_pingfen";
            this.StatusLa_pingfen.Size = new System.Drawing.Size(59, 17);
            this.StatusLa_pingfen.Text = "步骤提示";
            this.StatusLa_pingfen.Visible = false;
            this.StatusLa_pingfen.Click += new System.EventHandler(this.StatusLa_pingfen_Click);
            // 
            // First_loadTimer
            // 
            this.First_loadTimer.Interval = 300;
            this.First_loadTimer.Tick += new System.EventHandler(this.First_loadTimer_Tick);
            // 
            // state_timer
            // 
            this.state_timer.Enabled = true;
            this.state_timer.Interval = 1000;
            this.state_timer.Tick += new System.EventHandler(this.state_timer_Tick);
            // 
            // FenXi_GC_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 741);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Location = new System.Drawing.Point(0, 0);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FenXi_GC_Main";
            this.Text = "PISP.net";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FenXi_GC_Main_FormClosing);
            this.Controls.SetChildIndex(this.menuStrip1, 0);
            this.Controls.SetChildIndex(this.statusStrip1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_sikaoti_pointdata)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }

}
