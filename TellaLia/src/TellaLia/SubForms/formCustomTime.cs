/*
 * Modal dialog for picking a date and time, preset to the current local time; OK sends the value
 * with SetDeviceDateTime and closes with DialogResult.OK, while Cancel closes without sending
 * anything.
 */
using System;
using System.Windows.Forms;

namespace TellaLia.SubForms
{
    /// <summary>
    /// Custom-time dialog opened by formDevice: the picked date and time is sent to the device on OK.
    /// </summary>
    public class formCustomTime : Form
    {
        public formCustomTime(ref BelraRo.callavia_device nexoObj)
        {
            InitializeComponent();
            nexo = nexoObj;
            dateTimePicker1.Value = DateTime.Now;
        }

        BelraRo.callavia_device nexo = null;

        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;

        private void InitializeComponent()
        {
            dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            btnOk = new System.Windows.Forms.Button();
            btnCancel = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // dateTimePicker1
            // 
            dateTimePicker1.CustomFormat = "dd/MM/yyyy HH:mm:ss";
            dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dateTimePicker1.Location = new System.Drawing.Point(12, 12);
            dateTimePicker1.Name = "dateTimePicker1";
            dateTimePicker1.Size = new System.Drawing.Size(200, 20);
            dateTimePicker1.TabIndex = 0;
            // 
            // btnOk
            // 
            btnOk.BackColor = System.Drawing.SystemColors.Control;
            btnOk.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnOk.Location = new System.Drawing.Point(12, 44);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(95, 23);
            btnOk.TabIndex = 1;
            btnOk.Text = "Set Time";
            btnOk.UseVisualStyleBackColor = false;
            btnOk.Click += new System.EventHandler(btnOk_Click);
            // 
            // btnCancel
            // 
            btnCancel.BackColor = System.Drawing.SystemColors.Control;
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnCancel.Location = new System.Drawing.Point(117, 44);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(95, 23);
            btnCancel.TabIndex = 2;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = false;
            // 
            // formCustomTime
            // 
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(224, 79);
            Controls.Add(dateTimePicker1);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "formCustomTime";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Custom date-time";
            ResumeLayout(false);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // With no device the send is skipped, yet the dialog still returns OK.
            nexo?.SetDeviceDateTime(dateTimePicker1.Value);
            DialogResult = DialogResult.OK;
        }
    }
}
