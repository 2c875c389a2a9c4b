/*
 * 通讯端口设置: lists the serial ports of this computer with the current one selected;
 * OK hands the chosen port back in portName.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace CPS
{
    public partial class FormCom : Form
    {
        /// <summary>
        /// Holds the port passed in, and after OK the port chosen; Cancel leaves it unchanged.
        /// </summary>
        public string portName = null;

        public FormCom(string portName)
        {
            InitializeComponent();
            this.portName = portName;
            if (FormMain.GetLang() == "English")
            {
                this.Text = "Communication Port";
                lab_Port.Text = "Port";
                btn_OK.Text = "OK";
                btn_Cancel.Text = "Cancel";
            }
            cbb_Port.Items.AddRange(SerialPort.GetPortNames());
            if (cbb_Port.Items.Count > 0)
                cbb_Port.SelectedIndex = Math.Max(0, cbb_Port.Items.IndexOf(portName));
            // With no ports found OK stays disabled, so an empty choice cannot be confirmed by
            // clicking it.
            btn_OK.Enabled = cbb_Port.Items.Count > 0;
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            portName = cbb_Port.Text;
            // Setting DialogResult closes the dialog when it is shown modally.
            this.DialogResult = DialogResult.OK;
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
