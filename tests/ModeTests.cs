/*
 * Covers how m_runmode, the exam flag and the shouquan string decide which menu items are
 * available or enabled, and what the status-bar tick writes. StartInMode loads the form, then
 * replaces the mode and ExamPaper, so each test can call ChangeMode, ChangeMode2, shouquan or the
 * tick handler directly. Availability is read back as a string of 0s and 1s.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FenXi;
using PispNetMain;
using PispNetMain.Paper_Factory;
using Xunit;

public class ModeTests
{
    /// <summary>
    /// The order here fixes which digit of an expected string belongs to which item; for example
    /// "11000001" means xiayiti, jiaojuan and block are available.
    /// </summary>
    static readonly string[] Gongyi = { "gongyi_xiayiti", "gongyi_jiaojuan", "gongyi_restart", "gongyi_selectpeixun", "gongyi_selectgongyi", "gongyi_savekm", "gongyi_readkm", "gongyi_block" };

    static string Shown(FenXi_GC_Main frm, string[] names)
    {
        // Available is used because Visible reads false whenever the parent menu is not shown;
        // Available reflects the item's own setting.
        return string.Concat(names.Select(n => Frame.Item(frm, n).Available ? "1" : "0"));
    }

    /// <summary>
    /// The mode and flag are set after load, so they take effect only through the calls made next.
    /// </summary>
    static FenXi_GC_Main StartInMode(int mode, int flag)
    {
        FenXi_GC_Main frm = Frame.Start();
        frm.m_runmode = mode;
        frm.m_exampaer = new ExamPaper();
        frm.m_exampaer.m_examflag = flag;
        return frm;
    }

    [Theory]
    [InlineData(1, 0, "00111111")]
    [InlineData(2, 0, "00000110")]
    [InlineData(3, 1, "11000001")]
    [InlineData(4, 0, "00110111")]
    [InlineData(3, 2, "00111111")]
    [InlineData(4, 3, "00000000")]
    [InlineData(5, 0, "00111111")]
    public void ChangeMode_SetsTheProcessMenuForModeAndExamFlag(int mode, int flag, string shown)
    {
        FenXi_GC_Main frm = StartInMode(mode, flag);
        foreach (string name in Gongyi)
        {
            // Every item is flipped to the opposite state first, so a digit can match only if
            // ChangeMode itself sets that item.
            Frame.Item(frm, name).Visible = !Frame.Item(frm, name).Available;
        }
        frm.ChangeMode();
        Assert.Equal(shown, Shown(frm, Gongyi));
        // The score form is hidden only when the flag is 1 or 3 and the mode is 3 or higher. For
        // example, (3,1) and (4,3) give false, while (3,2) and (1,0) give true.
        Assert.Equal(flag != 1 && flag != 3 || mode < 3, frm.m_pingfenfrm.isvisible);
    }

    [Fact]
    public void Shouquan_EachFlagItsItemsEmptyAllShortLeavesTheRest()
    {
        FenXi_GC_Main frm = Frame.Start();
        // There are fourteen flag positions; position 3 controls no listed item.
        string[][] flags = { new[] { "gongyi_savekm", "gongyi_readkm" }, new[] { "gongyi_selectgongyi" }, new[] { "gongyi_selectpeixun" }, new string[0], new[] { "huamian_kongzhizu" }, new[] { "huamian_baojing" }, new[] { "huamian_qushi" }, new[] { "gongju_bianliang" }, new[] { "gongju_tongxun" }, new[] { "score_line" }, new[] { "setting_Timer" }, new[] { "gongyi_block" }, new[] { "shezhi_qushi" }, new[] { "shezhi_baojing" } };
        string[] all = flags.SelectMany(f => f).ToArray();
        for (int i = 0; i < flags.Length; i++)
        {
            // For i = 2 this builds "11011111111111": the single 0 must hide only
            // gongyi_selectpeixun.
            frm.shouquan(new string('1', i) + "0" + new string('1', flags.Length - 1 - i));
            Assert.Equal(flags[i], all.Where(n => !Frame.Item(frm, n).Available));
            // showagent follows position 9, the same one that hides score_line.
            Assert.Equal(i != 9, frm.showagent);
        }
        frm.shouquan("00000000000000");
        // A one-character string after all zeros turns on only position 0's items and leaves the
        // other positions as they were.
        frm.shouquan("1");
        Assert.Equal(new[] { "gongyi_savekm", "gongyi_readkm" }, all.Where(n => Frame.Item(frm, n).Available));
        // A single space must make every item available again.
        frm.shouquan(" ");
        Assert.All(all, n => Assert.True(Frame.Item(frm, n).Available));
    }

    [Fact]
    public void Exam_NextQuestionUntilTheLastThenSubmit_AndMode4Locks()
    {
        FenXi_GC_Main frm = Frame.Start("RunMode=3", "ExamFlag=1", Frame.Exam);
        Assert.Equal("10", Shown(frm, new[] { "gongyi_xiayiti", "gongyi_jiaojuan" }));
        // Answering No on the first prompt still leaves m_curexam at 1.
        Frame.Answer("No", () => Frame.Item(frm, "gongyi_xiayiti").PerformClick());
        Assert.Equal(1, frm.m_exampaer.m_curexam);
        Frame.Answer("Yes", () => Frame.Item(frm, "gongyi_xiayiti").PerformClick());
        // After the Yes answer, next-question is hidden and submit is shown.
        Assert.Equal("01", Shown(frm, new[] { "gongyi_xiayiti", "gongyi_jiaojuan" }));
        frm.m_runmode = 4;
        // In mode 4, even an empty string leaves restart and both select items hidden.
        frm.shouquan("");
        Assert.Equal("000", Shown(frm, new[] { "gongyi_restart", "gongyi_selectgongyi", "gongyi_selectpeixun" }));
    }

    [Fact]
    public void ChangeMode2_LocksDownAfterTheLogin()
    {
        // ChangeMode2=1 in the login applies the lockdown at startup, and it disables rather than
        // hides some items.
        FenXi_GC_Main frm = Frame.Start("RunMode=3", "ExamFlag=1", Frame.Exam, "ChangeMode2=1");
        Assert.False(Frame.Item(frm, "huamian_baojing").Enabled);
        Assert.False(Frame.Item(frm, "score_line").Enabled);
        Assert.False(Frame.Item(frm, "is_pingfen_out").Enabled);
        Assert.False(frm.TF.Visible);
        Assert.Equal("00000", Shown(frm, new[] { "gongyi_restart", "gongyi_selectpeixun", "gongyi_selectgongyi", "gongyi_savekm", "gongyi_readkm" }));
        Assert.Equal("11", Shown(frm, new[] { "gongyi_block", "setting_Timer" }));
        frm.m_exampaer.m_examflag = 3;
        // With flag 3, block and the timer setting are hidden as well.
        frm.ChangeMode2();
        Assert.Equal("00", Shown(frm, new[] { "gongyi_block", "setting_Timer" }));
        frm.m_runmode = 1;
        frm.shouquan("");
        // After returning to mode 1 and calling shouquan(""), ChangeMode2 still hides savekm but
        // shows the other three.
        frm.ChangeMode2();
        Assert.Equal("0111", Shown(frm, new[] { "gongyi_savekm", "gongyi_selectgongyi", "gongyi_block", "setting_Timer" }));
    }

    [Theory]
    [InlineData(1, 1, "单机运行")]
    [InlineData(2, 1, "联合操作")]
    [InlineData(3, 0, "培训模式")]
    [InlineData(3, 1, "考核模式")]
    [InlineData(3, 2, "自由练习模式")]
    [InlineData(3, 3, "联合操作")]
    [InlineData(3, 7, "考核模式")]
    [InlineData(4, 0, "培训模式")]
    public void StatusBar_ShowsTheRunMode(int mode, int flag, string text)
    {
        FenXi_GC_Main frm = StartInMode(mode, flag);
        // With no teacher link, every mode caption gets the not-connected suffix. Flag 7 in mode 3
        // reads like flag 1, and mode 4 flag 0 reads like mode 3 flag 0.
        Frame.Tick(frm);
        Assert.Equal(text + "（未连接教师站）", Frame.Item(frm, "toolStripStatusLabel2").Text);
        Assert.Equal("DCS集散控制系统--气相色谱仪", Frame.Item(frm, "toolStripStatusLabel1").Text);
    }

    [Fact]
    public void StatusBar_RefusedLicenceBlinksForBothDogTypes()
    {
        FenXi_GC_Main frm = Frame.Start("DogType=4");
        ToolStripItem dog = Frame.Item(frm, "toolStripStatusLabel6");
        foreach (int type in new[] { 4, 5 })
        {
            // Dog types 4 and 5 behave the same: refusal text, and a background that alternates
            // between ticks with pure red as one of the two colours.
            frm.m_idogtype = type;
            Frame.Tick(frm);
            Assert.Equal("激活失败！", dog.Text);
            Color first = dog.BackColor;
            Frame.Tick(frm);
            Assert.NotEqual(first, dog.BackColor);
            Assert.Contains(Color.FromArgb(255, 0, 0), new[] { first, dog.BackColor });
        }
        // m_bwaitactive stays set for the next ticks; the text then depends on m_idogtype, and
        // type 0 hides the label.
        frm.m_bwaitactive = true;
        Frame.Tick(frm);
        Assert.Equal("正在获取加密锁信息...", dog.Text);
        frm.m_idogtype = 4;
        Frame.Tick(frm);
        Assert.Equal("正在激活...", dog.Text);
        frm.m_idogtype = 0;
        Frame.Tick(frm);
        Assert.False(dog.Available);
    }

    [Fact]
    public void StatusBar_StepHintElapsedTimeExamTimeAndCap()
    {
        FenXi_GC_Main frm = Frame.Start();
        ToolStripItem hint = Frame.Item(frm, "StatusLa_pingfen");
        ToolStripItem time = Frame.Item(frm, "StatusLa_time_add");
        Frame.Tick(frm);
        Assert.False(hint.Available);
        frm.m_pfinfolist.Add("步骤一");
        // The hint label appears only with a new-step flag set and the hint menu unchecked.
        frm.m_pfinfolist.bNewFlag = true;
        ((ToolStripMenuItem)Frame.Item(frm, "is_pingfen_out")).Checked = false;
        // Each tick adds one second before formatting, so 124 shows as 2 min 5 s and 4 shows as 5
        // s with no minutes.
        frm.add_time = 124;
        Frame.Tick(frm);
        Assert.True(hint.Available);
        Assert.Equal("操作计时: 2 分 5 秒", time.Text);
        Color first = hint.BackColor;
        frm.add_time = 4;
        Frame.Tick(frm);
        Assert.NotEqual(first, hint.BackColor);
        Assert.Equal("操作计时: 5 秒", time.Text);
        // At 9000000 there is no increment, so it shows exactly 150000 min 0 s.
        frm.add_time = 9000000;
        Frame.Tick(frm);
        Assert.Equal("操作计时: 150000 分 0 秒", time.Text);
        frm.m_exampaer = new ExamPaper();
        frm.m_exampaer.m_examflag = 1;
        // With exam flag 1 the label shows m_curspendtime without the added second: 65 gives 1 min
        // 5 s.
        frm.m_exampaer.m_curspendtime = 65;
        Frame.Tick(frm);
        Assert.Equal("操作计时: 1 分 5 秒", time.Text);
    }
}
