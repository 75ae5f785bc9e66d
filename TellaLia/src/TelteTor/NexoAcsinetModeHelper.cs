/*
 * Decides from a device's stored configuration which ACSINet roles it holds (domain sender,
 * cluster sender, cluster receiver, receiver acting as gateway to an ACSIv1 site). From those
 * roles it derives the cross-tab conflicts that stop a save and the audio and DSP channels the UI
 * must lock. Every predicate returns false for a null device and keeps no state. Role tests read
 * the hub flags, clusterID, deviceID and the licence flag. In unlicensed free mode the receiver
 * tests need only a cluster ID and the sender role is ruled out. TryGetLicensedHubCrossConflict
 * runs the conflict tests in a fixed order and reports only the first hit, while
 * GetAudioChannelLocks and GetDspChannelLocks combine the role predicates into per-channel flags.
 */
using BelraRo;

namespace TelteTor
{
    /// <summary>
    /// Shared rules for ACSINet cluster roles, local bus audio, and UI restrictions.
    /// </summary>
    public static class NexoAcsinetModeHelper
    {
        /// <summary>
        /// Minimum firmware for NEXOHUB unlicensed free mode.
        /// </summary>
        public const long HubUnlicensedFreeFwMin = 1030000L;

        /// <summary>
        /// Describes the case where NexoIsClusterReceiver and NexoIsPrioNetTxConfigured both hold.
        /// The \r\n\n break leaves one blank line before the second sentence.
        /// </summary>
        public const string ClusterReceiverPrioNetTxConflictMessage =
            "NEXO-HUB Cluster Receiver role is not compatible with PrioNet Tx functionality.\r\n\n" +
            "Please change the configuration and resolve this issue before continuing.";

        /// <summary>
        /// Matches the case where NexoIsAcsinetDomainConfigDisabledByGatewayAcsiv1 returns true.
        /// </summary>
        public const string ClusterReceiverAcsiv1DomainConfigDisabledMessage =
            "ACSINet Domain configuration disabled due to NEXO-HUB configured as ACSINet Cluster Receiver in mode Gateway to ACSIv1 Site";

        /// <summary>
        /// Matches the case where NexoIsClusterSender returns true.
        /// </summary>
        public const string ClusterSenderDomainConfigDisabledMessage =
            "ACSINet Domain configuration disabled due to NEXO-HUB configured as ACSINet Cluster Sender";

        /// <summary>
        /// Depends only on a non-zero domain UID, with no hub flag or licence check, so a device
        /// can be a domain sender and a cluster receiver at once.
        /// </summary>
        public static bool NexoIsDomainSender(callavia_device? nexo)
        {
            return nexo is not null && nexo.Config.acsinet.domainUID != 0;
        }

        public static bool NexoIsClusterReceiver(callavia_device? nexo)
        {
            if (nexo == null)
                return false;
            var hub = nexo.Config.hub;
            return IsHubClusterReceiverActive(in hub, nexo);
        }

        /// <summary>
        /// Licensed devices are never eligible. An unlicensed one is eligible at firmware 0 or at
        /// 1030000 and above; for example, 1029999 gives false and 1030000 gives true.
        /// </summary>
        public static bool NexoIsHubUnlicensedFreeModeEligible(callavia_device? nexo)
        {
            if (nexo == null || nexo.Config.device.gotHubLicense)
                return false;
            long fw = nexo.Config.device.fwVersionNumeric;
            return fw == 0L || fw >= HubUnlicensedFreeFwMin;
        }

        /// <summary>True when PrioNet Tx is enabled on firmware that supports PrioNet.</summary>
        public static bool NexoIsPrioNetTxConfigured(callavia_device? nexo)
        {
            if (nexo == null)
                return false;
            // Firmware numbers below 1040100 never report PrioNet Tx, even with PrioNet enabled;
            // for example, 1030000 gives false.
            if (nexo.Config.device.fwVersionNumeric < 1040100L)
                return false;
            var prioNet = nexo.Config.prionet;
            return prioNet.General.Enabled != 0 && PrioNetRoleHelper.IsTx(prioNet.General.Role);
        }

        /// <summary>
        /// Looser than IsHubClusterReceiverActive because deviceID is never checked here. For
        /// example, an unlicensed device on firmware 0 with the receiver flag set and clusterID 0
        /// disables the bus, yet is not an active receiver.
        /// </summary>
        public static bool NexoIsLocalAcsiBusDisabledByClusterReceiver(callavia_device? nexo)
        {
            if (nexo == null)
                return false;
            var hub = nexo.Config.hub;
            // CFG_FLAG_HUB_RECEIVER_MODE selects the cluster receiver role; when it is clear the local
            // bus is never disabled here.
            if ((hub.flags & callavia_device.AcsinetHubConfig_t.CFG_FLAG_HUB_RECEIVER_MODE) == 0)
                return false;
            // With a licence only the cluster ID matters; a zero deviceID still disables the local
            // bus.
            if (nexo.Config.device.gotHubLicense)
                return hub.clusterID != 0;
            // Without a licence, free-mode eligibility alone is enough, whatever the cluster ID.
            // An ineligible unlicensed device needs a non-zero cluster ID.
            return NexoIsHubUnlicensedFreeModeEligible(nexo) || hub.clusterID != 0;
        }

        public static bool NexoIsClusterSender(callavia_device? nexo)
        {
            if (nexo == null)
                return false;
            var hub = nexo.Config.hub;
            return IsHubClusterSenderActive(in hub, nexo);
        }

        /// <summary>
        /// True for either sender kind: a non-zero domain UID, or an active cluster sender.
        /// </summary>
        public static bool NexoIsSender(callavia_device? nexo)
        {
            return NexoIsDomainSender(nexo) || NexoIsClusterSender(nexo);
        }

        /// <summary>
        /// A domain sender that is also an active cluster receiver keeps its ACSI bus input. For
        /// example, domain UID 5 with the receiver role active gives false.
        /// </summary>
        public static bool NexoIsAcsiBusInputBlocked(callavia_device? nexo)
        {
            return NexoIsSender(nexo) && !NexoIsClusterReceiver(nexo);
        }

        /// <summary>
        /// True when this NEXOHUB ACSINet hub role is gateway to ACSIv1 site.
        /// </summary>
        public static bool NexoIsClusterReceiverAcsiv1(callavia_device? nexo)
        {
            if (nexo == null)
                return false;
            var hub = nexo.Config.hub;
            return IsHubGatewayAcsiv1(in hub, nexo);
        }

        /// <summary>True when cluster receiver role is active.</summary>
        public static bool IsHubClusterReceiverActive(
            in callavia_device.AcsinetHubConfig_t hub,
            callavia_device? nexo)
        {
            // Needs the receiver flag and a non-zero cluster ID. It also needs a non-zero deviceID
            // except in unlicensed free mode: with cluster 3 and device 0, unlicensed firmware
            // 1030000 gives true but firmware 1020000 gives false.
            if (nexo == null)
                return false;
            if ((hub.flags & callavia_device.AcsinetHubConfig_t.CFG_FLAG_HUB_RECEIVER_MODE) == 0)
                return false;
            // Licensed devices and ineligible unlicensed devices end up with the same test, both
            // IDs non-zero; only free mode drops the deviceID requirement.
            if (nexo.Config.device.gotHubLicense)
                return hub.clusterID != 0 && hub.deviceID != 0;
            if (NexoIsHubUnlicensedFreeModeEligible(nexo))
                return hub.clusterID != 0;
            return hub.clusterID != 0 && hub.deviceID != 0;
        }

        /// <summary>True when cluster sender role is active and cluster receiver is not selected.</summary>
        public static bool IsHubClusterSenderActive(
            in callavia_device.AcsinetHubConfig_t hub,
            callavia_device? nexo)
        {
            if (nexo == null)
                return false;
            // In free mode the sender role is never active, even when the receiver flag is clear, so sender
            // and receiver cannot both hold.
            if (NexoIsHubUnlicensedFreeModeEligible(nexo))
                return false;
            // The receiver flag set means receiver, so sender requires it clear; the two roles share one flag.
            if ((hub.flags & callavia_device.AcsinetHubConfig_t.CFG_FLAG_HUB_RECEIVER_MODE) != 0)
                return false;
            // Both branches return the same expression, so past the free-mode and flag checks the
            // result depends only on clusterID and deviceID both being non-zero.
            if (nexo.Config.device.gotHubLicense)
                return hub.clusterID != 0 && hub.deviceID != 0;
            return hub.clusterID != 0 && hub.deviceID != 0;
        }

        /// <summary>True when HUB gateway-to-ACSIv1 mode is configured with cluster receiver and a cluster ID.</summary>
        public static bool IsHubGatewayAcsiv1DomainMode(
            in callavia_device.AcsinetHubConfig_t hub,
            callavia_device? nexo)
        {
            // Needs a non-zero cluster ID, the gateway to ACSIv1 flag and the receiver flag, with no
            // licence or device ID check. The conflict checks use this looser test.
            if (nexo == null || hub.clusterID == 0)
                return false;
            if ((hub.flags & callavia_device.AcsinetHubConfig_t.CFG_FLAG_HUB_ACSIv1_GATEWAY_MODE) == 0)
                return false;
            return (hub.flags & callavia_device.AcsinetHubConfig_t.CFG_FLAG_HUB_RECEIVER_MODE) != 0;
        }

        /// <summary>True when gateway to ACSIv1 is configured and cluster receiver is active (or unlicensed free mode).</summary>
        public static bool IsHubGatewayAcsiv1(
            in callavia_device.AcsinetHubConfig_t hub,
            callavia_device? nexo)
        {
            // Adds the deviceID check (skipped in free mode) on top of the looser domain-mode
            // test. The null-forgiving operator below rests on that test having returned false for
            // a null device.
            if (!IsHubGatewayAcsiv1DomainMode(in hub, nexo))
                return false;
            if (nexo!.Config.device.gotHubLicense)
                return hub.deviceID != 0;
            if (NexoIsHubUnlicensedFreeModeEligible(nexo))
                return true;
            return hub.deviceID != 0;
        }

        /// <summary>
        /// Uses the looser gateway test, so a hub with deviceID 0 still conflicts when the domain
        /// UID is non-zero. A domain UID of 0 never conflicts.
        /// </summary>
        public static bool IsGatewayAcsiv1DomainConflict(
            uint domainUid,
            in callavia_device.AcsinetHubConfig_t hub,
            callavia_device? nexo)
        {
            return domainUid != 0 && IsHubGatewayAcsiv1DomainMode(in hub, nexo);
        }

        /// <summary>
        /// Also uses the looser gateway test, which needs no licence and no deviceID.
        /// </summary>
        public static bool IsGatewayAcsiv1VirtualMicConflict(
            bool hasVirtualMic,
            in callavia_device.AcsinetHubConfig_t hub,
            callavia_device? nexo)
        {
            return hasVirtualMic && IsHubGatewayAcsiv1DomainMode(in hub, nexo);
        }

        /// <summary>
        /// Unlike the gateway checks, this one uses the strict sender test, so free mode or a zero
        /// deviceID gives no conflict.
        /// </summary>
        public static bool IsHubClusterSenderDomainConflict(
            uint domainUid,
            in callavia_device.AcsinetHubConfig_t hub,
            callavia_device? nexo)
        {
            return domainUid != 0 && IsHubClusterSenderActive(in hub, nexo);
        }

        /// <summary>
        /// Uses the strict receiver test, so a receiver flag with deviceID 0 on a licensed hub
        /// gives no conflict.
        /// </summary>
        public static bool IsHubClusterReceiverVirtualMicConflict(
            bool hasVirtualMic,
            in callavia_device.AcsinetHubConfig_t hub,
            callavia_device? nexo)
        {
            return hasVirtualMic && IsHubClusterReceiverActive(in hub, nexo);
        }

        /// <summary>Validates cross-tab hub state for save checklist.</summary>
        public static bool TryGetLicensedHubCrossConflict(
            uint domainUid,
            ushort hubClusterId,
            bool hasVirtualMic,
            bool hasLocalBusMics,
            bool zoneMonitorEnabled,
            in callavia_device.AcsinetHubConfig_t hub,
            callavia_device? nexo,
            out string message,
            out AcsinetCrossConfigTab tab)
        {
            // These defaults are also what a false return leaves. The first two conflicts keep the
            // Domain tab.
            message = string.Empty;
            tab = AcsinetCrossConfigTab.Domain;

            // Checks run in this order and stop at the first hit. For example, a gateway-mode hub
            // with a domain UID reports the gateway message even if later conflicts also hold.
            if (IsGatewayAcsiv1DomainConflict(domainUid, in hub, nexo))
            {
                message = GatewayAcsiv1DomainConflictMessage;
                return true;
            }

            if (IsHubClusterSenderDomainConflict(domainUid, in hub, nexo))
            {
                message = ClusterSenderDomainConflictMessage;
                return true;
            }

            // Compares against the hubClusterId argument, not hub.clusterID. For example, domain
            // 12 and cluster 12 conflict and point to the Hub tab, while a domain of 0 never
            // matches.
            if (domainUid != 0 && domainUid == hubClusterId)
            {
                message =
                    "ACSINet Cluster ID and ACSINet Domain ID must be different.\r\n\n" +
                    "Please change the configuration and resolve this issue before continuing.";
                tab = AcsinetCrossConfigTab.Hub;
                return true;
            }

            // Any local-bus microphone conflicts with an active cluster receiver, and the message
            // points to the AcsiBus tab.
            if (hasLocalBusMics && IsHubClusterReceiverActive(in hub, nexo))
            {
                message =
                    "NEXO-HUB Cluster Receiver role is not compatible with the ACSI local bus or the installation of ACSI microphones.\r\n\n" +
                    "Please change the configuration and resolve this issue before continuing.";
                tab = AcsinetCrossConfigTab.AcsiBus;
                return true;
            }

            // The gateway test runs before the plain receiver test, so a gateway hub with a
            // virtual mic gets the gateway-specific message. true is passed because hasVirtualMic
            // has already been checked.
            if (hasVirtualMic && IsGatewayAcsiv1VirtualMicConflict(true, in hub, nexo))
            {
                message = GatewayAcsiv1VirtualMicConflictMessage;
                tab = AcsinetCrossConfigTab.VirtualMic;
                return true;
            }

            if (hasVirtualMic && IsHubClusterReceiverVirtualMicConflict(true, in hub, nexo))
            {
                message = ClusterReceiverVirtualMicConflictMessage;
                tab = AcsinetCrossConfigTab.VirtualMic;
                return true;
            }

            // Any non-zero hub.clusterID conflicts with Zone Monitor, with no role, flag or
            // licence check.
            if (zoneMonitorEnabled && hub.clusterID != 0)
            {
                message =
                    "NEXO-HUB Cluster is not compatible with Zone Monitor functionality.\r\n\n" +
                    "Please change the configuration and resolve this issue before continuing.";
                tab = AcsinetCrossConfigTab.ZoneMonitor;
                return true;
            }

            return false;
        }

        public const string GatewayAcsiv1VirtualMicConflictMessage =
            "NEXO-HUB Cluster Receiver gateway to ACSIv1 site is not compatible with ACSINet Virtual Mic functionality.\r\n\r\n" +
            "Please change the configuration and resolve this issue before continuing.";

        public const string GatewayAcsiv1DomainConflictMessage =
            "NEXO-HUB Cluster Receiver gateway to ACSIv1 site is not compatible with ACSINet Domain configuration.\r\n\r\n" +
            "Please change the configuration and resolve this issue before continuing.";

        public const string ClusterSenderDomainConflictMessage =
            "NEXO-HUB Cluster Sender role is not compatible with ACSINet Domain configuration.\r\n\n" +
            "Please change the configuration and resolve this issue before continuing.";

        public const string ClusterReceiverVirtualMicConflictMessage =
            "NEXO-HUB Cluster Receiver role is not compatible with ACSINet Virtual Mic functionality.\r\n\r\n" +
            "Please change the configuration and resolve this issue before continuing.";

        /// <summary>
        /// Names the tab that a conflict points to, returned through
        /// TryGetLicensedHubCrossConflict's out parameter. Domain is also the value left when there
        /// is no conflict.
        /// </summary>
        public enum AcsinetCrossConfigTab
        {
            Domain,
            Hub,
            AcsiBus,
            ZoneMonitor,
            VirtualMic
        }

        /// <summary>
        /// Uses the same strict test as NexoIsClusterReceiverAcsiv1, so the two always agree for
        /// the same device.
        /// </summary>
        public static bool NexoIsAcsinetDomainConfigDisabledByGatewayAcsiv1(callavia_device? nexo)
        {
            if (nexo == null)
                return false;
            var hub = nexo.Config.hub;
            return IsHubGatewayAcsiv1(in hub, nexo);
        }

        /// <summary>True when Input2/Output2 I/O are labeled ACSIv1 — cluster receiver gw or local bus Output 2 to ACSIv1 site.</summary>
        public static bool NexoUsesAcsiPort2AsAudioInput(callavia_device? nexo)
        {
            if (nexo == null)
                return false;
            // The ACSIv1 gateway receiver role is checked first. Otherwise port 2 counts as an
            // input only when the firmware check passes and the local bus mode is
            // OUTPUT2_TO_ACSIv1_SITE.
            if (NexoIsClusterReceiverAcsiv1(nexo))
                return true;
            if (!callavia_device.FirmwareSupportsLocalAcsiBusTopology(nexo.Config.device.fwVersionNumeric))
                return false;
            return nexo.Config.acsiBus.localACSIBusMode == callavia_device.Acsi2LocalBusMode_t.LOCAL_ACSI_BUS_OUTPUT2_TO_ACSIv1_SITE;
        }

        /// <summary>
        /// An active receiver that is not in ACSIv1 gateway mode. Both tests read the same stored
        /// hub configuration.
        /// </summary>
        public static bool NexoIsClusterReceiverGatewayToDomain(callavia_device? nexo)
        {
            return NexoIsClusterReceiver(nexo) && !NexoIsClusterReceiverAcsiv1(nexo);
        }

        /// <summary>
        /// A domain sender whose monitor button ID is non-zero. NexoIsDomainSender already returns
        /// false on null, and the explicit null test lets the compiler accept the Config access.
        /// </summary>
        public static bool NexoIsDomainMonitor(callavia_device? nexo)
        {
            return NexoIsDomainSender(nexo) && nexo is not null &&
                   nexo.Config.acsinet.monitorBtnId != 0;
        }

        public static bool IsVirtualMicPinActive(in callavia_device.VirtualMicConfig_t.virtual_mic_pins pin)
        {
            return callavia_device.VirtualMicConfig_t.IsVirtualMicPinActive(in pin);
        }

        /// <summary>True when Virtual Mic One is configured.</summary>
        public static bool IsVirtualMic1Configured(in callavia_device.VirtualMicConfig_t config)
        {
            return callavia_device.VirtualMicConfig_t.IsVirtualMic1Configured(in config);
        }

        /// <summary>
        /// Decided here from the virtualMic2 pin with the shared pin test, whereas Mic 1 is decided
        /// inside VirtualMicConfig_t.
        /// </summary>
        public static bool IsVirtualMic2Configured(in callavia_device.VirtualMicConfig_t config)
        {
            return IsVirtualMicPinActive(in config.virtualMic2.pin);
        }

        public static bool IsVirtualMicTriggersConfigured(in callavia_device.VirtualMicConfig_t config)
        {
            return config.virtualMicTriggers.enabled != 0;
        }

        /// <summary>
        /// Any one of Mic 1, Mic 2 or enabled triggers makes this true.
        /// </summary>
        public static bool HasAnyVirtualMicConfigured(in callavia_device.VirtualMicConfig_t config)
        {
            return IsVirtualMic1Configured(in config)
                   || IsVirtualMic2Configured(in config)
                   || IsVirtualMicTriggersConfigured(in config);
        }

        /// <summary>
        /// The device must be a sender of either kind and have Mic 1 configured. The null test
        /// after NexoIsSender serves the compiler's nullability check.
        /// </summary>
        public static bool NexoIsVirtualMicSender1(callavia_device? nexo)
        {
            if (!NexoIsSender(nexo) || nexo is null)
                return false;
            var config = nexo.Config.virtualMic;
            return IsVirtualMic1Configured(in config);
        }

        public static bool NexoIsVirtualMicSender2(callavia_device? nexo)
        {
            if (!NexoIsSender(nexo) || nexo is null)
                return false;
            var config = nexo.Config.virtualMic;
            return IsVirtualMic2Configured(in config);
        }

        /// <summary>
        /// One lock flag per audio input and output. The default value, returned for a null device,
        /// leaves everything unlocked.
        /// </summary>
        public readonly struct AudioChannelLocks
        {
            public bool BlockInput1Ch1 { get; init; }
            public bool BlockInput2Acsi { get; init; }
            public bool BlockInput3AesRx1 { get; init; }
            public bool BlockInput4AesRx2 { get; init; }
            public bool BlockOutput1Ch1 { get; init; }
            public bool BlockOutput2Acsi { get; init; }
            public bool BlockOutput3AesTx1 { get; init; }
            public bool BlockOutput4AesTx2 { get; init; }
        }

        public static AudioChannelLocks GetAudioChannelLocks(callavia_device? nexo)
        {
            if (nexo == null)
                return default;

            // For example, a device with domain UID 7, monitor button 2, no hub flags and no
            // virtual mic locks Input2, Input3, Output1 and Output4. Input4 and Output3 are never
            // locked.
            bool blockInput2 = NexoIsAcsiBusInputBlocked(nexo);
            bool blockOut2 = NexoIsClusterReceiverAcsiv1(nexo);

            return new AudioChannelLocks
            {
                BlockInput1Ch1 = NexoIsVirtualMicSender1(nexo),
                BlockInput2Acsi = blockInput2,
                BlockInput3AesRx1 = NexoIsDomainMonitor(nexo) || NexoIsClusterReceiver(nexo),
                BlockInput4AesRx2 = false,
                BlockOutput1Ch1 = NexoIsDomainMonitor(nexo),
                BlockOutput2Acsi = blockOut2,
                BlockOutput3AesTx1 = false,
                BlockOutput4AesTx2 = NexoIsSender(nexo) || NexoIsClusterReceiverGatewayToDomain(nexo)
            };
        }

        /// <summary>
        /// The four DSP flags match four of the audio flags.
        /// </summary>
        public readonly struct DspChannelLocks
        {
            public bool BlockInput1Ch1 { get; init; }
            public bool BlockInput2Acsi { get; init; }
            public bool BlockOutput1Ch1 { get; init; }
            public bool BlockOutput2Acsi { get; init; }
        }

        /// <summary>
        /// Uses the same expressions as the matching GetAudioChannelLocks fields, so the DSP and
        /// audio locks agree for the same device.
        /// </summary>
        public static DspChannelLocks GetDspChannelLocks(callavia_device? nexo)
        {
            if (nexo == null)
                return default;

            bool blockInput2 = NexoIsAcsiBusInputBlocked(nexo);
            bool blockOut2 = NexoIsClusterReceiverAcsiv1(nexo);

            return new DspChannelLocks
            {
                BlockInput1Ch1 = NexoIsVirtualMicSender1(nexo),
                BlockInput2Acsi = blockInput2,
                BlockOutput1Ch1 = NexoIsDomainMonitor(nexo),
                BlockOutput2Acsi = blockOut2
            };
        }
    }
}
