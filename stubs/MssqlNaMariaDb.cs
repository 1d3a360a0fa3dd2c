// Stand-in for SQL Server's client: a DbProviderFactory that hands the windows' T-SQL to MariaDB
// (started in its MSSQL mode by stubs/start-bazy.sh) through MySqlConnector. It changes one thing
// in the text: T-SQL ends a line at "--" followed by anything, MariaDB only at "-- ", so a space
// goes after each "--". All else is handed on unchanged.
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace Stubs
{
    public class MssqlNaMariaDbFactory : DbProviderFactory
    {
        /// <summary>
        /// Only CreateConnection is overridden, so this factory's CreateCommand, CreateParameter,
        /// CreateDataAdapter and the other Create methods keep DbProviderFactory's defaults and
        /// return null, whereas SQL Server's SqlClientFactory returns its own objects from them.
        /// </summary>
        public static readonly MssqlNaMariaDbFactory Instance = new MssqlNaMariaDbFactory();

        public override DbConnection CreateConnection()
        {
            return new MssqlNaMariaDbConnection();
        }
    }

    public class MssqlNaMariaDbConnection : DbConnection
    {
        readonly MySqlConnection m_Polaczenie = new MySqlConnection();

        public override string ConnectionString
        {
            get { return m_Polaczenie.ConnectionString; }
            set { m_Polaczenie.ConnectionString = value; }
        }

        public override string Database => m_Polaczenie.Database;
        public override string DataSource => m_Polaczenie.DataSource;
        public override string ServerVersion => m_Polaczenie.ServerVersion;
        public override ConnectionState State => m_Polaczenie.State;

        public override void ChangeDatabase(string databaseName) => m_Polaczenie.ChangeDatabase(databaseName);
        public override void Open() => m_Polaczenie.Open();
        public override void Close() => m_Polaczenie.Close();

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return m_Polaczenie.BeginTransaction(isolationLevel);
        }

        protected override DbCommand CreateDbCommand()
        {
            return new MssqlNaMariaDbCommand(m_Polaczenie.CreateCommand());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_Polaczenie.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    public class MssqlNaMariaDbCommand : DbCommand
    {
        static readonly Regex s_Komentarz = new Regex(@"--(?!\s)");
        readonly MySqlCommand m_Polecenie;

        public MssqlNaMariaDbCommand(MySqlCommand Polecenie)
        {
            m_Polecenie = Polecenie;
        }

        public override string CommandText
        {
            get { return m_Polecenie.CommandText; }
            set { m_Polecenie.CommandText = value == null ? null : s_Komentarz.Replace(value, "-- "); }
        }

        public override int CommandTimeout
        {
            get { return m_Polecenie.CommandTimeout; }
            set { m_Polecenie.CommandTimeout = value; }
        }

        public override CommandType CommandType
        {
            get { return m_Polecenie.CommandType; }
            set { m_Polecenie.CommandType = value; }
        }

        public override bool DesignTimeVisible
        {
            get { return m_Polecenie.DesignTimeVisible; }
            set { m_Polecenie.DesignTimeVisible = value; }
        }

        public override UpdateRowSource UpdatedRowSource
        {
            get { return m_Polecenie.UpdatedRowSource; }
            set { m_Polecenie.UpdatedRowSource = value; }
        }

        /// <summary>
        /// The getter gives the MySqlConnection inside, not the MssqlNaMariaDbConnection whose
        /// CreateCommand made this command, and the setter takes only a MySqlConnection; SQL
        /// Server's SqlCommand gives back and takes its own SqlConnection.
        /// </summary>
        protected override DbConnection DbConnection
        {
            get { return m_Polecenie.Connection; }
            set { m_Polecenie.Connection = (MySqlConnection)value; }
        }

        protected override DbParameterCollection DbParameterCollection => m_Polecenie.Parameters;

        protected override DbTransaction DbTransaction
        {
            get { return m_Polecenie.Transaction; }
            set { m_Polecenie.Transaction = (MySqlTransaction)value; }
        }

        public override void Cancel() => m_Polecenie.Cancel();
        public override int ExecuteNonQuery() => m_Polecenie.ExecuteNonQuery();
        public override object ExecuteScalar() => m_Polecenie.ExecuteScalar();
        public override void Prepare() => m_Polecenie.Prepare();
        protected override DbParameter CreateDbParameter() => m_Polecenie.CreateParameter();

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return m_Polecenie.ExecuteReader(behavior);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_Polecenie.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
