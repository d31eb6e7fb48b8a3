/*
 * Reads and writes local SQLite database files that hold user accounts, body measurements and
 * production test records. Each public method takes the database file path and opens its own
 * connection for a single statement or query. Most methods store that connection and command in
 * the two instance fields, replacing whatever the previous call left there. The adapter-based
 * DataTable helpers and ExportExcel2 use local objects instead. Caller values are bound as named
 * parameters through AddParameter, which turns null into an empty string, while table and column
 * names supplied by the caller are joined into the SQL text. CreatePDB builds Measurer_Register,
 * and no method here creates the other tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using System.Diagnostics;

namespace Local_DataBase
{
    class DataBaseClass
    {
        /// <summary>
        /// Connection opened by most methods on each call; each call overwrites the reference from
        /// the call before, so two overlapping calls on one instance would share this field.
        /// </summary>
        SQLiteConnection sqlite_conn;
        /// <summary>
        /// Command created from sqlite_conn on each call and overwritten the same way, so its
        /// parameters belong only to the statement being run.
        /// </summary>
        SQLiteCommand sqlite_cmd;
        /// <summary>
        /// Binds a value under a named placeholder; a null value becomes an empty string, so NOT
        /// NULL text columns still accept a missing field (a null UserName is stored as '').
        /// </summary>
        private static void AddParameter(SQLiteCommand command, string name, string value)
        {
            command.Parameters.AddWithValue(name, value ?? "");
        }
        /// <summary>
        /// Creates the Measurer_Register table in the file at DataBasePath. The statement has no IF
        /// NOT EXISTS, so running it on a file that already has the table makes SQLite raise an
        /// error, and that exception reaches the caller.
        /// </summary>
        public void CreatePDB(string DataBasePath)
        {
            sqlite_conn = new SQLiteConnection("Data source=" + DataBasePath);
            sqlite_conn.Open();
            sqlite_cmd = sqlite_conn.CreateCommand();
            // No is an integer primary key, so SQLite assigns it when an insert leaves it out.
            // Every measurement and unit column is varchar(30) NOT NULL, so values are kept as
            // text. Create_Timestamp defaults to the local time of the insert, and
            // Update_Timestamp may stay null. Brackets let names containing % be used as columns.
            sqlite_cmd.CommandText = "CREATE TABLE [Measurer_Register] ([No] integer NOT NULL PRIMARY KEY,[DateTimes] varchar(30) NOT NULL,[BodyType] varchar(30) NOT NULL,[UserID] varchar(30) NOT NULL,[UserName] varchar(30) NOT NULL,[ModelName] varchar(30) NOT NULL,[ModelSN] varchar(30) NOT NULL,[UnitWeight] varchar(30) NOT NULL,[TareWeight] varchar(30) NOT NULL,[NetWeight] varchar(30) NOT NULL,[UserHeight] varchar(30) NOT NULL,[UnitHeight] varchar(30) NOT NULL,[BMI] varchar(30) NOT NULL,[BMI_Unit] varchar(30) NOT NULL,[Gender] varchar(30) NOT NULL,[Birthday] varchar(30) NOT NULL,[Age] varchar(30) NOT NULL,[BF] varchar(30) NOT NULL,[BF_Unit] varchar(30) NOT NULL,[FFM] varchar(30) NOT NULL,[FFM_Unit] varchar(30) NOT NULL,[FM] varchar(30) NOT NULL,[FM_Unit] varchar(30) NOT NULL,[BM] varchar(30) NOT NULL,[BM_Unit] varchar(30) NOT NULL,[MM] varchar(30) NOT NULL,[MM_Unit] varchar(30) NOT NULL,[BMR] varchar(30) NOT NULL,[BMR_Unit] varchar(30) NOT NULL,[TBW] varchar(30) NOT NULL,[TBW_Unit] varchar(30) NOT NULL,[TBW%] varchar(30) NOT NULL,[TBW%_Unit] varchar(30) NOT NULL,[SM%] varchar(30) NOT NULL,[SM%_Unit] varchar(30) NOT NULL,[IMPEDANCE] varchar(30) NOT NULL,[IMPEDANCE_Unit] varchar(30) NOT NULL,[AGEM] varchar(30) NOT NULL,[AGEM_Unit] varchar(30) NOT NULL,[VFALEVEL] varchar(30) NOT NULL,[VFALEVEL_Unit] varchar(30) NOT NULL,[HEALTHSCORE] varchar(30) NOT NULL,[HEALTHSCORE_Unit] varchar(30) NOT NULL,[SM] varchar(30) NOT NULL,[SM_Unit] varchar(30) NOT NULL,[ECW] varchar(30) NOT NULL,[ECW_Unit] varchar(30) NOT NULL,[ICW] varchar(30) NOT NULL,[ICW_Unit] varchar(30) NOT NULL,[PM] varchar(30) NOT NULL,[PM_Unit] varchar(30) NOT NULL,[Create_Timestamp] timestamp NOT NULL DEFAULT(datetime('now','localtime')),[Update_Timestamp] timestamp NULL)";
            sqlite_cmd.ExecuteNonQuery();
            sqlite_conn.Close();
        }
        /// <summary>
        /// Adds one login row to User_Register without checking for an existing account;
        /// CheckUserAccount is the method that reports whether an account is already present.
        /// </summary>
        public void InsertUserInfo(string DataBasePath, string UserName, string Account, string PassWord, string Authority)
        {
            sqlite_conn = new SQLiteConnection("Data source=" + DataBasePath);
            sqlite_conn.Open();
            sqlite_cmd = sqlite_conn.CreateCommand();
            sqlite_cmd.CommandText = "INSERT INTO `User_Register`( `UserName`,`Account`,`PassWord`,`Authority`) VALUES(@UserName,@Account,@PassWord,@Authority)";
            AddParameter(sqlite_cmd, "@UserName", UserName);
            AddParameter(sqlite_cmd, "@Account", Account);
            AddParameter(sqlite_cmd, "@PassWord", PassWord);
            AddParameter(sqlite_cmd, "@Authority", Authority);
            sqlite_cmd.ExecuteNonQuery();
            sqlite_cmd.Dispose();
            sqlite_conn.Dispose();
        }
        /// <summary>
        /// Looks up the row whose Account and PassWord both equal the arguments. It returns
        /// "Authority,UserName" for that row, or null when nothing matches; for example, Authority
        /// 1 with UserName op1 gives "1,op1".
        /// </summary>
        public string CheckUserPass(string DataBasePath, string Account, string PassWord)
        {
            string Authority = null;
            sqlite_conn = new SQLiteConnection("Data source=" + DataBasePath);
            sqlite_conn.Open();
            sqlite_cmd = sqlite_conn.CreateCommand();
            sqlite_cmd.CommandText = "SELECT * FROM User_Register WHERE Account=@Account AND PassWord=@PassWord";
            AddParameter(sqlite_cmd, "@Account", Account);
            AddParameter(sqlite_cmd, "@PassWord", PassWord);
             SQLiteDataReader sqlite = sqlite_cmd.ExecuteReader();
            // If several rows match, each pass overwrites Authority, so the last row read decides
            // the result.
            while (sqlite.Read())
            {
                Authority = sqlite["Authority"].ToString() + "," + sqlite["UserName"].ToString(); //歸類到哪一個權限
            }
            sqlite.Close();
            sqlite_cmd.Dispose();
            sqlite_conn.Dispose();
            return Authority;
        }
        /// <summary>
        /// Returns the stored Account text when any row has that account and null otherwise, so a
        /// non-null result means the account already exists.
        /// </summary>
        public string CheckUserAccount(string DataBasePath, string Account)
        {
            string AccountCheck = null;
            sqlite_conn = new SQLiteConnection("Data source=" + DataBasePath);
            sqlite_conn.Open();
            sqlite_cmd = sqlite_conn.CreateCommand();
            sqlite_cmd.CommandText = "SELECT * FROM User_Register WHERE Account=@Account";
            AddParameter(sqlite_cmd, "@Account", Account);
            SQLiteDataReader sqlite = sqlite_cmd.ExecuteReader();
            while (sqlite.Read())
            {
                AccountCheck = sqlite["Account"].ToString();
            }
            return AccountCheck;
        }
        /// <summary>
        /// Collects the UserName of every User_Register row in the order the reader returns them;
        /// there is no ORDER BY.
        /// </summary>
        public List<string> GetUserInfo(string DataBasePath)
        {
            List<string> UserName = new List<string>();
            sqlite_conn = new SQLiteConnection("Data source=" + DataBasePath);
            sqlite_conn.Open();
            sqlite_cmd = sqlite_conn.CreateCommand();
            sqlite_cmd.CommandText = "SELECT * FROM User_Register";
            SQLiteDataReader sqlite = sqlite_cmd.ExecuteReader();
            while (sqlite.Read())
            {
                // Convert.ToString maps a DBNull field to an empty string rather than throwing.
                UserName.Add(Convert.ToString(sqlite["UserName"]));
            }
            return UserName;
        }
        /// <summary>
        /// Returns every User_Register row; DataTable.Load takes the column names and types from
        /// the reader's schema, so the table mirrors whatever columns the file has.
        /// </summary>
        public DataTable GetDataTable_User_Register(string DataBasePath)
        {
            DataTable table = new DataTable();

            sqlite_conn = new SQLiteConnection("Data source=" + DataBasePath);
            sqlite_conn.Open();
            sqlite_cmd = sqlite_conn.CreateCommand();
            sqlite_cmd.CommandText = "SELECT * FROM User_Register";
            SQLiteDataReader sqlite = sqlite_cmd.ExecuteReader();
            table.Load(sqlite);
            sqlite.Close();
            sqlite_cmd.Dispose();
            sqlite_conn.Dispose();
            return table;
        }
        /// <summary>
        /// Name and Value are parallel arrays that give column names and their values. Value must
        /// have at least as many entries as Name or indexing throws, and extra Value entries are
        /// ignored. An empty Name array produces "( ) VALUES()", which SQLite rejects.
        /// </summary>
        public void InsertMeasurer(string DataBasePath, string[] Name, string[] Value)
        {
            sqlite_conn = new SQLiteConnection("Data source=" + DataBasePath);
            sqlite_conn.Open();
            sqlite_cmd = sqlite_conn.CreateCommand();
            string columns = "";
            string marks = "";
            // Builds the column list and placeholders together. For example, Name {"A","B"} with
            // Value {"1",null} gives "INSERT INTO `Test_Record`( `A`,`B`) VALUES(@p0,@p1)" with
            // @p1 bound to "".
            for (int i = 0; i < Name.Length; i++)
            {
                // The last element gets no trailing comma, so both lists end cleanly before the
                // closing parenthesis.
                if (i == Name.Length - 1)
                {
                    columns = columns + "`" + Name[i] + "`";
                    marks = marks + "@p" + i;
                }
                else
                {
                    columns = columns + "`" + Name[i] + "`" + ",";
                    marks = marks + "@p" + i + ",";
                }
                // Parameters can be added before CommandText is set because they are matched to
                // placeholders by name only when the command runs.
                AddParameter(sqlite_cmd, "@p" + i, Value[i]);

            }
            sqlite_cmd.CommandText = "INSERT INTO `Test_Record`( " + columns + ") VALUES(" + marks + ")";
            sqlite_cmd.ExecuteNonQuery();
        }
        /// <summary>
        /// Same column and placeholder building as InsertMeasurer, but the row goes into MA_Record.
        /// </summary>
        public void InsertMAMeasurer(string DataBasePath, string[] Name, string[] Value)
        {
            sqlite_conn = new SQLiteConnection("Data source=" + DataBasePath);
            sqlite_conn.Open();
            sqlite_cmd = sqlite_conn.CreateCommand();
            string columns = "";
            string marks = "";
            for (int i = 0; i < Name.Length; i++)
            {
                if (i == Name.Length - 1)
                {
                    columns = columns + "`" + Name[i] + "`";
                    marks = marks + "@p" + i;
                }
                else
                {
                    columns = columns + "`" + Name[i] + "`" + ",";
                    marks = marks + "@p" + i + ",";
                }
                AddParameter(sqlite_cmd, "@p" + i, Value[i]);

            }
            sqlite_cmd.CommandText = "INSERT INTO `MA_Record`( " + columns + ") VALUES(" + marks + ")";
            sqlite_cmd.ExecuteNonQuery();
        }
        /// <summary>
        /// Returns the largest DATA_INDEX_VS_TIMESTAMP in Test_Record as text; for stored values 3
        /// and 7 it returns "7".
        /// </summary>
        public string CheckMeasureIndex(string DataBasePath)
        {
            string MeasureIndex = null;
            sqlite_conn = new SQLiteConnection("Data source=" + DataBasePath);
            sqlite_conn.Open();
            sqlite_cmd = sqlite_conn.CreateCommand();
            sqlite_cmd.CommandText = "SELECT MAX(DATA_INDEX_VS_TIMESTAMP) FROM Test_Record";
            SQLiteDataReader sqlite = sqlite_cmd.ExecuteReader();
            while (sqlite.Read())
            {
                MeasureIndex = sqlite[0].ToString();
            }
            // MAX over an empty table still yields one row holding NULL, whose ToString is "", so
            // an empty table reports "0".
            if (MeasureIndex == "") return "0";
            else return MeasureIndex;
        }
        /// <summary>
        /// Inserts one measurement row into Measurer_Register. The 50 values are bound
        /// positionally, so their order in the array must match the column list in the SQL one for
        /// one.
        /// </summary>
        public void InsertMeasurerInfo(string DataBasePath, string DateTimes, string BodyType, string UserID, string UserName, string ModelName, string ModelSN, string UnitWeight, string Weight, string TareWeight, string NetWeight, string UserHeight, string UnitHeight, string BMI, string BMI_Unit, string Gender, string Age, string BF, string BF_Unit, string FFM, string FFM_Unit, string FM, string FM_Unit, string BM, string BM_Unit, string MM, string MM_Unit, string BMR, string BMR_Unit, string TBW, string TBW_Unit, string TBWp, string TBWp_Unit, string SMP, string SMP_Unit, string IMPEDANCE, string IMPEDANCE_Unit, string AGEM, string AGEM_Unit, string VFALEVEL, string VFALEVEL_Unit, string HEALTHSCORE, string HEALTHSCORE_Unit, string SM, string SM_Unit, string ECW, string ECW_Unit, string ICW, string ICW_Unit, string PM, string PM_Unit, string Birthday)
        {
            // TBWp maps to the `TBW%` column and SMP maps to `SM%`. Position i becomes placeholder
            // @pi; for example, DateTimes is @p0 and Birthday is @p49.
            string[] values = new string[] { DateTimes, BodyType, UserID, UserName, ModelName, ModelSN, UnitWeight, TareWeight, NetWeight, UserHeight, UnitHeight, BMI, BMI_Unit, Gender, Age, BF, BF_Unit, FFM, FFM_Unit, FM, FM_Unit, BM, BM_Unit, MM, MM_Unit, BMR, BMR_Unit, TBW, TBW_Unit, TBWp, TBWp_Unit, SMP, SMP_Unit, IMPEDANCE, IMPEDANCE_Unit, AGEM, AGEM_Unit, VFALEVEL, VFALEVEL_Unit, HEALTHSCORE, HEALTHSCORE_Unit, SM, SM_Unit, ECW, ECW_Unit, ICW, ICW_Unit, PM, PM_Unit, Birthday };
            string[] marks = new string[values.Length];
            sqlite_conn = new SQLiteConnection("Data source=" + DataBasePath);
            sqlite_conn.Open();
            sqlite_cmd = sqlite_conn.CreateCommand();
            for (int i = 0; i < values.Length; i++)
            {
                marks[i] = "@p" + i;
                AddParameter(sqlite_cmd, marks[i], values[i]);
            }
            // No, Create_Timestamp and Update_Timestamp are left out, so SQLite assigns the key,
            // stamps the current local time and leaves the update time null.
            sqlite_cmd.CommandText = "INSERT INTO `Measurer_Register`( `DateTimes`,`BodyType`,`UserID`,`UserName`,`ModelName`,`ModelSN`,`UnitWeight`,`TareWeight`,`NetWeight`,`UserHeight`,`UnitHeight`,`BMI`,`BMI_Unit`,`Gender`,`Age`,`BF`,`BF_Unit`,`FFM`,`FFM_Unit`,`FM`,`FM_Unit`,`BM`,`BM_Unit`,`MM`,`MM_Unit`,`BMR`,`BMR_Unit`,`TBW`,`TBW_Unit`,`TBW%`,`TBW%_Unit`,`SM%`,`SM%_Unit`,`IMPEDANCE`,`IMPEDANCE_Unit`,`AGEM`,`AGEM_Unit`,`VFALEVEL`,`VFALEVEL_Unit`,`HEALTHSCORE`,`HEALTHSCORE_Unit`,`SM`,`SM_Unit`,`ECW`,`ECW_Unit`,`ICW`,`ICW_Unit`,`PM`,`PM_Unit`,`Birthday`) VALUES(" + string.Join(",", marks) + ")";
            sqlite_cmd.ExecuteNonQuery();
            sqlite_cmd.Dispose();
            sqlite_conn.Dispose();
        }
        /// <summary>
        /// Returns every Measurer_Register row with all 53 columns, loaded from a reader over the
        /// shared connection.
        /// </summary>
        public DataTable GetDataTable_Measurer_Register(string DataBasePath)
        {
            DataTable table = new DataTable();
            string connectionString = "Data source=" + DataBasePath;
            sqlite_conn = new SQLiteConnection(connectionString);
            sqlite_conn.Open();
            sqlite_cmd = sqlite_conn.CreateCommand();
            sqlite_cmd.CommandText = "SELECT * FROM Measurer_Register";
            SQLiteDataReader sqlite = sqlite_cmd.ExecuteReader();
            table.Load(sqlite);
            return table;
        }
        /// <summary>
        /// Returns all rows of the named table. The name is joined into the SQL because identifiers
        /// cannot be bound as parameters.
        /// </summary>
        public DataTable GetDataTable(string DataBasePath, string table)
        {
            SQLiteConnection conn = OpenConnection(DataBasePath);
            SQLiteDataAdapter adapter = new SQLiteDataAdapter("SELECT * FROM " + table, conn);
            DataTable fromquery = new DataTable();
            DataSet ds = new DataSet();
            ds.Clear();
            // Fill leaves a connection open if it was already open when Fill started, and
            // OpenConnection returns an open one, so the explicit Close below is what ends it.
            adapter.Fill(ds);
            fromquery = ds.Tables[0];

            if (conn.State == ConnectionState.Open)
                conn.Close();

            return fromquery;
        }
        /// <summary>
        /// Finds rows whose UserID or UserName contains ID anywhere; for example, ID 12 matches
        /// both A123 and 120. SQLite LIKE ignores ASCII case.
        /// </summary>
        public DataTable GetDataTableWHERE(string DataBasePath, string table, string ID)
        {
            SQLiteConnection conn = OpenConnection(DataBasePath);
            SQLiteDataAdapter adapter = new SQLiteDataAdapter("SELECT * FROM " + table + " WHERE `UserID` LIKE @ID OR `UserName` LIKE @ID", conn);
            // One named parameter serves both LIKE clauses. Wrapping ID in % makes an empty or
            // null ID become "%%", which matches every non-null value.
            AddParameter(adapter.SelectCommand, "@ID", "%" + ID + "%");
            DataTable fromquery = new DataTable();
            DataSet ds = new DataSet();
            ds.Clear();
            adapter.Fill(ds);
            fromquery = ds.Tables[0];

            if (conn.State == ConnectionState.Open)
                conn.Close();

            return fromquery;
        }
        /// <summary>
        /// Matches only on UserID, and no wildcards are added. LIKE therefore behaves as a
        /// case-insensitive equality unless ID itself contains % or _.
        /// </summary>
        public DataTable GetDataTableWHEREOnlyID(string DataBasePath, string table, string ID)
        {
            SQLiteConnection conn = OpenConnection(DataBasePath);
            SQLiteDataAdapter adapter = new SQLiteDataAdapter("SELECT * FROM " + table + " WHERE `UserID` LIKE @ID", conn);
            AddParameter(adapter.SelectCommand, "@ID", ID);
            DataTable fromquery = new DataTable();
            DataSet ds = new DataSet();
            ds.Clear();
            adapter.Fill(ds);
            fromquery = ds.Tables[0];

            if (conn.State == ConnectionState.Open)
                conn.Close();

            return fromquery;
        }
        /// <summary>
        /// Creates and opens a SQLite version 3 connection to the given file and hands it back
        /// open. The caller owns it and must close it, as the GetDataTable methods do after Fill.
        /// </summary>
        public SQLiteConnection OpenConnection(string database)
        {
            SQLiteConnection connection = new SQLiteConnection
            {
                ConnectionString = "Data Source=" + database+ ";Version=3;New=False;Compress=True;"
            };

            if (connection.State == ConnectionState.Open)
            {
                connection.Close();
            }

            connection.Open();
            return connection;
        }
        /// <summary>
        /// Counts distinct WiFi_Mac values among OK test_record rows for one order and station.
        /// Create_Timestamp must start with PcDate, since a trailing % turns the date into a prefix
        /// match.
        /// </summary>
        public int GetPDNumber(string DataBasePath, string Order_No, string PcMac, string PcDate)
        {
            string No = "";
            sqlite_conn = new SQLiteConnection("Data source=" + DataBasePath);
            sqlite_conn.Open();
            sqlite_cmd = sqlite_conn.CreateCommand();
            sqlite_cmd.CommandText = "SELECT COUNT(DISTINCT WiFi_Mac) AS total FROM test_record WHERE Judgement='OK' AND Order_No=@Order_No AND Station_Mac=@PcMac AND Create_Timestamp LIKE @PcDate";
            AddParameter(sqlite_cmd, "@Order_No", Order_No);
            AddParameter(sqlite_cmd, "@PcMac", PcMac);
            AddParameter(sqlite_cmd, "@PcDate", PcDate + "%");
            SQLiteDataReader sqlite = sqlite_cmd.ExecuteReader();
            // COUNT always returns exactly one row, so No is set and Convert.ToInt32 receives a
            // number; a match on nothing gives 0.
            while (sqlite.Read())
            {
                No = sqlite["total"].ToString();
            }
            return Convert.ToInt32(No);
        }
        public void InsertData(string DataBasePath, string OrderNumber, string JobNumber, string TestMode, string SerialNumber, string ScaleVersion, string CountZero, string CountSpan, string Weight_1, string Weight_2, string Weight_3, string FirstTime, string FinalTime, string Judgement)
        {
            string[] values = new string[] { OrderNumber, JobNumber, TestMode, SerialNumber, ScaleVersion, CountZero, CountSpan, Weight_1, Weight_2, Weight_3, FirstTime, FinalTime, Judgement };
            sqlite_conn = new SQLiteConnection("Data source=" + DataBasePath);
            sqlite_conn.Open();
            sqlite_cmd = sqlite_conn.CreateCommand();
            // Column names contain spaces, so each one is wrapped in backticks.
            sqlite_cmd.CommandText = "INSERT INTO `test_record`( `Order Number`,`Job Number`,`Test Mode`,`Serial Number`, `Scale Version`, `Count Zero`, `Count Span`, `Weight 1`, `Weight 2`, `Weight 3`, `First Time`, `Fianl Time`, `Judgement`) VALUES(@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10,@p11,@p12)";
            for (int i = 0; i < values.Length; i++)
            {
                AddParameter(sqlite_cmd, "@p" + i, values[i]);
            }
            sqlite_cmd.ExecuteNonQuery();
        }
        /// <summary>
        /// Reports whether any OK row in test_record already has this WiFi_Mac. LIMIT 1 caps the
        /// result at one row.
        /// </summary>
        public bool CheckWiFiMac(string DataBasePath,string WiFiMac)
        {
            string Num = "";
            sqlite_conn = new SQLiteConnection("Data source=" + DataBasePath);
            sqlite_conn.Open();
            sqlite_cmd = sqlite_conn.CreateCommand();
            sqlite_cmd.CommandText = "SELECT 1 FROM test_record WHERE Judgement='OK' AND WiFi_Mac=@WiFiMac LIMIT 1";
            AddParameter(sqlite_cmd, "@WiFiMac", WiFiMac);
            SQLiteDataReader sqlite = sqlite_cmd.ExecuteReader();
            while (sqlite.Read())
            {
                // An unaliased SELECT 1 names its result column "1", and the integer 1 converts to
                // the text "1" that the check below compares against.
                Num = sqlite["1"].ToString();
            }
            if (Num == "1") return true; else return false;
            
        }
        public DataTable ExportTitle(string DataBasePath,string TabName)
        {
            DataTable table = new DataTable();
            DataSet ds = new DataSet();
            try
            {
                string sql = "PRAGMA table_info(" + TabName + ")";
                string connectionString = "Data source=" + DataBasePath;
                // Built from a connection string, the adapter opens and closes its own connection
                // around Fill.
                using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(sql, connectionString))//建立連線物件
                {
                    ds.Clear();
                    adapter.Fill(ds);
                    table = ds.Tables[0];

                   
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            return table;
        }
        /// <summary>
        /// Returns the 16 listed test_record columns for one order, oldest Create_Timestamp first.
        /// The elapsed query time is written to the console.
        /// </summary>
        public DataTable ExportExcel(string DataBasePath,string Order_No)
        {
            DataTable table = new DataTable();
            DataSet ds = new DataSet();
            Stopwatch stopwatch = new Stopwatch();
            // Begin timing.
            stopwatch.Start();
            string sql = "SELECT  `No.`, `Order Number`, `Job Number`, `Test Mode`, `Serial Number`, `Scale Version`, `Count Zero`, `Count Span`, `Weight 1`, `Weight 2`, `Weight 3`, `First Time`, `Fianl Time`, `Judgement`, `Create_Timestamp`, `Update_Timestamp` FROM `test_record` WHERE  `Order Number`=@Order_No ORDER BY Create_Timestamp ASC";
            string connectionString = "Data source=" + DataBasePath;
            using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(sql, connectionString))
            {
                AddParameter(adapter.SelectCommand, "@Order_No", Order_No);
                ds.Clear();
                adapter.Fill(ds);
                table = ds.Tables[0];
                
            }
            stopwatch.Stop();
            Console.WriteLine("{0} seconds with one transaction.", stopwatch.Elapsed.TotalSeconds);
            return table;    
        }
        /// <summary>
        /// Runs the same query as ExportExcel but flattens the result into one string array, row by
        /// row. With 16 fields per row, row r field c lands at index r*16+c, so 2 rows give 32
        /// entries and no matches give an empty array.
        /// </summary>
        public string[] ExportExcel2(string DataBasePath, string Order_No)
        {
            string[] values = new string[] { };
            using (SQLiteConnection conn = new SQLiteConnection("Data source=" + DataBasePath))
            {
                conn.Open();
                Stopwatch stopwatch = new Stopwatch();
                // Begin timing.
                stopwatch.Start();
                using (SQLiteCommand command = new SQLiteCommand(conn))
                {
                    // The read runs inside one transaction. Because of the nested using blocks,
                    // the reader is disposed before Commit runs.
                    using (var transaction = conn.BeginTransaction())
                    {
                        command.CommandText = "SELECT  `No.`, `Order Number`, `Job Number`, `Test Mode`, `Serial Number`, `Scale Version`, `Count Zero`, `Count Span`, `Weight 1`, `Weight 2`, `Weight 3`, `First Time`, `Fianl Time`, `Judgement`, `Create_Timestamp`, `Update_Timestamp` FROM `test_record` WHERE  `Order Number`=@Order_No ORDER BY Create_Timestamp ASC";
                        AddParameter(command, "@Order_No", Order_No);
                        using (var rdr = command.ExecuteReader())
                        {
                            while (rdr.Read())
                            {
                                for (int i = 0; i < rdr.FieldCount; i++)
                                {
                                    // The array grows by one slot per field, copying its contents
                                    // each time, and the new value goes into the last slot.
                                    Array.Resize(ref values, values.Length + 1);
                                    values[values.Length - 1] = rdr[i].ToString();
                                }
                            }
                        }
                        transaction.Commit();
                    }
                }
                stopwatch.Stop();
                Console.WriteLine("{0} seconds with one transaction.", stopwatch.Elapsed.TotalSeconds);

                conn.Close();
                
            }
            return values;
        }
        /// <summary>
        /// Produces the same flattened row-major array as ExportExcel2, but runs through the shared
        /// sqlite_conn and sqlite_cmd fields. The using block disposes the connection when the
        /// block ends.
        /// </summary>
        public string[] ExportExcel1(string DataBasePath, string Order_No)
        {
            string[] values = new string[] { };
            using (sqlite_conn = new SQLiteConnection("Data source=" + DataBasePath))
            {
                sqlite_conn.Open();
                Stopwatch stopwatch = new Stopwatch();
                // Begin timing.
                stopwatch.Start();
                using (var transaction = sqlite_conn.BeginTransaction())
                {
                    sqlite_cmd = sqlite_conn.CreateCommand();
                    sqlite_cmd.CommandText = "SELECT  `No.`, `Order Number`, `Job Number`, `Test Mode`, `Serial Number`, `Scale Version`, `Count Zero`, `Count Span`, `Weight 1`, `Weight 2`, `Weight 3`, `First Time`, `Fianl Time`, `Judgement`, `Create_Timestamp`, `Update_Timestamp` FROM `test_record` WHERE  `Order Number`=@Order_No ORDER BY Create_Timestamp ASC";
                    AddParameter(sqlite_cmd, "@Order_No", Order_No);
                    SQLiteDataReader sqlite = sqlite_cmd.ExecuteReader();
                    while (sqlite.Read())
                    {
                        for (int i = 0; i < sqlite.FieldCount; i++)
                        {
                            Array.Resize(ref values, values.Length + 1);
                            values[values.Length - 1] = sqlite[i].ToString();
                        }
                    }
                }
                stopwatch.Stop();
            }
            return values;
        }
        /// <summary>
        /// Returns the highest Serial_No recorded in sn_register for the given Year and Month as
        /// text. IFNULL turns the NULL from an empty match into '0'; for example, serials 1, 2 and
        /// 5 give "5".
        /// </summary>
        public string GetSNumber(string DataBasePath, string Year ,string Month)
        {
            string No = "";
            sqlite_conn = new SQLiteConnection("Data source=" + DataBasePath);
            sqlite_conn.Open();
            sqlite_cmd = sqlite_conn.CreateCommand();
            sqlite_cmd.CommandText = "SELECT IFNULL(MAX(Serial_No),'0') FROM sn_register WHERE Year=@Year AND Month=@Month;";
            AddParameter(sqlite_cmd, "@Year", Year);
            AddParameter(sqlite_cmd, "@Month", Month);
            SQLiteDataReader sqlite = sqlite_cmd.ExecuteReader();
            while (sqlite.Read())
            {
                // Without an alias, the result column is named after its expression text, so the
                // field is read using that exact string.
                No = sqlite["IFNULL(MAX(Serial_No),'0')"].ToString();
            }
            sqlite.Close();
            sqlite_cmd.Dispose();
            sqlite_conn.Dispose();
            return No;
        }
        /// <summary>
        /// Returns the S/N of an OK test_record row with this WiFi_Mac, or "0" when there is none.
        /// COUNT makes the query aggregate, so it always yields one row.
        /// </summary>
        public string CHeckWIFIMAC(string DataBasePath, string WiFiMac)
        {
            string SN = "";
            sqlite_conn = new SQLiteConnection("Data source=" + DataBasePath);
            sqlite_conn.Open();
            sqlite_cmd = sqlite_conn.CreateCommand();
            // When several OK rows share the MAC, SQLite takes the bare `S/N` value from one of
            // them in the aggregate. When none exist, the CASE falls to the integer 0, which
            // ToString turns into "0".
            sqlite_cmd.CommandText = "SELECT CASE WHEN COUNT(`S/N`)<>0 THEN `S/N` ELSE 0 END FROM test_record WHERE WiFi_Mac = @WiFiMac AND Judgement = 'OK'";
            AddParameter(sqlite_cmd, "@WiFiMac", WiFiMac);
            SQLiteDataReader sqlite = sqlite_cmd.ExecuteReader();
            while (sqlite.Read())
            {
                SN= sqlite["CASE WHEN COUNT(`S/N`)<>0 THEN `S/N` ELSE 0 END"].ToString();
            }
            return SN;
        }
        /// <summary>
        /// Records one allocated serial in sn_register under its Year and Month. Serial_No is the
        /// field that GetSNumber later reads through MAX.
        /// </summary>
        public string InsertSN(string DataBasePath, string SN9, string YY, string MM, string SN5)
        {
            string SN = "";
            sqlite_conn = new SQLiteConnection("Data source=" + DataBasePath);
            sqlite_conn.Open();
            sqlite_cmd = sqlite_conn.CreateCommand();
            // SQLite accepts the single-quoted 'S/N' in a column list as an identifier, so the
            // value is stored in the S/N column.
            sqlite_cmd.CommandText = "INSERT INTO sn_register('S/N', Year, Month, Serial_No) VALUES (@SN9, @YY, @MM, @SN5);";
            AddParameter(sqlite_cmd, "@SN9", SN9);
            AddParameter(sqlite_cmd, "@YY", YY);
            AddParameter(sqlite_cmd, "@MM", MM);
            AddParameter(sqlite_cmd, "@SN5", SN5);
            sqlite_cmd.ExecuteNonQuery();

            return SN;
        }
        /// <summary>
        /// Lists each distinct `Order Number` in test_record. The query selects one field per row,
        /// so the array gets one entry per order and stays empty when the table has no rows.
        /// </summary>
        public string[] CheckOrderNumber(string DataBasePath)
        {
            string[] OrderNumber = new string[] { };
            sqlite_conn = new SQLiteConnection("Data source=" + DataBasePath);
            sqlite_conn.Open();
            sqlite_cmd = sqlite_conn.CreateCommand();
            sqlite_cmd.CommandText = "SELECT DISTINCT `Order Number` FROM `test_record`";
            SQLiteDataReader sqlite = sqlite_cmd.ExecuteReader();
            while (sqlite.Read())
            {
                for (int i = 0; i < sqlite.FieldCount; i++)
                {
                    Array.Resize(ref OrderNumber, OrderNumber.Length + 1);
                    OrderNumber[OrderNumber.Length - 1] = sqlite[i].ToString();
                }
            }
            return OrderNumber;

            
        }
    }

}
