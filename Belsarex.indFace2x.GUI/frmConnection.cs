/*
 * Edits the link settings held in GlobalVariable. The constructor builds the dialog in code and
 * fills every control from the current GlobalVariable values. The OK handler copies the controls
 * back and calls Form1.settingWrite. The serial fields sit on the left and the Ethernet fields on
 * the right, and both stay editable whichever radio button is checked; only connectionMode records
 * the choice. Cancel changes nothing, because only btnOK_Click writes to GlobalVariable.
 */
using System;
using System.Windows.Forms;
using Belsarex.indface2x.Devices;

namespace Belsarex.indFace2x.GUI
{
    /// <summary>
    /// The connection settings: serial (connectionMode 2) or Ethernet, saved to setting.stn on OK.
    /// </summary>
    public class frmConnection : Form
    {
        private RadioButton rBtnSerial;
        private RadioButton rBtnEthernet;
        private ComboBox cmbPortName;
        private ComboBox cmbBaudRate;
        private NumericUpDown numAddress;
        private ComboBox cmbSettings;
        private TextBox txtIpNo;
        private NumericUpDown numPortNo;
        private Button btnOK;
        private Button btnCancel;

        public frmConnection()
        {
            rBtnSerial = new RadioButton { Name = "rBtnSerial", Text = "Serial port", Location = new System.Drawing.Point(12, 12), AutoSize = true };
            rBtnEthernet = new RadioButton { Name = "rBtnEthernet", Text = "Ethernet", Location = new System.Drawing.Point(200, 12), AutoSize = true };
            cmbPortName = new ComboBox { Name = "cmbPortName", Location = new System.Drawing.Point(100, 40), Width = 90 };
            // The list holds the ports present when the dialog opens. The box stays editable, so a
            // saved name that is missing from the list still shows through Text.
            cmbPortName.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames());
            cmbBaudRate = new ComboBox { Name = "cmbBaudRate", Location = new System.Drawing.Point(100, 70), Width = 90, DropDownStyle = ComboBoxStyle.DropDownList };
            // The list style blocks typing, so these six rates are the only values the user can
            // pick.
            cmbBaudRate.Items.AddRange(new object[] { "4800", "9600", "19200", "38400", "57600", "115200" });
            // 1 to 247 is the Modbus range for a single slave address.
            numAddress = new NumericUpDown { Name = "numAddress", Location = new System.Drawing.Point(100, 100), Width = 90, Minimum = 1, Maximum = 247 };
            cmbSettings = new ComboBox { Name = "cmbSettings", Location = new System.Drawing.Point(100, 130), Width = 90 };
            // Each entry reads as data bits, parity (None, Even or Odd) and stop bits. The box is
            // editable, so other strings can also be typed in.
            cmbSettings.Items.AddRange(new object[] { "8-N-1", "8-E-1", "8-O-1", "8-N-2" });
            txtIpNo = new TextBox { Name = "txtIpNo", Location = new System.Drawing.Point(280, 40), Width = 110 };
            numPortNo = new NumericUpDown { Name = "numPortNo", Location = new System.Drawing.Point(280, 70), Width = 110, Minimum = 1, Maximum = 65535 };
            // Setting DialogResult makes a ShowDialog call return OK or Cancel. The Click handler
            // still runs before ShowDialog returns, so the values are saved first.
            btnOK = new Button { Name = "btnOK", Text = "OK", Location = new System.Drawing.Point(230, 170), DialogResult = DialogResult.OK };
            btnCancel = new Button { Name = "btnCancel", Text = "Cancel", Location = new System.Drawing.Point(315, 170), DialogResult = DialogResult.Cancel };
            btnOK.Click += new EventHandler(btnOK_Click);
            Controls.AddRange(new Control[] { rBtnSerial, rBtnEthernet, cmbPortName, cmbBaudRate, numAddress, cmbSettings, txtIpNo, numPortNo, btnOK, btnCancel });
            string[] labels = { "Port", "Baud rate", "Address", "Settings" };
            for (int i = 0; i < labels.Length; i++)
                Controls.Add(new Label { Text = labels[i], Location = new System.Drawing.Point(12, 43 + 30 * i), Width = 85 });
            Controls.Add(new Label { Text = "IP", Location = new System.Drawing.Point(200, 43), Width = 75 });
            Controls.Add(new Label { Text = "Port", Location = new System.Drawing.Point(200, 73), Width = 75 });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(405, 205);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmConnection";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Connection settings";

            // Any connectionMode other than 2 checks Ethernet, so an unset value such as 0 opens
            // in Ethernet mode.
            rBtnSerial.Checked = GlobalVariable.connectionMode == 2;
            rBtnEthernet.Checked = GlobalVariable.connectionMode != 2;
            cmbPortName.Text = GlobalVariable.portName;
            cmbBaudRate.Text = GlobalVariable.baudRate.ToString();
            // NumericUpDown.Value throws if a stored value lies outside Minimum and Maximum, so
            // address must be within 1 to 247 and portNo within 1 to 65535.
            numAddress.Value = GlobalVariable.address;
            cmbSettings.Text = GlobalVariable.settings;
            txtIpNo.Text = GlobalVariable.ipNo;
            numPortNo.Value = GlobalVariable.portNo;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Serial is stored as 2 and Ethernet as 1, which matches the load side, where every
            // value other than 2 counts as Ethernet.
            GlobalVariable.connectionMode = (byte)(rBtnSerial.Checked ? 2 : 1);
            GlobalVariable.portName = cmbPortName.Text;
            GlobalVariable.baudRate = Convert.ToInt32(cmbBaudRate.Text);
            GlobalVariable.address = (int)numAddress.Value;
            GlobalVariable.settings = cmbSettings.Text;
            GlobalVariable.ipNo = txtIpNo.Text;
            GlobalVariable.portNo = (int)numPortNo.Value;
            // settingWrite is called only after every field has been copied, so it sees the
            // complete new set.
            Form1.settingWrite();
        }
    }
}
