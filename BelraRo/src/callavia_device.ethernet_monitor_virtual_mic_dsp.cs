/*
 * Converts device data blocks between byte arrays and structs: a 128-entry cluster IP list, switch
 * port and enet traffic counters, a live PTP and mclk snapshot, the virtual mic configuration and
 * the advanced DSP input configuration. Each Deserialize reads fields at a running offset into an
 * instance passed by ref and returns false on an unexpected version or size. The instance's arrays
 * must already exist, as the parameterless constructors allocate them. The virtual mic and DSP
 * structs also Serialize back into the same layout through BinaryWriter, zeroing reserved bytes.
 * Virtual mic helpers derive which of eight GPIO pins the configuration claims.
 */
using System;
using System.Buffers.Binary;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Text;
using System.Text.Json;
using static BelraRo.firmware;

namespace BelraRo
{
    public partial class callavia_device : IDisposable
    {
        /// <summary>
        /// Holds 128 IP addresses as text, with "-" marking an empty slot, plus an optional
        /// parameter version that is read only when the block is longer than its minimum size.
        /// </summary>
        [Serializable]
        public struct ClusterIpAddrInfo_t // Very specific implementation. there is no data pack for this type of data.
        {
            private const int STRUCT_VERSION = 1;
            /// <summary>
            /// A reported size above this minimum is taken to mean that a 2-byte paramVer sits
            /// between the header and the addresses.
            /// </summary>
            private const int STRUCT_MIN_SIZE = 516; // Version + structSize + list of 128 IP addr (4 bytes each)
            
            public UInt16 paramVer;
            public string[] list;

            public ClusterIpAddrInfo_t()
            {
                paramVer = 0;
                // Fixed at 128 entries because Deserialize writes list[0] to list[127] without
                // checking the length; "-" is the same placeholder Deserialize uses for 0.0.0.0.
                list = new string[128];
                for (int i = 0; i < 128; i++)
                {
                    list[i] = "-";
                }
            }

            /// <summary>
            /// Fills the caller's existing list in place, so clusterIpAddrInfo must come from the
            /// constructor, since a default struct has a null list. Returns false before writing
            /// anything if the version is not 1 or the reported size is below 516. The array length
            /// is not checked, so too little data makes BitConverter throw instead of returning
            /// false.
            /// </summary>
            internal static bool Deserialize(byte[] data, ref ClusterIpAddrInfo_t clusterIpAddrInfo)
            {
                UInt16 structSize;
                UInt16 index = 0;
                const string IpAddrNotValue = "0.0.0.0";

                index = 0;
                // Header fields are read with BitConverter, in the machine's byte order.
                var version = BitConverter.ToUInt16(data, index);
                index += (UInt16)2;
                if (version != STRUCT_VERSION)
                {
                    return false;
                }
                structSize = BitConverter.ToUInt16(data, index);
                if (structSize < STRUCT_MIN_SIZE)
                {
                    return false;
                }
                index += (UInt16)2;
                // Example: size 518 reads paramVer from offset 4 and the addresses from offset 6,
                // while size 516 starts the addresses at offset 4 and leaves paramVer as it was.
                if (structSize > STRUCT_MIN_SIZE)
                {
                    clusterIpAddrInfo.paramVer = BitConverter.ToUInt16(data, index);
                    index += 2;
                }

                for (int i = 0; i < 128; i++)
                {
                    // ReverseEndianness swaps the four bytes of the value BitConverter read; on a
                    // little-endian host, wire bytes 0A 00 00 01 become the value 0x0A000001 that
                    // is handed to ConvertIpToText.
                    clusterIpAddrInfo.list[i] = ConvertIpToText(BinaryPrimitives.ReverseEndianness(BitConverter.ToUInt32(data, index)));
                    // An all-zero address is shown with the same "-" placeholder as a slot that
                    // was never filled.
                    if (clusterIpAddrInfo.list[i].Equals(IpAddrNotValue))
                    {
                        clusterIpAddrInfo.list[i] = "-";
                    }
                    index += (UInt16)sizeof(UInt32);
                }


                return true;
            }
        }

        /// <summary>
        /// Snapshot of switch port link states and packet counters, IGMP and PTP flags and six enet
        /// counters, decoded from a fixed 116-byte status block.
        /// </summary>
        [Serializable]
        public struct EthernetTrafficInfo_t
        {
            private const Int32 STRUCT_VER = 1;
            private const Int32 STRUCT_SIZE = 116;

            /// <summary>
            /// Bit masks over the 16-bit flags word: bits 0 to 2 are the link states of PORT_1,
            /// PORT_2 and PORT_MCU, bit 3 is IGMP query presence and bit 4 is PTP link.
            /// </summary>
            private const UInt16 FLAG_PORT1_LINK_STATUS = 1 << 0;
            private const UInt16 FLAG_PORT2_LINK_STATUS = 1 << 1;
            private const UInt16 FLAG_PORT3_LINK_STATUS = 1 << 2;
            private const UInt16 FLAG_IGMP_QUERY_PRESENT = 1 << 3;
            private const UInt16 FLAG_PTP_LINK = 1 << 4;

            /// <summary>
            /// Indexed by SWITCH_PORT_NUMBER values and sized TOTAL_PORT by the constructor.
            /// </summary>
            public SwitchPortRuntimeInfo_t[] switchPort;
            public EnetRuntimeInfo_t enet;
            public bool igmpQueryIsPresent;
            public bool ptpLink;

            public struct SwitchPortRuntimeInfo_t
            {
                public string portInfo { get; set; }
                public bool linked { get; set; }
                public UInt16 rxPacket { get; set; }
                public UInt16 txPacket { get; set; }
                public UInt16 rxDrop { get; set; }
                public UInt16 txDrop { get; set; }
            }

            public struct EnetRuntimeInfo_t
            {
                public UInt32 irqCount { get; set; }
                public UInt32 macCount { get; set; }
                public UInt32 fwCount { get; set; }
                public UInt32 fwDropOverflow { get; set; }
                public UInt32 fwDropError { get; set; }
                public UInt32 firewallDropped { get; set; }
            }

            public EthernetTrafficInfo_t()
            {
                enet = new EnetRuntimeInfo_t();
                igmpQueryIsPresent = false;
                ptpLink = false;

                // Only the array is created here; labels, link states and counters are filled by
                // Deserialize.
                switchPort = new SwitchPortRuntimeInfo_t[(Int32)SWITCH_PORT_NUMBER.TOTAL_PORT];
            }

            /// <summary>
            /// Overwrites the fields of an info built by the constructor, so switchPort must be
            /// non-null and TOTAL_PORT long. Returns false without changes when data is shorter
            /// than 116 bytes or the version is not 1; otherwise it returns true.
            /// </summary>
            internal static bool Deserialize(byte[] data, ref EthernetTrafficInfo_t info)
            {
                int index = 0;
                UInt16 flags;

                if(data.Length < STRUCT_SIZE)
                {
                    return false;
                }

                UInt16 version = BitConverter.ToUInt16(data, index);
                index += 2;
                if (version != STRUCT_VER)
                {
                    return false;
                }
                
                flags =  BitConverter.ToUInt16(data, index);
                index += 2;

                // Example: flags 0x0015 marks PORT_1 and PORT_MCU as linked and sets ptpLink,
                // leaving PORT_2 unlinked and no IGMP query present.
                info.switchPort[(int)SWITCH_PORT_NUMBER.PORT_1].linked = ((flags & FLAG_PORT1_LINK_STATUS) > 0);
                info.switchPort[(int)SWITCH_PORT_NUMBER.PORT_2].linked = ((flags & FLAG_PORT2_LINK_STATUS) > 0);
                info.switchPort[(int)SWITCH_PORT_NUMBER.PORT_MCU].linked = ((flags & FLAG_PORT3_LINK_STATUS) > 0);
                info.igmpQueryIsPresent = ((flags & FLAG_IGMP_QUERY_PRESENT) > 0);
                info.ptpLink = ((flags & FLAG_PTP_LINK) > 0);

                // Display labels are fixed here rather than read from data, and are reassigned on
                // every call.
                info.switchPort[(int)SWITCH_PORT_NUMBER.PORT_1].portInfo = "1 [Port A]";
                info.switchPort[(int)SWITCH_PORT_NUMBER.PORT_2].portInfo = "2 [Port B]";
                info.switchPort[(int)SWITCH_PORT_NUMBER.PORT_MCU].portInfo = "3 [MCU]";

                // Counters are grouped by kind, not by port: all rx counts come first, then all tx
                // counts, rx drops and tx drops, each run being TOTAL_PORT UInt16 values long.
                for (int i=0; i < (int)SWITCH_PORT_NUMBER.TOTAL_PORT; i++)
                {
                    info.switchPort[i].rxPacket = BitConverter.ToUInt16(data, index);
                    index += 2;
                }
                for (int i = 0; i < (int)SWITCH_PORT_NUMBER.TOTAL_PORT; i++)
                {
                    info.switchPort[i].txPacket = BitConverter.ToUInt16(data, index);
                    index += 2;
                }
                for (int i = 0; i < (int)SWITCH_PORT_NUMBER.TOTAL_PORT; i++)
                {
                    info.switchPort[i].rxDrop = BitConverter.ToUInt16(data, index);
                    index += 2;
                }
                for (int i = 0; i < (int)SWITCH_PORT_NUMBER.TOTAL_PORT; i++)
                {
                    info.switchPort[i].txDrop = BitConverter.ToUInt16(data, index);
                    index += 2;
                }
                index += 6; // skip rx, tx, rxDrop and txDrop for PTP MCU port -> use switchPort[SWITCH_PORT_NUMBER.PORT_2].rxPacket and Drop values instead

                info.enet.irqCount = BitConverter.ToUInt32(data, index);
                index += 4;
                info.enet.macCount = BitConverter.ToUInt32(data, index);
                index += 4;
                info.enet.fwCount = BitConverter.ToUInt32(data, index);
                index += 4;
                info.enet.fwDropOverflow = BitConverter.ToUInt32(data, index);
                index += 4;
                info.enet.fwDropError = BitConverter.ToUInt32(data, index);
                index += 4;
                info.enet.firewallDropped = BitConverter.ToUInt32(data, index);
                index += 4;
                index += 6; //reserved
                
                return true;
            }
        }

        /// <summary>
        /// Holds the live PTP and mclk readings; Deserialize picks a decoder by monitor code, and
        /// only the PTP code is handled.
        /// </summary>
        [Serializable]
        public struct LiveMonitorInfo_t
        {
            public enum MONITOR_CODE
            {
                PTP = 1
            }

            public struct Ptp_t
            {
                public AesRuntimeInfo_t.PtpRuntimeInfo_t ptp;
                public AesRuntimeInfo_t.Mclk_t mclk;
            }

            public Ptp_t ptpMonitor;

            public LiveMonitorInfo_t()
            {
                ptpMonitor = new Ptp_t();
                ptpMonitor.ptp = new AesRuntimeInfo_t.PtpRuntimeInfo_t();
            }

            /// <summary>
            /// info is taken as object; for MONITOR_CODE.PTP it must hold a boxed Ptp_t. Returns
            /// false and leaves info untouched for any other code or payload type. The PTP block
            /// has no version or size header and spans 112 bytes, so a shorter array throws from
            /// the indexer or BitConverter.
            /// </summary>
            internal static bool Deserialize(byte monitorCode, Byte[] data, ref object info)
            {
                UInt16 index = 0;
                
                // The pattern match unboxes a copy into ptpLiveInfo, so every write below goes to
                // that copy and not to the object the caller holds.
                if (monitorCode == (byte)MONITOR_CODE.PTP && info is Ptp_t ptpLiveInfo)
                {
                    // Eight bytes become uppercase hex pairs joined by dashes, taken in order
                    // because interpolation evaluates left to right; bytes 00 1B 2C ... give
                    // "00-1B-2C-...". Offsets 0 to 7 are the clock identity and 8 to 15 the master
                    // identity.
                    ptpLiveInfo.ptp.clockIdentity = $"{data[index++]:X2}-{data[index++]:X2}-{data[index++]:X2}-{data[index++]:X2}-{data[index++]:X2}-{data[index++]:X2}-{data[index++]:X2}-{data[index++]:X2}";
                    ptpLiveInfo.ptp.masterIdentity = $"{data[index++]:X2}-{data[index++]:X2}-{data[index++]:X2}-{data[index++]:X2}-{data[index++]:X2}-{data[index++]:X2}-{data[index++]:X2}-{data[index++]:X2}";
                    try
                    {
                        // Byte 16 is mapped to its STATES name; if the lookup throws, the state
                        // becomes "UNKNOW".
                        ptpLiveInfo.ptp.ptpState = Enum.GetName(typeof(AesRuntimeInfo_t.PtpRuntimeInfo_t.STATES), data[index++]);
                    }
                    catch
                    {
                        ptpLiveInfo.ptp.ptpState = "UNKNOW";
                    }

                    ptpLiveInfo.ptp.masterPriority1 = data[index++];
                    ptpLiveInfo.ptp.masterPriority2 = data[index++];
                    // Byte 19 is skipped, so the 32-bit fields start at offset 20.
                    index++;
                    // Eleven signed 32-bit values follow at offsets 20 to 63, then four unsigned
                    // ones at offsets 64 to 79.
                    ptpLiveInfo.ptp.offsetFromMasterNs = BitConverter.ToInt32(data, index);
                    index += (UInt16)sizeof(UInt32);
                    ptpLiveInfo.ptp.meanPathDelayNs = BitConverter.ToInt32(data, index);
                    index += (UInt16)sizeof(UInt32);
                    ptpLiveInfo.ptp.observedDrift = BitConverter.ToInt32(data, index);
                    index += (UInt16)sizeof(UInt32);
                    ptpLiveInfo.ptp.adjPid = BitConverter.ToInt32(data, index);
                    index += (UInt16)sizeof(UInt32);
                    ptpLiveInfo.ptp.resetCount = BitConverter.ToInt32(data, index);
                    index += (UInt16)sizeof(UInt32);
                    ptpLiveInfo.ptp.discardedPacket = BitConverter.ToInt32(data, index);
                    index += (UInt16)sizeof(UInt32);
                    ptpLiveInfo.ptp.masterChangeCount = BitConverter.ToInt32(data, index);
                    index += (UInt16)sizeof(UInt32);
                    ptpLiveInfo.ptp.tsFollowUpRecvSecs = BitConverter.ToInt32(data, index);
                    index += (UInt16)sizeof(UInt32);
                    ptpLiveInfo.ptp.tsFollowUpRecvNano = BitConverter.ToInt32(data, index);
                    index += (UInt16)sizeof(UInt32);
                    ptpLiveInfo.ptp.tsFollowUpSendSecs = BitConverter.ToInt32(data, index);
                    index += (UInt16)sizeof(UInt32);
                    ptpLiveInfo.ptp.tsFollowUpSendNano = BitConverter.ToInt32(data, index);
                    index += (UInt16)sizeof(UInt32);

                    ptpLiveInfo.ptp.mclkResetCount = BitConverter.ToUInt32(data, index);
                    index += (UInt16)sizeof(UInt32);
                    ptpLiveInfo.ptp.dbg_1 = BitConverter.ToUInt32(data, index);
                    index += (UInt16)sizeof(UInt32);
                    ptpLiveInfo.ptp.dbg_2 = BitConverter.ToUInt32(data, index);
                    index += (UInt16)sizeof(UInt32);
                    ptpLiveInfo.ptp.dbg_3 = BitConverter.ToUInt32(data, index);
                    index += (UInt16)sizeof(UInt32);

                    // mclk fields start at offset 80 with integral, pre_error and adj, then 4
                    // skipped bytes at 92, count at 96, the 64-bit pre_count at 100 and
                    // reset_count at 108, ending at 112.
                    ptpLiveInfo.mclk.integral = BitConverter.ToInt32(data, index);
                    index += (UInt16)sizeof(UInt32);
                    ptpLiveInfo.mclk.pre_error = BitConverter.ToInt32(data, index);
                    index += (UInt16)sizeof(UInt32);
                    ptpLiveInfo.mclk.adj = BitConverter.ToInt32(data, index);
                    index += (UInt16)sizeof(UInt32);
                    index += (UInt16)sizeof(UInt32);
                    ptpLiveInfo.mclk.count = BitConverter.ToInt32(data, index);
                    index += (UInt16)sizeof(UInt32);
                    ptpLiveInfo.mclk.pre_count = BitConverter.ToInt64(data, index);
                    index += (UInt16)sizeof(UInt64);
                    ptpLiveInfo.mclk.reset_count = BitConverter.ToUInt32(data, index);
                    index += (UInt16)sizeof(UInt32);

                    // Boxing the modified copy back into info is what makes the results visible to
                    // the caller; without this assignment they would be lost.
                    info = ptpLiveInfo;
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Virtual mic configuration: mic 1 with four pin entries, mic 2 with one, and a trigger
        /// block with an enable bitmask and eight button IDs, exchanged as a 64-byte version 2
        /// block.
        /// </summary>
        [Serializable]
        public struct VirtualMicConfig_t
        {
            private const Int32 STRUCT_VER = 2;
            private const Int32 STRUCT_SIZE = 64;

            /// <summary>
            /// Array lengths used by the constructor. The serialized layout is only 64 bytes while
            /// pin and buttonID keep these lengths, because Serialize and Deserialize loop over the
            /// actual array lengths.
            /// </summary>
            public const int VIRTUAL_MIC_TRIGGER_PIN_NUMBER = 8;
            public const int VIRTUAL_MIC_1_PIN_NUMBER = 4;

            /// <summary>
            /// Values stored in a pin's enabled and enabledBusy bytes. IsVirtualMicPinActive tests
            /// them as bits under mask 0x03, while GetGpioPinsReservedByVirtualMic compares them
            /// for equality.
            /// </summary>
            public enum virtual_mic_mode : byte
            {
                Disabled = 0,
                VIRTUAL_MIC_GPIO = 1,
                VIRTUAL_MIC_AUDIO_LVL = 2
            }

            /// <summary>
            /// One pin entry, 7 bytes on the wire plus one reserved zero byte, making 8 in total.
            /// </summary>
            public struct virtual_mic_pins
            {
                public byte enabled; 
                public byte enabledBusy; 
                public byte buttonId; 
                public byte GPIOTalk;
                public byte GPIOBusy; 
                public byte modeTalk;
                public byte modeBusy;
            }

            public struct virtual_mic_1
            {
                public byte addr;
                public byte source;
                public UInt16 talkTimeout;
                public virtual_mic_pins[] pin;
            }

            public struct virtual_mic_2
            {
                public byte addr;
                public byte source;
                public UInt16 talkTimeout;
                public virtual_mic_pins pin;
            }

            public struct virtual_mic_trigger
            {
                public byte enabled;
                public byte activationValue;
                public byte addr;
                public byte[] buttonID;
            }

            public virtual_mic_1 virtualMic1;
            public virtual_mic_2 virtualMic2;
            public virtual_mic_trigger virtualMicTriggers;

            public VirtualMicConfig_t()
            {
                virtualMic1 = new virtual_mic_1();
                virtualMic2 = new virtual_mic_2();
                virtualMicTriggers = new virtual_mic_trigger();

                virtualMic1.pin = new virtual_mic_pins[VIRTUAL_MIC_1_PIN_NUMBER];
                virtualMicTriggers.buttonID = new byte[VIRTUAL_MIC_TRIGGER_PIN_NUMBER];
            }

            /// <summary>
            /// BinaryWriter writes little-endian: version and size (4 bytes), the mic 1 header (4)
            /// and four 8-byte pin entries (32), the mic 2 header and one pin entry (12), and the
            /// trigger header (4) with eight button IDs (8), totalling 64 to match STRUCT_SIZE.
            /// Throws if virtualMic1.pin or buttonID is null.
            /// </summary>
            public byte[] Serialize()
            {
                using (var memStream = new MemoryStream())
                {
                    using (var writer = new BinaryWriter(memStream, Encoding.UTF8))
                    {
                        writer.Write(Convert.ToUInt16(STRUCT_VER));
                        writer.Write(Convert.ToUInt16(STRUCT_SIZE));

                        writer.Write(virtualMic1.addr);                                
                        writer.Write(virtualMic1.source);                          
                        // Convert.ToUInt16 on a UInt16 keeps talkTimeout at a width of 2 bytes.
                        writer.Write(Convert.ToUInt16(virtualMic1.talkTimeout));  
                        for (int i = 0; i < virtualMic1.pin.Length; i++)
                        {                                                         
                            writer.Write(virtualMic1.pin[i].enabled);               
                            writer.Write(virtualMic1.pin[i].enabledBusy);           
                            writer.Write(virtualMic1.pin[i].buttonId);              
                            writer.Write(virtualMic1.pin[i].GPIOTalk);             
                            writer.Write(virtualMic1.pin[i].GPIOBusy);              
                            writer.Write(virtualMic1.pin[i].modeTalk);              
                            writer.Write(virtualMic1.pin[i].modeBusy);    
                            // The reserved byte pads each pin entry to 8 bytes, and Deserialize
                            // skips it.
                            writer.Write((byte)0);
                        }                                                        
                        writer.Write(virtualMic2.addr);                                
                        writer.Write(virtualMic2.source);                        
                        writer.Write(Convert.ToUInt16(virtualMic2.talkTimeout)); 
                        writer.Write(virtualMic2.pin.enabled);                   
                        writer.Write(virtualMic2.pin.enabledBusy);               
                        writer.Write(virtualMic2.pin.buttonId);                
                        writer.Write(virtualMic2.pin.GPIOTalk);                 
                        writer.Write(virtualMic2.pin.GPIOBusy);                
                        writer.Write(virtualMic2.pin.modeTalk);                 
                        writer.Write(virtualMic2.pin.modeBusy);                   
                        writer.Write((byte)0); 

                        writer.Write(virtualMicTriggers.enabled);
                        writer.Write(virtualMicTriggers.activationValue);
                        writer.Write(virtualMicTriggers.addr);
                        // The reserved byte after the trigger header puts buttonID at offset 4
                        // within the trigger block.
                        writer.Write((byte)0);
                        for (int i = 0; i < virtualMicTriggers.buttonID.Length; i++)
                        {
                            writer.Write(virtualMicTriggers.buttonID[i]);
                        }
                    }
                    // ToArray is called after the writer has been disposed; MemoryStream.ToArray
                    // still returns the contents of a closed stream.
                    return memStream.ToArray();
                }
            }

            /// <summary>
            /// Decodes only version 2 with a reported size of at least 64, writing into the
            /// caller's existing arrays, so the config must come from the constructor. Version 1
            /// returns true without changing anything. Versions above 2 are reported through
            /// AddErrorDataVersion and return false, as do version 0 and a size that is too small.
            /// The data length is not checked against the reported size.
            /// </summary>
            public static bool Deserialize(Byte[] data, ref VirtualMicConfig_t virtualMicConfig)
            {
                int ind = 0;
                bool status = false;

                UInt16 structVer;

                structVer = BitConverter.ToUInt16(data, ind);
                ind += 2;
                var structSize = BitConverter.ToUInt16(data, ind);
                ind += 2;


                // A newer block is reported but not decoded, because neither branch below accepts
                // it.
                if (structVer > STRUCT_VER) { callavia_device.AddErrorDataVersion(CallaviaDataVersions.VIRTUAL_MIC); }

                // Version 1 is accepted, but none of its bytes are read, so the config keeps its
                // current values.
                if (structVer == 1)
                {
                    status = true;
                }
                else if (structVer == STRUCT_VER)
                {
                    if (structSize >= STRUCT_SIZE)
                    {
                        virtualMicConfig.virtualMic1.addr = data[ind++];
                        virtualMicConfig.virtualMic1.source = data[ind++];
                        virtualMicConfig.virtualMic1.talkTimeout = BitConverter.ToUInt16(data, ind);
                        ind += 2;
                        // Offsets mirror Serialize: mic 1 pin entries start at 8, mic 2 at 40, the
                        // triggers at 52 and the button IDs at 56.
                        for (int i = 0; i < virtualMicConfig.virtualMic1.pin.Length; i++)
                        {
                            virtualMicConfig.virtualMic1.pin[i].enabled = data[ind++];
                            virtualMicConfig.virtualMic1.pin[i].enabledBusy = data[ind++];
                            virtualMicConfig.virtualMic1.pin[i].buttonId = data[ind++];
                            virtualMicConfig.virtualMic1.pin[i].GPIOTalk = data[ind++];
                            virtualMicConfig.virtualMic1.pin[i].GPIOBusy = data[ind++];
                            virtualMicConfig.virtualMic1.pin[i].modeTalk = data[ind++];
                            virtualMicConfig.virtualMic1.pin[i].modeBusy = data[ind++];
                            ind += 1; //reserved
                        }

                        virtualMicConfig.virtualMic2.addr = data[ind++];
                        virtualMicConfig.virtualMic2.source = data[ind++];
                        virtualMicConfig.virtualMic2.talkTimeout = BitConverter.ToUInt16(data, ind);
                        ind += 2;
                        virtualMicConfig.virtualMic2.pin.enabled = data[ind++];
                        virtualMicConfig.virtualMic2.pin.enabledBusy = data[ind++];
                        virtualMicConfig.virtualMic2.pin.buttonId = data[ind++];
                        virtualMicConfig.virtualMic2.pin.GPIOTalk = data[ind++];
                        virtualMicConfig.virtualMic2.pin.GPIOBusy = data[ind++];
                        virtualMicConfig.virtualMic2.pin.modeTalk = data[ind++];
                        virtualMicConfig.virtualMic2.pin.modeBusy = data[ind++];
                        ind += 1; //reserved

                        virtualMicConfig.virtualMicTriggers.enabled = data[ind++];
                        virtualMicConfig.virtualMicTriggers.activationValue = data[ind++];
                        virtualMicConfig.virtualMicTriggers.addr = data[ind++];
                        ind += 1; //reserved
                        for (int i = 0; i < virtualMicConfig.virtualMicTriggers.buttonID.Length; i++)
                        {
                            virtualMicConfig.virtualMicTriggers.buttonID[i] = data[ind++];
                        }

                        status = true;
                    }
                }

                return status;
            }

            /// <summary>
            /// Check if a virtual mic button (pin) is active.
            /// </summary>
            /// <param name="pin">Button (pin) to check;</param>
            public static bool IsVirtualMicPinActive(in virtual_mic_pins pin)
            {
                // Check if the GPIO or audio level mode bit is set
                return (pin.enabled & ((byte)virtual_mic_mode.VIRTUAL_MIC_GPIO | (byte)virtual_mic_mode.VIRTUAL_MIC_AUDIO_LVL)) != 0;
            }

            /// <summary>
            /// Check if at least on VirtualMic1 button is active.
            /// </summary>
            /// <param name="config">Configuration to check.</param>
            public static bool IsVirtualMic1Configured(in VirtualMicConfig_t config)
            {
                // A config that was never built by the constructor has a null pin array and counts
                // as not configured; otherwise a single active pin is enough.
                if (config.virtualMic1.pin == null)
                {
                    return false;
                }
                for (int i = 0; i < config.virtualMic1.pin.Length; i++)
                {
                    if (IsVirtualMicPinActive(in config.virtualMic1.pin[i]))
                    {
                        return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// Check which GPIO are reserved for virtual mic 1 & 2 and virtual mic triggers.
            /// </summary>
            /// <param name="config">Configuration to check.</param>
            /// <returns>Array of GPIO with a value of True for all GPIO reserved.</returns>
            public static bool[] GetGpioPinsReservedByVirtualMic(in VirtualMicConfig_t config)
            {
                // Gives the same result with the busy-pin mask discarded.
                return GetGpioPinsReservedByVirtualMic(in config, out _);
            }

            /// <summary>
            /// GPIO virtual mics use only GPIO1–GPIO8 (same range as triggers).
            /// </summary>
            private static void MarkVmGpio(byte gpioOneBased, ref bool[] usedGpio, ref byte busyPinMask, bool busy = false)
            {
                // Numbers are 1-based. A value of 0, or anything above the array length, is
                // ignored, so it neither marks a pin nor throws.
                if (gpioOneBased < 1 || gpioOneBased > usedGpio.Length)
                {
                    return;
                }

                usedGpio[gpioOneBased - 1] = true;
                if (busy)
                {
                    // Bit n-1 of the mask records GPIO n as a busy pin; for example, gpioOneBased
                    // 3 with busy sets usedGpio[2] and ORs 0x04 into the mask. The byte mask
                    // covers exactly the eight pins that usedGpio allows.
                    busyPinMask |= (byte)(1 << (gpioOneBased - 1));
                }
            }

            /// <summary>
            /// Check which GPIO are reserved for virtual mic 1 & 2 and virtual mic triggers.
            /// </summary>
            /// <param name="busyPinMask">Returns a mask that can be filled also with busy gpio.</param>
            public static bool[] GetGpioPinsReservedByVirtualMic(in VirtualMicConfig_t config, out byte busyPinMask)
            {
                // Index i stands for GPIO i+1; the eight entries match the width of the trigger
                // bitmask and the range check in MarkVmGpio.
                var usedGpio = new bool[8];
                busyPinMask = 0;

                if (config.virtualMic1.pin != null)
                {
                    for (int i = 0; i < config.virtualMic1.pin.Length; i++)
                    {
                        // For an audio-level pin, the talk GPIO is not reserved; only the busy
                        // GPIO is, and only when busy is enabled. Either way, break leaves the
                        // loop, so pin entries after the first audio-level one are not examined.
                        if (config.virtualMic1.pin[i].enabled == (byte)virtual_mic_mode.VIRTUAL_MIC_AUDIO_LVL)
                        {
                            if (config.virtualMic1.pin[i].enabledBusy == (byte)virtual_mic_mode.Disabled)
                            {
                                break;//Busy is disabled, so do not map the busy button.
                            }
                            else
                            {
                                MarkVmGpio(config.virtualMic1.pin[i].GPIOBusy, ref usedGpio, ref busyPinMask, true);
                                break;//Only busy is mapped.
                            }
                        }
                        else if (config.virtualMic1.pin[i].enabled == (byte)virtual_mic_mode.VIRTUAL_MIC_GPIO)
                        {
                            // A GPIO-mode pin reserves its talk GPIO and, when busy is enabled,
                            // its busy GPIO, which is also flagged in the mask. An enabled value
                            // other than exactly 1 or 2 reserves nothing here.
                            MarkVmGpio(config.virtualMic1.pin[i].GPIOTalk, ref usedGpio, ref busyPinMask);
                            if (config.virtualMic1.pin[i].enabledBusy != (byte)virtual_mic_mode.Disabled)
                            {
                                MarkVmGpio(config.virtualMic1.pin[i].GPIOBusy, ref usedGpio, ref busyPinMask, true);
                            }
                        }
                    }
                }
                // Mic 2 applies the same rules to its single pin entry, with no loop to leave.
                if (config.virtualMic2.pin.enabled == (byte)virtual_mic_mode.VIRTUAL_MIC_AUDIO_LVL)
                {
                    if (config.virtualMic2.pin.enabledBusy != (byte)virtual_mic_mode.Disabled)
                    {
                        MarkVmGpio(config.virtualMic2.pin.GPIOBusy, ref usedGpio, ref busyPinMask, true);
                    }
                }
                else if (config.virtualMic2.pin.enabled == (byte)virtual_mic_mode.VIRTUAL_MIC_GPIO)
                {
                    MarkVmGpio(config.virtualMic2.pin.GPIOTalk, ref usedGpio, ref busyPinMask);
                    if (config.virtualMic2.pin.enabledBusy != (byte)virtual_mic_mode.Disabled)
                    {
                        MarkVmGpio(config.virtualMic2.pin.GPIOBusy, ref usedGpio, ref busyPinMask, true);
                    }
                }
                // Each set bit i of the trigger enable byte reserves GPIO i+1 whatever buttonID
                // holds, without touching busyPinMask; for example, enabled 0x05 reserves GPIO1
                // and GPIO3.
                for (int i = 0; i < 8; i++)
                {
                    if ((config.virtualMicTriggers.enabled & (1 << i)) != 0)
                    {
                        usedGpio[i] = true;
                    }
                }

                return usedGpio;
            }
        }

        [Serializable]
        public partial struct DspAdvConfig_t
        {
            /// <summary>
            /// Advanced settings for two DSP inputs, made of a level detector, a high-pass filter
            /// and a pre-gain, exchanged as a version 1 block of 64 bytes.
            /// </summary>
            private const Int32 STRUCT_VER = 1;
            private const Int32 STRUCT_SIZE = 64;

           
            public const int DSP_ADV_INPUT_NUMBER = 2;
            /// <summary>
            /// Pre-gain flag bits; a value with both bits set is treated as invalid and cleared by
            /// Serialize. MAX_BOOST caps the boost value.
            /// </summary>
            public const byte FLAG_ATTENUATOR = 0x01;
            public const byte FLAG_BOOST = 0x02;
            public const byte MAX_BOOST = 24;
          
            
            public level_detector_config_t[] inputLevelDetectors;
            public high_pass_filter_config_t[] inputHPF;
            public input_pre_gain_config_t[] inputPreGain;
           


            /// <summary>
            /// Allocates the three per-input arrays that Serialize and Deserialize index directly;
            /// a default instance has null arrays and would throw.
            /// </summary>
            public DspAdvConfig_t()
            {
                inputLevelDetectors = new level_detector_config_t[DSP_ADV_INPUT_NUMBER];
                inputHPF = new high_pass_filter_config_t[DSP_ADV_INPUT_NUMBER];
                inputPreGain = new input_pre_gain_config_t[DSP_ADV_INPUT_NUMBER];
            }

            /// <summary>
            /// Writes the header, two level detector entries, two HPF entries, two pre-gain entries
            /// and 28 zero bytes. With the widths that Deserialize reads (8, 4 and 4 bytes per
            /// input), this totals 4 + 16 + 8 + 8 + 28 = 64 bytes. The pre-gain corrections are
            /// written into the inputPreGain array itself, so they persist after the call and are
            /// seen by every copy of this struct.
            /// </summary>
            public byte[] Serialize()
            {
                using (var memStream = new MemoryStream())
                {
                    using (var writer = new BinaryWriter(memStream, Encoding.UTF8))
                    {
                        writer.Write(Convert.ToUInt16(STRUCT_VER));
                        writer.Write(Convert.ToUInt16(STRUCT_SIZE));

                        for(int i=0; i < DSP_ADV_INPUT_NUMBER; i++)
                        {                                                         
                            writer.Write(inputLevelDetectors[i].hold_ms);      
                            writer.Write(inputLevelDetectors[i].decay);       
                            writer.Write(inputLevelDetectors[i].rms_tc);      
                            writer.Write(inputLevelDetectors[i].threshold);  
                            writer.Write((byte)0);
                        }
                        for (int i = 0; i < DSP_ADV_INPUT_NUMBER; i++)
                        {
                            writer.Write(inputHPF[i].freq);
                            writer.Write(inputHPF[i].gain);
                            writer.Write((byte)0);
                        }
                        for (int i = 0; i < DSP_ADV_INPUT_NUMBER; i++)
                        {
                            // Prevent invalid flags -> boost and attenuate at the same time is not possible
                            if (((inputPreGain[i].flags & FLAG_ATTENUATOR) > 0) && ((inputPreGain[i].flags & FLAG_BOOST) > 0))
                            {
                                // Example: flags 0x03 becomes 0x00, dropping both attenuation and
                                // boost rather than keeping one of them.
                                inputPreGain[i].flags = 0x00;
                            }
                            // Prevent out of range boost value
                            if (inputPreGain[i].boost > MAX_BOOST)
                            {
                                // Example: a boost of 30 is written as 24, while values up to 24
                                // pass unchanged.
                                inputPreGain[i].boost = MAX_BOOST;
                            }
                            writer.Write(inputPreGain[i].flags);
                            writer.Write(inputPreGain[i].boost);
                            // Two reserved bytes pad each pre-gain entry to 4 bytes.
                            writer.Write((byte)0);
                            writer.Write((byte)0);
                        }
                        //Fill reserved bytes
                        for (int i = 0; i < 28; i++)
                        {
                            writer.Write((byte)0);
                        }
                                          
                    }
                    return memStream.ToArray();
                }
            }

            

            /// <summary>
            /// Decodes only version 1 with a reported size of at least 64, writing into the
            /// caller's existing arrays. Any other version, or a smaller size, returns false with
            /// nothing changed, and unlike the virtual mic block no version error is reported. The
            /// trailing 28 reserved bytes are not read, and flags and boost are taken as stored,
            /// without the checks that Serialize applies.
            /// </summary>
            public static bool Deserialize( Byte[] data, ref DspAdvConfig_t dspAdvConfig) 
            {
                int ind = 0;
                bool status = false;
                UInt16 structVer;

                
                UInt16 structSize;
                    
                structVer = BitConverter.ToUInt16(data, ind);
                ind += 2;
                structSize = BitConverter.ToUInt16(data, ind);
                ind += 2;
                if (structVer == STRUCT_VER)
                {
                    if (structSize >= STRUCT_SIZE)
                    {
                        for(int i=0; i < DSP_ADV_INPUT_NUMBER; i++)
                        {
                            // Per input: hold_ms, decay and rms_tc as UInt16, then threshold as a
                            // signed byte and one reserved byte. The detectors start at offsets 4
                            // and 12, the HPF entries at 20 and 24, and the pre-gain entries at 28
                            // and 32.
                            dspAdvConfig.inputLevelDetectors[i].hold_ms = BitConverter.ToUInt16(data, ind);
                            ind += 2;
                            dspAdvConfig.inputLevelDetectors[i].decay = BitConverter.ToUInt16(data, ind);
                            ind += 2;
                            dspAdvConfig.inputLevelDetectors[i].rms_tc = BitConverter.ToUInt16(data, ind);
                            ind += 2;
                            // Casting the byte to SByte reads values above 127 as negative; for
                            // example, 0xF6 becomes -10.
                            dspAdvConfig.inputLevelDetectors[i].threshold = (SByte)data[ind++];
                            ind += 1; //reserved
                        }
                        for (int i = 0; i < DSP_ADV_INPUT_NUMBER; i++)
                        {
                            dspAdvConfig.inputHPF[i].freq = BitConverter.ToUInt16(data, ind);
                            ind += 2;
                            dspAdvConfig.inputHPF[i].gain = data[ind++];
                            // Skips the reserved byte after the HPF gain, keeping each HPF entry
                            // at 4 bytes.
                            ind += 1;
                        }
                        for (int i = 0; i < DSP_ADV_INPUT_NUMBER; i++)
                        {
                            dspAdvConfig.inputPreGain[i].flags = data[ind++];
                            dspAdvConfig.inputPreGain[i].boost = data[ind++];
                            ind += 2;
                        }
                        
                        status = true;
                    }
                }
                

                return status;
            }
        }
    }
}
