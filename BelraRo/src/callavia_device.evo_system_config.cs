/*
 * Holds the system-wide configuration record and converts it to and from a binary layout: a
 * 512-byte header, followed on controller devices by one 12-byte record per non-controller device.
 * Clone and CopyFrom build independent copies, and IsController and IsBackup look up addresses in
 * the controller slots. The same class also holds plain controller and device entry structs, a DSP
 * advanced-config comparison with defaults, and a talk monitor record parsed from a 148-byte
 * block, with helpers that turn its enum values into text. A file transfer class checks send and
 * receive requests and then hands them to startFileTX or startFileRX. Its constructor starts a
 * background task running FileTransferThread.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace BelraRo
{
    public partial class callavia_device : IDisposable
    {
        /// <summary>
        /// Each field matches a slot of the binary record. The constructor allocates the fixed-size
        /// arrays that Serialize and Deserialize index, so an instance must come from the
        /// constructor before either is used.
        /// </summary>
        public class evo_system_config
        {
            public const ushort STRUCT_VER = 1;
            /// <summary>
            /// Length of the fixed header that Serialize writes and that Deserialize requires as a
            /// minimum. Device records start right after it.
            /// </summary>
            public const ushort STRUCT_SIZE = 512;
            /// <summary>
            /// A device record is 4 IP bytes, a 4-byte UID_Lock, a 2-byte model and 2 padding
            /// bytes, which adds up to 12.
            /// </summary>
            public const ushort STRUCT_DEVICE_SIZE = 12; // size of each device struct (IP,UID,type)
            public const ushort MAX_CONTROLLERS_NUMBER = 2;
            /// <summary>
            /// Capacity of deviceConfiguration. Deserialize reads device records only when sysSize
            /// - controllersCount fits within it.
            /// </summary>
            public const ushort MAX_DEVICE_NUMBER = 256; //including controllers

            public const ushort SYS_MAX_AMPLIFIER_NUMBER = 128;

            /// <summary>
            /// Fixed widths of the text and byte fields in the binary record. Serialize pads or
            /// fits values to these widths, and Deserialize advances by exactly these counts.
            /// </summary>
            public const int SYS_OPERATOR_MAX_LEN = 64;
            public const int SYS_HASH_MAX_LEN = 16;
            public const int SYS_NAME_MAX_LEN = 64;
            public const int SYS_KEY_MAX_LEN = 32;
            public const int SYS_UID_MAX_LEN = 16;

            public const int SYS_DEFAULT_DOMAIN_CONCURRENCY = 4;

            public const string SYSTEM_DEFAULT_NAME = "PA/VA System";

            public DateTime configTimestamp = DateTime.MinValue;
            public string configOperator = string.Empty;
            public byte[] configHASH = []; // Hash indicating if changes are made after last configuration save into EEPROM,this field brust be calculated when this configuration is saved to EEPROM

            public string sysName = SYSTEM_DEFAULT_NAME; //64 max, system common name
            public uint sysCfgFlags = 0;
            /// <summary>
            /// Serialize always emits SYS_KEY_MAX_LEN bytes for this field: a shorter key is
            /// zero-padded and a longer one is cut.
            /// </summary>
            public byte[] key = [];
            public byte sysDomainId = 0;        /* 0..10, 10 = will not join any domain */
            public byte domainConcurrency = SYS_DEFAULT_DOMAIN_CONCURRENCY;
            /// <summary>
            /// On a controller, Serialize writes sysSize - controllersCount device records after
            /// the header. For example, sysSize 5 with 2 controllers gives 3 records.
            /// </summary>
            public ushort sysSize = 0;     //offsetof( system_cfg_t, controllerConfiguration[ sysSize ][MAX_IP_SIZE] )+offsetof( system_cfg_t, deviceConfiguration[ sysSize - controllersCount][MAX_IP_SIZE] ) = System.STRUCT_SIZE
            public ushort controllersCount = 0;       //number of controllers on the system, max SYS_MAX_CONTROLLERS_NUMBER=2
            public byte[] systemUID = []; //UID identifying the system must be generated randomly
            public ushort totalOutputs = 0;
            public ushort totalGPIOs = 0;
            public ushort totalCIEs = 0;
            public ushort totalOverrides = 0;
            public MELDAREL_Device_Types deviceModel = MELDAREL_Device_Types.MELDAREL_DEV_TYPE_NEOEVO_Controller;
            public ushort deviceId = 0;
            public ushort firstOutput = 0;
            public ushort firstGPIO = 0;
            public ushort firstCIE = 0;
            public ushort firstOverride = 0;
            public byte acsinetSenderId = 0;

            /// <summary>
            /// Both arrays are resized to their MAX lengths by the constructor and by CopyFrom. The
            /// serializer loops depend on those lengths.
            /// </summary>
            public controllerConfiguration_t[] controllerConfiguration = []; //array of controllers with their corresponding sections assigned
            public deviceConfiguration_t[] deviceConfiguration = []; //array containing configuration of every device

            /// <summary>
            /// Creating a struct array does not run the struct's parameterless constructor. The
            /// deviceConfiguration entries therefore start as default values, with a null ipAddr
            /// and model 0, until they are assigned.
            /// </summary>
            public evo_system_config()
            {
                controllerConfiguration = new controllerConfiguration_t[MAX_CONTROLLERS_NUMBER];
                deviceConfiguration = new deviceConfiguration_t[MAX_DEVICE_NUMBER];

                configHASH = new byte[SYS_HASH_MAX_LEN];
                key = new byte[SYS_KEY_MAX_LEN];
                systemUID = new byte[SYS_UID_MAX_LEN];

                LoadDefaultValues();
            }

            /// <summary>
            /// Replaces each byte array with a new zeroed one instead of clearing it in place, so
            /// any other reference to the old array keeps its contents. Both controller slots are
            /// refilled with constructor defaults: an empty IP and the controller model.
            /// deviceConfiguration is not touched, so device entries survive a reset. Serialize
            /// calls this for a configuration that is all zero.
            /// </summary>
            public void LoadDefaultValues()
            {
                configTimestamp = DateTime.MinValue;
                configOperator = string.Empty;
                configHASH = new byte[SYS_HASH_MAX_LEN];

                sysName = SYSTEM_DEFAULT_NAME;
                sysCfgFlags = 0;
                key = new byte[SYS_KEY_MAX_LEN];
                sysDomainId = 0;
                domainConcurrency = SYS_DEFAULT_DOMAIN_CONCURRENCY;

                sysSize = 0;
                controllersCount = 0;
                systemUID = new byte[SYS_UID_MAX_LEN];
                totalOutputs = 0;
                totalGPIOs = 0;
                totalCIEs = 0;
                totalOverrides = 0;
                deviceModel = MELDAREL_Device_Types.MELDAREL_DEV_TYPE_NEOEVO_Controller;
                deviceId = 0;
                firstOutput = 0;
                firstGPIO = 0;
                firstCIE = 0;
                firstOverride = 0;
                acsinetSenderId = 0;

                for (int i = 0; i < MAX_CONTROLLERS_NUMBER; i++)
                {
                    controllerConfiguration[i] = new controllerConfiguration_t();
                }
            }

            /* Clone the current instance of evo_system_config */
            public evo_system_config Clone()
            {
                // The constructor allocates the arrays, then CopyFrom overwrites every field, so
                // the result shares no byte array with the source.
                var clone = new evo_system_config();
                clone.CopyFrom(this);
                return clone;
            }

            /* Copy fields from the original instance to this one, any reference type value is cloned, notice that this clone 
             * will not add dynamic fields that have been added dinamically to the base class after original's construction */
            public void CopyFrom(evo_system_config other)
            {
                // Copy value types
                configTimestamp = other.configTimestamp;
                // Strings are immutable, so sharing the reference still gives an independent
                // value.
                configOperator = other.configOperator;
                // Byte arrays are cloned so that later edits to either instance do not reach the
                // other. A null key falls back to a zeroed SYS_KEY_MAX_LEN array.
                configHASH = (byte[])other.configHASH.Clone();

                sysName = other.sysName;
                sysCfgFlags = other.sysCfgFlags;
                key = other.key != null ? (byte[])other.key.Clone() : new byte[SYS_KEY_MAX_LEN];
                sysDomainId = other.sysDomainId;
                domainConcurrency = other.domainConcurrency;
                sysSize = other.sysSize;
                controllersCount = other.controllersCount;
                systemUID = (byte[])other.systemUID.Clone();

                totalOutputs = other.totalOutputs;
                totalGPIOs = other.totalGPIOs;
                totalCIEs = other.totalCIEs;
                totalOverrides = other.totalOverrides;

                deviceModel = other.deviceModel;
                deviceId = other.deviceId;
                firstOutput = other.firstOutput;
                firstGPIO = other.firstGPIO;
                firstCIE = other.firstCIE;
                firstOverride = other.firstOverride;
                acsinetSenderId = other.acsinetSenderId;

                // Copy references (new instances for reference types)
                controllerConfiguration = new controllerConfiguration_t[MAX_CONTROLLERS_NUMBER];
                // The elements are structs, so each assignment copies the value. The source arrays
                // must have at least MAX_CONTROLLERS_NUMBER and MAX_DEVICE_NUMBER entries, because
                // the loops read that many.
                for (int i = 0; i < MAX_CONTROLLERS_NUMBER; i++)
                {
                    controllerConfiguration[i] = other.controllerConfiguration[i];
                }

                // Copy structs
                deviceConfiguration = new deviceConfiguration_t[MAX_DEVICE_NUMBER];
                for (int i = 0; i < MAX_DEVICE_NUMBER; i++)
                {
                    deviceConfiguration[i] = other.deviceConfiguration[i];
                }
            }
            public byte[] Serialize()
            {
                // Scratch buffer reused for every IP address written below.
                byte[] ip = new byte[4];

                MemoryStream ms = new MemoryStream();
                // With leaveOpen false, disposing the writer also closes ms. MemoryStream.ToArray
                // still returns the contents of a closed stream, and the return statement relies
                // on that.
                BinaryWriter writer = new BinaryWriter(ms, Encoding.UTF8, false);

                try
                {
                    // The first four bytes are the version and the header size. Deserialize
                    // rejects any other version and any size below STRUCT_SIZE.
                    writer.Write(STRUCT_VER);
                    writer.Write(STRUCT_SIZE);

                    // A configuration whose domain, size and controller count are all zero is
                    // treated as new. LoadDefaultValues then overwrites this instance's timestamp,
                    // name, key, UID and counters before anything is written, so serializing
                    // changes the caller's object.
                    if (sysDomainId == 0 && sysSize == 0 && controllersCount == 0)
                    {
                        //this is a new config
                        LoadDefaultValues();
                    }
                    // Deserialize skips 8 bytes for this value, so the layout assumes the firmware
                    // timestamp takes 8 bytes.
                    writer.Write(ConvertDateTimeToFirmware(configTimestamp));
                    writer.Write(ConvertTextToByteArray(configOperator, SYS_OPERATOR_MAX_LEN));
                    // Written as stored. Its length sets the byte count, which is SYS_HASH_MAX_LEN
                    // after construction or reset.
                    writer.Write(configHASH);
                    // 48 reserved zero bytes. Deserialize skips the same count.
                    for (int i = 0; i < 48; i++)
                    {
                        writer.Write((byte)0x00);
                    }
                    writer.Write(ConvertTextToByteArray(sysName, SYS_NAME_MAX_LEN));
                    writer.Write(sysCfgFlags);
                    // The key is copied into a fixed buffer, so a null, short or long key still
                    // takes exactly SYS_KEY_MAX_LEN bytes in the stream.
                    byte[] keydata = new byte[SYS_KEY_MAX_LEN];
                    if (key != null)
                    {
                        Array.Copy(key, keydata, Math.Min(key.Length, keydata.Length));
                    }
                    writer.Write(keydata);
                    writer.Write(sysDomainId);
                    writer.Write(domainConcurrency);
                    writer.Write(sysSize);
                    writer.Write(controllersCount);
                    // Written as stored with no padding, so it keeps the layout only while it
                    // stays SYS_UID_MAX_LEN long.
                    writer.Write(systemUID);
                    writer.Write(totalOutputs);
                    writer.Write(totalGPIOs);
                    writer.Write(totalCIEs);
                    writer.Write(totalOverrides);
                    // 62 reserved bytes bring the offset to 332: 4 + 8 + 64 + 16 + 48 + 64 + 4 +
                    // 32 + 2 + 4 + 16 + 8 + 62.
                    for (int i = 0; i < 62; i++)
                    {
                        writer.Write((byte)0x00);
                    }
                    // Both controller slots are written whatever controllersCount is, 24 bytes
                    // each: 4 IP, 4 UID_Lock, 2 model and 14 reserved.
                    for (int index = 0; index < MAX_CONTROLLERS_NUMBER; index++)
                    {
                        // BitConverter gives bytes in machine order. On a little-endian host,
                        // reversing them puts the most significant byte of the numeric address
                        // first. Deserialize rebuilds the dotted text from the four bytes in
                        // stream order.
                        System.Array.Copy(BitConverter.GetBytes(ConvertIpToNum(controllerConfiguration[index].ipAddr)), 0, ip, 0, 4);
                        Array.Reverse(ip);
                        writer.Write(ip);
                        writer.Write(controllerConfiguration[index].UID_Lock);
                        writer.Write((UInt16)(controllerConfiguration[index].deviceModel));
                        for (int i = 0; i < 14; i++)
                        {
                            writer.Write((byte)0x00);
                        }
                    }
                    // The controller slots end at offset 380, and the local device fields start
                    // here.
                    writer.Write((UInt16)deviceModel);
                    writer.Write(deviceId);
                    writer.Write(firstOutput);
                    writer.Write(firstGPIO);
                    writer.Write(firstCIE);
                    writer.Write(firstOverride);
                    writer.Write((UInt16)0);
                    writer.Write(acsinetSenderId);
                    // These 117 reserved bytes end the header at exactly 512: 380 + 2 + 2 + 8 + 2
                    // + 1 + 117.
                    for (int i = 0; i < 117; i++)
                    {
                        writer.Write((byte)0x00); //reserved bytes
                    }
                    //here we must have 512 bytes if alingmenton 4 bytes, if not padding is needed in previous section before this mark
                    //only if this is a controller device we add addition devices info otherwise it is empty
                    if (deviceModel == MELDAREL_Device_Types.MELDAREL_DEV_TYPE_NEOEVO_Controller)
                    {
                        // Only the controller model appends device records. The count is an int,
                        // so a result of zero or below writes none. For example, sysSize 5 with
                        // controllersCount 2 writes 3 × 12 = 36 bytes, for 548 bytes in total.
                        for (int index = 0; index < (sysSize - controllersCount); index++)
                        {
                            System.Array.Copy(BitConverter.GetBytes(ConvertIpToNum(deviceConfiguration[index].ipAddr)), 0, ip, 0, 4);
                            Array.Reverse(ip);
                            writer.Write(ip);
                            writer.Write(deviceConfiguration[index].UID_Lock);
                            writer.Write((UInt16)deviceConfiguration[index].deviceModel);
                            // Two padding bytes complete the 12-byte record that Deserialize steps
                            // over.
                            writer.Write((byte)0x00);
                            writer.Write((byte)0x00);
                        }
                    }
                }
                finally
                {
                    writer.Dispose();
                }
                return ms.ToArray();
            }

            /// <summary>
            /// Fills the existing cfg passed by ref rather than making a new one. cfg must be
            /// non-null, and its configHASH, systemUID and controllerConfiguration arrays must keep
            /// their constructed lengths because data is copied into them. The method returns false
            /// and leaves cfg unchanged for null data, data under 512 bytes, a version mismatch, or
            /// a size field below 512.
            /// </summary>
            public static bool Deserialize(byte[] data, ref evo_system_config cfg)
            {
                if (data == null || (data.Length < STRUCT_SIZE))
                {
                    return false;
                }

                bool parsingOk = false;
                int ptrToData = 0;
                // BitConverter reads in machine byte order, while BinaryWriter writes
                // little-endian. Values match Serialize's output on little-endian hosts.
                UInt16 structVer = BitConverter.ToUInt16(data, ptrToData);
                ptrToData += 2;
                UInt16 structSize = BitConverter.ToUInt16(data, ptrToData);
                ptrToData += 2;

                if (structVer != STRUCT_VER)
                {
                    parsingOk = false; //different version than expected, discard data
                }
                else if (structSize < STRUCT_SIZE)
                {
                    parsingOk = false; //different structure size than expected, discard data
                }
                else
                {
                    // Skip and ToArray copy the rest of the buffer for the converter. Its result
                    // is not checked, so parsing continues whatever it returns.
                    ConvertDateTimeFromFirmware(data.Skip(ptrToData).ToArray(), ref cfg.configTimestamp);
                    ptrToData = ptrToData + 8; //SystemConfigurationUpdateTimestamp

                    cfg.configOperator = ReadStringFromByteArray(data, ptrToData, SYS_OPERATOR_MAX_LEN);
                    ptrToData += SYS_OPERATOR_MAX_LEN;          //SystemConfigurationUpdateOperator
                    // Copied into the existing arrays, so the lengths of cfg.configHASH and
                    // cfg.systemUID must stay at their constants.
                    Array.Copy(data, ptrToData, cfg.configHASH, 0, SYS_HASH_MAX_LEN);
                    ptrToData += SYS_HASH_MAX_LEN;              //SystemConfigurationHash
                    ptrToData = ptrToData + 48;                 //reserved bytes

                    cfg.sysName = ReadStringFromByteArray(data, ptrToData, SYS_NAME_MAX_LEN);
                    ptrToData += SYS_NAME_MAX_LEN;              //sysName
                    cfg.sysCfgFlags = BitConverter.ToUInt32(data, ptrToData);
                    ptrToData += 4;              //sysCfgFlags, not modified
                    // key gets a fresh array, unlike the hash and UID, which are filled in place.
                    cfg.key = new byte[SYS_KEY_MAX_LEN];
                    Array.Copy(data, ptrToData, cfg.key, 0, SYS_KEY_MAX_LEN);
                    ptrToData += SYS_KEY_MAX_LEN;              //key

                    cfg.sysDomainId = data[ptrToData++]; //idDomain
                    cfg.domainConcurrency = data[ptrToData++]; //domainConcurrency
                    cfg.sysSize = BitConverter.ToUInt16(data, ptrToData);
                    ptrToData += 2; //systemConfigurationSize
                    cfg.controllersCount = BitConverter.ToUInt16(data, ptrToData);
                    ptrToData += 2; //controllersCount
                    Array.Copy(data, ptrToData, cfg.systemUID, 0, SYS_UID_MAX_LEN);  //not modified value
                    ptrToData += SYS_UID_MAX_LEN; //systemUID

                    cfg.totalOutputs = BitConverter.ToUInt16(data, ptrToData);
                    ptrToData += 2; //totalOutputs
                    cfg.totalGPIOs = BitConverter.ToUInt16(data, ptrToData);
                    ptrToData += 2; //totalGPIOs
                    cfg.totalCIEs = BitConverter.ToUInt16(data, ptrToData);
                    ptrToData += 2; //totalCIEs
                    cfg.totalOverrides = BitConverter.ToUInt16(data, ptrToData);
                    ptrToData += 2;  //totalOverrides

                    // Skips the 62 reserved bytes to reach offset 332, where the controller slots
                    // begin.
                    ptrToData = ptrToData + 62;  //reserved bytes, alignment for 4 bytes

                    for (int index = 0; index < MAX_CONTROLLERS_NUMBER; index++)
                    {
                        cfg.controllerConfiguration[index].ipAddr = data[ptrToData++] + ".";
                        cfg.controllerConfiguration[index].ipAddr += data[ptrToData++] + ".";
                        cfg.controllerConfiguration[index].ipAddr += data[ptrToData++] + ".";
                        cfg.controllerConfiguration[index].ipAddr += data[ptrToData++];
                        cfg.controllerConfiguration[index].UID_Lock = BitConverter.ToUInt32(data, ptrToData);
                        ptrToData += 4;
                        cfg.controllerConfiguration[index].deviceModel = (MELDAREL_Device_Types)BitConverter.ToUInt16(data, ptrToData);
                        ptrToData += 2;
                        // Skipping 14 reserved bytes makes each controller slot 24 bytes, matching
                        // Serialize.
                        ptrToData = ptrToData + 14; //reserved bytes including alignment
                    }

                    cfg.deviceModel = (MELDAREL_Device_Types)BitConverter.ToUInt16(data, ptrToData);
                    ptrToData += 2;
                    cfg.deviceId = BitConverter.ToUInt16(data, ptrToData);
                    ptrToData += 2;
                    cfg.firstOutput = BitConverter.ToUInt16(data, ptrToData);
                    ptrToData += 2;
                    cfg.firstGPIO = BitConverter.ToUInt16(data, ptrToData);
                    ptrToData += 2;
                    cfg.firstCIE = BitConverter.ToUInt16(data, ptrToData);
                    ptrToData += 2;
                    cfg.firstOverride = BitConverter.ToUInt16(data, ptrToData);
                    ptrToData += 2;
                    ptrToData = ptrToData + 2; //reserved, alignment
                    cfg.acsinetSenderId = data[ptrToData++];
                    // After these 117 reserved bytes the offset is 512, where any device records
                    // begin.
                    ptrToData = ptrToData + 117; //reserved bytes including alignment

                    // deviceCount is an int, so sysSize below controllersCount gives a negative
                    // count and the loop does not run. Records are read only if they fit both the
                    // array and the data: 3 devices need 512 + 36 = 548 bytes. When the check
                    // fails, the device list is left as it was and the method still returns true.
                    int deviceCount = cfg.sysSize - cfg.controllersCount;
                    if ((deviceCount <= cfg.deviceConfiguration.Length) &&
                        ((deviceCount * STRUCT_DEVICE_SIZE) + STRUCT_SIZE <= data.Length))
                    {
                        for (int index = 0; index < deviceCount; index++)
                        {
                            cfg.deviceConfiguration[index].ipAddr = data[ptrToData++] + ".";
                            cfg.deviceConfiguration[index].ipAddr += data[ptrToData++] + ".";
                            cfg.deviceConfiguration[index].ipAddr += data[ptrToData++] + ".";
                            cfg.deviceConfiguration[index].ipAddr += data[ptrToData++];
                            cfg.deviceConfiguration[index].UID_Lock = BitConverter.ToUInt32(data, ptrToData);
                            ptrToData += 4;
                            cfg.deviceConfiguration[index].deviceModel = (MELDAREL_Device_Types)BitConverter.ToUInt16(data, ptrToData);
                            ptrToData += 2;
                            ptrToData = ptrToData + 2; //alignment
                        } //for
                    } //if

                    // Success means the header was parsed, whether or not device records were
                    // read.
                    parsingOk = true;
                }

                return parsingOk;
            }

            /// <summary>
            /// Compares ipAddr with the first controllersCount slots, ignoring case. A null or
            /// empty address returns false.
            /// </summary>
            public bool IsController(string ipAddr)
            {
                if (string.IsNullOrEmpty(ipAddr)) return false;

                for (int i = 0; i < controllersCount; i++)
                {
                    if (string.Equals(controllerConfiguration[i].ipAddr, ipAddr, StringComparison.OrdinalIgnoreCase))
                    {
                        return true;
                    }
                }

                return false;
            }

            /// <summary>
            /// The second controller slot is the backup. A match needs at least two controllers, a
            /// non-blank address in slot 1, and a case-insensitive equal string.
            /// </summary>
            public bool IsBackup(string ipAddr)
            {
                if (string.IsNullOrEmpty(ipAddr)) return false;

                return ((controllersCount > 1) &&
                        (!string.IsNullOrWhiteSpace(controllerConfiguration[1].ipAddr)) &&
                        string.Equals(controllerConfiguration[1].ipAddr, ipAddr, StringComparison.OrdinalIgnoreCase));
            }
        } //evo_system_config

        /// <summary>
        /// The parameterless constructor runs only with an explicit new. A default value or a fresh
        /// array element gets a null ipAddr and model 0 instead.
        /// </summary>
        public struct controllerConfiguration_t
        {
            public string ipAddr;       //string x.x.x.x
            public UInt32 UID_Lock;
            public MELDAREL_Device_Types deviceModel;
            public controllerConfiguration_t()
            {
                ipAddr = string.Empty;
                UID_Lock = 0;
                deviceModel = MELDAREL_Device_Types.MELDAREL_DEV_TYPE_NEOEVO_Controller;
            }
        }
        ;

        /// <summary>
        /// Same layout as the controller entry, but an explicit new sets the model to Amplifier_1.
        /// </summary>
        public struct deviceConfiguration_t
        {
            public string ipAddr;       //string x.x.x.x
            public UInt32 UID_Lock;
            public MELDAREL_Device_Types deviceModel;
            public deviceConfiguration_t()
            {
                ipAddr = string.Empty;
                UID_Lock = 0;
                deviceModel = MELDAREL_Device_Types.MELDAREL_DEV_TYPE_NEOEVO_Amplifier_1;
            }
        }
        ;

        public partial struct DspAdvConfig_t
        {
            public struct level_detector_config_t
            {
                public ushort hold_ms;
                public ushort decay;
                public ushort rms_tc;
                public sbyte threshold;
            }

            public struct input_pre_gain_config_t
            {
                public byte flags;
                public byte boost;
            }

            public struct high_pass_filter_config_t
            {
                public ushort freq;
                public byte gain;
            }

            /// <summary>
            /// Walks every index of dspConfig1.inputLevelDetectors and compares the detector,
            /// high-pass and pre-gain values at the same index in both configs. It stops at the
            /// first difference. The other arrays must be at least that long, and an empty detector
            /// array gives true.
            /// </summary>
            public static bool SameValueAs(DspAdvConfig_t dspConfig1, DspAdvConfig_t dspConfig2)
            {
                bool retVal = true;

                for (int i = 0; i < dspConfig1.inputLevelDetectors.Length; i++)
                {
                    if (dspConfig1.inputLevelDetectors[i].hold_ms != dspConfig2.inputLevelDetectors[i].hold_ms)
                    {
                        retVal = false;
                        break;
                    }
                    if (dspConfig1.inputLevelDetectors[i].decay != dspConfig2.inputLevelDetectors[i].decay)
                    {
                        retVal = false;
                        break;
                    }
                    if (dspConfig1.inputLevelDetectors[i].rms_tc != dspConfig2.inputLevelDetectors[i].rms_tc)
                    {
                        retVal = false;
                        break;
                    }
                    if (dspConfig1.inputLevelDetectors[i].threshold != dspConfig2.inputLevelDetectors[i].threshold)
                    {
                        retVal = false;
                        break;
                    }
                    if (dspConfig1.inputHPF[i].freq != dspConfig2.inputHPF[i].freq)
                    {
                        retVal = false;
                        break;
                    }
                    if (dspConfig1.inputHPF[i].gain != dspConfig2.inputHPF[i].gain)
                    {
                        retVal = false;
                        break;
                    }
                    if (dspConfig1.inputPreGain[i].flags != dspConfig2.inputPreGain[i].flags)
                    {
                        retVal = false;
                        break;
                    }
                    if (dspConfig1.inputPreGain[i].boost != dspConfig2.inputPreGain[i].boost)
                    {
                        retVal = false;
                        break;
                    }
                }

                return retVal;
            }

            /// <summary>
            /// For each of the DSP_ADV_INPUT_NUMBER inputs, sets level detector timing and
            /// threshold and a 50 high-pass frequency with gain 0. The inputPreGain values are not
            /// set here.
            /// </summary>
            public static DspAdvConfig_t DefaultConfig()
            {
                DspAdvConfig_t retVal = new DspAdvConfig_t();
                for (int i = 0; i < DSP_ADV_INPUT_NUMBER; i++)
                {
                    retVal.inputLevelDetectors[i].hold_ms = 2000;
                    retVal.inputLevelDetectors[i].rms_tc = 100;
                    retVal.inputLevelDetectors[i].decay = 5;
                    retVal.inputLevelDetectors[i].threshold = -25;
                    retVal.inputHPF[i].freq = 50;
                    retVal.inputHPF[i].gain = 0;
                }
                return retVal;
            }
        }
        ;

        [Serializable]
        public struct TalkMonitorRuntimeInfo_t
        {
            /// <summary>
            /// Two names are aliases. STATE_TALK_STARTED has the same value as
            /// TALK_MONITOR_TALK_REQ_IN_PROGRESS, and STATE_TALK_STOP_REQUESTED the same as
            /// TALK_MONITOR_TALKING, so casts and switches cannot tell them apart.
            /// </summary>
            public enum talk_monitor_state : byte
            {
                TALK_MONITOR_IDLE,
                TALK_MONITOR_TALKING,
                TALK_MONITOR_TALK_REQ_IN_PROGRESS,
                STATE_TALK_STARTED = TALK_MONITOR_TALK_REQ_IN_PROGRESS,
                STATE_TALK_STOP_REQUESTED = TALK_MONITOR_TALKING
            }

            public enum talk_monitor_talk_result : byte
            {
                TALK_RESULT_UNKNOWN,
                TALK_RESULT_OK,
                TALK_RESULT_DENIED_LOCAL_SENDER,
                TALK_RESULT_DENIED_ACSINET_DOMAIN_NO_LINK,
                TALK_RESULT_DENIED_REMOTE,
                TALK_RESULT_DENIED_ACSINET_CLUSTER_NO_LINK,
                TALK_RESULT_DENIED_ACSINET_DOMAIN_PRIO,
                TALK_RESULT_DENIED_ACSINET_CLUSTER_CONCURRENCY,
                /// <summary>
                /// Alias of TALK_RESULT_OK, so GetDescription reports it as "Accepted".
                /// </summary>
                TALK_GRANTED = TALK_RESULT_OK
            }

            public enum talk_monitor_trigger : byte
            {
                TRIGGER_MIC_STOP,
                TRIGGER_MIC_FIRED,
                TRIGGER_MIC_ACSINET_LOST
            }

            public struct talk_request_t
            {
                public byte cmdNum;
                public DateTime timestamp;
                public talk_monitor_talk_result result;
                public UInt32 resolution_ms;
            }

            public struct talk_stop_t
            {
                public DateTime timestamp;
                public talk_monitor_trigger trigger;
            }

            public struct acsinet_talk_header_t
            {
                public byte itemsCount;
                public UInt16 paramVersion;
            }

            public struct acsinet_talk_items_t
            {
                public talk_monitor_state state;
                public byte addr;
                public talk_request_t talkRequest;
                public talk_stop_t talkStop;
                public UInt16 talkOperationId;
            }

            public acsinet_talk_header_t talkMonitorHeader;
            /// <summary>
            /// Allocated with TALK_MONITOR_ITEMS entries by the constructor. Deserialize fills only
            /// the first itemsCount entries.
            /// </summary>
            public acsinet_talk_items_t[] talkMonitorItems;

            private const int STRUCT_VERSION = 1;
            /// <summary>
            /// An 8-byte header plus 5 items of 28 bytes each: 8 + 5 × 28 = 148.
            /// </summary>
            private const int STRUCT_SIZE = 148;
            private const int TALK_MONITOR_ITEMS = 5;

            /// <summary>
            /// Deserialize reads talkMonitorItems.Length, so the struct must be created with this
            /// constructor rather than as a default value with a null array.
            /// </summary>
            public TalkMonitorRuntimeInfo_t()
            {
                this.talkMonitorHeader = new acsinet_talk_header_t();
                this.talkMonitorItems = new acsinet_talk_items_t[TALK_MONITOR_ITEMS];
            }

            /// <summary>
            /// Because of the enum aliases, the STATE_ names map to the same text as the values
            /// they share.
            /// </summary>
            public static string GetDescription(talk_monitor_state state)
            {
                string result;
                switch (state)
                {
                    case talk_monitor_state.TALK_MONITOR_TALK_REQ_IN_PROGRESS:
                        {
                            result = "Talking Request";
                        }
                        ;
                        break;
                    case talk_monitor_state.TALK_MONITOR_TALKING:
                        {
                            result = "Talking";
                        }
                        ;
                        break;
                    case talk_monitor_state.TALK_MONITOR_IDLE:
                        {
                            result = "IDLE";
                        }
                        ;
                        break;
                    default:
                        {
                            result = "-";
                        }
                        ;
                        break;
                }

                return result;
            }

            /// <summary>
            /// TRIGGER_MIC_ACSINET_LOST has no case of its own and yields "-".
            /// </summary>
            public static string GetDescription(talk_monitor_trigger trigger)
            {
                string result;
                switch (trigger)
                {
                    case talk_monitor_trigger.TRIGGER_MIC_STOP:
                        {
                            result = "Talk Stop";
                        }
                        ;
                        break;
                    case talk_monitor_trigger.TRIGGER_MIC_FIRED:
                        {
                            result = "Fired";
                        }
                        ;
                        break;
                    default:
                        {
                            result = "-";
                        }
                        ;
                        break;
                }

                return result;
            }

            /// <summary>
            /// Both no-link results share one text, DOMAIN_PRIO shares "Denied (locally blocked)"
            /// with LOCAL_SENDER, and TALK_GRANTED matches the OK case.
            /// </summary>
            public static string GetDescription(talk_monitor_talk_result result)
            {
                string result2;
                switch (result)
                {
                    case talk_monitor_talk_result.TALK_RESULT_UNKNOWN:
                        {
                            result2 = "Unknown";
                        }
                        ;
                        break;
                    case talk_monitor_talk_result.TALK_RESULT_OK:
                        {
                            result2 = "Accepted";
                        }
                        ;
                        break;
                    case talk_monitor_talk_result.TALK_RESULT_DENIED_LOCAL_SENDER:
                        {
                            result2 = "Denied (locally blocked)";
                        }
                        ;
                        break;
                    case talk_monitor_talk_result.TALK_RESULT_DENIED_ACSINET_DOMAIN_NO_LINK:
                    case talk_monitor_talk_result.TALK_RESULT_DENIED_ACSINET_CLUSTER_NO_LINK:
                        {
                            result2 = "Denied (no link to ACSINet)";
                        }
                        ;
                        break;
                    case talk_monitor_talk_result.TALK_RESULT_DENIED_REMOTE:
                        {
                            result2 = "Denied (remotely blocked)";
                        }
                        ;
                        break;
                    case talk_monitor_talk_result.TALK_RESULT_DENIED_ACSINET_DOMAIN_PRIO:
                        {
                            result2 = "Denied (locally blocked)";
                        }
                        ;
                        break;
                    case talk_monitor_talk_result.TALK_RESULT_DENIED_ACSINET_CLUSTER_CONCURRENCY:
                        {
                            result2 = "Denied (concurrency limited)";
                        }
                        ;
                        break;
                    default:
                        {
                            result2 = "-";
                        }
                        ;
                        break;
                }

                return result2;
            }

            /// <summary>
            /// Needs at least 148 bytes and a header declaring exactly version 1 and size 148. It
            /// fills the struct passed by ref, leaving fields it does not reach unchanged.
            /// </summary>
            internal static bool Deserialize(byte[] data, ref TalkMonitorRuntimeInfo_t talkMonitorInfo)
            {
                if (data == null || data.Length < STRUCT_SIZE)
                {
                    return false;
                }

                ushort index = 0;
                UInt16 parsedVersion = BitConverter.ToUInt16(data, index);

                index += 2;

                if (parsedVersion != STRUCT_VERSION)
                {
                    //something wrong
                    return false;
                }

                UInt16 parsedSize = BitConverter.ToUInt16(data, index);

                index += 2;
                // An exact size match is required here, unlike the system config, which accepts
                // larger sizes.
                if (parsedSize != STRUCT_SIZE)
                {
                    //something wrong
                    return false;
                }
                // paramVersion and itemsCount are stored before the item count is checked, so a
                // rejected record still changes these two header fields.
                talkMonitorInfo.talkMonitorHeader.paramVersion = BitConverter.ToUInt16(data, index);
                index += 2;
                talkMonitorInfo.talkMonitorHeader.itemsCount = data[index++];
                // The header ends at offset 8: version 2, size 2, paramVersion 2, count 1 and
                // padding 1.
                index += 1;     //padding

                if (talkMonitorInfo.talkMonitorHeader.itemsCount > TALK_MONITOR_ITEMS ||
                    talkMonitorInfo.talkMonitorHeader.itemsCount > talkMonitorInfo.talkMonitorItems.Length)
                {
                    //something wrong
                    return false;
                }

                // Each item takes 28 bytes, so item i starts at 8 + 28 × i. Items past itemsCount
                // keep their previous contents.
                for (int i = 0; i < talkMonitorInfo.talkMonitorHeader.itemsCount; i++)
                {
                    talkMonitorInfo.talkMonitorItems[i].state = (talk_monitor_state)data[index++];
                    talkMonitorInfo.talkMonitorItems[i].addr = data[index++];
                    talkMonitorInfo.talkMonitorItems[i].talkOperationId = BitConverter.ToUInt16(data, index);
                    index += 2;
                    talkMonitorInfo.talkMonitorItems[i].talkRequest.cmdNum = data[index++];
                    talkMonitorInfo.talkMonitorItems[i].talkRequest.result = (talk_monitor_talk_result)data[index++];
                    DateTime tsTalkRequest = new DateTime();
                    // The timestamp is stored only when conversion reports success, so otherwise
                    // the previous value stays. The index moves 8 bytes either way.
                    if (ConvertDateTimeFromFirmware(data.Skip(index).ToArray(), ref tsTalkRequest) == true)
                    {
                        talkMonitorInfo.talkMonitorItems[i].talkRequest.timestamp = tsTalkRequest;
                    }
                    index += 8;
                    talkMonitorInfo.talkMonitorItems[i].talkRequest.resolution_ms = (UInt32)(BitConverter.ToUInt32(data, index));
                    index += 4;
                    DateTime tsTalkStop = new DateTime();
                    if (ConvertDateTimeFromFirmware(data.Skip(index).ToArray(), ref tsTalkStop) == true)
                    {
                        talkMonitorInfo.talkMonitorItems[i].talkStop.timestamp = tsTalkStop;
                    }
                    index += 8;
                    talkMonitorInfo.talkMonitorItems[i].talkStop.trigger = (talk_monitor_trigger)data[index++];
                    // One padding byte after the trigger completes the 28-byte item.
                    index += 1;     //padding
                }

                return true;
            }
        }

        private partial class callavia_file_transfer
        {
            public event Action<SendCommandPetition> fileCommandEvent;
            public event Action<FileTransferResult> fileTransferResult;

            public TransferStatus Status
            {
                get
                {
                    return status;
                }
            }

            public byte TransferProgress
            {
                get
                {
                    return transferProgress;
                }
            }

            public DestinationDisk DestinationDisk
            {
                get
                {
                    return diskId;
                }
            }

            public string LocalFilePath
            {
                get
                {
                    return localFilePath;
                }
            }

            public string RemoteFilePath
            {
                get
                {
                    return remoteFilePath;
                }
            }

            private TransferStatus status;
            private TransferType type;
            private UInt32 transferUid;
            private UInt32 filesize;
            private UInt32 chunkBytes;
            private UInt32 currentChunk;
            private UInt32 totalChunks;
            private UInt32 lastSentChunk;
            private UInt32 readChunkRetries;
            private DestinationDisk diskId;
            private string remoteFilePath;
            private string localFilePath;
            private byte transferProgress;
            private byte[] fileBuffer;
            private Random random;
            private ManualResetEvent fileEvent;
            private Task fileTask;
            private CancellationToken fileCancellation;
            private bool abortTransfer;

            /// <summary>
            /// Starts FileTransferThread on the thread pool at once, so every instance has a
            /// background task from construction. fileEvent starts unsignaled, and the token passed
            /// in is a default token with no source to cancel it.
            /// </summary>
            public callavia_file_transfer()
            {
                status = TransferStatus.IDLE;
                type = TransferType.FILE_TRANSFER_NONE;
                transferUid = 0;
                filesize = 0;
                chunkBytes = MAX_BYTES_PER_CHUNK;
                currentChunk = 0;
                totalChunks = 0;
                lastSentChunk = 0;
                readChunkRetries = 0;
                diskId = DestinationDisk.DESTINATION_DISK_NONE;
                remoteFilePath = String.Empty;
                localFilePath = String.Empty;
                transferProgress = 0;
                abortTransfer = false;
                fileEvent = new ManualResetEvent(false);
                random = new Random();
                fileCancellation = new CancellationToken();
                fileTask = Task.Run(() => FileTransferThread(fileCancellation));
            }

            /// <summary>
            /// Checks run in order: bad paths return ERROR_PARAM, a missing local file returns
            /// ERROR_NOEXIST, and any status other than IDLE returns ERROR_BUSY. Only then is the
            /// file read.
            /// </summary>
            public ResultCode startFileSend(string localFilePath, DestinationDisk disk, string remoteFilePath)
            {
                UInt32 fileSize = 0;

                if (null == localFilePath)
                {
                    return ResultCode.ERROR_PARAM;
                }
                if (localFilePath == string.Empty)
                {
                    return ResultCode.ERROR_PARAM;
                }
                if (localFilePath.Length > MAX_FILEPATH_LENGTH)
                {
                    return ResultCode.ERROR_PARAM;
                }
                if (!File.Exists(localFilePath))
                {
                    return ResultCode.ERROR_NOEXIST;
                }
                if (null == remoteFilePath)
                {
                    return ResultCode.ERROR_PARAM;
                }
                if (remoteFilePath == string.Empty)
                {
                    return ResultCode.ERROR_PARAM;
                }
                if (remoteFilePath.Length > MAX_FILEPATH_LENGTH)
                {
                    return ResultCode.ERROR_PARAM;
                }
                if (status != TransferStatus.IDLE)
                {
                    return ResultCode.ERROR_BUSY;
                }

                // FileInfo.Length is a long and is cast to UInt32. A zero-length file or one above
                // MAX_FILE_SIZE_BYTES returns ERROR before anything is loaded.
                fileSize = (UInt32)(new FileInfo(localFilePath).Length);

                if ((0 == fileSize) || (fileSize > MAX_FILE_SIZE_BYTES))
                {
                    return ResultCode.ERROR;
                }

                // The whole file is loaded into fileBuffer before startFileTX runs. fileBuffer
                // keeps these bytes whatever startFileTX returns.
                fileBuffer = File.ReadAllBytes(localFilePath);

                return startFileTX(fileSize, MAX_BYTES_PER_CHUNK, localFilePath, disk, remoteFilePath);
            }

            /// <summary>
            /// Validates the remote path length and the busy state, then clears the local target
            /// before handing off to startFileRX.
            /// </summary>
            public ResultCode startFileRecv(string localFilePath, DestinationDisk disk, string remoteFilePath)
            {
                if (null == localFilePath)
                {
                    return ResultCode.ERROR_PARAM;
                }
                if (localFilePath == string.Empty)
                {
                    return ResultCode.ERROR_PARAM;
                }
                if (null == remoteFilePath)
                {
                    return ResultCode.ERROR_PARAM;
                }
                if (remoteFilePath == string.Empty)
                {
                    return ResultCode.ERROR_PARAM;
                }
                if (remoteFilePath.Length > MAX_FILEPATH_LENGTH)
                {
                    return ResultCode.ERROR_PARAM;
                }
                if (status != TransferStatus.IDLE)
                {
                    return ResultCode.ERROR_BUSY;
                }

                // An existing file at the local path is deleted before the receive starts. Any
                // exception during the check or the delete returns ERROR and starts no transfer.
                try
                {
                    if (File.Exists(localFilePath))
                    {
                        File.Delete(localFilePath);
                    }
                }
                catch (Exception)
                {
                    // catch file IO exceptions and return ERROR
                    return ResultCode.ERROR;
                }

                return startFileRX(localFilePath, disk, remoteFilePath);
            }
        }
    }
}
