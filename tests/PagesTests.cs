/*
 * Drives each page of the main form through AppHarness against a connected device. Each check
 * looks at three things: the page's controls, the sets recorded in app.Device.ReceivedSets, and
 * the config and runtime held by callavia_device. F reaches private fields through the class
 * hierarchy. Type and Edit act on the inner controls of the meldarel widgets the way user input
 * does. Open connects, opens a page by its button and returns the main form's device object. Most
 * checks poll with app.WaitFor, because the device answers asynchronously.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using BelraRo;
using TellaLia;
using TellaLia.SubForms;
using Xunit;
using static BelraRo.CallaviaCommands;

// The pages, each opened by its side button in MainForm (AppHarness) against the stand-in.
[Collection("UI")]
public class PagesTests
{
    /// <summary>A private field (control) of a page or control.</summary>
    private static T F<T>(object o, string name)
    {
        // Walks up the base types because GetField without FlattenHierarchy does not return
        // private fields declared on a base class.
        for (Type t = o.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (f != null) return (T)f.GetValue(o);
        }
        throw new MissingFieldException(name);
    }

    private static void Click(AppHarness app, object o, string button) => app.Ui(() => F<Button>(o, button).PerformClick());

    private static void Edit(AppHarness app, object page, string button) => Click(app, F<meldarelEditBar>(page, "meldarelEditBar1"), button);

    /// <summary>Types into a meldarel text, number or check control as a user does (its inner box).</summary>
    private static void Type(AppHarness app, object page, string control, object value) => app.Ui(() =>
    {
        object c = F<object>(page, control);
        // The value must match the control: a string for text, something Convert.ToDecimal accepts
        // for numbers, and a bool for anything else, or the cast throws.
        if (c is meldarelTextControl) F<TextBox>(c, "textBox1").Text = (string)value;
        else if (c is meldarelNumControl) F<NumericUpDown>(c, "numericUpDown1").Value = Convert.ToDecimal(value);
        else F<CheckBox>(c, "checkBox1").Checked = (bool)value;
    });

    /// <summary>
    /// Counts the recorded set commands whose key equals the command code.
    /// </summary>
    private static int SentCount(AppHarness app, CallaviaCommands code) => app.Device.ReceivedSets.Count(s => s.Key == (ushort)code);

    private static void WaitSent(AppHarness app, CallaviaCommands code) => app.WaitFor(() => SentCount(app, code) > 0);

    private static AppHarness Open<T>(string button, out T page, out callavia_device device) where T : BaseForm
    {
        var app = new AppHarness(6);
        app.Connect();
        page = app.Open<T>(button);
        // The callavia_device is read from the main form's private field, so tests can inspect the
        // same config and runtime the pages use.
        device = app.Get<callavia_device>("callavia");
        return app;
    }

    private static string NewPath() => Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");

    private static string FirmwareFile(int size)
    {
        // Builds a zero-filled file with the NEXO model code in byte 0 and the ASCII version text
        // starting at byte 1.
        byte[] bytes = new byte[size];
        bytes[0] = (byte)callavia_device.DeviceModels.NEXO;
        Encoding.ASCII.GetBytes("v01.04.03.00").CopyTo(bytes, 1);
        string path = Path.GetTempFileName();
        File.WriteAllBytes(path, bytes);
        return path;
    }

    // ---- Device ----

    [Fact]
    public void Device_ShowsInfoNetworkErrorsAndTime()
    {
        using (var app = Open("btnDevice", out formDevice page, out _))
        {
            // Both waits let the first device read arrive before the other fields are checked; a
            // DateTime.MinValue text means the time has not been read yet.
            app.WaitFor(() => app.Ui(() => F<meldarelTextControl>(page, "meldarelTextSerial").ValueText) == "00000001");
            app.WaitFor(() => app.Ui(() => F<meldarelTextControl>(page, "meldarelTextDateTime").ValueText) != DateTime.MinValue.ToString());
            app.Ui(() =>
            {
                Assert.Equal("NEXO", F<meldarelTextControl>(page, "meldarelTextModel").ValueText);
                Assert.Equal(DeviceStandIn.ControlDevice.FirmwareVersion, F<meldarelTextControl>(page, "meldarelTextFW").ValueText);
                Assert.Equal("Stand-in", F<meldarelTextControl>(page, "meldarelTextLocation").ValueText);
                Assert.Equal("02:00:00:00:00:01", F<meldarelTextControl>(page, "meldarelTextMAC").ValueText);
                Assert.Equal("<no errors active>", F<ListBox>(page, "listBoxErrors").Items[0]);
            });
        }
    }

    [Fact]
    public void Device_EditAndConfirm_SavesLocationSerialAndNetwork()
    {
        using (var app = Open("btnDevice", out formDevice page, out var device))
        {
            app.WaitFor(() => app.Ui(() => F<meldarelTextControl>(page, "meldarelTextSerial").ValueText) == "00000001");
            Edit(app, page, "btnEnterEdit");
            Type(app, page, "meldarelTextLocation", "Hall B");
            Type(app, page, "meldarelTextSerial", "00000042");
            Type(app, page, "meldarelTextMask", "255.255.0.0");
            Edit(app, page, "btnConfirm");
            // Changing the mask triggers the network warning dialog, which the harness records as
            // its last dialog.
            Assert.StartsWith("Warning: editing network configuration", app.Dialogs.Last());
            app.WaitFor(() => device.Config.device.location == "Hall B" && device.Config.device.serialNumber == "00000042");
            app.WaitFor(() => device.Config.network.mask == "255.255.0.0");
        }
    }

    [Fact]
    public void Device_FirmwareUpdate_ShowsProgressAndCancels()
    {
        // A 300000-byte file keeps the upload running while the button reads Cancel Update, so the
        // second click lands mid-transfer and aborts it.
        string file = FirmwareFile(300000);
        using (var app = Open("btnDevice", out formDevice page, out _))
        {
            app.FilePath = file;
            Click(app, page, "btnFwUpdate");
            app.WaitFor(() => app.Ui(() => F<Button>(page, "btnFwUpdate").Text == "Cancel Update" && F<Label>(page, "labelFwUpdate").Text == Path.GetFileName(file)));
            Click(app, page, "btnFwUpdate");
            app.WaitFor(() => app.Device.UploadAborted && app.Ui(() => F<Button>(page, "btnFwUpdate").Text) == "FW Update");
        }
        File.Delete(file);
    }

    [Fact]
    public void Device_FirmwareDroppedOnTheButton_IsSent()
    {
        // A 2500-byte file finishes uploading, so the device's stored copy can be compared byte
        // for byte.
        string file = FirmwareFile(2500);
        using (var app = Open("btnDevice", out formDevice page, out _))
        {
            var drop = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { file }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
            // The private DragDrop handler is invoked through reflection with the button as the
            // sender, in place of a real drag.
            app.Ui(() => page.GetType().GetMethod("btnFwUpdate_DragDrop", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new object[] { F<Button>(page, "btnFwUpdate"), drop }));
            app.WaitFor(() => app.Dialogs.Any(d => d.StartsWith("Firmware update file sent successfully")));
            Assert.Equal(File.ReadAllBytes(file), app.Device.UploadedFile);
        }
        File.Delete(file);
    }

    [Fact]
    public void Device_FactoryReset_KeepsNetworkOnlyWhenTicked()
    {
        using (var app = Open("btnDevice", out formDevice page, out var device))
        {
            // With Keep Network unticked, byte 4 of the factory reset payload must be 0.
            app.Ui(() => F<CheckBox>(page, "checkKeepNetwork").Checked = false);
            Click(app, page, "btnFactoryReset");
            WaitSent(app, CMD_SET_FACTORY_RESET);
            Assert.StartsWith("Device configuration will be reset", app.Dialogs.Last());
            Assert.Equal(0, app.Device.ReceivedSets.Single(s => s.Key == (ushort)CMD_SET_FACTORY_RESET).Value[4]); // keep-network flag
        }
    }

    [Fact]
    public void Device_TimeFromCustomAndLocalTime()
    {
        using (var app = Open("btnDevice", out formDevice page, out _))
        {
            // The handler fills the date dialog that btnCustomTime opens: three years ahead is
            // about 1095 days, which passes the check for more than 1000 days.
            app.OnForm = f =>
            {
                F<DateTimePicker>(f, "dateTimePicker1").Value = DateTime.Now.AddYears(3);
                F<Button>(f, "btnOk").PerformClick();
            };
            Edit(app, page, "btnEnterEdit");
            Click(app, page, "btnCustomTime");
            app.WaitFor(() => app.Device.ClockOffset.TotalDays > 1000);
            Click(app, page, "btnUpdateDateTime");
            // Sending local time brings the device clock back to within 5 seconds of the PC's.
            app.WaitFor(() => Math.Abs(app.Device.ClockOffset.TotalSeconds) < 5);
        }
    }

    [Fact]
    public void Device_ResetErrors()
    {
        using (var app = Open("btnDevice", out formDevice page, out _))
        {
            Click(app, page, "btnResetErrors");
            WaitSent(app, CMD_SET_RESET_ERRORS);
        }
    }

    // ---- Audio Config ----

    [Fact]
    public void Audio_ShowsVumetersAndLinkStates()
    {
        using (var app = Open("btnAudio", out formAudio page, out _))
        {
            // A vumeter reading of 0 dB shows the page has received runtime data.
            app.WaitFor(() => app.Ui(() => F<Label>(page, "ch1_vum").Text) == "0 dB");
            Assert.Equal("(No Link)", app.Ui(() => F<Label>(page, "labelLinkedRx1").Text));
        }
    }

    [Fact]
    public void Audio_EditAndConfirm_InAdvancedMode_SavesTheAudioConfig()
    {
        using (var app = Open("btnAudio", out formAudio page, out var device))
        {
            app.WaitFor(() => app.Ui(() => F<Label>(page, "ch1_vum").Text) == "0 dB");
            // Input 1's HPF, stored by DSP Config (port flag 0x10), is not on this page and must stay on.
            // The device applies a stored audio config to its runtime too (item 10), so the page
            // shows no "runtime differs" banner over its edit bar.
            byte[] stored = app.Device.Item(2);
            // stored is the byte array read from item 2; it is stored as both items, and the wait
            // below confirms that config and runtime both show the HPF before editing starts.
            stored[4] |= 0x10;
            app.Device.Store(10, stored);
            app.Device.Store(2, stored);
            app.WaitFor(() => device.Config.audio.phyInputs[0].hpf && device.Runtime.audioRuntime.phyInputs[0].hpf);
            Edit(app, page, "btnEnterEdit");
            app.Ui(() => F<RadioButton>(F<meldarelEditBar>(page, "meldarelEditBar1"), "rbAdvanced").Checked = true);
            // Choosing Advanced on the edit bar has to switch the TX stream control into advanced
            // mode.
            Assert.True(app.Ui(() => F<TellaLia.CustomControls.meldarelTxStreamControl>(page, "ch1_AesTx").AdvancedMode));
            Type(app, page, "ch1_vol", -12);
            Type(app, page, "ch2_mute_output", true);
            Edit(app, page, "btnConfirm");
            app.WaitFor(() => device.Config.audio.phyInputs[0].vol == -12 && device.Config.audio.phyOutputs[1].mute);
            // The HPF is still on after confirming, so the page's audio config save carried over
            // the flag it does not display.
            Assert.True(device.Config.audio.phyInputs[0].hpf);
        }
    }

    [Fact]
    public void Audio_TypedVolume_SurvivesTabAndConfirm()
    {
        using (var app = Open("btnAudio", out formAudio page, out var device))
        {
            app.WaitFor(() => app.Ui(() => F<Label>(page, "ch1_vum").Text) == "0 dB");
            Edit(app, page, "btnEnterEdit");
            app.Ui(() =>
            {
                // Input 2 volume: the number typed into the box's text (no Enter, no arrows), then the focus moves on.
                NumericUpDown box = F<NumericUpDown>(F<meldarelNumControl>(page, "ch2_vol"), "numericUpDown1");
                box.Focus();
                // Writing the NumericUpDown's inner TextBox leaves Value uncommitted; moving focus
                // to ch1_vol makes the control parse the text 4.
                box.Controls.OfType<TextBox>().Single().Text = "4";
                F<NumericUpDown>(F<meldarelNumControl>(page, "ch1_vol"), "numericUpDown1").Focus();
            });
            Edit(app, page, "btnConfirm");
            app.WaitFor(() => device.Config.audio.phyInputs[1].vol == 4);
        }
    }

    [Fact]
    public void Audio_PilotTones_SendOnlyWhatTheUserTicks()
    {
        using (var app = Open("btnAudio", out formAudio page, out _))
        {
            app.WaitFor(() => app.Ui(() => F<Label>(page, "ch1_vum").Text) == "0 dB");
            // Another tool turns the tone of output 1 on: the box follows, nothing is sent back.
            byte[] runtime = app.Device.Item(10);
            runtime[100] |= 0x08;
            app.Device.Store(10, runtime);
            app.WaitFor(() => app.Ui(() => F<meldarelCheckControl>(page, "ch1_PilotTone_output").Checked));
            // The 500 ms pause gives any echoed set time to arrive before the page is checked to
            // have sent nothing.
            System.Threading.Thread.Sleep(500);
            Assert.Equal(0, SentCount(app, CMD_SET_RUNTIME_PILOT_TONES));

            Type(app, page, "ch2_PilotTone_output", true);
            WaitSent(app, CMD_SET_RUNTIME_PILOT_TONES);
            // Value[0] is 0x03, the lowest two bits set, so output 1's tone, turned on elsewhere,
            // is sent along with output 2's.
            Assert.Equal(0x03, app.Device.ReceivedSets.Single(s => s.Key == (ushort)CMD_SET_RUNTIME_PILOT_TONES).Value[0]);
        }
    }

    [Fact]
    public void Audio_RuntimeDiffers_SaveKeepsIt_DiscardDropsIt()
    {
        using (var app = Open("btnAudio", out formAudio page, out var device))
        {
            // The Save button is visible only while the runtime differs from the stored config.
            Func<bool> differs = () => app.Ui(() => F<Button>(page, "btnSaveConfig").Visible);
            device.SetRuntimeInputVolume(1, 6);
            app.WaitFor(differs);
            Click(app, page, "btnSaveConfig");
            // Save copies the runtime volume 6 into the stored config.
            app.WaitFor(() => device.Config.audio.phyInputs[0].vol == 6 && !differs());

            device.SetRuntimeInputVolume(1, 4);
            app.WaitFor(differs);
            Click(app, page, "btnDiscard");
            WaitSent(app, CMD_SET_CLEAR_RUNTIME_AUDIO_CONFIG);
            // Discard clears the runtime, which returns to the stored 6 instead of the 4 set just
            // before.
            app.WaitFor(() => device.Runtime.audioRuntime.phyInputs[0].vol == 6 && !differs());
        }
    }

    // ---- AES67 Module ----

    [Fact]
    public void Aes67Module_FillsGridsAndResetsStats()
    {
        using (var app = Open("btnAudioMonitor", out formAes67Module page, out _))
        {
            // One PTP row and two rows each for AES RX and TX are expected from the device data.
            app.WaitFor(() => app.Ui(() => F<DataGridView>(page, "dgPtp").Rows.Count == 1 && F<DataGridView>(page, "dgAesRx").Rows.Count == 2));
            app.WaitFor(() => app.Ui(() => (string)F<DataGridView>(page, "dgVumeters").Rows[0].Cells[0].Value) == "0");
            Assert.Equal(2, app.Ui(() => F<DataGridView>(page, "dgAesTx").Rows.Count));
            Click(app, page, "btnResetStats");
            WaitSent(app, CMD_SET_AES_STATS_RESET);
        }
    }

    [Fact]
    public void Aes67Module_QorMean_AfterTheRingWraps_IsTheMeanOfTheLast48Samples()
    {
        // qorMean_t is private and nested, so it is built and called through reflection.
        System.Type meanType = typeof(formAes67Module).GetNestedType("qorMean_t", BindingFlags.NonPublic);
        object mean = meanType.GetConstructor(System.Type.EmptyTypes).Invoke(null);
        MethodInfo getMean = meanType.GetMethod("getMean");
        Func<byte, byte> next = q => (byte)getMean.Invoke(mean, new object[] { q });
        // 8 + 48 = 56 samples of 100 wrap the ring, after which the mean is 100.
        for (int i = 0; i < 8 + 48; i++) next(100);
        Assert.Equal(100, next(100));
        // 47 zeros plus this one make 48 zeros, so the mean drops to 0 and no sample of 100 is
        // left in the window.
        for (int i = 0; i < 47; i++) next(0);
        Assert.Equal(0, next(0));
    }

    [Fact]
    public void Aes67Module_EditAndConfirm_SavesThePtpConfig()
    {
        using (var app = Open("btnAudioMonitor", out formAes67Module page, out var device))
        {
            // A Priority1 of 128 shows the PTP config has loaded before editing starts.
            app.WaitFor(() => app.Ui(() => F<meldarelNumControl>(page, "meldarelNumPtpPrio1").Value) == 128);
            Edit(app, page, "btnEnterEdit");
            // The stored multicast address shows as valid.
            Assert.Equal(System.Drawing.Color.Black, app.Ui(() => F<TextBox>(F<object>(page, "meldarelTextPtpIp"), "textBox1").ForeColor));
            Type(app, page, "meldarelNumPtpDomain", 3);
            Type(app, page, "meldarelCheckPtpSlaveOnly", true);
            Edit(app, page, "btnConfirm");
            app.WaitFor(() => device.Config.ptp.domainNumber == 3 && device.Config.ptp.slaveOnly);
            // Editing the domain and slave-only leaves the stored multicast address unchanged.
            Assert.Equal("224.0.1.129", device.Config.ptp.multicastAddr);
        }
    }

    // ---- AES67 Debug ----

    [Fact]
    public void Aes67Debug_FillsGrids_ResetsStats_LogsToCsv()
    {
        string file = NewPath();
        using (var app = Open("btnAesDebug", out formAes67Debug page, out var device))
        {
            int live = 0;
            // Counts live monitor commands, so the test can tell the page keeps polling while it
            // logs.
            device.OnCommandGetLiveMonitor += (s, o) => live++;
            app.WaitFor(() => app.Ui(() => F<DataGridView>(page, "dgRxSlots").Rows.Count == 2 && F<DataGridView>(page, "dgMclk").Columns.Contains("reset_count")));
            Click(app, page, "btnResetStats");
            WaitSent(app, CMD_SET_AES_STATS_RESET);

            app.FilePath = file;
            Click(app, page, "btnLog");
            // At least three lines means the header plus data rows; the first line must be the
            // semicolon-separated header.
            app.WaitFor(() => File.ReadAllLines(file).Length >= 3 && live > 0);
            Assert.StartsWith("masterPriority1;masterPriority2;", File.ReadAllLines(file)[0]);
        }
        File.Delete(file);
    }

    // ---- Ethernet Monitor ----

    [Fact]
    public void EthMonitor_FillsSwitchAndEnetGrids()
    {
        using (var app = Open("btnEthMonitor", out formEthMonitor page, out _))
        {
            // Three switch rows, one ENET row and a PTP link shown as Up are expected from the
            // device data.
            app.WaitFor(() => app.Ui(() => F<DataGridView>(page, "dgSwitch").Rows.Count == 3 && F<DataGridView>(page, "dgEnet").Rows.Count == 1));
            app.WaitFor(() => app.Ui(() => F<Label>(page, "lblPtpLink").Text) == "Up");
        }
    }

    // ---- Log Viewer ----

    [Fact]
    public void LogViewer_ReadsOnOpeningAndOnReadLog_ThenLetsGoOfTheDevice()
    {
        using (var app = Open("btnLogs", out formLogViewer page, out var device))
        {
            Func<string> count = () => app.Ui(() => F<Label>(page, "labelEntriesCount").Text);
            // The 15 s wait covers the log read: a 3000 ms delay, then 14 steps of the 350 ms
            // timer (about 4900 ms).
            app.WaitFor(() => count() == "2", 15);
            // Rows are added newest first, so row 0 holds the last of the two entries.
            Assert.Equal("===== Device boot =====", app.Ui(() => F<DataGridView>(page, "dgLogs").Rows[0].Cells[2].Value));
            // The test expects this to add one log entry, so the next read shows 3.
            device.SetResetErrors();
            Click(app, page, "btnReadLog");
            app.WaitFor(() => count() == "3", 15);

            // After switching to the Device page, the event's backing field is read by reflection
            // to check that no handler still targets the closed log viewer.
            app.Open<formDevice>("btnDevice");
            var handlers = (Delegate)typeof(callavia_device).GetField("ReadLogFileDoneEvent", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(device);
            Assert.DoesNotContain(handlers?.GetInvocationList() ?? new Delegate[0], d => d.Target == page);
        }
    }

    [Fact]
    public void LogViewer_ReadLogWithoutLink_LeavesReadLogForARetry()
    {
        using (var app = Open("btnLogs", out formLogViewer page, out var device))
        {
            app.WaitFor(() => app.Ui(() => F<Label>(page, "labelEntriesCount").Text) == "2", 15);
            // Once the link drops, btnReadLog_Click returns before disabling the button, so it
            // stays enabled for a retry.
            app.Device.Dispose();
            app.WaitFor(() => !device.Linked);
            Click(app, page, "btnReadLog");
            Assert.True(app.Ui(() => F<Button>(page, "btnReadLog").Enabled));
        }
    }

    [Fact]
    public void LogViewer_ClearLog()
    {
        using (var app = Open("btnLogs", out formLogViewer page, out _))
        {
            Click(app, page, "btnClearLog");
            WaitSent(app, CMD_SET_CLEAR_DEVICE_LOG);
            // After confirmation, btnClearLog_Click empties the grid and sets the count to 0.
            Assert.Equal("0", app.Ui(() => F<Label>(page, "labelEntriesCount").Text));
        }
    }

    [Fact]
    public void LogViewer_ExportsLogAndSummary()
    {
        string log = NewPath(), summary = NewPath();
        using (var app = Open("btnLogs", out formLogViewer page, out _))
        {
            app.WaitFor(() => app.Ui(() => F<Label>(page, "labelEntriesCount").Text) == "2", 15);
            app.FilePath = log;
            Click(app, page, "btnExportLog");
            // All entries fit, so the export reports full success and not the cut-down message.
            Assert.Equal("Log has been successfully written to file.", app.Dialogs.Last());
            Assert.Contains("Device boot", File.ReadAllText(log));

            // The summary button shows only at CUSTOM access level or higher, as set in
            // formLogViewer_Shown.
            Assert.True(app.Ui(() => F<Button>(page, "btnExportSummary").Visible));
            app.FilePath = summary;
            Click(app, page, "btnExportSummary");
            Assert.Equal("Log entries summary has been successfully written to file.", app.Dialogs.Last());
            // The summary comes from the static ExportLogDefinitions and still has to contain the
            // boot entry text.
            Assert.Contains("Device boot", File.ReadAllText(summary));
        }
        File.Delete(log);
        File.Delete(summary);
    }

    // ---- Test ----

    [Fact]
    public void Test_EachButtonSendsItsCommand()
    {
        using (var app = Open("btnTest", out TestForm page, out _))
        {
            // Each button name is paired with the command code its click must send; one pair uses
            // a raw code cast to CallaviaCommands.
            var buttons = new (string, CallaviaCommands)[]
            {
                ("btnSetPtp", CMD_SET_PTP_CONFIG), ("button3", CMD_SET_DEVICE_INFO), ("SetAudio", CMD_SET_AUDIO_CONFIG),
                ("buttonMatrix", CMD_SET_RUNTIME_ADAU_MATRIX), ("buttonInputVolume", CMD_SET_RUNTIME_INPUT_VOLUME),
                ("buttonOutputVolume", CMD_SET_RUNTIME_OUTPUT_VOLUME), ("buttonInputMute", CMD_SET_RUNTIME_INPUT_MUTE),
                ("buttonOutputMute", CMD_SET_RUNTIME_OUTPUT_MUTE), ("buttonDisableRxAes", CMD_SET_RUNTIME_DISABLE_RX_AES),
                ("buttonDisableTxAes", CMD_SET_RUNTIME_DISABLE_TX_AES), ("buttonAesSlotRx", CMD_SET_RUNTIME_AES_RX),
                ("buttonAesSlotTx", CMD_SET_RUNTIME_AES_TX), ("buttonAesSlotRxAdv", CMD_SET_RUNTIME_AES_RX_ADV),
                ("buttonAesSlotTxAdv", CMD_SET_RUNTIME_AES_TX_ADV), ("buttonClearAudioRuntime", CMD_SET_CLEAR_RUNTIME_AUDIO_CONFIG),
                ("btnEraseConfigFlash", CMD_SET_ERASE_CONFIG_FLASH), ("btnIdentifyCluster", (CallaviaCommands)0x40F),
            };
            foreach (var (button, code) in buttons)
            {
                // Each click is awaited before the next one, so a missing send fails on its own
                // button.
                Click(app, page, button);
                WaitSent(app, code);
            }
        }
    }

    [Fact]
    public void Test_ZoneAudioMonitor_StartStatusStop()
    {
        using (var app = Open("btnTest", out TestForm page, out _))
        {
            Func<string> result = () => app.Ui(() => F<TextBox>(page, "zoneMonitorResult").Text);
            app.Ui(() => F<NumericUpDown>(page, "zoneMonitorTimeout").Value = 10);
            Click(app, page, "zoneMonitorStartButton");
            Assert.Equal("Start queued by Stream ID: " + callavia_device.ResultCode.SUCCESS, result());
            // After Start, the timeout box is expected to read 30 rather than the 10 set above.
            Assert.Equal(30, app.Ui(() => F<NumericUpDown>(page, "zoneMonitorTimeout").Value));
            // The status button is found by its text among its siblings, not by a field name.
            app.Ui(() => F<Button>(page, "zoneMonitorStartButton").Parent.Controls.OfType<Button>().Single(b => b.Text == "Get status").PerformClick());
            Assert.StartsWith("Status: ACTIVE\r\nZone: 1\r\n", result());
            Click(app, page, "zoneMonitorStopButton");
            Assert.Equal("Stop queued: " + callavia_device.ResultCode.SUCCESS, result());
        }
    }
}
