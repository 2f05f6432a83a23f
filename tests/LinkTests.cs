/*
 * Checks how the program finds tuners and keeps its links. Tuner buttons enable for units that
 * answer, and a silent unit goes offline. The serial and TCP links carry lines both ways, and the
 * Com tab saves the baud rate and the IP settings to the configuration file. Tests that build a
 * link without a Harness call TunerManager.Reset(true) in finally, since TunerManager is used only
 * through static members and its state would carry into the next test.
 */
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using Xunit;
using ZalbeTra.TunerHelper;

namespace TunerHelper.Tests
{
    // Finding tuners and the links to them, against the stand-in.
    public class LinkTests
    {
        /// <summary>
        /// Units 1 and 2 enable their buttons and button 3 stays off. The first unit is shown with
        /// volume 40, channel 3 and the Broadcast standard.
        /// </summary>
        [Fact]
        public void FindsTunersAndShowsTheFirst()
        {
            using (Harness h = new Harness())
            {
                h.StartOnline("1=232-STS", "2=232-ATSC");
                Assert.True(h.Pump(() => h.Control<Button>("btnTuner2").Enabled));
                Assert.True(h.Control<Button>("btnTuner1").Enabled);
                Assert.False(h.Control<Button>("btnTuner3").Enabled);
                Assert.True(h.Pump(() => h.Control<TrackBar>("tbarVolume").Value == 40));
                Assert.Equal("3", h.Control<Label>("lblChannel").Text);
                // The standard comes from a later status answer, so it is polled rather than
                // asserted at once.
                Assert.True(h.Pump(() => h.Control<ComboBox>("ddlstStandard").Text == "Broadcast"));
            }
        }

        [Fact]
        public void TunerButtonSwitchesTheActiveTuner()
        {
            using (Harness h = new Harness())
            {
                h.StartOnline("1=232-STS", "2=232-ATSC");
                Assert.True(h.Pump(() => h.Control<Button>("btnTuner2").Enabled));
                h.Click("btnTuner2");
                // Tuner 2, an ATSC unit, shows major and minor as 12-3, and its own setup page,
                // tabPage5, takes the second tab position.
                Assert.True(h.Pump(() => TunerManager.GetActiveTuner() == 2 && h.Control<Label>("lblChannel").Text == "12-3"));
                Assert.Same(h.Control<TabPage>("tabPage5"), h.Control<TabControl>("tabControl1").TabPages[1]);
            }
        }

        [Fact]
        public void SilentTunerGoesOffline()
        {
            using (Harness h = new Harness())
            {
                h.StartOnline("1=232-STS");
                Assert.True(h.Pump(() => h.Control<Button>("btnTuner1").Enabled));
                // Disposing h.StandIn stops every answer. The button must turn off within 15
                // seconds, and the tuner then counts as powered off.
                h.StandIn.Dispose();
                Assert.True(h.Pump(() => !h.Control<Button>("btnTuner1").Enabled, 15000));
                Assert.False(TunerManager.TunerPoweredOn(1));
            }
        }

        /// <summary>
        /// Needs socat on the path. socat links a pseudo-terminal to the unit's TCP port, so
        /// Rs232Comm opens it at 9600 baud like a serial port.
        /// </summary>
        [Fact]
        public void Rs232LinkCarriesCommandsAndAnswersThroughAPty()
        {
            using (StandIn standIn = new StandIn("4=232-MCT"))
            {
                string pty = Path.Combine(Path.GetTempPath(), "th-pty-" + standIn.Port);
                Process socat = Process.Start("socat", "pty,link=" + pty + ",raw,echo=0 tcp:127.0.0.1:" + standIn.Port);
                Rs232Comm port = new Rs232Comm(9600, pty);
                try
                {
                    // socat makes the link file asynchronously, so the port is opened only once
                    // the file exists.
                    Harness.Wait(() => File.Exists(pty));
                    Assert.True(port.Open());
                    port.SendCmd(4, "ID");
                    // No form runs here to process answers, so the wait loop calls ProcessQueues
                    // itself until the ID answer brings unit 4 online.
                    Assert.True(Harness.Wait(() => { TunerManager.ProcessQueues(); return TunerManager.TunerIsOnline(4); }));
                    Assert.Equal(TunerType.MCT, TunerManager.GetTunerType(4));
                    Assert.Contains(">4ID", standIn.Received);
                }
                finally
                {
                    port.Close();
                    socat.Kill();
                    TunerManager.Reset(true);
                }
            }
        }

        [Fact]
        public void TcpLinkDropsAnOverlongLineAndReadsTheNext()
        {
            // Port 0 lets the system choose a free port, which is read back from LocalEndpoint for
            // the client.
            TcpListener device = new TcpListener(IPAddress.Loopback, 0);
            device.Start();
            ThTcpClient client = new ThTcpClient();
            try
            {
                client.Start(IPAddress.Loopback, ((IPEndPoint)device.LocalEndpoint).Port);
                using (Socket socket = device.AcceptSocket())
                {
                    // 5000 x characters make one overlong line. Only the ID line after it can
                    // bring tuner 4 online, so the wait passes only if the link skips the long
                    // line and keeps reading.
                    socket.Send(Encoding.ASCII.GetBytes(new string('x', 5000) + "\r\n<4ID-232-MCT V1.00\r\n"));
                    Assert.True(Harness.Wait(() => { TunerManager.ProcessQueues(); return TunerManager.TunerIsOnline(4); }));
                }
            }
            finally
            {
                client.Stop();
                device.Stop();
                TunerManager.Reset(true);
            }
        }

        [Fact]
        public void ComTabBaudRateRestartsTheSerialLink()
        {
            using (Harness h = new Harness())
            {
                h.WriteConfig("RS232", 0);
                h.Start();
                // Checking the radio button alone restarts the link, shows the dialog and writes
                // Baud Rate=19200.
                h.Control<RadioButton>("radbtnBaud19200").Checked = true;
                Assert.Contains("Baud Rate: Baud rate has been changed.", h.Dialogs);
                Assert.Contains("Baud Rate=19200", File.ReadAllText(h.ConfigPath));
            }
        }

        [Fact]
        public void ComTabIpUpdateWarnsOnABadAddressAndReconnectsOnAGoodOne()
        {
            using (Harness h = new Harness())
            using (StandIn other = new StandIn("5=232-STA"))
            {
                h.StartOnline("1=232-STS");
                // 300.1.2 is rejected with a warning, and the saved IP Port must still be the
                // first unit's port.
                h.Control<Control>("ipAddressControl").Text = "300.1.2";
                h.Click("btnUpdateIP");
                Assert.True(h.Pump(() => h.Dialogs.Contains("Use TCP/IP: IP Address is not valid.")));
                Assert.Contains("IP Port=" + h.StandIn.Port, File.ReadAllText(h.ConfigPath));

                // A valid address with the second unit's port reconnects. Button 5 turning on
                // within 15 seconds shows that the new link found unit 5.
                h.Control<Control>("ipAddressControl").Text = "127.0.0.1";
                h.Control<TextBox>("txtIpPort").Text = other.Port.ToString();
                h.Click("btnUpdateIP");
                Assert.True(h.Pump(() => h.Control<Button>("btnTuner5").Enabled, 15000));
                Assert.Contains("IP Port=" + other.Port, File.ReadAllText(h.ConfigPath));
            }
        }
    }
}
