/*
 * Runs the main window of a configuration tool. It holds at most one device session object, opens
 * or closes it from the address box, and embeds one page form at a time in the right-hand panel,
 * chosen by the side buttons. A 500 ms timer polls the session's connection, link and version
 * flags, repaints the status labels and menus, and, once the link is ready, compares the device
 * clock with the local clock once per connection. The access level chosen at the login dialog
 * decides which buttons appear and is passed into several pages. The last address and a remembered
 * login key persist in the executable's configuration file through ConfigManager, while config
 * import and export run through dialogs before calling the session object.
 */
using RalreNor;
using TellaLia.SubForms;
using BelraRo;
using TelteTor;
using TelteTor.SubForms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;

namespace TellaLia
{
    /// <summary>
    /// This class implements the main form of the configurator tool, and contains the top-level application control functions, as well as wrapper and session management functions for interacting with the CALLAVIA device.
    /// Any edit in this file will affect all the rest of the functions using this form as a ParentForm
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>
        /// Title prefix. UpdateAppTitle and FileExport both append the same padded assembly version
        /// to it, so exported files carry the same title text as the window minus the access-level
        /// suffix.
        /// </summary>
        private string APP_TITLE = ToolConfig.GetBrandedText("CALLAVIA Config Tool");
        /// <summary>
        /// Session object, where null means no session. It is created in btnConnect_Click and
        /// handed by ref to each page constructor, so it has to stay a field that those pages can
        /// see.
        /// </summary>
        private callavia_device callavia = null;
        /// <summary>
        /// Interface argument passed to Connect. Nothing in this class assigns it, so it stays
        /// empty.
        /// </summary>
        private string selectedNetworkIface = string.Empty;
        /// <summary>
        /// Page currently embedded in Panel2, or null. CloseCurrentlyOpenForm and
        /// LoadNewSecondaryForm keep it in step with lastPressedButton.
        /// </summary>
        private BaseForm embeddedForm = null;
        /// <summary>
        /// Side button whose page is showing. It is used to ignore repeat clicks and to draw the
        /// selected style in UpdateSideButtons.
        /// </summary>
        private Button lastPressedButton = null;

        /// <summary>
        /// True when a login key is known to be stored on disk. Each timer tick enables either
        /// Remember or Forget in the menu from it, never both at once.
        /// </summary>
        private bool gotSavedPassword = false;
        /// <summary>
        /// Level returned by the login dialog, with 0 meaning none. Level 5 unlocks Factory Tools,
        /// level 6 also unlocks Test and AES debug and turns on the module chooser for import and
        /// export.
        /// </summary>
        private byte userAccessLevel = 0;
        /// <summary>
        /// Set by the timer when the device reports a data-version error. While it is true only the
        /// Device button stays enabled and the DSP button stays off.
        /// </summary>
        private bool fwVersionNotCompatible = false;

        /// <summary>
        /// Reads and writes two appSettings keys of the executable's config file. Each writer opens
        /// the file, adds or updates its key, saves, and refreshes the section so the static
        /// AppSettings reader sees the new value without restarting.
        /// </summary>
        internal class ConfigManager
        {
            private string KEY_IP_ADDR = "ip_addr";
            private string KEY_PASSWORD = "autolog";

            /// <summary>
            /// Falls back to a built-in default when reading throws, when the key is missing, or
            /// when the stored text is too short to be an address.
            /// </summary>
            public string GetLastIp()
            {
                string lastIp = String.Empty;
                try
                {
                    lastIp = ConfigurationManager.AppSettings[KEY_IP_ADDR];
                }
                catch
                {
                    lastIp = "192.168.0.9";
                }

                // Seven characters is the shortest dotted form: four single digits and three dots.
                // A null or shorter value is replaced by the default.
                lastIp = (lastIp == null || lastIp.Length < 7) ? "192.168.0.9" : lastIp;
                return lastIp;
            }

            /// <summary>
            /// Adds the key when it is absent, because the indexer yields null for a missing entry
            /// and assigning Value would fail.
            /// </summary>
            public void SetLastIp(string ip_addr)
            {
                var config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

                if (config.AppSettings.Settings[KEY_IP_ADDR] == null)
                {
                    config.AppSettings.Settings.Add(KEY_IP_ADDR, ip_addr);
                }
                else
                {
                    config.AppSettings.Settings[KEY_IP_ADDR].Value = ip_addr;
                }

                config.Save(ConfigurationSaveMode.Modified);
                // Without this refresh, ConfigurationManager.AppSettings would keep serving its
                // cached copy and GetLastIp would return the old address.
                ConfigurationManager.RefreshSection("appSettings");
            }

            /// <summary>
            /// Stores the key string produced by formLogin.GetPassStorageKey rather than anything
            /// typed in this class. It uses the same add-or-update pattern as SetLastIp.
            /// </summary>
            public void SavePassword(string passwordKey)
            {
                var config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

                if (config.AppSettings.Settings[KEY_PASSWORD] == null)
                {
                    config.AppSettings.Settings.Add(KEY_PASSWORD, passwordKey);
                }
                else
                {
                    config.AppSettings.Settings[KEY_PASSWORD].Value = passwordKey;
                }

                config.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection("appSettings");
            }

            /// <summary>
            /// When the key is missing the indexer returns null rather than throwing, and that null
            /// goes straight into the formLogin constructor in ShowLoginPopup.
            /// </summary>
            public string GetPassword()
            {
                try
                {
                    return ConfigurationManager.AppSettings[KEY_PASSWORD];
                }
                catch
                {
                    return String.Empty;
                }

            }

            public void DeletePassword()
            {
                var config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

                // When the key is absent nothing is written, so a second Forget leaves the file as
                // it is.
                if (config.AppSettings.Settings[KEY_PASSWORD] != null)
                {
                    config.AppSettings.Settings.Remove(KEY_PASSWORD);
                    config.Save(ConfigurationSaveMode.Full); // Mono writes no removal in Modified mode
                    ConfigurationManager.RefreshSection("appSettings");
                }
            }
        }

        /// <summary>
        /// Single instance shared by the address and password paths of the form.
        /// </summary>
        private MainForm.ConfigManager configManager = new MainForm.ConfigManager();
        /// <summary>
        /// Device clock as last reported through DateTimeReceivedEventHandler. MinValue means no
        /// reply yet for the current connection.
        /// </summary>
        private DateTime dateTimeFromCallavia = DateTime.MinValue;
        /// <summary>
        /// Marks the clock comparison as done. Each new connection resets it so the check runs
        /// again per session.
        /// </summary>
        private bool timeCheckDone = false;

        private Color SideButtonBackColor = Color.Gray;
        private Color SideButtonMouseOverColor = Color.DimGray;
        private Color SideButtonMouseDownColor = Color.DarkGray;
        private Color SideButtonTextColor = Color.White;
        private Color SideButtonTextColorSelected = Color.LightBlue;
        private Color SideButtonBorderColor = Color.Black;
        private Color SideButtonBorderColorSelected = Color.LightGray;
        private Color labelNotConnectedColor = Color.FromArgb(220, 50, 50);
        /// <summary>
        /// Indicator colors for UpdateStatusBar: grey when a flag is off, gold for fault, disable
        /// and safe-mode text, red for emergency.
        /// </summary>
        private Color statusColorOff = Color.Gray;
        private Color statusColorFlt = Color.Gold;
        private Color statusColorEmg = Color.Red;

        public MainForm()
        {
            InitializeComponent();
            // Only Panel2 is themed here; each page is themed separately in LoadNewSecondaryForm
            // when it is embedded.
            StyleManager.ApplyControlTheme(SplitContainerMain.Panel2);
        }

        #region Form stuff

        /// <summary>
        /// Startup order: buttons and status bar are drawn as disconnected, the title is set, and
        /// the saved address is loaded, which fires textIpAddr_TextChanged to validate it. The
        /// login dialog then runs with the saved key, and cancelling it on this first run closes
        /// the window.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            btnConnect.Focus();
            UpdateSideButtons();
            UpdateStatusBar(true);

            UpdateAppTitle();

            textIpAddr.Text = configManager.GetLastIp();

            ShowLoginPopup(true);
        }

        #endregion Form stuff

        #region Discover device

        /// <summary>
        /// Runs on every edit: invalid text turns red and disables Connect. The label shown in the
        /// connected panel mirrors the raw text, port included.
        /// </summary>
        private void textIpAddr_TextChanged(object sender, EventArgs e)
        {
            bool isValid = ValidateIpTextBox(textIpAddr.Text);
            textIpAddr.ForeColor = isValid ? Color.Black : Color.Red;
            btnConnect.Enabled = isValid;
            labelIpAddr.Text = "IP: " + textIpAddr.Text;
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {

            // callavia being null means there is no session, so this click opens a connection;
            // otherwise it closes the connection, but only if the open page agrees to close.
            if (callavia == null) // Open connection.
            {
                // Checked again because this handler is also reached through PerformClick and the
                // Enter key, not only through an enabled button.
                if (!ValidateIpTextBox(textIpAddr.Text)) return;

                string ip_addr;
                ushort port;

                // On success ip holds the part before the colon and port holds either the typed
                // port or DEFAULT_UDP_PORT.
                if (!ParseIpAndPort(textIpAddr.Text, out ip_addr, out port)) return;

                labelIpAddr.Text = "IP: " + ip_addr;

                // The session object is kept even when Connect does not return C_OPEN. The timer
                // then reports the state through ConnectionOpen and Linked.
                callavia = new callavia_device();
                callavia_device.ResultCode conn_result = callavia.Connect(ip_addr, selectedNetworkIface, port);
                // The address is saved only after a C_OPEN result and when its first octet is not
                // 127, so a loopback session never replaces the stored device address.
                if (conn_result == callavia_device.ResultCode.C_OPEN && ip_addr.Split('.')[0] != "127")
                {
                    configManager.SetLastIp(ip_addr);
                }
                // Reset for each new session so the timer asks the device for its clock again.
                timeCheckDone = false;
                dateTimeFromCallavia = DateTime.MinValue;
            }
            else if (CloseCurrentlyOpenForm()) // Close connection.
            {
                // Reached only when there was no page or the open page closed. If the user cancels
                // the discard prompt, the session and the Disconnect label stay as they were.
                callavia.Close(); // Close link and connections.
                callavia.Dispose();
                callavia = null;
            }
            // Button text and the address box follow whether a session object exists, so they read
            // Disconnect and stay locked after any connect attempt.
            btnConnect.Text = (callavia == null) ? "Connect" : "Disconnect";
            textIpAddr.Enabled = (callavia == null);
            UpdateSideButtons();
        }

        private void textIpAddr_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyChar 13 is Enter. It reuses the button handler, which applies the full
            // address-and-port validation itself.
            if (e.KeyChar == 13 && CheckValidIp(textIpAddr.Text))
            {
                btnConnect_Click(sender, (EventArgs)e);
            }
        }

        /// <summary>
        /// Opens the discovery dialog modally and reads DirectConnectIp after it closes. A valid
        /// result first disconnects any current session with one click, then fills the box and
        /// clicks again to connect.
        /// </summary>
        private void btnDiscLogo_Click(object sender, EventArgs e)
        {
            ZalriVan.formZalriVan fd = new ZalriVan.formZalriVan(true);
            textIpAddr.Focus();
            fd.ShowDialog();
            string ip = fd.DirectConnectIp;
            fd.Dispose();
            if (ValidateIpTextBox(ip))
            {
                if (callavia != null)
                {
                    btnConnect.Focus();
                    // With a session open this click runs the disconnect branch of
                    // btnConnect_Click.
                    btnConnect.PerformClick();
                }
                btnConnect.Focus();
                // Setting Text fires textIpAddr_TextChanged, which enables the button before the
                // second PerformClick.
                textIpAddr.Text = ip.Trim();
                btnConnect.PerformClick();
            }
        }

        #endregion Discover device

        #region Status

        /// <summary>
        /// Runs every 500 ms. Three session flags pick one of four states in order: not connected,
        /// no link, working (linked but OnDate false), and ready. With no session all flags stay
        /// false, which gives Not connected.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            bool fwVersionValid = false;
            bool deviceOnline = false;
            bool deviceOnDate = false;

            UpdateStatusBar(false);

            // Remember and Forget are kept mutually exclusive from gotSavedPassword.
            forgetPasswordToolStripMenuItem.Enabled = gotSavedPassword;
            rememberPasswordToolStripMenuItem.Enabled = !gotSavedPassword;

            if (callavia != null)
            {
                fwVersionValid = callavia.ConnectionOpen;
                deviceOnline = callavia.Linked;
                deviceOnDate = callavia.OnDate;
                if (!timeCheckDone)
                {
                    // The clock request is sent again on each tick until the check completes. The
                    // reply arrives through DateTimeReceivedEvent, which is only subscribed in the
                    // Ready branch.
                    callavia?.RequestDeviceDateTime();
                }

            }
            // Restart and config import or export need both an open connection and a link.
            restartCALLAVIAToolStripMenuItem.Enabled = fwVersionValid && deviceOnline;
            configImportExportToolStripMenuItem.Enabled = fwVersionValid && deviceOnline;
            importConfigFromFileToolStripMenuItem.Enabled = fwVersionValid && deviceOnline;
            exportConfigToFileToolStripMenuItem.Enabled = fwVersionValid && deviceOnline;

            if (!fwVersionValid)
            {
                labelLinkStatus.Text = "Not connected";
                labelLinkStatus.ForeColor = Color.DarkRed;
                // The error list is static and shared. It is cleared in the disconnected states so
                // an old error cannot raise the incompatibility dialog after reconnecting.
                if (callavia_device.errorDataVersion.Count > 0)
                {
                    callavia_device.errorDataVersion.Clear();
                }
                fwVersionNotCompatible = false;
            }
            else if (!deviceOnline)
            {
                labelLinkStatus.Text = "No Link";
                labelLinkStatus.ForeColor = Color.Peru;
                if (callavia_device.errorDataVersion.Count > 0)
                {
                    callavia_device.errorDataVersion.Clear();
                }
                fwVersionNotCompatible = false;
            }
            else if (!deviceOnDate)
            {
                labelLinkStatus.Text = "Working";
                labelLinkStatus.ForeColor = Color.Peru;
                if (callavia_device.errorDataVersion.Count > 0)
                {
                    // A version error in the Working state marks the firmware incompatible. The
                    // dialog is shown only when desyncErrorDataVersion returns true, and the list
                    // is cleared so the dialog is not repeated on the next tick.
                    fwVersionNotCompatible = true;
                    bool requestDesync = callavia.desyncErrorDataVersion();
                    string message = ToolConfig.GetBrandedText("The connected CALLAVIA device has a newer firmware version that is not compatible with this version of CALLAVIA Config Tool.\r\n\r\n Please update the application to connect to this device.\r\n");
                    callavia_device.errorDataVersion.Clear();
                    if (requestDesync)
                    { 
                        MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    // Disables every side button directly. UpdateSideButtons applies the same rule
                    // through fwVersionNotCompatible whenever it runs next.
                    foreach (Button bt in panelSideButtons.Controls)
                    {
                        bt.Enabled = false;
                    }
                    btnDevice.Enabled = true;
                }
            }
            else
            {
                labelLinkStatus.Text = "Ready";
                labelLinkStatus.ForeColor = Color.MediumSeaGreen;
                // When the device becomes ready with no page open, the Device page is opened as if
                // its button had been clicked.
                if(embeddedForm == null)
                {
                    ChangeFormButtonPressed(btnDevice, null);
                }
                // Removing the handler before adding it keeps a single subscription, even though
                // this branch runs on every tick.
                callavia.DateTimeReceivedEvent -= DateTimeReceivedEventHandler;
                callavia.DateTimeReceivedEvent += DateTimeReceivedEventHandler;
            }

            // The address-entry panel and the IP/firmware panel sit at the same spot. Only one is
            // visible and brought to the front.
            panelConnect1.Visible = !fwVersionValid;
            panelConnect2.Visible = fwVersionValid;
            if (fwVersionValid)
            {
                panelConnect2.BringToFront();
            }
            else
            {
                panelConnect1.BringToFront();
            }

            // The check keys on the label text set in the Ready branch above, so renaming that
            // text would also stop the clock comparison.
            if (!timeCheckDone && labelLinkStatus.Text == "Ready")
            {
                if (dateTimeFromCallavia != DateTime.MinValue)
                {
                    // Set before the prompt, so the question is asked once per connection whether
                    // the user answers Yes or No.
                    timeCheckDone = true;
                    // Example: a device 75 s behind the local clock gives an absolute difference
                    // of 75, which is at least 60, so the prompt appears. A 30 s difference is
                    // accepted silently.
                    if (Math.Abs((dateTimeFromCallavia - DateTime.Now).TotalSeconds) >= 60)
                    {
                        if (MessageBox.Show("Date-time mismatch: \n\r\n\rDevice = " + dateTimeFromCallavia.ToString("HH:mm:ss MM/dd/yyyy ") + "\n\r\n\rLocal = " + DateTime.Now.ToString("HH:mm:ss MM/dd/yyyy") + "\n\r\n\rUpdate?", "Date-time mismatch", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            callavia?.SetDeviceDateTime(DateTime.Now);
                        }
                    }
                }
            }
        }

        private void DateTimeReceivedEventHandler(DateTime obj)
        {
            // Only stores the value; the next timer tick does the comparison.
            dateTimeFromCallavia = obj;
        }

        #endregion

        #region Button Handlers

        /// <summary>
        /// Shared Click handler of every side button, where sender selects the page. A repeat click
        /// on the current button does nothing. If the open page refuses to close, focus returns to
        /// its button and no other page opens.
        /// </summary>
        private void ChangeFormButtonPressed(object sender, EventArgs e)
        {
            if (sender.Equals(lastPressedButton))
            {
                return;
            }

            if (!CloseCurrentlyOpenForm())
            {
                if (lastPressedButton != null)
                {
                    lastPressedButton.Focus();
                }
                return;
            }

            // Without a session no page opens, whichever button was pressed.
            if (callavia == null)
            {
                LoadNewSecondaryForm(null);
            }
            else if (sender.Equals(btnDevice))
            {
                // Pages receive the session by ref, and several also receive the access level. The
                // Device page additionally receives the incompatibility flag.
                LoadNewSecondaryForm(new formDevice(ref callavia, userAccessLevel, fwVersionNotCompatible));
            }
            else if (sender.Equals(btnAudio))
            {
                LoadNewSecondaryForm(new formAudio(ref callavia));
            }
            else if (sender.Equals(btnAcsiNet))
            {
                LoadNewSecondaryForm(new formACSINet(ref callavia, userAccessLevel));
            }
            else if (sender.Equals(btnAudioMonitor))
            {
                LoadNewSecondaryForm(new formAes67Module(ref callavia));
            }
            else if (sender.Equals(btnAesDebug))
            {
                LoadNewSecondaryForm(new formAes67Debug(ref callavia));
            }
            else if (sender.Equals(btnGpioPort))
            {
                LoadNewSecondaryForm(new formIO(ref callavia, userAccessLevel));
            }
            else if (sender.Equals(btnLogs))
            {
                LoadNewSecondaryForm(new formLogViewer(ref callavia, userAccessLevel));
            }
            else if (sender.Equals(btnTest))
            {
                LoadNewSecondaryForm(new TestForm(ref callavia));
            }
            else if (sender.Equals(btnFactoryTools))
            {
                LoadNewSecondaryForm(new formFactoryTools(ref callavia));
            }
            else if (sender.Equals(btnEthMonitor))
            {
                LoadNewSecondaryForm(new formEthMonitor(ref callavia));
            }
            else if (sender.Equals(btnDSPConfig))
            {
                LoadNewSecondaryForm(new formDSPConfig(ref callavia, userAccessLevel));
            }
            else if (sender.Equals(btnPower))
            {
                LoadNewSecondaryForm(new formPower(ref callavia));
            }
            else if (sender.Equals(btnPrioNet))
            {
                LoadNewSecondaryForm(new formPrioNet(ref callavia));
            }
            else
            {
                LoadNewSecondaryForm(null);
            }

            // The pressed button is recorded only when a page actually loaded, which keeps the
            // selected style consistent with embeddedForm.
            lastPressedButton = (embeddedForm == null) ? null : (Button)sender;
            UpdateSideButtons();
        }

        /// <summary>
        /// Change apearance of side buttons. Standard (not selected).
        /// </summary>
        void LoadSideButtonStandardLayout(Button btn)
        {
            btn.FlatAppearance.BorderSize = 1;
            btn.FlatAppearance.BorderColor = SideButtonBorderColor;
            btn.ForeColor = SideButtonTextColor;
            btn.BackColor = SideButtonBackColor;
            btn.FlatAppearance.MouseOverBackColor = SideButtonMouseOverColor;
            btn.FlatAppearance.MouseDownBackColor = SideButtonMouseDownColor;
        }

        /// <summary>
        /// Change apearance of side buttons. Selected (pushed).
        /// </summary>
        void LoadSideButtonSelectedLayout(Button btn)
        {
            btn.FlatAppearance.BorderSize = 2;
            btn.FlatAppearance.BorderColor = SideButtonBorderColorSelected;
            btn.ForeColor = SideButtonTextColorSelected;
            btn.BackColor = SideButtonBackColor;
            // Hover and press colors equal the normal back color, so the selected button gives no
            // visual feedback when clicked again.
            btn.FlatAppearance.MouseOverBackColor = SideButtonBackColor;
            btn.FlatAppearance.MouseDownBackColor = SideButtonBackColor;
        }

        /// <summary>
        /// Closes the currently embedded form. Returns false if user cancels operation.
        /// </summary>
        /// <returns></returns>
        private bool CloseCurrentlyOpenForm()
        {
            // With no page open the method still clears both fields and returns true.
            if (embeddedForm != null)
            {
                // There is a form embedded.
                // Check if it had pending edits, prompt if that's the case.
                if (embeddedForm.EditModeActive)
                {
                    // Cancel leaves the page and its pending edits in place and returns false.
                    // Callers then abort the switch or the disconnect.
                    if (MessageBox.Show(this, "Edit mode is active. Are you sure you want to close this window and discard pending changes?", "Edit mode active.", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                    {
                        return false;
                    }
                }

                embeddedForm.Close();
            }

            // Cleared on every path that returns true, so a closed page is never referenced again.
            embeddedForm = null;
            lastPressedButton = null;
            return true;
        }

        /// <summary>
        /// Close any open secondary window and open a new one.
        /// The form must be a BaseForm object.
        /// </summary>
        private void LoadNewSecondaryForm(object formObj)
        {
            SuspendLayout();

            if (embeddedForm != null)
            {
                // A new page object of the same type as the one already showing is dropped, and
                // the existing page stays. A null formObj never matches, so it goes on to close
                // the open page.
                if (embeddedForm.GetType() == formObj?.GetType())
                {
                    //Window already open. Do nothing.
                    formObj = null;
                    return;
                }
            }

            // When ChangeFormButtonPressed has already closed the page, embeddedForm is null here
            // and this call only clears the fields again.
            if (CloseCurrentlyOpenForm())
            {
                // The currently open form (if any) was closed successfully.
                // Open new form (if any).

                if (formObj != null)
                {
                    // The new page is embedded as a borderless child form that fills Panel2; its
                    // layout stays suspended while it is reparented and docked.
                    StyleManager.ApplyTheme((Form)formObj);
                    // The cast requires a BaseForm; any other Form type throws at this point.
                    embeddedForm = (BaseForm)formObj;
                    // A form must stop being top-level before it can be given a parent control,
                    // because WinForms rejects a top-level form as a child.
                    embeddedForm.TopLevel = false;
                    embeddedForm.SuspendLayout();
                    embeddedForm.FormBorderStyle = FormBorderStyle.None; // Borderless form
                    embeddedForm.Parent = SplitContainerMain.Panel2;
                    embeddedForm.Dock = DockStyle.Fill;
                    embeddedForm.ResumeLayout();
                    embeddedForm.Show();
                    embeddedForm.BringToFront();
                }
            }

            // Passing false resumes layout without forcing an immediate layout pass on the main
            // form.
            ResumeLayout(false);
        }
        #endregion Button Handlers

        #region Side buttons

        /// <summary>
        /// Recomputes the enabled state and style of every side button. A button is enabled only
        /// with an open connection, an active link, and either compatible firmware or being the
        /// Device button.
        /// </summary>
        private void UpdateSideButtons()
        {
            bool callaviaConnected = (callavia != null) && (callavia.ConnectionOpen);

            foreach (Button bt in panelSideButtons.Controls)
            {
                bt.Enabled = callaviaConnected && (callavia != null && callavia.Linked) && (!fwVersionNotCompatible || bt == btnDevice);
                // The selected style needs a connection, the recorded button and an embedded page;
                // every other button gets the standard style.
                if (callaviaConnected && bt.Equals(lastPressedButton) && embeddedForm != null)
                {
                    LoadSideButtonSelectedLayout(bt); // Appearance for selected button
                }
                else
                {
                    LoadSideButtonStandardLayout(bt); // Appearance for unselected buttons
                }
            }

            //Restricted access forms
            btnAesDebug.Visible = (userAccessLevel >= 6);
            // Level 6 shows Test and AES debug, while level 5 and above shows Factory Tools.
            btnTest.Visible = (userAccessLevel >= 6);
            btnFactoryTools.Visible = (userAccessLevel >= 5);

            //Enable forms depending on device firmware
            btnEthMonitor.Visible = true;
            if (callaviaConnected)
            {
                if (callavia.Linked)
                {
                    // Overrides the loop's result for the DSP button with an extra firmware
                    // condition: the numeric version must be at least 1010002.
                    btnDSPConfig.Enabled = !fwVersionNotCompatible && (callavia.Config.device.fwVersionNumeric >= 1010002);
                }
            }
        }

        #endregion Side buttons

        #region Status strip

        /// <summary>
        /// updatePosition is true only from MainForm_Shown. That moves panelStatusBar from Panel2
        /// onto the form, into the menu row 50 px from the right edge, and anchors it right so it
        /// follows resizing. For example, a 1008 px form and a 461 px panel give x = 497.
        /// </summary>
        private void UpdateStatusBar(Boolean updatePosition)
        {
            if(updatePosition)
            {
                panelStatusBar.Parent = this;
                panelStatusBar.BackColor = menuStripTop.BackColor;
                panelStatusBar.Location = new Point(this.Width - panelStatusBar.Size.Width - 50, 2);
                panelStatusBar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                panelStatusBar.BringToFront();
            }

            bool callaviaConnected = (callavia != null) && (callavia.ConnectionOpen);

            // Without an open connection all indicators go grey and the status panel and model
            // label are hidden.
            if (!callaviaConnected) // Not linked
            {
                labelFLT.ForeColor = statusColorOff;
                labelDIS.ForeColor = statusColorOff;
                labelEMG.ForeColor = statusColorOff;
                labelSafeMode.ForeColor = statusColorOff;
                labelSafeMode.Visible = false;
                panelStatusBar.Visible = false;
                labelModel.Visible = false;
            }
            else // Linked
            {
                // FLT lights gold for either the device fault flag or the system fault flag.
                labelFLT.ForeColor = (callavia.Runtime.statusFlags.dev_flt || callavia.Runtime.statusFlags.sys_flt) ? statusColorFlt : statusColorOff;
                labelDIS.ForeColor = (callavia.Runtime.statusFlags.sys_dis) ? statusColorFlt : statusColorOff;
                labelEMG.ForeColor = (callavia.Runtime.statusFlags.sys_emg) ? statusColorEmg : statusColorOff;
                labelSafeMode.ForeColor = statusColorFlt;
                panelStatusBar.Visible = true;
                labelSafeMode.Visible = callavia.Runtime.statusFlags.safemode;
                // The model text from the device goes through GetBrandedText before display.
                labelModel.Text = ToolConfig.GetBrandedText(callavia.Config.device.model);
                labelModel.Visible = true;

                // The firmware label is refreshed only while OnDate is true; otherwise it keeps
                // its previous text.
                if (callavia.OnDate)
                {
                    labelApVer.Text = "Fw: " + callavia.Config.device.fwVersion;
                }
            }
        }

        #endregion Status strip

        #region Status bar

        /// <summary>
        /// Example: assembly version 1.2.3 gives " v01.02.03", because each part is padded to two
        /// digits and the revision is ignored. The access-level suffix is added only after a
        /// successful login.
        /// </summary>
        private void UpdateAppTitle()
        {
            Version version = Assembly.GetExecutingAssembly().GetName().Version;
            Text = APP_TITLE + $" v{version.Major:00}.{version.Minor:00}.{version.Build:00}";

            if(userAccessLevel > 0)
            {
                Text += " (Access level: L" + userAccessLevel.ToString() + ")";
            }
        }

        private void changeAToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowLoginPopup(false);
        }

        private void rememberPasswordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The flag is set only if the save succeeded, so after a failed write the menu keeps
            // offering Remember.
            if (PersistRememberedAccessLevel(userAccessLevel))
            {
                gotSavedPassword = true;
            }
        }

        private void forgetPasswordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            configManager.DeletePassword();
            gotSavedPassword = false;
        }

        private void restartCALLAVIAToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Restart is sent only with a session whose connection is open; otherwise the click
            // does nothing.
            if (callavia == null) return;
            if (!callavia.ConnectionOpen) return;
            callavia.RestartDevice();
        }

        private void exportToStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowExportPopup();
        }

        /// <summary>
        /// After a file is picked with a session present, PreImportAnalisis reports corruption
        /// through the ref flag and returns the module ids offered in the import dialog. With no
        /// session nothing further happens. Exceptions while reading are shown as an error message.
        /// </summary>
        private void importFromStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = ToolConfig.GetBrandedText("CALLAVIA Config File (*.nxo)|*.nxo|All files (*.*)|*.*");
            openFileDialog.DefaultExt = "nxo";
            openFileDialog.Title = "Select config file to load to device";

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string filePath = openFileDialog.FileName;
                try
                {
                    if (callavia != null)
                    {
                        bool corruptedFile = false;
                        int[] validModules = callavia.PreImportAnalisis(filePath, ref corruptedFile);
                        if (corruptedFile)
                        {
                            MessageBox.Show("Error file is corrupted.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            ShowImportPopup(filePath, validModules);
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error reading file: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("No file was selected.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion Status bar

        #region Menus

        /// <summary>
        /// Same disconnect-then-connect sequence as btnDiscLogo_Click.
        /// </summary>
        private void discoverCALLAVIAToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ZalriVan.formZalriVan fd = new ZalriVan.formZalriVan(true);
            textIpAddr.Focus();
            fd.ShowDialog();
            string ip = fd.DirectConnectIp;
            fd.Dispose();
            if (ValidateIpTextBox(ip))
            {
                if (callavia != null)
                {
                    btnConnect.Focus();
                    btnConnect.PerformClick();
                }
                btnConnect.Focus();
                textIpAddr.Text = ip.Trim();
                btnConnect.PerformClick();
            }
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion Menus


        #region Public static functions

        /// <summary>
        /// Executes a Reflection attempt to enable the DoubleBuffer of the received control.
        /// </summary>
        /// <param name="ctrl"></param>
        public static void EnableDoubleBuffered(Control ctrl)
        {
            // A null control is ignored.
            if (ctrl == null)
                return;
            try
            {
                // DoubleBuffered is a protected property of Control, so from outside it can only
                // be set by reflection with NonPublic binding. Any failure is swallowed and leaves
                // the control unchanged.
                var dbProp = ctrl.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                if (dbProp == null)
                    return;
                dbProp.SetValue(ctrl, true, null);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns true if the string contains a valid IPv4 or IPv6, and is not Multicast.
        /// </summary>
        /// <param name="ipAddr"></param>
        /// <returns></returns>
        public static bool CheckValidIp(string ipAddr)
        {
            // TryParse accepts IPv4 and IPv6 text. Other families and multicast addresses are
            // rejected.
            if (IPAddress.TryParse(ipAddr, out IPAddress ip))
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork || ip.AddressFamily == AddressFamily.InterNetworkV6)
                {
                    return !IsMulticast(ip);
                }
            }
            return false;
        }

        #endregion Public static functions

        #region Private methods

        /// <summary>
        /// Only the first address byte is inspected. For example, an IPv4 first octet of 239 counts
        /// as multicast and 240 does not, while for IPv6 a first byte of 0xFF counts.
        /// </summary>
        private static bool IsMulticast(IPAddress ip)
        {
            byte[] bytes = ip.GetAddressBytes();

            if (ip.AddressFamily == AddressFamily.InterNetwork)
            {
                return bytes[0] >= 224 && bytes[0] <= 239;
            }
            else if (ip.AddressFamily == AddressFamily.InterNetworkV6)
            {
                return bytes[0] == 0xFF;
            }
            return false;
        }

        private DateTime RetrieveLinkerTimestamp()
        {
            try
            {
                // Returns the last write time of the running assembly's file, or the fixed
                // fallback date if that lookup throws.
                return File.GetLastWriteTime(Assembly.GetExecutingAssembly().Location);
            }
            catch
            {
                return new DateTime(2020, 1 , 1, 0, 0, 0);
            }
        }

        /// <summary>
        /// Checks run in order: non-empty, at least 8 characters, exactly three dots, at most one
        /// colon, a port that fits a ushort, then the address itself. Example: a valid dotted
        /// address followed by ":70000" fails at the port, because 70000 exceeds the ushort maximum
        /// of 65535.
        /// </summary>
        private bool ValidateIpTextBox(string inputText)
        {
            if (string.IsNullOrEmpty(inputText)) return false;
            if (inputText.Length < 8) return false;
            // Must contain exactly 3 dots
            if (inputText.Split('.').Length != 4) return false;

            // Split in IP and port
            string[] parts = inputText.Split(':');
            // Two or more colons give three or more parts and are rejected here.
            if (parts.Length < 1 || parts.Length > 2) return false;

            // Validate port if needed
            if (parts.Length == 2)
            {
                if (!ushort.TryParse(parts[1], out ushort port)) return false;
            }

            // Validate IP
            return CheckValidIp(parts[0]);
        }

        /// <summary>
        /// Applies the same checks as ValidateIpTextBox but also returns the pieces. When it
        /// returns false early, ip and port keep their default values. Without a colon the port
        /// stays DEFAULT_UDP_PORT, while ":5000" gives port 5000.
        /// </summary>
        private bool ParseIpAndPort(string inputText, out string ip, out ushort port)
        {
            // Default values
            ip = "192.168.0.8";
            port = callavia_device.DEFAULT_UDP_PORT;

            if (string.IsNullOrEmpty(inputText)) return false;
            if (inputText.Length < 8) return false;
            // Must contain exactly 3 dots
            if (inputText.Split('.').Length != 4) return false;

            // Split in IP and port
            string[] parts = inputText.Split(':');
            if (parts.Length < 1 || parts.Length > 2) return false;

            // Try parse port, if there is one
            if (parts.Length == 2)
            {
                if (!ushort.TryParse(parts[1], out port)) return false;
            }

            ip = parts[0];
            return CheckValidIp(ip);
        }

        /// <summary>
        /// Saves the remembered remote-access password for the level that just logged in (autologon).
        /// </summary>
        private bool PersistRememberedAccessLevel(byte level)
        {
            // For a byte this rejects only 0, so nothing is saved when no level is active.
            if (level <= 0)
                return false;
            try
            {
                configManager.SavePassword(formLogin.GetPassStorageKey(level));
                return true;
            }
            catch (Exception ex)
            {
                // Write errors are reported as a warning and return false, so callers leave
                // gotSavedPassword unchanged.
                MessageBox.Show(this, "Could not save remembered login: " + ex.Message, "Configuration", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }

        /// <summary>
        /// Shows a login prompt in a traditional window.
        /// </summary>
        /// <param name="recoverSavedPass"></param>
        private void ShowLoginPopup(bool recoverSavedPass)
        {
            //Local variables
            formLogin fl = null;
            // Kept so that cancelling a later level change can restore the current level.
            byte lastAccessLevel = userAccessLevel;

            //Recover data from file
            string lastPassword = string.Empty;
            if (recoverSavedPass)
            {
                lastPassword = configManager.GetPassword();
            }

            // Cleared here and set again only when the dialog is skipped or a new key is saved.
            gotSavedPassword = false;

            //Ask for user password
            byte selectedLevel = 0;
            bool passwordSaveRequested = false;
            using (fl = new formLogin(lastPassword))
            {
                // formLogin may already resolve a level from the saved key. In that case the
                // dialog is not shown and the key counts as stored; otherwise the dialog is
                // centered on this window, for example 354 px from the left for a 1008 px window
                // and a 300 px dialog.
                if (fl.UserLevel <= 0)
                {
                    fl.StartPosition = FormStartPosition.Manual;
                    int fl_x = this.Location.X + (this.Width - fl.Width) / 2;
                    int fl_y = this.Location.Y + (this.Height - fl.Height) / 2;
                    fl.Location = new System.Drawing.Point(fl_x, fl_y);
                    fl.ShowDialog(this);
                }
                else
                {
                    //Skipped login screen
                    gotSavedPassword = true;
                }
                // Both results are read before the using block disposes the dialog.
                selectedLevel = fl.UserLevel;
                passwordSaveRequested = fl.SaveKeyRequest;
                fl.Close();
            }

            //Update internal variable
            userAccessLevel = selectedLevel;

            //Save password to disk
            if (userAccessLevel > 0 && passwordSaveRequested && PersistRememberedAccessLevel(userAccessLevel))
            {
                // Set only when a level exists, the dialog asked to save, and the write succeeded.
                gotSavedPassword = true;
            }

            // Close app on cancel
            if (userAccessLevel <= 0)
            {
                // Cancelling the first login, when there was no previous level, closes the main
                // window. Cancelling a later change keeps the previous level.
                if (lastAccessLevel <= 0)
                {
                    this.Close();
                }
                else
                {
                    //Cancel change
                    userAccessLevel = lastAccessLevel;
                }
            }

            // Title and buttons are refreshed for the resulting level, including a restored one.
            UpdateAppTitle();
            UpdateSideButtons();
        }

        /// <summary>
        /// Shows the import confirmation dialog and executes the file import operation.
        /// </summary>
        /// <param name="filePath">File to be imported</param>
        private void ShowImportPopup(string filePath, int[] validModules)
        {
            int[] checkedModulesArray;

            // The third argument enables the full module selection at level 6 and above.
            using (TelteTor.SubForms.formImportExport fie = new TelteTor.SubForms.formImportExport(filePath, validModules, userAccessLevel >= 6))
            {
                fie.StartPosition = FormStartPosition.Manual;
                int fe_x = this.Location.X + (this.Width - fie.Width) / 2;
                int fe_y = this.Location.Y + (this.Height - fie.Height) / 2;
                fie.Location = new System.Drawing.Point(fe_x, fe_y);

                fie.ShowDialog(this);
                // The selection is read before the dialog is disposed. An empty array is treated
                // below as a cancelled import.
                checkedModulesArray = fie.GetCheckedModules();
            }

            if (checkedModulesArray.Length == 0)
            {
                MessageBox.Show("Import config aborted.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            FileImport(filePath, checkedModulesArray);
        }

        /// <summary>
        /// Shows the export confirmation dialog and performs the export operation (file save dialog).
        /// </summary>
        private void ShowExportPopup()
        {
            int[] checkedModulesArray;

            // Below access level 6 no selection dialog is shown; all 11 modules are exported
            // (IDs 0 to 9 and 11: there is no module 10).
            if (userAccessLevel < 6)
            {
                checkedModulesArray = new int[11];
                for (int i = 0; i < 11; i++)
                {
                    checkedModulesArray[i] = (i < 10) ? i : 11;
                }
            }
            else
            {
                // The parameterless constructor opens the chooser for export, with no file or
                // module list.
                using (TelteTor.SubForms.formImportExport fie = new TelteTor.SubForms.formImportExport())
                {
                    fie.StartPosition = FormStartPosition.Manual;
                    int fe_x = this.Location.X + (this.Width - fie.Width) / 2;
                    int fe_y = this.Location.Y + (this.Height - fie.Height) / 2;
                    fie.Location = new System.Drawing.Point(fe_x, fe_y);

                    fie.ShowDialog(this);
                    checkedModulesArray = fie.GetCheckedModules();
                }
            }

            // An empty selection, including the one returned when the dialog is dismissed without
            // choices, is treated as a cancelled export and nothing is written.
            if (checkedModulesArray.Length == 0)
            {
                MessageBox.Show("Export config aborted.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            FileExport(checkedModulesArray);
        }

        /// <summary>
        /// Executes the export operation (file save dialog).
        /// </summary>
        /// <param name="checkedModules">Selection of device config to export. Arrays length is always 11.</param>
        public void FileExport(int[] checkedModules)
        {
            // Default file name and extension are preset, and the filter text goes through
            // GetBrandedText like the import dialog.
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = ToolConfig.GetBrandedText("CALLAVIA Config File (*.nxo)|*.nxo|Todos los archivos (*.*)|*.*");
            saveFileDialog.DefaultExt = "nxo";
            saveFileDialog.FileName = "config.nxo";
            saveFileDialog.Title = "Select file to export configuration";

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                string filePath = saveFileDialog.FileName;
                try
                {
                    Version version = Assembly.GetExecutingAssembly().GetName().Version;
                    // Same version format as UpdateAppTitle without the level suffix; it is stored
                    // in the exported file through ExportDeviceConfig.
                    string appTitle = APP_TITLE + $" v{version.Major:00}.{version.Minor:00}.{version.Build:00}";
                    if (callavia != null)
                    {
                        callavia.ExportDeviceConfig(filePath, appTitle, checkedModules.ToArray());
                    }
                    MessageBox.Show("Data saved correctly in: " + filePath, "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error saving the file: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("No file was selected.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Executes the import operation for a given config file, and updates embedded forms as applicable.
        /// </summary>
        /// <param name="filePath">Full file path</param>
        /// <param name="checkedModules">Selection of config to import. Arrays length is always 11.</param>
        public void FileImport(string filePath, int[] checkedModules)
        {
            // Filled through ref by ImportDeviceConfig and shown in the message when the file is
            // refused.
            string appTitle = "";
            try
            {
                if (callavia != null)
                {
                    // A false return is reported as a file from a newer application version.
                    if (callavia.ImportDeviceConfig(filePath, checkedModules.ToArray(), ref appTitle))
                    {
                        MessageBox.Show("The data was loaded correctly", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        // After a successful import only an open Power or PrioNet page reloads
                        // from the config; other pages keep the values they already show.
                        formPower formP = embeddedForm as formPower;
                        if (formP != null)
                        {
                            formP.RefreshFromConfig();
                        }
                        formPrioNet formPrio = embeddedForm as formPrioNet;
                        if (formPrio != null)
                        {
                            formPrio.RefreshFromConfig();
                        }
                    }
                    else
                    {
                        MessageBox.Show("This configuration file was created with a newer version of the application (" + appTitle + "). Please update the application to load this file.\r\n\r\n" +
                            " https://support.example/", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the import are caught here and shown as an error message.
                MessageBox.Show("Error loading file data: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion Private methods

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MenuStrip menuStripTop;
        private System.Windows.Forms.ToolStripMenuItem projectToolStripMenuItem;
        private System.Windows.Forms.SplitContainer SplitContainerMain;
        private System.Windows.Forms.Button btnDevice;
        private System.Windows.Forms.TextBox textIpAddr;
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.Button btnAcsiNet;
        private System.Windows.Forms.Button btnAudio;
        private System.Windows.Forms.SplitContainer SplitContainerLeft;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label labelLinkStatus;
        private System.Windows.Forms.Button btnAesDebug;
        private System.Windows.Forms.Button btnAudioMonitor;
        private System.Windows.Forms.Button btnFactoryTools;
        private System.Windows.Forms.Panel panelSideButtons;
        private System.Windows.Forms.Panel panelStatusBar;
        private System.Windows.Forms.Label labelDIS;
        private System.Windows.Forms.Label labelFLT;
        private System.Windows.Forms.Label labelEMG;
        private System.Windows.Forms.Label labelSafeMode;
        private System.Windows.Forms.Panel panelGlobalStatus;
        private System.Windows.Forms.Button btnGpioPort;
        private System.Windows.Forms.Button btnLogs;
        private System.Windows.Forms.ToolStripMenuItem accessLevelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem changeAToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rememberPasswordToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem forgetPasswordToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem restartCALLAVIAToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem configImportExportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem discoverCALLAVIAToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importConfigFromFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportConfigToFileToolStripMenuItem;
        private System.Windows.Forms.Button btnDiscLogo;
        private System.Windows.Forms.Label labelModel;
        private System.Windows.Forms.Panel panelConnect1;
        private System.Windows.Forms.Panel panelConnect2;
        private System.Windows.Forms.Label labelIpAddr;
        private System.Windows.Forms.Label labelApVer;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private System.Windows.Forms.Button btnEthMonitor;
        private System.Windows.Forms.Button btnDSPConfig;
        private System.Windows.Forms.Button btnPower;
        private System.Windows.Forms.Button btnPrioNet;

        /// <summary>
        /// Disposing the designer container also disposes timer1, which was created with it, so no
        /// tick runs after disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree. Every side button is wired to ChangeFormButtonPressed, the two
        /// connect panels share one location, and timer1 starts enabled at 500 ms, so ticks begin
        /// as soon as the message loop runs, before login finishes.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            menuStripTop = new System.Windows.Forms.MenuStrip();
            projectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            restartCALLAVIAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            configImportExportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            importConfigFromFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            exportConfigToFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            discoverCALLAVIAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            accessLevelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            changeAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            rememberPasswordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            forgetPasswordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            SplitContainerMain = new System.Windows.Forms.SplitContainer();
            SplitContainerLeft = new System.Windows.Forms.SplitContainer();
            btnDiscLogo = new System.Windows.Forms.Button();
            panelGlobalStatus = new System.Windows.Forms.Panel();
            labelEMG = new System.Windows.Forms.Label();
            labelDIS = new System.Windows.Forms.Label();
            labelFLT = new System.Windows.Forms.Label();
            btnConnect = new System.Windows.Forms.Button();
            labelLinkStatus = new System.Windows.Forms.Label();
            labelModel = new System.Windows.Forms.Label();
            panelConnect1 = new System.Windows.Forms.Panel();
            textIpAddr = new System.Windows.Forms.TextBox();
            panelConnect2 = new System.Windows.Forms.Panel();
            labelApVer = new System.Windows.Forms.Label();
            labelIpAddr = new System.Windows.Forms.Label();
            panelSideButtons = new System.Windows.Forms.Panel();
            btnDSPConfig = new System.Windows.Forms.Button();
            btnLogs = new System.Windows.Forms.Button();
            btnPower = new System.Windows.Forms.Button();
            btnPrioNet = new System.Windows.Forms.Button();
            btnGpioPort = new System.Windows.Forms.Button();
            btnDevice = new System.Windows.Forms.Button();
            btnTest = new System.Windows.Forms.Button();
            btnAudio = new System.Windows.Forms.Button();
            btnAcsiNet = new System.Windows.Forms.Button();
            btnAudioMonitor = new System.Windows.Forms.Button();
            btnEthMonitor = new System.Windows.Forms.Button();
            btnAesDebug = new System.Windows.Forms.Button();
            btnFactoryTools = new System.Windows.Forms.Button();
            panelStatusBar = new System.Windows.Forms.Panel();
            labelSafeMode = new System.Windows.Forms.Label();
            timer1 = new System.Windows.Forms.Timer(components);
            menuStripTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)SplitContainerMain).BeginInit();
            SplitContainerMain.Panel1.SuspendLayout();
            SplitContainerMain.Panel2.SuspendLayout();
            SplitContainerMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)SplitContainerLeft).BeginInit();
            SplitContainerLeft.Panel1.SuspendLayout();
            SplitContainerLeft.Panel2.SuspendLayout();
            SplitContainerLeft.SuspendLayout();
            panelGlobalStatus.SuspendLayout();
            panelConnect1.SuspendLayout();
            panelConnect2.SuspendLayout();
            panelSideButtons.SuspendLayout();
            panelStatusBar.SuspendLayout();
            SuspendLayout();
            // 
            // menuStripTop
            // 
            menuStripTop.BackColor = System.Drawing.Color.Gray;
            menuStripTop.ImageScalingSize = new System.Drawing.Size(20, 20);
            menuStripTop.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { projectToolStripMenuItem, accessLevelToolStripMenuItem });
            menuStripTop.Location = new System.Drawing.Point(0, 0);
            menuStripTop.Name = "menuStripTop";
            menuStripTop.Size = new System.Drawing.Size(1008, 24);
            menuStripTop.TabIndex = 0;
            menuStripTop.Text = "menuStrip1";
            // 
            // projectToolStripMenuItem
            // 
            projectToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { restartCALLAVIAToolStripMenuItem, configImportExportToolStripMenuItem, discoverCALLAVIAToolStripMenuItem, closeToolStripMenuItem });
            projectToolStripMenuItem.Name = "projectToolStripMenuItem";
            projectToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
            projectToolStripMenuItem.Text = "Project";
            // 
            // restartCALLAVIAToolStripMenuItem
            // 
            restartCALLAVIAToolStripMenuItem.Name = "restartCALLAVIAToolStripMenuItem";
            restartCALLAVIAToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            restartCALLAVIAToolStripMenuItem.Text = "Restart device";
            restartCALLAVIAToolStripMenuItem.Click += new System.EventHandler(restartCALLAVIAToolStripMenuItem_Click);
            // 
            // configImportExportToolStripMenuItem
            // 
            configImportExportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { importConfigFromFileToolStripMenuItem, exportConfigToFileToolStripMenuItem });
            configImportExportToolStripMenuItem.Name = "configImportExportToolStripMenuItem";
            configImportExportToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            configImportExportToolStripMenuItem.Text = "Config Import/Export";
            // 
            // importConfigFromFileToolStripMenuItem
            // 
            importConfigFromFileToolStripMenuItem.Name = "importConfigFromFileToolStripMenuItem";
            importConfigFromFileToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            importConfigFromFileToolStripMenuItem.Text = "Import config from file";
            importConfigFromFileToolStripMenuItem.Click += new System.EventHandler(importFromStripMenuItem_Click);
            // 
            // exportConfigToFileToolStripMenuItem
            // 
            exportConfigToFileToolStripMenuItem.Name = "exportConfigToFileToolStripMenuItem";
            exportConfigToFileToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            exportConfigToFileToolStripMenuItem.Text = "Export config to file";
            exportConfigToFileToolStripMenuItem.Click += new System.EventHandler(exportToStripMenuItem_Click);
            // 
            // discoverCALLAVIAToolStripMenuItem
            // 
            discoverCALLAVIAToolStripMenuItem.Name = "discoverCALLAVIAToolStripMenuItem";
            discoverCALLAVIAToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            discoverCALLAVIAToolStripMenuItem.Text = "Discover Tool";
            discoverCALLAVIAToolStripMenuItem.Click += new System.EventHandler(discoverCALLAVIAToolStripMenuItem_Click);
            // 
            // closeToolStripMenuItem
            // 
            closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            closeToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            closeToolStripMenuItem.Text = "Close";
            closeToolStripMenuItem.Click += new System.EventHandler(closeToolStripMenuItem_Click);
            // 
            // accessLevelToolStripMenuItem
            // 
            accessLevelToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { changeAToolStripMenuItem, rememberPasswordToolStripMenuItem, forgetPasswordToolStripMenuItem });
            accessLevelToolStripMenuItem.Name = "accessLevelToolStripMenuItem";
            accessLevelToolStripMenuItem.Size = new System.Drawing.Size(85, 20);
            accessLevelToolStripMenuItem.Text = "Access Level";
            // 
            // changeAToolStripMenuItem
            // 
            changeAToolStripMenuItem.Name = "changeAToolStripMenuItem";
            changeAToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            changeAToolStripMenuItem.Text = "Change Access Level";
            changeAToolStripMenuItem.Click += new System.EventHandler(changeAToolStripMenuItem_Click);
            // 
            // rememberPasswordToolStripMenuItem
            // 
            rememberPasswordToolStripMenuItem.Name = "rememberPasswordToolStripMenuItem";
            rememberPasswordToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            rememberPasswordToolStripMenuItem.Text = "Remember Password";
            rememberPasswordToolStripMenuItem.Click += new System.EventHandler(rememberPasswordToolStripMenuItem_Click);
            // 
            // forgetPasswordToolStripMenuItem
            // 
            forgetPasswordToolStripMenuItem.Name = "forgetPasswordToolStripMenuItem";
            forgetPasswordToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            forgetPasswordToolStripMenuItem.Text = "Forget Password";
            forgetPasswordToolStripMenuItem.Click += new System.EventHandler(forgetPasswordToolStripMenuItem_Click);
            // 
            // SplitContainerMain
            // 
            SplitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            SplitContainerMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            SplitContainerMain.IsSplitterFixed = true;
            SplitContainerMain.Location = new System.Drawing.Point(0, 24);
            SplitContainerMain.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            SplitContainerMain.Name = "SplitContainerMain";
            // 
            // SplitContainerMain.Panel1
            // 
            SplitContainerMain.Panel1.Controls.Add(SplitContainerLeft);
            // 
            // SplitContainerMain.Panel2
            // 
            SplitContainerMain.Panel2.BackColor = System.Drawing.Color.Silver;
            SplitContainerMain.Panel2.Controls.Add(panelStatusBar);
            SplitContainerMain.Size = new System.Drawing.Size(1008, 757);
            SplitContainerMain.SplitterDistance = 130;
            SplitContainerMain.SplitterWidth = 1;
            SplitContainerMain.TabIndex = 0;
            // 
            // SplitContainerLeft
            // 
            SplitContainerLeft.BackColor = System.Drawing.Color.FromArgb(88, 88, 88);
            SplitContainerLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            SplitContainerLeft.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            SplitContainerLeft.IsSplitterFixed = true;
            SplitContainerLeft.Location = new System.Drawing.Point(0, 0);
            SplitContainerLeft.Name = "SplitContainerLeft";
            SplitContainerLeft.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SplitContainerLeft.Panel1
            // 
            SplitContainerLeft.Panel1.Controls.Add(btnDiscLogo);
            SplitContainerLeft.Panel1.Controls.Add(panelGlobalStatus);
            SplitContainerLeft.Panel1.Controls.Add(btnConnect);
            SplitContainerLeft.Panel1.Controls.Add(labelLinkStatus);
            SplitContainerLeft.Panel1.Controls.Add(labelModel);
            SplitContainerLeft.Panel1.Controls.Add(panelConnect1);
            SplitContainerLeft.Panel1.Controls.Add(panelConnect2);
            SplitContainerLeft.Panel1MinSize = 165;
            // 
            // SplitContainerLeft.Panel2
            // 
            SplitContainerLeft.Panel2.Controls.Add(panelSideButtons);
            SplitContainerLeft.Size = new System.Drawing.Size(130, 757);
            SplitContainerLeft.SplitterDistance = 165;
            SplitContainerLeft.SplitterWidth = 1;
            SplitContainerLeft.TabIndex = 0;
            // 
            // btnDiscLogo
            // 
            btnDiscLogo.BackColor = System.Drawing.Color.Transparent;
            btnDiscLogo.FlatAppearance.BorderSize = 0;
            btnDiscLogo.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            btnDiscLogo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(90, 90, 90);
            btnDiscLogo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnDiscLogo.ForeColor = System.Drawing.Color.LightGray;
            btnDiscLogo.Image = TelteTor.Properties.Resources.lupa_small;
            btnDiscLogo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnDiscLogo.Location = new System.Drawing.Point(10, 113);
            btnDiscLogo.Name = "btnDiscLogo";
            btnDiscLogo.Size = new System.Drawing.Size(110, 23);
            btnDiscLogo.TabIndex = 1;
            btnDiscLogo.TabStop = false;
            btnDiscLogo.Text = "Search Devices";
            btnDiscLogo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnDiscLogo.UseVisualStyleBackColor = false;
            btnDiscLogo.Click += new System.EventHandler(btnDiscLogo_Click);
            // 
            // panelGlobalStatus
            // 
            panelGlobalStatus.Controls.Add(labelEMG);
            panelGlobalStatus.Controls.Add(labelDIS);
            panelGlobalStatus.Controls.Add(labelFLT);
            panelGlobalStatus.Dock = System.Windows.Forms.DockStyle.Top;
            panelGlobalStatus.Location = new System.Drawing.Point(0, 0);
            panelGlobalStatus.Margin = new System.Windows.Forms.Padding(0);
            panelGlobalStatus.Name = "panelGlobalStatus";
            panelGlobalStatus.Size = new System.Drawing.Size(130, 25);
            panelGlobalStatus.TabIndex = 3;
            // 
            // labelEMG
            // 
            labelEMG.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            labelEMG.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            labelEMG.ForeColor = System.Drawing.Color.Gray;
            labelEMG.Location = new System.Drawing.Point(2, 5);
            labelEMG.Name = "labelEMG";
            labelEMG.Size = new System.Drawing.Size(42, 15);
            labelEMG.TabIndex = 0;
            labelEMG.Text = "EMG";
            labelEMG.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelDIS
            // 
            labelDIS.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            labelDIS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            labelDIS.ForeColor = System.Drawing.Color.Gray;
            labelDIS.Location = new System.Drawing.Point(86, 5);
            labelDIS.Name = "labelDIS";
            labelDIS.Size = new System.Drawing.Size(42, 15);
            labelDIS.TabIndex = 0;
            labelDIS.Text = "DIS";
            labelDIS.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelFLT
            // 
            labelFLT.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            labelFLT.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            labelFLT.ForeColor = System.Drawing.Color.Gray;
            labelFLT.Location = new System.Drawing.Point(44, 5);
            labelFLT.Name = "labelFLT";
            labelFLT.Size = new System.Drawing.Size(42, 15);
            labelFLT.TabIndex = 0;
            labelFLT.Text = "FLT";
            labelFLT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnConnect
            // 
            btnConnect.BackColor = System.Drawing.Color.DarkGray;
            btnConnect.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            btnConnect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnConnect.Location = new System.Drawing.Point(21, 136);
            btnConnect.Margin = new System.Windows.Forms.Padding(2);
            btnConnect.Name = "btnConnect";
            btnConnect.Size = new System.Drawing.Size(88, 23);
            btnConnect.TabIndex = 1;
            btnConnect.TabStop = false;
            btnConnect.Text = "Connect";
            btnConnect.UseVisualStyleBackColor = false;
            btnConnect.Click += new System.EventHandler(btnConnect_Click);
            // 
            // labelLinkStatus
            // 
            labelLinkStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            labelLinkStatus.ForeColor = System.Drawing.Color.DarkRed;
            labelLinkStatus.Location = new System.Drawing.Point(3, 50);
            labelLinkStatus.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            labelLinkStatus.Name = "labelLinkStatus";
            labelLinkStatus.Size = new System.Drawing.Size(124, 16);
            labelLinkStatus.TabIndex = 2;
            labelLinkStatus.Text = "Not connected";
            labelLinkStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelModel
            // 
            labelModel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            labelModel.ForeColor = System.Drawing.Color.PapayaWhip;
            labelModel.Location = new System.Drawing.Point(5, 29);
            labelModel.Name = "labelModel";
            labelModel.Size = new System.Drawing.Size(120, 18);
            labelModel.TabIndex = 6;
            labelModel.Text = "CALLAVIA";
            labelModel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            labelModel.Visible = false;
            // 
            // panelConnect1
            // 
            panelConnect1.Controls.Add(textIpAddr);
            panelConnect1.Location = new System.Drawing.Point(2, 67);
            panelConnect1.Name = "panelConnect1";
            panelConnect1.Size = new System.Drawing.Size(126, 40);
            panelConnect1.TabIndex = 4;
            // 
            // textIpAddr
            // 
            textIpAddr.BackColor = System.Drawing.Color.LightGray;
            textIpAddr.Location = new System.Drawing.Point(13, 4);
            textIpAddr.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            textIpAddr.MaxLength = 32;
            textIpAddr.Name = "textIpAddr";
            textIpAddr.Size = new System.Drawing.Size(100, 20);
            textIpAddr.TabIndex = 0;
            textIpAddr.TabStop = false;
            textIpAddr.Text = "192.168.0.9";
            textIpAddr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            textIpAddr.TextChanged += new System.EventHandler(textIpAddr_TextChanged);
            textIpAddr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(textIpAddr_KeyPress);
            // 
            // panelConnect2
            // 
            panelConnect2.Controls.Add(labelApVer);
            panelConnect2.Controls.Add(labelIpAddr);
            panelConnect2.Location = new System.Drawing.Point(2, 67);
            panelConnect2.Name = "panelConnect2";
            panelConnect2.Size = new System.Drawing.Size(126, 44);
            panelConnect2.TabIndex = 3;
            panelConnect2.Visible = false;
            // 
            // labelApVer
            // 
            labelApVer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            labelApVer.ForeColor = System.Drawing.Color.DarkGray;
            labelApVer.Location = new System.Drawing.Point(0, 22);
            labelApVer.Name = "labelApVer";
            labelApVer.Size = new System.Drawing.Size(126, 18);
            labelApVer.TabIndex = 1;
            labelApVer.Text = "Fw: v00.00.00.00";
            labelApVer.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelIpAddr
            // 
            labelIpAddr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            labelIpAddr.ForeColor = System.Drawing.Color.DarkGray;
            labelIpAddr.Location = new System.Drawing.Point(0, 2);
            labelIpAddr.Name = "labelIpAddr";
            labelIpAddr.Size = new System.Drawing.Size(126, 18);
            labelIpAddr.TabIndex = 0;
            labelIpAddr.Text = "IP: 192.168.000.009";
            labelIpAddr.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panelSideButtons
            // 
            panelSideButtons.Controls.Add(btnDSPConfig);
            panelSideButtons.Controls.Add(btnLogs);
            panelSideButtons.Controls.Add(btnPrioNet);
            panelSideButtons.Controls.Add(btnPower);
            panelSideButtons.Controls.Add(btnGpioPort);
            panelSideButtons.Controls.Add(btnDevice);
            panelSideButtons.Controls.Add(btnTest);
            panelSideButtons.Controls.Add(btnAudio);
            panelSideButtons.Controls.Add(btnAcsiNet);
            panelSideButtons.Controls.Add(btnAudioMonitor);
            panelSideButtons.Controls.Add(btnEthMonitor);
            panelSideButtons.Controls.Add(btnAesDebug);
            panelSideButtons.Controls.Add(btnFactoryTools);
            panelSideButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            panelSideButtons.Location = new System.Drawing.Point(0, 0);
            panelSideButtons.Name = "panelSideButtons";
            panelSideButtons.Size = new System.Drawing.Size(130, 591);
            panelSideButtons.TabIndex = 1;
            // 
            // btnDSPConfig
            // 
            btnDSPConfig.BackColor = System.Drawing.Color.Gray;
            btnDSPConfig.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            btnDSPConfig.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnDSPConfig.ForeColor = System.Drawing.Color.White;
            btnDSPConfig.Location = new System.Drawing.Point(3, 63);
            btnDSPConfig.Margin = new System.Windows.Forms.Padding(2);
            btnDSPConfig.Name = "btnDSPConfig";
            btnDSPConfig.Size = new System.Drawing.Size(124, 27);
            btnDSPConfig.TabIndex = 4;
            btnDSPConfig.Text = "DSP Config";
            btnDSPConfig.UseVisualStyleBackColor = false;
            btnDSPConfig.Click += new System.EventHandler(ChangeFormButtonPressed);
            // 
            // btnLogs
            // 
            btnLogs.BackColor = System.Drawing.Color.Gray;
            btnLogs.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            btnLogs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnLogs.ForeColor = System.Drawing.Color.White;
            btnLogs.Location = new System.Drawing.Point(3, 259);
            btnLogs.Margin = new System.Windows.Forms.Padding(2);
            btnLogs.Name = "btnLogs";
            btnLogs.Size = new System.Drawing.Size(124, 27);
            btnLogs.TabIndex = 9;
            btnLogs.Text = "Log Viewer";
            btnLogs.UseVisualStyleBackColor = false;
            btnLogs.Click += new System.EventHandler(ChangeFormButtonPressed);
            // 
            // btnPower
            // 
            btnPower.BackColor = System.Drawing.Color.Gray;
            btnPower.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            btnPower.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnPower.ForeColor = System.Drawing.Color.White;
            btnPower.Location = new System.Drawing.Point(3, 147);
            btnPower.Margin = new System.Windows.Forms.Padding(2);
            btnPower.Name = "btnPower";
            btnPower.Size = new System.Drawing.Size(124, 27);
            btnPower.TabIndex = 14;
            btnPower.Text = "Power Config";
            btnPower.UseVisualStyleBackColor = false;
            btnPower.Click += new System.EventHandler(ChangeFormButtonPressed);
            // 
            // btnPrioNet
            // 
            btnPrioNet.BackColor = System.Drawing.Color.Gray;
            btnPrioNet.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            btnPrioNet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnPrioNet.ForeColor = System.Drawing.Color.White;
            btnPrioNet.Location = new System.Drawing.Point(3, 175);
            btnPrioNet.Margin = new System.Windows.Forms.Padding(2);
            btnPrioNet.Name = "btnPrioNet";
            btnPrioNet.Size = new System.Drawing.Size(124, 27);
            btnPrioNet.TabIndex = 15;
            btnPrioNet.Text = "PrioNet Config";
            btnPrioNet.UseVisualStyleBackColor = false;
            btnPrioNet.Click += new System.EventHandler(ChangeFormButtonPressed);
            // 
            // btnGpioPort
            // 
            btnGpioPort.BackColor = System.Drawing.Color.Gray;
            btnGpioPort.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            btnGpioPort.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnGpioPort.ForeColor = System.Drawing.Color.White;
            btnGpioPort.Location = new System.Drawing.Point(3, 119);
            btnGpioPort.Margin = new System.Windows.Forms.Padding(2);
            btnGpioPort.Name = "btnGpioPort";
            btnGpioPort.Size = new System.Drawing.Size(124, 27);
            btnGpioPort.TabIndex = 7;
            btnGpioPort.Text = "I/O Ports";
            btnGpioPort.UseVisualStyleBackColor = false;
            btnGpioPort.Click += new System.EventHandler(ChangeFormButtonPressed);
            // 
            // btnDevice
            // 
            btnDevice.BackColor = System.Drawing.Color.Gray;
            btnDevice.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            btnDevice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnDevice.ForeColor = System.Drawing.Color.White;
            btnDevice.Location = new System.Drawing.Point(3, 7);
            btnDevice.Margin = new System.Windows.Forms.Padding(2);
            btnDevice.Name = "btnDevice";
            btnDevice.Size = new System.Drawing.Size(124, 27);
            btnDevice.TabIndex = 2;
            btnDevice.Text = "Device";
            btnDevice.UseVisualStyleBackColor = false;
            btnDevice.Click += new System.EventHandler(ChangeFormButtonPressed);
            // 
            // btnTest
            // 
            btnTest.BackColor = System.Drawing.Color.Gray;
            btnTest.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            btnTest.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnTest.ForeColor = System.Drawing.Color.White;
            btnTest.Location = new System.Drawing.Point(3, 369);
            btnTest.Margin = new System.Windows.Forms.Padding(2);
            btnTest.Name = "btnTest";
            btnTest.Size = new System.Drawing.Size(124, 27);
            btnTest.TabIndex = 13;
            btnTest.Text = "Test";
            btnTest.UseVisualStyleBackColor = false;
            btnTest.Visible = false;
            btnTest.Click += new System.EventHandler(ChangeFormButtonPressed);
            // 
            // btnAudio
            // 
            btnAudio.BackColor = System.Drawing.Color.Gray;
            btnAudio.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            btnAudio.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnAudio.ForeColor = System.Drawing.Color.White;
            btnAudio.Location = new System.Drawing.Point(3, 35);
            btnAudio.Margin = new System.Windows.Forms.Padding(2);
            btnAudio.Name = "btnAudio";
            btnAudio.Size = new System.Drawing.Size(124, 27);
            btnAudio.TabIndex = 3;
            btnAudio.Text = "Audio Config";
            btnAudio.UseVisualStyleBackColor = false;
            btnAudio.Click += new System.EventHandler(ChangeFormButtonPressed);
            // 
            // btnAcsiNet
            // 
            btnAcsiNet.BackColor = System.Drawing.Color.Gray;
            btnAcsiNet.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            btnAcsiNet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnAcsiNet.ForeColor = System.Drawing.Color.White;
            btnAcsiNet.Location = new System.Drawing.Point(3, 91);
            btnAcsiNet.Margin = new System.Windows.Forms.Padding(2);
            btnAcsiNet.Name = "btnAcsiNet";
            btnAcsiNet.Size = new System.Drawing.Size(124, 27);
            btnAcsiNet.TabIndex = 5;
            btnAcsiNet.Text = "ACSI && ACSINet";
            btnAcsiNet.UseVisualStyleBackColor = false;
            btnAcsiNet.Click += new System.EventHandler(ChangeFormButtonPressed);
            // 
            // btnAudioMonitor
            // 
            btnAudioMonitor.BackColor = System.Drawing.Color.Gray;
            btnAudioMonitor.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            btnAudioMonitor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnAudioMonitor.ForeColor = System.Drawing.Color.White;
            btnAudioMonitor.Location = new System.Drawing.Point(3, 203);
            btnAudioMonitor.Margin = new System.Windows.Forms.Padding(2);
            btnAudioMonitor.Name = "btnAudioMonitor";
            btnAudioMonitor.Size = new System.Drawing.Size(124, 27);
            btnAudioMonitor.TabIndex = 8;
            btnAudioMonitor.Text = "AES67 Module";
            btnAudioMonitor.UseVisualStyleBackColor = false;
            btnAudioMonitor.Click += new System.EventHandler(ChangeFormButtonPressed);
            // 
            // btnEthMonitor
            // 
            btnEthMonitor.BackColor = System.Drawing.Color.Gray;
            btnEthMonitor.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            btnEthMonitor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnEthMonitor.ForeColor = System.Drawing.Color.White;
            btnEthMonitor.Location = new System.Drawing.Point(3, 231);
            btnEthMonitor.Margin = new System.Windows.Forms.Padding(2);
            btnEthMonitor.Name = "btnEthMonitor";
            btnEthMonitor.Size = new System.Drawing.Size(124, 27);
            btnEthMonitor.TabIndex = 12;
            btnEthMonitor.Text = "Ethernet Monitor";
            btnEthMonitor.UseVisualStyleBackColor = false;
            btnEthMonitor.Click += new System.EventHandler(ChangeFormButtonPressed);
            // 
            // btnAesDebug
            // 
            btnAesDebug.BackColor = System.Drawing.Color.Gray;
            btnAesDebug.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            btnAesDebug.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnAesDebug.ForeColor = System.Drawing.Color.White;
            btnAesDebug.Location = new System.Drawing.Point(3, 341);
            btnAesDebug.Margin = new System.Windows.Forms.Padding(2);
            btnAesDebug.Name = "btnAesDebug";
            btnAesDebug.Size = new System.Drawing.Size(124, 27);
            btnAesDebug.TabIndex = 11;
            btnAesDebug.Text = "AES67 Debug";
            btnAesDebug.UseVisualStyleBackColor = false;
            btnAesDebug.Visible = false;
            btnAesDebug.Click += new System.EventHandler(ChangeFormButtonPressed);
            // 
            // btnFactoryTools
            // 
            btnFactoryTools.BackColor = System.Drawing.Color.Gray;
            btnFactoryTools.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            btnFactoryTools.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            btnFactoryTools.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnFactoryTools.ForeColor = System.Drawing.Color.White;
            btnFactoryTools.Image = TelteTor.Properties.Resources.small_meldarel_logo_16x16_gray;
            btnFactoryTools.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnFactoryTools.Location = new System.Drawing.Point(3, 313);
            btnFactoryTools.Margin = new System.Windows.Forms.Padding(2);
            btnFactoryTools.Name = "btnFactoryTools";
            btnFactoryTools.Size = new System.Drawing.Size(124, 27);
            btnFactoryTools.TabIndex = 10;
            btnFactoryTools.Text = " Factory Tools";
            btnFactoryTools.UseVisualStyleBackColor = false;
            btnFactoryTools.Visible = false;
            btnFactoryTools.Click += new System.EventHandler(ChangeFormButtonPressed);
            // 
            // panelStatusBar
            // 
            panelStatusBar.Controls.Add(labelSafeMode);
            panelStatusBar.Location = new System.Drawing.Point(201, 5);
            panelStatusBar.Margin = new System.Windows.Forms.Padding(0);
            panelStatusBar.Name = "panelStatusBar";
            panelStatusBar.Size = new System.Drawing.Size(461, 20);
            panelStatusBar.TabIndex = 2;
            panelStatusBar.Visible = false;
            // 
            // labelSafeMode
            // 
            labelSafeMode.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            labelSafeMode.AutoSize = true;
            labelSafeMode.ForeColor = System.Drawing.Color.DimGray;
            labelSafeMode.Location = new System.Drawing.Point(37, 3);
            labelSafeMode.Name = "labelSafeMode";
            labelSafeMode.Size = new System.Drawing.Size(157, 13);
            labelSafeMode.TabIndex = 1;
            labelSafeMode.Text = "ERROR: device is in safe mode";
            labelSafeMode.Visible = false;
            // 
            // timer1
            // 
            timer1.Enabled = true;
            timer1.Interval = 500;
            timer1.Tick += new System.EventHandler(timer1_Tick);
            // 
            // MainForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.DimGray;
            ClientSize = new System.Drawing.Size(1008, 781);
            Controls.Add(SplitContainerMain);
            Controls.Add(menuStripTop);
            DoubleBuffered = true;
            Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            ForeColor = System.Drawing.Color.Black;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            IsMdiContainer = true;
            MainMenuStrip = menuStripTop;
            Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            MinimumSize = new System.Drawing.Size(900, 814);
            Name = "MainForm";
            Text = "CALLAVIA Config Tool";
            Shown += new System.EventHandler(MainForm_Shown);
            menuStripTop.ResumeLayout(false);
            menuStripTop.PerformLayout();
            SplitContainerMain.Panel1.ResumeLayout(false);
            SplitContainerMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)SplitContainerMain).EndInit();
            SplitContainerMain.ResumeLayout(false);
            SplitContainerLeft.Panel1.ResumeLayout(false);
            SplitContainerLeft.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)SplitContainerLeft).EndInit();
            SplitContainerLeft.ResumeLayout(false);
            panelGlobalStatus.ResumeLayout(false);
            panelConnect1.ResumeLayout(false);
            panelConnect1.PerformLayout();
            panelConnect2.ResumeLayout(false);
            panelSideButtons.ResumeLayout(false);
            panelStatusBar.ResumeLayout(false);
            panelStatusBar.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
