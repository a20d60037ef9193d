/*
 * Checks that starting the program creates the data folder, the SQLite database, its three tables
 * and one empty default CF row; that a second start keeps existing rows; and that inserting into
 * CF with only the folder present opens a form and leaves the database empty. The constructor
 * gives every test a new random temp folder. Query opens its own connection for each call and
 * returns one scalar as text.
 */
using Microsoft.Data.Sqlite;
using RDP_TEST3.ProjectClass;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace RDP_TEST3.Tests
{
    /// <summary>
    /// The start and the error path, each on its own fresh data folder. One class, so the tests
    /// that share Global's static settings never run in parallel.
    /// </summary>
    public class CreateTableTests
    {
        public CreateTableTests()
        {
            // A missing parent folder too: Create_Folder must make both.
            Global.defaultFileLocation = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "SCARGO");
            // The connection string points into this test's own folder, so Query sees only the
            // database that this test's run made.
            Global.JALVANIXConnection = "Data Source=" + Path.Combine(Global.defaultFileLocation, Global.databaseName);
        }

        private static string Query(string sql)
        {
            using (SqliteConnection con = new SqliteConnection(Global.JALVANIXConnection))
            {
                con.Open();
                SqliteCommand cmd = con.CreateCommand();
                cmd.CommandText = sql;
                // The null-conditional call turns a null scalar into a null string instead of
                // throwing.
                return cmd.ExecuteScalar()?.ToString();
            }
        }

        [Fact]
        public void Start_MakesFolderDatabaseTablesAndOneDefaultRow()
        {
            Program.Main();

            Assert.True(File.Exists(Path.Combine(Global.defaultFileLocation, Global.databaseName)));
            Assert.Equal("CF,CUST,TName", Query("select group_concat(name) from (select name from sqlite_master where type = 'table' order by name)"));
            // The result "K|1" means there is exactly one row and its C_ID is K.
            Assert.Equal("K|1", Query("select C_ID || '|' || count(*) from CF"));
            // coalesce is null only when all seven columns are null, so 0 means the default row
            // holds nothing but its ID.
            Assert.Equal("0", Query("select count(*) from CF where coalesce(C_COMPANY, C_DOMAIN, C_USERID, C_PASS, C_PASSEN, C_LOCATION, C_SAVE) is not null"));
        }

        [Fact]
        public void SecondStart_KeepsRowsAndAddsNoSecondDefaultRow()
        {
            Program.Main();
            // Both inserts run in one command, and the second Main must leave these rows in place.
            Query("insert into CUST (C_Name) values ('a'); insert into TName (Name) values ('b')");

            Program.Main();

            Assert.Equal("1", Query("select count(*) from CF"));
            Assert.Equal("a|b", Query("select (select group_concat(C_Name) from CUST) || '|' || (select group_concat(Name) from TName)"));
        }

        [Fact]
        public void InsertCF_WithoutTableCF_ShowsErrorAndInsertsNothing()
        {
            CreateTable.Create_Folder();
            bool shown = false;
            // The timer ticks while Insert_CF is still running, closes the first open form, and
            // records that one appeared.
            Timer timer = new Timer { Interval = 500 };
            timer.Tick += (s, e) =>
            {
                if (Application.OpenForms.Count > 0)
                {
                    shown = true;
                    Application.OpenForms[0].Close();
                    timer.Stop();
                }
            };
            timer.Start();

            CreateTable.Insert_CF();

            Assert.True(shown);
            // A count of zero in sqlite_master means no table exists, so Insert_CF created
            // nothing.
            Assert.Equal("0", Query("select count(*) from sqlite_master"));
        }
    }
}
