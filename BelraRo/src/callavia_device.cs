/*
 * Converts between the fixed binary records exchanged with the device and managed structs nested
 * in callavia_device. Each decoder reads a header, rejects unsupported versions or short buffers,
 * then walks a running offset and writes the decoded fields into a struct passed by ref. The
 * device info and network config structs can also encode themselves, writing multi-byte values
 * little-endian through BinaryWriter and relying on static helpers of the enclosing class for
 * text, IP and MAC fields. The runtime status struct keeps the last raw flag words so each new
 * packet reports whether anything changed. The AES runtime decoder sizes its buffer check from the
 * slot and channel counts in its own header.
 */
using System;
using System.Buffers.Binary;
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;

namespace BelraRo
{
    public partial class callavia_device : IDisposable
    {
        /// <summary>
        /// Device identity record: serialized as a 164-byte layout with a version/size header, and
        /// decoded back from that layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        [Serializable]
        public struct DeviceInfo_t
        {
            private const int STRUCT_VER = 1;
            private const int STRUCT_VER_MAX_SUPPORTED = 1;
            /// <summary>
            /// Byte count of the current layout: 2 version + 2 size + 4 flags + 32 location + 32
            /// firmware + 32 bootloader + 10 serial + 32 model + 1 model code + 4 device id + 1 MCU
            /// revision + 12 padding = 164.
            /// </summary>
            private const int STRUCT_SIZE = 164;

            /// <summary>
            /// Deserialize advances its offset by exactly these widths, so changing any of them
            /// moves every field that follows.
            /// </summary>
            public const int DEVICE_LOCATION_MAX_LEN = 32;
            public const int DEVICE_MODEL_MAX_LEN = 32;
            public const int DEVICE_BL_VER_MAX_LEN = 32;
            public const int DEVICE_FW_VER_MAX_LEN = 32;
            public const int DEVICE_SERIAL_MAX_LEN = 10;

            public const byte MCU_REV_UNKNOWN = 0;
            public const byte MCU_REV_A = 1;
            public const byte MCU_REV_B = 2;
            public const long McuRevBMinimumFirmwareNumeric = 1040100L;

            /// <summary>
            /// Bit positions inside the 32-bit flags word that follows the header.
            /// </summary>
            private const UInt32 DEVICE_FLAG_DATE_TIME_SUPERVISION = (1U << 5);
            private const UInt32 DEVICE_FLAG_GOT_CALLAVIA_HUB_LICENSE = (1U << 6);

            public string location;
            public string fwVersion;
            /// <summary>
            /// Digits-only form of fwVersion, filled by Deserialize after the letter v and the dots
            /// are removed.
            /// </summary>
            public long fwVersionNumeric;
            public string blVersion;
            public string serialNumber;
            public string model;
            public byte modelCode;
            public UInt32 deviceId;
            public byte mcuRevision;
            public bool dateTimeSupervision;
            public bool gotHubLicense;

            /// <summary>
            /// Parameterless struct constructors run only on an explicit new DeviceInfo_t();
            /// default(DeviceInfo_t) and new array elements keep null strings and zero fields.
            /// </summary>
            public DeviceInfo_t()
            {
                this.gotHubLicense = false;
                this.location = string.Empty;
                this.model = "CALLAVIA";
                this.modelCode = 0;
                this.serialNumber = string.Empty;
                this.fwVersion = string.Empty;
                this.fwVersionNumeric = 0;
                this.blVersion = string.Empty;
                this.deviceId = 0;
                this.mcuRevision = MCU_REV_UNKNOWN;
                this.dateTimeSupervision = false;
            }

            /// <summary>
            /// Maps the stored revision byte to display text, for example 2 gives "Rev B"; 0, and
            /// any value above 2 such as 7, give "N/A".
            /// </summary>
            public static string FormatMcuRevision(byte revision)
            {
                switch (revision)
                {
                    case MCU_REV_A:
                        return "Rev A";
                    case MCU_REV_B:
                        return "Rev B";
                    default:
                        return "N/A";
                }
            }

            /// <summary>
            /// Writes the record in the order that Deserialize reads it: header, flags, the five
            /// text fields, model code, device id, MCU revision and padding.
            /// </summary>
            internal Byte[] Serialize()
            {
                UInt32 flags;

                using (var mem = new MemoryStream())
                {
                    using (var bw = new BinaryWriter(mem, Encoding.UTF8))
                    {
                        // Only the date-time supervision bit is set here; gotHubLicense is decoded
                        // by Deserialize but is not written into the flags.
                        flags = 0;

                        if (dateTimeSupervision == true)
                            flags |= DEVICE_FLAG_DATE_TIME_SUPERVISION;

                        // BinaryWriter writes integers little-endian, so the version and size each
                        // take two bytes, low byte first.
                        bw.Write((UInt16)STRUCT_VER);           // version
                        bw.Write((UInt16)STRUCT_SIZE);          // size
                        bw.Write(flags);                        // flags
                        // Each text field is converted against its own maximum width, which is the
                        // width Deserialize skips when it reads the field back.
                        bw.Write(ConvertTextToByteArray(location, DEVICE_LOCATION_MAX_LEN));
                        bw.Write(ConvertTextToByteArray(fwVersion, DEVICE_FW_VER_MAX_LEN));
                        bw.Write(ConvertTextToByteArray(blVersion, DEVICE_BL_VER_MAX_LEN));
                        bw.Write(ConvertTextToByteArray(serialNumber, DEVICE_SERIAL_MAX_LEN));
                        bw.Write(ConvertTextToByteArray(model, DEVICE_MODEL_MAX_LEN));
                        // One byte for the model code, four for the device id and one for the MCU
                        // revision; these six bytes lie at offsets 146 to 151.
                        bw.Write(modelCode);
                        bw.Write(deviceId);
                        bw.Write(mcuRevision);

                        // Twelve zero bytes pad the record to STRUCT_SIZE.
                        for (int i = 0; i < 12; i++)
                            bw.Write((Byte)0x00);
                    }

                    // The inner using has already closed the writer and the stream;
                    // MemoryStream.ToArray still returns the written bytes after the stream is
                    // closed.
                    return mem.ToArray();
                }
            }

            /// <summary>
            /// Decodes a device record into deviceInfo in place and returns false for a short
            /// buffer, an unsupported version or a too-small declared size. Fields are written as
            /// they are decoded, so an exception partway through leaves the fields already read
            /// updated.
            /// </summary>
            internal static bool Deserialize(byte[] data, ref DeviceInfo_t deviceInfo)
            {
                UInt16 structVersion;
                UInt16 structSize;
                UInt32 flags;

                bool Response = false;
                int Offset = 0;

                // The buffer must hold the full 164 bytes even when the declared size in the
                // header is smaller.
                if (data.Length < STRUCT_SIZE)
                    return false;

                structVersion = BitConverter.ToUInt16(data, Offset);
                Offset += 2;
                structSize = BitConverter.ToUInt16(data, Offset);
                Offset += 2;

                // Only versions in the range STRUCT_VER to STRUCT_VER_MAX_SUPPORTED are accepted,
                // which is version 1 alone.
                if (structVersion < STRUCT_VER || structVersion > STRUCT_VER_MAX_SUPPORTED)
                {
                    return false;
                }

                // 164 - 13 = 151 accepts a declared size without the MCU revision byte and the 12
                // padding bytes; such a record is still decoded, with the revision reported as
                // unknown.
                if (structSize < (STRUCT_SIZE - 13))
                {
                    return false;
                }

                // BitConverter reads in host byte order, which matches the little-endian writer on
                // little-endian hosts.
                flags = BitConverter.ToUInt32(data, Offset);
                Offset += 4;

                // Flags
                if ((flags & DEVICE_FLAG_DATE_TIME_SUPERVISION) == 0)
                    deviceInfo.dateTimeSupervision = false;
                else
                    deviceInfo.dateTimeSupervision = true;

                // Bit 6 is decoded into gotHubLicense even though Serialize never sets it.
                if ((flags & DEVICE_FLAG_GOT_CALLAVIA_HUB_LICENSE) == 0)
                    deviceInfo.gotHubLicense = false;
                else
                    deviceInfo.gotHubLicense = true;

                // Each text field starts where the previous one ends: location at 8, firmware at
                // 40, bootloader at 72, serial at 104 and model at 114.
                deviceInfo.location = ReadStringFromByteArray(data, Offset, DEVICE_LOCATION_MAX_LEN);
                Offset += DEVICE_LOCATION_MAX_LEN;

                deviceInfo.fwVersion = ReadStringFromByteArray(data, Offset, DEVICE_FW_VER_MAX_LEN);
                Offset += DEVICE_FW_VER_MAX_LEN;
                // For example "v2.3.1" becomes "231" and then 231. An empty string or any
                // character left other than digits makes long.Parse throw a FormatException, so
                // the method does not return false in that case.
                deviceInfo.fwVersionNumeric = long.Parse(deviceInfo.fwVersion.Trim().ToLower().Replace("v", "").Replace(".", ""));

                deviceInfo.blVersion = ReadStringFromByteArray(data, Offset, DEVICE_BL_VER_MAX_LEN);
                Offset += DEVICE_BL_VER_MAX_LEN;

                deviceInfo.serialNumber = ReadStringFromByteArray(data, Offset, DEVICE_SERIAL_MAX_LEN);
                Offset += DEVICE_SERIAL_MAX_LEN;

                // GetDeviceModel returns its argument unchanged, so the model is the raw text read
                // from the record.
                deviceInfo.model = GetDeviceModel(ReadStringFromByteArray(data, Offset, DEVICE_MODEL_MAX_LEN));

                Offset += DEVICE_MODEL_MAX_LEN;

                deviceInfo.modelCode = data[Offset];
                Offset += 1;

                // The device id is read at offset 147, after the one-byte model code at 146.
                deviceInfo.deviceId = BitConverter.ToUInt32(data, Offset);
                Offset += 4;

                // The revision byte at offset 151 is kept only when the declared size covers the
                // full layout and the value is 0, 1 or 2. A declared size of 151, or a byte such
                // as 9, gives MCU_REV_UNKNOWN; both branches move the offset 13 bytes to the end
                // of the record.
                if (structSize >= STRUCT_SIZE && data[Offset] <= MCU_REV_B)
                {
                    deviceInfo.mcuRevision = data[Offset];
                    Offset += 1;
                    Offset += 12;
                }
                else
                {
                    deviceInfo.mcuRevision = MCU_REV_UNKNOWN;
                    Offset += 13;
                }

                // Reached only when every check passed and every field was decoded.
                Response = true;

                return Response;
            }


            /// <summary>
            /// Get Device model string
            /// </summary>
            /// <param name="deviceModel">device model as reported by CALLAVIA IPOC sw</param>
            /// <returns>Device model string</returns>
            internal static string GetDeviceModel(string deviceModel)
            {
                // Pass-through hook; the returned string is exactly the text read from the record.
                return deviceModel;
            }
        }

        /// <summary>
        /// Live status of the device, decoded from packets that carry four 32-bit flag words and,
        /// in longer packets, two status bytes; individual bits are exposed as booleans.
        /// </summary>
        public struct DeviceRuntimeStatus_t
        {
            private const UInt16 STRUCT_VERSION = 1;

            /// <summary>
            /// Bit masks applied to devStatusFlags, sysStatusFlags and filesysStatusFlags when
            /// PushNewData decodes a changed packet.
            /// </summary>
            private const UInt32 DEV_STATUS_FLAG_MAINTENANCE    = (1U << 2);
            private const UInt32 DEV_STATUS_FLAG_SAFE_MODE      = (1U << 3);
            private const UInt32 DEV_STATUS_FLAG_FLT            = (1U << 0);
            private const UInt32 DEV_STATUS_FLAG_SYS_FLT        = (1U << 1);
            private const UInt32 SYS_STATUS_FLAG_FLT            = (1U << 4);
            private const UInt32 SYS_STATUS_FLAG_SYS_FLT        = (1U << 5);
            private const UInt32 SYS_STATUS_FLAG_EMERGENCY      = (1U << 3);
            private const UInt32 SYS_STATUS_FLAG_DISCONNECTED   = (1U << 0);
            private const UInt16 FS_FLAG_STORAGE_PRESENT        = (1 << 0);
            private const UInt16 FS_FLAG_STORAGE_MOUNTED        = (1 << 1);
            private const UInt16 FS_FLAG_USB_PRESENT            = (1 << 2);
            private const UInt16 FS_FLAG_USB_MOUNTED            = (1 << 3);

            /// <summary>
            /// Two header words plus four 32-bit flag words: 2 + 2 + 16 = 20 bytes.
            /// </summary>
            private const UInt16 STRUCT_MIN_SIZE = 20;
            private UInt32 devStatusFlags;
            private UInt32 devErrorFlags;
            private UInt32 sysStatusFlags;
            private UInt32 sysErrorFlags;
            public byte gpioPortLiveStatus;
            public byte filesysStatusFlags;
            /// <summary>
            /// Two-byte array created by the constructor; no decoding here reads or writes it.
            /// </summary>
            private byte[] dummy;
            public bool maintenance;
            public bool safemode;
            /// <summary>
            /// Not derived from any flag in PushNewData, and ClearAll leaves it unchanged.
            /// </summary>
            public bool temporaryPlainLink;
            public bool dev_flt;
            public bool dev_flt_sys;
            public bool sys_flt;
            public bool sys_flt_sys;
            public bool sys_emg;
            public bool sys_dis;
            public bool sd_present;
            public bool sd_mounted;
            public bool usb_present;
            public bool usb_mounted;

            /// <summary>
            /// Raw flag words start as all ones, so the first PushNewData reports a change unless
            /// the packet carries those same all-ones values.
            /// </summary>
            public DeviceRuntimeStatus_t()
            {
                this.temporaryPlainLink = false;
                this.devStatusFlags = 0xFFFFFFFF;
                this.devErrorFlags = 0xFFFFFFFF;
                this.sysStatusFlags = 0xFFFFFFFF;
                this.sysErrorFlags = 0xFFFFFFFF;
                this.gpioPortLiveStatus = 0xFF;
                this.filesysStatusFlags = 0xFF;
                this.dummy = new byte[2];
                this.maintenance = false;
                this.safemode = false;
                this.dev_flt = false;
                this.dev_flt_sys = false;
                this.sys_flt = false;
                this.sys_flt_sys = false;
                this.sys_emg = false;
                this.sys_dis = false;
                this.sd_present = false;
                this.sd_mounted = false;
                this.usb_present = false;
                this.usb_mounted = false;
            }

            /// <summary>
            /// Zeroes the four flag words and every decoded boolean, but keeps gpioPortLiveStatus
            /// and filesysStatusFlags. A following packet therefore reports a change if any of its
            /// four words is nonzero or either of its two status bytes differs from the kept
            /// values.
            /// </summary>
            internal void ClearAll()
            {
                this.devStatusFlags = 0;
                this.devErrorFlags = 0;
                this.sysStatusFlags = 0;
                this.sysErrorFlags = 0;
                this.maintenance = false;
                this.safemode = false;
                this.dev_flt = false;
                this.dev_flt_sys = false;
                this.sys_flt = false;
                this.sys_flt_sys = false;
                this.sys_emg = false;
                this.sys_dis = false;
                this.sd_present = false;
                this.sd_mounted = false;
                this.usb_present = false;
                this.usb_mounted = false;
            }

            /// <summary>
            /// Decodes a packet starting at offset in data and returns true only when at least one
            /// raw value differs from the stored one. When nothing changed, the stored words and
            /// booleans are left as they were.
            /// </summary>
            internal bool PushNewData(byte[] data, int offset, int size)
            {
                bool changed = false;
                UInt16 structVersion;
                UInt16 structSize;
                UInt32 new_devStatusFlags;
                UInt32 new_devErrorFlags;
                UInt32 new_sysStatusFlag;
                UInt32 new_sysErrorFlags;
                byte new_gpioPortLiveStatus;
                byte new_filesysStatusFlags;

                // size is the caller's byte count for the packet; anything shorter than the
                // 20-byte minimum is ignored.
                if(size < STRUCT_MIN_SIZE)
                    return false;

                structVersion = BitConverter.ToUInt16(data, offset);
                offset += 2;
                structSize = BitConverter.ToUInt16(data, offset);
                offset += 2;

                // Only version 1 is decoded, and the declared size must also reach the 20-byte
                // minimum.
                if (structVersion != STRUCT_VERSION || structSize < STRUCT_MIN_SIZE)
                {
                    return false;
                }

                // The four flag words follow the header in fixed order: device status, device
                // error, system status, system error.
                new_devStatusFlags = BitConverter.ToUInt32(data, offset);
                offset += 4;
                new_devErrorFlags = BitConverter.ToUInt32(data, offset);
                offset += 4;
                new_sysStatusFlag = BitConverter.ToUInt32(data, offset);
                offset += 4;
                new_sysErrorFlags = BitConverter.ToUInt32(data, offset);
                offset += 4;

                // A declared size above 20 carries the GPIO byte at packet offset 20 and the
                // filesystem byte at 21, followed by two skipped bytes. A 20-byte packet sets both
                // to zero, which then counts as a change if they were nonzero before.
                if (structSize > 20)
                {
                    new_gpioPortLiveStatus = data[offset];
                    offset += 1;
                    new_filesysStatusFlags = data[offset];
                    offset += 3;
                }
                else
                {
                    new_gpioPortLiveStatus = 0;
                    new_filesysStatusFlags = 0;
                }

                // All six raw values take part, including the two error words, which have no
                // boolean of their own.
                if (this.devStatusFlags != new_devStatusFlags
                    || this.devErrorFlags != new_devErrorFlags
                    || this.sysStatusFlags != new_sysStatusFlag
                    || this.filesysStatusFlags != new_filesysStatusFlags
                    || this.sysErrorFlags != new_sysErrorFlags
                    || this.gpioPortLiveStatus != new_gpioPortLiveStatus)
                {
                    changed = true;
                }

                // Returning early keeps the stored words unchanged, so the next packet is compared
                // against the last one that differed.
                if (!changed)
                    return false;

                this.devStatusFlags = new_devStatusFlags;
                this.devErrorFlags = new_devErrorFlags;
                this.sysStatusFlags = new_sysStatusFlag;
                this.sysErrorFlags = new_sysErrorFlags;
                this.gpioPortLiveStatus = new_gpioPortLiveStatus;
                this.filesysStatusFlags = new_filesysStatusFlags;

                // Example: devStatusFlags 0x0C sets bits 2 and 3, so maintenance and safemode are
                // true and dev_flt and dev_flt_sys are false; sysStatusFlags 0x09 sets sys_dis
                // (bit 0) and sys_emg (bit 3).
                this.maintenance = ((this.devStatusFlags & DEV_STATUS_FLAG_MAINTENANCE) != 0);
                this.safemode = ((this.devStatusFlags & DEV_STATUS_FLAG_SAFE_MODE) != 0);
                this.dev_flt = ((this.devStatusFlags & DEV_STATUS_FLAG_FLT) != 0);
                this.dev_flt_sys = ((this.devStatusFlags & DEV_STATUS_FLAG_SYS_FLT) != 0);
                this.sys_flt = ((this.sysStatusFlags & SYS_STATUS_FLAG_FLT) != 0);
                this.sys_flt_sys = ((this.sysStatusFlags & SYS_STATUS_FLAG_SYS_FLT) != 0);
                this.sys_emg = ((this.sysStatusFlags & SYS_STATUS_FLAG_EMERGENCY) != 0);
                this.sys_dis = ((this.sysStatusFlags & SYS_STATUS_FLAG_DISCONNECTED) != 0);
                this.sd_present = ((this.filesysStatusFlags & FS_FLAG_STORAGE_PRESENT) != 0);
                this.sd_mounted = ((this.filesysStatusFlags & FS_FLAG_STORAGE_MOUNTED) != 0);
                this.usb_present = ((this.filesysStatusFlags & FS_FLAG_USB_PRESENT) != 0);
                this.usb_mounted = ((this.filesysStatusFlags & FS_FLAG_USB_MOUNTED) != 0);

                return changed;
            }
        }

        /// <summary>
        /// IPv4 and VLAN settings exchanged with the device as a 44-byte record with a version/size
        /// header.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        [Serializable]
        public struct NetworkConfig_t
        {
            private const int STRUCT_VER = 1;
            /// <summary>
            /// 2 version + 2 size + 4 flags + 4 IP + 4 mask + 4 gateway + 6 MAC + 2 control VLAN +
            /// 2 audio VLAN + 14 padding = 44, the layout Deserialize walks.
            /// </summary>
            private const int STRUCT_SIZE = 44;

            public const int IP_ADDR_MAX_LEN = 16;
            public const int MASK_MAX_LEN = 16;
            public const int GATEWAY_MAX_LEN = 16;
            public const int MAC_ADDR_MAX_LEN = 16;
            /// <summary>
            /// Only bit 0 of the flags word is defined; it carries vlanEnabled.
            /// </summary>
            public const UInt32 CONFIG_FLAG_VLAN_ENABLE = 1;

            public string ipAddr;
            public string mask;
            public string gateway;
            public string macAddr;
            public UInt16 vlanControl;
            public UInt16 vlanAudio;
            public bool vlanEnabled;

            /// <summary>
            /// As with DeviceInfo_t, this runs only on an explicit new; default values leave the
            /// strings null.
            /// </summary>
            public NetworkConfig_t()
            {
                this.vlanControl = 0;
                this.vlanAudio = 0;
                this.vlanEnabled = false;
                this.ipAddr = string.Empty;
                this.mask = string.Empty;
                this.gateway = string.Empty;
                this.macAddr = string.Empty;
            }

            /// <summary>
            /// Encodes the settings in the order Deserialize reads them; the address strings are
            /// first turned into numbers or bytes by helpers of the enclosing class.
            /// </summary>
            public byte[] Serialize()
            {
                // One four-byte buffer is reused for the IP, mask and gateway; each Array.Copy
                // overwrites all four bytes before the buffer is written.
                byte[] ipAddr = new byte[4];
                UInt32 flags=0;

                using (var mem = new MemoryStream())
                {
                    using (var bw = new BinaryWriter(mem, Encoding.UTF8))
                    {
                        flags = 0;
                        if (this.vlanEnabled == true)
                            flags |= CONFIG_FLAG_VLAN_ENABLE;

                        // Version and size are written as little-endian 16-bit values, followed by
                        // the flags word.
                        bw.Write((UInt16)callavia_device.NetworkConfig_t.STRUCT_VER);
                        bw.Write((UInt16)callavia_device.NetworkConfig_t.STRUCT_SIZE);
                        bw.Write(flags);

                        // write ip address
                        Array.Copy(
                            BitConverter.GetBytes(callavia_device.ConvertIpToNum(this.ipAddr)),
                            0,
                            ipAddr,
                            0,
                            4);
                        // Reversing the bytes BitConverter produced means that, on a little-endian
                        // host, the most significant byte of the number is written first;
                        // Deserialize turns the four bytes, in stream order, into the dotted
                        // octets.
                        Array.Reverse(ipAddr);
                        bw.Write(ipAddr);
                        // write mask
                        Array.Copy(
                            BitConverter.GetBytes(callavia_device.ConvertIpToNum(this.mask)),
                            0,
                            ipAddr,
                            0,
                            4);
                        Array.Reverse(ipAddr);
                        bw.Write(ipAddr);
                        // write gateway
                        Array.Copy(
                            BitConverter.GetBytes(callavia_device.ConvertIpToNum(this.gateway)),
                            0,
                            ipAddr, 0,
                            4);
                        Array.Reverse(ipAddr);
                        bw.Write(ipAddr);
                        // write mac address
                        bw.Write(callavia_device.ConvertMacAddressToByteArray(this.macAddr));
                        // write vlan control data
                        bw.Write(this.vlanControl);
                        //write vlan audio data
                        bw.Write(this.vlanAudio);

                        // Fourteen zero bytes of padding; the two VLAN ids just before them are
                        // written little-endian, matching how Deserialize reads them on a
                        // little-endian host.
                        for (int i = 0; i < 14; i++)
                            bw.Write((Byte)0x00);
                    }
                    return mem.ToArray();
                }
            }

            /// <summary>
            /// Decodes a network record into networkCfg in place; returns false on a short buffer,
            /// a different version or a declared or actual size below 44.
            /// </summary>
            public static bool Deserialize(byte[] data, ref NetworkConfig_t networkCfg)
            {
                bool Response = false;
                int Offset = 0;

                // Only the four header bytes are checked at first; the full 44-byte length is
                // checked after the version and declared size.
                if (data.Length < 4)
                    return false;

                UInt16 version = BitConverter.ToUInt16(data, Offset);
                Offset += 2;

                UInt16 size = BitConverter.ToUInt16(data, Offset);
                Offset += 2;

                // A version newer than supported is reported through AddErrorDataVersion before
                // the record is rejected; an older version is rejected without a report.
                if (version > callavia_device.NetworkConfig_t.STRUCT_VER)
                    AddErrorDataVersion(CallaviaDataVersions.NETWORK);

                if (version != callavia_device.NetworkConfig_t.STRUCT_VER)
                    return false;

                // The declared size may exceed 44; only the first 44 bytes are decoded.
                if (size < callavia_device.NetworkConfig_t.STRUCT_SIZE)
                    return false;

                // Guards every fixed-offset read below, which reaches byte 29 plus 14 padding
                // bytes.
                if (data.Length < callavia_device.NetworkConfig_t.STRUCT_SIZE)
                    return false;

                UInt32 flags = BitConverter.ToUInt32(data, Offset);
                Offset += 4;

                // Any other bits in the flags word are ignored.
                networkCfg.vlanEnabled = ((flags & CONFIG_FLAG_VLAN_ENABLE) != 0);
                networkCfg.ipAddr = data[Offset++].ToString() + ".";
                networkCfg.ipAddr += data[Offset++].ToString() + ".";
                networkCfg.ipAddr += data[Offset++].ToString() + ".";
                networkCfg.ipAddr += data[Offset++].ToString();

                networkCfg.mask = data[Offset++].ToString() + ".";
                networkCfg.mask += data[Offset++].ToString() + ".";
                networkCfg.mask += data[Offset++].ToString() + ".";
                networkCfg.mask += data[Offset++].ToString();

                networkCfg.gateway = data[Offset++].ToString() + ".";
                networkCfg.gateway += data[Offset++].ToString() + ".";
                networkCfg.gateway += data[Offset++].ToString() + ".";
                networkCfg.gateway += data[Offset++].ToString();

                // Six bytes become upper-case hex pairs joined by colons, for example 00 1A 2B 3C
                // 4D 5E gives "00:1A:2B:3C:4D:5E".
                networkCfg.macAddr = data[Offset++].ToString("X2") + ":";
                networkCfg.macAddr += data[Offset++].ToString("X2") + ":";
                networkCfg.macAddr += data[Offset++].ToString("X2") + ":";
                networkCfg.macAddr += data[Offset++].ToString("X2") + ":";
                networkCfg.macAddr += data[Offset++].ToString("X2") + ":";
                networkCfg.macAddr += data[Offset++].ToString("X2");

                // The control VLAN id is read at offset 26 and the audio VLAN id at 28.
                networkCfg.vlanControl = BitConverter.ToUInt16(data, Offset);
                Offset += 2;

                networkCfg.vlanAudio = BitConverter.ToUInt16(data, Offset);
                Offset += 2;

                // Skips the padding; the resulting offset is not used after this.
                Offset += 14;

                Response = true;

                return Response;
            }
            /// <summary>
            /// Writes exactly length characters: shorter text is padded with '\0' and longer text
            /// is cut off. BinaryWriter encodes the characters with its encoding, so the byte count
            /// can exceed length for non-ASCII text under UTF-8.
            /// </summary>
            private static void WriteFixedString(BinaryWriter writer, string value, int length)
            {
                char[] buffer = new char[length];

                for (int i = 0; i < length; i++)
                {
                    buffer[i] = (i < value.Length) ? value[i] : '\0';
                }

                writer.Write(buffer);
            }
        }

        [StructLayout(LayoutKind.Sequential)]
        [Serializable]
        public partial struct AesRuntimeInfo_t
        {
            /// <summary>
            /// Highest layout version Deserialize accepts; version 2 adds fields to TX slots,
            /// players and the recorder, and version 3 adds the MCLK block.
            /// </summary>
            private const int STRUCT_VER = 3;

            /// <summary>
            /// The four header bytes of the record, kept so callers know which layout and how many
            /// entries were decoded.
            /// </summary>
            public byte structVersion;
            public byte rxSlotsNum;
            public byte txSlotsNum;
            public byte soundChannelsNum;
            public RxSlotRuntimeInfo_t[] rxSlots;
            public TxSlotRuntimeInfo_t[] txSlots;
            public PlayerRuntimeInfo_t[] player;
            public RecorderRuntimeInfo_t recorder;
            public PtpRuntimeInfo_t ptp;
            public Mclk_t mclk;

            /// <summary>
            /// Decodes the AES runtime counters into aesRuntimeInfo in place. The header gives the
            /// version and three counts, the total length is checked against them, then RX slots,
            /// TX slots, players, recorder, PTP and, from version 3, MCLK are read in that order.
            /// </summary>
            internal static bool Deserialize(byte[] data, ref AesRuntimeInfo_t aesRuntimeInfo)
            {
                int index = 0;

                // Only the four header bytes are needed here; the full length check waits until
                // the counts are known.
                if (data.Length < 4)
                    return false;

                // struct version
                var structVersion = data[index++];
                // Versions above 3 are rejected; versions 0 and 1 both decode with the base
                // layout, since every optional block checks for 2 or 3.
                if (structVersion > STRUCT_VER)
                    return false;

                // get number of AES RX slot data available to decode
                byte RxSlotsNum = data[index++];
                // get number of AES TX slot data available to decode
                byte TxSlotsNum = data[index++];
                // get number of AES player data available to decode
                byte SoundChannelsNum = data[index++];

                // Checked before any field is assigned, so a short buffer leaves aesRuntimeInfo
                // untouched.
                if (data.Length < GetRequiredLength(structVersion, RxSlotsNum, TxSlotsNum, SoundChannelsNum))
                    return false;

                aesRuntimeInfo.structVersion = structVersion;
                aesRuntimeInfo.rxSlotsNum = RxSlotsNum;
                aesRuntimeInfo.txSlotsNum = TxSlotsNum;
                aesRuntimeInfo.soundChannelsNum = SoundChannelsNum;

                // Arrays are replaced on every successful call, sized exactly to the header
                // counts; a count of zero gives an empty array.
                aesRuntimeInfo.rxSlots = new AesRuntimeInfo_t.RxSlotRuntimeInfo_t[RxSlotsNum];
                aesRuntimeInfo.txSlots = new AesRuntimeInfo_t.TxSlotRuntimeInfo_t[TxSlotsNum];
                aesRuntimeInfo.player = new AesRuntimeInfo_t.PlayerRuntimeInfo_t[SoundChannelsNum];

                // process available AES RX slot data
                for (int i = 0; i < RxSlotsNum; i++)
                {
                    aesRuntimeInfo.rxSlots[i] = new AesRuntimeInfo_t.RxSlotRuntimeInfo_t();
                    // Bit 2 of the slot's first byte gives linked; the three bytes after it are
                    // skipped, so each RX slot occupies 40 bytes.
                    aesRuntimeInfo.rxSlots[i].linked = (data[index++] & AesRuntimeInfo_t.RxSlotRuntimeInfo_t.FLAG_LINKED) > 0;
                    index += 3;

                    aesRuntimeInfo.rxSlots[i].pushFail = BitConverter.ToUInt32(data, index);
                    index += 4;

                    aesRuntimeInfo.rxSlots[i].rxCounter = BitConverter.ToUInt32(data, index);
                    index += 4;

                    aesRuntimeInfo.rxSlots[i].skipLoss = BitConverter.ToUInt32(data, index);
                    index += 4;

                    aesRuntimeInfo.rxSlots[i].totalLost = BitConverter.ToUInt32(data, index);
                    index += 4;

                    aesRuntimeInfo.rxSlots[i].sampleOverFlow = BitConverter.ToUInt32(data, index);
                    index += 4;

                    aesRuntimeInfo.rxSlots[i].sampleLack = BitConverter.ToUInt32(data, index);
                    index += 4;

                    aesRuntimeInfo.rxSlots[i].badLength = BitConverter.ToUInt32(data, index);
                    index += 4;

                    aesRuntimeInfo.rxSlots[i].unwantedRtpFrames = BitConverter.ToUInt32(data, index);
                    index += 4;

                    // Three single-byte values plus one padding byte end the slot on a four-byte
                    // boundary.
                    aesRuntimeInfo.rxSlots[i].qorJ1 = data[index++];
                    aesRuntimeInfo.rxSlots[i].qorJ2 = data[index++];
                    aesRuntimeInfo.rxSlots[i].qorJ3 = data[index++];
                    index++;
                }

                // process available AES TX slot data
                for (int i = 0; i < TxSlotsNum; i++)
                {
                    aesRuntimeInfo.txSlots[i] = new AesRuntimeInfo_t.TxSlotRuntimeInfo_t();
                    // Bit 3 of the slot's first byte gives transmitting, followed by three skipped
                    // bytes.
                    aesRuntimeInfo.txSlots[i].transmitting = (data[index++] & AesRuntimeInfo_t.TxSlotRuntimeInfo_t.FLAG_TRANSMITTING) > 0;

                    index += 3;

                    // buffer overlap
                    if (structVersion >= 2)
                    {
                        // Version 2 and later insert bufferOverlap before TxCounter, which is why
                        // a TX slot grows from 16 to 20 bytes.
                        aesRuntimeInfo.txSlots[i].bufferOverlap = BitConverter.ToUInt32(data, index);
                        index += 4;
                    }
                    else
                    {
                        aesRuntimeInfo.txSlots[i].bufferOverlap = 0;
                    }

                    aesRuntimeInfo.txSlots[i].TxCounter = BitConverter.ToUInt32(data, index);
                    index += 4;

                    aesRuntimeInfo.txSlots[i].outOfTime = BitConverter.ToUInt32(data, index);
                    index += 4;

                    aesRuntimeInfo.txSlots[i].sendFails = BitConverter.ToUInt32(data, index);
                    index += 4;
                }

                // process available AES player data
                for (int i = 0; i < SoundChannelsNum; i++)
                {
                    aesRuntimeInfo.player[i] = new AesRuntimeInfo_t.PlayerRuntimeInfo_t();
                    // BitConverter.ToBoolean treats any nonzero byte as true; index moves past
                    // that byte and then skips three more.
                    aesRuntimeInfo.player[i].active = BitConverter.ToBoolean(data, index++);

                    index += 3;

                    aesRuntimeInfo.player[i].pushCounter = BitConverter.ToUInt32(data, index);
                    index += 4;

                    aesRuntimeInfo.player[i].empty = BitConverter.ToUInt32(data, index);
                    index += 4;

                    aesRuntimeInfo.player[i].overflow = BitConverter.ToUInt32(data, index);
                    index += 4;

                    aesRuntimeInfo.player[i].timeLate = BitConverter.ToUInt32(data, index);
                    index += 4;

                    aesRuntimeInfo.player[i].timeAdvance = BitConverter.ToUInt32(data, index);
                    index += 4;

                    aesRuntimeInfo.player[i].outLate = BitConverter.ToUInt32(data, index);
                    index += 4;

                    aesRuntimeInfo.player[i].outAdvance = BitConverter.ToUInt32(data, index);
                    index += 4;

                    aesRuntimeInfo.player[i].syncCounter = BitConverter.ToUInt32(data, index);
                    index += 4;

                    aesRuntimeInfo.player[i].syncFail = BitConverter.ToUInt32(data, index);
                    index += 4;

                    // From version 2 each player ends with two bytes plus two padding bytes; older
                    // layouts leave qorS1 and qorS2 at zero in the new struct.
                    if (structVersion >= 2)
                    {
                        aesRuntimeInfo.player[i].qorS1 = data[index++];
                        aesRuntimeInfo.player[i].qorS2 = data[index++];
                        index += 2;
                    }
                }

                // A fresh recorder struct, so the three timestamp counters stay zero for layouts
                // before version 2.
                aesRuntimeInfo.recorder = new AesRuntimeInfo_t.RecorderRuntimeInfo_t();
                aesRuntimeInfo.recorder.pushCounter = BitConverter.ToUInt32(data, index);
                index += 4;

                aesRuntimeInfo.recorder.overFlow = BitConverter.ToUInt32(data, index);
                index += 4;

                // Version 2 adds three counters, taking the recorder from 8 to 20 bytes.
                if (structVersion >= 2)
                {
                    aesRuntimeInfo.recorder.timestampMenorMismatch = BitConverter.ToUInt32(data, index);
                    index += 4;

                    aesRuntimeInfo.recorder.timestampSignificantMismatch = BitConverter.ToUInt32(data, index);
                    index += 4;

                    aesRuntimeInfo.recorder.timestampResync = BitConverter.ToUInt32(data, index);
                    index += 4;
                }

                // PTP
                aesRuntimeInfo.ptp = new AesRuntimeInfo_t.PtpRuntimeInfo_t();

                // Eight bytes per identity, formatted as hyphen-separated upper-case hex pairs;
                // the interpolation evaluates its index++ reads left to right, so the bytes keep
                // their stream order.
                aesRuntimeInfo.ptp.clockIdentity = $"{data[index++]:X2}-{data[index++]:X2}-{data[index++]:X2}-{data[index++]:X2}-{data[index++]:X2}-{data[index++]:X2}-{data[index++]:X2}-{data[index++]:X2}";
                aesRuntimeInfo.ptp.masterIdentity = $"{data[index++]:X2}-{data[index++]:X2}-{data[index++]:X2}-{data[index++]:X2}-{data[index++]:X2}-{data[index++]:X2}-{data[index++]:X2}-{data[index++]:X2}";
                try
                {
                    // data[index++] is evaluated before GetName runs, so index has already
                    // advanced if the lookup throws and the fallback text is used. A value with no
                    // named member makes Enum.GetName return null instead of the fallback.
                    aesRuntimeInfo.ptp.ptpState = Enum.GetName(typeof(AesRuntimeInfo_t.PtpRuntimeInfo_t.STATES), data[index++]);
                }
                catch
                {
                    aesRuntimeInfo.ptp.ptpState = "UNKNOW";
                }
                aesRuntimeInfo.ptp.masterPriority1 = data[index++];
                aesRuntimeInfo.ptp.masterPriority2 = data[index++];
                // One padding byte after the two priorities, ending the 20-byte PTP prefix.
                index += 1;
                aesRuntimeInfo.ptp.offsetFromMasterNs = BitConverter.ToInt32(data, index);
                index += 4;
                aesRuntimeInfo.ptp.meanPathDelayNs = BitConverter.ToInt32(data, index);
                index += 4;
                aesRuntimeInfo.ptp.observedDrift = BitConverter.ToInt32(data, index);
                index += 4;
                aesRuntimeInfo.ptp.adjPid = BitConverter.ToInt32(data, index);
                index += 4;

                aesRuntimeInfo.ptp.resetCount = BitConverter.ToInt32(data, index);
                index += 4;

                aesRuntimeInfo.ptp.discardedPacket = BitConverter.ToInt32(data, index);
                index += 4;

                aesRuntimeInfo.ptp.masterChangeCount = BitConverter.ToInt32(data, index);
                index += 4;

                aesRuntimeInfo.ptp.tsFollowUpRecvSecs = BitConverter.ToInt32(data, index);
                index += 4;
                aesRuntimeInfo.ptp.tsFollowUpRecvNano = BitConverter.ToInt32(data, index);
                index += 4;
                aesRuntimeInfo.ptp.tsFollowUpSendSecs = BitConverter.ToInt32(data, index);
                index += 4;
                aesRuntimeInfo.ptp.tsFollowUpSendNano = BitConverter.ToInt32(data, index);
                index += 4;

                aesRuntimeInfo.ptp.mclkResetCount = BitConverter.ToUInt32(data, index);
                index += 4;

                aesRuntimeInfo.ptp.dbg_1 = BitConverter.ToUInt32(data, index);
                index += 4;

                aesRuntimeInfo.ptp.dbg_2 = BitConverter.ToUInt32(data, index);
                index += 4;

                aesRuntimeInfo.ptp.dbg_3 = BitConverter.ToUInt32(data, index);
                index += 4;

                // Only version 3 carries the 32-byte MCLK block; for older versions mclk keeps
                // whatever value the caller's struct already held.
                if (structVersion >= 3)
                {
                    // MCLK
                    aesRuntimeInfo.mclk.integral = BitConverter.ToInt32(data, index);
                    index += 4;

                    aesRuntimeInfo.mclk.pre_error = BitConverter.ToInt32(data, index);
                    index += 4;

                    aesRuntimeInfo.mclk.adj = BitConverter.ToInt32(data, index);
                    index += 4;

                    // Four bytes between adj and count are skipped and not stored.
                    index += 4;

                    aesRuntimeInfo.mclk.count = BitConverter.ToInt32(data, index);
                    index += 4;

                    aesRuntimeInfo.mclk.pre_count = BitConverter.ToInt64(data, index);
                    index += 8;

                    aesRuntimeInfo.mclk.reset_count = BitConverter.ToUInt32(data, index);
                    index += 4;
                }
                // Every read before this point was covered by the length check, so no checks fail
                // after the first four.
                return true;
            }

            /// <summary>
            /// Total byte length implied by the header. For example, version 3 with 2 RX slots, 2
            /// TX slots and 1 player gives 4 + 80 + 40 + 44 + 20 + 80 + 32 = 300. The counts are
            /// bytes, so the result stays small enough for int.
            /// </summary>
            private static int GetRequiredLength(byte structVersion, byte rxSlotsNum, byte txSlotsNum, byte soundChannelsNum)
            {
                int rxSlotSize = 40;
                int txSlotSize = (structVersion >= 2) ? 20 : 16;
                int playerSize = (structVersion >= 2) ? 44 : 40;
                int recorderSize = (structVersion >= 2) ? 20 : 8;
                int ptpSize = 80;
                int mclkSize = (structVersion >= 3) ? 32 : 0;

                return 4
                    + rxSlotsNum * rxSlotSize
                    + txSlotsNum * txSlotSize
                    + soundChannelsNum * playerSize
                    + recorderSize
                    + ptpSize
                    + mclkSize;
            }

            /// <summary>
            /// Counters for one receive slot, filled by Deserialize from a 40-byte block.
            /// </summary>
            public struct RxSlotRuntimeInfo_t
            {
                public const UInt16 FLAG_LINKED         = (1 << 2);
                public const UInt16 FLAG_ENCRYPTED      = (1 << 1);

                public bool linked { get; set; }
                public UInt32 pushFail { get; set; }
                public UInt32 rxCounter { get; set; }
                public UInt32 skipLoss { get; set; }
                public UInt32 totalLost { get; set; }
                public UInt32 sampleOverFlow { get; set; }
                public UInt32 sampleLack { get; set; }
                public UInt32 badLength { get; set; }
                public UInt32 unwantedRtpFrames { get; set; }
                public Byte qorJ1 { get; set; }
                public Byte qorJ2 { get; set; }
                public Byte qorJ3 { get; set; }
            }

            /// <summary>
            /// Counters for one transmit slot; bufferOverlap is zero for layouts before version 2.
            /// </summary>
            public struct TxSlotRuntimeInfo_t
            {
                public const UInt16 FLAG_TRANSMITTING   = (1 << 3);

                public bool transmitting { get; set; }
                public UInt32 TxCounter { get; set; }
                public UInt32 bufferOverlap { get; set; }
                public UInt32 outOfTime { get; set; }
                public UInt32 sendFails { get; set; }
            }

            /// <summary>
            /// Counters for one sound channel player, read from a 40-byte block, or a 44-byte block
            /// from version 2.
            /// </summary>
            public struct PlayerRuntimeInfo_t
            {
                public bool active { get; set; }
                public UInt32 pushCounter { get; set; }
                public UInt32 empty { get; set; }
                public UInt32 overflow { get; set; }
                public UInt32 timeLate { get; set; }
                public UInt32 timeAdvance { get; set; }
                public UInt32 outLate { get; set; }
                public UInt32 outAdvance { get; set; }
                public UInt32 syncCounter { get; set; }
                public UInt32 syncFail { get; set; }
                public Byte qorS1 { get; set; }
                public Byte qorS2 { get; set; }
            }

            /// <summary>
            /// Recorder counters; the three timestamp counters are present only from version 2.
            /// </summary>
            public struct RecorderRuntimeInfo_t
            {
                public UInt32 pushCounter { get; set; }
                public UInt32 overFlow { get; set; }
                public UInt32 timestampMenorMismatch { get; set; }
                public UInt32 timestampSignificantMismatch { get; set; }
                public UInt32 timestampResync { get; set; }
            }

            public partial struct PtpRuntimeInfo_t
            {
                /// <summary>
                /// Backing fields for the PTP values; Deserialize sets them through properties of
                /// the same names without the underscore.
                /// </summary>
                private string _clockIdentity;
                private string _masterIdentity;
                private string _ptpState;
                private byte _masterPriority1;
                private byte _masterPriority2;
                private Int32 _offsetFromMasterNs;
                private Int32 _meanPathDelayNs;
                private Int32 _observedDrift;
                private Int32 _adjPID;
                private Int32 _resetCount;
                private Int32 _discardedPacket;
                private Int32 _masterChangeCount;
                private Int32 _tsFollowUpRecvSecs;
                private Int32 _tsFollowUpRecvNano;
                private Int32 _tsFollowUpSendSecs;
                private Int32 _tsFollowUpSendNano;
                private UInt32 _mclkResetCount;
                private UInt32 _dbg_1;
                private UInt32 _dbg_2;
                private UInt32 _dbg_3;

                /// <summary>
                /// Readonly getters let these properties be read through a readonly reference
                /// without the compiler making a defensive copy of the struct.
                /// </summary>
                public string clockIdentity { readonly get => _clockIdentity; set => _clockIdentity = value;  }
                public string masterIdentity { readonly get => _masterIdentity; set => _masterIdentity = value; }
                public string ptpState { readonly get => _ptpState; set => _ptpState = value; }
            }
        }
    }
}
