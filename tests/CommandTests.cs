/*
 * These tests drive the frame through OnCommand and check what each command produces: text gauges,
 * movie and Flash popups, the workstation plug-in, keyword routing, and saving and reading
 * progress. Frame.Start gives a loaded frame, and Frame.Get reads a named field of an object.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FenXi;
using PispNetMain;
using Xunit;

public class CommandTests
{
    /// <summary>
    /// DIALOG carries a point name, a gauge kind and a title. The test expects ti102.pv to resolve
    /// to point 1, whose type is 1, and the label to read 120 right away because Load runs the
    /// tick. Pumping 700 ms, which is longer than the 500 ms interval, lets a tick show the 99 set
    /// by NETCMD. A second DIALOG disposes the first gauge, and its replacement shows XV104, which
    /// is point 3 with type 0.
    /// </summary>
    [Fact]
    public void Dialog_OpensTextGaugeShowingThePointsCurrentValue()
    {
        FenXi_GC_Main frm = Frame.Start();
        frm.OnCommand("DIALOG,ti102.pv,TXTYIBIAO,温度");
        yibiao_text gauge = Frame.Get<yibiao_text>(frm, "yibiao_txt");
        Assert.Equal("温度", gauge.Text);
        Assert.Equal(1, gauge.pointindex);
        Assert.Equal(1, gauge.itype);
        Assert.Equal("TXTYIBIAO", frm.m_strFormName);
        Label value = Frame.Get<Label>(gauge, "label_value");
        Assert.Equal("120", value.Text);
        frm.OnCommand("NETCMD,TI102=99");
        Frame.Pump(700);
        Assert.Equal("99", value.Text);
        frm.OnCommand("DIALOG,XV104,TXTYIBIAO,阀门");
        Assert.True(gauge.IsDisposed);
        Assert.Equal(3, Frame.Get<yibiao_text>(frm, "yibiao_txt").pointindex);
        Assert.Equal(0, Frame.Get<yibiao_text>(frm, "yibiao_txt").itype);
    }

    /// <summary>
    /// CurXDia and CurYDia are set to 5000, far beyond the frame. For a 320 by 240 request the
    /// popup is 326 by 265, which is 6 and 25 more, and it is pinned 10 px from the right edge and
    /// 86 px from the bottom edge. The file name is upper-cased, and it comes from ProjectPath's
    /// Mov folder until the work folder has a copy. A second MOV disposes the first popup, so only
    /// one stays open.
    /// </summary>
    [Fact]
    public void Mov_SizesClampsPrefersWorkFolderAndKeepsOnePopup()
    {
        FenXi_GC_Main frm = Frame.Start();
        frm.m_pointlib.CurXDia = 5000;
        frm.m_pointlib.CurYDia = 5000;
        frm.OnCommand("MOV,demo.avi,演示,320,240");
        Frm_movie movie = Frame.Get<Frm_movie>(frm, "m_movie");
        Assert.Equal("演示", movie.Text);
        Assert.Equal(new Size(326, 265), movie.Size);
        Assert.Equal(new Point(frm.Width - 10 - 326, frm.Height - 86 - 265), movie.Location);
        Assert.Equal(frm.ProjectPath + "Mov\\DEMO.AVI", movie.axWindowsMediaPlayer1.URL);
        Directory.CreateDirectory(Frame.Work + "Mov");
        File.WriteAllText(Frame.Work + "Mov/DEMO.AVI", "");
        try
        {
            frm.OnCommand("MOV,demo.avi,演示,320,240");
        }
        finally
        {
            Directory.Delete(Frame.Work + "Mov", true);
        }
        Assert.True(movie.IsDisposed);
        Assert.Equal(frm.m_strWorkPath + "Mov\\DEMO.AVI", Frame.Get<Frm_movie>(frm, "m_movie").axWindowsMediaPlayer1.URL);
    }

    /// <summary>
    /// A 400 by 300 control gives a 406 by 325 form, the same 6 and 25 added as for movies. Here
    /// too the file name is upper-cased under ProjectPath's Mov folder.
    /// </summary>
    [Fact]
    public void Flash_SizesTheFormAroundTheControl()
    {
        FenXi_GC_Main frm = Frame.Start();
        frm.OnCommand("F,demo.swf,动画,400,300");
        FrmFlash flash = Frame.Get<FrmFlash>(frm, "flash");
        Assert.Equal("动画", flash.Text);
        Assert.Equal(new Size(400, 300), flash.axShockwaveFlash1.Size);
        Assert.Equal(new Size(406, 325), flash.Size);
        Assert.Equal(frm.ProjectPath + "Mov\\DEMO.SWF", flash.axShockwaveFlash1.Movie);
    }

    /// <summary>
    /// The first call hands InitStation the point library, the GC\WorkStation\通用 folder, both data
    /// sets and the hidden Form1. After the view is closed, the keyword in upper case reuses the
    /// same station object and shows its view again.
    /// </summary>
    [Fact]
    public void ShowWorkStation_InitsWithTheFiveObjectsThenRunsAgain()
    {
        FenXi_GC_Main frm = Frame.Start();
        frm.OnCommand("showworkstation");
        object station = Frame.Get<object>(frm, "m_WorkStation");
        Assert.Same(frm.m_pointlib, Frame.Get<object>(station, "m_pointlib"));
        Assert.Equal(frm.ProjectPath + "GC\\WorkStation\\通用\\", Frame.Get<string>(station, "m_path"));
        Assert.Same(frm.m_Exchange_DataSet, Frame.Get<DataSet>(station, "m_exchange"));
        Assert.Same(Frame.Get<DataSet>(frm, "m_exp_data"), Frame.Get<DataSet>(station, "m_exp"));
        Assert.Same(Frame.Get<Form1>(frm, "fresh_form"), Frame.Get<Form>(station, "m_form"));
        Form view = Frame.Get<Form>(station, "m_view");
        Assert.True(view.Visible);
        view.Close();
        frm.OnCommand("SHOWWORKSTATION");
        Assert.Same(station, Frame.Get<object>(frm, "m_WorkStation"));
        Assert.True(Frame.Get<Form>(station, "m_view").Visible);
    }

    /// <summary>
    /// The project folder here has no plug-in, so the station stays null. Single() expects exactly
    /// one open warning window.
    /// </summary>
    [Fact]
    public void ShowWorkStation_WithoutThePlugIn_Warns()
    {
        FenXi_GC_Main frm = Frame.Start("ProjectPath=" + Frame.TempProject());
        frm.OnCommand("SHOWWORKSTATION");
        Assert.Null(Frame.Get<object>(frm, "m_WorkStation"));
        FrmInfomation info = Application.OpenForms.OfType<FrmInfomation>().Single();
        Assert.Equal("警告", info.Text);
        Assert.Equal("没有发现工作站组件", info.Controls[0].Text);
    }

    /// <summary>
    /// showpsdc re-shows the hidden plant display, and NETCMD sets FIC101 even though it is given
    /// in lower case. FUNCKEY is handled by the frame itself. Every other command reaches
    /// OnMainCommand with its case unchanged. Each log line is cut after " OnMainCommand ", which
    /// is 15 characters.
    /// </summary>
    [Fact]
    public void Commands_RouteByKeywordAndPassOthersOnWithTheirCase()
    {
        FenXi_GC_Main frm = Frame.Start();
        Frm_PSDC psdc = Frame.Get<Frm_PSDC>(frm, "m_PSDC");
        psdc.Hide();
        frm.OnCommand("showpsdc");
        Assert.True(psdc.Visible);
        frm.OnCommand("NETCMD,fic101=12.5");
        Assert.Equal(12.5f, Frame.Value(frm, "FIC101"));
        foreach (string cmd in new[] { "FUNCKEY,F1", "G,Page1", "ShowFile,a.txt", "Other,Cmd", "hello" })
        {
            frm.OnCommand(cmd);
        }
        string[] passed = Frame.Log.Split('\n').Where(l => l.Contains(" OnMainCommand ")).Select(l => l.Substring(l.IndexOf(" OnMainCommand ") + 15).TrimEnd()).ToArray();
        Assert.Equal(new[] { "G,Page1", "ShowFile,a.txt", "Other,Cmd", "hello" }, passed);
    }

    /// <summary>
    /// Saving writes an .exchange.xml file beside the progress file. After FIC101 is changed to 1
    /// and student_info is cleared, reading restores FIC101 to 50.5 and brings back the student
    /// row. Afterwards shiyansheji holds 2 rows.
    /// </summary>
    [Fact]
    public void Progress_SavedBesideTheFileAndReadBackByMerging()
    {
        FenXi_GC_Main frm = Frame.Start();
        string file = Path.GetTempFileName();
        frm.Main_SaveKM2(file, true);
        Assert.True(File.Exists(file + ".exchange.xml"));
        frm.OnCommand("NETCMD,FIC101=1");
        frm.m_Exchange_DataSet.Tables["student_info"].Rows.Clear();
        frm.Main_ReadKM2(file);
        Assert.Equal(50.5f, Frame.Value(frm, "FIC101"));
        Assert.Equal("张三", frm.m_Exchange_DataSet.Tables["student_info"].Rows[0]["name"]);
        Assert.Equal(2, frm.m_Exchange_DataSet.Tables["shiyansheji"].Rows.Count);
    }
}
