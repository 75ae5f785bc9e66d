/*
 * Builds runtime DSP and cluster-identify SET commands, sends GET requests, and parses GET replies
 * into the device's config and runtime state. Outgoing payloads are fixed-size byte arrays passed
 * to SendCommand. Config sync runs as a chain: SendNextGETCommand requests the first enabled item
 * whose data version is not on date, and ProcessGetCommand hands each reply to its Process method
 * and then calls SendNextGETCommand again. Items are therefore fetched one at a time, and the
 * chain stops when no stale enabled item is left or when more than 2000 ms have passed since
 * lastSentPing. Versioned replies carry a version byte at payload[0], which is pushed into
 * dataVersion only after the rest deserializes.
 */
using System;
using System.Buffers.Binary;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Net.Sockets;
using System.Threading.Channels;

namespace BelraRo
{
    public partial class callavia_device : IDisposable
    {
        /// <summary>
        /// Returns ERROR_PARAM before building anything if the band count is not exactly
        /// TOTAL_EQ_BANDS. The payload holds the channel at byte 0, the enable flag (1 or 0) at
        /// byte 1, and then 8 bytes per band. Band i starts at 2 + 8*i, so band 0 is at 2, band 1
        /// at 10 and band 3 at 26. The result is ERROR only when SendCommand returns false.
        /// </summary>
        public ResultCode SetRuntimeOutputEQ(byte outputCh, bool enable, EqConfig_t.callavia_eq[] eq)
        {
            var Result = ResultCode.SUCCESS;

            if (eq.Length != EqConfig_t.TOTAL_EQ_BANDS)
                return ResultCode.ERROR_PARAM;

            byte[] data = new byte[2 + (8 * EqConfig_t.TOTAL_EQ_BANDS)];
            data[0] = outputCh;
            data[1] = (byte)(enable ? 1 : 0);

            for (uint i = 0; i < EqConfig_t.TOTAL_EQ_BANDS; i++)
            {
                // Copies exactly 8 bytes from each band's serialized form. Array.Copy throws if
                // Serialize returns fewer than 8, and any bytes past the eighth are dropped.
                Array.Copy(eq[i].Serialize(), 0, data, 2 + 8 * i, 8);
            }

            if (!SendCommand(CallaviaCommandTypes.COMMAND_SET, CallaviaCommands.CMD_SET_RUNTIME_OUTPUT_EQ, data, false))
            {
                Result = ResultCode.ERROR;
            }
            return Result;
        }

        /// <summary>
        /// Packs a 6-byte payload: the channel at 0, the enable flag at 1, the first two bytes of
        /// BitConverter.GetBytes(freq) at 2–3, and the gain at 4. BitConverter uses host byte
        /// order, so on a little-endian host a 16-bit freq of 120 becomes 0x78, 0x00.
        /// </summary>
        public ResultCode SetRuntimeInputHPF(byte inputCh, bool enable, DspAdvConfig_t.high_pass_filter_config_t hpf)
        {
            var Result = ResultCode.SUCCESS;
            var data = new byte[6];
            data[0] = inputCh;
            data[1] = (byte)(enable ? 1 : 0);

            Array.Copy(BitConverter.GetBytes(hpf.freq), 0, data, 2, 2);
            data[4] = hpf.gain;
            // New arrays are already zero-filled, so this assignment leaves the payload unchanged.
            data[5] = 0;
            if (!SendCommand(CallaviaCommandTypes.COMMAND_SET, CallaviaCommands.CMD_SET_RUNTIME_INPUT_HPF, data, false))
            {
                Result = ResultCode.ERROR;
            }
            return Result;
        }

        /// <summary>
        /// Builds a 9-byte payload: the channel at 0, hold_ms at 1–2, decay at 3–4, rms_tc at 5–6
        /// (each the first two bytes of BitConverter output, in host order), the threshold at 7,
        /// and zero at 8.
        /// </summary>
        public ResultCode SetRuntimeInputLevelDetector(byte inputCh, DspAdvConfig_t.level_detector_config_t levelDetector)
        {
            var Result = ResultCode.SUCCESS;
            var data = new byte[9];

            data[0] = inputCh;
            Array.Copy(BitConverter.GetBytes(levelDetector.hold_ms), 0, data, 1, 2);
            Array.Copy(BitConverter.GetBytes(levelDetector.decay), 0, data, 3, 2);
            Array.Copy(BitConverter.GetBytes(levelDetector.rms_tc), 0, data, 5, 2);
            // The cast keeps only the low 8 bits of threshold, so a value of -20 is sent as 0xEC.
            data[7] = (byte)levelDetector.threshold;
            data[8] = 0;
            if (!SendCommand(CallaviaCommandTypes.COMMAND_SET, CallaviaCommands.CMD_SET_RUNTIME_INPUT_LEVEL_DETECTOR, data, false))
            {
                Result = ResultCode.ERROR;
            }
            return Result;
        }

        /// <summary>
        /// Adjusts the pre-gain before packing it. If LENS_AUTO and LENS_MUTED are both set, every
        /// flag is cleared, not just one of them. Boost is capped at MAX_BOOST. The 5-byte payload
        /// is the channel, the flags, the boost and two zero bytes.
        /// </summary>
        public ResultCode SetRuntimePregain(byte inputCh, DspAdvConfig_t.input_pre_gain_config_t inputPreGain)
        {
            var Result = ResultCode.SUCCESS;
            var data = new byte[5];

            // Both tests must find their bit set. Auto and muted together reduce flags to 0.
            if ((inputPreGain.flags & (byte)inputPreGain_flags.LENS_AUTO) > 0 &&
                (inputPreGain.flags & (byte)inputPreGain_flags.LENS_MUTED) > 0)
            {
                inputPreGain.flags = 0;
            }

            if (inputPreGain.boost > DspAdvConfig_t.MAX_BOOST)
            {
                inputPreGain.boost = DspAdvConfig_t.MAX_BOOST;
            }

            data[0] = inputCh;
            data[1] = inputPreGain.flags;
            data[2] = inputPreGain.boost;
            data[3] = 0;
            data[4] = 0;
            if (!SendCommand(CallaviaCommandTypes.COMMAND_SET, CallaviaCommands.CMD_SET_RUNTIME_PRE_GAIN, data, false))
            {
                Result = ResultCode.ERROR;
            }
            return Result;
        }

        /// <summary>
        /// Packs three 16-bit ids back to back at offsets 0, 2 and 4, each in host byte order via
        /// BitConverter.
        /// </summary>
        public ResultCode SetACSINetClusterRunIdentify(ushort clusterId, ushort senderId, ushort receiverId)
        {
            var Result = ResultCode.SUCCESS;
            var data = new byte[6];
            Array.Copy(BitConverter.GetBytes(clusterId), 0, data, 0, 2);
            Array.Copy(BitConverter.GetBytes(senderId), 0, data, 2, 2);
            Array.Copy(BitConverter.GetBytes(receiverId), 0, data, 4, 2);

            if (!SendCommand(CallaviaCommandTypes.COMMAND_SET, CallaviaCommands.CMD_SET_ACSINET_CLUSTER_IDENTIFY, data, false))
            {
                Result = ResultCode.ERROR;
            }

            return Result;
        }

        /// <summary>
        /// Sends a GET with no payload through the three-argument SendCommand overload. Priority
        /// defaults to normal.
        /// </summary>
        private bool SendCommandGET(CallaviaCommands cmdCode, bool highPrio = false)
        {
            return SendCommand(CallaviaCommandTypes.COMMAND_GET, cmdCode, highPrio);
        }

        /// <summary>
        /// Requests at most one stale config item per call. It returns true if an enabled item that
        /// was not on date was found, and false if a ping is overdue, if dataVersion.OnDate is
        /// already true, or if no enabled item is stale. For example, if DEVICE_INFO is on date but
        /// NETWORK is not, it sends CMD_GET_NETWORK_CONFIG and stops there.
        /// </summary>
        private bool SendNextGETCommand()
        {
            bool Result = false;

            // Don't send if ping was not received in time. 
            // Heavy parsing under heavy traffic blocks ping processing
            // especially ACSI runtime, audio vu-meters and power runtime   
            // Give priority to Ping.

            if ((DateTime.Now - lastSentPing).TotalMilliseconds > 2000)
                return false;


            // Order is important, for data dependencies (ex: Runtime Flags)
            if (dataVersion.OnDate == false)
            {
                // Walks the CallaviaDataVersions values in ascending order from DEVICE_INFO up to
                // value 15. Items numbered 16 or higher are never requested here. Because of the
                // ordering, DEVICE_INFO is synced before the other items, and its reply can
                // disable sync for GPIO, SERIAL_PORT and PRIONET.
                for (CallaviaDataVersions item = CallaviaDataVersions.DEVICE_INFO; item < CallaviaDataVersions.TOTAL_COUNT; item++)
                {
                    // Items whose sync was switched off, for example by ProcessDeviceInfo, are
                    // skipped and never requested.
                    if (dataVersion.CheckSyncEnabled(item))
                    {
                        if (dataVersion.CheckOnDate(item) == false)
                        {
                            // Result records that a stale item was found. It does not reflect the
                            // outcome of SendCommandGET, whose return value is discarded.
                            Result = true;
                            switch (item)
                            {
                                // Every config request in this switch is sent with high priority.
                                case CallaviaDataVersions.DEVICE_INFO:
                                    SendCommandGET(CallaviaCommands.CMD_GET_DEVICE_INFO, true);
                                    break;
                                case CallaviaDataVersions.NETWORK:
                                    SendCommandGET(CallaviaCommands.CMD_GET_NETWORK_CONFIG, true);
                                    break;
                                case CallaviaDataVersions.AUDIO:
                                    SendCommandGET(CallaviaCommands.CMD_GET_AUDIO_CONFIG, true);
                                    break;
                                case CallaviaDataVersions.ACSINET:
                                    SendCommandGET(CallaviaCommands.CMD_GET_ACSINET_CONFIG, true);
                                    break;
                                case CallaviaDataVersions.PTP:
                                    SendCommandGET(CallaviaCommands.CMD_GET_PTP_CONFIG, true);
                                    break;
                                case CallaviaDataVersions.GPIO:
                                    SendCommandGET(CallaviaCommands.CMD_GET_GPIO_PORT_CONFIG, true);
                                    break;
                                case CallaviaDataVersions.ACSI:
                                    SendCommandGET(CallaviaCommands.CMD_GET_ACSI_BUS_CONFIG, true);
                                    break;
                                case CallaviaDataVersions.SERIAL_PORT:
                                    SendCommandGET(CallaviaCommands.CMD_GET_SERIAL_PORT_CONFIG, true);
                                    break;
                                case CallaviaDataVersions.RUNTIME_LIVE_ERRORS:
                                    SendCommandGET(CallaviaCommands.CMD_GET_LIVE_ERROR_FLAGS, true);
                                    break;
                                case CallaviaDataVersions.ACSI_RUNTIME:
                                    SendCommandGET(CallaviaCommands.CMD_GET_ACSI_DISCOVERED_DEVICES, true);
                                    break;
                                case CallaviaDataVersions.AUDIO_RUNTIME_STATUS:
                                    SendCommandGET(CallaviaCommands.CMD_GET_RUNTIME_AUDIO_CONFIG, true);
                                    break;
                                case CallaviaDataVersions.HUB:
                                    SendCommandGET(CallaviaCommands.CMD_GET_ACSINET_HUB_CONFIG, true);
                                    break;
                                case CallaviaDataVersions.VIRTUAL_MIC:
                                    SendCommandGET(CallaviaCommands.CMD_GET_VIRTUAL_MIC_CONFIG, true);
                                    break;
                                case CallaviaDataVersions.POWER:
                                    SendCommandGET(CallaviaCommands.CMD_GET_POWER_CONFIG, true);
                                    break;
                                case CallaviaDataVersions.NEOEVO_SYSTEM:
                                    SendCommandGET(CallaviaCommands.CMD_GET_NEOEVO_SYSTEM_CONFIG, true);
                                    break;
                                case CallaviaDataVersions.PRIONET:
                                    SendCommandGET(CallaviaCommands.CMD_GET_PRIONET_CONFIG, true);
                                    break;
                            }
                            // The breaks inside the switch only leave the switch. This break
                            // leaves the for loop, which limits each call to one request.
                            break;
                        }
                    }
                }
            }
            return Result;
        }

        /// <summary>
        /// These requests do not wait for an answer. Replies arrive later through
        /// ProcessGetCommand, which parses them and raises any related events.
        /// </summary>
        public void RequestAesRuntimeInfo() { SendCommandGET(CallaviaCommands.CMD_GET_AES_RUNTIME_INFO); }
        public void RequestAcsinetDomainInfo() { SendCommandGET(CallaviaCommands.CMD_GET_ACSINET_DOMAIN_INFO); }
        public void RequestAesLiteRuntimeInfo() { SendCommandGET(CallaviaCommands.CMD_GET_AES_LITE_RUNTIME_INFO); }
        public void RequestAudioVumeters() { SendCommandGET(CallaviaCommands.CMD_GET_VUMETERS); }
        public void RequestTestsResults() { SendCommandGET(CallaviaCommands.CMD_GET_TESTS_RESULTS); }
        public void RequestDeviceDateTime() { SendCommandGET(CallaviaCommands.CMD_GET_DEVICE_DATE_TIME); }
        public void RequestPowerRuntimeMeasures() { SendCommandGET(CallaviaCommands.CMD_GET_POWER_RUNTIME_MEASURES); }
        public void RequestGpioPortRuntimeStatus() { SendCommandGET(CallaviaCommands.CMD_GET_GPIO_PORT_RUNTIME_STATUS); }
        public void RequestAudioConfigRuntime() { SendCommandGET(CallaviaCommands.CMD_GET_RUNTIME_AUDIO_CONFIG, true); } // High priority command
        public void RequestAcsinetHubConfig() { SendCommandGET(CallaviaCommands.CMD_GET_ACSINET_HUB_CONFIG, true); } // High priority command
        public void RequestEthernetTrafficStats() { SendCommandGET(CallaviaCommands.CMD_GET_ETHERNET_STATISTICS); }



        //LIVE MONITORS

        public void RequestLiveMonitor(byte monitorCode) {
            // The 3-byte payload is a constant 1, the monitor code, and a zero byte. The reply is
            // parsed by ProcessLiveMonitor.
            byte[] cmd = new byte[3] { 1, monitorCode, 0 };
            SendCommand(CallaviaCommandTypes.COMMAND_GET, CallaviaCommands.CMD_GET_LIVE_MONITOR, cmd, false);
        }

        public void RequestAcsinetClusterRuntimeInfo() { SendCommandGET(CallaviaCommands.CMD_GET_ACSINET_CLUSTER_RUNTIME_INFO); }
        public void RequestAcsinetTalkMonitor() { SendCommandGET(CallaviaCommands.CMD_GET_ACSINET_TALK_MONITOR); }
        public void RequestAcsinetClusterRuntimeIpAddrList() { SendCommandGET(CallaviaCommands.CMD_GET_ACSINET_RUNTIME_IP_LIST); }

        /// <summary>
        /// Dispatches a GET reply on its command code. For each versioned config item it then
        /// checks CheckItemOnDate and raises OnDateDataVersionEvent for that item. Codes with no
        /// case fall through without any parsing. Every reply, including ping and unrecognised
        /// codes, then advances the sync chain, and afterwards OnDateEvent fires if dataVersion
        /// reports that the on-date transition occurred.
        /// </summary>
        private void ProcessGetCommand(ref callavia_command cmd)
        {
            switch ((CallaviaCommands)cmd.cmdCode)
            {
                // Ping replies refresh the device-side data versions that SendNextGETCommand
                // compares against, which is how stale items are discovered.
                case CallaviaCommands.CMD_GET_PING:
                    {
                        ProcessPingResponse(ref cmd);
                        break;
                    }
                case CallaviaCommands.CMD_GET_DEVICE_INFO:
                    {
                        ProcessDeviceInfo(ref cmd);
                        if (CheckItemOnDate(CallaviaDataVersions.DEVICE_INFO)) OnDateDataVersionEvent?.Invoke(CallaviaDataVersions.DEVICE_INFO);
                        break;
                    }

                case CallaviaCommands.CMD_GET_NETWORK_CONFIG:
                    {
                        ProcessNetworkConfig(ref cmd);
                        if (CheckItemOnDate(CallaviaDataVersions.NETWORK)) OnDateDataVersionEvent?.Invoke(CallaviaDataVersions.NETWORK);
                        break;
                    }

                case CallaviaCommands.CMD_GET_AES_RUNTIME_INFO:
                    {
                        ProcessAesRuntimeInfo(ref cmd);
                        break;
                    }

                case CallaviaCommands.CMD_GET_AUDIO_CONFIG:
                    {
                        ProcessAudioConfig(ref cmd);
                        if (CheckItemOnDate(CallaviaDataVersions.AUDIO)) OnDateDataVersionEvent?.Invoke(CallaviaDataVersions.AUDIO);
                        break;
                    }


                case CallaviaCommands.CMD_GET_ACSINET_CONFIG:
                    {
                        ProcessAcsinetConfig(ref cmd);
                        if (CheckItemOnDate(CallaviaDataVersions.ACSINET)) OnDateDataVersionEvent?.Invoke(CallaviaDataVersions.ACSINET);
                        break;
                    }

                case CallaviaCommands.CMD_GET_PTP_CONFIG:
                    {
                        ProcessPtpConfig(ref cmd);
                        if (CheckItemOnDate(CallaviaDataVersions.PTP)) OnDateDataVersionEvent?.Invoke(CallaviaDataVersions.PTP);
                        break;
                    }
                case CallaviaCommands.CMD_GET_ACSINET_DOMAIN_INFO:
                    {
                        ProcessDomainInfo(ref cmd);
                        break;
                    }
                case CallaviaCommands.CMD_GET_AES_LITE_RUNTIME_INFO:
                    {
                        ProcessAesLiteRuntimeInfo(ref cmd);
                        break;
                    }
                case CallaviaCommands.CMD_GET_VUMETERS:
                    {
                        ProcessVumeters(ref cmd);
                        break;
                    }
                case CallaviaCommands.CMD_GET_GPIO_PORT_CONFIG:
                    {
                        ProcessGpioConfig(ref cmd);
                        if (CheckItemOnDate(CallaviaDataVersions.GPIO)) OnDateDataVersionEvent?.Invoke(CallaviaDataVersions.GPIO);
                        break;
                    }
                case CallaviaCommands.CMD_GET_GPIO_PORT_RUNTIME_STATUS:
                    {
                        ProcessGpioPortRuntimeStatus(ref cmd);
                        break;
                    }

                case CallaviaCommands.CMD_GET_ACSI_BUS_CONFIG:
                    {
                        ProcessAcsiBusConfig(ref cmd);
                        if (CheckItemOnDate(CallaviaDataVersions.ACSI)) OnDateDataVersionEvent?.Invoke(CallaviaDataVersions.ACSI);
                        break;
                    }

                case CallaviaCommands.CMD_GET_SERIAL_PORT_CONFIG:
                    {
                        ProcessSerialPortConfig(ref cmd);
                        if (CheckItemOnDate(CallaviaDataVersions.SERIAL_PORT)) OnDateDataVersionEvent?.Invoke(CallaviaDataVersions.SERIAL_PORT);
                        break;
                    }
                case CallaviaCommands.CMD_GET_LIVE_ERROR_FLAGS:
                    {
                        ProcessLiveErrorFlags(ref cmd);
                        if (CheckItemOnDate(CallaviaDataVersions.RUNTIME_LIVE_ERRORS)) OnDateDataVersionEvent?.Invoke(CallaviaDataVersions.RUNTIME_LIVE_ERRORS);
                        break;
                    }
                case CallaviaCommands.CMD_GET_TESTS_RESULTS:
                    {
                        ProcessTestsResults(ref cmd);
                        break;
                    }
                case CallaviaCommands.CMD_GET_DEVICE_DATE_TIME:
                    {
                        ProcessDeviceDateTime(ref cmd);
                        break;
                    }
                case CallaviaCommands.CMD_GET_ACSI_DISCOVERED_DEVICES:
                    {
                        ProcessAcsiDiscoveredDevices(ref cmd);
                        if (CheckItemOnDate(CallaviaDataVersions.ACSI_RUNTIME)) OnDateDataVersionEvent?.Invoke(CallaviaDataVersions.ACSI_RUNTIME);
                        break;
                    }
                case CallaviaCommands.CMD_GET_POWER_RUNTIME_MEASURES:
                    {
                        ProcessPowerRuntimeMeasures(ref cmd);
                        break;
                    }
                case CallaviaCommands.CMD_GET_RUNTIME_AUDIO_CONFIG:
                    {
                        ProcessAudioRuntimeStatus(ref cmd);
                        if (CheckItemOnDate(CallaviaDataVersions.AUDIO_RUNTIME_STATUS)) OnDateDataVersionEvent?.Invoke(CallaviaDataVersions.AUDIO_RUNTIME_STATUS);
                        break;
                    }
                case CallaviaCommands.CMD_GET_ACSINET_HUB_CONFIG:
                    {
                        ProcessAcsinetHubConfig(ref cmd);
                        if (CheckItemOnDate(CallaviaDataVersions.HUB)) OnDateDataVersionEvent?.Invoke(CallaviaDataVersions.HUB);
                        break;
                    }
                case CallaviaCommands.CMD_GET_ETHERNET_STATISTICS:
                    {
                        ProcessEthernetTrafficStats(ref cmd);
                        break;
                    }
                case CallaviaCommands.CMD_GET_LIVE_MONITOR:
                    {
                        ProcessLiveMonitor(ref cmd);
                        break;
                    }
                case CallaviaCommands.CMD_GET_VIRTUAL_MIC_CONFIG:
                    {
                        ProcessVirtualMicConfig(ref cmd);
                        if (CheckItemOnDate(CallaviaDataVersions.VIRTUAL_MIC)) OnDateDataVersionEvent?.Invoke(CallaviaDataVersions.VIRTUAL_MIC);
                        break;
                    }
                case CallaviaCommands.CMD_GET_ACSINET_CLUSTER_RUNTIME_INFO:
                    {
                        ProcessAcsinetClusterRuntimeInfo(ref cmd);
                        break;
                    }
                case CallaviaCommands.CMD_GET_ACSINET_TALK_MONITOR:
                    {
                        ProcessAcsinetTalkMonitorRuntimeInfo(ref cmd);
                        break;
                    }
                case CallaviaCommands.CMD_GET_ACSINET_RUNTIME_IP_LIST:
                    {
                        ProcessAcsinetClusterRuntimeIpAddrList(ref cmd);
                        break;
                    }
                case CallaviaCommands.CMD_GET_POWER_CONFIG:
                    {
                        ProcessPowerConfig(ref cmd);
                        if (CheckItemOnDate(CallaviaDataVersions.POWER)) OnDateDataVersionEvent?.Invoke(CallaviaDataVersions.POWER);
                        break;
                    }
                case CallaviaCommands.CMD_GET_PRIONET_CONFIG:
                    {
                        ProcessPrioNetConfig(ref cmd);
                        if (CheckItemOnDate(CallaviaDataVersions.PRIONET)) OnDateDataVersionEvent?.Invoke(CallaviaDataVersions.PRIONET);
                        break;
                    }
                case CallaviaCommands.CMD_GET_PRIONET_RUNTIME_INFO:
                    {
                        ProcessPrioNetRuntimeInfo(ref cmd);
                        break;
                    }
                case CallaviaCommands.CMD_GET_NEOEVO_SYSTEM_CONFIG:
                    {
                        ProcessEvoSystemConfig(ref cmd);
                        if (CheckItemOnDate(CallaviaDataVersions.NEOEVO_SYSTEM)) OnDateDataVersionEvent?.Invoke(CallaviaDataVersions.NEOEVO_SYSTEM);
                        break;
                    }
                case CallaviaCommands.CMD_GET_ZONE_AUDIO_MONITOR_STATUS:
                    {
                        ProcessZoneAudioMonitorStatus(ref cmd);
                        break;
                    }
            }

            // Runs after every reply. This is what moves sync from one item to the next without a
            // separate scheduler.
            SendNextGETCommand();

            // Runs after SendNextGETCommand, so it sees the state left by the reply just
            // processed.
            if (dataVersion.CheckOnDateEventOccurred()) OnDateEvent?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Parses a fixed 19-byte layout in explicit little-endian order. Byte 0 holds the status,
        /// 1–2 the zone id, 3–6 the rx address, 7–8 the rx port, 9–12 the tx address, 13–14 the tx
        /// port and 15–18 the uptime. That gives 1+2+4+2+4+2+4 = 19 bytes. Shorter payloads, and
        /// status bytes above PRIONET_TIMEOUT, are dropped without changing state.
        /// </summary>
        private void ProcessZoneAudioMonitorStatus(ref callavia_command cmd)
        {
            if (cmd.payload == null || cmd.payload.Length < 19 || cmd.payload[0] > (byte)ZoneAudioMonitorStatus.PRIONET_TIMEOUT)
            {
                return;
            }

            int byteCount = 1;

            var status = new ZoneAudioMonitorStatus_t
            {
                Status = (ZoneAudioMonitorStatus)cmd.payload[0],
                ZoneId = BinaryPrimitives.ReadUInt16LittleEndian(cmd.payload.AsSpan(byteCount)),
            };
            byteCount += 2;

            status.RxStreamAddress = new IPAddress(cmd.payload.AsSpan(byteCount, 4).ToArray()).ToString();
            byteCount += 4;

            status.RxPort = BinaryPrimitives.ReadUInt16LittleEndian(cmd.payload.AsSpan(byteCount));
            byteCount += 2;

            status.TxMulticastAddress = new IPAddress(cmd.payload.AsSpan(byteCount, 4).ToArray()).ToString();
            byteCount += 4;

            status.TxPort = BinaryPrimitives.ReadUInt16LittleEndian(cmd.payload.AsSpan(byteCount));
            byteCount += 2;

            status.MonitorUptimeSeconds = BinaryPrimitives.ReadUInt32LittleEndian(cmd.payload.AsSpan(byteCount));
            byteCount += 4;

            // The whole struct is replaced under zoneAudioMonitorStatusLock, so a reader holding
            // the lock never sees a partly written status.
            lock (zoneAudioMonitorStatusLock)
            {
                zoneAudioMonitorStatus = status;
            }

            // Signalled only after the new value is stored, so a waiter woken here can read it.
            zoneAudioMonitorStatusReady.Set();
        }

        /// <summary>
        /// Handles two ping layouts. A payload shorter than LOG_ENTRY_SIZE_ON_FLASH is treated
        /// entirely as data-version fields, with a checksum of 0. Otherwise bytes 0–1 give the
        /// version data size and bytes 2–3 the flags checksum (both in host order), the versions
        /// start at 4, and the runtime flags start at 4 + size. For example, a size of 32 puts the
        /// versions at bytes 4–35 and the flags from byte 36.
        /// </summary>
        private void ProcessPingResponse(ref callavia_command cmd)
        {
            if (cmd.payload == null) return;

            UInt16 runtimeFlagsDataSize, checkSumRuntimeStatusFlags, payloadSizeWithPadding;
            UInt16 offset;

            if (cmd.payload.Length < LOG_ENTRY_SIZE_ON_FLASH)// If legacy fw, only processes Data Version Fields and ignores rest of Payload
            {
                offset = 0;
                runtimeFlagsDataSize = (UInt16)cmd.payload.Length;
                payloadSizeWithPadding = runtimeFlagsDataSize;
                checkSumRuntimeStatusFlags = 0;
            }
            else
            {
                runtimeFlagsDataSize = BitConverter.ToUInt16(cmd.payload, 0);
                checkSumRuntimeStatusFlags = BitConverter.ToUInt16(cmd.payload, 2);

                offset = 4;//size of two fields
                // This value is used as the starting offset of the runtime flags block, not as a
                // length.
                payloadSizeWithPadding = (UInt16)(offset + runtimeFlagsDataSize);

            }

            // Process Data Version Fields
            dataVersion.PushDevDataVersions(cmd.payload, offset, runtimeFlagsDataSize);

            if (checkSumRuntimeStatusFlags > 0)// If checksum equals zero then device tells to clear flags
            {// Process Runtime Flags
                // The event fires only when PushNewData reports that it accepted changed flags.
                if (runtime.statusFlags.PushNewData(cmd.payload, payloadSizeWithPadding, checkSumRuntimeStatusFlags))
                {
                    RuntimeStatusFlagsChangedEvent?.Invoke(this, new EventArgs());
                }
            }
            else
            {
                // Because the short layout forces the checksum to 0, short pings always reach this
                // branch and clear every runtime flag.
                runtime.statusFlags.ClearAll();
            }
        }

        /// <summary>
        /// Byte 0 is the version, and the rest is parsed as DeviceInfo_t. Only on success are
        /// config.device replaced and the version pushed. It then turns off sync for items the
        /// firmware lacks. Since SendNextGETCommand starts from DEVICE_INFO, these switches take
        /// effect before GPIO, SERIAL_PORT or PRIONET would be requested. ProcessAcsiBusConfig also
        /// reads config.device.fwVersionNumeric set here.
        /// </summary>
        private void ProcessDeviceInfo(ref callavia_command cmd)
        {
            if (cmd.payload == null) return;

            byte readVersion;

            readVersion = cmd.payload[0];
            DeviceInfo_t newDeviceInfo = new DeviceInfo_t();

            if (DeviceInfo_t.Deserialize(cmd.payload.Skip(1).ToArray(), ref newDeviceInfo))
            {
                config.device = newDeviceInfo;
                dataVersion.PushDLLDataVersion(CallaviaDataVersions.DEVICE_INFO, readVersion);

                //Disable Non-Existing Item Sync
                if (config.device.fwVersion.Contains("00.00.01.00") == true)//Previous versions from 00.00.01.00 might not contain GPIO and SerialPort data
                {
                    dataVersion.SetSyncEnabled(CallaviaDataVersions.GPIO, false);
                    dataVersion.SetSyncEnabled(CallaviaDataVersions.SERIAL_PORT, false);
                }

                // PRIONET sync is dropped whenever the numeric firmware version is below
                // ZONE_AUDIO_MONITOR_MIN_FW_VERSION.
                if (config.device.fwVersionNumeric < ZONE_AUDIO_MONITOR_MIN_FW_VERSION)
                {
                    dataVersion.SetSyncEnabled(CallaviaDataVersions.PRIONET, false);
                }
            }
        }

        /// <summary>
        /// Follows the versioned pattern: the version byte, then the struct from byte 1. If
        /// deserializing fails, config.network and the recorded version stay unchanged.
        /// </summary>
        private void ProcessNetworkConfig(ref callavia_command cmd)
        {
            if (cmd.payload == null) return;

            byte readVersion;

            readVersion = cmd.payload[0];
            NetworkConfig_t newNetworkConfig = new NetworkConfig_t();

            if (NetworkConfig_t.Deserialize(cmd.payload.Skip(1).ToArray(), ref newNetworkConfig))
            {
                config.network = newNetworkConfig;
                dataVersion.PushDLLDataVersion(CallaviaDataVersions.NETWORK, readVersion);
            }
        }

        /// <summary>
        /// Byte 0 is compared against PORT13_16, and higher values are dropped. Unlike the config
        /// parsers, the whole payload, byte 0 included, goes to Deserialize, and no data version is
        /// recorded.
        /// </summary>
        private void ProcessAesRuntimeInfo(ref callavia_command cmd)
        {
            if (cmd.payload == null) return;

            if (cmd.payload[0] > (byte)CallaviaAesRuntimeStatus.PORT13_16) //Also filters 255 -first byte when there is no port 13-16  
                return;

            AesRuntimeInfo_t runtimeAesInfo = default;

            if (AesRuntimeInfo_t.Deserialize(cmd.payload.ToArray(), ref runtimeAesInfo))
            {
                runtime.aesInfo = runtimeAesInfo;
            }
        }

        /// <summary>
        /// Same rule as the AES runtime reply, but bounded by PORT9_12 and stored in
        /// runtime.aesLiteInfo.
        /// </summary>
        private void ProcessAesLiteRuntimeInfo(ref callavia_command cmd)
        {
            if (cmd.payload == null) return;

            if (cmd.payload[0] > (byte)CallaviaAesRuntimeStatus.PORT9_12)
                return;

            AesLiteRuntimeInfo_t runtimeAesInfo = default;

            if (AesLiteRuntimeInfo_t.Deserialize(cmd.payload.ToArray(), ref runtimeAesInfo))
            {
                runtime.aesLiteInfo = runtimeAesInfo;
            }
        }

        /// <summary>
        /// Has no version byte and no success check. Whatever DomainInfo_t.Deserialize returns
        /// replaces runtime.domainInfo.
        /// </summary>
        private void ProcessDomainInfo(ref callavia_command cmd)
        {
            if (cmd.payload == null) return;

            runtime.domainInfo = DomainInfo_t.Deserialize(cmd.payload.ToArray());
        }


        /// <summary>
        /// Parses three blocks from one reply. Audio config starts after the version byte. EQ
        /// starts at absolute offset 133 and DSP at 261, both counted from the start of the
        /// payload, version byte included. Only the audio block pushes a data version, and the EQ
        /// and DSP blocks are applied even if the audio parse fails. For example, a 200-byte
        /// payload updates EQ from 67 bytes and skips DSP.
        /// </summary>
        private void ProcessAudioConfig(ref callavia_command cmd)
        {
            if (cmd.payload == null) return;

            var readVersion = cmd.payload[0];
            var newPayload = cmd.payload.Skip(1).ToArray();

            AudioConfig_t newAudioConfig = new AudioConfig_t();
            EqConfig_t newEqConfig = new EqConfig_t();
            DspAdvConfig_t newDspAdvConfig = new DspAdvConfig_t();

            if (AudioConfig_t.Deserialize(newPayload, ref newAudioConfig))
            {
                config.audio = newAudioConfig;
                dataVersion.PushDLLDataVersion(CallaviaDataVersions.AUDIO, readVersion);
            }

            // Additional fields transmitted in polling

            //EQ
            if (cmd.payload.Length > 133 && EqConfig_t.Deserialize(cmd.payload.Skip(133).ToArray(), ref newEqConfig))
            {
                config.eq = newEqConfig;
            }

            //DSP
            if (cmd.payload.Length > 261 &&
                DspAdvConfig_t.Deserialize(cmd.payload.Skip(261).ToArray(), ref newDspAdvConfig))
            {
                config.dspAdv = newDspAdvConfig;
            }
        }

        /// <summary>
        /// The payload is copied to an array and the first byte is skipped, so the struct is parsed
        /// from byte 1 like the other versioned items.
        /// </summary>
        private void ProcessAcsinetConfig(ref callavia_command cmd)
        {
            if (cmd.payload == null) return;

            byte readVersion;
            var newPayload = cmd.payload.ToArray();


            readVersion = cmd.payload[0];
            AcsinetConfig_t newAcsinetConfig = new AcsinetConfig_t();

            if (AcsinetConfig_t.Deserialize(newPayload.Skip(1).ToArray(), ref newAcsinetConfig))
            {
                config.acsinet = newAcsinetConfig;
                dataVersion.PushDLLDataVersion(CallaviaDataVersions.ACSINET, readVersion);
            }

        }

        private void ProcessPtpConfig(ref callavia_command cmd)
        {
            if (cmd.payload == null) return;

            byte readVersion;

            readVersion = cmd.payload[0];
            PtpConfig_t newPtpConfig = new PtpConfig_t();

            if (PtpConfig_t.Deserialize(cmd.payload.Skip(1).ToArray(), ref newPtpConfig))
            {
                config.ptp = newPtpConfig;
                dataVersion.PushDLLDataVersion(CallaviaDataVersions.PTP, readVersion);
            }
        }

        /// <summary>
        /// Versioned pattern for the GPIO port config. This item is only requested while its sync
        /// is enabled, and ProcessDeviceInfo may disable it.
        /// </summary>
        private void ProcessGpioConfig(ref callavia_command cmd)
        {
            if (cmd.payload == null) return;

            byte readVersion;

            readVersion = cmd.payload[0];
            GpioPortConfig_t newGpioPortConfig = new GpioPortConfig_t();

            if (GpioPortConfig_t.Deserialize(cmd.payload.Skip(1).ToArray(), ref newGpioPortConfig))
            {
                config.gpioCfg = newGpioPortConfig;
                dataVersion.PushDLLDataVersion(CallaviaDataVersions.GPIO, readVersion);
            }
        }

        /// <summary>
        /// Accepts only payloads whose first byte equals VUMETERS. The full payload, tag included,
        /// is deserialized, and vumetersRefreshEvent fires only after runtime.audioVumeters has
        /// been replaced.
        /// </summary>
        private void ProcessVumeters(ref callavia_command cmd)
        {
            if (cmd.payload == null) return;

            if (cmd.payload[0] != (byte)audioDataVersions.VUMETERS) return;

            AudioVumeters_t audioVumetersRuntime = new AudioVumeters_t();

            if (AudioVumeters_t.Deserialize(cmd.payload.ToArray(), ref audioVumetersRuntime))
            {
                runtime.audioVumeters = audioVumetersRuntime;

                vumetersRefreshEvent?.Invoke(this, new EventArgs());
            }
        }

        /// <summary>
        /// The parse depends on the firmware version already held in config.device. If DEVICE_INFO
        /// has not been parsed yet, whatever value config.device holds is used.
        /// </summary>
        private void ProcessAcsiBusConfig(ref callavia_command cmd)
        {
            if (cmd.payload == null) return;

            byte readVersion;

            readVersion = cmd.payload[0];
            AcsiLocalBusConfig_t newAcsiBusConfig = new AcsiLocalBusConfig_t();

            if (AcsiLocalBusConfig_t.Deserialize(cmd.payload.Skip(1).ToArray(), ref newAcsiBusConfig, config.device.fwVersionNumeric))
            {
                config.acsiBus = newAcsiBusConfig;
                dataVersion.PushDLLDataVersion(CallaviaDataVersions.ACSI, readVersion);
            }
        }

        /// <summary>
        /// Versioned pattern for the serial port config. Its sync may be switched off by the
        /// firmware-string check in ProcessDeviceInfo.
        /// </summary>
        private void ProcessSerialPortConfig(ref callavia_command cmd)
        {
            if (cmd.payload == null) return;

            byte readVersion;

            readVersion = cmd.payload[0];

            SerialPortConfig_t newSerialPortConfig = new SerialPortConfig_t();

            if (SerialPortConfig_t.Deserialize(cmd.payload.Skip(1).ToArray(), ref newSerialPortConfig))
            {
                config.serialPort = newSerialPortConfig;
                dataVersion.PushDLLDataVersion(CallaviaDataVersions.SERIAL_PORT, readVersion);
            }
        }

        /// <summary>
        /// Although the result goes to runtime rather than config, this item is versioned like a
        /// config item. Its version is pushed only on a successful parse.
        /// </summary>
        private void ProcessLiveErrorFlags(ref callavia_command cmd)
        {
            if (cmd.payload == null) return;

            byte readVersion;

            readVersion = cmd.payload[0];
            LiveErrorStatus_t liveErrorsStruct = new LiveErrorStatus_t();

            if (LiveErrorStatus_t.Deserialize(cmd.payload.Skip(1).ToArray(), ref liveErrorsStruct))
            {
                runtime.liveErrors = liveErrorsStruct;
                dataVersion.PushDLLDataVersion(CallaviaDataVersions.RUNTIME_LIVE_ERRORS, readVersion);
            }
        }

        /// <summary>
        /// Has no version byte or sync role. A successful parse replaces testsResults, and a failed
        /// one leaves the previous results in place.
        /// </summary>
        private void ProcessTestsResults(ref callavia_command cmd)
        {
            if (cmd.payload == null) return;

            TestsResults_t newTestsResults = new TestsResults_t();

            if (TestsResults_t.Deserialize(cmd.payload.ToArray(), ref newTestsResults))
            {
                testsResults = newTestsResults;
            }
        }


        /// <summary>
        /// The converted time is not stored. It is only delivered through DateTimeReceivedEvent,
        /// and only when ConvertDateTimeFromFirmware succeeds.
        /// </summary>
        private void ProcessDeviceDateTime(ref callavia_command cmd)
        {
            if (cmd.payload == null) return;

            DateTime deviceDateTime = default;


            if (ConvertDateTimeFromFirmware(cmd.payload.ToArray(), ref deviceDateTime))
            {
                DateTimeReceivedEvent?.Invoke(deviceDateTime);
            }
        }
    }
}
