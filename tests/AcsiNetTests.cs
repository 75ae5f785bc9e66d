/*
 * UI tests for the "ACSI && ACSINet" page, run against the local device program through
 * AppHarness. Each test connects, opens the page by its side button, waits until the virtual mic
 * tab has handed its addresses to the bus tab, and selects a tab. Edits follow one order: press
 * the edit bar's enter button, change controls inside app.Ui, then press confirm. Accepted edits
 * are checked by polling the callavia_device's Config until the new values appear. Refused edits
 * are checked through the last dialog text, the form still being in edit mode, and the absence of
 * that command among the SETs the device received.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelraRo;
using TellaLia;
using TellaLia.SubForms;
using TelteTor.SubForms;
using Xunit;
using static BelraRo.callavia_device;

// The "ACSI && ACSINet" page: formACSINet as MainForm opens it, against the device stand-in.
[Collection("UI")]
public class AcsiNetTests
{
    /// <summary>
    /// Reads a private instance field by name through reflection and casts it to T. The lookup is
    /// made on the object's runtime type, so a private field declared only on a base class is not
    /// found.
    /// </summary>
    private static T F<T>(object o, string name) =>
        (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);

    /// <summary>Connects, opens the page by its side button and selects a tab.</summary>
    private static formACSINet Open(AppHarness app, string tab)
    {
        // Connecting comes first, because the page is opened on an already connected app.
        app.Connect();
        var page = app.Open<formACSINet>("btnAcsiNet");
        // The virtual mic tab's first tick hands its addresses to the bus tab, which redraws its grid.
        app.WaitFor(() => app.Ui(() => F<bool>(F<formVirtualMic>(page, "virtualMicForm"), "updateVirtualMicAddr")));
        // Tab switching goes through app.Ui so that the TabControl is changed on the UI thread.
        app.Ui(() => F<TabControl>(page, "tabControlAcsinet").SelectedTab = F<TabPage>(page, tab));
        return page;
    }

    /// <summary>Presses "Open Edit Mode" (enter) or "Confirm Changes" of an edit bar.</summary>
    private static void Bar(AppHarness app, object form, string bar, bool enter) =>
        app.Ui(() => F<Button>(F<meldarelEditBar>(form, bar), enter ? "btnEnterEdit" : "btnConfirm").PerformClick());

    private static DataGridViewRow Row(formAcsiBus bus, int addr) =>
        F<DataGridView>(bus, "dgDevices").Rows.Cast<DataGridViewRow>().FirstOrDefault(r => r.Cells[0].Value.ToString() == addr.ToString());

    [Fact]
    public void AcsiBus_EditLocksTheOtherTabs_SavesMicsPlugAndPlayAndTopology_ThenShowsTheMicLinked()
    {
        using (var app = new AppHarness())
        {
            var page = Open(app, "tabPageAcsiBus");
            var bus = F<formAcsiBus>(page, "acsiBusForm");
            Bar(app, bus, "meldarelEditBar1", true);
            app.Ui(() =>
            {
                Assert.True(page.EditModeActive);
                var tabs = F<TabControl>(page, "tabControlAcsinet");
                tabs.SelectedTab = F<TabPage>(page, "tabPageDomain");
                // While the bus tab is in edit mode, selecting another tab is undone, and the bus
                // tab stays selected.
                Assert.Same(F<TabPage>(page, "tabPageAcsiBus"), tabs.SelectedTab);

                Row(bus, 3).Cells[F<DataGridViewColumn>(bus, "colInstalled").Index].Value = true;
                F<meldarelCheckControl>(bus, "meldarelCheckPlugAndPlay").Checked = false;
                F<ComboBox>(bus, "comboBoxLocalAcsiBusMode").SelectedIndex = 1;
            });
            Bar(app, bus, "meldarelEditBar1", false);

            var device = app.Get<callavia_device>("callavia");
            // Polls until the confirmed bus settings show up in the device's Config. The
            // assertions that follow run only after that.
            app.WaitFor(() => device.Config.acsiBus.devices.Any(d => d.addr == 3 && d.supervised && d.type == (byte)ACSIDeviceTypes_t.MPS_8Z_PLUS));
            Assert.False(device.Config.acsiBus.plugAndPlayEnabled);
            Assert.Equal(Acsi2LocalBusMode_t.DUAL_BRANCH, device.Config.acsiBus.localACSIBusMode);
            Assert.False(app.Ui(() => page.EditModeActive));
            // The row reads "Linked" once the device's discovered list carries address 3. The
            // device program builds that list from its stored ACSI bus config, with the link
            // flagged OK.
            app.WaitFor(() => app.Ui(() => Row(bus, 3)?.Cells[F<DataGridViewColumn>(bus, "colLinkStatus").Index].Value as string) == "Linked");
        }
    }

    [Fact]
    public void TalkLogger_ShowsAnOperation_AndClearDoesNotBringItBack()
    {
        using (var app = new AppHarness())
        {
            var bus = F<formAcsiBus>(Open(app, "tabPageAcsiBus"), "acsiBusForm");
            var grid = F<DataGridView>(bus, "dgTalkMonitor");
            app.Ui(() => F<Button>(bus, "btnTalkMonitor").PerformClick());
            Assert.True(app.Ui(() => grid.Visible));

            // A talk operation as the device reports it (the stand-in has none of its own).
            var info = new TalkMonitorRuntimeInfo_t();
            info.talkMonitorItems[0] = new TalkMonitorRuntimeInfo_t.acsinet_talk_items_t
            {
                addr = 3, talkOperationId = 7, state = TalkMonitorRuntimeInfo_t.talk_monitor_state.TALK_MONITOR_TALKING,
                talkRequest = new TalkMonitorRuntimeInfo_t.talk_request_t { timestamp = DateTime.Now, result = TalkMonitorRuntimeInfo_t.talk_monitor_talk_result.TALK_RESULT_OK }
            };
            // The device's private talkMonitorRefreshEvent delegate is invoked directly, so a talk
            // report reaches the page without the device producing one.
            var report = F<Delegate>(app.Get<callavia_device>("callavia"), "talkMonitorRefreshEvent");
            // The report is sent again on every poll until the grid shows exactly one row. A
            // single report made before the grid is ready would otherwise be lost.
            app.WaitFor(() => { report.DynamicInvoke(info); return app.Ui(() => grid.Rows.Count) == 1; });
            Assert.Equal("Talking", app.Ui(() => grid.Rows[0].Cells["colTalkStatus"].Value));

            app.Ui(() => F<Button>(bus, "btnClearTalkMonitor").PerformClick());
            // After Clear, the same operation (id 7) is reported ten times over about one second,
            // and the grid must still be empty afterwards.
            for (int i = 0; i < 10; i++) { report.DynamicInvoke(info); System.Threading.Thread.Sleep(100); }
            Assert.Equal(0, app.Ui(() => grid.Rows.Count));
        }
    }

    [Fact]
    public void VirtualMic_A1MicBusAndTrigger_Saved_GpioDirectionsSet_AddressGoesToTheBusTab()
    {
        using (var app = new AppHarness())
        {
            app.Answer = DialogResult.Yes;
            var page = Open(app, "tabPageVirtualMic");
            var vm = F<formVirtualMic>(page, "virtualMicForm");
            // Vumeter replies reach the page: the noise-gate level replaces the designer's "-".
            app.WaitFor(() => app.Ui(() => F<Label>(vm, "labelVumValue1").Text) == "0 dB");

            Bar(app, vm, "meldarelEditBar1", true);
            app.Ui(() =>
            {
                F<RadioButton>(vm, "rbA1MicBus").Checked = true;
                F<meldarelNumControl>(vm, "meldarelNumControlACSIAddrA1Bus").Value = 5;
                F<meldarelCheckControl>(vm, "meldarelCheckA1Bus1").Checked = true;
                F<meldarelCheckControl>(vm, "meldarelCheckA1Bus3").Checked = true;
                F<meldarelCheckControl>(vm, "meldarelCheckControlGPIO8Trigger").Checked = true;
                F<ComboBox>(vm, "cBActivationLvl8Trigger").SelectedIndex = 1;
            });
            Bar(app, vm, "meldarelEditBar1", false);

            var device = app.Get<callavia_device>("callavia");
            app.WaitFor(() => device.Config.virtualMic.virtualMic1.addr == 5);
            var pins = device.Config.virtualMic.virtualMic1.pin;
            // Checking bus 1 and bus 3 enables pin entries 0 and 2, and entries 1 and 3 stay
            // disabled.
            Assert.Equal(new byte[] { 1, 0, 1, 0 }, pins.Select(p => p.enabled));
            // Bus 1 uses GPIO 1 for talk and GPIO 2 for busy; bus 3 uses GPIO 5 and 6.
            Assert.Equal(new byte[] { 1, 2, 5, 6 }, new[] { pins[0].GPIOTalk, pins[0].GPIOBusy, pins[2].GPIOTalk, pins[2].GPIOBusy });
            // The GPIO 8 trigger is bit 7, which gives 0x80. Activation level index 1 sets the
            // same bit in activationValue.
            Assert.Equal(0x80, device.Config.virtualMic.virtualMicTriggers.enabled);
            Assert.Equal(0x80, device.Config.virtualMic.virtualMicTriggers.activationValue);
            // Both busy pins become outputs (inputs before), the talk and trigger pins stay inputs.
            app.WaitFor(() => device.Config.gpioCfg.outPins == 0x22);
            // The saved address 5 also reaches the ACSI bus tab, through its private
            // virtualMicAddr1 field.
            app.WaitFor(() => F<int>(F<formAcsiBus>(page, "acsiBusForm"), "virtualMicAddr1") == 5);
            // After the saved config is read back, the A1 mic bus choice is still selected.
            app.WaitFor(() => app.Ui(() => F<RadioButton>(vm, "rbA1MicBus").Checked));
        }
    }

    [Fact]
    public void VirtualMic_OneGpioForTalkAndBusy_IsRefused_AndNothingIsSent()
    {
        using (var app = new AppHarness())
        {
            var vm = F<formVirtualMic>(Open(app, "tabPageVirtualMic"), "virtualMicForm");
            Bar(app, vm, "meldarelEditBar1", true);
            app.Ui(() =>
            {
                // GPIO 1 is chosen both as talk input and as busy output, which the confirm must
                // refuse.
                F<meldarelCheckControl>(vm, "meldarelCheck1").Checked = true;
                F<meldarelCheckControl>(vm, "meldarelCheckBusy1").Checked = true;
            });
            Bar(app, vm, "meldarelEditBar1", false);

            Assert.Equal("GPIO 1 cannot be assigned to multiple functions.", app.Dialogs.Last());
            Assert.True(app.Ui(() => vm.EditModeActive));
            // ReceivedSets is keyed by command code. No virtual mic config SET may have reached
            // the device.
            Assert.DoesNotContain(app.Device.ReceivedSets, s => s.Key == (ushort)CallaviaCommands.CMD_SET_VIRTUAL_MIC_CONFIG);
        }
    }

    [Fact]
    public void Domain_SettingsSaved()
    {
        using (var app = new AppHarness())
        {
            var page = Open(app, "tabPageDomain");
            Bar(app, page, "editBarDomain", true);
            app.Ui(() =>
            {
                // The domain ID and the monitor button ID are both read back from
                // device.Config.acsinet.
                F<meldarelNumControl>(page, "numDomainId").Value = 9;
                F<meldarelNumControl>(page, "numMonitorBtnId").Value = 3;
            });
            Bar(app, page, "editBarDomain", false);

            var device = app.Get<callavia_device>("callavia");
            app.WaitFor(() => device.Config.acsinet.domainUID == 9);
            Assert.Equal(3, device.Config.acsinet.monitorBtnId);
        }
    }

    [Fact]
    public void HubTab_ShowsTheDevicesCluster_AndSavesThatConflictWithTheOtherTabAreRefused()
    {
        using (var app = new AppHarness())
        {
            // Hub config item 11 is stored before connecting, so the page reads cluster ID 7 and
            // the gateway addresses 7 and 8 from the device.
            app.Device.Store(11, new AcsinetHubConfig_t { clusterName = "C7", clusterID = 7, acsiv1GatewayMpsAddr = 7, acsiv1GatewayVapAddr = 8 }.Serialize());
            var page = Open(app, "tabPageHub");
            var hub = F<formCallaviaHub>(page, "hubForm");
            // Waits until the hub form shows cluster 7 from the stored item before going on.
            app.WaitFor(() => app.Ui(() => hub.GetCallaviaHubClusterId()) == 7);
            Assert.True(app.Ui(() => hub.Visible));

            app.Ui(() => F<TabControl>(page, "tabControlAcsinet").SelectedTab = F<TabPage>(page, "tabPageDomain"));
            Bar(app, page, "editBarDomain", true);
            // Domain 7 equals the hub's cluster ID 7, so this save is refused.
            app.Ui(() => F<meldarelNumControl>(page, "numDomainId").Value = 7);
            Bar(app, page, "editBarDomain", false);

            Assert.StartsWith("ACSINet Cluster ID and ACSINet Domain ID must be different.", app.Dialogs.Last());
            Assert.True(app.Ui(() => page.EditModeActive));
            Assert.DoesNotContain(app.Device.ReceivedSets, s => s.Key == (ushort)CallaviaCommands.CMD_SET_ACSINET_CONFIG);

            // Domain 9 is saved; turning the free gateway receiver on in the hub's edit is then refused.
            app.Ui(() => F<meldarelNumControl>(page, "numDomainId").Value = 9);
            Bar(app, page, "editBarDomain", false);
            var device = app.Get<callavia_device>("callavia");
            app.WaitFor(() => device.Config.acsinet.domainUID == 9);
            app.Ui(() => F<TabControl>(page, "tabControlAcsinet").SelectedTab = F<TabPage>(page, "tabPageHub"));
            Bar(app, hub, "meldarelEditBar1", true);
            // The custom check control is toggled through the CheckBox it contains, named
            // checkBox1.
            app.Ui(() => F<CheckBox>(F<meldarelCheckControl>(hub, "checkEnableReceiverFree"), "checkBox1").Checked = true);
            Bar(app, hub, "meldarelEditBar1", false);

            // With domain 9 saved, enabling the free receiver is refused, and the hub form stays
            // in edit mode without sending a hub SET.
            Assert.Contains("gateway to ACSIv1 site is not compatible with ACSINet Domain", app.Dialogs.Last());
            Assert.True(app.Ui(() => hub.EditModeActive));
            Assert.DoesNotContain(app.Device.ReceivedSets, s => s.Key == (ushort)CallaviaCommands.CMD_SET_ACSINET_HUB_CONFIG);
        }
    }
}
