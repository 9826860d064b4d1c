/*
 * Reads a serial port on a BackgroundWorker, shows received bytes in two text boxes, sends queued
 * bytes and evaluates a formula over the received bytes. The worker loop only polls and reads; UI
 * work runs in ProgressChanged, chosen by the reported code: 1 shows the newest chunk, 2 writes
 * the send queue and 3 computes the formula through MathComputing. read_gate_open passes the
 * buffer between them: the loop reads one chunk and closes it, and the handler reopens it when
 * done. Create must run before SettingCalculationAndOn, and the text-box setters before data
 * arrives.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO.Ports;
using System.Timers;
using System.Threading;
using Math_Cmputing;

namespace WindowsFormsApp1
{
    class BackGroundWorkerUART
    {
        private BackgroundWorker ReadDataBackgroundWorker;
        private MathComputing MathComp;
        private SerialPort SerialPort_work;

        /// <summary>
        /// Set by SendDataPort; a count_data_send of 0 means nothing is queued.
        /// </summary>
        private byte[] send_data_arr;

        /// <summary>
        /// Ring buffer for received bytes; limit_data_arr is its live limit and must not exceed 10000.
        /// </summary>
        private byte[] read_data_arr = new byte[10000];
        private int limit_data_arr = 10000;
        /// <summary>
        /// Write position in read_data_arr and start of the newest chunk; count_data_port is how
        /// many bytes the last Read stored there.
        /// </summary>
        private int count_data_arr = 0;  
        private int count_data_port = 0;
        private int count_data_send = 0;

        private string text_out1 = "";
        private string text_out2 = "";
        private TextBox PrintWindows_1;
        private TextBox PrintWindows_2;

        /// <summary>
        /// Display mode per window: 1 decimal, 2 hex, 3 byte as char, 4 eight-digit binary, 0 off;
        /// each byte is followed by a comma.
        /// </summary>
        private int encoding_win1 = 0;
        private int encoding_win2 = 0;

        private int count_data_string = 0;
        /// <summary>
        /// A line break goes in every length_data_string bytes, and both windows clear every
        /// lenght_window_clear bytes; 0 turns each off.
        /// </summary>
        private int length_data_string = 0;
        private int lenght_window_clear = 0;
        private int lenght_window_clear_count = 0;
        private TextBox PrintCount;

        /// <summary>
        /// Stays closed from a read until the handler has used the chunk, so count_data_arr and
        /// count_data_port don't change under it.
        /// </summary>
        private bool read_gate_open = true;
        private int length_data_string_count = 0;

        private bool on_calculate = false;
        private TextBox StringInCalculate;
        private TextBox ResultOutCalculate;
        /// <summary>
        /// Formula triggers: the timer interval in milliseconds and the byte count that fills the
        /// buffer; 0 turns each off.
        /// </summary>
        private int tim_sinhr_calculate = 0;
        private int byt_sinhr_calculate = 0;
        private System.Timers.Timer TimerCalculate; 
        Button but_PROBE;

        public void Create(SerialPort SerPort)
        {
            SerialPort_work = SerPort;
            // The worker and timer are made once, and again after the worker has completed, which
            // drops the timer; other calls only change the port.
            if (TimerCalculate == null)
            {
                ReadDataBackgroundWorker = new BackgroundWorker();
                ReadDataBackgroundWorker.DoWork += new DoWorkEventHandler(ReadDataBackgroundWorker_DoWork);
                ReadDataBackgroundWorker.ProgressChanged += new ProgressChangedEventHandler(ReadDataBackgroundWorker_ProgressChanged);
                ReadDataBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(ReadDataBackgroundWorker_RunWorkerCompleted);
                ReadDataBackgroundWorker.WorkerSupportsCancellation = true;
                ReadDataBackgroundWorker.WorkerReportsProgress = true;
                ReadDataBackgroundWorker.RunWorkerAsync();

                MathComp = new MathComputing(); 
                TimerCalculate = new System.Timers.Timer();
                TimerCalculate.Elapsed += OnTimedEvent;
                TimerCalculate.AutoReset = true;
                // A nonzero interval kept from earlier settings restarts the timer after the
                // worker has been recreated.
                if (tim_sinhr_calculate != 0) { TimerCalculate.Interval = tim_sinhr_calculate; TimerCalculate.Start(); }
            }
        }
        public void SettingCalculationAndOn(bool on_calc ,TextBox in_string, TextBox out_result, int tim_sinhr_calc, int byt_sinhr_calc)
        {
            on_calculate = on_calc;
            // Each call restarts filling at index 0, so b0 onward in the formula refers to bytes
            // stored from here on.
            count_data_arr = 0;
            if(on_calculate)
            {
                StringInCalculate = in_string;
                ResultOutCalculate = out_result;
                byt_sinhr_calculate = byt_sinhr_calc;
                if (byt_sinhr_calculate != 0) { limit_data_arr = byt_sinhr_calculate; }
                else { limit_data_arr = 10000; }
                tim_sinhr_calculate = tim_sinhr_calc;
                if(tim_sinhr_calculate != 0)
                {
                   // TimerCalculate is created in Create, so Create has to run first.
                   TimerCalculate.Interval = tim_sinhr_calculate;
                   TimerCalculate.Start();
                }
            }
            else
            {
                limit_data_arr = 10000;
                TimerCalculate.Stop();
                tim_sinhr_calculate = 0;
                byt_sinhr_calculate =0;
            }
        }
        private void OnTimedEvent(Object source, ElapsedEventArgs e)
        {
            // Stops the loop from writing into read_data_arr while code 3 evaluates the formula
            // over it.
            read_gate_open = false;
            if(!ReadDataBackgroundWorker.CancellationPending)
            { ReadDataBackgroundWorker.ReportProgress(3); }
        }

        public void ClosedReadDataBackgroundWorker()
        {
            ReadDataBackgroundWorker.CancelAsync();
        }

        public void ReadDataBackgroundWorker_Cancel()
        {
            if (ReadDataBackgroundWorker.IsBusy)
            {
                ReadDataBackgroundWorker.CancelAsync();
            }
        }

        public void PrintDataEncodingTextBox(TextBox print_win1, TextBox print_win2,int encod_win1, int encod_win2)
        {
            PrintWindows_1 = print_win1; 
            PrintWindows_2 = print_win2;
            encoding_win1 = encod_win1;
            encoding_win2 = encod_win2;
        }
        public void CounterTextBox (TextBox counter, int count_data)
        {
            PrintCount = counter;
            count_data_string = count_data;
        }
        public void StringLenghtAndClearTextBox(int lenght, int lenght_clear)
        {
            // The windows are emptied only when the clear length changes, but the counters and
            // pending text always reset, so the new settings count from the next byte.
            if (lenght_clear != lenght_window_clear)
            { PrintWindows_1.Text = ""; PrintWindows_2.Text = ""; }
            length_data_string = lenght;
            lenght_window_clear = lenght_clear;
            length_data_string_count = 0;
            lenght_window_clear_count = 0;
            text_out1 = "";
            text_out2 = "";
            // Separates old text from lines of the new length; PrintDataEncodingTextBox must
            // already have set both boxes.
            if ((PrintWindows_1.Text != "")&&(PrintWindows_2.Text != ""))
            {
                PrintWindows_1.Text += "\r\n";
                PrintWindows_2.Text += "\r\n";
            }
        }
        public void StringClearWindows()
        {
            length_data_string_count = 0;
            lenght_window_clear_count = 0;
            text_out1 = "";
            text_out2 = "";
            PrintWindows_1.Text = "";
            PrintWindows_2.Text = "";
        }

        public void SendDataPort(byte[] arr_send, int count_send)
        {
            send_data_arr = arr_send;
            count_data_send = count_send;
        }

        private void ReadDataBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            int len_in_port = 0;
            while (!ReadDataBackgroundWorker.CancellationPending)
            {
                if (SerialPort_work.IsOpen)
                {
                    len_in_port = SerialPort_work.BytesToRead;
                    // The timer restarts while bytes are waiting, so with a timer trigger it fires
                    // only after the port has been quiet for a full interval.
                    if((tim_sinhr_calculate != 0)&&(len_in_port != 0))
                    {
                        TimerCalculate.Stop();
                        TimerCalculate.Start();
                    }
                    if ((len_in_port != 0) && (read_gate_open))  
                    {
                        // Wraps to the start once the limit is reached and cuts the read so it
                        // ends at the limit: with limit 100, position 90 and 25 bytes waiting, 10
                        // are read and the rest wait for the next pass.
                        if (count_data_arr >= limit_data_arr) { count_data_arr = 0; }
                        if ((count_data_arr + len_in_port) > limit_data_arr) { len_in_port = limit_data_arr - count_data_arr; }
                        // Read can return fewer bytes than asked; the handler walks exactly this
                        // many.
                        count_data_port = SerialPort_work.Read(read_data_arr, count_data_arr, len_in_port);
                        read_gate_open = false;
                        ReadDataBackgroundWorker.ReportProgress(1);
                    }
                    // Reported on each pass until the handler writes the data and clears
                    // count_data_send.
                    if (count_data_send != 0)
                    {
                        ReadDataBackgroundWorker.ReportProgress(2);
                    }
                }
            }
            // Marks the run as cancelled for RunWorkerCompleted.
            e.Cancel = true;
        }

        private void ReadDataBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (!ReadDataBackgroundWorker.CancellationPending)
            {
                if(e.ProgressPercentage == 1)
                {
                    // Walks only the newest chunk; count_data_string is the running total shown in
                    // PrintCount.
                    for (int i = count_data_arr; i < (count_data_arr + count_data_port); i++)
                    {
                        count_data_string++;
                        if (lenght_window_clear != 0)
                        {
                            if (lenght_window_clear_count >= lenght_window_clear)
                            {
                                // Clearing also empties text_out1 and text_out2, so only bytes
                                // from this chunk after the clear point are shown.
                                StringClearWindows();
                                lenght_window_clear_count = 0;
                            }
                        }
                        else
                        {
                            lenght_window_clear_count = 0;
                        }
                        if (encoding_win1 != 0)
                        {
                            // For byte 10, mode 1 gives "10,", mode 2 "A,", mode 4 "00001010," and
                            // mode 3 a line feed and a comma; mode values outside 1 to 4 add
                            // nothing.
                            if (encoding_win1 == 1) { text_out1 += (read_data_arr[i].ToString() + ","); }
                            if (encoding_win1 == 2) { text_out1 += (read_data_arr[i].ToString("X") + ","); }
                            if (encoding_win1 == 3) { text_out1 += ((char)read_data_arr[i]).ToString() + ","; }
                            if (encoding_win1 == 4) { text_out1 += Convert.ToString(read_data_arr[i], 2).PadLeft(8, '0') + ","; }
                        }
                        else { text_out1 = ""; }

                        if (encoding_win2 != 0)
                        {
                            if (encoding_win2 == 1) { text_out2 += (read_data_arr[i].ToString() + ","); }
                            if (encoding_win2 == 2) { text_out2 += (read_data_arr[i].ToString("X") + ","); }
                            if (encoding_win2 == 3) { text_out2 += ((char)read_data_arr[i]).ToString() + ","; }
                            if (encoding_win2 == 4) { text_out2 += Convert.ToString(read_data_arr[i], 2).PadLeft(8, '0') + ","; }
                        }
                        else { text_out2 = ""; }
                        lenght_window_clear_count++;

                        if (length_data_string != 0)
                        {
                            length_data_string_count++;
                            if(length_data_string_count >= length_data_string)
                            {
                                text_out1 += "\r\n"; text_out2 += "\r\n";
                                length_data_string_count = 0;
                            }
                        }
                        else
                        {
                            length_data_string_count = 0;
                        }
                    }

                    PrintCount.Text = count_data_string.ToString();

                    PrintWindows_1.AppendText(text_out1);
                    text_out1 = "";
                    PrintWindows_2.AppendText(text_out2);
                    text_out2 = "";
                    // Advances the ring position past the chunk just shown.
                    count_data_arr += count_data_port;

                    // A full buffer in byte-count mode starts the computation at once, and the read
                    // gate stays closed until it is done.
                    if(count_data_arr >= limit_data_arr)
                    { 
                        if(byt_sinhr_calculate != 0) 
                        { OnTimedEvent(null, null); return; }
                    }
                    // Without byte-count mode a full buffer only reopens the gate, and the loop
                    // wraps to 0 on its next read.
                    read_gate_open = true;
                }
                if (e.ProgressPercentage == 2)
                {
                    SerialPort_work.Write(send_data_arr, 0, count_data_send);
                    // Clearing the count stops the loop's repeated code 2 reports.
                    count_data_send = 0;
                }
                if (e.ProgressPercentage == 3)
                {
                    // New arrays for each computation, because parsing and evaluation change them
                    // in place.
                    float[] calc_arr_values = new float[1000];
                    int[] calc_arr_action = new int[1000];

                    // bN reads read_data_arr[N] whatever it holds, including bytes older than the
                    // current fill; an index past the array makes the reader return 0.
                    int calc_count = MathComp.ReadStringToArray_ReplaceFromArrData(StringInCalculate.Text,read_data_arr, calc_arr_values, calc_arr_action);
                    if (calc_count == 0)
                    {
                        // The false branch does not read the text-box arguments, so nulls are
                        // accepted here.
                        SettingCalculationAndOn(false, null, null, 0, 0);
                        MessageBox.Show("The expression is empty or incorrect");
                    }
                    else
                    {
                        ResultOutCalculate.Text = MathComp.CalculationArrInParentheses(calc_count, calc_arr_values, calc_arr_action).ToString();
                        // Refills from index 0, so the next formula sees newly received bytes at
                        // b0 onward.
                        count_data_arr = 0;
                    }
                    // Reopens the read gate that OnTimedEvent closed, after a result or a bad formula.
                    read_gate_open = true;
                }
            }
        }

        private void ReadDataBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            TimerCalculate.Stop();
            // Clearing the timer lets the next Create build a new worker and timer.
            TimerCalculate = null;
            if (e.Cancelled)
            {

            }
            else if (e.Error != null)
            {
                // An exception thrown in DoWork is shown to the user.
                MessageBox.Show(e.Error.Message);
                return;
            }
        }
    }
}
