using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using time.track.utils.Shared;

namespace Data {
	public class MainObject {
		public static String ConnectionName = "TimeTrack";

		protected DbCommand CreateCommand(String sql, out DbConnection connection) {
			ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings[ConnectionName];
			DbProviderFactory factory = DbProviderFactories.GetFactory(settings.ProviderName);
			connection = factory.CreateConnection();
			connection.ConnectionString = settings.ConnectionString;
			connection.Open();
			DbCommand command = factory.CreateCommand();
			command.Connection = connection;
			command.CommandText = sql;
			return command;
		}

		public Object ExecuteScalar(String sql, Boolean logQuery, Boolean throwOnError, Boolean inTransaction) {
			if(logQuery) {
				Log.Debug(sql);
			}
			DbConnection connection = null;
			try {
				DbCommand command = CreateCommand(sql, out connection);
				if(inTransaction) {
					command.Transaction = connection.BeginTransaction();
				}
				Object result = command.ExecuteScalar();
				command.Transaction?.Commit();
				return result;
			} catch(Exception ex) {
				Log.Error("ExecuteScalar error: " + sql, ex);
				if(throwOnError) {
					throw;
				}
				return null;
			} finally {
				connection?.Close();
			}
		}

		public DataSet GetFromDB(String sql) {
			DbConnection connection = null;
			try {
				DbCommand command = CreateCommand(sql, out connection);
				DataSet ds = new DataSet();
				using(DbDataReader reader = command.ExecuteReader()) {
					ds.Load(reader, LoadOption.OverwriteChanges, "Table");
				}
				return ds;
			} catch(Exception ex) {
				Log.Error("GetFromDB error: " + ex.Message, ex);
				return null;
			} finally {
				connection?.Close();
			}
		}
	}
}
