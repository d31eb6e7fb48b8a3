/*
 * Holds the program's shared static state. MBF6010 is a table of label and unit strings, with a
 * _pl constant beside most labels. Setting keeps login and machine settings and three file paths,
 * which are built from Application.StartupPath when the class is first used. UserInfo carries one
 * measurement record as strings: the WiFi reader thread fills it from a scale's "current" and
 * "status" messages, and UserInfoInit blanks it. ScaleSerial, MainProcess and DataBaseInfo each
 * hold one string that starts empty.
 */
using System;
using System.Windows.Forms;

namespace SmartDataManager
{
    /// <summary>
    /// Holds constants only. Several values carry a trailing space (Str_AGE, Str_FM, Str_BM,
    /// Str_MM, Str_PM, Str_SM, Str_VFALEVEL), and Str_AGE_pl ends in two, so code that compares,
    /// trims or pads these labels has to allow for the spaces.
    /// </summary>
    public class MBF6010
    {
        public const string Str_model = "MODEL";
        public const string Str_sn = "SERIAL NUMBER";
        public const string Str_sn_pl = "NUMER SERYJNY";
        public const string Str_DATETIME = "DATE/TIME";
        public const string Str_DATETIME_pl = "DATA/CZAS";
        public const string Str_BODYTYPE = "BODY TYPE";
        public const string Str_BODYTYPE_pl = "sylwetka";
        public const string Str_BODYTYPE_STANDARD = "STANDARD";
        public const string Str_BODYTYPE_STANDARD_pl = "standard";
        public const string Str_BODYTYPE_ATHLETIC = "ATHLETIC";
        public const string Str_BODYTYPE_ATHLETIC_pl = "atleticzna";
        public const string Str_GENDER = "GENDER";
        public const string Str_GENDER_pl = "plec";
        public const string Str_GENDER_MALE = "MALE";
        public const string Str_GENDER_FEMALE = "FEMALE";
        public const string Str_GENDER_MALE_pl = "mezczyzna";
        public const string Str_GENDER_FEMALE_pl = "kobieta";
        public const string Str_AGE = "AGE ";
        public const string Str_AGE_pl = "wiek  ";
        public const string Str_AGE_unit_pl = "l.";
        public const string Str_HEIGHT = "HEIGHT";
        public const string Str_HEIGHT_pl = "wzrost";
        public const string Str_HEIGHT_cm = "cm";
        public const string Str_HEIGHT_ft = "ft";
        public const string Str_HEIGHT_in = "in";
        public const string Str_PRESETTARE = "PRESET TARE";
        public const string Str_PRESETTARE_pl = "pre-tara";
        public const string Str_NETWEIGHT = "NET WEIGHT";
        public const string Str_NETWEIGHT_pl = "waga netto";
        /// <summary>
        /// Some unit values repeat under several names: "kg" also appears as Str_PM_kg and
        /// Str_SM_kg, "L" as Str_ICW_L and Str_ECW_L, and "%" as both Str_BF_P and Str_TBW_P.
        /// Changing one constant leaves the others as they were.
        /// </summary>
        public const string Str_WEIGHT_kg = "kg";
        public const string Str_WEIGHT_lb = "lb";
        public const string Str_WEIGHT_L = "L";
        public const string Str_BMI = "BMI";
        public const string Str_BF = "BF%";
        public const string Str_BF_pl = "masa tl.(%)";
        public const string Str_BF_P = "%";
        public const string Str_FFM = "FFM";
        public const string Str_FFM_pl = "masa bez tl.";
        public const string Str_FM = "FM ";
        public const string Str_FM_pl = "masa tl.";
        public const string Str_BM = "BM ";
        public const string Str_BM_pl = "masa kosci";
        public const string Str_MM = "MM ";
        public const string Str_MM_pl = "masa miesni";
        public const string Str_BMR = "BMR";
        public const string Str_BMR_pl = "wskaznik metab.";
        public const string Str_BMR_kcal = "kcal";
        public const string Str_TBW = "TBW";
        public const string Str_TBW_pl = "zaw. wody";
        public const string Str_TBWP = "TBW%";
        public const string Str_TBWP_pl = "zaw. wody(%)";
        public const string Str_TBW_P = "%";
        public const string Str_SMP = "SM%";
        public const string Str_SMP_pl = "miesnie szkiel.(%)";
        public const string Str_IMPEDANCE = "IMPEDANCE";
        public const string Str_IMPEDANCE_pl = "impedancja";
        public const string Str_IMPEDANCE_ohm = "ohm";
        public const string Str_PM = "PM ";
        public const string Str_PM_pl = "bialko";
        public const string Str_PM_kg = "kg";
        public const string Str_ICW = "ICW";
        public const string Str_ICW_pl = "woda wewn. kom.";
        public const string Str_ICW_L = "L";
        public const string Str_ECW = "ECW";
        public const string Str_ECW_pl = "woda pozakom.";
        public const string Str_ECW_L = "L";
        public const string Str_SM = "SM ";
        public const string Str_SM_pl = "miesnie szkiel.";
        public const string Str_SM_kg = "kg";
        public const string Str_HC = "HEALTH SCORE";
        public const string Str_HC_pl = "rezultat";
        public const string Str_VFALEVEL = "VFALEVEL ";
        public const string Str_VFALEVEL_pl = "trzewna masa tl.";
        public const string Str_AGEM = "AGEM";
        public const string Str_AGEM_pl = "wiek mat.";
    }
    public class Setting
    {
        /// <summary>
        /// Ends with a backslash, so a file name can be appended directly. Like SettingPath and
        /// DataBasePath, it is fixed from the executable's folder when Setting is first touched and
        /// does not follow a later change of working directory.
        /// </summary>
        public static string SettingPic = Application.StartupPath + "\\Pic\\";
        //Setting.txt
        public static string PicPath = "";
        /// <summary>
        /// Fields without an initializer start as null (the strings) or false (the bools) until
        /// something assigns them.
        /// </summary>
        public static string UserName;
        /// <summary>
        /// Full path of the settings text file, which sits beside the executable.
        /// </summary>
        public static string SettingPath = Application.StartupPath + "\\Setting.txt";
        public static bool Login;
        public static string Account;
        public static string Password;
        public static bool SavePass;
        public static bool AutoLogin;
        public static bool CheckMachine;
        public static string MachineCOM;
        public static string MachineName;
        /// <summary>
        /// The model name is part of the file name, so this path names one fixed database file in
        /// the startup folder.
        /// </summary>
        public static string DataBasePath = Application.StartupPath + "\\DataBase_MBF-6010.db";
        public static bool SaveButtonEn;
    }
    public class ScaleSerial
    {
       public static string Data = "";
    }
    public class MainProcess
    {
        public static string Status = "";
    }
    /// <summary>
    /// Every field is a string, numbers included, and starts as "" rather than null, so values can
    /// be concatenated or compared without null checks. Values keep the text they arrived with: the
    /// WiFi reader copies Packet[0].Height, NetWeight and Bmi into them unchanged.
    /// </summary>
    public static class UserInfo
    {
        public static string Index = "";
        public static string Total = "";
        public static string DateTime = "";
        public static string BodyType = "";
        public static string Status = "";
        public static string ModelName = "";
        public static string ModelSN = "";
        public static string UserID = "";
        public static string UserName = "";
        /// <summary>
        /// Height and the weights keep their units in UnitHeight and UnitWeight. Most other
        /// readings have a Name_Unit field beside them.
        /// </summary>
        public static string Height = "";
        public static string UnitHeight = "";
        public static string BMI = "";
        public static string BMI_Unit = "";
        public static string Gender = "";
        public static string Birthday = "";
        public static string Age = "";
        public static string Weight = "";
        public static string TareWeight = "";
        public static string NetWeight = "";
        public static string UnitWeight = "";
        public static string BF = "";
        public static string BF_Unit = "";
        public static string FFM = "";
        public static string FFM_Unit = "";
        public static string FM = "";
        public static string FM_Unit = "";
        public static string BM = "";
        public static string BM_Unit = "";
        public static string MM = "";
        public static string MM_Unit = "";
        public static string BMR = "";
        public static string BMR_Unit = "";
        public static string TBW = "";
        public static string TBW_Unit = "";
        public static string TBWp = "";
        public static string TBWp_Unit = "";
        public static string SMP = "";
        public static string SMP_Unit = "";
        public static string IMPEDANCE = "";
        public static string IMPEDANCE_Unit = "";
        public static string AGEM = "";
        public static string AGEM_Unit = "";
        public static string VFALEVEL = "";
        public static string VFALEVEL_Unit = "";
        public static string HEALTHSCORE = "";
        public static string HEALTHSCORE_Unit = "";
        public static string SM = "";
        public static string SM_Unit = "";
        public static string ECW = "";
        public static string ECW_Unit = "";
        public static string ICW = "";
        public static string ICW_Unit = "";
        public static string PM = "";
        public static string PM_Unit = "";
        /// <summary>
        /// Sets every field back to "" so one record's values cannot carry into the next. The order
        /// of the assignments has no effect, but a field added to the class needs a matching line
        /// here or it will survive the reset.
        /// </summary>
        public static void UserInfoInit()
        {
            Index = "";
            Total = "";
            DateTime = "";
            BodyType = "";
            Status = "";
            ModelName = "";
            ModelSN = "";
            UserID = "";
            UserName = "";
            Height = "";
            BMI = "";
            BMI_Unit = "";
            Gender = "";
            Birthday = "";
            Age = "";
            Weight = "";
            TareWeight = "";
            NetWeight = "";
            UnitWeight = "";
            UnitHeight= "";
            BF = "";
            BF_Unit = "";
            FFM = "";
            FFM_Unit = "";
            FM = "";
            FM_Unit = "";
            BM = "";
            BM_Unit = "";
            MM = "";
            MM_Unit = "";
            BMR = "";
            BMR_Unit = "";
            TBW = "";
            TBW_Unit = "";
            TBWp = "";
            TBWp_Unit = "";
            SMP = "";
            SMP_Unit = "";
            IMPEDANCE = "";
            IMPEDANCE_Unit = "";
            AGEM = "";
            AGEM_Unit = "";
            VFALEVEL = "";
            VFALEVEL_Unit = "";
            HEALTHSCORE = "";
            HEALTHSCORE_Unit = "";
            SM = "";
            SM_Unit = "";
            ECW = "";
            ECW_Unit = "";
            ICW = "";
            ICW_Unit = "";
            PM = "";
            PM_Unit = "";
        }
    }
    public class DataBaseInfo
    {
        public static string Path = "";
    }
}
