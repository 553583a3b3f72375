using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Belsarex.indface2x.Devices;
using Belsarex.indFace2x.GUI;

namespace indFace2x.Tests.Gui
{
    /// <summary>
    /// The main window made as Login makes it, with the indicator stand-in on a free port and the
    /// connection settings pointed at it.
    /// </summary>
    public sealed class MainWindow : IDisposable
    {
        public IndicatorFixture Indicator { get; }
        public Form1 Form { get; }

        public MainWindow(string model = "BX25", string options = "", bool pointAtIndicator = true)
        {
            Indicator = new IndicatorFixture(options);
            GlobalVariable.pathExe = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
            GlobalVariable.deviceString = model;
            GlobalVariable.displayTimerStep = 0;
            GlobalVariable.counterWaitDllAnswer = 0;
            GlobalVariable.counterStatusCanNotRead = 0;
            Form = new Form1(model);
            Form.Show();
            Pump(100);
            if (!pointAtIndicator) return;
            GlobalVariable.connectionMode = 1;
            GlobalVariable.ipNo = "127.0.0.1";
            GlobalVariable.portNo = Indicator.Port;
            GlobalVariable.address = 1;
        }

        public T Get<T>(string field)
        {
            return (T)typeof(Form1).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public object Call(string method, params object[] args)
        {
            return typeof(Form1).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).Invoke(Form, args);
        }

        /// <summary>
        /// Shows the tab page that holds the control, then clicks it as a user would.
        /// </summary>
        public void Click(string button)
        {
            Control control = Get<Control>(button);
            ShowPage(control);
            if (control is Button) ((Button)control).PerformClick();
            else if (control is RadioButton) ((RadioButton)control).Checked = true;
            Pump(50);
        }

        void ShowPage(Control control)
        {
            for (Control c = control; c != null; c = c.Parent)
            {
                TabPage page = c as TabPage;
                if (page != null && page.Parent is TabControl)
                    ((TabControl)page.Parent).SelectedTab = page;
            }
            Pump(20);
        }

        public void Menu(string item)
        {
            Get<ToolStripMenuItem>(item).PerformClick();
            Pump(50);
        }

        public void Connect()
        {
            Click("btnConnect");
            Until(() => Get<Label>("lblDisplay").Text != "" && Get<Label>("lblDisplay").Text != GlobalVariable.Message[115]);
        }

        public string Display { get { return Get<Label>("lblDisplay").Text; } }

        /// <summary>
        /// The data bytes of a block as the stand-in holds it, read over a link of its own.
        /// </summary>
        public byte[] Block(int reference, int words)
        {
            var link = new ModBusDll.ModBusDll { BaglantıTipi = ModBusDll.Baglantı.Ethernet, Ip_No = "127.0.0.1", Ip_Port = Indicator.Port, CihazAdresi = 1 };
            link.Open();
            byte[] frame = link.CihazOkuByte(reference, words);
            link.Close();
            return frame.Skip(3).Take(words * 2).ToArray();
        }

        /// <summary>
        /// The text shown in column 2 of the row with that tag.
        /// </summary>
        public string Cell(string grid, string tag)
        {
            DataGridView dg = Get<DataGridView>(grid);
            return Convert.ToString(dg[2, Row(dg, tag)].Value);
        }

        static int Row(DataGridView dg, string tag)
        {
            for (int i = 0; i < dg.RowCount; i++)
                if (dg[0, i].Value.ToString() == tag) return i;
            throw new ArgumentException(tag);
        }

        /// <summary>
        /// Edits a row as a user does: a click on its value cell, then a choice from the list or a
        /// typed value.
        /// </summary>
        public void Edit(string grid, string tag, string value)
        {
            DataGridView dg = Get<DataGridView>(grid);
            ShowPage(dg);
            int row = Row(dg, tag);
            dg.CurrentCell = dg[2, row];
            Call(grid + "_CellClick", dg, new DataGridViewCellEventArgs(2, row));
            ComboBox combo = Get<ComboBox>("cmbParameterValues");
            if (combo.DropDownStyle == ComboBoxStyle.DropDownList)
                combo.SelectedIndex = combo.FindStringExact(value);
            else
            {
                combo.Text = value;
                Call("cmbParameterValues_SelectedIndexChanged", combo, EventArgs.Empty);
            }
            Pump(20);
        }

        public static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            do
            {
                Application.DoEvents();
                Thread.Sleep(5);
            } while (DateTime.Now < end);
        }

        /// <summary>
        /// Pumps the window until the condition holds (at most ten seconds).
        /// </summary>
        public static void Until(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!condition() && DateTime.Now < end) Pump(20);
        }

        /// <summary>
        /// Answers each dialog (message box, input box, settings dialog) with the button of that
        /// text, after letting fill set its controls, until the returned function is called; that
        /// stops it and gives the first dialog's caption.
        /// </summary>
        public static Func<string> Answer(string button, Action<Form> fill = null)
        {
            string caption = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    Button target = All(dialog).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == button);
                    if (target == null) continue;
                    if (fill != null) fill(dialog);
                    if (caption == null) caption = dialog.Text;
                    target.PerformClick();
                }
            };
            timer.Start();
            return () => { timer.Stop(); return caption; };
        }

        /// <summary>
        /// Types text into the dialog's first text box.
        /// </summary>
        public static Action<Form> Type(string text)
        {
            return dialog => All(dialog).OfType<TextBox>().First().Text = text;
        }

        /// <summary>
        /// Enters a file name into a file dialog.
        /// </summary>
        public static Action<Form> FileName(string path)
        {
            return dialog => All(dialog).OfType<ComboBox>().Last(c => c.GetType() == typeof(ComboBox)).Text = path;
        }

        public string Status { get { return Get<StatusStrip>("statusStrip1").Items["stripLblDescription"].Text; } }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return All(parent).OfType<T>().First(c => c.Name == name);
        }

        static System.Collections.Generic.IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in All(c)) yield return d;
            }
        }

        public void Dispose()
        {
            Get<System.Windows.Forms.Timer>("timerDisplay").Stop();
            Get<ModBusDll.ModBusDll>("modBusDll1").Close();
            Form.Dispose();
            Pump(20);
            Indicator.Dispose();
        }
    }
}
