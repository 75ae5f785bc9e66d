using System;
using System.Buffers.Binary;
using System.IO;
using System.Linq;
using System.Text;

namespace BelraRo
{
    public partial class callavia_device : IDisposable {
        /// <summary>
        /// Audio status and configuration data structure.
        /// </summary>
        public partial struct AudioConfig_t {
            /// <summary>
            /// Audio input ADAU id.<br/>
            /// NOx Backplane brand does not have ADAU_INPUT_ACSI (ADAU_IN_ACSI_ANALOG for PCB rev. B and C).
            /// </summary>
#pragma warning disable IDE1006 // Stili denominazione
            public enum adau_input_ids_t : byte
#pragma warning restore IDE1006 // Stili denominazione
            {
                /// <summary>
                /// Analog audio inputs from the line board.
                /// </summary>
                ADAU_INPUT_LINE = 1,
                /// <summary>
                /// Analog audio inputs from the acsi board.
                /// </summary>
                ADAU_INPUT_ACSI = 2,
                /// <summary>
                /// Audio inputs from the first mcu (if present).
                /// </summary>
                ADAU_INPUT_MCU1 = 3,
                /// <summary>
                /// Audio inputs from the second mcu (if present).
                /// </summary>
                ADAU_INPUT_MCU2 = 4
            }

            /// <summary>
            /// Audio output ADAU id.<br/>
            /// NOx Backplane brand does not have ADAU_OUTPUT_ACSI (ADAU_OUT_ACSI_ANALOG for PCB rev. B and C).
            /// </summary>
#pragma warning disable IDE1006 // Stili denominazione
            public enum adau_output_ids_t : byte
#pragma warning restore IDE1006 // Stili denominazione
            {
                /// <summary>
                /// Analog audio outputs to the line board.
                /// </summary>
                ADAU_OUTPUT_LINE = 1,
                /// <summary>
                /// Analog audio outputs to the acsi board.
                /// </summary>
                ADAU_OUTPUT_ACSI = 2,
                /// <summary>
                /// Audio outputs to the first mcu (if present).
                /// </summary>
                ADAU_OUTPUT_MCU1 = 3,
                /// <summary>
                /// Audio outputs to the second mcu (if present).
                /// </summary>
                ADAU_OUTPUT_MCU2 = 4
            }

            /// <summary>
            /// Enum representing the possible input sources for audio signals.
            /// </summary>
            public enum InputSource : byte {
                /// <summary>
                /// No input source.
                /// </summary>
                None = 0,
                /// <summary>
                /// First physical input (analog).
                /// </summary>
                Physical1 = 1,
                /// <summary>
                /// Second physical input (analog).
                /// </summary>
                Physical2 = 2,
                /// <summary>
                /// AES67 receive input 1.
                /// </summary>
                AES_RX1 = 3,
                /// <summary>
                /// AES67 receive input 2.
                /// </summary>
                AES_RX2 = 4,
                /// <summary>
                /// Total number of input sources.
                /// </summary>
                TOTAL_INPUTS = 5
            }

            /// <summary>
            /// Physical audio input configuration.
            /// </summary>
            public struct callavia_phy_input_config_t {
                /// <summary>
                /// Input volume in steps from -120 dB (-60) to 0 dB (0).
                /// </summary>
                public sbyte vol;
                /// <summary>
                /// Mute on/off.
                /// </summary>
                public bool mute;
                /// <summary>
                /// 48 V phantom power for microphone on/off.
                /// </summary>
                public bool phantom;
                /// <summary>
                /// Equalization on/off.
                /// </summary>
                public bool eq;
                /// <summary>
                /// High Pass Filter on/off.
                /// </summary>
                public bool hpf;
                /// <summary>
                /// AES67 transmission configuration.
                /// </summary>
                public callavia_aes_tx_config_t aes_TX;
            }

            /// <summary>
            /// Physical audio output configuration.
            /// </summary>
            public struct callavia_phy_output_config_t {
                /// <summary>
                /// Mute on/off.
                /// </summary>
                public bool mute;
                /// <summary>
                /// Equalization on/off.
                /// </summary>
                public bool eq;
                /// <summary>
                /// Tone on/off.
                /// </summary>
                public bool tone;
                /// <summary>
                /// Output volume in steps from -120 dB (-60) to 0 dB (0).
                /// </summary>
                public sbyte vol;
                /// <summary>
                /// Input source for the audio route.
                /// </summary>
                public byte sourceId;
                /// <summary>
                /// AES67 reception configuration.
                /// </summary>
                public callavia_aes_rx_config_t aes_RX;
            }

            /// <summary>
            /// AES67 transmission modes.
            /// </summary>
            public enum callavia_aes_tx_modes_t : byte {
                /// <summary>
                /// AES67 transmission disabled.
                /// </summary>
                TX_MODE_DISABLED = 0,
                /// <summary>
                /// Standard AES67 transmission.
                /// </summary>
                TX_MODE_ENABLED = 1,
                /// <summary>
                /// Advanced AES67 transmission.
                /// </summary>
                TX_MODE_ENABLED_ADV = 2,
                CALLAVIA_AES_TX_MODE_DISABLED = TX_MODE_DISABLED,
                CALLAVIA_AES_TX_MODE_FROM_TOOL = TX_MODE_ENABLED,
                CALLAVIA_AES_TX_MODE_CUSTOM = TX_MODE_ENABLED_ADV
            }

            /// <summary>
            /// AES67 transmission audio output.
            /// </summary>
            public struct callavia_aes_tx_config_t {
                /// <summary>
                /// Input source for the audio route.
                /// 1 to 4 using the output ports block.
                /// 0 using the Multimode output port.
                /// </summary>
                public byte sourceId;
                /// <summary>
                /// AES67 Transmission mode.
                /// </summary>
                public callavia_aes_tx_modes_t txMode;
                /// <summary>
                /// AES67 Stream ID.
                /// </summary>
                public UInt16 streamId;
                /// <summary>
                /// AES67 RTP port.
                /// </summary>
                public UInt16 customPort;
                /// <summary>
                /// AES67 Multicast address.
                /// </summary>
                public string customIp;
                /// <summary>
                /// AES67 Stream Name.
                /// </summary>
                public string name;
                /// <summary>
                /// AES67 Channel count.
                /// </summary>
                public byte channel;
                /// <summary>
                /// SAP enable.
                /// </summary>
                public bool sapEnabled;
                /// <summary>
                /// Audio Encryption enable.
                /// </summary>
                public bool audioEncrypt;
                /// <summary>
                /// Tone enable.
                /// </summary>
                public bool tone;
            }

            /// <summary>
            /// AES67 reception modes.
            /// </summary>
            public enum callavia_aes_rx_modes_t : byte {
                /// <summary>
                /// AES67 reception disabled.
                /// </summary>
                RX_MODE_DISABLED = 0,
                /// <summary>
                /// Standard AES67 reception.
                /// </summary>
                RX_MODE_ENABLED = 1,
                /// <summary>
                /// Advanced AES67 reception.
                /// </summary>
                RX_MODE_ENABLED_ADV = 2,
                CALLAVIA_AES_RX_MODE_DISABLED = RX_MODE_DISABLED,
                CALLAVIA_AES_RX_MODE_FROM_TOOL = RX_MODE_ENABLED,
                CALLAVIA_AES_RX_MODE_CUSTOM = RX_MODE_ENABLED_ADV,
                DISABLED = RX_MODE_DISABLED
            }

            /// <summary>
            /// AES67 reception audio output.
            /// </summary>
            public struct callavia_aes_rx_config_t {
                /// <summary>
                /// AES67 Reception mode.
                /// </summary>
                public callavia_aes_rx_modes_t rxMode;
                /// <summary>
                /// AES67 RTP stream ID.
                /// </summary>
                public UInt16 streamId;
                /// <summary>
                /// AES67 RTP port.
                /// </summary>
                public UInt16 customPort;
                /// <summary>
                /// AES67 Multicast address.
                /// </summary>
                public string customIp;
                /// <summary>
                /// AES67 Channel count.
                /// </summary>
                public byte channel;
            }

            /// <summary>
            /// Translate byteArray to audio configuration struct.<br/>
            /// byte[1] byte[0] -> Struct version
            /// byte[3] byte[2] -> Struct size (All the struct size, not just the data array)
            /// byte[n] -> Data array
            /// </summary>
            public static bool Deserialize(Byte[] data, ref AudioConfig_t audioCfg)
            {
                int index = 0;
                bool result = false;
                bool migratedFromVer0 = false;

                // The header is read before any length check, so data shorter than 4 bytes throws
                // here instead of returning false.
                UInt16 structVersion = BitConverter.ToUInt16(data, index);
                index += sizeof(UInt16);
                UInt16 structSize = BitConverter.ToUInt16(data, index);
                index += sizeof(UInt16);

                // Version 1 data is read with the version 2 layout. The flag set here makes the
                // step after both loops overwrite the source ids that version 1 left in those
                // bytes.
                if (structVersion == 1)
                {
                    structVersion = 2;
                    migratedFromVer0 = true;
                }
                
                // A version newer than 2 records a version error for both the configuration block
                // and the runtime status block, and the method returns false without touching
                // audioCfg.
                if (structVersion > 2)
                {
                    //Not implemented
                    result = false;
                    AddErrorDataVersion(CallaviaDataVersions.AUDIO);
                    AddErrorDataVersion(CallaviaDataVersions.AUDIO_RUNTIME_STATUS);
                }
                else if (structVersion == 2)
                {
                    // STRUCT_SIZE counts the 4-byte header as well as the data. A smaller declared
                    // size is rejected before any field is read.
                    if (structSize < STRUCT_SIZE)
                    {
                        //error, forbit
                        result = false;
                    }
                    else
                    {
                        // Each input record is 48 bytes: flags, vol, reserved, sourceId, streamId
                        // (2), port (2), IP (4), name (32), channel, reserved, AES flags,
                        // reserved. The counts of phyInputs and phyOutputs set how many records
                        // are read, so they must match the device layout.
                        for (int i = 0; i < audioCfg.phyInputs.Length; i++)
                        {
                            Byte tmpByte = data[index++];

                            // Volume is a signed byte on the wire, so 0xC4 becomes -60, the lowest
                            // step.
                            audioCfg.phyInputs[i].vol = (sbyte)data[index++];

                            // Bit 0
                            audioCfg.phyInputs[i].mute = (tmpByte & CONFIG_FLAG_PORT_MUTE) != 0;
                            // Bit 1
                            audioCfg.phyInputs[i].phantom = (tmpByte & CONFIG_FLAG_PORT_PHANTOM) != 0;
                            // Bit 2
                            audioCfg.phyInputs[i].eq = (tmpByte & CONFIG_FLAG_PORT_EQ) != 0;
                            // Bit 4
                            audioCfg.phyInputs[i].hpf = (tmpByte & CONFIG_FLAG_PORT_HPF) != 0;

                            //Previously "RESERVED"
                            index++;

                            audioCfg.phyInputs[i].aes_TX.sourceId = data[index++];
                            audioCfg.phyInputs[i].aes_TX.streamId = BitConverter.ToUInt16(data, index);
                            index += 2;
                            audioCfg.phyInputs[i].aes_TX.customPort = BitConverter.ToUInt16(data, index);
                            index += 2;
                            // The four IP bytes are in network order. BitConverter reads them in
                            // host order and the value is then byte-swapped, so on a little-endian
                            // host the first byte lands in the high bits. Bytes E0 00 01 81 give
                            // 0xE0000181.
                            audioCfg.phyInputs[i].aes_TX.customIp = ConvertIpToText(
                                BinaryPrimitives.ReverseEndianness(
                                BitConverter.ToUInt32(data, index)));
                            index += 4;
                            // The stream name occupies a fixed 32-byte field whether or not the
                            // text fills it.
                            audioCfg.phyInputs[i].aes_TX.name = GetDeviceModel(
                                ReadStringFromByteArray(data, index, AES_STREAM_NAME_LEN));
                            index += AES_STREAM_NAME_LEN;
                            audioCfg.phyInputs[i].aes_TX.channel = data[index++];

                            // Reserved
                            index++;
                            // Flags, followed by a reserved byte
                            tmpByte = data[index++];
                            index++;
                            audioCfg.phyInputs[i].aes_TX.sapEnabled = (tmpByte & CONFIG_FLAG_AES_SAP_ENABLE) != 0;
                            audioCfg.phyInputs[i].aes_TX.audioEncrypt = (tmpByte & CONFIG_FLAG_AES_AUDIO_ENCRYPT) != 0;
                            audioCfg.phyInputs[i].aes_TX.tone = (tmpByte & CONFIG_FLAG_AES_PILOT_TONE_AES) != 0;

                            // The advanced bit (0x02) is tested first, so a flags byte with both
                            // 0x01 and 0x02 set, such as 0x03, gives TX_MODE_ENABLED_ADV. Neither
                            // bit set gives disabled.
                            if ((tmpByte & CONFIG_FLAG_AES_ENABLE_ADV) != 0)
                            {
                                audioCfg.phyInputs[i].aes_TX.txMode = AudioConfig_t.callavia_aes_tx_modes_t.TX_MODE_ENABLED_ADV;
                            }
                            else if ((tmpByte & CONFIG_FLAG_AES_ENABLE) != 0)
                            {
                                audioCfg.phyInputs[i].aes_TX.txMode = AudioConfig_t.callavia_aes_tx_modes_t.TX_MODE_ENABLED;
                            }
                            else
                            {
                                audioCfg.phyInputs[i].aes_TX.txMode = AudioConfig_t.callavia_aes_tx_modes_t.TX_MODE_DISABLED;
                            }
                        }

                        // Each output record is 16 bytes: flags, vol, sourceId, reserved, streamId
                        // (2), port (2), IP (4), channel, AES flags, two reserved. Bit 1 of the
                        // first flags byte is skipped here.
                        for (int i = 0; i < audioCfg.phyOutputs.Length; i++)
                        {
                            Byte tmpByte = data[index++];

                            // Bit 0
                            audioCfg.phyOutputs[i].mute = (tmpByte & CONFIG_FLAG_PORT_MUTE) != 0;
                            // Bit 2
                            audioCfg.phyOutputs[i].eq = (tmpByte & CONFIG_FLAG_PORT_EQ) != 0;
                            // Bit 3
                            audioCfg.phyOutputs[i].tone = (tmpByte & CONFIG_FLAG_PORT_PILOT_TONE_PHY) != 0;

                            audioCfg.phyOutputs[i].vol = (sbyte)data[index++];
                            audioCfg.phyOutputs[i].sourceId = data[index++];
                            // Reserved
                            index++;
                            audioCfg.phyOutputs[i].aes_RX.streamId = BitConverter.ToUInt16(data, index);
                            index += 2;
                            audioCfg.phyOutputs[i].aes_RX.customPort = BitConverter.ToUInt16(data, index);
                            index += 2;
                            audioCfg.phyOutputs[i].aes_RX.customIp = ConvertIpToText(
                                BinaryPrimitives.ReverseEndianness(
                                BitConverter.ToUInt32(data, index)));
                            index += 4;
                            audioCfg.phyOutputs[i].aes_RX.channel = data[index++];


                            // Flags
                            tmpByte = data[index++];
                            // Reserved
                            index += 2;

                            // Same precedence as for inputs: 0x02 wins over 0x01, and 0x03 reads
                            // as RX_MODE_ENABLED_ADV.
                            if ((tmpByte & CONFIG_FLAG_AES_ENABLE_ADV) != 0)
                            {
                                audioCfg.phyOutputs[i].aes_RX.rxMode = AudioConfig_t.callavia_aes_rx_modes_t.RX_MODE_ENABLED_ADV;
                            }
                            else if ((tmpByte & CONFIG_FLAG_AES_ENABLE) != 0)
                            {
                                audioCfg.phyOutputs[i].aes_RX.rxMode = AudioConfig_t.callavia_aes_rx_modes_t.RX_MODE_ENABLED;
                            }
                            else
                            {
                                audioCfg.phyOutputs[i].aes_RX.rxMode = AudioConfig_t.callavia_aes_rx_modes_t.RX_MODE_DISABLED;
                            }
                        }

                        // Fixed routing applied to version 1 data once all fields are read. Input
                        // 0 transmits source 1, input 1 source 2, output 0 plays source 3 and
                        // output 1 source 4. This needs at least two entries in each of phyInputs
                        // and phyOutputs.
                        if (migratedFromVer0)
                        {
                            audioCfg.phyInputs[0].aes_TX.sourceId = 1;
                            audioCfg.phyInputs[1].aes_TX.sourceId = 2;
                            audioCfg.phyOutputs[0].sourceId = 3;
                            audioCfg.phyOutputs[1].sourceId = 4;
                        }


                        result = true;
                    }
                }

                return result;
            }

            /// <summary>
            /// Returns its argument unchanged.
            /// </summary>
            internal static string GetDeviceModel(string deviceModel)
            {
                return deviceModel;
            }

            /// <summary>
            /// Method to write FixedStringField.
            /// </summary>
            /// <param name="writer">BinaryWriter.</param>
            /// <param name="value">FixedStringField value.</param>
            /// <param name="length">Length of the FixedStringField.</param>
            private static void WriteFixedString(BinaryWriter writer, String value, int length)
            {
                char[] buf = new char[length];
                if (value == null)
                {
                    value = String.Empty;
                }
                // The string is cut to length characters or padded with '\0' up to length.
                // BinaryWriter encodes the chars as UTF-8, so the field takes exactly length bytes
                // only when every char is ASCII. A null value writes length zero chars.
                for (int i = 0; i < length; i++)
                {
                    buf[i] = i < value.Length ? value[i] : '\0';
                }
                writer.Write(buf);
            }



            /// <summary>
            /// Returns true if the dst structure to be written to live status register is the 
            /// same as the src structure.
            /// </summary>
            /// <param name="audioCfg1">Src structure</param>
            /// <param name="audioCfg2">Dst structure</param>
            /// <returns></returns>
            public static bool SameValueAs(AudioConfig_t audioCfg1, AudioConfig_t audioCfg2)
            {
                // Every field is checked without stopping early; the result is false if any one
                // differs.
                bool same = true;

                // The loop is bounded by audioCfg1.phyOutputs but indexes phyInputs and both
                // arguments with the same i. Every one of those arrays must be at least as long as
                // audioCfg1.phyOutputs. aes_RX is compared with struct Equals, which compares
                // every field, including customIp by string value.
                for (uint i = 0; i < (uint)audioCfg1.phyOutputs.Length; i++)
                {
                    if (audioCfg1.phyOutputs[i].mute != audioCfg2.phyOutputs[i].mute)
                    { same = false; }
                    if (audioCfg1.phyOutputs[i].eq != audioCfg2.phyOutputs[i].eq)
                    { same = false; }
                    if (audioCfg1.phyOutputs[i].vol != audioCfg2.phyOutputs[i].vol)
                    { same = false; }
                    if (audioCfg1.phyOutputs[i].sourceId != audioCfg2.phyOutputs[i].sourceId)
                    { same = false; }
                    if (!audioCfg1.phyOutputs[i].aes_RX.Equals(audioCfg2.phyOutputs[i].aes_RX))
                    { same = false; }

                    if (audioCfg1.phyInputs[i].vol != audioCfg2.phyInputs[i].vol)
                    { same = false; }
                    if (audioCfg1.phyInputs[i].mute != audioCfg2.phyInputs[i].mute)
                    { same = false; }
                    if (audioCfg1.phyInputs[i].vol != audioCfg2.phyInputs[i].vol)
                    { same = false; }
                    if (audioCfg1.phyInputs[i].eq != audioCfg2.phyInputs[i].eq)
                    { same = false; }
                    if (audioCfg1.phyInputs[i].hpf != audioCfg2.phyInputs[i].hpf)
                    { same = false; }
                    if (audioCfg1.phyInputs[i].phantom != audioCfg2.phyInputs[i].phantom)
                    { same = false; }

                    if (audioCfg1.phyInputs[i].aes_TX.sourceId != audioCfg2.phyInputs[i].aes_TX.sourceId)
                    { same = false; }
                    if (audioCfg1.phyInputs[i].aes_TX.txMode != audioCfg2.phyInputs[i].aes_TX.txMode)
                    { same = false; }
                    if (audioCfg1.phyInputs[i].aes_TX.streamId != audioCfg2.phyInputs[i].aes_TX.streamId)
                    { same = false; }
                    if (audioCfg1.phyInputs[i].aes_TX.customPort != audioCfg2.phyInputs[i].aes_TX.customPort)
                    { same = false; }
                    if (audioCfg1.phyInputs[i].aes_TX.customIp != audioCfg2.phyInputs[i].aes_TX.customIp)
                    { same = false; }
                    if (audioCfg1.phyInputs[i].aes_TX.name != audioCfg2.phyInputs[i].aes_TX.name)
                    { same = false; }
                    if (audioCfg1.phyInputs[i].aes_TX.channel != audioCfg2.phyInputs[i].aes_TX.channel)
                    { same = false; }
                    if (audioCfg1.phyInputs[i].aes_TX.sapEnabled != audioCfg2.phyInputs[i].aes_TX.sapEnabled)
                    { same = false; }
                    if (audioCfg1.phyInputs[i].aes_TX.audioEncrypt != audioCfg2.phyInputs[i].aes_TX.audioEncrypt)
                    { same = false; }
                }

                return same;
            }
        }

        /// <summary>
        /// Equalization area.
        /// </summary>
        [Serializable]
        public struct EqConfig_t {
            /// <summary>
            /// Total equalization bands.
            /// </summary>
            public const byte TOTAL_EQ_BANDS = 3;

            /// <summary>
            /// Equalization area structure version.
            /// </summary>
            private const int STRUCT_VER = 1;
            /// <summary>
            /// Equalization area total size.
            /// </summary>
            private const int STRUCT_SIZE = 128;
            /// <summary>
            /// Minimum filter frequency.
            /// </summary>
            private const ushort FREQUENCE_MIN = 50;
            /// <summary>
            /// Maximum filter frequency.
            /// </summary>
            private const ushort FREQUENCE_MAX = 20000;
            /// <summary>
            /// Minimum filter gain.
            /// </summary>
            private const sbyte GAIN_MIN = -10;
            /// <summary>
            /// Maximum filter gain.
            /// </summary>
            private const sbyte GAIN_MAX = 10;
            /// <summary>
            /// Minimum filter Q factor.
            /// </summary>
            private const float Q_SLOPE_MIN = 0f;
            /// <summary>
            /// Maximum filter Q factor.
            /// </summary>
            private const float Q_SLOPE_MAX = 16f;

            /// <summary>
            /// Equalization filter type enumeration.
            /// </summary>
#pragma warning disable IDE1006 // Stili denominazione
            public enum callavia_eq_type : byte
#pragma warning restore IDE1006 // Stili denominazione
            {
                /// <summary>
                /// Peaking.
                /// </summary>
                Peaking = 0,
                /// <summary>
                /// Shelving Low Pass.
                /// </summary>
                Shelving_Lpf = 1,
                /// <summary>
                /// Shelving High Pass.
                /// </summary>
                Shelving_Hpf = 2,
                /// <summary>
                /// Low Pass.
                /// </summary>
                Low_Pass = 3,
                /// <summary>
                /// High Pass.
                /// </summary>
                High_Pass = 4,
                /// <summary>
                /// Parametric.
                /// </summary>
                Parametric = 5,
                /// <summary>
                /// Butterwoth Low Pass.
                /// </summary>
                Butterwoth_Lpf = 6,
                /// <summary>
                /// Butterwoth High Pass.
                /// </summary>
                Butterwoth_Hpf = 7
            }

            /// <summary>
            /// Equalization band structure.
            /// </summary>
            public struct callavia_eq {
                /// <summary>
                /// Equalization filter type.
                /// <see cref="callavia_eq_type"/>
                /// </summary>
                public callavia_eq_type eqType;
                /// <summary>
                /// Filter cutoff frequency in 16 Hz steps from 50 Hz to 20000 Hz.<br/>
                /// 50 = 50 Hz.<br/>
                /// 1250 = 20000 Hz.
                /// </summary>
                public UInt16 frequency;
                /// <summary>
                /// Filter gain in 1 dB steps from -10 dB to 10 dB, 0 dB center.<br/>
                /// -10 = -10 dB.<br/>
                /// 0 = 0 dB.<br/>
                /// 10 = 10 dB.
                /// </summary>
                public sbyte gain;
                /// <summary>
                /// Filter Q factor in 0.01 steps from 0.00 to 16.00.<br/>
                /// Temporarly it can also be the slope value in dB/oct.
                /// </summary>
                public float Q_Slope;

                /// <summary>
                /// 
                /// </summary>
                /// <returns></returns>
                public byte[] Serialize()
                {
                    // One band is 8 bytes: type (1), frequency (2, little-endian), gain (1), and
                    // Q_Slope as a 4-byte IEEE float.
                    using (var ms = new MemoryStream())
                    using (var bw = new BinaryWriter(ms, Encoding.UTF8))
                    {
                        bw.Write((byte)eqType);
                        bw.Write(frequency);
                        bw.Write(gain);
                        bw.Write(Q_Slope);
                        return ms.ToArray();
                    }
                }
            }

            /// <summary>
            /// 
            /// </summary>
            /// <returns></returns>
            public EqConfig_t() {
                // Six bands per side, which DefaultConfig and the padding count in Serialize rely
                // on.
                phyInputs = new callavia_eq[6];
                phyOutputs = new callavia_eq[6];
            }

            /// <summary>
            /// EQ configuration for Analog device.
            /// </summary>
            public callavia_eq[] phyInputs;
            /// <summary>
            /// EQ configuration for Analog device.
            /// </summary>
            public callavia_eq[] phyOutputs;

            /// <summary>
            /// 
            /// </summary>
            /// <returns></returns>
            public byte[] Serialize() {
                using (MemoryStream ms = new MemoryStream())
                using (BinaryWriter bw = new BinaryWriter(ms, Encoding.UTF8)) {
                    // Layout: version (2), size (2), 6 input bands and 6 output bands of 8 bytes
                    // each, then 28 zero bytes. That is 4 + 96 + 28 = 128, equal to STRUCT_SIZE,
                    // only while each array holds 6 bands.
                    bw.Write(Convert.ToUInt16(STRUCT_VER));
                    bw.Write(Convert.ToUInt16(STRUCT_SIZE));
                    for (int i = 0; i < phyInputs.Length; i++) {
                        bw.Write((byte)phyInputs[i].eqType);
                        bw.Write(phyInputs[i].frequency);
                        bw.Write(phyInputs[i].gain);
                        bw.Write(phyInputs[i].Q_Slope);
                    }
                    for (int i = 0; i < phyOutputs.Length; i++) {
                        bw.Write((byte)phyOutputs[i].eqType);
                        bw.Write(phyOutputs[i].frequency);
                        bw.Write(phyOutputs[i].gain);
                        bw.Write(phyOutputs[i].Q_Slope);
                    }
                    // These zero bytes pad the block up to STRUCT_SIZE; the count depends on the
                    // band arrays holding 12 bands in all.
                    for (int i = 0; i < 28; i++) {
                        bw.Write((byte)0);
                    }
                    return ms.ToArray();
                }
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="data"></param>
            /// <param name="eqCfg"></param>
            /// <returns></returns>
            public static bool Deserialize(byte[] data, ref EqConfig_t eqCfg)
            {
                int index = 0;
                bool result = false;

                // No length check comes first, so data must hold the header plus 96 band bytes or
                // the reads throw.
                UInt16 structVersion = BitConverter.ToUInt16(data, index);
                index += sizeof(UInt16);
                UInt16 structSize = BitConverter.ToUInt16(data, index);
                index += sizeof(UInt16);

                // Only version 1 is accepted. Unlike the other blocks, no version error is
                // recorded here.
                if (structVersion != STRUCT_VER)
                {
                    //Not implemented
                    result = false;
                }
                else if (structSize < STRUCT_SIZE)
                {
                    //error, forbit
                    result = false;
                }
                else
                {
                    // Bands are read in the same order Serialize writes them: all inputs, then all
                    // outputs. eqCfg must already have its arrays allocated.
                    for (int i = 0; i < eqCfg.phyInputs.Length; i++)
                    {
                        // The type byte is cast without a range check, so values above 7 become
                        // unnamed enum values.
                        eqCfg.phyInputs[i].eqType = (callavia_eq_type)data[index++];
                        eqCfg.phyInputs[i].frequency = BitConverter.ToUInt16(data, index);
                        index += 2;
                        eqCfg.phyInputs[i].gain = (sbyte)data[index++];
                        eqCfg.phyInputs[i].Q_Slope = BitConverter.ToSingle(data, index);
                        index += 4;
                    }

                    for (int i = 0; i < eqCfg.phyOutputs.Length; i++)
                    {
                        eqCfg.phyOutputs[i].eqType = (callavia_eq_type)data[index++];
                        eqCfg.phyOutputs[i].frequency = BitConverter.ToUInt16(data, index);
                        index += 2;
                        eqCfg.phyOutputs[i].gain = (sbyte)data[index++];
                        eqCfg.phyOutputs[i].Q_Slope = BitConverter.ToSingle(data, index);
                        index += 4;
                    }
                    result = true;
                }

                return result;
            }

            /// <summary>
            /// 
            /// </summary>
            /// <returns></returns>
            public EqConfig_t CloneEq()
            {
                // ToArray copies each array, and callavia_eq is a value type, so the clone shares
                // no band data with this instance.
                return new EqConfig_t()
                {
                    phyInputs = phyInputs.ToArray(),
                    phyOutputs = phyOutputs.ToArray()
                };
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="eqConfig1"></param>
            /// <param name="eqConfig2"></param>
            /// <returns></returns>
            public static bool SameValueAs(EqConfig_t eqConfig1, EqConfig_t eqConfig2)
            {
                bool same = true;
                // The loop is bounded by eqConfig1.phyInputs and also indexes phyOutputs and
                // eqConfig2. It stops at the first difference. Q_Slope uses exact float equality,
                // so values that differ only by rounding count as changed.
                for (int i = 0; i < eqConfig1.phyInputs.Length; i++)
                {
                    if (eqConfig1.phyInputs[i].eqType != eqConfig2.phyInputs[i].eqType)
                    { same = false; break; }
                    if (eqConfig1.phyInputs[i].frequency != eqConfig2.phyInputs[i].frequency)
                    { same = false; break; }
                    if (eqConfig1.phyInputs[i].gain != eqConfig2.phyInputs[i].gain)
                    { same = false; break; }
                    if (eqConfig1.phyInputs[i].Q_Slope != eqConfig2.phyInputs[i].Q_Slope)
                    { same = false; break; }

                    if (eqConfig1.phyOutputs[i].eqType != eqConfig2.phyOutputs[i].eqType)
                    { same = false; break; }
                    if (eqConfig1.phyOutputs[i].frequency != eqConfig2.phyOutputs[i].frequency)
                    { same = false; break; }
                    if (eqConfig1.phyOutputs[i].gain != eqConfig2.phyOutputs[i].gain)
                    { same = false; break; }
                    if (eqConfig1.phyOutputs[i].Q_Slope != eqConfig2.phyOutputs[i].Q_Slope)
                    { same = false; break; }
                }

                return same;
            }

            /// <summary>
            /// 
            /// </summary>
            /// <returns></returns>
            public static EqConfig_t DefaultConfig()
            {
                EqConfig_t eqConfig_t = new EqConfig_t();
                // The indexes 0 to 5 assume the six-band arrays made by the constructor.
                for (int i = 0; i < 6; i++)
                {
                    eqConfig_t.phyInputs[i].eqType = EqConfig_t.callavia_eq_type.Peaking;
                    eqConfig_t.phyOutputs[i].eqType = EqConfig_t.callavia_eq_type.Peaking;
                    // Every band starts as a flat peaking filter: gain 0 and Q 1.41.
                    eqConfig_t.phyInputs[i].Q_Slope = 1.41f;
                    eqConfig_t.phyOutputs[i].Q_Slope = 1.41f;
                    eqConfig_t.phyInputs[i].gain = 0;
                    eqConfig_t.phyOutputs[i].gain = 0;
                }
                //120Hz, 1100Hz, 8000Hz repeated for each group of bands
                for (int i = 0; i < 2; i++)
                {
                    eqConfig_t.phyInputs[i * TOTAL_EQ_BANDS].frequency = 120;
                    eqConfig_t.phyOutputs[i * TOTAL_EQ_BANDS].frequency = 120;
                    eqConfig_t.phyInputs[1 + (i * TOTAL_EQ_BANDS)].frequency = 1100;
                    eqConfig_t.phyOutputs[1 + (i * TOTAL_EQ_BANDS)].frequency = 1100;
                    eqConfig_t.phyInputs[2 + (i * TOTAL_EQ_BANDS)].frequency = 8000;
                    eqConfig_t.phyOutputs[2 + (i * TOTAL_EQ_BANDS)].frequency = 8000;
                }

                return eqConfig_t;
            }
        }

        /// <summary>
        /// Acsinet config area.
        /// </summary>
        [Serializable]
        public struct AcsinetConfig_t {
            /// <summary>
            /// Acsinet struct version.
            /// </summary>
            private const int STRUCT_VER = 1;
            /// <summary>
            /// Acsinet total size.
            /// </summary>
            private const int STRUCT_SIZE = 144;
            /// <summary>
            /// Acsinet minimum size.
            /// </summary>
            private const int MIN_STRUCT_SIZE = 16;

            /// <summary>
            /// Acsinet UID.
            /// <br>E.g. AABBCCDD (OO FE AA AA BB BB CC CC)</br>
            /// <br>OO = IEC_AP -> 18h manufacturer code (61) = 0x3D</br>
            /// <br>FE = MAN_CODE_EXT -> Manufacturer code Extension = 0xFE</br>
            /// <br>AA = ANY -> Any number = 0-65535</br>
            /// <br>BB = 00 ANY -> Any number = 0-255</br>
            /// <br>BB = 01 MN -> Device Model number = 0-255</br>
            /// <br>BB = 02 CN -> Product Class number = 0-255</br>
            /// <br>CC = ZZ -> MAC/Hardware ID = 0-65535</br>
            /// <br>CC = 00 TY -> Device Type = 0-65535</br>
            /// </summary>
            public UInt32 domainUID;
            /// <summary>
            /// Acsinet identifier.
            /// </summary>
            public Byte deviceId;
            /// <summary>
            /// Monitor button id.
            /// </summary>
            public Byte monitorBtnId;
            /// <summary>
            /// Monitor acsi push button 4-bit index.
            /// </summary>
            public UInt16 monitorAcsiAddr;
            /// <summary>
            /// Monitor acsi push button 15-bit zone.
            /// </summary>
            public UInt16[] monitorBtnZone;

            /// <summary>
            /// 
            /// </summary>
            /// <returns></returns>
            public AcsinetConfig_t() {
                // Device id defaults to 1 and all 64 button zones to 0.
                domainUID = 0;
                deviceId = 0x01;
                monitorBtnId = 0x00;
                monitorAcsiAddr = 0x00;
                monitorBtnZone = new UInt16[64];
            }

            /// <summary>
            /// 
            /// </summary>
            /// <returns></returns>
            public byte[] Serialize() {
                using (MemoryStream ms = new MemoryStream())
                using (BinaryWriter bw = new BinaryWriter(ms, Encoding.UTF8)) {
                    // Layout: header (4), domainUID (4), deviceId (1), monitorBtnId (1),
                    // monitorAcsiAddr (2) give 12 bytes. The 64 zones add 128 bytes, reaching 140,
                    // and 4 zero bytes pad to STRUCT_SIZE 144.
                    bw.Write(Convert.ToUInt16(STRUCT_VER));
                    bw.Write(Convert.ToUInt16(STRUCT_SIZE));
                    bw.Write(Convert.ToUInt32(domainUID));
                    bw.Write(deviceId);
                    // Monitor Acsi
                    bw.Write(monitorBtnId);
                    bw.Write(Convert.ToUInt16(monitorAcsiAddr));

                    // Exactly 64 zones are written, so monitorBtnZone must hold at least 64
                    // entries.
                    for (int i = 0; i < 64; i++) {
                        bw.Write(Convert.ToUInt16(monitorBtnZone[i]));
                    }

                    // Offset 140 is where the zone table ends.
                    for (int i = 140; i < STRUCT_SIZE; i++) {
                        bw.Write((byte)0);
                    }
                    return ms.ToArray();
                }
            }

            public static bool Deserialize(byte[] data, ref AcsinetConfig_t acsinetConfig)
            {
                int index = 0;
                bool result = false;

                UInt16 structVersion = BitConverter.ToUInt16(data, index);
                index += sizeof(UInt16);
                UInt16 structSize = BitConverter.ToUInt16(data, index);
                index += sizeof(UInt16);

                // A newer version only records the error. The check that follows still rejects it,
                // together with any older version.
                if (structVersion > STRUCT_VER)
                {
                    //Not implemented
                    AddErrorDataVersion(CallaviaDataVersions.ACSINET);
                }

                if (structVersion != STRUCT_VER)
                {
                    result = false;
                }
                else if (structSize < MIN_STRUCT_SIZE)
                {
                    //error, forbidden
                    result = false;
                }
                else
                {
                    acsinetConfig.domainUID = BitConverter.ToUInt32(data, index);
                    index += 4;
                    acsinetConfig.deviceId = data[index++];

                    // The monitor fields are read only when the declared size is the full 144
                    // bytes and the array really holds that many. Otherwise they keep the values
                    // acsinetConfig had on entry, and the call still returns true.
                    if (structSize >= STRUCT_SIZE && data.Length >= structSize)
                    {
                        acsinetConfig.monitorBtnId = data[index++];
                        acsinetConfig.monitorAcsiAddr = BitConverter.ToUInt16(data, index);
                        index += 2;

                        for (int i = 0; i < 64; i++)
                        {
                            // monitorBtnZone must already be allocated with 64 entries, as the
                            // constructor does.
                            acsinetConfig.monitorBtnZone[i] = BitConverter.ToUInt16(data, index);
                            index += 2;
                        }

                        // Skips the 4 padding bytes written by Serialize.
                        index += 4;
                    }

                    result = true;
                }

                return result;
            }
        }

        /// <summary>
        /// PTP config area.
        /// </summary>
        [Serializable]
        public struct PtpConfig_t {
            /// <summary>
            /// PTP struct version.
            /// </summary>
            private const int STRUCT_VER = 1;
            /// <summary>
            /// PTP total size.
            /// </summary>
            private const int STRUCT_SIZE = 12;
            /// <summary>
            /// Slave Only flag.
            /// </summary>
            private const byte CONFIG_FLAG_SLAVE_ONLY = 0x01;
            /// <summary>
            /// Delay Request disable flag.
            /// </summary>
            private const byte CONFIG_FLAG_DISABLE_DELAY_REQUEST = 0x02;

            /// <summary>
            /// 
            /// </summary>
            /// <returns></returns>
            public PtpConfig_t() {
                // Defaults: both priorities 128, domain 0, and the multicast address in dotted
                // form.
                priority1 = 128;
                priority2 = 128;
                domainNumber = 0;
                slaveOnly = false;
                disableDelayRequest = false;
                multicastAddr = "224.0.1.129";
            }

            /// <summary>
            /// Priority 1 value.
            /// </summary>
            public byte priority1;
            /// <summary>
            /// Priority 2 value.
            /// </summary>
            public byte priority2;
            /// <summary>
            /// Domain number.
            /// </summary>
            public byte domainNumber;
            /// <summary>
            /// Slave enable flag.
            /// </summary>
            public bool slaveOnly;
            /// <summary>
            /// Delay Request enable flag.
            /// </summary>
            public bool disableDelayRequest;
            /// <summary>
            /// PTP protocol Multicast IP.
            /// </summary>
            public string multicastAddr;

            /// <summary>
            /// 
            /// </summary>
            /// <returns></returns>
            public byte[] Serialize() {
                using (MemoryStream ms = new MemoryStream())
                using (BinaryWriter bw = new BinaryWriter(ms, Encoding.UTF8)) {
                    // Layout: header (4), priority1, priority2, domainNumber, one flags byte, then
                    // the IPv4 address (4), for a total of 12 bytes, equal to STRUCT_SIZE.
                    bw.Write(Convert.ToUInt16(STRUCT_VER));
                    bw.Write(Convert.ToUInt16(STRUCT_SIZE));
                    bw.Write(priority1);
                    bw.Write(priority2);
                    bw.Write(domainNumber);
                    byte configFlags = 0x00;
                    if (slaveOnly) {
                        configFlags = (byte)(configFlags | CONFIG_FLAG_SLAVE_ONLY);
                    }
                    if (disableDelayRequest) {
                        configFlags = (byte)(configFlags | CONFIG_FLAG_DISABLE_DELAY_REQUEST);
                    }
                    bw.Write(configFlags);
                    // The swap makes the first dotted octet the first byte written on a
                    // little-endian host, matching how Deserialize reads it back.
                    bw.Write(BinaryPrimitives.ReverseEndianness(
                        ConvertIpToNum(multicastAddr)));

                    return ms.ToArray();
                }
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="data"></param>
            /// <param name="ptpConfig"></param>
            /// <returns></returns>
            public static bool Deserialize(byte[] data, ref PtpConfig_t ptpConfig)
            {
                int index = 0;
                bool result = false;

                UInt16 structVersion = BitConverter.ToUInt16(data, index);
                index += sizeof(UInt16);
                UInt16 structSize = BitConverter.ToUInt16(data, index);
                index += sizeof(UInt16);

                // As in the other blocks, a newer version records an error and is then rejected by
                // the version check that follows.
                if (structVersion > STRUCT_VER)
                {
                    //Not implemented
                    AddErrorDataVersion(CallaviaDataVersions.PTP);
                }

                if (structVersion != STRUCT_VER)
                {
                    result = false;
                }
                else if (structSize < STRUCT_SIZE)
                {
                    //error, forbit
                    result = false;
                }
                else
                {
                    ptpConfig.priority1 = data[index++];
                    ptpConfig.priority2 = data[index++];
                    ptpConfig.domainNumber = data[index++];
                    // Both flags come from the same byte; index moves past it only on the next
                    // line.
                    ptpConfig.slaveOnly = (data[index] & CONFIG_FLAG_SLAVE_ONLY) != 0;
                    ptpConfig.disableDelayRequest = (data[index++] & CONFIG_FLAG_DISABLE_DELAY_REQUEST) != 0;
                    // No length check runs here; data shorter than 12 bytes throws instead of
                    // returning false.
                    ptpConfig.multicastAddr = ConvertIpToText(BinaryPrimitives.ReverseEndianness(BitConverter.ToUInt32(data, index)));
                    index += 4;

                    result = true;
                }

                return result;
            }

            /// <summary>
            /// Method to write FixedStringField.
            /// </summary>
            /// <param name="writer">BinaryWriter.</param>
            /// <param name="value">FixedStringField value.</param>
            /// <param name="length">Length of the FixedStringField.</param>
            private static void WriteFixedString(BinaryWriter writer, String value, int length)
            {
                char[] buf = new char[length];
                if (value == null)
                {
                    value = String.Empty;
                }
                for (int i = 0; i < length; i++)
                {
                    buf[i] = i < value.Length ? value[i] : '\0';
                }
                writer.Write(buf);
            }
        }

        /// <summary>
        /// GPIO Configuration structure.<br/>
        /// This represents the settings for GPIO pins which can be either inputs or outputs.<br/>
        /// </summary>
        [Serializable]
        public struct GpioPortConfig_t {
            /// <summary>
            /// GPIO Config structure version.
            /// </summary>
            private const int STRUCT_VER = 1;
            /// <summary>
            /// GPIO Config total size.
            /// </summary>
            private const int STRUCT_SIZE = 8;

            /// <summary>
            /// 
            /// </summary>
            /// <returns></returns>
            public GpioPortConfig_t() {
                outPins = 0x00;
                valueFlags = 0x00;
                remoteControlActiveFlags = 0x00;
                remoteControlValueFlags = 0x00;
            }

            /// <summary>
            /// Bit field that represents which GPIO pins are configured as outputs.<br/>
            /// The remaining pins will act as input.
            /// </summary>
            public byte outPins;
            /// <summary>
            /// Bit field that represents pin value. Only for Output.
            /// </summary>
            public byte valueFlags;
            /// <summary>
            /// Enables remote control for a pin.<br/>
            /// If this is a write to live memory, this bit modifies the INPUT's "enabled" state.<br/>
            /// Note: The value passed is the "enabled" state,<br/>
            /// If this is a read from config ram memory, this bit return the inverse of the value passed on write. The "enabled" state.
            /// </summary>
            public byte remoteControlActiveFlags;
            /// <summary>
            /// Inetrnal binary value for remote control.
            /// </summary>
            public byte remoteControlValueFlags;

            internal byte[] Serialize()
            {
                using (MemoryStream ms = new MemoryStream())
                using (BinaryWriter bw = new BinaryWriter(ms, Encoding.UTF8))
                {
                    // Layout: version (2), size (2) and the four flag bytes, for 8 bytes, equal to
                    // STRUCT_SIZE.
                    bw.Write((ushort)STRUCT_VER);
                    bw.Write((ushort)STRUCT_SIZE);
                    bw.Write(outPins);
                    bw.Write(valueFlags);
                    bw.Write(remoteControlActiveFlags);
                    bw.Write(remoteControlValueFlags);
                    return ms.ToArray();
                }
            }

            internal static bool Deserialize(byte[] data, ref GpioPortConfig_t gpioConfig)
            {
                bool result = false;
                int index = 0;

                // The length is checked before the header is read, so any array of 8 bytes or more
                // can be read in full without throwing.
                if (data.Length < STRUCT_SIZE)
                {
                    result = false;
                }
                else
                {
                    ushort structVersion = BitConverter.ToUInt16(data, index);
                    index += 2;
                    ushort structSize = BitConverter.ToUInt16(data, index);
                    index += 2;

                    if (structVersion > STRUCT_VER)
                    {
                        //Not implemented
                        AddErrorDataVersion(CallaviaDataVersions.GPIO);
                    }

                    // Only version 1 is read; a lower version returns false without recording an
                    // error.
                    if (structVersion != STRUCT_VER)
                    {
                        result = false;
                    }
                    else if (structSize < STRUCT_SIZE)
                    {
                        //Forbidden
                        result = false;
                    }
                    else
                    {
                        gpioConfig.outPins = data[index];
                        index += 1;
                        gpioConfig.valueFlags = data[index];
                        index += 1;
                        gpioConfig.remoteControlActiveFlags = data[index];
                        index += 1;
                        gpioConfig.remoteControlValueFlags = data[index];
                        index += 1;

                        result = true;
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// GPIO Live Status and Remote Status.<br/>
        /// This structure combines the live GPIO input status with the current configuration/enable status.<br/>
        /// The combination of both structures represents the true state of our remote configuration.
        /// </summary>
        [Serializable]
        public struct GpioPortStatus_t {
            /// <summary>
            /// GPIO Status structure version.
            /// </summary>
            private const int STRUCT_VER = 1;
            /// <summary>
            /// GPIO status minimum size.
            /// </summary>
            private const int STRUCT_MIN_SIZE = 6;

            /// <summary>
            /// 
            /// </summary>
            /// <returns></returns>
            public GpioPortStatus_t() {
                // All live bits default to set until a status block is read.
                liveStatusFlags = 0xFF;
                remoteControlActiveFlags = 0x00;
                remoteControlValueFlags = 0x00;
            }

            /// <summary>
            /// Bit field that represents the live values from the GPIO inputs.<br/>
            /// On a read of GPIO Status, this byte is calculated by ANDing RemoteControlAcivteFlags and RemoteControlValueFlags.
            /// </summary>
            public byte liveStatusFlags;
            /// <summary>
            /// Bit field that maps for ACTIVE GPIO pins within remote control.
            /// </summary>
            public byte remoteControlActiveFlags;
            /// <summary>
            /// Bit field that represents pin values.
            /// </summary>
            public byte remoteControlValueFlags;

            internal static bool Deserialize(byte[] data, ref GpioPortStatus_t gpioStatus)
            {
                bool result = false;
                int index = 0;

                // Six bytes cover the header and the two remote-control bytes; the live byte is
                // optional.
                if (data.Length < STRUCT_MIN_SIZE)
                {
                    result = false;
                }
                else
                {
                    ushort structVersion = BitConverter.ToUInt16(data, index);
                    index += 2;
                    ushort structSize = BitConverter.ToUInt16(data, index);
                    index += 2;

                    // Any version other than 1 returns false, and no version error is recorded for
                    // this block.
                    if (structVersion != STRUCT_VER)
                    {
                        result = false;
                    }
                    else if (structSize < STRUCT_MIN_SIZE)
                    {
                        //Forbidden
                        result = false;
                    }
                    else
                    {
                        gpioStatus.remoteControlActiveFlags = data[index];
                        index += 1;
                        gpioStatus.remoteControlValueFlags = data[index];
                        index += 1;

                        //backward compatibility
                        if (structSize <= index)
                        {
                            // Older blocks end after the value byte, so the live bits are derived
                            // instead. Active 0x0F and value 0x05 give 0x05.
                            gpioStatus.liveStatusFlags = (byte)(gpioStatus.remoteControlValueFlags & gpioStatus.remoteControlActiveFlags);
                        }
                        else
                        {
                            // Reads the live byte only when the declared size reaches past offset
                            // 6. That read also assumes data holds a seventh byte.
                            gpioStatus.liveStatusFlags = data[index];
                            index += 1;
                        }

                        result = true;
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Audio runtime status.
        /// </summary>
        [Serializable]
        public partial struct AudioVumeters_t {
            /// <summary>
            /// Vumeters status structure version.
            /// </summary>
            private const int STRUCT_VER = 1;
            /// <summary>
            /// Vumeters status total size.
            /// </summary>
            private const int STRUCT_SIZE = 30;
            /// <summary>
            /// Vumeters status minimum size.
            /// </summary>
            private const int STRUCT_MIN_SIZE = 16;

            /// <summary>
            /// Physical audio input vumeters.
            /// </summary>
            public InputVumeters_t input;
            /// <summary>
            /// Physical audio output vumeters.
            /// </summary>
            public OutputVumeters_t output;
            /// <summary>
            /// Virtual MCU audio input vumeters.
            /// </summary>
            public VirtualMicVumeter_t[] virtualMic;
            /// <summary>
            /// AES67 Slots used.
            /// </summary>
            public Aes67SlotsStatus_t aes67SlotsStatus;

            /// <summary>
            /// 
            /// </summary>
            /// <returns></returns>
            public AudioVumeters_t() {
                input = new InputVumeters_t();
                output = new OutputVumeters_t();
                // Two virtual microphone meters, all zeroed.
                virtualMic = new VirtualMicVumeter_t[2];
                for (int i = 0; i < 2; i++) {
                    virtualMic[i].vumNoiseGate = 0;
                    virtualMic[i].enableNoiseGate = 0;
                    virtualMic[i].isTalking = 0;
                    virtualMic[i].isBusy = 0;
                }
                aes67SlotsStatus = new Aes67SlotsStatus_t();
            }
        }
    }
}
