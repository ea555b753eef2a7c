/*
 * The database connection shared by the control: the host opens it once and hands the object to
 * Inicialize and RefeshView, while the SQL runs on the static connection. The connection string is
 * the ConnectionString setting of the host's configuration file.
 */
using System.Configuration;
using System.Data.Odbc;

namespace RenveNex
{
    public class ConnectToDb
    {
        public static OdbcConnection connection;

        public ConnectToDb()
        {
            connection = new OdbcConnection(ConfigurationManager.AppSettings["ConnectionString"]);
            connection.Open();
        }
    }
}
