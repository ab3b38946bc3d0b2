/*
 * Starts the main window with visual styles enabled and turns any exception that escapes it into a
 * single warning box.
 */
using System;
using System.Windows.Forms;

namespace GraphicDisplay_SetupTool
{
    static class Program
    {
        /// <summary>
        /// 해당 응용 프로그램의 주 진입점입니다.
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new MainForm());
            }
            catch (Exception)
            {
                // The exception details are discarded. Once this box is dismissed, Main returns
                // and the process ends.
                MessageBox.Show("Unknown Error!!", "Application Exception", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }
    }
}
