/*
 * Drives an ActiveX keylock through its Windows Forms host from the command line. Main parses the
 * positions and places the control on a form. Once the form is shown, Run opens, claims and
 * enables the device. For each position it then starts a thread that turns the key while the UI
 * thread blocks in WaitForKeylockChange. Status updates reach the subscribed handler, and the form
 * closes when Run returns.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AxOposKeylock_CCO;
using OposKeylock_CCO;

namespace AxOposKeylock_CCO.Example
{
	/// Hosts AxOPOSKeylock on a form, opens, claims and enables the keylock named on the command line,
	/// turns the stand-in's key to each position given (as a user's hand would), and prints each
	/// StatusUpdateEvent and what WaitForKeylockChange returns; then releases and closes.
	/// Usage: KeylockExample.exe DEVICENAME [POSITION ...]   (positions 1 lock, 2 normal, 3 supervisor)
	static class Program
	{
		const int WaitMilliseconds = 5000;

		[STAThread]
		static void Main(string[] args)
		{
			if (args.Length == 0)
			{
				Console.Error.WriteLine("usage: KeylockExample.exe DEVICENAME [POSITION ...]");
				Environment.Exit(2);
			}
			// Parsing happens before any window exists, so a non-numeric position throws
			// FormatException at once; the arguments KL 2 3 give positions {2, 3}.
			int[] positions = args.Skip(1).Select(int.Parse).ToArray();
			var form = new Form { Text = "Keylock example" };
			var keylock = new AxOPOSKeylock();
			((ISupportInitialize)keylock).BeginInit();
			form.Controls.Add(keylock);
			((ISupportInitialize)keylock).EndInit();
			keylock.StatusUpdateEvent += (sender, e) => Console.WriteLine("StatusUpdateEvent: " + e.data);
			// Run waits for Shown because the wrapper throws InvalidActiveXStateException until
			// the control has been created and attached.
			form.Shown += (sender, e) =>
			{
				Application.DoEvents();
				Run(keylock, args[0], positions);
				form.Close();
			};
			Application.Run(form);
		}

		static void Run(AxOPOSKeylock keylock, string deviceName, int[] positions)
		{
			Console.WriteLine("Open(\"" + deviceName + "\"): " + keylock.Open(deviceName));
			Console.WriteLine("ClaimDevice(1000): " + keylock.ClaimDevice(1000));
			keylock.DeviceEnabled = true;
			Console.WriteLine("DeviceEnabled = true: " + keylock.ResultCode);
			Console.WriteLine("DeviceDescription: " + keylock.DeviceDescription);
			Console.WriteLine("PositionCount: " + keylock.PositionCount + ", CapKeylockType: " + keylock.CapKeylockType);
			Console.WriteLine("KeyPosition: " + keylock.KeyPosition);
			var key = (OPOSKeylock)keylock.GetOcx();
			foreach (int position in positions)
			{
				var hand = new Thread(() =>
				{
					// The delay lets WaitForKeylockChange start blocking before the key turns.
					Thread.Sleep(200);
					Console.WriteLine("turning the key to " + position);
					try { key.TurnKey(position); }
					catch (ArgumentOutOfRangeException) { Console.WriteLine("the key has no position " + position); }
				});
				hand.Start();
				int rc = keylock.WaitForKeylockChange(position, WaitMilliseconds);
				// Joining makes sure the turn has finished before KeyPosition is printed and the
				// next position begins.
				hand.Join();
				Console.WriteLine("WaitForKeylockChange(" + position + ", " + WaitMilliseconds + "): " + rc + ", KeyPosition: " + keylock.KeyPosition);
			}
			Console.WriteLine("ReleaseDevice(): " + keylock.ReleaseDevice());
			Console.WriteLine("Close(): " + keylock.Close());
			Console.WriteLine("ClaimDevice(1000) on the closed device: " + keylock.ClaimDevice(1000));
		}
	}
}
