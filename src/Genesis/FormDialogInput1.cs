using System;
using System.Windows.Forms;

namespace GenesisConfig
{
    /// <summary>
    /// Asks for the factory configuration password. The caller compares attemptedPassword with the
    /// dated password; this dialog only reads the number.
    /// </summary>
    public partial class FormDialogInput1 : Form
    {
        public UInt32 attemptedPassword = 0;

        public FormDialogInput1()
        {
            InitializeComponent();
        }

        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            // A text that is not a number closes as Cancel, so it can never match the password.
            if (UInt32.TryParse(textBox_Password.Text.Trim(), out attemptedPassword)) DialogResult = DialogResult.OK;
            else DialogResult = DialogResult.Cancel;
        }
    }
}
