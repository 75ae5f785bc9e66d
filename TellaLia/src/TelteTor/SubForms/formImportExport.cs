using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TelteTor.SubForms
{   
    public partial class formImportExport : Form{
        // Maps module IDs to their corresponding CheckBox controls.
        private (int ModuleId, CheckBox Box)[] _moduleCheckBoxes = Array.Empty<(int, CheckBox)>();

        /// <summary>
        /// Builds the _moduleCheckBoxes array by grouping all CheckBox controls
        /// and converting them into (ModuleId, CheckBox) tuples
        /// </summary>
        private void InitModuleCheckBoxes()
        {
            // There is no ID 10. EnableImportModule silently ignores any module ID not listed
            // here, including 10.
            _moduleCheckBoxes = new[]
            {
                (0,   checkBoxDevice),
                (1,   checkBoxNetwork),
                (2,   checkBoxAudio),
                (3,   checkBoxACSInet),
                (4,   checkBoxPtp),
                (5,   checkBoxGPIO),
                (6,   checkBoxACSIBus),
                (7,   checkBoxSerial),
                (8,   checkBoxHub),
                (9,   checkBoxPower),
                (11,  checkBoxPrioNet)
            };
        }

        /// <summary>
        /// Enables a checkbox for a given module and optionally checks it by default.
        /// Used when importing a file to show which modules are available.
        /// </summary>
        private void EnableImportModule(int moduleId, bool checkByDefault)
        {
            foreach (var (id, box) in _moduleCheckBoxes)
            {
                if (id == moduleId)
                {
                    box.Enabled = true;
                    if (checkByDefault) box.Checked = true;
                    // The search stops at the first matching ID, so each ID must appear only once
                    // in _moduleCheckBoxes.
                    return;
                }
            }
        }

        private string importFilePath = "";

        //Internal vars
        private int[] checkedModules;
        private bool liteMode = false;
        private bool operationConfirmed = false;

        public formImportExport()
        {
            InitializeComponent();

            this.Text = "Export configuration to file";
            label1.Text += "export?";
            panelFull.Visible = true;
            panelLite.Visible = false;
            panelLite.BringToFront();
            // Both panels share the same position, so bringing panelFull to the front last keeps
            // it on top for export.
            panelFull.BringToFront();
            InitModuleCheckBoxes();
        }

        //Import mode used - pre-select modules based on file content and UI mode
        public formImportExport(string filePath, int[] _validModules, bool fullMode)
        {
            InitializeComponent();
            importFilePath = filePath;

            this.Text = "Import configuration from file";
            label1.Text += "import?";
            liteMode = !fullMode;
            panelFull.Visible = fullMode;
            panelLite.Visible = liteMode;
            if (liteMode)
            {
                panelLite.BringToFront();
            }
            else
            {
                panelFull.BringToFront();
            }
            InitModuleCheckBoxes();

            //Disable checkboxes that are not valid for the file
            foreach (var (_, box) in _moduleCheckBoxes)
            {
                // The designer checks every box by default. Clearing and disabling them all first
                // means a module missing from the file can never be returned.
                box.Checked  = false;
                box.Enabled  = false;
            }
            foreach (int module in _validModules)
            {
                // Module 1 is checkBoxNetwork. It starts unchecked because changing network
                // settings can cut the link to the device. Every other module found in the file
                // starts checked.
                bool checkByDefault = module != 1; // Network unchecked by default for safety
                EnableImportModule(module, checkByDefault);
            }
        }

        /// <summary>
        /// Collects checked modules and closes the form
        /// - Only checkboxes for modules present in the imported file are enabled, 
        ///   but all checked boxes will be returned as checked modules
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            var selected = new List<int>();

            foreach (var (moduleId, box) in _moduleCheckBoxes)
            {
                if (box.Checked)
                {
                    selected.Add(moduleId);
                }
            }

            checkedModules = selected.ToArray();
            operationConfirmed = true;
            // No DialogResult is set here, so the caller has to read GetCheckedModules to get the
            // outcome.
            this.Close();
        }

        /* Returns the checked modules after form is closed.
           Returns empty array if user cancelled. */
        public int[] GetCheckedModules()
        {
            // checkedModules stays null until OK is pressed. Closing the form any other way
            // returns an empty array instead of null.
            if (operationConfirmed)
            {
                return checkedModules;
            }
            return new int[0];
        }

        //Check all checbox modules
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            foreach (var (_, box) in _moduleCheckBoxes)
            {
                // Disabled boxes are skipped, so in import mode Select All only picks modules that
                // exist in the file.
                if (box.Enabled)
                {
                    box.Checked = true;
                }
            }
        }

        //Import lite mode only - depending on the network setting, check/uncheck network module and confirm
        private void btnLiteConfirm_Click(object sender, EventArgs e)
        {
            // Only the network box follows the radio choice, and only when the file holds that
            // module. The other boxes keep the state the constructor gave them, so every valid
            // non-network module in the file is imported.
            checkBoxNetwork.Checked = rbNetworkYes.Checked && checkBoxNetwork.Enabled;
            operationConfirmed = true;
            btnOk_Click(sender, e);
        }

        //Aborts the import and confirms the import operation - returns an empty array of checked modules
        private void btnLiteAbort_Click(object sender, EventArgs e)
        {
            foreach (var (_, box) in _moduleCheckBoxes)
                box.Checked = false;

            // The boxes are cleared before btnOk_Click runs, so it collects nothing and the caller
            // receives an empty array.
            operationConfirmed = false;
            btnOk_Click(sender, e);
        }
    }
}
