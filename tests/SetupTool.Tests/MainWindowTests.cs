// Issue 6: the setup tool's main window made and shown as Program does it, with LanguageResource's texts on its
// controls: the port button's text and the status bar's help texts. (Default.xml beside the test host is left as the
// other tests leave it: the first start without it was checked from the real start.)
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Resources;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using GraphicDisplay_SetupTool;
using Xunit;

// the tests here each run a window on a thread of their own: one at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SetupTool.Tests
{
    /// <summary>
    /// This class builds MainForm on its own STA thread. It answers any message box and compares
    /// control texts with the resource strings.
    /// </summary>
    public class MainWindowTests
    {
        /// <summary>
        /// Controls are private fields of MainForm and are read by reflection.
        /// </summary>
        private static Control Field(MainForm main, string name)
        {
            return (Control)typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main);
        }

        [Fact]
        public void MainWindowShowsTheLanguageResourceTexts()
        {
            // The expected strings are read from the tool's own assembly, so the test follows any
            // change to the resource.
            ResourceManager texts = new ResourceManager("GraphicDisplay_SetupTool.LanguageResource", typeof(MainForm).Assembly);
            List<string> messages = new List<string>();
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                MainForm main = null;
                // While a message box is open it runs its own modal loop. This timer ticks within
                // it and closes each box, keeping its caption and text for the timeout message.
                System.Windows.Forms.Timer answerer = new System.Windows.Forms.Timer { Interval = 50 };
                answerer.Tick += (s, e) =>
                {
                    foreach (Form open in Application.OpenForms)
                    {
                        if (open.GetType().Name == "MessageBoxForm" && open.DialogResult == DialogResult.None)
                        {
                            messages.Add(open.Text + ": " + open.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(open));
                            open.DialogResult = DialogResult.OK;
                        }
                    }
                };
                try
                {
                    // The timer starts before MainForm is made, so a box shown while the form is
                    // being built is already answered.
                    answerer.Start();
                    main = new MainForm();
                    // MainForm_FormClosed ends the process: the test host must live on
                    main.FormClosed -= (FormClosedEventHandler)Delegate.CreateDelegate(typeof(FormClosedEventHandler), main, "MainForm_FormClosed");
                    main.Show();
                    // Pending window messages are handled before the controls are checked.
                    Application.DoEvents();

                    // The port button must show its "open" text, from ControlText_btnComPortOpen.
                    Assert.Equal(texts.GetString("ControlText_btnComPortOpen"), Field(main, "btnComPort").Text);
                    Control statusBar = Field(main, "lblStatusBar");
                    foreach (string[] help in new[]
                    {
                        new[] { "btnComPort", "HelpDescription_btnComPort" },
                        new[] { "comboBaudRate", "HelpDescription_comboBaudRate" },
                        new[] { "numericLineCount", "HelpDescription_numericLineCount" },
                        new[] { "tbxPDFontColorR", "HelpDescription_tbxColorR_NotAllowIllegal" },
                        new[] { "tbxPDLineFontColorB", "HelpDescription_tbxColorB_AllowIllegal" },
                        new[] { "radioScreenSaverRunningOn", "HelpDescription_radioScreenSaverRunningOn" },
                    })
                    {
                        Control control = Field(main, help[0]);
                        // Invoking OnMouseEnter raises MouseEnter without a real pointer. The
                        // status bar must then show that control's help text.
                        typeof(Control).GetMethod("OnMouseEnter", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
                        Assert.Equal(texts.GetString(help[1]), statusBar.Text);
                        typeof(Control).GetMethod("OnMouseLeave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
                        // Leaving must clear the status bar to an empty string.
                        Assert.Equal("", statusBar.Text);
                    }
                }
                catch (Exception e)
                {
                    // The failure is kept and rethrown on the test's thread, because an exception
                    // on this thread would not fail the test.
                    error = e;
                }
                finally
                {
                    answerer.Stop();
                    if (main != null)
                    {
                        main.Dispose();
                    }
                }
            });
            // Windows Forms needs a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // After 60 s the test fails, and the texts of the boxes answered so far are listed.
            if (!thread.Join(60000))
            {
                throw new TimeoutException("the main window did not open; messages: " + string.Join(" | ", messages));
            }
            if (error != null)
            {
                // Rethrowing through ExceptionDispatchInfo keeps the failure's first stack trace.
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }
    }
}
