/*
 * Models devices found on a DEMAC network as a chain of classes: MELDAREL_Device_t holds identity,
 * firmware and IP settings; MELDAREL_Device_Timed adds a last-seen time stamp and a disconnect
 * test; MELDAREL_Device_ACSI adds error flags, UIDs and cluster data. Properties are plain get/set
 * wrappers over the fields. SameValueAs and SameACSIValueAs compare two instances field by field.
 * Each subclass comparison first calls the comparison of the class above it.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using BelraRo;

namespace RalreNor
{
    /**
       *  Representation of device as seen in DEMAC network.
       */
    public class MELDAREL_Device_t : IComparable<MELDAREL_Device_t>
    {
        /// <summary>
        /// Raw six-byte form of the MAC address. It is separate from the text field macAddress, and
        /// nothing in this class fills one from the other.
        /// </summary>
        public byte[] MACAddressInByte = new byte[6];

        /* FIELDS BEGIN */
        private MELDAREL_Device_Types devModelCode;
        private string devModelText;

        private string devFwVerText;
        private string devFwDateText;
        private string devFwTimeText;
        private string devBootloaderVerText;

        private string serialNumber;
        private string location;

        private string macAddress;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        private IPAddress ipAddressEffective = null;
        private IPAddress ipAddressStatic = null;
        private uint networkFlags;

        private IPAddress ipSubnetMask;
        private IPAddress ipGateway;

        /**
         *  Description: flag for device identify feature. When is true device
         *  should start blinking its network led
         */
        private bool findMe;
        /* FIELDS END */

        /* PROPERTIES BEGIN */

        [Browsable(false)]
        public MELDAREL_Device_Types ModelCode
        {
            get
            {
                return this.devModelCode;
            }
            set
            {
                this.devModelCode = value;
            }
        }

        public string ModelText
        {
            get
            {
                return this.devModelText;
            }
            set
            {
                // The value goes through GetDeviceModel, which returns its argument unchanged, so
                // ModelText holds exactly what was assigned.
                this.devModelText = GetDeviceModel(value);
            }
        }


        public string FirmwareVersion { get => devFwVerText; set => devFwVerText = value; }

        [Browsable(false)]
        public string FirmwareDate
        {
            get
            {
                return this.devFwDateText;
            }
            set
            {
                this.devFwDateText = value;
            }
        }

        [Browsable(false)]
        public string FirmwareTime
        {
            get
            {
                return this.devFwTimeText;
            }
            set
            {
                this.devFwTimeText = value;
            }
        }

        [Browsable(false)]
        public string FirmwareDateAndTime
        {
            get
            {
                // The ", " separator is kept only when date and time are both non-empty. For date
                // "D" and time "T" the result is "D, T". If only the date is set, the result is
                // "D", because a null string concatenates as empty. If neither is set, the result
                // is "".
                string delimiter = ", ";
                if (this.devFwDateText == null || this.devFwDateText == "" ||
                    this.devFwTimeText == null || this.devFwTimeText == "")
                {
                    delimiter = "";
                }

                return this.devFwDateText + delimiter + this.devFwTimeText;
            }
        }

        public string SerialNumber
        {
            get
            {
                return this.serialNumber;
            }
            set
            {
                this.serialNumber = value;
            }
        }

        public string Location
        {
            get
            {
                return this.location;
            }
            set
            {
                this.location = value;
            }
        }

        public string MACAddress
        {
            get
            {
                return this.macAddress;
            }
            set
            {
                this.macAddress = value;
            }
        }

        public IPAddress IPAddressEffective
        {
            get
            {
                return this.ipAddressEffective;
            }
            set
            {
                this.ipAddressEffective = value;
            }
        }

        public IPAddress IPAddressStatic
        {
            get
            {
                return this.ipAddressStatic;
            }
            set
            {
                this.ipAddressStatic = value;
            }
        }

        public IPAddress SubnetMask
        {
            get
            {
                return this.ipSubnetMask;
            }
            set
            {
                this.ipSubnetMask = value;
            }
        }

        public IPAddress Gateway
        {
            get
            {
                return this.ipGateway;
            }
            set
            {
                this.ipGateway = value;
            }
        }

        [Browsable(false)]
        public uint NetworkFlags
        {
            get
            {
                return this.networkFlags;
            }
            set
            {
                this.networkFlags = value;
            }
        }

        public string bootloaderVersion { get => this.devBootloaderVerText; set => this.devBootloaderVerText = value; }

        [Browsable(false)]
        public bool FindMe
        {
            get
            {
                return this.findMe;
            }
            set
            {
                this.findMe = value;
            }
        }
        /* PROPERTIES END */

        public int CompareTo(MELDAREL_Device_t other)
        {
            // This compares the other device's serial number with this one's, not the other way
            // round, so sorting gives descending serial order: serials "A" and "B" sort as "B",
            // "A". Both serial numbers must be non-null.
            return other.serialNumber.CompareTo(this.serialNumber);
        }

        /*
         * Description: compares data set of MELDAREL_Device_t containers without LastSeen field
         * Parameters:
         * device - device to compare with
         * Returns:
         * true    data are identical
         * false   data differ
         */
        public bool SameValueAs(MELDAREL_Device_t device)
        {
            // All checks run without stopping early, and any mismatch clears the flag. The
            // bootloader version and MACAddressInByte are not compared.
            bool same = true;

            if (device.devFwVerText != this.devFwVerText)
            {
                same = false;

            }

            if (device.devFwDateText != this.devFwDateText)
            {
                same = false;

            }

            if (device.devFwTimeText != this.devFwTimeText)
            {
                same = false;

            }

            if (device.devModelCode != this.devModelCode)
            {
                same = false;

            }

            // ModelText returns devModelText, so this compares the same field as the other checks.
            if (device.devModelText != this.ModelText)
            {
                same = false;
            }

            // Effective and static addresses are compared by their text form, which throws if
            // either side is null.
            if (device.ipAddressEffective.ToString() != this.ipAddressEffective.ToString())
            {
                same = false;
            }

            if (device.ipAddressStatic.ToString() != this.ipAddressStatic.ToString())
            {
                same = false;
            }

            // The static object.Equals counts two nulls as equal, so a subnet mask or gateway that
            // is unset on both devices matches.
            if (!Equals(device.ipSubnetMask, this.ipSubnetMask))
            {
                same = false;
            }

            if (!Equals(device.ipGateway, this.ipGateway))
            {
                same = false;
            }

            if (device.location != this.location)
            {
                same = false;
            }

            if (device.macAddress != this.macAddress)
            {
                same = false;
            }

            if (device.networkFlags != this.networkFlags)
            {
                same = false;
            }

            if (device.serialNumber != this.serialNumber)
            {
                same = false;
            }

            if (device.findMe != this.findMe)
            {
                same = false;
            }

            return same;
        }

        internal static string GetDeviceModel(string deviceModel)
        {
            return deviceModel;
        }
    }

    /// <summary>
    /// Adds a last-seen time to a device so that silence can be detected.
    /// </summary>
    public class MELDAREL_Device_Timed : MELDAREL_Device_t
    {
        /* PROPERTIES BEGIN */

        public string lastSeen
        {
            // Text form of the last-seen time; it is not used by IsDisconnected.
            set;
            get;
        }

        /*
           * This is field holds DateTime object in effort to better make time
           * operations.
           */
        public System.DateTime lastSeenData
        {
            set;
            get;
        }


        /*
           * Description: flag indicating communication problem with device. It is
           * set when the device was last seen more than 5 seconds ago and stays
           * cleared (false) while no time stamp is known
           */
        [Browsable(false)]
        public bool IsDisconnected
        {
            get
            {
                // default(DateTime) has Year 1, so this branch means no time stamp has been stored
                // yet. Such a device is reported as connected.
                if (this.lastSeenData.Year > 1)
                {
                    // The age is measured against local DateTime.Now, so lastSeenData should be
                    // local time. For example, last seen 6 seconds ago gives 6 > 5, so the device
                    // counts as disconnected; exactly 5 seconds ago gives false.
                    return (System.DateTime.Now - this.lastSeenData).TotalSeconds > 5 ? true : false;
                }
                else
                {
                    return false;
                }
            }
        }
        /* PROPERTIES END */
    }

    /// <summary>
    /// Adds error flags, UIDs and cluster membership data to a timed device.
    /// </summary>
    public class MELDAREL_Device_ACSI : MELDAREL_Device_Timed
    {
        /* PROPERTIES BEGIN */
        /**
         * Device related error flags
         */
        public uint devErrorFlags
        {
            get;
            set;
        }

        /**
         * System related error flags
         */
        public uint sysErrorFlags
        {
            get;
            set;
        }

        /**
         * Device UID
         */
        public uint devUID
        {
            get;
            set;
        }

        /**
         * Domain UID ('aquila' ID)
         */
        public uint domainUID
        {
            get;
            set;
        }

        /**
         * Domain name ('aquila' name)
         */
        public string domainName
        {
            get;
            set;
        }

        /**
         * Model ID's of devices in cluster
         */
        public MELDAREL_Device_Types[] micModels
        {
            get;
            set;
        }

        /**
         * Cluster name
         */
        public string clusterName
        {
            get;
            set;
        }

        /**
         * System cluster ID (min UID value of all cluster members)
         */
        public uint clusterID
        {
            get;
            set;
        }

        /**
         * System UID
         */
        public byte[] sysUID
        {
            get;
            set;
        }

        /**
         * Count of the devices in a cluster
         */
        public byte micCount
        {
            get;
            set;
        }

        /**
         * Is DEMAC device ACSI net compatible
         */
        public bool ACSINetCompatible
        {
            get;
            set;
        }
        /* PROPERTIES END */

        public bool SameACSIValueAs(MELDAREL_Device_ACSI device)
        {
            bool same = true;

            // The result of the base comparison overwrites the initial true. The checks below can
            // only clear it, never set it again.
            same = this.SameValueAs(device);

            if (device.devErrorFlags != this.devErrorFlags)
            {
                same = false;
            }

            if (device.sysErrorFlags != this.sysErrorFlags)
            {
                same = false;
            }

            if (device.devUID != this.devUID)
            {
                same = false;
            }

            if (device.domainUID != this.domainUID)
            {
                same = false;
            }

            if (device.domainName != this.domainName)
            {
                same = false;
            }

            // SequenceEqual compares models in order, element by element, so the same models in a
            // different order count as different. LINQ throws if either array is null, so
            // micModels must be set on both objects.
            if (!device.micModels.SequenceEqual(this.micModels))
            {
                same = false;
            }

            if (device.clusterID != this.clusterID)
            {
                same = false;
            }

            if (device.clusterName != this.clusterName)
            {
                same = false;
            }

            // sysUID bytes are compared in order as well, and the array must be non-null on both
            // sides.
            if (!device.sysUID.SequenceEqual(this.sysUID))
            {
                same = false;
            }

            if (device.micCount != this.micCount)
            {
                same = false;
            }

            if (device.ACSINetCompatible != this.ACSINetCompatible)
            {
                same = false;
            }

            return same;
        }
    }
}
