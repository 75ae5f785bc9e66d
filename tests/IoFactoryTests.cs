using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelraRo;
using TellaLia;
using TellaLia.SubForms;
using Xunit;

// I/O Ports and Factory Tools pages, opened from their side buttons against the
// in-process device stand-in.
[Collection("UI")]
public class IoFactoryTests
{
    /// <summary>
    /// Reads a non-public instance field by name. A missing name leaves GetField null and throws on
    /// GetValue, and a wrong T fails the cast.
    /// </summary>
    private static T Field<T>(object page, string name) =>
        (T)page.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);

    /// <summary>
    /// PerformClick runs the button's click handler as a user click would, which is why callers
    /// wrap Press in app.Ui to stay on the UI thread.
    /// </summary>
    private static void Press(object owner, string button) => Field<Button>(owner, button).PerformClick();

    // The check controls take user input through their inner box.
    private static void Toggle(Control check)
    {
        // Single throws unless the check control holds exactly one CheckBox child.
        var box = check.Controls.OfType<CheckBox>().Single();
        box.Checked = !box.Checked;
    }

    private static formIO OpenIo(AppHarness app)
    {
        var page = app.Open<formIO>("btnGpioPort");
        // The flag is read on the UI thread and polled until false, so the test starts only once
        // the page has no update pending.
        app.WaitFor(() => app.Ui(() => !Field<bool>(page, "updatePending")));
        return page;
    }

    /// <summary>
    /// The pin number is 1-based: pin 3 reads labelLive[2].
    /// </summary>
    private static string Live(AppHarness app, formIO page, int pin) => app.Ui(() => Field<Label[]>(page, "labelLive")[pin - 1].Text);

    /// <summary>
    /// Returns the payload of the most recent set with this command code. When none arrived,
    /// LastOrDefault gives a default pair whose Value is null.
    /// </summary>
    private static byte[] LastSet(AppHarness app, CallaviaCommands code) =>
        app.Device.ReceivedSets.LastOrDefault(s => s.Key == (ushort)code).Value;

    [Fact]
    public void Io_GpioAndSerialConfig_AreSaved_AndTheRs232PinsShown()
    {
        using (var app = new AppHarness())
        {
            app.Connect();
            var page = OpenIo(app);
            var bar = Field<meldarelEditBar>(page, "meldarelEditBarIO");
            app.Ui(() =>
            {
                Press(bar, "btnEnterEdit");
                // Index 2 is the third pin, so toggling its output and value checks is expected to
                // leave bit 2 set in both masks: 0x04, as the wait below checks.
                Toggle(Field<meldarelCheckControl[]>(page, "checkOutput")[2]);
                Toggle(Field<meldarelCheckControl[]>(page, "checkValue")[2]);
                Toggle(Field<meldarelCheckControl>(page, "checkSerialEnable"));
                // Index 10 of the baud combo is expected to store UART_BAUD_RATE_115200.
                Field<ComboBox>(page, "comboBaudrate").SelectedIndex = 10;
                Press(bar, "btnConfirm");
            });

            callavia_device device = app.Get<callavia_device>("callavia");
            app.WaitFor(() => device.Config.gpioCfg.outPins == 0x04 && device.Config.gpioCfg.valueFlags == 0x04);
            app.WaitFor(() => device.Config.serialPort.enable
                && device.Config.serialPort.baudrateMode == callavia_device.SerialPortConfig_t.BAUDRATE_MODES.UART_BAUD_RATE_115200);
            // With serial enabled, labelUsedBy[6], the seventh pin, must read RS232. Live pin 3
            // shows High from the value flag set above.
            app.WaitFor(() => app.Ui(() => Field<Label[]>(page, "labelUsedBy")[6].Text) == "RS232" && Live(app, page, 3) == "High");
        }
    }

    [Fact]
    public void Io_SetPin_ShowsThePinSet_ClearPin_HandsItBack()
    {
        using (var app = new AppHarness())
        {
            app.Connect();
            var page = OpenIo(app);
            app.Ui(() =>
            {
                // Index 1 in both combos selects the second pin and the value that makes Live pin
                // 2 read "High (set High)".
                Field<ComboBox>(page, "comboRuntimePin").SelectedIndex = 1;
                Field<ComboBox>(page, "comboRuntimeValue").SelectedIndex = 1;
                Press(page, "btnSetPin");
            });
            app.WaitFor(() => Live(app, page, 2) == "High (set High)");

            // After clearing, the label drops the "(set High)" suffix and reads plain Low.
            app.Ui(() => Press(page, "btnClearPin"));
            app.WaitFor(() => Live(app, page, 2) == "Low");
        }
    }

    [Fact]
    public void Io_SerialPortOnAnEpsPin_IsRefused_AndStaysInEdit()
    {
        using (var app = new AppHarness())
        {
            // Stores a power config as item 13 before connecting, with EPS mains enabled and
            // MainsNc on 7. The tool then loads it and finds GPIO7 taken when serial is enabled.
            var power = new NexoPowerConfig { PwrConfigFlags = (uint)PwrConfigFlags.EnableEpsMains };
            power.Eps.MainsNc = 7;
            app.Device.Store(13, NexoPowerConfigSerializer.ToBytes(power));
            app.Connect();
            var page = OpenIo(app);
            var bar = Field<meldarelEditBar>(page, "meldarelEditBarIO");
            app.Ui(() =>
            {
                Press(bar, "btnEnterEdit");
                Toggle(Field<meldarelCheckControl>(page, "checkSerialEnable"));
                Press(bar, "btnConfirm");
            });

            Assert.Equal("This GPIO pin (GPIO7) is already in use by EPS power supervision. "
                + "Please make a different selection or edit the Power configuration to free this pin.", app.Dialogs.Last());
            Assert.True(app.Ui(() => page.EditModeActive && Field<meldarelCheckControl>(page, "checkSerialEnable").Checked));
            Assert.Null(LastSet(app, CallaviaCommands.CMD_SET_SERIAL_PORT_CONFIG));
        }
    }

    [Fact]
    public void Io_SerialPortTests_SendEachTestType()
    {
        // Signs in at level 5, where the serial tests group is expected to be visible.
        using (var app = new AppHarness(5))
        {
            app.Connect();
            var page = OpenIo(app);
            Assert.True(app.Ui(() => Field<GroupBox>(page, "groupBoxSerialTests").Visible));
            app.Ui(() =>
            {
                foreach (string button in new[] { "btnSerialTest", "btnSerialTest2A", "btnSerialTest2B", "btnSerialTestLoop" })
                    Press(page, button);
            });

            // Reads each run-test payload's first four bytes as a UInt32. The four buttons,
            // pressed in order, are expected to send 0, 1, 2, 3.
            Func<uint[]> sent = () => app.Device.ReceivedSets.Where(s => s.Key == (ushort)CallaviaCommands.CMD_SET_RUN_TEST)
                .Select(s => BitConverter.ToUInt32(s.Value, 0)).ToArray();
            // Waiting for exactly four sets before comparing keeps a partial list from failing the
            // order check.
            app.WaitFor(() => sent().Length == 4);
            Assert.Equal(new uint[] { 0, 1, 2, 3 }, sent());
        }
    }

    [Fact]
    public void Factory_ReadResults_ShowsTheLastTestRun()
    {
        using (var app = new AppHarness(5))
        {
            app.Connect();
            app.Get<callavia_device>("callavia").SetRunSerialPortTest();
            app.WaitFor(() => LastSet(app, CallaviaCommands.CMD_SET_RUN_TEST) != null);
            var page = app.Open<formFactoryTools>("btnFactoryTools");
            app.Ui(() => Press(page, "btnReadTests"));

            // The start label must differ from "Start: 0" as well, so a result with no recorded
            // run is not accepted.
            app.WaitFor(() => app.Ui(() => Field<Label>(page, "labelTestResult").Text == "Result: OK"
                && Field<Label>(page, "labelTestStart").Text != "Start: 0"));
        }
    }

    [Fact]
    public void Factory_FileSystemOperation_IsSentForTheChosenDrive()
    {
        using (var app = new AppHarness(5))
        {
            app.Connect();
            var page = app.Open<formFactoryTools>("btnFactoryTools");
            app.Ui(() =>
            {
                // Operation index 1 and drive index 1 are expected as the two payload bytes {1,
                // 1}.
                Field<ComboBox>(page, "comboFsOperation").SelectedIndex = 1;
                Field<ComboBox>(page, "comboFsDrive").SelectedIndex = 1;
                Press(page, "btnRunFsOperation");
            });

            // The ?. combined with == true treats a missing set as not done yet instead of
            // throwing.
            app.WaitFor(() => LastSet(app, CallaviaCommands.CMD_SET_RUN_FILESYS_OPERATION)?.SequenceEqual(new byte[] { 1, 1 }) == true);
        }
    }

    [Fact]
    public void Factory_PowerOutputSwitchedOff_MeasuresZero()
    {
        using (var app = new AppHarness(5))
        {
            app.Connect();
            var page = app.Open<formFactoryTools>("btnFactoryTools");
            var bar = Field<meldarelEditBar>(page, "meldarelEditBarFactory");
            // Index 1 is the second power output, the port called 2A here.
            Func<string> port2A = () => app.Ui(() => Field<Label[]>(page, "labelPwrMeasure")[1].Text);
            app.WaitFor(() => port2A() == "24.00 V" && app.Ui(() => Field<meldarelCheckControl[]>(page, "checkPwrOut")[1].Checked));

            app.Ui(() =>
            {
                Press(bar, "btnEnterEdit");
                Toggle(Field<meldarelCheckControl[]>(page, "checkPwrOut")[1]);
                Press(bar, "btnConfirm");
            });

            // Expected payload {1, 0}: output index 1, state off. The measurement must then fall
            // to 0.00 V.
            app.WaitFor(() => LastSet(app, CallaviaCommands.CMD_SET_PIN_PWR_OUT)?.SequenceEqual(new byte[] { 1, 0 }) == true);
            app.WaitFor(() => port2A() == "0.00 V");
        }
    }
}
