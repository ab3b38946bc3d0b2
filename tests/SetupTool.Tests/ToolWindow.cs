// Test helper: the setup tool's MainForm made as Program makes it, run on one UI thread for all tests, with its
// message boxes answered (Yes / OK, their texts kept) and its file dialogs (open and save) given the files a test names.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using GraphicDisplay_SetupTool;

namespace SetupTool.Tests
{
    public static class Ui
    {
        private static BlockingCollection<Action> work;

        // Runs the test body on the UI thread; a body that hangs fails after a minute and the next test gets a new thread.
        public static void Run(Action body)
        {
            if (work == null)
            {
                BlockingCollection<Action> queue = work = new BlockingCollection<Action>();
                Thread thread = new Thread(() => { foreach (Action action in queue.GetConsumingEnumerable()) action(); }) { IsBackground = true };
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
            }
            Exception error = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            work.Add(() =>
            {
                try { body(); }
                catch (Exception e) { error = e; }
                finally { done.Set(); }
            });
            if (!done.Wait(60000))
            {
                work = null;
                throw new TimeoutException("the UI thread did not finish the test");
            }
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }
    }

    public sealed class ToolWindow : IDisposable
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        private static readonly string[] FileDialogs = { "OpenFileDialog", "SaveFileDialog" };
        public readonly MainForm Form;
        public readonly List<string> Messages = new List<string>();
        // the colour the next colour picker (ColorSelection) is given, by its button's name (btnColor_<name>)
        public string ColorToPick;
        private readonly Queue<string[]> filesToOpen = new Queue<string[]>();
        private DateTime dialogSeen = DateTime.MaxValue;
        private bool dialogAnswered;
        private readonly System.Windows.Forms.Timer answerer = new System.Windows.Forms.Timer { Interval = 50 };

        public static string ProgramFolder
        {
            get { return Application.StartupPath; }
        }

        public ToolWindow()
        {
            answerer.Tick += Answer;
            answerer.Start();
            Form = new MainForm();
            foreach (string dialog in FileDialogs) Get<FileDialog>(dialog).FileOk += (s, e) => dialogAnswered = false;
            // MainForm_FormClosed ends the process (Environment.Exit): the test host must live on
            Form.FormClosed -= (FormClosedEventHandler)Delegate.CreateDelegate(typeof(FormClosedEventHandler), Form, "MainForm_FormClosed");
            Form.Show();
            Pump(() => false, 300);
        }

        public T Get<T>(string name)
        {
            return (T)typeof(MainForm).GetField(name, Any).GetValue(Form);
        }

        public object Call(string method, params object[] args)
        {
            return typeof(MainForm).GetMethods(Any).First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(Form, args);
        }

        public string Text(string control)
        {
            return Get<Control>(control).Text;
        }

        public void SetText(string control, string text)
        {
            Get<Control>(control).Text = text;
        }

        public void Tab(string page)
        {
            Get<TabControl>("tabControl1").SelectedTab = Get<TabPage>(page);
            Pump(() => false, 50);
        }

        public void Click(string button)
        {
            Get<Button>(button).PerformClick();
            Pump(() => false, 50);
        }

        // Lets the window run (timers, replies) until the condition holds or the time is up.
        public bool Pump(Func<bool> until, int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (true)
            {
                Application.DoEvents();
                if (until()) return true;
                if (DateTime.Now > end) return false;
                Thread.Sleep(10);
            }
        }

        public bool WaitMessage(string text, int milliseconds)
        {
            return Pump(() => Messages.Any(m => m.Contains(text)), milliseconds);
        }

        // The files the next file dialog is given (from the folder it starts in).
        public void Choose(params string[] files)
        {
            filesToOpen.Enqueue(files);
            foreach (string dialog in FileDialogs) Get<FileDialog>(dialog).InitialDirectory = Path.GetDirectoryName(files[0]);
        }

        // Opens the port the display line made.
        public void Open(DisplayLine line)
        {
            Pump(() => Get<ComboBox>("cmbPortName").Items.Contains(line.PortName), 3000);
            Get<ComboBox>("cmbPortName").SelectedItem = line.PortName;
            Click("btnComPort");
        }

        private void Answer(object sender, EventArgs e)
        {
            foreach (Form open in Application.OpenForms.Cast<Form>().ToArray())
            {
                Type type = open.GetType();
                if (type.Name == "MessageBoxForm")
                {
                    Messages.Add(open.Text + ": " + type.GetField("msgbox_text", Any).GetValue(open));
                    MessageBoxButtons buttons = (MessageBoxButtons)type.GetField("msgbox_buttons", Any).GetValue(open);
                    open.DialogResult = buttons == MessageBoxButtons.YesNo ? DialogResult.Yes : DialogResult.OK;
                }
                else if (open is ColorSelection && open.Visible && ColorToPick != null)
                {
                    Control[] chosen = open.Controls.Find("btnColor_" + ColorToPick, true);
                    ColorToPick = null;
                    open.BeginInvoke(new Action(() =>
                    {
                        ((Button)chosen[0]).PerformClick();
                        ((Button)open.Controls.Find("btnHide", true)[0]).PerformClick();
                    }));
                }
                else if (FileDialogs.Select(Get<FileDialog>).FirstOrDefault(d => open == typeof(CommonDialog).GetField("form", Any).GetValue(d)) is FileDialog dialog)
                {
                    // Mono's file dialog must have settled (its file list read) before it takes a name
                    if (dialogAnswered) continue;
                    if (dialogSeen == DateTime.MaxValue) dialogSeen = DateTime.Now;
                    if ((DateTime.Now - dialogSeen).TotalMilliseconds < 500) continue;
                    dialogAnswered = true;
                    dialogSeen = DateTime.MaxValue;
                    if (filesToOpen.Count == 0)
                    {
                        dialogAnswered = false;
                        open.DialogResult = DialogResult.Cancel;
                        continue;
                    }
                    string[] files = filesToOpen.Dequeue();
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(dialog)).Text =
                        files.Length == 1 ? files[0] : string.Join(" ", files.Select(f => "\"" + f + "\""));
                    // clicked after this tick, so that a message box the dialog may show is answered too
                    open.BeginInvoke(new Action(() => typeof(FileDialog).GetMethod("OnClickOpenSaveButton", Any).Invoke(dialog, new object[] { null, EventArgs.Empty })));
                }
            }
        }

        public void Dispose()
        {
            answerer.Stop();
            object port = Get<object>("ConnectedComPort");
            port.GetType().GetMethod("Close").Invoke(port, null);
            if (!Form.IsDisposed) Form.Dispose();
        }
    }
}
