// Stand-in for System.Data.OleDb. DB.cs talks to MegaSnake.mdb through the Jet OLE DB provider,
// which does not exist on these machines, so this file holds only the members that DB.cs calls
// and hands the work to SQLite through Mono.Data.Sqlite. The connection string's Data Source names
// an SQLite file; a missing file is made from the .sql of the same name beside it. The ? placeholders
// bind by position and the parameter names are ignored, as with OleDb. SQLite's errors come out as
// OleDbException, so that DB.cs's own catch blocks show them.
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public class OleDbException : Exception
	{
		public OleDbException(Exception inner) : base(inner.Message, inner)
		{
		}

		internal static T Wrap<T>(Func<T> work)
		{
			try
			{
				return work();
			}
			catch (Exception ex) when (ex is SqliteException || ex is IOException)
			{
				throw new OleDbException(ex);
			}
		}
	}

	public class OleDbConnection
	{
		private string file;
		internal SqliteConnection sqlite;

		public OleDbConnection(string connectionString)
		{
			DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
			builder.ConnectionString = connectionString;
			file = builder["Data Source"].ToString().Replace('\\', '/');
		}

		public void Open()
		{
			OleDbException.Wrap(() =>
			{
				string schema = File.Exists(file) ? null : File.ReadAllText(Path.ChangeExtension(file, ".sql"));
				sqlite = new SqliteConnection("Data Source=" + file);
				sqlite.Open();
				if (schema != null)
				{
					new SqliteCommand(schema, sqlite).ExecuteNonQuery();
				}
				return sqlite;
			});
		}

		public void Close()
		{
			if (sqlite != null)
			{
				sqlite.Close();
			}
		}
	}

	public class OleDbParameterCollection
	{
		internal List<object> values = new List<object>();

		public void AddWithValue(string parameterName, object value)
		{
			values.Add(value);
		}
	}

	public class OleDbCommand
	{
		private string commandText;

		public OleDbConnection Connection { get; set; }
		public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

		public OleDbCommand(string commandText, OleDbConnection connection)
		{
			this.commandText = commandText;
			Connection = connection;
		}

		private SqliteCommand Prepare()
		{
			SqliteCommand command = new SqliteCommand(commandText, Connection.sqlite);
			foreach (object value in Parameters.values)
			{
				command.Parameters.Add(new SqliteParameter { Value = value });
			}
			return command;
		}

		public OleDbDataReader ExecuteReader()
		{
			return OleDbException.Wrap(() => new OleDbDataReader(Prepare().ExecuteReader()));
		}

		public int ExecuteNonQuery()
		{
			return OleDbException.Wrap(() => Prepare().ExecuteNonQuery());
		}
	}

	public class OleDbDataReader
	{
		private SqliteDataReader reader;

		internal OleDbDataReader(SqliteDataReader reader)
		{
			this.reader = reader;
		}

		public object this[string name] => reader[name];

		public bool Read()
		{
			return OleDbException.Wrap(() => reader.Read());
		}

		public void Close()
		{
			reader.Close();
		}
	}
}
