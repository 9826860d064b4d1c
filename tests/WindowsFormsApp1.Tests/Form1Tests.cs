/*
 * These tests drive Form1 through Terminal against a real serial pair, writing bytes from the
 * device end and pumping messages until the panes show the expected text. Encoding indices follow
 * the designer lists: 0 Off, 1 Decimal, 2 Hex, 3 Char, 4 Binary.
 */
using System.Collections.Generic;
using System.IO.Ports;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace WindowsFormsApp1.Tests
{
    public class Form1Tests
    {
        [Fact]
        public void ReceivedBytesShowAsDecimalAndHexAndAreCounted()
        {
            using (Terminal t = new Terminal())
            {
                t.OpenPortWithEncodings(1, 2);
                Assert.Equal("Close", t.Get<Button>("buttonOpen").Text);
                // 0xFF shows as 255 in decimal and FF in hex, and 0x41 shows as 65 and 41. Each
                // value ends with a comma.
                t.DeviceWrites(0x01, 0x02, 0xFF, 0x41);
                Assert.True(t.WaitFor(() => t.Get<TextBox>("textBoxCount").Text == "4"));
                Assert.Equal("1,2,255,65,", t.Get<TextBox>("textBoxWin1").Text);
                Assert.Equal("1,2,FF,41,", t.Get<TextBox>("textBoxWin2").Text);
            }
        }

        [Fact]
        public void PaneSetToOffStaysEmpty()
        {
            using (Terminal t = new Terminal())
            {
                // Pane 1 is Off and pane 2 is Char, so 0x41 and 0x42 appear as A and B.
                t.OpenPortWithEncodings(0, 3);
                t.DeviceWrites(0x41, 0x42);
                Assert.True(t.WaitFor(() => t.Get<TextBox>("textBoxWin2").Text == "A,B,"));
                Assert.Equal("", t.Get<TextBox>("textBoxWin1").Text);
            }
        }

        [Fact]
        public void OpenOfMissingNameShowsMessageAndLeavesPortClosed()
        {
            using (Terminal t = new Terminal())
            {
                // Open throws for this name, and Terminal's timer closes the resulting message
                // box, counting it once.
                t.OpenPort("/tmp/no-such-serial-port");
                Assert.Equal(1, t.MessagesClosed);
                Assert.Equal("Open", t.Get<Button>("buttonOpen").Text);
            }
        }

        [Fact]
        public void LostPortIsReportedAndReceivingGoesOnOnceItIsOpenedAgain()
        {
            using (Terminal t = new Terminal())
            {
                t.OpenPortWithEncodings(1, 2);
                // The port's stream fails under the worker, as when the device is unplugged.
                SerialPort port = (SerialPort)typeof(Form1).GetField("serialPort1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(t.Form);
                // Closing the stream makes the worker's reads fail while the form still holds the
                // port.
                port.BaseStream.Close();
                Assert.True(t.WaitFor(() => t.MessagesClosed == 1));
                // Two clicks go through buttonOpen_Click twice. The next assertion shows the port
                // ends up open and receiving again.
                t.Get<Button>("buttonOpen").PerformClick();
                t.Get<Button>("buttonOpen").PerformClick();
                t.DeviceWrites(1, 2);
                Assert.True(t.WaitFor(() => t.Get<TextBox>("textBoxWin1").Text == "1,2,"));
            }
        }

        [Fact]
        public void RowLengthBreaksPanesIntoRows()
        {
            using (Terminal t = new Terminal())
            {
                t.OpenPortWithEncodings(1, 2);
                // With a row length of 2, bytes 1,2,3,4 become two rows, each ending in CRLF.
                t.Get<NumericUpDown>("numericUpDownRow").Value = 2;
                t.DeviceWrites(1, 2, 3, 4);
                Assert.True(t.WaitFor(() => t.Get<TextBox>("textBoxCount").Text == "4"));
                Assert.Equal("1,2,\r\n3,4,\r\n", t.Get<TextBox>("textBoxWin1").Text);
            }
        }

        [Fact]
        public void ClearAfterLeavesOnlyTheBytesPastTheCount()
        {
            using (Terminal t = new Terminal())
            {
                t.OpenPortWithEncodings(1, 2);
                // After the third byte both panes are cleared, so only the fourth byte remains.
                t.Get<NumericUpDown>("numericUpDownClear").Value = 3;
                t.DeviceWrites(1, 2, 3, 4);
                Assert.True(t.WaitFor(() => t.Get<TextBox>("textBoxCount").Text == "4"));
                Assert.Equal("4,", t.Get<TextBox>("textBoxWin1").Text);
                Assert.Equal("4,", t.Get<TextBox>("textBoxWin2").Text);
            }
        }

        [Fact]
        public void SendWritesOneBytePerCharacterAndNothingWhenEmpty()
        {
            using (Terminal t = new Terminal())
            {
                t.OpenPortWithEncodings(1, 2);
                t.Get<TextBox>("textBoxSend").Text = "AB";
                t.Get<Button>("buttonSend").PerformClick();
                // "AB" is sent as 0x41 and 0x42, one byte per character.
                Assert.True(t.WaitFor(() => t.Device.BytesToRead == 2));
                Assert.Equal(0x41, t.Device.ReadByte());
                Assert.Equal(0x42, t.Device.ReadByte());

                t.Get<TextBox>("textBoxSend").Text = "";
                t.Get<Button>("buttonSend").PerformClick();
                // With nothing sent, WaitFor runs its full five seconds and returns false.
                Assert.False(t.WaitFor(() => t.Device.BytesToRead != 0));
            }
        }

        [Fact]
        public void ByteCountModeComputesTheFormulaOverEachWindow()
        {
            using (Terminal t = new Terminal())
            {
                t.OpenPortWithEncodings(1, 2);
                // Time 0 and 2 bytes: each pair is evaluated as b0*256+b1, so 1,2 gives
                // 1*256+2=258, and 3,4 gives 772.
                t.Calculate("b0*256+b1;", 0, 2);
                t.DeviceWrites(1, 2);
                Assert.True(t.WaitFor(() => t.Get<TextBox>("textBoxResult").Text == "258"));
                t.DeviceWrites(3, 4);
                Assert.True(t.WaitFor(() => t.Get<TextBox>("textBoxResult").Text == "772"));

                // Two windows that come in at once are each computed before the next is read.
                List<string> results = new List<string>();
                // Every text change is recorded, so two results written back to back are both
                // seen, even if the box ends showing only the last.
                t.Get<TextBox>("textBoxResult").TextChanged += (s, e) => results.Add(((TextBox)s).Text);
                t.DeviceWrites(5, 6, 7, 8);
                Assert.True(t.WaitFor(() => results.Count == 2));
                // 5*256+6=1286 and 7*256+8=1800, in arrival order.
                Assert.Equal(new[] { "1286", "1800" }, results);
            }
        }

        [Fact]
        public void TimeModeComputesTheFormulaOnceTheLineIsQuiet()
        {
            using (Terminal t = new Terminal())
            {
                t.OpenPortWithEncodings(1, 2);
                // Time 200 and 0 bytes: the formula runs on what arrived once the line is quiet
                // for that long.
                t.Calculate("b0*256+b1;", 200, 0);
                t.DeviceWrites(1, 2);
                Assert.True(t.WaitFor(() => t.Get<TextBox>("textBoxResult").Text == "258"));
            }
        }

        [Fact]
        public void BadFormulaShowsMessageAndReceivingGoesOn()
        {
            using (Terminal t = new Terminal())
            {
                t.OpenPortWithEncodings(1, 2);
                // x is neither a number nor a bN byte reference, so enabling the calculation shows
                // one message box.
                t.Calculate("x+1;", 200, 0);
                Assert.True(t.WaitFor(() => t.MessagesClosed == 1));
                t.DeviceWrites(1, 2);
                Assert.True(t.WaitFor(() => t.Get<TextBox>("textBoxWin1").Text == "1,2,"));
                Assert.Equal("", t.Get<TextBox>("textBoxResult").Text);
            }
        }
    }
}
