// Stand-in for SQL Server, the host database, which these machines lack: an ADO.NET provider that hands
// LINQ to SQL's T-SQL to SQLite (Mono.Data.Sqlite) after rewriting what SQLite does not speak, and a
// command that creates a database from the application's T-SQL scripts:
//   mono SqlServerStandIn.exe <database file> <script.sql>...
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    public sealed class SqlClientFactory : DbProviderFactory
    {
        public static readonly SqlClientFactory Instance = new SqlClientFactory();

        public override DbConnection CreateConnection() { return new StandInConnection(); }

        public override DbCommand CreateCommand() { return new StandInCommand(); }

        /// <summary>
        /// Gives a SqliteParameter where System.Data.SqlClient's factory gives a SqlParameter, so
        /// SQL Server-only settings such as SqlDbType are not available on what comes back.
        /// </summary>
        public override DbParameter CreateParameter() { return new SqliteParameter(); }
    }

    public sealed class StandInConnection : DbConnection
    {
        internal readonly SqliteConnection Inner = new SqliteConnection();

        /// <summary>|DataDirectory| is the folder that the host names, App_Data in a web application.</summary>
        public override string ConnectionString
        {
            get { return Inner.ConnectionString; }
            set
            {
                string dataDirectory = AppDomain.CurrentDomain.GetData("DataDirectory") as string ?? ".";
                Inner.ConnectionString = (value ?? "").Replace("|DataDirectory|", dataDirectory + Path.DirectorySeparatorChar);
            }
        }

        public override string Database { get { return Inner.Database; } }

        public override string DataSource { get { return Inner.DataSource; } }

        /// <summary>SQL Server 2008's version, so that LINQ to SQL writes its 2008 dialect.</summary>
        public override string ServerVersion { get { return "10.50.0000"; } }

        public override ConnectionState State { get { return Inner.State; } }

        public override void ChangeDatabase(string databaseName) { Inner.ChangeDatabase(databaseName); }

        /// <summary>Opens the file with its foreign keys enforced, as SQL Server enforces REFERENCES.</summary>
        public override void Open()
        {
            Inner.Open();
            using (var pragma = new SqliteCommand("PRAGMA foreign_keys = ON", Inner))
                pragma.ExecuteNonQuery();
        }

        public override void Close() { Inner.Close(); }

        /// <summary>
        /// Unlike SqlConnection, which begins the transaction at the level asked for, any level
        /// other than Serializable runs as ReadCommitted here, so a Snapshot or RepeatableRead
        /// request gets ReadCommitted.
        /// </summary>
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            // SQLite takes only ReadCommitted or Serializable.
            if (isolationLevel != IsolationLevel.Serializable)
                isolationLevel = IsolationLevel.ReadCommitted;
            return new StandInTransaction(this, Inner.BeginTransaction(isolationLevel));
        }

        protected override DbCommand CreateDbCommand() { return new StandInCommand { Connection = this }; }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Inner.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// SQL Server's LOWER, which lowers every letter; SQLite's own lowers only ASCII. Mono.Data.Sqlite finds the
    /// SqliteFunction classes of the loaded assemblies by their attribute and binds them to every connection it opens.
    /// </summary>
    [SqliteFunction(Name = "LOWER", Arguments = 1, FuncType = FunctionType.Scalar)]
    public sealed class Lower : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            string text = args[0] as string;
            return text == null ? args[0] : text.ToLowerInvariant();
        }
    }

    /// <summary>SQL Server's UPPER, which raises every letter; SQLite's own raises only ASCII.</summary>
    [SqliteFunction(Name = "UPPER", Arguments = 1, FuncType = FunctionType.Scalar)]
    public sealed class Upper : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            string text = args[0] as string;
            return text == null ? args[0] : text.ToUpperInvariant();
        }
    }

    public sealed class StandInTransaction : DbTransaction
    {
        private readonly StandInConnection connection;
        internal readonly DbTransaction Inner;

        internal StandInTransaction(StandInConnection connection, DbTransaction inner)
        {
            this.connection = connection;
            Inner = inner;
        }

        protected override DbConnection DbConnection { get { return connection; } }

        public override IsolationLevel IsolationLevel { get { return Inner.IsolationLevel; } }

        public override void Commit() { Inner.Commit(); }

        public override void Rollback() { Inner.Rollback(); }
    }

    public sealed class StandInCommand : DbCommand
    {
        private readonly SqliteCommand inner = new SqliteCommand();
        private StandInConnection connection;
        private StandInTransaction transaction;

        public override string CommandText { get; set; }

        public override int CommandTimeout { get { return inner.CommandTimeout; } set { inner.CommandTimeout = value; } }

        public override CommandType CommandType { get { return inner.CommandType; } set { inner.CommandType = value; } }

        public override bool DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource { get { return inner.UpdatedRowSource; } set { inner.UpdatedRowSource = value; } }

        protected override DbConnection DbConnection
        {
            get { return connection; }
            set
            {
                connection = (StandInConnection)value;
                inner.Connection = connection == null ? null : connection.Inner;
            }
        }

        protected override DbParameterCollection DbParameterCollection { get { return inner.Parameters; } }

        protected override DbTransaction DbTransaction
        {
            get { return transaction; }
            set
            {
                transaction = (StandInTransaction)value;
                inner.Transaction = transaction == null ? null : (SqliteTransaction)transaction.Inner;
            }
        }

        public override void Cancel() { inner.Cancel(); }

        protected override DbParameter CreateDbParameter() { return inner.CreateParameter(); }

        /// <summary>
        /// An empty body: SqlCommand.Prepare creates a prepared version of the command on the
        /// server, but here nothing is prepared and each Execute call hands over the text anew.
        /// </summary>
        public override void Prepare() { }

        private SqliteCommand Rewritten()
        {
            // Unlike SqlCommand, the text reaches the database only after TSql.ToSqlite rewrites
            // it, and this happens again on every execution; CommandText still reads back the
            // T-SQL as it was set.
            inner.CommandText = TSql.ToSqlite(CommandText);
            return inner;
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return Rewritten().ExecuteReader(behavior); }

        public override int ExecuteNonQuery() { return Rewritten().ExecuteNonQuery(); }

        public override object ExecuteScalar() { return Rewritten().ExecuteScalar(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                inner.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Rewrites the T-SQL that LINQ to SQL and the application's scripts write into SQLite's dialect.
    /// </summary>
    public static class TSql
    {
        public static string ToSqlite(string sql)
        {
            sql = sql.Replace("[dbo].", "").Replace("dbo.", "");
            sql = Regex.Replace(sql, @"(\r?\n)[ \t]*\r?\n\s*", ";$1");
            sql = sql.Replace("SCOPE_IDENTITY()", "last_insert_rowid()").Replace("@@ROWCOUNT", "changes()");
            sql = RewriteConvert(sql);
            return RewriteTop(sql);
        }

        /// <summary>CONVERT(type,x) becomes CAST(x AS type).</summary>
        private static string RewriteConvert(string sql)
        {
            Match m;
            while ((m = Regex.Match(sql, @"\bCONVERT\((\w+(?:\(\d+\))?),", RegexOptions.IgnoreCase)).Success)
            {
                int close = ClosingParen(sql, m.Index + m.Length);
                string value = sql.Substring(m.Index + m.Length, close - m.Index - m.Length);
                string type = m.Groups[1].Value.Equals("Int", StringComparison.OrdinalIgnoreCase) ? "INTEGER" : m.Groups[1].Value;
                sql = sql.Substring(0, m.Index) + "CAST(" + value + " AS " + type + ")" + sql.Substring(close + 1);
            }
            return sql;
        }

        /// <summary>SELECT TOP (n) ... becomes SELECT ... LIMIT n at the end of that same SELECT.</summary>
        private static string RewriteTop(string sql)
        {
            MatchCollection tops = Regex.Matches(sql, @"SELECT\s+TOP\s*\(?\s*(\d+)\s*\)?\s", RegexOptions.IgnoreCase);
            for (int i = tops.Count - 1; i >= 0; i--)
            {
                Match m = tops[i];
                int end = EndOfSelect(sql, m.Index + m.Length);
                sql = sql.Substring(0, end) + " LIMIT " + m.Groups[1].Value + sql.Substring(end);
                sql = sql.Substring(0, m.Index) + "SELECT " + sql.Substring(m.Index + m.Length);
            }
            return sql;
        }

        private static int EndOfSelect(string sql, int from)
        {
            int depth = 0;
            for (int i = from; i < sql.Length; i++)
            {
                char c = sql[i];
                if (c == '(') depth++;
                else if (c == ')' && depth-- == 0) return i;
                else if (c == ';' && depth == 0) return i;
                else if (c == '\'') i = sql.IndexOf('\'', i + 1);
            }
            return sql.Length;
        }

        private static int ClosingParen(string sql, int from)
        {
            int end = EndOfSelect(sql, from);
            if (end >= sql.Length || sql[end] != ')')
                throw new ArgumentException("Unbalanced parentheses in: " + sql);
            return end;
        }

        /// <summary>
        /// Turns a script's identity keys, Unicode literals (N'...') and binary literals (0x...) into SQLite's
        /// own, then rewrites it as a query.
        /// </summary>
        public static string ScriptToSqlite(string batch)
        {
            batch = Regex.Replace(batch, @"\bN'", "'");
            batch = Regex.Replace(batch, @"\b0x([0-9A-Fa-f]+)", "X'$1'");
            batch = Regex.Replace(batch, @"\bINT\s+(NOT\s+NULL\s+)?IDENTITY\s*\(\s*1\s*,\s*1\s*\)(\s+NOT\s+NULL)?\s+PRIMARY\s+KEY", "INTEGER PRIMARY KEY AUTOINCREMENT", RegexOptions.IgnoreCase);
            return ToSqlite(batch);
        }
    }

    public static class Program
    {
        /// <summary>Creates the database file from the T-SQL scripts, batch by batch (GO lines end a batch).</summary>
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: SqlServerStandIn.exe <database file> <script.sql>...");
                return 2;
            }
            using (var connection = new SqliteConnection("Data Source=" + args[0]))
            {
                connection.Open();
                for (int i = 1; i < args.Length; i++)
                {
                    foreach (string batch in Regex.Split(File.ReadAllText(args[i], Encoding.UTF8), @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                    {
                        if (batch.Trim().Length == 0)
                            continue;
                        using (var command = connection.CreateCommand())
                        {
                            command.CommandText = TSql.ScriptToSqlite(batch);
                            command.ExecuteNonQuery();
                        }
                    }
                }
            }
            return 0;
        }
    }
}
