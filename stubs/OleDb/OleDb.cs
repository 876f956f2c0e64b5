// Stand-in for the Access (Jet) database reached through System.Data.OleDb, which Mono lacks
// (its OleDb throws NotImplementedException). Only the members TrialSimulatorDB calls, handing
// on to Mono.Data.Sqlite. Compiled into the program, so these types win over System.Data's.
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public class OleDbConnection
	{
		internal SqliteConnection conexion;
		internal OleDbDataReader lector;

		// The Access form of the string is kept: Provider is dropped and Data Source is taken
		// relative to the program's folder, where the database file lies.
		public OleDbConnection(string connectionString)
		{
			DbConnectionStringBuilder cadena = new DbConnectionStringBuilder();
			cadena.ConnectionString = connectionString;
			cadena.Remove("Provider");
			cadena["Data Source"] = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, cadena["Data Source"].ToString());
			conexion = new SqliteConnection(cadena.ConnectionString);
		}

		public ConnectionState State
		{
			get { return conexion.State; }
		}

		public void Open()
		{
			conexion.Open();
		}

		// As with OleDb, closing the connection also closes a reader left open on it.
		public void Close()
		{
			if (lector != null)
				lector.lector.Close();
			lector = null;
			conexion.Close();
		}
	}

	public class OleDbCommand
	{
		internal SqliteCommand comando = new SqliteCommand();
		private OleDbConnection conexion;

		public OleDbCommand()
		{
			Parameters = new OleDbParameterCollection(comando.Parameters);
		}

		public OleDbCommand(string cmdText, OleDbConnection connection) : this()
		{
			CommandText = cmdText;
			Connection = connection;
		}

		public OleDbConnection Connection
		{
			get { return conexion; }
			set { conexion = value; comando.Connection = value.conexion; }
		}

		public string CommandText
		{
			get { return comando.CommandText; }
			set { comando.CommandText = value; }
		}

		public OleDbParameterCollection Parameters { get; private set; }

		public int ExecuteNonQuery()
		{
			return comando.ExecuteNonQuery();
		}

		// Jet gives integer scalars such as Count(*) as Int32; SQLite gives Int64.
		public object ExecuteScalar()
		{
			object valor = comando.ExecuteScalar();
			if (valor is long)
				return Convert.ToInt32(valor);
			return valor;
		}

		public OleDbDataReader ExecuteReader()
		{
			conexion.lector = new OleDbDataReader(comando.ExecuteReader());
			return conexion.lector;
		}
	}

	public class OleDbParameterCollection
	{
		private SqliteParameterCollection parametros;

		internal OleDbParameterCollection(SqliteParameterCollection parametros)
		{
			this.parametros = parametros;
		}

		public void Clear()
		{
			parametros.Clear();
		}

		// Like Jet, '?' placeholders are bound by position: the name is not passed on.
		public void AddWithValue(string parameterName, object value)
		{
			SqliteParameter parametro = new SqliteParameter();
			parametro.Value = value;
			parametros.Add(parametro);
		}
	}

	public class OleDbDataReader
	{
		internal SqliteDataReader lector;

		internal OleDbDataReader(SqliteDataReader lector)
		{
			this.lector = lector;
		}

		public bool Read()
		{
			return lector.Read();
		}

		public object this[string name]
		{
			get { return lector[name]; }
		}
	}

	public class OleDbDataAdapter
	{
		public OleDbDataAdapter()
		{
		}

		public OleDbDataAdapter(string selectCommandText, string selectConnectionString)
		{
			SelectCommand = new OleDbCommand(selectCommandText, new OleDbConnection(selectConnectionString));
		}

		public OleDbCommand SelectCommand { get; set; }

		// The table is named "Table", as DbDataAdapter names it.
		public int Fill(DataSet dataSet)
		{
			return new SqliteDataAdapter(SelectCommand.comando).Fill(dataSet);
		}

		public int Fill(DataSet dataSet, string srcTable)
		{
			return new SqliteDataAdapter(SelectCommand.comando).Fill(dataSet, srcTable);
		}
	}
}
