/*
 * Tests DataBaseClass on a SQLite file in the temp folder, with tables that the constructor
 * creates in plain SQL. Rows go in through DataBaseClass or through raw statements. The exports
 * and the user and serial-number lookups are then checked by value, and the process's open
 * descriptors are read to show that the lookups let go of the file.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using Local_DataBase;
using Xunit;

namespace SmartDataManager.Tests
{
    /// <summary>
    /// DataBaseClass's test-record exports and lookups, on tables of the test's own.
    /// </summary>
    public class DataBaseTests : IDisposable
    {
        /// <summary>
        /// Each instance gets a new GUID name, and xUnit builds one instance for each test, so
        /// every test gets its own empty file, which Dispose deletes.
        /// </summary>
        readonly string db = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
        readonly DataBaseClass dataBase = new DataBaseClass();

        public DataBaseTests()
        {
            Execute("CREATE TABLE test_record ([No.] integer PRIMARY KEY, [Order Number], [Job Number], [Test Mode], [Serial Number], [Scale Version], [Count Zero], [Count Span], [Weight 1], [Weight 2], [Weight 3], [First Time], [Fianl Time], Judgement, Create_Timestamp timestamp NOT NULL DEFAULT(datetime('now','localtime')), Update_Timestamp timestamp NULL);"
                + "CREATE TABLE User_Register (UserName, Account, PassWord, Authority);"
                + "CREATE TABLE sn_register ([S/N], Year, Month, Serial_No)");
        }

        void Execute(string sql)
        {
            using (SQLiteConnection conn = new SQLiteConnection("Data source=" + db))
            using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
            {
                conn.Open();
                cmd.ExecuteNonQuery();
            }
        }

        public void Dispose()
        {
            File.Delete(db);
        }

        [Fact]
        public void ExportsCarryBothTimestamps()
        {
            dataBase.InsertData(db, "A1", "J1", "T", "S1", "V1", "10", "20", "1", "2", "3", "08:00", "08:05", "OK");
            // Fixes both timestamps so the expected text is known; otherwise Create_Timestamp
            // would hold the local time of the insert.
            Execute("UPDATE test_record SET Create_Timestamp='2026-12-13 08:00:00', Update_Timestamp='2026-12-13 09:00:00'");

            // The expected strings are built with DateTime.ToString, so the comparison holds under
            // whatever culture the tests run in.
            string[] timestamps = new[] { new DateTime(2026, 12, 13, 8, 0, 0).ToString(), new DateTime(2026, 12, 13, 9, 0, 0).ToString() };
            DataTable table = dataBase.ExportExcel(db, "A1");
            // These are all 16 columns of test_record: No., the thirteen values InsertData takes,
            // and both timestamps.
            Assert.Equal(16, table.Columns.Count);
            Assert.Equal(timestamps, new[] { "Create_Timestamp", "Update_Timestamp" }.Select(c => table.Rows[0][c].ToString()).ToArray());
            // Both array exports must hold 16 entries, with Judgement at index 13 followed by the
            // two timestamps, in the same text as the table's.
            foreach (string[] values in new[] { dataBase.ExportExcel2(db, "A1"), dataBase.ExportExcel1(db, "A1") })
                Assert.Equal(new[] { "OK" }.Concat(timestamps).ToArray(), values.Skip(13).ToArray());
        }

        /// <summary>
        /// A lookup closes what it opened: no handle on the database file is left afterwards.
        /// </summary>
        [Fact]
        public void LookupsLeaveNoHandleOnTheFile()
        {
            Execute("INSERT INTO User_Register VALUES ('Ann', 'ann', 'secret', 'Admin'); INSERT INTO sn_register VALUES ('123456789', '26', '12', '00007')");

            Assert.Equal("Admin,Ann", dataBase.CheckUserPass(db, "ann", "secret"));
            Assert.Equal("00007", dataBase.GetSNumber(db, "26", "12"));
            // Each entry of /proc/self/fd is a link to a file this process holds open, and none of
            // them may resolve to the database.
            Assert.DoesNotContain(new DirectoryInfo("/proc/self/fd").GetFileSystemInfos(), fd => Target(fd.FullName) == db);
        }

        [DllImport("libc")]
        static extern int readlink(string path, byte[] buffer, int size);

        static string Target(string link)
        {
            byte[] buffer = new byte[4096];
            // readlink returns the byte count without a terminating NUL, or a negative value for
            // an entry it cannot read, which becomes null.
            int length = readlink(link, buffer, buffer.Length);
            return length < 0 ? null : Encoding.UTF8.GetString(buffer, 0, length);
        }
    }
}
