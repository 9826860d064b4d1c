/*
 * Terminal opens Form1 on the port named by UART_PORT and the device end named by UART_DEVICE. A
 * WinForms timer closes and counts every other open form, such as message boxes, and WaitFor pumps
 * the message loop so the worker's UI updates run. Tests must run one at a time because they share
 * the one port pair and Application.OpenForms.
 */
using System;
using System.Diagnostics;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WindowsFormsApp1.Tests
{
    /// <summary>
    /// The main window on the stand-in's pty, with the device's end of the pair opened beside it.
    /// </summary>
    sealed class Terminal : IDisposable
    {
        public readonly Form1 Form;
        /// <summary>
        /// ReadTimeout keeps Device.ReadByte from blocking forever if no byte arrives.
        /// </summary>
        public readonly SerialPort Device = new SerialPort(Environment.GetEnvironmentVariable("UART_DEVICE")) { ReadTimeout = 5000 };
        public int MessagesClosed;
        /// <summary>
        /// A Forms timer ticks on the UI thread, including inside the modal loop of
        /// MessageBox.Show, so it can close a box that would otherwise block the test.
        /// </summary>
        private readonly System.Windows.Forms.Timer MessageCloser = new System.Windows.Forms.Timer { Interval = 50 };

        public Terminal()
        {
            // The worker reports to the context that is current when the form makes it.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Form = new Form1();
            Form.Show();
            MessageCloser.Tick += (s, e) =>
            {
                // ToList takes a copy first, because closing a form changes Application.OpenForms
                // during the loop.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f != Form).ToList())
                {
                    MessagesClosed++;
                    box.Close();
                }
            };
            MessageCloser.Start();
            Device.Open();
            // Drops any bytes left in the device's buffer before the test writes anything.
            Device.DiscardInBuffer();
        }

        public T Get<T>(string name) where T : Control
        {
            // Controls[name] looks a control up by its Name. An unknown name gives null.
            return (T)Form.Controls[name];
        }

        public void OpenPort(string name)
        {
            Get<ComboBox>("comboBoxPort").Text = name;
            Get<Button>("buttonOpen").PerformClick();
        }

        public void OpenPortWithEncodings(int encoding1, int encoding2)
        {
            Get<ComboBox>("comboBoxEncoding1").SelectedIndex = encoding1;
            Get<ComboBox>("comboBoxEncoding2").SelectedIndex = encoding2;
            OpenPort(Environment.GetEnvironmentVariable("UART_PORT"));
        }

        public void Calculate(string formula, int milliseconds, int bytes)
        {
            Get<TextBox>("textBoxFormula").Text = formula;
            Get<NumericUpDown>("numericUpDownTime").Value = milliseconds;
            Get<NumericUpDown>("numericUpDownBytes").Value = bytes;
            // Checked is set last because its CheckedChanged handler reads the formula, time and
            // byte count set above.
            Get<CheckBox>("checkBoxCalculate").Checked = true;
        }

        public void DeviceWrites(params byte[] bytes)
        {
            Device.Write(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// Pumps the message loop until the condition holds or five seconds pass.
        /// </summary>
        public bool WaitFor(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition() && watch.ElapsedMilliseconds < 5000)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // The condition is checked once more, so a condition that becomes true at the deadline
            // still passes.
            return condition();
        }

        public void Dispose()
        {
            // The timer is stopped first so it cannot close forms while the window shuts down.
            MessageCloser.Stop();
            Form.Close();
            Device.Close();
        }
    }
}
