using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelraRo;
using TellaLia;
using TelteTor.SubForms;
using Xunit;
using static BelraRo.callavia_device;

// The ACSINet hub/cluster tab as MainForm opens it ("ACSI && ACSINet"), against the
// stand-in, which reports no hub licence: the unlicensed free receiver mode is what can be edited.
[Collection("UI")]
public class HubTests
{
    /// <summary>
    /// Cluster 5 with three senders, one receiver and concurrency 2, set to receiver mode as an
    /// ACSI v1 gateway with gateway addresses 7 and 8.
    /// </summary>
    private static readonly AcsinetHubConfig_t FreeReceiver = new AcsinetHubConfig_t
    {
        clusterID = 5, clusterSendersCount = 3, clusterReceiversCount = 1, concurrency = 2, deviceID = 1,
        flags = ReceiverGateway, acsiv1GatewayMpsAddr = 7, acsiv1GatewayVapAddr = 8
    };

    /// <summary>
    /// The flag pair this config carries, and the flags a newly enabled free receiver is expected
    /// to send.
    /// </summary>
    private const int ReceiverGateway = AcsinetHubConfig_t.CFG_FLAG_HUB_RECEIVER_MODE | AcsinetHubConfig_t.CFG_FLAG_HUB_ACSIv1_GATEWAY_MODE;

    /// <summary>Stores the hub config (item 11), connects, opens the page and shows the hub tab.</summary>
    private static formCallaviaHub Open(AppHarness app, AcsinetHubConfig_t hub)
    {
        app.Device.Store((int)CallaviaDataVersions.HUB, hub.Serialize());
        app.Connect();
        BaseForm page = app.Open<BaseForm>("btnAcsiNet");
        return app.Ui(() =>
        {
            var form = Find(page);
            // Walks up from the hub form and selects every TabPage on the way, so nested tab
            // controls all show the hub tab.
            for (Control c = form; c != null; c = c.Parent)
                if (c is TabPage tab)
                    ((TabControl)tab.Parent).SelectedTab = tab;
            return form;
        });
    }

    /// <summary>
    /// Depth-first search: returns c itself if it is the hub form, else the first match among its
    /// children, or null when there is none.
    /// </summary>
    private static formCallaviaHub Find(Control c) =>
        c as formCallaviaHub ?? c.Controls.Cast<Control>().Select(Find).FirstOrDefault(f => f != null);

    private static T C<T>(object form, string name) =>
        (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);

    private static void EditBar(formCallaviaHub hub, string button) =>
        C<Button>(C<TellaLia.SubForms.meldarelEditBar>(hub, "meldarelEditBar1"), button).PerformClick();

    private static AcsinetHubConfig_t LastHubSet(AppHarness app)
    {
        var hub = new AcsinetHubConfig_t();
        AcsinetHubConfig_t.Deserialize(app.Device.ReceivedSets.Last(s => s.Key == (ushort)CallaviaCommands.CMD_SET_ACSINET_HUB_CONFIG).Value, ref hub);
        return hub;
    }

    [Fact]
    public void View_ShowsTheFreeReceiverCluster_AndItsLiveMonitor()
    {
        using (var app = new AppHarness())
        {
            var hub = Open(app, FreeReceiver);
            // The cluster ID label reading 5 shows the stored config has been loaded into the
            // page.
            app.WaitFor(() => app.Ui(() => C<Label>(hub, "labelClusterIDValue").Text) == "5");
            var senders = app.Ui(() => C<DataGridView>(hub, "clusterSendersMonitorDataGrid"));
            // The stand-in lists its own address in the slot of its device ID (1): sender row 2.
            app.WaitFor(() => app.Ui(() => senders.Rows.Count == 3 && "127.0.0.1".Equals(senders.Rows[1].Cells[2].Value)));
            app.Ui(() =>
            {
                // With no licence the page shows "not found" and the hub-lite panel, and hides the
                // sender live monitor.
                Assert.Equal("not found", C<Label>(hub, "labelGotHubLicense").Text);
                Assert.True(C<Panel>(hub, "panelHubLite").Visible);
                Assert.False(C<Label>(hub, "senderLiveMonitorLabel").Visible);
                Assert.Equal("1", C<Label>(hub, "labelReceiverIDValueFree").Text);
                var audio = C<DataGridView>(hub, "audioLiveMonitorDataGrid");
                Assert.Equal(new[] { "239.192.5.1", "239.192.5.2" }, audio.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));
            });
        }
    }

    [Fact]
    public void IdentifyOnASenderRow_SendsClusterAndSenderId()
    {
        using (var app = new AppHarness())
        {
            var hub = Open(app, FreeReceiver);
            var senders = app.Ui(() => C<DataGridView>(hub, "clusterSendersMonitorDataGrid"));
            app.WaitFor(() => app.Ui(() => senders.Rows.Count) == 3);
            app.Ui(() =>
            {
                var menu = C<ContextMenuStrip>(hub, "CmsSenders");
                // Opens the senders menu over the cell at column 1, row index 1, which is the
                // second sender.
                var cell = senders.GetCellDisplayRectangle(1, 1, false);
                menu.Show(senders, cell.X + 2, cell.Y + 2);
                // A click on the item raises the menu's ItemClicked (PerformClick does not under Mono).
                typeof(ToolStrip).GetMethod("OnItemClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(menu, new object[] { new ToolStripItemClickedEventArgs(menu.Items[0]) });
            });
            // The SET with code 0x40F is the identify request; its payload holds cluster ID 5,
            // then sender ID 2, each as two bytes low first, then two zero bytes.
            app.WaitFor(() => app.Device.ReceivedSets.Any(s => s.Key == 0x40F));
            Assert.Equal(new byte[] { 5, 0, 2, 0, 0, 0 }, app.Device.ReceivedSets.Last(s => s.Key == 0x40F).Value);
        }
    }

    [Fact]
    public void ViewAddresses_ListsControlAndSixteenAudioGroups()
    {
        using (var app = new AppHarness())
        {
            var hub = Open(app, FreeReceiver);
            app.WaitFor(() => app.Ui(() => C<Button>(hub, "btnViewAddrs").Enabled));
            string[] rows = null;
            app.OnForm = f =>
            {
                // Copies each address row as name=address and closes the dialog.
                rows = C<DataGridView>(f, "dataGridViewAddr").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "=" + r.Cells[1].Value).ToArray();
                f.Close();
            };
            app.Ui(() => C<Button>(hub, "btnViewAddrs").PerformClick());
            // 17 rows: the control group plus 16 audio streams, ending .0 to .16.
            Assert.Equal(17, rows.Length);
            Assert.Equal("Control=239.192.5.0", rows[0]);
            Assert.Equal("Audio Stream 16=239.192.5.16", rows[16]);
        }
    }

    [Fact]
    public void ClearClusterConfig_AfterYes_SendsAnEmptyConfig()
    {
        using (var app = new AppHarness())
        {
            var hub = Open(app, FreeReceiver);
            app.WaitFor(() => app.Ui(() => C<Label>(hub, "labelClusterIDValue").Text) == "5");
            // Yes answers the clear confirmation.
            app.Answer = DialogResult.Yes;
            app.Ui(() => C<Button>(hub, "callaviaHubClearCfgBtn").PerformClick());
            app.WaitFor(() => app.Ui(() => C<Label>(hub, "labelClusterIDValue").Text) == "0");
            // The page then shows cluster 0, and the cleared config is sent with no flags set.
            Assert.Equal(0u, LastHubSet(app).flags);
        }
    }

    [Fact]
    public void FreeReceiver_EnabledInEditMode_FillsDefaultsAndSaves()
    {
        using (var app = new AppHarness())
        {
            // Only the gateway addresses are set, so receiver mode starts off and the cluster ID
            // starts at 0.
            var hub = Open(app, new AcsinetHubConfig_t { acsiv1GatewayMpsAddr = 7, acsiv1GatewayVapAddr = 8 });
            app.WaitFor(() => app.Ui(() => C<TellaLia.SubForms.meldarelEditBar>(hub, "meldarelEditBar1").EditModeEntryEnabled));
            app.Ui(() =>
            {
                EditBar(hub, "btnEnterEdit");
                Assert.True(hub.EditModeActive);
                // Ticking the inner box turns on the free receiver, which fills in defaults.
                C<CheckBox>(C<meldarelCheckControl>(hub, "checkEnableReceiverFree"), "checkBox1").Checked = true;
                Assert.True(hub.IsUiClusterReceiverActive());
                // Senders typed twice into the box's text (no Enter, no arrows), each time left with the focus.
                NumericUpDown senders = C<NumericUpDown>(hub, "numSendersCount");
                foreach (string typed in new[] { "3", "2" })
                {
                    senders.Focus();
                    senders.Controls.OfType<TextBox>().Single().Text = typed;
                    // Moving the focus away commits the typed text to the box's value.
                    C<NumericUpDown>(hub, "numConcurrency").Focus();
                }
                EditBar(hub, "btnConfirm");
            });
            // Cluster ID 1 comes from the defaults filled in when the receiver was enabled.
            app.WaitFor(() => app.Ui(() => C<Label>(hub, "labelClusterIDValue").Text) == "1");
            var sent = LastHubSet(app);
            // The second typed value, 2, is the one sent.
            Assert.Equal(2, sent.clusterSendersCount);
            Assert.Equal(ReceiverGateway, (int)sent.flags);
            Assert.Equal(1, sent.deviceID);
            Assert.False(app.Ui(() => hub.EditModeActive));
        }
    }

    [Fact]
    public void Save_WithTheSamePaAndVaAddress_IsRefusedAndStaysInEditMode()
    {
        using (var app = new AppHarness())
        {
            var hub = Open(app, FreeReceiver);
            app.WaitFor(() => app.Ui(() => C<Label>(hub, "labelClusterIDValue").Text) == "5");
            app.Ui(() =>
            {
                EditBar(hub, "btnEnterEdit");
                // 7 equals acsiv1GatewayMpsAddr, so the confirm must be refused with one dialog
                // and no hub SET.
                C<NumericUpDown>(hub, "numAcsiVAAddrFree").Value = 7;
                EditBar(hub, "btnConfirm");
            });
            Assert.Single(app.Dialogs);
            Assert.True(app.Ui(() => hub.EditModeActive));
            Assert.DoesNotContain(app.Device.ReceivedSets, s => s.Key == (ushort)CallaviaCommands.CMD_SET_ACSINET_HUB_CONFIG);
        }
    }

    [Fact]
    public void WithoutLicence_BeforeFreeModeFirmware_NothingCanBeEdited()
    {
        using (var app = new AppHarness())
        {
            var info = new DeviceInfo_t { model = "NEXO", fwVersion = "v01.02.00.00", blVersion = "v01.00.00.00", serialNumber = "1" };
            app.Device.Store((int)CallaviaDataVersions.DEVICE_INFO, info.Serialize());
            var hub = Open(app, FreeReceiver);
            app.WaitFor(() => app.Ui(() => C<Label>(hub, "labelClusterIDValue").Text) == "5");
            app.Ui(() =>
            {
                Assert.False(C<TellaLia.SubForms.meldarelEditBar>(hub, "meldarelEditBar1").EditModeEntryEnabled);
                // Calling EnterEditMode directly is ignored as well, not just the disabled button.
                hub.EnterEditMode();
                Assert.False(hub.EditModeActive);
            });
        }
    }
}
