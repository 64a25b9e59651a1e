/*
 * Wraps a Jet OLE DB connection to a database file for read queries. The connection string, the
 * connection and a single shared command are created on first use and cached in fields. Reaching
 * the command opens the connection, and each query reuses that command with new text. CloseConn
 * closes and drops the cached objects. Assigning a new path closes the old ones first, so the next
 * query is built against the new file.
 */
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace DataBase
{
    public class Access97DB
    {
        string _dataBasePath = "";
        OleDbConnection _connection;
        string _connectionString;
        OleDbCommand _command;
        /// <summary>
        /// Set while CloseConn runs so that its reset of DataBasePath does not call CloseConn again
        /// from the setter.
        /// </summary>
        bool _closing;

        string DataBasePath
        {
            get { return _dataBasePath; }
            set
            {
                // The path starts empty, so the constructor's first assignment closes nothing;
                // later assignments tear down the cached string, connection and command before
                // switching files.
                if (!_closing && _dataBasePath != null && _dataBasePath != string.Empty)
                {
                    CloseConn();
                }

                _dataBasePath = value;
            }
        }
        string ConnectionString
        {
            get
            {
                // Built once from the path and cached; CloseConn clears it so the next read
                // rebuilds it from the new path.
                if (_connectionString == null || _connectionString == "")
                {
                    if (DataBasePath != null && DataBasePath != "")
                    {
                        _connectionString = @"PROVIDER=microsoft.jet.oledb.4.0; Data Source="
                                             + DataBasePath + @"; Jet OLEDB:Database Password = DB_PASSWORD_PLACEHOLDER";
                    }
                }
                return _connectionString;
            }
            set
            {
                _connectionString = value;
            }
        }
        OleDbConnection Connection
        {
            get
            {
                if (_connection == null)
                {
                    _connection = new OleDbConnection(ConnectionString);
                }
                // Reopens a connection that is closed or was never opened, so every access returns
                // an open connection.
                if (_connection.State != ConnectionState.Open)
                {
                    _connection.Open();
                }
                return _connection;
            }
            set
            {
                _connection = value;
            }
        }
        OleDbCommand Command
        {
            get
            {
                if (_command == null)
                {
                    _command = new OleDbCommand(@"", Connection);
                }
                return _command;
            }
            set
            {
                _command = value;
            }
        }

        public Access97DB(string DataBasePath)
        {
            this.DataBasePath = DataBasePath;
        }

        public void CloseConn()
        {
            _closing = true;

            //Proveri da li je otvorena konekcija
            if (_connection != null && _connection.State != ConnectionState.Closed)
            {
                //Zatvori konekciju
                _connection.Close();
            }
            //Oslobodi resurse
            _connection = null;
            Command = null;
            ConnectionString = null;
            DataBasePath = null;
            _closing = false;
        }

        public OleDbDataReader GetDataReader(string sqlQuery)
        {
            Command.CommandText = sqlQuery;
            return Command.ExecuteReader();
        }
        public DataTable GetDataTable(string sqlQuery)
        {
            DataTable table = new DataTable();
            table.Load(GetDataReader(sqlQuery));
            return table;
        }

    }
}
