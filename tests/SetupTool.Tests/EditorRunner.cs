// Test helper: the image editor opened by MainForm's btnImageProcessing_Click on an album JPEG made for the run, driven
// step by step on its own UI thread, with the small reflection helpers the editor's tests share.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GraphicDisplay_SetupTool;
using Xunit;

namespace SetupTool.Tests
{
    public abstract class EditorRunner
    {
        protected const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        protected static object Get(object owner, string name)
        {
            return owner.GetType().GetField(name, Any).GetValue(owner);
        }

        protected static void Click(object owner, string button)
        {
            ((Button)Get(owner, button)).PerformClick();
        }

        protected static Bitmap Image(ImageProcessingForm editor)
        {
            return (Bitmap)typeof(ImageProcessingForm).GetProperty("InternalCurrentBitmap", Any).GetValue(editor);
        }

        // The last item of the first album: the one the run added.
        protected static object LastItem(MainForm main)
        {
            System.Collections.IList items = (System.Collections.IList)Get(((System.Collections.IList)Get(main, "ImageAlbumCollection"))[0], "ImageListCollection");
            return items[items.Count - 1];
        }

        // Makes MainForm as Program does, adds a width x height JPEG painted by paint to the first album and runs
        // btnImageProcessing_Click on it. A timer answers message boxes (keeping "caption: text" in messages; a first
        // step may clear those of the start) and posts each step once it is ready and the step before has settled, so
        // that a step that opens a dialog does not hold the timer. A step that fails, or waits over 20 s, closes every
        // dialog. After the editor closes, after(main, album file) checks what was saved.
        protected static void RunEditor(int width, int height, Action<Graphics> paint, List<string> messages,
            Func<ImageProcessingForm, (Func<bool> ready, Action act)[]> makeSteps, Action<MainForm, string> after)
        {
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                MainForm main = null;
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                string path = Path.Combine(Path.GetTempPath(), "editor-album-" + Guid.NewGuid().ToString("N") + ".jpg");
                try
                {
                    main = new MainForm();
                    main.FormClosed -= (FormClosedEventHandler)Delegate.CreateDelegate(typeof(FormClosedEventHandler), main, "MainForm_FormClosed");
                    MainForm owner = main;
                    (Func<bool> ready, Action act)[] steps = makeSteps((ImageProcessingForm)Get(main, "ImageProcessingDialog"));
                    int next = 0;
                    DateTime settled = DateTime.Now;
                    Action<Exception> fail = e =>
                    {
                        error = error ?? (e is TargetInvocationException ? e.InnerException : e);
                        next = steps.Length;
                        foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != owner).ToArray())
                        {
                            open.DialogResult = DialogResult.Cancel;
                        }
                    };
                    timer.Tick += (s, e) =>
                    {
                        foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.DialogResult == DialogResult.None).ToArray())
                        {
                            messages.Add(open.Text + ": " + open.GetType().GetField("msgbox_text", Any).GetValue(open));
                            open.DialogResult = DialogResult.OK;
                        }
                        if (next >= steps.Length || DateTime.Now < settled.AddMilliseconds(200))
                        {
                            return;
                        }
                        if (steps[next].ready())
                        {
                            Action act = steps[next++].act;
                            settled = DateTime.Now;
                            owner.BeginInvoke((Action)(() =>
                            {
                                try { act(); }
                                catch (Exception failure) { fail(failure); }
                            }));
                        }
                        else if (DateTime.Now > settled.AddSeconds(20))
                        {
                            fail(new TimeoutException("step " + next + " never became ready; messages: " + String.Join(" | ", messages)));
                        }
                    };
                    timer.Start();
                    main.Show();
                    Application.DoEvents();
                    using (Bitmap picture = new Bitmap(width, height))
                    {
                        using (Graphics graphics = Graphics.FromImage(picture))
                        {
                            paint(graphics);
                        }
                        picture.Save(path, ImageFormat.Jpeg);
                    }
                    ComboBox albums = (ComboBox)Get(main, "comboUserAlbums");
                    if (albums.Items.Count == 0)
                    {
                        typeof(MainForm).GetMethod("RefreshGraphicSettingControls", Any).Invoke(main, null);
                    }
                    albums.SelectedIndex = 0;
                    Type operation = typeof(MainForm).GetNestedType("EnumImageListOperation", Any);
                    typeof(MainForm).GetMethod("ImageListOperation", Any).Invoke(main, new object[] { Enum.Parse(operation, "AddToLast"), -1, path });
                    typeof(MainForm).GetMethod("btnImageProcessing_Click", Any).Invoke(main, new object[] { null, EventArgs.Empty });
                    if (error == null)
                    {
                        Assert.Equal(steps.Length, next);
                        object item = LastItem(main);
                        after(main, Path.Combine((string)Get(item, "PathName"), (string)Get(item, "FileName")).Replace('\\', Path.DirectorySeparatorChar));
                    }
                }
                catch (Exception e)
                {
                    error = error ?? (e is TargetInvocationException ? e.InnerException : e);
                }
                finally
                {
                    timer.Stop();
                    File.Delete(path);
                    if (main != null)
                    {
                        main.Dispose();
                    }
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            if (!thread.Join(120000))
            {
                throw new TimeoutException("the editor did not close");
            }
            if (error != null)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(error).Throw();
            }
        }
    }
}
