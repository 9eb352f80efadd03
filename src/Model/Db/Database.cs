using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;
using Npgsql;
using ValneTix.Common;

namespace ValneTix.Model.Db
{
    /// <summary>
    /// The database file: one SQLite file that holds every tournament and the shared people,
    /// clubs, divisions, countries, authorities and referees. A new file is made from the
    /// embedded schema script; an existing one must carry this program's schema version in its
    /// DatabaseInfo table. In server mode the same tables are in a database on a PostgreSQL
    /// server, shared by several programs (OpenServer).
    /// </summary>
    public class Database
    {
        /// <summary>
        /// The schema version this program reads and writes.
        /// </summary>
        public const int kSchemaVersion = 1;

        private const string kSchemaResource = "ValneTix.Model.Db.Schema.sql";

        /// <summary>
        /// The line in the schema script after which the shipped data begins.
        /// </summary>
        private const string kShippedDataMarker = "-- [ShippedData]";

        private const int kDefaultServerPort = 5432;

        private static Database s_current;

        private readonly string m_fileName;

        /// <summary>
        /// The connection string of the database server; null for a file.
        /// </summary>
        private readonly string m_serverConnStr;

        /// <summary>
        /// Set once the file has been opened and checked: a connection that fails after that is a
        /// lost connection, not a file that cannot be opened.
        /// </summary>
        private bool m_opened;

        private Database(string fileName)
        {
            m_fileName = fileName;
        }

        private Database(string serverName, string connStr)
        {
            m_fileName = serverName;
            m_serverConnStr = connStr;
        }

        /// <summary>
        /// True when the database is on a server rather than in a file.
        /// </summary>
        public bool IsServer
        {
            get { return m_serverConnStr != null; }
        }

        /// <summary>
        /// The database the program has open.
        /// </summary>
        public static Database Current
        {
            get { return s_current; }
        }

        public string FileName
        {
            get { return m_fileName; }
        }

        /// <summary>
        /// Opens the database file, making it from the schema script when it does not exist yet
        /// (created is then true), and makes it the current database.
        /// </summary>
        public static Database Open(string fileName, out bool created)
        {
            created = !File.Exists(fileName);
            Database db = new Database(fileName);
            if (created)
            {
                string dir = Path.GetDirectoryName(Path.GetFullPath(fileName));
                Directory.CreateDirectory(dir);
                try
                {
                    db.RunScript(LoadSchemaScript());
                }
                catch
                {
                    // A half-made file would fail as DbNotInitialized at every later start.
                    File.Delete(fileName);
                    throw;
                }
            }
            db.CheckVersion();
            db.m_opened = true;
            s_current = db;
            return db;
        }

        /// <summary>
        /// Opens the database dbName on the PostgreSQL server serverName ("host" or "host:port"),
        /// making its tables from the schema script when it has none yet (created is then true),
        /// and makes it the current database. A wrong login raises DbLogonFailure, a server that
        /// does not answer DbServerConnection.
        /// </summary>
        public static Database OpenServer(string serverName, string userName, string password, string dbName, out bool created)
        {
            Database db = new Database(serverName, GetServerConnectionString(serverName, userName, password, dbName));
            created = false;
            using (IDbConnection conn = db.CreateConnection(false))
            {
                IDbCommand cmd = conn.CreateCommand();
                cmd.CommandText = db.CountDatabaseInfoSql;
                created = Convert.ToInt32(ExecuteScalar(cmd)) == 0;
            }
            if (created)
                db.RunScript(LoadSchemaScript());
            db.CheckVersion();
            db.m_opened = true;
            s_current = db;
            return db;
        }

        /// <summary>
        /// Tries a connection to the server with the login; raises FTDatabaseException with
        /// DbLogonFailure for a wrong user name or password and DbServerConnection when the server
        /// does not answer or has no database of that name (its administrator makes it; OpenServer
        /// makes the tables in it).
        /// </summary>
        public static void TestServerConnection(string serverName, string userName, string password, string dbName)
        {
            Database db = new Database(serverName, GetServerConnectionString(serverName, userName, password, dbName));
            db.CreateConnection(false).Dispose();
        }

        private static string GetServerConnectionString(string serverName, string userName, string password, string dbName)
        {
            string host = (serverName ?? "").Trim();
            int port = kDefaultServerPort;
            int colon = host.LastIndexOf(':');
            if (colon > 0)
            {
                if (!int.TryParse(host.Substring(colon + 1), out port) || port <= 0 || port > 65535)
                    throw new FTDatabaseException(FTErrorCode.DbServerConnection);
                host = host.Substring(0, colon);
            }
            if (host.Length == 0)
                throw new FTDatabaseException(FTErrorCode.DbServerConnection);
            NpgsqlConnectionStringBuilder csb = new NpgsqlConnectionStringBuilder();
            csb.Host = host;
            csb.Port = port;
            csb.Username = userName;
            csb.Password = password;
            csb.Database = dbName;
            csb.Timeout = 5;
            return csb.ConnectionString;
        }

        /// <summary>
        /// An open connection to the file; the caller disposes it. Foreign keys are enforced. Once
        /// the database is open, a connection that cannot be made (the file or its drive is gone)
        /// raises DbConnectionLost.
        /// </summary>
        public IDbConnection CreateConnection()
        {
            return CreateConnection(true);
        }

        private IDbConnection CreateConnection(bool mustExist)
        {
            if (IsServer)
                return CreateServerConnection();
            // Mono.Data.Sqlite ignores a "Foreign Keys" keyword, so the pragma is set on each
            // connection; FailIfMissing keeps a vanished file from being made again empty.
            string connStr = string.Format("Data Source={0};Version=3;FailIfMissing={1}", m_fileName, mustExist ? "True" : "False");
            SqliteConnection conn = new SqliteConnection(connStr);
            try
            {
                conn.Open();
                using (IDbCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = "PRAGMA foreign_keys = ON";
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                conn.Dispose();
                if (m_opened)
                    throw new FTDatabaseException(FTErrorCode.DbConnectionLost, ex);
                throw TranslateException(ex);
            }
            return conn;
        }

        private IDbConnection CreateServerConnection()
        {
            NpgsqlConnection conn = new NpgsqlConnection(m_serverConnStr);
            try
            {
                conn.Open();
            }
            catch (Exception ex)
            {
                conn.Dispose();
                FTDatabaseException ftEx = TranslateException(ex);
                if (ftEx.ErrorCode == FTErrorCode.DbLogonFailure)
                    throw ftEx;
                if (m_opened)
                    throw new FTDatabaseException(FTErrorCode.DbConnectionLost, ex);
                throw new FTDatabaseException(FTErrorCode.DbServerConnection, ex);
            }
            return conn;
        }

        /// <summary>
        /// Deletes every tournament, person, club, referee... (every row of every table the schema
        /// script makes) and puts back exactly the data that ships with the program, in one
        /// transaction. Units of work opened before hold stale objects: dispose them.
        /// </summary>
        public void Reset()
        {
            string script = LoadSchemaScript();
            List<string> tables = GetTableNames(script);
            try
            {
                using (IDbConnection conn = CreateConnection())
                using (IDbTransaction tx = conn.BeginTransaction())
                {
                    for (int i = tables.Count - 1; i >= 0; i--)
                    {
                        if (string.Equals(tables[i], "DatabaseInfo", StringComparison.OrdinalIgnoreCase))
                            continue;
                        Execute(conn, tx, "DELETE FROM " + tables[i]);
                    }
                    Execute(conn, tx, GetShippedDataScript(script));
                    tx.Commit();
                }
            }
            catch (Exception ex)
            {
                throw TranslateException(ex);
            }
        }

        /// <summary>
        /// The tables the schema script makes, in the order it makes them (parents first).
        /// </summary>
        internal static List<string> GetTableNames(string script)
        {
            List<string> tables = new List<string>();
            foreach (Match m in Regex.Matches(script, @"^\s*CREATE\s+TABLE\s+(\w+)", RegexOptions.IgnoreCase | RegexOptions.Multiline))
                tables.Add(m.Groups[1].Value);
            return tables;
        }

        private static string GetShippedDataScript(string script)
        {
            int pos = script.IndexOf(kShippedDataMarker, StringComparison.Ordinal);
            if (pos < 0)
                throw new FTDatabaseException(FTErrorCode.DbScriptResourceNotFound);
            return script.Substring(pos);
        }

        private static void Execute(IDbConnection conn, IDbTransaction tx, string sql)
        {
            using (IDbCommand cmd = conn.CreateCommand())
            {
                cmd.Transaction = tx;
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Maps a provider error to the program's database error: a locked or busy file, a lost
        /// connection, or a file that cannot be opened.
        /// </summary>
        public static FTDatabaseException TranslateException(Exception ex)
        {
            FTDatabaseException ftEx = ex as FTDatabaseException;
            if (ftEx != null)
                return ftEx;

            // A server's error: a refused login, a deadlock or failed serialization between two
            // programs (a conflict like a changed row), a server shut down or a broken connection.
            PostgresException pgEx = ex as PostgresException;
            if (pgEx != null)
            {
                if (pgEx.SqlState == "28P01" || pgEx.SqlState == "28000")
                    return new FTDatabaseException(FTErrorCode.DbLogonFailure, ex);
                if (pgEx.SqlState == "40001" || pgEx.SqlState == "40P01")
                    return new FTDatabaseException(FTErrorCode.DbOptimisticConcurrency, ex);
                if (pgEx.SqlState.StartsWith("08") || pgEx.SqlState.StartsWith("57P"))
                    return new FTDatabaseException(FTErrorCode.DbConnectionLost, ex);
                return new FTDatabaseException(FTErrorCode.DbServerConnection, ex);
            }
            if (ex is NpgsqlException)
                return new FTDatabaseException(FTErrorCode.DbConnectionLost, ex);

            SqliteException sqlEx = ex as SqliteException;
            if (sqlEx != null)
            {
                switch (sqlEx.ErrorCode)
                {
                    case SQLiteErrorCode.Busy:
                    case SQLiteErrorCode.Locked:
                        return new FTDatabaseException(FTErrorCode.DbFileInUse, ex);
                    case SQLiteErrorCode.CantOpen:
                    case SQLiteErrorCode.NotADatabase:
                    case SQLiteErrorCode.Corrupt:
                        return new FTDatabaseException(FTErrorCode.DbFileConnection, ex);
                }
            }
            if (ex is IOException || ex is ObjectDisposedException || ex is InvalidOperationException)
                return new FTDatabaseException(FTErrorCode.DbConnectionLost, ex);
            return new FTDatabaseException(FTErrorCode.DbFileConnection, ex);
        }

        private static string LoadSchemaScript()
        {
            using (Stream stream = typeof(Database).Assembly.GetManifestResourceStream(kSchemaResource))
            {
                if (stream == null)
                    throw new FTDatabaseException(FTErrorCode.DbScriptResourceNotFound);
                using (StreamReader reader = new StreamReader(stream))
                    return reader.ReadToEnd();
            }
        }

        private void RunScript(string script)
        {
            using (IDbConnection conn = CreateConnection(false))
            using (IDbTransaction tx = conn.BeginTransaction())
            {
                IDbCommand cmd = conn.CreateCommand();
                cmd.Transaction = tx;
                cmd.CommandText = script;
                cmd.ExecuteNonQuery();

                cmd = conn.CreateCommand();
                cmd.Transaction = tx;
                cmd.CommandText = "INSERT INTO DatabaseInfo (Version) VALUES (@version)";
                IDbDataParameter param = cmd.CreateParameter();
                param.ParameterName = "@version";
                param.Value = kSchemaVersion;
                cmd.Parameters.Add(param);
                cmd.ExecuteNonQuery();
                tx.Commit();
            }
        }

        /// <summary>
        /// The query that counts the DatabaseInfo tables (1 once the schema script has run).
        /// </summary>
        private string CountDatabaseInfoSql
        {
            get
            {
                return IsServer
                    ? "SELECT COUNT(*) FROM information_schema.tables WHERE table_schema = current_schema() AND table_name = 'databaseinfo'"
                    : "SELECT COUNT(*) FROM sqlite_master WHERE type = 'table' AND name = 'DatabaseInfo'";
            }
        }

        private void CheckVersion()
        {
            using (IDbConnection conn = CreateConnection())
            {
                IDbCommand cmd = conn.CreateCommand();
                cmd.CommandText = CountDatabaseInfoSql;
                if (Convert.ToInt32(ExecuteScalar(cmd)) == 0)
                    throw new FTDatabaseException(FTErrorCode.DbNotInitialized);

                cmd = conn.CreateCommand();
                cmd.CommandText = "SELECT MAX(Version) FROM DatabaseInfo";
                object version = ExecuteScalar(cmd);
                if (version == null || version == DBNull.Value)
                    throw new FTDatabaseException(FTErrorCode.DbDatabaseInfoMissing);

                int dbVersion = Convert.ToInt32(version);
                if (dbVersion > kSchemaVersion)
                    throw new FTDatabaseException(FTErrorCode.DbOldCode);
                if (dbVersion < kSchemaVersion)
                    throw new FTDatabaseException(FTErrorCode.DbOldDatabase);
            }
        }

        private static object ExecuteScalar(IDbCommand cmd)
        {
            try
            {
                return cmd.ExecuteScalar();
            }
            catch (Exception ex)
            {
                throw TranslateException(ex);
            }
        }
    }
}
