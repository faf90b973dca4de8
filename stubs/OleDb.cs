// Stand-in for Jet OLE DB (System.Data.OleDb with Provider=Microsoft.Jet.OLEDB.4.0), which Mono does not
// implement. It keeps the members the program calls and hands them on to SQLite through Mono.Data.Sqlite:
// the "Data Source" file is an SQLite database, "?" markers bind in the order the parameters are added,
// and Jet's UCase is provided as an SQL function.
using System;
using System.Collections;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public enum OleDbType
	{
		LongVarWChar = 203
	}

	public class OleDbConnection
	{
		private string msDataSource = "";
		internal SqliteConnection moConnection;

		static OleDbConnection()
		{
			SqliteFunction.RegisterFunction(typeof(UCaseFunction));
		}

		public OleDbConnection(string connectionString)
		{
			foreach (string part in connectionString.Split(';'))
			{
				int equals = part.IndexOf('=');
				if (equals > 0 && part.Substring(0, equals).Trim().ToLower() == "data source")
					msDataSource = part.Substring(equals + 1).Trim();
			}
		}

		public void Open()
		{
			// Native SQLite does not see Mono's path mapping, so the Windows separators are turned here.
			string path = msDataSource.Replace('\\', System.IO.Path.DirectorySeparatorChar);
			moConnection = new SqliteConnection("Data Source=" + path + ";FailIfMissing=True");
			moConnection.Open();
		}

		public void Close()
		{
			if (moConnection != null)
				moConnection.Close();
		}
	}

	public class OleDbParameter
	{
		public object Value;
	}

	// Parameters bind by position, so their names and types are not kept.
	public class OleDbParameterCollection
	{
		internal ArrayList moList = new ArrayList();

		public OleDbParameter Add(string name, OleDbType type)
		{
			return AddWithValue(name, null);
		}

		public OleDbParameter AddWithValue(string name, object value)
		{
			OleDbParameter parameter = new OleDbParameter();
			parameter.Value = value;
			moList.Add(parameter);
			return parameter;
		}
	}

	public class OleDbCommand
	{
		private string msCommandText;
		private OleDbConnection moConnection;
		private OleDbParameterCollection moParameters = new OleDbParameterCollection();

		public OleDbCommand(string commandText, OleDbConnection connection)
		{
			msCommandText = commandText;
			moConnection = connection;
		}

		public OleDbParameterCollection Parameters
		{
			get { return moParameters; }
		}

		// Each "?" outside quotes becomes @p0, @p1 ... and takes the parameter added in that place.
		private SqliteCommand MakeCommand()
		{
			System.Text.StringBuilder sql = new System.Text.StringBuilder();
			bool inQuotes = false;
			int marker = 0;
			foreach (char c in msCommandText)
			{
				if (c == '\'')
					inQuotes = !inQuotes;
				if (c == '?' && !inQuotes)
					sql.Append("@p" + marker++);
				else
					sql.Append(c);
			}
			SqliteCommand command = new SqliteCommand(sql.ToString(), moConnection.moConnection);
			for (int i = 0; i < moParameters.moList.Count; i++)
			{
				object value = ((OleDbParameter)moParameters.moList[i]).Value;
				command.Parameters.Add(new SqliteParameter("@p" + i, value == null ? DBNull.Value : value));
			}
			return command;
		}

		public OleDbDataReader ExecuteReader()
		{
			return new OleDbDataReader(MakeCommand().ExecuteReader());
		}

		public int ExecuteNonQuery()
		{
			return MakeCommand().ExecuteNonQuery();
		}
	}

	public class OleDbDataReader
	{
		private SqliteDataReader moReader;

		internal OleDbDataReader(SqliteDataReader reader)
		{
			moReader = reader;
		}

		public bool Read()
		{
			return moReader.Read();
		}

		public int GetInt32(int ordinal)
		{
			return Convert.ToInt32(moReader.GetValue(ordinal));
		}

		public string GetString(int ordinal)
		{
			return Convert.ToString(moReader.GetValue(ordinal));
		}

		public bool IsDBNull(int ordinal)
		{
			return moReader.IsDBNull(ordinal);
		}

		public void Close()
		{
			moReader.Close();
		}
	}

	[SqliteFunction(Name = "UCase", Arguments = 1, FuncType = FunctionType.Scalar)]
	public class UCaseFunction : SqliteFunction
	{
		public override object Invoke(object[] args)
		{
			if (args[0] == null || args[0] is DBNull)
				return args[0];
			return Convert.ToString(args[0]).ToUpper();
		}
	}
}
