using System;
using System.Windows.Forms;

namespace SmartDataManager
{
    /// <summary>
    /// Saves the measurement shown in the main window for a user, with the user's ID, name and
    /// birthday as entered here. Closing gives DialogResult.Cancel; Setting.SaveButtonEn tells the
    /// caller whether a row was saved.
    /// </summary>
    public partial class AddNewUser : Form
    {
        /// <summary>
        /// Stores the measurement given to the constructor with the ID, name and birthday entered.
        /// </summary>
        readonly Action Save;

        /// <summary>
        /// The main window's state is taken but not needed: the dialog opens centred on its owner
        /// in any state.
        /// </summary>
        public AddNewUser(string DataBasePath, string DateTimes, string BodyType, string ModelName, string ModelSN, string UserID, string UserName, string UnitWeight, string Weight, string TareWeight, string NetWeight, string UserHeight, string UnitHeight, string BMI, string BMI_Unit, string Gender, string Age, string BF, string BF_Unit, string FFM, string FFM_Unit, string FM, string FM_Unit, string BM, string BM_Unit, string MM, string MM_Unit, string BMR, string BMR_Unit, string TBW, string TBW_Unit, string TBWp, string TBWp_Unit, string SMP, string SMP_Unit, string IMPEDANCE, string IMPEDANCE_Unit, string AGEM, string AGEM_Unit, string VFALEVEL, string VFALEVEL_Unit, string HEALTHSCORE, string HEALTHSCORE_Unit, string SM, string SM_Unit, string ECW, string ECW_Unit, string ICW, string ICW_Unit, string PM, string PM_Unit, FormWindowState MainWindowState)
        {
            InitializeComponent();
            textBoxUserID.Text = UserID;
            textBoxUserName.Text = UserName;
            Save = () => new Local_DataBase.DataBaseClass().InsertMeasurerInfo(DataBasePath, DateTimes, BodyType, textBoxUserID.Text, textBoxUserName.Text, ModelName, ModelSN, UnitWeight, Weight, TareWeight, NetWeight, UserHeight, UnitHeight, BMI, BMI_Unit, Gender, Age, BF, BF_Unit, FFM, FFM_Unit, FM, FM_Unit, BM, BM_Unit, MM, MM_Unit, BMR, BMR_Unit, TBW, TBW_Unit, TBWp, TBWp_Unit, SMP, SMP_Unit, IMPEDANCE, IMPEDANCE_Unit, AGEM, AGEM_Unit, VFALEVEL, VFALEVEL_Unit, HEALTHSCORE, HEALTHSCORE_Unit, SM, SM_Unit, ECW, ECW_Unit, ICW, ICW_Unit, PM, PM_Unit, textBoxBirthday.Text);
        }

        //儲存
        private void buttonSave_Click(object sender, EventArgs e)
        {
            Save();
            UserInfo.UserID = textBoxUserID.Text;
            UserInfo.UserName = textBoxUserName.Text;
            UserInfo.Birthday = textBoxBirthday.Text;
            Setting.SaveButtonEn = true;
            Close();
        }
    }
}
