/*
 * Reads measurement reports that a scale sends over a serial port and shows their values on the
 * form. Form1_Load prepares the database file and the model list, then starts two endless
 * background loops. button1 opens the chosen COM port and starts a serial reader. Main_Process
 * repeatedly polls the shared ScaleSerial.Data text and, by the model chosen in comboBox1, copies
 * labelled values into the static UserInfo fields and the text boxes: MBF-6010 reports are taken
 * whole once their impedance line arrives, while DP37xx lines are read one at a time.
 * TryParse_Weight splits a DP37xx weight line into number and unit, and UpdateBMI computes a BMI
 * from the kept weight and height when the scale prints none.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace SmartDataManager
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// The states Scale_WiFi_Process switches on; Init to WaitScaleData lead to a connection.
        /// </summary>
        enum WiFiProcess
        {
            Init,
            Scan,
            SetAP,
            Connect,
            ThreadOpen,
            WaitScaleData,
            historicaldata,
            ClearScaleData,
            ReadTime,
            WriteTime,
            ReadStatus,
            Disconnect,
        }

        /// <summary>
        /// These aliases take their text from MBF6010, so both report parsers and TryParse_Weight
        /// test one shared set of unit and Polish height strings; their values are set there.
        /// </summary>
        const string Str_WEIGIT_UNIT_KG = MBF6010.Str_WEIGHT_kg;
        const string Str_WEIGIT_UNIT_LB = MBF6010.Str_WEIGHT_lb;
        const string Str_HEIGIT_UNIT_CM = MBF6010.Str_HEIGHT_cm;
        const string Str_HEIGIT_UNIT_FT = MBF6010.Str_HEIGHT_ft;
        const string Str_HEIGIT_UNIT_IN = MBF6010.Str_HEIGHT_in;
        const string Str_HEIGIT_PL = MBF6010.Str_HEIGHT_pl;
        /// <summary>
        /// DP37xx labels. Main_Process strips the lines of spaces and lower-cases them before
        /// matching, and strips some labels with case-sensitive Replace, so these are lower case
        /// with no spaces.
        /// </summary>
        const string Str_Model = "model";
        /// <summary>
        /// In a DP37xx line "sn" and "id" are found anywhere in the line, and only after the
        /// "model" test fails, so a line holding either letter pair is read as a serial number or
        /// user ID before any weight test runs.
        /// </summary>
        const string Str_SN = "sn";
        const string Str_ID = "id";
        /// <summary>
        /// Gross labels are tried in English, Polish, then Italian order; the first one that yields
        /// a number wins.
        /// </summary>
        const string Str_GROSS_WEIGIT_EN = "gross";
        const string Str_GROSS_WEIGIT_PL = "brutto";
        const string Str_GROSS_WEIGIT_IT = "lordo";
        const string Str_TARE_WEIGIT_EN = "tare";
        const string Str_TARE_WEIGIT_PL = "tara";
        const string Str_TARE_WEIGIT_IT = "tara";
        /// <summary>
        /// "pretare" contains "tare", and "pre-tara" and "pretara" contain "tara", so the shorter
        /// tare labels, tried first, already match pre-tare lines; every tare label stores into
        /// fTareWeight, so the value is the same either way.
        /// </summary>
        const string Str_PRETARE_WEIGIT_EN = "pretare";
        const string Str_PRETARE_WEIGIT_PL = "pre-tara";
        const string Str_PRETARE_WEIGIT_IT = "pretara";
        /// <summary>
        /// "net" is also the start of "netto"; the net search relies on the "net" parse failing on
        /// "netto" lines before it tries the longer label.
        /// </summary>
        const string Str_NET_WEIGIT_EN = "net";
        const string Str_NET_WEIGIT_PL = "netto";
        const string Str_NET_WEIGIT_IT = "netto";
        /// <summary>
        /// The DP37xx parser detects these case-insensitively but removes them with case-sensitive
        /// Replace, which works because the line is lower-cased first.
        /// </summary>
        const string Str_HEIGIT_EN = "height";
        const string Str_HEIGIT_IT = "altezza";
        const string Str_BMI = "bmi";

        bool Auto;
        bool Choose;
        /// <summary>
        /// While set, heights and BMI parsed from a DP37xx scale only go to the fScale* fields;
        /// fHeightCm, iHeightFt, fHeightIn and fBMI keep whatever else put there, and the BMI box
        /// is not updated.
        /// </summary>
        bool bEnableHeightKeyIn;
        string ChooseAPname = "";
        int count;
        int iScaleHeightFt;
        /// <summary>
        /// Feet part of the height used for display and for UpdateBMI when the unit is "ft/in";
        /// copied from iScaleHeightFt only while key-in is off.
        /// </summary>
        int iHeightFt;
        /// <summary>
        /// Last gross weight parsed from a DP37xx line, in whatever unit that line carried.
        /// </summary>
        float fGrossWeight;
        float fTareWeight;
        float fNetWeight;
        /// <summary>
        /// Net weight turned into kilograms; it is the only weight UpdateBMI reads, so a BMI is
        /// only as current as the last parsed net line.
        /// </summary>
        float fWeightKg;
        /// <summary>
        /// Number parsed after a DP37xx height label: centimetres for a cm line, the inches part
        /// for a ft/in line, 0 when the text does not parse.
        /// </summary>
        float fScaleHeight;
        /// <summary>
        /// Height in centimetres used for display and UpdateBMI; follows fScaleHeight only while
        /// key-in is off.
        /// </summary>
        float fHeightCm;
        float fHeightIn;
        /// <summary>
        /// BMI as printed by the scale, or computed by UpdateBMI(true) when the scale prints N/A.
        /// </summary>
        float fScaleBMI;
        /// <summary>
        /// BMI shown on the form; set from fScaleBMI only while key-in is off.
        /// </summary>
        float fBMI;
        Point Mouse_offset;
        MAseries_VCOM.Mask mask;
        /// <summary>
        /// Created unopened; its port name is only set and opened in button1_Click.
        /// </summary>
        SerialPort ScaleSerialPort = new SerialPort();
        /// <summary>
        /// Form1_Load uses it to create the database file when none exists at Setting.DataBasePath.
        /// </summary>
        Local_DataBase.DataBaseClass DBLocal = new Local_DataBase.DataBaseClass();
        WiFiProcess wiFiProcess;

        /// <summary>
        /// Only builds the designer controls; database setup, the model list and the worker threads
        /// start later in Form1_Load.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The steps run in order so that the model list already has a selection before
        /// Main_Process, started last, first reads comboBox1.Text.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // Measurer_Register is the program's one table; it is made with the database file.
            if (!File.Exists(Setting.DataBasePath))
                DBLocal.CreatePDB(Setting.DataBasePath);
            // Com_Port also turns off the cross-thread check that the two loops below rely on.
            Com_Port();
            // Main_Process switches on this combo box's text, so each entry added here selects one
            // parser; the MBF branch runs only when the text is exactly "MBF-6010".
            comboBox1.Items.Add(Model.ModelName(Model.ModelType.MBF6010));
            comboBox1.Items.Add("DP37xx");
            // Index 0 is the first entry added, so the MBF-6010 parser is active at start-up.
            comboBox1.SelectedIndex = 0;
            // The saved Auto setting picks which of the two radio buttons starts checked.
            if (Properties.Settings.Default.Auto)
                radioButton1.Checked = true;
            else
                radioButton2.Checked = true;
            // Neither loop returns, so each gets a background thread that ends with the program.
            new Thread(Main_Process) { IsBackground = true }.Start();
            // The Wi-Fi loop starts here whether or not a serial port has been opened.
            new Thread(Scale_WiFi_Process) { IsBackground = true }.Start();
        }

        //開啟串列埠
        private void button1_Click(object sender, EventArgs e)
        {
            // comboBox2 holds the number only; Com_Port dropped the "COM" prefix.
            ScaleSerialPort.PortName = "COM" + comboBox2.Text;
            // SerialPort.Open throws when the port does not exist, is in use or is already open,
            // and nothing here catches it; a second click on an open port therefore fails here and
            // starts no second reader.
            ScaleSerialPort.Open();
            // The serial reader thread only starts after Open succeeds, one per successful click.
            new Thread(Scale_Serial_Process) { IsBackground = true }.Start();
        }

        /// <summary>
        /// True when the line holds the label followed by a number and a weight unit, as in
        /// "net68.40kg". unit is 1 for kg and 2 for lb.
        /// </summary>
        bool TryParse_Weight(string line, string label, out float value, out int unit)
        {
            // Both outputs are reset first so a failed parse reports 0 and unit 0.
            value = 0f;
            unit = 0;
            // The first occurrence of the label is used, and this IndexOf is case-sensitive, which
            // is why Main_Process lower-cases lines before calling.
            int iPos = line.IndexOf(label);
            if (-1 == iPos)
                return false;
            // Everything up to and including the label is dropped, leaving the number and unit.
            line = line.Substring(iPos + label.Length);
            // The kg text is looked for first, so a remainder holding both units is read as kg.
            iPos = line.IndexOf(Str_WEIGIT_UNIT_KG);
            if (-1 != iPos)
            {
                unit = 1;
            }
            else
            {
                iPos = line.IndexOf(Str_WEIGIT_UNIT_LB);
                if (-1 == iPos)
                    return false;
                unit = 2;
            }
            // The number is the text between the label and the unit. For "gross70.2lb", with lb as
            // the pound text, the remainder is "70.2lb", no kg is found, lb sits at 4, and "70.2"
            // gives 70.2 with unit 2; text that is not a number makes TryParse return false.
            return float.TryParse(line.Substring(0, iPos), out value);
        }

        /// <summary>
        /// Works out the BMI from fWeightKg and the height held in fHeightCm, or in iHeightFt and
        /// fHeightIn when the height is in ft/in, to one decimal; no height gives 0. With bScale
        /// the result stands in for the scale's own BMI (fScaleBMI), as when the scale prints
        /// "N/A"; otherwise it goes to fBMI.
        /// </summary>
        void UpdateBMI(bool bScale)
        {
            // Height is turned into metres: ft/in uses 12 inches per foot and 0.0254 m per inch,
            // so 5 ft 9 in gives 69 × 0.0254 = 1.7526 m; any other unit is treated as centimetres,
            // so 175 cm gives 1.75 m.
            float fHeightM = (UserInfo.UnitHeight == "ft/in") ? (iHeightFt * 12 + fHeightIn) * 0.0254f : fHeightCm / 100f;
            // A zero or negative height yields 0 instead of a division result. With 70 kg and 1.75
            // m, 70 / 3.0625 = 22.857, rounded to 22.9; with 1.7526 m it is 22.789, rounded to
            // 22.8.
            float fValue = (fHeightM > 0f) ? (float)Math.Round(fWeightKg / (fHeightM * fHeightM), 1) : 0f;
            // The same computed value goes to one of two fields; only the bScale path feeds the
            // scale value that the BMI branch may later copy into fBMI.
            if (bScale)
                fScaleBMI = fValue;
            else
                fBMI = fValue;
        }

        /// <summary>
        /// Runs forever on a background thread, re-reading comboBox1.Text on each pass and parsing
        /// ScaleSerial.Data for that model; results go into the static UserInfo fields and, through
        /// SetTextBoxText, into the text boxes.
        /// </summary>
        private void Main_Process()
        {
            // Scratch outputs of TryParse_Weight, reused for every DP37xx line.
            float fResult = 0f;
            int Unit = 0;
            bool b = false;
            // bReportDone, bChg and BodyCompositionIndex live outside the loop, so they carry over
            // between passes while a report builds up in the buffer.
            bool bReportDone = false;
            bool bChg = false;
            // Minimum count of non-empty report lines before an MBF-6010 buffer is parsed; 22 by
            // default and 27 once a STANDARD body type has been read.
            int BodyCompositionIndex = 22;
            // The loop has no exit and no pause, so it keeps re-checking the buffer until the
            // program ends.
            while (true)
            {
                // The model is looked up anew on each pass, so changing the combo box switches
                // parsers on the next pass; any other text reaches default and does nothing.
                switch (comboBox1.Text)
                {
                    case "MBF-6010":
                        // Nothing is parsed until the buffer holds at least one CRLF, so a report
                        // that is still arriving line by line is left to grow.
                        if (ScaleSerial.Data.Length > 0 && ScaleSerial.Data.IndexOf("\r\n") != -1)
                        {                            
                            // Empty entries are removed, so blank lines do not count toward the
                            // line threshold. "\r\n" is listed first, so it is counted as a single
                            // break. Anything before the first "MODEL", such as noise or the end of
                            // an earlier report, is skipped.
                            string data = ScaleSerial.Data;
                            string[] lines = data.Substring(Math.Max(0, data.IndexOf("MODEL"))).Split(new[] { "\r\n", "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                            // The first line must contain "MODEL". This test is case-sensitive,
                            // unlike the tests below. A buffer with no "MODEL" yet is not parsed.
                            if (lines.Length > 0 && !(lines[0].IndexOf("MODEL") == -1))
                            {                                
                                // A shorter buffer is left untouched for a later pass. For
                                // example, 24 lines that include BODY TYPE STANDARD but no
                                // impedance line get parsed once, which raises the threshold to
                                // 27, and later passes wait until 27 lines are there.
                                if (lines.Length >= BodyCompositionIndex)
                                {
                                    // Each line goes through one else-if chain where the first
                                    // matching label wins, so label order matters; the FM and
                                    // visceral checks after the chain then run on every line.
                                    for (int i = 0; i < lines.Length; ++i)
                                    {
                                        String line = lines[i];

                                        if (line != "")
                                        {
                                            // Replace is case-sensitive, so only an upper-case
                                            // label is removed, and Replace("  ", "") deletes
                                            // space pairs only: "MODEL     MBF-6010" loses
                                            // "MODEL", then its five spaces lose two pairs,
                                            // leaving " MBF-6010" with one space.
                                            if (line.IndexOf("MODEL", StringComparison.CurrentCultureIgnoreCase) != -1)
                                            {
                                                // bChg is raised only when the stripped text differs
                                                // from what UserInfo already holds, so re-parsing
                                                // the same buffer on a later pass leaves it false.
                                                if (UserInfo.ModelName != line.Replace("MODEL", "").Replace("  ", ""))
                                                    bChg = true;
                                                UserInfo.ModelName = line.Replace("MODEL", "").Replace("  ", "");
                                            }
                                            else if (line.IndexOf("SERIAL NUMBER", StringComparison.CurrentCultureIgnoreCase) != -1 || line.IndexOf("NUMER SERYJNY", StringComparison.CurrentCultureIgnoreCase) != -1)
                                            {
                                                if (UserInfo.ModelSN != line.Replace("SERIAL NUMBER", "").Replace("NUMER SERYJNY", "").Replace("  ", ""))
                                                    bChg = true;
                                                UserInfo.ModelSN = line.Replace("SERIAL NUMBER", "").Replace("NUMER SERYJNY", "").Replace("  ", "");
                                            }
                                            else if (line.IndexOf("DATE/TIME", StringComparison.CurrentCultureIgnoreCase) != -1 || line.IndexOf("DATA/CZAS", StringComparison.CurrentCultureIgnoreCase) != -1)
                                            {
                                                // Here runs of three spaces are removed instead of
                                                // pairs, so single and double spaces inside the
                                                // date/time text survive.
                                                if (UserInfo.DateTime != line.Replace("DATE/TIME", "").Replace("DATA/CZAS", "").Replace("   ", ""))
                                                    bChg = true;
                                                UserInfo.DateTime = line.Replace("DATE/TIME", "").Replace("DATA/CZAS", "").Replace("   ", "");
                                            }
                                            else if (line.IndexOf("BODY TYPE", StringComparison.CurrentCultureIgnoreCase) != -1 || line.IndexOf("sylwetka", StringComparison.CurrentCultureIgnoreCase) != -1)
                                            {
                                                if (UserInfo.BodyType != line.Replace("BODY TYPE", "").Replace("sylwetka", "").Replace("  ", ""))
                                                    bChg = true;
                                                UserInfo.BodyType = line.Replace("BODY TYPE", "").Replace("sylwetka", "").Replace("  ", "");

                                                // STANDARD, in upper or lower case only, raises the
                                                // line threshold to 27; any other body type sets it
                                                // back to 22.
                                                BodyCompositionIndex =  (UserInfo.BodyType == "STANDARD") || (UserInfo.BodyType == "standard") ? 27 : 22;

                                                // Items the body type does not print are set to
                                                // "N/A" with an empty unit, without touching bChg; a
                                                // line for the same item later in this report still
                                                // overwrites the placeholder.
                                                if (UserInfo.BodyType == "STANDARD" || UserInfo.BodyType == "standard")
                                                {
                                                    UserInfo.TBWp = "N/A";
                                                    UserInfo.TBWp_Unit = "";
                                                    UserInfo.SMP = "N/A";
                                                    UserInfo.SMP_Unit = "";
                                                }
                                                else
                                                {
                                                    UserInfo.PM = "N/A";
                                                    UserInfo.PM_Unit = "";
                                                    UserInfo.ICW = "N/A";
                                                    UserInfo.ICW_Unit = "";
                                                    UserInfo.ECW = "N/A";
                                                    UserInfo.ECW_Unit = "";
                                                    UserInfo.SM = "N/A";
                                                    UserInfo.SM_Unit = "";
                                                    UserInfo.HEALTHSCORE = "N/A";
                                                    UserInfo.HEALTHSCORE_Unit = "";
                                                    UserInfo.VFALEVEL = "N/A";
                                                    UserInfo.VFALEVEL_Unit = "";
                                                    UserInfo.AGEM = "N/A";
                                                    UserInfo.AGEM_Unit = "";
                                                }

                                            }
                                            else if (line.IndexOf("GENDER", StringComparison.CurrentCultureIgnoreCase) != -1 || line.IndexOf("plec", StringComparison.CurrentCultureIgnoreCase) != -1)
                                            {
                                                if (UserInfo.Gender != line.Replace("GENDER", "").Replace("plec", "").Replace("  ", ""))
                                                    bChg = true;

                                                UserInfo.Gender = line.Replace("GENDER", "").Replace("plec", "").Replace("  ", "");
                                            }
                                            else if (line.IndexOf("AGE ", StringComparison.CurrentCultureIgnoreCase) != -1 || line.IndexOf("wiek  ", StringComparison.CurrentCultureIgnoreCase) != -1)
                                            {
                                                if (UserInfo.Age != line.Replace("AGE ", "").Replace("wiek  ", "").Replace("l.", "").Replace("  ", ""))
                                                    bChg = true;
                                                UserInfo.Age = line.Replace("AGE ", "").Replace("wiek  ", "").Replace("l.", "").Replace("  ", "");
                                            }
                                            else if (line.IndexOf("HEIGHT", StringComparison.CurrentCultureIgnoreCase) != -1 || line.IndexOf(Str_HEIGIT_PL, StringComparison.CurrentCultureIgnoreCase) != -1)
                                            {
                                                // For a cm line both the label and the cm unit are
                                                // removed, and a change of unit alone also raises
                                                // bChg.
                                                if (line.IndexOf(Str_HEIGIT_UNIT_CM, StringComparison.CurrentCultureIgnoreCase) != -1)
                                                {
                                                    if (UserInfo.Height != line.Replace("HEIGHT", "").Replace(Str_HEIGIT_PL, "").Replace("  ", "").Replace(Str_HEIGIT_UNIT_CM, ""))
                                                        bChg = true;
                                                    if (UserInfo.UnitHeight != Str_HEIGIT_UNIT_CM)
                                                        bChg = true;
                                                    UserInfo.Height = line.Replace("HEIGHT", "").Replace(Str_HEIGIT_PL, "").Replace("  ", "").Replace(Str_HEIGIT_UNIT_CM, "");
                                                    UserInfo.UnitHeight = Str_HEIGIT_UNIT_CM;
                                                }
                                                else if (line.IndexOf(Str_HEIGIT_UNIT_IN, StringComparison.CurrentCultureIgnoreCase) != -1)
                                                {
                                                    // When the line holds both feet and inches, the
                                                    // units stay inside Height and UnitHeight is set to
                                                    // "", so the text box shows the whole reading.
                                                    if (line.IndexOf(Str_HEIGIT_UNIT_FT, StringComparison.CurrentCultureIgnoreCase) != -1)
                                                    {
                                                        if (UserInfo.Height != line.Replace("HEIGHT", "").Replace(Str_HEIGIT_PL, "").Replace("  ", ""))
                                                            bChg = true;
                                                        UserInfo.Height = line.Replace("HEIGHT", "").Replace(Str_HEIGIT_PL, "").Replace("  ", "");
                                                        UserInfo.UnitHeight = "";
                                                    }
                                                    else
                                                    {
                                                        if (UserInfo.Height != line.Replace("HEIGHT", "").Replace(Str_HEIGIT_PL, "").Replace("  ", "").Replace(Str_HEIGIT_UNIT_IN, ""))
                                                            bChg = true;
                                                        if (UserInfo.UnitHeight != Str_HEIGIT_UNIT_IN)
                                                            bChg = true;
                                                        UserInfo.Height = line.Replace("HEIGHT", "").Replace(Str_HEIGIT_PL, "").Replace("  ", "").Replace(Str_HEIGIT_UNIT_IN, "");
                                                        UserInfo.UnitHeight = Str_HEIGIT_UNIT_IN;
                                                    }
                                                }
                                            }
                                            else if (line.IndexOf("PRESET TARE", StringComparison.CurrentCultureIgnoreCase) != -1 || line.IndexOf("pre-tara", StringComparison.CurrentCultureIgnoreCase) != -1)
                                            {
                                                // A run of seven spaces is removed before the unit
                                                // and then the remaining space pairs, trimming the
                                                // padding the value carries.
                                                if (line.IndexOf(Str_WEIGIT_UNIT_KG, StringComparison.CurrentCultureIgnoreCase) != -1)
                                                {
                                                    if (UserInfo.TareWeight != line.Replace("PRESET TARE", "").Replace("pre-tara", "").Replace("       ", "").Replace(Str_WEIGIT_UNIT_KG, "").Replace("  ", ""))
                                                        bChg = true;
                                                    if (UserInfo.UnitWeight != Str_WEIGIT_UNIT_KG)
                                                        bChg = true;
                                                    UserInfo.TareWeight = line.Replace("PRESET TARE", "").Replace("pre-tara", "").Replace("       ", "").Replace(Str_WEIGIT_UNIT_KG, "").Replace("  ", "");
                                                    UserInfo.UnitWeight = Str_WEIGIT_UNIT_KG;
                                                }
                                                else if (line.IndexOf(Str_WEIGIT_UNIT_LB, StringComparison.CurrentCultureIgnoreCase) != -1)
                                                {
                                                    // Only reached when no kg text is on the line, so a
                                                    // line is read as either kg or lb, never both.
                                                    if (UserInfo.TareWeight != line.Replace("PRESET TARE", "").Replace("pre-tara", "").Replace("       ", "").Replace(Str_WEIGIT_UNIT_LB, "").Replace("  ", ""))
                                                        bChg = true;
                                                    if (UserInfo.UnitWeight != Str_WEIGIT_UNIT_LB)
                                                        bChg = true;
                                                    UserInfo.TareWeight = line.Replace("PRESET TARE", "").Replace("pre-tara", "").Replace("       ", "").Replace(Str_WEIGIT_UNIT_LB, "").Replace("  ", "");
                                                    UserInfo.UnitWeight = Str_WEIGIT_UNIT_LB;
                                                }
                                                else { }
                                            }
                                            else if (line.IndexOf("NET WEIGHT", StringComparison.CurrentCultureIgnoreCase) != -1 || line.IndexOf("waga netto", StringComparison.CurrentCultureIgnoreCase) != -1)
                                            {
                                                if (line.IndexOf(Str_WEIGIT_UNIT_KG, StringComparison.CurrentCultureIgnoreCase) != -1)
                                                {
                                                    if (UserInfo.NetWeight != line.Replace("NET WEIGHT", "").Replace("waga netto", "").Replace("       ", "").Replace(Str_WEIGIT_UNIT_KG, "").Replace("  ", ""))
                                                            bChg = true;
                                                    if (UserInfo.UnitWeight != Str_WEIGIT_UNIT_KG)
                                                        bChg = true;
                                                    UserInfo.NetWeight = line.Replace("NET WEIGHT", "").Replace("waga netto", "").Replace("       ", "").Replace(Str_WEIGIT_UNIT_KG, "").Replace("  ", "");
                                                    UserInfo.UnitWeight = Str_WEIGIT_UNIT_KG;
                                                }
                                                // This test is a separate if rather than else-if, so
                                                // it is also checked after a kg line.
                                                if (line.IndexOf(Str_WEIGIT_UNIT_LB, StringComparison.CurrentCultureIgnoreCase) != -1)
                                                {
                                                    if (UserInfo.NetWeight != line.Replace("NET WEIGHT", "").Replace("waga netto", "").Replace("       ", "").Replace(Str_WEIGIT_UNIT_LB, "").Replace("  ", ""))
                                                        bChg = true;
                                                    if (UserInfo.UnitWeight != Str_WEIGIT_UNIT_LB)
                                                        bChg = true;
                                                    UserInfo.NetWeight = line.Replace("NET WEIGHT", "").Replace("waga netto", "").Replace("       ", "").Replace(Str_WEIGIT_UNIT_LB, "").Replace("  ", "");
                                                    UserInfo.UnitWeight = Str_WEIGIT_UNIT_LB;
                                                }
                                                else { }
                                            }
                                            else if (line.IndexOf("BMI", StringComparison.CurrentCultureIgnoreCase) != -1)
                                            {
                                                if (UserInfo.BMI != line.Replace("BMI", "").Replace("  ", ""))
                                                        bChg = true;
                                                UserInfo.BMI = line.Replace("BMI", "").Replace("  ", "");
                                            }
                                            else if (line.IndexOf("BF%", StringComparison.CurrentCultureIgnoreCase) != -1 || line.IndexOf("masa tl.(%)", StringComparison.CurrentCultureIgnoreCase) != -1)
                                            {
                                                if (line.IndexOf("%", StringComparison.CurrentCultureIgnoreCase) != -1)
                                                {
                                                    if (UserInfo.BF != line.Replace("BF%", "").Replace("masa tl.(%)", "").Replace("  ", "").Replace("%", ""))
                                                        bChg = true;
                                                    if (UserInfo.BF_Unit != "%")
                                                        bChg = true;
                                                    UserInfo.BF = line.Replace("BF%", "").Replace("masa tl.(%)", "").Replace("  ", "").Replace("%", "");
                                                    UserInfo.BF_Unit = "%";
                                                }
                                            }
                                            else if (line.IndexOf("FFM", StringComparison.CurrentCultureIgnoreCase) != -1 || line.IndexOf("masa bez tl.", StringComparison.CurrentCultureIgnoreCase) != -1)
                                            {
                                                if (line.IndexOf(Str_WEIGIT_UNIT_KG, StringComparison.CurrentCultureIgnoreCase) != -1)
                                                {
                                                    if (UserInfo.FFM != line.Replace("FFM", "").Replace("masa bez tl.", "").Replace("  ", "").Replace(Str_WEIGIT_UNIT_KG, ""))
                                                        bChg = true;
                                                    if (UserInfo.FFM_Unit != Str_WEIGIT_UNIT_KG)
                                                        bChg = true;
                                                    UserInfo.FFM = line.Replace("FFM", "").Replace("masa bez tl.", "").Replace("  ", "").Replace(Str_WEIGIT_UNIT_KG, "");
                                                    UserInfo.FFM_Unit = Str_WEIGIT_UNIT_KG;
                                                }
                                                if (line.IndexOf(Str_WEIGIT_UNIT_LB, StringComparison.CurrentCultureIgnoreCase) != -1)
                                                {
                                                    if (UserInfo.FFM != line.Replace("FFM", "").Replace("masa bez tl.", "").Replace("  ", "").Replace(Str_WEIGIT_UNIT_LB, ""))
                                                        bChg = true;
                                                    if (UserInfo.FFM_Unit != Str_WEIGIT_UNIT_LB)
                                                        bChg = true;
                                                    UserInfo.FFM = line.Replace("FFM", "").Replace("masa bez tl.", "").Replace("  ", "").Replace(Str_WEIGIT_UNIT_LB, "");
                                                    UserInfo.FFM_Unit = Str_WEIGIT_UNIT_LB;
                                                }
                                            }
                                            else if (line.IndexOf("BM ", StringComparison.CurrentCultureIgnoreCase) != -1 || line.IndexOf("masa kosci", StringComparison.CurrentCultureIgnoreCase) != -1)
                                            {
                                                if (line.IndexOf(Str_WEIGIT_UNIT_KG, StringComparison.CurrentCultureIgnoreCase) != -1)
                                                {
                                                    if (UserInfo.BM != line.Replace("BM ", "").Replace("masa kosci", "").Replace("  ", "").Replace(Str_WEIGIT_UNIT_KG, ""))
                                                        bChg = true;
                                                    if (UserInfo.BM_Unit != Str_WEIGIT_UNIT_KG)
                                                        bChg = true;
                                                    UserInfo.BM = line.Replace("BM ", "").Replace("masa kosci", "").Replace("  ", "").Replace(Str_WEIGIT_UNIT_KG, "");
                                                    UserInfo.BM_Unit = Str_WEIGIT_UNIT_KG;
                                                }
                                                if (line.IndexOf(Str_WEIGIT_UNIT_LB, StringComparison.CurrentCultureIgnoreCase) != -1)
                                                {
                                                    if (UserInfo.BM != line.Replace("BM ", "").Replace("masa kosci", "").Replace("  ", "").Replace(Str_WEIGIT_UNIT_LB, ""))
                                                        bChg = true;
                                                    if (UserInfo.BM_Unit != Str_WEIGIT_UNIT_LB)
                                                        bChg = true;
                                                    UserInfo.BM = line.Replace("BM ", "").Replace("masa kosci", "").Replace("  ", "").Replace(Str_WEIGIT_UNIT_LB, "");
                                                    UserInfo.BM_Unit = Str_WEIGIT_UNIT_LB;
                                                }
                                            }
                                            else if (line.IndexOf("MM ", StringComparison.CurrentCultureIgnoreCase) != -1 || line.IndexOf("masa miesni", StringComparison.CurrentCultureIgnoreCase) != -1)
                                            {
                                                if (line.IndexOf(Str_WEIGIT_UNIT_KG, StringComparison.CurrentCultureIgnoreCase) != -1)
                                                {
                                                    if (UserInfo.MM != line.Replace("MM ", "").Replace("masa miesni", "").Replace("  ", "").Replace(Str_WEIGIT_UNIT_KG, ""))
                                                        bChg = true;
                                                    if (UserInfo.MM_Unit != Str_WEIGIT_UNIT_KG)
                                                        bChg = true;
                                                    UserInfo.MM = line.Replace("MM ", "").Replace("masa miesni", "").Replace("  ", "").Replace(Str_WEIGIT_UNIT_KG, "");
                                                    UserInfo.MM_Unit = Str_WEIGIT_UNIT_KG;
                                                }
                                                if (line.IndexOf(Str_WEIGIT_UNIT_LB, StringComparison.CurrentCultureIgnoreCase) != -1)
                                                {
                                                    if (UserInfo.MM != line.Replace("MM ", "").Replace("masa miesni", "").Replace("  ", "").Replace(Str_WEIGIT_UNIT_LB, ""))
                                                        bChg = true;
                                                    if (UserInfo.MM_Unit != Str_WEIGIT_UNIT_LB)
                                                        bChg = true;
                                                    UserInfo.MM = line.Replace("MM ", "").Replace("masa miesni", "").Replace("  ", "").Replace(Str_WEIGIT_UNIT_LB, "");
                                                    UserInfo.MM_Unit = Str_WEIGIT_UNIT_LB;
                                                }
                                            }
                                            else if (line.IndexOf("BMR", StringComparison.CurrentCultureIgnoreCase) != -1 || line.IndexOf("wskaznik metab.", StringComparison.CurrentCultureIgnoreCase) != -1)
                                            {
                                                if (line.IndexOf("kcal", StringComparison.CurrentCultureIgnoreCase) != -1)
                                                {
                                                    if (UserInfo.BMR != line.Replace("BMR", "").Replace("wskaznik metab.", "").Replace("  ", "").Replace("kcal", ""))
                                                        bChg = true;
                                                    if (UserInfo.BMR_Unit != "kcal")
                                                        bChg = true;
                                                    UserInfo.BMR = line.Replace("BMR", "").Replace("wskaznik metab.", "").Replace("  ", "").Replace("kcal", "");
                                                    UserInfo.BMR_Unit = "kcal";
                                                }
                                            }
                                            else if ((line.IndexOf("TBW", StringComparison.CurrentCultureIgnoreCase) != -1 || line.IndexOf("zaw. wody", StringComparison.CurrentCultureIgnoreCase) != -1) && line.IndexOf("%", StringComparison.CurrentCultureIgnoreCase) == -1)
                                            {
                                                // This test ignores case, so any letter l on the
                                                // line passes it, while the Replace below removes
                                                // only upper-case "L".
                                                if (line.IndexOf("L", StringComparison.CurrentCultureIgnoreCase) != -1)
                                                {
                                                    if (UserInfo.TBW != line.Replace("TBW", "").Replace("zaw. wody", "").Replace("  ", "").Replace("L", ""))
                                                        bChg = true;
                                                    if (UserInfo.TBW_Unit != "L")
                                                        bChg = true;
                                                    UserInfo.TBW = line.Replace("TBW", "").Replace("zaw. wody", "").Replace("  ", "").Replace("L", "");
                                                    UserInfo.TBW_Unit = "L";
                                                }
                                            }
                                            else if (line.IndexOf("TBW%", StringComparison.CurrentCultureIgnoreCase) != -1 || line.IndexOf("zaw. wody(%)", StringComparison.CurrentCultureIgnoreCase) != -1)
                                            {
                                                if (line.IndexOf("%", StringComparison.CurrentCultureIgnoreCase) != -1)
                                                {
                                                    if (UserInfo.TBWp != line.Replace("TBW%", "").Replace("zaw. wody(%)", "").Replace("  ", "").Replace("%", ""))
                                                        bChg = true;
                                                    if (UserInfo.TBWp_Unit != "%")
                                                        bChg = true;
                                                    UserInfo.TBWp = line.Replace("TBW%", "").Replace("zaw. wody(%)", "").Replace("  ", "").Replace("%", "");
                                                    UserInfo.TBWp_Unit = "%";
                                                }
                                            }
                                            else if (line.IndexOf("SM%", StringComparison.CurrentCultureIgnoreCase) != -1 || line.IndexOf("miesnie szkiel.(%)", StringComparison.CurrentCultureIgnoreCase) != -1)
                                            {
                                                if (line.IndexOf("%", StringComparison.CurrentCultureIgnoreCase) != -1)
                                                {
                                                    if (UserInfo.SMP != line.Replace("SM%", "").Replace("miesnie szkiel.(%)", "").Replace("  ", "").Replace("%", ""))
                                                        bChg = true;
                                                    if (UserInfo.SMP_Unit != "%")
                                                        bChg = true;
                                                    UserInfo.SMP = line.Replace("SM%", "").Replace("miesnie szkiel.(%)", "").Replace("  ", "").Replace("%", "");
                                                    UserInfo.SMP_Unit = "%";
                                                }
                                            }
                                            else if (line.IndexOf("IMPEDANCE", StringComparison.CurrentCultureIgnoreCase) != -1 || line.IndexOf("impedancja", StringComparison.CurrentCultureIgnoreCase) != -1)
                                            {
                                                if (line.IndexOf("ohm", StringComparison.CurrentCultureIgnoreCase) != -1)
                                                {
                                                    if (UserInfo.IMPEDANCE != line.Replace("IMPEDANCE", "").Replace("impedancja", "").Replace("  ", "").Replace("ohm", ""))
                                                        bChg = true;
                                                    if (UserInfo.IMPEDANCE_Unit != "ohm")
                                                        bChg = true;
                                                    UserInfo.IMPEDANCE = line.Replace("IMPEDANCE", "").Replace("impedancja", "").Replace("  ", "").Replace("ohm", "");
                                                    UserInfo.IMPEDANCE_Unit = "ohm";
                                                    // Once raised, the flag holds across passes until
                                                    // the display block below runs and clears it.
                                                    bReportDone = true;
                                                }
                                            }
                                            else if (line.IndexOf("AGEM", StringComparison.CurrentCultureIgnoreCase) != -1 || line.IndexOf("wiek mat.", StringComparison.CurrentCultureIgnoreCase) != -1)
                                            {
                                                if (UserInfo.AGEM != line.Replace("AGEM", "").Replace("wiek mat.", "").Replace("  ", ""))
                                                    bChg = true;
                                                UserInfo.AGEM = line.Replace("AGEM", "").Replace("wiek mat.", "").Replace("  ", "");
                                            }
                                            else if (line.IndexOf("HEALTH SCORE", StringComparison.CurrentCultureIgnoreCase) != -1 || line.IndexOf("rezultat", StringComparison.CurrentCultureIgnoreCase) != -1)
                                            {
                                                if (UserInfo.HEALTHSCORE != line.Replace("HEALTH SCORE", "").Replace("rezultat", "").Replace("  ", ""))
                                                    bChg = true;
                                                UserInfo.HEALTHSCORE = line.Replace("HEALTH SCORE", "").Replace("rezultat", "").Replace("  ", "");
                                            }
                                            else if (line.IndexOf("SM ", StringComparison.CurrentCultureIgnoreCase) != -1 || line.IndexOf("miesnie szkiel.", StringComparison.CurrentCultureIgnoreCase) != -1)
                                            {
                                                if (line.IndexOf(Str_WEIGIT_UNIT_KG, StringComparison.CurrentCultureIgnoreCase) != -1)
                                                {
                                                    if (UserInfo.SM != line.Replace("SM ", "").Replace("miesnie szkiel.", "").Replace("  ", "").Replace(Str_WEIGIT_UNIT_KG, ""))
                                                        bChg = true;
                                                    if (UserInfo.SM_Unit != Str_WEIGIT_UNIT_KG)
                                                        bChg = true;
                                                    UserInfo.SM = line.Replace("SM ", "").Replace("miesnie szkiel.", "").Replace("  ", "").Replace(Str_WEIGIT_UNIT_KG, "");
                                                    UserInfo.SM_Unit = Str_WEIGIT_UNIT_KG;
                                                }
                                                if (line.IndexOf(Str_WEIGIT_UNIT_LB, StringComparison.CurrentCultureIgnoreCase) != -1)
                                                {
                                                    if (UserInfo.SM != line.Replace("SM ", "").Replace("miesnie szkiel.", "").Replace("  ", "").Replace(Str_WEIGIT_UNIT_LB, ""))
                                                        bChg = true;
                                                    if (UserInfo.SM_Unit != Str_WEIGIT_UNIT_LB)
                                                        bChg = true;
                                                    UserInfo.SM = line.Replace("SM ", "").Replace("miesnie szkiel.", "").Replace("  ", "").Replace(Str_WEIGIT_UNIT_LB, "");
                                                    UserInfo.SM_Unit = Str_WEIGIT_UNIT_LB;
                                                }
                                            }
                                            else if (line.IndexOf("ECW", StringComparison.CurrentCultureIgnoreCase) != -1 || line.IndexOf("woda pozakom.", StringComparison.CurrentCultureIgnoreCase) != -1)
                                            {
                                                if (line.IndexOf("L", StringComparison.CurrentCultureIgnoreCase) != -1)
                                                {
                                                    if (UserInfo.ECW != line.Replace("ECW", "").Replace("woda pozakom.", "").Replace("  ", "").Replace("L", ""))
                                                        bChg = true;
                                                    if (UserInfo.ECW_Unit != "L")
                                                        bChg = true;
                                                    UserInfo.ECW = line.Replace("ECW", "").Replace("woda pozakom.", "").Replace("  ", "").Replace("L", "");
                                                    UserInfo.ECW_Unit = "L";
                                                }
                                            }
                                            else if (line.IndexOf("ICW", StringComparison.CurrentCultureIgnoreCase) != -1 || line.IndexOf("woda wewn. kom.", StringComparison.CurrentCultureIgnoreCase) != -1)
                                            {
                                                if (line.IndexOf("L", StringComparison.CurrentCultureIgnoreCase) != -1)
                                                {
                                                    if (UserInfo.ICW != line.Replace("ICW", "").Replace("woda wewn. kom.", "").Replace("  ", "").Replace("L", ""))
                                                        bChg = true;
                                                    if (UserInfo.ICW_Unit != "L")
                                                        bChg = true;
                                                    UserInfo.ICW = line.Replace("ICW", "").Replace("woda wewn. kom.", "").Replace("  ", "").Replace("L", "");
                                                    UserInfo.ICW_Unit = "L";
                                                }
                                            }
                                            else if (line.IndexOf("PM ", StringComparison.CurrentCultureIgnoreCase) != -1 || line.IndexOf("bialko", StringComparison.CurrentCultureIgnoreCase) != -1)
                                            {
                                                if (line.IndexOf(Str_WEIGIT_UNIT_KG, StringComparison.CurrentCultureIgnoreCase) != -1)
                                                {
                                                    if (UserInfo.PM != line.Replace("PM ", "").Replace("bialko", "").Replace("  ", "").Replace(Str_WEIGIT_UNIT_KG, ""))
                                                        bChg = true;
                                                    if (UserInfo.PM_Unit != Str_WEIGIT_UNIT_KG)
                                                        bChg = true;
                                                    UserInfo.PM = line.Replace("PM ", "").Replace("bialko", "").Replace("  ", "").Replace(Str_WEIGIT_UNIT_KG, "");
                                                    UserInfo.PM_Unit = Str_WEIGIT_UNIT_KG;
                                                }
                                                if (line.IndexOf(Str_WEIGIT_UNIT_LB, StringComparison.CurrentCultureIgnoreCase) != -1)
                                                {
                                                    if (UserInfo.PM != line.Replace("PM ", "").Replace("bialko", "").Replace("  ", "").Replace(Str_WEIGIT_UNIT_LB, ""))
                                                        bChg = true;
                                                    if (UserInfo.PM_Unit != Str_WEIGIT_UNIT_LB)
                                                        bChg = true;
                                                    UserInfo.PM = line.Replace("PM ", "").Replace("bialko", "").Replace("  ", "").Replace(Str_WEIGIT_UNIT_LB, "");
                                                    UserInfo.PM_Unit = Str_WEIGIT_UNIT_LB;
                                                }
                                            }
                                            else
                                            {

                                            }
                                            // This check is outside the chain, so it runs on every
                                            // line, including lines already matched above.
                                            if (line.IndexOf("FM ", StringComparison.CurrentCultureIgnoreCase) != -1 || line.IndexOf("masa tl.", StringComparison.CurrentCultureIgnoreCase) != -1)
                                            {
                                                // Lines holding FFM or the Polish visceral label are
                                                // kept out of the kg branch; the Polish BF% line
                                                // contains "masa tl." too but carries no weight
                                                // unit.
                                                if (line.IndexOf("FFM", StringComparison.CurrentCultureIgnoreCase) != -1) { }
                                                else if (line.IndexOf("trzewna masa tl.", StringComparison.CurrentCultureIgnoreCase) != -1) { }
                                                else if (line.IndexOf(Str_WEIGIT_UNIT_KG, StringComparison.CurrentCultureIgnoreCase) != -1)
                                                {
                                                    if (UserInfo.FM != line.Replace("FM ", "").Replace("masa tl.", "").Replace("  ", "").Replace(Str_WEIGIT_UNIT_KG, ""))
                                                        bChg = true;
                                                    if (UserInfo.FM_Unit != Str_WEIGIT_UNIT_KG)
                                                        bChg = true;
                                                    UserInfo.FM = line.Replace("FM ", "").Replace("masa tl.", "").Replace("  ", "").Replace(Str_WEIGIT_UNIT_KG, "");
                                                    UserInfo.FM_Unit = Str_WEIGIT_UNIT_KG;
                                                }
                                                if (line.IndexOf(Str_WEIGIT_UNIT_LB, StringComparison.CurrentCultureIgnoreCase) != -1)
                                                {
                                                    if (UserInfo.FM != line.Replace("FM ", "").Replace("masa tl.", "").Replace("  ", "").Replace(Str_WEIGIT_UNIT_LB, ""))
                                                        bChg = true;
                                                    if (UserInfo.FM_Unit != Str_WEIGIT_UNIT_LB)
                                                        bChg = true;
                                                    UserInfo.FM = line.Replace("FM ", "").Replace("masa tl.", "").Replace("  ", "").Replace(Str_WEIGIT_UNIT_LB, "");
                                                    UserInfo.FM_Unit = Str_WEIGIT_UNIT_LB;
                                                }
                                            }
                                            // Also outside the chain; the Polish visceral label
                                            // shares its text with the FM exclusion above.
                                            if (line.IndexOf("VFALEVEL ", StringComparison.CurrentCultureIgnoreCase) != -1 || line.IndexOf("trzewna masa tl.", StringComparison.CurrentCultureIgnoreCase) != -1)
                                            {
                                                if (UserInfo.VFALEVEL != line.Replace("VFALEVEL ", "").Replace("trzewna masa tl.", "").Replace("  ", ""))
                                                    bChg = true;
                                                UserInfo.VFALEVEL = line.Replace("VFALEVEL ", "").Replace("trzewna masa tl.", "").Replace("  ", "");
                                            }
                                        }
                                    }

                                    // is bioelectrical impedance data analysis parameters completed?
                                    if (bReportDone)
                                    {
                                        // Clearing the buffer ends this report; until an impedance
                                        // line arrives, the buffer stays and the whole report is
                                        // parsed again on every pass.
                                        ScaleSerial.Data = "";
                                        bReportDone = false;
                                        // These two buttons are only enabled after the first
                                        // complete MBF-6010 report.
                                        button11.Enabled = true;
                                        button12.Enabled = true;
                                        // TestItemInit only runs when some stored value or unit
                                        // differs from what was held before this report.
                                        if (bChg)
                                        {
                                            bChg = false;
                                            TestItemInit();
                                        }
                                        // Every field is written to its box after each complete
                                        // report, changed or not, including the "N/A"
                                        // placeholders.
                                        SetTextBoxText(textBoxModel_v, UserInfo.ModelName);
                                        SetTextBoxText(textBoxSN_v, UserInfo.ModelSN);
                                        SetTextBoxText(textBoxDateTime_v, UserInfo.DateTime);
                                        SetTextBoxText(textBoxBodyType_v, UserInfo.BodyType);
                                        SetTextBoxText(textBoxGender_v, UserInfo.Gender);
                                        SetTextBoxText(textBoxAge_v, UserInfo.Age);
                                        SetTextBoxText(textBoxHeight_v, UserInfo.Height);
                                        SetTextBoxText(textBoxHeight_u, UserInfo.UnitHeight);
                                        SetTextBoxText(textBoxPresetTare_v, UserInfo.TareWeight);
                                        SetTextBoxText(textBoxPresetTare_u, UserInfo.UnitWeight);

                                        // The net-weight unit box shows the same shared UnitWeight
                                        // as the preset-tare unit box.
                                        SetTextBoxText(textBoxNetWeight_v, UserInfo.NetWeight);
                                        SetTextBoxText(textBoxNetWeight_u, UserInfo.UnitWeight);

                                        SetTextBoxText(textBoxBMI_v, UserInfo.BMI);
                                        SetTextBoxText(textBoxBF_v, UserInfo.BF);
                                        SetTextBoxText(textBoxBF_u, UserInfo.BF_Unit);
                                        SetTextBoxText(textBoxFFM_v, UserInfo.FFM);
                                        SetTextBoxText(textBoxFFM_u, UserInfo.FFM_Unit);

                                        SetTextBoxText(textBoxFM_v, UserInfo.FM);
                                        SetTextBoxText(textBoxFM_u, UserInfo.FM_Unit);

                                        SetTextBoxText(textBoxBM_v, UserInfo.BM);
                                        SetTextBoxText(textBoxBM_u, UserInfo.BM_Unit);
                                        SetTextBoxText(textBoxMM_v, UserInfo.MM);
                                        SetTextBoxText(textBoxMM_u, UserInfo.MM_Unit);
                                        SetTextBoxText(textBoxBMR_v, UserInfo.BMR);
                                        SetTextBoxText(textBoxBMR_u, UserInfo.BMR_Unit);
                                        SetTextBoxText(textBoxTBW_v, UserInfo.TBW);
                                        SetTextBoxText(textBoxTBW_u, UserInfo.TBW_Unit);
                                        SetTextBoxText(textBoxTBWP_v, UserInfo.TBWp);
                                        SetTextBoxText(textBoxTBWP_u, UserInfo.TBWp_Unit);
                                        SetTextBoxText(textBoxSMP_v, UserInfo.SMP);
                                        SetTextBoxText(textBoxSMP_u, UserInfo.SMP_Unit);
                                        SetTextBoxText(textBoxIMPEDAANCE_v, UserInfo.IMPEDANCE);
                                        SetTextBoxText(textBoxIMPEDAANCE_u, UserInfo.IMPEDANCE_Unit);
                                        SetTextBoxText(textBoxAGEM_v, UserInfo.AGEM);
                                        SetTextBoxText(textBoxAGEM_u, UserInfo.AGEM_Unit);
                                        SetTextBoxText(textBoxVFALEVEL_v, UserInfo.VFALEVEL);
                                        SetTextBoxText(textBoxVFALEVEL_u, UserInfo.VFALEVEL_Unit);
                                        SetTextBoxText(textBoxHEALTHSCORE_v, UserInfo.HEALTHSCORE);
                                        SetTextBoxText(textBoxHEALTHSCORE_u, UserInfo.HEALTHSCORE_Unit);
                                        SetTextBoxText(textBoxSM_v, UserInfo.SM);
                                        SetTextBoxText(textBoxSM_u, UserInfo.SM_Unit);
                                        SetTextBoxText(textBoxECW_v, UserInfo.ECW);
                                        SetTextBoxText(textBoxECW_u, UserInfo.ECW_Unit);
                                        SetTextBoxText(textBoxICW_v, UserInfo.ICW);
                                        SetTextBoxText(textBoxICW_u, UserInfo.ICW_Unit);
                                        SetTextBoxText(textBoxPM_v, UserInfo.PM);
                                        SetTextBoxText(textBoxPM_u, UserInfo.PM_Unit);
                                        // The threshold returns to 22 so the next report is
                                        // measured before its body type is known.
                                        BodyCompositionIndex = 22;
                                    }
                                }
                            }
                        }
                        break;
                    case "DP37xx":
                        // DP37xx text only needs a carriage return to be parsed; this branch never
                        // clears ScaleSerial.Data, so each pass re-reads every line and the later
                        // line for a label is the one that stays.
                        if (ScaleSerial.Data.Length > 0 && ScaleSerial.Data.IndexOf("\r") != -1)
                        {
                            // All spaces are removed before matching, so "SN 00123" becomes
                            // "SN00123" and the text after the label, "00123", is kept.
                            string[] lines = ScaleSerial.Data.Replace("\r", "").Replace("\0", "").Replace(" ", "").Split('\n');
                            for (int i = 0; i < lines.Length; ++i)
                            {
                                String line = lines[i];

                                if (line != "")
                                {

                                    // The label may appear anywhere in the line; the value is
                                    // everything after its first occurrence.
                                    int iPos = line.IndexOf(Str_Model, StringComparison.CurrentCultureIgnoreCase);
                                    if (-1 != iPos)
                                    {
                                        iPos += Str_Model.Length;

                                        if (line.Length > iPos)
                                        {
                                            line = line.Substring(iPos);
                                            // Spaces are already gone, but Trim still strips tabs
                                            // and other whitespace.
                                            line = line.Trim();
                                            line = line.Replace("\0", "");
                                            if (!string.IsNullOrEmpty(line))
                                            {
                                                // An empty remainder leaves the previous model name
                                                // in place.
                                                UserInfo.ModelName = line;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Tried only when the line has no model label; the same
                                        // cut-and-trim rule applies.
                                        iPos = line.IndexOf(Str_SN, StringComparison.CurrentCultureIgnoreCase);
                                        if (-1 != iPos)
                                        {
                                            iPos += Str_SN.Length;

                                            if (line.Length > iPos)
                                            {
                                                line = line.Substring(iPos);
                                                line = line.Trim();
                                                line = line.Replace("\0", "");
                                                if (!string.IsNullOrEmpty(line))
                                                {
                                                    UserInfo.ModelSN = line;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Tried only after model and serial fail; a non-empty
                                            // remainder becomes UserInfo.UserID.
                                            iPos = line.IndexOf(Str_ID, StringComparison.CurrentCultureIgnoreCase);
                                            if (-1 != iPos)
                                            {
                                                iPos += Str_ID.Length;

                                                if (line.Length > iPos)
                                                {
                                                    line = line.Substring(iPos);
                                                    line = line.Trim();
                                                    line = line.Replace("\0", "");
                                                    if (!string.IsNullOrEmpty(line))
                                                    {
                                                        UserInfo.UserID = line;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Check if is weight
                                                line = line.Replace(" ", "");
                                                line = line.Replace("\t", "");
                                                line = line.Replace("\0", "");
                                                // force to lower case
                                                line = line.ToLower();
                                                // A line left empty after cleaning is skipped and
                                                // the loop moves to the next one.
                                                if (string.IsNullOrEmpty(line))
                                                    continue;

                                                // Gross is tried before tare and net, so a line is
                                                // classed by the first label group that yields a
                                                // number.
                                                b = TryParse_Weight(line, Str_GROSS_WEIGIT_EN, out fResult, out Unit);
                                                if (!b)
                                                {
                                                    b = TryParse_Weight(line, Str_GROSS_WEIGIT_PL, out fResult, out Unit);
                                                    if (!b)
                                                        b = TryParse_Weight(line, Str_GROSS_WEIGIT_IT, out fResult, out Unit);
                                                }
                                                if (b)
                                                {
                                                    fGrossWeight = fResult;
                                                    // The float is turned back to text with the current
                                                    // culture, so the stored weight may differ in form
                                                    // from the scale's own text.
                                                    UserInfo.Weight = fGrossWeight.ToString();
                                                    // TryParse_Weight reports 1 for kg; any other unit
                                                    // it returned is taken as lb.
                                                    if(Unit == 1)
                                                        UserInfo.UnitWeight = Str_WEIGIT_UNIT_KG;
                                                    else
                                                        UserInfo.UnitWeight = Str_WEIGIT_UNIT_LB;
                                                    // Only the unit of the gross weight is shown here;
                                                    // the gross value itself goes to UserInfo.Weight.
                                                    SetTextBoxText(textBoxPresetTare_u, UserInfo.UnitWeight);
                                                }
                                                else
                                                {
                                                    // Tare labels fall back in order. "pretare1.50kg"
                                                    // already matches "tare" at position 3, leaving
                                                    // "1.50kg" and giving 1.5, so the pre-tare labels
                                                    // are only reached when the shorter one fails to
                                                    // parse.
                                                    b = TryParse_Weight(line, Str_TARE_WEIGIT_EN, out fResult, out Unit);
                                                    if (!b)
                                                    {
                                                        b = TryParse_Weight(line, Str_PRETARE_WEIGIT_EN, out fResult, out Unit);
                                                        if (!b)
                                                        {
                                                            b = TryParse_Weight(line, Str_TARE_WEIGIT_PL, out fResult, out Unit);
                                                            if (!b)
                                                            {
                                                                b = TryParse_Weight(line, Str_PRETARE_WEIGIT_PL, out fResult, out Unit);
                                                                if (!b)
                                                                {
                                                                    b = TryParse_Weight(line, Str_PRETARE_WEIGIT_IT, out fResult, out Unit);
                                                                    if (!b)
                                                                        b = TryParse_Weight(line, Str_TARE_WEIGIT_IT, out fResult, out Unit);
                                                                }
                                                            }
                                                        }
                                                    }
                                                    if (b)
                                                    {
                                                        fTareWeight = fResult;
                                                        // The tare unit is not stored; only the value is
                                                        // kept.
                                                        UserInfo.TareWeight = fTareWeight.ToString();
                                                    }
                                                    else
                                                    {
                                                        // "netto68.4kg" first matches "net", leaving
                                                        // "to68.4kg" whose number part "to68.4" fails to
                                                        // parse, so the Polish label is tried next and gives
                                                        // 68.4.
                                                        b = TryParse_Weight(line, Str_NET_WEIGIT_EN, out fResult, out Unit);
                                                        if (!b)
                                                        {
                                                            b = TryParse_Weight(line, Str_NET_WEIGIT_PL, out fResult, out Unit);
                                                            if (!b)
                                                                b = TryParse_Weight(line, Str_NET_WEIGIT_IT, out fResult, out Unit);
                                                        }
                                                        if (b)
                                                        {
                                                            fNetWeight = fResult;
                                                            // Net weight is the source of fWeightKg, the weight
                                                            // UpdateBMI uses.
                                                            if (Unit == 1)
                                                            {
                                                                //kg
                                                                fWeightKg = fNetWeight;
                                                            }
                                                            else
                                                            {
                                                                //lb
                                                                if(fNetWeight != 0f)
                                                                {
                                                                    // 0.45359236 is the exact number of kilograms in a
                                                                    // pound, so 150 lb becomes 68.04 kg.
                                                                    fWeightKg = fNetWeight * 0.45359236f;
                                                                }
                                                                else
                                                                {
                                                                    fWeightKg = 0f;
                                                                }
                                                            }
                                                            // UserInfo keeps the net value in the unit the scale
                                                            // sent, not the kg figure.
                                                            UserInfo.NetWeight = fNetWeight.ToString();
                                                            SetTextBoxText(textBoxPresetTare_v, UserInfo.NetWeight);
                                                        }
                                                        else
                                                        {
                                                            //Check if is height
                                                            if (-1 != line.IndexOf(Str_HEIGIT_EN, StringComparison.CurrentCultureIgnoreCase)
                                                            || -1 != line.IndexOf(Str_HEIGIT_PL, StringComparison.CurrentCultureIgnoreCase)
                                                            || -1 != line.IndexOf(Str_HEIGIT_IT, StringComparison.CurrentCultureIgnoreCase))
                                                            {
                                                                // The labels are removed so only the number and unit
                                                                // remain; the line is already lower-case, which
                                                                // these case-sensitive Replace calls need.
                                                                line = line.Replace(Str_HEIGIT_EN, "");
                                                                line = line.Replace(Str_HEIGIT_PL, "");
                                                                line = line.Replace(Str_HEIGIT_IT, "");
                                                                // A line holding only a label is skipped and the
                                                                // loop moves to the next line.
                                                                if (string.IsNullOrEmpty(line))
                                                                    continue;
                                                                // The cm text is checked first, so a line holding
                                                                // both cm and in is read as centimetres.
                                                                if (-1 != line.IndexOf(Str_HEIGIT_UNIT_CM, StringComparison.CurrentCultureIgnoreCase))
                                                                {
                                                                    // Any line with a dash in it is passed over, leaving
                                                                    // the last height as it was.
                                                                    if (-1 == line.IndexOf("-", StringComparison.CurrentCultureIgnoreCase))
                                                                    {
                                                                        line = line.Replace(Str_HEIGIT_UNIT_CM, "");
                                                                        // Unparsable text sets the scale height to 0 rather
                                                                        // than keeping the old value.
                                                                        if (!float.TryParse(line, out fScaleHeight))
                                                                        {
                                                                            fScaleHeight = 0f;
                                                                        }
                                                                        // With key-in on, the scale reading is kept apart
                                                                        // and the displayed height stays the keyed-in one.
                                                                        if (!bEnableHeightKeyIn)
                                                                        {
                                                                            fHeightCm = fScaleHeight;
                                                                        }
                                                                        // The shown height comes from fHeightCm, so with
                                                                        // key-in on it shows the keyed value even though
                                                                        // this line was parsed.
                                                                        UserInfo.Height = fHeightCm.ToString();
                                                                        UserInfo.UnitHeight = Str_HEIGIT_UNIT_CM;

                                                                        SetTextBoxText(textBoxHeight_u, Str_HEIGIT_UNIT_CM);
                                                                        SetTextBoxText(textBoxHeight_v, UserInfo.Height);
                                                                    }
                                                                }
                                                                else if (-1 != line.IndexOf(Str_HEIGIT_UNIT_IN, StringComparison.CurrentCultureIgnoreCase))
                                                                {
                                                                    // Inch lines are taken as feet-and-inches; the feet
                                                                    // text is optional.
                                                                    if (-1 == line.IndexOf("-", StringComparison.CurrentCultureIgnoreCase))
                                                                    {
                                                                        // With a line such as 5, the ft text, 7.5, the in
                                                                        // text, the ft text sits at 1 and "5" is before it.
                                                                        iPos = line.IndexOf(Str_HEIGIT_UNIT_FT, StringComparison.CurrentCultureIgnoreCase);
                                                                        // Feet are parsed only when at least one character
                                                                        // precedes the ft text; otherwise the previous
                                                                        // iScaleHeightFt is kept.
                                                                        if (iPos > 0)
                                                                        {
                                                                            string feet = line.Substring(0, iPos);
                                                                            if (!int.TryParse(feet, out iScaleHeightFt))
                                                                            {
                                                                                iScaleHeightFt = 0;
                                                                            }
                                                                        }
                                                                        // When there is no ft text at all, neither part is
                                                                        // parsed and both scale values stay as before.
                                                                        if (-1 != iPos)
                                                                        {
                                                                            line = line.Substring(iPos);
                                                                            line = line.Replace(Str_HEIGIT_UNIT_FT, "");
                                                                            line = line.Replace(Str_HEIGIT_UNIT_IN, "");
                                                                            // The rest, with both unit texts removed, is the
                                                                            // inches part: 7.5 in the example.
                                                                            if (!float.TryParse(line, out fScaleHeight))
                                                                            {
                                                                                fScaleHeight = 0f;
                                                                            }
                                                                        }
                                                                        // Feet and inches are copied together so the
                                                                        // displayed height never mixes scale and keyed-in
                                                                        // parts.
                                                                        if (!bEnableHeightKeyIn)
                                                                        {
                                                                            fHeightIn = fScaleHeight;
                                                                            iHeightFt = iScaleHeightFt;
                                                                        }
                                                                        // Feet are padded to 2 and inches formatted with "N"
                                                                        // and padded to 5: 5 and 7.5 give " 5' 7.50" under
                                                                        // en-US, where "N" shows two decimals.
                                                                        UserInfo.Height = iHeightFt.ToString("#0").PadLeft(2) + "'" + fHeightIn.ToString("N").PadLeft(5);
                                                                        // UpdateBMI tests for this exact text to decide
                                                                        // whether the height is in feet and inches.
                                                                        UserInfo.UnitHeight = "ft/in";

                                                                        SetTextBoxText(textBoxHeight_u, "ft/in");
                                                                        SetTextBoxText(textBoxHeight_v, UserInfo.Height);
                                                                    }
                                                                }
                                                            }

                                                            // Check if is BMI
                                                            if (-1 != line.IndexOf(Str_BMI, StringComparison.CurrentCultureIgnoreCase))
                                                            {
                                                                // This test runs for every line that was not a
                                                                // weight, after the height check; the BMI label is
                                                                // removed before reading the value.
                                                                line = line.Replace(Str_BMI, "");
                                                                if (string.IsNullOrEmpty(line))
                                                                    continue;
                                                                // The line is lower-case, but the ignore-case test
                                                                // still finds "n/a"; the BMI is then computed from
                                                                // fWeightKg and the current height instead of read.
                                                                if (-1 != line.IndexOf("N/A", StringComparison.CurrentCultureIgnoreCase))
                                                                {
                                                                    UpdateBMI(true);
                                                                }
                                                                else
                                                                {
                                                                    // An unparsable value gives 0.
                                                                    if (!float.TryParse(line, out fScaleBMI))
                                                                    {
                                                                        fScaleBMI = 0f;
                                                                    }
                                                                }
                                                                // With key-in on, the scale BMI is kept but the
                                                                // displayed BMI is left alone.
                                                                if (!bEnableHeightKeyIn)
                                                                {
                                                                    fBMI = fScaleBMI;
                                                                    UserInfo.BMI = fBMI.ToString();
                                                                    SetTextBoxText(textBoxBMI_v, UserInfo.BMI);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    // Any other model text leaves the buffer untouched and the loop goes straight
                    // to its next pass.
                    default:
                        break;
                }
            }
        }
    }
}
