// Stands in for a CALLAVIA device on the network: the control protocol that callavia_device
// (BelraRo) speaks over UDP. It is not a rebuild of the device. It keeps one stored payload and
// one data version per config item, a little runtime state that follows what was set, a clock
// offset, a short event log and the last uploaded file, and it answers only the sender of each
// request. Frame: 10-byte header + payload (callavia_command); GET replies carry the same code,
// SET and FILE frames are ACKed with the acked header and its first 8 payload bytes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using BelraRo;
using static BelraRo.callavia_device;
using static BelraRo.CallaviaCommands;

namespace DeviceStandIn
{
    public sealed partial class ControlDevice : IDisposable
    {
        public const string FirmwareVersion = "v01.04.02.00";
        private const int ItemCount = 16;
        private const int ChunkBytes = 1024;

        // GET code -> the config item (CallaviaDataVersions id) whose stored payload answers it.
        private static readonly Dictionary<CallaviaCommands, int> GetItems = new Dictionary<CallaviaCommands, int>
        {
            { CMD_GET_DEVICE_INFO, 0 }, { CMD_GET_NETWORK_CONFIG, 1 }, { CMD_GET_AUDIO_CONFIG, 2 },
            { CMD_GET_ACSINET_CONFIG, 3 }, { CMD_GET_PTP_CONFIG, 4 }, { CMD_GET_GPIO_PORT_CONFIG, 5 },
            { CMD_GET_ACSI_BUS_CONFIG, 6 }, { CMD_GET_SERIAL_PORT_CONFIG, 7 }, { CMD_GET_LIVE_ERROR_FLAGS, 8 },
            { CMD_GET_RUNTIME_AUDIO_CONFIG, 10 }, { CMD_GET_ACSINET_HUB_CONFIG, 11 }, { CMD_GET_VIRTUAL_MIC_CONFIG, 12 },
            { CMD_GET_POWER_CONFIG, 13 }, { CMD_GET_NEOEVO_SYSTEM_CONFIG, 14 }, { CMD_GET_PRIONET_CONFIG, 15 }
        };

        // SET code -> the config item a SET replaces as a whole.
        private static readonly Dictionary<CallaviaCommands, int> SetItems = new Dictionary<CallaviaCommands, int>
        {
            { CMD_SET_ACSINET_CONFIG, 3 }, { CMD_SET_PTP_CONFIG, 4 }, { CMD_SET_GPIO_PORT_CONFIG, 5 },
            { CMD_SET_ACSI_BUS_CONFIG, 6 }, { CMD_SET_SERIAL_PORT_CONFIG, 7 }, { CMD_SET_ACSINET_HUB_CONFIG, 11 },
            { CMD_SET_VIRTUAL_MIC_CONFIG, 12 }, { CMD_SET_POWER_CONFIG, 13 }, { CMD_SET_NEOEVO_SYSTEM_CONFIG, 14 },
            { CMD_SET_PRIONET_CONFIG, 15 }
        };

        private readonly UdpClient udp;
        private readonly object sync = new object();
        private readonly byte[][] items = new byte[ItemCount][];
        private readonly byte[] versions = new byte[ItemCount];
        private readonly int[] lastHandled = new int[5];
        private readonly List<KeyValuePair<ushort, byte[]>> sets = new List<KeyValuePair<ushort, byte[]>>();
        private readonly List<byte[]> log = new List<byte[]>();
        private bool closed;
        private TimeSpan clockOffset;
        private uint transferUid;
        private byte[] upload;
        private ushort uploadCrc;
        private byte[] download;
        private byte[] uploadedFile;
        private bool uploadAborted;

        /// <summary>Binds 127.0.0.1:port (0 = any free port); Start begins answering.</summary>
        public ControlDevice(int port = callavia_device.DEFAULT_UDP_PORT)
        {
            udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, port));
            FactoryDefaults(false);
            PowerOn(16);
        }

        public int Port => ((IPEndPoint)udp.Client.LocalEndPoint).Port;

        public void Start()
        {
            new Thread(Serve) { IsBackground = true, Name = "DeviceStandIn control" }.Start();
        }

        public void Dispose()
        {
            closed = true;
            udp.Close();
        }

        /// <summary>Stored payload of a config item (without its version byte).</summary>
        public byte[] Item(int id) { lock (sync) return items[id].ToArray(); }

        /// <summary>Replaces a config item as the device itself would (front panel, other tool) and bumps its version.</summary>
        public void Store(int id, byte[] payload) { lock (sync) { items[id] = payload.ToArray(); Bump(id); } }

        /// <summary>Every SET handled so far (repeats left out): command code and payload.</summary>
        public List<KeyValuePair<ushort, byte[]>> ReceivedSets { get { lock (sync) return sets.ToList(); } }

        /// <summary>The last file written in full (firmware upload); null until one completes.</summary>
        public byte[] UploadedFile { get { lock (sync) return uploadedFile; } }

        public bool UploadAborted { get { lock (sync) return uploadAborted; } }

        public TimeSpan ClockOffset { get { lock (sync) return clockOffset; } }

        private DateTime Now => DateTime.Now + clockOffset;

        private void Serve()
        {
            var from = new IPEndPoint(IPAddress.Any, 0);
            while (!closed)
            {
                try
                {
                    var cmd = new callavia_command();
                    if (cmd.Deserialize(udp.Receive(ref from)))
                    {
                        lock (sync) Handle(cmd, from);
                    }
                }
                catch (Exception ex)
                {
                    if (!closed) Console.WriteLine("DeviceStandIn: " + ex.Message);
                }
            }
        }

        private void Handle(callavia_command cmd, IPEndPoint sender)
        {
            rxFrames++;
            if (cmd.cmdType == CallaviaCommandTypes.CMD_TYPE_GET)
            {
                byte[] reply = Get(cmd);
                if (reply != null) Send(sender, cmd.cmdNum, CallaviaCommandTypes.CMD_TYPE_GET, (CallaviaCommands)cmd.cmdCode, reply);
                return;
            }
            if (cmd.cmdType != CallaviaCommandTypes.CMD_TYPE_SET && cmd.cmdType != CallaviaCommandTypes.CMD_TYPE_FILE) return;

            Send(sender, cmd.cmdNum, CallaviaCommandTypes.CMD_TYPE_ACK, (CallaviaCommands)cmd.cmdCode,
                cmd.Serialize().Take(callavia_command.HEADER_SIZE + 8).ToArray());
            // The program re-sends until it sees the ACK: a repeat (same number and code) is ACKed again, handled once.
            int key = cmd.cmdNum << 16 | cmd.cmdCode;
            if (lastHandled[(int)cmd.cmdType] == key) return;
            lastHandled[(int)cmd.cmdType] = key;

            byte[] payload = cmd.payload ?? new byte[0];
            if (cmd.cmdType == CallaviaCommandTypes.CMD_TYPE_SET)
            {
                sets.Add(new KeyValuePair<ushort, byte[]>(cmd.cmdCode, payload));
                Set((CallaviaCommands)cmd.cmdCode, payload);
            }
            else
            {
                File(cmd.cmdNum, (CallaviaCommands)cmd.cmdCode, payload, sender);
            }
        }

        private void Send(IPEndPoint to, byte num, CallaviaCommandTypes type, CallaviaCommands code, byte[] payload)
        {
            byte[] frame = new callavia_command
            {
                cmdNum = num, cmdType = type, cmdCode = (ushort)code, payloadSize = (ushort)payload.Length, payload = payload
            }.Serialize();
            udp.Send(frame, frame.Length, to);
            txFrames++;
        }

        private void Bump(int id)
        {
            versions[id] = (byte)(versions[id] == 255 ? 1 : versions[id] + 1);
        }

        private byte[] Get(callavia_command cmd)
        {
            var code = (CallaviaCommands)cmd.cmdCode;
            if (GetItems.TryGetValue(code, out int id))
            {
                return new[] { versions[id] }.Concat(items[id]).ToArray();
            }
            switch (code)
            {
                case CMD_GET_PING: return Ping();
                case CMD_GET_AES_RUNTIME_INFO: return AesRuntime();
                case CMD_GET_ACSINET_DOMAIN_INFO: return DomainInfo();
                case CMD_GET_AES_LITE_RUNTIME_INFO: return AesLiteRuntime();
                case CMD_GET_VUMETERS: return Vumeters();
                case CMD_GET_GPIO_PORT_RUNTIME_STATUS: return GpioRuntime();
                case CMD_GET_TESTS_RESULTS: return Build(w => { w.Write(testStart); w.Write(testFinish); w.Write((byte)0); w.Write(new byte[3]); });
                case CMD_GET_DEVICE_DATE_TIME: return DateTimeReply();
                case CMD_GET_ACSI_DISCOVERED_DEVICES: return AcsiDiscovered();
                case CMD_GET_POWER_RUNTIME_MEASURES: return PowerMeasures();
                case CMD_GET_ETHERNET_STATISTICS: return EthernetStats();
                case CMD_GET_LIVE_MONITOR: return LiveMonitor(cmd.payload);
                case CMD_GET_ACSINET_CLUSTER_RUNTIME_INFO: return ClusterRuntime();
                case CMD_GET_ACSINET_TALK_MONITOR: return TalkMonitor();
                case CMD_GET_ACSINET_RUNTIME_IP_LIST: return IpList();
                case CMD_GET_PRIONET_RUNTIME_INFO: return PrioNetRuntime();
                case CMD_GET_ZONE_AUDIO_MONITOR_STATUS: return ZoneStatus();
                default: return null;
            }
        }

        private void Set(CallaviaCommands code, byte[] p)
        {
            if (SetItems.TryGetValue(code, out int id))
            {
                items[id] = p;
                Bump(id);
            }
            switch (code)
            {
                case CMD_SET_FACTORY_RESET:
                    Log(5);
                    FactoryDefaults(p.Length > 4 && p[4] == 1);
                    PowerOn(19);
                    break;
                case CMD_SET_RESTART:
                    PowerOn(19);
                    break;
                case CMD_SET_DEVICE_INFO:
                    // Only flags and location are the user's; the hub licence bit (6) stays clear.
                    Array.Copy(p, 4, items[0], 4, 36);
                    items[0][4] &= 0xBF;
                    Bump(0);
                    break;
                case CMD_SET_SERIAL_NUMBER:
                    Array.Copy(p.Concat(new byte[10]).Take(10).ToArray(), 0, items[0], 104, 10);
                    Bump(0);
                    break;
                case CMD_SET_NETWORK_CONFIG:
                    Array.Copy(items[1], 20, p, 20, 6); // the MAC stays the device's own
                    items[1] = p;
                    Bump(1);
                    Log(35);
                    break;
                case CMD_SET_AUDIO_CONFIG:
                    // Audio + EQ (+ DSP): a shorter payload keeps the stored DSP block.
                    Array.Copy(p, items[2], Math.Min(p.Length, items[2].Length));
                    Bump(2);
                    goto case CMD_SET_CLEAR_RUNTIME_AUDIO_CONFIG;
                case CMD_SET_CLEAR_RUNTIME_AUDIO_CONFIG:
                    items[10] = items[2].ToArray();
                    Bump(10);
                    break;
                case CMD_SET_ACSI_BUS_CONFIG:
                    Bump(9); // the discovered devices follow the bus config
                    break;
                case CMD_SET_AES_STATS_RESET:
                    statsSince = DateTime.Now;
                    break;
                case CMD_SET_GPIO_PIN_RUNTIME_STATUS:
                    for (int i = 0; i + 1 < p.Length; i += 2)
                    {
                        byte bit = PinBit(p[i]);
                        gpioActive |= bit;
                        gpioValue = (byte)(p[i + 1] != 0 ? gpioValue | bit : gpioValue & ~bit);
                    }
                    break;
                case CMD_SET_GPIO_CLEAR_PIN_RUNTIME_STATUS:
                    foreach (byte pin in p) gpioActive &= (byte)~PinBit(pin);
                    break;
                case CMD_SET_RUN_TEST:
                    testStart = testFinish = (uint)(Now - new DateTime(1970, 1, 1)).TotalSeconds;
                    break;
                case CMD_SET_CLEAR_DEVICE_LOG:
                    log.Clear();
                    Log(3);
                    break;
                case CMD_SET_DEVICE_DATE_TIME:
                    clockOffset = new DateTime(BitConverter.ToUInt16(p, 0), p[2], p[3], p[4], p[5], p[6]) - DateTime.Now;
                    Log(32);
                    break;
                case CMD_SET_PIN_PWR_OUT:
                    pwrFlags = (byte)(p[1] != 0 ? pwrFlags | 1 << p[0] : pwrFlags & ~(1 << p[0]));
                    break;
                case CMD_SET_RESET_ERRORS:
                    Log(2);
                    break;
                case CMD_SET_ACSINET_ZONE_MONITOR:
                    zoneId = BitConverter.ToUInt16(p, 0);
                    zoneAddr = p.Skip(2).Take(4).ToArray();
                    zonePort = BitConverter.ToUInt16(p, 6);
                    zoneTimeout = BitConverter.ToUInt16(p, 8);
                    zoneSince = DateTime.Now;
                    break;
                case CMD_SET_RUNTIME_PILOT_TONES:
                case CMD_SET_RUNTIME_INPUT_EQ:
                case CMD_SET_RUNTIME_OUTPUT_EQ:
                case CMD_SET_RUNTIME_INPUT_HPF:
                case CMD_SET_RUNTIME_INPUT_LEVEL_DETECTOR:
                case CMD_SET_RUNTIME_PRE_GAIN:
                    RuntimeAudio(code, p);
                    break;
                default:
                    if (code >= CMD_SET_RUNTIME_ADAU_MATRIX && code <= CMD_SET_RUNTIME_AES_TX_ADV) RuntimeAudio(code, p);
                    break;
            }
        }

        // GPIO pins are numbered 1..8.
        private static byte PinBit(byte pin) => (byte)(pin >= 1 && pin <= 8 ? 1 << (pin - 1) : 0);

        private void FactoryDefaults(bool keepNetwork)
        {
            var audio = new AudioConfig_t();
            for (int i = 0; i < 2; i++)
            {
                audio.phyInputs[i].aes_TX = new AudioConfig_t.callavia_aes_tx_config_t { sourceId = (byte)(i + 1), customIp = "0.0.0.0", name = "" };
                audio.phyOutputs[i].sourceId = (byte)(i + 3);
                audio.phyOutputs[i].aes_RX.customIp = "0.0.0.0";
            }
            items[0] = new DeviceInfo_t
            {
                model = "NEXO", modelCode = (byte)DeviceModels.NEXO, fwVersion = FirmwareVersion, blVersion = "v01.00.00.00",
                serialNumber = "00000001", location = "Stand-in", deviceId = 1, mcuRevision = DeviceInfo_t.MCU_REV_A
            }.Serialize();
            if (!keepNetwork)
            {
                items[1] = new NetworkConfig_t { ipAddr = "127.0.0.1", mask = "255.0.0.0", gateway = "0.0.0.0", macAddr = "02:00:00:00:00:01" }.Serialize();
            }
            items[2] = audio.Serialize(false).Concat(EqConfig_t.DefaultConfig().Serialize()).Concat(DspAdvConfig_t.DefaultConfig().Serialize()).ToArray();
            items[3] = new AcsinetConfig_t().Serialize();
            items[4] = new PtpConfig_t().Serialize();
            items[5] = new GpioPortConfig_t().Serialize();
            items[6] = new AcsiLocalBusConfig_t().Serialize();
            items[7] = new SerialPortConfig_t().Serialize();
            items[8] = new byte[4]; // live errors: 0 single and 0 indexed bitmap bytes
            items[9] = new byte[0]; // ACSI discovered devices are built from the ACSI bus config
            items[10] = items[2].ToArray();
            items[11] = new AcsinetHubConfig_t { acsiv1GatewayMpsAddr = 7, acsiv1GatewayVapAddr = 8 }.Serialize();
            items[12] = new VirtualMicConfig_t().Serialize();
            items[13] = NexoPowerConfigSerializer.ToBytes(new NexoPowerConfig());
            items[14] = new byte[512];
            items[14][0] = 1; // evo system config: version 1, size 512
            items[14][3] = 2;
            items[15] = PrioNetConfigSerializer.ToBytes(new PrioNetConfig { StructVer = 1, StructSize = PrioNetConfigSerializer.SIZE });
            for (int i = 0; i < ItemCount; i++) Bump(i);
        }

        /// <summary>Power-on (or restart): logs the boot, runtime state starts from the stored config.</summary>
        private void PowerOn(ushort bootCause)
        {
            Log(bootCause);
            Log(1);
            items[10] = items[2].ToArray();
            Bump(10);
            gpioActive = gpioValue = 0;
            zoneId = 0;
            pwrFlags = 0x07;
            statsSince = DateTime.Now;
        }

        /// <summary>16-byte log entry: crc, 2 spare, yy-2000, mm, dd, hh, mi, ss, type (0 = event), pad, code, index.</summary>
        private void Log(ushort code)
        {
            DateTime t = Now;
            byte[] entry = new byte[16];
            new byte[] { (byte)(t.Year - 2000), (byte)t.Month, (byte)t.Day, (byte)t.Hour, (byte)t.Minute, (byte)t.Second }.CopyTo(entry, 4);
            BitConverter.GetBytes(code).CopyTo(entry, 12);
            log.Add(entry);
        }

        /// <summary>
        /// File transfer: a write to FW_UPDATE (disk 3) is taken in 1024-byte chunks and kept once
        /// complete; a read of DEVICE_LOG (disk 4) returns the log entries. Other disks are denied.
        /// </summary>
        private void File(byte num, CallaviaCommands code, byte[] p, IPEndPoint sender)
        {
            switch (code)
            {
                case CMD_FILE_TRANSFER_REQUEST:
                    bool write = p[4] == 1;
                    if (p[5] != (write ? 3 : 4))
                    {
                        Send(sender, num, CallaviaCommandTypes.CMD_TYPE_FILE, CMD_FILE_TRANSFER_DENY, p);
                        return;
                    }
                    transferUid = BitConverter.ToUInt32(p, 0);
                    if (write)
                    {
                        upload = new byte[BitConverter.ToUInt32(p, 262)];
                        uploadCrc = BitConverter.ToUInt16(p, 270);
                        uploadAborted = false;
                    }
                    else
                    {
                        download = log.SelectMany(e => e).ToArray();
                        BitConverter.GetBytes((uint)download.Length).CopyTo(p, 262);
                        BitConverter.GetBytes((uint)((download.Length + ChunkBytes - 1) / ChunkBytes)).CopyTo(p, 266);
                    }
                    Send(sender, num, CallaviaCommandTypes.CMD_TYPE_FILE, CMD_FILE_TRANSFER_ACCEPT, p);
                    break;
                case CMD_FILE_DATA: // [uid][chunk index from 1][data]
                    if (upload == null || BitConverter.ToUInt32(p, 0) != transferUid) return;
                    int offset = (int)(BitConverter.ToUInt32(p, 4) - 1) * ChunkBytes;
                    Array.Copy(p, 8, upload, offset, Math.Min(p.Length - 8, upload.Length - offset));
                    if (offset + p.Length - 8 >= upload.Length)
                    {
                        if (new callavia_command().CalculateCRC16(upload, upload.Length) == uploadCrc) uploadedFile = upload;
                        upload = null;
                    }
                    break;
                case CMD_FILE_DATA_REQUEST: // [uid][chunk index from 1]
                    if (download == null || BitConverter.ToUInt32(p, 0) != transferUid) return;
                    int start = (int)(BitConverter.ToUInt32(p, 4) - 1) * ChunkBytes;
                    Send(sender, num, CallaviaCommandTypes.CMD_TYPE_FILE, CMD_FILE_DATA, p.Take(8).Concat(download.Skip(start).Take(ChunkBytes)).ToArray());
                    break;
                case CMD_FILE_TRANSFER_ABORT:
                    uploadAborted = upload != null;
                    upload = null;
                    download = null;
                    break;
            }
        }

        private static byte[] Build(Action<BinaryWriter> write)
        {
            using (var stream = new MemoryStream())
            using (var writer = new BinaryWriter(stream, Encoding.ASCII))
            {
                write(writer);
                writer.Flush();
                return stream.ToArray();
            }
        }
    }
}
