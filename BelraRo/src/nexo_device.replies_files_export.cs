/*
 * Handles the device's replies for configuration and runtime state, and provides firmware update,
 * device log transfer, format helpers and JSON import and export of the configuration. Each
 * Process* handler takes a command payload, deserializes it into a typed struct, and stores it in
 * config, runtime, system or a property only if parsing succeeds. Most config handlers treat
 * payload byte 0 as a data-version stamp and record it through dataVersion.PushDLLDataVersion
 * after a successful parse, while runtime handlers overwrite their field and sometimes raise a
 * refresh event. Export serializes each selected module and stores an HMAC-SHA256 hex string keyed
 * with sph beside its bytes, PreImportAnalisis keeps only modules whose stored hash matches, and
 * ImportDeviceConfig writes the chosen modules back to the device through the Set* calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mail;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Security.Cryptography;
using System.Management;
using System.IO;
using System.Runtime.ConstrainedExecution;
using static BelraRo.callavia_device;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;             //DLLImport


namespace BelraRo
{
   public partial class callavia_device : IDisposable
    {
        /// <summary>
        /// Latest PrioNet runtime snapshot; ProcessPrioNetRuntimeInfo sets it and then raises
        /// PrioNetRuntimeUpdated, which carries no arguments, so handlers read this property.
        /// </summary>
        public PrioNetRuntimeInfo LastPrioNetRuntimeInfo { get; private set; }
        public event Action PrioNetRuntimeUpdated;

        /// <summary>
        /// Only sends the GET request; the result surfaces later through LastPrioNetRuntimeInfo and
        /// PrioNetRuntimeUpdated.
        /// </summary>
        public void SendGetPrioNetRuntimeInfo()
        {
            SendCommandGET(CallaviaCommands.CMD_GET_PRIONET_RUNTIME_INFO);
        }

        /// <summary>
        /// Payload layout: byte 0 is the search flag, byte 1 the parameter version, and the
        /// discovered-device struct starts at byte 2; fewer than two bytes is ignored.
        /// </summary>
        private void ProcessAcsiDiscoveredDevices(ref callavia_command cmd)
        {
            if (cmd.payload == null || cmd.payload.Length < 2)
                return;
            byte acsiDevicesSearched = cmd.payload[0]; //Para saber si hay que añadirlo o reemplazarlo
            // This local paramVersion hides the class field of the same name that the talk-monitor
            // handler compares against, so this handler never changes that field.
            byte paramVersion = cmd.payload[1];
            AcsiRuntimeInfo_t newInfo = new AcsiRuntimeInfo_t();
            // Only flag value 1 is acted on; any other value drops the reply without touching
            // runtime.acsiDiscovered or the data version.
            if (acsiDevicesSearched == 1)
            {
                if (AcsiRuntimeInfo_t.Deserialize(cmd.payload.Skip(2).ToArray(), ref newInfo))
                {
                    runtime.acsiDiscovered = newInfo;
                    dataVersion.PushDLLDataVersion(CallaviaDataVersions.ACSI_RUNTIME, paramVersion);
                    AcsiDiscoveredRuntimeUpdatedEvent?.Invoke(this, EventArgs.Empty);
                }
            }
        }
        /// <summary>
        /// Power measures are runtime data: the whole payload is parsed from offset 0 and no data
        /// version is pushed.
        /// </summary>
        private void ProcessPowerRuntimeMeasures(ref callavia_command cmd)
        {
            if (cmd.payload == null) return;
            var measures = new PowerMeasures_t();
            if (PowerMeasures_t.Deserialize(cmd.payload.Skip(0).ToArray(), ref measures))
                runtime.powerMeasures = measures;
        }
        /// <summary>
        /// Payload layout: byte 0 is the data version, the audio config starts at byte 1, the EQ
        /// block at byte 133 and the advanced DSP block 128 bytes after that, at byte 261.
        /// </summary>
        private void ProcessAudioRuntimeStatus(ref callavia_command cmd)
        {
            if (cmd.payload == null || cmd.payload.Length < 1) return;
            byte dataVer = cmd.payload[0];
            var audioConfig = new AudioConfig_t();
            var eqConfig = new EqConfig_t();
            var dspCfg = new DspAdvConfig_t();

            // Only the audio part pushes the data version; the EQ and DSP parts update runtime
            // silently.
            if (AudioConfig_t.Deserialize(cmd.payload.Skip(1).ToArray(), ref audioConfig))
            {
                runtime.audioRuntime = audioConfig;
                dataVersion.PushDLLDataVersion(CallaviaDataVersions.AUDIO_RUNTIME_STATUS, dataVer);
            }
            // The length checks let shorter replies carry only the audio part: a 133-byte payload
            // updates audio alone, and more than 261 bytes are needed before the DSP block is
            // read.
            if (cmd.payload.Length>133 && EqConfig_t.Deserialize(cmd.payload.Skip(133).ToArray(), ref eqConfig))
            {
                runtime.eqRuntime = eqConfig;
            }
            if (cmd.payload.Length > (133 + 128) && DspAdvConfig_t.Deserialize(cmd.payload.Skip(133 + 128).ToArray(), ref dspCfg))
            {
                runtime.dspAdvRuntime = dspCfg;
            }
        }
        /// <summary>
        /// Parses GPIO port status from byte 1 onward into runtime.gpioStatus; byte 0 is read but
        /// no data version is pushed here.
        /// </summary>
        private void ProcessGpioPortRuntimeStatus(ref callavia_command cmd)
        {
            if (cmd.payload == null || cmd.payload.Length < 1) return;
            byte cp = cmd.payload[0];
            GpioPortStatus_t pay = new GpioPortStatus_t();

            if (GpioPortStatus_t.Deserialize(cmd.payload.Skip(1).ToArray(), ref pay)) { runtime.gpioStatus = pay; }
        }
        private void ProcessAcsinetHubConfig(ref callavia_command cmd)
        {
            if (cmd.payload == null || cmd.payload.Length < 1) return;
            byte cp = cmd.payload[0];
            AcsinetHubConfig_t pay = new AcsinetHubConfig_t();

            // The hub config and its version stamp from byte 0 are stored together only when
            // parsing succeeds, so a failed parse leaves the previous config and version as they
            // were.
            if (AcsinetHubConfig_t.Deserialize(cmd.payload.Skip(1).ToArray(), ref pay)) { config.hub = pay; dataVersion.PushDLLDataVersion(CallaviaDataVersions.HUB, cp); }
        }

        //Almacena la info de tráfico de red en el objeto runtime.
        //No requiere dataVersion — dato siempre fresco, solo sobreescribe.
        private void ProcessEthernetTrafficStats(ref callavia_command cmd)
        {
            if (cmd.payload == null) return;
            var ethernetInfo = new EthernetTrafficInfo_t();
            // The whole payload is parsed from offset 0, with no version byte to skip.
            if (EthernetTrafficInfo_t.Deserialize(cmd.payload, ref ethernetInfo))
                runtime.ethernetInfo = ethernetInfo;
        }

        /// <summary>
        /// Reads a protocol byte and a suboption byte, then for suboption 1 a 16-bit valid map and
        /// the PTP block; only that path raises OnCommandGetLiveMonitor, and every other case
        /// returns quietly.
        /// </summary>
        private void ProcessLiveMonitor(ref callavia_command cmd)
        {
            if (cmd.payload == null || cmd.payload.Length < 2) return;
            ushort memoryPos = 0;

            // monitorProtocol (1 byte)
            byte monitorProtocol = cmd.payload[memoryPos++];
            // Protocol > 1: error interno del firmware (ej. enumType = 0xFF), descartar en silencio
            if (monitorProtocol > 1) return;

            // suboption (1 byte)
            byte suboption = cmd.payload[memoryPos++];
            // Suboption 0 carries no data, and suboptions above 1 are also dropped because only
            // the PTP branch below exists.
            if (suboption == 0)
            {
                return;
            }
            if (suboption == 1)//PTP only
            {
                // Guards the two-byte read below: with memoryPos at 2, the payload needs at least
                // 4 bytes.
                if (cmd.payload.Length < memoryPos + 2) return;
                ushort validMap = BitConverter.ToUInt16(cmd.payload, memoryPos);
                memoryPos += 2;
                if (validMap == 0)
                {
                    return; //No PTP info
                }
                // The struct is boxed as object because LiveMonitorInfo_t.Deserialize takes a type
                // selector (1 here for PTP) and fills an object by ref, which is then passed as
                // the event payload.
                object ptp = new LiveMonitorInfo_t.Ptp_t();
                if (LiveMonitorInfo_t.Deserialize(1, cmd.payload.Skip(memoryPos).ToArray(), ref ptp))
                    OnCommandGetLiveMonitor?.Invoke(this, ptp);
            }
        }
        /// <summary>
        /// Same pattern as the hub handler: byte 0 is the version, the struct follows from byte 1,
        /// and both are committed only on success.
        /// </summary>
        private void ProcessVirtualMicConfig(ref callavia_command cmd)
        {
            if (cmd.payload == null || cmd.payload.Length < 1) return;
            byte cp = cmd.payload[0];
            VirtualMicConfig_t vmic = new VirtualMicConfig_t();

            if (VirtualMicConfig_t.Deserialize(cmd.payload.Skip(1).ToArray(), ref vmic)) { config.virtualMic = vmic; dataVersion.PushDLLDataVersion(CallaviaDataVersions.VIRTUAL_MIC, cp); }
        }
        /// <summary>
        /// Byte 0 is the version and NexoPowerConfigSerializer reads from offset 1; an
        /// ArgumentException is logged to the console and leaves config.power and the version
        /// unchanged, while other exception types are not caught here.
        /// </summary>
        private void ProcessPowerConfig(ref callavia_command cmd)
        {
            if (cmd.payload == null || cmd.payload.Length < 1) return;
            byte cp = cmd.payload[0];
            try
            {
                config.power = NexoPowerConfigSerializer.FromBytes(cmd.payload, 1);
                dataVersion.PushDLLDataVersion(CallaviaDataVersions.POWER, cp);
            }
            catch (ArgumentException ex)
            {
                Console.WriteLine("ProcessPowerConfig: payload insuficiente — " + ex.Message);
            }
        }
        /// <summary>
        /// Mirrors ProcessPowerConfig for PrioNet: parse from offset 1, then push the version only
        /// if the parse did not throw an ArgumentException.
        /// </summary>
        private void ProcessPrioNetConfig(ref callavia_command cmd)
        {
            if (cmd.payload == null || cmd.payload.Length < 1) return;
            byte cp = cmd.payload[0];
            try
            {
                config.prionet = PrioNetConfigSerializer.FromBytes(cmd.payload, 1);
                dataVersion.PushDLLDataVersion(CallaviaDataVersions.PRIONET, cp);
            }
            catch (ArgumentException ex)
            {
                Console.WriteLine("ProcessPrioNetConfig: payload insuficiente — " + ex.Message);
            }
        }
        /// <summary>
        /// Runtime reply with no version byte: parsing starts at offset 0, and on an
        /// ArgumentException neither the property nor the event changes.
        /// </summary>
        private void ProcessPrioNetRuntimeInfo(ref callavia_command cmd)
        {
            if (cmd.payload == null) return;

            try
            {
                LastPrioNetRuntimeInfo = PrioNetRuntimeInfoSerializer.FromBytes(cmd.payload, 0);

                PrioNetRuntimeUpdated?.Invoke();
            }
            catch (ArgumentException ex)
            {
                Console.WriteLine("ProcessPrioNetRuntimeInfo: " + ex.Message);
            }
        }
        /// <summary>
        /// Stores the parsed system config in the system field, which the local variable of the
        /// same name hides, hence the this. prefix on the assignment.
        /// </summary>
        private void ProcessEvoSystemConfig(ref callavia_command cmd)
        {
            if (cmd.payload == null || cmd.payload.Length < 1)
                return;
            byte cp = cmd.payload[0];
            evo_system_config system = new evo_system_config();

            if (evo_system_config.Deserialize(cmd.payload.Skip(1).ToArray(), ref system))
            {
                this.system = system;
                dataVersion.PushDLLDataVersion(CallaviaDataVersions.NEOEVO_SYSTEM, cp);
            }
        }
        /// <summary>
        /// Cluster info and the cluster IP list below both raise clusterRuntimeInfoRefreshEvent, so
        /// a listener cannot tell from the event which of the two changed.
        /// </summary>
        private void ProcessAcsinetClusterRuntimeInfo(ref callavia_command cmd)
        {
            if (cmd.payload == null) return;
            ClusterRuntimeInfo_t clusterRuntime = new ClusterRuntimeInfo_t();

            if (ClusterRuntimeInfo_t.Deserialize(cmd.payload.Skip(0).ToArray(), ref clusterRuntime))
            {
                runtime.clusterInfo = clusterRuntime;
                clusterRuntimeInfoRefreshEvent?.Invoke(this, new EventArgs());
            }
        }
        /// <summary>
        /// Raises talkMonitorRefreshEvent only when the header's paramVersion differs from the
        /// value stored in the class field, so repeated replies with the same version are parsed
        /// but not forwarded.
        /// </summary>
        private void ProcessAcsinetTalkMonitorRuntimeInfo(ref callavia_command cmd)
        {
            if (cmd.payload == null) return;
            var talkMonitorRuntimeInfo = new TalkMonitorRuntimeInfo_t();

            if (TalkMonitorRuntimeInfo_t.Deserialize(cmd.payload.Skip(0).ToArray(), ref talkMonitorRuntimeInfo))
            {
                // Example: stored 3, reply 3 → nothing happens; reply 4 → the field becomes 4 and
                // the event fires with the full parsed struct.
                if (paramVersion != talkMonitorRuntimeInfo.talkMonitorHeader.paramVersion)
                {
                    paramVersion = talkMonitorRuntimeInfo.talkMonitorHeader.paramVersion;
                    talkMonitorRefreshEvent?.Invoke(talkMonitorRuntimeInfo); //Pasaremos la info en onref para que pinte directamente
                }
            }
        }
        private void ProcessAcsinetClusterRuntimeIpAddrList(ref callavia_command cmd)
        {
            if (cmd.payload == null) return;
            ClusterIpAddrInfo_t ipAddrList = new ClusterIpAddrInfo_t();

            if (ClusterIpAddrInfo_t.Deserialize(cmd.payload.Skip(0).ToArray(), ref ipAddrList))
            {
                runtime.clusterIpAddrInfo = ipAddrList;
                clusterRuntimeInfoRefreshEvent?.Invoke(this, new EventArgs());
            }
        }

        /// <summary>
        /// Setting the stored version to 0 makes the next talk-monitor reply whose version is not 0
        /// raise the refresh event again.
        /// </summary>
        public void ResetTalkMonitorParamVersion()
        {
            paramVersion = 0;
        }

        /// <summary>
        /// Checks the file in two steps: the infocard must be extractable and name the NEXO model,
        /// then MCU revision B hardware needs a firmware version of at least
        /// McuRevBMinimumFirmwareNumeric. blockReason stays null when the file is accepted.
        /// </summary>
        public bool CanApplyFirmwareFile(string filepath, out string blockReason)
        {
            blockReason = null;
            var firmwareHeader = new infocard_extractor.infocardExtractor.infocard_handy_t();
            if (!infocard_extractor.infocardExtractor.extractInfocardFromBin(filepath, ref firmwareHeader) ||
                firmwareHeader.devModelCode != (byte)(DeviceModels.NEXO))
            {
                blockReason = "File is not valid for NEXO firmware update.";
                return false;
            }

            // If fwVerText is empty or not numeric the parse returns long.MaxValue, so the MCU
            // revision check below passes for such a file.
            long firmwareVersionNumeric = ParseFirmwareVersionNumericFromString(firmwareHeader.fwVerText);
            // MCU revision B hardware needs at least DeviceInfo_t.McuRevBMinimumFirmwareNumeric.
            if (config.device.mcuRevision == DeviceInfo_t.MCU_REV_B && firmwareVersionNumeric < DeviceInfo_t.McuRevBMinimumFirmwareNumeric)
            {
                blockReason = "Firmware version " + firmwareHeader.fwVerText + " cannot be installed on this device. ";
                blockReason += "It is not compatible with the device hardware revision (MCU rev-B).\r\n\r\n";
                blockReason += "Please install firmware version v01.04.01.00 or later.";
                return false;
            }

            return true;
        }
        /// <summary>
        /// Runs the same validation as CanApplyFirmwareFile but discards the reason text, returning
        /// ResultCode.ERROR without starting a transfer.
        /// </summary>
        public ResultCode SendFirmwareUpdate(string filepath)
        {
            if (!CanApplyFirmwareFile(filepath, out _))
                return ResultCode.ERROR;

            return fileTransfer.startFileSend(filepath, DestinationDisk.FW_UPDATE, "fwupdate.bin");
        }
        /// <summary>
        /// Aborts only a send in progress to FW_UPDATE, so a log download or another transfer
        /// destination is never cancelled through this call.
        /// </summary>
        public ResultCode CancelFirmwareUpdate()
        {
            if (fileTransfer.Status == TransferStatus.SENDING && fileTransfer.DestinationDisk == DestinationDisk.FW_UPDATE)
                return fileTransfer.abortFileTransfer();
            else
                return ResultCode.ERROR;
        }
        public ResultCode ClearDeviceLog()
        {
            // The 32-bit constant is sent as four bytes in the machine's byte order as produced by
            // BitConverter; it is the whole command payload.
            byte[] magic = BitConverter.GetBytes(0x78945612u);
            if (SendCommand(CallaviaCommandTypes.COMMAND, CallaviaCommands.CMD_SET_CLEAR_DEVICE_LOG, magic))
                return ResultCode.SUCCESS;
            return ResultCode.ERROR;
        }
        /// <summary>
        /// Receives the log into a new temporary file from Path.GetTempFileName; this method
        /// returns only the transfer result, not that path.
        /// </summary>
        public ResultCode ReadDeviceLog()
        {
            return fileTransfer.startFileRecv(Path.GetTempFileName(), DestinationDisk.DEVICE_LOG, "log.bin");
        }

        //true si el firmware usa el layout ACSI_BUS legacy de 16 bytes por slot.
        internal static bool IsLegacyCallaviaAcsiBusFirmware(long fwVersionNumeric)
        {
            // A version of 0 is not legacy, so only known versions from 1 up to
            // NEXO_FW_LEGACY_ACSI_BUS_LAYOUT_MAX_NUMERIC select the 16-byte layout.
            return fwVersionNumeric > 0 && fwVersionNumeric <= NEXO_FW_LEGACY_ACSI_BUS_LAYOUT_MAX_NUMERIC;
        }

        //Compatible con NEXO_FW_USE_LOCAL_ACSI_BUS_TOPOLOGY en firmware (0019572).
        public static bool FirmwareSupportsLocalAcsiBusTopology(long fwVersionNumeric)
        {
            // Exact complement of the legacy check for positive versions; 0 is neither legacy nor
            // supported, and long.MaxValue from a failed parse counts as supported.
            return fwVersionNumeric > NEXO_FW_LEGACY_ACSI_BUS_LAYOUT_MAX_NUMERIC;
        }

        //Convierte texto tipo "v01.04.01.00" o "1040100" a numérico comparable.
        internal static long ParseFirmwareVersionNumericFromString(string fwVersion)
        {
            // Empty, whitespace or unparsable text maps to long.MaxValue, which compares as newer
            // than any real version.
            if (string.IsNullOrWhiteSpace(fwVersion))
                return long.MaxValue;
            try
            {
                return Int64.Parse(fwVersion.Trim().ToLower().Replace("v", "").Replace(".", ""));
            }
            catch
            {
                return long.MaxValue;
            }
        }

        /// <summary>
        /// errorDataVersion is static, so every device instance shares it; an id is added only
        /// once.
        /// </summary>
        public static void AddErrorDataVersion(CallaviaDataVersions dataVersion)
        {
            if (!errorDataVersion.Contains(dataVersion))
                errorDataVersion.Add(dataVersion);
        }
        /// <summary>
        /// For each id in errorDataVersion whose sync is enabled, disables that sync and returns
        /// true if at least one was disabled. The list is not cleared, so later calls check the
        /// same ids again.
        /// </summary>
        public bool desyncErrorDataVersion()
        {
            var flag = false; //Flag para indicar que se ha producido una desincronización de algún dato masivo y se le debe pedir al programa principal que lo envie otra vez

            for (int i = 0; i < errorDataVersion.Count; i++)
            {
                if (dataVersion.CheckSyncEnabled(errorDataVersion[i]))
                {
                    SetDataVersionSyncEnable(errorDataVersion[i], false);
                    flag = true;
                }
            }

            // Runs after the loop, whether or not anything was disabled.
            dataVersion.UpdateOnDateStatus();
            return flag;
        }

        private static UInt32 ConvertIpToNum(string ipAddrText)
        {
            string[] nums = ipAddrText.Trim().Replace(':', '.').Split('.');
            UInt32 ipAddrNum = 0;
            for (int i = 0; i < 4; i++)
            {
                byte num = 0;
                if (i < nums.Length)
                    byte.TryParse(nums[i], out num);
                // Shifting before OR-ing puts the first octet in the top byte after four passes.
                ipAddrNum <<= 8;
                ipAddrNum |= num;
            }
            return ipAddrNum;
        }
        private static string ConvertIpToText(UInt32 ipAddrNum)
        {
            string ipAddr = String.Empty;
            ipAddr += ((ipAddrNum >> 24) & 0xFF).ToString() + ".";
            ipAddr += ((ipAddrNum >> 16) & 0xFF).ToString() + ".";
            ipAddr += ((ipAddrNum >> 8) & 0xFF).ToString() + ".";
            ipAddr += ((ipAddrNum >> 0) & 0xFF).ToString();

            return ipAddr;
        }
        /// <summary>
        /// Returns exactly length bytes: longer text is cut off, shorter text is zero-padded, and
        /// each char keeps only its low 8 bits.
        /// </summary>
        private static byte[] ConvertTextToByteArray(string text, int length)
        {
            byte[] array = new byte[length];
            for (int i = 0; i < length; i++)
            {
                array[i] = (byte)((i < text.Length) ? text[i] : 0);
            }
            return array;
        }
        /// <summary>
        /// Expects six hex groups separated by colons, such as "00:1A:2B:3C:4D:5E"; fewer groups
        /// raise IndexOutOfRangeException and non-hex text raises FormatException from
        /// Convert.ToByte.
        /// </summary>
        private static byte[] ConvertMacAddressToByteArray(string macAddress)
        {
            string[] digits = macAddress.Split(':');
            byte[] macBytes = new byte[6];

            for (int i = 0; i < 6; i++)
            {
                macBytes[i] = Convert.ToByte(digits[i], 16);
            }

            return macBytes;
        }
        /// <summary>
        /// Decodes maxLength ASCII bytes from offset, removes trailing NULs, then cuts at the first
        /// remaining NUL, so "AB\0CD\0\0" yields "AB".
        /// </summary>
        private static string ReadStringFromByteArray(byte[] data, int offset, int maxLength)
        {
            string str = Encoding.ASCII.GetString(data, offset, maxLength);
            str = str.TrimEnd('\0');
            if (str.Contains('\0'))
                str = str.Split('\0')[0];

            return str;
        }
        public static string ConvertStreamIdToIpAddress(int streamId)
        {
            string ipAddress = "0.0.0.0";
            byte[] minMulticast = new byte[] { 239, 0, 1, 100 };

            if (streamId >= 1 && streamId <= 255)
            {
                minMulticast[1] = (byte)((1 + (4 * (streamId - 1)) + ((streamId - 1) / 64)) & 0xFF);
                ipAddress = minMulticast[0].ToString() + "." + minMulticast[1].ToString() + "." + minMulticast[2].ToString() + "." + minMulticast[3].ToString();
            }
            return ipAddress;
        }

        /// <summary>
        /// Produces 8 bytes: year low byte first, then high byte, month, day, hour, minute, second
        /// and a trailing 0. The array size and initializer must agree, so DateTime_s.Length is 8.
        /// </summary>
        private static byte[] ConvertDateTimeToFirmware(DateTime dt)            //Conversión de DateTime visible por usuario a formato de firmware
        {
            byte[] fwTime = new byte[DateTime_s.Length] { (byte)(dt.Year & 0xFF), (byte)((dt.Year >> 8) & 0xFF), (byte)(dt.Month), (byte)(dt.Day),
                                                          (byte)(dt.Hour), (byte)(dt.Minute), (byte)(dt.Second), 0 };
            return fwTime;
        }

        /// <summary>
        /// Reads the first 7 bytes in the layout ConvertDateTimeToFirmware writes and ignores the
        /// 8th. Null input, input shorter than 7 bytes, or fields DateTime rejects (month 0, for
        /// example) set dt to DateTime.MinValue and return false.
        /// </summary>
        private static bool ConvertDateTimeFromFirmware(byte[] incomingBytes, ref DateTime dt)    //Este llega como formato de firmware
        {
            ushort dtYear = 2000;
            byte dtMonth = 1, dtDay = 1, dtHour = 0, dtMin = 0, dtSec = 0;
            int cnt = 0;
            bool flag = false;

            if (incomingBytes == null)
            {
                dt = DateTime.MinValue;
                flag = false;
            }
            else if (incomingBytes.Length<7)
            {
                dt = DateTime.MinValue;
                flag = false;
            }
            else
            {
                dtYear = BitConverter.ToUInt16(incomingBytes, cnt);
                cnt += 2;
                dtMonth = incomingBytes[cnt];
                cnt += 1;
                dtDay = incomingBytes[cnt];
                cnt += 1;
                dtHour = incomingBytes[cnt];
                cnt += 1;
                dtMin = incomingBytes[cnt];
                cnt += 1;
                dtSec = incomingBytes[cnt];


                // The DateTime constructor validates the ranges, so bad firmware values are caught
                // here instead of being checked field by field.
                try
                {
                    dt = new DateTime(dtYear, dtMonth, dtDay, dtHour, dtMin, dtSec);
                    flag = true;
                }
                catch (Exception ex)
                {
                    dt = DateTime.MinValue;
                    flag = false;
                }
            }


            return flag;
        }

        /// <summary>
        /// Id 0 is always forced to enabled, whatever the caller passes.
        /// </summary>
        public void SetDataVersionSyncEnable(CallaviaDataVersions dataVersionId, bool enabled)
        {
            if(dataVersionId == 0)
                enabled = true;
            dataVersion.SetSyncEnabled(dataVersionId, enabled);
        }

        /// <summary>
        /// Writes a JSON file with a HEADER string map and a CONFIGURATION map of the selected
        /// modules, each holding its bytes, length and HMAC hex. checkedModules may only hold
        /// indices present in dictionaryJsonData (0–9 and 11) and no duplicates, or the lookup or
        /// Add below throws.
        /// </summary>
        public void ExportDeviceConfig(string filePath, string versionApp, int[] checkedModules)
        {
            var headerDataDictionary = new Dictionary<string, string>
            {
                {"date", DateTime.Now.ToString() },
                {"app version", versionApp },
                {"IP Addr", Config.network.ipAddr},
                {"MAC Addr", Config.network.macAddr},
                {"model", Config.device.model},
                {"FW version", Config.device.fwVersion},
                {"BL version", Config.device.blVersion},
                {"serial number", Config.device.@serialNumber},
                { "location", Config.device.location}
            };
            // ImportDeviceConfig compares this number with EXPORTED_CONFIG_VERSION to reject files
            // from a newer format, and treats a missing entry as the old audio layout.
            headerDataDictionary.Add("exported version", EXPORTED_CONFIG_VERSION.ToString());

            var DEVICE_INFOBytes = Config.device.Serialize();
            var NETWORKBytes = Config.network.Serialize();
            // Audio, EQ and advanced DSP bytes are concatenated in this order; ImportDeviceConfig
            // splits them back using the current serialized lengths of audio and EQ.
            var AUDIO_TOTALBytes = Config.audio.Serialize(false).Concat(Config.eq.Serialize()).Concat(Config.dspAdv.Serialize()).ToArray();
            var ACSINET_CONFIGBytes = Config.acsinet.Serialize();
            var PTPBytes = Config.ptp.Serialize();
            var GPIOBytes = Config.gpioCfg.Serialize();
            var ACSI_BUSBytes = Config.acsiBus.Serialize();
            var SERIAL_PORTBytes = Config.serialPort.Serialize();
            var HUBBytes = Config.hub.Serialize();
            var POWERBytes = NexoPowerConfigSerializer.ToBytes(Config.power);
            var PRIONETBytes = PrioNetConfigSerializer.ToBytes(Config.prionet);

            // Index 10 has no entry here, so only these eleven modules can be exported.
            var dictionaryJsonData = new Dictionary<string, jsonInfo>
            {
                { MODULES[0], new jsonInfo(DEVICE_INFOBytes,DEVICE_INFOBytes.Length, CalcularHMACSHA256(DEVICE_INFOBytes,sph))},
                { MODULES[1], new jsonInfo(NETWORKBytes ,NETWORKBytes.Length, CalcularHMACSHA256(NETWORKBytes, sph))},
                { MODULES[2], new jsonInfo(AUDIO_TOTALBytes ,AUDIO_TOTALBytes.Length, CalcularHMACSHA256(AUDIO_TOTALBytes, sph))},
                { MODULES[3], new jsonInfo(ACSINET_CONFIGBytes ,ACSINET_CONFIGBytes.Length, CalcularHMACSHA256(ACSINET_CONFIGBytes, sph))},
                { MODULES[4], new jsonInfo(PTPBytes ,PTPBytes.Length, CalcularHMACSHA256(PTPBytes, sph))},
                { MODULES[5], new jsonInfo(GPIOBytes ,GPIOBytes.Length, CalcularHMACSHA256(GPIOBytes, sph))},
                { MODULES[6], new jsonInfo(ACSI_BUSBytes ,ACSI_BUSBytes.Length, CalcularHMACSHA256(ACSI_BUSBytes, sph))},
                { MODULES[7], new jsonInfo(SERIAL_PORTBytes ,SERIAL_PORTBytes.Length, CalcularHMACSHA256(SERIAL_PORTBytes, sph))},
                { MODULES[8], new jsonInfo(HUBBytes ,HUBBytes.Length, CalcularHMACSHA256(HUBBytes, sph))},
                { MODULES[9], new jsonInfo(POWERBytes ,POWERBytes.Length, CalcularHMACSHA256(POWERBytes, sph))},
                { MODULES[11], new jsonInfo(PRIONETBytes, PRIONETBytes.Length, CalcularHMACSHA256(PRIONETBytes, sph))}
            };

            var jsonData = new Dictionary<string, jsonInfo>();

            // Output order follows checkedModules, not MODULES.
            for (int i = 0; i < checkedModules.Length; i++)
            {
                jsonData.Add(MODULES[checkedModules[i]], dictionaryJsonData[MODULES[checkedModules[i]]]);
            }

            var contenedorJson = new Dictionary<string, object>
            {
                { "HEADER", headerDataDictionary }, // tu Dictionary<string, string>
                { "CONFIGURATION", jsonData }
            };

            var options = new JsonSerializerOptions { WriteIndented = true }; //Escritura en varias lineas
            string jsonFinal = JsonSerializer.Serialize(contenedorJson, options);
            File.WriteAllText(filePath, jsonFinal);
        }
        /// <summary>
        /// Applies the selected modules from the file to config and sends each one through its Set*
        /// call, in checkedModules order. Returns false only for a newer export format, setting
        /// appVersion from the header. A selected module missing from the file throws, except POWER
        /// and PRIONET, whose errors are swallowed.
        /// </summary>
        public bool ImportDeviceConfig(string filePath, int[] checkedModules, ref string appVersion)  // Cargar configuraciones exportadas
        {


            // A firmware version of 0 is treated as supporting power config but not zone monitor,
            // so PRIONET is not sent when the version is unknown.
            long loadedFirmwareVersion = Config.device.fwVersionNumeric;//Versión del dispositivo cargado
            bool loadedFirmwareSupportsPowerConfig =
                loadedFirmwareVersion == 0 || loadedFirmwareVersion >= POWER_CONFIG_MIN_FW_VERSION;
            bool firmwareSupportsZoneMonitor = loadedFirmwareVersion >= ZONE_AUDIO_MONITOR_MIN_FW_VERSION;
            bool loadedFirmwareGotHubLicense = Config.device.gotHubLicense;
            var jsonString = File.ReadAllText(filePath); //Leemos todos los datos del json
            var contenedorData = JsonSerializer.Deserialize<Dictionary<string, object>>(jsonString); //Sacamos los dos diccionarios del contenedor general
            var headerData = JsonSerializer.Deserialize<Dictionary<string, string>>(contenedorData["HEADER"].ToString());
            var imData = JsonSerializer.Deserialize<Dictionary<string, jsonInfo>>(contenedorData["CONFIGURATION"].ToString());
            string tempExportedVersion;
            headerData.TryGetValue("exported version", out tempExportedVersion);
            // int.Parse throws on a non-numeric version entry; a missing entry skips this check.
            if (tempExportedVersion != null && int.Parse(tempExportedVersion.ToString()) > EXPORTED_CONFIG_VERSION)
            {
                appVersion = headerData["app version"];
                return false;
            }


            foreach (int idxModuleSelected in checkedModules)
            {
                switch (idxModuleSelected)
                {
                    // The connected device's hub license flag is kept, so importing device info
                    // cannot change gotHubLicense.
                    case 0: //DEVICE_INFO
                        DeviceInfo_t.Deserialize(imData[MODULES[0]].Payload, ref config.device);
                        config.device.gotHubLicense = loadedFirmwareGotHubLicense;
                        SetDeviceInfo(Config.device);
                        break;
                    case 2: //AUDIO_CONFIG
                        // Files without an exported version held audio bytes only, so EQ and DSP
                        // are sent as defaults and config.eq and config.dspAdv are not
                        // overwritten.
                        if (tempExportedVersion == null)
                        {
                            AudioConfig_t.Deserialize(imData[MODULES[2]].Payload, ref config.audio);
                            SetAudioConfig(Config.audio, EqConfig_t.DefaultConfig(), DspAdvConfig_t.DefaultConfig());
                        }
                        else
                        {
                            byte[] audioPayload = imData[MODULES[2]].Payload;
                            // The split offsets come from the current serialized sizes, which
                            // assumes the file used the same audio and EQ sizes.
                            int audioLength = Config.audio.Serialize(false).Length;
                            int eqLength = Config.eq.Serialize().Length;
                            AudioConfig_t.Deserialize(audioPayload, ref config.audio);
                            EqConfig_t.Deserialize(audioPayload.Skip(audioLength).ToArray(), ref config.eq);
                            DspAdvConfig_t.Deserialize(audioPayload.Skip(audioLength + eqLength).ToArray(), ref config.dspAdv);
                            SetAudioConfig(Config.audio, Config.eq, Config.dspAdv);
                        }
                        break;
                    case 3: //ACSINET_CONFIG
                        AcsinetConfig_t.Deserialize(imData[MODULES[3]].Payload, ref config.acsinet);
                        SetAcsinetConfig(Config.acsinet);
                        break;
                    case 4: //PTP
                        PtpConfig_t.Deserialize(imData[MODULES[4]].Payload, ref config.ptp);
                        SetPtpConfig(Config.ptp);
                        break;
                    case 5: //GPIO
                        GpioPortConfig_t.Deserialize(imData[MODULES[5]].Payload, ref config.gpioCfg);
                        SetGpioPortConfig(Config.gpioCfg);
                        break;
                    case 6: //ACSI_BUS
                        {
                            byte[] acsiBusPayload = imData[MODULES[6]].Payload;
                            // The exported firmware version chooses the ACSI bus slot layout; it
                            // falls back to the connected device's version when the header has no
                            // usable value and that version is above 0.
                            long exportedFirmwareVersion = long.MaxValue;
                            string exportedFwVersion;
                            if (headerData.TryGetValue("FW version", out exportedFwVersion))
                            {
                                exportedFirmwareVersion = ParseFirmwareVersionNumericFromString(exportedFwVersion);
                            }
                            if (exportedFirmwareVersion == long.MaxValue && config.device.fwVersionNumeric > 0)
                            {
                                //Exports antiguos guardaban el layout de 16 bytes pero la versión numérica en JSON puede ser incorrecta.
                                exportedFirmwareVersion = config.device.fwVersionNumeric;
                            }
                            AcsiLocalBusConfig_t.Deserialize(acsiBusPayload, ref config.acsiBus, exportedFirmwareVersion);
                            SetAcsiBusConfig(Config.acsiBus);
                        }
                        break;
                    case 7: //SERIAL_PORT
                        SerialPortConfig_t.Deserialize(imData[MODULES[7]].Payload, ref config.serialPort);
                        SetSerialPortConfig(Config.serialPort);
                        break;
                    case 1: //NETWORK
                        NetworkConfig_t.Deserialize(imData[MODULES[1]].Payload, ref config.network);
                        SetNetworkConfig(Config.network);
                        break;
                    case 8: //ACSINET_HUB_CONFIG
                        AcsinetHubConfig_t.Deserialize(imData[MODULES[8]].Payload, ref config.hub);
                        SetAcsinetHubConfig(Config.hub);
                        break;
                    case 9: //POWER_CONFIG
                        try
                        {
                            byte[] powerPayload = imData[MODULES[9]].Payload;
                            config.power = NexoPowerConfigSerializer.FromBytes(powerPayload, 0);
                            // config.power is replaced even when the firmware cannot take it; only
                            // the send to the device is skipped.
                            if (loadedFirmwareSupportsPowerConfig)
                            {
                                SetPowerConfig(Config.power);
                            }
                        }
                        catch { }
                        break;
                    case 11: //PRIONET
                        try
                        {
                            byte[] prionetPayload = imData[MODULES[11]].Payload;
                            config.prionet = PrioNetConfigSerializer.FromBytes(prionetPayload, 0);
                            // As with power, config.prionet is updated regardless, but
                            // SetPrioNetConfig runs only when the firmware reaches
                            // ZONE_AUDIO_MONITOR_MIN_FW_VERSION.
                            if (firmwareSupportsZoneMonitor)
                            {
                                SetPrioNetConfig(Config.prionet);
                            }
                        }
                        catch { }
                        break;
                }
            }

            return true;
        }
        /// <summary>
        /// Returns the MODULES indices whose stored Hash equals the HMAC recomputed over their
        /// Payload; missing or mismatched modules are left out. errorFlag is set true on a missing
        /// or unreadable CONFIGURATION section and is never reset to false here.
        /// </summary>
        public int[] PreImportAnalisis(string filePath, ref bool errorFlag)   // Realizar un prestudio del archivo externo
        {
            var resultStudy = new List<int>();  //lista de booleans to use on utilidades secuenciaNexo
            var jsonString = File.ReadAllText(filePath); //Leemos todos los datos del json
            var contenedorData = JsonSerializer.Deserialize<Dictionary<string, object>>(jsonString); //Sacamos los dos diccionarios del contenedor general
            // Values of a Dictionary<string, object> from System.Text.Json are JsonElement, and
            // ToString returns their raw JSON text, which is parsed again as the typed map.
            if (contenedorData != null && contenedorData.ContainsKey("CONFIGURATION") && contenedorData["CONFIGURATION"].ToString() != null)
            {
                var imData = JsonSerializer.Deserialize<Dictionary<string, jsonInfo>>(contenedorData["CONFIGURATION"].ToString());
                if (imData != null)
                {
                    for (int i = 0; i < MODULES.Length; i++)
                    {
                        if (imData.ContainsKey(MODULES[i]))
                        {
                            // The comparison is case-sensitive and CalcularHMACSHA256 emits
                            // lowercase hex, so a stored hash in uppercase counts as a mismatch.
                            if (imData[MODULES[i]].Hash == CalcularHMACSHA256(imData[MODULES[i]].Payload, sph))
                            {
                                resultStudy.Add(i);
                            }
                        }
                    }
                }
                else
                {
                    errorFlag = true;
                }
            }
            else
            {
                errorFlag = true;
            }
            return resultStudy.ToArray();
        }
        /// <summary>
        /// Uses the UTF-8 bytes of claveSecreta as the HMAC key and returns the 32-byte digest as
        /// 64 lowercase hex characters.
        /// </summary>
        private string CalcularHMACSHA256(byte[] inputBytes, string claveSecreta)       //Resumen modular, usada para verificar que el archivo a cargar es legitimo
        {
            using (var hmac = new HMACSHA256(Encoding.UTF8.GetBytes(claveSecreta)))
            {
                byte[] hashBytes = hmac.ComputeHash(inputBytes);
                var result = new StringBuilder();
                foreach (byte b in hashBytes)
                {
                    result.Append(b.ToString("x2"));
                }

                return result.ToString();
            }
        }
    }
}
