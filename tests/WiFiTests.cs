using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Xunit;

namespace SmartDataManager.Tests
{
    public class WiFiTests
    {
        const string Current = "{\"title\":\"current\",\"error\":0,\"model\":\"DP4800\",\"sn\":\"480012345\",\"packet\":[{\"id\":\"0001\",\"index\":\"12\",\"time\":\"2026/12/13 10:30:00\",\"height\":\"172.5 cm\",\"tare_weight\":\"0.50 kg\",\"net_weight\":\"68.40 kg\",\"bmi\":\"23.0\"}]}";
        const string Failed = "{\"title\":\"current\",\"error\":3,\"model\":\"DP4899\",\"sn\":\"1\",\"packet\":[{\"id\":\"9\",\"net_weight\":\"1.00 kg\"}]}";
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
        [Fact]
        public void WaitScaleDataReadsCurrentAndStatusAndSkipsErrors()
        {
            TcpListener listener = new TcpListener(IPAddress.Parse(WiFi.ScaleWiFi.ScaleAPIP), 5001);
            listener.Start();
            try
            {
                UserInfo.UserInfoInit();
                WiFi.WaitScaleData();
                using (TcpClient scale = listener.AcceptTcpClient())
                {
                    NetworkStream stream = scale.GetStream();
                    stream.ReadTimeout = 5000;
                    Action<string> send = line =>
                    {
                        byte[] bytes = Encoding.ASCII.GetBytes(line + "\r\n");
                        stream.Write(bytes, 0, bytes.Length);
                    };

                    send(Current);
                    Assert.True(Reach.Until(() => WiFi.Getcurrent));
                    Assert.Equal(new[] { "DP4800", "480012345", "0001", "12" }, new[] { UserInfo.ModelName, UserInfo.ModelSN, UserInfo.UserID, UserInfo.Index });
                    Assert.Equal(new[] { "172.5 cm", "0.50 kg", "68.40 kg", "23.0" }, new[] { UserInfo.Height, UserInfo.TareWeight, UserInfo.NetWeight, UserInfo.BMI });

                    WiFi.Getcurrent = false;
                    send(Failed);
                    System.Threading.Thread.Sleep(300);
                    Assert.False(WiFi.Getcurrent);
                    Assert.Equal(new[] { "DP4800", "68.40 kg" }, new[] { UserInfo.ModelName, UserInfo.NetWeight });

                    WiFi.ScaleWiFi.CheckStatus = true;
                    StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                    Assert.Equal("CT+CMD=STATUS", reader.ReadLine());
                    send(Status);
                    Assert.True(Reach.Until(() => WiFi.Getstatus));
                    Assert.Equal("adc:OK Battery:85% I2c:OK Loadcell:OK Openzero:OK StoredData:12 Weight:OK", UserInfo.Status);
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
