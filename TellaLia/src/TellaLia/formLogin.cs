// Sign-in stand-in. The sources hold no passwords and none is made up here: the user picks the
// access level (1 to 6) directly. A remembered level is stored as an opaque per-level token.
using System;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace TellaLia
{
    public partial class formLogin : Form
    {
        private const byte MAX_ACCESS_LEVEL = 6;

        /// <summary>
        /// Selected access level; 0 when the dialog was cancelled.
        /// </summary>
        public byte UserLevel { get; private set; } = 0;

        /// <summary>
        /// True when the user asked to remember this level for the next start.
        /// </summary>
        public bool SaveKeyRequest { get; private set; } = false;

        /// <summary>
        /// A stored key that matches one of the levels signs in at that level at once, and the
        /// dialog is not needed.
        /// </summary>
        public formLogin(string savedKey)
        {
            InitializeComponent();
            for (byte level = 1; level <= MAX_ACCESS_LEVEL; level++)
            {
                if (savedKey == GetPassStorageKey(level))
                {
                    UserLevel = level;
                }
            }
        }

        /// <summary>
        /// Token stored in the settings to remember a level (never a password).
        /// </summary>
        public static string GetPassStorageKey(byte level)
        {
            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes("TellaLia access level " + level));
                return BitConverter.ToString(hash).Replace("-", "");
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            UserLevel = (byte)numLevel.Value;
            SaveKeyRequest = checkRemember.Checked;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            UserLevel = 0;
            SaveKeyRequest = false;
            Close();
        }
    }
}
