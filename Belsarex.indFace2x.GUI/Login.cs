/*
 * Shows a fixed-size dialog for picking a device model. On OK it stores the program folder and the
 * chosen model in GlobalVariable, hides itself and opens Form1 for that model. Closing Form1 later
 * closes this form as well.
 */
using System;
using System.Windows.Forms;
using Belsarex.indface2x.Devices;

namespace Belsarex.indFace2x.GUI
{
    /// <summary>
    /// The start window: the model to open the main window with.
    /// </summary>
    public class Login : Form
    {
        private ComboBox cmbModel;
        private Button btnOK;

        public Login()
        {
            this.cmbModel = new ComboBox();
            this.btnOK = new Button();
            this.cmbModel.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbModel.Items.AddRange(new object[] { "BX23", "BX24", "BX25", "BX26" });
            this.cmbModel.Location = new System.Drawing.Point(20, 20);
            this.cmbModel.Name = "cmbModel";
            // Index 2 preselects BX25, and the DropDownList style stops typing, so cmbModel.Text
            // is always one of the four listed names.
            this.cmbModel.SelectedIndex = 2;
            this.cmbModel.Size = new System.Drawing.Size(150, 21);
            this.btnOK.Location = new System.Drawing.Point(180, 19);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.AcceptButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(275, 62);
            this.Controls.Add(this.cmbModel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Login";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = GlobalVariable.version;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // BaseDirectory normally ends in a separator, so trimming it makes pathExe end in the
            // folder name itself.
            GlobalVariable.pathExe = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
            GlobalVariable.deviceString = cmbModel.Text;
            Form1 main = new Form1(cmbModel.Text);
            // Hiding keeps this form alive while Form1 is open, and this handler closes it once
            // Form1 closes, so it does not linger hidden.
            main.FormClosed += (s, a) => Close();
            Hide();
            main.Show();
        }
    }
}
