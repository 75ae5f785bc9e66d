/*
 * Shows and edits one receive stream's settings: the enable flag, stream ID, channel, multicast IP
 * address and port. The committed values live in private fields, and UpdateValues copies them into
 * the child controls. Setting EditModeActive true lets the user edit; setting it false copies the
 * child values back into the fields if any of them changed. A nonzero stream ID sets the IP
 * address and resets the port to the default, while entering an IP or a non-default port sets the
 * stream ID to zero, meaning the address was entered by hand.
 */
using BelraRo;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TellaLia.CustomControls {
 public class meldarelRxStreamControl : UserControl {
  #region Fields
  private bool _readOnly;
  private bool _editMode;
  private bool _gotChanges;
  /// <summary>
  /// Set while code itself writes to the child controls, so the change handlers ignore those writes
  /// instead of reacting to them.
  /// </summary>
  private bool _auto;
  private bool _advancedMode;
  private bool _rxEnabled;
  private IContainer components;
  private meldarelNumControl meldarelNumChannel;
  private meldarelNumControl meldarelNumStreamId;
  private meldarelTextControl meldarelTextIPAddress;
  private meldarelNumControl meldarelNumPort;
  private meldarelCheckControl meldarelCheckRxEnabled;
  /// <summary>
  /// Committed values: the child controls show these outside edit mode.
  /// </summary>
  private string _ipAddr = "239.1.1.200";
  private ushort _streamId = 1;
  private byte _channelNum = 1;
  private ushort _port = callavia_device.AES67_DEFAULT_UDP_PORT;
  #endregion

  public meldarelRxStreamControl() {
   InitializeComponent();
   // Only these three children are cross-linked; the channel and enable checkbox have no handlers.
   meldarelNumStreamId.ValueChanged += MeldarelNumStreamId_ValueChanged;
   meldarelNumPort.ValueChanged += MeldarelNumPort_ValueChanged;
   meldarelTextIPAddress.TextChanged += MeldarelTextIPAddress_TextChanged;
  }
  [Browsable(true)]
  public bool ReadOnly {
   get { return _readOnly; }
   set {
    _readOnly = value;
    // Entering read-only also drops edit mode, so the panel shows committed values.
    if (_readOnly) _editMode = false;
    UpdateValues();
   }
  }
  [Browsable(false)]
  public bool EditModeActive {
   get { return _editMode; }
   set {
    // Ignored while read-only or unchanged, so repeating false does not commit again.
    if (_readOnly || _editMode == value) return;
    _editMode = value;
    // Starting an edit clears this control's own flag; the child controls track their own edits,
    // which GotChanges also checks.
    if (_editMode) _gotChanges = false;
    else {
     // Without changes the fields stay as they were, and UpdateValues below writes them back over
     // whatever the children show.
     if (GotChanges) {
      _rxEnabled = meldarelCheckRxEnabled.Checked;
      _streamId = (byte)meldarelNumStreamId.Value;
      _channelNum = (byte)meldarelNumChannel.Value;
      _port = (ushort)meldarelNumPort.Value;
      _ipAddr = meldarelTextIPAddress.ValueText;
     }
    }
    UpdateValues();
   }
  }
  [Browsable(false)]
  public bool AdvancedMode {
   get { return _advancedMode; }
   set {
    if (_advancedMode == value) return;
    _advancedMode = value;
    UpdateValues();
   }
  }
  [Browsable(false)]
  public bool GotChanges {
   get {
    if (_gotChanges) return true;
    if (meldarelCheckRxEnabled.GotChanges) return true;
    if (meldarelNumStreamId.GotChanges) return true;
    if (meldarelNumChannel.GotChanges) return true;
    if (meldarelTextIPAddress.GotChanges) return true;
    if (meldarelNumPort.GotChanges) return true;
    return false;
   }
  }
  [Browsable(true)]
  public bool RxEnabled {
   get { return _rxEnabled; }
   set {
    _rxEnabled = value;
    UpdateValues();
   }
  }
  [Browsable(false)]
  public ushort StreamId {
   get { return _streamId; }
   set {
    _streamId = value;
    UpdateValues();
   }
  }
  [Browsable(false)]
  public byte ChannelNum {
   get { return _channelNum; }
   set {
    _channelNum = value;
    UpdateValues();
   }
  }
  [Browsable(false)]
  public string IPAddress {
   get { return _ipAddr; }
   set {
    _ipAddr = value;
    UpdateValues();
   }
  }
  [Browsable(false)]
  public ushort Port {
   get { return _port; }
   set {
    _port = value;
    UpdateValues();
   }
  }
  [Browsable(false)]
  public Color RxColor {
   set {
    meldarelNumChannel.LabelValueColor = value;
    meldarelNumStreamId.LabelValueColor = value;
    meldarelTextIPAddress.LabelValueColor = value;
    meldarelNumPort.LabelValueColor = value;
   }
  }
  /// <summary>
  /// Example: picking stream ID 5 writes the address converted from 5 and the default port; _auto
  /// keeps those writes from reaching the IP and port handlers, which would reset the stream ID to
  /// 0.
  /// </summary>
  private void MeldarelNumStreamId_ValueChanged(object sender, EventArgs e) {
   if (_auto) return;
   _auto = true;
   _streamId = (ushort)meldarelNumStreamId.Value;
   meldarelTextIPAddress.ValueText = callavia_device.ConvertStreamIdToIpAddress(_streamId);
   meldarelNumPort.Value = callavia_device.AES67_DEFAULT_UDP_PORT;
   _gotChanges = true;
   _auto = false;
   UpdateValues();
  }
  private void MeldarelTextIPAddress_TextChanged(object sender, EventArgs e) {
   if (_auto) return;
   _auto = true;
   _ipAddr = meldarelTextIPAddress.ValueText;
   // Zero marks a hand-entered address, which UpdateValues shows in gray.
   _streamId = 0;
   meldarelNumStreamId.Value = 0;
   _auto = false;
   UpdateValues();
  }
  private void MeldarelNumPort_ValueChanged(object sender, EventArgs e) {
   if (_auto) return;
   // A return to the default port leaves the stream ID alone, because that port is what a stream
   // ID implies anyway.
   if (meldarelNumPort.Value != callavia_device.AES67_DEFAULT_UDP_PORT) {
    _auto = true;
    _port = (ushort)meldarelNumPort.Value;
    _streamId = 0;
    meldarelNumStreamId.Value = 0;
    _auto = false;
    UpdateValues();
   }
  }
  private void UpdateValues() {
   SuspendLayout();
   _auto = true;
   meldarelNumStreamId.EditModeActive = _editMode;
   meldarelCheckRxEnabled.EditModeActive = _editMode;
   meldarelNumChannel.EditModeActive = _editMode;
   // Port and IP can be edited only in advanced mode.
   meldarelNumPort.EditModeActive = _editMode && _advancedMode;
   meldarelTextIPAddress.EditModeActive = _editMode && _advancedMode;
   meldarelNumStreamId.TextValueColor = (_streamId == 0) ? Color.Gray : Color.Black;
   // In edit mode the children keep the user's values; only the edit state and colour are
   // refreshed.
   if (!_editMode) {
    meldarelNumStreamId.Value = _streamId;
    meldarelCheckRxEnabled.Checked = _rxEnabled;
    meldarelNumChannel.Value = _channelNum;
    meldarelNumPort.Value = _port;
    meldarelTextIPAddress.ValueText = _ipAddr;
    // A nonzero stream ID replaces the stored IP and port with the derived ones, so _ipAddr and
    // _port are shown only when the ID is 0.
    if (_streamId != 0) {
     meldarelTextIPAddress.ValueText = callavia_device.ConvertStreamIdToIpAddress(_streamId);
     meldarelNumPort.Value = callavia_device.AES67_DEFAULT_UDP_PORT;
    }
   }
   _auto = false;
   ResumeLayout();
  }
  protected override void Dispose(bool disposing) {
   // Disposing the components container also disposes anything registered in it; the child
   // controls are disposed by the base class as members of Controls.
   if (disposing && (components != null)) {
    components.Dispose();
   }
   base.Dispose(disposing);
  }
  #region Component Designer generated code
  private void InitializeComponent() {
   this.meldarelNumChannel = new TellaLia.meldarelNumControl();
   this.meldarelNumStreamId = new TellaLia.meldarelNumControl();
   this.meldarelTextIPAddress = new TellaLia.meldarelTextControl();
   this.meldarelNumPort = new TellaLia.meldarelNumControl();
   this.meldarelCheckRxEnabled = new TellaLia.meldarelCheckControl();
   this.SuspendLayout();
   // 
   // meldarelNumChannel
   // 
   this.meldarelNumChannel.EditModeActive = false;
   this.meldarelNumChannel.ForeColor = System.Drawing.SystemColors.WindowText;
   this.meldarelNumChannel.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
   this.meldarelNumChannel.LabelValueColor = System.Drawing.SystemColors.WindowText;
   this.meldarelNumChannel.Location = new System.Drawing.Point(2, 50);
   this.meldarelNumChannel.Margin = new System.Windows.Forms.Padding(0);
   this.meldarelNumChannel.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
   this.meldarelNumChannel.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
   this.meldarelNumChannel.MinimumSize = new System.Drawing.Size(70, 12);
   this.meldarelNumChannel.Name = "meldarelNumChannel";
   this.meldarelNumChannel.ReadOnly = false;
   this.meldarelNumChannel.Size = new System.Drawing.Size(190, 23);
   this.meldarelNumChannel.TabIndex = 2;
   this.meldarelNumChannel.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
   this.meldarelNumChannel.TextValueColor = System.Drawing.SystemColors.WindowText;
   this.meldarelNumChannel.TitleText = "Channel:";
   this.meldarelNumChannel.TitleWidth = 125;
   this.meldarelNumChannel.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
   // 
   // meldarelNumStreamId
   // 
   this.meldarelNumStreamId.EditModeActive = false;
   this.meldarelNumStreamId.ForeColor = System.Drawing.SystemColors.WindowText;
   this.meldarelNumStreamId.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
   this.meldarelNumStreamId.LabelValueColor = System.Drawing.SystemColors.WindowText;
   this.meldarelNumStreamId.Location = new System.Drawing.Point(2, 27);
   this.meldarelNumStreamId.Margin = new System.Windows.Forms.Padding(0);
   this.meldarelNumStreamId.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
   this.meldarelNumStreamId.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
   this.meldarelNumStreamId.MinimumSize = new System.Drawing.Size(70, 12);
   this.meldarelNumStreamId.Name = "meldarelNumStreamId";
   this.meldarelNumStreamId.ReadOnly = false;
   this.meldarelNumStreamId.Size = new System.Drawing.Size(190, 23);
   this.meldarelNumStreamId.TabIndex = 1;
   this.meldarelNumStreamId.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
   this.meldarelNumStreamId.TextValueColor = System.Drawing.SystemColors.WindowText;
   this.meldarelNumStreamId.TitleText = "Stream ID (bundle):";
   this.meldarelNumStreamId.TitleWidth = 125;
   this.meldarelNumStreamId.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
   // 
   // meldarelTextIPAddress
   // 
   this.meldarelTextIPAddress.EditModeActive = false;
   this.meldarelTextIPAddress.LabelValueColor = System.Drawing.SystemColors.ControlText;
   this.meldarelTextIPAddress.Location = new System.Drawing.Point(2, 73);
   this.meldarelTextIPAddress.Margin = new System.Windows.Forms.Padding(0);
   this.meldarelTextIPAddress.MaxLength = 32767;
   this.meldarelTextIPAddress.MinimumSize = new System.Drawing.Size(70, 12);
   this.meldarelTextIPAddress.Name = "meldarelTextIPAddress";
   this.meldarelTextIPAddress.ReadOnly = false;
   this.meldarelTextIPAddress.Size = new System.Drawing.Size(244, 23);
   this.meldarelTextIPAddress.TabIndex = 3;
   this.meldarelTextIPAddress.TitleText = "IP Address:";
   this.meldarelTextIPAddress.TitleWidth = 125;
   this.meldarelTextIPAddress.Validation = TellaLia.meldarelTextControl.ValidationMode.IpMulticast;
   this.meldarelTextIPAddress.ValueText = "239.0.1.123";
   // 
   // meldarelNumPort
   // 
   this.meldarelNumPort.EditModeActive = false;
   this.meldarelNumPort.ForeColor = System.Drawing.SystemColors.WindowText;
   this.meldarelNumPort.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
   this.meldarelNumPort.LabelValueColor = System.Drawing.SystemColors.WindowText;
   this.meldarelNumPort.Location = new System.Drawing.Point(2, 96);
   this.meldarelNumPort.Margin = new System.Windows.Forms.Padding(0);
   this.meldarelNumPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
   this.meldarelNumPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
   this.meldarelNumPort.MinimumSize = new System.Drawing.Size(70, 12);
   this.meldarelNumPort.Name = "meldarelNumPort";
   this.meldarelNumPort.ReadOnly = false;
   this.meldarelNumPort.Size = new System.Drawing.Size(190, 23);
   this.meldarelNumPort.TabIndex = 4;
   this.meldarelNumPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
   this.meldarelNumPort.TextValueColor = System.Drawing.SystemColors.WindowText;
   this.meldarelNumPort.TitleText = "Port:";
   this.meldarelNumPort.TitleWidth = 125;
   this.meldarelNumPort.Value = new decimal(new int[] {
            5004,
            0,
            0,
            0});
   // 
   // meldarelCheckRxEnabled
   // 
   this.meldarelCheckRxEnabled.Checked = false;
   this.meldarelCheckRxEnabled.EditModeActive = false;
   this.meldarelCheckRxEnabled.Location = new System.Drawing.Point(2, 4);
   this.meldarelCheckRxEnabled.Margin = new System.Windows.Forms.Padding(0);
   this.meldarelCheckRxEnabled.MinimumSize = new System.Drawing.Size(70, 12);
   this.meldarelCheckRxEnabled.Name = "meldarelCheckRxEnabled";
   this.meldarelCheckRxEnabled.ReadOnly = false;
   this.meldarelCheckRxEnabled.Size = new System.Drawing.Size(190, 23);
   this.meldarelCheckRxEnabled.TabIndex = 0;
   this.meldarelCheckRxEnabled.TitleText = "Rx Enabled:";
   this.meldarelCheckRxEnabled.TitleWidth = 125;
   // 
   // meldarelRxStreamControl
   // 
   this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
   this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
   this.BackColor = System.Drawing.Color.Silver;
   this.Controls.Add(this.meldarelCheckRxEnabled);
   this.Controls.Add(this.meldarelTextIPAddress);
   this.Controls.Add(this.meldarelNumPort);
   this.Controls.Add(this.meldarelNumChannel);
   this.Controls.Add(this.meldarelNumStreamId);
   this.MinimumSize = new System.Drawing.Size(225, 130);
   this.Name = "meldarelRxStreamControl";
   this.Size = new System.Drawing.Size(246, 130);
   this.ResumeLayout(false);
  }
  #endregion
 }
}
