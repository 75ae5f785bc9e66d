/*
 * Defines the numeric codes, result values, configuration indices and status bit masks that a
 * device connection exchanges, decodes a live-error bitmap into a list of named errors, and runs a
 * chunked file transfer in both directions. A transfer starts with startFileTX or startFileRX,
 * which validate arguments, reset the shared transfer fields and send a CMD_FILE_TRANSFER_REQUEST.
 * Incoming commands routed through ReceivedFileCommand and ReceivedDataAck then move status and
 * currentChunk forward. FileTransferThread polls those same fields, woken by fileEvent or after
 * 100 ms, and sends or requests chunks. It reports outcomes through fileTransferResult before
 * StopTransfer clears the state back to IDLE, and outgoing frames go to fileCommandEvent as
 * SendCommandPetition values.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace BelraRo
{
    public partial class callavia_device : IDisposable
    {
        #region "ERROR CODES"

        /// <summary>
        /// Error codes fall in two numbered bands: single errors count up from 1001 and indexed
        /// errors from 10001. LiveErrorStatus_t.Deserialize rebuilds a code by adding one per bit
        /// to the lower limit of a band. Inserting a member inside a band therefore renumbers the
        /// members after it, and they no longer match the codes Deserialize produces.
        /// </summary>
        internal enum NexoErrorCodesEnum : UInt16
        {
            /// <summary>
            /// This is a marker, not an error: it is the base that the first real single error
            /// follows.
            /// </summary>
            _SINGLE_ERROR_LOWER_LIMIT = 1000,
            ERROR_WATCHDOG_RESET, //1001
            ERROR_EXPANSOR, //1002
            ERROR_ADAU, //1003
            ERROR_PHY_ETHERNET, //1004
            ERROR_EXTERNAL_ADC, //1005
            ERROR_EXTERNAL_DAC, //1006
            ERROR_ETH_READING_MAC, //1007
            ERROR_DEV_CONFIG_LOST, //1008
            ERROR_ACSI_CONFIG_LOST, //1009
            ERROR_ETH_CONFIG_LOST, //1010
            ERROR_SAFE_MODE_ACTIVE, //1011
            ERROR_SD_CARD, //1012
            ERROR_FLASH_MEMORY, //1013
            ERROR_FLASH_CONF_DATA_CORRUPT, //1014
            ERROR_USB_HOST_PORT, //1015
            ERROR_USB_HOST_INVALID, //1016
            ERROR_DATETIME_INVALID, //1017
            ERROR_ACSI_SINGLE_1_POWER, //1018
            ERROR_DEV_CONFIG_WRITTING, //1019
            ERROR_ACSI_CONFIG_WRITTING, //1020
            ERROR_ETH_CONFIG_WRITTING, //1021
            ERROR_SYSTEM_LINK, //1022
            ERROR_ACSINET_RX_AUDIO_LINK, //1023
            ERROR_EN54_POWER, //1024
            ERROR_LINK_ACSINET_RECEIVER, //1025
            ERROR_USER_BUTTONS, //1026
            ERROR_DATETIME_LOST, //1027
            ERROR_I2C_RTC, //1028
            ERROR_I2C_uRTC, //1029
            ERROR_INVALID_DATETIME, //1030
            ERROR_LINK_ACSINET_HUB, //1031
            ERROR_ETH_OVERFLOW, //1032
            ERROR_COLLISION_ACSINET_HUB, //1033
            ERROR_RUNTIME_ETHERNET, //1034
            ERROR_ENET_RUNTIME_RX, //1035
            ERROR_HUB_LICENSE_NOT_FOUND, //1036
            ERROR_PWR_LOCAL_POE, //1037
            ERROR_PWR_LOCAL_JACK, //1038
            ERROR_PWR_LOCAL_CHARGER, //1039
            ERROR_EPS_MAINS, //1040
            ERROR_EPS_CHARGER, //1041
            ERROR_EPS_BATT, //1042
            ERROR_EPS_MAINS_LINK, //1043
            ERROR_EPS_CHARGER_LINK, //1044
            ERROR_EPS_BATT_LINK, //1045
            ERROR_NEOEVO_SYS_CONFIG_LOST,   //1046
            ERROR_NEOEVO_SYS_CONFIG_WRITTING,   //1047
            ERROR_ACSI_PORT_2A_POWER, //1048
            ERROR_ACSI_PORT_2B_POWER, //1049
            ERROR_LINK_ACSIv1_GATEWAY, //1050
            ERROR_PRIONET_LINK_ERROR, //1051
            ERROR_PTP_LINK_ERROR, //1052
            /// <summary>
            /// This takes 1053, one past ERROR_PTP_LINK_ERROR, and is not a real error.
            /// </summary>
            _SINGLE_ERROR_UPPER_LIMIT,

            /// <summary>
            /// Numbering restarts here, so the six indexed errors take 10001 to 10006 and the upper
            /// limit takes 10007. Each of these codes is paired with an index from 1 to 64 when
            /// decoded.
            /// </summary>
            _INDEXED_ERROR_LOWER_LIMIT = 10000,
            ERROR_ACSI_LINK_X,
            ERROR_ACSI_LOCAL_X,
            ERROR_ACSI_EMIC_X,
            ERROR_ACSI_DEV_ACSINET_CLUSTER_SENDER_X,
            ERROR_PWR_ACSINET_CLUSTER_SENDER_X,
            ERROR_SYSLINK_ACSINET_CLUSTER_RECEIVER_X,
            _INDEXED_ERROR_UPPER_LIMIT
        }

        /// <summary>
        /// Event codes are numbered from 0, and the comment beside each member gives its implicit
        /// value. FREE_NOT_USED_1 occupies 8, so the members after it keep the numbers shown.
        /// </summary>
        internal enum NexoEventCodesEnum : Int32
        {
            _EVENT_LOWER_LIMIT,
            EVENT_DEVICE_BOOT,                  //1
            EVENT_ERRORS_RESET,                 //2
            EVENT_LOG_CLEARED,                  //3
            EVENT_FIRMWARE_UPDATED,             //4
            EVENT_DEV_FACTORY_RESET,            //5
            EVENT_FLASH_FAT_FORMAT_DONE,        //6
            EVENT_BOOT_HARD_RESET,              //7
            FREE_NOT_USED_1,                    //8
            EVENT_FLASH_MEM_INIT_WARNING,       //9
            EVENT_DEVICE_BOOT_Wakeup,           //10
            EVENT_DEVICE_BOOT_Lvd,              //11
            EVENT_DEVICE_BOOT_Loc,              //12
            EVENT_DEVICE_BOOT_Lol,              //13
            EVENT_DEVICE_BOOT_Wdog,             //14
            EVENT_DEVICE_BOOT_Pin,              //15
            EVENT_DEVICE_BOOT_Por,              //16
            EVENT_DEVICE_BOOT_Jtag,             //17
            EVENT_DEVICE_BOOT_Lockup,           //18
            EVENT_DEVICE_BOOT_Sw,               //19
            EVENT_DEVICE_BOOT_Mdmap,            //20
            EVENT_DEVICE_BOOT_Temp_sensor,      //21
            EVENT_DEVICE_BOOT_CSU,              //22
            EVENT_DEVICE_BOOT_IPP_USER,         //23
            EVENT_USER_LOGOUT,                  //24
            EVENT_USER_LOGGED_AS_L2,            //25
            EVENT_USER_LOGGED_AS_L3,            //26
            EVENT_USER_LOGGED_AS_L4,            //27
            EVENT_USER_LOGGED_AS_L5,            //28
            EVENT_ACSI_POWER_TRY_REARM,         //29
            EVENT_SYSTEM_UNLINK,                //30
            EVENT_DEVICE_CONFIG_IMPORTED,       //31
            EVENT_DATE_SET_BY_USER,             //32
            EVENT_TIME_SET_BY_USER,             //33
            EVENT_DATETIME_LOST,                //34
            EVENT_NETWORK_CONFIG_CHANGED,       //35
            EVENT_INVALID_DATETIME,             //36

            _EVENT_UPPER_LIMIT
        }

        #endregion


        #region "TYPES"

        /// <summary>
        /// These are the return values of the transfer methods: zero is success and every failure
        /// is negative. C_OPEN and NEXO_RES_OK are aliases with the value 0, so comparing against
        /// any of the three names gives the same result.
        /// </summary>
        public enum ResultCode : Int32
        {
            SUCCESS = 0,
            ERROR_NOT_CONNECTED = -1,
            ERROR = -2,
            ERROR_PARAM = -3,
            ERROR_BUSY = -4,
            ERROR_NOEXIST = -5,
            ERROR_TIMEOUT = -6,
            ERROR_ABORTED = -7,
            ERROR_NOT_SUPPORTED = -14,
            C_OPEN = SUCCESS,
            NEXO_RES_OK = SUCCESS
        }

        /// <summary>
        /// TOTAL_COUNT takes 16, one past PRIONET. The last three names are aliases: DEV_CONFIG
        /// equals ACSI (6), ACSI_DISCOVERED equals ACSI_RUNTIME (9) and DataVersion_NexoRuntimeInfo
        /// equals RUNTIME_LIVE_ERRORS (8).
        /// </summary>
        public enum CallaviaDataVersions : Int32
        {
            DEVICE_INFO     = 0,
            NETWORK         = 1,
            AUDIO           = 2,
            ACSINET         = 3,
            PTP             = 4,
            GPIO            = 5,
            ACSI            = 6,
            SERIAL_PORT     = 7,
            RUNTIME_LIVE_ERRORS     = 8,
            ACSI_RUNTIME        = 9,
            AUDIO_RUNTIME_STATUS        = 10,
            HUB             = 11,
            VIRTUAL_MIC     = 12,
            POWER           = 13,
            NEOEVO_SYSTEM = 14,
            PRIONET = 15,
            TOTAL_COUNT,
            DEV_CONFIG = ACSI,
            ACSI_DISCOVERED = ACSI_RUNTIME,
            DataVersion_NexoRuntimeInfo = RUNTIME_LIVE_ERRORS
        }
        
        /// <summary>
        /// This numbering is separate from CallaviaDataVersions, and shared names can carry
        /// different values. For example, HUB is 8 here and 11 there, so casting
        /// NexoBlockConfig.HUB to CallaviaDataVersions gives RUNTIME_LIVE_ERRORS.
        /// </summary>
        public enum NexoBlockConfig : Int32
        {
            DEVICE      = 0,
            NETWORK     = 1,
            AUDIO       = 2,
            ACSINET     = 3,
            PTP         = 4,
            GPIO_CFG    = 5,
            ACSI_BUS    = 6,
            SERIAL_PORT = 7,
            HUB         = 8,
            POWER       = 9,
            EQ          = 10,
            PRIONET = 11,
            TOTAL_COUNT = 12
        }

        /// <summary>
        /// The device type is stored in one byte, and values 1 to 7 are the same numbers as the
        /// first seven MELDAREL_Device_Types. The trailing names are aliases, so for example NEO_8Z
        /// and NEO are both 3.
        /// </summary>
        public enum ACSIDeviceTypes_t : byte
        {
            NONE = 0,
            MPS8Z = 1,
            VAP1  = 2,
            NEO   = 3,
            ONE   = 4,
            NEXO  = 5,
            VAP1FES = 6,
            MPS8Zplus = 7,
            MPS_8Z = MPS8Z,
            MPS_8Z_PLUS = MPS8Zplus,
            NEO_8Z = NEO,
            NEXO_ONE = ONE,
            NEXO_HUB = NEXO
        }

        /// <summary>
        /// LOCAL_ACSI_BUS_OUTPUT2_TO_ACSIv1_SITE shares the value 0 with DISABLED, so once stored
        /// the two cannot be told apart.
        /// </summary>
        public enum Acsi2LocalBusMode_t : byte
        {
            DISABLED = 0,
            SINGLE = 1,
            DUAL = 2,
            SINGLE_BRANCH = SINGLE,
            DUAL_BRANCH = DUAL,
            LOCAL_ACSI_BUS_OUTPUT2_TO_ACSIv1_SITE = DISABLED
        }

        /// <summary>
        /// NUM_OPERATIONS counts the two real operations, and FILESYS_NONE reuses that count (2) as
        /// the no-operation value, so any valid operation is below 2.
        /// </summary>
        public enum FilesysOperation_t : byte
        {
            MOUNT = 0,
            UNMOUNT = 1,
            NUM_OPERATIONS = 2,
            FILESYS_NONE = NUM_OPERATIONS
        }
        /// <summary>
        /// Drive numbers start at 0 here, unlike DestinationDisk, where SD is 1 and USB is 2.
        /// NUM_FILESYS_DRIVES is an alias of the count 2.
        /// </summary>
        public enum FilesysDrives_t : byte
        {
            SDDISK = 0,
            USBDISK = 1,
            NUM_DRIVES = 2,
            NUM_FILESYS_DRIVES = NUM_DRIVES
        }

        /// <summary>
        /// Each member is a single bit, so a status word can hold several at once and is tested
        /// with a bitwise AND. The enum has no Flags attribute, so ToString on a combined value
        /// prints the number rather than the names.
        /// </summary>
        private enum SystemStatusFlags_t : UInt32
        {
            DIS = (1 << 0),
            BEEP_EMG_ON = (1 << 1),
            BEEP_FLT_ON = (1 << 2),
            EMG = (1 << 3),
            FLT = (1 << 4),
            SYS_FLT = (1 << 5),
        }

        /// <summary>
        /// These are single-bit device status masks, combined and tested the same way as
        /// SystemStatusFlags_t.
        /// </summary>
        private enum DeviceStatusFlags_t : UInt32
        {
            DEV_FLT = (1 << 0),
            DEV_SYS_FLT = (1 << 1),
            MAINTENANCE = (1 << 2),
            SAFE_MODE = (1 << 3),
            PLAIN_LINK_MODE = (1 << 4),
        }

        /// <summary>
        /// Bits 0 and 1 describe the SD card and bits 2 and 3 the USB drive; in each pair the first
        /// bit means inserted and the second means mounted.
        /// </summary>
        private enum FilesysStatusFlags_t : UInt32
        {
            SD_INSERTED = (1 << 0),
            SD_MOUNTED = (1 << 1),
            USB_INSERTED = (1 << 2),
            USB_MOUNTED = (1 << 3)
        }
        
        /// <summary>
        /// This is the state FileTransferThread switches on. Numbering starts at 1, so the default
        /// value 0 of a TransferStatus field matches no member and none of the switch cases.
        /// </summary>
        private enum TransferStatus : byte
        {
            IDLE = 1,
            SENDING = 2,
            RECEIVING = 3,
            ABORTED_BY_USER = 4,
        }

        #endregion


        #region "PUBLIC MEMBERS"

        /// <summary>
        /// Holds the configuration of one bus device, with addr, type and customProfile kept as raw
        /// bytes. The Serializable attribute lets the struct pass through .NET serializers that
        /// require it.
        /// </summary>
        [Serializable]
        public struct AcsiDeviceConfig_t
        {
            public byte addr;

            public byte type;

            public bool supervised;

            public byte customProfile;

            public string description;
        }

        public struct FirmwareUpdateStatus_t
        {
            public bool active;
            public int progress;
            public string filepath;
        }

        /// <summary>
        /// Holds the live errors decoded from a device bitmap. errors has one entry per set bit,
        /// and Deserialize sets errorsCount to its length.
        /// </summary>
        [Serializable]
        public struct LiveErrorStatus_t
        {
            /// <summary>
            /// This is the number of bits per indexed error code, which is 8 bytes of bitmap.
            /// Deserialize moves to the next indexed code once errorIndex reaches this count.
            /// </summary>
            private const UInt16 NUMBER_OF_INDEXED_ERRORS = 64;

            /// <summary>
            /// Describes one active error. errorIndex is 0 for single errors and 1 to 64 for
            /// indexed ones, and errorName is the text GetLogEntryText returns for that code and
            /// index.
            /// </summary>
            public struct LiveErrorInfo_t {
                public UInt16 errorCode;
                public UInt16 errorIndex;
                public string errorName;
            }

            public UInt16 errorsCount;
            public LiveErrorInfo_t[] errors;

            /// <summary>
            /// The constructor starts errors as a zero-length array rather than null, so
            /// Deserialize can read errors.Length and grow the array from the first match.
            /// </summary>
            public LiveErrorStatus_t()
            {
                this.errorsCount    = 0;
                this.errors         = new LiveErrorInfo_t[0];
            }

            /// <summary>
            /// Rebuilds the error list from a bitmap and returns false when a size check fails. The
            /// layout is two UInt16 byte counts in host byte order, then that many single-error
            /// bytes, then that many indexed-error bytes. Each byte is read from bit 0 upward.
            /// </summary>
            internal static bool Deserialize(Byte[] data, ref LiveErrorStatus_t liveErrors) {
                Int32 offset = 0;
                byte readInner;
                UInt16 maxSingleErrors;
                UInt16 maxIndexedErrors;
                UInt16 errorCode = 0;
                UInt16 errorIndex = 0;
                bool res = false;

                // Min data size check
                if (data.Length < 4)
                {
                    // Fewer than 4 bytes cannot hold the two count fields.
                    return false;
                }

                // Each count is a number of bytes, not of errors; every byte carries 8 error bits.
                maxSingleErrors = BitConverter.ToUInt16(data, offset); offset += 2;
                maxIndexedErrors = BitConverter.ToUInt16(data, offset); offset += 2;

                // The length must match exactly. With counts 7 and 48, the array must be 4 + 7 +
                // 48 = 59 bytes, and one byte more or less rejects the whole buffer.
                if (data.Length != (Int32)( offset + maxSingleErrors + maxIndexedErrors ))
                {
                    return false;
                }

                // This line is reached only after validation, so a rejected buffer leaves the
                // caller's value unchanged.
                liveErrors = new LiveErrorStatus_t();

                // Read single errors
                errorCode = (UInt16)NexoErrorCodesEnum._SINGLE_ERROR_LOWER_LIMIT;
                // errorCode starts at 1000 and is raised before each bit test, so bit b of single
                // byte k maps to 1001 + 8k + b. For example, a first byte of 0x05 has bits 0 and 2
                // set and yields 1001 and 1003.
                while (maxSingleErrors > 0)
                {
                    // Read byte
                    for (readInner = 0; readInner < 8; readInner += 1)
                    {
                        errorCode += 1;

                        // The code advances for every bit, set or not, so clear bits still use up
                        // a number.
                        if ((data[offset] & (1 << readInner)) != 0)
                        {
                            // The array grows by one for each set bit, and the new last element is
                            // filled in place.
                            Array.Resize(ref liveErrors.errors, liveErrors.errors.Length + 1);

                            liveErrors.errors[liveErrors.errors.Length - 1].errorCode = errorCode;
                            liveErrors.errors[liveErrors.errors.Length - 1].errorIndex = 0;
                            // Single errors are named with index 0.
                            liveErrors.errors[liveErrors.errors.Length - 1].errorName = GetLogEntryText(errorCode, 0);
                        }
                    }
                    offset += 1;
                    maxSingleErrors -= 1;
                }

                // Read indexed errors
                errorCode = (UInt16)NexoErrorCodesEnum._INDEXED_ERROR_LOWER_LIMIT;
                // errorIndex starts at the limit so the check below fires on the very first byte.
                // That moves errorCode from 10000 to 10001 and clears the index.
                errorIndex = NUMBER_OF_INDEXED_ERRORS;
                while (maxIndexedErrors > 0)
                {
                    // After 8 bytes the index has reached 64, so the ninth byte moves on to the
                    // next indexed code. For example, byte 0 bit 0 is code 10001 index 1, and byte
                    // 8 bit 0 is code 10002 index 1.
                    if (errorIndex >= NUMBER_OF_INDEXED_ERRORS)
                    {
                        errorCode += 1;
                        errorIndex = 0;
                    }

                    // Read byte
                    for (readInner = 0; readInner < 8; readInner += 1)
                    {
                        // The index is incremented before the test, so indices run from 1 to 64
                        // rather than 0 to 63.
                        errorIndex += 1;

                        if ((data[offset] & (1 << readInner)) != 0)
                        {
                            Array.Resize(ref liveErrors.errors, liveErrors.errors.Length + 1);

                            liveErrors.errors[liveErrors.errors.Length - 1].errorCode = errorCode;
                            liveErrors.errors[liveErrors.errors.Length - 1].errorIndex = errorIndex;
                            liveErrors.errors[liveErrors.errors.Length - 1].errorName = GetLogEntryText(errorCode, errorIndex);
                        }
                    }
                    offset += 1;
                    maxIndexedErrors -= 1;
                }

                // Calculate errors count
                liveErrors.errorsCount = (UInt16)liveErrors.errors.Length;

                // Every rejection has already returned, so reaching here means the buffer was
                // decoded.
                res = true;

                return res;
            }
        }



        // From C++ -> nexo_private.h -------------------------------------
        public enum LogEntryTypes : byte
        {
            /// <summary>
            /// A log entry is either an event or an error turning on or off, stored as a byte.
            /// </summary>
            LOG_ENTRY_TYPE_EVENT        = 0,
            LOG_ENTRY_TYPE_ERROR_ON     = 1,
            LOG_ENTRY_TYPE_ERROR_OFF    = 2
        }

    }

        /// <summary>
        /// This enum is declared at namespace level, outside callavia_device, so it is used without
        /// the class prefix. Values are 16-bit; 1 to 7 line up numerically with ACSIDeviceTypes_t,
        /// and later members continue without gaps up to 0x0023 (35).
        /// </summary>
        public enum MELDAREL_Device_Types : ushort
        {
            MELDAREL_DEV_TYPE_MPS8Z = 0x0001,
            MELDAREL_DEV_TYPE_VAP1 = 0x0002,
            MELDAREL_DEV_TYPE_NEO8060 = 0x0003,
            MELDAREL_DEV_TYPE_ONE = 0x0004,
            MELDAREL_DEV_TYPE_NEXO = 0x0005,
            MELDAREL_DEV_TYPE_VAP1FES = 0x0006,
            MELDAREL_DEV_TYPE_MPS8Zplus = 0x0007,

            MELDAREL_DEV_TYPE_MIPAUD = 0x0008,
            MELDAREL_DEV_TYPE_NEXOv2 = 0x0009,

            // NEO Devices
            MELDAREL_DEV_TYPE_NEO8060standalone = 0x000A,
            MELDAREL_DEV_TYPE_NEO8120E = 0x000B,
            MELDAREL_DEV_TYPE_NEO8250E = 0x000C,
            MELDAREL_DEV_TYPE_NEO4250E = 0x000D,
            MELDAREL_DEV_TYPE_NEO4250EL = 0x000E,
            MELDAREL_DEV_TYPE_NEO4500LE = 0x000F,
            MELDAREL_DEV_TYPE_NEO4500E = 0x0010,

            MELDAREL_DEV_TYPE_NEO8060plus = 0x0011,
            MELDAREL_DEV_TYPE_NEO8250Eplus = 0x0012,
            MELDAREL_DEV_TYPE_NEO4250Eplus = 0x0013,
            MELDAREL_DEV_TYPE_NEO4500Eplus = 0x0014,
            MELDAREL_DEV_TYPE_NEO4500LEplus = 0x0015,

            // NEOEVO Devices
            MELDAREL_DEV_TYPE_NEOEVO_Controller       = 0x0016,
            MELDAREL_DEV_TYPE_NEOEVO_Amplifier_1      = 0x0017,
            MELDAREL_DEV_TYPE_NEOEVO_Amplifier_2      = 0x0018,
            MELDAREL_DEV_TYPE_NEOEVO_Amplifier_3      = 0x0019,
            MELDAREL_DEV_TYPE_NEOEVO_MTS_Mic          = 0x001A,

            MELDAREL_DEV_TYPE_NEOEVO_8250plus = 0x001B,
            MELDAREL_DEV_TYPE_NEOEVO_4250plus = 0x001C,
            MELDAREL_DEV_TYPE_NEOEVO_4500plus = 0x001D,

            MELDAREL_DEV_TYPE_NEOEVO_ControlPanel_2   = 0x001E,

            //// EVAC Accesories
            MELDAREL_DEV_TYPE_EvacCloud               = 0x001F,
            MELDAREL_DEV_TYPE_EvacControl             = 0x0020,

            MELDAREL_DEV_TYPE_Dante16                 = 0x0021,
            MELDAREL_DEV_TYPE_ONE150                  = 0x0022,

            MELDAREL_DEV_TYPE_MIPAUDv2               = 0x0023,
        }

    public partial class callavia_device : IDisposable
    {

        // From C++ -> File Transfer Pack ------------------------> START

        private enum DestinationDisk : byte
        {
            /// <summary>
            /// This value is sent as the byte at offset 5 of the transfer request and must come
            /// back unchanged in the accept. SD and USB are 1 and 2 here, not the FilesysDrives_t
            /// numbers.
            /// </summary>
            DESTINATION_DISK_NONE = 0,
            SD = 1,
            USB = 2,
            FW_UPDATE = 3,
            DEVICE_LOG = 4
        }

        private enum TransferType : byte
        {
            /// <summary>
            /// This value is sent at offset 4 of the request and compared against the accept.
            /// FILE_TRANSFER_NONE (0) is what StopTransfer leaves in the type field.
            /// </summary>
            FILE_TRANSFER_NONE = 0,
            FILE_WRITE = 1,
            FILE_READ = 2
        }

        /// <summary>
        /// This is the copy of the transfer fields handed to fileTransferResult. It is filled
        /// before StopTransfer runs, because StopTransfer clears the paths, type and disk.
        /// </summary>
        private struct FileTransferResult
        {
            public TransferType type;
            public DestinationDisk disk;
            public string localFilePath;
            public string remoteFilePath;
            public ResultCode res;
        }

        private partial class callavia_file_transfer
        {
            /// <summary>
            /// This method only flags the request; FileTransferThread acts on ABORTED_BY_USER by
            /// sending the abort command, reporting ERROR_ABORTED and stopping. While status is
            /// still IDLE, including the wait between a request and its accept, ERROR is returned.
            /// </summary>
            public ResultCode abortFileTransfer()
            {
                if (status != TransferStatus.IDLE)
                {
                    // Mark transfer to be aborted
                    status = TransferStatus.ABORTED_BY_USER;
                    return ResultCode.SUCCESS;
                }
                else
                {
                    // No active file transfer
                    return ResultCode.ERROR;
                }
            }


            /// <summary>
            /// This is the entry point for incoming file commands: each recognised code goes to its
            /// handler and any other code is ignored. A zero size with a null payload passes the
            /// guard, so the handlers that read the payload check its size first.
            /// </summary>
            public void ReceivedFileCommand(CallaviaCommands cmdCode, Byte[] payload, UInt16 payloadSize)
            {
                // Check Command argument
                if ((payloadSize != 0) && (payload == null))
                {
                    // Invalid size for Command & payload buffer
                    return;
                }

                switch (cmdCode)
                {
                    case CallaviaCommands.CMD_FILE_TRANSFER_ACCEPT:
                        this.ProcessCommandAccept(payload, payloadSize);
                        break;

                    case CallaviaCommands.CMD_FILE_TRANSFER_DENY:
                        this.ProcessCommandDeny(payload, payloadSize);
                        break;

                    case CallaviaCommands.CMD_FILE_TRANSFER_ABORT:
                        this.ProcessCommandAbort(payload, payloadSize);
                        break;

                    case CallaviaCommands.CMD_FILE_DATA:
                        this.ProcessCommandData(payload, payloadSize);
                        break;

                    default:
                        // No File related command
                        break;
                }
            }


            /// <summary>
            /// Only an ACK for the chunk currently in flight advances currentChunk; a stale or
            /// repeated index leaves it unchanged. The thread sends only when currentChunk differs
            /// from lastSentChunk, so such an ACK causes no resend. The event is set so the thread
            /// reacts without waiting out its 100 ms.
            /// </summary>
            public void ReceivedDataAck(UInt32 chunkIndex)
            {
                if (status != TransferStatus.SENDING)
                {
                    // Not waiting for ACK. Ignore any
                    return;
                }

                if (chunkIndex == currentChunk)
                {
                    // Move to next chunk
                    currentChunk += 1;
                }

                // Generate event to accelerate next File Thread iteration
                fileEvent.Set();
            }


            /// <summary>
            /// Sets the same flag as a peer abort. On its next pass the thread reports ERROR_PARAM,
            /// deletes the partial local file of a read, and resets.
            /// </summary>
            public void NotifyTrasferTimeout()
            {
                // Mark transfer to be aborted
                abortTransfer = true;
            }


            /// <summary>
            /// This background loop moves the transfer forward. Each pass waits for fileEvent or
            /// 100 ms, handles a pending abort flag, acts on status, updates the progress value and
            /// sleeps 5 ms. It runs until the token is cancelled, and an idle transfer just cycles.
            /// </summary>
            private void FileTransferThread(CancellationToken cancellationToken)
            {
                // Kept local to the loop so it persists across passes. MinValue lets the first
                // data request go out without the 25 ms gap.
                DateTime lastPacketTimestamp = DateTime.MinValue;

                // Handle File Transfer communication:
                while (!cancellationToken.IsCancellationRequested)
                {
                    // Wait for event. Max delay is the timer resolution
                    fileEvent.WaitOne(100);
                    fileEvent.Reset();

                    try
                    {
                        // This check runs before the switch, so peer aborts and timeouts are
                        // reported with ERROR_PARAM. Because StopTransfer sets status to IDLE, the
                        // switch below does nothing on this pass.
                        if (abortTransfer)
                        {
                            // Notify transfer finished
                            FileTransferResult transferRes;
                            transferRes.type = type;
                            transferRes.disk = diskId;
                            transferRes.localFilePath = localFilePath;
                            transferRes.remoteFilePath = remoteFilePath;
                            transferRes.res = ResultCode.ERROR_PARAM;

                            // Mark transfer to be stopped and delete temporal file
                            StopTransfer(true);

                            fileTransferResult?.Invoke(transferRes);
                        }

                        // Handle the states of the file transfer
                        switch (status)
                        {
                            case TransferStatus.SENDING:
                                // currentChunk stays 0 until an accept arrives;
                                // ProcessCommandAccept sets it to 1 together with SENDING.
                                if (currentChunk == 0)
                                {
                                    // Not requested new chunk yet. Just wait
                                }
                                else if (currentChunk > totalChunks)
                                {
                                    //*** Transfer concluded successfully ***//
                                    // Notify transfer finished
                                    FileTransferResult transferRes;
                                    // Reached once the ACK for the last chunk moves currentChunk
                                    // past totalChunks, for example to 4 when totalChunks is 3.
                                    transferRes.type = type;
                                    transferRes.disk = diskId;
                                    transferRes.localFilePath = localFilePath;
                                    transferRes.remoteFilePath = remoteFilePath;
                                    transferRes.res = ResultCode.SUCCESS;

                                    // Mark transfer to be stopped
                                    StopTransfer();

                                    fileTransferResult?.Invoke(transferRes);
                                }
                                else if (currentChunk != lastSentChunk)
                                {
                                    // Calculate number of bytes of current chunk
                                    uint currentChunkSize = filesize - ((currentChunk - 1) * chunkBytes);
                                    // The chunk size is filesize minus the bytes of earlier
                                    // chunks, capped at chunkBytes. With filesize 2500 and
                                    // chunkBytes 1024, chunk 1 gives 2500 and is capped to 1024,
                                    // and chunk 3 gives 2500 - 2048 = 452.
                                    if (currentChunkSize > chunkBytes)
                                    {
                                        currentChunkSize = chunkBytes;
                                    }

                                    // Debug
                                    if (currentChunkSize < 1024)
                                    {
                                        Console.WriteLine("ULTIMO CHUNK");
                                    }

                                    // Allocate memory for next chunk, including header
                                    Byte[] chunk = new Byte[currentChunkSize + 8];

                                    // Fill chunk header
                                    SendCommandPetition petition = new SendCommandPetition();
                                    // The frame holds the transfer UID in bytes 0-3, the chunk
                                    // index in bytes 4-7, and then the data slice from fileBuffer
                                    // at (currentChunk - 1) * chunkBytes. Recording the index in
                                    // lastSentChunk afterwards keeps later passes from sending the
                                    // same chunk again while its ACK is pending.
                                    Array.Copy(BitConverter.GetBytes(transferUid), 0, chunk, 0, 4);               // Append valid file transfer UID
                                    Array.Copy(BitConverter.GetBytes(currentChunk), 0, chunk, 4, 4);              // Append Chunk index (starting at 1)
                                    Array.Copy(fileBuffer, (currentChunk - 1) * chunkBytes, chunk, 8, currentChunkSize);
                                    
                                    // Notify event:
                                    if (fileCommandEvent != null)
                                    {
                                        petition.commandType = CallaviaCommandTypes.CMD_TYPE_FILE;
                                        petition.commandCode = CallaviaCommands.CMD_FILE_DATA;
                                        petition.payload = chunk;
                                        fileCommandEvent(petition);
                                    }

                                    // Chunk has been sent
                                    lastSentChunk = currentChunk;
                                }
                                break;

                            case TransferStatus.RECEIVING:
                                // On reads, currentChunk is the next chunk expected and
                                // ProcessCommandData advances it, so passing totalChunks means
                                // every chunk was written.
                                if (currentChunk > totalChunks)
                                {
                                    //*** Transfer concluded successfully ***//
                                    // Notify transfer finished
                                    FileTransferResult transferRes;
                                    transferRes.type = type;
                                    transferRes.disk = diskId;
                                    transferRes.localFilePath = localFilePath;
                                    transferRes.remoteFilePath = remoteFilePath;
                                    transferRes.res = ResultCode.SUCCESS;

                                    // Mark transfer to be stopped
                                    StopTransfer();

                                    fileTransferResult?.Invoke(transferRes);
                                }
                                else if ((DateTime.Now - lastPacketTimestamp).TotalMilliseconds < 25)
                                {
                                    // Last data request just sent. Don't ask again until a minimum time elapsed
                                }
                                else if (++this.readChunkRetries > 10)
                                {
                                    // Retries sending CMD_FILE_DATA_REQUEST command have expired.
                                    // Notify transfer finished
                                    FileTransferResult transferRes;
                                    // readChunkRetries is raised only when the 25 ms gap has
                                    // passed, and each written chunk resets it. A chunk therefore
                                    // gets up to 10 requests, and the 11th attempt without
                                    // progress ends the transfer with ERROR_TIMEOUT.
                                    transferRes.type = type;
                                    transferRes.disk = diskId;
                                    transferRes.localFilePath = localFilePath;
                                    transferRes.remoteFilePath = remoteFilePath;
                                    transferRes.res = ResultCode.ERROR_TIMEOUT;

                                    // Mark transfer to be stopped and delete temporal file
                                    StopTransfer(true);

                                    fileTransferResult?.Invoke(transferRes);
                                }
                                else
                                {
                                    // Send data request
                                    SendCommandPetition petition = new SendCommandPetition();
                                    // The request frame is the 4-byte UID followed by the index of
                                    // the chunk wanted. The timestamp is taken whether or not a
                                    // listener receives the request.
                                    Byte[] payload = new Byte[8];
                                    Array.Copy(BitConverter.GetBytes(transferUid), 0, payload, 0, 4);
                                    Array.Copy(BitConverter.GetBytes(currentChunk), 0, payload, 4, 4);
                                    lastPacketTimestamp = DateTime.Now;

                                    if (fileCommandEvent != null)
                                    {
                                        petition.commandType = CallaviaCommandTypes.CMD_TYPE_FILE;
                                        petition.commandCode = CallaviaCommands.CMD_FILE_DATA_REQUEST;
                                        petition.payload = payload;
                                        fileCommandEvent(petition);

                                        Console.WriteLine("REQUEST FILE CHUNK " + currentChunk + " of " + totalChunks);
                                    }
                                }
                                break;

                            case TransferStatus.ABORTED_BY_USER:
                                {
                                    // New state from User Interface. Notify Gateway
                                    sendFileTransferAbort();

                                    // Runs on the pass after abortFileTransfer: the peer is told
                                    // first, then the ERROR_ABORTED result is built from fields
                                    // that StopTransfer is about to clear.
                                    FileTransferResult transferRes;
                                    transferRes.type = type;
                                    transferRes.disk = diskId;
                                    transferRes.localFilePath = localFilePath;
                                    transferRes.remoteFilePath = remoteFilePath;
                                    transferRes.res = ResultCode.ERROR_ABORTED;

                                    // Mark transfer to be stopped and delete temporal file
                                    StopTransfer(true);

                                    fileTransferResult?.Invoke(transferRes);
                                }
                                break;

                            case TransferStatus.IDLE:
                                // Nothing to do
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception in a pass drops status to IDLE, so later passes stop
                        // acting on the transfer. The other transfer fields are left as they were,
                        // and no result is reported.
                        status = TransferStatus.IDLE;
                        Console.WriteLine("Error en FileTransferThread: " + ex.Message);
                    }

                    // Update progress status
                    UpdateTransferProgress();

                    // This short pause limits how fast the loop spins when fileEvent is set
                    // repeatedly.
                    Thread.Sleep(5);
                }
            }


            /// <summary>
            /// Starts an upload of filesize bytes that must already be in fileBuffer, since the
            /// request's CRC16 and every chunk are read from that buffer. Status stays IDLE until
            /// the peer's accept switches it to SENDING.
            /// </summary>
            private ResultCode startFileTX(UInt32 filesize, UInt16 chunkBytes, string localFilePath, DestinationDisk diskId, string remoteFilePath)
            {
                // Check arguments
                if (filesize == 0)
                {
                    return ResultCode.ERROR_PARAM;
                }
                if (chunkBytes == 0)
                {
                    return ResultCode.ERROR_PARAM;
                }
                if (localFilePath == null)
                {
                    return ResultCode.ERROR_PARAM;
                }
                if (localFilePath == String.Empty)
                {
                    return ResultCode.ERROR_PARAM;
                }
                if (localFilePath.Length > MAX_FILEPATH_LENGTH)
                {
                    return ResultCode.ERROR_PARAM;
                }
                if (remoteFilePath == null)
                {
                    return ResultCode.ERROR_PARAM;
                }
                if (remoteFilePath == String.Empty)
                {
                    return ResultCode.ERROR_PARAM;
                }
                // The request reserves MAX_FILEPATH_LENGTH bytes for the remote path. This check
                // counts characters, while the copy into the request cuts the UTF-8 bytes at the
                // same limit.
                if (remoteFilePath.Length > MAX_FILEPATH_LENGTH)
                {
                    return ResultCode.ERROR_PARAM;
                }

                // Check transfer is not running
                if (status != TransferStatus.IDLE)
                {
                    // Busy means status is SENDING, RECEIVING or ABORTED_BY_USER.
                    return ResultCode.ERROR_BUSY;
                }

                // Generate new UID (random number including 0)
                transferUid = (UInt32)random.Next(Int32.MinValue + 1, Int32.MaxValue);

                // Store arguments
                this.filesize = filesize;
                // The UID drawn above comes from Next(Int32.MinValue + 1, Int32.MaxValue), which
                // yields -2147483647 to 2147483646 reinterpreted as UInt32. So 0 is possible, but
                // 0x7FFFFFFF and 0x80000000 never occur.
                this.lastSentChunk = 0;
                this.chunkBytes = chunkBytes;
                this.currentChunk = 0;
                this.readChunkRetries = 0;
                // This is ceiling division. 2500 bytes in 1024-byte chunks gives 2 full chunks
                // plus one for the 452-byte remainder, so totalChunks is 3; an exact multiple such
                // as 2048 gives 2.
                this.totalChunks = filesize / chunkBytes;   // Calculate num of full chunks in the file (not including last chunk)
                if ((filesize % chunkBytes) != 0)
                {
                    this.totalChunks += 1;                  // Last chunk
                }
                this.localFilePath = localFilePath;
                this.diskId = diskId;
                this.remoteFilePath = remoteFilePath;
                // type must be set before the request is built, because sendFileTransferRequest
                // reads it to decide whether to include the CRC16 of fileBuffer.
                type = TransferType.FILE_WRITE;

                // Send CMD_FILE_TRANSFER_REQUEST for file transfer
                this.sendFileTransferRequest();

                // Generate File Thread event
                fileEvent.Set();

                return ResultCode.SUCCESS;
            }


            /// <summary>
            /// Starts a download into localFilePath. Size and chunk count stay 0 until the peer's
            /// accept supplies them. chunkBytes stays 0 because received chunks are written as they
            /// arrive and their length comes from each data frame.
            /// </summary>
            private ResultCode startFileRX(string localFilePath, DestinationDisk diskId, string remoteFilePath)
            {
                // Check arguments
                if (localFilePath == null)
                {
                    return ResultCode.ERROR_PARAM;
                }
                if (localFilePath == String.Empty)
                {
                    return ResultCode.ERROR_PARAM;
                }
                if (localFilePath.Length > MAX_FILEPATH_LENGTH)
                {
                    return ResultCode.ERROR_PARAM;
                }
                if (remoteFilePath == null)
                {
                    return ResultCode.ERROR_PARAM;
                }
                if (remoteFilePath == String.Empty)
                {
                    return ResultCode.ERROR_PARAM;
                }
                if (remoteFilePath.Length > MAX_FILEPATH_LENGTH)
                {
                    return ResultCode.ERROR_PARAM;
                }

                // Check transfer is not running
                if (status != TransferStatus.IDLE)
                {
                    return ResultCode.ERROR_BUSY;
                }

                // Generate new UID (random number including 0)
                transferUid            = (UInt32)random.Next(Int32.MinValue + 1, Int32.MaxValue);

                // Initialize file transfer parameters
                filesize               = 0;
                lastSentChunk          = 0;
                chunkBytes             = 0;
                currentChunk           = 0;
                readChunkRetries       = 0;
                totalChunks            = 0;
                this.localFilePath     = localFilePath;
                this.diskId            = diskId;
                this.remoteFilePath    = remoteFilePath;
                // With type FILE_READ, the request carries filesize 0, totalChunks 0 and a zero
                // CRC.
                type                   = TransferType.FILE_READ;

                // Send CMD_FILE_TRANSFER_REQUEST for file transfer
                this.sendFileTransferRequest();

                // Generate File Thread event
                this.fileEvent.Set();

                return ResultCode.SUCCESS;
            }


            /// <summary>
            /// The request puts the UID at 0, type at 4 and disk at 5, then the remote path as
            /// UTF-8 from 6, zero-padded to MAX_FILEPATH_LENGTH bytes. Filesize, totalChunks and a
            /// 16-bit CRC follow. ProcessCommandAccept reads filesize at 262 and totalChunks at
            /// 266, which matches this layout when MAX_FILEPATH_LENGTH is 256.
            /// </summary>
            private void sendFileTransferRequest()
            {
                SendCommandPetition petition = new SendCommandPetition();

                // Build CMD_FILE_TRANSFER_REQUEST
                UInt16 cmdIndex = 0;
                callavia_command nexoHelper = new callavia_command();
                Byte[] payload = new Byte[CMD_FILE_TRANSFER_REQUEST_PAYLOAD_SIZE];

                Array.Copy(BitConverter.GetBytes(transferUid), 0, payload, cmdIndex, 4); cmdIndex += 4;
                payload[cmdIndex] = (Byte)type; cmdIndex += 1;
                payload[cmdIndex] = (Byte)diskId; cmdIndex += 1;
                Byte[] remotePathBytes = Encoding.UTF8.GetBytes(remoteFilePath);
                // Longer paths are cut at MAX_FILEPATH_LENGTH bytes. cmdIndex advances by the full
                // field width regardless, so the later fields keep fixed offsets.
                Array.Copy(remotePathBytes, 0, payload, cmdIndex, Math.Min(remotePathBytes.Length, MAX_FILEPATH_LENGTH)); cmdIndex += MAX_FILEPATH_LENGTH;
                Array.Copy(BitConverter.GetBytes(filesize), 0, payload, cmdIndex, 4); cmdIndex += 4;
                Array.Copy(BitConverter.GetBytes(totalChunks), 0, payload, cmdIndex, 4); cmdIndex += 4;
                if (type == TransferType.FILE_WRITE)
                {
                    // The CRC16 covers the first filesize bytes of fileBuffer, the same bytes the
                    // chunks carry.
                    Array.Copy(BitConverter.GetBytes(nexoHelper.CalculateCRC16(fileBuffer, (int)filesize)), 0, payload, cmdIndex, 2); cmdIndex += 2;
                }
                else
                {
                    Array.Copy(BitConverter.GetBytes((UInt16)0), 0, payload, cmdIndex, 2); cmdIndex += 2;
                }
                // Without a listener the request is built but not sent.
                if (fileCommandEvent != null)
                {
                    petition.commandType = CallaviaCommandTypes.CMD_TYPE_FILE;
                    petition.commandCode = CallaviaCommands.CMD_FILE_TRANSFER_REQUEST;
                    petition.payload = payload;
                    fileCommandEvent(petition);
                }
            }

            /// <summary>
            /// The abort goes to the peer with an empty payload, so it carries no UID.
            /// </summary>
            private void sendFileTransferAbort()
            {
                SendCommandPetition petition = new SendCommandPetition();

                // Build CMD_FILE_TRANSFER_ABORT
                if (fileCommandEvent != null)
                {
                    petition.commandType = CallaviaCommandTypes.CMD_TYPE_FILE;
                    petition.commandCode = CallaviaCommands.CMD_FILE_TRANSFER_ABORT;
                    petition.payload = new Byte[0];
                    fileCommandEvent(petition);
                }
            }

            /// <summary>
            /// The accept echoes the request frame. It must be exactly
            /// CMD_FILE_TRANSFER_REQUEST_PAYLOAD_SIZE bytes and carry the same UID, type and disk,
            /// or it is ignored and the transfer keeps waiting.
            /// </summary>
            private void ProcessCommandAccept(Byte[] payload, UInt16 payloadSize)
            {
                // Check transfer UID
                if (payloadSize != CMD_FILE_TRANSFER_REQUEST_PAYLOAD_SIZE)
                {
                    return;
                }
                if (payload == null)
                {
                    return;
                }
                if (transferUid != BitConverter.ToUInt32(payload, 0))
                {
                    return;
                }

                // Check transfer type
                if ((byte)type != payload[4])
                {
                    return;
                }

                // Check transfer disk
                if ((byte)diskId != payload[5])
                {
                    return;
                }

                // For an upload, the peer must confirm the size and chunk count that were sent; a
                // mismatch is dropped without any report.
                if (type == TransferType.FILE_WRITE)
                {
                    // Check file size
                    if (filesize != BitConverter.ToUInt32(payload, 262))
                    {
                        return;
                    }

                    // Check chunks to send
                    if (totalChunks != BitConverter.ToUInt32(payload, 266))
                    {
                        return;
                    }

                    // Set file transfer states
                    currentChunk = 1;
                    readChunkRetries = 0;
                    status = TransferStatus.SENDING;
                }
                else if (type == TransferType.FILE_READ)
                {
                    // Get file size
                    filesize = BitConverter.ToUInt32(payload, 262);

                    // Get chunks to send
                    totalChunks = BitConverter.ToUInt32(payload, 266);

                    // Set file transfer states
                    currentChunk = 1;
                    // The size and chunk count just adopted come from the peer's frame unchecked.
                    // With totalChunks 0, the next pass finds currentChunk 1 already past it and
                    // reports success at once.
                    readChunkRetries = 0;
                    status = TransferStatus.RECEIVING;
                }
            }

            /// <summary>
            /// Reports ERROR for whatever transfer is current; the payload is not read, and the
            /// transfer fields are not reset here.
            /// </summary>
            private void ProcessCommandDeny(Byte[] payload, UInt16 payloadSize)
            {
                // Notify transfer denied
                FileTransferResult transferRes;
                transferRes.type = type;
                transferRes.disk = diskId;
                transferRes.localFilePath = localFilePath;
                transferRes.remoteFilePath = remoteFilePath;
                transferRes.res = ResultCode.ERROR;

                this.fileTransferResult?.Invoke(transferRes);
            }

            /// <summary>
            /// Only flags the abort; FileTransferThread reports it as ERROR_PARAM on its next pass.
            /// </summary>
            private void ProcessCommandAbort(Byte[] payload, UInt16 payloadSize)
            {
                // Mark transfer to be aborted
                abortTransfer = true;
            }

            /// <summary>
            /// Writes one received chunk. Frames are dropped unless status is RECEIVING, the UID
            /// matches and the index equals the expected chunk. Duplicates and out-of-order chunks
            /// are therefore ignored, and the thread requests the expected chunk again.
            /// </summary>
            private void ProcessCommandData(Byte[] payload, UInt16 payloadSize)
            {
                // Check packet size
                if (payloadSize < 8)
                {
                    return;
                }

                // Check payload
                if (payload == null)
                {
                    return;
                }

                // Check transfer is running
                if (status != TransferStatus.RECEIVING)
                {
                    return;
                }

                // Check transfer UID
                if (transferUid != BitConverter.ToUInt32(payload, 0))
                {
                    return;
                }

                // This local shadows the field of the same name, which is why the field is
                // accessed as this.currentChunk.
                UInt32 currentChunk = BitConverter.ToUInt32(payload, 4);
                if (this.currentChunk != currentChunk)
                {
                    return;
                }

                // The written length is payload.Length - 8, taken from the array itself rather
                // than from payloadSize, so the array must hold exactly the header plus data.
                try
                {
                    // The first chunk replaces any content already in the local file. Later chunks
                    // are appended to it.
                    using (FileStream stream = new FileStream(localFilePath, (currentChunk == 1) ? FileMode.Create : FileMode.Append, FileAccess.Write))
                    {
                        // Add remaining bytes in a stream
                        stream.Write(payload, 8, payload.Length - 8);
                        stream.Close();
                    }
                }
                catch (Exception)
                {
                    // Just ignore chunk since file could not be written to disk
                    return;
                }

                // Chunk has been written to file
                lastSentChunk = this.currentChunk;

                // Move to next chunk
                this.currentChunk += 1;
                // A failed write returns before this point, so that chunk is requested again and
                // counts toward the retry limit; a successful write clears the count for the next
                // chunk. On reads, lastSentChunk set above is the number of chunks written, which
                // feeds the progress value.
                readChunkRetries = 0;
            }

            /// <summary>
            /// Stops without deleting any file.
            /// </summary>
            private void StopTransfer()
            {
                StopTransfer(false);
            }

            /// <summary>
            /// Resets the transfer fields and returns status to IDLE. A file is deleted only for
            /// reads, where localFilePath is the partly written download; the local file of an
            /// upload is left alone. Delete errors are swallowed so the reset still runs.
            /// </summary>
            private void StopTransfer(bool deleteTempFile)
            {
                // Delete local file
                try
                {
                    if ((deleteTempFile) && (this.type == TransferType.FILE_READ))
                    {
                        System.IO.File.Delete(this.localFilePath);
                    }
                }
                catch (Exception)
                {
                }

                // Reset File Transfer variables
                type = default;
                transferUid = default;
                filesize = default;
                // chunkBytes goes back to MAX_BYTES_PER_CHUNK rather than 0.
                chunkBytes = MAX_BYTES_PER_CHUNK;
                currentChunk = default;
                totalChunks = default;
                lastSentChunk = default;
                readChunkRetries = default;
                diskId = default;
                remoteFilePath = String.Empty;
                localFilePath = String.Empty;
                transferProgress = 0;
                abortTransfer = false;
                status = TransferStatus.IDLE;
            }

            /// <summary>
            /// Progress is a percentage of lastSentChunk over totalChunks: 2 of 3 chunks gives 100
            /// * 0.667, truncated to 66. IDLE or a chunk count of 0 gives 0, and the cap keeps the
            /// byte at 100 at most.
            /// </summary>
            private void UpdateTransferProgress()
            {
                if ((status == TransferStatus.IDLE) || (totalChunks == 0))
                {
                    this.transferProgress = 0;
                }
                else
                {
                    this.transferProgress = (byte)(100 * ((double)this.lastSentChunk / this.totalChunks));

                    if (this.transferProgress > 100)
                    {
                        this.transferProgress = 100;
                    }
                }
            }
        }
        // ---------------------------------------------------------------

        // From C++ -> File Transfer Pack <-------------------------> END

        [StructLayout(LayoutKind.Sequential)]
        private struct SendCommandPetition
        {
            /// <summary>
            /// Holds one outgoing command handed to fileCommandEvent. payload holds the frame for
            /// that command, such as 8 bytes for a data request or the full request layout for
            /// CMD_FILE_TRANSFER_REQUEST.
            /// </summary>
            public CallaviaCommandTypes commandType;
            public CallaviaCommands commandCode;
            public Byte[] payload;
        }

        /// <summary>
        /// Packs a date and time into six bytes, with the year stored as an offset from 2000.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct DateTimeFlash
        {
            public Byte Year;   // From 0=2000, up to 99=2099?
            public Byte Month;  // From 1->January to 12->December
            public Byte Day;    // From 1 up to 31
            public Byte Hour;   // From 0 up to 23
            public Byte Minute; // From 0 up to 59
            public Byte Second; // From 0 up to 59

            /// <summary>
            /// Returns one fixed fallback value whenever a field is out of range. A Year byte can
            /// reach 255, which gives 2255 and passes the year test. Month 2 with Day 30 fails the
            /// DaysInMonth check, and Hour 24 fails the hour test.
            /// </summary>
            public DateTime ToDateTime()
            {
                try
                {
                    int fullYear = 2000 + Year;

                    // Verifies ranges
                    if (fullYear < 2000 || fullYear > DateTime.MaxValue.Year ||
                        Month < 1 || Month > 12 ||
                        Day < 1 || Day > DateTime.DaysInMonth(fullYear, Month) || // DateTime.DaysInMonth(Year, month) checks bissextile
                        Hour > 23 || Minute > 59 || Second > 59)
                    {
                        // Corrupted values, returns fallback DateTime Value (01/01/2020 00:00:00)
                        return new DateTime(2020, 1, 1, 0, 0, 0);
                    }

                    return new DateTime(fullYear, Month, Day, Hour, Minute, Second);
                }
                catch
                {
                    // In case of error, return fallback DateTime Value
                    return new DateTime(2020, 1, 1, 0, 0, 0);
                }
            }
        }
                
        /// <summary>
        /// Holds one decoded log record; LOG_ENTRY_SIZE gives the record size as 16 bytes.
        /// </summary>
        public struct LogEntry
        {
            public const int LOG_ENTRY_SIZE = 16;
            public DateTime DateTime { get; set; }
            public LogEntryTypes EntryType { get; set; }
            public UInt16 EntryCode { get; set; }
            public UInt16 EntryIndex { get; set; }
            public string EntryText { get; set; }
        }

        #endregion
    }
}
