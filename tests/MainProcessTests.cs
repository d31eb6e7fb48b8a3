/*
 * Drives Form1's private Main_Process loop on a background thread. The tests feed it scale reports
 * through the static ScaleSerial.Data and read the results from UserInfo and the form's text
 * boxes. Each test resets UserInfo, selects a model in comboBox1 and seeds the data before the
 * loop starts. The tests then poll with Reach.Until, because the loop works on its own thread.
 * Dispose ends the loop and empties ScaleSerial.Data, so no input passes to the next test.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SmartDataManager.Tests
{
    /// <summary>
    /// Main_Process as the program runs it: on its own thread, parsing ScaleSerial.Data by the
    /// model chosen in comboBox1.
    /// </summary>
    public class MainProcessTests : IDisposable
    {
        /// <summary>
        /// The form is never shown, so Form1_Load starts none of its loops, and only the loop each
        /// test starts runs.
        /// </summary>
        readonly Form1 form = new Form1();
        Thread loop;

        void Run(string model, string data)
        {
            UserInfo.UserInfoInit();
            ComboBox comboBox1 = Reach.Control<ComboBox>(form, "comboBox1");
            // The list of the unloaded form starts empty, and SelectedItem only takes a value that
            // is among the items, so both models are added first.
            comboBox1.Items.AddRange(new object[] { "MBF-6010", "DP37xx" });
            comboBox1.SelectedItem = model;
            // The data is seeded before the loop starts, so the loop's first pass already sees the
            // whole input.
            ScaleSerial.Data = data;
            loop = Reach.Start(form, "Main_Process");
        }

        string Box(string name)
        {
            return Reach.Text(form, name);
        }

        public void Dispose()
        {
            // Ends the endless loop, and Join waits for the thread to finish before the shared
            // data is cleared and the form disposed.
            loop.Abort();
            loop.Join();
            ScaleSerial.Data = "";
            form.Dispose();
        }

        [Fact]
        public void MbfReportFillsUserInfoAndBoxes()
        {
            Run("MBF-6010", Reach.Lines(Reach.Sample("mbf6010-sample.txt")));

            // The impedance box is filled together with the rest of the report, so once it shows
            // 520 the other values can be checked directly.
            Assert.True(Reach.Until(() => Box("textBoxIMPEDAANCE_v") == "520"));
            Assert.Equal("MBF-6010", UserInfo.ModelName);
            Assert.Equal("A0012345", UserInfo.ModelSN);
            Assert.Equal("2026/12/13 10:30", UserInfo.DateTime);
            Assert.Equal("STANDARD", Box("textBoxBodyType_v"));
            Assert.Equal("35", Box("textBoxAge_v"));
            Assert.Equal(new[] { "172.5", "cm" }, new[] { Box("textBoxHeight_v"), Box("textBoxHeight_u") });
            Assert.Equal(new[] { "1.0", "kg" }, new[] { UserInfo.TareWeight, Box("textBoxPresetTare_u") });
            Assert.Equal(new[] { "68.4", "kg" }, new[] { Box("textBoxNetWeight_v"), Box("textBoxNetWeight_u") });
            Assert.Equal(new[] { "18.5", "%" }, new[] { Box("textBoxBF_v"), Box("textBoxBF_u") });
            Assert.Equal(new[] { "55.7", "12.7" }, new[] { Box("textBoxFFM_v"), Box("textBoxFM_v") });
            Assert.Equal(new[] { "1650", "kcal" }, new[] { Box("textBoxBMR_v"), Box("textBoxBMR_u") });
            Assert.Equal(new[] { "40.8", "L" }, new[] { Box("textBoxTBW_v"), Box("textBoxTBW_u") });
            Assert.Equal(new[] { "33", "6", "82" }, new[] { Box("textBoxAGEM_v"), Box("textBoxVFALEVEL_v"), Box("textBoxHEALTHSCORE_v") });
            Assert.Equal(new[] { "30.2", "15.9", "24.9", "11.9" }, new[] { Box("textBoxSM_v"), Box("textBoxECW_v"), Box("textBoxICW_v"), Box("textBoxPM_v") });
            // A STANDARD report has no TBW% and SM% lines.
            Assert.Equal(new[] { "N/A", "N/A" }, new[] { Box("textBoxTBWP_v"), Box("textBoxSMP_v") });
            // A parsed report is taken out of the shared buffer, and the buttons for the next
            // steps are turned on.
            Assert.Equal("", ScaleSerial.Data);
            Assert.True(Reach.Control<Button>(form, "button11").Enabled);
            Assert.True(Reach.Control<Button>(form, "button12").Enabled);
        }

        [Fact]
        public void StandardBodyTypeWaitsForTwentySevenLines()
        {
            string[] sample = Reach.Sample("mbf6010-sample.txt");
            string impedance = sample.Last();
            Run("MBF-6010", Reach.Lines(sample.Take(22).ToArray()));
            // The first 22 lines include the body type, which is read before the report is
            // complete.
            Assert.True(Reach.Until(() => UserInfo.BodyType == "STANDARD"));

            // Adding the impedance line makes 23 lines, and 300 ms later nothing is shown yet,
            // because a STANDARD report is not yet whole.
            ScaleSerial.Data += Reach.Lines(impedance);
            Thread.Sleep(300);
            Assert.Equal("", Box("textBoxIMPEDAANCE_v"));

            // Four more lines bring the count to 27, and the report is now parsed.
            ScaleSerial.Data += Reach.Lines(sample.Skip(22).Take(4).ToArray());
            Assert.True(Reach.Until(() => Box("textBoxIMPEDAANCE_v") == "520"));
        }

        [Fact]
        public void OtherBodyTypeIsParsedAtTwentyTwoLines()
        {
            // Every STANDARD is swapped for ATHLETIC, and then 21 lines plus the impedance line
            // make a report of 22 lines.
            string[] sample = Reach.Sample("mbf6010-sample.txt").Select(l => l.Replace("STANDARD", "ATHLETIC")).ToArray();
            Run("MBF-6010", Reach.Lines(sample.Take(21).Concat(new[] { sample.Last() }).ToArray()));

            Assert.True(Reach.Until(() => Box("textBoxIMPEDAANCE_v") == "520"));
            // PM's line was not among the 22, so it keeps the default of other body types.
            Assert.Equal("N/A", Box("textBoxPM_v"));
        }

        [Fact]
        public void NoiseBeforeTheReportIsSkipped()
        {
            // A line of non-report bytes comes first, yet the model box still shows the report's
            // model.
            Run("MBF-6010", Reach.Lines("\u00ff~") + Reach.Lines(Reach.Sample("mbf6010-sample.txt")));

            Assert.True(Reach.Until(() => Box("textBoxIMPEDAANCE_v") == "520"));
            Assert.Equal("MBF-6010", Box("textBoxModel_v"));
        }

        [Fact]
        public void ReportEndsOnlyWithItsImpedanceLine()
        {
            string[] sample = Reach.Sample("mbf6010-sample.txt");
            // With 26 lines and a dashed line, the values already reach UserInfo, but after 300 ms
            // the boxes are still empty and the buffer is kept.
            Run("MBF-6010", Reach.Lines(sample.Take(26).Concat(new[] { "------" }).ToArray()));
            Assert.True(Reach.Until(() => UserInfo.PM == "11.9"));
            Thread.Sleep(300);
            Assert.Equal("", Box("textBoxPM_v"));
            Assert.NotEqual("", ScaleSerial.Data);

            // Only once the impedance line arrives are the boxes filled and the buffer emptied.
            ScaleSerial.Data += Reach.Lines(sample.Last());
            Assert.True(Reach.Until(() => Box("textBoxPM_v") == "11.9"));
            Assert.Equal("", ScaleSerial.Data);
        }

        [Fact]
        public void Dp37xxPrintOutFillsWeightsHeightAndBmi()
        {
            Run("DP37xx", Reach.Lines(Reach.Sample("dp37xx-sample.txt")));

            Assert.True(Reach.Until(() => Box("textBoxBMI_v") == "23"));
            Assert.Equal(new[] { "DP3700", "A1234567", "0001" }, new[] { UserInfo.ModelName, UserInfo.ModelSN, UserInfo.UserID });
            Assert.Equal(new[] { "70.4", "2", "68.4" }, new[] { UserInfo.Weight, UserInfo.TareWeight, UserInfo.NetWeight });
            // For DP37xx, the preset-tare boxes show the net weight of 68.4 kg, while UserInfo
            // keeps gross, tare and net apart.
            Assert.Equal(new[] { "68.4", "kg" }, new[] { Box("textBoxPresetTare_v"), Box("textBoxPresetTare_u") });
            Assert.Equal(new[] { "172.5", "cm" }, new[] { Box("textBoxHeight_v"), Box("textBoxHeight_u") });
        }

        /// <summary>
        /// "N/A" for BMI makes the program work it out from the net weight in kg and the height.
        /// </summary>
        [Theory]
        [InlineData("Gross 70.40 kg", "Net 68.40 kg", "Height 172.5 cm", "kg", "172.5", "cm", "23")]
        [InlineData("Gross 152.0 lb", "Net 150.0 lb", "Height 5 ft 7.5 in", "lb", " 5' 7.50", "ft/in", "23.1")]
        public void Dp37xxBmiNotAvailableIsWorkedOut(string gross, string net, string height, string unitWeight, string heightValue, string unitHeight, string bmi)
        {
            // For the first case, 68.40 kg over 1.725 m squared is about 22.99, shown as 23. For
            // the second, 150 lb is about 68.04 kg and 5 ft 7.5 in is 1.7145 m, which gives about
            // 23.15, shown as 23.1.
            Run("DP37xx", Reach.Lines(gross, net, height, "BMI N/A"));

            // The box's text is passed as the failure message, so a wrong BMI is reported by its
            // value.
            Assert.True(Reach.Until(() => Box("textBoxBMI_v") == bmi), Box("textBoxBMI_v"));
            Assert.Equal(unitWeight, Box("textBoxPresetTare_u"));
            Assert.Equal(new[] { heightValue, unitHeight }, new[] { Box("textBoxHeight_v"), Box("textBoxHeight_u") });
        }
    }
}
