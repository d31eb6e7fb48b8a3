/*
 * Partial class of the main form that holds its event handlers and two background loops that fill
 * the measurement text boxes. Scale_Serial_Process reads a serial scale byte by byte into
 * ScaleSerial.Data and, in auto mode, resends the measure command after a quiet spell.
 * Scale_WiFi_Process is a state machine that scans for scales, waits for the user to pick one in
 * comboBox3, connects, and then reacts to flags raised by the WiFi object. The loops share Choose,
 * ChooseAPname and count with UI handlers: comboBox3_SelectedIndexChanged sets the pick and
 * timer1_Tick raises the idle counter. The remaining handlers cover search, CSV export, printing,
 * adding a user, port listing and dragging the borderless window.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SQLite;
using System.IO;
using System.IO.Ports;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Drawing.Printing;
using Application = System.Windows.Forms.Application;

namespace SmartDataManager
{
    public partial class Form1 : Form

    {
        //帶入delegate以解決背景工作緒須呼叫UI顯示的執行緒相依性
        delegate void SetTextBoxCallback(object ctrl, string text);

        /// <summary>
        /// Blanks the value (_v) and unit (_u) boxes of the result panel so a new measurement
        /// starts from empty fields; button10_Click calls it before sending the command. The label
        /// boxes without a suffix keep their text, which printing reads as captions.
        /// </summary>
        void TestItemInit()
        {
            textBoxModel_v.Text = "";
            textBoxSN_v.Text = "";
            textBoxDateTime_v.Text = "";
            textBoxBodyType_v.Text = "";
            textBoxGender_v.Text = "";
            textBoxAge_v.Text = "";
            textBoxHeight_v.Text = "";
            textBoxHeight_u.Text = "";
            textBoxPresetTare_v.Text = "";
            textBoxPresetTare_u.Text = "";
            textBoxNetWeight_v.Text = "";
            textBoxNetWeight_u.Text = "";
            textBoxBMI_v.Text = "";
            textBoxBF_v.Text = "";
            textBoxBF_u.Text = "";
            textBoxFFM_v.Text = "";
            textBoxFFM_u.Text = "";
            textBoxFM_v.Text = "";
            textBoxFM_u.Text = "";
            textBoxBM_v.Text = "";
            textBoxBM_u.Text = "";
            textBoxMM_v.Text = "";
            textBoxMM_u.Text = "";
            textBoxBMR_v.Text = "";
            textBoxBMR_u.Text = "";
            textBoxTBW_v.Text = "";
            textBoxTBW_u.Text = "";
            textBoxTBWP_v.Text = "";
            textBoxTBWP_u.Text = "";
            textBoxSMP_v.Text = "";
            textBoxSMP_u.Text = "";
            textBoxIMPEDAANCE_v.Text = "";
            textBoxIMPEDAANCE_u.Text = "";
            textBoxAGEM_v.Text = "";
            textBoxAGEM_u.Text = "";
            textBoxVFALEVEL_v.Text = "";
            textBoxVFALEVEL_u.Text = "";
            textBoxHEALTHSCORE_v.Text = "";
            textBoxHEALTHSCORE_u.Text = "";
            textBoxSM_v.Text = "";
            textBoxSM_u.Text = "";
            textBoxECW_v.Text = "";
            textBoxECW_u.Text = "";
            textBoxICW_v.Text = "";
            textBoxICW_u.Text = "";
            textBoxPM_v.Text = "";
            textBoxPM_u.Text = "";
        }

        /// <summary>
        /// Runs while ScaleSerialPort stays open and appends each received byte to
        /// ScaleSerial.Data. i counts consecutive empty polls, and each empty poll sleeps 10 ms. In
        /// auto mode the 100th empty poll in a row (about one second of sleeping) clears the buffer
        /// and sends a new measure command. Any exception appends a message to MainProcess.Status,
        /// closes the port and ends the loop.
        /// </summary>
        void Scale_Serial_Process()
        {
            int i = 1;
            while (ScaleSerialPort.IsOpen)
            {
                try
                {
                    if (ScaleSerialPort.BytesToRead > 0)
                    {
                        // Any received byte restarts the idle count, so the auto command is sent
                        // only after a quiet gap and not while a reply is still arriving.
                        i = 1;
                        int d = ScaleSerialPort.ReadByte();
                        // Each byte value 0–255 becomes the char with that code, so the text is
                        // built one byte per char with no multi-byte decoding.
                        ScaleSerial.Data += Convert.ToChar(d).ToString();
                    }
                    else
                    {
                        if (Auto)
                        {
                            // i++ tests the old value: the empty polls see 1, 2, … 100, and only
                            // the one that sees 100 passes, after which i restarts at 1.
                            if ((i++ % 100) == 0)
                            {
                                i = 1;
                                // The buffer is emptied before the command so the next reply is
                                // not appended to leftover bytes.
                                ScaleSerial.Data = "";
                                SendP();
                            }
                        }

                        // Sleeping only when nothing is waiting keeps reading fast while data
                        // arrives and paces the idle count at 10 ms per step.
                        System.Threading.Thread.Sleep(10);
                    }
                }
                catch (Exception ex)
                {
                    // The message is appended to MainProcess.Status rather than replacing it, and
                    // it carries the full exception text.
                    MainProcess.Status = MainProcess.Status + ("COM port error, terminate the test.\r\n ex=" + ex.ToString());
                    ScaleSerialPort.Close();
                    return;
                }
            }
        }

        /// <summary>
        /// Loops without end, moving wiFiProcess through Init, Scan, SetAP, Connect and ThreadOpen
        /// to WaitScaleData, where it stays. A state that does not succeed keeps its value, so the
        /// next pass retries it: Scan repeats until WiFi.ScanScale returns true, SetAP until Choose
        /// is set, and Connect until ConnectScale succeeds. UI writes go through SetTextBoxText and
        /// Invoke, so the loop can run on a worker thread.
        /// </summary>
        void Scale_WiFi_Process()
        {
            // Each call starts from Init, so rerunning the loop first clears UserInfo and the
            // tare, height and BMI boxes that were on display.
            wiFiProcess = WiFiProcess.Init;

            while (true)
            {
                switch (wiFiProcess)
                {
                    case WiFiProcess.Init:
                        {
                            SetTextBoxText(textBox13, "Init ");
                            SetTextBoxText(textBoxPresetTare_v, "");
                            SetTextBoxText(textBoxHeight_v, "");
                            SetTextBoxText(textBoxBMI_v, "");
                            // The fields are cleared to empty strings so that values from an
                            // earlier scale or user do not carry over into the next session.
                            UserInfo.ModelName = "";
                            UserInfo.ModelSN = "";
                            UserInfo.UserID = "";
                            UserInfo.Index = "";
                            UserInfo.DateTime = "";
                            UserInfo.Height = "";
                            UserInfo.TareWeight = "";
                            UserInfo.NetWeight = "";
                            UserInfo.BMI = "";
                            UserInfo.Status = "";
                            wiFiProcess = WiFiProcess.Scan;
                            break;
                        }
                    case WiFiProcess.Scan:
                        {
                            SetTextBoxText(textBox13, "Scan Scale: DP48xx");
                            // A false result leaves the state at Scan, so the scan is retried on
                            // the next pass.
                            if (WiFi.ScanScale())
                            {
                                // The list is filled on the UI thread, where its events belong.
                                this.Invoke((MethodInvoker)delegate
                                {
                                    comboBox3.Items.Clear();
                                    for (int i = 0; i < WiFi.ScaleWiFi.ScaleName.Length; i++)
                                        comboBox3.Items.Add(WiFi.ScaleWiFi.ScaleName[i]);

                                    // No scale is selected for the user, so picking any of them,
                                    // the first or an only one too, fires
                                    // comboBox3_SelectedIndexChanged. Choose and ChooseAPname are
                                    // reset so an earlier pick never counts.
                                    comboBox3.SelectedIndex = -1;
                                });
                                Choose = false;
                                ChooseAPname = "";
                                wiFiProcess = WiFiProcess.SetAP;
                            }
                            break;
                        }

                    case WiFiProcess.SetAP:
                        {
                            SetTextBoxText(textBox13, "choose Scale AP: DP48xx");
                            // Choose is set on the UI thread by comboBox3_SelectedIndexChanged.
                            // Until that happens, this state repeats on every pass and keeps
                            // rewriting the prompt.
                            if (Choose)
                            {
                                wiFiProcess = WiFiProcess.Connect;
                            }
                            break;
                        }

                    case WiFiProcess.Connect:
                        {
                            SetTextBoxText(textBox13, "Connecting Scale: DP48xx");
                            // ChooseAPname holds the text picked in comboBox3. A failed connect
                            // leaves the state unchanged, so the next pass retries with the same
                            // name.
                            if (WiFi.ConnectScale(ChooseAPname))
                            {
                                wiFiProcess = WiFiProcess.ThreadOpen;
                            }
                            break;
                        }

                    case WiFiProcess.ThreadOpen:
                        {
                            // WaitScaleData on the WiFi object is called only once. From then on
                            // this loop only reads the Getmeasure, Getcurrent, Getstatus and
                            // Gettime flags in the state below.
                            WiFi.WaitScaleData();
                            wiFiProcess = WiFiProcess.WaitScaleData;
                            // The timer starts only here, so idle counting begins once the wait
                            // for scale data has been set up. It is started on the UI thread,
                            // since a timer ticks only on the thread that starts it.
                            this.Invoke((MethodInvoker)delegate { timer1.Enabled = true; });
                            break;
                        }
                    case WiFiProcess.WaitScaleData:
                        {
                            // The flags are checked in a fixed order, and only the first one that
                            // is set gets handled and cleared on each pass. Any other raised flags
                            // wait for later passes.
                            SetTextBoxText(textBox13, "Ready");
                            if (WiFi.Getmeasure)
                            {
                                WiFi.Getmeasure = false;
                                // count goes back to 1 on every handled flag, so it counts timer1
                                // ticks since the last message from the scale.
                                count = 1;
                            }
                            else if (WiFi.Getcurrent)
                            {
                                WiFi.Getcurrent = false;
                                count = 1;

                                // The unit is cut from the text and stored separately: the kg
                                // string is removed together with every space, so a value such as
                                // "65.0 " followed by the kg unit becomes "65.0". The kg test
                                // comes first, so text containing both units is taken as kg. Text
                                // with neither unit blanks both weight and unit.
                                if (UserInfo.NetWeight.IndexOf(Str_WEIGIT_UNIT_KG) != -1)
                                {
                                    UserInfo.NetWeight = UserInfo.NetWeight.Replace(Str_WEIGIT_UNIT_KG, "").Replace(" ", "");
                                    UserInfo.UnitWeight = Str_WEIGIT_UNIT_KG;
                                }
                                else if (UserInfo.NetWeight.IndexOf(Str_WEIGIT_UNIT_LB) != -1)
                                {
                                    UserInfo.NetWeight = UserInfo.NetWeight.Replace(Str_WEIGIT_UNIT_LB, "").Replace(" ", "");
                                    UserInfo.UnitWeight = Str_WEIGIT_UNIT_LB;
                                }
                                else
                                {
                                    UserInfo.NetWeight = "";
                                    UserInfo.UnitWeight = "";
                                }
                                // The parsed weight and unit are shown in the preset tare boxes.
                                SetTextBoxText(textBoxPresetTare_v, UserInfo.NetWeight);
                                SetTextBoxText(textBoxPresetTare_u, UserInfo.UnitWeight);

                                // Height follows the same pattern, using the cm string or the
                                // literal "ft/in". Every space is removed along with the unit, and
                                // a height with neither unit is blanked.
                                if (UserInfo.Height.IndexOf(Str_HEIGIT_UNIT_CM) != -1)
                                {
                                    UserInfo.Height = UserInfo.Height.Replace(Str_HEIGIT_UNIT_CM, "").Replace(" ", "");
                                    UserInfo.UnitHeight = Str_HEIGIT_UNIT_CM;
                                }
                                else if (UserInfo.Height.IndexOf("ft/in") != -1)
                                {
                                    UserInfo.Height = UserInfo.Height.Replace("ft/in", "").Replace(" ", "");
                                    UserInfo.UnitHeight = "ft/in";
                                }
                                else
                                {
                                    UserInfo.Height = "";
                                    UserInfo.UnitHeight = "";
                                }
                                SetTextBoxText(textBoxHeight_v, UserInfo.Height);
                                SetTextBoxText(textBoxHeight_u, UserInfo.UnitHeight);

                                // BMI is displayed exactly as received, with no unit parsing.
                                SetTextBoxText(textBoxBMI_v, UserInfo.BMI);
                            }
                            else if (WiFi.Getstatus)
                            {
                                // The status text goes to textBox13. It stays only until the next
                                // pass, which writes "Ready" again at the top of this state.
                                SetTextBoxText(textBox13, UserInfo.Status);
                                count = 1;
                                WiFi.Getstatus = false;
                            }
                            else if (WiFi.Gettime)
                            {
                                count = 1;
                                WiFi.Gettime = false;
                            }
                            else
                            {
                                // timer1 adds one per tick. More than 100 ticks without any flag
                                // set CheckStatus on the scale connection, and count restarts at 1
                                // so the request comes back only after another 100 idle ticks.
                                if (count > 100)
                                {
                                    count = 1;

                                    if (!WiFi.ScaleWiFi.CheckStatus)
                                        WiFi.ScaleWiFi.CheckStatus = true;
                                }
                            }

                            break;
                        }
                    case WiFiProcess.historicaldata:
                        {

                            break;
                        }
                    case WiFiProcess.ClearScaleData:
                        {
                            break;
                        }
                    case WiFiProcess.ReadTime:
                        {
                            break;
                        }

                    case WiFiProcess.WriteTime:
                        {
                            break;
                        }

                    case WiFiProcess.ReadStatus:
                        {
                            
                            break;
                        }

                    case WiFiProcess.Disconnect:
                        {
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Pauses for the given number of milliseconds through Task.Delay. The caller has to await
        /// the returned Task for the pause to take effect.
        /// </summary>
        static async Task Delay(int iMilliseconds)
        {
            await Task.Delay(iMilliseconds);
        }
        //偵測當前串列埠裝置
        private void comboBox2_Click(object sender, EventArgs e)
        {
            // The port list is rebuilt on every click, so ports attached after start-up appear.
            Com_Port();
        }
        /// <summary>
        /// Lists the serial port names with "COM" removed, so "COM3" is shown as "3". The box is
        /// cleared first so repeated clicks do not duplicate entries.
        /// </summary>
        private void Com_Port()
        {
            comboBox2.Items.Clear();
            foreach (string port in System.IO.Ports.SerialPort.GetPortNames())
            {
                comboBox2.Items.Add(port.Replace("COM", ""));
            }
            Control.CheckForIllegalCrossThreadCalls = false; //避免跨執行緒對UI提示錯誤
            // comboBox1 becomes a DropDownList, so its value can only be picked from its items,
            // not typed.
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        }

        //發送單次量測命令
        void SendP()
        {
            // Writes the single byte 0x50 to the scale only while the port is open; with the port
            // closed the call does nothing.
            if (ScaleSerialPort.IsOpen)
                ScaleSerialPort.Write(new byte[] { 0x50 }, 0, 1);
        }
        //自動量測設定
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            // The auto choice is saved to the application settings at once, so it is kept across
            // restarts. The highlighted colours show which mode is active.
            if (radioButton1.Checked)
            {
                Auto = true;

                radioButton1.ForeColor = Color.White;
                radioButton2.ForeColor = Color.DimGray;

                SmartDataManager.Properties.Settings.Default.Auto = Auto;
                SmartDataManager.Properties.Settings.Default.Save();
            }
            // button10 is only disabled here while radioButton2 is enabled. CheckedChanged also
            // fires when radioButton1 is being unchecked, so this line runs on both changes.
            if (radioButton2.Enabled)
                button10.Enabled = false;
        }
        //手動量測設定
        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton2.Checked)
            {
                // Manual mode stops Scale_Serial_Process from sending the command on its own,
                // leaving measurements to button10. The choice is saved to the settings
                // immediately.
                Auto = false;

                radioButton2.ForeColor = Color.White;
                radioButton1.ForeColor = Color.DimGray;

                SmartDataManager.Properties.Settings.Default.Auto = Auto;
                SmartDataManager.Properties.Settings.Default.Save();
            }
            if (radioButton2.Enabled)
                button10.Enabled = true;
        }

        //單次量測
        private void button10_Click(object sender, EventArgs e)
        {
            // The serial buffer and the result boxes are cleared before the command goes out, so
            // the reply fills an empty panel.
            ScaleSerial.Data = "";
            TestItemInit();
            SendP();
        }

        //列印按鈕
        private void button11_Click(object sender, EventArgs e)
        {
            Printer();
        }

        //列印
        void Printer()
        {
            // A new PrintDocument is bound to the dialog with document_PrintPage as its page
            // handler. Printing starts only when the user confirms with OK.
            printDialog1.AllowSomePages = true;
            printDialog1.ShowHelp = true;
            PrintDocument pd = new PrintDocument();
            pd.PrintPage += new PrintPageEventHandler(document_PrintPage);
            printDialog1.Document = pd;
            DialogResult result = printDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                pd.Print();
            }
        }
        //列印插入文字
        private void document_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Builds one line per result: the label, a colon, then the value and unit joined with
            // no space, so label "Height", value "170" and unit "cm" give "Height:170cm". The
            // whole text is drawn as one string at 10,10 in 22-point Arial. HasMorePages is never
            // set, so the job is a single page.
            String my_strings="";
            my_strings = my_strings + textBoxModel.Text + ":" + textBoxModel_v.Text + System.Environment.NewLine;
            my_strings = my_strings + textBoxSN.Text + ":" + textBoxSN_v.Text + System.Environment.NewLine;
            my_strings = my_strings + textBoxDateTime.Text + ":" + textBoxDateTime_v.Text + System.Environment.NewLine;
            my_strings = my_strings + textBoxBodyType.Text + ":" + textBoxBodyType_v.Text + System.Environment.NewLine;
            my_strings = my_strings + textBoxGender.Text + ":" + textBoxGender_v.Text + System.Environment.NewLine;
            my_strings = my_strings + textBoxAge.Text + ":" + textBoxAge_v.Text + System.Environment.NewLine;
            my_strings = my_strings + textBoxHeight.Text + ":" + textBoxHeight_v.Text + textBoxHeight_u.Text + System.Environment.NewLine;
            my_strings = my_strings + textBoxPresetTare.Text + ":" + textBoxPresetTare_v.Text + textBoxPresetTare_u.Text + System.Environment.NewLine;
            my_strings = my_strings + textBoxNetWeight.Text + ":" + textBoxNetWeight_v.Text + textBoxNetWeight_u.Text + System.Environment.NewLine;
            my_strings = my_strings + textBoxBMI.Text + ":" + textBoxBMI_v.Text + System.Environment.NewLine;
            my_strings = my_strings + textBoxBF.Text + ":" + textBoxBF_v.Text +  textBoxBF_u.Text + System.Environment.NewLine;
            my_strings = my_strings + textBoxFFM.Text + ":" + textBoxFFM_v.Text + textBoxFFM_u.Text + System.Environment.NewLine;
            my_strings = my_strings + textBoxFM.Text + ":" + textBoxFM_v.Text + textBoxFM_u.Text + System.Environment.NewLine;
            my_strings = my_strings + textBoxBM.Text + ":" + textBoxBM_v.Text + textBoxBM_u.Text + System.Environment.NewLine;
            my_strings = my_strings + textBoxMM.Text + ":" + textBoxMM_v.Text + textBoxMM_u.Text + System.Environment.NewLine;
            my_strings = my_strings + textBoxBMR.Text + ":" + textBoxBMR_v.Text + textBoxBMR_u.Text + System.Environment.NewLine;
            my_strings = my_strings + textBoxTBW.Text + ":" + textBoxTBW_v.Text + textBoxTBW_u.Text + System.Environment.NewLine;
            my_strings = my_strings + textBoxTBWP.Text + ":" + textBoxTBWP_v.Text + textBoxTBWP_u.Text + System.Environment.NewLine;
            my_strings = my_strings + textBoxSMP.Text + ":" + textBoxSMP_v.Text + textBoxSMP_u.Text + System.Environment.NewLine;
            my_strings = my_strings + textBoxIMPEDAANCE.Text + ":" + textBoxIMPEDAANCE_v.Text + textBoxIMPEDAANCE_u.Text + System.Environment.NewLine;
            my_strings = my_strings + textBoxAGEM.Text + ":" + textBoxAGEM_v.Text + textBoxAGEM_u.Text + System.Environment.NewLine;
            my_strings = my_strings + textBoxVFALEVEL.Text + ":" + textBoxVFALEVEL_v.Text + textBoxVFALEVEL_u.Text + System.Environment.NewLine;
            my_strings = my_strings + textBoxHEALTHSCORE.Text + ":" + textBoxHEALTHSCORE_v.Text + textBoxHEALTHSCORE_u.Text + System.Environment.NewLine;
            my_strings = my_strings + textBoxSM.Text + ":" + textBoxSM_v.Text + textBoxSM_u.Text + System.Environment.NewLine;
            my_strings = my_strings + textBoxECW.Text + ":" + textBoxECW_v.Text + textBoxECW_u.Text + System.Environment.NewLine;
            my_strings = my_strings + textBoxICW.Text + ":" + textBoxICW_v.Text + textBoxICW_u.Text + System.Environment.NewLine;
            my_strings = my_strings + textBoxPM.Text + ":" + textBoxPM_v.Text + textBoxPM_u.Text + System.Environment.NewLine;
            System.Drawing.Font my_font = new System.Drawing.Font("Arial", 22, System.Drawing.FontStyle.Regular);
            e.Graphics.DrawString(my_strings, my_font, System.Drawing.Brushes.Black, 10, 10); //10,10是開始列印的位置
            // The font is created anew for each page, so it is disposed right after drawing.
            my_font.Dispose();
        }

        //添加新用戶
        private void button12_Click(object sender, EventArgs e)
        {
            // Lays a Mask form over the first open form, sized and placed to match it, then opens
            // AddNewUser modally with every UserInfo field. After a Cancel result it removes the
            // mask and, if Setting.SaveButtonEn was raised, reloads the grid for UserInfo.UserID.
            mask = new MAseries_VCOM.Mask();
            //顯示蒙板
            //主窗口並沒有釋放，所以不存在內存泄漏
            if (Application.OpenForms[0].Visible)
            {
                mask.Tag = Application.OpenForms[0].Text;
                mask.Location = Application.OpenForms[0].Location;
                mask.Width = Application.OpenForms[0].Width;
                mask.Height = Application.OpenForms[0].Height;
                mask.Show(Application.OpenForms[0]);
            }

            // Each measured value and its unit are passed as separate arguments, together with the
            // database path and this form's WindowState.
            AddNewUser addNewUser = new AddNewUser(Setting.DataBasePath,
                                                     UserInfo.DateTime,
                                                     UserInfo.BodyType,
                                                     UserInfo.ModelName,
                                                     UserInfo.ModelSN,
                                                     UserInfo.UserID,
                                                     UserInfo.UserName,
                                                     UserInfo.UnitWeight,
                                                     UserInfo.Weight,
                                                     UserInfo.TareWeight,
                                                     UserInfo.NetWeight,
                                                     UserInfo.Height,
                                                     UserInfo.UnitHeight,
                                                     UserInfo.BMI,
                                                     UserInfo.BMI_Unit,
                                                     UserInfo.Gender,
                                                     UserInfo.Age,
                                                     UserInfo.BF,
                                                     UserInfo.BF_Unit,
                                                     UserInfo.FFM,
                                                     UserInfo.FFM_Unit,
                                                     UserInfo.FM,
                                                     UserInfo.FM_Unit,
                                                     UserInfo.BM,
                                                     UserInfo.BM_Unit,
                                                     UserInfo.MM,
                                                     UserInfo.MM_Unit,
                                                     UserInfo.BMR,
                                                     UserInfo.BMR_Unit,
                                                     UserInfo.TBW,
                                                     UserInfo.TBW_Unit,
                                                     UserInfo.TBWp,
                                                     UserInfo.TBWp_Unit,
                                                     UserInfo.SMP,
                                                     UserInfo.SMP_Unit,
                                                     UserInfo.IMPEDANCE,
                                                     UserInfo.IMPEDANCE_Unit,
                                                     UserInfo.AGEM,
                                                     UserInfo.AGEM_Unit,
                                                     UserInfo.VFALEVEL,
                                                     UserInfo.VFALEVEL_Unit,
                                                     UserInfo.HEALTHSCORE,
                                                     UserInfo.HEALTHSCORE_Unit,
                                                     UserInfo.SM,
                                                     UserInfo.SM_Unit,
                                                     UserInfo.ECW,
                                                     UserInfo.ECW_Unit,
                                                     UserInfo.ICW,
                                                     UserInfo.ICW_Unit,
                                                     UserInfo.PM,
                                                     UserInfo.PM_Unit,
                                                     WindowState
                                                     );
           addNewUser.ShowDialog(this);
           // Only a Cancel result closes the mask here. SaveButtonEn acts as a one-shot flag: it
           // is cleared before the reload, so a later Cancel does not reload again.
           if (addNewUser.DialogResult == DialogResult.Cancel)
            {
                mask.Close();
                if (Setting.SaveButtonEn)
                {
                    Setting.SaveButtonEn = false;

                    // Columns are cleared before rebinding so the grid builds them from the new
                    // table instead of keeping the old set.
                    dataGridView1.Columns.Clear();
                    dataGridView1.DataSource = DBLocal.GetDataTableWHERE(Setting.DataBasePath, "Measurer_Register", UserInfo.UserID);
                    SetDataGridView();
                }
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed
            // explicitly here.
            addNewUser.Dispose();
        }
        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            // The offset is the negative cursor position inside the panel, and MouseMove adds it
            // to the screen cursor position. With the panel at the form's top-left corner,
            // grabbing at 30,10 with the cursor at screen 530,210 puts the form at 500,200.
            Mouse_offset = new Point(-e.X, -e.Y);
        }

        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            //如果鼠標左鍵按下
            if (e.Button == MouseButtons.Left)
            {
                Point mouseSet = Control.MousePosition;
                mouseSet.Offset(Mouse_offset.X, Mouse_offset.Y);  //設置移動後的位置
                // Setting Location while the left button is held moves the whole form, which lets
                // the window be dragged by this panel.
                Location = mouseSet;
            }
        }

        private void panel2_MouseDown(object sender, MouseEventArgs e)
        {
            // Same drag logic as panel1, sharing the Mouse_offset field.
            Mouse_offset = new Point(-e.X, -e.Y);
        }

        private void panel2_MouseMove(object sender, MouseEventArgs e)
        {
            //如果鼠標左鍵按下
            if (e.Button == MouseButtons.Left)
            {
                Point mouseSet = Control.MousePosition;
                mouseSet.Offset(Mouse_offset.X, Mouse_offset.Y);  //設置移動後的位置
                Location = mouseSet;
            }
        }

        //searchBox內文字改變
        private void textBox1_Enter(object sender, EventArgs e)
        {
            // The placeholder is removed only if it is still present, so text the user typed
            // survives focus changes.
            if (textBox1.Text == "Search ID/Name")
            {
                textBox1.Clear();
                textBox1.ForeColor = Color.Black;
            }
        }
        //searchBox預設文字
        private void textBox1_Leave(object sender, EventArgs e)
        {
            // An empty box gets the grey placeholder back when focus leaves.
            if (textBox1.Text == "")
            {
                textBox1.Text = "Search ID/Name";
                textBox1.ForeColor = Color.Silver;
            }
        }
        //搜尋
        private void button4_Click(object sender, EventArgs e)
        {

            // An empty box or the placeholder lists the whole Measurer_Register table; any other
            // text is passed to GetDataTableWHERE as the search value. button13, the CSV export,
            // is enabled only when rows were found.
            if (textBox1.Text == "" || textBox1.Text == "Search ID/Name")
            {
                dataGridView1.Columns.Clear();
                dataGridView1.DataSource = DBLocal.GetDataTable(Setting.DataBasePath, "Measurer_Register");

                if (dataGridView1.RowCount > 0)
                {
                    button13.Enabled = true;
                }
                else
                {
                    button13.Enabled = false;
                }
                SetDataGridView();
            }
            else
            {
                if (textBox1.Text != "")
                {
                    dataGridView1.Columns.Clear();
                    dataGridView1.DataSource = DBLocal.GetDataTableWHERE(Setting.DataBasePath, "Measurer_Register", textBox1.Text);
                    if (dataGridView1.RowCount > 0)
                    {
                        button13.Enabled = true;
                    }
                    else
                    {
                        button13.Enabled = false;
                    }

                    SetDataGridView();
                }
            }
        }

        //雙擊dataGridView單元格
        private void dataGridView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {

        }

        //設置dataGridView格式
        void SetDataGridView()
        {
            #region SetDataGridView
            // Reapplies the font, selection colour and centred alignment after each rebind, then
            // repaints the grid.
            this.dataGridView1.Font = new System.Drawing.Font("Calibri", 10F, System.Drawing.FontStyle.Regular);
            this.dataGridView1.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(86, 129, 139);
            /*資料列表頭字體大小*/
            this.dataGridView1.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Calibri", 10F, System.Drawing.FontStyle.Regular);

            dataGridView1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView1.Invalidate();
            #endregion
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Each tick adds one to count, the idle counter that the WaitScaleData state resets on
            // every message and compares with 100.
            count = count + 1;
        }

        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            // Overwrites the first cell of every row with its 1-based position, so after any
            // selection change that column reads 1, 2, 3 from the top, whatever the table held
            // there.
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                dataGridView1.Rows[i].Cells[0].Value = (i + 1);
            }

            dataGridView1.Invalidate();
        }

        //連結官網
        private void button6_Click(object sender, EventArgs e)
        {
            string targetURL = "http://www.vendor-site.example";
            // Process.Start hands the link to the shell, which opens it in the default handler.
            System.Diagnostics.Process.Start(targetURL);
        }
        //連結email
        private void button7_Click(object sender, EventArgs e)
        {
            string targetURL = "mailto:info@vendor-site.example?subject=Test";
            // The mailto link opens the default mail program with the subject already filled in.
            System.Diagnostics.Process.Start(targetURL);
        }

        //選擇指定AP
        private void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a name containing "DP4800" counts as a pick. Any other entry leaves Choose
            // false, and the WiFi loop keeps waiting in SetAP.
            if (comboBox3.Text.IndexOf("DP4800") != -1)
            {
                Choose = true;
                ChooseAPname = comboBox3.Text;
            }
        }
        private void button9_Click(object sender, EventArgs e)
        {
            
        }

        private void button8_Click(object sender, EventArgs e)
        {

        }

        private void button5_Click(object sender, EventArgs e)
        {

        }

        //input datagridview data to CSV file
        private void button13_Click(object sender, EventArgs e)
        {
            ExportdataGridView();
        }
        
        /// <summary>
        /// Writes the grid as CSV: a header line of column header texts, then one line per row.
        /// Each value is followed by a comma, so every line ends with one; 2 columns and 3 rows
        /// give 4 lines such as "ID,Name,". Any error while building or writing shows a message
        /// box. An empty grid only shows a notice.
        /// </summary>
        void ExportdataGridView()
        {
            if (dataGridView1.Rows.Count > 0)
            {
                SaveFileDialog sf = new SaveFileDialog();
                sf.Filter = "CSV (*.csv)|*.csv";
                sf.FileName = "Output.csv";
                if (sf.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        int columnCount = dataGridView1.Columns.Count;
                        string columnNames = "";
                        // One slot per row plus one for the header. In the loop, i runs from 1 to
                        // Rows.Count and reads row i-1.
                        string[] output = new string[dataGridView1.Rows.Count + 1];
                        for (int i = 0; i < columnCount; i++)
                        {
                            columnNames += dataGridView1.Columns[i].HeaderText + ",";
                        }
                        output[0] += columnNames;
                        for (int i = 1; (i - 1) < dataGridView1.Rows.Count; i++)
                        {
                            for (int j = 0; j < columnCount; j++)
                            {
                                output[i] += dataGridView1.Rows[i - 1].Cells[j].Value.ToString() + ",";
                            }
                        }
                        // Encoding.UTF8 makes WriteAllLines start the file with a UTF-8 byte-order
                        // mark.
                        System.IO.File.WriteAllLines(sf.FileName, output, System.Text.Encoding.UTF8);
                        MessageBox.Show("Data Exported Successfully !!!", "Info");
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Error :" + ex.Message);
                    }
                }
            }
            else
            {
                MessageBox.Show("No Record To Export !!!", "Info");
            }
        }

        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter runs the same search as button4; the null arguments are fine because
                // button4_Click does not use them.
                button4_Click(null,null);
            }
        }

        private void Form1_Resize(object sender, EventArgs e)
        {

        }

        //編寫用於設置textbox的文字的函數，參數中的ctrl用於接收該控件的id，text用於接收要修改的值
        private void SetTextBoxText(object ctrl, string text)
        {
            //以下是檢視當前是在主執行緒還是背景執行緒，如果是在背景執行緒則會轉到主執行緒，再執行
            if (((TextBox)ctrl).InvokeRequired)
            {
                // On a worker thread the method calls itself again through Control.Invoke, which
                // blocks until the UI thread has set the text; on the UI thread it sets Text
                // directly. ctrl must be a TextBox, or the cast throws.
                SetTextBoxCallback dDataDelegate = new SetTextBoxCallback(SetTextBoxText);
                ((TextBox)ctrl).Invoke(dDataDelegate, ctrl, text);
            }
            else
            {
                ((TextBox)ctrl).Text = text;
            }
        }

        void DrewChart(string Name,string[] Data,int Index)
        {
            // Binds the Data values to the first series with seven blank x labels, and colours the
            // point at Index darker than the rest. The loop recolours points 0 to 6, so seven
            // values are expected; an Index outside that range leaves every point light.
            // decimal.Parse reads the strings with the current culture. Name becomes the x-axis
            // title.
            List<string> my_xValues = new List<string> { "", "", "", "", "", "", "" };
            List<decimal> my_yValues = Data.Select(s => decimal.Parse(s)).ToList();
            chart1.Series[0].Points.DataBindXY(my_xValues, my_yValues);
            for (int i=0;i<7;i++)
            {
                if (i == Index)
                    chart1.Series[0].Points[i].Color = Color.FromArgb(63, 99, 107); 
                else
                    chart1.Series[0].Points[i].Color = Color.FromArgb(111, 163, 175);
            }
            chart1.ChartAreas["ChartArea1"].AxisX.Title = Name;
            chart1.ChartAreas["ChartArea1"].BackColor = Color.WhiteSmoke;
            // Gridlines on both axes are hidden and the secondary axes are turned off, leaving
            // only the bars and the primary axes.
            chart1.ChartAreas["ChartArea1"].AxisX.MajorGrid.LineWidth = 0;
            chart1.ChartAreas["ChartArea1"].AxisX2.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;
            chart1.ChartAreas["ChartArea1"].AxisY.MajorGrid.LineWidth = 0;
            chart1.ChartAreas["ChartArea1"].AxisY2.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;

            chart1.Series[0].Font = new System.Drawing.Font("Calibri", 5, System.Drawing.FontStyle.Regular);

        }

        protected override void Dispose(bool disposing)
        {
            // The designer's components container is disposed only when disposing is true, and the
            // base form is disposed in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
