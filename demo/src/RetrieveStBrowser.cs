/*
 * Shows the text of demo.xml from the application's folder when the form loads.
 */
using System;
using System.Windows.Forms;

namespace demo {
    internal partial class RetrieveStBrowser : System.Windows.Forms.Form {
        /// <summary>
        /// Runs on the form's Load event, which the constructor subscribes before
        /// InitializeComponent.
        /// </summary>
        private void RetrieveStBrowser_Load(object eventSender, EventArgs eventArgs) {
            string XmlPath = demo.My.MyProject.Application.Info.DirectoryPath + @"\demo.xml";
            brwWebBrowser.Text = System.IO.File.ReadAllText(XmlPath);
        }
    }
}
