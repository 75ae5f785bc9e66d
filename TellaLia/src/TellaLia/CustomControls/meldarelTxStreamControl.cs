/*
 * A settings panel for one transmit audio stream: the private fields hold the committed values,
 * and the child controls from the designer part hold what the user is editing. Setting any public
 * property stores the field and calls UpdateValues, which passes the edit-mode flags to the
 * children and, outside edit mode, copies the fields into them. Leaving edit mode with changes
 * copies the children back into the fields. The _auto flag is raised around programmatic writes so
 * the change handlers skip them. The handlers couple stream ID to address and port: picking an ID
 * fills in its derived address and the default port, while typing an address or a non-default port
 * resets the ID to 0.
 */
using TellaLia;
using BelraRo;

namespace TellaLia.CustomControls
{
    public partial class meldarelTxStreamControl : UserControl
    {
        //----------------------------------
        // VARIABLES
        //----------------------------------
        bool _readOnly = false;
        bool _editMode = false;
        bool _gotChanges;
        /// <summary>
        /// True while this class is writing to its own child controls; each change handler returns
        /// early when it is set, so those writes don't start another round of linked updates.
        /// </summary>
        bool _auto = false;
        bool _advancedMode = false;
        //
        bool _sapEnabled = false;
        bool _encryptEnabled = false;
        //
        bool _txEnabled = false;
        string _ipAddr = "239.1.1.200";
        ushort _streamId = 1;
        byte _channelNum = 1;
        ushort _port = callavia_device.AES67_DEFAULT_UDP_PORT;
        string _streamName = ToolConfig.GetBrandedText("Callavia audio");

        //----------------------------------
        // CONSTRUCTION
        //----------------------------------
        public meldarelTxStreamControl()
        {
            // The handlers are attached only after InitializeComponent, so the initial values set
            // by the designer part do not run them.
            InitializeComponent();
             //
            meldarelNumStreamId.ValueChanged += MeldarelNumStreamId_ValueChanged;
            meldarelTextIPAddress.TextChanged += MeldarelTextIPAddress_TextChanged;
            meldarelNumPort.ValueChanged += MeldarelNumPort_ValueChanged;
        }

        //----------------------------------
        // PROPERTIES
        //----------------------------------
        // READ-ONLY
        [System.ComponentModel.Browsable(true)]
        public bool ReadOnly
        {
            get { return _readOnly; }
            set
            {
                _readOnly = value;
                // Edit mode is switched off directly, bypassing the commit step in EditModeActive,
                // so UpdateValues then overwrites any uncommitted edits in the children with the
                // field values.
                if (_readOnly)
                    _editMode = false;
                UpdateValues();
            }
        }

        // EDIT MODE
        [System.ComponentModel.Browsable(false)]
        public bool EditModeActive
        {
            get { return _editMode; }
            set
            {
                // Ignored while read only or when the value is unchanged, so repeated sets neither
                // commit nor refresh.
                if (!_readOnly && _editMode != value)
                {
                    _editMode = value;
                    //exiting setup, clear changed -> reset all setting with current values
                    if (_editMode)
                        _gotChanges = false;
                    else if (GotChanges)
                    {
                        //all values stored inside controls
                        _txEnabled = meldarelCheckTxEnabled.Checked;
                        // The stream ID control is limited to 0..255 by the designer, so the byte
                        // cast keeps its value.
                        _streamId = (byte)meldarelNumStreamId.Value;
                        _channelNum = (byte)meldarelNumChannel.Value;
                        _port = (ushort)meldarelNumPort.Value;
                        _ipAddr = meldarelTextIPAddress.ValueText;
                        _encryptEnabled = meldarelCheckEncrypt.Checked;
                        _sapEnabled = meldarelCheckSAP.Checked;
                        // After this copy, UpdateValues writes the fields back; when the committed
                        // stream ID is nonzero, the derived address and default port replace
                        // whatever address and port were entered.
                        _streamName = meldarelTextName.ValueText;
                    }
                    //
                    UpdateValues();
                }
            }
        }

        // ADVANCED MODE
        [System.ComponentModel.Browsable(false)]
        public bool AdvancedMode
        {
            get { return _advancedMode; }
            set
            {
                if (_advancedMode != value)
                {
                    _advancedMode = value;
                    UpdateValues();
                }
            }
        }

        // CHANGES MADE
        [System.ComponentModel.Browsable(false)]
        public bool GotChanges
        {
            // True if the stream ID handler set the local flag or any child control reports its
            // own changes.
            get
            {
                if (_gotChanges)
                    return true;
                //
                if (meldarelCheckTxEnabled.GotChanges)
                    return true;
                //
                if (meldarelNumStreamId.GotChanges)
                    return true;
                if (meldarelNumChannel.GotChanges)
                    return true;
                if (meldarelTextIPAddress.GotChanges)
                    return true;
                if (meldarelNumPort.GotChanges)
                    return true;
                //
                if (meldarelCheckSAP.GotChanges)
                    return true;
                if (meldarelCheckEncrypt.GotChanges)
                    return true;
                //
                if (meldarelTextName.GotChanges)
                    return true;
                //
                return false;
            }
        }

        // TX ENABLED
        [System.ComponentModel.Browsable(true)]
        public bool TxEnabled
        {
            get { return _txEnabled; }
            // Each setter refreshes the children; in edit mode UpdateValues only refreshes edit
            // flags and colour, leaving the values being edited untouched.
            set { _txEnabled = value; UpdateValues(); }
        }

        // TX STREAM LABEL
        [System.ComponentModel.Browsable(false)]
        public string StreamName
        {
            get { return _streamName; }
            set { _streamName = value; UpdateValues(); }
        }

        // TX STREAM ID
        [System.ComponentModel.Browsable(false)]
        public ushort StreamId
        {
            get { return _streamId; }
            set { _streamId = value; UpdateValues(); }
        }

        // TX CHANNEL NUM
        [System.ComponentModel.Browsable(false)]
        public byte ChannelNum
        {
            get { return _channelNum; }
            set { _channelNum = value; UpdateValues(); }
        }

        // IP ADDRESS
        [System.ComponentModel.Browsable(false)]
        public string IPAddress
        {
            get { return _ipAddr; }
            set { _ipAddr = value; UpdateValues(); }
        }

        // SERVER PORT
        [System.ComponentModel.Browsable(false)]
        public ushort Port
        {
            get { return _port; }
            set { _port = value; UpdateValues(); }
        }

        // SAP ENABLED
        [System.ComponentModel.Browsable(false)]
        public bool SAP_tx_enabled
        {
            get { return _sapEnabled; }
            set { _sapEnabled = value; UpdateValues(); }
        }

        // ENCRYPTION ENABLED
        [System.ComponentModel.Browsable(false)]
        public bool EncryptEnabled
        {
            get { return _encryptEnabled; }
            set { _encryptEnabled = value; UpdateValues(); }
        }

        // TX COLOR
        [System.ComponentModel.Browsable(false)]
        public Color TxColor
        {
            // Write-only; it recolours the value labels of the five numeric and text controls, not
            // the check boxes.
            set
            {
                meldarelNumChannel.LabelValueColor = value;
                meldarelNumStreamId.LabelValueColor = value;
                meldarelTextIPAddress.LabelValueColor = value;
                meldarelNumPort.LabelValueColor = value;
                meldarelTextName.LabelValueColor = value;
            }
        }

        //----------------------------------
        // METHODS
        //----------------------------------
        // FORCE ENABLE
        public void ForceTxEnabledValue(bool value)
        {
            // The setter's UpdateValues only writes the check box outside edit mode, so the box is
            // also set here directly, under _auto because UpdateValues clears that flag when it
            // finishes.
            TxEnabled = value;
            _auto = true;
            meldarelCheckTxEnabled.Checked = value;
            _auto = false;
        }

        //----------------------------------
        // GUI FUNCTIONS
        //----------------------------------
        // meldarelNumStreamId - StreamId has been changed
        private void MeldarelNumStreamId_ValueChanged(object? sender, EventArgs e)
        {
            if (_auto)
                return;
            _auto = true;
            // Example: picking stream ID 5 sets the address to ConvertStreamIdToIpAddress(5) and
            // the port to the default; _auto keeps the address and port handlers from then zeroing
            // the ID again.
            _streamId = (ushort)meldarelNumStreamId.Value;
            //
            meldarelTextIPAddress.ValueText = callavia_device.ConvertStreamIdToIpAddress(_streamId);
            meldarelNumPort.Value = callavia_device.AES67_DEFAULT_UDP_PORT;
            _gotChanges = true;
            _auto = false;
            UpdateValues();
        }

        // meldarelTextIPAddress - IP address has been changed
        private void MeldarelTextIPAddress_TextChanged(object? sender, EventArgs e)
        {
            if (_auto)
                return;
            _auto = true;
            // A typed address detaches the stream from the ID scheme: setting the ID to 0 greys it
            // out and stops UpdateValues from replacing the address with a derived one.
            _ipAddr = meldarelTextIPAddress.ValueText;
            //
            _streamId = 0;
            meldarelNumStreamId.Value = 0;
            _auto = false;
            UpdateValues();
        }

        // meldarelNumPort - Port has been changed
        private void MeldarelNumPort_ValueChanged(object? sender, EventArgs e)
        {
            if (_auto)
                return;
            //
            if (meldarelNumPort.Value != callavia_device.AES67_DEFAULT_UDP_PORT)
            {
                _auto = true;
                _port = (ushort)meldarelNumPort.Value;
                _streamId = 0;
                meldarelNumStreamId.Value = 0;
                _auto = false;
                UpdateValues();
            }
        }

        //----------------------------------
        // INTERNALS
        //----------------------------------
        // pokes GUI based on current value
        private void UpdateValues()
        {
            //
            SuspendLayout();
            // Raised for the whole refresh so that writing values into the children does not run
            // the linked change handlers.
            _auto = true;
            //
            meldarelCheckTxEnabled.EditModeActive = _editMode;
            meldarelNumStreamId.EditModeActive = _editMode;
            meldarelNumChannel.EditModeActive = _editMode;
            // Port, address, SAP and encryption can be edited only in advanced mode; enable,
            // stream ID, channel and name can be edited in plain edit mode.
            meldarelNumPort.EditModeActive = _editMode && _advancedMode;
            meldarelTextIPAddress.EditModeActive = _editMode && AdvancedMode;
            meldarelCheckSAP.EditModeActive = _editMode && AdvancedMode;
            meldarelCheckEncrypt.EditModeActive = _editMode && AdvancedMode;
            meldarelTextName.EditModeActive= _editMode;
            //
            meldarelNumStreamId.TextValueColor = _streamId == 0 ? Color.Gray : Color.Black;
            //
            if (!_editMode)
            {
                meldarelCheckTxEnabled.Checked = _txEnabled;
                meldarelNumStreamId.Value = _streamId;
                meldarelNumChannel.Value = _channelNum;
                meldarelNumPort.Value = _port;
                meldarelTextIPAddress.ValueText = _ipAddr;
                meldarelCheckEncrypt.Checked = _encryptEnabled;
                //
                meldarelCheckSAP.Checked = _sapEnabled;
                meldarelTextName.ValueText = _streamName;
                //
                if (_streamId != 0)
                {
                    meldarelTextIPAddress.ValueText = callavia_device.ConvertStreamIdToIpAddress(_streamId);
                    meldarelNumPort.Value = callavia_device.AES67_DEFAULT_UDP_PORT;
                }
            }
            //
            _auto = false;
            // Paired with the SuspendLayout at the start, so the children are laid out once after
            // all values are set.
            ResumeLayout();
        }
    }
}
