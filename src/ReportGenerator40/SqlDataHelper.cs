using System.Data.SqlClient;
using System.Data;

namespace ReportGenerator40
{
    class SqlDataHelper
    {
        public static int SqlDbType
        {
            get;
            set;
        }

        public static string ConnectionString
        {
            get;
            set;
        }

        public static string User
        {
            get;
            set;
        }

        public static string Password
        {
            get;
            set;
        }

        public static bool WindowsAuthentication
        {
            get;
            set;
        }

        public static string CommandText
        {
            get;
            set;
        }

        public static object Connection
        {
            get;
            set;
        }
    }
}
