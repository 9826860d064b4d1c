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
    }
}
