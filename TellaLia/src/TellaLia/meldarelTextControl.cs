/*
 * A WinForms user control that shows a title label beside a value, which appears in a read-only
 * label or, in edit mode, in a text box. Property setters store state in private fields, then call
 * UpdateValues to push text and visibility into the child controls or UpdateLayout to reposition
 * them; the Load and Resize handlers also call UpdateLayout. While editing, each text box change
 * is copied back into the value. Hexadecimal text is then uppercased and trimmed. The value is
 * checked against the selected validation mode and coloured black or red, and it reaches
 * TextChanged subscribers only when valid.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net.Sockets;
using System.Net;
using System.Windows.Forms;

namespace TellaLia
{
    public partial class meldarelTextControl : UserControl
    {
        /// <summary>
        /// Selects which check IsCurrentTextValid applies; None is the first member, so an unset
        /// field means no validation.
        /// </summary>
        public enum ValidationMode
        {
            /// <summary>
            /// No validation.
            /// </summary>
            None,
            /// <summary>
            /// IPv4 addresses must be within 000.000.000.000 to 255.255.255.255.
            /// </summary>
            IpAddress,
            /// <summary>
            /// Must be within IPv4 multicast range 224.0.0.0 to 239.255.255.255.
            /// </summary>
            IpMulticast,
            /// <summary>
            /// Must only consist of chars 0-9 and A-F .
            /// </summary>
            Hexadecimal
        }

        public meldarelTextControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// True only while UpdateValues writes into the text box, so textBox1_TextChanged ignores
        /// those programmatic changes.
        /// </summary>
        private bool auto;
        private bool _editMode;
        private bool _readOnly;
        /// <summary>
        /// Set by the change handler on user input in edit mode and cleared each time edit mode is
        /// switched on.
        /// </summary>
        private bool _gotChanges;
        private ValidationMode _validation;
        private int _titleWidth = 70;
        private string _title = "Parameter:";
        private string _text = "<value>";

        public event EventHandler? _onTextChanged;

        private void meldarelTextControl_Resize(object sender, EventArgs e)
        {
            UpdateLayout();
        }

        private void meldarelTextControl_Load(object sender, EventArgs e)
        {
            UpdateLayout();
        }

        /// <summary>
        /// Subscriptions go to _onTextChanged, which is raised only for user edits that pass
        /// validation, not for every change of the inner text box.
        /// </summary>
        public event EventHandler? TextChanged
        {
            add { _onTextChanged += value; }
            remove { _onTextChanged -= value; }
        }

        [Browsable(true)]
        public bool ReadOnly
        {
            get { return _readOnly; }
            // Turning read-only on also leaves edit mode so the label is shown again; turning it
            // off does not re-enter edit mode.
            set
            {
                _readOnly = value;
                if (_readOnly)
                {
                    _editMode = false;
                }
                UpdateValues();
            }
        }

        [Browsable(true)]
        public int MaxLength
        {
            get { return textBox1.MaxLength; }
            set { textBox1.MaxLength = value; }
        }

        [Browsable(true)]
        public bool EditModeActive
        {
            get { return _editMode; }
            set
            {
                // Ignored while read-only or when the value is unchanged, so repeated sets neither
                // refresh the controls nor reset GotChanges.
                if (!_readOnly && _editMode != value)
                {
                    _editMode = value;
                    if (_editMode) { _gotChanges = false; }
                    UpdateValues();
                }
            }
        }

        [Browsable(true)]
        public ValidationMode Validation
        {
            get { return _validation; }
            // Changing the mode does not recheck or recolour the current text; that waits for the
            // next edit or UpdateValues call.
            set
            {
                _validation = value;
            }
        }

        [Browsable(false)]
        public bool GotChanges
        {
            get { return _gotChanges; }
        }

        [Browsable(true)]
        public string ValueText
        {
            get { return _text; }
            // Setting this from code refreshes both child controls without raising TextChanged or
            // setting GotChanges, because UpdateValues sets auto.
            set
            {
                _text = value;
                UpdateValues();
            }
        }

        [Browsable(true)]
        public string TitleText
        {
            get { return _title; }
            set
            {
                _title = value;
                UpdateValues();
            }
        }

        [Browsable(true)]
        public int TitleWidth
        {
            get { return _titleWidth; }
            set
            {
                _titleWidth = value;
                UpdateLayout();
            }
        }

        [Browsable(false)]
        public Color LabelValueColor
        {
            get { return labelValue.ForeColor; }
            set
            {
                labelValue.ForeColor = value;
            }
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            if (auto || !_editMode)
            {
                return;
            }
            _text = textBox1.Text;
            _gotChanges = true;
            // Only the stored value is normalised; the text box keeps what was typed, so typing "
            // ab" stores "AB" while the box still shows " ab".
            if(_validation == ValidationMode.Hexadecimal)
            {
                _text = _text.ToUpper().Trim();
            }

            //Attempt validation for visual feedback
            bool textValid = IsCurrentTextValid();
            ApplyValidationAppearance();

            // Invalid text is still stored and counted in GotChanges; only the event is withheld.
            if (textValid)
            {
                _onTextChanged?.Invoke(this, e);
            }
        }

        private bool IsCurrentTextValid()
        {
            switch (_validation)
            {
                case ValidationMode.None:
                    return true;
                case ValidationMode.IpAddress:
                    return CheckValidIp(_text, true);
                case ValidationMode.IpMulticast:
                    return CheckValidIp(_text, false);
                // Accepts only digits and uppercase A-F, so it relies on the upper-casing in the
                // change handler. "1F" passes, "1G" fails at 'G', and an empty string passes.
                case ValidationMode.Hexadecimal:
                    foreach(char c in _text)
                    {
                        if(c < 'A' || c > 'F')
                        {
                            if(c < '0' || c > '9')
                            {
                                return false;
                            }
                        }
                    }
                    return true;
                default:
                    break;
            }
            return true;
        }

        private void ApplyValidationAppearance()
        {
            // Outside edit mode the text box is hidden, so its colour is left unchanged.
            if (!_editMode) { return; }
            if (IsCurrentTextValid())
            {
                textBox1.ForeColor = Color.Black;
            }
            else
            {
                textBox1.ForeColor = Color.Red;
            }
        }

        private void UpdateValues()
        {
            SuspendLayout();
            // Raising auto around the text box write keeps the change handler from treating the
            // refresh as user input. ApplyValidationAppearance runs afterwards so the colour
            // matches the refreshed text.
            auto = true;
            textBox1.Visible = _editMode;
            labelValue.Visible = !_editMode;

            labelTitle.Text = _title;

            textBox1.Text = _text;
            labelValue.Text = _text;

            auto = false;
            ApplyValidationAppearance();
            ResumeLayout();
        }

        /// <summary>
        /// The title takes the first _titleWidth pixels and both value controls fill the rest. At
        /// the default width 230 and title width 70, they start at x 71 and are 230 - 70 - 1 = 159
        /// wide.
        /// </summary>
        private void UpdateLayout()
        {
            SuspendLayout();
            labelTitle.Location = new Point(1, 0);
            labelValue.Location = new Point(_titleWidth + 1, 0);
            textBox1.Location = new Point(_titleWidth + 1, 1);

            labelTitle.Width = _titleWidth;
            textBox1.Width = Width - _titleWidth - 1;
            labelValue.Width = textBox1.Width;
            ResumeLayout();
        }

        /// <summary>
        /// Checks if an IP address is a syntactically valid, non-loopback IPv4 address that is
        /// either outside (unicastOnly) or inside the IPv4 multicast range.
        /// </summary>
        /// <param name="ipAddr">IP Address.</param>
        /// <param name="unicastOnly">True to require a non-multicast address, false to require a multicast address.</param>
        /// <returns>True if IP is valid.</returns>
        public static bool CheckValidIp(string? ipAddr, bool unicastOnly)
        {
            if (ipAddr == null)
                return false; // No IP address passed
            if (ipAddr.Length == 0)
                return false;
            // Requires exactly four dot-separated parts, so short forms that IPAddress.TryParse
            // would accept, such as "10.1", are rejected.
            if (ipAddr.Split('.').Length != 4)
                return false;

            if (IPAddress.TryParse(ipAddr, out IPAddress? ip) &&
                ip.AddressFamily == AddressFamily.InterNetwork) // Check for IPv4.
            {
                // Loopback addresses are rejected in both modes, before the multicast test.
                if (IPAddress.IsLoopback(ip))
                    return false;
                if (unicastOnly)
                    return !IsMulticast(ip);
                else
                    return IsMulticast(ip);
            }
            return false;
        }

        private static bool IsMulticast(IPAddress ip)
        {
            byte[] bytes = ip.GetAddressBytes();

            if (ip.AddressFamily == AddressFamily.InterNetwork)
            {
                // IPv4 Multicast: 224.0.0.0 – 239.255.255.255
                return bytes[0] >= 224 && bytes[0] <= 239;
            }
            else if (ip.AddressFamily == AddressFamily.InterNetworkV6)
            {
                // IPv6 Multicast: FF00::/8
                return bytes[0] == 0xFF;
            }
            return false;
        }

    }
}
