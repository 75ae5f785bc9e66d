using System;
using System.Diagnostics;
using System.Threading;
using BelraRo;
using DeviceStandIn;

/// <summary>
/// A device stand-in on a free loopback port and a callavia_device connected to it, linked and
/// with the whole configuration loaded (OnDateEvent seen).
/// </summary>
public sealed class DeviceFixture : IDisposable
{
    public readonly ControlDevice StandIn = new ControlDevice(0);
    public readonly callavia_device Device = new callavia_device();

    public DeviceFixture()
    {
        var loaded = new ManualResetEventSlim();
        Device.OnDateEvent += (s, e) => loaded.Set();
        StandIn.Start();
        Device.Connect("127.0.0.1", null, (ushort)StandIn.Port);
        if (!loaded.Wait(10000) || !Device.Linked || !Device.OnDate)
        {
            Dispose();
            throw new TimeoutException("the device stand-in did not load");
        }
    }

    public static bool WaitFor(Func<bool> done, int ms = 5000)
    {
        var clock = Stopwatch.StartNew();
        while (!done())
        {
            if (clock.ElapsedMilliseconds > ms) return false;
            Thread.Sleep(20);
        }
        return true;
    }

    public void Dispose()
    {
        Device.Dispose();
        StandIn.Dispose();
    }
}
