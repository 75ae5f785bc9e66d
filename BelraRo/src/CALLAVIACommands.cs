/*
 * Defines the numeric codes and small value sets used when exchanging messages with a device. It
 * contains a ushort command enum split into three numbered ranges, a flags enum of power-source
 * enables, byte-sized enums for PrioNet settings, and byte constants for a PrioNet runtime state.
 * Each underlying type fixes how many bits a value takes: 16 for commands, 32 for power flags and
 * 8 for the rest. System is imported for the Flags attribute.
 */
using System;

namespace BelraRo
{
    /// <summary>
    /// Declared without an access modifier, so it is internal to the assembly, unlike the public
    /// types below. Backed by ushort, so every code must stay at or below 65535. The ranges start
    /// at 1000, 10000 and 20000, which leaves room in each range for new codes without overlap.
    /// </summary>
    enum CallaviaCommands : ushort
    {
        // Client to Server commands
        CMD_SET_FACTORY_RESET = 1000,
        CMD_SET_RESTART = 1001,
        CMD_SET_SERIAL_NUMBER = 1002,
        CMD_SET_DEVICE_INFO = 1003,
        CMD_SET_NETWORK_CONFIG = 1004,
        CMD_SET_AUDIO_CONFIG = 1005,
        CMD_SET_ACSINET_CONFIG = 1006,
        CMD_SET_PTP_CONFIG = 1007,
        CMD_SET_AES_STATS_RESET = 1008,
        CMD_SET_GPIO_PORT_CONFIG = 1009,
        CMD_SET_GPIO_PIN_RUNTIME_STATUS = 1010,
        CMD_SET_GPIO_CLEAR_PIN_RUNTIME_STATUS = 1011,
        CMD_SET_ACSI_BUS_CONFIG = 1012,
        CMD_SET_SERIAL_PORT_CONFIG = 1013,
        CMD_SET_RUN_TEST = 1014,
        CMD_SET_CLEAR_DEVICE_LOG = 1015,
        CMD_SET_DEVICE_DATE_TIME = 1016,
        CMD_SET_RUNTIME_ADAU_MATRIX = 1017,
        CMD_SET_RUNTIME_INPUT_VOLUME = 1018,
        CMD_SET_RUNTIME_OUTPUT_VOLUME = 1019,
        CMD_SET_RUNTIME_INPUT_MUTE = 1020,
        CMD_SET_RUNTIME_OUTPUT_MUTE = 1021,
        CMD_SET_RUNTIME_DISABLE_RX_AES = 1022,
        CMD_SET_RUNTIME_DISABLE_TX_AES = 1023,
        CMD_SET_RUNTIME_AES_RX = 1024,
        CMD_SET_RUNTIME_AES_RX_ADV = 1025,
        CMD_SET_RUNTIME_AES_TX = 1026,
        CMD_SET_RUNTIME_AES_TX_ADV = 1027,
        CMD_SET_CLEAR_RUNTIME_AUDIO_CONFIG = 1028,
        CMD_SET_RUN_FILESYS_OPERATION = 1029,
        CMD_SET_ACSINET_HUB_CONFIG = 1030,
        CMD_SET_PIN_PWR_OUT = 1031,
        CMD_SET_RUNTIME_PILOT_TONES = 1032,
        CMD_SET_VIRTUAL_MIC_CONFIG = 1033,
        CMD_SET_ERASE_CONFIG_FLASH = 1034,
        CMD_SET_RUNTIME_INPUT_EQ = 1035,
        CMD_SET_RUNTIME_OUTPUT_EQ = 1036,
        CMD_SET_RUNTIME_INPUT_HPF = 1037,
        CMD_SET_RUNTIME_INPUT_LEVEL_DETECTOR = 1038,
        CMD_SET_ACSINET_CLUSTER_IDENTIFY = 1039,
        CMD_SET_RUNTIME_PRE_GAIN = 1040,
        CMD_SET_POWER_CONFIG = 1041,
        CMD_SET_NEOEVO_SYSTEM_CONFIG = 1042,
        CMD_SET_RESET_ERRORS = 1043,
        CMD_SET_PRIONET_CONFIG = 1044,
        CMD_SET_PRIONET_RUNTIME_INFO = 1045,
        CMD_SET_ACSINET_ZONE_MONITOR = 1046,


        // Server to Client commands
        CMD_GET_PING = 10000,
        /// <summary>
        /// Values run consecutively from 10000, and a code is identified only by its number.
        /// Renumbering an existing member changes which command it stands for.
        /// </summary>
        CMD_GET_DEVICE_INFO = 10001,
        CMD_GET_NETWORK_CONFIG = 10002,
        CMD_GET_AUDIO_CONFIG = 10003,
        CMD_GET_ACSINET_CONFIG = 10004,
        CMD_GET_PTP_CONFIG = 10005,
        CMD_GET_AES_RUNTIME_INFO = 10006,
        CMD_GET_ACSINET_DOMAIN_INFO = 10007,
        CMD_GET_AES_LITE_RUNTIME_INFO = 10008,
        CMD_GET_VUMETERS = 10009,
        CMD_GET_GPIO_PORT_CONFIG = 10010,
        CMD_GET_GPIO_PORT_RUNTIME_STATUS = 10011,
        CMD_GET_ACSI_BUS_CONFIG = 10012,
        CMD_GET_SERIAL_PORT_CONFIG = 10013,
        CMD_GET_TESTS_RESULTS = 10014,
        CMD_GET_LIVE_ERROR_FLAGS = 10015,
        CMD_GET_DEVICE_DATE_TIME = 10016,
        CMD_GET_ACSI_DISCOVERED_DEVICES = 10017,
        CMD_GET_POWER_RUNTIME_MEASURES = 10018,
        CMD_GET_RUNTIME_AUDIO_CONFIG = 10019,
        CMD_GET_ACSINET_HUB_CONFIG = 10020,
        CMD_GET_ETHERNET_STATISTICS = 10021,
        CMD_GET_LIVE_MONITOR = 10022,
        CMD_GET_VIRTUAL_MIC_CONFIG = 10023,
        CMD_GET_ACSINET_CLUSTER_RUNTIME_INFO = 10024,
        CMD_GET_ACSINET_TALK_MONITOR = 10025,
        CMD_GET_ACSINET_RUNTIME_IP_LIST = 10026,
        CMD_GET_POWER_CONFIG = 10027,
        CMD_GET_NEOEVO_SYSTEM_CONFIG = 10028,
        CMD_GET_PRIONET_CONFIG = 10029,
        CMD_GET_PRIONET_RUNTIME_INFO = 10030,
        CMD_GET_ZONE_AUDIO_MONITOR_STATUS = 10031,

        // File transfer messages
        CMD_FILE_TRANSFER_REQUEST = 20000,
        /// <summary>
        /// The last member, at 20005, has no trailing comma, so adding a member after it needs one.
        /// </summary>
        CMD_FILE_TRANSFER_ACCEPT = 20001,
        CMD_FILE_TRANSFER_DENY = 20002,
        CMD_FILE_TRANSFER_ABORT = 20003,
        CMD_FILE_DATA = 20004,
        CMD_FILE_DATA_REQUEST = 20005

    }

    /// <summary>
    /// The Flags attribute marks the members as combinable bits. Each enable occupies its own bit,
    /// so a configuration is their bitwise OR. For example, EnablePoe | EnableEpsMains = 1 + 8 = 9.
    /// </summary>
    [Flags]
    public enum PwrConfigFlags : uint
    {
        /// <summary>
        /// None is zero, meaning no source is enabled. HasFlag(None) returns true for any value, so
        /// test for it by equality instead.
        /// </summary>
        None            = 0u,
        EnablePoe       = 1u << 0,
        EnableJack24V   = 1u << 1,
        EnableCharger24V= 1u << 2,
        EnableEpsMains  = 1u << 3,
        EnableEpsCharger= 1u << 4,
        /// <summary>
        /// The highest bit used is bit 5 (value 32), so all six flags together equal 63.
        /// </summary>
        EnableEpsBatt   = 1u << 5,
    }

    /// <summary>
    /// These byte-backed enums each take one byte. Every one starts at zero, so a
    /// default-initialized field reads as its first member: DynamicFromMic, Rx, Standard or High.
    /// </summary>
    public enum PrioNetAcsiZoneMode : byte
    {
        DynamicFromMic = 0,
        DefaultMask = 1
    }

    public enum PrioNetRole : byte
    {
        Rx = 0,
        TxGpio = 1,
        TxAcsi = 2
    }


    public enum PrioNetStreamMode : byte
    {
        Standard = 0,
        Advanced = 1
    }

    public enum PrioNetGpioActivation : byte
    {
        High = 0,
        Low  = 1
    }

    // Runtime: "machine à états" (état wire)
    public static class PrioNetWireState
    {
        /// <summary>
        /// These are plain byte constants rather than an enum. A field holding the state is
        /// therefore an ordinary byte and can carry any value from 0 to 255, not only these five.
        /// Empty equals a default byte.
        /// </summary>
        public const byte Empty = 0;
        public const byte Idle = 1;
        public const byte Talking = 2;
        public const byte Unlink = 3;
        public const byte Receiving = 4;
    }

}
