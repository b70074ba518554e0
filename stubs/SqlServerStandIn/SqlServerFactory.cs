// Stand-in for SQL Server, which cannot run here: a DbProviderFactory, registered in the config under
// the provider name "SqlServerStandIn" that the connection string names, that hands every command to SQLite
// (Mono's "Mono.Data.Sqlite" provider) after turning the T-SQL the project uses into SQLite.
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;

namespace SqlServerStandIn {
	public sealed class SqlServerFactory : DbProviderFactory {
		public static readonly SqlServerFactory Instance = new SqlServerFactory();
		static DbProviderFactory Sqlite => DbProviderFactories.GetFactory("Mono.Data.Sqlite");

		public override DbConnection CreateConnection() => Sqlite.CreateConnection();
		public override DbCommand CreateCommand() => new SqlServerCommand(Sqlite.CreateCommand());
		public override DbParameter CreateParameter() => Sqlite.CreateParameter();

		public static string ToSqlite(string sql) {
			sql = Regex.Replace(sql, @"SET\s+DATEFORMAT\s+ymd;?", "", RegexOptions.IgnoreCase);
			sql = Regex.Replace(sql, @"\bCAST\s*\(([^()]*) AS date\)", "date($1)", RegexOptions.IgnoreCase);
			sql = Regex.Replace(sql, @"\bYEAR\s*\(([^()]*)\)", "CAST(strftime('%Y', $1) AS int)", RegexOptions.IgnoreCase);
			return Regex.Replace(sql, @"\bISNULL\s*\(", "IFNULL(", RegexOptions.IgnoreCase);
		}
	}

	sealed class SqlServerCommand : DbCommand {
		readonly DbCommand inner;
		public SqlServerCommand(DbCommand inner) { this.inner = inner; }

		public override string CommandText { get => inner.CommandText; set => inner.CommandText = SqlServerFactory.ToSqlite(value); }
		public override int CommandTimeout { get => inner.CommandTimeout; set => inner.CommandTimeout = value; }
		public override CommandType CommandType { get => inner.CommandType; set => inner.CommandType = value; }
		public override bool DesignTimeVisible { get => inner.DesignTimeVisible; set => inner.DesignTimeVisible = value; }
		public override UpdateRowSource UpdatedRowSource { get => inner.UpdatedRowSource; set => inner.UpdatedRowSource = value; }
		protected override DbConnection DbConnection { get => inner.Connection; set => inner.Connection = value; }
		protected override DbParameterCollection DbParameterCollection => inner.Parameters;
		protected override DbTransaction DbTransaction { get => inner.Transaction; set => inner.Transaction = value; }
		public override void Cancel() => inner.Cancel();
		public override int ExecuteNonQuery() => inner.ExecuteNonQuery();
		public override object ExecuteScalar() => inner.ExecuteScalar();
		public override void Prepare() => inner.Prepare();
		protected override DbParameter CreateDbParameter() => inner.CreateParameter();
		protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => inner.ExecuteReader(behavior);
		protected override void Dispose(bool disposing) { if(disposing) inner.Dispose(); base.Dispose(disposing); }
	}
}
