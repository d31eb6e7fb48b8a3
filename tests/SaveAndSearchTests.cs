/*
 * Exercises the AddNewUser dialog and Form1's search against a fresh database file that CreatePDB
 * builds for each test, with Setting.DataBasePath pointed at it. Dialogs are built by reflection
 * from tagged measurement values, whose tags show where each value lands. Their save handler is
 * called directly, and the results are read back from Measurer_Register or from the form's grid.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Local_DataBase;
using Xunit;

namespace SmartDataManager.Tests
{
    /// <summary>
    /// The AddNewUser dialog's save and Form1's search, on a database file of the test's own.
    /// </summary>
    public class SaveAndSearchTests : IDisposable
    {
        readonly string db = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
        readonly DataBaseClass dataBase = new DataBaseClass();

        public SaveAndSearchTests()
        {
            dataBase.CreatePDB(db);
            Setting.DataBasePath = db;
        }

        public void Dispose()
        {
            File.Delete(db);
        }

        /// <summary>
        /// A measurement's 50 values in the order button12_Click hands them to AddNewUser.
        /// </summary>
        static string[] Measurement(string tag)
        {
            // Values v0 to v49 name their own position, so a stored value shows which argument it
            // came from.
            return Enumerable.Range(0, 50).Select(i => tag + i).ToArray();
        }

        static AddNewUser Dialog(string db, string[] measurement)
        {
            // The constructor takes the file path, the 50 values and a window state, which makes
            // 52 arguments that Activator matches by type.
            object[] args = new object[] { db }.Concat(measurement).Concat(new object[] { FormWindowState.Normal }).ToArray();
            return (AddNewUser)Activator.CreateInstance(typeof(AddNewUser), args);
        }

        void Save(string id, string name)
        {
            AddNewUser dialog = Dialog(db, Measurement(id));
            Reach.Control<TextBox>(dialog, "textBoxUserID").Text = id;
            Reach.Control<TextBox>(dialog, "textBoxUserName").Text = name;
            Reach.Call(dialog, "buttonSave_Click", null, EventArgs.Empty);
        }

        [Fact]
        public void SaveStoresTheMeasurementWithTheEnteredUser()
        {
            string[] v = Measurement("v");
            AddNewUser dialog = Dialog(db, v);
            // The dialog starts with measurement values 4 and 5 as the user ID and name, before
            // the test overwrites them.
            Assert.Equal(new[] { "v4", "v5" }, new[] { Reach.Text(dialog, "textBoxUserID"), Reach.Text(dialog, "textBoxUserName") });
            Reach.Control<TextBox>(dialog, "textBoxUserID").Text = "A01";
            Reach.Control<TextBox>(dialog, "textBoxUserName").Text = "Alice Chen";
            Reach.Control<TextBox>(dialog, "textBoxBirthday").Text = "1990/05/17";
            Setting.SaveButtonEn = false;

            Reach.Call(dialog, "buttonSave_Click", null, EventArgs.Empty);

            DataTable table = dataBase.GetDataTable(db, "Measurer_Register");
            Assert.Equal(1, table.Rows.Count);
            // Columns DateTimes to PM_Unit; the gross weight (v7) has no column.
            string[] expected = new[] { v[0], v[1], "A01", "Alice Chen", v[2], v[3], v[6], v[8], v[9], v[10], v[11], v[12], v[13], v[14], "1990/05/17", v[15] }.Concat(v.Skip(16)).ToArray();
            // The first column is skipped. v4 and v5 give way to the entered ID and name, the
            // birthday goes in just before v15, and v16 to v49 fill the remaining 34 of the 50
            // places.
            Assert.Equal(expected, table.Rows[0].ItemArray.Skip(1).Take(50).Select(o => o.ToString()).ToArray());
            Assert.Equal(new[] { "A01", "Alice Chen", "1990/05/17" }, new[] { UserInfo.UserID, UserInfo.UserName, UserInfo.Birthday });
            // Save turns SaveButtonEn back on, which is why the test cleared it beforehand.
            Assert.True(Setting.SaveButtonEn);
        }

        [Theory]
        [InlineData("", 3)]
        [InlineData("Search ID/Name", 3)]
        [InlineData("B02", 1)]
        [InlineData("lic", 1)]
        [InlineData("nobody", 0)]
        public void SearchListsTheMatchingRows(string text, int rows)
        {
            Save("A01", "Alice Chen");
            Save("B02", "Bob Lin");
            Save("C03", "Carol Wu");
            Form1 form = new Form1();
            // An unshown form has no BindingContext, and the grid fills its rows from bound data
            // only when it has one.
            form.BindingContext = new BindingContext();
            Reach.Control<TextBox>(form, "textBox1").Text = text;

            Reach.Call(form, "button4_Click", null, null);

            Assert.Equal(rows, Reach.Control<DataGridView>(form, "dataGridView1").RowCount);
            // button13 is enabled only when the search finds rows. Empty text and the placeholder
            // both list all three rows, B02 matches an ID, and lic matches part of a name.
            Assert.Equal(rows > 0, Reach.Control<Button>(form, "button13").Enabled);
        }
    }
}
