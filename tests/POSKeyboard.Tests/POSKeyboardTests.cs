using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AxOposPOSKeyboard_CCO;
using OposPOSKeyboard_CCO;
using Xunit;

// AxOPOSPOSKeyboard on a shown form, the stand-in keyboard behind it: each event kind reaches the
// wrapper's subscribers, and what a handler writes back reaches the device.
public class POSKeyboardTests : IDisposable
{
	readonly Form form = new Form();
	readonly AxOPOSPOSKeyboard keyboard = new AxOPOSPOSKeyboard();
	readonly OPOSPOSKeyboard device;

	public POSKeyboardTests()
	{
		form.Controls.Add(keyboard);
		form.Show();
		device = (OPOSPOSKeyboard)keyboard.GetOcx();
	}

	public void Dispose()
	{
		form.Dispose();
	}

	[Fact]
	public void KeyPressRaisesDataEventWithTheKeysCode()
	{
		var seen = new List<int>();
		keyboard.DataEvent += (sender, e) => { Assert.Same(keyboard, sender); seen.Add(e.status); };
		device.Press("7");
		device.Press("Enter");
		Assert.Equal(new[] { '7', 13 }, seen);
	}

	[Fact]
	public void ErrorResponseFromHandlerIsActedOnByTheDevice()
	{
		var data = new List<int>();
		int errors = 0;
		keyboard.DataEvent += (sender, e) => data.Add(e.status);
		keyboard.ErrorEvent += (sender, e) =>
		{
			errors++;
			Assert.Equal(OPOSPOSKeyboard.OPOS_EL_INPUT, e.errorLocus);
			Assert.Equal(OPOSPOSKeyboard.OPOS_ER_CLEAR, e.pErrorResponse);
			if (errors == 1)
			{
				// Retry once the key has a code: the device reads it again and reports it.
				device.Keys["F1"] = 0x70;
				e.pErrorResponse = OPOSPOSKeyboard.OPOS_ER_RETRY;
			}
		};
		device.Press("F1");
		Assert.Equal(new[] { 0x70 }, data);

		// Left at clear, the key is dropped without data.
		device.Press("F2");
		Assert.Equal(2, errors);
		Assert.Equal(new[] { 0x70 }, data);
		Assert.Equal(OPOSPOSKeyboard.OPOS_ER_CLEAR, device.LastErrorResponse);
	}

	[Fact]
	public void DirectIOHandlerWriteBackReachesTheDevice()
	{
		keyboard.DirectIOEvent += (sender, e) =>
		{
			Assert.Equal(new object[] { 5, 10, "in" }, new object[] { e.eventNumber, e.pData, e.pString });
			e.pData = 42;
			e.pString = "out";
		};
		device.RaiseDirectIO(5, 10, "in");
		Assert.Equal(42, device.DirectIOData);
		Assert.Equal("out", device.DirectIOString);
	}

	[Fact]
	public void StatusUpdateReachesSubscribersUntilTheControlIsDisposed()
	{
		var seen = new List<int>();
		keyboard.StatusUpdateEvent += (sender, e) => seen.Add(e.data);
		device.RaiseStatusUpdate(2001);
		form.Dispose();
		device.RaiseStatusUpdate(2002);
		Assert.Equal(new[] { 2001 }, seen);
	}
}
