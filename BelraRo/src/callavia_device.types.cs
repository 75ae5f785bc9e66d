using System;

namespace BelraRo
{
    public static class firmware
    {
        public enum SWITCH_PORT_NUMBER
        {
            PORT_1,
            PORT_2,
            PORT_MCU,
            TOTAL_PORT
        }

        public enum eApCodecCode : byte
        {
            L24_1ms = 1
        }
    }

    public partial class callavia_device : IDisposable
    {
        /// <summary>
        /// Local UI access levels (1 to 6); nothing about them travels on the wire.
        /// </summary>
        public enum AccessLevel : byte
        {
            OPERATIONS_PLUS = 2,
            CUSTOM = 6
        }

        public enum DeviceModels : byte
        {
            NEXO = (byte)MELDAREL_Device_Types.MELDAREL_DEV_TYPE_NEXO
        }

        /// <summary>
        /// The first byte of the AES runtime replies: which block of ports the reply holds.
        /// </summary>
        private enum CallaviaAesRuntimeStatus : byte
        {
            PORT1_4 = 0,
            PORT5_8 = 1,
            PORT9_12 = 2,
            PORT13_16 = 3
        }

        private enum audioDataVersions : byte
        {
            VUMETERS = 1
        }

        /// <summary>
        /// Same bits as DspAdvConfig_t.FLAG_ATTENUATOR and FLAG_BOOST.
        /// </summary>
        [Flags]
        private enum inputPreGain_flags : byte
        {
            LENS_AUTO = DspAdvConfig_t.FLAG_ATTENUATOR,
            LENS_MUTED = DspAdvConfig_t.FLAG_BOOST
        }

        private enum SERIAL_TEST_TYPE : UInt32
        {
            SERIAL_TEST_LOOP = 0,
            SERIAL_TEST2A = 1,
            SERIAL_TEST2B = 2,
            SERIAL_TESLOOP = 3
        }

        private struct DateTime_s
        {
            public const int Length = 8;
        }

        public enum ZoneAudioMonitorStatus : byte
        {
            IDLE = 0,
            ACTIVE = 1,
            PRIONET_TIMEOUT = 2
        }

        public struct ZoneAudioMonitorStatus_t
        {
            public ZoneAudioMonitorStatus Status;
            public UInt16 ZoneId;
            public string RxStreamAddress;
            public UInt16 RxPort;
            public string TxMulticastAddress;
            public UInt16 TxPort;
            public UInt32 MonitorUptimeSeconds;
        }

        /// <summary>
        /// One module of an exported configuration file.
        /// </summary>
        public class jsonInfo
        {
            public Byte[] Payload { get; set; }
            public int Length { get; set; }
            public string Hash { get; set; }

            public jsonInfo()
            {
            }

            public jsonInfo(Byte[] payload, int length, string hash)
            {
                Payload = payload;
                Length = length;
                Hash = hash;
            }
        }
    }
}

namespace infocard_extractor
{
    /// <summary>
    /// Reads the header at the start of a firmware file: byte 0 is the device model code
    /// (MELDAREL_Device_Types), bytes 1..32 the firmware version text (ASCII, NUL-padded, for
    /// example "v01.04.01.00").
    /// </summary>
    public static class infocardExtractor
    {
        private const int FW_VERSION_TEXT_LEN = 32;

        public struct infocard_handy_t
        {
            public byte devModelCode;
            public string fwVerText;
        }

        public static bool extractInfocardFromBin(string filepath, ref infocard_handy_t infocard)
        {
            try
            {
                byte[] header = new byte[1 + FW_VERSION_TEXT_LEN];
                using (var stream = System.IO.File.OpenRead(filepath))
                {
                    if (stream.Read(header, 0, header.Length) < header.Length)
                    {
                        return false;
                    }
                }
                infocard.devModelCode = header[0];
                infocard.fwVerText = System.Text.Encoding.ASCII.GetString(header, 1, FW_VERSION_TEXT_LEN).Split('\0')[0];
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
