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
                t.OpenPort("/tmp/no-such-serial-port");
                Assert.Equal(1, t.MessagesClosed);
                Assert.Equal("Open", t.Get<Button>("buttonOpen").Text);
            }
        }

        [Fact]
        public void RowLengthBreaksPanesIntoRows()
        {
            using (Terminal t = new Terminal())
            {
                t.OpenPortWithEncodings(1, 2);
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
                Assert.True(t.WaitFor(() => t.Device.BytesToRead == 2));
                Assert.Equal(0x41, t.Device.ReadByte());
                Assert.Equal(0x42, t.Device.ReadByte());

                t.Get<TextBox>("textBoxSend").Text = "";
                t.Get<Button>("buttonSend").PerformClick();
                Assert.False(t.WaitFor(() => t.Device.BytesToRead != 0));
            }
        }

        [Fact]
        public void ByteCountModeComputesTheFormulaOverEachWindow()
        {
            using (Terminal t = new Terminal())
            {
                t.OpenPortWithEncodings(1, 2);
                t.Calculate("b0*256+b1;", 0, 2);
                t.DeviceWrites(1, 2);
                Assert.True(t.WaitFor(() => t.Get<TextBox>("textBoxResult").Text == "258"));
                t.DeviceWrites(3, 4);
                Assert.True(t.WaitFor(() => t.Get<TextBox>("textBoxResult").Text == "772"));
            }
        }

        [Fact]
        public void TimeModeComputesTheFormulaOnceTheLineIsQuiet()
        {
            using (Terminal t = new Terminal())
            {
                t.OpenPortWithEncodings(1, 2);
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
                t.Calculate("x+1;", 200, 0);
                Assert.True(t.WaitFor(() => t.MessagesClosed == 1));
                t.DeviceWrites(1, 2);
                Assert.True(t.WaitFor(() => t.Get<TextBox>("textBoxWin1").Text == "1,2,"));
                Assert.Equal("", t.Get<TextBox>("textBoxResult").Text);
            }
        }
    }
}
