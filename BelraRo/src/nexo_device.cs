/*
 * Partial device-client class whose public methods turn configuration objects and small runtime
 * settings into byte payloads and send them to the device as SET commands. Nearly every setter
 * follows one pattern: check its inputs, build the payload with a Serialize call or by hand, pass
 * it to SendCommand, and turn the boolean result into ResultCode.SUCCESS or ResultCode.ERROR. Zone
 * audio monitoring is the exception: every method in that group first passes through one shared
 * availability check. The status query in that group is the only round trip here; it sends a GET
 * and then waits for a reply stored in shared state under a lock. The constants and fields at the
 * end hold the connection, queue and timing state that the rest of the class uses.
 */
using System;
using System.Buffers.Binary;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace BelraRo
{
    public partial class callavia_device : IDisposable
    {

        const Int64 ZONE_AUDIO_MONITOR_MIN_FW_VERSION = 1040100;
        private ZoneAudioMonitorStatus_t zoneAudioMonitorStatus;
        private UInt16 paramVersion = 0;
        /// <summary>
        /// Inclusive range of stream ids that StartZoneAudioMonitorByStreamId accepts, so ids 1
        /// through 255 pass and 0 is rejected.
        /// </summary>
        public const UInt16 AES67_DEFAULT_STREAMS_FIRST_ID = 1;
        public const UInt16 AES67_DEFAULT_STREAMS_LAST_ID = 255;
        public const UInt16 AES67_DEFAULT_UDP_PORT = 5004;
        const UInt16 MAX_LOG_WRITE_TO_FILE_SIZE = 5000;
        const UInt16 EXPORTED_CONFIG_VERSION = 1;
        
        public event EventHandler<object> OnCommandGetLiveMonitor;
        /// <summary>
        /// One below POWER_CONFIG_MIN_FW_VERSION, so any numeric version up to and including
        /// 1029999 lies under that power-config threshold.
        /// </summary>
        const Int64 NEXO_FW_LEGACY_ACSI_BUS_LAYOUT_MAX_NUMERIC = 1029999;
        const Int64 POWER_CONFIG_MIN_FW_VERSION = 1030000; // 01.03.00.00
        const UInt16 MAX_BYTES_PER_CHUNK = 1024;
        const UInt32 MAX_FILE_SIZE_MB = 62;
        /// <summary>
        /// Works out to 62 × 1024 × 1024 = 65,011,712 bytes.
        /// </summary>
        const UInt32 MAX_FILE_SIZE_BYTES = MAX_FILE_SIZE_MB * 1024 * 1024;
        const UInt16 MAX_FILEPATH_LENGTH = 256;
        /// <summary>
        /// Equals MAX_FILEPATH_LENGTH (256) plus 16 bytes.
        /// </summary>
        const UInt16 CMD_FILE_TRANSFER_REQUEST_PAYLOAD_SIZE = 272;
        public const string SelectedLanguage = "en";
        
        
        
        /// <summary>
        /// Rejects the request before anything is sent unless the address, gateway and mask all
        /// parse with IPAddress.TryParse. That parser also accepts short forms such as "1", which
        /// becomes 0.0.0.1.
        /// </summary>
        public ResultCode SetNetworkConfig(NetworkConfig_t networkCfg)
        {
            if (!IPAddress.TryParse(networkCfg.ipAddr, out _) || !IPAddress.TryParse(networkCfg.gateway, out _) || !IPAddress.TryParse(networkCfg.mask, out _))
            {
                return ResultCode.ERROR_PARAM;
            }
            var sendBuf = networkCfg.Serialize();
            if (SendCommand(CallaviaCommandTypes.SET, CallaviaCommands.CMD_SET_NETWORK_CONFIG, sendBuf, false))
            {
                return ResultCode.SUCCESS;
            }
            else
            {
                return ResultCode.ERROR;
            }
        }

        public ResultCode SetDeviceInfo(DeviceInfo_t devInfo)
        {
            if (SendCommand(CallaviaCommandTypes.SET, CallaviaCommands.CMD_SET_DEVICE_INFO, devInfo.Serialize(), false))
            {
                return ResultCode.SUCCESS;
            }
            else
            {
                return ResultCode.ERROR;
            }
        }

        
        /// <summary>
        /// Builds the payload from the given audio settings, the EQ already stored in config.eq,
        /// and the DSP runtime block when one is present, in that order.
        /// </summary>
        public ResultCode SetAudioConfig(AudioConfig_t audio)
        {
            bool legacy_device = false;
            // The version string reduces to "00000400", which parses to 400. A device whose
            // numeric firmware version is 400 or less is therefore sent the legacy audio layout.
            if (config.device.fwVersionNumeric <= Int64.Parse("v00.00.04.00".Trim().ToLower().Replace("v", "").Replace(".", "")))
            {
                legacy_device = true;
            }
            Byte[] sendBuf = (audio.Serialize(legacy_device).Concat(config.eq.Serialize()).ToArray());
            // The runtime DSP block is appended only when its input level detectors exist, so
            // without them the payload ends after the EQ bytes.
            if (runtime.dspAdvRuntime.inputLevelDetectors != null) {
                    sendBuf = (sendBuf.Concat(runtime.dspAdvRuntime.Serialize()).ToArray());
            }
            if (SendCommand(CallaviaCommandTypes.SET, CallaviaCommands.CMD_SET_AUDIO_CONFIG, sendBuf, false))
            {
                return ResultCode.SUCCESS;
            }
            else
            {
                return ResultCode.ERROR;
            }
        }
        
    /// <summary>
    /// Same as the overload above, except that EQ and DSP settings come from the caller rather than
    /// from stored state. The DSP block is always appended here, with no check on its contents.
    /// </summary>
    public ResultCode SetAudioConfig(AudioConfig_t audio, EqConfig_t eq, DspAdvConfig_t dspAdv)
        {
            bool legacy_device = false;
            if (config.device.fwVersionNumeric <= Int64.Parse("v00.00.04.00".Trim().ToLower().Replace("v", "").Replace(".", "")))
            {
                legacy_device = true;
            }
            // Payload order is audio, then EQ, then DSP. The receiving side sees one contiguous
            // buffer, so changing this order changes the wire format.
            Byte[] sendBuf = (audio.Serialize(legacy_device).Concat(eq.Serialize()).ToArray()).Concat(dspAdv.Serialize()).ToArray();
           
            if (SendCommand(CallaviaCommandTypes.SET, CallaviaCommands.CMD_SET_AUDIO_CONFIG, sendBuf, false))
            {
                return ResultCode.SUCCESS;
            }
            else
            {
                return ResultCode.ERROR;
            }
        }
        
        public ResultCode SetAcsinetConfig(AcsinetConfig_t acsinet)
        {
            Byte[] sendBuf = acsinet.Serialize();
            if (SendCommand(CallaviaCommandTypes.SET, CallaviaCommands.CMD_SET_ACSINET_CONFIG, sendBuf, false))
            {
                return ResultCode.SUCCESS;
            }
            else
            {
                return ResultCode.ERROR;
            }
        }

        /// <summary>
        /// Maps a stream id to a multicast address through ConvertStreamIdToIpAddress and uses the
        /// default UDP port 5004. The rest of the validation and sending is done by
        /// StartZoneAudioMonitorByMulticastAddress.
        /// </summary>
        public ResultCode StartZoneAudioMonitorByStreamId(UInt16 zoneId, UInt16 meldarelStreamId, UInt16 timeoutSeconds)
        {
            ResultCode functionCheck = CheckZoneAudioMonitorAvailability();
            if (functionCheck != ResultCode.SUCCESS) {
                return functionCheck;
            }
            // The availability check runs first, so a disconnected or unsupported device reports
            // that condition even when the id is also out of range.
            if (meldarelStreamId < AES67_DEFAULT_STREAMS_FIRST_ID || meldarelStreamId > AES67_DEFAULT_STREAMS_LAST_ID)
            {
                return ResultCode.ERROR_PARAM;
            }

            return StartZoneAudioMonitorByMulticastAddress(
                zoneId,
                ConvertStreamIdToIpAddress(meldarelStreamId),
                AES67_DEFAULT_UDP_PORT,
                timeoutSeconds);
        }

        public ResultCode StartZoneAudioMonitorByMulticastAddress(UInt16 zoneId, String multicastIp, UInt16 multicastPort, UInt16 timeoutSeconds)
        {
            ResultCode functionCheck = CheckZoneAudioMonitorAvailability();
            if (functionCheck != ResultCode.SUCCESS)
            {
                return functionCheck;
            }

            IPAddress address;
            // Zone must be 1 to 1024, the port must not be 0, and the address must parse as IPv4.
            // IPv6 text fails the AddressFamily test even though it parses.
            if (zoneId < 1 || zoneId > 1024
                || multicastPort == 0
                || !IPAddress.TryParse(multicastIp, out address)
                || address.AddressFamily != AddressFamily.InterNetwork)
            {
                return ResultCode.ERROR_PARAM;
            }

            Byte[] ipBytes = address.GetAddressBytes();
            if (ipBytes[0] < 224 || ipBytes[0] > 239)
            {
                return ResultCode.ERROR_PARAM;
            }
            // A timeout of 0 is left as it is. Values from 1 to 29 are raised to 30, and anything
            // above 3600 is cut to 3600. For example, 10 becomes 30 and 5000 becomes 3600.
            if (timeoutSeconds > 0 && timeoutSeconds < 30)
            {
                timeoutSeconds = 30;
            }
            if (timeoutSeconds > 3600)
            {
                timeoutSeconds = 3600;
            }

            // Ten-byte payload: zone id little-endian at bytes 0–1, the four address bytes in
            // network order at 2–5, the port little-endian at 6–7, and the timeout little-endian
            // at 8–9.
            Byte[] payload = new Byte[10];
            BinaryPrimitives.WriteUInt16LittleEndian(payload, zoneId);
            Array.Copy(ipBytes, 0, payload, 2, 4);
            BinaryPrimitives.WriteUInt16LittleEndian(payload.AsSpan(6), multicastPort);
            BinaryPrimitives.WriteUInt16LittleEndian(payload.AsSpan(8), timeoutSeconds);


            if (!SendCommand(CallaviaCommandTypes.SET, CallaviaCommands.CMD_SET_ACSINET_ZONE_MONITOR, payload, false))
            {
                return ResultCode.ERROR;
            }
            return ResultCode.SUCCESS;
        }

        public ResultCode StopZoneAudioMonitor()
        {
            ResultCode functionCheck = CheckZoneAudioMonitorAvailability();
            if (functionCheck != ResultCode.SUCCESS)
            {
                return functionCheck;
            }

            Byte[] payload = new Byte[10];
            if (!SendCommand(CallaviaCommandTypes.SET, CallaviaCommands.CMD_SET_ACSINET_ZONE_MONITOR, payload, false))
            {
                return ResultCode.ERROR;
            }
            return ResultCode.SUCCESS;
        }

        /// <summary>
        /// Shared gate for every zone monitor method. It returns the first condition that fails, in
        /// this order: not connected, firmware version still 0 (reported as ERROR_BUSY), then
        /// firmware below ZONE_AUDIO_MONITOR_MIN_FW_VERSION.
        /// </summary>
        private ResultCode CheckZoneAudioMonitorAvailability()
        {
            if (!ConnectionOpen)
            {
                return ResultCode.ERROR_NOT_CONNECTED;
            }
            if (Config.device.fwVersionNumeric == 0)
            {
                return ResultCode.ERROR_BUSY;
            }
            if (Config.device.fwVersionNumeric < ZONE_AUDIO_MONITOR_MIN_FW_VERSION)
            {
                return ResultCode.ERROR_NOT_SUPPORTED;
            }
            return ResultCode.SUCCESS;
        }

        /// <summary>
        /// Sends a GET and blocks up to 1500 ms for the reply. It returns ERROR_BUSY if the send
        /// fails and ERROR_TIMEOUT if no reply signals the event in time.
        /// </summary>
        public ResultCode GetZoneAudioMonitorStatus(out ZoneAudioMonitorStatus_t status)
        {
            // Assigned before any check, so the out parameter holds a default instance on every
            // early return.
            status = new ZoneAudioMonitorStatus_t();
            ResultCode functionCheck = CheckZoneAudioMonitorAvailability();
            if (functionCheck != ResultCode.SUCCESS)
            {
                return functionCheck;
            }

            // Holding this lock for the whole exchange means only one status request is in flight
            // at a time, so a reply cannot be matched to a different caller's wait.
            lock (zoneAudioMonitorStatusRequestLock)
            {
                // Resetting the event before sending keeps a signal left over from an earlier
                // reply from ending this wait immediately.
                zoneAudioMonitorStatusReady.Reset();
                if (!SendCommandGET(CallaviaCommands.CMD_GET_ZONE_AUDIO_MONITOR_STATUS, true))
                {
                    return ResultCode.ERROR_BUSY;
                }

                if (!zoneAudioMonitorStatusReady.Wait(1500))
                {
                    return ResultCode.ERROR_TIMEOUT;
                }

                // The stored status is read under its own lock, separate from the request lock.
                lock (zoneAudioMonitorStatusLock)
                {
                    status = zoneAudioMonitorStatus;
                }

                return ResultCode.SUCCESS;
            }
        }

        public ResultCode RestartDevice()
        {
            if (!SendCommand(CallaviaCommandTypes.SET, CallaviaCommands.CMD_SET_RESTART, false))
            {
                return ResultCode.ERROR;
            }
            return ResultCode.SUCCESS;
        }

        public ResultCode SetFactoryReset(bool keepNetworkConfig)
        {
            // Five-byte payload: four fixed leading bytes 78 56 34 12, followed by 1 to keep the
            // network configuration or 0 to reset it.
            Byte[] sendBuf = new Byte[5] { 0x78, 0x56, 0x34, 0x12, (Byte)(keepNetworkConfig ? 1 : 0) };

            if (!SendCommand(CallaviaCommandTypes.SET, CallaviaCommands.CMD_SET_FACTORY_RESET, sendBuf, false))
            {
                return ResultCode.ERROR;
            }
            return ResultCode.SUCCESS;
        }
        
        public ResultCode SetSerialNumber(String newSerialNum)
        {
            if (newSerialNum == null)
            {
                return ResultCode.ERROR_PARAM;
            }
            newSerialNum = newSerialNum.ToUpper().Trim(); // workaround won't work with mixed letters and digits serial numbers
            // After trimming, exactly eight characters, all digits, must remain. " 12345678 " is
            // sent as eight UTF-8 bytes, while "1234567A" or a seven-digit value returns
            // ERROR_PARAM.
            if (newSerialNum.Length != 8)
            {
                return ResultCode.ERROR_PARAM;
            }
            foreach (char c in newSerialNum)
            {
                if (!Char.IsDigit(c))
                {
                    return ResultCode.ERROR_PARAM;
                }
            }
            if (!SendCommand(CallaviaCommandTypes.SET, CallaviaCommands.CMD_SET_SERIAL_NUMBER, Encoding.UTF8.GetBytes(newSerialNum), false))
            {
                return ResultCode.ERROR;
            }
            return ResultCode.SUCCESS;
        }
        
        public ResultCode SetPtpConfig(PtpConfig_t config)
        {
            Byte[] sendBuf = config.Serialize();
            if (SendCommand(CallaviaCommandTypes.SET, CallaviaCommands.CMD_SET_PTP_CONFIG, sendBuf, false))
            {
                return ResultCode.SUCCESS;
            }
            else
            {
                return ResultCode.ERROR;
            }
        }
        
        public ResultCode SetGpioPortConfig(GpioPortConfig_t config)
        {
            Byte[] sendBuf = config.Serialize();
            if (SendCommand(CallaviaCommandTypes.SET, CallaviaCommands.CMD_SET_GPIO_PORT_CONFIG, sendBuf, false))
            {
                return ResultCode.SUCCESS;
            }
            else
            {
                return ResultCode.ERROR;
            }
        }
        
        /// <summary>
        /// Sets a single pin with a two-byte payload of pin number followed by value.
        /// </summary>
        public ResultCode SetGpioPinStatus(Byte pinNum, Byte pinValue)
        {
            Byte[] sendBuf = new Byte[2] { pinNum, pinValue };
            if (SendCommand(CallaviaCommandTypes.SET, CallaviaCommands.CMD_SET_GPIO_PIN_RUNTIME_STATUS, sendBuf, false))
            {
                return ResultCode.SUCCESS;
            }
            else
            {
                return ResultCode.ERROR;
            }
        }

        /// <summary>
        /// Interleaves the two arrays into pin/value pairs. For example, pins {3,5} with values
        /// {1,0} give the payload {3,1,5,0}. pinValue needs at least as many entries as pinNum, or
        /// indexing throws.
        /// </summary>
        public ResultCode SetGpioPinStatus(Byte[] pinNum, Byte[] pinValue)
        {
            // Only the low eight bits of the pin count are kept, so 256 pins produce an empty
            // payload and 300 pins send only the first 44.
            byte length = (byte)(pinNum.Length);
            byte i = 0, j = 0, k = 0;
            Byte[] sendBuf = new Byte[length*2];
            while (length-- > 0)
            {
                sendBuf[k++] = pinNum[i++];
                sendBuf[k++] = pinValue[j++];
            }
            if (SendCommand(CallaviaCommandTypes.SET, CallaviaCommands.CMD_SET_GPIO_PIN_RUNTIME_STATUS, sendBuf, false))
            {
                return ResultCode.SUCCESS;
            }
            else
            {
                return ResultCode.ERROR;
            }
        }

        public ResultCode SetGpioClearRuntimePinStatus(Byte pinNum)
        {
            Byte[] sendBuf = new Byte[1] { pinNum};
            if (SendCommand(CallaviaCommandTypes.SET, CallaviaCommands.CMD_SET_GPIO_CLEAR_PIN_RUNTIME_STATUS, sendBuf, false))
            {
                return ResultCode.SUCCESS;
            }
            else
            {
                return ResultCode.ERROR;
            }
        }

        public ResultCode SetGpioClearRuntimePinStatus(Byte[] pinNum)
        {
            // As with the pin-status overload, the count is cut to one byte, so at most the first
            // pinNum.Length mod 256 pins are copied into the payload.
            byte length = (byte)(pinNum.Length);
            byte i = 0;
            Byte[] sendBuf = new Byte[length];
            while (length-- > 0)
            {
                sendBuf[i] = pinNum[i];
                i++;
            }
            if (SendCommand(CallaviaCommandTypes.SET, CallaviaCommands.CMD_SET_GPIO_CLEAR_PIN_RUNTIME_STATUS, sendBuf, false))
            {
                return ResultCode.SUCCESS;
            }
            else
            {
                return ResultCode.ERROR;
            }
        }

        public ResultCode SetAesStatsReset()
        {
            // Same four fixed leading bytes as the factory reset payload.
            Byte[] sendBuf = new Byte[4] { 0x78, 0x56, 0x34, 0x12 };
            if (SendCommand(CallaviaCommandTypes.SET, CallaviaCommands.CMD_SET_AES_STATS_RESET, sendBuf, false))
            {
                return ResultCode.SUCCESS;
            }
            else
            {
                return ResultCode.ERROR;
            }
        }

        public ResultCode SetAcsiBusConfig(AcsiLocalBusConfig_t busConfig)
        {
            Byte[] sendBuf = busConfig.Serialize();
            // A null result from Serialize is treated as invalid configuration and reported as
            // ERROR_PARAM without sending anything.
            if (sendBuf == null)
            {
                return ResultCode.ERROR_PARAM;
            }
            if (SendCommand(CallaviaCommandTypes.SET, CallaviaCommands.CMD_SET_ACSI_BUS_CONFIG, sendBuf, false))
            {
                return ResultCode.SUCCESS;
            }
            else
            {
                return ResultCode.ERROR;
            }
        }

        public ResultCode SetSerialPortConfig(SerialPortConfig_t serialPortConfig)
        {
            Byte[] sendBuf = serialPortConfig.Serialize();
            if (sendBuf == null)
            {
                return ResultCode.ERROR_PARAM;
            }
            if (SendCommand(CallaviaCommandTypes.SET, CallaviaCommands.CMD_SET_SERIAL_PORT_CONFIG, sendBuf, false))
            {
                return ResultCode.SUCCESS;
            }
            else
            {
                return ResultCode.ERROR;
            }
        }

        /// <summary>
        /// Each of the serial test methods writes just one 32-bit test-type value. BinaryWriter
        /// encodes it little-endian, so the payload is four bytes sent with CMD_SET_RUN_TEST.
        /// </summary>
        public ResultCode SetRunSerialPortTest()
        {
            Byte[] sendBuf;

            // serialize
            using (var stream = new MemoryStream())
            using (var writer = new BinaryWriter(stream, Encoding.UTF8))
            {
                writer.Write((UInt32)SERIAL_TEST_TYPE.SERIAL_TEST_LOOP);
                sendBuf = stream.ToArray();
            }

            if (SendCommand(CallaviaCommandTypes.SET, CallaviaCommands.CMD_SET_RUN_TEST, sendBuf, false))
            {
                return ResultCode.SUCCESS;
            }
            else
            {
                return ResultCode.ERROR;
            }
        }
        public ResultCode SetRunSerialPortTest2A()
        {
            Byte[] sendBuf;

            // serialize
            using (var stream = new MemoryStream())
            using (var writer = new BinaryWriter(stream, Encoding.UTF8))
            {
                writer.Write((UInt32)SERIAL_TEST_TYPE.SERIAL_TEST2A);
                sendBuf = stream.ToArray();
            }

            if (SendCommand(CallaviaCommandTypes.SET, CallaviaCommands.CMD_SET_RUN_TEST, sendBuf, false))
            {
                return ResultCode.SUCCESS;
            }
            else
            {
                return ResultCode.ERROR;
            }
        }
        public ResultCode SetRunSerialPortTest2B()
        {
            Byte[] sendBuf;

            // serialize
            using (var stream = new MemoryStream())
            using (var writer = new BinaryWriter(stream, Encoding.UTF8))
            {
                writer.Write((UInt32)SERIAL_TEST_TYPE.SERIAL_TEST2B);
                sendBuf = stream.ToArray();
            }

            if (SendCommand(CallaviaCommandTypes.SET, CallaviaCommands.CMD_SET_RUN_TEST, sendBuf, false))
            {
                return ResultCode.SUCCESS;
            }
            else
            {
                return ResultCode.ERROR;
            }
        }
        public ResultCode SetRunSerialPortTestLoop()
        {
            Byte[] sendBuf;

            // serialize
            using (var stream = new MemoryStream())
            using (var writer = new BinaryWriter(stream, Encoding.UTF8))
            {
                writer.Write((UInt32)SERIAL_TEST_TYPE.SERIAL_TESLOOP);
                sendBuf = stream.ToArray();
            }

            if (SendCommand(CallaviaCommandTypes.SET, CallaviaCommands.CMD_SET_RUN_TEST, sendBuf, false))
            {
                return ResultCode.SUCCESS;
            }
            else
            {
                return ResultCode.ERROR;
            }
        }

        /// <summary>
        /// ConvertDateTimeToFirmware decides the wire layout of the date and time; the bytes it
        /// returns are sent unchanged.
        /// </summary>
        public ResultCode SetDeviceDateTime(DateTime dtToSend)
        {
            Byte[] sendBuf = ConvertDateTimeToFirmware(dtToSend);
            if (SendCommand(CallaviaCommandTypes.SET, CallaviaCommands.CMD_SET_DEVICE_DATE_TIME, sendBuf, false))
            {
                return ResultCode.SUCCESS;
            }
            else
            {
                return ResultCode.ERROR;
            }
        }

        public ResultCode SetResetErrors()
        {
            if (!SendCommand(CallaviaCommandTypes.SET, CallaviaCommands.CMD_SET_RESET_ERRORS, false))
            {
                return ResultCode.ERROR;
            }
            return ResultCode.SUCCESS;
        }

        /// <summary>
        /// Two-byte payload with the output channel first, then the source id.
        /// </summary>
        public ResultCode SetRuntimeAdauMatrix(Byte outputCh, Byte sourceId) {
            Byte[] sendBuf = new Byte[2];
            sendBuf[0] = outputCh;
            sendBuf[1] = sourceId;
            if (SendCommand(CallaviaCommandTypes.SET, CallaviaCommands.CMD_SET_RUNTIME_ADAU_MATRIX, sendBuf, false))
            {
                return ResultCode.SUCCESS;
            }
            else
            {
                return ResultCode.ERROR;
            }

        }

        /// <summary>
        /// vol is sent as a signed byte (two's complement), the second byte after the channel.
        /// </summary>
        public ResultCode SetRuntimeInputVolume(Byte inputCh, float vol) {
            Byte[] sendBuf = new Byte[2];
            sendBuf[0] = inputCh;
            // The float is first truncated toward zero to a signed byte and then reinterpreted as
            // unsigned. For example, -6.7 becomes -6 and is sent as 0xFA, and 3.9 is sent as 3.
            sendBuf[1] = (Byte)(SByte)vol;
            if (SendCommand(CallaviaCommandTypes.SET, CallaviaCommands.CMD_SET_RUNTIME_INPUT_VOLUME, sendBuf, false))
            {
                return ResultCode.SUCCESS;
            }
            else
            {
                return ResultCode.ERROR;
            }

        }

        public ResultCode SetRuntimeOutputVolume(Byte outputCh, float vol)
        {
            Byte[] sendBuf = new Byte[2];
            sendBuf[0] = outputCh;
            // Same truncate-and-reinterpret conversion as the input volume, so -12.5 dB is sent as
            // 0xF4.
            sendBuf[1] = (Byte)(SByte)vol;
            if (SendCommand(CallaviaCommandTypes.SET, CallaviaCommands.CMD_SET_RUNTIME_OUTPUT_VOLUME, sendBuf, false))
            {
                return ResultCode.SUCCESS;
            }
            else
            {
                return ResultCode.ERROR;
            }

        }

        public ResultCode SetRuntimeInputMute(Byte inputCh, bool mute) {
            Byte[] sendBuf = new Byte[2];
            sendBuf[0] = inputCh;
            sendBuf[1] = (Byte)(mute ? 1 : 0);
            if (SendCommand(CallaviaCommandTypes.SET, CallaviaCommands.CMD_SET_RUNTIME_INPUT_MUTE, sendBuf, false))
            {
                return ResultCode.SUCCESS;
            }
            else
            {
                return ResultCode.ERROR;
            }
        }

        public ResultCode SetRuntimeOutputMute(Byte outputCh, bool mute) {
            Byte[] sendBuf = new Byte[2];
            sendBuf[0] = outputCh;
            sendBuf[1] = (Byte)(mute ? 1 : 0);
            if (SendCommand(CallaviaCommandTypes.SET, CallaviaCommands.CMD_SET_RUNTIME_OUTPUT_MUTE, sendBuf, false))
            {
                return ResultCode.SUCCESS;
            }
            else
            {
                return ResultCode.ERROR;
            }
        }

        public ResultCode SetRuntimeDisableRXAes(Byte inputCh) {
            Byte[] sendBuf = new Byte[1];
            sendBuf[0] = inputCh;
            if (SendCommand(CallaviaCommandTypes.SET, CallaviaCommands.CMD_SET_RUNTIME_DISABLE_RX_AES, sendBuf, false))
            {
                return ResultCode.SUCCESS;
            }
            else
            {
                return ResultCode.ERROR;
            }
        }

        public ResultCode SetRuntimeDisableTXAes(Byte outputCh) {
            Byte[] sendBuf = new Byte[1];
            sendBuf[0] = outputCh;
            if (SendCommand(CallaviaCommandTypes.SET, CallaviaCommands.CMD_SET_RUNTIME_DISABLE_TX_AES, sendBuf, false))
            {
                return ResultCode.SUCCESS;
            }
            else
            {
                return ResultCode.ERROR;
            }
        }

        /// <summary>
        /// Four-byte payload: channel bytes at 0 and 1, then the stream id at 2–3.
        /// </summary>
        public ResultCode SetRuntimeAESRx(Byte inputCh, Byte channel, UInt16 streamId) {
            Byte[] sendBuf = new Byte[4];
            sendBuf[0] = inputCh;
            sendBuf[1] = channel;
            // BitConverter uses the host's byte order. On a little-endian host, stream id 300
            // (0x012C) is written as 2C 01.
            Array.Copy(BitConverter.GetBytes(streamId), 0, sendBuf, 2, 2);
            if (SendCommand(CallaviaCommandTypes.SET, CallaviaCommands.CMD_SET_RUNTIME_AES_RX, sendBuf, false))
            {
                return ResultCode.SUCCESS;
            }
            else
            {
                return ResultCode.ERROR;
            }
        }

        /// <summary>
        /// Eight-byte payload: two channel bytes, the custom port at 2–3 in host byte order, and
        /// the converted address at 4–7.
        /// </summary>
        public ResultCode SetRuntimeAESRxAdv(Byte inputCh, Byte channel, UInt16 customPort, String customIp) {
            Byte[] sendBuf = new Byte[8];
            sendBuf[0] = inputCh;
            sendBuf[1] = channel;
            Array.Copy(BitConverter.GetBytes(customPort), 0, sendBuf, 2, 2);
            // The 32-bit value from ConvertIpToNum has its byte order reversed before BitConverter
            // writes it, which puts the opposite byte first compared with writing the value
            // directly.
            Array.Copy(BitConverter.GetBytes(BinaryPrimitives.ReverseEndianness(ConvertIpToNum(customIp))), 0, sendBuf, 4, 4);
            if (SendCommand(CallaviaCommandTypes.SET, CallaviaCommands.CMD_SET_RUNTIME_AES_RX_ADV, sendBuf, false))
            {
                return ResultCode.SUCCESS;
            }
            else
            {
                return ResultCode.ERROR;
            }
        }

        public ResultCode SetRuntimeAESTx(Byte outputCh, Byte channel, UInt16 streamId) {
            Byte[] sendBuf = new Byte[4];
            sendBuf[0] = outputCh;
            sendBuf[1] = channel;
            Array.Copy(BitConverter.GetBytes(streamId), 0, sendBuf, 2, 2);
            if (SendCommand(CallaviaCommandTypes.SET, CallaviaCommands.CMD_SET_RUNTIME_AES_TX, sendBuf, false))
            {
                return ResultCode.SUCCESS;
            }
            else
            {
                return ResultCode.ERROR;
            }
        }

        public ResultCode SetRuntimeAESTxAdv(Byte outputCh, Byte channel, UInt16 customPort, String customIp) {
            Byte[] sendBuf = new Byte[8];
            sendBuf[0] = outputCh;
            sendBuf[1] = channel;
            Array.Copy(BitConverter.GetBytes(customPort), 0, sendBuf, 2, 2);
            Array.Copy(BitConverter.GetBytes(BinaryPrimitives.ReverseEndianness(ConvertIpToNum(customIp))), 0, sendBuf, 4, 4);
            if (SendCommand(CallaviaCommandTypes.SET, CallaviaCommands.CMD_SET_RUNTIME_AES_TX_ADV, sendBuf, false))
            {
                return ResultCode.SUCCESS;
            }
            else
            {
                return ResultCode.ERROR;
            }
        }

        public ResultCode ClearRuntimeAudioConfig()
        {
            if (SendCommand(CallaviaCommandTypes.SET, CallaviaCommands.CMD_SET_CLEAR_RUNTIME_AUDIO_CONFIG, false))
            {
                return ResultCode.SUCCESS;
            }
            else
            {
                return ResultCode.ERROR;
            }
        }

        public ResultCode SetRuntimePilotTones(Byte pilotTones) {
            Byte[] sendBuf = new Byte[1];
            sendBuf[0] = pilotTones;
            if (sendBuf == null)
            {
                return ResultCode.ERROR_PARAM;
            }
            if (SendCommand(CallaviaCommandTypes.SET, CallaviaCommands.CMD_SET_RUNTIME_PILOT_TONES, sendBuf, false))
            {
                return ResultCode.SUCCESS;
            } else
            {
                return ResultCode.ERROR;
            }
        }

        /// <summary>
        /// Both enum values are range-checked against their terminal members before being narrowed
        /// to single bytes. FILESYS_NONE and NUM_FILESYS_DRIVES themselves, and anything above
        /// them, are rejected.
        /// </summary>
        public ResultCode SetRunFilesysOperation(FilesysOperation_t op, FilesysDrives_t drive)
        {
            Byte[] sendBuf = new Byte[2];
            if (op >= FilesysOperation_t.FILESYS_NONE)
            {
                return ResultCode.ERROR_PARAM;
            }
            if (drive >= FilesysDrives_t.NUM_FILESYS_DRIVES)
            {
                return ResultCode.ERROR_PARAM;
            }
            sendBuf[0] = (Byte)op;
            sendBuf[1] = (Byte)drive;
            if (SendCommand(CallaviaCommandTypes.SET, CallaviaCommands.CMD_SET_RUN_FILESYS_OPERATION, sendBuf, false))
            {
                return ResultCode.SUCCESS;
            } else
            {
                return ResultCode.ERROR;
            }

        }

        public ResultCode SetAcsinetHubConfig(AcsinetHubConfig_t hubCfg)
        {
            Byte[] sendBuf = hubCfg.Serialize();
            if (sendBuf == null)
            {
                return ResultCode.ERROR_PARAM;
            }
            if (SendCommand(CallaviaCommandTypes.SET, CallaviaCommands.CMD_SET_ACSINET_HUB_CONFIG, sendBuf, false))
            {
                return ResultCode.SUCCESS;
            }
            else
            {
                return ResultCode.ERROR;
            }
        }

        public ResultCode SetPWRSwitchConfig(PowerMeasures_t.callavia_pwr_ids_t pwrId, bool enabled)
        {
            Byte[] sendBuf = new Byte[2];
            sendBuf[0] = (Byte)pwrId;
            sendBuf[1] = (Byte)(enabled?1:0);
            if (SendCommand(CallaviaCommandTypes.SET, CallaviaCommands.CMD_SET_PIN_PWR_OUT, sendBuf, false)) {
                return ResultCode.SUCCESS;
            } else {
                return ResultCode.ERROR;
            }
        }
        public ResultCode SetVirtualMicConfig(VirtualMicConfig_t virtualMicConfig) {
            Byte[] sendBuf = virtualMicConfig.Serialize();
            if (SendCommand(CallaviaCommandTypes.SET, CallaviaCommands.CMD_SET_VIRTUAL_MIC_CONFIG, sendBuf, false)) {
                return ResultCode.SUCCESS;
            } else {
                return ResultCode.ERROR;
            }
        }

        public ResultCode SetPowerConfig(NexoPowerConfig powerCfg)
        {
            Byte[] sendBuf = NexoPowerConfigSerializer.ToBytes(powerCfg);
            if (SendCommand(CallaviaCommandTypes.SET, CallaviaCommands.CMD_SET_POWER_CONFIG, sendBuf, false))
            {
                return ResultCode.SUCCESS;
            }
            else
            {
                return ResultCode.ERROR;
            }
        }

        /// <summary>
        /// Below ZONE_AUDIO_MONITOR_MIN_FW_VERSION this returns plain ERROR rather than
        /// ERROR_NOT_SUPPORTED. It reads the config field directly and does no connection check
        /// first.
        /// </summary>
        public ResultCode SetPrioNetConfig(PrioNetConfig prionetCfg) {
            if (config.device.fwVersionNumeric < ZONE_AUDIO_MONITOR_MIN_FW_VERSION)
            {
                return ResultCode.ERROR;
            }

            Byte[] sendBuf = PrioNetConfigSerializer.ToBytes(prionetCfg);
            if (SendCommand(CallaviaCommandTypes.SET, CallaviaCommands.CMD_SET_PRIONET_CONFIG, sendBuf, false)) {
                return ResultCode.SUCCESS;
            }
            else {
                return ResultCode.ERROR;
            }
        }

        public ResultCode SetSystemConfig(evo_system_config evoSystemCfg)
        {
            if (SendCommand(CallaviaCommandTypes.SET, CallaviaCommands.CMD_SET_NEOEVO_SYSTEM_CONFIG, evoSystemCfg.Serialize(), false))
            {
                return ResultCode.SUCCESS;
            }
            else
            {
                return ResultCode.ERROR;
            }
        }

        public ResultCode EraseConfigFlash() {
            Byte[] sendBuf = new Byte[4];
            // BitConverter writes 0x12345678 in host order, which on a little-endian host gives
            // the same 78 56 34 12 bytes used by the reset commands.
            Array.Copy(BitConverter.GetBytes(0x12345678), 0, sendBuf, 0, 4);
            if (SendCommand(CallaviaCommandTypes.SET, CallaviaCommands.CMD_SET_ERASE_CONFIG_FLASH, sendBuf, false))
            {
                return ResultCode.SUCCESS;
            }
            else
            {
                return ResultCode.ERROR;
            }
        }

        /// <summary>
        /// Requires exactly TOTAL_EQ_BANDS bands. A null array throws at the length check instead
        /// of returning ERROR_PARAM.
        /// </summary>
        public ResultCode SetRuntimeInputEQ(Byte inputCh, bool enable, EqConfig_t.callavia_eq[] eq) {
            if (eq.Length != EqConfig_t.TOTAL_EQ_BANDS)
            {
                return ResultCode.ERROR_PARAM;
            }
            
            // Two header bytes (channel, enable flag) plus eight bytes for each band. Band 0
            // occupies bytes 2–9 and band 1 occupies bytes 10–17.
            Byte[] sendBuf = new Byte[EqConfig_t.TOTAL_EQ_BANDS*8+2];
            sendBuf[0]= inputCh;
            sendBuf[1]= (Byte)(enable?1:0);
            for (UInt32 i = 0; i < EqConfig_t.TOTAL_EQ_BANDS; i++) {
                // Exactly eight bytes of each band's Serialize output are copied. Array.Copy
                // throws if a band serializes to fewer than eight bytes, and any bytes beyond
                // eight are dropped.
                Array.Copy(eq[i].Serialize(), 0, sendBuf, 2+8*i, 8);
            }
            if (SendCommand(CallaviaCommandTypes.SET, CallaviaCommands.CMD_SET_RUNTIME_INPUT_EQ, sendBuf, false))
            {
                return ResultCode.SUCCESS;
            }
            else
            {
                return ResultCode.ERROR;
            }
        }

        const int LOG_ENTRY_SIZE_ON_FLASH = 16;
        public const int DEFAULT_UDP_PORT = 60000;
        public const int ACSI2_MAX_SLAVE_DEVICES = 32;
        const int MAX_TX_RETRIES = 5;
        const int MAX_TX_RETRIES_FOR_FILE_TRANSFER = 50;
        const int TX_COMMAND_INTEVAL_ms = 5;
        /// <summary>
        /// Two ping periods: 333 ms while a link is up and 1000 ms without one. The 3000 ms link
        /// timeout below spans about nine of the shorter periods.
        /// </summary>
        const int PING_INTERVAL_LINK_ms = 333;
        const int PING_INTERVAL_NOLINK_ms = 1000;
        const int LINK_TIMEOUT_ms = 3000;

        /// <summary>
        /// config, runtime and system are the stored device state. SetAudioConfig and
        /// SetPrioNetConfig read their firmware version and settings from these fields.
        /// </summary>
        CallaviaConfig_t config;
        NexoRuntime_t runtime;
        evo_system_config system;
        DataVersionControl_t dataVersion;
        MELDARELSocket socket;
        bool connected;
        bool gotLink;
        bool disposed;
        Task sendTask;
        CancellationTokenSource sendCancellation;
        
        /// <summary>
        /// Four separate command queues, so settings, queries, file transfers and low-priority
        /// queries are held apart from one another.
        /// </summary>
        command_queue setCommandsQueue;
        command_queue getCommandsQueue;
        command_queue fileSenderQueue;
        command_queue getLowPriorityQueue;
        ManualResetEvent sendEvent;
        Byte lastCommandNum;
        
        
        private callavia_file_transfer fileTransfer;

        private TestsResults_t testsResults;
    }
}
