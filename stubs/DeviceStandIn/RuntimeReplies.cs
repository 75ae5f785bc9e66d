// Stands in for a CALLAVIA device on the network (see ControlDevice.cs): the runtime replies.
// They are not measurements of a real device; each one is built from the stand-in's own state:
// its stored config items, what runtime SETs changed, its clock and its frame counters.
using System;
using System.Linq;
using System.Net;
using BelraRo;
using static BelraRo.callavia_device;

namespace DeviceStandIn
{
    public sealed partial class ControlDevice
    {
        private const short Silence = -120;

        private uint rxFrames, txFrames;
        private uint testStart, testFinish;
        private DateTime statsSince;
        private byte gpioActive, gpioValue;
        private byte pwrFlags;
        private ushort zoneId, zonePort, zoneTimeout;
        private byte[] zoneAddr;
        private DateTime zoneSince;

        private AudioConfig_t Audio()
        {
            var audio = new AudioConfig_t();
            AudioConfig_t.Deserialize(items[10], ref audio);
            return audio;
        }

        private NetworkConfig_t Network()
        {
            var network = new NetworkConfig_t();
            NetworkConfig_t.Deserialize(items[1], ref network);
            return network;
        }

        private AcsinetHubConfig_t Hub()
        {
            var hub = new AcsinetHubConfig_t();
            AcsinetHubConfig_t.Deserialize(items[11], ref hub);
            return hub;
        }

        private byte[] OwnIp => items[1].Skip(8).Take(4).ToArray();

        /// <summary>
        /// Runtime audio SETs change the runtime copy of the audio config (item 10). Ports are
        /// numbered 1..2; AES slots 3..4 (as the audio sources AES_RX1/2 are). EQ bands, HPF,
        /// level detector and pre-gain come in the layout of their blocks in item 10: the EQ
        /// block at 132 (input bands from 136, output bands from 184), the DSP block at 260
        /// (level detectors from 264, HPFs from 280, pre-gains from 288).
        /// </summary>
        private void RuntimeAudio(CallaviaCommands code, byte[] p)
        {
            var a = Audio();
            int port = p[0] >= 3 ? p[0] - 3 : p[0] - 1, slot = port;
            if (code == CallaviaCommands.CMD_SET_RUNTIME_PILOT_TONES) // mask: bits 0-1 outputs 1-2, bits 2-3 AES TX of inputs 1-2
                for (int k = 0; k < 2; k++) { a.phyOutputs[k].tone = (p[0] & 1 << k) != 0; a.phyInputs[k].aes_TX.tone = (p[0] & 4 << k) != 0; }
            else if (port < 0 || port > 1) return;
            switch (code)
            {
                case CallaviaCommands.CMD_SET_RUNTIME_INPUT_EQ: a.phyInputs[port].eq = p[1] != 0; Array.Copy(p, 2, items[10], 136 + 24 * port, 24); break;
                case CallaviaCommands.CMD_SET_RUNTIME_OUTPUT_EQ: a.phyOutputs[port].eq = p[1] != 0; Array.Copy(p, 2, items[10], 184 + 24 * port, 24); break;
                case CallaviaCommands.CMD_SET_RUNTIME_INPUT_HPF: a.phyInputs[port].hpf = p[1] != 0; Array.Copy(p, 2, items[10], 280 + 4 * port, 4); break;
                case CallaviaCommands.CMD_SET_RUNTIME_INPUT_LEVEL_DETECTOR: Array.Copy(p, 1, items[10], 264 + 8 * port, 8); break;
                case CallaviaCommands.CMD_SET_RUNTIME_PRE_GAIN: Array.Copy(p, 1, items[10], 288 + 4 * port, 4); break;
                case CallaviaCommands.CMD_SET_RUNTIME_ADAU_MATRIX: a.phyOutputs[port].sourceId = p[1]; break;
                case CallaviaCommands.CMD_SET_RUNTIME_INPUT_VOLUME: a.phyInputs[port].vol = (sbyte)p[1]; break;
                case CallaviaCommands.CMD_SET_RUNTIME_OUTPUT_VOLUME: a.phyOutputs[port].vol = (sbyte)p[1]; break;
                case CallaviaCommands.CMD_SET_RUNTIME_INPUT_MUTE: a.phyInputs[port].mute = p[1] != 0; break;
                case CallaviaCommands.CMD_SET_RUNTIME_OUTPUT_MUTE: a.phyOutputs[port].mute = p[1] != 0; break;
                case CallaviaCommands.CMD_SET_RUNTIME_DISABLE_RX_AES: a.phyOutputs[slot].aes_RX.rxMode = AudioConfig_t.callavia_aes_rx_modes_t.RX_MODE_DISABLED; break;
                case CallaviaCommands.CMD_SET_RUNTIME_DISABLE_TX_AES: a.phyInputs[slot].aes_TX.txMode = AudioConfig_t.callavia_aes_tx_modes_t.TX_MODE_DISABLED; break;
                case CallaviaCommands.CMD_SET_RUNTIME_AES_RX:
                case CallaviaCommands.CMD_SET_RUNTIME_AES_RX_ADV:
                    bool rxAdv = code == CallaviaCommands.CMD_SET_RUNTIME_AES_RX_ADV;
                    a.phyOutputs[slot].aes_RX.rxMode = rxAdv ? AudioConfig_t.callavia_aes_rx_modes_t.RX_MODE_ENABLED_ADV : AudioConfig_t.callavia_aes_rx_modes_t.RX_MODE_ENABLED;
                    a.phyOutputs[slot].aes_RX.channel = p[1];
                    if (rxAdv) { a.phyOutputs[slot].aes_RX.customPort = BitConverter.ToUInt16(p, 2); a.phyOutputs[slot].aes_RX.customIp = new IPAddress(p.Skip(4).Take(4).ToArray()).ToString(); }
                    else a.phyOutputs[slot].aes_RX.streamId = BitConverter.ToUInt16(p, 2);
                    break;
                case CallaviaCommands.CMD_SET_RUNTIME_AES_TX:
                case CallaviaCommands.CMD_SET_RUNTIME_AES_TX_ADV:
                    bool txAdv = code == CallaviaCommands.CMD_SET_RUNTIME_AES_TX_ADV;
                    a.phyInputs[slot].aes_TX.txMode = txAdv ? AudioConfig_t.callavia_aes_tx_modes_t.TX_MODE_ENABLED_ADV : AudioConfig_t.callavia_aes_tx_modes_t.TX_MODE_ENABLED;
                    a.phyInputs[slot].aes_TX.channel = p[1];
                    if (txAdv) { a.phyInputs[slot].aes_TX.customPort = BitConverter.ToUInt16(p, 2); a.phyInputs[slot].aes_TX.customIp = new IPAddress(p.Skip(4).Take(4).ToArray()).ToString(); }
                    else a.phyInputs[slot].aes_TX.streamId = BitConverter.ToUInt16(p, 2);
                    break;
            }
            Array.Copy(a.Serialize(false), items[10], 132);
            // Serialize leaves out the test tone flags: output port flag 0x08, AES TX flag 0x10.
            for (int k = 0; k < 2; k++) { if (a.phyOutputs[k].tone) items[10][100 + 16 * k] |= 0x08; if (a.phyInputs[k].aes_TX.tone) items[10][50 + 48 * k] |= 0x10; }
            Bump(10);
        }

        private static bool RxOn(AudioConfig_t a, int k) => a.phyOutputs[k].aes_RX.rxMode != AudioConfig_t.callavia_aes_rx_modes_t.RX_MODE_DISABLED;
        private static bool TxOn(AudioConfig_t a, int k) => a.phyInputs[k].aes_TX.txMode != AudioConfig_t.callavia_aes_tx_modes_t.TX_MODE_DISABLED;

        /// <summary>Ping: 16 data versions, then the runtime status (ver 1, size 24; GPIO live byte).</summary>
        private byte[] Ping()
        {
            return Build(w =>
            {
                w.Write((ushort)ItemCount);
                w.Write((ushort)24);
                w.Write(versions);
                w.Write((ushort)1);
                w.Write((ushort)24);
                w.Write(new byte[16]); // device/system status and error words: all clear
                w.Write(GpioLive());
                w.Write(new byte[3]);
            });
        }

        // Output pins show their configured value unless remote control holds them.
        private byte GpioLive() => (byte)((items[5][5] & items[5][4] & ~gpioActive) | (gpioValue & gpioActive));

        private byte[] GpioRuntime()
        {
            return new byte[] { versions[5], 1, 0, 7, 0, gpioActive, gpioValue, GpioLive() };
        }

        /// <summary>
        /// Meters in dB: a 0 dB test signal at each input and each enabled AES RX stream, scaled by
        /// the runtime volume (2 dB per step), -120 when muted or off. Outputs meter their source.
        /// </summary>
        private byte[] Vumeters()
        {
            var a = Audio();
            short[] sources = new short[5];
            sources[0] = Silence;
            for (int k = 0; k < 2; k++)
            {
                sources[1 + k] = Level(!a.phyInputs[k].mute, 2 * a.phyInputs[k].vol);
                sources[3 + k] = Level(RxOn(a, k), 0);
            }
            return Build(w =>
            {
                w.Write((byte)1);
                w.Write((byte)24);
                foreach (short level in new[] { sources[1], sources[2], sources[3], sources[4] }) w.Write(level);
                for (int k = 0; k < 2; k++)
                {
                    short source = a.phyOutputs[k].sourceId < 5 ? sources[a.phyOutputs[k].sourceId] : Silence;
                    w.Write(Level(!a.phyOutputs[k].mute && source > Silence, source + 2 * a.phyOutputs[k].vol));
                }
                for (int k = 0; k < 2; k++) w.Write(Level(TxOn(a, k), sources[1 + k]));
                w.Write(new byte[8]); // two virtual mics: no noise gate, nobody talking
                w.Write((byte)((RxOn(a, 0) ? 1 : 0) | (RxOn(a, 1) ? 2 : 0)));
                w.Write((byte)((TxOn(a, 0) ? 1 : 0) | (TxOn(a, 1) ? 2 : 0)));
                w.Write((ushort)0);
            });
        }

        private static short Level(bool on, int db) => (short)(on ? Math.Max((int)Silence, db) : Silence);

        // PTP clock identity from the MAC (EUI-64 form).
        private byte[] ClockId()
        {
            byte[] mac = items[1].Skip(20).Take(6).ToArray();
            return new byte[] { mac[0], mac[1], mac[2], 0xFF, 0xFE, mac[3], mac[4], mac[5] };
        }

        /// <summary>PTP runtime block (80 bytes): alone on the loopback it is master unless slave-only.</summary>
        private byte[] PtpBlock()
        {
            var ptp = new PtpConfig_t();
            PtpConfig_t.Deserialize(items[4], ref ptp);
            bool master = !ptp.slaveOnly;
            return Build(w =>
            {
                w.Write(ClockId());
                w.Write(master ? ClockId() : new byte[8]);
                w.Write((byte)(master ? AesRuntimeInfo_t.PtpRuntimeInfo_t.STATES.MASTER : AesRuntimeInfo_t.PtpRuntimeInfo_t.STATES.LISTENING));
                w.Write(ptp.priority1);
                w.Write(ptp.priority2);
                w.Write(new byte[61]); // pad, then offset .. dbg_3 (15 words): all 0
            });
        }

        private uint Packets(bool on) => on ? (uint)(DateTime.Now - statsSince).TotalMilliseconds : 0;

        /// <summary>AES runtime v3: 2 RX slots, 2 TX slots, 2 players; counters run while a slot is on.</summary>
        private byte[] AesRuntime()
        {
            var a = Audio();
            return Build(w =>
            {
                w.Write(new byte[] { 3, 2, 2, 2 });
                for (int k = 0; k < 2; k++)
                {
                    w.Write((uint)(RxOn(a, k) ? AesRuntimeInfo_t.RxSlotRuntimeInfo_t.FLAG_LINKED : 0));
                    w.Write(0u);
                    w.Write(Packets(RxOn(a, k)));
                    w.Write(new byte[28]);
                }
                for (int k = 0; k < 2; k++)
                {
                    w.Write((uint)(TxOn(a, k) ? AesRuntimeInfo_t.TxSlotRuntimeInfo_t.FLAG_TRANSMITTING : 0));
                    w.Write(0u);
                    w.Write(Packets(TxOn(a, k)));
                    w.Write(new byte[8]);
                }
                w.Write(new byte[2 * 44 + 20]); // players and recorder idle
                w.Write(PtpBlock());
                w.Write(new byte[32]);
            });
        }

        private static byte[] StreamAddress(string customIp, ushort customPort, ushort streamId, bool adv, out ushort port)
        {
            port = adv ? customPort : callavia_device.AES67_DEFAULT_UDP_PORT;
            IPAddress.TryParse(adv ? customIp : ConvertStreamIdToIpAddress(streamId), out IPAddress ip);
            return (ip ?? IPAddress.Any).GetAddressBytes();
        }

        /// <summary>AES runtime lite v2: the slots' stream addresses and state from the runtime audio.</summary>
        private byte[] AesLiteRuntime()
        {
            var a = Audio();
            return Build(w =>
            {
                w.Write(new byte[] { 2, 2, 2, 2 });
                for (int k = 0; k < 2; k++)
                {
                    var rx = a.phyOutputs[k].aes_RX;
                    w.Write(StreamAddress(rx.customIp, rx.customPort, rx.streamId, rx.rxMode == AudioConfig_t.callavia_aes_rx_modes_t.RX_MODE_ENABLED_ADV, out ushort port));
                    w.Write(port);
                    w.Write(new byte[] { (byte)(RxOn(a, k) ? firmware.eApCodecCode.L24_1ms : 0), 0, rx.channel, 0, 0, 0 });
                }
                for (int k = 0; k < 2; k++)
                {
                    var tx = a.phyInputs[k].aes_TX;
                    w.Write(StreamAddress(tx.customIp, tx.customPort, tx.streamId, tx.txMode == AudioConfig_t.callavia_aes_tx_modes_t.TX_MODE_ENABLED_ADV, out ushort port));
                    w.Write(port);
                    w.Write(new byte[] { (byte)(TxOn(a, k) ? firmware.eApCodecCode.L24_1ms : 0), 0, (byte)(tx.channel > 0 ? 1 : 0), 0, 0, 0 });
                }
                for (int k = 0; k < 2; k++) { w.Write(new byte[] { 0, 0, 0, (byte)(RxOn(a, k) ? 4 : 0) }); w.Write(new byte[8]); }
                for (int k = 0; k < 2; k++)
                {
                    w.Write((byte)((TxOn(a, k) ? 8 : 0) | (a.phyInputs[k].aes_TX.sapEnabled ? 16 : 0)));
                    w.Write(a.phyInputs[k].aes_TX.channel);
                    w.Write(new byte[10]);
                }
                byte[] ptp = PtpBlock();
                w.Write(new byte[8]);
                w.Write(ptp, 0, 16);
                w.Write(new byte[8]);
                w.Write((ushort)0);
                w.Write(ptp[16]);
                w.Write((byte)0);
            });
        }

        /// <summary>Domain info (148 bytes) from the ACSINet, hub and network config.</summary>
        private byte[] DomainInfo()
        {
            var hub = Hub();
            var network = Network();
            return Build(w =>
            {
                w.Write(items[3], 4, 4); // domain UID
                w.Write(Text(hub.clusterName, 32));
                w.Write(hub.clusterSendersCount);
                w.Write(items[3][8]); // ACSINet device id
                w.Write(hub.concurrency);
                w.Write(new byte[6]);
                w.Write((byte)(network.vlanEnabled ? 1 : 0));
                w.Write(network.vlanControl);
                w.Write(network.vlanAudio);
                w.Write((ushort)versions[0]);
                w.Write((ushort)versions[3]);
                w.Write(new byte[6 + 8 + 16 + 64]);
            });
        }

        private static byte[] Text(string text, int length) => System.Text.Encoding.ASCII.GetBytes(text ?? "").Concat(new byte[length]).Take(length).ToArray();

        /// <summary>The devices of the stored ACSI bus config, found linked (at most 28 fit a datagram).</summary>
        private byte[] AcsiDiscovered()
        {
            byte count = Math.Min(items[6][8], (byte)28);
            return Build(w =>
            {
                w.Write(new byte[] { 1, versions[9], count, 0 });
                for (int k = 0; k < count; k++)
                {
                    int slot = 12 + k * 40;
                    w.Write(new byte[] { items[6][slot + 2], 0, items[6][slot + 3], 2 }); // addr, type, link OK
                    w.Write(0u);
                    w.Write(Text("v01.00.00.00", 16));
                    w.Write(new byte[16 + 8]);
                }
            });
        }

        /// <summary>Powered from the 24 V jack; each ACSI port output follows SetPWRSwitchConfig.</summary>
        private byte[] PowerMeasures()
        {
            return Build(w =>
            {
                float On(int bit) => (pwrFlags & 1 << bit) != 0 ? 24f : 0f;
                foreach (float volts in new[] { On(0), 24f, On(1), On(2), 0f, 0f, On(3) }) w.Write(volts);
                w.Write(pwrFlags);
            });
        }

        /// <summary>Ethernet statistics (116 bytes): port 1 and the MCU port carry the frames this stand-in received and sent.</summary>
        private byte[] EthernetStats()
        {
            return Build(w =>
            {
                w.Write((ushort)1);
                w.Write((ushort)(1 | 4 | 16));
                foreach (uint count in new[] { rxFrames, txFrames })
                {
                    w.Write((ushort)count);
                    w.Write((ushort)0);
                    w.Write((ushort)count);
                }
                w.Write(new byte[12 + 6]);
                w.Write(rxFrames);
                w.Write(rxFrames + txFrames);
                w.Write(new byte[16 + 6 + 52]);
            });
        }

        /// <summary>Live monitor: code 1 (PTP) answers the PTP and MCLK blocks; other codes carry nothing.</summary>
        private byte[] LiveMonitor(byte[] request)
        {
            if (request == null || request.Length < 2 || request[1] != (byte)LiveMonitorInfo_t.MONITOR_CODE.PTP) return new byte[] { 1, 0 };
            return Build(w =>
            {
                w.Write(new byte[] { 1, 1, 1, 0 });
                w.Write(PtpBlock());
                w.Write(new byte[32]);
            });
        }

        // Version of the cluster IP list: changes with the network and the hub config.
        private ushort IpListVersion => (ushort)(versions[1] | versions[11] << 8);

        /// <summary>Cluster runtime (1320 bytes): this device's slot (hub device id) and its cluster domain.</summary>
        private byte[] ClusterRuntime()
        {
            var hub = Hub();
            return Build(w =>
            {
                w.Write((ushort)1);
                w.Write((ushort)1320);
                w.Write(new byte[128 + 16 + 16 * 9]);
                byte[] mics = new byte[128];
                mics[hub.deviceID % 128] = Math.Min(items[6][8], (byte)28);
                w.Write(mics);
                w.Write(new[] { (byte)hub.clusterID, (byte)(hub.clusterSendersCount + hub.clusterReceiversCount), hub.concurrency, (byte)0, (byte)0, (byte)0, (byte)0 });
                w.Write(new byte[127 * 7]);
                w.Write(IpListVersion);
                w.Write((ushort)0);
            });
        }

        /// <summary>Talk monitor: nobody talks; its version follows the ACSINet and hub config.</summary>
        private byte[] TalkMonitor()
        {
            return Build(w =>
            {
                w.Write((ushort)1);
                w.Write((ushort)148);
                w.Write((ushort)(versions[3] | versions[11] << 8));
                w.Write(new byte[2 + 5 * 28]);
            });
        }

        /// <summary>Cluster IP list: this device's own IP in its hub slot.</summary>
        private byte[] IpList()
        {
            var hub = Hub();
            return Build(w =>
            {
                w.Write((ushort)1);
                w.Write((ushort)518);
                w.Write(IpListVersion);
                for (int i = 0; i < 128; i++) w.Write(i == hub.deviceID % 128 ? OwnIp : new byte[4]);
            });
        }

        /// <summary>PrioNet runtime: the local entry (0) follows the stored PrioNet config; no remote peers.</summary>
        private byte[] PrioNetRuntime()
        {
            PrioNetConfig cfg = PrioNetConfigSerializer.FromBytes(items[15], 0);
            byte[] mask = cfg.General.Role == (byte)PrioNetRole.Rx ? cfg.Rx.RxChannelMask
                : cfg.General.Role == (byte)PrioNetRole.TxGpio ? cfg.Tx.Gpio.GpioTriggerChannelMask : cfg.Tx.Acsi.AcsiDefaultChannelMask;
            return Build(w =>
            {
                w.Write((ushort)1);
                w.Write((ushort)PrioNetRuntimeInfoSerializer.SIZE);
                w.Write(0UL);
                w.Write(OwnIp);
                w.Write(cfg.General.Role);
                w.Write(cfg.General.Enabled != 0 ? PrioNetWireState.Idle : PrioNetWireState.Empty);
                w.Write(mask);
                w.Write(new byte[(PrioNetRuntimeInfo.ENTRY_COUNT - 1) * PrioNetRuntimeInfoSerializer.ENTRY_SIZE]);
            });
        }

        /// <summary>Zone monitor: active from a start until a stop or its timeout; it sends to the requested group.</summary>
        private byte[] ZoneStatus()
        {
            uint uptime = (uint)(DateTime.Now - zoneSince).TotalSeconds;
            if (zoneTimeout > 0 && uptime >= zoneTimeout) zoneId = 0;
            bool active = zoneId != 0;
            return Build(w =>
            {
                w.Write((byte)(active ? ZoneAudioMonitorStatus.ACTIVE : ZoneAudioMonitorStatus.IDLE));
                w.Write(zoneId);
                w.Write(new byte[6]);
                w.Write(active ? zoneAddr : new byte[4]);
                w.Write(active ? zonePort : (ushort)0);
                w.Write(active ? uptime : 0u);
            });
        }

        private byte[] DateTimeReply()
        {
            DateTime t = Now;
            return Build(w =>
            {
                w.Write((ushort)t.Year);
                w.Write(new byte[] { (byte)t.Month, (byte)t.Day, (byte)t.Hour, (byte)t.Minute, (byte)t.Second, 0 });
            });
        }
    }
}
