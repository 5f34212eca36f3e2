/*
 * Builds a login file from the sample project, constructs and shows the main form, then runs the
 * message loop for a while so its load-time work can happen. The other helpers read private fields
 * and call private handlers by reflection, read the log in the test output folder, query point
 * values and answer modal message boxes. Start disposes every open form and deletes the log first,
 * so each test sees only its own forms and log lines.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FenXi;

/// <summary>
/// Starts FenXi_GC_Main as Program.Main does and reaches into it.
/// </summary>
static class Frame
{
    /// <summary>
    /// Ends in a slash because paths below are built by plain concatenation.
    /// </summary>
    public static readonly string Work = Path.GetDirectoryName(typeof(Frame).Assembly.Location) + "/";
    /// <summary>
    /// Climbs four folders from the test output to stubs/project, so it depends on how deep the
    /// build output sits.
    /// </summary>
    public static readonly string Project = Path.GetFullPath(Path.Combine(Work, "../../../../stubs/project")) + "/";
    const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    /// <summary>
    /// The sample login with these key=value lines after it, so they win.
    /// </summary>
    public static FenXi_GC_Main Start(params string[] lines)
    {
        // ToList copies the list first, because disposing a form removes it from OpenForms while
        // the loop is still walking it.
        foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
        {
            form.Dispose();
        }
        File.Delete(Work + "pisp.log");
        string login = Path.Combine(Path.GetTempPath(), "fenxi_login.ini");
        // The file is rewritten on each call, so the sample login.ini itself is never changed.
        File.WriteAllLines(login, File.ReadAllLines(Project + "login.ini").Concat(new[] { "ProjectPath=" + Project }).Concat(lines));
        FenXi_GC_Main frm = new FenXi_GC_Main();
        frm.ReadLogin(login);
        frm.Show();
        // One second of message processing lets load-time timers fire before the test inspects the
        // form.
        Pump(1000);
        return frm;
    }

    public static string Exam = "ExamPaper=" + Project + "GC/exam.xml";

    /// <summary>
    /// A project folder holding only the points file.
    /// </summary>
    public static string TempProject()
    {
        // A new GUID folder on each call keeps tests that change project files apart.
        string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")) + "/";
        Directory.CreateDirectory(dir + "GC/Data_1");
        File.Copy(Project + "GC/Data_1/points.txt", dir + "GC/Data_1/points.txt");
        return dir;
    }

    /// <summary>
    /// Calls DoEvents every 10 ms until the wall-clock time has passed, so with ms of 0 no message
    /// is processed.
    /// </summary>
    public static void Pump(int ms)
    {
        DateTime end = DateTime.Now.AddMilliseconds(ms);
        while (DateTime.Now < end)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
    }

    public static T Get<T>(object obj, string name)
    {
        // If no field has that name, GetField returns null and this line throws
        // NullReferenceException.
        return (T)obj.GetType().GetField(name, Any).GetValue(obj);
    }

    public static ToolStripItem Item(object frm, string name)
    {
        return Get<ToolStripItem>(frm, name);
    }

    public static void Tick(FenXi_GC_Main frm)
    {
        // Running the tick handler directly with a null sender gives one synchronous tick, without
        // waiting on the form's timer.
        frm.GetType().GetMethod("state_timer_Tick", Any).Invoke(frm, new object[] { null, EventArgs.Empty });
    }

    public static string Log
    {
        // Returns an empty string when there is no log, so Contains asserts fail rather than
        // throw.
        get { return File.Exists(Work + "pisp.log") ? File.ReadAllText(Work + "pisp.log") : ""; }
    }

    public static float Value(FenXi_GC_Main frm, string point)
    {
        short index = -1;
        float value = 0;
        frm.m_pointlib.PointIndex(point, ref index);
        frm.m_pointlib.PointValue(index, ref value);
        return value;
    }

    /// <summary>
    /// Runs the action and presses the button of that caption on the message box it shows.
    /// Returns the box's text.
    /// </summary>
    public static string Answer(string button, Action action)
    {
        // The message box is modal, so action() blocks in its loop; this WinForms timer ticks on
        // that same loop, reads the box text and clicks the button, which lets action return. If
        // no box appears, text stays null.
        string text = null;
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        timer.Interval = 100;
        timer.Tick += delegate
        {
            Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
            if (box != null)
            {
                timer.Stop();
                text = Get<string>(box, "msgbox_text");
                // First throws if the box has no button with that caption.
                box.Controls.OfType<Button>().First(b => b.Text == button).PerformClick();
            }
        };
        timer.Start();
        action();
        timer.Dispose();
        return text;
    }
}
