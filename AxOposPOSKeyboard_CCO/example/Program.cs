using System;
using System.ComponentModel;
using System.Windows.Forms;
using AxOposPOSKeyboard_CCO;
using OposPOSKeyboard_CCO;

namespace AxOposPOSKeyboard_CCO.Example
{
	/// Hosts AxOPOSPOSKeyboard on a form and prints each of its four events. The stand-in keyboard
	/// behind it reports power online (StatusUpdateEvent), then the keys given on the command line are
	/// pressed on it (as a user's hand would; DataEvent, or ErrorEvent for a key without a code), then
	/// it raises a DirectIOEvent. The handlers write back: the error handler asks for a retry, and a
	/// clear when the retry fails again; the DirectIO handler returns the count and codes of the keys read.
	/// Usage: POSKeyboardExample.exe KEY ...   (keys 0-9, A-Z, Enter, Esc have codes)
	static class Program
	{
		const int OPOS_SUE_POWER_ONLINE = 2001;

		[STAThread]
		static void Main(string[] args)
		{
			if (args.Length == 0)
			{
				Console.Error.WriteLine("usage: POSKeyboardExample.exe KEY ...");
				Environment.Exit(2);
			}
			var form = new Form { Text = "POS keyboard example" };
			var keyboard = new AxOPOSPOSKeyboard();
			((ISupportInitialize)keyboard).BeginInit();
			form.Controls.Add(keyboard);
			((ISupportInitialize)keyboard).EndInit();

			string codes = "";
			int read = 0;
			bool retried = false;
			keyboard.DataEvent += (sender, e) =>
			{
				Console.WriteLine("DataEvent: status " + e.status);
				codes += (codes.Length > 0 ? " " : "") + e.status;
				read++;
			};
			keyboard.ErrorEvent += (sender, e) =>
			{
				e.pErrorResponse = retried ? OPOSPOSKeyboard.OPOS_ER_CLEAR : OPOSPOSKeyboard.OPOS_ER_RETRY;
				retried = !retried;
				Console.WriteLine("ErrorEvent: result code " + e.resultCode + ", extended " + e.resultCodeExtended +
					", locus " + e.errorLocus + "; response set to " + e.pErrorResponse);
			};
			keyboard.StatusUpdateEvent += (sender, e) => Console.WriteLine("StatusUpdateEvent: " + e.data);
			keyboard.DirectIOEvent += (sender, e) =>
			{
				Console.WriteLine("DirectIOEvent: event " + e.eventNumber + ", data " + e.pData + ", string \"" + e.pString + "\"");
				e.pData = read;
				e.pString = codes;
			};
			form.Shown += (sender, e) =>
			{
				var device = (OPOSPOSKeyboard)keyboard.GetOcx();
				device.RaiseStatusUpdate(OPOS_SUE_POWER_ONLINE);
				foreach (string key in args)
					device.Press(key);
				device.RaiseDirectIO(1, 0, "");
				form.Close();
			};
			Application.Run(form);
		}
	}
}
