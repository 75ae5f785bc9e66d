/*
 * Tests a network discovery client, first by calling it directly and then through its window,
 * which runs on its own thread. WaitFor polls a condition while pumping Windows messages, and
 * Discover sends one request and waits for a fresh answer. InWindow opens the window modally on an
 * STA thread and waits for a populated grid before running the test body. Any failure is carried
 * back to the test thread. Private controls are reached by reflection through Get, Grid and
 * IpCell.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using DeviceStandIn;
using RalreNor;
using Xunit;
using Window = ZalriVan.formZalriVan;

// Discovery against an in-process DiscoveryDevice; Tests.dll.config points "discovery_addr" at 127.0.0.1.
// Tests that open a discovery client or stand-in share this collection, so they never run at once
// (each binds the fixed discovery ports).
[Collection("Discovery")]
public class DiscoveryTests
{
    /// <summary>
    /// Polls every 20 ms and pumps the calling thread's message queue, so events raised on that
    /// thread still run while waiting.
    /// </summary>
    private static void WaitFor(Func<bool> done, double seconds = 5)
    {
        DateTime end = DateTime.Now.AddSeconds(seconds);
        while (!done() && DateTime.Now < end)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
        // Checks once more after the deadline, so a timeout fails the test with an assertion
        // rather than returning quietly.
        Assert.True(done());
    }

    private static MELDAREL_Device_Timed Discover(RalreNor.ZalriVan discovery)
    {
        // Taken before sending, so an entry seen before this request cannot satisfy the wait.
        DateTime asked = DateTime.Now;
        discovery.SendRequest();
        WaitFor(() => discovery.GetDeviceList().Any(d => d.lastSeenData >= asked));
        // Single throws unless exactly one device is listed.
        return discovery.GetDeviceList().Single();
    }

    [Fact]
    public void Discover_ListsDeviceWithModelSerialAndIp()
    {
        using (new DiscoveryDevice())
        using (var discovery = new RalreNor.ZalriVan())
        {
            MELDAREL_Device_Timed device = Discover(discovery);
            Assert.Equal(new[] { DiscoveryDevice.Model, DiscoveryDevice.Serial, "127.0.0.1" }, new[] { device.ModelText, device.SerialNumber, device.IPAddressEffective.ToString() });
            Assert.False(device.IsDisconnected);
        }
    }

    [Fact]
    public void LoginAndConfig_ChangeTheIpTheNextDiscoverShows()
    {
        using (new DiscoveryDevice())
        using (var discovery = new RalreNor.ZalriVan())
        {
            MELDAREL_Device_Timed device = Discover(discovery);
            byte? login = null, config = null;
            discovery.SessionLoginEvent += (s, e) => login = e.Result;
            discovery.ConfigAckEvent += (s, e) => config = e.Result;
            // Login must report result 0 before the new static address is sent, and SendConfig
            // must also be acknowledged with 0.
            discovery.SendLoginReq(device);
            WaitFor(() => login == 0);
            device.IPAddressStatic = IPAddress.Parse("127.0.0.2");
            discovery.SendConfig(device);
            WaitFor(() => config == 0);
            // Once the session ends, a fresh discovery round shows the new address, 127.0.0.2.
            discovery.EndSession(false);
            Assert.Equal("127.0.0.2", Discover(discovery).IPAddressEffective.ToString());
        }
    }

    [Fact]
    public void EndSession_WithBroadcastRejectBeforeAnyLogin_ReturnsQuietly()
    {
        using (var discovery = new RalreNor.ZalriVan())
        {
            discovery.EndSession(true);
        }
    }

    [Fact]
    public void Login_ToASilentDeviceTimesOut()
    {
        using (var discovery = new RalreNor.ZalriVan())
        {
            MELDAREL_Device_Timed device;
            // The device is disposed once it has been discovered, so the login request gets no
            // answer.
            using (new DiscoveryDevice())
            {
                device = Discover(discovery);
            }
            byte? login = null;
            discovery.SessionLoginEvent += (s, e) => login = e.Result;
            discovery.SendLoginReq(device);
            // The wait allows the default 5 seconds, so the test fails if the TIMEOUT result takes
            // longer than that.
            WaitFor(() => login == (byte)ZalriVan_Protocol_Session.LoginResult.TIMEOUT);
        }
    }

    [Fact]
    public void FactoryReset_RestoresTheDefaultIp()
    {
        using (new DiscoveryDevice { Ip = IPAddress.Parse("127.0.0.3") })
        using (var discovery = new RalreNor.ZalriVan())
        {
            discovery.SendFactoryReset(Discover(discovery));
            // Each poll runs a new discovery round, so the condition reflects the device's latest
            // answer and not the entry it gave before the reset.
            WaitFor(() => Discover(discovery).IPAddressEffective.ToString() == "127.0.0.1");
        }
    }

    [Fact]
    public void Identify_MarksItFoundForItsSeconds()
    {
        using (new DiscoveryDevice())
        using (var discovery = new RalreNor.ZalriVan())
        {
            // Identify is sent with 1; FindMe must turn on and then off again, each within 5
            // seconds.
            discovery.SendIdentify(Discover(discovery), 1);
            WaitFor(() => Discover(discovery).FindMe);
            WaitFor(() => !Discover(discovery).FindMe);
        }
    }

    // Opens the window as the program does and drives it from its own message loop.
    private static void InWindow(Action<Window> drive, Action<Window> setup = null)
    {
        ExceptionDispatchInfo failure = null;
        var ui = new Thread(() =>
        {
            // Created, shown and disposed on this thread, since a WinForms window belongs to the
            // thread that made it.
            using (var window = new Window(true))
            {
                // Runs before ShowDialog, so the settings are in place before the window's first
                // discovery.
                setup?.Invoke(window);
                bool closing = false;
                // Closing is tracked because the test body may already close the window, for
                // example through its connect button.
                window.Closing += (s, e) => closing = true;
                window.Shown += (s, e) =>
                {
                    try
                    {
                        // Waits until the first row has a value in column 5, so the test body
                        // starts with a fully filled row.
                        WaitFor(() => Grid(window).Rows.Count > 0 && Grid(window).Rows[0].Cells[5].Value != null);
                        drive(window);
                    }
                    catch (Exception ex)
                    {
                        // Captured so the exception can be rethrown on the test thread with its
                        // original stack trace.
                        failure = ExceptionDispatchInfo.Capture(ex);
                    }
                    if (!closing)
                    {
                        window.Close();
                    }
                };
                // Blocks this thread in the modal loop until the window closes, either from the
                // Shown handler or from the test body.
                window.ShowDialog();
            }
        });
        // WinForms controls and modal dialogs need a single-threaded apartment.
        ui.SetApartmentState(ApartmentState.STA);
        ui.Start();
        ui.Join();
        // Join returns only after the window has closed, so a failure captured in Shown is
        // rethrown here.
        failure?.Throw();
    }

    /// <summary>
    /// Reads a non-public instance property by name; GetProperty returns null for an unknown name,
    /// so the call then fails with a NullReferenceException.
    /// </summary>
    private static T Get<T>(Window window, string name) => (T)typeof(Window).GetProperty(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window);

    private static DataGridView Grid(Window window) => Get<DataGridView>(window, "dgDevices");

    private static string IpCell(Window window) => (string)Grid(window).Rows[0].Cells[3].Value;

    [Fact]
    public void Window_ListsTheDevice()
    {
        using (new DiscoveryDevice())
        {
            InWindow(window => Assert.Equal(new object[] { DiscoveryDevice.Model, DiscoveryDevice.Serial, "127.0.0.1" }, new[] { 0, 1, 3 }.Select(i => Grid(window).Rows[0].Cells[i].Value)));
        }
    }

    [Fact]
    public void Window_UnicastSend_AsksTheTypedAddress()
    {
        using (new DiscoveryDevice("127.0.0.5"))
        {
            InWindow(window => Assert.Equal("127.0.0.5", IpCell(window)), window =>
            {
                Get<TextBox>(window, "textIP").Text = "127.0.0.5";
                Get<CheckBox>(window, "checkUnicastSend").Checked = true;
            });
        }
    }

    [Fact]
    public void Window_ManualDiscover_ListsTheAnswers()
    {
        using (new DiscoveryDevice())
        {
            InWindow(window =>
            {
                // Auto discovery is turned off first, so the one row checked afterwards comes from
                // the manual click.
                Get<CheckBox>(window, "chkAutoDiscover").Checked = false;
                Get<Button>(window, "btnDiscover").PerformClick();
                Assert.Equal(1, Grid(window).Rows.Count);
            });
        }
    }

    [Fact]
    public void Window_LostDeviceTurnsRed()
    {
        using (var device = new DiscoveryDevice())
        {
            InWindow(window =>
            {
                device.Dispose();
                // Disposing the device stops its answers, and column 5 of its row must turn red
                // within 10 seconds.
                WaitFor(() => Grid(window).Rows[0].Cells[5].Style.ForeColor == Color.Red, 10);
            });
        }
    }

    [Fact]
    public void Window_ExitAndConnect_HandsBackTheIp()
    {
        using (new DiscoveryDevice())
        {
            InWindow(window =>
            {
                Button connect = Get<Button>(window, "btnConnect");
                Assert.True(connect.Enabled);
                connect.PerformClick();
                // Clicking connect leaves the first row's address in DirectConnectIp.
                Assert.Equal("127.0.0.1", window.DirectConnectIp);
            });
        }
    }

    [Fact]
    public void Window_ChangeIp()
    {
        using (new DiscoveryDevice())
        {
            InWindow(window =>
            {
                Get<TextBox>(window, "textNewIP").Text = "127.0.0.2";
                Get<Button>(window, "btnSetIP").PerformClick();
                WaitFor(() => IpCell(window) == "127.0.0.2");
            });
        }
    }

    [Fact]
    public void Window_FactoryReset_AfterOk()
    {
        using (new DiscoveryDevice { Ip = IPAddress.Parse("127.0.0.3") })
        {
            InWindow(window =>
            {
                // Answers the confirmation box with OK from within its own modal loop.
                var answer = new System.Windows.Forms.Timer { Interval = 100, Enabled = true };
                answer.Tick += (s, e) =>
                {
                    // Returns null until the confirmation box is open, so earlier ticks do
                    // nothing.
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Factory Reset");
                    if (box != null)
                    {
                        box.DialogResult = DialogResult.OK;
                    }
                };
                Get<Button>(window, "btnFactoryReset").PerformClick();
                // PerformClick returns only after the box has closed and the reset has been sent,
                // so the timer can be disposed here.
                answer.Dispose();
                WaitFor(() => IpCell(window) == "127.0.0.1");
            });
        }
    }

    [Fact]
    public void Window_Identify()
    {
        using (var device = new DiscoveryDevice())
        {
            InWindow(window =>
            {
                Get<Button>(window, "btnIdentify").PerformClick();
                WaitFor(() => device.Identifying);
            });
        }
    }

    [Fact]
    public void MainForm_SearchDevices_ConnectsToTheDeviceChosenInTheWindow()
    {
        using (new DiscoveryDevice())
        using (var app = new AppHarness())
        {
            app.OnForm = f =>
            {
                var window = f as Window;
                // Other forms are ignored, and connect is clicked only once the discovery window
                // lists a device.
                if (window != null && Grid(window).Rows.Count > 0)
                    Get<Button>(window, "btnConnect").PerformClick();
            };
            app.Call("btnDiscLogo_Click", null, EventArgs.Empty);
            Assert.Equal("127.0.0.1", app.Ui(() => app.Get<TextBox>("textIpAddr").Text));
            Assert.Equal("Disconnect", app.Ui(() => app.Get<Button>("btnConnect").Text));
        }
    }
}
