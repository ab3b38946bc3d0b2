/*
 * Exercises the AxOPOSKeylock wrapper on a form: opening, claiming and enabling, reading the key
 * position, status update events, waiting for a key change, DirectIO write-back, and the codes
 * after Close. Each test gets a new form and wrapper; tests that need the control call Enabled
 * first, and the object from GetOcx is what turns the key.
 */
extern alias keylock;

using System;
using System.Threading;
using System.Windows.Forms;
using AxOposKeylock_CCO;
using OposKeylock_CCO;
using Xunit;
using InvalidActiveXStateException = keylock::System.Windows.Forms.AxHost.InvalidActiveXStateException;

public class KeylockTests : IDisposable
{
    readonly Form form = new Form();
    readonly AxOPOSKeylock keylock = new AxOPOSKeylock();

    public void Dispose() => form.Dispose();

    // Hosts the wrapper on a shown form (which makes the stand-in behind it), then opens, claims and enables it.
    OPOSKeylock Enabled()
    {
        form.Controls.Add(keylock);
        form.Show();
        Assert.Equal(0, keylock.Open("Keylock1"));
        Assert.Equal(0, keylock.ClaimDevice(1000));
        keylock.DeviceEnabled = true;
        Assert.Equal(0, keylock.ResultCode);
        // GetOcx returns the object behind the wrapper, whose TurnKey the tests use to turn the
        // key.
        return (OPOSKeylock)keylock.GetOcx();
    }

    [Fact]
    public void OpenClaimEnableAndReadTheKeyPosition()
    {
        OPOSKeylock key = Enabled();
        Assert.True(keylock.Claimed);
        Assert.True(keylock.DeviceEnabled);
        Assert.Equal("Keylock1", keylock.DeviceName);
        key.TurnKey(3);
        Assert.Equal(3, keylock.KeyPosition);
    }

    [Fact]
    public void KeyTurnReachesStatusUpdateSubscribersWhileEnabled()
    {
        OPOSKeylock key = Enabled();
        var seen = new System.Collections.Generic.List<int>();
        keylock.StatusUpdateEvent += (sender, e) => { Assert.Same(keylock, sender); seen.Add(e.data); };
        key.TurnKey(2);
        keylock.DeviceEnabled = false;
        key.TurnKey(3);
        // The turn made after disabling reaches no handler.
        Assert.Equal(new[] { 2 }, seen);
    }

    [Fact]
    public void WaitForKeylockChangeReturnsOnTheTurnAndTimesOutWithout()
    {
        OPOSKeylock key = Enabled();
        // Turns the key after 100 ms on another thread while the wait, allowed 5000 ms, blocks; a
        // later 100 ms wait with no turn returns 112, which ResultCode also keeps.
        var hand = new Thread(() => { Thread.Sleep(100); key.TurnKey(2); });
        hand.Start();
        Assert.Equal(0, keylock.WaitForKeylockChange(2, 5000));
        Assert.True(hand.Join(5000));
        Assert.Equal(2, keylock.KeyPosition);
        Assert.Equal(112, keylock.WaitForKeylockChange(0, 100));
        Assert.Equal(112, keylock.ResultCode);
    }

    [Fact]
    public void DirectIOHandsBackWhatTheHandlerLeftInItsValues()
    {
        Enabled();
        keylock.DirectIOEvent += (sender, e) => { e.pData = e.eventNumber + e.pData; e.pString = e.pString + " back"; };
        int data = 5;
        string text = "sent";
        Assert.Equal(0, keylock.DirectIO(7, ref data, ref text));
        // The handler adds event number 7 to 5, giving 12, and appends to the string; both come
        // back through the ref arguments.
        Assert.Equal(12, data);
        Assert.Equal("sent back", text);
    }

    [Fact]
    public void CallsOnAClosedDeviceFailWithTheClosedCode()
    {
        Enabled();
        Assert.Equal(0, keylock.ReleaseDevice());
        Assert.Equal(0, keylock.Close());
        Assert.Equal(101, keylock.ClaimDevice(1000));
        Assert.Equal(101, keylock.ResultCode);
    }

    [Fact]
    public void CallBeforeTheControlExistsThrows()
    {
        // Enabled is not called, so the wrapper is never hosted; the exception's message names the
        // call.
        var ex = Assert.Throws<InvalidActiveXStateException>(() => keylock.Open("Keylock1"));
        Assert.Contains("Open", ex.Message);
    }
}
