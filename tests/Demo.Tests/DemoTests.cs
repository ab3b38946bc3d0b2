/*
 * Drives the demo program's Form1 through button clicks and checks the lines each click adds to
 * List1, what the line display control writes to standard output, and the statistics report file
 * and browser form. Each test builds and shows a new form, which makes the control, with
 * Console.Out redirected to a StringWriter; Dispose disposes the report form and restores the
 * console. The exit test starts this test assembly under mono so its Main can click Exit in a
 * separate process.
 */
extern alias demo;

using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Form1 = demo::demo.Form1;
using MyProject = demo::demo.My.MyProject;
using InvalidActiveXStateException = demo::System.Windows.Forms.AxHost.InvalidActiveXStateException;

public class DemoTests : IDisposable
{
    readonly Form1 form = new Form1();
    readonly StringWriter stdout = new StringWriter();
    readonly TextWriter console = Console.Out;
    /// <summary>
    /// Shared by every test: the statistics report lands in demo.xml in the program's directory.
    /// </summary>
    static readonly string xmlFile = Path.Combine(MyProject.Application.Info.DirectoryPath, "demo.xml");

    public DemoTests()
    {
        // Redirected before Show so output written while the form loads is captured too.
        Console.SetOut(stdout);
        form.Show();
    }

    public void Dispose()
    {
        // MyProject.Forms holds RetrieveStBrowser across tests, so it is disposed here along with
        // the form.
        MyProject.Forms.RetrieveStBrowser.Dispose();
        form.Dispose();
        Console.SetOut(console);
    }

    string[] Log => form.List1.Items.Cast<string>().ToArray();

    void Open()
    {
        form.Command3.PerformClick();
        Assert.Contains("ob.Open()  0", Log);
    }

    [Fact]
    public void WindowOpensWithTheStatisticsNamesAndTheControlMade()
    {
        Assert.StartsWith("UnifiedPOSVersion,DeviceCategory,", form.txtRetrieveSt.Text);
        Assert.Equal(1, form.Caldanex_LD1.CtlState);
    }

    [Fact]
    public void OpenClaimsEnablesLogsAndEnablesStatistics()
    {
        // Disabled first so the later assertion shows that Open turned it on.
        form.cmdRetrieveSt.Enabled = false;
        Open();
        // Open claims and then enables, with status update 2001 logged between the claim and the
        // enable.
        Assert.Equal(new[] { "ob.Open()  0", "ob.Claim()  0", "Claimed True", "SU--> 2001", "DeviceEnabled True" }, Log.Take(5));
        Assert.Contains("CapBrightness True", Log);
        Assert.Contains("ResultCode  0", Log);
        Assert.True(form.cmdRetrieveSt.Enabled);
        Assert.Contains("LineDisplay enabled", stdout.ToString());
    }

    [Fact]
    public void OpenWithAnUnknownNameLogsFailureCodesAndLaterCallsTheirs()
    {
        // With an empty device name Open returns 109 and every later call, Claim included, logs
        // 101.
        form.Text1.Text = "";
        form.Command3.PerformClick();
        Assert.Equal(new[] { "ob.Open()  109", "ob.Claim()  101", "Claimed False", "DeviceEnabled False" }, Log.Take(4));
        Assert.False(form.cmdRetrieveSt.Enabled);
        form.Command1.PerformClick();
        Assert.Contains("ob.DisplayTextAt() 101", Log);
        form.Command4.PerformClick();
        Assert.Contains("ob.Close() 101", Log);
    }

    [Fact]
    public void CheckHealthLogsEachCallAndShowsTheTextOnRowOne()
    {
        Open();
        form.Command1.PerformClick();
        Assert.Equal(new[] { "ob.Init() 0", "ob.ClearText() 0", "ob.checkhealth() 0", "ob.VSMode() 0", "ob.SetCounter() 0", "ob.DispCounter() 0", "ob.DisplayTextAt() 0" }, Log.Skip(Log.Length - 7));
        Assert.Contains("External HCheck", form.Caldanex_LD1.CheckHealthText);
        // Both rows are 20 columns wide: row 0 holds the counter right-aligned, row 1 the text
        // padded; carriage returns are removed before comparing.
        Assert.EndsWith("LineDisplay row 0: |                   0|\nLineDisplay row 1: |Caldanex OPOS Demo  |\n", stdout.ToString().Replace("\r", ""));
        Assert.Contains("LineDisplay brightness 70", stdout.ToString());
    }

    [Fact]
    public void CloseReleasesAndCloses()
    {
        Open();
        form.Command4.PerformClick();
        // The log ends with an empty entry, and the control keeps CtlState 1 after Close.
        Assert.Equal(new[] { "SU--> 2002", "ob.Release() 0", "ob.Close() 0", "" }, Log.Skip(Log.Length - 4));
        Assert.Equal(1, form.Caldanex_LD1.CtlState);
    }

    [Fact]
    public void ExitClosesTheDeviceAndEndsTheProgram()
    {
        string self = new Uri(typeof(DemoTests).Assembly.CodeBase).LocalPath;
        // UseShellExecute must be false to redirect; output and error share one buffer, locked
        // because the handlers run on other threads.
        var start = new ProcessStartInfo("mono", "\"" + self + "\"")
        {
            UseShellExecute = false,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
        };
        var output = new System.Text.StringBuilder();
        using (Process program = Process.Start(start))
        {
            program.OutputDataReceived += (s, e) => { lock (output) output.Append(e.Data).Append('\n'); };
            program.BeginOutputReadLine();
            program.ErrorDataReceived += (s, e) => { lock (output) output.Append(e.Data).Append('\n'); };
            program.BeginErrorReadLine();
            // A process still running after the timed wait is killed; the untimed WaitForExit then
            // lets the redirected output finish arriving.
            bool ended = program.WaitForExit(60000);
            if (!ended)
                program.Kill();
            Assert.True(ended);
            program.WaitForExit();
            // Exit code 0 shows that Exit ended the process before Main's last lines ran.
            Assert.True(program.ExitCode == 0, output.ToString());
            Assert.Contains("LineDisplay released\nLineDisplay closed\n", output.ToString());
            Assert.DoesNotContain("still running", output.ToString());
        }
    }

    // Run by ExitClosesTheDeviceAndEndsTheProgram: opens the device from the program's form and clicks Exit.
    static int Main()
    {
        Form1 program = MyProject.Forms.Form1;
        program.Show();
        program.Command3.PerformClick();
        program.Command2.PerformClick();
        // Reached only if Exit returned without ending the program, failing the test with this
        // text and code 1.
        Console.WriteLine("still running");
        return 1;
    }

    [Fact]
    public void RetrieveStatisticsWritesTheReportAndShowsItEachTime()
    {
        Open();
        form.cmdRetrieveSt.PerformClick();
        string report = File.ReadAllText(xmlFile);
        Assert.Contains("<DeviceCategory>LineDisplay</DeviceCategory>", report);
        // One Open gives OnlineTransitionCount 1; the report uses CRLF and two-space indents.
        Assert.Contains("<Name>OnlineTransitionCount</Name>\r\n  <Value>1</Value>", report);
        Assert.Equal(report, MyProject.Forms.RetrieveStBrowser.brwWebBrowser.Text);

        MyProject.Forms.RetrieveStBrowser.Close();
        form.txtRetrieveSt.Text = "DeviceCategory";
        // After the browser is closed, a run naming only DeviceCategory writes a shorter report
        // and shows the browser again.
        form.cmdRetrieveSt.PerformClick();
        string shorter = File.ReadAllText(xmlFile);
        Assert.EndsWith("<DeviceCategory>LineDisplay</DeviceCategory>\r\n </Equipment>\r\n</UPOSStat>\r\n", shorter);
        Assert.Equal(shorter, MyProject.Forms.RetrieveStBrowser.brwWebBrowser.Text);
    }

    [Fact]
    public void RetrieveStatisticsFailureShowsTheErrorBoxAndLeavesTheFile()
    {
        Open();
        File.WriteAllText(xmlFile, "earlier report");
        form.txtRetrieveSt.Text = "NoSuchStatistic";
        string shown = null;
        // The error box is modal, so this timer ticks inside its message loop, records the caption
        // of every form other than the test's own and closes it.
        var closer = new Timer { Interval = 200 };
        closer.Tick += (s, e) =>
        {
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f != form).ToArray())
            {
                shown = box.Text;
                box.Close();
            }
        };
        closer.Start();
        form.cmdRetrieveSt.PerformClick();
        closer.Dispose();
        Assert.Equal("CashDrawer", shown);
        // The failed run leaves the earlier file untouched.
        Assert.Equal("earlier report", File.ReadAllText(xmlFile));
    }

    [Fact]
    public void CallsBeforeTheControlIsMadeThrowInvalidActiveXState()
    {
        // Never shown, so its control is never made.
        using (var unshown = new Form1())
            Assert.Throws<InvalidActiveXStateException>(() => unshown.Caldanex_LD1.Open("LD Demo"));
    }
}
