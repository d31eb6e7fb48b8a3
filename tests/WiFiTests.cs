/*
 * Tests the WiFi scale link against a TcpListener of the test's own on port 5001, at the address
 * the ScaleAPIP setting names. Messages reach the program as JSON lines ending in CR LF, and its
 * requests come back as text lines. WiFi keeps its connection and flags in static members, so each
 * test ends with WiFi.Disconnect and stops its listener. The access-point scans run with the stubs
 * folder first on PATH and a file of access-point names.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SmartDataManager.Tests
{
    public class WiFiTests
    {
        /// <summary>
        /// A current-reading message with error 0 and one packet of measurement values.
        /// </summary>
        const string Current = "{\"title\":\"current\",\"error\":0,\"model\":\"DP4800\",\"sn\":\"480012345\",\"packet\":[{\"id\":\"0001\",\"index\":\"12\",\"time\":\"2026/12/13 10:30:00\",\"height\":\"172.5 cm\",\"tare_weight\":\"0.50 kg\",\"net_weight\":\"68.40 kg\",\"bmi\":\"23.0\"}]}";
        /// <summary>
        /// The same kind of message, but with a nonzero error and other values, which must not be
        /// taken.
        /// </summary>
        const string Failed = "{\"title\":\"current\",\"error\":3,\"model\":\"DP4899\",\"sn\":\"1\",\"packet\":[{\"id\":\"9\",\"net_weight\":\"1.00 kg\"}]}";
        /// <summary>
        /// A status message whose seven fields are joined into UserInfo.Status.
        /// </summary>
        const string Status = "{\"title\":\"status\",\"error\":0,\"status\":{\"adc\":\"OK\",\"battery\":\"85%\",\"i2c\":\"OK\",\"loadcell\":\"OK\",\"openzero\":\"OK\",\"stored_data\":\"12\",\"weight\":\"OK\"}}";

        /// <summary>
        /// The ScaleAPIP setting points the program at this machine before WiFi reads it.
        /// </summary>
        static WiFiTests()
        {
            Properties.Settings.Default["ScaleAPIP"] = "127.0.0.1";
        }

        /// <summary>
        /// The scale is a listener of the test's own on port 5001 of the address that the
        /// ScaleAPIP setting names.
        /// </summary>
        static TcpListener Listen()
        {
            TcpListener listener = new TcpListener(IPAddress.Parse(WiFi.ScaleWiFi.ScaleAPIP), 5001);
            // ReuseAddress lets the next test bind port 5001 again right after this listener
            // stops.
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            listener.Start();
            return listener;
        }

        static void Send(TcpClient scale, string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            scale.GetStream().Write(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// Scale_WiFi_Process as Form1 runs it, with the window's messages handled on a thread of
        /// their own: the only scale found is picked and joined, its values are shown, and once
        /// timer1 has counted past 100 the scale is asked for its status.
        /// </summary>
        [Fact]
        public void WiFiLoopJoinsThePickedScaleAndShowsItsValues()
        {
            string file = Path.GetTempFileName();
            // The list holds one scale, so comboBox3 gets a single entry to pick.
            File.WriteAllLines(file, new[] { "DP4800_0A1B2C" });
            string path = Environment.GetEnvironmentVariable("PATH");
            // The stubs folder goes first on PATH, and DP48XX_FILE names the list of access
            // points.
            Environment.SetEnvironmentVariable("PATH", Reach.Stubs + Path.PathSeparator + path);
            Environment.SetEnvironmentVariable("DP48XX_FILE", file);
            TcpListener listener = Listen();
            Form1 form = null;
            ApplicationContext context = new ApplicationContext();
            // The form is made and its message loop is run on this thread, so Invoke calls from
            // the test and from the loop are served there.
            Thread ui = new Thread(() =>
            {
                // Only the window's handle is made, for Invoke: the form is not shown, so Form1_Load
                // starts none of its loops.
                Form1 window = new Form1();
                window.Handle.ToString();
                form = window;
                Application.Run(context);
            }) { IsBackground = true };
            ui.Start();
            // form is set from the ui thread only after the handle exists, so waiting for it makes
            // sure the loop can use Invoke.
            Assert.True(Reach.Until(() => form != null));
            Thread loop = Reach.Start(form, "Scale_WiFi_Process");
            try
            {
                Assert.True(Reach.Until(() => Reach.Text(form, "textBox13") == "choose Scale AP: DP48xx"));
                // comboBox3 belongs to the ui thread, so the choice is made through Invoke.
                form.Invoke((MethodInvoker)delegate { Reach.Control<ComboBox>(form, "comboBox3").SelectedIndex = 0; });
                // Joining the picked scale ends in a connection to the listener, which is given up
                // to 10 seconds.
                Assert.True(Reach.Until(listener.Pending, 10000));
                using (TcpClient scale = listener.AcceptTcpClient())
                {
                    Send(scale, Current + "\r\n");
                    Assert.True(Reach.Until(() => Reach.Text(form, "textBoxBMI_v") == "23.0"));
                    // Height is split into value and unit, and the preset-tare boxes show the net
                    // weight.
                    Assert.Equal(new[] { "172.5", "cm", "68.40", "kg" }, new[] { "textBoxHeight_v", "textBoxHeight_u", "textBoxPresetTare_v", "textBoxPresetTare_u" }.Select(b => Reach.Text(form, b)).ToArray());
                    Assert.True(Reach.Until(() => scale.Available > 0, 20000));
                    Assert.Equal("CT+CMD=STATUS", new StreamReader(scale.GetStream(), Encoding.ASCII).ReadLine());
                }
            }
            finally
            {
                // The loop is ended before the link and the listener close. The form is then
                // disposed on its own thread, where ExitThread also ends the message loop.
                loop.Abort();
                loop.Join();
                WiFi.Disconnect();
                listener.Stop();
                form.Invoke((MethodInvoker)delegate { form.Dispose(); context.ExitThread(); });
                // PATH is restored so that later tests run their commands from the usual places.
                Environment.SetEnvironmentVariable("PATH", path);
                File.Delete(file);
            }
        }

        [Fact]
        public void WaitScaleDataReadsCurrentAndStatusAndSkipsErrors()
        {
            TcpListener listener = Listen();
            try
            {
                UserInfo.UserInfoInit();
                WiFi.Getcurrent = WiFi.Getstatus = false;
                // The listener is already started, so this connection waits in its backlog until
                // it is accepted. WaitScaleData returns, and reading goes on without the caller.
                WiFi.WaitScaleData();
                using (TcpClient scale = listener.AcceptTcpClient())
                {
                    Action<string> send = line => Send(scale, line + "\r\n");

                    send(Current);
                    Assert.True(Reach.Until(() => WiFi.Getcurrent));
                    Assert.Equal(new[] { "DP4800", "480012345", "0001", "12" }, new[] { UserInfo.ModelName, UserInfo.ModelSN, UserInfo.UserID, UserInfo.Index });
                    // Unlike the form's boxes, UserInfo keeps each value together with its unit.
                    Assert.Equal(new[] { "172.5 cm", "0.50 kg", "68.40 kg", "23.0" }, new[] { UserInfo.Height, UserInfo.TareWeight, UserInfo.NetWeight, UserInfo.BMI });

                    WiFi.Getcurrent = false;
                    send(Failed);
                    Thread.Sleep(300);
                    // A message with a nonzero error sets no flag and leaves the earlier values in
                    // place.
                    Assert.False(WiFi.Getcurrent);
                    Assert.Equal(new[] { "DP4800", "68.40 kg" }, new[] { UserInfo.ModelName, UserInfo.NetWeight });

                    // Setting CheckStatus makes the link write the status request line.
                    WiFi.ScaleWiFi.CheckStatus = true;
                    Assert.True(Reach.Until(() => scale.Available > 0));
                    Assert.Equal("CT+CMD=STATUS", new StreamReader(scale.GetStream(), Encoding.ASCII).ReadLine());
                    send(Status);
                    Assert.True(Reach.Until(() => WiFi.Getstatus));
                    Assert.Equal("adc:OK Battery:85% I2c:OK Loadcell:OK Openzero:OK StoredData:12 Weight:OK", UserInfo.Status);

                    // A read that ends part way through the next message keeps that part.
                    WiFi.Getstatus = false;
                    // The first 40 characters of Status follow Current in one write, and the rest
                    // comes 300 ms later.
                    Send(scale, Current + "\r\n" + Status.Substring(0, 40));
                    Thread.Sleep(300);
                    send(Status.Substring(40));
                    Assert.True(Reach.Until(() => WiFi.Getstatus));
                }
            }
            finally
            {
                WiFi.Disconnect();
                listener.Stop();
            }
        }

        /// <summary>
        /// Each WaitScaleData makes a new connection: after Disconnect, and after the scale has
        /// dropped the link and the status request written to it has failed.
        /// </summary>
        [Fact]
        public void WaitScaleDataConnectsAgainAfterDisconnectAndADroppedLink()
        {
            TcpListener listener = Listen();
            // WaitScaleData shows a message box where it cannot connect, so it runs on a thread of
            // its own.
            Func<TcpClient> connect = () =>
            {
                // Each call starts a fresh WaitScaleData and takes the connection it makes.
                new Thread(WiFi.WaitScaleData) { IsBackground = true }.Start();
                Assert.True(Reach.Until(listener.Pending));
                return listener.AcceptTcpClient();
            };
            try
            {
                WiFi.Getcurrent = false;
                using (connect())
                    WiFi.Disconnect();
                using (TcpClient scale = connect())
                {
                    // A zero linger makes Close reset the link at once instead of ending it
                    // gracefully.
                    scale.LingerState = new LingerOption(true, 0);
                    scale.Close();
                    Thread.Sleep(100);
                    WiFi.ScaleWiFi.CheckStatus = true;
                    // The status request then fails to write, and CheckStatus is cleared when it
                    // does.
                    Assert.True(Reach.Until(() => !WiFi.ScaleWiFi.CheckStatus));
                    Thread.Sleep(300);
                }
                using (TcpClient scale = connect())
                {
                    Send(scale, Current + "\r\n");
                    // The third connection carries messages again.
                    Assert.True(Reach.Until(() => WiFi.Getcurrent));
                }
            }
            finally
            {
                WiFi.Disconnect();
                listener.Stop();
            }
        }

        /// <summary>
        /// netsh's list comes from the cmd.exe stand-in, given the access points in a file.
        /// </summary>
        [Theory]
        [InlineData(new[] { "DP4800_0A1B2C", "HomeNet", "DP4800_3D4E5F" }, true, new[] { "DP4800_0A1B2C", "DP4800_3D4E5F" })]
        [InlineData(new[] { "HomeNet" }, false, new string[0])]
        public void ScanScaleListsOnlyTheScalesAccessPoints(string[] accessPoints, bool found, string[] scaleNames)
        {
            string file = Path.GetTempFileName();
            File.WriteAllLines(file, accessPoints);
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", Reach.Stubs + Path.PathSeparator + path);
            Environment.SetEnvironmentVariable("DP48XX_FILE", file);
            try
            {
                // With two scale names among three access points, the scan reports true and lists
                // only those two; HomeNet alone gives false and an empty list.
                Assert.Equal(found, WiFi.ScanScale());
                Assert.Equal(scaleNames, WiFi.ScaleWiFi.ScaleName);
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
                File.Delete(file);
            }
        }
    }
}
