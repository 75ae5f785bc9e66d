using System.Drawing;
using System.Windows.Forms;

namespace TellaLia
{
    /// <summary>
    /// Base form for sub-forms. Applies shared styling and provides common hooks for subclasses.
    /// </summary>
    public class BaseForm : Form
    {
        #region Construktors
        /// <summary>
        /// Shared dialog look: fixed border, no minimize or maximize, centred on screen, Arial 8.
        /// </summary>
        public BaseForm() : base()
        {
            BackColor = Color.Silver;
            Font = new Font("Arial", 8f);
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Padding = new Padding(0);
        }
        #endregion
        #region Properties
        /// <summary>
        /// True when controls on this form are in edit mode. Base implementation returns false; override in subclasses.
        /// </summary>
        public virtual bool EditModeActive
        {
            // Subclasses that have editable controls override this so callers can ask whether an
            // edit is in progress.
            get { return false; }
        }
        #endregion
        private void InitializeComponent()
        {
        }
    }
}
