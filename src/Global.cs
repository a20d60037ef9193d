using System.IO;

namespace RDP_TEST3.ProjectClass
{
    /// <summary>
    /// Global 클래스 (전역 변수)
    /// </summary>
    internal class Global
    {
        public Global() { }

        /// <summary>
        /// Private File Location
        /// </summary>
        public static string defaultFileLocation = @"C:\KGYLDATA\JALVANIX\SCARGO";

        /// <summary>
        /// Private DB File Name 
        /// </summary>
        public static string databaseName = "jalvanixDB.db";

        /// <summary>
        /// JALVANIX Connection Sqlite
        /// Built once from defaultFileLocation and databaseName, which must
        /// stay declared before it. With these values it is Data
        /// Source=C:\KGYLDATA\JALVANIX\SCARGO\jalvanixDB.db, and later changes to either field
        /// leave it unchanged.
        /// </summary>
        public static string JALVANIXConnection = @"Data Source=" + Path.Combine(defaultFileLocation, databaseName);

        /// <summary>
        /// JALVANIX Data Log File Name Location
        /// </summary>
        public static string defaultLogLocation = @"C:\KGYLDATA\JALVANIX\WFBackNotify\logs";

        /// <summary>
        /// RDP 자동 실행 여부
        /// </summary>
        public static string AutoRun = "NO";

        /// <summary>
        /// JALVANIX 주소
        /// </summary>
        public static string JALVANIXAddress = "http://cloud.example/CUST/RDPCUSTOMER";
    }
}
