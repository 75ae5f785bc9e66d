/*
 * Converts device settings and runtime status between fixed binary layouts and C# structs: serial
 * port settings, audio level meters, local bus devices, power readings, manufacturing test
 * results, network hub configuration and cluster state. Each Deserialize moves a running offset
 * through a byte array in a fixed field order and fills a struct passed by ref. Where a parser
 * checks a version or size, a failed check returns false before any field is written.
 * SerialPortConfig_t, AcsiLocalBusConfig_t and AcsinetHubConfig_t also have a Serialize that
 * writes the same order behind a version and size header. Three parsers report a newer-than-known
 * version through AddErrorDataVersion, and some parsers write into arrays that the struct's
 * constructor must already have allocated.
 */
using System.Collections.Concurrent;
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Net.Sockets;
using System.Net.Mail;
using System.Net.NetworkInformation;


namespace BelraRo
{
    public partial class callavia_device : IDisposable
    {
        /// <summary>
        /// Serial port settings stored as one byte per field on the wire, behind a two-byte version
        /// and a two-byte size. STRUCT_SIZE counts the header too: 2 + 2 + 1 (enable) + 1 (baud) +
        /// 1 (parity) + 1 (stop bits) = 8. Serialize therefore always returns exactly 8 bytes, and
        /// Deserialize needs at least 8.
        /// </summary>
        [Serializable]
        public struct SerialPortConfig_t
        {
            /// <summary>
            /// Wire values are the enum positions, 0 for 300 up to 11 for 230400, so the default
            /// 9600 goes out as byte 5. Deserialize casts the received byte without a range check,
            /// so a value above 11 is kept as an unnamed enum value.
            /// </summary>
            public enum BAUDRATE_MODES
            {
                UART_BAUD_RATE_300,
                UART_BAUD_RATE_600,
                UART_BAUD_RATE_1200,
                UART_BAUD_RATE_2400,
                UART_BAUD_RATE_4800,
                UART_BAUD_RATE_9600,
                UART_BAUD_RATE_14400,
                UART_BAUD_RATE_19200,
                UART_BAUD_RATE_38400,
                UART_BAUD_RATE_57600,
                UART_BAUD_RATE_115200,
                UART_BAUD_RATE_230400,
            };

            /// <summary>
            /// Sent as its position, from 0 for none through 4 for one.
            /// </summary>
            public enum PARITY_MODES
            {
                UART_PARITY_NONE,
                UART_PARITY_EVEN,
                UART_PARITY_ODD,
                UART_PARITY_ZERO,
                UART_PARITY_ONE,
            }

            /// <summary>
            /// Deserialize accepts only this exact version, and it also reports a higher one
            /// through AddErrorDataVersion.
            /// </summary>
            private const int STRUCT_VER = 1;
            private const int STRUCT_SIZE = 8;

            public bool enable;
            public BAUDRATE_MODES baudrateMode;
            public PARITY_MODES parityMode;
            public byte stopBits;

            /// <summary>
            /// Defaults are port off, 9600 baud, no parity and one stop bit. Elements of a newly
            /// created array of this struct skip this constructor and start with all fields zero,
            /// which means 300 baud and zero stop bits.
            /// </summary>
            public SerialPortConfig_t()
            {
                enable = false;
                baudrateMode = BAUDRATE_MODES.UART_BAUD_RATE_9600;
                parityMode = PARITY_MODES.UART_PARITY_NONE;
                stopBits = 1;
            }

            /// <summary>
            /// BinaryWriter stores the ushorts little-endian and the bool as a single 0 or 1 byte.
            /// No text is written, so the UTF8 encoding argument has no effect on the output.
            /// </summary>
            internal byte[] Serialize()
            {
                using (MemoryStream memoryStream = new MemoryStream())
                using (BinaryWriter binaryWriter = new BinaryWriter(memoryStream, Encoding.UTF8))
                {
                    // Write struct version and size
                    binaryWriter.Write((ushort)STRUCT_VER);
                    // The size field written here covers the whole 8-byte record, header included,
                    // which is the value Deserialize compares against.
                    binaryWriter.Write((ushort)STRUCT_SIZE);

                    // Write struct members
                    binaryWriter.Write(enable);
                    // Each enum is narrowed to one byte, which holds every named member, so the
                    // record stays one byte per field.
                    binaryWriter.Write((byte)baudrateMode);
                    binaryWriter.Write((byte)parityMode);
                    binaryWriter.Write(stopBits);

                    return memoryStream.ToArray();
                }
            }

            /// <summary>
            /// Fills serialPortConfig only after the length, version and size checks all pass. On
            /// any failure it returns false, and the caller's struct keeps its previous values. For
            /// example, a 10-byte buffer with version 1 and size 8 passes: bytes 4 to 7 are read
            /// and the last two are ignored.
            /// </summary>
            internal static bool Deserialize(byte[] data, ref SerialPortConfig_t serialPortConfig)
            {
                bool returnValue = false;
                int idx = 0;

                if (data.Length < STRUCT_SIZE)
                {
                    returnValue = false;
                }
                else
                {
                    ushort ver = BitConverter.ToUInt16(data, idx);
                    idx += 2;
                    ushort size = BitConverter.ToUInt16(data, idx);
                    idx += 2;

                    // A version newer than STRUCT_VER is logged here. The check below then rejects
                    // it like any other mismatch, so nothing is read from it.
                    if (ver > STRUCT_VER)
                    {
                        AddErrorDataVersion(CallaviaDataVersions.SERIAL_PORT);
                    }

                    if (ver != STRUCT_VER)
                    {
                        returnValue = false;
                    }
                    else if (size < STRUCT_SIZE)
                    {
                        returnValue = false;
                    }
                    else
                    {
                        // Any nonzero byte counts as enabled, not only 1.
                        serialPortConfig.enable = data[idx++] == 0 ? false : true;
                        serialPortConfig.baudrateMode = (BAUDRATE_MODES)data[idx++];
                        serialPortConfig.parityMode = (PARITY_MODES)data[idx++];
                        serialPortConfig.stopBits = data[idx++];
                        returnValue = true;
                    }
                }

                return returnValue;
            }

            /// <summary>
            /// Returns one flag for each of eight GPIO pins. When the serial port is on, indexes 6
            /// and 7 are marked reserved and the rest stay false. With the port off, the whole
            /// array is false.
            /// </summary>
            public static bool[] GetGpioPinsReservedForRs232SerialPort(bool serialPortEnabled)
            {
                bool[] fReturn = new bool[8];

                if (serialPortEnabled)
                {
                    fReturn[6] = true;
                    fReturn[7] = true;
                }

                return fReturn;
            }
        }

        public partial struct AudioVumeters_t
        {
            /// <summary>
            /// Holds four signed 16-bit levels per direction, read in the order line, local bus,
            /// then the two AES67 channels.
            /// </summary>
            public struct InputVumeters_t
            {
                public short Line { get; set; }
                public short Acsi { get; set; }
                public short Aes67_1 { get; set; }
                public short Aes67_2 { get; set; }
            }

            public struct OutputVumeters_t
            {
                public short Line { get; set; }
                public short Acsi { get; set; }
                public short Aes67_1 { get; set; }
                public short Aes67_2 { get; set; }
            }

            /// <summary>
            /// The two arrays exist only when the struct is built through this constructor. A
            /// default value, including an array element, leaves them null, and Deserialize writes
            /// into them by index.
            /// </summary>
            public struct Aes67SlotsStatus_t
            {
                public bool[] rxSlotLink;
                public bool[] txSlotTransmit;

                public Aes67SlotsStatus_t()
                {
                    rxSlotLink = new bool[2];
                    txSlotTransmit = new bool[2];
                }
            }

            /// <summary>
            /// Takes four bytes per virtual microphone on the wire, in field order.
            /// </summary>
            public struct VirtualMicVumeter_t
            {
                public sbyte vumNoiseGate;
                public byte enableNoiseGate;
                public byte isTalking;
                public byte isBusy;
            }

            /// <summary>
            /// Unlike the config parsers, this header is one byte of version and one byte of size.
            /// data.Length is compared only for the trailing status block, so the buffer must hold
            /// every part that the size promises. The fixed part ends at offset 18: 2 header bytes
            /// plus eight 16-bit levels. virtualMic must already hold its array, because entries
            /// are written by index.
            /// </summary>
            public static bool Deserialize(byte[] data, ref AudioVumeters_t vumeters)
            {
                ushort offset = 0;
                byte ver = data[offset++];
                byte size = data[offset++];

                // At the time of writing it hadles version 1 of CALLAVIA_AUDIO_VUMS_AND_STATUS_FLAGS_V1_EXTRA_DATA
                // that delivers  CALLAVIA_AUDIO_VUMS_AND_STATUS_FLAGS_V1 followd by CALLAVIA_VIRTUAL_MIC_VUMS_V1[CALLAVIA_MAX_VIRTUAL_MIC_COUNT]
                if (ver != STRUCT_VER)
                {
                    return false;
                }

                // Both early returns happen before any field is written, so the caller's struct is
                // untouched on failure.
                if (size < STRUCT_MIN_SIZE)
                {
                    return false;
                }

                vumeters.input = new InputVumeters_t();
                vumeters.input.Line = BitConverter.ToInt16(data, offset); offset += 2;
                vumeters.input.Acsi = BitConverter.ToInt16(data, offset); offset += 2;
                vumeters.input.Aes67_1 = BitConverter.ToInt16(data, offset); offset += 2;
                vumeters.input.Aes67_2 = BitConverter.ToInt16(data, offset); offset += 2;

                vumeters.output = new OutputVumeters_t();
                vumeters.output.Line = BitConverter.ToInt16(data, offset); offset += 2;
                vumeters.output.Acsi = BitConverter.ToInt16(data, offset); offset += 2;
                vumeters.output.Aes67_1 = BitConverter.ToInt16(data, offset); offset += 2;
                vumeters.output.Aes67_2 = BitConverter.ToInt16(data, offset); offset += 2;

                // The per-microphone block is taken as present whenever the announced size exceeds
                // the minimum. It spans 4 bytes times virtualMic.Length, starting at offset 18.
                if (size > STRUCT_MIN_SIZE)
                {
                    for (int k = 0; k < vumeters.virtualMic.Length; k++)
                    {
                        vumeters.virtualMic[k].vumNoiseGate = (sbyte)data[offset++];
                        vumeters.virtualMic[k].enableNoiseGate = data[offset++];
                        vumeters.virtualMic[k].isTalking = data[offset++];
                        vumeters.virtualMic[k].isBusy = data[offset++];
                    }
                }
                else
                {
                    // Without that block, every microphone entry is cleared, so values from an
                    // earlier call do not remain.
                    for (int k = 0; k < vumeters.virtualMic.Length; k++)
                    {
                        vumeters.virtualMic[k].vumNoiseGate = 0;
                        vumeters.virtualMic[k].enableNoiseGate = 0;
                        vumeters.virtualMic[k].isTalking = 0;
                        vumeters.virtualMic[k].isBusy = 0;
                    }
                }

                // The trailing status block is read only when at least four bytes remain after the
                // parts above. Its first byte holds the receive link bits and its second byte the
                // transmit bits, with bit k for slot k; the next two bytes are skipped. For
                // example, 0x02 then 0x01 gives rxSlotLink = {false, true} and txSlotTransmit =
                // {true, false}.
                if ((data.Length - offset) >= 4)
                {
                    for (int k = 0; k < 2; k++)
                    {
                        vumeters.aes67SlotsStatus.rxSlotLink[k] = (((int)data[offset]) & (1 << k)) > 0;
                        vumeters.aes67SlotsStatus.txSlotTransmit[k] = ((((int)data[offset + 1]) & (1 << k)) > 0);
                    }
                    offset += 4;
                }

                return true;
            }
        }


        /*******************************************************************/
        #region ACSI local bus

        public struct AcsiDiscoveredDevice_t
        {
            /// <summary>
            /// Port identifiers are stored as the byte read from the runtime info record. The
            /// aliases give the older names the same numbers: ACSI1 is 0, ACSI2A is 2 and ACSI2B is
            /// 3. 0xFF marks an invalid port.
            /// </summary>
            public enum AcsiPortId_t : byte
            {
                ACSI2_PORT_1A = 0,
                ACSI2_PORT_1B,
                ACSI2_PORT_2A,
                ACSI2_PORT_2B,
                ACSI2_PORT_3A,
                ACSI2_PORT_3B,
                ACSI2_PORT_INVALID = 0xFF,
                ACSI1 = ACSI2_PORT_1A,
                ACSI2A = ACSI2_PORT_2A,
                ACSI2B = ACSI2_PORT_2B,
            }

            /// <summary>
            /// Defines only the no-error value, while errorFlags itself is kept as a raw uint.
            /// </summary>
            [Flags]
            public enum AcsiMicrophoneErrorFlags_t : uint
            {
                NO_ERROR = 0
            }

            public byte addr;
            public byte type;
            public bool linked;
            public bool talking;
            public uint errorFlags;
            public string fwVer;
            public string fwVerNext;
            public byte fwUpdateProgress;
            public byte extButtonBoard;
            public AcsiPortId_t portId;

            /// <summary>
            /// Strings start empty here. Entries of a newly created array of this struct bypass the
            /// constructor and hold null strings until they are filled.
            /// </summary>
            public AcsiDiscoveredDevice_t()
            {
                addr = 0;
                type = 0;
                linked = false;
                talking = false;
                errorFlags = 0;
                fwUpdateProgress = 0;
                extButtonBoard = 0;
                portId = AcsiPortId_t.ACSI2_PORT_1A;
                fwVer = "";
                fwVerNext = "";

            }
        }

        /* CALLAVIA_ACSI_RUNTIME_INFO_V1 */
        public struct AcsiRuntimeInfo_t
        {

            /// <summary>
            /// Bit positions 0 to 6 of the per-device error word. Deserialize copies that word into
            /// errorFlags as is.
            /// </summary>
            private const ushort ACSI2_SLAVE_ERROR_FLAG_HW = (1 << 0);
            private const ushort ACSI2_SLAVE_ERROR_FLAG_HW_MEM = (1 << 1);
            private const ushort ACSI2_SLAVE_ERROR_FLAG_HW_MIC = (1 << 2);
            private const ushort ACSI2_SLAVE_ERROR_FLAG_POWER = (1 << 3);
            private const ushort ACSI2_SLAVE_ERROR_FLAG_LINK = (1 << 4);
            private const ushort ACSI2_SLAVE_ERROR_FLAG_THIRD_PARTY_FLT = (1 << 5);
            private const ushort ACSI2_SLAVE_ERROR_FLAG_THIRD_PARTY_LINK = (1 << 6);

            /// <summary>
            /// Bits of the per-device flags byte. For example, flags 0x03 sets both talking and
            /// linked, while 0x02 sets linked only.
            /// </summary>
            private const byte ACSI2_DEV_DLL_INFO_FLAG_TALKING = (1 << 0);
            private const byte ACSI2_DEV_DLL_INFO_FLAG_LINK_OK = (1 << 1);

            public byte devicesNum;
            public AcsiDiscoveredDevice_t[] devices;

            public AcsiRuntimeInfo_t()
            {
                devicesNum = 0;
                devices = new AcsiDiscoveredDevice_t[0];
            }

            /// <summary>
            /// Layout is a device count byte and a reserved byte, then one record per device. Each
            /// record holds address, reserved, type, flags, a 32-bit error word, two firmware
            /// version strings of LOG_ENTRY_SIZE_ON_FLASH bytes each, update progress, button
            /// board, port id and 5 reserved bytes. Each record is therefore 16 bytes plus twice
            /// that string width. No version or buffer length is checked, and the method returns
            /// true whenever it reaches the end.
            /// </summary>
            internal static bool Deserialize(byte[] data, ref AcsiRuntimeInfo_t obj)
            {
                int offset = 0;
                obj.devicesNum = data[offset++];
                offset++;   // Skip reserved 
                // devices is replaced by a new array of exactly devicesNum entries. A count of 0
                // gives an empty array, and nothing more is read.
                obj.devices = new AcsiDiscoveredDevice_t[obj.devicesNum];
                for (int k = 0; k < obj.devicesNum; k++)
                {
                    obj.devices[k].addr = data[offset++];
                    offset++; // Skip reserved
                    obj.devices[k].type = data[offset++];
                    byte flags = data[offset++];
                    obj.devices[k].linked = (flags & ACSI2_DEV_DLL_INFO_FLAG_LINK_OK) > 0 ? true : false;
                    obj.devices[k].talking = (flags & ACSI2_DEV_DLL_INFO_FLAG_TALKING) > 0 ? true : false;
                    obj.devices[k].errorFlags = BitConverter.ToUInt32(data, offset); offset += 4;
                    obj.devices[k].fwVer = ReadStringFromByteArray(data, offset, LOG_ENTRY_SIZE_ON_FLASH); offset += LOG_ENTRY_SIZE_ON_FLASH;
                    obj.devices[k].fwVerNext = ReadStringFromByteArray(data, offset, LOG_ENTRY_SIZE_ON_FLASH); offset += LOG_ENTRY_SIZE_ON_FLASH;
                    obj.devices[k].fwUpdateProgress = data[offset++];
                    obj.devices[k].extButtonBoard = data[offset++];
                    // The port byte is cast straight to the enum, so values with no named member
                    // are kept as they are.
                    obj.devices[k].portId = (AcsiDiscoveredDevice_t.AcsiPortId_t)data[offset++];
                    offset += 5; // Skip reserved              
                }
                return true;
            }
        }

        /// <summary>
        /// Local bus setup has 12 header bytes: version, size, a 32-bit flag word, device count,
        /// bus mode and two reserved bytes. Then come 32 fixed device slots of 40 bytes, so
        /// STRUCT_SIZE is 12 + 32 × 40 = 1292. Each slot is a 16-bit flag word, address, type,
        /// custom profile, three reserved bytes and a 32-byte description.
        /// </summary>
        [Serializable]
        public struct AcsiLocalBusConfig_t
        {
            #region ACSI local bus

            private const ushort STRUCT_VER = 1;
            private const ushort STRUCT_SIZE = 1292;
            private const int MAX_DEVICES_COUNT = 32;
            private const int DESCRIPTION_MAX_LEN = 32;

            /// <summary>
            /// The bit is set only when plugAndPlayEnabled is false, so a zero flag word decodes as
            /// enabled.
            /// </summary>
            private const uint CFG_FLAG_PLUG_AND_PLAY_DISABLED = (1 << 0); // By default plug & play is enabled, that makes simpler OTF change from standard to custom
            /// <summary>
            /// This is bit 0 of each device slot's own 16-bit flag word, separate from the header
            /// flag word despite having the same bit value.
            /// </summary>
            private const ushort CFG_FLAG_DEV_SUPERVISION = (1 << 0);

            public bool plugAndPlayEnabled;
            public Acsi2LocalBusMode_t localACSIBusMode;
            public AcsiDeviceConfig_t[] devices;

            public AcsiLocalBusConfig_t()
            {
                plugAndPlayEnabled = true;
                localACSIBusMode = Acsi2LocalBusMode_t.SINGLE;
                devices = new AcsiDeviceConfig_t[0];
            }

            /// <summary>
            /// Writes the header, then one 40-byte slot per device, then zero padding for the
            /// unused slots. The result is 1292 bytes when devices holds at most 32 entries. For
            /// example, with 3 devices, 40 × 29 = 1160 zero bytes follow the 12 + 120 bytes of
            /// data.
            /// </summary>
            internal byte[] Serialize()
            {
                byte[] fReturn;
                int localBundle;
                int localFillCount;
                uint flags;
                byte count = 0;
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    using (BinaryWriter binaryWriter = new BinaryWriter(memoryStream, Encoding.UTF8))
                    {
                        flags = 0;
                        if (plugAndPlayEnabled == false)
                        {
                            flags |= CFG_FLAG_PLUG_AND_PLAY_DISABLED;
                        }

                        // The count is truncated to a byte, and that same value drives both the
                        // slot loop and the padding.
                        count = (byte)devices.Length;


                        binaryWriter.Write((ushort)STRUCT_VER);
                        binaryWriter.Write((ushort)STRUCT_SIZE);
                        binaryWriter.Write((uint)flags);
                        binaryWriter.Write((byte)count);
                        binaryWriter.Write((byte)localACSIBusMode);
                        binaryWriter.Write((byte)0); // reserved
                        binaryWriter.Write((byte)0); // reserved
                        for (localBundle = 0; localBundle < count; localBundle++)
                        {
                            // Supervision becomes the whole 16-bit slot flag word, 1 or 0, which
                            // matches CFG_FLAG_DEV_SUPERVISION.
                            if (devices[localBundle].supervised == true)
                            {
                                binaryWriter.Write((ushort)1);
                            }
                            else
                            {
                                binaryWriter.Write((ushort)0);
                            }
                            binaryWriter.Write((byte)devices[localBundle].addr);
                            binaryWriter.Write((byte)devices[localBundle].type);
                            binaryWriter.Write((byte)devices[localBundle].customProfile);                        
                            binaryWriter.Write((byte)0); // // reserved
                            binaryWriter.Write((byte)0); // // reserved
                            binaryWriter.Write((byte)0); // // reserved
                            // The padding arithmetic counts this field as DESCRIPTION_MAX_LEN
                            // bytes of the 40-byte slot.
                            byte[] b = ConvertTextToByteArray(devices[localBundle].description, DESCRIPTION_MAX_LEN);
                            binaryWriter.Write(b); 
                        }
                        // Remaining entries
                        localFillCount = (40 * ( MAX_DEVICES_COUNT - count));
                        for (localBundle = 0; localBundle < localFillCount; localBundle++)
                        {
                            binaryWriter.Write((byte)0);
                        }                     
                    }
                    fReturn = memoryStream.ToArray();
                }

                return fReturn;
            }

            /// <summary>
            /// For callers without a firmware version, this passes long.MaxValue, the largest
            /// possible version number, to the overload below.
            /// </summary>
            internal static bool Deserialize(byte[] data, ref AcsiLocalBusConfig_t acsiConfig)
            {
                return Deserialize(data, ref acsiConfig, long.MaxValue);
            }

            /// <summary>
            /// Reads the layout that Serialize writes. fwVersionNumeric affects only how the bus
            /// mode byte is decoded. The devices array is rebuilt from the header count; only that
            /// many slots are read, and the padding slots are ignored.
            /// </summary>
            internal static bool Deserialize(byte[] data, ref AcsiLocalBusConfig_t acsiConfig, long fwVersionNumeric)
            {
                bool returnValue = false;
                int offset = 0;
                int bundle;
                byte devices;
                byte localBusModeEncoded;

                // The length test uses the full fixed layout, so 1292 bytes are needed even for
                // zero devices.
                if (data.Length < STRUCT_SIZE)
                {
                    returnValue = false;
                }
                else
                {
                    ushort ver = BitConverter.ToUInt16(data, offset);
                    offset += 2;
                    ushort size = BitConverter.ToUInt16(data, offset);
                    offset += 2;

                    if (ver > STRUCT_VER)
                    {
                        AddErrorDataVersion(CallaviaDataVersions.ACSI);
                    }

                    if (ver != STRUCT_VER)
                    {
                        returnValue = false;
                    }
                    else if (size < STRUCT_SIZE)
                    {
                        returnValue = false;
                    }
                    else
                    {
                        uint flags = BitConverter.ToUInt32(data, offset); offset += 4;
                        if ((flags & CFG_FLAG_PLUG_AND_PLAY_DISABLED) == 0)
                        {
                            acsiConfig.plugAndPlayEnabled = true;
                        }
                        else
                        {
                            acsiConfig.plugAndPlayEnabled = false;
                        }
                        ushort devFlags;
                        // The device count and bus mode byte follow the flag word, and two
                        // reserved bytes after them are skipped.
                        devices = data[offset++];
                        acsiConfig.devices = new AcsiDeviceConfig_t[(int)devices];
                        localBusModeEncoded = data[offset++];
                        offset += 2;

                        // Legacy firmware used the wire value 0 to mean single / legacy local ACS.
                        if (IsLegacyCallaviaAcsiBusFirmware(fwVersionNumeric) && localBusModeEncoded == 0)
                        {
                            acsiConfig.localACSIBusMode = Acsi2LocalBusMode_t.SINGLE;
                        }
                        else if (localBusModeEncoded <= 2)
                        {
                            // Wire values 0 to 2 map directly onto the enum. Any larger byte, such
                            // as 5, falls to SINGLE in the branch below, and so does 0 on legacy
                            // firmware.
                            acsiConfig.localACSIBusMode = (Acsi2LocalBusMode_t)localBusModeEncoded;
                        }
                        else
                        {
                            acsiConfig.localACSIBusMode = Acsi2LocalBusMode_t.SINGLE;
                        }

                        for (bundle = 0; bundle < devices; bundle++)
                        {
                            devFlags = BitConverter.ToUInt16(data, offset); offset += 2;
                            // Only bit 0 of the slot flag word is used; the other bits are
                            // ignored.
                            acsiConfig.devices[bundle].supervised = (devFlags & CFG_FLAG_DEV_SUPERVISION) != 0;
                            acsiConfig.devices[bundle].addr = (byte)data[offset++];
                            acsiConfig.devices[bundle].type = (byte)data[offset++];
                            acsiConfig.devices[bundle].customProfile = (byte)data[offset++];
                            offset += 3; // skip reserved                    
                            // Each slot is consumed as 2 + 3 + 3 + 32 = 40 bytes, the same width
                            // that Serialize writes.
                            acsiConfig.devices[bundle].description = ReadStringFromByteArray(data, offset, DESCRIPTION_MAX_LEN); offset += DESCRIPTION_MAX_LEN;
                        }

                        returnValue = true;
                    }
                }

                return returnValue;
            }
            #endregion
        }


        #endregion

        /*******************************************************************/
        #region Power measures

        public struct PowerMeasures_t
        {
            /// <summary>
            /// Positions 0 to 3 of these identifiers give the bit numbers of pwrFlags.
            /// </summary>
            public enum callavia_pwr_ids_t : byte
            {
                PWR_ACSI_PORT_1,
                PWR_ACSI_PORT_2A,
                PWR_ACSI_PORT_2B,
                PWR_AGC,
            }
            /// <summary>
            /// These masks equal 1 shifted by the matching callavia_pwr_ids_t position: 1, 2, 4 and
            /// 8.
            /// </summary>
            public const byte FLAG_PWR_ACSI_PORT_1 = 1;
            public const byte FLAG_PWR_ACSI_PORT_2A = 2;
            public const byte FLAG_PWR_ACSI_PORT_2B = 4;
            public const byte FLAG_PWR_ACSI_PORT_AGC = 8;

            /// <summary>
            /// This record has no version or size header. The payload length alone separates the
            /// old 28-byte layout of seven floats from the current 29-byte one, which appends
            /// pwrFlags.
            /// </summary>
            private const ushort STRUCT_VER = 1;
            private const ushort OLD_STRUCT_SIZE = 28;
            private const ushort STRUCT_SIZE = 29;

            /// <summary>
            /// Seven readings arrive in wire order port1, jack, port2A, port2B, batt, poe, agc,
            /// four bytes each.
            /// </summary>
            public float port1;
            public float jack;
            public float port2A;
            public float port2B;
            public float batt;
            public float poe;
            public float agc;
            /// <summary>
            /// Set to the local clock time when parsing happens, not taken from the payload.
            /// </summary>
            public DateTime lastMeasuresDateTime;
            public byte pwrFlags; /**< Bitmask bits numbers available on #callavia_pwr_ids_t */

            public PowerMeasures_t()
            {
                port1 = 0;
                jack = 0;
                port2A = 0;
                port2B = 0;
                batt = 0;
                poe = 0;
                agc = 0;
                lastMeasuresDateTime = DateTime.MinValue;
                pwrFlags = 0;
            }

            /// <summary>
            /// Returns false for null or for anything shorter than 28 bytes, leaving obj unchanged.
            /// Otherwise it reads seven floats from bytes 0 to 27 and stamps the time. A 28-byte
            /// buffer forces pwrFlags to 0. A 29-byte buffer takes pwrFlags from byte 28, so 0x05
            /// marks port 1 and port 2B.
            /// </summary>
            internal static bool Deserialize(byte[] data, ref PowerMeasures_t obj)
            {
                bool returnValue = false;
                int offset = 0;

                if (data == null)
                {
                    return returnValue;
                }

                if (data.Length < OLD_STRUCT_SIZE)
                {
                    return returnValue;
                }

                obj.port1 = BitConverter.ToSingle(data, offset); offset += 4;
                obj.jack = BitConverter.ToSingle(data, offset); offset += 4;
                obj.port2A = BitConverter.ToSingle(data, offset); offset += 4;
                obj.port2B = BitConverter.ToSingle(data, offset); offset += 4;
                obj.batt = BitConverter.ToSingle(data, offset); offset += 4;
                obj.poe = BitConverter.ToSingle(data, offset); offset += 4;
                obj.agc = BitConverter.ToSingle(data, offset); offset += 4;
                obj.lastMeasuresDateTime = DateTime.Now;

                // Add check on the size, added a new field pwrFlags at the end of the structure
                if (data.Length < STRUCT_SIZE)
                {
                    obj.pwrFlags = 0; //< Error or unknown, discarding stored value
                }
                else
                {
                    obj.pwrFlags = data[offset];
                }


                return true;
            }
        }

        #endregion

        /*******************************************************************/
        #region Manufacturing tests
        public struct TestsResults_t
        {
            /// <summary>
            /// Each error value is a single bit, so several failures can combine in one value. The
            /// composite members cover both RS485 and audio in one direction: ACSI1_TO_ACSI2 is 2 |
            /// 8 = 10 and ACSI2_TO_ACSI1 is 4 | 16 = 20. The enum has no Flags attribute, so
            /// ToString prints a combined value that no member names as a number.
            /// </summary>
            public enum TEST_ERRORS : byte
            {
                NO_ERRORS = 0,

                RS232_ERROR                 = 1,

                RS485_ACSI1_TO_ACSI2        = 2,
                RS485_ACSI2_TO_ACSI1        = 4,
                AUDIO_ACSI1_TO_ACSI2        = 8,
                AUDIO_ACSI2_TO_ACSI1        = 16,

                PWR_LOOP_ERROR              = 32,

                ACSI1_TO_ACSI2              = (RS485_ACSI1_TO_ACSI2 | AUDIO_ACSI1_TO_ACSI2),
                ACSI2_TO_ACSI1              = (RS485_ACSI2_TO_ACSI1 | AUDIO_ACSI2_TO_ACSI1),

            }

            /// <summary>
            /// This is the minimum buffer length accepted. Deserialize reads only the first nine
            /// bytes, two 32-bit timestamps and the result byte, and ignores the rest.
            /// </summary>
            private const int STRUCT_SIZE = 12;

            public uint startTimestamp;
            public uint finishTimestamp;
            public byte resultOk;

            public TestsResults_t()
            {
                startTimestamp = 0;
                finishTimestamp = 0;
                resultOk = 0;
            }

            /// <summary>
            /// Returns false for null or a buffer under 12 bytes without touching testsResults.
            /// Timestamps are copied as raw 32-bit values with no unit conversion, and resultOk is
            /// copied as a plain byte.
            /// </summary>
            internal static bool Deserialize(byte[] data, ref TestsResults_t testsResults)
            {
                bool returnValue = false;
                int offset = 0;

                if (data == null)
                {
                    return returnValue;
                }

                if (data.Length < STRUCT_SIZE)
                {
                    return returnValue;
                }

                testsResults.startTimestamp = BitConverter.ToUInt32(data, offset);
                offset += 4;
                testsResults.finishTimestamp = BitConverter.ToUInt32(data, offset);
                offset += 4;
                testsResults.resultOk = (byte)data[offset++];
                returnValue = true;

                return returnValue;
            }

        }

        #endregion

        /*******************************************************************/
        #region Ethernet Acsinet config

        [Serializable]
        public struct AcsinetHubConfig_t
        {

            /// <summary>
            /// Hub roles use values 0 to 2, and the HUB_ aliases share the numbers of the CALLAVIA_
            /// names.
            /// </summary>
            public enum callavia_control_hub : byte
            {
                DISABLED,
                CALLAVIA_HUB_SENDER,
                CALLAVIA_HUB_RECEIVER,
                HUB_SENDER = CALLAVIA_HUB_SENDER,
                HUB_RECV_DOMAIN = CALLAVIA_HUB_RECEIVER
            };

            /// <summary>
            /// Record layout is a 2-byte version, 2-byte size, 32-byte cluster name, cluster id
            /// (2), sender and receiver counts (1 each), device id (2), flags (4), and concurrency,
            /// MPS and VAP addresses (1 each). Zeros then pad the record to 128 bytes. That gives 4
            /// + 32 + 13 = 49 data bytes and 79 bytes of padding.
            /// </summary>
            private const int STRUCT_VER = 2;
            private const int STRUCT_SIZE = 128;
            public const int ACSINET_HUB_CLUSTER_SIZE_MAX = 128;
            public const int ACSINET_HUB_CLUSTER_NAME_MAX_LEN = 32;
            /// <summary>
            /// Defaults of 0 sit below the matching minimums of 1 declared next, and concurrency
            /// limits span 1 to 16.
            /// </summary>
            public const int ACSINET_HUB_DEFAULT_CLUSTER_ID = 0;
            public const int ACSINET_HUB_DEFAULT_CLUSTER_SENDER_COUNT = 0;
            public const int ACSINET_HUB_DEFAULT_CLUSTER_RECV_COUNT = 0;
            public const int ACSINET_HUB_DEFAULT_MICS_CONCURRENCY = 0;
            public const int ACSINET_HUB_MIN_CLUSTER_ID = 1;
            public const int ACSINET_HUB_MIN_CLUSTER_SENDER_COUNT = 1;
            public const int ACSINET_HUB_MIN_CLUSTER_RECV_COUNT = 1;
            public const int ACSINET_HUB_MIN_MICS_CONCURRENCY = 1;
            public const int ACSINET_HUB_MAX_MICS_CONCURRENCY = 16;

            /// <summary>
            /// Bits of the 32-bit flags field. Bit 3 also decides whether Deserialize validates the
            /// MPS and VAP addresses.
            /// </summary>
            public const byte CFG_FLAG_HUB_LINK_SUPERVISION = (1 << 0);
            public const byte CFG_FLAG_HUB_RECEIVER_MODE = (1 << 1);
            public const byte CFG_FLAG_HUB_ACSI_OP_KEEP_BTN_SELECTION_MODE = (1 << 2);
            public const byte CFG_FLAG_HUB_ACSIv1_GATEWAY_MODE = (1 << 3);

            public string clusterName;
            public UInt16 clusterID;
            public byte clusterSendersCount;
            public byte clusterReceiversCount;
            public UInt16 deviceID;
            public uint flags;
            public byte concurrency;
            /*
             * Latest ACSIv1 protocol features: light addresses. Only between 1 and 8.
             * 
             * MPS is a unique component of the cluster that is able to control certain devices. [Default: 7]
             * VAP is an option that sometimes can be used instead of the MPS. [Default: 8]
            */
            public byte acsiv1GatewayMpsAddr;
            public byte acsiv1GatewayVapAddr;

            /// <summary>
            /// Deserialize applies these as a pair whenever the light addresses fail validation.
            /// The constructor itself leaves both addresses at 0.
            /// </summary>
            private const byte ACSIV1_GATEWAY_VAP_ADDR_DESERIALIZE_DEFAULT = 8;
            private const byte ACSIV1_GATEWAY_MPS_ADDR_DESERIALIZE_DEFAULT = 7;

            public AcsinetHubConfig_t()
            {
                clusterName = string.Empty;
                clusterID = 0;
                clusterSendersCount = 0;
                clusterReceiversCount = 0;
                deviceID = 0;
                flags = 0;
                concurrency = 0;
                acsiv1GatewayMpsAddr = 0;
                acsiv1GatewayVapAddr = 0;
            }

            /// <summary>
            /// parsedBytes counts the bytes written so far, so the loop can pad to exactly
            /// STRUCT_SIZE. For example, 4 header bytes + 32 name bytes + 13 field bytes = 49, so
            /// 79 zero bytes follow and the result is 128 bytes. The 13 matches the declared field
            /// widths: 2 + 1 + 1 + 2 + 4 + 1 + 1 + 1.
            /// </summary>
            public byte[] Serialize()
            {
                byte[] fReturn;
                int parsedBytes = 0;
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    using (BinaryWriter binaryWriter = new BinaryWriter(memoryStream, Encoding.UTF8))
                    {
                        binaryWriter.Write(Convert.ToUInt16(STRUCT_VER));
                        binaryWriter.Write(Convert.ToUInt16(STRUCT_SIZE));
                        parsedBytes += 4;                        
                        // The padding count takes this helper's output as
                        // ACSINET_HUB_CLUSTER_NAME_MAX_LEN bytes.
                        binaryWriter.Write(ConvertTextToByteArray(clusterName, ACSINET_HUB_CLUSTER_NAME_MAX_LEN));
                        parsedBytes += ACSINET_HUB_CLUSTER_NAME_MAX_LEN;
                        binaryWriter.Write(clusterID);
                        binaryWriter.Write(clusterSendersCount);
                        binaryWriter.Write(clusterReceiversCount);
                        binaryWriter.Write(deviceID);
                        binaryWriter.Write(flags);
                        binaryWriter.Write(concurrency);
                        binaryWriter.Write(acsiv1GatewayMpsAddr);
                        binaryWriter.Write(acsiv1GatewayVapAddr);
                        parsedBytes += 13; //< ACSINET_HUB_CLUSTER_NAME_MAX_LEN is not included in this value
                        // Fill up last part. Size should be 128 bytes in total.
                        for (int k = parsedBytes; k < STRUCT_SIZE; k++)
                        {
                            binaryWriter.Write((byte)0);
                        }                        
                    }
                    fReturn = memoryStream.ToArray();
                }

                return fReturn;
            }

            /// <summary>
            /// No buffer length is checked, so a version 2 record must hold all 128 bytes. A
            /// version 1 record returns true without reading anything, leaving callaviaHubCfg as
            /// the caller passed it. Any version other than 1 or 2, or a version 2 record
            /// announcing fewer than 128 bytes, returns false.
            /// </summary>
            public static bool Deserialize( byte[] data, ref AcsinetHubConfig_t callaviaHubCfg)
            {
                bool returnValue = false;
                int offset = 0;

                UInt16 ver = BitConverter.ToUInt16(data, offset); offset += 2;
                UInt16 size = BitConverter.ToUInt16(data, offset); offset += 2;

                if (ver > STRUCT_VER)
                {
                    AddErrorDataVersion(CallaviaDataVersions.HUB);
                }

                // HUB version 1 was using the legacy ACS2>ACS with source blip embedded on the
                // UDP packets. 
                // HUB CALLAVIA ver 2 introduced a new ACS2 format with the source blip sent in 
                // the packet header (disconnected from ACS1 payload).
                if (ver == 1)
                {
                    returnValue = true;
                }
                else if (ver != STRUCT_VER)
                {
                    returnValue = false;
                }
                else if (size < STRUCT_SIZE)
                {
                    returnValue = false;
                }
                else
                {
                    // Fields are read in the same order and widths that Serialize writes, starting
                    // after the 4-byte header.
                    callaviaHubCfg.clusterName = ReadStringFromByteArray(data, offset, ACSINET_HUB_CLUSTER_NAME_MAX_LEN); offset += ACSINET_HUB_CLUSTER_NAME_MAX_LEN;
                    callaviaHubCfg.clusterID = BitConverter.ToUInt16(data, offset); offset += 2;
                    callaviaHubCfg.clusterSendersCount = data[offset]; offset++;
                    callaviaHubCfg.clusterReceiversCount = (byte)data[offset]; offset++;
                    callaviaHubCfg.deviceID = BitConverter.ToUInt16(data, offset); offset += 2;
                    callaviaHubCfg.flags = BitConverter.ToUInt32(data, offset); offset += 4;
                    callaviaHubCfg.concurrency = (byte)data[offset]; offset++;
                    callaviaHubCfg.acsiv1GatewayMpsAddr = (byte)data[offset]; offset++;
                    callaviaHubCfg.acsiv1GatewayVapAddr = (byte)data[offset]; offset++;

                    // ACSIv1 light addresses filter: 
                    // Check whether the gateway mode is NOT enabled, in which case we
                    // need to verify the validity of these parameters. We want to 
                    // ensure they are valid acsi v1 addresses, otherwise we tweak them
                    // to their default values.
                    if ( (callaviaHubCfg.flags & CFG_FLAG_HUB_ACSIv1_GATEWAY_MODE) == 0 )
                    {
                        byte callaviaHubVapConfig = callaviaHubCfg.acsiv1GatewayVapAddr;
                        byte callaviaHubMpsConfig = callaviaHubCfg.acsiv1GatewayMpsAddr;

                        // VAP 0 with MPS 7 fails the range test, and VAP 5 with MPS 5 fails the
                        // distinct test. Either failure resets the pair to VAP 8 and MPS 7, while
                        // VAP 3 with MPS 4 is kept. With gateway mode on, both bytes are kept
                        // whatever they hold.
                        if (
                            (callaviaHubVapConfig < 0x1 || callaviaHubVapConfig > 0x8) ||
                            (callaviaHubMpsConfig < 0x1 || callaviaHubMpsConfig > 0x8) ||
                            (callaviaHubVapConfig == callaviaHubMpsConfig)
                        )
                        {
                            callaviaHubCfg.acsiv1GatewayVapAddr = ACSIV1_GATEWAY_VAP_ADDR_DESERIALIZE_DEFAULT;
                            callaviaHubCfg.acsiv1GatewayMpsAddr = ACSIV1_GATEWAY_MPS_ADDR_DESERIALIZE_DEFAULT;
                        }
                    }

                    // Skips the zero padding, which brings offset to 49 + 79 = 128.
                    offset += 79; // unused

                    returnValue = true;
                }

                return returnValue;
            }
        }

        /// <summary>
        /// Cluster status record of at least 1320 bytes, made of these parts in order: 4-byte
        /// header, 128 talking bytes, 16 link error bytes, 16 routing entries of 9 bytes, 128
        /// microphone counts, 128 domain entries of 7 bytes, the 16-bit ipAddrPVersion and 2
        /// reserved bytes. The total is 4 + 128 + 16 + 144 + 128 + 896 + 2 + 2 = 1320.
        /// </summary>
        [Serializable]
        public struct ClusterRuntimeInfo_t
        {
            private const int STRUCT_VERSION = 1;
            private const int STRUCT_MIN_SIZE = 1320;
            private const int ACSINET_HUB_LINK_ERROR_LIST_BYTES = 16;
            /// <summary>
            /// Indexed by cluster member from 0 to 127. Every array here is sized in the
            /// constructor, and Deserialize fills them in place, so they must exist before it is
            /// called.
            /// </summary>
            public bool[] talking;
            public bool[] linkErrorList;
            public AudioSlotStatus_t[] routingTable;
            public byte[] micsCount;
            public DomainRuntimeInfo_t[] domainInfo;
            public ushort ipAddrPVersion;

            public struct AudioSlotStatus_t
            {
                public ushort operationID;
                public byte senderID;
                public byte acsiMicModel;
                public byte acsiMicAddr;
                public UInt32 lastSeenTs;
            }

            public struct DomainRuntimeInfo_t
            {
                public byte domainID;
                public byte domainSize;
                public byte domainConcurrency;
                public ushort domainZonesCount;
                public ushort domainGroupsCount;
            }

            public ClusterRuntimeInfo_t()
            {
                talking = new bool[AcsinetHubConfig_t.ACSINET_HUB_CLUSTER_SIZE_MAX];
                linkErrorList = new bool[AcsinetHubConfig_t.ACSINET_HUB_CLUSTER_SIZE_MAX];
                // Sixteen audio slots, which matches the fixed count that Deserialize reads.
                routingTable = new AudioSlotStatus_t[16];
                micsCount = new byte[AcsinetHubConfig_t.ACSINET_HUB_CLUSTER_SIZE_MAX];
                domainInfo = new DomainRuntimeInfo_t[AcsinetHubConfig_t.ACSINET_HUB_CLUSTER_SIZE_MAX];
                ipAddrPVersion = 0;
            }


            /// <summary>
            /// Only the version and the announced size are checked, not data.Length, so the buffer
            /// must hold all 1320 bytes. A wrong version or a short size returns false before
            /// anything is written. Otherwise the method fills the preallocated arrays and returns
            /// true.
            /// </summary>
            internal static bool Deserialize(byte[] data, ref ClusterRuntimeInfo_t clusterInfo)
            {
                ushort structSize;
                ushort parsedBytes = 0;
                ushort structVer = BitConverter.ToUInt16(data, parsedBytes); parsedBytes += 2;

                if (structVer != STRUCT_VERSION)
                {
                    return false;
                }

                structSize = BitConverter.ToUInt16(data, parsedBytes); parsedBytes += 2;
                if (structSize < STRUCT_MIN_SIZE)
                {
                    return false;
                }


                for (int listIt = 0; listIt < AcsinetHubConfig_t.ACSINET_HUB_CLUSTER_SIZE_MAX; listIt++)
                {
                    // ToBoolean treats any nonzero byte as true.
                    clusterInfo.talking[listIt] = BitConverter.ToBoolean(data, parsedBytes);
                    parsedBytes += 1 * sizeof(byte);
                }

                // Each of the 16 steps decodes one byte into eight entries, for 128 flags in all.
                // Only bits 0 to 7 of the 16-bit read are tested, and parsedBytes moves by a
                // single byte. On a little-endian host, those bits are the byte at parsedBytes.
                // For example, byte 2 equal to 0x01 sets linkErrorList[16] and clears entries 17
                // to 23.
                for (int listIt = 0; listIt < ACSINET_HUB_LINK_ERROR_LIST_BYTES; listIt++)
                {
                    ushort mask = BitConverter.ToUInt16(data, parsedBytes);
                    int k;
                    int j = 0;
                    for (k = listIt * 8; k < listIt * 8 + 8; k++)
                    {
                        clusterInfo.linkErrorList[k] = (mask & (1 << j)) > 0;
                        j++;
                    }
                    parsedBytes += 1 * sizeof(byte);
                }

                for (int listIt = 0; listIt < 16; listIt++)
                {
                    // Each routing entry is 9 bytes: operation id (2), sender id, microphone
                    // model, microphone address, then a 32-bit last seen value.
                    clusterInfo.routingTable[listIt].operationID = BitConverter.ToUInt16(data, parsedBytes); parsedBytes += 2 * sizeof(byte);
                    clusterInfo.routingTable[listIt].senderID = (byte)data[parsedBytes++];
                    clusterInfo.routingTable[listIt].acsiMicModel = (byte)data[parsedBytes++];
                    clusterInfo.routingTable[listIt].acsiMicAddr = (byte)data[parsedBytes++];
                    clusterInfo.routingTable[listIt].lastSeenTs = BitConverter.ToUInt32(data, parsedBytes); parsedBytes += 1 * sizeof(UInt32);
                }

                for (int listIt = 0; listIt < AcsinetHubConfig_t.ACSINET_HUB_CLUSTER_SIZE_MAX; listIt++)
                {
                    clusterInfo.micsCount[listIt] = (byte)data[parsedBytes++];
                }

                //
                // Protocol and Routing domains were introduced in HUB CALLAVIA ACSI v2, so domain information
                // is not available when using HUB CALLAVIA ACSIv1 protocol.
                //
                for (int listIt = 0; listIt < AcsinetHubConfig_t.ACSINET_HUB_CLUSTER_SIZE_MAX; listIt++)
                {
                    // Each domain entry is 7 bytes: id, size, concurrency, then 16-bit zone and
                    // group counts.
                    clusterInfo.domainInfo[listIt].domainID = (byte)data[parsedBytes++];
                    clusterInfo.domainInfo[listIt].domainSize = (byte)data[parsedBytes++];
                    clusterInfo.domainInfo[listIt].domainConcurrency = (byte)data[parsedBytes++];
                    clusterInfo.domainInfo[listIt].domainZonesCount = BitConverter.ToUInt16(data, parsedBytes); parsedBytes += 2;
                    clusterInfo.domainInfo[listIt].domainGroupsCount = BitConverter.ToUInt16(data, parsedBytes); parsedBytes += 2;
                }

                // This read starts at byte 1316. With the two reserved bytes after it, the total
                // comes to 1320, equal to STRUCT_MIN_SIZE.
                clusterInfo.ipAddrPVersion = BitConverter.ToUInt16(data, parsedBytes); parsedBytes += 2;

                parsedBytes += 2; //< Reserved space

                return true;
            }
        }

        #endregion
    }
}
