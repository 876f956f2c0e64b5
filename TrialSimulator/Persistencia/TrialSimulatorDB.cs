/*
 * Stores, updates, checks, reads and deletes trial records in the TRIALS table over OLE DB, and
 * loads MODELO_WT rows by key. Callers get the single instance through obtenerInstancia, which
 * sets up one connection and one command that every method except the last two reuses. Each method
 * opens the shared connection, replaces the command text and parameters, and closes it again. The
 * insert and the update build their SQL from the same column array, so the columns and their
 * values always line up.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.OleDb;
namespace TrialSimulator.Persistencia
{
	/// <summary>
	/// Create it only through obtenerInstancia, because the constructor is private.
	/// </summary>
	public class TrialSimulatorDB
	{	private static TrialSimulatorDB ts = null;
		private OleDbConnection myConnection=null;
		/// <summary>
		/// Shared by the methods, which each clear its Parameters before adding their own.
		/// </summary>
		private OleDbCommand myCommand =null;	
		string conString ="";

		/// <summary>
		/// OLE DB binds "?" placeholders by position, not by name, so this order decides which
		/// value goes into which column. There are 8 general columns plus 15 per group G1 to G4,
		/// which makes 68.
		/// </summary>
		private static readonly string[] columnasTrial = { "MainOutcome", "Comments", "Fecha", "NumberOfSimulations", "NumberOfSimulationsWithOutBias", "NumberOfPatients", "OldName", "NewName",
			"G1Used", "G1Name", "G1PercentPatients", "G1NumberPatients", "G1OutcomeIfUntreated", "G1OldNumberPatients", "G1OldOutcome", "G1OldCrossover", "G1OldLostToFollowsUp", "G1OldNonCompliance", "G1NewNumberPatients", "G1NewOutcome", "G1NewCrossover", "G1NewLostToFollowsUp", "G1NewNonCompliance",
			"G2Used", "G2Name", "G2PercentPatients", "G2NumberPatients", "G2OutcomeIfUntreated", "G2OldNumberPatients", "G2OldOutcome", "G2OldCrossover", "G2OldLostToFollowsUp", "G2OldNonCompliance", "G2NewNumberPatients", "G2NewOutcome", "G2NewCrossover", "G2NewLostToFollowsUp", "G2NewNonCompliance",
			"G3Used", "G3Name", "G3PercentPatients", "G3NumberPatients", "G3OutcomeIfUntreated", "G3OldNumberPatients", "G3OldOutcome", "G3OldCrossover", "G3OldLostToFollowsUp", "G3OldNonCompliance", "G3NewNumberPatients", "G3NewOutcome", "G3NewCrossover", "G3NewLostToFollowsUp", "G3NewNonCompliance",
			"G4Used", "G4Name", "G4PercentPatients", "G4NumberPatients", "G4OutcomeIfUntreated", "G4OldNumberPatients", "G4OldOutcome", "G4OldCrossover", "G4OldLostToFollowsUp", "G4OldNonCompliance", "G4NewNumberPatients", "G4NewOutcome", "G4NewCrossover", "G4NewLostToFollowsUp", "G4NewNonCompliance" };

		private TrialSimulatorDB()
		{	conString = ConfigurationSettings.AppSettings["ConnectionString"];
			myConnection=new OleDbConnection(conString);
			myCommand = new OleDbCommand();
			myCommand.Connection =myConnection;
		}

		public static TrialSimulatorDB obtenerInstancia()
		{	if (ts==null)
				ts = new TrialSimulatorDB();	
			return ts;
		}

		/// <summary>
		/// Adds one parameter per entry of columnasTrial, in array order, from the given row. A row
		/// lacking any of those columns makes the indexer throw.
		/// </summary>
		private void agregarParametros(DataRow dr)
		{	foreach (string columna in columnasTrial)
			{	object valor=dr[columna];
				// MainOutcome, Comments, Fecha and every column ending in "Name" (such as OldName
				// or G3Name) are sent as text, so a DBNull among them becomes an empty string.
				if (columna=="MainOutcome" || columna=="Comments" || columna=="Fecha" || columna.EndsWith("Name"))
					valor=valor.ToString();
				myCommand.Parameters.AddWithValue("@"+columna,valor);
			}
		}

		public void guardarTrialWT (string trialName,DataTable data)
		{   try{
			// Only the first row is saved, and an empty table throws here, before the connection
			// is opened.
			DataRow dr=data.Rows[0];
			// The first "?" is for TrialName, then one more per column, for 1 + 68 = 69
			// placeholders.
			string valores="?";
			foreach (string columna in columnasTrial)
				valores+=",?";
			string sqlInsert="INSERT INTO TRIALS ( TrialName, "+string.Join(", ",columnasTrial)+")  VALUES ("+valores+")";

				myConnection.Open();
				myCommand.CommandText=sqlInsert;
				myCommand.Parameters.Clear();
				myCommand.Parameters.AddWithValue("@TrialName",trialName);
				agregarParametros(dr);
				myCommand.ExecuteNonQuery();
				myConnection.Close();
			}catch (Exception)
			{
				// Closes the connection only if the failure happened after it was opened, then
				// rethrows.
				if (myConnection.State==ConnectionState.Open)
						myConnection.Close();
				throw;
			}

			
		}


		public void actualizarTrial(string trialName,DataTable data)
		{   DataRow dr=data.Rows[0];
			// The join gives "MainOutcome=?,...,G4NewNonCompliance", and the appended "=?"
			// completes the last pair.
			string sqlUpdate="UPDATE TRIALS SET "+string.Join("=?,",columnasTrial)+"=? WHERE TrialName=?";

			// The shared connection is closed even when the update fails.
			try{
				myConnection.Open();
				myCommand.CommandText=sqlUpdate;
				myCommand.Parameters.Clear();
				agregarParametros(dr);
				// TrialName is added last because the WHERE placeholder comes after all the SET
				// placeholders.
				myCommand.Parameters.AddWithValue("@TrialName",trialName);
				myCommand.ExecuteNonQuery();
			}finally
			{
				myConnection.Close();
			}
		}

		public bool existeTrial(string trialName)
		{	int cantidad=0;
			string sqlCount="SELECT  Count(*) FROM TRIALS WHERE TrialName=?";
			// Closes a connection that was left open, so the Open below does not fail.
			if (myConnection.State==ConnectionState.Open)
						myConnection.Close();

			myConnection.Open();
			myCommand.CommandText=sqlCount;
			myCommand.Parameters.Clear();
			myCommand.Parameters.AddWithValue("@TrialName",trialName);
			// Any count above zero means at least one trial has this name.
			cantidad = (int) myCommand.ExecuteScalar();
			myConnection.Close();
			if (cantidad>0)
				return true;
			else
				return false;
			
		}

		public string obtenerComentarios (string trialName)
		{ string comments="";
		  string sqlSelect="SELECT  Comments FROM TRIALS WHERE TrialName=?";
		  try{
			myConnection.Open();
			myCommand.CommandText=sqlSelect;
			myCommand.Parameters.Clear();
			myCommand.Parameters.AddWithValue("@TrialName",trialName);
			OleDbDataReader dr=myCommand.ExecuteReader();
			if (dr.Read())
				comments=dr["Comments"].ToString();
		  }finally
		  {
			// Closing the connection also closes the reader, even when the read fails.
			myConnection.Close();
		  }
		  return comments;
		}


		public void borrarTrialWT (string trialName)
		{
			string sqlDelete="DELETE FROM TRIALS WHERE TrialName=?";
			// The shared connection is closed even when the delete fails.
			try{
				myConnection.Open();
				myCommand.CommandText=sqlDelete;
				myCommand.Parameters.Clear();
				myCommand.Parameters.AddWithValue("@TrialName",trialName);
				myCommand.ExecuteNonQuery();
			}finally
			{
				myConnection.Close();
			}
		
		}

		public DataTable obtenerTrials()
		{	OleDbDataAdapter myDataAdapter; 
			OleDbCommand myCommand;
			string sql = "SELECT  * FROM TRIALS ORDER BY TrialName";
			DataSet ds= new DataSet();
			// This local command shadows the shared field, so the shared command's text and
			// parameters stay unchanged.
			myCommand = new OleDbCommand(sql, myConnection );
			myDataAdapter= new OleDbDataAdapter();
			myDataAdapter.SelectCommand = myCommand;
			// Fill opens and closes the connection by itself when it finds it closed.
			myDataAdapter.Fill(ds);
			return ds.Tables[0];
			
		}


		public DataSet levantarTrialDeBase (string clave)
		{
			OleDbDataAdapter myDataAdapter; 
			DataSet dataTrial;
			string sql = "SELECT * FROM MODELO_WT WHERE IDENTIFICACION = ?";

			// Gives the adapter its own connection built from the connection string, so the shared
			// connection is not used.
			myDataAdapter= new OleDbDataAdapter(sql, conString);
			myDataAdapter.SelectCommand.Parameters.AddWithValue("@IDENTIFICACION",clave);
			dataTrial = new DataSet();
			myDataAdapter.Fill(dataTrial, "MODELO_WT");
			return dataTrial;
		}

	}
}
