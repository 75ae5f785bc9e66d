using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace BelraRo
{
    /// <summary>
    /// PrioNet settings. The wire layout is this marshalled layout, little-endian, 53 bytes:
    /// StructVer, StructSize, General (12), Rx (11), Tx.Gpio (13), Tx.Acsi (13).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct PrioNetConfig
    {
        /// <summary>
        /// FromBytes copies these as read and does not compare them with SIZE; ToBytes writes
        /// whatever the caller set.
        /// </summary>
        public UInt16 StructVer;
        public UInt16 StructSize;
        public GeneralConfig General;
        public RxConfig Rx;
        public TxConfig Tx;

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct GeneralConfig
        {
            public byte Enabled;
            public byte EnableSupervision;
            public byte Role;
            public byte DeviceCount;
            public byte StreamMode;
            public byte StreamId;
            /// <summary>
            /// SizeConst only affects Marshal; the serializer writes and reads the 4 bytes itself,
            /// whatever the array length.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] MulticastAddr;
            public UInt16 StreamUdpPort;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct RxConfig
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] RxChannelMask;
            public byte RxAudioOutput;
            public byte RxGpioOutputId;
            public byte RxGpioOutputActivationValue;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct TxConfig
        {
            public TxGpioConfig Gpio;
            public TxAcsiConfig Acsi;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct TxGpioConfig
        {
            public byte TxAudioSource;
            public byte GpioTriggerInputId;
            public byte GpioTriggerActivationValue;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] GpioTriggerChannelMask;
            public UInt16 GpioTriggerTalkTimeoutSec;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct TxAcsiConfig
        {
            public byte AcsiMicAddress;
            public byte AcsiTriggerButtonId;
            public byte AcsiZoneSelectionMode;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] AcsiDefaultChannelMask;
            public UInt16 AcsiTalkTimeoutSec;
        }

        /// <summary>
        /// One entry per GPIO1..GPIO8 (index 0 is GPIO1). Only an enabled config reserves a pin:
        /// the Rx output pin or the Tx GPIO trigger pin. 0 or a number above 8 reserves nothing.
        /// </summary>
        public static bool[] GetGpioPinsReservedByPrioNet(in PrioNetConfig config)
        {
            bool[] usedGpio = new bool[8];
            // pin stays 0 for the TxAcsi role or an unknown role, so such a config reserves no
            // GPIO even when enabled.
            byte pin = 0;

            if (config.General.Enabled == 0)
            {
                return usedGpio;
            }
            if (config.General.Role == (byte)PrioNetRole.Rx)
            {
                pin = config.Rx.RxGpioOutputId;
            }
            else if (config.General.Role == (byte)PrioNetRole.TxGpio)
            {
                pin = config.Tx.Gpio.GpioTriggerInputId;
            }
            // Example: pin 3 marks index 2, GPIO3.
            if (pin >= 1 && pin <= usedGpio.Length)
            {
                usedGpio[pin - 1] = true;
            }
            return usedGpio;
        }

        /// <summary>
        /// Name of the service already using a UDP port, or null when the port is free.
        /// </summary>
        public static string GetReservedUdpPortService(UInt16 port)
        {
            // Case labels must be distinct constants, so the two device port constants cannot
            // equal each other or 60001/60002 without a compile error.
            switch (port)
            {
                case callavia_device.AES67_DEFAULT_UDP_PORT:
                    return "AES67 audio";
                case callavia_device.DEFAULT_UDP_PORT:
                    return "Device control";
                case 60001:
                case 60002:
                    return "Device discovery";
                default:
                    return null;
            }
        }

        /// <summary>
        /// Audio channels PrioNet drives while enabled. Rx plays the stream received on AES Rx1 to
        /// the output RxAudioOutput selects (1 = channel 1, 2 = ACSI). Tx sends on AES Tx2 the
        /// input TxAudioSource selects (Tx GPIO) or the ACSI input (Tx ACSI).
        /// </summary>
        public static PrioNetAudioChannelLocks GetAudioChannelLocks(ref PrioNetConfig config, ref callavia_device.VirtualMicConfig_t virtualMic)
        {
            PrioNetAudioChannelLocks locks = new PrioNetAudioChannelLocks();

            if (config.General.Enabled == 0)
            {
                return locks;
            }
            if (config.General.Role == (byte)PrioNetRole.Rx)
            {
                locks.BlockInput3AesRx1 = true;
                // An RxAudioOutput other than 1 or 2 locks no output, but AES Rx1 stays locked.
                locks.BlockOutput1Ch1 = config.Rx.RxAudioOutput == 1;
                locks.BlockOutput2Acsi = config.Rx.RxAudioOutput == 2;
            }
            else if (config.General.Role == (byte)PrioNetRole.TxGpio)
            {
                // A TxAudioSource other than 1 or 2 locks no input, while AES Tx2 stays locked.
                locks.BlockInput1Ch1 = config.Tx.Gpio.TxAudioSource == 1;
                locks.BlockInput2Acsi = config.Tx.Gpio.TxAudioSource == 2;
                locks.BlockOutput4AesTx2 = true;
            }
            else if (config.General.Role == (byte)PrioNetRole.TxAcsi)
            {
                // TxAudioSource is ignored in this role; the ACSI input is always locked.
                locks.BlockInput2Acsi = true;
                locks.BlockOutput4AesTx2 = true;
            }
            return locks;
        }
    }

    public struct PrioNetAudioChannelLocks
    {
        public bool BlockInput1Ch1;
        public bool BlockInput2Acsi;
        public bool BlockInput3AesRx1;
        public bool BlockOutput1Ch1;
        public bool BlockOutput2Acsi;
        public bool BlockOutput4AesTx2;
    }

    public static class PrioNetRoleHelper
    {
        public static bool IsTx(byte role)
        {
            // Rx and any unknown role count as not Tx.
            return role == (byte)PrioNetRole.TxGpio || role == (byte)PrioNetRole.TxAcsi;
        }
    }

    /// <summary>
    /// Channel masks are 8 bytes, little-endian: channel id 1..64 is bit (id - 1).
    /// </summary>
    public static class PrioNetChannelMask
    {
        public static UInt64 BytesToUInt64(byte[] mask)
        {
            // BitConverter reads in the machine's byte order, so bit (id - 1) of the result
            // matches IsChannelSet only on little-endian hosts. A mask shorter than 8 bytes throws
            // ArgumentException.
            return BitConverter.ToUInt64(mask, 0);
        }

        public static bool IsChannelSet(byte[] mask, int id)
        {
            // id is not range-checked. Ids 1..64 fit an 8-byte mask, and id 65 indexes byte 8 and
            // throws IndexOutOfRangeException. Example: id 10 is byte 1, bit 1 (0x02).
            return (mask[(id - 1) / 8] & (1 << ((id - 1) % 8))) != 0;
        }

        public static void SetChannel(byte[] mask, int id, bool on)
        {
            if (on)
            {
                mask[(id - 1) / 8] |= (byte)(1 << ((id - 1) % 8));
            }
            else
            {
                // Example: clearing id 10 uses ~0x02, which the byte cast keeps as 0xFD, so the
                // other bits of byte 1 are unchanged.
                mask[(id - 1) / 8] &= (byte)~(1 << ((id - 1) % 8));
            }
        }
    }

    public static class PrioNetConfigSerializer
    {
        public const int SIZE = 53;

        /// <summary>
        /// Writes the 53-byte layout; a null mask or address is written as zeros.
        /// </summary>
        public static byte[] ToBytes(PrioNetConfig config)
        {
            // BinaryWriter writes integers little-endian on every platform, which matches the wire
            // layout. The encoding goes unused because no strings are written.
            using (var stream = new MemoryStream())
            using (var writer = new BinaryWriter(stream, Encoding.UTF8))
            {
                writer.Write(config.StructVer);
                writer.Write(config.StructSize);
                writer.Write(config.General.Enabled);
                writer.Write(config.General.EnableSupervision);
                writer.Write(config.General.Role);
                writer.Write(config.General.DeviceCount);
                writer.Write(config.General.StreamMode);
                writer.Write(config.General.StreamId);
                // A non-null array shorter than 4 makes Write throw ArgumentException, and only
                // the first 4 bytes of a longer one are written. The 8-byte masks below follow the
                // same rule.
                writer.Write(config.General.MulticastAddr ?? new byte[4], 0, 4);
                writer.Write(config.General.StreamUdpPort);
                writer.Write(config.Rx.RxChannelMask ?? new byte[8], 0, 8);
                writer.Write(config.Rx.RxAudioOutput);
                writer.Write(config.Rx.RxGpioOutputId);
                writer.Write(config.Rx.RxGpioOutputActivationValue);
                writer.Write(config.Tx.Gpio.TxAudioSource);
                writer.Write(config.Tx.Gpio.GpioTriggerInputId);
                writer.Write(config.Tx.Gpio.GpioTriggerActivationValue);
                writer.Write(config.Tx.Gpio.GpioTriggerChannelMask ?? new byte[8], 0, 8);
                writer.Write(config.Tx.Gpio.GpioTriggerTalkTimeoutSec);
                writer.Write(config.Tx.Acsi.AcsiMicAddress);
                writer.Write(config.Tx.Acsi.AcsiTriggerButtonId);
                writer.Write(config.Tx.Acsi.AcsiZoneSelectionMode);
                writer.Write(config.Tx.Acsi.AcsiDefaultChannelMask ?? new byte[8], 0, 8);
                writer.Write(config.Tx.Acsi.AcsiTalkTimeoutSec);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Reads the 53-byte layout at offset into a config with its own arrays. Throws
        /// ArgumentException when fewer than 53 bytes follow offset.
        /// </summary>
        public static PrioNetConfig FromBytes(byte[] data, int offset)
        {
            // A negative offset passes this check and then throws from the MemoryStream
            // constructor. Bytes after offset + 53 are ignored.
            if (data.Length - offset < SIZE)
            {
                throw new ArgumentException("PrioNet config needs " + SIZE + " bytes");
            }
            var config = new PrioNetConfig();
            using (var reader = new BinaryReader(new MemoryStream(data, offset, SIZE)))
            {
                config.StructVer = reader.ReadUInt16();
                config.StructSize = reader.ReadUInt16();
                config.General.Enabled = reader.ReadByte();
                config.General.EnableSupervision = reader.ReadByte();
                config.General.Role = reader.ReadByte();
                config.General.DeviceCount = reader.ReadByte();
                config.General.StreamMode = reader.ReadByte();
                config.General.StreamId = reader.ReadByte();
                config.General.MulticastAddr = reader.ReadBytes(4);
                config.General.StreamUdpPort = reader.ReadUInt16();
                config.Rx.RxChannelMask = reader.ReadBytes(8);
                config.Rx.RxAudioOutput = reader.ReadByte();
                config.Rx.RxGpioOutputId = reader.ReadByte();
                config.Rx.RxGpioOutputActivationValue = reader.ReadByte();
                config.Tx.Gpio.TxAudioSource = reader.ReadByte();
                config.Tx.Gpio.GpioTriggerInputId = reader.ReadByte();
                config.Tx.Gpio.GpioTriggerActivationValue = reader.ReadByte();
                config.Tx.Gpio.GpioTriggerChannelMask = reader.ReadBytes(8);
                config.Tx.Gpio.GpioTriggerTalkTimeoutSec = reader.ReadUInt16();
                config.Tx.Acsi.AcsiMicAddress = reader.ReadByte();
                config.Tx.Acsi.AcsiTriggerButtonId = reader.ReadByte();
                config.Tx.Acsi.AcsiZoneSelectionMode = reader.ReadByte();
                config.Tx.Acsi.AcsiDefaultChannelMask = reader.ReadBytes(8);
                config.Tx.Acsi.AcsiTalkTimeoutSec = reader.ReadUInt16();
            }
            return config;
        }
    }

    public struct PrioNetRuntimePeerEntry
    {
        public byte[] DeviceIpv4;
        public byte Role;
        public byte Talking;
        public byte[] ChannelMask;
    }

    /// <summary>
    /// Entry[0] is this device; Entry[n + 1] is remote slot n, valid when bit n of
    /// RemoteSlotMask is set.
    /// </summary>
    public struct PrioNetRuntimeInfo
    {
        public const int ENTRY_COUNT = 64;

        public UInt16 StructVer;
        public UInt16 StructSize;
        public UInt64 RemoteSlotMask;
        public PrioNetRuntimePeerEntry[] Entry;
    }

    public static class PrioNetRuntimeInfoSerializer
    {
        /// <summary>
        /// 14 bytes per entry: IPv4 address (4, network order), role, talking state, channel
        /// mask (8).
        /// </summary>
        public const int ENTRY_SIZE = 14;
        /// <summary>
        /// 2 + 2 + 8 + 64 * 14 = 908. Entry n starts 12 + 14 * n bytes after offset, so entry 1,
        /// the first remote slot, starts at 26.
        /// </summary>
        public const int SIZE = 2 + 2 + 8 + PrioNetRuntimeInfo.ENTRY_COUNT * ENTRY_SIZE;

        /// <summary>
        /// Reads StructVer, StructSize, RemoteSlotMask (u64) and 64 entries: 908 bytes at offset.
        /// Throws ArgumentException when fewer bytes follow offset.
        /// </summary>
        public static PrioNetRuntimeInfo FromBytes(byte[] data, int offset)
        {
            if (data.Length - offset < SIZE)
            {
                throw new ArgumentException("PrioNet runtime info needs " + SIZE + " bytes");
            }
            var info = new PrioNetRuntimeInfo();
            using (var reader = new BinaryReader(new MemoryStream(data, offset, SIZE)))
            {
                info.StructVer = reader.ReadUInt16();
                info.StructSize = reader.ReadUInt16();
                info.RemoteSlotMask = reader.ReadUInt64();
                // All 64 entries are filled whatever RemoteSlotMask says, so an entry whose slot
                // bit is clear still holds whatever bytes were sent.
                info.Entry = new PrioNetRuntimePeerEntry[PrioNetRuntimeInfo.ENTRY_COUNT];
                for (int i = 0; i < info.Entry.Length; i++)
                {
                    info.Entry[i].DeviceIpv4 = reader.ReadBytes(4);
                    info.Entry[i].Role = reader.ReadByte();
                    info.Entry[i].Talking = reader.ReadByte();
                    info.Entry[i].ChannelMask = reader.ReadBytes(8);
                }
            }
            return info;
        }
    }

    /// <summary>
    /// Power inputs and EPS supervision. Eps holds the GPIO (1..8, 0 = none) wired to the
    /// normally-closed / normally-open contact of each EPS signal.
    /// </summary>
    public struct NexoPowerConfig
    {
        public UInt32 PwrConfigFlags;
        public EpsConfig Eps;

        public struct EpsConfig
        {
            public byte MainsNc;
            public byte MainsNo;
            public byte BattNc;
            public byte BattNo;
            public byte ChargerNc;
            public byte ChargerNo;
        }

        /// <summary>
        /// One entry per GPIO1..GPIO8: the pins of each EPS signal whose supervision flag is set.
        /// </summary>
        public static bool[] GetGpioPinsReservedForEpsSupervision(in NexoPowerConfig config)
        {
            bool[] usedGpio = new bool[8];
            // Bits other than the three EPS flags are ignored here.
            BelraRo.PwrConfigFlags flags = (BelraRo.PwrConfigFlags)config.PwrConfigFlags;

            // These checks only set entries, so their order does not matter. Two signals wired to
            // the same pin mark it once, and the overlap is not reported.
            if ((flags & BelraRo.PwrConfigFlags.EnableEpsMains) != 0)
            {
                MarkGpio(usedGpio, config.Eps.MainsNc);
                MarkGpio(usedGpio, config.Eps.MainsNo);
            }
            if ((flags & BelraRo.PwrConfigFlags.EnableEpsCharger) != 0)
            {
                MarkGpio(usedGpio, config.Eps.ChargerNc);
                MarkGpio(usedGpio, config.Eps.ChargerNo);
            }
            if ((flags & BelraRo.PwrConfigFlags.EnableEpsBatt) != 0)
            {
                MarkGpio(usedGpio, config.Eps.BattNc);
                MarkGpio(usedGpio, config.Eps.BattNo);
            }
            return usedGpio;
        }

        private static void MarkGpio(bool[] usedGpio, byte gpioOneBased)
        {
            // 0 (no GPIO) and values above 8 are skipped. Example: 8 marks index 7.
            if (gpioOneBased >= 1 && gpioOneBased <= usedGpio.Length)
            {
                usedGpio[gpioOneBased - 1] = true;
            }
        }
    }

    /// <summary>
    /// 16 bytes, little-endian: StructVer (1), StructSize (16), PwrConfigFlags (u32), MainsNc,
    /// MainsNo, BattNc, BattNo, ChargerNc, ChargerNo, 2 reserved.
    /// </summary>
    public static class NexoPowerConfigSerializer
    {
        private const UInt16 STRUCT_VER = 1;
        public const int SIZE = 16;

        public static byte[] ToBytes(NexoPowerConfig config)
        {
            using (var stream = new MemoryStream())
            using (var writer = new BinaryWriter(stream, Encoding.UTF8))
            {
                // The version is always written as 1 and the size as 16; NexoPowerConfig has no
                // fields for them.
                writer.Write(STRUCT_VER);
                writer.Write((UInt16)SIZE);
                writer.Write(config.PwrConfigFlags);
                writer.Write(config.Eps.MainsNc);
                writer.Write(config.Eps.MainsNo);
                writer.Write(config.Eps.BattNc);
                writer.Write(config.Eps.BattNo);
                writer.Write(config.Eps.ChargerNc);
                writer.Write(config.Eps.ChargerNo);
                // Two zero bytes pad the layout to SIZE: 2 + 2 + 4 + 6 + 2 = 16.
                writer.Write(new byte[2]);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Throws ArgumentException when fewer than 16 bytes follow offset.
        /// </summary>
        public static NexoPowerConfig FromBytes(byte[] data, int offset)
        {
            if (data.Length - offset < SIZE)
            {
                throw new ArgumentException("Power config needs " + SIZE + " bytes");
            }
            var config = new NexoPowerConfig();
            // The first 4 bytes (StructVer and StructSize) are skipped without any check, and
            // bytes 14 and 15 are ignored. BitConverter uses the machine's byte order, so this
            // matches the little-endian layout only on little-endian hosts.
            config.PwrConfigFlags = BitConverter.ToUInt32(data, offset + 4);
            config.Eps.MainsNc = data[offset + 8];
            config.Eps.MainsNo = data[offset + 9];
            config.Eps.BattNc = data[offset + 10];
            config.Eps.BattNo = data[offset + 11];
            config.Eps.ChargerNc = data[offset + 12];
            config.Eps.ChargerNo = data[offset + 13];
            return config;
        }
    }
}
