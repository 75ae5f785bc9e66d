/*
 * Keeps the cluster hub form's role radio buttons, live-monitor grids and audio stream grid in
 * step with either the device's stored configuration or the user's edits, depending on
 * editModeActive. Radio-button, cluster-size and cluster-ID handlers feed into
 * UpdateRadioButtonsControl or the grid updaters. These read callavia's Config and Runtime data,
 * while the runtime refresh handler only sets the updateClusterInfo flag. Each grid updater does
 * only one of three steps per call: it shrinks or grows the row count to match its numeric counter
 * and returns, and only a call with matching counts fills in cell values. Context menus on the
 * sender and receiver grids send an identify request for the row under the menu.
 */
namespace TelteTor.SubForms
{
    using TellaLia;
    using BelraRo;
    using System;
    using System.Timers;
    using System.Windows.Forms;

    public partial class formCallaviaHub : BaseForm
    {
        #region Private methods

        /// <summary>
        /// Works out the role and selection-mode radio states and then their Enabled flags. In free
        /// mode it hands off to UpdateLiveMonitorAvailability and does nothing else. In edit mode
        /// the user's current choice is corrected where it conflicts; otherwise the checks are
        /// rebuilt from callavia's hub flags and cluster ID. Both paths pass the resulting
        /// HubRoleView to UpdateViewAccordingToWorkingMode. The shared enable rules and the gateway
        /// firmware restriction run afterwards, so they see the final checked states.
        /// </summary>
        private void UpdateRadioButtonsControl()
        {
            if (IsHubUnlicensedFreeModeActive())
            {
                UpdateLiveMonitorAvailability();
                return;
            }

            // Edit mode keeps what the user has checked and only adjusts combinations that cannot
            // go together.
            if (editModeActive)
            {
                // Editing device
                if (rButtonRecvMode.Checked)
                {
                    // Receiver role unchecks the sender button and locks both selection-mode
                    // buttons, matching the read path, which only enables them for a sender.
                    rButtonSenderMode.Checked = false;
                    rButtonKeepMode.Enabled = false;
                    rButtonSiteMode.Enabled = false;

                    // Guarantees that one receiver submode is checked, so the role mapping below
                    // always has a defined submode.
                    if (!rButtonRecvDomainMode.Checked && !rButtonRecvGatewayMode.Checked)
                        rButtonRecvDomainMode.Checked = true; // Default receiver submode
                }
                else
                {
                    rButtonRecvMode.Checked = false;
                    // Selection-mode buttons are enabled only when the firmware reports at least
                    // 1010004. On older firmware, or with a null callavia where the lifted
                    // comparison is false, the info label is shown and the buttons keep their
                    // current Enabled state.
                    if (callavia?.Config.device.fwVersionNumeric >= 1010004)
                    {
                        rButtonKeepMode.Enabled = true;
                        rButtonSiteMode.Enabled = true;
                        mapModeInfoLabel.Visible = false;
                    }
                    else
                        mapModeInfoLabel.Visible = true;
                }

                // Keeps keep and site mode exclusive: when keep is checked, site is cleared; when
                // keep is unchecked, site keeps whatever state it already has.
                if (rButtonKeepMode.Checked)
                    rButtonSiteMode.Checked = false;
                else
                    rButtonKeepMode.Checked = false;

                // Sender is the default. The receiver role maps to ReceiverAcsiv1 when the gateway
                // submode is checked and to ReceiverDomain otherwise.
                HubRoleView callaviaHubtype = HubRoleView.Sender;
                if (rButtonRecvMode.Checked)
                {
                    if (rButtonRecvGatewayMode.Checked)
                        callaviaHubtype = HubRoleView.ReceiverAcsiv1;
                    else
                        callaviaHubtype = HubRoleView.ReceiverDomain;
                }

                UpdateViewAccordingToWorkingMode(callaviaHubtype);
            }
            else
            {
                // Reading device
                bool isReceiverDomain = callavia?.Config.hub.clusterID > 0 && (callavia?.Config.hub.flags & BelraRo.callavia_device.AcsinetHubConfig_t.CFG_FLAG_HUB_RECEIVER_MODE) != 0;
                // Like the receiver flag on the line above, the gateway flag counts only when the
                // stored clusterID is positive. With a null callavia both comparisons are false,
                // so the device reads as a sender. Example: clusterID 3 with only the
                // receiver-mode flag set gives a domain receiver.
                bool isReceiverAcsiv1Gateway = callavia?.Config.hub.clusterID > 0 && (callavia?.Config.hub.flags & BelraRo.callavia_device.AcsinetHubConfig_t.CFG_FLAG_HUB_ACSIv1_GATEWAY_MODE) != 0;

                // Exactly one role button ends up checked, taken from the stored receiver state.
                rButtonSenderMode.Checked = !isReceiverDomain;
                rButtonRecvMode.Checked = isReceiverDomain;

                if (isReceiverDomain)
                {
                    // Submode checks change only for a receiver. A gateway flag without the
                    // receiver flag leaves the submodes untouched, and the role stays Sender.
                    if (isReceiverAcsiv1Gateway)
                    {
                        rButtonRecvGatewayMode.Checked = true;
                        rButtonRecvDomainMode.Checked = false;
                    }
                    else
                    {
                        rButtonRecvDomainMode.Checked = true;
                        rButtonRecvGatewayMode.Checked = false;
                    }
                }

                // On firmware at least 1010004, keep versus site is read from the keep flag; a
                // cleared flag means site mode.
                if (callavia?.Config.device.fwVersionNumeric >= 1010004)
                {
                    bool isKeepMode = (callavia?.Config.hub.flags & BelraRo.callavia_device.AcsinetHubConfig_t.CFG_FLAG_HUB_ACSI_OP_KEEP_BTN_SELECTION_MODE) != 0;
                    if (isKeepMode)
                    {
                        rButtonKeepMode.Checked = true;
                        rButtonSiteMode.Checked = false;
                    }
                    else
                    {
                        rButtonKeepMode.Checked = false;
                        rButtonSiteMode.Checked = true;
                    }

                    mapModeInfoLabel.Visible = false;

                    // While reading, only the checked selection button stays enabled, and only for
                    // a sender; a receiver shows both buttons disabled.
                    rButtonKeepMode.Enabled = rButtonKeepMode.Checked && rButtonSenderMode.Checked;
                    rButtonSiteMode.Enabled = rButtonSiteMode.Checked && rButtonSenderMode.Checked;
                }
                else
                {
                    // Older firmware forces site mode, shows the info label, and disables both
                    // selection buttons and their label.
                    rButtonSiteMode.Enabled = false;
                    rButtonKeepMode.Enabled = false;
                    selectionModeLabel.Enabled = false;

                    rButtonKeepMode.Checked = false;
                    rButtonSiteMode.Checked = true;

                    mapModeInfoLabel.Visible = true;
                    rButtonKeepMode.Enabled = false;
                    rButtonSiteMode.Enabled = false;
                }

                HubRoleView callaviaHubtype = HubRoleView.Sender;
                // The gateway role applies only together with the receiver flag. The
                // non-short-circuit & on two bools gives the same result as && here.
                if ((isReceiverDomain & isReceiverAcsiv1Gateway))
                    callaviaHubtype = HubRoleView.ReceiverAcsiv1;
                else if (isReceiverDomain)
                    callaviaHubtype = HubRoleView.ReceiverDomain;

                UpdateViewAccordingToWorkingMode(callaviaHubtype);
            }

            // Outside edit mode only the checked role button stays enabled; in edit mode both are
            // enabled.
            rButtonRecvMode.Enabled = editModeActive || rButtonRecvMode.Checked;
            rButtonSenderMode.Enabled = editModeActive || rButtonSenderMode.Checked;

            // Submode buttons are disabled whenever the receiver role is not checked, in either
            // mode.
            if (!rButtonRecvMode.Checked)
            {
                rButtonRecvDomainMode.Enabled = false;
                rButtonRecvGatewayMode.Enabled = false;
            }
            else if (editModeActive)
            {
                rButtonRecvDomainMode.Enabled = true;
                // The gateway submode also depends on IsAcsiv1GatewayFirmwareSupported, in edit
                // mode and when showing the read state.
                rButtonRecvGatewayMode.Enabled = IsAcsiv1GatewayFirmwareSupported();
            }
            else
            {
                rButtonRecvDomainMode.Enabled = rButtonRecvDomainMode.Checked;
                rButtonRecvGatewayMode.Enabled = IsAcsiv1GatewayFirmwareSupported() && rButtonRecvGatewayMode.Checked;
            }

            // Runs after every Enabled value above is set, so none of those assignments overwrites
            // what it applies.
            ApplyAcsiv1GatewayFirmwareRestriction();
        }

        /// <summary>
        /// Appends one row for zero-based receiver index i and shows i+1 as the ID. When i+1 is
        /// below the current row count, a placeholder row is added. Otherwise, when reading, the
        /// row is filled from runtime data at index i, and in edit mode a placeholder is added
        /// instead. Placeholders are "n/a" for a receiver-like UI and "-" otherwise. Example: the
        /// updater passes i equal to the current row count, so i+1 is not below it and the else
        /// branch runs.
        /// </summary>
        private void AddReceiverToLiveMonitorDataGrid(int i)
        {
            if (i + 1 < clusterReceiversMonitorDataGrid.Rows.Count)
            {
                if (HubUiReceiverLike())
                {
                    clusterReceiversMonitorDataGrid.Rows.Add(new object[] {
                        ToolConfig.GetBrandedText("CALLAVIA-HUB"),
                        i + 1, "n/a",
                        "n/a",
                        "n/a",
                        "n/a",
                        "n/a",
                        "n/a",
                        "n/a",
                        "n/a"
                    });
                }
                else
                {
                    clusterReceiversMonitorDataGrid.Rows.Add(new object[] {
                        ToolConfig.GetBrandedText("CALLAVIA-HUB"),
                        i + 1, "-",
                        "-",
                        "-",
                        "-",
                        "-",
                        "-",
                        "-",
                        "-"
                    });
                }
            }
            else
            {
                if (editModeActive == false)
                {
                    // Adds an empty row and sets cells by each column's Index, so values stay
                    // aligned with the grid's columns whatever their order.
                    int idx = clusterReceiversMonitorDataGrid.Rows.Add();

                    DataGridViewRow rw = clusterReceiversMonitorDataGrid.Rows[idx];
            
                    rw.Cells[colReceiverModel.Index].Value = ToolConfig.GetBrandedText("CALLAVIA-HUB");
                    rw.Cells[colReceiverID.Index].Value = i + 1;
                    // Runtime arrays are indexed by the zero-based member position i, while the ID
                    // column shows i+1.
                    rw.Cells[colReceiverIpAddr.Index].Value = callavia?.Runtime.clusterIpAddrInfo.list[i];
                    rw.Cells[colDomainID.Index].Value = callavia?.Runtime.clusterInfo.domainInfo[i].domainID;
                    rw.Cells[colDomainSize.Index].Value = callavia?.Runtime.clusterInfo.domainInfo[i].domainSize;
                    rw.Cells[colDomainConcurrency.Index].Value = callavia?.Runtime.clusterInfo.domainInfo[i].domainConcurrency;
                    rw.Cells[colDomainZonesCount.Index].Value = callavia?.Runtime.clusterInfo.domainInfo[i].domainZonesCount;
                    rw.Cells[colDomainGroupsCount.Index].Value = callavia?.Runtime.clusterInfo.domainInfo[i].domainGroupsCount;
                    // Unlike the cells above, these two lines do not use the null-conditional
                    // operator, so callavia must be non-null here.
                    rw.Cells[colReceiverLinkStatus.Index].Value = callavia.Runtime.clusterInfo.linkErrorList[i] ? "No-Link" : "Ok";
                    rw.Cells[colReceiverTalking.Index].Value = callavia.Runtime.clusterInfo.talking[i] ? "Yes" : "No";
                }
                else
                {
                    if (HubUiReceiverLike())
                    {
                        clusterReceiversMonitorDataGrid.Rows.Add(new object[] {
                            ToolConfig.GetBrandedText("CALLAVIA-HUB"),
                            i + 1, "n/a",
                            "n/a",
                            "n/a",
                            "n/a",
                            "n/a",
                            "n/a",
                            "n/a",
                            "n/a"
                        });
                    }
                    else
                    {
                        clusterReceiversMonitorDataGrid.Rows.Add(new object[] {
                            ToolConfig.GetBrandedText("CALLAVIA-HUB"),
                            i + 1, "-",
                            "-",
                            "-",
                            "-",
                            "-",
                            "-",
                            "-",
                            "-"
                    });
                    }
                }
            }
        }

        /// <summary>
        /// Removes by index. Callers remove from the last row downwards, so the remaining indexes
        /// stay valid.
        /// </summary>
        private void RemoveReceiverFromLiveMonitorDataGrid(int rowIndex)
        {
            clusterReceiversMonitorDataGrid.Rows.RemoveAt(rowIndex);
        }

        /// <summary>
        /// Appends one row for sender index i. When i+1 exceeds the row count, which is the case
        /// when the updater passes i equal to the current count, a six-cell placeholder is added:
        /// "-" for a receiver-like UI and "n/a" otherwise. Runtime values are written only when i+1
        /// is at most the count.
        /// </summary>
        private void AddSenderToLiveMonitorDataGrid(int i)
        {
            if (i + 1 > clusterSendersMonitorDataGrid.Rows.Count)
            {
                if (HubUiReceiverLike())
                {
                    clusterSendersMonitorDataGrid.Rows.Add(new object[] {
                        ToolConfig.GetBrandedText("CALLAVIA-HUB"),
                        i + 1, "-",
                        "-",
                        "-",
                        "-"
                    });
                }
                else
                {
                    clusterSendersMonitorDataGrid.Rows.Add(new object[] {
                        ToolConfig.GetBrandedText("CALLAVIA-HUB"),
                        i + 1, "n/a",
                        "n/a",
                        "n/a",
                        "n/a",
                    });
                }
            }
            else
            {
                // Fills the new row from runtime data by column Index; IP address and mic count
                // come from the arrays at index i.
                int idx = clusterSendersMonitorDataGrid.Rows.Add();

                DataGridViewRow rw = clusterSendersMonitorDataGrid.Rows[idx];
            
                rw.Cells[colSendersModel.Index].Value = ToolConfig.GetBrandedText("CALLAVIA-HUB");
                rw.Cells[colSenderID.Index].Value = i + 1;
                rw.Cells[colSenderIpAddr.Index].Value = callavia?.Runtime.clusterIpAddrInfo.list[i];
                rw.Cells[colSenderMicsCount.Index].Value = callavia?.Runtime.clusterInfo.micsCount[i].ToString();
                // These lines also dereference callavia directly, so a null device throws here.
                rw.Cells[colSenderLinkStatus.Index].Value = callavia.Runtime.clusterInfo.linkErrorList[i] ? "No-Link" : "Ok";
                rw.Cells[colSenderTalking.Index].Value = callavia.Runtime.clusterInfo.talking[i] ? "Yes" : "No";
            }
        }

        private void RemoveSenderFromLiveMonitorDataGrid(int rowIndex)
        {
            clusterSendersMonitorDataGrid.Rows.RemoveAt(rowIndex);
        }

        /// <summary>
        /// Brings the senders grid in line with numSendersCount using exactly one of three steps:
        /// trim, grow, or refresh values. After a count change, a further call is needed to fill
        /// the cells. Example: with 5 rows and a count of 3, the rows at indexes 4 and 3 are
        /// removed and the method returns.
        /// </summary>
        private void UpdateSendersLiveMonitorDataGrid()
        {
            int i;
            int cnt = clusterSendersMonitorDataGrid.Rows.Count;

            // Remove previous elments
            if (numSendersCount.Value < cnt)
            {
                // Starts at the last row and walks backwards, so each removal leaves the earlier
                // indexes untouched.
                int rowIndex = cnt - 1;
                for (i = 0; i < cnt - (int)numSendersCount.Value; i++)
                {
                    RemoveSenderFromLiveMonitorDataGrid(rowIndex);
                    rowIndex--;
                }

                return; // COMPLETE
            }

            // Add missing elements
            if (numSendersCount.Value > cnt)
            {
                // New rows take indexes from cnt upward, so each runtime index lines up with its
                // row.
                int rowIndex = cnt;
                for (i = 0; i < (int)numSendersCount.Value - cnt; i++)
                {
                    AddSenderToLiveMonitorDataGrid(rowIndex);
                    rowIndex++;
                }

                return; // COMPLETE
            }

            // Update all other fields
            bool canUpdate = IsEffectiveClusterReceiver();

            // Sender runtime values appear only while the hub is effectively a cluster receiver.
            // Otherwise every cell is set to "-" in edit mode and "n/a" when reading.
            for (i = 0; i < clusterSendersMonitorDataGrid.Rows.Count; i++)
            {
                if (canUpdate)
                {
                    clusterSendersMonitorDataGrid.Rows[i].Cells[colSenderIpAddr.Index].Value = callavia?.Runtime.clusterIpAddrInfo.list[i];
                    // An address entry of "-" sets the row's remaining cells to "-" instead of
                    // reading the runtime arrays for that index; a null callavia makes the check
                    // false.
                    if (callavia?.Runtime.clusterIpAddrInfo.list[i].Equals("-") == true)
                    {
                        clusterSendersMonitorDataGrid.Rows[i].Cells[colSenderMicsCount.Index].Value = "-";
                        clusterSendersMonitorDataGrid.Rows[i].Cells[colSenderLinkStatus.Index].Value = "-";
                        clusterSendersMonitorDataGrid.Rows[i].Cells[colSenderTalking.Index].Value = "-";
                    }
                    else
                    {
                        clusterSendersMonitorDataGrid.Rows[i].Cells[colSenderMicsCount.Index].Value = callavia?.Runtime.clusterInfo.micsCount[i].ToString();
                        clusterSendersMonitorDataGrid.Rows[i].Cells[colSenderLinkStatus.Index].Value = callavia.Runtime.clusterInfo.linkErrorList[i] ? "No-Link" : "Ok";
                        clusterSendersMonitorDataGrid.Rows[i].Cells[colSenderTalking.Index].Value = callavia.Runtime.clusterInfo.talking[i] ? "Yes" : "No";
                    }
                }
                else
                {
                    string value = editModeActive ? "-" : "n/a";
                    clusterSendersMonitorDataGrid.Rows[i].Cells[colSenderIpAddr.Index].Value = value;
                    clusterSendersMonitorDataGrid.Rows[i].Cells[colSenderMicsCount.Index].Value = value;
                    clusterSendersMonitorDataGrid.Rows[i].Cells[colSenderLinkStatus.Index].Value = value;
                    clusterSendersMonitorDataGrid.Rows[i].Cells[colSenderTalking.Index].Value = value;
                }
            }
        }

        /// <summary>
        /// Mirrors the sender updater for the receivers grid and numReceiversCount: one trim, grow
        /// or refresh step per call, with removal from the end. Example: 2 rows and a count of 4
        /// add indexes 2 and 3 and return.
        /// </summary>
        private void UpdateReceiversLiveMonitorDataGrid()
        {
            int i;
            int cnt = clusterReceiversMonitorDataGrid.Rows.Count;

            // Remove previous elments
            if (numReceiversCount.Value < cnt)
            {
                int rowIndex = cnt - 1;
                for (i = 0; i < cnt - (int)numReceiversCount.Value; i++)
                {
                    RemoveReceiverFromLiveMonitorDataGrid(rowIndex);
                    rowIndex--;
                }

                return; // COMPLETE
            }

            // Add missing elements
            if (numReceiversCount.Value > cnt)
            {
                int rowIndex = cnt;
                for (i = 0; i < (int)numReceiversCount.Value - cnt; i++)
                {
                    AddReceiverToLiveMonitorDataGrid(rowIndex);
                    rowIndex++;
                }

                return; // COMPLETE
            }

            // Update all other fields
            bool canUpdate = IsEffectiveClusterSender();

            // Receiver runtime values appear only while the hub is effectively a cluster sender;
            // otherwise every cell gets "-" in edit mode or "n/a" when reading.
            for (i = 0; i < clusterReceiversMonitorDataGrid.Rows.Count; i++)
            {
                if (canUpdate)
                {
                    clusterReceiversMonitorDataGrid.Rows[i].Cells[colReceiverIpAddr.Index].Value = callavia?.Runtime.clusterIpAddrInfo.list[i];

                    // An address entry of "-" sets all seven remaining domain and status cells to
                    // "-".
                    if (callavia?.Runtime.clusterIpAddrInfo.list[i].Equals("-") == true)
                    {
                        clusterReceiversMonitorDataGrid.Rows[i].Cells[colDomainID.Index].Value = "-";
                        clusterReceiversMonitorDataGrid.Rows[i].Cells[colDomainSize.Index].Value = "-";
                        clusterReceiversMonitorDataGrid.Rows[i].Cells[colDomainConcurrency.Index].Value = "-";
                        clusterReceiversMonitorDataGrid.Rows[i].Cells[colDomainZonesCount.Index].Value = "-";
                        clusterReceiversMonitorDataGrid.Rows[i].Cells[colDomainGroupsCount.Index].Value = "-";
                        clusterReceiversMonitorDataGrid.Rows[i].Cells[colReceiverLinkStatus.Index].Value = "-";
                        clusterReceiversMonitorDataGrid.Rows[i].Cells[colReceiverTalking.Index].Value = "-";
                    }
                    else
                    {
                        clusterReceiversMonitorDataGrid.Rows[i].Cells[colDomainID.Index].Value = callavia?.Runtime.clusterInfo.domainInfo[i].domainID;
                        clusterReceiversMonitorDataGrid.Rows[i].Cells[colDomainSize.Index].Value = callavia?.Runtime.clusterInfo.domainInfo[i].domainSize;
                        clusterReceiversMonitorDataGrid.Rows[i].Cells[colDomainConcurrency.Index].Value = callavia?.Runtime.clusterInfo.domainInfo[i].domainConcurrency;
                        clusterReceiversMonitorDataGrid.Rows[i].Cells[colDomainZonesCount.Index].Value = callavia?.Runtime.clusterInfo.domainInfo[i].domainZonesCount;
                        clusterReceiversMonitorDataGrid.Rows[i].Cells[colDomainGroupsCount.Index].Value = callavia?.Runtime.clusterInfo.domainInfo[i].domainGroupsCount;
                        clusterReceiversMonitorDataGrid.Rows[i].Cells[colReceiverLinkStatus.Index].Value = callavia.Runtime.clusterInfo.linkErrorList[i] ? "No-Link" : "Ok";
                        clusterReceiversMonitorDataGrid.Rows[i].Cells[colReceiverTalking.Index].Value = callavia.Runtime.clusterInfo.talking[i] ? "Yes" : "No";
                    }
                }
                else
                {
                    string value = editModeActive ? "-" : "n/a";
                    clusterReceiversMonitorDataGrid.Rows[i].Cells[colReceiverIpAddr.Index].Value = value;
                    clusterReceiversMonitorDataGrid.Rows[i].Cells[colDomainID.Index].Value = value;
                    clusterReceiversMonitorDataGrid.Rows[i].Cells[colDomainSize.Index].Value = value;
                    clusterReceiversMonitorDataGrid.Rows[i].Cells[colDomainConcurrency.Index].Value = value;
                    clusterReceiversMonitorDataGrid.Rows[i].Cells[colDomainZonesCount.Index].Value = value;
                    clusterReceiversMonitorDataGrid.Rows[i].Cells[colDomainGroupsCount.Index].Value = value;
                    clusterReceiversMonitorDataGrid.Rows[i].Cells[colReceiverLinkStatus.Index].Value = value;
                    clusterReceiversMonitorDataGrid.Rows[i].Cells[colReceiverTalking.Index].Value = value;
                }
            }
        }

        /// <summary>
        /// Runs both updaters in turn; each still performs only its single step for this call.
        /// </summary>
        private void UpdateDeviceLiveMonitorDataGrid()
        {
            UpdateSendersLiveMonitorDataGrid();
            UpdateReceiversLiveMonitorDataGrid();
        }

        /// <summary>
        /// Refreshes the senders grid when acting as cluster receiver and the receivers grid when acting as cluster sender.
        /// </summary>
        private void RefreshActiveLiveMonitorDataGrids()
        {
            // The two roles are checked separately, so a call can refresh both grids, one grid or
            // neither.
            if (IsEffectiveClusterReceiver())
            {
                UpdateSendersLiveMonitorDataGrid();
            }

            if (IsEffectiveClusterSender())
            {
                UpdateReceiversLiveMonitorDataGrid();
            }
        }

        /// <summary>
        /// Rebuilds the audio grid from scratch when not in edit mode, with one row per stream up
        /// to the configured concurrency. Each row shows the stream number i+1, the multicast audio
        /// address built from the cluster ID and stream number, and whether an operation is active.
        /// It also shows the sender, mic model and mic address from routingTable[i].
        /// </summary>
        private void UpdateClusterAudioMonitorDataGrid()
        {
            string model = string.Empty;

            // In edit mode the existing rows are left exactly as they are.
            if (editModeActive)
                return;

            audioLiveMonitorDataGrid.Rows.Clear();

            // With a null callavia the lifted comparison is false, so the loop does not run and
            // the grid stays empty after the clear.
            for (byte i = 0; i < callavia?.Config.hub.concurrency; i++)
            {
                // Four known mic model codes map to branded names, and any other code shows "-".
                // model is assigned on every pass, so no value carries over from one stream to the
                // next.
                switch (callavia.Runtime.clusterInfo.routingTable[i].acsiMicModel)
                {
                    case 0x01: { model = ToolConfig.GetBrandedText("MPS8Z"); } break;
                    case 0x07: { model = ToolConfig.GetBrandedText("MPS8Z+"); } break;
                    case 0x02: { model = ToolConfig.GetBrandedText("VAP1"); } break;
                    case 0x06: { model = ToolConfig.GetBrandedText("VAP1FES"); } break;
                    default: { model = "-"; } break;
                }

                // A zero sender ID, model code or mic address shows "-". Example: senderID 2 shows
                // "Cluster Sender #2", and acsiMicAddr 5 shows "ACSI Addr #5".
                audioLiveMonitorDataGrid.Rows.Add(new object[] {
                    $"Stream {i+1}",
                    acsinetMulticastAddressing.acsinet_getAudioAddrText((byte)callavia.Config.hub.clusterID, (byte)(i+1)),
                    callavia.Runtime.clusterInfo.routingTable[i].operationID > 0 ? "Yes" : "No",
                    callavia.Runtime.clusterInfo.routingTable[i].senderID > 0 ? $"Cluster Sender #{callavia.Runtime.clusterInfo.routingTable[i].senderID}" : "-",
                    callavia.Runtime.clusterInfo.routingTable[i].acsiMicModel > 0x0 ? model : "-",
                    callavia.Runtime.clusterInfo.routingTable[i].acsiMicAddr > 0x0 ? $"ACSI Addr #{callavia.Runtime.clusterInfo.routingTable[i].acsiMicAddr}" : "-"
                });
            }
        }

        /// <summary>
        /// The hub counts as configured as soon as any of cluster ID, sender count or receiver
        /// count is non-zero. It throws when callavia is null.
        /// </summary>
        private bool callaviaHubIsConfigured()
        {
            bool isConfigured = false;

            // The chain stops at the first positive field; the order of the checks does not change
            // the result.
            if (callavia.Config.hub.clusterID > 0)
                isConfigured = true;
            else if (callavia.Config.hub.clusterSendersCount > 0)
                isConfigured = true;
            else if (callavia.Config.hub.clusterReceiversCount > 0)
                isConfigured = true;

            return isConfigured;
        }

        #endregion

        #region Events handler

        /// <summary>
        /// Acts only for the newly checked button. The button being unchecked also raises
        /// CheckedChanged, so this keeps a submode switch to a single refresh.
        /// </summary>
        private void rButtonRecvSubMode_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rButton = (RadioButton)sender;
            if (!rButton.Checked)
                return;

            // Refresh radio buttons
            UpdateRadioButtonsControl();
        }

        /// <summary>
        /// Does nothing unless the UI is in ACSI v1 gateway receiver mode. In that mode it copies
        /// the VA and PA values into their labels and resets both inputs to black.
        /// </summary>
        private void numAcsiv1GatewayAddr_ValueChanged(object sender, EventArgs e)
        {
            if (!HubUiReceiverAcsiv1Gateway())
                return;

            numAcsiVAAddr.ForeColor = System.Drawing.Color.Black;
            numAcsiPAAddr.ForeColor = System.Drawing.Color.Black;

            labelVAAddrValue.Text = numAcsiVAAddr.Value.ToString();
            labelPAAddrValue.Text = numAcsiPAAddr.Value.ToString();
        }

        /// <summary>
        /// As with the submode handler, only the button that became checked triggers the refresh.
        /// </summary>
        private void rButtonHUBMode_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rButton = (RadioButton)sender;
            if (!rButton.Checked)
                return;

            // Refresh radio buttons
            UpdateRadioButtonsControl();
        }

        /// <summary>
        /// Ignoring the unchecked side of a keep/site switch avoids running the refresh twice.
        /// </summary>
        private void rButtonSelectionMode_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rButton = (RadioButton)sender;
            if (!rButton.Checked)
                return; // Unchecked

            // Refresh radio buttons
            UpdateRadioButtonsControl();
        }

        /// <summary>
        /// Acts only in edit mode. If the sender and receiver counts together exceed
        /// ACSINET_HUB_CLUSTER_SIZE_MAX, the labels turn red and the grids are not resized from
        /// here; the total label is updated either way. Example: 7 plus 2 above a maximum of 8
        /// shows red and the total 9.
        /// </summary>
        private void clusterSize_ValueChanged(object sender, EventArgs e)
        {
            if (!editModeActive)
                return;

            if ((numSendersCount.Value + numReceiversCount.Value) > BelraRo.callavia_device.AcsinetHubConfig_t.ACSINET_HUB_CLUSTER_SIZE_MAX)
            {
                labelClusterSizeHeader.ForeColor = System.Drawing.Color.Red;
                labelClusterSizeValue.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                labelClusterSizeHeader.ForeColor = System.Drawing.Color.Black;
                labelClusterSizeValue.ForeColor = System.Drawing.Color.Black;
                UpdateDeviceLiveMonitorDataGrid();
            }

            labelClusterSizeValue.Text = (numSendersCount.Value + numReceiversCount.Value).ToString();
        }

        private void numClusterID_ValueChanged(object sender, EventArgs e)
        {
            // The view-addresses button follows a positive cluster ID in every mode, before the
            // edit-mode check.
            btnViewAddrs.Enabled = numClusterID.Value > 0;

            if (!editModeActive)
                return;

            // When a cluster ID is first set on a hub whose stored ID is 0, each zero count, ID
            // and concurrency is raised to 1 and its label is updated. This is skipped in free
            // mode, and with a null callavia the comparison is false, so nothing is seeded.
            if (!IsHubUnlicensedFreeModeActive() && callavia?.Config.hub.clusterID == 0 && numClusterID.Value > 0)
            {
                if (numSendersCount.Value == 0)
                {
                    numSendersCount.Value = 1;
                    labelSendersCountValue.Text = numSendersCount.Value.ToString();
                }

                if (numReceiversCount.Value == 0)
                {
                    numReceiversCount.Value = 1;
                    labelReceiversCountValue.Text = numReceiversCount.Value.ToString();
                }

                if (numReceiverID.Value == 0)
                {
                    numReceiverID.Value = 1;
                    labelReceiverIDValue.Text = numReceiverID.Value.ToString();
                }

                if (numSenderID.Value == 0)
                {
                    numSenderID.Value = 1;
                    labelSenderIDValue.Text = numSenderID.Value.ToString();
                }

                if (numConcurrency.Value == 0)
                {
                    numConcurrency.Value = 1;
                    labelConcurrencyValue.Text = numConcurrency.Value.ToString();
                }
            }
        }

        /// <summary>
        /// Clears the selection as soon as it changes, so monitor rows never stay highlighted.
        /// </summary>
        private void ReceiverLiveMonitorDataGrid_SelectionChanged(object sender, EventArgs e)
        {
            clusterReceiversMonitorDataGrid.ClearSelection();
        }

        private void SenderLiveMonitorDataGrid_SelectionChanged(object sender, EventArgs e)
        {
            clusterSendersMonitorDataGrid.ClearSelection();
        }

        private void audioLiveMonitorDataGrid_SelectionChanged(object sender, EventArgs e)
        {
            audioLiveMonitorDataGrid.ClearSelection();
        }

        /// <summary>
        /// Only sets the flag; this handler does no grid work itself.
        /// </summary>
        private void clusterRuntimeInfoRefreshEventHandler(object sender, EventArgs e)
        {
            updateClusterInfo = true;
        }
        #endregion
        #region Private methods

        /// <summary>
        /// Sets DataGridView's non-public DoubleBuffered property through reflection, because it
        /// cannot be set directly from outside the class. It is applied to the senders and audio
        /// grids to reduce flicker while they update often.
        /// </summary>
        private void DataGridsEnableDoubleBuffered()
        {
            Type dgvType = typeof(DataGridView);
            System.Reflection.BindingFlags bindingFlags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.SetProperty;

            dgvType.InvokeMember("DoubleBuffered", bindingFlags, null, clusterSendersMonitorDataGrid, new object[] { true });
            dgvType.InvokeMember("DoubleBuffered", bindingFlags, null, audioLiveMonitorDataGrid, new object[] { true });
        }
        #endregion

        #region Public methods

        /// <summary>
        /// The explicit cast drops any fractional part of the decimal counter value.
        /// </summary>
        public UInt16 GetCallaviaHubClusterId()
        {
            return (ushort)numClusterID.Value;
        }

        /// <summary>
        /// Maps the UI state to the control-hub type and returns the enum default when no role ID
        /// is set. In free mode only an enabled free receiver gateway with a nonzero free receiver
        /// ID gives HUB_RECV_DOMAIN. Otherwise a receiver-like UI needs a nonzero receiver ID for
        /// HUB_RECV_DOMAIN, and any other UI needs a nonzero sender ID for HUB_SENDER.
        /// </summary>
        public BelraRo.callavia_device.AcsinetHubConfig_t.callavia_control_hub GetCallaviaHubType()
        {
            if (IsHubUnlicensedFreeModeActive())
            {
                if (IsFreeReceiverGatewayEnabled() && numReceiverIDFree.Value != 0)
                    return BelraRo.callavia_device.AcsinetHubConfig_t.callavia_control_hub.HUB_RECV_DOMAIN;

                return default(BelraRo.callavia_device.AcsinetHubConfig_t.callavia_control_hub);
            }

            BelraRo.callavia_device.AcsinetHubConfig_t.callavia_control_hub callaviaHubType = default(BelraRo.callavia_device.AcsinetHubConfig_t.callavia_control_hub);
            if (HubUiReceiverLike())
            {
                if (numReceiverID.Value != 0)
                    callaviaHubType = BelraRo.callavia_device.AcsinetHubConfig_t.callavia_control_hub.HUB_RECV_DOMAIN;
            }
            else
            {
                if (numSenderID.Value != 0)
                    callaviaHubType = BelraRo.callavia_device.AcsinetHubConfig_t.callavia_control_hub.HUB_SENDER;
            }

            return callaviaHubType;
        }
        #endregion

        #region Events Handler
        /// <summary>
        /// Finds the grid row under the context menu by turning the menu strip's screen location
        /// into grid coordinates and hit-testing it. A miss gives RowIndex -1, and then nothing
        /// happens. Only items whose text contains "identify", in any letter case, act.
        /// </summary>
        private void CmsSenders_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            var toolStripLocation = e.ClickedItem.GetCurrentParent().Location;
            var dgvLocation = clusterSendersMonitorDataGrid.PointToClient(toolStripLocation);
            var hittest = clusterSendersMonitorDataGrid.HitTest(dgvLocation.X, dgvLocation.Y);
            var currentRow = hittest.RowIndex;

            if (currentRow > -1 && e.ClickedItem.Text.ToLower().Contains("identify"))
            {
                if (clusterSendersMonitorDataGrid.Rows[currentRow].Cells[colSenderID.Index].Value != null)
                {
                    var senderId = clusterSendersMonitorDataGrid.Rows[currentRow].Cells[colSenderID.Index].Value.ToString();

                    // The ID cell normally holds i+1, so it parses. A non-numeric value is
                    // skipped, and the identify request uses this sender ID with receiver ID 0.
                    if (UInt16.TryParse(senderId, out UInt16 id))
                    {
                        callavia?.SetACSINetClusterRunIdentify(callavia.Config.hub.clusterID, id, 0);
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors the sender menu for the receivers grid: it hit-tests the row under the menu and
        /// reacts only to items containing "identify".
        /// </summary>
        private void CmsReceivers_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            var toolStripLocation = e.ClickedItem.GetCurrentParent().Location;
            var dgvLocation = clusterReceiversMonitorDataGrid.PointToClient(toolStripLocation);
            var hittest = clusterReceiversMonitorDataGrid.HitTest(dgvLocation.X, dgvLocation.Y);
            var currentRow = hittest.RowIndex;

            if (currentRow > -1 && e.ClickedItem.Text.ToLower().Contains("identify"))
            {
                if (clusterReceiversMonitorDataGrid.Rows[currentRow].Cells[colReceiverID.Index].Value != null)
                {
                    var receiverId = clusterReceiversMonitorDataGrid.Rows[currentRow].Cells[colReceiverID.Index].Value.ToString();

                    // A parsed receiver ID is sent with sender ID 0, the reverse of the sender
                    // menu; a null callavia sends nothing.
                    if (UInt16.TryParse(receiverId, out UInt16 id))
                    {
                        callavia?.SetACSINetClusterRunIdentify(callavia.Config.hub.clusterID, 0, id);
                    }
                }
            }
        }
        #endregion
    }
}
