/*
 * Form1 connects the UART terminal window's controls to one BackGroundWorkerUART. The constructor
 * builds the worker, lists the port names that SerialPort.GetPortNames returns, hands the worker
 * serialPort1 and picks the panes' default encodings. Each event handler passes the current
 * control values on to a worker method. Opening the port gives the worker the port again through
 * Create, and closing the form stops the worker before the port is closed.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace WindowsFormsApp1
{
    public partial class Form1 : Form
    {
        private BackGroundWorkerUART WorkerUART;

        public Form1()
        {
            InitializeComponent();
            // The worker must exist before the SelectedIndex assignments below, because each one
            // fires comboBoxEncoding_SelectedIndexChanged, which calls into WorkerUART.
            WorkerUART = new BackGroundWorkerUART();
            comboBoxPort.Items.AddRange(SerialPort.GetPortNames());
            WorkerUART.Create(serialPort1);
            // Index 1 is Decimal and index 2 is Hex in the designer's item lists.
            comboBoxEncoding1.SelectedIndex = 1;
            comboBoxEncoding2.SelectedIndex = 2;
            WorkerUART.CounterTextBox(textBoxCount, 0);
        }

        private void buttonOpen_Click(object sender, EventArgs e)
        {
            if (serialPort1.IsOpen)
            {
                serialPort1.Close();
            }
            else
            {
                try
                {
                    serialPort1.PortName = comboBoxPort.Text;
                    // SelectedItem is one of the designer's strings, such as "9600", so
                    // Convert.ToInt32 parses it as text.
                    serialPort1.BaudRate = Convert.ToInt32(comboBoxBaud.SelectedItem);
                    serialPort1.Open();
                    // Create only runs after Open succeeds, so a failed open leaves the worker's
                    // earlier setup in place.
                    WorkerUART.Create(serialPort1);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            // The caption follows the port's real state, so it stays "Open" after a failed open.
            buttonOpen.Text = serialPort1.IsOpen ? "Close" : "Open";
        }

        private void comboBoxEncoding_SelectedIndexChanged(object sender, EventArgs e)
        {
            WorkerUART.PrintDataEncodingTextBox(textBoxWin1, textBoxWin2, comboBoxEncoding1.SelectedIndex, comboBoxEncoding2.SelectedIndex);
        }

        private void numericUpDownRow_ValueChanged(object sender, EventArgs e)
        {
            // The designer attaches this handler to both numericUpDownRow and numericUpDownClear,
            // so every change sends both values.
            WorkerUART.StringLenghtAndClearTextBox((int)numericUpDownRow.Value, (int)numericUpDownClear.Value);
        }

        private void buttonClear_Click(object sender, EventArgs e)
        {
            WorkerUART.StringClearWindows();
        }

        private void buttonSend_Click(object sender, EventArgs e)
        {
            // One byte per character, the reverse of the char mode of the panes.
            byte[] send = new byte[textBoxSend.Text.Length];
            // The (byte) cast keeps only the low 8 bits, so U+0100 is sent as 0x00. An empty box
            // gives a zero-length array.
            for (int i = 0; i < send.Length; i++) { send[i] = (byte)textBoxSend.Text[i]; }
            WorkerUART.SendDataPort(send, send.Length);
        }

        private void checkBoxCalculate_CheckedChanged(object sender, EventArgs e)
        {
            // Time and byte count are read only here, and those controls have no change handlers,
            // so later edits take effect only when the box is toggled again.
            WorkerUART.SettingCalculationAndOn(checkBoxCalculate.Checked, textBoxFormula, textBoxResult, (int)numericUpDownTime.Value, (int)numericUpDownBytes.Value);
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The worker is stopped before the port is closed under it.
            WorkerUART.ClosedReadDataBackgroundWorker();
            serialPort1.Close();
        }
    }
}
