namespace SmartDataManager
{
    partial class Form1
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.button10 = new System.Windows.Forms.Button();
            this.button11 = new System.Windows.Forms.Button();
            this.button12 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.textBox13 = new System.Windows.Forms.TextBox();
            this.textBoxModel = new System.Windows.Forms.TextBox();
            this.textBoxModel_v = new System.Windows.Forms.TextBox();
            this.textBoxSN = new System.Windows.Forms.TextBox();
            this.textBoxSN_v = new System.Windows.Forms.TextBox();
            this.textBoxDateTime = new System.Windows.Forms.TextBox();
            this.textBoxDateTime_v = new System.Windows.Forms.TextBox();
            this.textBoxBodyType = new System.Windows.Forms.TextBox();
            this.textBoxBodyType_v = new System.Windows.Forms.TextBox();
            this.textBoxGender = new System.Windows.Forms.TextBox();
            this.textBoxGender_v = new System.Windows.Forms.TextBox();
            this.textBoxAge = new System.Windows.Forms.TextBox();
            this.textBoxAge_v = new System.Windows.Forms.TextBox();
            this.textBoxHeight = new System.Windows.Forms.TextBox();
            this.textBoxHeight_v = new System.Windows.Forms.TextBox();
            this.textBoxHeight_u = new System.Windows.Forms.TextBox();
            this.textBoxPresetTare = new System.Windows.Forms.TextBox();
            this.textBoxPresetTare_v = new System.Windows.Forms.TextBox();
            this.textBoxPresetTare_u = new System.Windows.Forms.TextBox();
            this.textBoxNetWeight = new System.Windows.Forms.TextBox();
            this.textBoxNetWeight_v = new System.Windows.Forms.TextBox();
            this.textBoxNetWeight_u = new System.Windows.Forms.TextBox();
            this.textBoxBMI = new System.Windows.Forms.TextBox();
            this.textBoxBMI_v = new System.Windows.Forms.TextBox();
            this.textBoxBF = new System.Windows.Forms.TextBox();
            this.textBoxBF_v = new System.Windows.Forms.TextBox();
            this.textBoxBF_u = new System.Windows.Forms.TextBox();
            this.textBoxFFM = new System.Windows.Forms.TextBox();
            this.textBoxFFM_v = new System.Windows.Forms.TextBox();
            this.textBoxFFM_u = new System.Windows.Forms.TextBox();
            this.textBoxFM = new System.Windows.Forms.TextBox();
            this.textBoxFM_v = new System.Windows.Forms.TextBox();
            this.textBoxFM_u = new System.Windows.Forms.TextBox();
            this.textBoxBM = new System.Windows.Forms.TextBox();
            this.textBoxBM_v = new System.Windows.Forms.TextBox();
            this.textBoxBM_u = new System.Windows.Forms.TextBox();
            this.textBoxMM = new System.Windows.Forms.TextBox();
            this.textBoxMM_v = new System.Windows.Forms.TextBox();
            this.textBoxMM_u = new System.Windows.Forms.TextBox();
            this.textBoxBMR = new System.Windows.Forms.TextBox();
            this.textBoxBMR_v = new System.Windows.Forms.TextBox();
            this.textBoxBMR_u = new System.Windows.Forms.TextBox();
            this.textBoxTBW = new System.Windows.Forms.TextBox();
            this.textBoxTBW_v = new System.Windows.Forms.TextBox();
            this.textBoxTBW_u = new System.Windows.Forms.TextBox();
            this.textBoxTBWP = new System.Windows.Forms.TextBox();
            this.textBoxTBWP_v = new System.Windows.Forms.TextBox();
            this.textBoxTBWP_u = new System.Windows.Forms.TextBox();
            this.textBoxSMP = new System.Windows.Forms.TextBox();
            this.textBoxSMP_v = new System.Windows.Forms.TextBox();
            this.textBoxSMP_u = new System.Windows.Forms.TextBox();
            this.textBoxIMPEDAANCE = new System.Windows.Forms.TextBox();
            this.textBoxIMPEDAANCE_v = new System.Windows.Forms.TextBox();
            this.textBoxIMPEDAANCE_u = new System.Windows.Forms.TextBox();
            this.textBoxAGEM = new System.Windows.Forms.TextBox();
            this.textBoxAGEM_v = new System.Windows.Forms.TextBox();
            this.textBoxAGEM_u = new System.Windows.Forms.TextBox();
            this.textBoxVFALEVEL = new System.Windows.Forms.TextBox();
            this.textBoxVFALEVEL_v = new System.Windows.Forms.TextBox();
            this.textBoxVFALEVEL_u = new System.Windows.Forms.TextBox();
            this.textBoxHEALTHSCORE = new System.Windows.Forms.TextBox();
            this.textBoxHEALTHSCORE_v = new System.Windows.Forms.TextBox();
            this.textBoxHEALTHSCORE_u = new System.Windows.Forms.TextBox();
            this.textBoxSM = new System.Windows.Forms.TextBox();
            this.textBoxSM_v = new System.Windows.Forms.TextBox();
            this.textBoxSM_u = new System.Windows.Forms.TextBox();
            this.textBoxECW = new System.Windows.Forms.TextBox();
            this.textBoxECW_v = new System.Windows.Forms.TextBox();
            this.textBoxECW_u = new System.Windows.Forms.TextBox();
            this.textBoxICW = new System.Windows.Forms.TextBox();
            this.textBoxICW_v = new System.Windows.Forms.TextBox();
            this.textBoxICW_u = new System.Windows.Forms.TextBox();
            this.textBoxPM = new System.Windows.Forms.TextBox();
            this.textBoxPM_v = new System.Windows.Forms.TextBox();
            this.textBoxPM_u = new System.Windows.Forms.TextBox();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button4 = new System.Windows.Forms.Button();
            this.button13 = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(111)))), ((int)(((byte)(163)))), ((int)(((byte)(175)))));
            this.panel1.Controls.Add(this.comboBox1);
            this.panel1.Controls.Add(this.comboBox2);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.radioButton1);
            this.panel1.Controls.Add(this.radioButton2);
            this.panel1.Controls.Add(this.button10);
            this.panel1.Controls.Add(this.button11);
            this.panel1.Controls.Add(this.button12);
            this.panel1.Controls.Add(this.button6);
            this.panel1.Controls.Add(this.button7);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1140, 50);
            this.panel1.TabIndex = 0;
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            this.panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(12, 14);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(110, 21);
            this.comboBox1.TabIndex = 1;
            // 
            // comboBox2
            // 
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new System.Drawing.Point(134, 14);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(60, 21);
            this.comboBox2.TabIndex = 2;
            this.comboBox2.Click += new System.EventHandler(this.comboBox2_Click);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.White;
            this.button1.Location = new System.Drawing.Point(200, 12);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(80, 25);
            this.button1.TabIndex = 3;
            this.button1.Text = "Open port";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.ForeColor = System.Drawing.Color.DimGray;
            this.radioButton1.Location = new System.Drawing.Point(300, 16);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(47, 17);
            this.radioButton1.TabIndex = 4;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Auto";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.ForeColor = System.Drawing.Color.DimGray;
            this.radioButton2.Location = new System.Drawing.Point(360, 16);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(60, 17);
            this.radioButton2.TabIndex = 5;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "Manual";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // button10
            // 
            this.button10.BackColor = System.Drawing.Color.White;
            this.button10.Location = new System.Drawing.Point(440, 12);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(130, 25);
            this.button10.TabIndex = 6;
            this.button10.Text = "Single measurement";
            this.button10.UseVisualStyleBackColor = false;
            this.button10.Click += new System.EventHandler(this.button10_Click);
            // 
            // button11
            // 
            this.button11.BackColor = System.Drawing.Color.White;
            this.button11.Enabled = false;
            this.button11.Location = new System.Drawing.Point(580, 12);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(80, 25);
            this.button11.TabIndex = 7;
            this.button11.Text = "Print";
            this.button11.UseVisualStyleBackColor = false;
            this.button11.Click += new System.EventHandler(this.button11_Click);
            // 
            // button12
            // 
            this.button12.BackColor = System.Drawing.Color.White;
            this.button12.Enabled = false;
            this.button12.Location = new System.Drawing.Point(670, 12);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(100, 25);
            this.button12.TabIndex = 8;
            this.button12.Text = "Add new user";
            this.button12.UseVisualStyleBackColor = false;
            this.button12.Click += new System.EventHandler(this.button12_Click);
            // 
            // button6
            // 
            this.button6.BackColor = System.Drawing.Color.White;
            this.button6.Location = new System.Drawing.Point(950, 12);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(80, 25);
            this.button6.TabIndex = 9;
            this.button6.Text = "Website";
            this.button6.UseVisualStyleBackColor = false;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // button7
            // 
            this.button7.BackColor = System.Drawing.Color.White;
            this.button7.Location = new System.Drawing.Point(1040, 12);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(80, 25);
            this.button7.TabIndex = 10;
            this.button7.Text = "E-mail";
            this.button7.UseVisualStyleBackColor = false;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(129)))), ((int)(((byte)(139)))));
            this.panel2.Controls.Add(this.comboBox3);
            this.panel2.Controls.Add(this.textBox13);
            this.panel2.Location = new System.Drawing.Point(0, 50);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1140, 40);
            this.panel2.TabIndex = 11;
            this.panel2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel2_MouseDown);
            this.panel2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel2_MouseMove);
            // 
            // comboBox3
            // 
            this.comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox3.FormattingEnabled = true;
            this.comboBox3.Location = new System.Drawing.Point(12, 10);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new System.Drawing.Size(182, 21);
            this.comboBox3.TabIndex = 12;
            this.comboBox3.SelectedIndexChanged += new System.EventHandler(this.comboBox3_SelectedIndexChanged);
            // 
            // textBox13
            // 
            this.textBox13.Location = new System.Drawing.Point(200, 10);
            this.textBox13.Name = "textBox13";
            this.textBox13.ReadOnly = true;
            this.textBox13.Size = new System.Drawing.Size(570, 20);
            this.textBox13.TabIndex = 13;
            // 
            // textBoxModel
            // 
            this.textBoxModel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxModel.Location = new System.Drawing.Point(12, 107);
            this.textBoxModel.Name = "textBoxModel";
            this.textBoxModel.ReadOnly = true;
            this.textBoxModel.Size = new System.Drawing.Size(118, 13);
            this.textBoxModel.TabIndex = 14;
            this.textBoxModel.TabStop = false;
            this.textBoxModel.Text = "MODEL";
            // 
            // textBoxModel_v
            // 
            this.textBoxModel_v.Location = new System.Drawing.Point(136, 104);
            this.textBoxModel_v.Name = "textBoxModel_v";
            this.textBoxModel_v.ReadOnly = true;
            this.textBoxModel_v.Size = new System.Drawing.Size(160, 20);
            this.textBoxModel_v.TabIndex = 15;
            // 
            // textBoxSN
            // 
            this.textBoxSN.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxSN.Location = new System.Drawing.Point(12, 135);
            this.textBoxSN.Name = "textBoxSN";
            this.textBoxSN.ReadOnly = true;
            this.textBoxSN.Size = new System.Drawing.Size(118, 13);
            this.textBoxSN.TabIndex = 16;
            this.textBoxSN.TabStop = false;
            this.textBoxSN.Text = "SERIAL NUMBER";
            // 
            // textBoxSN_v
            // 
            this.textBoxSN_v.Location = new System.Drawing.Point(136, 132);
            this.textBoxSN_v.Name = "textBoxSN_v";
            this.textBoxSN_v.ReadOnly = true;
            this.textBoxSN_v.Size = new System.Drawing.Size(160, 20);
            this.textBoxSN_v.TabIndex = 17;
            // 
            // textBoxDateTime
            // 
            this.textBoxDateTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxDateTime.Location = new System.Drawing.Point(12, 163);
            this.textBoxDateTime.Name = "textBoxDateTime";
            this.textBoxDateTime.ReadOnly = true;
            this.textBoxDateTime.Size = new System.Drawing.Size(118, 13);
            this.textBoxDateTime.TabIndex = 18;
            this.textBoxDateTime.TabStop = false;
            this.textBoxDateTime.Text = "DATE/TIME";
            // 
            // textBoxDateTime_v
            // 
            this.textBoxDateTime_v.Location = new System.Drawing.Point(136, 160);
            this.textBoxDateTime_v.Name = "textBoxDateTime_v";
            this.textBoxDateTime_v.ReadOnly = true;
            this.textBoxDateTime_v.Size = new System.Drawing.Size(160, 20);
            this.textBoxDateTime_v.TabIndex = 19;
            // 
            // textBoxBodyType
            // 
            this.textBoxBodyType.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxBodyType.Location = new System.Drawing.Point(12, 191);
            this.textBoxBodyType.Name = "textBoxBodyType";
            this.textBoxBodyType.ReadOnly = true;
            this.textBoxBodyType.Size = new System.Drawing.Size(118, 13);
            this.textBoxBodyType.TabIndex = 20;
            this.textBoxBodyType.TabStop = false;
            this.textBoxBodyType.Text = "BODY TYPE";
            // 
            // textBoxBodyType_v
            // 
            this.textBoxBodyType_v.Location = new System.Drawing.Point(136, 188);
            this.textBoxBodyType_v.Name = "textBoxBodyType_v";
            this.textBoxBodyType_v.ReadOnly = true;
            this.textBoxBodyType_v.Size = new System.Drawing.Size(160, 20);
            this.textBoxBodyType_v.TabIndex = 21;
            // 
            // textBoxGender
            // 
            this.textBoxGender.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxGender.Location = new System.Drawing.Point(12, 219);
            this.textBoxGender.Name = "textBoxGender";
            this.textBoxGender.ReadOnly = true;
            this.textBoxGender.Size = new System.Drawing.Size(118, 13);
            this.textBoxGender.TabIndex = 22;
            this.textBoxGender.TabStop = false;
            this.textBoxGender.Text = "GENDER";
            // 
            // textBoxGender_v
            // 
            this.textBoxGender_v.Location = new System.Drawing.Point(136, 216);
            this.textBoxGender_v.Name = "textBoxGender_v";
            this.textBoxGender_v.ReadOnly = true;
            this.textBoxGender_v.Size = new System.Drawing.Size(160, 20);
            this.textBoxGender_v.TabIndex = 23;
            // 
            // textBoxAge
            // 
            this.textBoxAge.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxAge.Location = new System.Drawing.Point(12, 247);
            this.textBoxAge.Name = "textBoxAge";
            this.textBoxAge.ReadOnly = true;
            this.textBoxAge.Size = new System.Drawing.Size(118, 13);
            this.textBoxAge.TabIndex = 24;
            this.textBoxAge.TabStop = false;
            this.textBoxAge.Text = "AGE";
            // 
            // textBoxAge_v
            // 
            this.textBoxAge_v.Location = new System.Drawing.Point(136, 244);
            this.textBoxAge_v.Name = "textBoxAge_v";
            this.textBoxAge_v.ReadOnly = true;
            this.textBoxAge_v.Size = new System.Drawing.Size(160, 20);
            this.textBoxAge_v.TabIndex = 25;
            // 
            // textBoxHeight
            // 
            this.textBoxHeight.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxHeight.Location = new System.Drawing.Point(12, 275);
            this.textBoxHeight.Name = "textBoxHeight";
            this.textBoxHeight.ReadOnly = true;
            this.textBoxHeight.Size = new System.Drawing.Size(118, 13);
            this.textBoxHeight.TabIndex = 26;
            this.textBoxHeight.TabStop = false;
            this.textBoxHeight.Text = "HEIGHT";
            // 
            // textBoxHeight_v
            // 
            this.textBoxHeight_v.Location = new System.Drawing.Point(136, 272);
            this.textBoxHeight_v.Name = "textBoxHeight_v";
            this.textBoxHeight_v.ReadOnly = true;
            this.textBoxHeight_v.Size = new System.Drawing.Size(110, 20);
            this.textBoxHeight_v.TabIndex = 27;
            // 
            // textBoxHeight_u
            // 
            this.textBoxHeight_u.Location = new System.Drawing.Point(250, 272);
            this.textBoxHeight_u.Name = "textBoxHeight_u";
            this.textBoxHeight_u.ReadOnly = true;
            this.textBoxHeight_u.Size = new System.Drawing.Size(46, 20);
            this.textBoxHeight_u.TabIndex = 28;
            // 
            // textBoxPresetTare
            // 
            this.textBoxPresetTare.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxPresetTare.Location = new System.Drawing.Point(12, 303);
            this.textBoxPresetTare.Name = "textBoxPresetTare";
            this.textBoxPresetTare.ReadOnly = true;
            this.textBoxPresetTare.Size = new System.Drawing.Size(118, 13);
            this.textBoxPresetTare.TabIndex = 29;
            this.textBoxPresetTare.TabStop = false;
            this.textBoxPresetTare.Text = "PRESET TARE";
            // 
            // textBoxPresetTare_v
            // 
            this.textBoxPresetTare_v.Location = new System.Drawing.Point(136, 300);
            this.textBoxPresetTare_v.Name = "textBoxPresetTare_v";
            this.textBoxPresetTare_v.ReadOnly = true;
            this.textBoxPresetTare_v.Size = new System.Drawing.Size(110, 20);
            this.textBoxPresetTare_v.TabIndex = 30;
            // 
            // textBoxPresetTare_u
            // 
            this.textBoxPresetTare_u.Location = new System.Drawing.Point(250, 300);
            this.textBoxPresetTare_u.Name = "textBoxPresetTare_u";
            this.textBoxPresetTare_u.ReadOnly = true;
            this.textBoxPresetTare_u.Size = new System.Drawing.Size(46, 20);
            this.textBoxPresetTare_u.TabIndex = 31;
            // 
            // textBoxNetWeight
            // 
            this.textBoxNetWeight.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxNetWeight.Location = new System.Drawing.Point(12, 331);
            this.textBoxNetWeight.Name = "textBoxNetWeight";
            this.textBoxNetWeight.ReadOnly = true;
            this.textBoxNetWeight.Size = new System.Drawing.Size(118, 13);
            this.textBoxNetWeight.TabIndex = 32;
            this.textBoxNetWeight.TabStop = false;
            this.textBoxNetWeight.Text = "NET WEIGHT";
            // 
            // textBoxNetWeight_v
            // 
            this.textBoxNetWeight_v.Location = new System.Drawing.Point(136, 328);
            this.textBoxNetWeight_v.Name = "textBoxNetWeight_v";
            this.textBoxNetWeight_v.ReadOnly = true;
            this.textBoxNetWeight_v.Size = new System.Drawing.Size(110, 20);
            this.textBoxNetWeight_v.TabIndex = 33;
            // 
            // textBoxNetWeight_u
            // 
            this.textBoxNetWeight_u.Location = new System.Drawing.Point(250, 328);
            this.textBoxNetWeight_u.Name = "textBoxNetWeight_u";
            this.textBoxNetWeight_u.ReadOnly = true;
            this.textBoxNetWeight_u.Size = new System.Drawing.Size(46, 20);
            this.textBoxNetWeight_u.TabIndex = 34;
            // 
            // textBoxBMI
            // 
            this.textBoxBMI.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxBMI.Location = new System.Drawing.Point(12, 359);
            this.textBoxBMI.Name = "textBoxBMI";
            this.textBoxBMI.ReadOnly = true;
            this.textBoxBMI.Size = new System.Drawing.Size(118, 13);
            this.textBoxBMI.TabIndex = 35;
            this.textBoxBMI.TabStop = false;
            this.textBoxBMI.Text = "BMI";
            // 
            // textBoxBMI_v
            // 
            this.textBoxBMI_v.Location = new System.Drawing.Point(136, 356);
            this.textBoxBMI_v.Name = "textBoxBMI_v";
            this.textBoxBMI_v.ReadOnly = true;
            this.textBoxBMI_v.Size = new System.Drawing.Size(160, 20);
            this.textBoxBMI_v.TabIndex = 36;
            // 
            // textBoxBF
            // 
            this.textBoxBF.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxBF.Location = new System.Drawing.Point(12, 387);
            this.textBoxBF.Name = "textBoxBF";
            this.textBoxBF.ReadOnly = true;
            this.textBoxBF.Size = new System.Drawing.Size(118, 13);
            this.textBoxBF.TabIndex = 37;
            this.textBoxBF.TabStop = false;
            this.textBoxBF.Text = "BF%";
            // 
            // textBoxBF_v
            // 
            this.textBoxBF_v.Location = new System.Drawing.Point(136, 384);
            this.textBoxBF_v.Name = "textBoxBF_v";
            this.textBoxBF_v.ReadOnly = true;
            this.textBoxBF_v.Size = new System.Drawing.Size(110, 20);
            this.textBoxBF_v.TabIndex = 38;
            // 
            // textBoxBF_u
            // 
            this.textBoxBF_u.Location = new System.Drawing.Point(250, 384);
            this.textBoxBF_u.Name = "textBoxBF_u";
            this.textBoxBF_u.ReadOnly = true;
            this.textBoxBF_u.Size = new System.Drawing.Size(46, 20);
            this.textBoxBF_u.TabIndex = 39;
            // 
            // textBoxFFM
            // 
            this.textBoxFFM.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxFFM.Location = new System.Drawing.Point(12, 415);
            this.textBoxFFM.Name = "textBoxFFM";
            this.textBoxFFM.ReadOnly = true;
            this.textBoxFFM.Size = new System.Drawing.Size(118, 13);
            this.textBoxFFM.TabIndex = 40;
            this.textBoxFFM.TabStop = false;
            this.textBoxFFM.Text = "FFM";
            // 
            // textBoxFFM_v
            // 
            this.textBoxFFM_v.Location = new System.Drawing.Point(136, 412);
            this.textBoxFFM_v.Name = "textBoxFFM_v";
            this.textBoxFFM_v.ReadOnly = true;
            this.textBoxFFM_v.Size = new System.Drawing.Size(110, 20);
            this.textBoxFFM_v.TabIndex = 41;
            // 
            // textBoxFFM_u
            // 
            this.textBoxFFM_u.Location = new System.Drawing.Point(250, 412);
            this.textBoxFFM_u.Name = "textBoxFFM_u";
            this.textBoxFFM_u.ReadOnly = true;
            this.textBoxFFM_u.Size = new System.Drawing.Size(46, 20);
            this.textBoxFFM_u.TabIndex = 42;
            // 
            // textBoxFM
            // 
            this.textBoxFM.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxFM.Location = new System.Drawing.Point(12, 443);
            this.textBoxFM.Name = "textBoxFM";
            this.textBoxFM.ReadOnly = true;
            this.textBoxFM.Size = new System.Drawing.Size(118, 13);
            this.textBoxFM.TabIndex = 43;
            this.textBoxFM.TabStop = false;
            this.textBoxFM.Text = "FM";
            // 
            // textBoxFM_v
            // 
            this.textBoxFM_v.Location = new System.Drawing.Point(136, 440);
            this.textBoxFM_v.Name = "textBoxFM_v";
            this.textBoxFM_v.ReadOnly = true;
            this.textBoxFM_v.Size = new System.Drawing.Size(110, 20);
            this.textBoxFM_v.TabIndex = 44;
            // 
            // textBoxFM_u
            // 
            this.textBoxFM_u.Location = new System.Drawing.Point(250, 440);
            this.textBoxFM_u.Name = "textBoxFM_u";
            this.textBoxFM_u.ReadOnly = true;
            this.textBoxFM_u.Size = new System.Drawing.Size(46, 20);
            this.textBoxFM_u.TabIndex = 45;
            // 
            // textBoxBM
            // 
            this.textBoxBM.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxBM.Location = new System.Drawing.Point(12, 471);
            this.textBoxBM.Name = "textBoxBM";
            this.textBoxBM.ReadOnly = true;
            this.textBoxBM.Size = new System.Drawing.Size(118, 13);
            this.textBoxBM.TabIndex = 46;
            this.textBoxBM.TabStop = false;
            this.textBoxBM.Text = "BM";
            // 
            // textBoxBM_v
            // 
            this.textBoxBM_v.Location = new System.Drawing.Point(136, 468);
            this.textBoxBM_v.Name = "textBoxBM_v";
            this.textBoxBM_v.ReadOnly = true;
            this.textBoxBM_v.Size = new System.Drawing.Size(110, 20);
            this.textBoxBM_v.TabIndex = 47;
            // 
            // textBoxBM_u
            // 
            this.textBoxBM_u.Location = new System.Drawing.Point(250, 468);
            this.textBoxBM_u.Name = "textBoxBM_u";
            this.textBoxBM_u.ReadOnly = true;
            this.textBoxBM_u.Size = new System.Drawing.Size(46, 20);
            this.textBoxBM_u.TabIndex = 48;
            // 
            // textBoxMM
            // 
            this.textBoxMM.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxMM.Location = new System.Drawing.Point(312, 107);
            this.textBoxMM.Name = "textBoxMM";
            this.textBoxMM.ReadOnly = true;
            this.textBoxMM.Size = new System.Drawing.Size(118, 13);
            this.textBoxMM.TabIndex = 49;
            this.textBoxMM.TabStop = false;
            this.textBoxMM.Text = "MM";
            // 
            // textBoxMM_v
            // 
            this.textBoxMM_v.Location = new System.Drawing.Point(436, 104);
            this.textBoxMM_v.Name = "textBoxMM_v";
            this.textBoxMM_v.ReadOnly = true;
            this.textBoxMM_v.Size = new System.Drawing.Size(110, 20);
            this.textBoxMM_v.TabIndex = 50;
            // 
            // textBoxMM_u
            // 
            this.textBoxMM_u.Location = new System.Drawing.Point(550, 104);
            this.textBoxMM_u.Name = "textBoxMM_u";
            this.textBoxMM_u.ReadOnly = true;
            this.textBoxMM_u.Size = new System.Drawing.Size(46, 20);
            this.textBoxMM_u.TabIndex = 51;
            // 
            // textBoxBMR
            // 
            this.textBoxBMR.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxBMR.Location = new System.Drawing.Point(312, 135);
            this.textBoxBMR.Name = "textBoxBMR";
            this.textBoxBMR.ReadOnly = true;
            this.textBoxBMR.Size = new System.Drawing.Size(118, 13);
            this.textBoxBMR.TabIndex = 52;
            this.textBoxBMR.TabStop = false;
            this.textBoxBMR.Text = "BMR";
            // 
            // textBoxBMR_v
            // 
            this.textBoxBMR_v.Location = new System.Drawing.Point(436, 132);
            this.textBoxBMR_v.Name = "textBoxBMR_v";
            this.textBoxBMR_v.ReadOnly = true;
            this.textBoxBMR_v.Size = new System.Drawing.Size(110, 20);
            this.textBoxBMR_v.TabIndex = 53;
            // 
            // textBoxBMR_u
            // 
            this.textBoxBMR_u.Location = new System.Drawing.Point(550, 132);
            this.textBoxBMR_u.Name = "textBoxBMR_u";
            this.textBoxBMR_u.ReadOnly = true;
            this.textBoxBMR_u.Size = new System.Drawing.Size(46, 20);
            this.textBoxBMR_u.TabIndex = 54;
            // 
            // textBoxTBW
            // 
            this.textBoxTBW.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxTBW.Location = new System.Drawing.Point(312, 163);
            this.textBoxTBW.Name = "textBoxTBW";
            this.textBoxTBW.ReadOnly = true;
            this.textBoxTBW.Size = new System.Drawing.Size(118, 13);
            this.textBoxTBW.TabIndex = 55;
            this.textBoxTBW.TabStop = false;
            this.textBoxTBW.Text = "TBW";
            // 
            // textBoxTBW_v
            // 
            this.textBoxTBW_v.Location = new System.Drawing.Point(436, 160);
            this.textBoxTBW_v.Name = "textBoxTBW_v";
            this.textBoxTBW_v.ReadOnly = true;
            this.textBoxTBW_v.Size = new System.Drawing.Size(110, 20);
            this.textBoxTBW_v.TabIndex = 56;
            // 
            // textBoxTBW_u
            // 
            this.textBoxTBW_u.Location = new System.Drawing.Point(550, 160);
            this.textBoxTBW_u.Name = "textBoxTBW_u";
            this.textBoxTBW_u.ReadOnly = true;
            this.textBoxTBW_u.Size = new System.Drawing.Size(46, 20);
            this.textBoxTBW_u.TabIndex = 57;
            // 
            // textBoxTBWP
            // 
            this.textBoxTBWP.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxTBWP.Location = new System.Drawing.Point(312, 191);
            this.textBoxTBWP.Name = "textBoxTBWP";
            this.textBoxTBWP.ReadOnly = true;
            this.textBoxTBWP.Size = new System.Drawing.Size(118, 13);
            this.textBoxTBWP.TabIndex = 58;
            this.textBoxTBWP.TabStop = false;
            this.textBoxTBWP.Text = "TBW%";
            // 
            // textBoxTBWP_v
            // 
            this.textBoxTBWP_v.Location = new System.Drawing.Point(436, 188);
            this.textBoxTBWP_v.Name = "textBoxTBWP_v";
            this.textBoxTBWP_v.ReadOnly = true;
            this.textBoxTBWP_v.Size = new System.Drawing.Size(110, 20);
            this.textBoxTBWP_v.TabIndex = 59;
            // 
            // textBoxTBWP_u
            // 
            this.textBoxTBWP_u.Location = new System.Drawing.Point(550, 188);
            this.textBoxTBWP_u.Name = "textBoxTBWP_u";
            this.textBoxTBWP_u.ReadOnly = true;
            this.textBoxTBWP_u.Size = new System.Drawing.Size(46, 20);
            this.textBoxTBWP_u.TabIndex = 60;
            // 
            // textBoxSMP
            // 
            this.textBoxSMP.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxSMP.Location = new System.Drawing.Point(312, 219);
            this.textBoxSMP.Name = "textBoxSMP";
            this.textBoxSMP.ReadOnly = true;
            this.textBoxSMP.Size = new System.Drawing.Size(118, 13);
            this.textBoxSMP.TabIndex = 61;
            this.textBoxSMP.TabStop = false;
            this.textBoxSMP.Text = "SM%";
            // 
            // textBoxSMP_v
            // 
            this.textBoxSMP_v.Location = new System.Drawing.Point(436, 216);
            this.textBoxSMP_v.Name = "textBoxSMP_v";
            this.textBoxSMP_v.ReadOnly = true;
            this.textBoxSMP_v.Size = new System.Drawing.Size(110, 20);
            this.textBoxSMP_v.TabIndex = 62;
            // 
            // textBoxSMP_u
            // 
            this.textBoxSMP_u.Location = new System.Drawing.Point(550, 216);
            this.textBoxSMP_u.Name = "textBoxSMP_u";
            this.textBoxSMP_u.ReadOnly = true;
            this.textBoxSMP_u.Size = new System.Drawing.Size(46, 20);
            this.textBoxSMP_u.TabIndex = 63;
            // 
            // textBoxIMPEDAANCE
            // 
            this.textBoxIMPEDAANCE.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxIMPEDAANCE.Location = new System.Drawing.Point(312, 247);
            this.textBoxIMPEDAANCE.Name = "textBoxIMPEDAANCE";
            this.textBoxIMPEDAANCE.ReadOnly = true;
            this.textBoxIMPEDAANCE.Size = new System.Drawing.Size(118, 13);
            this.textBoxIMPEDAANCE.TabIndex = 64;
            this.textBoxIMPEDAANCE.TabStop = false;
            this.textBoxIMPEDAANCE.Text = "IMPEDANCE";
            // 
            // textBoxIMPEDAANCE_v
            // 
            this.textBoxIMPEDAANCE_v.Location = new System.Drawing.Point(436, 244);
            this.textBoxIMPEDAANCE_v.Name = "textBoxIMPEDAANCE_v";
            this.textBoxIMPEDAANCE_v.ReadOnly = true;
            this.textBoxIMPEDAANCE_v.Size = new System.Drawing.Size(110, 20);
            this.textBoxIMPEDAANCE_v.TabIndex = 65;
            // 
            // textBoxIMPEDAANCE_u
            // 
            this.textBoxIMPEDAANCE_u.Location = new System.Drawing.Point(550, 244);
            this.textBoxIMPEDAANCE_u.Name = "textBoxIMPEDAANCE_u";
            this.textBoxIMPEDAANCE_u.ReadOnly = true;
            this.textBoxIMPEDAANCE_u.Size = new System.Drawing.Size(46, 20);
            this.textBoxIMPEDAANCE_u.TabIndex = 66;
            // 
            // textBoxAGEM
            // 
            this.textBoxAGEM.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxAGEM.Location = new System.Drawing.Point(312, 275);
            this.textBoxAGEM.Name = "textBoxAGEM";
            this.textBoxAGEM.ReadOnly = true;
            this.textBoxAGEM.Size = new System.Drawing.Size(118, 13);
            this.textBoxAGEM.TabIndex = 67;
            this.textBoxAGEM.TabStop = false;
            this.textBoxAGEM.Text = "AGEM";
            // 
            // textBoxAGEM_v
            // 
            this.textBoxAGEM_v.Location = new System.Drawing.Point(436, 272);
            this.textBoxAGEM_v.Name = "textBoxAGEM_v";
            this.textBoxAGEM_v.ReadOnly = true;
            this.textBoxAGEM_v.Size = new System.Drawing.Size(110, 20);
            this.textBoxAGEM_v.TabIndex = 68;
            // 
            // textBoxAGEM_u
            // 
            this.textBoxAGEM_u.Location = new System.Drawing.Point(550, 272);
            this.textBoxAGEM_u.Name = "textBoxAGEM_u";
            this.textBoxAGEM_u.ReadOnly = true;
            this.textBoxAGEM_u.Size = new System.Drawing.Size(46, 20);
            this.textBoxAGEM_u.TabIndex = 69;
            // 
            // textBoxVFALEVEL
            // 
            this.textBoxVFALEVEL.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxVFALEVEL.Location = new System.Drawing.Point(312, 303);
            this.textBoxVFALEVEL.Name = "textBoxVFALEVEL";
            this.textBoxVFALEVEL.ReadOnly = true;
            this.textBoxVFALEVEL.Size = new System.Drawing.Size(118, 13);
            this.textBoxVFALEVEL.TabIndex = 70;
            this.textBoxVFALEVEL.TabStop = false;
            this.textBoxVFALEVEL.Text = "VFALEVEL";
            // 
            // textBoxVFALEVEL_v
            // 
            this.textBoxVFALEVEL_v.Location = new System.Drawing.Point(436, 300);
            this.textBoxVFALEVEL_v.Name = "textBoxVFALEVEL_v";
            this.textBoxVFALEVEL_v.ReadOnly = true;
            this.textBoxVFALEVEL_v.Size = new System.Drawing.Size(110, 20);
            this.textBoxVFALEVEL_v.TabIndex = 71;
            // 
            // textBoxVFALEVEL_u
            // 
            this.textBoxVFALEVEL_u.Location = new System.Drawing.Point(550, 300);
            this.textBoxVFALEVEL_u.Name = "textBoxVFALEVEL_u";
            this.textBoxVFALEVEL_u.ReadOnly = true;
            this.textBoxVFALEVEL_u.Size = new System.Drawing.Size(46, 20);
            this.textBoxVFALEVEL_u.TabIndex = 72;
            // 
            // textBoxHEALTHSCORE
            // 
            this.textBoxHEALTHSCORE.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxHEALTHSCORE.Location = new System.Drawing.Point(312, 331);
            this.textBoxHEALTHSCORE.Name = "textBoxHEALTHSCORE";
            this.textBoxHEALTHSCORE.ReadOnly = true;
            this.textBoxHEALTHSCORE.Size = new System.Drawing.Size(118, 13);
            this.textBoxHEALTHSCORE.TabIndex = 73;
            this.textBoxHEALTHSCORE.TabStop = false;
            this.textBoxHEALTHSCORE.Text = "HEALTH SCORE";
            // 
            // textBoxHEALTHSCORE_v
            // 
            this.textBoxHEALTHSCORE_v.Location = new System.Drawing.Point(436, 328);
            this.textBoxHEALTHSCORE_v.Name = "textBoxHEALTHSCORE_v";
            this.textBoxHEALTHSCORE_v.ReadOnly = true;
            this.textBoxHEALTHSCORE_v.Size = new System.Drawing.Size(110, 20);
            this.textBoxHEALTHSCORE_v.TabIndex = 74;
            // 
            // textBoxHEALTHSCORE_u
            // 
            this.textBoxHEALTHSCORE_u.Location = new System.Drawing.Point(550, 328);
            this.textBoxHEALTHSCORE_u.Name = "textBoxHEALTHSCORE_u";
            this.textBoxHEALTHSCORE_u.ReadOnly = true;
            this.textBoxHEALTHSCORE_u.Size = new System.Drawing.Size(46, 20);
            this.textBoxHEALTHSCORE_u.TabIndex = 75;
            // 
            // textBoxSM
            // 
            this.textBoxSM.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxSM.Location = new System.Drawing.Point(312, 359);
            this.textBoxSM.Name = "textBoxSM";
            this.textBoxSM.ReadOnly = true;
            this.textBoxSM.Size = new System.Drawing.Size(118, 13);
            this.textBoxSM.TabIndex = 76;
            this.textBoxSM.TabStop = false;
            this.textBoxSM.Text = "SM";
            // 
            // textBoxSM_v
            // 
            this.textBoxSM_v.Location = new System.Drawing.Point(436, 356);
            this.textBoxSM_v.Name = "textBoxSM_v";
            this.textBoxSM_v.ReadOnly = true;
            this.textBoxSM_v.Size = new System.Drawing.Size(110, 20);
            this.textBoxSM_v.TabIndex = 77;
            // 
            // textBoxSM_u
            // 
            this.textBoxSM_u.Location = new System.Drawing.Point(550, 356);
            this.textBoxSM_u.Name = "textBoxSM_u";
            this.textBoxSM_u.ReadOnly = true;
            this.textBoxSM_u.Size = new System.Drawing.Size(46, 20);
            this.textBoxSM_u.TabIndex = 78;
            // 
            // textBoxECW
            // 
            this.textBoxECW.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxECW.Location = new System.Drawing.Point(312, 387);
            this.textBoxECW.Name = "textBoxECW";
            this.textBoxECW.ReadOnly = true;
            this.textBoxECW.Size = new System.Drawing.Size(118, 13);
            this.textBoxECW.TabIndex = 79;
            this.textBoxECW.TabStop = false;
            this.textBoxECW.Text = "ECW";
            // 
            // textBoxECW_v
            // 
            this.textBoxECW_v.Location = new System.Drawing.Point(436, 384);
            this.textBoxECW_v.Name = "textBoxECW_v";
            this.textBoxECW_v.ReadOnly = true;
            this.textBoxECW_v.Size = new System.Drawing.Size(110, 20);
            this.textBoxECW_v.TabIndex = 80;
            // 
            // textBoxECW_u
            // 
            this.textBoxECW_u.Location = new System.Drawing.Point(550, 384);
            this.textBoxECW_u.Name = "textBoxECW_u";
            this.textBoxECW_u.ReadOnly = true;
            this.textBoxECW_u.Size = new System.Drawing.Size(46, 20);
            this.textBoxECW_u.TabIndex = 81;
            // 
            // textBoxICW
            // 
            this.textBoxICW.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxICW.Location = new System.Drawing.Point(312, 415);
            this.textBoxICW.Name = "textBoxICW";
            this.textBoxICW.ReadOnly = true;
            this.textBoxICW.Size = new System.Drawing.Size(118, 13);
            this.textBoxICW.TabIndex = 82;
            this.textBoxICW.TabStop = false;
            this.textBoxICW.Text = "ICW";
            // 
            // textBoxICW_v
            // 
            this.textBoxICW_v.Location = new System.Drawing.Point(436, 412);
            this.textBoxICW_v.Name = "textBoxICW_v";
            this.textBoxICW_v.ReadOnly = true;
            this.textBoxICW_v.Size = new System.Drawing.Size(110, 20);
            this.textBoxICW_v.TabIndex = 83;
            // 
            // textBoxICW_u
            // 
            this.textBoxICW_u.Location = new System.Drawing.Point(550, 412);
            this.textBoxICW_u.Name = "textBoxICW_u";
            this.textBoxICW_u.ReadOnly = true;
            this.textBoxICW_u.Size = new System.Drawing.Size(46, 20);
            this.textBoxICW_u.TabIndex = 84;
            // 
            // textBoxPM
            // 
            this.textBoxPM.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxPM.Location = new System.Drawing.Point(312, 443);
            this.textBoxPM.Name = "textBoxPM";
            this.textBoxPM.ReadOnly = true;
            this.textBoxPM.Size = new System.Drawing.Size(118, 13);
            this.textBoxPM.TabIndex = 85;
            this.textBoxPM.TabStop = false;
            this.textBoxPM.Text = "PM";
            // 
            // textBoxPM_v
            // 
            this.textBoxPM_v.Location = new System.Drawing.Point(436, 440);
            this.textBoxPM_v.Name = "textBoxPM_v";
            this.textBoxPM_v.ReadOnly = true;
            this.textBoxPM_v.Size = new System.Drawing.Size(110, 20);
            this.textBoxPM_v.TabIndex = 86;
            // 
            // textBoxPM_u
            // 
            this.textBoxPM_u.Location = new System.Drawing.Point(550, 440);
            this.textBoxPM_u.Name = "textBoxPM_u";
            this.textBoxPM_u.ReadOnly = true;
            this.textBoxPM_u.Size = new System.Drawing.Size(46, 20);
            this.textBoxPM_u.TabIndex = 87;
            // 
            // chart1
            // 
            this.chart1.Location = new System.Drawing.Point(12, 500);
            this.chart1.Name = "chart1";
            this.chart1.Size = new System.Drawing.Size(584, 208);
            this.chart1.TabIndex = 88;
            this.chart1.Text = "chart1";
            // 
            // textBox1
            // 
            this.textBox1.ForeColor = System.Drawing.Color.Silver;
            this.textBox1.Location = new System.Drawing.Point(612, 104);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(240, 20);
            this.textBox1.TabIndex = 89;
            this.textBox1.Text = "Search ID/Name";
            this.textBox1.Enter += new System.EventHandler(this.textBox1_Enter);
            this.textBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyDown);
            this.textBox1.Leave += new System.EventHandler(this.textBox1_Leave);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(860, 102);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(80, 24);
            this.button4.TabIndex = 90;
            this.button4.Text = "Search";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button13
            // 
            this.button13.Enabled = false;
            this.button13.Location = new System.Drawing.Point(948, 102);
            this.button13.Name = "button13";
            this.button13.Size = new System.Drawing.Size(100, 24);
            this.button13.TabIndex = 91;
            this.button13.Text = "Export CSV";
            this.button13.UseVisualStyleBackColor = true;
            this.button13.Click += new System.EventHandler(this.button13_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(612, 132);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.Size = new System.Drawing.Size(516, 576);
            this.dataGridView1.TabIndex = 92;
            this.dataGridView1.SelectionChanged += new System.EventHandler(this.dataGridView1_SelectionChanged);
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1140, 720);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.button13);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.chart1);
            this.Controls.Add(this.textBoxPM_u);
            this.Controls.Add(this.textBoxPM_v);
            this.Controls.Add(this.textBoxPM);
            this.Controls.Add(this.textBoxICW_u);
            this.Controls.Add(this.textBoxICW_v);
            this.Controls.Add(this.textBoxICW);
            this.Controls.Add(this.textBoxECW_u);
            this.Controls.Add(this.textBoxECW_v);
            this.Controls.Add(this.textBoxECW);
            this.Controls.Add(this.textBoxSM_u);
            this.Controls.Add(this.textBoxSM_v);
            this.Controls.Add(this.textBoxSM);
            this.Controls.Add(this.textBoxHEALTHSCORE_u);
            this.Controls.Add(this.textBoxHEALTHSCORE_v);
            this.Controls.Add(this.textBoxHEALTHSCORE);
            this.Controls.Add(this.textBoxVFALEVEL_u);
            this.Controls.Add(this.textBoxVFALEVEL_v);
            this.Controls.Add(this.textBoxVFALEVEL);
            this.Controls.Add(this.textBoxAGEM_u);
            this.Controls.Add(this.textBoxAGEM_v);
            this.Controls.Add(this.textBoxAGEM);
            this.Controls.Add(this.textBoxIMPEDAANCE_u);
            this.Controls.Add(this.textBoxIMPEDAANCE_v);
            this.Controls.Add(this.textBoxIMPEDAANCE);
            this.Controls.Add(this.textBoxSMP_u);
            this.Controls.Add(this.textBoxSMP_v);
            this.Controls.Add(this.textBoxSMP);
            this.Controls.Add(this.textBoxTBWP_u);
            this.Controls.Add(this.textBoxTBWP_v);
            this.Controls.Add(this.textBoxTBWP);
            this.Controls.Add(this.textBoxTBW_u);
            this.Controls.Add(this.textBoxTBW_v);
            this.Controls.Add(this.textBoxTBW);
            this.Controls.Add(this.textBoxBMR_u);
            this.Controls.Add(this.textBoxBMR_v);
            this.Controls.Add(this.textBoxBMR);
            this.Controls.Add(this.textBoxMM_u);
            this.Controls.Add(this.textBoxMM_v);
            this.Controls.Add(this.textBoxMM);
            this.Controls.Add(this.textBoxBM_u);
            this.Controls.Add(this.textBoxBM_v);
            this.Controls.Add(this.textBoxBM);
            this.Controls.Add(this.textBoxFM_u);
            this.Controls.Add(this.textBoxFM_v);
            this.Controls.Add(this.textBoxFM);
            this.Controls.Add(this.textBoxFFM_u);
            this.Controls.Add(this.textBoxFFM_v);
            this.Controls.Add(this.textBoxFFM);
            this.Controls.Add(this.textBoxBF_u);
            this.Controls.Add(this.textBoxBF_v);
            this.Controls.Add(this.textBoxBF);
            this.Controls.Add(this.textBoxBMI_v);
            this.Controls.Add(this.textBoxBMI);
            this.Controls.Add(this.textBoxNetWeight_u);
            this.Controls.Add(this.textBoxNetWeight_v);
            this.Controls.Add(this.textBoxNetWeight);
            this.Controls.Add(this.textBoxPresetTare_u);
            this.Controls.Add(this.textBoxPresetTare_v);
            this.Controls.Add(this.textBoxPresetTare);
            this.Controls.Add(this.textBoxHeight_u);
            this.Controls.Add(this.textBoxHeight_v);
            this.Controls.Add(this.textBoxHeight);
            this.Controls.Add(this.textBoxAge_v);
            this.Controls.Add(this.textBoxAge);
            this.Controls.Add(this.textBoxGender_v);
            this.Controls.Add(this.textBoxGender);
            this.Controls.Add(this.textBoxBodyType_v);
            this.Controls.Add(this.textBoxBodyType);
            this.Controls.Add(this.textBoxDateTime_v);
            this.Controls.Add(this.textBoxDateTime);
            this.Controls.Add(this.textBoxSN_v);
            this.Controls.Add(this.textBoxSN);
            this.Controls.Add(this.textBoxModel_v);
            this.Controls.Add(this.textBoxModel);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "Form1";
            this.Text = "SmartDataManager";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.Button button12;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.TextBox textBox13;
        private System.Windows.Forms.TextBox textBoxModel;
        private System.Windows.Forms.TextBox textBoxModel_v;
        private System.Windows.Forms.TextBox textBoxSN;
        private System.Windows.Forms.TextBox textBoxSN_v;
        private System.Windows.Forms.TextBox textBoxDateTime;
        private System.Windows.Forms.TextBox textBoxDateTime_v;
        private System.Windows.Forms.TextBox textBoxBodyType;
        private System.Windows.Forms.TextBox textBoxBodyType_v;
        private System.Windows.Forms.TextBox textBoxGender;
        private System.Windows.Forms.TextBox textBoxGender_v;
        private System.Windows.Forms.TextBox textBoxAge;
        private System.Windows.Forms.TextBox textBoxAge_v;
        private System.Windows.Forms.TextBox textBoxHeight;
        private System.Windows.Forms.TextBox textBoxHeight_v;
        private System.Windows.Forms.TextBox textBoxHeight_u;
        private System.Windows.Forms.TextBox textBoxPresetTare;
        private System.Windows.Forms.TextBox textBoxPresetTare_v;
        private System.Windows.Forms.TextBox textBoxPresetTare_u;
        private System.Windows.Forms.TextBox textBoxNetWeight;
        private System.Windows.Forms.TextBox textBoxNetWeight_v;
        private System.Windows.Forms.TextBox textBoxNetWeight_u;
        private System.Windows.Forms.TextBox textBoxBMI;
        private System.Windows.Forms.TextBox textBoxBMI_v;
        private System.Windows.Forms.TextBox textBoxBF;
        private System.Windows.Forms.TextBox textBoxBF_v;
        private System.Windows.Forms.TextBox textBoxBF_u;
        private System.Windows.Forms.TextBox textBoxFFM;
        private System.Windows.Forms.TextBox textBoxFFM_v;
        private System.Windows.Forms.TextBox textBoxFFM_u;
        private System.Windows.Forms.TextBox textBoxFM;
        private System.Windows.Forms.TextBox textBoxFM_v;
        private System.Windows.Forms.TextBox textBoxFM_u;
        private System.Windows.Forms.TextBox textBoxBM;
        private System.Windows.Forms.TextBox textBoxBM_v;
        private System.Windows.Forms.TextBox textBoxBM_u;
        private System.Windows.Forms.TextBox textBoxMM;
        private System.Windows.Forms.TextBox textBoxMM_v;
        private System.Windows.Forms.TextBox textBoxMM_u;
        private System.Windows.Forms.TextBox textBoxBMR;
        private System.Windows.Forms.TextBox textBoxBMR_v;
        private System.Windows.Forms.TextBox textBoxBMR_u;
        private System.Windows.Forms.TextBox textBoxTBW;
        private System.Windows.Forms.TextBox textBoxTBW_v;
        private System.Windows.Forms.TextBox textBoxTBW_u;
        private System.Windows.Forms.TextBox textBoxTBWP;
        private System.Windows.Forms.TextBox textBoxTBWP_v;
        private System.Windows.Forms.TextBox textBoxTBWP_u;
        private System.Windows.Forms.TextBox textBoxSMP;
        private System.Windows.Forms.TextBox textBoxSMP_v;
        private System.Windows.Forms.TextBox textBoxSMP_u;
        private System.Windows.Forms.TextBox textBoxIMPEDAANCE;
        private System.Windows.Forms.TextBox textBoxIMPEDAANCE_v;
        private System.Windows.Forms.TextBox textBoxIMPEDAANCE_u;
        private System.Windows.Forms.TextBox textBoxAGEM;
        private System.Windows.Forms.TextBox textBoxAGEM_v;
        private System.Windows.Forms.TextBox textBoxAGEM_u;
        private System.Windows.Forms.TextBox textBoxVFALEVEL;
        private System.Windows.Forms.TextBox textBoxVFALEVEL_v;
        private System.Windows.Forms.TextBox textBoxVFALEVEL_u;
        private System.Windows.Forms.TextBox textBoxHEALTHSCORE;
        private System.Windows.Forms.TextBox textBoxHEALTHSCORE_v;
        private System.Windows.Forms.TextBox textBoxHEALTHSCORE_u;
        private System.Windows.Forms.TextBox textBoxSM;
        private System.Windows.Forms.TextBox textBoxSM_v;
        private System.Windows.Forms.TextBox textBoxSM_u;
        private System.Windows.Forms.TextBox textBoxECW;
        private System.Windows.Forms.TextBox textBoxECW_v;
        private System.Windows.Forms.TextBox textBoxECW_u;
        private System.Windows.Forms.TextBox textBoxICW;
        private System.Windows.Forms.TextBox textBoxICW_v;
        private System.Windows.Forms.TextBox textBoxICW_u;
        private System.Windows.Forms.TextBox textBoxPM;
        private System.Windows.Forms.TextBox textBoxPM_v;
        private System.Windows.Forms.TextBox textBoxPM_u;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button13;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Windows.Forms.Timer timer1;
    }
}
