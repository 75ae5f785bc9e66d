using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading;
using BelraRo;
using Xunit;
using static BelraRo.callavia_device;

// The device library (callavia_device) against the in-process device stand-in.
public class DeviceLibraryTests
{
    /// <summary>
    /// Module numbers handed to ExportDeviceConfig and expected back unchanged, in this order, from
    /// PreImportAnalisis; 10 is not among them.
    /// </summary>
    private static readonly int[] AllModules = { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 11 };

    /// <summary>
    /// Delegates to DeviceFixture.WaitFor with a 5-second default; callers assert its result, so a
    /// reply that never comes fails the test instead of passing silently.
    /// </summary>
    private static bool WaitFor(Func<bool> done, int ms = 5000) => DeviceFixture.WaitFor(done, ms);

    [Fact]
    public void Connect_LinksAndLoadsTheWholeConfiguration()
    {
        // No WaitFor here: once the fixture is built, every config section is expected to be
        // loaded already.
        using (var f = new DeviceFixture())
        {
            CallaviaConfig_t c = f.Device.Config;
            Assert.Equal("NEXO", c.device.model);
            Assert.Equal(1040200, c.device.fwVersionNumeric);
            Assert.False(c.device.gotHubLicense);
            Assert.Equal("127.0.0.1", c.network.ipAddr);
            Assert.Equal("224.0.1.129", c.ptp.multicastAddr);
            Assert.Equal(1, c.acsinet.deviceId);
            Assert.Equal(8, c.hub.acsiv1GatewayVapAddr);
            Assert.Equal(1, c.prionet.StructVer);
            // No discovery is requested in this test, yet the discovered-device list must already
            // exist.
            Assert.NotNull(f.Device.Runtime.acsiDiscovered.devices);
        }
    }

    [Fact]
    public void SavedConfigItems_ComeBackAfterTheVersionBump()
    {
        using (var f = new DeviceFixture())
        {
            callavia_device d = f.Device;
            var audio = new AudioConfig_t();
            AudioConfig_t.Deserialize(d.Config.audio.Serialize(false), ref audio); // own copy: Config shares the arrays
            audio.phyInputs[0].hpf = true;
            audio.phyInputs[1].vol = -7;
            PrioNetConfig prionet = d.Config.prionet;
            prionet.General.Enabled = 1;
            // Channel 10 of the receive mask must survive the set, store and reload round trip,
            // checked below with IsChannelSet.
            PrioNetChannelMask.SetChannel(prionet.Rx.RxChannelMask, 10, true);
            Assert.Equal(ResultCode.SUCCESS, d.SetAudioConfig(audio));
            Assert.Equal(ResultCode.SUCCESS, d.SetPrioNetConfig(prionet));
            // Both sets return before the device stores them; Config only changes after the
            // library re-reads the items, so this waits until both sections show the change.
            Assert.True(WaitFor(() => d.Config.audio.phyInputs[0].hpf && d.Config.prionet.General.Enabled == 1));
            Assert.Equal(-7, d.Config.audio.phyInputs[1].vol);
            Assert.True(PrioNetChannelMask.IsChannelSet(d.Config.prionet.Rx.RxChannelMask, 10));
        }
    }

    [Fact]
    public void RuntimeRequests_RaiseTheirEvents()
    {
        using (var f = new DeviceFixture())
        {
            callavia_device d = f.Device;
            // The events are raised asynchronously while the test thread polls seen.Count, so the
            // shared map is a ConcurrentDictionary; each handler fills one of six keys.
            var seen = new ConcurrentDictionary<string, object>();
            d.vumetersRefreshEvent += (s, e) => seen["vumeters"] = d.Runtime.audioVumeters.input.Line;
            d.talkMonitorRefreshEvent += t => seen["talk"] = t;
            d.clusterRuntimeInfoRefreshEvent += (s, e) => seen["cluster"] = e;
            d.OnCommandGetLiveMonitor += (s, ptp) => seen["live"] = ptp;
            d.PrioNetRuntimeUpdated += () => seen["prionet"] = d.LastPrioNetRuntimeInfo;
            d.DateTimeReceivedEvent += t => seen["date"] = t;
            d.SetRuntimeInputMute(1, true);
            d.RequestAudioVumeters();
            d.RequestAcsinetTalkMonitor();
            d.RequestAcsinetClusterRuntimeIpAddrList();
            d.RequestLiveMonitor((byte)LiveMonitorInfo_t.MONITOR_CODE.PTP);
            d.SendGetPrioNetRuntimeInfo();
            d.RequestDeviceDateTime();
            // The failure message lists the keys that did arrive, which shows which events were
            // missing.
            Assert.True(WaitFor(() => seen.Count == 6), string.Join(",", seen.Keys));
            Assert.Equal((short)-120, seen["vumeters"]);
            Assert.Equal("127.0.0.1", d.Runtime.clusterIpAddrInfo.list[0]);
            Assert.Equal("MASTER", ((LiveMonitorInfo_t.Ptp_t)seen["live"]).ptp.ptpState);
            Assert.Equal(1, d.LastPrioNetRuntimeInfo.StructVer);
        }
    }

    [Fact]
    public void RuntimeRequests_ReadBackWhatWasSet()
    {
        using (var f = new DeviceFixture())
        {
            callavia_device d = f.Device;
            // Pin 3 set to 1 shows up as 0x04 in both remoteControlActiveFlags and
            // liveStatusFlags, that is 1 << (3 - 1).
            d.SetGpioPinStatus(3, 1);
            d.SetRuntimeAESRx(3, 1, 7);
            d.SetPWRSwitchConfig(PowerMeasures_t.callavia_pwr_ids_t.PWR_ACSI_PORT_2A, false);
            d.SetRunSerialPortTest();
            d.RequestGpioPortRuntimeStatus();
            d.RequestAesRuntimeInfo();
            d.RequestAesLiteRuntimeInfo();
            d.RequestPowerRuntimeMeasures();
            d.RequestTestsResults();
            d.RequestAcsinetDomainInfo();
            d.RequestEthernetTrafficStats();
            d.RequestAcsinetClusterRuntimeInfo();
            // The eight requests are answered separately, so one predicate waits for all of them;
            // each term checks a field that is still null, zero or false until its reply has been
            // parsed.
            Assert.True(WaitFor(() => d.Runtime.gpioStatus.remoteControlActiveFlags == 0x04 && d.Runtime.aesInfo.rxSlots != null
                && d.Runtime.aesLiteInfo.rxConfigs != null && d.Runtime.powerMeasures.pwrFlags != 0 && d.TestsResults.startTimestamp != 0
                && d.Runtime.domainInfo.routingTable != null && d.Runtime.ethernetInfo.switchPort[0].linked && d.Runtime.clusterInfo.ipAddrPVersion != 0));
            Assert.Equal(0x04, d.Runtime.gpioStatus.liveStatusFlags);
            Assert.True(d.Runtime.aesInfo.rxSlots[0].linked);
            // The AES RX set with stream ID 7 reads back as the address ConvertStreamIdToIpAddress
            // gives for 7.
            Assert.Equal(ConvertStreamIdToIpAddress(7), d.Runtime.aesLiteInfo.rxConfigs[0].ip);
            // Port 2A was switched off above and reads 0, while port 1 still reports 24.
            Assert.Equal(0f, d.Runtime.powerMeasures.port2A);
            Assert.Equal(24f, d.Runtime.powerMeasures.port1);

            // The zone monitor calls are checked right after they return, with no WaitFor, through
            // a ResultCode and an out status.
            Assert.Equal(ResultCode.SUCCESS, d.StartZoneAudioMonitorByStreamId(5, 1, 60));
            Assert.Equal(ResultCode.SUCCESS, d.GetZoneAudioMonitorStatus(out ZoneAudioMonitorStatus_t zone));
            // Zone 5 started with stream ID 1 reports ACTIVE, zone 5 and the multicast address for
            // stream 1; the third argument, 60, is not checked.
            Assert.Equal((ZoneAudioMonitorStatus.ACTIVE, (ushort)5, ConvertStreamIdToIpAddress(1)), (zone.Status, zone.ZoneId, zone.TxMulticastAddress));
            d.StopZoneAudioMonitor();
            // After StopZoneAudioMonitor the same status read must report IDLE.
            d.GetZoneAudioMonitorStatus(out zone);
            Assert.Equal(ZoneAudioMonitorStatus.IDLE, zone.Status);
        }
    }

    [Fact]
    public void RestartFactoryResetAndDeviceDateTime()
    {
        using (var f = new DeviceFixture())
        {
            callavia_device d = f.Device;
            PtpConfig_t ptp = d.Config.ptp;
            ptp.priority1 = 77;
            d.SetPtpConfig(ptp);
            Assert.True(WaitFor(() => d.Config.ptp.priority1 == 77));
            // Both calls return SUCCESS at once; the reset itself is seen only through the
            // reloaded PTP config.
            Assert.Equal(ResultCode.SUCCESS, d.RestartDevice());
            Assert.Equal(ResultCode.SUCCESS, d.SetFactoryReset(true));
            Assert.True(WaitFor(() => d.Config.ptp.priority1 == 128));
            Assert.Contains(f.StandIn.ReceivedSets, s => s.Key == (ushort)CallaviaCommands.CMD_SET_RESTART);
            Assert.Equal(new byte[] { 0x78, 0x56, 0x34, 0x12, 1 }, f.StandIn.ReceivedSets.Last().Value);

            // The device clock keeps running after it is set, so the read-back time may be 0 to 5
            // seconds later than the one set.
            DateTime set = new DateTime(2031, 2, 3, 4, 5, 6), read = default;
            d.DateTimeReceivedEvent += t => read = t;
            Assert.Equal(ResultCode.SUCCESS, d.SetDeviceDateTime(set));
            d.RequestDeviceDateTime();
            Assert.True(WaitFor(() => read != default));
            Assert.InRange((read - set).TotalSeconds, 0, 5);
        }
    }

    [Fact]
    public void DeviceLog_IsReadAndCleared()
    {
        using (var f = new DeviceFixture())
        {
            callavia_device d = f.Device;
            // One handler and one AutoResetEvent serve both reads; entries becomes null on any
            // result but SUCCESS, so a failed read fails at the Length check.
            LogEntry[] entries = null;
            var done = new AutoResetEvent(false);
            d.ReadLogFileDoneEvent += (e, result) => { entries = result == ResultCode.SUCCESS ? e : null; done.Set(); };
            for (int i = 0; i < 63; i++) d.SetResetErrors(); // each one logged: 65 entries outgrow one 1024-byte chunk
            Assert.True(WaitFor(() => f.StandIn.ReceivedSets.Count == 63));
            Assert.Equal(ResultCode.SUCCESS, d.ReadDeviceLog());
            Assert.True(done.WaitOne(5000));
            // 65 entries are the 63 reset entries plus two more, one of them the code-1 entry
            // whose text starts with "=====".
            Assert.Equal(65, entries.Length);
            Assert.Contains(entries, e => e.EntryCode == 1 && e.EntryText.StartsWith("====="));
            Assert.Equal(ResultCode.SUCCESS, d.ClearDeviceLog());
            Assert.True(WaitFor(() => f.StandIn.ReceivedSets.Any(s => s.Key == (ushort)CallaviaCommands.CMD_SET_CLEAR_DEVICE_LOG)));
            // The first WaitOne consumed the signal, so this wait covers only the second read.
            Assert.Equal(ResultCode.SUCCESS, d.ReadDeviceLog());
            Assert.True(done.WaitOne(5000));
            Assert.Equal(new ushort[] { 3 }, entries.Select(e => e.EntryCode)); // only "log cleared"
        }
    }

    /// <summary>
    /// Builds a temp firmware file of size bytes. The content is random but seeded with size, so a
    /// given size gives the same bytes every run. The NEXO model byte goes at offset 0 and an ASCII
    /// version string goes into bytes 1 to 32, which are zeroed first.
    /// </summary>
    private static string FirmwareFile(int size)
    {
        byte[] bytes = new byte[size];
        new Random(size).NextBytes(bytes);
        bytes[0] = (byte)DeviceModels.NEXO;
        Array.Clear(bytes, 1, 32);
        Encoding.ASCII.GetBytes("v01.04.03.00").CopyTo(bytes, 1);
        string path = Path.GetTempFileName();
        File.WriteAllBytes(path, bytes);
        return path;
    }

    [Fact]
    public void FirmwareUpload_CompletesAndCanBeCancelled()
    {
        using (var f = new DeviceFixture())
        {
            callavia_device d = f.Device;
            // 2500 bytes lets the first upload run to completion; 300000 bytes keeps the second
            // upload active long enough to cancel it partway.
            string small = FirmwareFile(2500), big = FirmwareFile(300000);
            ResultCode? result = null;
            d.FirmwareUpdateDoneEvent += r => result = r;
            Assert.Equal(ResultCode.SUCCESS, d.SendFirmwareUpdate(small));
            Assert.True(WaitFor(() => result != null));
            Assert.Equal(ResultCode.SUCCESS, result);
            Assert.Equal(File.ReadAllBytes(small), f.StandIn.UploadedFile);

            // result is cleared so the cancel's ERROR_ABORTED cannot be confused with the first
            // upload's SUCCESS.
            result = null;
            Assert.Equal(ResultCode.SUCCESS, d.SendFirmwareUpdate(big));
            // The cancel is sent only once the library reports the upload as active.
            Assert.True(WaitFor(() => d.FirmwareUpdateStatus.active));
            Assert.Equal(ResultCode.SUCCESS, d.CancelFirmwareUpdate());
            Assert.True(WaitFor(() => f.StandIn.UploadAborted && !d.FirmwareUpdateStatus.active));
            Assert.True(WaitFor(() => result == ResultCode.ERROR_ABORTED));
        }
    }

    [Fact]
    public void ConfigExportAndImport_PutsTheExportedConfigBack()
    {
        using (var f = new DeviceFixture())
        {
            callavia_device d = f.Device;
            // The export is written while priority1 is still 128, before it is changed, so
            // importing it must restore 128.
            string file = Path.GetTempFileName();
            d.ExportDeviceConfig(file, "test", AllModules);
            PtpConfig_t ptp = d.Config.ptp;
            ptp.priority1 = 77;
            d.SetPtpConfig(ptp);
            Assert.True(WaitFor(() => d.Config.ptp.priority1 == 77));
            bool error = false;
            // error is passed by ref but not checked here; the returned list must name every
            // exported module.
            int[] modules = d.PreImportAnalisis(file, ref error);
            Assert.Equal(AllModules, modules);
            string appVersion = "";
            Assert.True(d.ImportDeviceConfig(file, modules, ref appVersion));
            Assert.True(WaitFor(() => f.StandIn.Item(4)[4] == 128)); // priority1 stored again
        }
    }

    [Fact]
    public void ImportAnalysis_LeavesOutATamperedModule()
    {
        using (var f = new DeviceFixture())
        {
            string file = Path.GetTempFileName();
            f.Device.ExportDeviceConfig(file, "test", new[] { 1, 4 });
            // The export is JSON; each module sits under CONFIGURATION keyed by its MODULES name,
            // with its bytes as a Base64 Payload.
            JsonNode json = JsonNode.Parse(File.ReadAllText(file));
            JsonNode ptp = json["CONFIGURATION"][MODULES[4]];
            byte[] payload = Convert.FromBase64String((string)ptp["Payload"]);
            // Changing one payload byte of module 4 makes the analysis drop that module while
            // leaving error false.
            payload[4] = 1;
            ptp["Payload"] = Convert.ToBase64String(payload);
            File.WriteAllText(file, json.ToJsonString());
            bool error = false;
            Assert.Equal(new[] { 1 }, f.Device.PreImportAnalisis(file, ref error));
            Assert.False(error);
        }
    }

    [Fact]
    public void Frame_RoundTripsAndRejectsBadCrcOrShortData()
    {
        var sent = new callavia_command { cmdNum = 7, cmdType = CallaviaCommandTypes.CMD_TYPE_SET, cmdCode = 1004, optionFlags = 3, payloadSize = 3, payload = new byte[] { 1, 2, 3 } };
        byte[] frame = sent.Serialize();
        // Header bytes: command number 7, the SET type as 2, code 1004 low byte first (0xEC,
        // 0x03), then 3, 0 twice for the option flags and the payload size.
        Assert.Equal(new byte[] { 7, 2, 0xEC, 0x03, 3, 0, 3, 0 }, frame.Take(8));
        Assert.Equal(0x29B1, sent.CalculateCRC16(Encoding.ASCII.GetBytes("123456789"), 9)); // CRC-16/CCITT-FALSE check value
        var read = new callavia_command();
        Assert.True(read.Deserialize(frame));
        Assert.Equal((7, CallaviaCommandTypes.CMD_TYPE_SET, 1004, 3), (read.cmdNum, read.cmdType, (int)read.cmdCode, (int)read.optionFlags));
        Assert.Equal(new byte[] { 1, 2, 3 }, read.payload);
        // Truncated to 12 bytes the frame is too short and must be refused.
        Assert.False(read.Deserialize(frame.Take(12).ToArray()));
        // Index 11 is the first byte after the 8 header and 3 payload bytes; flipping one of its
        // bits must break the CRC match.
        frame[11] ^= 1;
        Assert.False(read.Deserialize(frame));
        // A GET with no payload still round-trips, and its payload reads back as null, not as an
        // empty array.
        Assert.True(read.Deserialize(new callavia_command { cmdType = CallaviaCommandTypes.CMD_TYPE_GET, cmdCode = 10000 }.Serialize()));
        Assert.Null(read.payload);
    }

    [Fact]
    public void Queue_PeeksTheOldestCountsRetriesAndRemovesByNumber()
    {
        var queue = new command_queue();
        queue.Add(new byte[] { 1, 9 }, 1);
        queue.Add(new byte[] { 2, 8 }, 2);
        Assert.False(queue.Add(new byte[] { 3, 9 }, 3, false)); // same frame apart from its number
        // Every TryPeek of the head counts a try: the first returns retries 0, and the next peek
        // of the same frame returns 1.
        queue.TryPeek(out byte[] frame, out int retries);
        Assert.Equal((1, 0), (frame[0], retries));
        queue.TryPeek(out frame, out retries);
        Assert.Equal(1, retries);
        // Remove matches by the command number given to Add, not by position.
        Assert.True(queue.Remove(1));
        queue.TryPeek(out frame, out retries);
        Assert.Equal((2, 0), (frame[0], retries));
        // Only frame 2 is left, so after RemoveLast nothing can be peeked.
        queue.RemoveLast();
        Assert.False(queue.TryPeek(out frame));
    }

    /// <summary>
    /// Plays the device on a bare socket. It counts each SET datagram, originals and resends alike,
    /// until a receive times out. When ackAfterMs is 0 or more, the first SET is answered after
    /// that delay with an ACK that has the same number and code and carries the frame's first 10
    /// bytes. With -1 nothing is acknowledged.
    /// </summary>
    private static int CountSets(UdpClient device, int ackAfterMs)
    {
        int count = 0;
        var from = new IPEndPoint(IPAddress.Any, 0);
        try
        {
            while (true)
            {
                var cmd = new callavia_command();
                cmd.Deserialize(device.Receive(ref from));
                // Other command types from the library are skipped and not counted.
                if (cmd.cmdType != CallaviaCommandTypes.CMD_TYPE_SET) continue;
                if (ackAfterMs >= 0 && count == 0)
                {
                    Thread.Sleep(ackAfterMs);
                    byte[] ack = new callavia_command { cmdNum = cmd.cmdNum, cmdType = CallaviaCommandTypes.CMD_TYPE_ACK, cmdCode = cmd.cmdCode, payloadSize = 10, payload = cmd.Serialize().Take(10).ToArray() }.Serialize();
                    device.Send(ack, ack.Length, from);
                }
                count++;
            }
        }
        catch (SocketException)
        {
            return count; // nothing more within the receive timeout
        }
    }

    [Fact]
    public void SendLoop_RetriesAnUnackedSetFiveTimesAndStopsOnALateAck()
    {
        // The 1-second receive timeout on this socket is what ends CountSets once the library
        // stops resending.
        using (var device = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)) { Client = { ReceiveTimeout = 1000 } })
        using (var d = new callavia_device())
        {
            d.Connect("127.0.0.1", null, (ushort)((IPEndPoint)device.Client.LocalEndPoint).Port);
            d.SetResetErrors();
            // With no ACK the library sends the SET five times in all and then stops.
            Assert.Equal(5, CountSets(device, -1));
            d.SetResetErrors();
            Assert.InRange(CountSets(device, 100), 1, 4); // retries are paced, so an ACK 100 ms late still stops them
        }
    }

    [Fact]
    public void DataVersionBump_IsReReadOnlyWhileSyncIsEnabled()
    {
        using (var f = new DeviceFixture())
        {
            callavia_device d = f.Device;
            // Turns off re-reading for the PTP item only.
            d.SetDataVersionSyncEnable(CallaviaDataVersions.PTP, false);
            f.StandIn.Store(4, new PtpConfig_t { priority1 = 9 }.Serialize()); // changed on the device itself
            // Gives the library a second; with sync off, Config keeps 128 and OnDate still reports
            // true.
            Thread.Sleep(1000);
            Assert.Equal(128, d.Config.ptp.priority1);
            Assert.True(d.OnDate);
            // Turning sync back on is enough for the pending change to be read; no new device
            // change is made.
            d.SetDataVersionSyncEnable(CallaviaDataVersions.PTP, true);
            Assert.True(WaitFor(() => d.Config.ptp.priority1 == 9));
        }
    }
}
