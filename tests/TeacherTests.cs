/*
 * A TcpListener on a loopback port acts as the teacher station, and the form started in run mode 2
 * connects to it. StartLinked blocks in AcceptTcpClient until the form connects, then pumps so the
 * form can handle the link. Tests then send lines or drop the socket and check point values,
 * m_strPageOrder, the log and the status bar.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using FenXi;
using Xunit;

public class TeacherTests
{
    static FenXi_GC_Main StartLinked(TcpListener listener, out TcpClient teacher)
    {
        listener.Start();
        // The listener is bound to port 0, so the system picks a free port; it is read from
        // LocalEndpoint after Start.
        FenXi_GC_Main frm = Frame.Start("RunMode=2", "TeacherIP=127.0.0.1", "TeacherPort=" + ((IPEndPoint)listener.LocalEndpoint).Port);
        teacher = listener.AcceptTcpClient();
        Frame.Pump(200);
        return frm;
    }

    [Fact]
    public void TextCommand_IsRecordedInThePageOrderAndRun()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        TcpClient teacher;
        FenXi_GC_Main frm = StartLinked(listener, out teacher);
        StreamWriter writer = new StreamWriter(teacher.GetStream(), new UTF8Encoding(false));
        // Two newline-ended lines: the command must set FIC101 to 66 and be stored first in
        // m_strPageOrder with its tag moved to the end, and the message must reach the log.
        writer.Write("TEXT_CMD NETCMD,FIC101=66\nTEXT_MSG 注意压力\n");
        writer.Flush();
        Frame.Pump(500);
        Assert.Equal(66f, Frame.Value(frm, "FIC101"));
        Assert.Equal("NETCMD,FIC101=66,TEXT_CMD", Frame.Get<string[]>(frm, "m_strPageOrder")[0]);
        Assert.Contains("Main_RefreshHistory TEXT_MSG 注意压力", Frame.Log);
        Frame.Tick(frm);
        Assert.Equal("联合操作（已连接教师站）", Frame.Item(frm, "toolStripStatusLabel2").Text);
        Assert.Equal("教师站IP:127.0.0.1", Frame.Item(frm, "toolStripStatusLabel5").Text);
        teacher.Close();
        listener.Stop();
    }

    [Fact]
    public void Drop_ShowsOnTheStatusBar()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        TcpClient teacher;
        FenXi_GC_Main frm = StartLinked(listener, out teacher);
        // Closing both ends, then pumping, lets the form notice the drop before the tick writes
        // the abnormal-exit status.
        teacher.Close();
        listener.Stop();
        Frame.Pump(500);
        Frame.Tick(frm);
        Assert.Equal("联合操作（教师站异常退出）", Frame.Item(frm, "toolStripStatusLabel2").Text);
        Assert.True(Frame.Item(frm, "toolStripStatusLabel5").Available);
    }
}
