/*
 * xUnit facts that start the main form through Frame, then drive menu items, OnCommand strings and
 * child windows. They check captions, the exchange DataSet tables, child-form reuse and the call
 * names written to the log. Tests that change shared files put them back in a finally block or
 * delete them when done.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FenXi;
using PispNetMain;
using Xunit;

public class FrameTests
{
    [Fact]
    public void Start_ShowsMenusFillsExchangeSetAndOpensPlantDisplay()
    {
        FenXi_GC_Main frm = Frame.Start();
        string[] menus = { "ToolMenuGongyi", "huamian", "shezhi", "gongju", "bangzhu" };
        // Five names but only four expected captions, so exactly one of these top menus is
        // unavailable with the sample login.
        Assert.Equal(new[] { "工艺", "画面", "工具", "帮助" }, menus.Where(n => Frame.Item(frm, n).Available).Select(n => Frame.Item(frm, n).Text));
        Assert.True(Frame.Get<StatusStrip>(frm, "statusStrip1").Visible);
        Assert.StartsWith("PISP.net", frm.Text);
        Assert.Equal(new[] { "shiyansheji", "zufen", "student_info" }, frm.m_Exchange_DataSet.Tables.Cast<DataTable>().Select(t => t.TableName));
        // ItemArray compares every column, so one extra column in student_info fails this assert.
        Assert.Equal(new object[] { "张三", "2026001" }, frm.m_Exchange_DataSet.Tables["student_info"].Rows[0].ItemArray);
        Frm_PSDC psdc = Frame.Get<Frm_PSDC>(frm, "m_PSDC");
        Assert.Same(frm, psdc.MdiParent);
        Assert.Equal(FormBorderStyle.None, psdc.FormBorderStyle);
        // With the default login the display starts in state 0; the joint-exam login below expects
        // 1.
        Assert.Equal(0, psdc.m_state);
        // Same instance rather than a copy, so a change made through either form is seen by the
        // other.
        Assert.Same(frm.m_Exchange_DataSet, psdc.m_Exchange_DataSet);
    }

    [Fact]
    public void Start_WithoutExperimentFileInJointExam_KeepsOnlyStudentInfoAndOpensDisplayInState1()
    {
        // ShujuName=NONE together with RunMode=3 and ExamFlag=3 must leave student_info as the
        // only table.
        FenXi_GC_Main frm = Frame.Start("ShujuName=NONE", "RunMode=3", "ExamFlag=3");
        Assert.Equal(new[] { "student_info" }, frm.m_Exchange_DataSet.Tables.Cast<DataTable>().Select(t => t.TableName));
        Assert.Equal(1, Frame.Get<Frm_PSDC>(frm, "m_PSDC").m_state);
    }

    [Fact]
    public void FlowMenu_ListsCompleteEnvEntriesAndRunsTheirCommands()
    {
        string env = Frame.Work + "env/huamiancaidan.anc";
        // The original bytes are written back in finally, so later tests get the unchanged menu
        // file even if an assert fails.
        byte[] saved = File.ReadAllBytes(env);
        try
        {
            // The appended lines must not add a menu item: the drop-down is still expected to hold
            // exactly two entries.
            File.AppendAllText(env, "半条\r\nSHOWPSDC\r\n", Encoding.GetEncoding("GB2312"));
            FenXi_GC_Main frm = Frame.Start();
            ToolStripMenuItem flow = (ToolStripMenuItem)Frame.Item(frm, "huamian_liuchengtu");
            Assert.Equal(new[] { "流程图画面", "分析工作站" }, flow.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
            // Clicking the second entry must create the workstation object.
            flow.DropDownItems[1].PerformClick();
            Assert.NotNull(Frame.Get<object>(frm, "m_WorkStation"));
        }
        finally
        {
            File.WriteAllBytes(env, saved);
        }
    }

    [Fact]
    public void MenuItems_ReachThePlatformByCallAndByName()
    {
        FenXi_GC_Main frm = Frame.Start("RunMode=3", "ExamFlag=1", Frame.Exam);
        // Each name is clicked once; the log must then hold "OnMenuMessage" followed by every one
        // of these names.
        string[] items = { "gongyi_zonglan", "gongyi_selectgongyi", "gongyi_selectpeixun", "huamian_qushi", "huamian_alarmhelp", "huamian_baojing", "shezhi_qushi", "gongju_tongxun", "gongju_bianliang", "setting_Timer", "gongju_sikaotisumit", "help_context", "help_active_manage", "help_about" };
        foreach (string name in items)
        {
            Frame.Item(frm, name).PerformClick();
        }
        Frame.Item(frm, "StatusLa_pingfen").PerformClick();
        // Submitting asks for confirmation; pressing Yes ends the modal box so the click can
        // return.
        Frame.Answer("Yes", () => Frame.Item(frm, "gongyi_jiaojuan").PerformClick());
        string log = Frame.Log;
        Assert.All(items, name => Assert.Contains("OnMenuMessage " + name, log));
        // A leading space and a trailing newline are required, so each call must end its log line,
        // and a name that is only a prefix of another does not match.
        Assert.All(new[] { "ShowCurrentStatus", "ReSelectGongyi", "Unload_MainFrm", "ShowFrmAlam FenXi_GC_Main", "show_vmlist", "ShowSetClock", "SikaotiPanfen FenXi_GC_Main", "ShowHelp", "ShowAcitveInfoDig", "ShowAbout", "ShowPFStepInfo", "EndCurrentExam" },
            call => Assert.Contains(" " + call + Environment.NewLine, log));
    }

    [Fact]
    public void HistoryReview_OpensOnePanelAndShowsItAgain()
    {
        FenXi_GC_Main frm = Frame.Start();
        ToolStripItem item = Frame.Item(frm, "history_review");
        Assert.Equal("历史回顾", item.Text);
        Assert.Contains(item, ((ToolStripMenuItem)Frame.Item(frm, "gongju")).DropDownItems.Cast<ToolStripItem>());
        item.PerformClick();
        Form panel = frm.hr_panel;
        // Hiding keeps the panel alive, so the next click must show that same instance again.
        panel.Hide();
        item.PerformClick();
        Assert.Same(panel, frm.hr_panel);
        Assert.True(panel.Visible);
        // Close disposes a modeless form, so the following click must build a new panel.
        panel.Close();
        item.PerformClick();
        Assert.NotSame(panel, frm.hr_panel);
        Assert.True(frm.hr_panel.Visible);
    }

    [Fact]
    public void Restart_Twice_KeepsOneStudentInfoRow()
    {
        FenXi_GC_Main frm = Frame.Start();
        Frame.Item(frm, "gongyi_restart").PerformClick();
        // Two restarts in a row must still leave three tables, one student row and two flow-menu
        // entries, so restart rebuilds instead of appending.
        Frame.Item(frm, "gongyi_restart").PerformClick();
        Assert.Equal(3, frm.m_Exchange_DataSet.Tables.Count);
        Assert.Equal(1, frm.m_Exchange_DataSet.Tables["student_info"].Rows.Count);
        Assert.Equal(2, ((ToolStripMenuItem)Frame.Item(frm, "huamian_liuchengtu")).DropDownItems.Count);
    }

    [Fact]
    public void Restart_WithoutPoints_WarnsAndSetsTheFrameUpAgain()
    {
        string project = Frame.TempProject();
        // This ProjectPath line comes after the one Start adds, so the temp copy is the project in
        // use.
        FenXi_GC_Main frm = Frame.Start("ProjectPath=" + project);
        // The points file is removed only after start, so the load fails on restart and not at
        // startup.
        File.Delete(project + "GC/Data_1/points.txt");
        Form1 fresh = Frame.Get<Form1>(frm, "fresh_form");
        // The restart raises a warning box, answered with OK; its text is returned.
        string text = Frame.Answer("OK", () => Frame.Item(frm, "gongyi_restart").PerformClick());
        Assert.Equal("Can not load point lib!", text);
        Assert.True(fresh.IsDisposed);
        // The old fresh_form must be disposed and a new one created, and First_loadTimer must be
        // running again.
        Assert.NotSame(fresh, Frame.Get<Form1>(frm, "fresh_form"));
        Assert.Equal(1, frm.m_Exchange_DataSet.Tables["student_info"].Rows.Count);
        Assert.True(Frame.Get<Timer>(frm, "First_loadTimer").Enabled);
    }

    [Fact]
    public void Exit_ClosesPopupsStopsWorkStationAndUnloadsPlantView()
    {
        FenXi_GC_Main frm = Frame.Start();
        // These three commands open the popups whose disposal is checked after exit.
        frm.OnCommand("MOV,demo.avi,演示,320,240");
        frm.OnCommand("DIALOG,FIC101,TXTYIBIAO,流量");
        frm.OnCommand("SHOWWORKSTATION");
        // The forms are read before exit, because the fields cannot be relied on once the main
        // form is disposed.
        Form[] popups = { Frame.Get<Form>(frm, "m_movie"), Frame.Get<Form>(frm, "yibiao_txt"), Frame.Get<Form>(frm, "fresh_form"), Frame.Get<Form>(Frame.Get<object>(frm, "m_WorkStation"), "m_view") };
        Frame.Item(frm, "gongyi_exit").PerformClick();
        Assert.True(frm.IsDisposed);
        Assert.All(popups, popup => Assert.True(popup.IsDisposed));
        Assert.Contains("Unload_ESHgeView", Frame.Log);
    }

    [Fact]
    public void Freeze_CaptionNamesTheNextAction()
    {
        FenXi_GC_Main frm = Frame.Start();
        ToolStripItem block = Frame.Item(frm, "gongyi_block");
        block.PerformClick();
        // The caption changes on each click, so it always names the action the next click will
        // take.
        Assert.Equal("系统解冻", block.Text);
        block.PerformClick();
        Assert.Equal("系统冻结", block.Text);
    }

    [Fact]
    public void ScoreHint_MenuCheckFollowsTheHintWindow()
    {
        FenXi_GC_Main frm = Frame.Start();
        ToolStripMenuItem hint = (ToolStripMenuItem)Frame.Item(frm, "is_pingfen_out");
        ToolStripMenuItem gongju = (ToolStripMenuItem)Frame.Item(frm, "gongju");
        hint.PerformClick();
        // The first click hides the hint window, which starts out visible; the second click shows
        // it again.
        Assert.False(frm.TF.Visible);
        hint.PerformClick();
        Assert.True(frm.TF.Visible);
        frm.TF.Hide();
        // Opening the drop-down refreshes the check mark from the window's visibility. Once the
        // window is closed, the item is no longer available.
        gongju.ShowDropDown();
        Assert.False(hint.Checked);
        gongju.HideDropDown();
        frm.TF.Close();
        gongju.ShowDropDown();
        Assert.False(hint.Available);
        gongju.HideDropDown();
    }

    [Fact]
    public void ScoreClimb_ReusedUnlessDisposed()
    {
        FenXi_GC_Main frm = Frame.Start();
        ToolStripItem item = Frame.Item(frm, "score_line");
        item.PerformClick();
        Form climb = frm.Frm_Climb;
        // The climb form is an MDI child and is reused while it is alive.
        Assert.Same(frm, climb.MdiParent);
        item.PerformClick();
        Assert.Same(climb, frm.Frm_Climb);
        // Close disposes it, so the next click must create a new instance.
        climb.Close();
        item.PerformClick();
        Assert.NotSame(climb, frm.Frm_Climb);
    }

    [Fact]
    public void HelperProgram_NamedInFuzhuTxtIsStarted()
    {
        string log = Frame.Project + "mov/fuzhu.log";
        File.Delete(log);
        FenXi_GC_Main frm = Frame.Start();
        Frame.Item(frm, "huamian_fuzhu").PerformClick();
        // Polls up to 50 times for 100 ms each, about five seconds, because the started program
        // writes its log on its own schedule.
        for (int i = 0; i < 50 && !File.Exists(log); i++)
        {
            Frame.Pump(100);
        }
        Assert.True(File.Exists(log));
        File.Delete(log);
    }
}
