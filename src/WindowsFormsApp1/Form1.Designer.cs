namespace WindowsFormsApp1
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.comboBoxPort = new System.Windows.Forms.ComboBox();
            this.comboBoxBaud = new System.Windows.Forms.ComboBox();
            this.buttonOpen = new System.Windows.Forms.Button();
            this.textBoxCount = new System.Windows.Forms.TextBox();
            this.buttonClear = new System.Windows.Forms.Button();
            this.comboBoxEncoding1 = new System.Windows.Forms.ComboBox();
            this.comboBoxEncoding2 = new System.Windows.Forms.ComboBox();
            this.textBoxWin1 = new System.Windows.Forms.TextBox();
            this.textBoxWin2 = new System.Windows.Forms.TextBox();
            this.labelRow = new System.Windows.Forms.Label();
            this.numericUpDownRow = new System.Windows.Forms.NumericUpDown();
            this.labelClear = new System.Windows.Forms.Label();
            this.numericUpDownClear = new System.Windows.Forms.NumericUpDown();
            this.textBoxSend = new System.Windows.Forms.TextBox();
            this.buttonSend = new System.Windows.Forms.Button();
            this.textBoxFormula = new System.Windows.Forms.TextBox();
            this.textBoxResult = new System.Windows.Forms.TextBox();
            this.labelTime = new System.Windows.Forms.Label();
            this.numericUpDownTime = new System.Windows.Forms.NumericUpDown();
            this.labelBytes = new System.Windows.Forms.Label();
            this.numericUpDownBytes = new System.Windows.Forms.NumericUpDown();
            this.checkBoxCalculate = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownClear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBytes)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBoxPort
            // 
            this.comboBoxPort.Location = new System.Drawing.Point(12, 12);
            this.comboBoxPort.Name = "comboBoxPort";
            this.comboBoxPort.Size = new System.Drawing.Size(150, 21);
            this.comboBoxPort.TabIndex = 0;
            // 
            // comboBoxBaud
            // 
            this.comboBoxBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBaud.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.comboBoxBaud.Location = new System.Drawing.Point(168, 12);
            this.comboBoxBaud.Name = "comboBoxBaud";
            this.comboBoxBaud.Size = new System.Drawing.Size(90, 21);
            this.comboBoxBaud.TabIndex = 1;
            this.comboBoxBaud.SelectedIndex = 3;
            // 
            // buttonOpen
            // 
            this.buttonOpen.Location = new System.Drawing.Point(264, 11);
            this.buttonOpen.Name = "buttonOpen";
            this.buttonOpen.Size = new System.Drawing.Size(75, 23);
            this.buttonOpen.TabIndex = 2;
            this.buttonOpen.Text = "Open";
            this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
            // 
            // textBoxCount
            // 
            this.textBoxCount.Location = new System.Drawing.Point(345, 12);
            this.textBoxCount.Name = "textBoxCount";
            this.textBoxCount.ReadOnly = true;
            this.textBoxCount.Size = new System.Drawing.Size(100, 20);
            this.textBoxCount.TabIndex = 3;
            // 
            // buttonClear
            // 
            this.buttonClear.Location = new System.Drawing.Point(451, 11);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new System.Drawing.Size(75, 23);
            this.buttonClear.TabIndex = 4;
            this.buttonClear.Text = "Clear";
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
            // 
            // comboBoxEncoding1
            // 
            this.comboBoxEncoding1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEncoding1.Items.AddRange(new object[] {
            "Off",
            "Decimal",
            "Hex",
            "Char",
            "Binary"});
            this.comboBoxEncoding1.Location = new System.Drawing.Point(12, 39);
            this.comboBoxEncoding1.Name = "comboBoxEncoding1";
            this.comboBoxEncoding1.Size = new System.Drawing.Size(120, 21);
            this.comboBoxEncoding1.TabIndex = 5;
            this.comboBoxEncoding1.SelectedIndexChanged += new System.EventHandler(this.comboBoxEncoding_SelectedIndexChanged);
            // 
            // comboBoxEncoding2
            // 
            this.comboBoxEncoding2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEncoding2.Items.AddRange(new object[] {
            "Off",
            "Decimal",
            "Hex",
            "Char",
            "Binary"});
            this.comboBoxEncoding2.Location = new System.Drawing.Point(400, 39);
            this.comboBoxEncoding2.Name = "comboBoxEncoding2";
            this.comboBoxEncoding2.Size = new System.Drawing.Size(120, 21);
            this.comboBoxEncoding2.TabIndex = 6;
            this.comboBoxEncoding2.SelectedIndexChanged += new System.EventHandler(this.comboBoxEncoding_SelectedIndexChanged);
            // 
            // textBoxWin1
            // 
            this.textBoxWin1.Location = new System.Drawing.Point(12, 66);
            this.textBoxWin1.Multiline = true;
            this.textBoxWin1.Name = "textBoxWin1";
            this.textBoxWin1.ReadOnly = true;
            this.textBoxWin1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxWin1.Size = new System.Drawing.Size(382, 300);
            this.textBoxWin1.TabIndex = 7;
            // 
            // textBoxWin2
            // 
            this.textBoxWin2.Location = new System.Drawing.Point(400, 66);
            this.textBoxWin2.Multiline = true;
            this.textBoxWin2.Name = "textBoxWin2";
            this.textBoxWin2.ReadOnly = true;
            this.textBoxWin2.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxWin2.Size = new System.Drawing.Size(372, 300);
            this.textBoxWin2.TabIndex = 8;
            // 
            // labelRow
            // 
            this.labelRow.AutoSize = true;
            this.labelRow.Location = new System.Drawing.Point(12, 376);
            this.labelRow.Name = "labelRow";
            this.labelRow.Text = "Row length";
            // 
            // numericUpDownRow
            // 
            this.numericUpDownRow.Location = new System.Drawing.Point(80, 374);
            this.numericUpDownRow.Name = "numericUpDownRow";
            this.numericUpDownRow.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownRow.TabIndex = 9;
            this.numericUpDownRow.ValueChanged += new System.EventHandler(this.numericUpDownRow_ValueChanged);
            // 
            // labelClear
            // 
            this.labelClear.AutoSize = true;
            this.labelClear.Location = new System.Drawing.Point(150, 376);
            this.labelClear.Name = "labelClear";
            this.labelClear.Text = "Clear after";
            // 
            // numericUpDownClear
            // 
            this.numericUpDownClear.Location = new System.Drawing.Point(215, 374);
            this.numericUpDownClear.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownClear.Name = "numericUpDownClear";
            this.numericUpDownClear.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownClear.TabIndex = 10;
            this.numericUpDownClear.ValueChanged += new System.EventHandler(this.numericUpDownRow_ValueChanged);
            // 
            // textBoxSend
            // 
            this.textBoxSend.Location = new System.Drawing.Point(291, 374);
            this.textBoxSend.Name = "textBoxSend";
            this.textBoxSend.Size = new System.Drawing.Size(400, 20);
            this.textBoxSend.TabIndex = 11;
            // 
            // buttonSend
            // 
            this.buttonSend.Location = new System.Drawing.Point(697, 372);
            this.buttonSend.Name = "buttonSend";
            this.buttonSend.Size = new System.Drawing.Size(75, 23);
            this.buttonSend.TabIndex = 12;
            this.buttonSend.Text = "Send";
            this.buttonSend.Click += new System.EventHandler(this.buttonSend_Click);
            // 
            // textBoxFormula
            // 
            this.textBoxFormula.Location = new System.Drawing.Point(12, 404);
            this.textBoxFormula.Name = "textBoxFormula";
            this.textBoxFormula.Size = new System.Drawing.Size(200, 20);
            this.textBoxFormula.TabIndex = 13;
            this.textBoxFormula.Text = "b0*256+b1;";
            // 
            // textBoxResult
            // 
            this.textBoxResult.Location = new System.Drawing.Point(218, 404);
            this.textBoxResult.Name = "textBoxResult";
            this.textBoxResult.ReadOnly = true;
            this.textBoxResult.Size = new System.Drawing.Size(120, 20);
            this.textBoxResult.TabIndex = 14;
            // 
            // labelTime
            // 
            this.labelTime.AutoSize = true;
            this.labelTime.Location = new System.Drawing.Point(344, 406);
            this.labelTime.Name = "labelTime";
            this.labelTime.Text = "Time, ms";
            // 
            // numericUpDownTime
            // 
            this.numericUpDownTime.Location = new System.Drawing.Point(400, 404);
            this.numericUpDownTime.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numericUpDownTime.Name = "numericUpDownTime";
            this.numericUpDownTime.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownTime.TabIndex = 15;
            // 
            // labelBytes
            // 
            this.labelBytes.AutoSize = true;
            this.labelBytes.Location = new System.Drawing.Point(480, 406);
            this.labelBytes.Name = "labelBytes";
            this.labelBytes.Text = "Bytes";
            // 
            // numericUpDownBytes
            // 
            this.numericUpDownBytes.Location = new System.Drawing.Point(520, 404);
            this.numericUpDownBytes.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownBytes.Name = "numericUpDownBytes";
            this.numericUpDownBytes.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownBytes.TabIndex = 16;
            // 
            // checkBoxCalculate
            // 
            this.checkBoxCalculate.AutoSize = true;
            this.checkBoxCalculate.Location = new System.Drawing.Point(600, 405);
            this.checkBoxCalculate.Name = "checkBoxCalculate";
            this.checkBoxCalculate.TabIndex = 17;
            this.checkBoxCalculate.Text = "Calculate";
            this.checkBoxCalculate.CheckedChanged += new System.EventHandler(this.checkBoxCalculate_CheckedChanged);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 436);
            this.Controls.Add(this.comboBoxPort);
            this.Controls.Add(this.comboBoxBaud);
            this.Controls.Add(this.buttonOpen);
            this.Controls.Add(this.textBoxCount);
            this.Controls.Add(this.buttonClear);
            this.Controls.Add(this.comboBoxEncoding1);
            this.Controls.Add(this.comboBoxEncoding2);
            this.Controls.Add(this.textBoxWin1);
            this.Controls.Add(this.textBoxWin2);
            this.Controls.Add(this.labelRow);
            this.Controls.Add(this.numericUpDownRow);
            this.Controls.Add(this.labelClear);
            this.Controls.Add(this.numericUpDownClear);
            this.Controls.Add(this.textBoxSend);
            this.Controls.Add(this.buttonSend);
            this.Controls.Add(this.textBoxFormula);
            this.Controls.Add(this.textBoxResult);
            this.Controls.Add(this.labelTime);
            this.Controls.Add(this.numericUpDownTime);
            this.Controls.Add(this.labelBytes);
            this.Controls.Add(this.numericUpDownBytes);
            this.Controls.Add(this.checkBoxCalculate);
            this.Name = "Form1";
            this.Text = "UART terminal";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownClear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBytes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.ComboBox comboBoxPort;
        private System.Windows.Forms.ComboBox comboBoxBaud;
        private System.Windows.Forms.Button buttonOpen;
        private System.Windows.Forms.TextBox textBoxCount;
        private System.Windows.Forms.Button buttonClear;
        private System.Windows.Forms.ComboBox comboBoxEncoding1;
        private System.Windows.Forms.ComboBox comboBoxEncoding2;
        private System.Windows.Forms.TextBox textBoxWin1;
        private System.Windows.Forms.TextBox textBoxWin2;
        private System.Windows.Forms.Label labelRow;
        private System.Windows.Forms.NumericUpDown numericUpDownRow;
        private System.Windows.Forms.Label labelClear;
        private System.Windows.Forms.NumericUpDown numericUpDownClear;
        private System.Windows.Forms.TextBox textBoxSend;
        private System.Windows.Forms.Button buttonSend;
        private System.Windows.Forms.TextBox textBoxFormula;
        private System.Windows.Forms.TextBox textBoxResult;
        private System.Windows.Forms.Label labelTime;
        private System.Windows.Forms.NumericUpDown numericUpDownTime;
        private System.Windows.Forms.Label labelBytes;
        private System.Windows.Forms.NumericUpDown numericUpDownBytes;
        private System.Windows.Forms.CheckBox checkBoxCalculate;
    }
}
