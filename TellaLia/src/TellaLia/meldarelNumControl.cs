/*
 * A labelled decimal field that shows its value as plain text in display mode and as a spinner in
 * edit mode. Both are placed at the same spot and only one is visible at a time. Setters store
 * into private fields and redraw through UpdateValues, which copies _value into the spinner and
 * the label under the auto flag so those writes are not taken as user input. User changes made in
 * edit mode update _value, set GotChanges and raise ValueChanged, whose handlers are held in
 * _onValueChanged. ReadOnly locks edit mode off in the same way as in the check control.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace TellaLia
{
    public partial class meldarelNumControl : System.Windows.Forms.UserControl
    {
        public meldarelNumControl()
        {
            InitializeComponent();
            numericUpDown1.TextAlign = HorizontalAlignment.Left;
        }

        private void meldarelNumControl_Resize(object sender, EventArgs e)
        {
            UpdateLayuout();
        }

        private void meldarelNumControl_Load(object sender, EventArgs e)
        {
            UpdateLayuout();
        }

        #region Properties

        //Anzeige: ValueChanged
        public event EventHandler ValueChanged
        {
            // Subscribers go into the public _onValueChanged delegate, so adding a handler through
            // either name reaches the same list.
            add
            {
                _onValueChanged += value;
            }
            remove
            {
                _onValueChanged -= value;
            }
        }

        [System.ComponentModel.Browsable(true)]
        public System.Drawing.Color TextValueColor
        {
            get { return numericUpDown1.ForeColor; }
            set
            {
                numericUpDown1.ForeColor = value;
                // The control's own ForeColor is set too, so child controls without a colour of
                // their own, such as the title label, take the same colour.
                this.ForeColor = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public System.Drawing.Color LabelValueColor
        {
            get { return labelValue.ForeColor; }
            set
            {
                labelValue.ForeColor = value;
            }
        }

        [System.ComponentModel.Browsable(true)]
        public Boolean ReadOnly
        {
            get { return _readOnly; }
            set
            {
                _readOnly = value;
                // Entering read-only also drops back to display mode.
                if (_readOnly == true) _editMode = false;
                UpdateValues();
            }
        }

        [System.ComponentModel.Browsable(true)]
        public decimal Minimum
        {
            get { return numericUpDown1.Minimum; }
            set
            {
                numericUpDown1.Minimum = value;
                // Only the field is clamped here, and the label keeps showing the old number until
                // the next UpdateValues. For example, raising Minimum to 10 while _value is 4
                // makes _value 10.
                if (_value < value) _value = value;
            }
        }

        [System.ComponentModel.Browsable(true)]
        public decimal Maximum
        {
            get { return numericUpDown1.Maximum; }
            set
            {
                numericUpDown1.Maximum = value;
                if (_value > value) _value = value;
            }
        }

        [System.ComponentModel.Browsable(true)]
        public HorizontalAlignment TextAlign
        {
            get { return numericUpDown1.TextAlign; }
            set
            {
                numericUpDown1.TextAlign = value;
                // Only Center is carried over to the value label; any other alignment leaves the
                // label's alignment as it is.
                if (numericUpDown1.TextAlign == HorizontalAlignment.Center) labelValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            }
        }

        [System.ComponentModel.Browsable(true)]
        public Boolean EditModeActive
        {
            get
            {
                return _editMode;
            }
            set
            {
                if (_readOnly == true) return;                              //readOnly permantently
                // A repeated switch into edit mode returns here, so GotChanges survives it.
                if (_editMode == value) return;
                _editMode = value;
                if (_editMode)
                {
                    //Eintritt in den EditMode-Wechsel
                    _gotChanges = false;
                }
                UpdateValues();
            }
        }

        [System.ComponentModel.Browsable(false)]
        public Boolean GotChanges { get { return _gotChanges; } }

        //Daten für Numeric Value
        private Boolean _readOnly = false;
        private Boolean _editMode = false;
        private Boolean _gotChanges = false;
        private decimal _value = 0;

        //Anzeige: Daten
        [System.ComponentModel.Browsable(true)]
        public Decimal Value
        {
            get { return _value; }
            set
            {
                // Clamping comes first because UpdateValues assigns _value to the spinner, whose
                // Value setter throws for numbers outside Minimum to Maximum. Example: with a
                // range of 0 to 100, setting 150 stores 100.
                if (value < Minimum)
                    _value = Minimum;
                else if (value > Maximum)
                    _value = Maximum;
                else
                    _value = value;
                UpdateValues();
            }
        }

        //Anzeige: Titel
        private string _title = "Parameter:";
        [System.ComponentModel.Browsable(true)]
        public string TitleText
        {
            get { return _title; }
            set
            {
                _title = value;
                UpdateValues();
            }
        }

        private int _titleWidth = 70;
        [System.ComponentModel.Browsable(true)]
        public int TitleWidth
        {
            get { return _titleWidth; }
            set
            {
                _titleWidth = value;
                UpdateLayuout();
            }
        }

        [System.ComponentModel.Browsable(true)]
        public decimal Increment
        {
            get { return numericUpDown1.Increment; }
            set { numericUpDown1.Increment = value; }
        }

        #endregion

        #region Events
        public event EventHandler _onValueChanged;


        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            if (auto) return;
            // Outside edit mode a change in the spinner is not taken as data.
            if (!_editMode) return;

            _value = numericUpDown1.Value;
            _gotChanges = true;
            // The spinner's own event arguments are passed on unchanged.
            _onValueChanged?.Invoke(this, e);
        }

        internal static void numericUpDown_Leave(object sender, EventArgs e)
        {
            // Mono's spinner takes the first edit after a refresh that left its text unchanged as its
            // own and then never parses it, so the typed text is taken here when the focus leaves.
            // The hub tab's plain spinners use this handler too.
            var num = (NumericUpDown)sender;
            decimal typed;
            // Text that does not parse leaves Value as it was. Parsed text is clamped, so with a
            // range of 0 to 255 a typed 300 sets 255. The Value assignment raises the spinner's
            // ValueChanged, which for this control's own spinner runs numericUpDown1_ValueChanged.
            if (decimal.TryParse(num.Text, out typed))
                num.Value = Math.Max(num.Minimum, Math.Min(num.Maximum, typed));
        }

        #endregion

        #region Internals
        bool auto = false;
        private void UpdateValues()
        {
            // The flag is raised before the spinner's Value is written, because that write raises
            // ValueChanged at once, inside this call.
            auto = true;
            SuspendLayout();
            numericUpDown1.Visible = _editMode;
            labelValue.Visible = !_editMode;

            labelTitle.Text = _title;
            // The spinner is updated even while hidden, so it already holds the current value when
            // edit mode makes it visible.
            numericUpDown1.Value = _value;
            labelValue.Text = _value.ToString();

            auto = false;
            ResumeLayout();

        }
        private void UpdateLayuout()
        {
            SuspendLayout();
            labelTitle.Location = new System.Drawing.Point(1, 0);
            labelValue.Location = new System.Drawing.Point(_titleWidth + 1, 0);
            numericUpDown1.Location = new System.Drawing.Point(_titleWidth + 1, 1);
            labelTitle.Width = _titleWidth;
            // The spinner fills the width after the title. Width 150 and TitleWidth 70 give 79
            // pixels, and a centred value label then gets 64.
            numericUpDown1.Width = Width - _titleWidth - 1;
            labelValue.Width = numericUpDown1.Width;
            if (numericUpDown1.TextAlign == HorizontalAlignment.Center)
            {
                labelValue.Width = labelValue.Width - 15;
            }
            ResumeLayout();
        }

        #endregion


    }
}
