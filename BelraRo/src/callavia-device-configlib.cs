/*
 * Converts between device binary blobs and C# structs: it decodes a lite AES runtime status block
 * and a domain information block, and encodes the audio port configuration into a byte array. Each
 * decoder walks one running offset through the buffer, so the order of the reads is the wire
 * layout, and moving one read shifts every field after it. AesLiteRuntimeInfo_t.Deserialize checks
 * the version and length, fills its target by ref and returns false when it rejects the input.
 * DomainInfo_t.Deserialize does no checks and returns a new value. AudioConfig_t.Serialize writes
 * a version word and a size word, then one record per input and one per output. IPv4 addresses are
 * byte-reversed on the way in and on the way out around the ConvertIpToText and ConvertIpToNum
 * helpers.
 */
using System;
using System.Buffers.Binary;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text;
using static BelraRo.callavia_device.AesRuntimeInfo_t;
using static BelraRo.firmware;
using static System.Net.Mime.MediaTypeNames;

namespace BelraRo
{
        public partial class callavia_device : IDisposable
        {

            public partial struct AesRuntimeInfo_t  
            {
                public partial struct PtpRuntimeInfo_t
                {
                    /// <summary>
                    /// PTP port states. Numbering starts at 1, so each name's value is its position
                    /// counted from 1: 2 is FAULTY, 6 is MASTER and 9 is SLAVE.
                    /// AesLiteRuntimeInfo_t.Deserialize maps a raw state byte to one of these
                    /// names.
                    /// </summary>
                    public enum STATES
                    {
                        INITIALIZING = 1,
                        FAULTY,
                        DISABLED,
                        LISTENING,
                        PRE_MASTER,
                        MASTER,
                        PASSIVE,
                        UNCALIBRATED,
                        SLAVE,
                    }

                    /// <summary>
                    /// The getters are marked readonly, so reading them through a readonly or in
                    /// reference does not force a defensive copy of the struct.
                    /// </summary>
                    public byte masterPriority1 { readonly get => _masterPriority1; set => _masterPriority1 = value; }
                    public byte masterPriority2 { readonly get => _masterPriority2; set => _masterPriority2 = value; }

                    public int offsetFromMasterNs { readonly get => _offsetFromMasterNs; set => _offsetFromMasterNs = value; }
                    public int meanPathDelayNs { readonly get => _meanPathDelayNs; set => _meanPathDelayNs = value; }
                    public int observedDrift { readonly get => _observedDrift; set => _observedDrift = value; }

                    public int adjPid { readonly get => _adjPID; set => _adjPID = value; }

                    public int resetCount { readonly get => _resetCount; set => _resetCount = value; }
                    public int discardedPacket { readonly get => _discardedPacket; set => _discardedPacket = value; }
                    public int masterChangeCount { readonly get => _masterChangeCount; set => _masterChangeCount = value; }
                    public int tsFollowUpRecvSecs { readonly get => _tsFollowUpRecvSecs; set => _tsFollowUpRecvSecs = value; }
                    public int tsFollowUpRecvNano { readonly get => _tsFollowUpRecvNano; set => _tsFollowUpRecvNano = value; }
                    public int tsFollowUpSendSecs { readonly get => _tsFollowUpSendSecs; set => _tsFollowUpSendSecs = value; }
                    public int tsFollowUpSendNano { readonly get => _tsFollowUpSendNano; set => _tsFollowUpSendNano = value; }

                    public uint mclkResetCount { readonly get => _mclkResetCount; set => _mclkResetCount = value; }
                    public uint dbg_1 { readonly get => _dbg_1; set => _dbg_1 = value; }
                    public uint dbg_2 { readonly get => _dbg_2; set => _dbg_2 = value; }
                    public uint dbg_3 { readonly get => _dbg_3; set => _dbg_3 = value; }

                    /// <summary>
                    /// Starts every counter and timestamp at zero and every identity text at "-",
                    /// so a value that has not been filled in yet still shows placeholders rather
                    /// than nulls.
                    /// </summary>
                    public PtpRuntimeInfo_t()
                    {
                        clockIdentity = "-";
                        masterPriority1 = 0;
                        masterIdentity = "-";
                        masterPriority2 = 0;

                        offsetFromMasterNs = 0;
                        meanPathDelayNs = 0;
                        observedDrift = 0;

                        adjPid = 0;

                        resetCount = 0;
                        discardedPacket = 0;
                        masterChangeCount = 0;
                        tsFollowUpRecvSecs = 0;
                        tsFollowUpRecvNano = 0;
                        tsFollowUpSendSecs = 0;
                        tsFollowUpSendNano = 0;

                        mclkResetCount = 0;
                        dbg_1 = 0;
                        dbg_2 = 0;
                        dbg_3 = 0;

                        // The state starts as "UNKNOW", the same text the lite decoder uses when
                        // it cannot name a state.
                        ptpState = "UNKNOW";
                    }
                }

                /// <summary>
                /// Plain integer holder with auto-properties; nothing in this file reads or writes
                /// it. pre_count is the only 64-bit member.
                /// </summary>
                public struct Mclk_t
                {
                    public int integral { get; set; }
                    public int pre_error { get; set; }

                    public int adj { get; set; }

                    public int count { get; set; }
                    public Int64 pre_count { get; set; }
                    public UInt32 reset_count { get; set; }
                }
            }


        /// <summary>
        /// Lite runtime status of the AES audio slots and PTP, filled only by Deserialize below.
        /// structVersion records which layout revision was decoded.
        /// </summary>
        [Serializable()]
        public struct AesLiteRuntimeInfo_t
        {
            /// <summary>
            /// Highest layout version Deserialize accepts; any larger version byte is rejected.
            /// </summary>
            public const byte STRUCT_VER = 2;

            public struct slotRuntimeConfig_t
            {
                public string ip { get; set; }

                public ushort port { get; set; }

                public string codecCode { get; set; }

                public byte channelId { get; set; }

                public byte flags { get; set; }

                /// <summary>
                /// Sets "-" placeholders for the text fields. Creating an array of this struct does
                /// not run this constructor, which is why Deserialize constructs each element
                /// explicitly.
                /// </summary>
                public  slotRuntimeConfig_t()
                {
                    this.port = 0;
                    this.channelId = 0;
                    this.flags = 0;

                    this.ip = "-";
                    this.codecCode = "-";
                }

            }

            // AES Runtime Info Lite

            public byte structVersion;
            /// <summary>
            /// Slot counts come straight from header bytes and size every array below, so each
            /// count can be 0 to 255.
            /// </summary>
            public byte rxSlotsNum;
            public byte txSlotsNum;
            public byte soundChannelsNum;

            public uint debugValue1;
            public uint debugValue2;

            /// <summary>
            /// Configs and runtime entries share indexes: rxConfigs[i] and rxSlots[i] describe the
            /// same receive slot.
            /// </summary>
            public slotRuntimeConfig_t[] rxConfigs;
            public slotRuntimeConfig_t[] txConfigs;

            public RxSlotLiteRuntimeInfo_t[] rxSlots;
            public TxSlotLiteRuntimeInfo_t[] txSlots;

            public struct RxSlotLiteRuntimeInfo_t
            {
                /// <summary>
                /// Bit masks for the runtime flag byte of a receive slot. Only FLAG_LINKED is used
                /// by the decoder; the encrypted state is read from bit 1.
                /// </summary>
                public const ushort FLAG_LINKED = (1 << 2);
                public const ushort FLAG_ENCRYPTED = (1 << 3);


                /// <summary>
                /// Single-byte quality values. qorS is present only from layout version 2 on and is
                /// 0 for older layouts.
                /// </summary>
                public byte qorJ { get; set; }

                public byte qorS { get; set; }
                public bool linked { get; set; }

                public bool encrypted { get; set; }
                public uint totalLost { get; set; }
                public uint outOfTime { get; set; }
            }

            /// <summary>
            /// The TX masks pick bits out of the first byte of each transmit runtime entry. For
            /// example, a flag byte of 0x0A sets transmitting (bit 3) and encrypted (bit 1) but not
            /// SAP announcing (bit 4).
            /// </summary>
            public struct TxSlotLiteRuntimeInfo_t
            {
                // TX Slot Information
                public const ushort FLAG_TRANSMITTING = (1 << 3);
                public const ushort FLAG_ENCRYPTED = (1 << 1);
                public const ushort FLAG_SAP_ANNOUCING = (1 << 4);


                public bool transmitting { get; set; }
                public bool encrypted { get; set; }
                public bool sapAnnouncing { get; set; }            

                public byte chNum { get; set; }
                public uint outOfTime { get; set; }
                public uint sendFails { get; set; }
            }

            /// <summary>
            /// PTP summary shown through the DisplayName labels. The constructor's defaults stay in
            /// place until Deserialize overwrites them.
            /// </summary>
            public struct PtpLiteRuntimeInfo_t
            {
                [DisplayName("Status")]
                public string status { get; set; }


                [DisplayName("Identity")]
                public string clockIndentity { get; set; }

                [DisplayName("Master Identity")]
                public string masterIdentity { get; set; }

                [DisplayName("Offset")]
                public int offset { get; set; }

                [DisplayName("Delay")]
                public int delay { get; set; }

                [DisplayName("Reset Count")]
                public ushort reset { get; set; }

                public PtpLiteRuntimeInfo_t()
                {
                    this.status = "UNKNOW";
                    this.clockIndentity = "-";
                    this.masterIdentity = "-";

                    this.offset = 0;
                    this.delay = 0;
                    this.reset = 0;
                }
            }

            

            public PtpLiteRuntimeInfo_t ptp;



            /// <summary>
            /// Reads a 4-byte header of version, rx count, tx count and channel count. Then come
            /// 12-byte config entries for all rx slots and then all tx slots, then 12-byte runtime
            /// entries in the same order, and then two debug words and the PTP block. Returns false
            /// if the buffer is under 4 bytes, if the version is above STRUCT_VER, or if it is too
            /// short for the slots plus 32 bytes. When the length check fails, the header fields
            /// have already been written to the ref target.
            /// </summary>
            static internal bool Deserialize(byte[] data, ref AesLiteRuntimeInfo_t aesRuntimeInfo)
            {
                int ofst = 0;
                byte ver;    // The version of this structure

                if (data.Length < 4)
                    return false;

                ver = data[ofst++];

                // The version is checked before anything is stored, so a version that is too new
                // leaves the target untouched.
                if (ver > STRUCT_VER) // We only support up to STRUCT_VER items
                    return false;

                aesRuntimeInfo.structVersion = ver;
                aesRuntimeInfo.rxSlotsNum = data[ofst++];
                aesRuntimeInfo.txSlotsNum = data[ofst++];
                aesRuntimeInfo.soundChannelsNum = data[ofst++];

                // Each slot has a 12 byte config entry and a 12 byte runtime entry; 32 bytes of debug and PTP data follow
                int slotsLen = (aesRuntimeInfo.rxSlotsNum + aesRuntimeInfo.txSlotsNum) * 24;
                // Example: with 2 rx and 2 tx slots, slotsLen is (2+2)*24 = 96, so at least
                // 4+96+32 = 132 bytes are needed. The optional reset and state bytes after those
                // are checked separately at the end.
                if (data.Length < ofst + slotsLen + 32)
                    return false;

                // Allocating the arrays anew on each call replaces any arrays the target held from
                // an earlier call.
                aesRuntimeInfo.rxConfigs = new slotRuntimeConfig_t[aesRuntimeInfo.rxSlotsNum];
                aesRuntimeInfo.txConfigs = new slotRuntimeConfig_t[aesRuntimeInfo.txSlotsNum];

                // Rx Slots Structure
                aesRuntimeInfo.rxSlots = new RxSlotLiteRuntimeInfo_t[aesRuntimeInfo.rxSlotsNum];

                // Tx Slots Structure
                aesRuntimeInfo.txSlots = new TxSlotLiteRuntimeInfo_t[aesRuntimeInfo.txSlotsNum];


                for (int i = 0; i < aesRuntimeInfo.rxSlotsNum; i++)
                {
                    aesRuntimeInfo.rxConfigs[i] = new slotRuntimeConfig_t();
                    // The four address bytes are read as a UInt32 in host byte order and
                    // byte-reversed before text conversion; Serialize applies the same reversal
                    // when it writes addresses.
                    aesRuntimeInfo.rxConfigs[i].ip = callavia_device.ConvertIpToText(BinaryPrimitives.ReverseEndianness(BitConverter.ToUInt32(data,ofst)));
                    ofst += 4;
                    // The port is read with BitConverter, so it uses host byte order with no
                    // reversal, unlike the address.
                    aesRuntimeInfo.rxConfigs[i].port = BitConverter.ToUInt16(data, ofst);
                    ofst += 2;

                    // A codec byte of 0 gives "-", the L24_1ms code gives "L24_1ms", and any other
                    // non-zero value gives "Unknow".
                    aesRuntimeInfo.rxConfigs[i].codecCode = data[ofst++] > 0 ? (data[ofst-1]==(int)(eApCodecCode.L24_1ms) ? "L24_1ms" : "Unknow") : "-";
                    ofst++; // Reserved Byte
                    aesRuntimeInfo.rxConfigs[i].channelId = data[ofst++];
                    aesRuntimeInfo.rxConfigs[i].flags = data[ofst++];
                    ofst += 2; // Reserved Bytes
                }

                // A tx config entry uses the same 12 bytes as an rx entry, but its two bytes after
                // the reserved byte are channel indicators instead of a channel id and flags.
                for (int i = 0; i < aesRuntimeInfo.txSlotsNum; i++)
                {
                    aesRuntimeInfo.txConfigs[i] = new slotRuntimeConfig_t();
                    aesRuntimeInfo.txConfigs[i].ip = callavia_device.ConvertIpToText(BinaryPrimitives.ReverseEndianness(BitConverter.ToUInt32(data, ofst)));
                    ofst += 4;
                    aesRuntimeInfo.txConfigs[i].port = BitConverter.ToUInt16(data, ofst);
                    ofst += 2;
                    aesRuntimeInfo.txConfigs[i].codecCode = data[ofst++] > 0 ? (data[ofst - 1] == (int)(eApCodecCode.L24_1ms) ? "L24_1ms" : "Unknow") : "-";
                    ofst++; // Reserved Byte
                    // The second indicator wins: bytes (1,0) give 1, (x,1) give 2 and (0,0) give
                    // 0, where x is any value and non-zero counts as set.
                    int chnNum = 0;
                    chnNum = data[ofst++] > 0 ? 1 : 0;
                    chnNum = data[ofst++] > 0 ? 2 : chnNum;
                    aesRuntimeInfo.txConfigs[i].channelId = (byte)chnNum;
                    aesRuntimeInfo.txConfigs[i].flags = data[ofst++];
                    ofst++; // Reserved Byte
                }

                // Runtime entries start only after every config entry, rx first and then tx, so
                // the offset here is 4 + 12 × (rx + tx).
                for (int i = 0; i < aesRuntimeInfo.rxSlotsNum; i++)
                {
                    // The rx runtime struct has no constructor of its own, so new() starts every
                    // member at zero or false.
                    aesRuntimeInfo.rxSlots[i] = new();

                    aesRuntimeInfo.rxSlots[i].qorJ = data[ofst++];
                    // Both branches consume 3 bytes after qorJ, so an rx runtime entry stays 12
                    // bytes in every supported version and later offsets line up.
                    if (ver >= 2)
                    {
                        aesRuntimeInfo.rxSlots[i].qorS = data[ofst++];
                        ofst++;
                    }
                    else
                    {
                        aesRuntimeInfo.rxSlots[i].qorS = 0;
                        ofst += 2;
                    }

                    // Linked and encrypted come from the same flag byte; the offset only advances
                    // on the second read.
                    aesRuntimeInfo.rxSlots[i].linked = (data[ofst] & (RxSlotLiteRuntimeInfo_t.FLAG_LINKED)) > 0;
                    aesRuntimeInfo.rxSlots[i].encrypted = (data[ofst++] & (1 << 1)) > 0;

                    aesRuntimeInfo.rxSlots[i].totalLost = BitConverter.ToUInt32(data, ofst); ofst += 4;
                    aesRuntimeInfo.rxSlots[i].outOfTime = BitConverter.ToUInt32(data, ofst); ofst += 4;
                }

                // Tx runtime layout: flag byte, channel count, 2 skipped bytes, then two 32-bit
                // counters, 12 bytes in all.
                for (int i = 0; i < aesRuntimeInfo.txSlotsNum; i++)
                {
                    aesRuntimeInfo.txSlots[i] = new();
                    aesRuntimeInfo.txSlots[i].transmitting = (data[ofst] & (TxSlotLiteRuntimeInfo_t.FLAG_TRANSMITTING)) > 0;
                    aesRuntimeInfo.txSlots[i].encrypted = (data[ofst] & (TxSlotLiteRuntimeInfo_t.FLAG_ENCRYPTED)) > 0;
                    aesRuntimeInfo.txSlots[i].sapAnnouncing = (data[ofst++] & (TxSlotLiteRuntimeInfo_t.FLAG_SAP_ANNOUCING)) > 0;
                    aesRuntimeInfo.txSlots[i].chNum = data[ofst++];
                    ofst+=2;
                    aesRuntimeInfo.txSlots[i].outOfTime = BitConverter.ToUInt32(data, ofst); ofst += 4;
                    aesRuntimeInfo.txSlots[i].sendFails = BitConverter.ToUInt32(data, ofst); ofst += 4;
                }

                // The 32-byte tail covered by the length check is these two 4-byte debug words,
                // two 8-byte identities and the 4-byte offset and delay.
                aesRuntimeInfo.debugValue1 = BitConverter.ToUInt32(data, ofst); ofst += 4;
                aesRuntimeInfo.debugValue2 = BitConverter.ToUInt32(data, ofst); ofst += 4;

                // new() runs the PtpLiteRuntimeInfo_t constructor, so status starts as "UNKNOW"
                // before the bytes below overwrite it.
                aesRuntimeInfo.ptp = new();

                // Each of the 8 bytes becomes two upper-case hex digits, joined by dashes; bytes
                // 00 1D C1 FF FE 12 34 56 give "00-1D-C1-FF-FE-12-34-56".
                aesRuntimeInfo.ptp.clockIndentity= $"{data[ofst++]:X2}-{data[ofst++]:X2}-{data[ofst++]:X2}-{data[ofst++]:X2}-{data[ofst++]:X2}-{data[ofst++]:X2}-{data[ofst++]:X2}-{data[ofst++]:X2}";
                aesRuntimeInfo.ptp.masterIdentity = $"{data[ofst++]:X2}-{data[ofst++]:X2}-{data[ofst++]:X2}-{data[ofst++]:X2}-{data[ofst++]:X2}-{data[ofst++]:X2}-{data[ofst++]:X2}-{data[ofst++]:X2}";
                // Offset and delay are signed 32-bit values, so negative offsets are kept.
                aesRuntimeInfo.ptp.offset = BitConverter.ToInt32(data, ofst); ofst += 4;
                aesRuntimeInfo.ptp.delay = BitConverter.ToInt32(data, ofst); ofst += 4;
                // Reset count and state are read only when at least 3 more bytes remain; a shorter
                // buffer still decodes and reports "-" and 0.
                if (data.Length >= ofst + 3)
                {
                    aesRuntimeInfo.ptp.reset = BitConverter.ToUInt16(data, ofst); ofst += 2;
                    // The state byte is looked up by name in STATES, so a byte of 9 gives "SLAVE";
                    // if the lookup throws, the status becomes "UNKNOW". The byte after it is
                    // skipped.
                    try { aesRuntimeInfo.ptp.status = Enum.GetName(typeof(AesRuntimeInfo_t.PtpRuntimeInfo_t.STATES), data[ofst++]); } catch { aesRuntimeInfo.ptp.status = "UNKNOW"; }
                    ofst++;
                }
                else
                {
                    aesRuntimeInfo.ptp.status = "-";
                    aesRuntimeInfo.ptp.reset = 0;
                }

                return true;
            }
        }




        /// <summary>
        /// Snapshot of a device's domain: identity, name, counts, VLAN settings, parameter
        /// versions, status and error flags, link status and a 16-entry routing table.
        /// </summary>
        [Serializable()]
        public struct DomainInfo_t
        {
            /// <summary>
            /// Fixed width of the domainName field in the buffer; the offset always advances by
            /// this amount, whatever the name's text length.
            /// </summary>
            const byte ACSINET_DOMAIN_MAX_NAME = 32;

            public uint receiverUID;

            public string domainName;

            public byte senderCount;

            public byte acsinetChannel;

            public byte concurrency;

            public ushort zones;

            public ushort groups;

            public ushort events;

            public byte vlanModeEnabled;

            public ushort vlanDatos;

            public ushort vlanAudio;

            public ushort paramVersionDevice;

            public ushort paramVersionSystem;

            public ushort paramVersionZones;

            public ushort paramVersionGroups;

            public ushort paramVersionEvents;
            public uint devStatusFlags;
            public uint devErrorFlags;

            /// <summary>
            /// Always 16 bytes after Deserialize, one per index.
            /// </summary>
            public Byte[] deviceLinkStatus;

            /// <summary>
            /// One 4-byte routing entry; its members are read in declaration order.
            /// </summary>
            public struct audioSlotStatus_t
            {
                public Byte senderModel;
                public Byte senderId;
                public Byte acsiMicModel;
                public Byte acsiMicDir;
            }

            public audioSlotStatus_t[] routingTable;
            public Byte[] dummy;

            /// <summary>
            /// Reads a fixed 148-byte layout: 4 UID, 32 name, 3 single bytes, three 16-bit counts,
            /// VLAN byte and two 16-bit VLAN ids, five 16-bit parameter versions, two 32-bit flag
            /// words, 16 link bytes and 16 routing entries of 4 bytes. There is no length check, so
            /// a shorter buffer ends in an exception from BitConverter or an array index, and bytes
            /// past 148 are ignored.
            /// </summary>
            static internal DomainInfo_t Deserialize(byte[] data)
            {
                DomainInfo_t info = new();
                int ofst = 0;
                // Multi-byte fields are read with BitConverter in host byte order.
                info.receiverUID = BitConverter.ToUInt32(data, ofst); ofst += 4;
                // The name field is ACSINET_DOMAIN_MAX_NAME bytes wide. ASCII decoding keeps trailing zero
                // bytes as '\0' characters in the string.
                info.domainName = Encoding.ASCII.GetString(data, ofst, ACSINET_DOMAIN_MAX_NAME); ofst += ACSINET_DOMAIN_MAX_NAME;
                info.senderCount = data[ofst++]; // acsinetSenderCount 8
                info.acsinetChannel = data[ofst++]; // 8
                info.concurrency = data[ofst++]; // concurrency 8
                info.zones = BitConverter.ToUInt16(data, ofst); ofst += 2;          // zones 16
                info.groups = BitConverter.ToUInt16(data, ofst); ofst += 2;          // groups 16
                info.events = BitConverter.ToUInt16(data, ofst); ofst += 2;          // events 16
                info.vlanModeEnabled = data[ofst++];                                // 8
                info.vlanDatos = BitConverter.ToUInt16(data, ofst); ofst += 2;      // 16
                info.vlanAudio = BitConverter.ToUInt16(data, ofst); ofst += 2;      // 16
                info.paramVersionDevice = BitConverter.ToUInt16(data, ofst); ofst += 2;     //16
                info.paramVersionSystem = BitConverter.ToUInt16(data, ofst); ofst += 2;     //16
                info.paramVersionZones = BitConverter.ToUInt16(data, ofst); ofst += 2;      //16
                info.paramVersionGroups = BitConverter.ToUInt16(data, ofst); ofst += 2;     //16
                info.paramVersionEvents = BitConverter.ToUInt16(data, ofst); ofst += 2;     //16
                // The status and error words are kept as raw bit sets; no bit is decoded here.
                info.devStatusFlags = BitConverter.ToUInt32(data, ofst); ofst += 4;
                info.devErrorFlags = BitConverter.ToUInt32(data, ofst); ofst += 4;
                info.deviceLinkStatus = new byte[16];
                for (int i = 0; i < 16; i++)
                {
                    info.deviceLinkStatus[i] = data[ofst++];
                }

                // Exactly 16 entries are always read, whatever senderCount says.
                info.routingTable = new audioSlotStatus_t[16];
                for (int i = 0; i < 16; i++)
                {
                    info.routingTable[i].senderModel = data[ofst++];
                    info.routingTable[i].senderId = data[ofst++];
                    info.routingTable[i].acsiMicModel = data[ofst++];
                    info.routingTable[i].acsiMicDir = data[ofst++];
                }

                return info;
            }
        }


        [Serializable()]
        public partial struct AudioConfig_t
        {
            /// <summary>
            /// The version word Serialize writes; the body it writes is the same for both versions.
            /// </summary>
            const int STRUCT_VER_OLD = 1;       // Old version
            const int STRUCT_VER = 2;       // Total length and extra filters
            /// <summary>
            /// Written as the second word of every output, as a constant rather than as a count of
            /// bytes actually written.
            /// </summary>
            const int STRUCT_SIZE = 132;             // Number of bytes starting from meta.size element and ending on dummy byte included

            // The Inputs contains just one AES
            const int AES_STREAM_NAME_LEN = 32;                     // Length of name of stream


            // Settings for port serializa in one byte
            const Byte CONFIG_FLAG_PORT_MUTE = (1 << 0);
            /// <summary>
            /// Port flag bits: mute 0, phantom 1, EQ 2, HPF 4. Serialize never sets bit 3.
            /// </summary>
            const Byte CONFIG_FLAG_PORT_PHANTOM = (1 << 1);
            const Byte CONFIG_FLAG_PORT_EQ = (1 << 2);
            const Byte CONFIG_FLAG_PORT_PILOT_TONE_PHY = (1 << 3);      // DEPRECATED - No this flag is not used anymore
            const Byte CONFIG_FLAG_PORT_HPF = (1 << 4);


            // Settings for byte flags
            const Byte CONFIG_FLAG_AES_ENABLE = (1 << 0);
            /// <summary>
            /// Stream flag bits: enable 0, advanced enable 1, encryption 2, SAP 3. Serialize never
            /// sets bit 4.
            /// </summary>
            const Byte CONFIG_FLAG_AES_ENABLE_ADV = (1 << 1);
            const Byte CONFIG_FLAG_AES_AUDIO_ENCRYPT = (1 << 2);
            const Byte CONFIG_FLAG_AES_SAP_ENABLE = (1 << 3);
            const Byte CONFIG_FLAG_AES_PILOT_TONE_AES = (1 << 4);       // DEPRECATED


            // private immutable in hardware (from different sources) PHYs 


            public callavia_phy_input_config_t[] phyInputs;            // 1 or 2              // Input PHY Settings (Testport physical input port)
            /// <summary>
            /// Serialize emits one record per element, so the record count follows the array
            /// lengths rather than a fixed number.
            /// </summary>
            public callavia_phy_output_config_t[] phyOutputs;          // 1 or 2


            /// <summary>
            /// Allocates two inputs and two outputs. A default(AudioConfig_t) skips this
            /// constructor and leaves the arrays null, and Serialize then fails on Length.
            /// </summary>
            public AudioConfig_t()
            {
                this.phyInputs = new callavia_phy_input_config_t[2];
                this.phyOutputs = new callavia_phy_output_config_t[2];
            }


            /// <summary>
            /// Builds the buffer with BinaryWriter, which writes numbers little-endian; the byte
            /// layout is exactly the order of the Write calls. The input and output records are not
            /// the same shape: only inputs carry a name, a slot count and the encrypt and SAP bits,
            /// and only outputs carry a port sourceId. The parameter only selects version 1 or 2
            /// for the first word.
            /// </summary>
            public byte[] Serialize(bool oldSructVersion)
            {
                byte portFlags, streamFlags;


                using (var stream = new MemoryStream())
                {
                    using (var writer = new BinaryWriter(stream, Encoding.UTF8))
                    {
                        // Convert.ToUInt16 makes each header value a 2-byte word, so the version
                        // and size take 4 bytes together.
                        if (oldSructVersion)
                            writer.Write(Convert.ToUInt16(STRUCT_VER_OLD));
                        else
                            writer.Write(Convert.ToUInt16(STRUCT_VER));
                        writer.Write(Convert.ToUInt16(STRUCT_SIZE));

                        // Serialize the inputs
                        for (int i = 0; i < phyInputs.Length; i++)
                        {
                            // For example, mute plus EQ gives 0x01 | 0x04 = 0x05.
                            portFlags = 0;
                            if (phyInputs[i].mute)
                                portFlags |= CONFIG_FLAG_PORT_MUTE;
                            if (phyInputs[i].phantom)
                                portFlags |= CONFIG_FLAG_PORT_PHANTOM;
                            if (phyInputs[i].eq)
                                portFlags |= CONFIG_FLAG_PORT_EQ;
                            if (phyInputs[i].hpf)
                                portFlags |= CONFIG_FLAG_PORT_HPF;
                            writer.Write(portFlags);
                            writer.Write(phyInputs[i].vol);
                            writer.Write(new byte[1]);

                            // AES
                            writer.Write(phyInputs[i].aes_TX.sourceId);
                            // The stream flag byte is built here but written only after the name
                            // and channel, at its place in the layout.
                            streamFlags = 0;
                            if (phyInputs[i].aes_TX.sapEnabled) streamFlags |= CONFIG_FLAG_AES_SAP_ENABLE;
                            if (phyInputs[i].aes_TX.audioEncrypt) streamFlags |= CONFIG_FLAG_AES_AUDIO_ENCRYPT;

                            // Advanced and plain enable are exclusive: advanced sets only bit 1,
                            // plain sets only bit 0, and any other mode sets neither. ENABLED_ADV
                            // with SAP on gives 0x02 | 0x08 = 0x0A.
                            if (phyInputs[i].aes_TX.txMode == callavia_aes_tx_modes_t.TX_MODE_ENABLED_ADV)
                                streamFlags |= CONFIG_FLAG_AES_ENABLE_ADV;
                            else if (phyInputs[i].aes_TX.txMode == callavia_aes_tx_modes_t.TX_MODE_ENABLED)
                                streamFlags |= CONFIG_FLAG_AES_ENABLE;

                            writer.Write(phyInputs[i].aes_TX.streamId);
                            writer.Write(phyInputs[i].aes_TX.customPort);
                            // The address number is byte-reversed to mirror how Deserialize reads
                            // addresses.
                            writer.Write(BinaryPrimitives.ReverseEndianness(callavia_device.ConvertIpToNum(phyInputs[i].aes_TX.customIp)));

                            // The name takes a fixed 32-byte field, matching AES_STREAM_NAME_LEN,
                            // so the fields after it stay at fixed offsets.
                            WriteFixedString(writer, phyInputs[i].aes_TX.name, 32);

                            writer.Write(phyInputs[i].aes_TX.channel);
                            // Each input always declares exactly one TX slot.
                            writer.Write((byte)1);      // number of TX slots
                            writer.Write(streamFlags);
                            writer.Write(new byte[1]);      // Dummy
                        }


                        // Serialize the outputs
                        for (int i = 0; i < phyOutputs.Length; i++)
                        {
                            // Only mute and EQ apply to outputs; phantom and HPF are never set
                            // here.
                            portFlags = 0;
                            if (phyOutputs[i].mute)
                                portFlags |= CONFIG_FLAG_PORT_MUTE;
                            if (phyOutputs[i].eq)
                                portFlags |= CONFIG_FLAG_PORT_EQ;
                            writer.Write(portFlags);
                            writer.Write(phyOutputs[i].vol);
                            // Unlike inputs, the byte after the volume is the port's sourceId, and
                            // the padding byte follows it.
                            writer.Write(phyOutputs[i].sourceId);
                            writer.Write(new byte[1]);

                            // AES
                            streamFlags = 0;
                            // Outputs carry only the enable bits; there is no encrypt or SAP
                            // setting on the receive side.
                            if (phyOutputs[i].aes_RX.rxMode == callavia_aes_rx_modes_t.RX_MODE_ENABLED_ADV)
                                streamFlags |= CONFIG_FLAG_AES_ENABLE_ADV;
                            else if (phyOutputs[i].aes_RX.rxMode == callavia_aes_rx_modes_t.RX_MODE_ENABLED)
                                streamFlags |= CONFIG_FLAG_AES_ENABLE;

                            // Output AES fields are written in the order stream id, port,
                            // byte-reversed address, channel, flags, then 2 padding bytes.
                            writer.Write(phyOutputs[i].aes_RX.streamId);
                            writer.Write(phyOutputs[i].aes_RX.customPort);
                            writer.Write(BinaryPrimitives.ReverseEndianness(callavia_device.ConvertIpToNum(phyOutputs[i].aes_RX.customIp)));
                            writer.Write(phyOutputs[i].aes_RX.channel);
                            writer.Write(streamFlags);
                            writer.Write(new byte[2]);      // Dummy bytes
                        }
                    }

                    // ToArray copies the written bytes out before the using blocks dispose the
                    // writer and the stream.
                    return stream.ToArray();
                }
            }


        }

    }
}
