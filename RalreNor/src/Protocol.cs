using System;
using System.Linq;
using System.Net;

namespace RalreNor
{
    /*
     * Packet layout: code u8, flags u8 (bit0: answer unicast to the sender), target MAC[6], then the
     * payload of the code. Multi-byte numbers are big-endian; text fields are NUL-padded.
     * Devices answer a request with the same code (or its _ACK code while identifying).
     */
    public enum ZalriVan_Protocol_CTypes : byte
    {
        /// <summary>
        /// These are the wire values of byte 0. ValidateHeader rejects any byte not listed here, so
        /// a new code must be added before packets carrying it are accepted.
        /// </summary>
        DISCOVER_REQUEST = 0x01,
        DISCOVER_REQUEST_ACK = 0x02,
        IDENTIFY_REQUEST = 0x03,
        LOGIN_REQUEST = 0x04,
        LOGIN = 0x05,
        LOGIN_RESULT = 0x06,
        HEARTBEAT_REQUEST = 0x07,
        CONFIG = 0x08,
        CONFIG_ACK = 0x09,
        LOGOUT = 0x0A,
        SOFTWARE_RESET = 0x0B,
        ENABLE_BROADCAST = 0x0C,
        DISABLE_BROADCAST = 0x0D,
        EXTENDED_DISCOVER_REQUEST = 0x0E,
        EXTENDED_DISCOVER_REQUEST_ACK = 0x0F,
        FACTORY_RESET = 0x10,
    }

    /// <summary>
    /// Owns one buffer sized at construction to the 8-byte header plus the payload. Subclasses
    /// write only at offsets inside that size.
    /// </summary>
    public class ZalriVan_Protocol_Header
    {
        public const int HEADER_SIZE = 8;
        protected byte[] packet;

        /// <summary>
        /// Code 0 is not a defined code. This 8-byte instance only serves to load and read a
        /// received header.
        /// </summary>
        public ZalriVan_Protocol_Header() : this(0, 0) { }

        protected ZalriVan_Protocol_Header(ZalriVan_Protocol_CTypes code, int payloadSize)
        {
            packet = new byte[HEADER_SIZE + payloadSize];
            packet[0] = (byte)code;
        }

        /// <summary>
        /// Checks only the length and the code byte. The payload length is not checked;
        /// SetSerializedPacket pads short payloads with zeros.
        /// </summary>
        public bool ValidateHeader(ref byte[] cmd)
        {
            return cmd.Length >= HEADER_SIZE && Enum.IsDefined(typeof(ZalriVan_Protocol_CTypes), cmd[0]);
        }

        /// <summary>
        /// Throws when cmd is shorter than 8 bytes, so validate first. Bytes past the header are
        /// not copied.
        /// </summary>
        public void SetSerializedHeader(byte[] cmd) => Array.Copy(cmd, packet, HEADER_SIZE);

        // A short packet is padded with zeros, so every field reads as a value.
        public void SetSerializedPacket(byte[] cmd)
        {
            Array.Clear(packet, 0, packet.Length);
            // Longer input is cut to this packet type's size, e.g. a 300-byte datagram read as a
            // 214-byte discover response keeps its first 214 bytes.
            Array.Copy(cmd, packet, Math.Min(cmd.Length, packet.Length));
        }

        /// <summary>
        /// Returns a copy, so changing the result does not alter this packet.
        /// </summary>
        public byte[] GetSerializedPacket() => (byte[])packet.Clone();

        public byte GetCommandCode() => packet[0];

        /// <summary>
        /// Replaces the whole flags byte, so any other flag bits are cleared.
        /// </summary>
        public void SetUnicastResponse(byte unicastResponse) => packet[1] = unicastResponse;

        /// <summary>
        /// mac needs at least 6 bytes; any bytes past six are ignored.
        /// </summary>
        public void SetMacAddress(byte[] mac) => Array.Copy(mac, 0, packet, 2, 6);

        protected void SetUInt16(int offset, ushort value)
        {
            // Big-endian, e.g. 0x1234 is stored as 0x12, 0x34.
            packet[offset] = (byte)(value >> 8);
            packet[offset + 1] = (byte)value;
        }

        protected ushort GetUInt16(int offset) => (ushort)(packet[offset] << 8 | packet[offset + 1]);

        /// <summary>
        /// Bytes 12 34 56 78 read as 0x12345678.
        /// </summary>
        protected uint GetUInt32(int offset) => (uint)GetUInt16(offset) << 16 | GetUInt16(offset + 2);

        /// <summary>
        /// A range running past the end gives a shorter array rather than throwing.
        /// </summary>
        protected byte[] GetBytes(int offset, int count) => packet.Skip(offset).Take(count).ToArray();
    }

    public class ZalriVan_Protocol_Discover_Request : ZalriVan_Protocol_Header
    {
        public ZalriVan_Protocol_Discover_Request() : base(ZalriVan_Protocol_CTypes.DISCOVER_REQUEST, 0) { }
    }

    public class ZalriVan_Protocol_Extended_Discover_Request : ZalriVan_Protocol_Header
    {
        public ZalriVan_Protocol_Extended_Discover_Request() : base(ZalriVan_Protocol_CTypes.EXTENDED_DISCOVER_REQUEST, 0) { }
    }

    // Payload: identify duration in seconds, u16.
    public class ZalriVan_Protocol_Identify_Request : ZalriVan_Protocol_Header
    {
        public ZalriVan_Protocol_Identify_Request() : base(ZalriVan_Protocol_CTypes.IDENTIFY_REQUEST, 2) { }

        public void SetDuration(ushort seconds) => SetUInt16(HEADER_SIZE, seconds);
    }

    public class ZalriVan_Protocol_Login_Request : ZalriVan_Protocol_Header
    {
        public ZalriVan_Protocol_Login_Request() : base(ZalriVan_Protocol_CTypes.LOGIN_REQUEST, 0) { }
    }

    // Payload: session id, u16.
    public class ZalriVan_Protocol_Login : ZalriVan_Protocol_Header
    {
        public ZalriVan_Protocol_Login() : base(ZalriVan_Protocol_CTypes.LOGIN, 2) { }

        public void SetSessionID(ushort sessionId) => SetUInt16(HEADER_SIZE, sessionId);

        public ushort GetSessionID() => GetUInt16(HEADER_SIZE);
    }

    public class ZalriVan_Protocol_Heartbeat : ZalriVan_Protocol_Header
    {
        public ZalriVan_Protocol_Heartbeat() : base(ZalriVan_Protocol_CTypes.HEARTBEAT_REQUEST, 0) { }
    }

    // Payload: session id u16, IP[4], mask[4], gateway[4], network flags u32.
    public class ZalriVan_Protocol_Config : ZalriVan_Protocol_Header
    {
        /// <summary>
        /// 18 = session id 2 + IP 4 + mask 4 + gateway 4 + flags 4.
        /// </summary>
        public ZalriVan_Protocol_Config() : base(ZalriVan_Protocol_CTypes.CONFIG, 18) { }

        public void SetParams(ushort sessionId, IPAddress ip, IPAddress mask, IPAddress gateway, uint networkFlags)
        {
            SetUInt16(HEADER_SIZE, sessionId);
            // The addresses must be IPv4. The 16 bytes of an IPv6 address do not fit the 4-byte
            // slot, and CopyTo throws.
            ip.GetAddressBytes().CopyTo(packet, HEADER_SIZE + 2);
            mask.GetAddressBytes().CopyTo(packet, HEADER_SIZE + 6);
            gateway.GetAddressBytes().CopyTo(packet, HEADER_SIZE + 10);
            // Written as two big-endian halves, e.g. 0x00010002 gives 00 01 00 02.
            SetUInt16(HEADER_SIZE + 14, (ushort)(networkFlags >> 16));
            SetUInt16(HEADER_SIZE + 16, (ushort)networkFlags);
        }
    }

    public class ZalriVan_Protocol_Logout : ZalriVan_Protocol_Header
    {
        public ZalriVan_Protocol_Logout() : base(ZalriVan_Protocol_CTypes.LOGOUT, 0) { }
    }

    // Payload: session id, u16. The caller gives it already in network order, so it is stored as is.
    public class ZalriVan_Protocol_Software_Reset : ZalriVan_Protocol_Header
    {
        public ZalriVan_Protocol_Software_Reset() : base(ZalriVan_Protocol_CTypes.SOFTWARE_RESET, 2) { }

        /// <summary>
        /// BitConverter uses host byte order, so on a little-endian host 0x1234 is stored as 34 12.
        /// </summary>
        public void SetSessionID(ushort sessionId) => BitConverter.GetBytes(sessionId).CopyTo(packet, HEADER_SIZE);
    }

    public class ZalriVan_Protocol_Factory_Reset : ZalriVan_Protocol_Header
    {
        public ZalriVan_Protocol_Factory_Reset() : base(ZalriVan_Protocol_CTypes.FACTORY_RESET, 0) { }
    }

    public class ZalriVan_Protocol_Enable_Broadcast : ZalriVan_Protocol_Header
    {
        public ZalriVan_Protocol_Enable_Broadcast() : base(ZalriVan_Protocol_CTypes.ENABLE_BROADCAST, 0) { }
    }

    public class ZalriVan_Protocol_Disable_Broadcast : ZalriVan_Protocol_Header
    {
        public ZalriVan_Protocol_Disable_Broadcast() : base(ZalriVan_Protocol_CTypes.DISABLE_BROADCAST, 0) { }
    }

    // Payload (206 bytes): model code u32, model[32], firmware version[32], date[16], time[16],
    // bootloader version[32], serial[16], location[32], MAC[6], effective IP[4], static IP[4],
    // mask[4], gateway[4], network flags u32.
    public class ZalriVan_Protocol_Discover_Response : ZalriVan_Protocol_Header
    {
        /// <summary>
        /// 206 = 4 + 32 + 32 + 16 + 16 + 32 + 16 + 32 + 6 + 4 × 4 + 4.
        /// </summary>
        public const int DATA_SIZE = 206;

        /// <summary>
        /// Uses the request code, since answers carry the code of their request. The packet is 8 +
        /// 206 = 214 bytes.
        /// </summary>
        public ZalriVan_Protocol_Discover_Response() : base(ZalriVan_Protocol_CTypes.DISCOVER_REQUEST, DATA_SIZE) { }

        protected ZalriVan_Protocol_Discover_Response(ZalriVan_Protocol_CTypes code, int payloadSize) : base(code, payloadSize) { }

        // The model code and network flags are kept in network order; the reader swaps them.
        public Discover_Resp_t GetData()
        {
            // Offsets are from the payload start at byte 8, e.g. the MAC lies at bytes 188 to 193.
            int at = HEADER_SIZE;
            return new Discover_Resp_t
            {
                devModelCode = BitConverter.ToUInt32(packet, at),
                devModelText = GetBytes(at + 4, 32),
                deviceFwVerText = GetBytes(at + 36, 32),
                deviceFwDateText = GetBytes(at + 68, 16),
                deviceFwTimeText = GetBytes(at + 84, 16),
                bootloaderVerText = GetBytes(at + 100, 32),
                serialNumber = GetBytes(at + 132, 16),
                location = GetBytes(at + 148, 32),
                macAddress = GetBytes(at + 180, 6),
                ipAddressEffective = new IPAddress(GetBytes(at + 186, 4)),
                ipAddressStatic = new IPAddress(GetBytes(at + 190, 4)),
                ipSubnetMask = new IPAddress(GetBytes(at + 194, 4)),
                ipGateway = new IPAddress(GetBytes(at + 198, 4)),
                networkFlags = BitConverter.ToUInt32(packet, at + 202),
            };
        }
    }

    // Payload (372 bytes): the discover record, then device and system error flags, device UID,
    // domain UID (u32 each), domain name[32], system UID[16], mic count u8, mic models 32 x u16,
    // cluster ID u32, cluster name[32], ACSI net compatible u8.
    public class ZalriVan_Protocol_Extended_Discover_Response : ZalriVan_Protocol_Discover_Response
    {
        /// <summary>
        /// 372 = 206 discover bytes + 166 extension bytes; the last field sits at 206 + 165.
        /// </summary>
        public ZalriVan_Protocol_Extended_Discover_Response() : base(ZalriVan_Protocol_CTypes.EXTENDED_DISCOVER_REQUEST, 372) { }

        public new Extended_Discover_Resp_t GetData()
        {
            // The extension starts at byte 214. micModels fills at+65 to at+128, 32 × 2 = 64
            // bytes, so clusterID follows at at+129.
            int at = HEADER_SIZE + DATA_SIZE;
            return new Extended_Discover_Resp_t
            {
                discover = base.GetData(),
                devErrorFlags = GetUInt32(at),
                sysErrorFlags = GetUInt32(at + 4),
                devUID = GetUInt32(at + 8),
                domainUID = GetUInt32(at + 12),
                domainName = GetBytes(at + 16, 32),
                sysUID = GetBytes(at + 48, 16),
                micCount = packet[at + 64],
                micModels = Enumerable.Range(0, 32).Select(i => GetUInt16(at + 65 + 2 * i)).ToArray(),
                clusterID = GetUInt32(at + 129),
                clusterName = GetBytes(at + 133, 32),
                ACSINetCompatible = packet[at + 165] != 0,
            };
        }
    }

    // Payload: result u8 (0 = OK), session id u16.
    public class ZalriVan_Protocol_Login_Response : ZalriVan_Protocol_Header
    {
        /// <summary>
        /// Carries the request code, because a login answer comes back under the code of its
        /// request.
        /// </summary>
        public ZalriVan_Protocol_Login_Response() : base(ZalriVan_Protocol_CTypes.LOGIN_REQUEST, 3) { }

        /// <summary>
        /// The result is byte 8; the session id is bytes 9 and 10, big-endian.
        /// </summary>
        public Login_Resp_t GetResponse() => new Login_Resp_t { result = packet[HEADER_SIZE], sessionId = GetUInt16(HEADER_SIZE + 1) };
    }

    // Payload: result u8 (0 = OK), session id u16.
    public class ZalriVan_Protocol_Login_ACK : ZalriVan_Protocol_Header
    {
        public ZalriVan_Protocol_Login_ACK() : base(ZalriVan_Protocol_CTypes.LOGIN_RESULT, 3) { }

        public byte GetResult() => packet[HEADER_SIZE];

        public ushort GetSessionID() => GetUInt16(HEADER_SIZE + 1);
    }

    // Payload: result u8 (0 = OK).
    public class ZalriVan_Protocol_Config_ACK : ZalriVan_Protocol_Header
    {
        public ZalriVan_Protocol_Config_ACK() : base(ZalriVan_Protocol_CTypes.CONFIG_ACK, 1) { }

        public byte GetResult() => packet[HEADER_SIZE];
    }

    public struct Discover_Resp_t
    {
        public uint devModelCode;
        public byte[] devModelText;
        public byte[] deviceFwVerText;
        public byte[] deviceFwDateText;
        public byte[] deviceFwTimeText;
        public byte[] bootloaderVerText;
        public byte[] serialNumber;
        public byte[] location;
        public byte[] macAddress;
        public IPAddress ipAddressEffective;
        public IPAddress ipAddressStatic;
        public IPAddress ipSubnetMask;
        public IPAddress ipGateway;
        public uint networkFlags;
    }

    public struct Extended_Discover_Resp_t
    {
        public Discover_Resp_t discover;
        public uint devErrorFlags;
        public uint sysErrorFlags;
        public uint devUID;
        public uint domainUID;
        public byte[] domainName;
        public byte[] sysUID;
        public byte micCount;
        public ushort[] micModels;
        public uint clusterID;
        public byte[] clusterName;
        public bool ACSINetCompatible;
    }

    public struct Login_Resp_t
    {
        public byte result;
        public ushort sessionId;
    }

    /// <summary>
    /// Carries the raw result byte. For session events its values are those of LoginResult, where 0
    /// means OK.
    /// </summary>
    public class ZalriVan_EventArgs : EventArgs
    {
        public ZalriVan_EventArgs(byte result)
        {
            Result = result;
        }

        public byte Result { get; }
    }
}
