/*
 * A labelled check box that shows a boolean and lets the user change it only while edit mode is on
 * and interaction is allowed. Property setters store their value in a private field and redraw
 * through UpdateValues, while resize, load and TitleWidth move the controls through UpdateLayuout.
 * The auto flag is raised while UpdateValues writes to the box, so the box's own change handler
 * ignores those writes and CheckedChanged and GotChanges follow only user clicks. ReadOnly
 * outranks edit mode: it switches edit mode off, and later attempts to switch it on do nothing.
 */
using System.Drawing;

namespace TellaLia
{
    public partial class meldarelCheckControl : System.Windows.Forms.UserControl
    {
        public meldarelCheckControl()
        {
            InitializeComponent();
            checkBox1.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
        }

        private void meldarelCheckControl_Resize(object sender, EventArgs e)
        {
            UpdateLayuout();
        }

        private void meldarelCheckControl_Load(object sender, EventArgs e)
        {
            UpdateLayuout();
        }

        #region Properties
        [System.ComponentModel.Browsable(true)]
        public bool ReadOnly
        {
            get { return _readOnly; }
            set
            {
                _readOnly = value;
                // Entering read-only also forces display mode, so the caller has to switch edit
                // mode on again explicitly.
                if (_readOnly == true) _editMode = false;
                UpdateValues();
            }
        }

        [System.ComponentModel.Browsable(false)]
        public bool EditModeActive
        {
            get
            {
                return _editMode;
            }
            set
            {
                // While read-only the request is dropped silently, so a caller reading
                // EditModeActive afterwards still sees false.
                if (_readOnly == true) return;  //readOnly permantently
                // Setting the same mode again returns here, so a repeated switch into edit mode
                // does not reset GotChanges.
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
        
        private bool _interactionEnabled = true;

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(true)]
        public bool InteractionEnabled
        {
            get { return _interactionEnabled; }
            set
            {
                if (_interactionEnabled == value) return;
                _interactionEnabled = value;
                UpdateValues();
            }
        }


        [System.ComponentModel.Browsable(false)]
        public Boolean GotChanges { get { return _gotChanges; } }

        //Events
        [System.ComponentModel.Browsable(false)]
        public event EventHandler CheckedChanged;

        private Boolean _readOnly = false;
        private Boolean _editMode = false;
        private Boolean _gotChanges = false;
        private Boolean _value = false;

        //Anzeige: Daten
        [System.ComponentModel.Browsable(true)]
        public Boolean Checked
        {
            get { return _value; }
            set
            {
                // Checked is set with no edit-mode check, and it neither raises CheckedChanged nor
                // sets GotChanges, because UpdateValues writes the box under the auto flag.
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

        #endregion

        #region Internals

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Writes made by UpdateValues arrive here too, and this flag stops them being taken
            // for user input.
            if (auto) return;
             
            if (_editMode && _interactionEnabled)
            {
                // Normale Benutzerinteraktion (nur im Edit-Mode und wenn erlaubt)
                _value = checkBox1.Checked;
                _gotChanges = true;
                // The event fires only after _value and GotChanges are updated, so a handler that
                // reads Checked sees the new state.
                CheckedChanged?.Invoke(this, EventArgs.Empty);
            }
            else
            {
                // Hart zurücksetzen – der Benutzer darf das Häkchen nicht ändern
                checkBox1.Checked = _value;
            }
        }

        bool auto = false;
        private void UpdateValues()
        {
            // The flag must be up before Checked is assigned below, because that assignment raises
            // the box's CheckedChanged at once, inside this call.
            auto = true;
            SuspendLayout();

            labelTitle.Text = _title;
            checkBox1.Checked = _value;
            if(_editMode)
            {
                checkBox1.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                checkBox1.Enabled = _interactionEnabled;
                checkBox1.Location = new Point(checkBox1.Location.X, 5);

            }
            else
            {
                checkBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                // Outside edit mode the box is disabled whatever InteractionEnabled says; in edit
                // mode it follows InteractionEnabled.
                checkBox1.Enabled = false;
                checkBox1.Location = new Point(checkBox1.Location.X, 6);
            }

            auto = false;
            ResumeLayout();

        }
        private void UpdateLayuout()
        {
            SuspendLayout();
            labelTitle.Location = new Point(1, 0);
            labelTitle.Width = _titleWidth;

            // The box starts two pixels past the title, so with the default TitleWidth of 70 it
            // sits at x 72, y 4. The y of 5 or 6 set by UpdateValues holds only until the next
            // call here.
            checkBox1.Location = new Point(_titleWidth + 2, 4);
 
            ResumeLayout();
        }
        #endregion
    }
}
