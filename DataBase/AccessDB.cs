/*
 * Manages a single SQLite connection to a database file and hands out new commands bound to it.
 * The connection is built on first use from the path, with synchronous writes off and UTF-16 text
 * encoding, and is reopened whenever it is not open. CloseConn closes it and clears the path, and
 * assigning a different path does the same before storing it.
 */
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace DataBase
{
    public class AccessDB
    {
        string _dataBasePath = "";
        SQLiteConnection _connection = null;
        /// <summary>
        /// Guards against CloseConn re-entering itself through the DataBasePath setter it calls.
        /// </summary>
        bool _closing;

        public string DataBasePath
        {
            get { return _dataBasePath; }
            set
            {
                if (!_closing && _dataBasePath != null && _dataBasePath != string.Empty)
                {
                    CloseConn();
                }

                _dataBasePath = value;
            }
        }

        SQLiteConnection Connection
        {
            get
            {
                if (_connection == null)
                {
                    var connectionStringBuilder = new SQLiteConnectionStringBuilder();
                    connectionStringBuilder.DataSource = DataBasePath;
                    connectionStringBuilder.SyncMode = SynchronizationModes.Off;
                    connectionStringBuilder.UseUTF16Encoding = true;
                    _connection = new SQLiteConnection(connectionStringBuilder.ConnectionString);
                }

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
        public AccessDB()
        {
            ;
        }
        public AccessDB(string DataBasePath)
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
            DataBasePath = null;
            _closing = false;
        }
        public SQLiteCommand GetNewCommand()
        {
            // Each call makes a separate command, but all of them share the one cached connection,
            // which is opened here if needed.
            return new SQLiteCommand(Connection);
        }

    }
}
