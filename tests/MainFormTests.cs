using System;
using System.Configuration;
using System.Diagnostics;
using System.Threading;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelraRo;
using TellaLia;
using TellaLia.SubForms;
using Xunit;

// The program's main window, run with AppHarness against the in-process device stand-in.
[Collection("UI")]
public class MainFormTests
{
    /// <summary>
    /// Opens the config afresh on each call so it sees what the menu handlers just saved. Returns
    /// null when the autolog key is absent.
    /// </summary>
    private static string RememberedKey() =>
        ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings["autolog"]?.Value;

    [Fact]
    public void ProgramStart_ShowsMainForm_SignedInAtTheRememberedLevel()
    {
        // The program as the README starts it, from a copy with its own config holding a remembered level.
        string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        Directory.CreateDirectory(dir);
        // The program's Debug net48 build, four directories above the test output directory.
        string bin = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../TellaLia/bin/Debug/net48");
        foreach (string file in Directory.GetFiles(bin))
            File.Copy(file, Path.Combine(dir, Path.GetFileName(file)));
        string config = Path.Combine(dir, "TellaLia.exe.config");
        // Inserts an autolog entry holding the level-4 storage key right after the appSettings
        // opening tag, so the copied program starts at the remembered level L4.
        File.WriteAllText(config, File.ReadAllText(config).Replace("<appSettings>", "<appSettings><add key=\"autolog\" value=\"" + formLogin.GetPassStorageKey(4) + "\" />"));
        using (Process program = Process.Start(new ProcessStartInfo("mono", "TellaLia.exe") { WorkingDirectory = dir, UseShellExecute = false }))
        {
            try
            {
                string found = "";
                // Polls up to 60 times, 500 ms apart (about 30 s), for a window title matching the
                // pattern. xdotool prints matching window ids, so empty output means not found
                // yet.
                for (int i = 0; i < 60 && found == ""; i++)
                {
                    Thread.Sleep(500);
                    Process search = Process.Start(new ProcessStartInfo("xdotool", "search --name \"CALLAVIA Config Tool v.*Access level: L4\"") { UseShellExecute = false, RedirectStandardOutput = true });
                    found = search.StandardOutput.ReadToEnd().Trim();
                    search.WaitForExit();
                }
                Assert.NotEqual("", found);
            }
            finally
            {
                // The program is killed before its directory is deleted, and the cleanup runs
                // whether or not the search passed.
                if (!program.HasExited) program.Kill();
                Directory.Delete(dir, true);
            }
        }
    }

    [Fact]
    public void SignIn_SetsTheLevel_RememberAndForgetStoreAndDeleteItsToken()
    {
        using (var app = new AppHarness(4))
        {
            Assert.StartsWith("CALLAVIA Config Tool v", app.Ui(() => app.Form.Text));
            Assert.EndsWith("(Access level: L4)", app.Ui(() => app.Form.Text));
            // At level 4 the Factory Tools button is hidden.
            Assert.False(app.Ui(() => app.Get<Button>("btnFactoryTools").Visible));

            // Handlers are invoked by name on the UI thread with a null sender.
            app.Call("rememberPasswordToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal(formLogin.GetPassStorageKey(4), RememberedKey());
            app.Call("forgetPasswordToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Null(RememberedKey());
        }
    }

    [Fact]
    public void Connect_ReachesReady_OpensTheDevicePage_RestartsAndDisconnects()
    {
        using (var app = new AppHarness())
        {
            Assert.Equal("Not connected", app.LinkStatus);
            app.Connect();
            // After Ready, the embedded page is expected to be the device page.
            app.WaitFor(() => app.Get<BaseForm>("embeddedForm") is formDevice);
            Assert.Equal("Fw: " + DeviceStandIn.ControlDevice.FirmwareVersion, app.Ui(() => app.Get<Label>("labelApVer").Text));

            app.Call("restartCALLAVIAToolStripMenuItem_Click", null, EventArgs.Empty);
            app.WaitFor(() => app.Device.ReceivedSets.Any(s => s.Key == (ushort)CallaviaCommands.CMD_SET_RESTART));

            app.Ui(() => app.Get<Button>("btnConnect").PerformClick());
            app.WaitFor(() => app.LinkStatus == "Not connected");
            // Disconnecting leaves the form's callavia field null.
            Assert.Null(app.Get<callavia_device>("callavia"));
        }
    }

    [Fact]
    public void ExportBelowLevel6_ThenImport_RestoresTheConfig()
    {
        string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".nxo");
        using (var app = new AppHarness(5))
        {
            app.Connect();
            callavia_device device = app.Get<callavia_device>("callavia");
            string location = device.Config.device.location;

            // FilePath answers both the save and the open file dialog, so export and import use
            // the same temporary file.
            app.FilePath = file;
            app.Call("exportToStripMenuItem_Click", null, EventArgs.Empty);
            Assert.StartsWith("Data saved correctly", app.Dialogs.Last());
            Assert.Contains("PrioNet", File.ReadAllText(file));

            var info = device.Config.device;
            info.location = "Changed";
            // Changes the location on the device so that the import has a value to restore.
            device.SetDeviceInfo(info);
            app.WaitFor(() => device.Config.device.location == "Changed");

            // The lite import asks whether to import the network too: "No".
            app.OnForm = f => f.GetType().GetMethod("btnLiteConfirm_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(f, new object[] { null, EventArgs.Empty });
            app.Call("importFromStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal("The data was loaded correctly", app.Dialogs.Last());
            app.WaitFor(() => device.Config.device.location == location);
        }
        // The file is deleted only after the harness is disposed.
        File.Delete(file);
    }

    [Fact]
    public void DateTimeMismatch_Yes_UpdatesTheDeviceClock()
    {
        using (var app = new AppHarness())
        {
            using (var other = new callavia_device())
            {
                other.Connect("127.0.0.1", null, (ushort)app.Device.Port);
                other.SetDeviceDateTime(DateTime.Now.AddHours(-2));
                app.WaitFor(() => app.Device.ClockOffset.TotalHours < -1.9);
                other.Close();
            }
            app.Answer = DialogResult.Yes;
            app.Connect();
            app.WaitFor(() => app.Dialogs.Any(d => d.StartsWith("Date-time mismatch")));
            app.WaitFor(() => Math.Abs(app.Device.ClockOffset.TotalSeconds) < 60);
        }
    }

    [Fact]
    public void NewerFirmwareItem_ShowsThePopup_AndKeepsOnlyTheDevicePageAtReady()
    {
        using (var app = new AppHarness())
        {
            byte[] network = app.Device.Item(1);
            network[0] = 2; // struct version 2: newer than this tool reads
            app.Device.Store(1, network);
            // Connect still reaches Ready. The popup text is recorded, the device button stays
            // enabled and the audio button does not.
            app.Connect();
            Assert.Contains(app.Dialogs, d => d.Contains("newer firmware version"));
            Assert.True(app.Ui(() => app.Get<Button>("btnDevice").Enabled));
            Assert.False(app.Ui(() => app.Get<Button>("btnAudio").Enabled));
        }
    }
}
