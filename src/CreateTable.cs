/*
 * Prepares local SQLite storage by creating the data folder, creating the CF, CUST and TName
 * tables when absent, and seeding CF with one row whose C_ID is 'K'. Each method opens its own
 * connection from Global.JALVANIXConnection, runs its statement, and closes the connection, so no
 * state is shared between calls. Exceptions are caught and shown in a message box rather than
 * rethrown, so callers always return normally. CreateTableAll runs only the folder and CF steps;
 * Create_Cust, Create_TName and Insert_CF are called separately, and Insert_CF needs CF to exist
 * first.
 */
using Microsoft.Data.Sqlite;
using System;
using System.Data.Common;
using System.IO;
using System.Windows.Forms;

namespace RDP_TEST3.ProjectClass
{
    /// <summary>
    /// KGYLDATA
    ///      -> SCARGO
    ///         -> jalvanixDB.db
    /// SQLite 데이터베이스 테이블 생성 클래스
    /// </summary>
    internal class CreateTable
    {
        /// <summary>
        /// 폴더 및 테이블 생성
        /// </summary>
        public static void CreateTableAll()
        {
            // C:\KGYLDATA 폴더 생성
            Create_Folder();

            // SQLite DB CF 테이블 생성
            Create_CF();
        }
        /// <summary>
        /// Private Folder
        /// </summary>
        public static void Create_Folder()
        {
            // The database file path is built from this folder, so the folder should exist before
            // any connection opens.
            if (!Directory.Exists(Global.defaultFileLocation))
            {
                // CreateDirectory also creates every missing parent, so C:\KGYLDATA and JALVANIX
                // appear in this one call when absent.
                Directory.CreateDirectory(Global.defaultFileLocation);
            }
        }

        /// <summary>
        /// CF 설정 테이블 생성
        /// C_USERID = 아이디
        /// C_PASS = 비밀번호
        /// C_LOCATION = 서버 주소
        /// C_SAVE = 비밀번호 저장 유무 (세이브)
        /// </summary>
        public static void Create_CF()
        {
            // A failure here only shows its message, so CreateTableAll still continues and returns
            // as if the table were created.
            try
            {
                // The using block disposes the connection even when opening or executing throws,
                // because the explicit Dispose and Close below run only on success.
                using (SqliteConnection con = new SqliteConnection(Global.JALVANIXConnection))
                {
                    //SQLite Connection Open
                    con.Open();

                    //Command 생성
                    SqliteCommand cmd = con.CreateCommand();

                    //CF 테이블 생성
                    cmd.CommandText = @"
                        Create table if not exists CF ( 
                        C_ID nvarchar(1),
                        C_COMPANY nvarchar(20),
                        C_DOMAIN nvarchar(100),
                        C_USERID nvarchar(100),
                        C_PASS nvarchar(50),
                        C_PASSEN nvarchar(500),
                        C_LOCATION varchar(100), 
                        C_SAVE int )
                    ";

                    //SQLite 쿼리문 실행
                    cmd.ExecuteNonQuery();
                    cmd.Dispose();

                    //Connection Close
                    con.Close();
                }
            }
            catch (Exception ex1)
            {
                MessageBox.Show(ex1.Message);
            }
        }
        /// <summary>
        /// Builds the CUST table in the same way as Create_CF, typing the command as DbCommand,
        /// which still exposes CommandText and ExecuteNonQuery.
        /// </summary>
        public static void Create_Cust()
        {
            try
            {
                using (SqliteConnection con = new SqliteConnection(Global.JALVANIXConnection))
                {
                    //SQLite Connection Open
                    con.Open();

                    //Command 생성
                    DbCommand cmd = con.CreateCommand();

                    //CUST 테이블 생성
                    cmd.CommandText = @"
                        Create table if not exists CUST ( 
                            C_Name nvarchar(100), 
                            C_ToEmail nvarchar(300), 
                            C_CCEmail nvarchar(300),
                            C_Onhand nvarchar(1), 
                            C_ISSQL nvarchar(1)) 
                        ";
                    //SQLite 쿼리문 실행
                    cmd.ExecuteNonQuery();
                    cmd.Dispose();

                    //Connection Close
                    con.Close();
                }
            }
            catch (Exception ex1)
            {
                MessageBox.Show(ex1.Message);
            }
        }
        /// <summary>
        /// Builds the TName table, holding a name and an integer NameSelect value, in the same
        /// pattern as the other table methods.
        /// </summary>
        public static void Create_TName()
        {
            try
            {
                using (SqliteConnection con = new SqliteConnection(Global.JALVANIXConnection))
                {
                    //SQLite Connection Open
                    con.Open();

                    //Command 생성
                    SqliteCommand cmd = con.CreateCommand();

                    //TName 테이블 생성
                    cmd.CommandText = @"
                        Create table if not exists TName ( 
                            Name nvarchar(100), NameSelect int)
                        ";

                    //SQLite 쿼리문 실행
                    cmd.ExecuteNonQuery();
                    cmd.Dispose();

                    //Connection Close
                    con.Close();
                }
            }
            catch (Exception ex1)
            {
                MessageBox.Show(ex1.Message);
            }
        }
        /// <summary>
        /// Adds the 'K' row to CF only when no row with that C_ID exists, so repeated calls leave
        /// one such row, with every other column null.
        /// </summary>
        public static void Insert_CF()
        {
            try
            {
                using (SqliteConnection con = new SqliteConnection(Global.JALVANIXConnection))
                {
                    //SQLite Connection Open
                    con.Open();

                    SqliteCommand cmd1 = con.CreateCommand();
                    cmd1.CommandText = @"
                        select * from CF
                        where C_ID = 'K'
                    ";
                    // The reader is disposed at the end of this block, after any insert has run.
                    using (DbDataReader dr = cmd1.ExecuteReader())
                    {
                        // Read returning false means the lookup matched no row, which is the only
                        // case that inserts.
                        if (dr.Read() == false)
                        {
                            //Command 생성
                            SqliteCommand cmd = con.CreateCommand();

                            //INSERT NODATA
                            cmd.CommandText = @"
                                INSERT INTO CF (C_ID)
                                VALUES (@ID)
                            ";
                            // Binds the same 'K' value that the lookup above compares against, so
                            // the check and the insert agree.
                            cmd.Parameters.AddWithValue("@ID", "K");
                            cmd.ExecuteNonQuery();
                            cmd.Dispose();
                        }
                    }
                    cmd1.Dispose();

                    //Connection Close
                    con.Close();
                }   // using End
            }
            catch (Exception ex1)
            {
                // A missing CF table makes the select throw, which ends here with a message and no
                // row inserted.
                MessageBox.Show(ex1.Message);
            }
        }
    }   // class end
}
