/*
 * Finds, joins and talks to a scale's own Wi-Fi access point through netsh and a TCP socket.
 * ScanScale lists networks and collects each network name containing DP4800_ into
 * ScaleWiFi.ScaleName. ConnectScale joins one and pings ScaleWiFi.ScaleAPIP. WaitScaleData
 * connects to that address on port 5001 and starts a reader thread, which splits incoming text at
 * CRLF, deserializes each line as a RootObject and, on error 0, sets a Get* flag and fills
 * UserInfo for some titles. SettingScale writes over that same connection, so it needs
 * WaitScaleData first, and Disconnect closes it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;

namespace SmartDataManager
{
    public class WiFi
    {
        /// <summary>
        /// Replaced by each new connection; shared by sending, receiving and Disconnect.
        /// </summary>
        private static TcpClient client = new TcpClient();
        /// <summary>
        /// Set by ScanScale from the first output line that holds the interface-name label, and
        /// kept for later scans. NetshWlanScan therefore cycles the adapter only from the second
        /// scan on.
        /// </summary>
        private static string Wlan_Interface = null;
        /// <summary>
        /// Returns true when at least one line of the netsh output contains DP4800_. ScaleName is
        /// rebuilt on every call, so a scan that finds nothing leaves an empty array rather than
        /// the previous list.
        /// </summary>
        public static bool ScanScale()
        {
            bool Found = false;
            string strOutPut = NetshWlanScan();//scan AP
            string[] data = strOutPut.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var x in data)
            {
                // The label literal is matched as it appears in localized netsh output. The value
                // taken is the text between the first and second colon, and it keeps its leading
                // space: a line ending in ": Wi-Fi" yields " Wi-Fi".
                if (x.IndexOf("介面名稱") != -1)
                {
                    string[] parts = x.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
                    Wlan_Interface = parts[1];
                    break;
                }
            }
            WiFi.ScaleWiFi.ScaleName = new string[0];
            foreach (var x in data)
            {
                if (x.IndexOf("DP4800_") != -1)//scale AP
                {
                    // Splits on " : " with the spaces, so the network name is parts[1]. For
                    // example, "SSID 1 : DP4800_AB" gives "DP4800_AB".
                    string[] parts = Regex.Split(x, " : ", RegexOptions.IgnoreCase);
                    // Each match copies the names into an array one element longer, so two
                    // matching lines give a two-element array in output order.
                    Array.Resize(ref WiFi.ScaleWiFi.ScaleName, WiFi.ScaleWiFi.ScaleName.Length + 1);
                    WiFi.ScaleWiFi.ScaleName[WiFi.ScaleWiFi.ScaleName.Length - 1] = parts[1];
                    Found = true;
                }
            }
            if (Found)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Drives a hidden cmd.exe through its standard input and returns everything cmd printed,
        /// including echoed commands. The closing exit is needed because ReadToEnd only returns
        /// once cmd ends; without it the call would block.
        /// </summary>
        private static string NetshWlanScan()
        {
            string output = null;
            System.Diagnostics.Process p = new System.Diagnostics.Process();
            p.StartInfo.FileName = "cmd.exe";
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.RedirectStandardInput = true;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.RedirectStandardError = true;
            p.Start();
            // Turns the remembered adapter off and then on, 200 ms apart, before listing networks.
            // Quotes are stripped from the name so it cannot end the quoted argument early.
            if (Wlan_Interface != null)
            {
                p.StandardInput.WriteLine("netsh interface set interface name = \"" + Wlan_Interface.Replace("\"", "") + "\" admin = disabled");
                Thread.Sleep(200);
                p.StandardInput.WriteLine("netsh interface set interface name = \"" + Wlan_Interface.Replace("\"", "") + "\" admin = enabled");
            }
            p.StandardInput.WriteLine("netsh wlan show networks mode = bssid");
            p.StandardInput.WriteLine("exit");
            output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            p.Close();
            return output;
        }
        /// <summary>
        /// Returns true only if netsh prints the localized success literal and, after a one-second
        /// pause, the ping to ScaleAPIP gets a Success reply. If the connect fails, netsh prints
        /// other text and the method returns false without pinging.
        /// </summary>
        public static bool ConnectScale(string APname)
        {
            string strOutPut = NetshWlanConnect(APname);
            if (strOutPut.IndexOf("成功完成連線要求") != -1)
            {
                Thread.Sleep(1000);
                if (ByPing(ScaleWiFi.ScaleAPIP))
                {
                    return true;
                }
                return false;
            }
            else
            {
                return false;
            }
        }
        private static string NetshWlanConnect(string APname)
        {
            string output = null;
            System.Diagnostics.Process p = new System.Diagnostics.Process();
            p.StartInfo.FileName = "cmd.exe";
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.RedirectStandardInput = true;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.RedirectStandardError = true;
            p.Start();
            // Drops the current wireless link first, then connects by name. A null APname is sent
            // as an empty name.
            p.StandardInput.WriteLine("netsh wlan disconnect");
            p.StandardInput.WriteLine("netsh wlan connect name = \"" + (APname ?? "").Replace("\"", "") + "\"");
            p.StandardInput.WriteLine("exit");
            output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            p.Close();
            return output;
        }
        private static bool ByPing(string IPv4Address)
        {
            // Parse throws FormatException for text that is not an IP address. Nothing here
            // catches it, so the exception reaches ConnectScale's caller.
            System.Net.IPAddress iPAddress = System.Net.IPAddress.Parse(IPv4Address);
            Ping ping = new Ping();
            // Waits up to the default timeout for the reply; any status other than Success counts
            // as unreachable.
            PingReply reply = ping.Send(iPAddress);
            ping.Dispose();
            if (reply.Status != IPStatus.Success) return false;
            else return true;
        }
        /// <summary>
        /// Stream of the latest connection, used by SendCommand; the reader thread works on its own
        /// copy.
        /// </summary>
        private static NetworkStream stream;
        /// <summary>
        /// Holds the last deserialized message and is overwritten by the reader thread for each
        /// line.
        /// </summary>
        private static RootObject root;
        /// <summary>
        /// Set to true by the reader thread when a message with the matching title and error 0
        /// arrives. Nothing in this class sets them back to false, so a caller that polls them has
        /// to clear them itself.
        /// </summary>
        public static bool Getmeasure = false;
        public static bool Getcurrent = false;
        public static bool Gettime = false;
        public static bool Getstatus = false;
        /// <summary>
        /// Asks the scale for its status over the open connection. The reply comes back
        /// asynchronously through the reader thread, which fills UserInfo.Status and sets
        /// Getstatus.
        /// </summary>
        public static void SettingScale()
        {
            SendCommand(ScaleWiFi.ScaleAPIP, "CT+CMD=STATUS\r\n", "String");
        }
        /// <summary>
        /// Writes the message as ASCII bytes, so any non-ASCII character goes out as '?'. If the
        /// current client is not connected, it shows a message box instead. Any exception is shown
        /// in a message box.
        /// </summary>
        private static bool SendCommand(String server, string message, string Type)
        {
            try
            {
                try
                {
                    // Connected reflects the last socket operation, so a link that dropped
                    // silently can pass this check and then fail in Write, which the catch below
                    // reports.
                    if (client.Connected)
                    {
                        if (stream.CanWrite)
                        {
                            Byte[] Senddata = System.Text.Encoding.ASCII.GetBytes(message);
                            stream.Write(Senddata, 0, Senddata.Length);
                        }
                    }
                    else
                    {
                        // Connection 之 Socket 不是開啟狀態
                        MessageBox.Show("Error Connect");
                    }
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.ToString());
                }
            }
            catch (ArgumentNullException e)
            {
                MessageBox.Show(e.ToString());
                Console.WriteLine("ArgumentNullException: {0}", e);
            }
            catch (SocketException e)
            {
                MessageBox.Show(e.ToString());
                Console.WriteLine("SocketException: {0}", e);
            }
            return false;
        }
        /// <summary>
        /// Returns as soon as the reader thread starts. Data then arrives through the Get* flags
        /// and UserInfo.
        /// </summary>
        public static void WaitScaleData()
        {
            ConnectAndRead(ScaleWiFi.ScaleAPIP, 5001);
        }
        private static void ConnectAndRead(string server, int port)
        {
            try
            {
                // A closed client cannot connect again, so each connection gets a new one.
                client = new TcpClient();
                // Blocks until the connect succeeds or fails. On failure the catch below shows the
                // error and no reader starts, but client has already been replaced by the
                // unconnected instance.
                client.Client.Connect(server, port);
                stream = client.GetStream();
                // The reader keeps its own client and stream, so a later connection is never
                // read or closed by it.
                TcpClient threadClient = client;
                NetworkStream threadStream = stream;
                Thread thread = new Thread(() =>
                {
                    string DataBuffer = "";
                    // Connected reflects the last socket operation, so the loop ends after Close
                    // or a failed read or write, and then closes the stream and client. A read or
                    // write on a client closed meanwhile, or on a dropped link, throws and also
                    // ends the loop.
                    try
                    {
                        while (threadClient.Connected)
                        {
                            // Loops every 20 ms. When bytes are waiting, it reads exactly the
                            // count Available reports; when none are, it checks whether a status
                            // request is pending.
                            if (threadClient.Available > 0)
                            {
                                Byte[] Readdata = new Byte[threadClient.Available];
                                threadStream.Read(Readdata, 0, Readdata.Length);
                                DataBuffer += System.Text.Encoding.ASCII.GetString(Readdata);
                                // Example: the buffer "{A}\r\n{B" splits into "{A}" and "{B".
                                // "{A}" is handled; "{B" fails to deserialize and is skipped. If
                                // "{A}" had error 0, the buffer becomes "{B" and later reads
                                // complete it. A buffer ending in CRLF leaves "" as the last
                                // piece.
                                if (DataBuffer.IndexOf("\r\n") != -1)
                                {
                                    string[] datas = Regex.Split(DataBuffer, "\r\n", RegexOptions.IgnoreCase);
                                    foreach (var onedata in datas)
                                    {
                                        try
                                        {
                                            if (onedata != "")
                                            {
                                                // Each split piece has to be one complete JSON
                                                // object. Anything else throws, and the catch below
                                                // ignores it.
                                                root = JsonConvert.DeserializeObject<RootObject>(onedata.Replace("\r\n", ""));
                                                if (root.Error == 0)
                                                {
                                                    switch (root.title)
                                                    {
                                                        case "measure":
                                                            Getmeasure = true;
                                                            break;
                                                        case "current":
                                                            UserInfo.ModelName = root.Model;
                                                            UserInfo.ModelSN = root.Sn;
                                                            // Only the first packet is used. A missing or empty
                                                            // packet list throws here: ModelName and ModelSN
                                                            // stay changed, Getcurrent is not set, and the
                                                            // buffer is not trimmed for that line.
                                                            UserInfo.UserID = root.Packet[0].Id;
                                                            UserInfo.Index = root.Packet[0].Index;
                                                            UserInfo.DateTime = root.Packet[0].Time;
                                                            UserInfo.Height = root.Packet[0].Height;
                                                            UserInfo.TareWeight = root.Packet[0].TareWeight;
                                                            UserInfo.NetWeight = root.Packet[0].NetWeight;
                                                            UserInfo.BMI = root.Packet[0].Bmi;
                                                            Getcurrent = true;
                                                            break;
                                                        case "time":
                                                            Gettime = true;
                                                            break;
                                                        case "status":
                                                            // Joins the seven status values into one line; for
                                                            // example, adc "1" and battery "90" give "adc:1
                                                            // Battery:90 …". A message without a status object
                                                            // throws and is ignored.
                                                            UserInfo.Status = "adc:" + root.Status.Adc + " Battery:" + root.Status.Battery + " I2c:" + root.Status.I2c + " Loadcell:" + root.Status.Loadcell + " Openzero:" + root.Status.Openzero + " StoredData:" + root.Status.StoredData + " Weight:" + root.Status.Weight;
                                                            Getstatus = true;
                                                            break;
                                                        default:
                                                            break;
                                                    }
                                                    // Keeps only the text after the last CRLF, the
                                                    // start of the next message. A buffer with no
                                                    // error-0 line is kept and split again after the
                                                    // next read.
                                                    DataBuffer = datas[datas.Length - 1];
                                                }
                                            }
                                        }
                                        catch (Exception)
                                        {

                                        }
                                    }
                                }
                            }
                            else
                            {
                                // The flag is cleared before the write, so each request is sent
                                // once. It is only checked when no bytes are waiting, so a busy
                                // stream delays the request.
                                if (WiFi.ScaleWiFi.CheckStatus)
                                {
                                    WiFi.ScaleWiFi.CheckStatus = false;
                                    Byte[] CMD = System.Text.Encoding.ASCII.GetBytes("CT+CMD=STATUS\r\n");
                                    threadStream.Write(CMD, 0, CMD.Length);
                                }
                            }
                            Thread.Sleep(20);
                        }
                    }
                    catch (Exception)
                    {
                    }
                    // Runs on every way out of the loop, including a read or write that throws.
                    threadStream.Close();
                    threadClient.Close();
                });
                // A new Thread is a foreground thread by default, so while the loop runs it keeps
                // the process alive.
                thread.Start();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Closes only the most recent client. The reader of an earlier, replaced connection is
        /// unaffected.
        /// </summary>
        public static void Disconnect()
        {
            client.Close();
        }
        /// <summary>
        /// ScaleName is filled by ScanScale. ScaleAPIP, read from the application setting of the same
        /// name, is the address used for the ping, the status command and the connection on port
        /// 5001.
        /// </summary>
        public class ScaleWiFi
        {
            /// <summary>
            /// Setting this to true asks the running reader thread to send a status command; the
            /// thread clears it once the command is sent.
            /// </summary>
            public static bool CheckStatus;
            public static string[] ScaleName;
            public static string Data = "";
            public static string ScaleAPName = "";
            /// <summary>
            /// Read once, when ScaleWiFi is first used. A later change to the setting is not seen
            /// unless this field is assigned again.
            /// </summary>
            public static string ScaleAPIP = Properties.Settings.Default.ScaleAPIP;
            public static string APName = "";
            public static string APPassword = "";
            public static string APIP = "";
            public static string ScaleClientIP = "";
        }
        public partial class Status
        {
            [JsonProperty("stored_data")]
            public string StoredData { get; set; }

            [JsonProperty("openzero")]
            public string Openzero { get; set; }

            [JsonProperty("adc")]
            public string Adc { get; set; }

            [JsonProperty("loadcell")]
            public string Loadcell { get; set; }

            [JsonProperty("weight")]
            public string Weight { get; set; }

            [JsonProperty("i2c")]
            public string I2c { get; set; }

            [JsonProperty("battery")]
            public string Battery { get; set; }
        }
        public partial class Packet
        {
            [JsonProperty("index")]
            public string Index { get; set; }

            [JsonProperty("id")]
            public string Id { get; set; }

            [JsonProperty("tare_weight")]
            public string TareWeight { get; set; }

            [JsonProperty("net_weight")]
            public string NetWeight { get; set; }

            [JsonProperty("height")]
            public string Height { get; set; }

            [JsonProperty("bmi")]
            public string Bmi { get; set; }

            [JsonProperty("time")]
            public string Time { get; set; }
        }
        public partial class RootObject
        {
            [JsonProperty("title")]
            public string title { get; set; }

            [JsonProperty("error")]
            public int Error { get; set; }

            [JsonProperty("data")]
            public Data Data { get; set; }

            [JsonProperty("model")]
            public string Model { get; set; }

            [JsonProperty("sn")]
            public string Sn { get; set; }

            [JsonProperty("status")]
            public Status Status { get; set; }

            [JsonProperty("total")]
            public string Total { get; set; }

            [JsonProperty("packet")]
            public List<Packet> Packet { get; set; }

            [JsonProperty("time")]
            public string Time { get; set; }
        }
        public partial class Data
        {
            [JsonProperty("Order_No")]
            public string OrderNo { get; set; }

            [JsonProperty("Material_No")]
            public string MaterialNo { get; set; }

            [JsonProperty("Color")]
            public string Color { get; set; }

            [JsonProperty("Ship_Quantity")]
            public int ShipQuantity { get; set; }

            [JsonProperty("ETD")]
            public string ETD { get; set; }

            [JsonProperty("Made_In")]
            public string MadeIn { get; set; }

            [JsonProperty("G_Made")]
            public double Made { get; set; }

            [JsonProperty("Ship_To")]
            public string ShipTo { get; set; }

            [JsonProperty("G_Ship")]
            public double Ship { get; set; }

            [JsonProperty("Dealer_ID")]
            public string DealerID { get; set; }

            [JsonProperty("Done")]
            public bool Done { get; set; }

            [JsonProperty("Model_No")]
            public string ModelNo { get; set; }

            [JsonProperty("Unit")]
            public string Unit { get; set; }

            [JsonProperty("Capacity_1")]
            public int Capacity_1 { get; set; }

            [JsonProperty("Resolution_1")]
            public double Resolution_1 { get; set; }

            [JsonProperty("Capacity_2")]
            public int Capacity_2 { get; set; }

            [JsonProperty("Resolution_2")]
            public int Resolution_2 { get; set; }

            [JsonProperty("Capacity_3")]
            public int Capacity_3 { get; set; }

            [JsonProperty("Resolution_3")]
            public int Resolution_3 { get; set; }

            [JsonProperty("Multiple")]
            public int Multiple { get; set; }

            [JsonProperty("Loadcell_Manufacturer")]
            public string LoadcellManufacturer { get; set; }

            [JsonProperty("Loadcell_Model_No")]
            public string LoadcellModelNo { get; set; }

            [JsonProperty("EC_type")]
            public string ECType { get; set; }

            [JsonProperty("Voltage")]
            public string Voltage { get; set; }

            [JsonProperty("Current")]
            public string Current { get; set; }

            [JsonProperty("Interface_Tare")]
            public string InterfaceTare { get; set; }

            [JsonProperty("Interface_Maximum")]
            public string InterfaceMaximum { get; set; }

            [JsonProperty("Interface_Minimum")]
            public string InterfaceMinimum { get; set; }

            [JsonProperty("Interface_e")]
            public string Interface { get; set; }

            [JsonProperty("Firmware_Version")]
            public string FirmwareVersion { get; set; }

            [JsonProperty("Hardware_Version")]
            public string HardwareVersion { get; set; }

            [JsonProperty("Scale_Technology")]
            public int ScaleTechnology { get; set; }

            [JsonProperty("Scale_Platform_Number")]
            public int ScalePlatformNumber { get; set; }

            [JsonProperty("Communication_Interface")]
            public string CommunicationInterface { get; set; }

            [JsonProperty("Communication_Protocol")]
            public int CommunicationProtocol { get; set; }

            [JsonProperty("SN_Software_Generate")]
            public int SNSoftwareGenerate { get; set; }

            [JsonProperty("Test_Substation")]
            public List<string> TestSubstation { get; set; }
        }
    }
}
